/*
 * Drives one firmware upgrade policy through two passes. AnalyzeManifest finds the printers
 * assigned to the policy and derives each one's controller family and firmware version. It fetches
 * and stores a manifest for every distinct pair, then walks each printer's manifest content. In
 * monitoring mode it refreshes printer firmware, rebuilds the policy's audit rows, records
 * compliance, moves the policy status from Analyzing to Success and starts the push step. In
 * download mode it gathers content whose download has not started and downloads it, registering
 * each finished file in the file repository and marking its manifest content downloaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;
using MimeZo.Logging;
using ErrorLog = MimeZo.Logging.ErrorLog;
using AuditCheck = MimeZo.Models.AuditCheck;
using MimeZo.Models;
using MimeZo.Repository;
using MimeZo.SecurityProvider;
using MimeZo.ServiceWrapper;
using Obrefen.GARDETRA.XDM.Utils;
using MimeZo.Domain;
using System.Net.Http;
using System.Threading.Tasks;


namespace MimeZo.Domain
{
    /// <summary>
    /// One instance serves one policy id. lstFirmwareVersion accumulates across calls on the same
    /// instance, so a reused instance requests the earlier pairs' manifests again on every run.
    /// </summary>
    public class FileDownloadManager
    {
        #region Private member variables
        /// <summary>
        /// Repository objects, each created once in the constructor and used for the life of the
        /// instance.
        /// </summary>
        private FirmwarePolicyDB _firmwarePolicyDB;
        private AssignDB _assignDB;
        private AuditCheckDB _auditCheckDB;
        private PolicyGroupsDB _policyGroupsDB;
        private ManifestDB _manifestDB;
        private FileRepositoryDB _fileRepository;
        /// <summary>
        /// Policy this instance acts on; every database read and write below is scoped by it.
        /// </summary>
        private readonly int _policyId;
        /// <summary>
        /// Used by DownloadFile to decide whether a URI is fetched over the network or treated as a
        /// local path.
        /// </summary>
        private static readonly Regex _IsWebRequest = new Regex(@"[http https]:");
        /// <summary>
        /// Fetched from the singleton on each use rather than cached in a field.
        /// </summary>
        ErrorLog Logger
        {
            get
            {
                return ErrorLog.getInstance();
            }
        }
        
        /// <summary>
        /// Root folder for downloaded upgrade files: the application directory plus "upgrades/".
        /// GetFileNameAndPath makes one subfolder per download beneath it. The value is computed
        /// once, when the type is first used.
        /// </summary>
        static readonly string LOCAL_FILE_LOCATION = Path.Combine(GlobalSettings.getInstance().gs_ApplicationDirectory, "upgrades"+Path.AltDirectorySeparatorChar);
        /// <summary>
        /// Controller family names assigned by GetFirmwareVersion; strDiscovery is also compared in
        /// ExtractFile to pick the model string.
        /// </summary>
        private static readonly string strDiscovery = "discovery";
        private static readonly string strNextwave = "nextwave";
        /// <summary>
        /// Distinct controller/version pairs found while listing printers.
        /// GetPrintersListForManifestDownload fills it and AnalyzeManifest reads it right after, so
        /// the listing must run before the manifest downloads.
        /// </summary>
        private List<FirmwareModelVersion> lstFirmwareVersion = new List<FirmwareModelVersion>();

        #endregion

        #region Constructor
        /// <summary>
        /// Only stores the policy id and creates the repositories; no database or network work
        /// happens until a Start method is called.
        /// </summary>
        public FileDownloadManager(int policyId)
        {
            _firmwarePolicyDB = new FirmwarePolicyDB();
            _assignDB = new AssignDB();
            _auditCheckDB = new AuditCheckDB();
            _policyGroupsDB = new PolicyGroupsDB();
            _manifestDB = new ManifestDB();
            _policyId = policyId;            
            _fileRepository = new FileRepositoryDB();            
        }
        #endregion
       
        #region Public methods

        /// <summary>
        /// Method to start monitoring process
        /// </summary>
        public void StartMonitorProcess()
        {            
            // Monitoring pass: refreshes device firmware, records compliance and starts the push
            // step, but never downloads upgrade files.
            AnalyzeManifest(true);
        }

        /// <summary>
        /// Method to start file download process
        /// </summary>
        public void StartDownloadingProcess()
        {
            // Download pass: fetches manifests and downloads content whose download has not
            // started, without touching policy status or audit rows.
            AnalyzeManifest(false);
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Both passes share this method, and isMonitoring picks which side effects run. Web, HTTP
        /// and SQL errors are caught here; any other exception propagates to the caller.
        /// </summary>
        private void AnalyzeManifest(bool isMonitoring)
        {
            try
            {               
                // Nothing runs unless the policy is enabled and not stopped; a stopped policy is
                // skipped even when it is enabled.
                if (!IsPolicyStopped() && IsPolicyEnabled())
                {
                    // Captured once so the policy start date and every audit row saved in this
                    // pass carry the same timestamp.
                    DateTime transactionStartDate = DateTime.Now;
                    this.Logger.logInfo(string.Format("Monitoring start with flag to update results set to {0}", isMonitoring.ToString()));
                    if (isMonitoring)
                    {
                        // Status is set to Analyzing before the slow device and network work, so
                        // other readers see that the run is in progress.
                        _firmwarePolicyDB.SetPolicyStatus((int)FirmwareEnums.FirmwarePolicyStatus.Analyzing, _policyId);
                        _firmwarePolicyDB.SetPolicyEnforceStartDate(transactionStartDate, _policyId);
                    }
                    // Work list of (content id, URL, controller). Tuples compare by value, so the
                    // Contains checks below keep one entry per content item even when many
                    // printers share it.
                    List<Tuple<int, string, string>> lstfileDetails = new List<Tuple<int, string, string>>();
                    // Must precede the manifest loop: this call fills lstFirmwareVersion and sets
                    // ModelController and ModelVersion on each printer.
                    IList<Printer> devices = this.GetPrintersListForManifestDownload(isMonitoring, transactionStartDate);
                    this.Logger.logInfo(string.Format("Total number of devices: {0}", devices.Count.ToString()));
                    if (devices.Count > 0)
                    {
                        // One manifest request per distinct controller/version pair, not one per
                        // printer. Results go to the database and are read back below through
                        // _manifestDB.
                        for (int i = 0; i < lstFirmwareVersion.Count; i++)
                        {
                            this.DownloadManifestFile(lstFirmwareVersion[i].ModelName, lstFirmwareVersion[i].FirmwareVersion, true);
                        }

                        foreach (Printer device in devices)
                        {
                            // Null when GetFirmwareVersion matched neither version pattern, so no
                            // manifest can apply to this printer.
                            if (device.ModelVersion == null)
                            {
                                this.Logger.logInfo(string.Format("Printer: {0}, unrecognised firmware level: {1}", device.IPAddress, device.FirmwareLevel));
                                continue;
                            }
                            List<Content> contentList = _manifestDB.GetSoftwareManifestContent(device.ModelController,
                                device.ModelVersion);
                            // Post-upgrade entries are looked up by version without the "SS."
                            // prefix that GetFirmwareVersion adds for discovery devices, e.g.
                            // "SS.123.456" becomes "123.456".
                            List<Content> postupgradeFileList = _manifestDB.GetSoftwarePostupgradeFile(device.ModelVersion.Replace("SS.", ""));
                            // Monitoring only. A printer counts as compliant here when its
                            // firmware matches the post-upgrade entry's firmware version, its
                            // bundle contains that entry's patch version, and its firmware also
                            // matches the majorRelease version. The nested ifs require all three.
                            if (postupgradeFileList.Count > 0 && isMonitoring != false)
                                if (IsFirmwareMatch(device.FirmwareLevel, postupgradeFileList[0].FirmwareVersion) && IsPatchInstalledOnPrinter(device.FirmwareLevel, postupgradeFileList[0].Version))
                            {
                                          // Exact, case-sensitive category match, unlike the
                                          // lowered comparisons in the loop below.
                                          Content majorRelease = contentList.Find(m => m.Category == "majorRelease");
                                          if (majorRelease != null && IsFirmwareMatch(device.FirmwareLevel, majorRelease.Version.ToString()))
                                          {
                                              _auditCheckDB.UpdateComplianceStatus(_policyId, device.PrinterId, device.FirmwareLevel, true);
                                          }
                            }
                            this.Logger.logInfo(string.Format("Total number of manifest content: {0}", contentList.Count.ToString()));

                            if (contentList.Count > 0)
                            {
                                foreach (Content content in contentList)
                                {
                                    // Other patches are only queued for download; they never
                                    // change compliance.
                                    if (content.Category.ToLower() == "otherpatch")
                                    {
            // An item is queued only if it is not marked downloaded and has no recorded start
            // date. DownloadFile writes that start date first, so an item is queued at most once
            // across runs.
            if (!content.FileDownloaded && !IsValidDateTime(content.DownloadStartDateTime))
                                        {
                                            Tuple<int, string, string> tplFileDetails = new Tuple<int, string, string>(content.ID, content.URL, device.ModelController);
                                            if (!lstfileDetails.Contains(tplFileDetails))
                                                lstfileDetails.Add(tplFileDetails);
                                        }
                                    }
                                    if (content.Category.ToLower() == "launchdlmrecoverypatch")
                                    {
                                        if (!content.FileDownloaded && !IsValidDateTime(content.DownloadStartDateTime))
                                        {
                                            Tuple<int, string, string> tplFileDetails = new Tuple<int, string, string>(content.ID, content.URL, device.ModelController);
                                            if (!lstfileDetails.Contains(tplFileDetails))
                                                lstfileDetails.Add(tplFileDetails);
                                        }
                                        // If only file is Launch DLM patch and it is already present, then mark the printer in compliance
                                        if (contentList.Count == 1)
                                        {
                                            // Applies only when the recovery patch is the
                                            // printer's sole manifest content. The device is asked
                                            // whether it already has the patch, and a yes marks it
                                            // compliant; any failure in that query reads as not
                                            // present.
                                            if (this.IsLaunchDlmPresent(device.IPAddress) && isMonitoring != false)
                                                _auditCheckDB.UpdateComplianceStatus(_policyId, device.PrinterId, device.FirmwareLevel, true);
                                        }
                                    }
                                    if (content.Category.ToLower() == "majorrelease" ||
                                        content.Category.ToLower() == "firmware")
                                    {
                                        // With a single firmware item, compliance is a direct
                                        // version comparison. With more items nothing is written
                                        // here, so the audit row keeps the InCompliance false
                                        // saved while listing printers.
                                        if (isMonitoring && contentList.Count == 1)
                                        {
                                            bool isInCompliance = this.IsFirmwareMatch(device.FirmwareLevel, content.Version);
                                            _auditCheckDB.UpdateComplianceStatus(_policyId, device.PrinterId, device.FirmwareLevel, isInCompliance);
                                        }

                                        if (!content.FileDownloaded && !IsValidDateTime(content.DownloadStartDateTime))
                                        {
                                            Tuple<int, string, string> tplFileDetails = new Tuple<int, string, string>(content.ID, content.URL, device.ModelController);
                                            if (!lstfileDetails.Contains(tplFileDetails))
                                                lstfileDetails.Add(tplFileDetails);
                                        }
                                    }
                                }
                            }
                            else  // If no files present for device, mark it in compliance 
                            {
                                // An empty content list means there is nothing to install, so the
                                // printer is compliant.
                                if (isMonitoring)
                                    _auditCheckDB.UpdateComplianceStatus(_policyId, device.PrinterId, device.FirmwareLevel, true);
                            }
                        }
                    }
                    this.Logger.logInfo(string.Format("Total number of upgrade files to be downloaded: {0}", lstfileDetails.Count.ToString()));
                    // Downloads run only in the download pass, one at a time, each blocking until
                    // its transfer and repository registration finish.
                    if (lstfileDetails.Count > 0 && !isMonitoring)
                    {
                        foreach (Tuple<int, string, string> tpl in lstfileDetails)
                        {                           
                            this.DownloadUpgradeFile(tpl.Item2, tpl.Item1, tpl.Item3);
                        }
                    }
                    if (isMonitoring)
                    {
                        // Status becomes Success and the end date is set before the push step
                        // starts for the same policy.
                        _firmwarePolicyDB.SetPolicyStatus((int)FirmwareEnums.FirmwarePolicyStatus.Success, _policyId);
                        _firmwarePolicyDB.SetPolicyEnforceEndDate(DateTime.Now, _policyId);

                        FilePushManager firmwarePolicyManager = new FilePushManager(_policyId);
                        firmwarePolicyManager.StartUpgradingProcess();
                    }
                }
            }
            catch (System.Net.WebException webException)
            {
                // While monitoring, a failure still closes the run with Success and an end date,
                // so the policy does not stay in Analyzing; the error itself is only logged.
                if (isMonitoring)
                {
                    _firmwarePolicyDB.SetPolicyStatus((int)(FirmwareEnums.FirmwarePolicyStatus.Success), _policyId);
                    _firmwarePolicyDB.SetPolicyEnforceEndDate(DateTime.Now, _policyId);
                }
                ErrorLog.getInstance().logError(webException);
            }
            catch(System.Net.Http.HttpRequestException httpRequestException)
            {
                if (isMonitoring)
                {
                    _firmwarePolicyDB.SetPolicyStatus((int)(FirmwareEnums.FirmwarePolicyStatus.Success), _policyId);
                    _firmwarePolicyDB.SetPolicyEnforceEndDate(DateTime.Now, _policyId);
                }
                ErrorLog.getInstance().logError(httpRequestException);
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                if (isMonitoring)
                {
                    _firmwarePolicyDB.SetPolicyStatus((int)(FirmwareEnums.FirmwarePolicyStatus.Success), _policyId);
                    _firmwarePolicyDB.SetPolicyEnforceEndDate(DateTime.Now, _policyId);
                }
                ErrorLog.getInstance().logError(sqlException);
            }
        }
        /// <summary>
        /// To Check Whether the input DateTime is Valid or invalid
        /// </summary>
        private bool IsValidDateTime(DateTime _dateTime)
        {
            bool result = false;
            // DateTime.MinValue stands for no recorded value, e.g. a content item whose download
            // never started.
            if (_dateTime != DateTime.MinValue)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Method to get list of Printers for which manifest file will be downloaded
        /// </summary>
        public IList<Printer> GetPrintersListForManifestDownload(bool isMonitoring, DateTime transactionDate)
        {
            // Printers come from the model families and the groups assigned to the policy; both
            // lists feed one query.
            List<int> modelFamilyIds = _assignDB.GetModelFamiliesByPolicyId(_policyId);
            List<int> groupIds = _policyGroupsDB.GetGroupListByPolicyId(_policyId);
            IList<Printer> devices = _assignDB.GetPrintersByModelFamily(modelFamilyIds, groupIds);
            if (isMonitoring)
            {
                this.Logger.logInfo("Getting printers list for manifest download");
                // Monitoring starts from a clean slate: all audit rows for the policy are removed
                // before new ones are saved below.
                _auditCheckDB.DeleteByPolicyId(_policyId);
            }
            foreach (Printer device in devices)
            {
                if (isMonitoring)
                {
                    SetFirmwareUpgrade cwSetFirmwareUpgrade = new SetFirmwareUpgrade(device.IPAddress);
                    // The printer is asked to refresh its firmware level. Only when that succeeds
                    // is the level re-read from discovery data and written back onto the device
                    // object; otherwise the stored level is kept.
                    if (cwSetFirmwareUpgrade.RefreshFirmwareLevel())
                    {
                        device.FirmwareLevel = _assignDB.UpdatePrinterFirmwareLevelFromDiscoveryData(device.IPAddress);
                    }
                    // Each printer gets an audit row that starts as not compliant; AnalyzeManifest
                    // later sets it to true where the printer qualifies.
                    AuditCheck printerAudit = new AuditCheck();
                    printerAudit.PrinterId = device.PrinterId;
                    printerAudit.PrinterUpgradeFirmwarePolicyId = _policyId;
                    printerAudit.InCompliance = false;
                    printerAudit.DeviceFirmware = device.FirmwareLevel;
                    printerAudit.TransactionDate = transactionDate;
                    _auditCheckDB.Save(printerAudit);
                }

                // Runs in both passes. A level matching neither pattern yields a null model and
                // version, which AnalyzeManifest and DownloadManifestFile then skip.
                FirmwareModelVersion fwModelVer = GetFirmwareVersion(device.FirmwareLevel);
                device.ModelController = fwModelVer.ModelName;
                device.ModelVersion = fwModelVer.FirmwareVersion;
                // Adds each pair only once; e.g. ten printers at the same discovery version add a
                // single entry.
                if (!lstFirmwareVersion.Exists(v => v.ModelName == fwModelVer.ModelName && v.FirmwareVersion == fwModelVer.FirmwareVersion))
                {
                    lstFirmwareVersion.Add(fwModelVer);
                    this.Logger.logInfo(string.Format("Manifest file has to be downloaded for controller name: {0} and model version: {1}", fwModelVer.ModelName, fwModelVer.FirmwareVersion));
                }
            }
            return devices;
        }

        /// <summary>
        /// Check if current and expected firmware version match
        /// </summary>
        private bool IsFirmwareMatch(string currentFirmware, string expectedFirmware)
        {
            // Extracts the software version from the device's firmware level and tests whether the
            // expected string contains it as a substring; e.g. "123.456" matches "SS.123.456". An
            // empty extracted version is never a match.
            bool isInCompliance = false;
            string fwVerDevice = String.Empty;
            fwVerDevice = Obrefen.CWW.CWWLib.FirmwareUpgrade.Task.GetFirmwareVersion(currentFirmware, FirmwareUpgradeEnums.VersionType.SWVersion);
            if (!string.IsNullOrEmpty(fwVerDevice))
            {
                isInCompliance = expectedFirmware.Contains(fwVerDevice);
            }
            return isInCompliance;
        }

        /// <summary>
        /// To fetch Firmware Version from current Firmware Level
        /// </summary>
        private FirmwareModelVersion GetFirmwareVersion(string firmwareLevel)
        {
            this.Logger.logInfo(string.Format("Get software version from firmware level: {0}", firmwareLevel));
            FirmwareModelVersion fwModelVersion = new FirmwareModelVersion();
            // Discovery firmware shows as three digits, a dot, then three digits. The other family
            // shows two digits followed by two groups of one or two digits. Discovery is tried
            // first.
            string RegexSearchStr_Discovery = @"\d{3}\.\d{3}";
            string RegexSearchStr = @"\d{2}\.\d{1,2}\.\d{1,2}";
            string fwVerDevice = String.Empty;
            fwVerDevice = Obrefen.CWW.CWWLib.FirmwareUpgrade.Task.GetFirmwareVersion(firmwareLevel, FirmwareUpgradeEnums.VersionType.SWVersion);
            if (!string.IsNullOrEmpty(fwVerDevice))
            {
                Match m = Regex.Match(fwVerDevice, RegexSearchStr_Discovery);
                if (m.Success)
                {
                    // Discovery versions get the "SS." prefix, e.g. "123.456" gives "SS.123.456"
                    // with model "discovery". A match such as "12.3.45" instead gives "12.3.45"
                    // with model "nextwave".
                    fwModelVersion.FirmwareVersion = "SS." + m.ToString();
                    fwModelVersion.ModelName = strDiscovery;
                }
                else
                {
                    m = Regex.Match(fwVerDevice, RegexSearchStr);
                    if (m.Success)
                    {
                        fwModelVersion.FirmwareVersion = m.ToString();
                        fwModelVersion.ModelName = strNextwave;
                    }
                }
            }
            return fwModelVersion;
        }
        /// <summary>
        /// Method to download manifest file from XRS
        /// Parses xml response for path of the manifest file on XRS side
        /// </summary>
        private void DownloadManifestFile(string deviceModel, string deviceVersion, bool updateResults)
        {
            this.Logger.logInfo(string.Format("Downloading manifest file for {0} controller with version {1}", deviceModel, deviceVersion));

            // A printer whose firmware pattern was not recognised has a null model and version and
            // is skipped here.
            if (string.IsNullOrEmpty(deviceModel)) { return; }
            if (string.IsNullOrEmpty(deviceVersion)) { return; }

            // GetManifest returns an empty string on any handled failure, which ProcessManifest
            // ignores, so one failing pair does not stop the others.
            string responseString = GetManifest(deviceModel, deviceVersion, true);
            this.ProcessManifest(responseString, deviceModel, deviceVersion);
        }

        private string GetManifest(string deviceModel, string deviceVersion, bool includeCert)
        {
            this.Logger.logInfo(string.Format("Making a call to download manifest file for {0} controller with version {1}", deviceModel, deviceVersion));

            StringBuilder responseString = new StringBuilder();
            // The configured URL is a format string that takes the controller name as {0} and the
            // version as {1}.
            string requestString = string.Format(GlobalSettings.getInstance().gs_SoftwareUpgradeManifestURL, deviceModel, deviceVersion);
            try
            {
                // Adds TLS 1.2 and 1.3 to the process-wide protocol set without removing any
                // protocol already enabled; the change affects every later connection in the
                // process.
                System.Net.ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                WebRequestHandler webrequestHandler = new WebRequestHandler();
                if (includeCert)
                {
                    // The client certificate is a PKCS#12 file under the application's bin folder,
                    // opened with the codeword from settings. The base directory is validated
                    // first, and a missing file raises DMException.
                    string fileName = GlobalSettings.getInstance().gs_ApplicationDirectory;
                    if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(fileName, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.U2UpgradesDirectory))
                    {
                        throw new DMException("GetManifest: Invalid base path " + fileName);
                    }

                    fileName = Path.Combine(fileName, Path.Combine("bin", "xrs2110.p12"));
                    if (!System.IO.File.Exists(fileName))
                    {
                        throw new DMException("GetManifest: File not found " + fileName);
                    }

                    X509Certificate2 pKcs12 = new X509Certificate2(fileName, MimeZo.SecurityProvider.SecurityCommon.ConvertToUnsecureString(GlobalSettings.getInstance().gs_XRSCertificateCodewordX509));
                    webrequestHandler.ClientCertificateOptions = ClientCertificateOption.Manual;
                    webrequestHandler.ClientCertificates.Add(pKcs12);
                }

                using (HttpClient httpClient = new HttpClient(webrequestHandler))
                {
                    Uri validUri = null;
                    // Only a URL that passes validation is requested; otherwise DMException is
                    // raised and then logged below.
                    if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(requestString, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.Url))
                    {
                        validUri = new Uri(requestString);
                    }

                    if (validUri != null)
                    {
                        // Blocks on the async call. A non-success status becomes
                        // HttpRequestException, which the catch below logs.
                        HttpResponseMessage response = httpClient.GetAsync(validUri).GetAwaiter().GetResult();

                        if (response.IsSuccessStatusCode)
                        {
                            var content = response.Content;
                            responseString.Append(content.ReadAsStringAsync().Result);
                        }
                        else
                        {
                            throw new HttpRequestException(string.Format("Response status code for GetManifest api call returns error code: {0}", response.StatusCode));
                        }
                    }
                    else
                    {
                        throw new DMException(string.Format("GetManifest api URL is not valid"));
                    }
                }
            }
            catch (WebException webException)
            {
                // Each handled failure is only logged, leaving the builder empty so the caller
                // receives an empty string.
                ErrorLog.getInstance().logError("Exception occurred in GetManifest web service call.", webException);
            }
            catch (HttpRequestException httpEx)
            {
                ErrorLog.getInstance().logError("HttpRequest exception occurred in GetManifest web service call.", httpEx);
            }
            catch (ArgumentException argEx)
            {
                ErrorLog.getInstance().logError("Argument exception occurred in GetManifest web service call.", argEx);
            }
            catch (System.Security.Cryptography.CryptographicException cryptoEx)
            {
                ErrorLog.getInstance().logError("Cryptographic exception occurred in GetManifest web service call.", cryptoEx);
            }
            catch (FormatException formatException)
            {
                ErrorLog.getInstance().logError("Format exception occurred in GetManifest web service call.", formatException);
            }
            catch (DMException dmEx)
            {
                ErrorLog.getInstance().logError("DM exception occurred in GetManifest web service call.", dmEx);
            }

            // Empty when the request failed or was skipped.
            return Convert.ToString(responseString);
        }

        /// <summary>
        /// Main entry to begin processing the manifest file
        /// </summary>
        public void ProcessManifest(string responseString, string deviceModel, string deviceVersion)
        {
            // Empty input, such as the result of a failed GetManifest, does nothing.
            if (!string.IsNullOrEmpty(responseString))
            {
                // Newlines and tildes are removed before validation and deserialisation. Input
                // that fails the general validation is dropped without a log entry.
                responseString = responseString.Replace("\n", "");
                responseString = responseString.Replace("~", "");
                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(responseString, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.General))
                {
                    this.Logger.logInfo(string.Format("Processing the manifest file for {0} controller with version {1}", deviceModel, deviceVersion));

                    // Deserialisation errors are not caught here and reach the caller of
                    // AnalyzeManifest.
                    XmlSerializer oXmlSerializer = new XmlSerializer(typeof(SoftwareUpgradeManifest));
                    using (StringReader reader = new StringReader(responseString))
                    {
                        SoftwareUpgradeManifest upgradeManifest = (SoftwareUpgradeManifest)oXmlSerializer.Deserialize(reader);
                        // A manifest with no content entries is not saved.
                        if (upgradeManifest.ContentList.Count > 0)
                        {
                            this.Logger.logInfo(string.Format("Saving the manifest file for {0} controller with version {1} in the database.", deviceModel, deviceVersion));
                            //Save the manifest file and its contents in DB
                            _manifestDB.SaveManifest(upgradeManifest, deviceModel, deviceVersion);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Method to check if a policy has been stopped
        /// </summary>
        private bool IsPolicyStopped()
        {
            // Compares the stored status with Stopped.
            return _firmwarePolicyDB.GetPolicyStatus(_policyId) == Models.FirmwareEnums.FirmwarePolicyStatus.Stopped;
        }

        /// <summary>
        /// Method to check if a policy is enabled
        /// </summary>
        private bool IsPolicyEnabled()
        {
            return _firmwarePolicyDB.IsPolicyEnabled(_policyId);
        }
         
        /// <summary>
        /// Asks the printer itself whether the recovery patch is present. The reply's isPresent
        /// element is compared case-insensitively with "true"; a missing or empty element, or any
        /// handled error, gives false.
        /// </summary>
        private bool IsLaunchDlmPresent(string deviceIP)
        {
            bool isLaunchDlmPresent = false;
            // The device's upgrade web service is reached over HTTPS at the printer's IP address.
            string requestString = string.Format("https://{0}/ws/upgrade/isLaunchDlmPresent", deviceIP);
            try
            {
                System.Net.ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(requestString);
                httpWebRequest.ServerCertificateValidationCallback = (o, c, ch, er) => true;
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                using (Stream responseStream = httpWebResponse.GetResponseStream())
                {
                    // DTDs are refused and no external resources are resolved while the reply is
                    // loaded.
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    settings.ValidationType = ValidationType.Schema;
                    XmlReader reader = XmlReader.Create(responseStream, settings);
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.Load(reader);
                    // isPresent is looked up as a direct child of the root element.
                    string isPresent = xmlDocument.DocumentElement.SelectSingleNode("isPresent") != null ? xmlDocument.DocumentElement.SelectSingleNode("isPresent").InnerText : string.Empty;
                    if (!string.IsNullOrEmpty(isPresent))
                        isLaunchDlmPresent = isPresent.ToLower() == "true" ? true : false;
                   
                }
            }
            catch (WebException webException)
            {
                ErrorLog.getInstance().logError("Error occurred in web service call.", webException);
            }
            catch (HttpRequestException httpEx)
            {
                ErrorLog.getInstance().logError("Error occurred in web service call.", httpEx);
            }
            catch (ArgumentException argEx)
            {
                ErrorLog.getInstance().logError("Error occurred in web service call.", argEx);
            }
            catch (System.Security.Cryptography.CryptographicException cryptoEx)
            {
                ErrorLog.getInstance().logError("Error occurred in web service call.", cryptoEx);
            }
            catch (FormatException formatException)
            {
                ErrorLog.getInstance().logError("Error occurred in web service call.", formatException);
            }
            return isLaunchDlmPresent;
        }
        #region UpgradeFile

        
        /// <summary>
        /// Downlaod upgrade file
        /// </summary>
        /// <param name="downloadURL">File URL</param>
        /// <param name="contentId">Manifest content id of the file</param>
        /// <param name="modelController">Controller name of the device model</param>
        private void DownloadUpgradeFile(string downloadURL, int contentId, string modelController)
        {
            this.Logger.logInfo(string.Format("Kicking off the thread to download file from {0}", downloadURL));         
            // Waits synchronously for the async download, so AnalyzeManifest handles files
            // strictly one after another. A malformed URL throws from the Uri constructor before
            // anything is recorded.
            this.DownloadFile(new Uri(downloadURL), contentId, modelController).GetAwaiter().GetResult();
        }

        /// <summary>
        /// download file
        /// </summary>
        private async Task<string> DownloadFile(Uri fileUri, int contentId, string modelController)
        {
            string localFileName = "";
            // URIs that do not match _IsWebRequest are treated as local files: their path is
            // returned, and nothing is downloaded, recorded or registered.
            if (!_IsWebRequest.IsMatch(fileUri.AbsoluteUri))
            {
                // Local path, directly use it
                localFileName = fileUri.LocalPath;
            }
            else
            {                
                // Each download gets a fresh subfolder under LOCAL_FILE_LOCATION.
                localFileName = GetFileNameAndPath(fileUri);
                Logger.logInfo(string.Format("Local file path where file will be downloaded: {0}", localFileName));
                System.Net.ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                WebClient webClient = new WebClient();
                try
                {
                    // Written before the transfer starts; once it is set, AnalyzeManifest stops
                    // queuing this content whatever the outcome.
                    _manifestDB.UpdateFileDownloadStartDate(contentId, System.DateTime.Now);
                    // The handler is attached before the transfer, so a successful download
                    // registers the file through ExtractFile.
                    webClient.DownloadFileCompleted += DownloadFileCompleted(localFileName, contentId, modelController);
                    await webClient.DownloadFileTaskAsync(fileUri, localFileName);
                }
                catch (WebException webException)
                {
                    // Download failures are only logged; the method still returns the intended
                    // local path.
                    Logger.logInfo(string.Format("Exception in File download: {0} {1}", fileUri.AbsoluteUri, webException.StackTrace));
                }
                catch (HttpRequestException httpRequestException)
                {
                    Logger.logInfo(string.Format("Exception in File download: {0}", httpRequestException.StackTrace));
                }
                catch (InvalidOperationException invalidOpException)
                {
                    Logger.logInfo(string.Format("Exception in File download: {0}", invalidOpException.StackTrace));
                }
                catch (ArgumentException argEx)
                {
                    Logger.logInfo(string.Format("Exception in File download: {0}", argEx.StackTrace));
                }
                catch (System.Data.SqlClient.SqlException sqlException)
                {
                    Logger.logInfo(string.Format("Exception in File download: {0}", sqlException.StackTrace));
                }
            }
            return localFileName;
        }

        /// <summary>
        ///  what to do if download of file is completed
        /// </summary>
        /// <param name="localFileName">Downloaded file name and path</param>
        /// <param name="contentId">Manifest content id of the file</param>
        /// <param name="modelController">Controller name of the device model</param>
       public AsyncCompletedEventHandler DownloadFileCompleted(string localFileName, int contentId, String modelController)
        {
            // Builds a handler that closes over the file, content id and controller, since the
            // completion event carries none of them.
            return new AsyncCompletedEventHandler
            ((object sender, AsyncCompletedEventArgs e) =>
            {
                // On success the file goes to ExtractFile for repository registration. On error
                // the failure is logged, and the content keeps its start date but gets no end
                // status.
                if (e.Error == null)
                {
                    Logger.logInfo(string.Format("File {0} is downloaded", localFileName));
                    ExtractFile(localFileName, contentId, modelController );
                }
                else
                {
                    Logger.logInfo("Error in downloading Firmware file ->" + localFileName + "for the model Controller -> " + modelController + "  Exception details ->" + e.Error.ToString());
                }
            });
        }

        /// <summary>
        /// True when the printer's firmware bundle string contains the patch version as a
        /// substring.
        /// </summary>
        private bool IsPatchInstalledOnPrinter(string firmwareLevel, string patchVersion)
        {
           
                var firmwareBundle = Obrefen.CWW.CWWLib.FirmwareUpgrade.Task.GetFirmwareVersion(firmwareLevel, FirmwareUpgradeEnums.VersionType.FirmwareBundle);
                 return firmwareBundle.Contains(patchVersion);
           
        }
        /// <summary>
        /// Method to save firmware in software file repository
        /// </summary>
        private void SaveFirmwareFile(FileRepository file,int contentId)
        {
            try
            {
                // Null entries are ignored. The repository save returns the new file id, which is
                // then linked to the manifest content together with the downloaded flag and the
                // end time.
                if (file != null)
                {
                    this.Logger.logInfo(string.Format("Adding file {0} to software file repository", file.FileName));
                    int fileId = _fileRepository.Save(file);
                    this.Logger.logInfo(string.Format("Updating download status for content id {0}", contentId.ToString()));
                    _manifestDB.UpdateFileDownloadEndStatus(contentId, true, fileId, DateTime.Now);  
                }
            }
            catch (ArgumentException ex)
            {
                // Failures are logged with their stack trace only, leaving the content without a
                // download end status.
                Logger.logError(ex.StackTrace);
            }
            catch (InvalidCastException ex)
            {
                Logger.logError(ex.StackTrace);
            }
            catch (ObjectDisposedException ex)
            {
                Logger.logError(ex.StackTrace);
            }
            catch (ConfigurationException ex)
            {
                Logger.logError(ex.StackTrace);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                Logger.logError(ex.StackTrace);
            }
            catch (InvalidOperationException ex)
            {
                Logger.logError(ex.StackTrace);
            }
            catch (IndexOutOfRangeException ex)
            {
                Logger.logError(ex.StackTrace);
            }
            catch (IOException ex)
            {
                Logger.logError(ex.StackTrace);
            }     
            

        }

        /// <summary>
        /// Registers the downloaded file in the software file repository under a printer-model
        /// string, then calls SaveFirmwareFile. The returned flag is set to true in each branch.
        /// </summary>
        private bool ExtractFile(string localFileName, int contentId, string modelController)
        {
            this.Logger.logInfo(string.Format("Extracting file {0} now", localFileName));
            string strFwFile = localFileName;
            DirectoryInfo info = Directory.GetParent(localFileName);
            string path = info?.FullName;
            bool isPrintingKit = false;
            string strPrinterModelContains = localFileName;
            string deviceModel = String.Empty;
            try
            {
                //LaunchDlm recovery patch, printerModel is Discovery just like firmware
                if (strFwFile.EndsWith(".dlm") || strFwFile.EndsWith(".DLM"))
                {
                    isPrintingKit = true;
                    deviceModel = "Altalink";
                }
                else if (modelController == strDiscovery)
                {
                    isPrintingKit = true;
                    deviceModel = "Altalink";
                }
                else
                {
                    isPrintingKit = true;
                    deviceModel = "Versalink";              
                }

                FileInfo f = new FileInfo(strPrinterModelContains);
                FileRepository entry = new FileRepository();
                // PrinterModelContains holds the model string chosen above with IsExactModel
                // false, and the entry is stored as qualified.
                entry.IsExactModel = false;
                entry.PrinterModelContains = deviceModel;
                entry.NICardModel = null;
                entry.ManufacturerId = 253;
                entry.FilePath = f.DirectoryName;
                entry.FileName = f.Name;
                entry.Description = null;
                entry.AttachedFileName = null;
                // Reading Length needs the file on disk; a missing file raises
                // FileNotFoundException, which is caught below as IOException.
                entry.FileSize = f.Length.ToString();
                entry.UpgradeMethod = 0;
                entry.IsQualified = true;
                entry.FileType = 0;
                this.SaveFirmwareFile(entry, contentId);
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                ErrorLog.getInstance().logError("Exception occurred in extracting zip file.", sqlEx);
            }
            catch (System.Web.HttpException httpException)
            {
                ErrorLog.getInstance().logError("Http exception occurred in extracting zip file.", httpException);
            }
            catch (ArgumentException argEx)
            {
                ErrorLog.getInstance().logError("Argument exception occurred in extracting zip file.", argEx);
            }
            catch (DirectoryNotFoundException dnFound)
            {
                ErrorLog.getInstance().logError("DirectoryNotFound exception occurred in extracting zip file.", dnFound);
            }
            catch (IOException ioEx)
            {
                ErrorLog.getInstance().logError("IO exception occurred in extracting zip file.", ioEx);
            }
            catch (NotSupportedException notSupportedException)
            {
                ErrorLog.getInstance().logError("NotSupported exception occurred in extracting zip file.", notSupportedException);
            }
            catch (UnauthorizedAccessException unauthorizedException)
            {
                ErrorLog.getInstance().logError("UnauthorizedAccess exception occurred in extracting zip file.", unauthorizedException);
            }
            return isPrintingKit;
        }



        /// <summary>
        /// To fetch Filename and path
        /// </summary>
        private string GetFileNameAndPath(Uri sourceFileUri)
        {
            string fileName = "";
            try
            {
                if (sourceFileUri != null)
                {
                    fileName = sourceFileUri.AbsoluteUri.Substring(sourceFileUri.AbsoluteUri.LastIndexOf(System.IO.Path.AltDirectorySeparatorChar));
                }
                else
                {
                    fileName = "";
                }
            }
            catch (ArgumentException)
            {
                fileName = "";
            }
            catch (InvalidOperationException)
            {
                fileName = "";
            }

            //generate a file name
            string strName = DateTime.Today.Day.ToString() + DateTime.Today.Month.ToString() + DateTime.Today.Year.ToString() + DateTime.Today.Hour.ToString() + (new SecureRandomNumberGenerator()).Next();
            // The folder name joins the day, month, year and hour of DateTime.Today with a random
            // number, so it varies per call. The resulting path must pass the repository
            // write-path check, or DMException is thrown.
            string S1 = Path.Combine(LOCAL_FILE_LOCATION, strName);
            if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(S1, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.RepoWriteDirectory))
            {
                throw new DMException("GetFileNameAndPath: Invalid upgrades path "+S1);
            }

            // Created on demand; CreateDirectory also builds the upgrades root if it is missing.
            if (!System.IO.Directory.Exists(S1))
            {
                System.IO.Directory.CreateDirectory(S1);
            }
            string localFileName = fileName;
            string str = localFileName;
            // Removes every '/' so the name is a single segment inside the new folder, e.g.
            // "/fw.dlm" ends up as LOCAL_FILE_LOCATION/<folder>/fw.dlm.
            if (str.IndexOf(System.IO.Path.AltDirectorySeparatorChar) > -1)
            {
                str = str.Replace(System.IO.Path.AltDirectorySeparatorChar.ToString(), "");
               
            }
            str = System.IO.Path.Combine(S1, str);          
            return str;
        }
        #endregion


        #endregion
    }
}
