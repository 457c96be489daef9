/*
 * Checks for and downloads application updates: it reads installed-product data from the Windows
 * Installer registry area, calls a SOAP update service whose address is built from URL, and
 * streams a file from that server to disk with progress events. The usual order is to set URL and
 * optionally Proxy, call CheckForUpdate (which stores DownLoadID), then call Download, which
 * writes to TempSetupFile and reads the same DownLoadID. Every network call first writes
 * SecProtocoltype into the process-wide ServicePointManager.SecurityProtocol, so the last instance
 * to make a call sets TLS for the whole process. Download runs on the calling thread and pumps UI
 * messages so that CancelDownload can set the shared flag the loop polls.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Configuration;
using System.Collections.Generic;

namespace BRITERIO
{
    public sealed class PelvaLia
    {
        /// <summary>
        /// The File_Delete loop checks this against a counter that grows on each failed delete, so
        /// deleting stops after the fifth failure.
        /// </summary>
        int NUM_OF_RETRIES = 3;
        /// <summary>
        /// When set, it is applied to the service proxy in CheckForUpdate, CheckForOfferingChange
        /// and UpdateDownloadCounter and to the download request. The license, policy and branding
        /// calls do not use it.
        /// </summary>
        public IWebProxy Proxy;

        #region "Property"
        /// <summary>
        /// Filled by CheckForUpdate from the server reply, and sent back in the download URL and in
        /// UpdateDownloadCounter, so a check must come first.
        /// </summary>
        public string DownLoadID;
        /// <summary>
        /// Base address of the update server; trailing slashes are trimmed before
        /// "/XLMAUWebService.asmx" or "/DownloadFile.aspx" is added. Every network method needs it
        /// to be non-null.
        /// </summary>
        public string URL;
        /// <summary>
        /// Holds the response ContentLength. A value of -1, meaning the length is unknown, passes
        /// the zero check and makes the progress fractions negative.
        /// </summary>
        public long DownLoadSize;
        /// <summary>
        /// If the caller sets this, Download writes there and overwrites any existing file; if
        /// null, Download creates a name and stores it here. The same path is deleted when a
        /// download fails.
        /// </summary>
        public string TempSetupFile;
        /// <summary>
        /// Reset to false at the start of each Download and checked once per chunk after the write,
        /// so a cancel takes effect only after the current read finishes.
        /// </summary>
        bool cancelDownload;
        #endregion

        #region Exception

        /// <summary>
        /// Download throws only this type. The message is the enum name, and the original exception
        /// is attached only for OtherUnknownException.
        /// </summary>
        public class DownloadException : System.Exception
        {

            public enum DownloadExceptionTypes
            {
                DownloadCanceled,
                FileLengthIsZero,
                OtherUnknownException
            }

            public DownloadExceptionTypes DownloadExceptionType;

            /// <summary>
            /// pvInnerException may be null, as it is for cancel and zero-length cases.
            /// </summary>
            public DownloadException(DownloadExceptionTypes pvDownloadExceptionType, System.Exception pvInnerException) : base(pvDownloadExceptionType.ToString(), pvInnerException)
            {
                this.DownloadExceptionType = pvDownloadExceptionType;
            }
        }

        #endregion

        #region Event Handler
        public delegate void dlgDownLoadStatus(string pvMSg, double pvPercentComplete);
        public event dlgDownLoadStatus OnDownLoadStatus;

        public enum enumDownLoadStatus
        {
            Connecting,
            ConnectionFailure,
            DownloadError,
            DownloadComplete,
            Downloading
        }
        #endregion

        // To change TLS versions
        public SecurityProtocolType SecProtocoltype = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

        /// <summary>
        /// Takes effect only while Download is looping. Because Download calls
        /// Application.DoEvents, a UI handler on the same thread can run this mid-download.
        /// </summary>
        public void CancelDownload()
        {
            this.cancelDownload = true;
        }

        /// <summary>
        /// Returns 0 when the lookup finds no product code. A zero result can't be told apart from
        /// a real lookup failure in GetIntVersionOnProductCode.
        /// </summary>
        public int GetIntVersionOnUpgradeCode(string pvUpgradeCode)
        {
            string strProductCode = PelvaLia.GetProductCodeOnUpgradeCode(pvUpgradeCode);
            if (strProductCode != null)
            {
                return this.GetIntVersionOnProductCode(strProductCode);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns null both when no product code is found and when the version lookup fails.
        /// </summary>
        public string GetStringVersionOnUpgradeCode(string pvUpgradeCode)
        {
            string strProductCode = PelvaLia.GetProductCodeOnUpgradeCode(pvUpgradeCode);
            if (strProductCode != null)
            {
                return this.GetStringVersionOnProductCode(strProductCode);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Passes the code through GUIDtoGUID and reads the "Version" value under the per-machine
        /// (S-1-5-18) InstallProperties key. Any failure becomes 0: a missing key, a missing value,
        /// a non-integer value, or a code too short for GUIDtoGUID.
        /// </summary>
        public int GetIntVersionOnProductCode(string pvProductCode)
        {
            int intVersion = 0;
            try
            {
                string strKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Products\" + PelvaLia.GUIDtoGUID(pvProductCode) + @"\InstallProperties";
                intVersion = (int)Registry.LocalMachine.OpenSubKey(strKey).GetValue("Version");
            }
            catch
            {

            }
            return intVersion;
        }

        /// <summary>
        /// Works like GetIntVersionOnProductCode but reads the "DisplayVersion" string value. It
        /// returns null on any failure or when that value is absent.
        /// </summary>
        public string GetStringVersionOnProductCode(string pvProductCode)
        {
            string strVersion = null;
            try
            {
                string strKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Products\" + PelvaLia.GUIDtoGUID(pvProductCode) + @"\InstallProperties";
                strVersion = (string)Registry.LocalMachine.OpenSubKey(strKey).GetValue("DisplayVersion");
            }
            catch
            {

            }
            return strVersion;
        }

        /// <summary>
        /// Each value name under the UpgradeCodes key is taken as a product code, in the form the
        /// registry stores it. The first one whose per-machine InstallProperties key has a readable
        /// integer "VersionMajor" is returned unchanged, without calling GUIDtoGUID again. It
        /// returns null if the key is missing or no entry qualifies.
        /// </summary>
        public static string GetProductCodeOnUpgradeCode(string pvUpgradeCode)
        {
            string strProductCode = null;
            try
            {
                string strKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UpgradeCodes\" + PelvaLia.GUIDtoGUID(pvUpgradeCode);
                string[] strProductCodes = Registry.LocalMachine.OpenSubKey(strKey).GetValueNames();
                for (int j = 0; j < strProductCodes.Length; j++)
                {
                    string strKey1 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Products\" + strProductCodes[j] + @"\InstallProperties";
                    // Stays null unless the lookup below succeeds, and that is how a valid entry
                    // is detected.
                    string strVersionMajor = null;
                    try
                    {
                        // *** Dumb but this will cause a exception if strKey1 is invalid and will jump ot catch.
                        strVersionMajor = ((int)Registry.LocalMachine.OpenSubKey(strKey1).GetValue("VersionMajor")).ToString();
                    }
                    catch
                    {
                    }
                    // The first match wins, so when several product codes share an upgrade code,
                    // the registry's value-name order decides which is returned.
                    if (strVersionMajor != null)
                    {
                        strProductCode = strProductCodes[j];
                        break;
                    }
                }
            }
            catch
            {
            }
            return strProductCode;
        }

        /// <summary>
        /// Exceptions from subscribers are swallowed, so a faulty progress handler never stops a
        /// download.
        /// </summary>
        private void UpdateDownLoadStatus(string pvMSg, double pvPercentComplete)
        {
            try
            {
                if (this.OnDownLoadStatus != null)
                {
                    this.OnDownLoadStatus(pvMSg, pvPercentComplete);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Rewrites a GUID into the packed form used in Windows Installer registry keys. After
        /// braces and hyphens are removed, it reverses the first 8 characters, then the next 4,
        /// then the next 4, and swaps each following pair. Example:
        /// {12345678-ABCD-EF01-2345-6789ABCDEF01} becomes 87654321DCBA10FE32547698BADCFE10. Each
        /// step is its own inverse, so applying it twice returns the stripped input. Fewer than 32
        /// characters after stripping throws IndexOutOfRangeException, and every caller catches it.
        /// </summary>
        private static string GUIDtoGUID(string pvGUID)
        {
            // Only a 32-character buffer whose characters are all overwritten below.
            StringBuilder GUID = new StringBuilder("01234567890123456789012345678901");
            // remove {} and -
            pvGUID = pvGUID.Replace("-", "").Replace("{", "").Replace("}", "");
            GUID[0] = pvGUID[7];
            GUID[1] = pvGUID[6];
            GUID[2] = pvGUID[5];
            GUID[3] = pvGUID[4];
            GUID[4] = pvGUID[3];
            GUID[5] = pvGUID[2];
            GUID[6] = pvGUID[1];
            GUID[7] = pvGUID[0];
            GUID[8] = pvGUID[11];
            GUID[9] = pvGUID[10];
            GUID[10] = pvGUID[9];
            GUID[11] = pvGUID[8];
            GUID[12] = pvGUID[15];
            GUID[13] = pvGUID[14];
            GUID[14] = pvGUID[13];
            GUID[15] = pvGUID[12];
            GUID[16] = pvGUID[17];
            GUID[17] = pvGUID[16];
            GUID[18] = pvGUID[19];
            GUID[19] = pvGUID[18];
            GUID[20] = pvGUID[21];
            GUID[21] = pvGUID[20];
            GUID[22] = pvGUID[23];
            GUID[23] = pvGUID[22];
            GUID[24] = pvGUID[25];
            GUID[25] = pvGUID[24];
            GUID[26] = pvGUID[27];
            GUID[27] = pvGUID[26];
            GUID[28] = pvGUID[29];
            GUID[29] = pvGUID[28];
            GUID[30] = pvGUID[31];
            GUID[31] = pvGUID[30];
            return GUID.ToString();
        }

        /// <summary>
        /// Never throws: any failure comes back as a result with Error set, ErrorDescription
        /// holding the message, and DownloadAvailable false.
        /// </summary>
        public BRITERIO.DB.ReturnCheckForUpdate CheckForUpdate(string pvUpgradeCode, string pvLanguageID, int pvVersion, string pvCustomData)
        {
            BRITERIO.DB.ReturnCheckForUpdate oResults = new BRITERIO.DB.ReturnCheckForUpdate();
            try
            {
                BRITERIO.WebService.XLMAUWebService ows = new BRITERIO.WebService.XLMAUWebService();
                ows.Url = this.URL.Trim('/') + @"/XLMAUWebService.asmx";
                if (this.Proxy != null)
                {
                    ows.Proxy = this.Proxy;
                }

                // Because the TLS certificate on the update server has updated
                // the security protocol to override the default.
                ServicePointManager.SecurityProtocol = this.SecProtocoltype;

                // The service returns a serialized reply that ReadParams turns back into the
                // result type. The type is taken from the empty instance created above.
                oResults = (BRITERIO.DB.ReturnCheckForUpdate)BRITERIO.DB.ISerialized.ReadParams(ows.checkForUpdate(pvUpgradeCode, pvLanguageID, pvVersion, pvCustomData), oResults.GetType());
                // Stored even when it is null or empty, so a later Download uses whatever the
                // latest check returned.
                this.DownLoadID = oResults.DownloadID;
                // An ID of one character or less leaves DownloadAvailable as ReadParams set it
                // rather than forcing it false.
                if (oResults.DownloadID != null && oResults.DownloadID.Length > 1) { oResults.DownloadAvailable = true; }
                return oResults;
            }

            catch (Exception ex)
            {
                oResults.DownloadAvailable = false;
                oResults.Error = true;
                oResults.ErrorDescription = ex.Message;
                return oResults;
            }
        }

        /// <summary>
        /// The same flow as the four-argument overload, with the current offering version passed
        /// through to the service.
        /// </summary>
        public BRITERIO.DB.ReturnCheckForUpdate CheckForUpdate(string pvUpgradeCode, string pvLanguageID, int pvVersion, string pvCustomData,string currentOfferingVersionId)
        {
            BRITERIO.DB.ReturnCheckForUpdate oResults = new BRITERIO.DB.ReturnCheckForUpdate();
            try
            {
                BRITERIO.WebService.XLMAUWebService ows = new BRITERIO.WebService.XLMAUWebService();
                ows.Url = this.URL.Trim('/') + @"/XLMAUWebService.asmx";
                if (this.Proxy != null)
                {
                    ows.Proxy = this.Proxy;
                }

                // Because the TLS certificate on the update server has updated
                // the security protocol to override the default.
                ServicePointManager.SecurityProtocol = this.SecProtocoltype;

                oResults = (BRITERIO.DB.ReturnCheckForUpdate)BRITERIO.DB.ISerialized.ReadParams(ows.checkForUpdate(pvUpgradeCode, pvLanguageID, pvVersion, pvCustomData, currentOfferingVersionId), oResults.GetType());
                this.DownLoadID = oResults.DownloadID;
                if (oResults.DownloadID != null && oResults.DownloadID.Length > 1) { oResults.DownloadAvailable = true; }
                return oResults;
            }

            catch (Exception ex)
            {
                oResults.DownloadAvailable = false;
                oResults.Error = true;
                oResults.ErrorDescription = ex.Message;
                return oResults;
            }
        }

        /// <summary>
        /// Has no try/catch, so service and network exceptions reach the caller.
        /// </summary>
        public string AccountLicenseChecker(string xsmAccountDetails)
        {
            // Because the TLS certificate on the update server has updated
            // the security protocol to override the default.
            ServicePointManager.SecurityProtocol = this.SecProtocoltype;

            BRITERIO.WebService.XLMAUWebService ows = new BRITERIO.WebService.XLMAUWebService();
            ows.Url = this.URL.Trim('/') + @"/XLMAUWebService.asmx";

            return ows.AccountLicenseChecker(xsmAccountDetails);
        }

        public string LicenseCheckerResponse(string responseStatus)
        {
            // Because the TLS certificate on the update server has updated
            // the security protocol to override the default.
            ServicePointManager.SecurityProtocol = this.SecProtocoltype;

            BRITERIO.WebService.XLMAUWebService ows = new BRITERIO.WebService.XLMAUWebService();
            ows.Url = this.URL.Trim('/') + @"/XLMAUWebService.asmx";

            return ows.LicenseCheckerResponse(responseStatus);
        }

        /// <summary>
        /// Like the other unwrapped calls, it returns the service result directly and lets
        /// exceptions propagate.
        /// </summary>
        public bool getLCGlobalFlagEnabledOrDisabled()
        {
            // Because the TLS certificate on the update server has updated
            // the security protocol to override the default.
            ServicePointManager.SecurityProtocol = this.SecProtocoltype;

            BRITERIO.WebService.XLMAUWebService ows = new BRITERIO.WebService.XLMAUWebService();
            ows.Url = this.URL.Trim('/') + @"/XLMAUWebService.asmx";

            return ows.getLCGlobalFlagEnabledOrDisabled();
        }

        /// <summary>
        /// Unlike CheckForUpdate, there is no catch here, and failures are thrown to the caller
        /// instead of being put in the result.
        /// </summary>
        public BRITERIO.DB.ReturnCheckForOfferingChange CheckForOfferingChange(string currentOfferingVersionId)
        {
            BRITERIO.DB.ReturnCheckForOfferingChange oResults = new BRITERIO.DB.ReturnCheckForOfferingChange();
            BRITERIO.WebService.XLMAUWebService ows = new BRITERIO.WebService.XLMAUWebService();
            ows.Url = this.URL.Trim('/') + @"/XLMAUWebService.asmx";
            if (this.Proxy != null)
            {
                ows.Proxy = this.Proxy;
            }

            // Because the TLS certificate on the update server has updated
            // the security protocol to override the default.
            ServicePointManager.SecurityProtocol = this.SecProtocoltype;
            oResults = (BRITERIO.DB.ReturnCheckForOfferingChange)BRITERIO.DB.ISerialized.ReadParams(ows.CheckForOfferingChange(currentOfferingVersionId), oResults.GetType());
            return oResults;
        }

        /// <summary>
        /// It gets the latest DSC Brandign Info for the spcified application,language and country
        /// </summary>
        /// <param name="objDSCBrandingParams"> Object of type DSCBrandingParams</param>
        /// <returns>object of type DSCPackageResult</returns>
        public BRITERIO.WebService.DSCPackageResult GetLatestDSCBrandingInfo(BRITERIO.WebService.DSCBrandingParams objDSCBrandingParams)
        {
            BRITERIO.WebService.XLMAUWebService ows = new BRITERIO.WebService.XLMAUWebService();
            ows.Url = this.URL.Trim('/') + @"/XLMAUWebService.asmx";
            // Only this call changes the proxy's timeout; every other call keeps the default.
            ows.Timeout = 180000;
            ServicePointManager.SecurityProtocol = this.SecProtocoltype;
            return ows.GetLatestDSCBrandingInfo(objDSCBrandingParams);
        }
        /// <summary>
        /// It gets the latest DSC Brandign Info for the spcified application,language and country
        /// </summary>
        /// <param name="objDSCBrandingParams"> Object of type DSCBrandingParams</param>
        /// <returns>object of type DSCPackageResult</returns>

        public BRITERIO.WebService.DSCPackageResult GetLatestDSCBrandingInfoTestPage(BRITERIO.WebService.DSCBrandingParams objDSCBrandingParams, string serviceUrl)
        {
            BRITERIO.WebService.XLMAUWebService ows = new BRITERIO.WebService.XLMAUWebService();
            ows.Url = this.URL.Trim('/') + @"/XLMAUWebService.asmx";
            ServicePointManager.SecurityProtocol = this.SecProtocoltype;
           return  ows.GetLatestDSCBrandingInfoTestPage(objDSCBrandingParams, serviceUrl);
        }

        /// <summary>
        /// Resets the cancel flag, picks or creates the target file, requests DownloadFile.aspx for
        /// DownLoadID, and copies the response in 2000000-byte chunks, raising progress before each
        /// read. Every failure deletes the target file and ends in a DownloadException.
        /// </summary>
        public void Download()
        {
            this.cancelDownload = false;
            this.UpdateDownLoadStatus("Downloading", 0);

            FileStream og = null;
            try
            {
                // Generate the temporary file is the client has not provided one
                if (this.TempSetupFile == null)
                {

                    // --- first get the temp folder path from the config file else use the default temp folder
                    string strTempFolderPath = string.Empty;
                    // A blank AUTempFolder setting falls back to the system temp path like a
                    // missing one does. The setting is joined directly to the file name, so it
                    // needs a trailing separator.
                    if (ConfigurationManager.AppSettings["AUTempFolder"] != null)
                        strTempFolderPath = ConfigurationManager.AppSettings["AUTempFolder"];
                    if (string.IsNullOrEmpty(strTempFolderPath))
                        strTempFolderPath = Path.GetTempPath();

                    // --- generate the path of the file as well 
                    this.TempSetupFile = strTempFolderPath + System.Guid.NewGuid().ToString() + ".exe";
                }
                // Opened before the request is sent, so the file exists even if the connection
                // fails; the catch blocks then delete it.
                og = new FileStream(this.TempSetupFile, FileMode.Create, FileAccess.Write);

                // Because the TLS certificate on the update server has updated
                // the security protocol to override the default.
                ServicePointManager.SecurityProtocol = this.SecProtocoltype;

                WebRequest wr = WebRequest.Create(this.URL.Trim('/') + @"/DownloadFile.aspx?DownLoadID=" + this.DownLoadID);
                int f = wr.Headers.Count;
                if (this.Proxy != null)
                {
                    wr.Proxy = this.Proxy;
                }


                WebResponse resp = wr.GetResponse();
                this.DownLoadSize = resp.ContentLength;

                // Only an exact zero is rejected. The catch block below deletes the empty file
                // that was just created.
                if (this.DownLoadSize == 0)
                {
                    throw new PelvaLia.DownloadException(PelvaLia.DownloadException.DownloadExceptionTypes.FileLengthIsZero, null);
                }

                byte[] buffer = new byte[2000000];
                System.IO.Stream instream = resp.GetResponseStream();
                int currentPosition = 0;
                int bytesRead = 0;

                do
                {
                    // Lets the UI thread handle events, including a CancelDownload click, during
                    // this synchronous loop.
                    Application.DoEvents();
                    // Progress is the fraction read before this chunk. For example, 500000 of
                    // 2000000 bytes reports 0.25, and the final 1 comes from the completion call.
                    this.UpdateDownLoadStatus("Downloading", Convert.ToDouble(currentPosition) / Convert.ToDouble(this.DownLoadSize));

                    // A read of 0 marks the end of the stream. The zero-length write that follows
                    // is harmless, and the loop condition then exits.
                    bytesRead = instream.Read(buffer, 0, 2000000);
                    currentPosition += bytesRead;

                    og.Write(buffer, 0, bytesRead);
                    og.Flush();
                    // A cancel closes the response and throws. The DownloadException catch then
                    // closes the file, deletes it and rethrows to the caller.
                    if (this.cancelDownload)
                    {
                        try
                        {
                            resp.Close();
                        }
                        catch
                        { }
                        {
                            throw new PelvaLia.DownloadException(PelvaLia.DownloadException.DownloadExceptionTypes.DownloadCanceled, null);
                        }
                    }
                } while (bytesRead > 0);

                instream.Close();
                og.Close();
                this.UpdateDownLoadStatus("Download Complete", 1);
            }

            catch (PelvaLia.DownloadException e)
            {
                // TempSetupFile keeps the deleted path, so a retry writes to the same name.
                if (og != null) og.Close();
                this.File_Delete(this.TempSetupFile);
                throw e;
            }
            catch (Exception e)
            {
                // Any other error, including network, file and I/O errors, is wrapped as
                // OtherUnknownException with the cause kept as the inner exception.
                if (og != null) og.Close();
                this.File_Delete(this.TempSetupFile);
                throw new PelvaLia.DownloadException(PelvaLia.DownloadException.DownloadExceptionTypes.OtherUnknownException, e);
            }
        }

        /// <summary>
        /// The same flow as Download() except that the folder comes from downloadPath instead of
        /// configuration, and it reads in 100000-byte chunks. downloadPath is used only when
        /// TempSetupFile is null.
        /// </summary>
        public void Download(string downloadPath)
        {
            this.cancelDownload = false;
            this.UpdateDownLoadStatus("Downloading", 0);

            FileStream og = null;
            try
            {
                // Generate the temporary file is the client has not provided one
                if (this.TempSetupFile == null)
                {
                    // downloadPath is joined directly to the file name, so it needs a trailing
                    // separator.
                    if (string.IsNullOrEmpty(downloadPath))
                        downloadPath = Path.GetTempPath();
                    this.TempSetupFile = downloadPath + System.Guid.NewGuid().ToString() + ".exe";
                }
                og = new FileStream(this.TempSetupFile, FileMode.Create, FileAccess.Write);

                // Because the TLS certificate on the update server has updated
                // the security protocol to override the default.
                ServicePointManager.SecurityProtocol = this.SecProtocoltype;

                WebRequest wr = WebRequest.Create(this.URL.Trim('/') + @"/DownloadFile.aspx?DownLoadID=" + this.DownLoadID);
                int f = wr.Headers.Count;
                if (this.Proxy != null)
                {
                    wr.Proxy = this.Proxy;
                }


                WebResponse resp = wr.GetResponse();
                this.DownLoadSize = resp.ContentLength;

                if (this.DownLoadSize == 0)
                {
                    throw new PelvaLia.DownloadException(PelvaLia.DownloadException.DownloadExceptionTypes.FileLengthIsZero, null);
                }

                byte[] buffer = new byte[100000];
                System.IO.Stream instream = resp.GetResponseStream();
                int currentPosition = 0;
                int bytesRead = 0;

                do
                {
                    Application.DoEvents();
                    // Same progress formula as Download(); with 100000-byte chunks, progress
                    // events come about twenty times more often.
                    this.UpdateDownLoadStatus("Downloading", Convert.ToDouble(currentPosition) / Convert.ToDouble(this.DownLoadSize));

                    bytesRead = instream.Read(buffer, 0, 100000);
                    currentPosition += bytesRead;

                    og.Write(buffer, 0, bytesRead);
                    og.Flush();
                    if (this.cancelDownload)
                    {
                        try
                        {
                            resp.Close();
                        }
                        catch
                        { }
                        {
                            throw new PelvaLia.DownloadException(PelvaLia.DownloadException.DownloadExceptionTypes.DownloadCanceled, null);
                        }
                    }
                } while (bytesRead > 0);

                instream.Close();
                og.Close();
                this.UpdateDownLoadStatus("Download Complete", 1);
            }

            catch (PelvaLia.DownloadException e)
            {
                if (og != null) og.Close();
                this.File_Delete(this.TempSetupFile);
                throw e;
            }
            catch (Exception e)
            {
                if (og != null) og.Close();
                this.File_Delete(this.TempSetupFile);
                throw new PelvaLia.DownloadException(PelvaLia.DownloadException.DownloadExceptionTypes.OtherUnknownException, e);
            }
        }


        /// <summary>
        /// Reports DownLoadID for the given site, so it needs CheckForUpdate to have run first. Any
        /// failure is rethrown wrapped in a general Exception that keeps the cause.
        /// </summary>
        public void UpdateDownloadCounter(string siteGuid)
        {
            try
            {

                BRITERIO.WebService.XLMAUWebService ows = new BRITERIO.WebService.XLMAUWebService();
                ows.Url = this.URL.Trim('/') + @"/XLMAUWebService.asmx";
                if (this.Proxy != null)
                {
                    ows.Proxy = this.Proxy;
                }

                // Because the TLS certificate on the update server has updated
                // the security protocol to override the default.
                ServicePointManager.SecurityProtocol = this.SecProtocoltype;
                ows.UpdateDownloadCounter(siteGuid, this.DownLoadID);
            }
            catch (Exception ex)
            {
                throw new Exception("Error during UpdateDownloadCounter", ex);
            }
        }

        /// <summary>
        /// Exceptions from File.Delete are never rethrown, and the attempts are not spaced out by
        /// any wait.
        /// </summary>
        public void File_Delete(string path)
        {
            bool retry = false;
            int attempts = 0;

            do
            {
                try
                {
                    File.Delete(path);
                }
                catch (Exception)
                {
                    retry = true;
                    // The post-increment compares the old count: failures with counts 0 to 3 keep
                    // retrying, and the fifth failure (count 4) ends the loop.
                    if (attempts++ > NUM_OF_RETRIES)
                        retry = false;
                }
            } while (retry == true);
        }


        /// <summary>
        /// details must not be null, because it is converted to an array for the service call.
        /// Exceptions from the service reach the caller.
        /// </summary>
        public string TrackPolicy(string appName, List<string> details)
        {
            // Because the TLS certificate on the update server has updated
            // the security protocol to override the default.
            ServicePointManager.SecurityProtocol = this.SecProtocoltype;

            BRITERIO.WebService.XLMAUWebService ows = new BRITERIO.WebService.XLMAUWebService();
            ows.Url = this.URL.Trim('/') + @"/XLMAUWebService.asmx";

            return ows.TrackPolicy(appName, details.ToArray());
        }
    }
}
