using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Obrefen.CWW.CWWLib.Sql;
using MimeZo.SecurityProvider;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// FirmwareAssessmentManager class will call REM service to get the latest firmware for AltaLink and Versalink devices
    /// </summary>
    public class FirmwareAssessmentManager : FirmwareAssesmentBase
    {
        /// <summary>
        /// Path segment and manifest category used for each family. Discovery is used for AltaLink
        /// and nextwave for VersaLink.
        /// </summary>
        static readonly string strDiscovery = "discovery";
        static readonly string strNextwave = "nextwave";
        static readonly string discoveryCategory = "majorRelease";
        static readonly string nextwaveCategory = "Firmware";
        private FirmwareAssessmentLogic assessmentLogic = null;
        /// <summary>
        /// Upper bound in bytes on the serialized model list. Serializer rejects output at or above
        /// this size with OverflowException.
        /// </summary>
        public const int MAX_BYTESTREAMCOUNT = 9247875;
        
        /// <summary>
        /// Method to call manifest API from REM service for devices present in DB
        /// </summary>
        public void InvokeREMService()
        {
            string manulURL = string.Empty;
            string latestFirmware = string.Empty;
            string bulletinFirmware = string.Empty;
            
            // Reused across iterations. A model that is neither AltaLink nor VersaLink keeps the
            // status from the previous model in the loop.
            DeviceFirmwareAssessmentStatus FirmwareAssessmentEnum = DeviceFirmwareAssessmentStatus.NotAssessed;
            //Call the method that determines Firmware Assessment comparison
            assessmentLogic = new FirmwareAssessmentLogic();
            
            List<FirmwareAssessment> modelList = null;
            modelList = new List<FirmwareAssessment>();
            List<FirmwareAssessment> avidModelList = new List<FirmwareAssessment>();
            List<FirmwareAssessment> finalModelList = new List<FirmwareAssessment>();
            FirmwareAssessment firmObj = new FirmwareAssessment();

            // Both lists are loaded before the try block, so a database failure here propagates to
            // the scheduler instead of being logged below.
            FirmwareAssessmentDB FirmwareAssessment = new FirmwareAssessmentDB(GS.Dsn);
            //Get the List of critical models
            modelList = FirmwareAssessment.GetModelList(false);
            // The list loaded with true is never sent to the REM service. Its stored
            // FirmwareFromREM value is assessed directly with AltaLink rules.
            avidModelList = FirmwareAssessment.GetModelList(true);


            try
            {

                if (!(modelList.Count < 1))
                {
                    // The loop runs sequentially. A REM failure for one model stops the loop, and
                    // nothing is saved for any model, because SaveLatestFirmware is inside the
                    // same try block.
                    foreach (FirmwareAssessment model in modelList)
                    {
                        ErrorLog.getInstance().logInfo(string.Format("Making a call to download manifest file for {0} with version {1}", model.ModelName, model.FirmwareForREM));

                        if (model.ModelName.ToUpper().Contains("ALTALINK"))
                        {
                            manulURL = string.Format(GlobalSettings.getInstance().gs_SoftwareUpgradeManifestURL, strDiscovery, model.FirmwareForREM);
                            latestFirmware = GetLatestFirmware(discoveryCategory, manulURL, FirmwareAssessmentModelFamily.AltaLink);
                            // Fallback order: newest version from REM, then the previously stored
                            // REM value, then the device's own firmware. The last case always
                            // compares equal and reports compliant.
                            bulletinFirmware = string.IsNullOrEmpty(latestFirmware) && string.IsNullOrEmpty(model.FirmwareFromREM) ? model.DeviceFirmware : (string.IsNullOrEmpty(latestFirmware) && !string.IsNullOrEmpty(model.FirmwareFromREM) ? model.FirmwareFromREM : latestFirmware);
                            //Compare the firmware from REM service and device firmware
                            FirmwareAssessmentEnum = (assessmentLogic.FirmwareAssessmentCheck(model.DeviceFirmware, bulletinFirmware, FirmwareAssessmentModelFamily.AltaLink) == true) ? DeviceFirmwareAssessmentStatus.FirmwareCurrent : DeviceFirmwareAssessmentStatus.FirmwareOutdated;

                        }
                        else if (model.ModelName.ToUpper().Contains("VERSALINK"))
                        {
                            manulURL = string.Format(GlobalSettings.getInstance().gs_SoftwareUpgradeManifestURL, strNextwave, model.FirmwareForREM);
                            latestFirmware = GetLatestFirmware(nextwaveCategory, manulURL, FirmwareAssessmentModelFamily.VersaLink);
                            //use the latestvalue either from REM or DB, to determine the Firmware Assessment status
                            bulletinFirmware = string.IsNullOrEmpty(latestFirmware) && string.IsNullOrEmpty(model.FirmwareFromREM) ? model.DeviceFirmware : (string.IsNullOrEmpty(latestFirmware) && !string.IsNullOrEmpty(model.FirmwareFromREM) ? model.FirmwareFromREM : firmObj.AddLeadingZeroes(latestFirmware));
                            //Compare the firmware from REM service and device firmware
                            FirmwareAssessmentEnum = (assessmentLogic.FirmwareAssessmentCheck(model.DeviceFirmware, bulletinFirmware, FirmwareAssessmentModelFamily.VersaLink) == true) ? DeviceFirmwareAssessmentStatus.FirmwareCurrent : DeviceFirmwareAssessmentStatus.FirmwareOutdated;
                        }
                        model.FirmwareAssessmentStatus = (int)(FirmwareAssessmentEnum);
                        // Assigned even when neither family matched, in which case the value
                        // carries over from the previous model.
                        model.LatestFirmware = bulletinFirmware;
                        ErrorLog.getInstance().logInfo(string.Format("Received latest firmware {0} from REM service for {1} with version {2}", latestFirmware, model.ModelName, model.FirmwareForREM));
                        ErrorLog.getInstance().logInfo(string.Format("TLS version {0} is used for communication", ServicePointManager.SecurityProtocol));
                    }
                }

                if (!(avidModelList.Count < 1))
                {
                    foreach (FirmwareAssessment model in avidModelList)
                    {
                        FirmwareAssessmentEnum = (assessmentLogic.FirmwareAssessmentCheck(model.DeviceFirmware, model.FirmwareFromREM, FirmwareAssessmentModelFamily.AltaLink) == true) ? DeviceFirmwareAssessmentStatus.FirmwareCurrent : DeviceFirmwareAssessmentStatus.FirmwareOutdated;
                        model.FirmwareAssessmentStatus = (int)(FirmwareAssessmentEnum);
                        model.LatestFirmware = model.FirmwareFromREM;
                    }

                    // Union removes only duplicates by Equals on FirmwareAssessment. Unless that
                    // type overrides Equals, this is a reference concatenation.
                    finalModelList = modelList.Any() ? modelList.Union(avidModelList).ToList() : avidModelList;
                }
                else
                {
                    finalModelList = modelList;
                }

                //update the latest firmware data in the database
                string fwXML = Serializer(typeof(List<FirmwareAssessment>), finalModelList);
                // Persists every model in one XML batch, so statuses are written only when all
                // models were processed.
                SaveLatestFirmware(fwXML);

            }
            catch (WebException ex)
            {
                //WebException is thrown when download REST API returns error code 500 and Manifest file does not return any data
                ErrorLog.getInstance().logError("Exception occurred in GetManifest web service call.", ex);
            }
            catch (HttpRequestException ex)
            {
                //HttpRequestException is thrown when the GetManifest REST API returns an error code
                ErrorLog.getInstance().logError("HttpRequest exception occurred in GetManifest web service call.", ex);
            }
            catch (ArgumentException ex)
            {
                ErrorLog.getInstance().logError("Argument exception occurred in GetManifest web service call.", ex);
            }
            catch (CryptographicException ex)
            {
                ErrorLog.getInstance().logError("Cryptographic exception occurred in GetManifest web service call.", ex);
            }
            catch (FormatException ex)
            {
                ErrorLog.getInstance().logError("Format exception occurred in GetManifest web service call.", ex);
            }
            catch (Exception ex) when (ex is System.Data.SqlClient.SqlException || ex is System.ArgumentException || ex is System.ArgumentNullException
            || ex is System.InvalidOperationException || ex is System.NullReferenceException || ex is System.ArgumentOutOfRangeException || ex != null)
            {
                ErrorLog.getInstance().logError("DM exception occurred in GetManifest web service call.", ex);
            }

        }

        /// <summary>
        /// Method to call REST URL and get the Firmware for AltaLink and VersaLinks based on the category
        /// </summary>
        /// <param name="category"></param>
        /// <param name="restURL"></param>
        /// <param name="modelFamily"></param>
        /// <returns></returns>
        private string GetLatestFirmware(string category, string restURL, FirmwareAssessmentModelFamily modelFamily)
        {
            StringBuilder sb = new StringBuilder();
            XmlDocument manifestXml = new XmlDocument();
            string firmware = string.Empty;
            //Enabling Tls 1.2 and Tls 1.3 requests for API call
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

            WebRequestHandler handler = new WebRequestHandler();

            String baseAppDir = GlobalSettings.getInstance().gs_ApplicationDirectory;
            if (!SecurityCommon.ValidatePath(baseAppDir))
                throw new Exception("GetManifest: Invalid base path " + baseAppDir);

            // The client certificate is loaded from the application's bin folder on every call.
            // Missing or unreadable files throw before any request is sent.
            String pFXCertPath = Path.Combine(baseAppDir, Path.Combine("bin", "xrs2110.p12"));
            if (!File.Exists(pFXCertPath))
                throw new Exception("GetManifest: File not found " + pFXCertPath);

            X509Certificate2 certificate = new X509Certificate2(pFXCertPath, SecurityCommon.ConvertToUnsecureString(GlobalSettings.getInstance().gs_XRSCertificateCodewordX509));
            handler.ClientCertificateOptions = ClientCertificateOption.Manual;
            handler.ClientCertificates.Add(certificate);

            using (HttpClient httpClient = new HttpClient(handler))
            {
                Uri apiEndPointInstanceuri = null;

                // A URL that fails validation leaves the URI null, and the else branch then throws
                // a generic Exception.
                if (SecurityCommon.ValidateRequestData(restURL, SecurityCommon.ObjectDataType.URL))
                {
                    apiEndPointInstanceuri = new Uri(restURL);
                }
                if (apiEndPointInstanceuri != null)
                {
                    // Blocks synchronously on the request. This method runs from the scheduler
                    // thread and has no async caller.
                    HttpResponseMessage response = httpClient.GetAsync(apiEndPointInstanceuri).GetAwaiter().GetResult();
                    if (response.IsSuccessStatusCode)
                    {
                        //Read manifest content from REM
                        HttpContent responsecontent = response.Content;
                        Stream stream = responsecontent.ReadAsStreamAsync().Result;
                        XmlReaderSettings xmlSettings = new XmlReaderSettings();
                        xmlSettings.DtdProcessing = DtdProcessing.Prohibit; // to avoid xxe entity injection
                        xmlSettings.XmlResolver = null; // to avoid xxe entity injection
                        xmlSettings.ValidationType = ValidationType.Schema;
                        XmlReader reader = XmlReader.Create(stream, xmlSettings);

                        try
                        {
                            // A parse failure is logged with the raw response but is not rethrown.
                            // The next step then loads an empty document, and that throws.
                            manifestXml.Load(reader);
                        }
                        catch (XmlException ex)
                        {
                            ErrorLog.getInstance().logError(string.Format("REM URL is {0} and Rsponse is {1}", restURL, responsecontent.ReadAsStringAsync().Result.ToString()), ex);
                        }
                        
                        //Create the XElement from XmlDocument, and filter the records based on category
                        XElement manifestModel = XElement.Load(new XmlNodeReader(manifestXml));
                        var categoryFilter = from element in manifestModel.Descendants("Content")
                                             where element.Attribute("category").Value == category
                                             select new
                                             {
                                                 Version = element.Attribute("version").Value
                                             };
                        if (categoryFilter.Any())
                        {
                            // The first matching Content element wins. A model family other than
                            // VersaLink or AltaLink returns an empty string.
                            if (modelFamily == FirmwareAssessmentModelFamily.VersaLink)
                                firmware = (string.IsNullOrEmpty(categoryFilter.FirstOrDefault().Version) ? string.Empty : categoryFilter.FirstOrDefault().Version);
                            else if (modelFamily == FirmwareAssessmentModelFamily.AltaLink)
                                firmware = (string.IsNullOrEmpty(categoryFilter.FirstOrDefault().Version) ? string.Empty : categoryFilter.FirstOrDefault().Version.Substring(0, 17));
                        }
                    }
                    else
                        throw new HttpRequestException(string.Format("Response status code for GetManifest api call returns error code: {0}", response.StatusCode));
                }
                else
                    throw new Exception(string.Format("GetManifest api URL is not valid"));
            }
            return firmware;
        }

        /// <summary>
        /// XMLSerialize the List of Device Models 
        /// </summary>
        /// <param name="type"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string Serializer(Type type, object obj)
        {
            MemoryStream XMLStream = new MemoryStream();

            XmlSerializer xs = new XmlSerializer(type);
            try
            {
                xs.Serialize(XMLStream, obj);
            }
            catch (InvalidOperationException)
            {                
                throw;
            }
            // The size is checked after the full serialization into memory, so the limit bounds
            // what is returned, not the memory used.
            if (!(XMLStream.Length < MAX_BYTESTREAMCOUNT))
            {
                throw new OverflowException("Input too long");
            }
            // Rewinds the stream so the reader reads from the start instead of from the end left
            // by serialization.
            XMLStream.Position = 0;

            StreamReader sr = new StreamReader(XMLStream);
            string input_data = sr.ReadToEnd();
            sr.Dispose();
            XMLStream.Dispose();
            return input_data;
        }

        /// <summary>
        /// SaveLatestFirmware in the DB and update the Firmware Assessment status for all devices
        /// </summary>
        /// <param name="deviceModelXML"></param>
        public static void SaveLatestFirmware(string deviceModelXML)
        {
            FirmwareAssessmentDB FirmwareAssessment = new FirmwareAssessmentDB(GS.Dsn);

            string status = FirmwareAssessment.SaveLatestFirmware(deviceModelXML);
            // The database layer reports outcome as a string. Any value other than "success" is
            // logged as the error text.
            if (status == "success")
            {
                ErrorLog.getInstance().logInfo("Security bulletins received.");
            }
            else
            {
                ErrorLog.getInstance().logError(status);
            }
        }
    }
}
