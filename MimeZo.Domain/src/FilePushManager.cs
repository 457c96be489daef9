/*
 * Runs one firmware upgrade pass for a single policy and records each file push.
 * StartUpgradingProcess first reads the policy's noncompliant printers. It classifies each
 * printer's firmware level into a model family and version, probing discovery-family devices over
 * HTTPS to learn whether Launch DLM is present. From manifest and post-upgrade patch records it
 * collects a list of files to push, and only after every printer has been evaluated does it send
 * each file. The policy status in FirmwarePolicyDB is shared state: it is set to Running before
 * the pass and Completed after it, and it is re-read before every push so that stopping the policy
 * takes effect mid-run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Xml;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;
using MimeZo.Logging;
using ErrorLog = MimeZo.Logging.ErrorLog;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using MimeZo.Models;
using MimeZo.Repository;
using Obrefen.DotNetLib.Print;
using Obrefen.GARDETRA.XDM.Utils;

namespace MimeZo.Domain
{
    /// <summary>
    /// The policy id and the database helpers are fixed per instance, so one instance serves one
    /// policy's runs.
    /// </summary>
    public class FilePushManager
    {
        /// <summary>
        /// These model family names are assigned by GetFirmwareVersion and compared in
        /// StartUpgradingProcess to decide whether the Launch DLM probe runs.
        /// </summary>
        private static readonly string strDiscovery = "discovery";
        private static readonly string strNextwave = "nextwave";
        private AuditCheckDB _auditCheckDB;
        private FirmwarePolicyDB _firmwarePolicyDB;
        private ManifestDB _manifestDB;
        private FileRepositoryDB _fileRepository;
        /// <summary>
        /// Set once by the constructor; every policy status read and write and the printer query
        /// are keyed on it.
        /// </summary>
        private int _policyId;
        private AssignDB _assignDB;
        /// <summary>
        /// Supplies the upgrade window settings, which InGlobalUpgradeWindow reads on every call,
        /// so a change in the settings applies to the next printer checked.
        /// </summary>
        public readonly IGlobalSettings GS = new Obrefen.CWW.CWWLib.GlobalSettings();
        /// <summary>
        /// Fetches the logging singleton on each access instead of caching it in a field.
        /// </summary>
        private ErrorLog Logger
        {
            get
            {
                return ErrorLog.getInstance();
            }
        }

        /// <summary>
        /// Creates its own database helpers and starts no work; StartUpgradingProcess must be
        /// called to run a pass.
        /// </summary>
        public FilePushManager(int policyId)
        {
            _firmwarePolicyDB = new FirmwarePolicyDB();
            _auditCheckDB = new AuditCheckDB();
            _manifestDB = new ManifestDB();
            _fileRepository = new FileRepositoryDB();
            _assignDB = new AssignDB();
            _policyId = policyId;
        }

        /// <summary>
        /// Works in two phases: it builds lstTonerAlertToInsert for all printers, then pushes each
        /// item and saves its result. Pushing starts only after the last printer has been
        /// evaluated.
        /// </summary>
        public void StartUpgradingProcess()
        {
            try
            {
                // A policy that is stopped or disabled returns at once, leaving its status
                // untouched.
                if (!IsPolicyStopped() && IsPolicyEnabled())
                {
                    Logger.logInfo("Kicking off Printer Upgrade.");
                    // Collects push items across all printers; nothing is sent to any device while
                    // this list is being built.
                    List<UpgradePushStatus> lstTonerAlertToInsert = new List<UpgradePushStatus>();

                    // get list of printers to upgrade
                    IList<Printer> devicesToUpgrade = GetPrintersListToUpgrade();
                    Logger.logInfo(string.Format("Total number of printers to Upgrade: {0}",
                        devicesToUpgrade.Count.ToString()));
                    // Status becomes Running only when at least one printer is returned; with an
                    // empty list the status is not written at all.
                    if (devicesToUpgrade != null && devicesToUpgrade.Count > 0)
                    {
                        _firmwarePolicyDB.SetPolicyStatus((int)FirmwareEnums.FirmwarePolicyStatus.Running, _policyId);
                        foreach (Printer printer in devicesToUpgrade)
                        {
                            // Checked once per printer, before any work on it. Leaving the window
                            // breaks out of the loop, but items already collected are still pushed
                            // in the second phase below.
                            if (!InGlobalUpgradeWindow())
                            {
                                _firmwarePolicyDB.SetPolicyStatus((int)FirmwareEnums.FirmwarePolicyStatus.Completed, _policyId);
                                break;
                            }
                            Logger.logInfo(string.Format("Printer: {0}", printer.IPAddress.ToString()));

                            // Check for Firmware Upgrade status
                            if (!IsFirmareUpgradeRemoteEnabled(printer.PrinterId))
                            {
                                // This runs before the firmware level is classified, so it also
                                // applies to printers that are later skipped as unrecognised.
                                SetEnableFirmwareUpgrade(printer.IPAddress);
                            }

                            // Unrecognised levels come back with null fields, and the continue
                            // below skips the printer entirely.
                            FirmwareModelVersion firmwareVersion = GetFirmwareVersion(printer.FirmwareLevel);
                            if (firmwareVersion.FirmwareVersion == null)
                            {
                                Logger.logInfo(string.Format("Printer: {0}, unrecognised firmware level: {1}", printer.IPAddress, printer.FirmwareLevel));
                                continue;
                            }
                            printer.ModelController = firmwareVersion.ModelName;
                            printer.ModelVersion = firmwareVersion.FirmwareVersion;
                            // These defaults stand when the probe is not run (the nextwave
                            // family): DLM is assumed present with no error, so those printers can
                            // receive only majorrelease and firmware items.
                            bool isLaunchDlmExist = true;
                            bool isErrorExist = false;
                           
                            // The probe is an HTTPS call to the device; it runs only for the
                            // discovery family.
                            if (firmwareVersion.ModelName == strDiscovery)
                            {
                                isLaunchDlmExist = IsLaunchDlmPresent(printer.IPAddress, out isErrorExist);                               
                            }

                            // Removes the "SS." prefix that GetFirmwareVersion adds for discovery
                            // versions; for example, "SS.072.060" is looked up as "072.060".
                            List<Content> postUpgradeContentFiles = _manifestDB.GetSoftwarePostupgradeFile(printer.ModelVersion.Replace("SS.", ""));
                            // When any post-upgrade file exists, only the first entry is
                            // considered and the manifest below is never consulted for this
                            // printer, even if that entry is not pushed.
                            if (postUpgradeContentFiles.Count > 0)
                            {
                                // The patch is queued only when the printer's software version is
                                // contained in the patch's target firmware and the patch version
                                // is not already in the printer's installed-patch string.
                                if (IsFirmwareMatch(printer.FirmwareLevel, postUpgradeContentFiles[0].FirmwareVersion)
                                    && !IsPatchInstalledOnPrinter(printer.FirmwareLevel, postUpgradeContentFiles[0].Version))
                                {
                                    UpgradePushStatus status = new UpgradePushStatus();
                                    status.FileID = postUpgradeContentFiles[0].FileRepositoryId;
                                    status.PrinterIPAddress = printer.IPAddress;
                                    status.PrinterID = printer.PrinterId;
                                    lstTonerAlertToInsert.Add(status);
                                    Logger.logInfo(string.Format("Printer: {0}, Patch file id to Push: {1}", printer.IPAddress,
                                        postUpgradeContentFiles[0].FileRepositoryId.ToString()));
                                }
                            }
                            else
                            {

                                // Unlike the post-upgrade lookup, this lookup uses the model
                                // version with its "SS." prefix still attached.
                                List<Content> manifestContents = _manifestDB.GetSoftwareManifestContent(printer.ModelController, printer.ModelVersion);
                                Logger.logInfo(string.Format("Total number of contents to push on printer {0}: {1}", printer.IPAddress, manifestContents.Count.ToString()));

                                if (manifestContents.Count > 0)
                                {
                                    // Reset per printer, so at most one otherpatch item is queued
                                    // for each device.
                                    bool isPatchAdded = false;

                                    foreach (Content content in manifestContents)
                                    {

                                        // Categories are compared in lower case; any other
                                        // category is ignored, and every case requires the file to
                                        // be downloaded already.
                                        switch (content.Category.ToLower())
                                        {
                                            case "otherpatch":
                                                // Chosen only when the DLM probe failed with an
                                                // error, which is the only way isErrorExist becomes
                                                // true.
                                                if (content.FileDownloaded && (!isLaunchDlmExist && isErrorExist))
                                                {
                                                    if (!isPatchAdded)
                                                    {
                                                        UpgradePushStatus status = new UpgradePushStatus();
                                                        status.FileID = content.FileRepositoryId;
                                                        status.PrinterIPAddress = printer.IPAddress;
                                                        status.PrinterID = printer.PrinterId;
                                                        lstTonerAlertToInsert.Add(status);
                                                        isPatchAdded = true;
                                                        Logger.logInfo(string.Format("Printer: {0}, Patch file id to Push: {1}", printer.IPAddress, content.FileRepositoryId.ToString()));
                                                    }
                                                }
                                                break;
                                            case "launchdlmrecoverypatch":
                                                // Chosen only when the probe succeeded and reported
                                                // DLM absent.
                                                if (content.FileDownloaded && !isLaunchDlmExist && !isErrorExist)
                                                {
                                                    UpgradePushStatus status = new UpgradePushStatus();
                                                    status.FileID = content.FileRepositoryId;
                                                    status.PrinterIPAddress = printer.IPAddress;
                                                    status.PrinterID = printer.PrinterId;
                                                    lstTonerAlertToInsert.Add(status);
                                                    Logger.logInfo(string.Format("Printer: {0}, Launch file id to Push: {1}", printer.IPAddress, content.FileRepositoryId.ToString()));
                                                }
                                                break;
                                            case "majorrelease":
                                                // Chosen when DLM is present, which includes every
                                                // nextwave printer because the probe is skipped for
                                                // them.
                                                if (content.FileDownloaded && isLaunchDlmExist)
                                                {
                                                    UpgradePushStatus status = new UpgradePushStatus();
                                                    status.FileID = content.FileRepositoryId;
                                                    status.PrinterIPAddress = printer.IPAddress;
                                                    status.PrinterID = printer.PrinterId;
                                                    lstTonerAlertToInsert.Add(status);
                                                    Logger.logInfo(string.Format("Printer: {0}, Upgrade file id to Push: {1}", printer.IPAddress, content.FileRepositoryId.ToString()));
                                                }
                                                break;
                                            case "firmware":
                                                // Firmware items are queued whenever downloaded,
                                                // whatever the DLM state.
                                                if (content.FileDownloaded)
                                                {
                                                    UpgradePushStatus status = new UpgradePushStatus();
                                                    status.FileID = content.FileRepositoryId;
                                                    status.PrinterIPAddress = printer.IPAddress;
                                                    status.PrinterID = printer.PrinterId;
                                                    lstTonerAlertToInsert.Add(status);
                                                    Logger.logInfo(string.Format("Printer: {0}, Upgrade file id to Push: {1}", printer.IPAddress, content.FileRepositoryId.ToString()));
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        Logger.logInfo(string.Format("Total files to push on all devices: {0}", lstTonerAlertToInsert.Count.ToString()));
                        if (lstTonerAlertToInsert.Count > 0)
                        {
                            // Items are pushed in the order they were collected, so all of one
                            // printer's files go before the next printer's.
                            foreach (UpgradePushStatus itm in lstTonerAlertToInsert)
                            {
                                // Re-read before each push. Once the policy is stopped or
                                // disabled, the remaining items are skipped and no status row is
                                // saved for them.
                                if (!IsPolicyStopped() && IsPolicyEnabled())
                                {
                                    string fileNameAndPath = _fileRepository.GetFileNameAndPathById(itm.FileID);

                                    // Push file to device
                                    PrintDirectError status = PushFileToDevice(itm.PrinterIPAddress, fileNameAndPath);
                                    Logger.logInfo(string.Format("Printer {0} returns {1} for file {2}", itm.PrinterIPAddress, status.ToString(), fileNameAndPath));
                                    // The device result is stored as its integer value, together
                                    // with the local time of the push, one row per file.
                                    itm.PushStatus = (int)status;
                                    itm.FilePushDateTime = DateTime.Now;
                                    _fileRepository.SaveUpgradePushStatus(itm);
                                }
                            }
                        }
                        // Set to Completed even when items were skipped because the policy was
                        // stopped or the window closed.
                        _firmwarePolicyDB.SetPolicyStatus((int)FirmwareEnums.FirmwarePolicyStatus.Completed, _policyId);
                        Logger.logInfo("Upgrade process finishes.");
                    }
                }
            }
            catch (System.Net.WebException wex)
            {
                // Each handled exception type ends the whole run: the status is set to Completed
                // and the error is logged. Exception types not caught here propagate to the caller
                // and leave the status as it was last set.
                _firmwarePolicyDB.SetPolicyStatus((int)FirmwareEnums.FirmwarePolicyStatus.Completed, _policyId);
                Logger.logError(wex);
            }
            catch (HttpRequestException httpRequestException)
            {
                _firmwarePolicyDB.SetPolicyStatus((int)FirmwareEnums.FirmwarePolicyStatus.Completed, _policyId);
                Logger.logError(httpRequestException);
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                _firmwarePolicyDB.SetPolicyStatus((int)FirmwareEnums.FirmwarePolicyStatus.Completed, _policyId);
                Logger.logError(sqlEx);
            }
            catch (ArgumentException argumentException)
            {
                _firmwarePolicyDB.SetPolicyStatus((int)FirmwareEnums.FirmwarePolicyStatus.Completed, _policyId);
                Logger.logError(argumentException);
            }
            catch (NotSupportedException notSupportedException)
            {
                _firmwarePolicyDB.SetPolicyStatus((int)FirmwareEnums.FirmwarePolicyStatus.Completed, _policyId);
                Logger.logError(notSupportedException);
            }
            catch (NotImplementedException notImplementedException)
            {
                _firmwarePolicyDB.SetPolicyStatus((int)FirmwareEnums.FirmwarePolicyStatus.Completed, _policyId);
                Logger.logError(notImplementedException);
            }
            catch (InvalidCastException invalidCastException)
            {
                _firmwarePolicyDB.SetPolicyStatus((int)FirmwareEnums.FirmwarePolicyStatus.Completed, _policyId);
                Logger.logError(invalidCastException);
            }
            catch (OverflowException overflowException)
            {
                _firmwarePolicyDB.SetPolicyStatus((int)FirmwareEnums.FirmwarePolicyStatus.Completed, _policyId);
                Logger.logError(overflowException);
            }
            catch (CryptographicException cryptographicException)
            {
                _firmwarePolicyDB.SetPolicyStatus((int)FirmwareEnums.FirmwarePolicyStatus.Completed, _policyId);
                Logger.logError(cryptographicException);
            }
            catch (FormatException formatException)
            {
                _firmwarePolicyDB.SetPolicyStatus((int)FirmwareEnums.FirmwarePolicyStatus.Completed, _policyId);
                Logger.logError(formatException);
            }
            catch (DMException DMerr)
            {
                _firmwarePolicyDB.SetPolicyStatus((int)FirmwareEnums.FirmwarePolicyStatus.Completed, _policyId);
                Logger.logError(DMerr);
            }
        }

        /// <summary>
        /// Sends the enable-firmware-upgrade setting to the device at this address.
        /// </summary>
        private void SetEnableFirmwareUpgrade(string printerIPAddress)
        {
            SetFirmwareUpgrade firmwareUpgrade = new SetFirmwareUpgrade(printerIPAddress);
            firmwareUpgrade.SetEnableFirmwareUpgrade();
        }

        private bool IsFirmareUpgradeRemoteEnabled(int printerID)
        {
            // Reads the printer's assignment record only; the device itself is not queried.
            return _assignDB.IsFirmwareUpgradeRemoteEnabled(printerID);
        }

        /// <summary>
        /// Returns printer list to upgrade
        /// </summary>
        /// <returns></returns>
        private IList<Printer> GetPrintersListToUpgrade()
        {
            // The printer list comes from the policy's noncompliant devices, so compliance is
            // decided by the database query and not here.
            return _assignDB.GetNoncompliantDevicesByPolicyId(_policyId);
        }

        /// <summary>
        /// Returns the device's send result. Only a network error leads to another attempt, and
        /// each retry is made only while the policy is not stopped.
        /// </summary>
        private PrintDirectError PushFileToDevice(string printerIPAddress, string fileNameAndPath)
        {
            PrintDirect print = new PrintDirect();


            // The path is checked against the upgrades directory before any network traffic. A
            // failure throws DMException, which StartUpgradingProcess catches and uses to end the
            // whole run.
            if (!SecurityCommon.ValidatePath(fileNameAndPath,
                            MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.Upgrades))
            {
                throw new DMException("GetFileNameAndPath: Invalid upgrades path " + fileNameAndPath);
            }

            // try port 9100 first
            PrintDirectError retVal = print.sendFileRaw(printerIPAddress, fileNameAndPath, 9100);
            
            // Ports are tried in the order 9100, 2501, 2000, 515. Any result other than
            // Error_Network is returned immediately, and the result of the last attempt is
            // returned as is.
            if ((int)retVal == (int)PrintDirectError.Error_Network && !IsPolicyStopped())   // try other port if error occurs
            {
                retVal = print.sendFileRaw(printerIPAddress, fileNameAndPath, 2501);
                if ((int)retVal == (int)PrintDirectError.Error_Network && !IsPolicyStopped())    // try 2501 port second
                {
                    retVal = print.sendFileRaw(printerIPAddress, fileNameAndPath, 2000);
                    if ((int)retVal == (int)PrintDirectError.Error_Network && !IsPolicyStopped())    // try 2000 port third
                    {
                        retVal = print.sendFileRaw(printerIPAddress, fileNameAndPath, 515);
                    }
                }
            }
            return retVal;
        }


        /// <summary>
        /// Returns software version and model name
        /// </summary>
        /// <param name="firmwareLevel">Printer firmware level</param>
        /// <returns>FirmwareModelVersion type</returns>
        private FirmwareModelVersion GetFirmwareVersion(string firmwareLevel)
        {
            Logger.logInfo(string.Format("Get software version from firmware level: {0}", firmwareLevel));
            // Returned with null FirmwareVersion and ModelName when the software version is empty
            // or matches neither pattern; the caller tests FirmwareVersion for null.
            FirmwareModelVersion result = new FirmwareModelVersion();
            string swVersion = Obrefen.CWW.CWWLib.FirmwareUpgrade.Task.GetFirmwareVersion(firmwareLevel, FirmwareUpgradeEnums.VersionType.Software);
            if (!string.IsNullOrEmpty(swVersion))
            {
                // The discovery pattern is tried first, so a string matching both patterns is
                // classed as discovery. For example, a version containing "072.060" yields
                // "SS.072.060", and only the matched substring is kept.
                string discoveryRegexString = "\\d{3}\\.\\d{3}";
                string nextwaveRegexString = "\\d{2}\\.\\d{1,2}\\.\\d{1,2}";

                Match m = Regex.Match(swVersion, discoveryRegexString);
                if (m.Success)
                {
                    result.FirmwareVersion = "SS." + m.ToString();
                    result.ModelName = strDiscovery;
                }
                else
                {
                    // Tried only when the discovery pattern fails. For example, "10.5.12" matches
                    // two digits followed by two parts of one or two digits each.
                    m = Regex.Match(swVersion, nextwaveRegexString);
                    if (m.Success)
                    {
                        result.FirmwareVersion = m.ToString();
                        result.ModelName = strNextwave;
                    }
                }

            }
            return result;
        }

        /// <summary>
        /// Check if a patch is installed
        /// </summary>
        /// <param name="firmwareLevel">Printer firmware level</param>
        /// <returns></returns>
        private bool IsPatchInstalledOnPrinter(string firmwareLevel, string patchVersion)
        {
            // This is a substring test on the installed-patch string reported for the firmware
            // level.
            return Obrefen.CWW.CWWLib.FirmwareUpgrade.Task.GetFirmwareVersion(firmwareLevel, FirmwareUpgradeEnums.VersionType.PatchInstalled).Contains(patchVersion);
        }

        /// <summary>
        /// Check if Launch DLM is present
        /// </summary>
        /// <param name="deviceIP">Print IP</param>
        /// <param name="isErrorExist">is Error exists</param>
        /// <returns></returns>
        private bool IsLaunchDlmPresent(string deviceIP, out bool isErrorExist)
        {
            // False is returned whenever no readable isPresent value arrives, including after a
            // handled error.
            bool isLaunchDlmPresent = false;
            string url = string.Format("https://{0}/ws/upgrade/isLaunchDlmPresent", deviceIP);
            try
            {
                isErrorExist = false;
                // Adds TLS 1.2 and 1.3 to the process-wide ServicePointManager setting, which
                // affects every later request in the process, not just this one.
                System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls13;
                System.Net.HttpWebRequest webRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                webRequest.ServerCertificateValidationCallback = (o, c, ch, er) => true;
                // Create request and receive response
                using (System.Net.HttpWebResponse webResponse = (System.Net.HttpWebResponse)webRequest.GetResponse())
                {
                    // Open data stream:
                    using (Stream webStream = webResponse.GetResponseStream())
                    {
                      
                        // DTD processing is prohibited and no resolver is set, so the reader
                        // fetches no external entities while parsing the device response.
                        XmlReaderSettings settingXML = new XmlReaderSettings();
                        settingXML.DtdProcessing = DtdProcessing.Prohibit;
                        settingXML.XmlResolver = null;
                        settingXML.ValidationType = ValidationType.Schema;
                        XmlReader xReader = XmlReader.Create(webStream, settingXML);
                        var doc = new XmlDocument();
                        doc.Load(xReader);
                        // Only a direct child named isPresent of the root element is read; if it
                        // is absent or empty, the result stays false and no error is flagged.
                        string isPresentData = doc.DocumentElement.SelectSingleNode("isPresent") != null ? doc.DocumentElement.SelectSingleNode("isPresent").InnerText : string.Empty;
                        if (!string.IsNullOrEmpty(isPresentData))
                        {
							Logger.logInfo(string.Format("Printer: {0}, IsLaunchDlmPresent : {1}", deviceIP, isPresentData));
							// The comparison ignores whitespace and case, so " True " gives true
							// and any other text gives false.
							isLaunchDlmPresent = isPresentData.Trim().ToLower() == "true";
                        }
                    }
                }
            }
            catch (System.Net.WebException ex)
            {
                // Only these caught types set the error flag; exceptions of other types propagate
                // to the caller.
                isErrorExist = true;
                ErrorLog.getInstance().logError("Error occurred in web service call.", ex);
            }
            catch (HttpRequestException httpRequestException)
            {
                isErrorExist = true;
                ErrorLog.getInstance().logError("Error occurred in web service call.", httpRequestException);
            }
            catch (System.ArgumentException argumentException)
            {
                isErrorExist = true;
                ErrorLog.getInstance().logError("Error occurred in web service call.", argumentException);
            }
            catch (CryptographicException cryptographicException)
            {
                isErrorExist = true;
                ErrorLog.getInstance().logError("Error occurred in web service call.", cryptographicException);
            }
            catch (FormatException formatException)
            {
                isErrorExist = true;
                ErrorLog.getInstance().logError("Error occurred in web service call.", formatException);
            }
            return isLaunchDlmPresent;
        }

        /// <summary>
        /// Checks if current policy is stopped
        /// </summary>
        /// <returns> true: if policy status is stopped. False otherwise.</returns>
        private bool IsPolicyStopped()
        {
            // Compares only against Stopped; the enabled flag is checked separately by
            // IsPolicyEnabled.
            return _firmwarePolicyDB.GetPolicyStatus(_policyId) == FirmwareEnums.FirmwarePolicyStatus.Stopped;
        }

        /// <summary>
        /// Checks if firmware matched
        /// </summary>
        /// <param name="currentFirmware">Printer software version</param>
        /// <param name="expectedFirmware">Policy software version</param>
        /// <returns></returns>
        bool IsFirmwareMatch(string currentFirmware, string expectedFirmware)
        {
            bool isMatch = false;
            string swVersion = string.Empty;
            // Extracts the software version from the printer's full firmware level before
            // comparing.
            swVersion = Obrefen.CWW.CWWLib.FirmwareUpgrade.Task.GetFirmwareVersion(currentFirmware, FirmwareUpgradeEnums.VersionType.Software);

            if (!string.IsNullOrEmpty(swVersion))
            {
                // This is a substring test on the policy's version; for example, "072.060" matches
                // an expected "072.060.12". An empty extracted version gives false.
                isMatch = expectedFirmware.Contains(swVersion);
            }
            return isMatch;
        }

        /// <summary>
        /// Checks if current policy is enabled
        /// </summary>
        /// <returns></returns>
        bool IsPolicyEnabled()
        {
            // Reads the current flag from the database on every call, so toggling the policy takes
            // effect between pushes.
            return _firmwarePolicyDB.IsPolicyEnabled(_policyId);
        }

        /// <summary>
        /// Checks if time is in firmware upgrade window
        /// </summary>
        /// <param name="theTime">Nullable parameter default is current time</param>
        /// <returns></returns>
        public bool InGlobalUpgradeWindow(DateTime? theTime = null)
        {
            // When the window feature is disabled, every time counts as inside the window.
            if (GS.gs_FirmwareUpgradeWindowEnabled)
            {
                DateTime myTime = theTime.HasValue ? theTime.Value : DateTime.Now;
                DateTime StartTime = GS.gs_FirmwareUpgradeWindowStartTime;
                DateTime EndTime = GS.gs_FirmwareUpgradeWindowEndTime;

                // Only the hour and minute of the configured times are used, placed on myTime's
                // date with zero seconds.
                StartTime = new DateTime(myTime.Year, myTime.Month, myTime.Day,
                                            StartTime.Hour, StartTime.Minute, 0);
                EndTime = new DateTime(myTime.Year, myTime.Month, myTime.Day,
                                       EndTime.Hour, EndTime.Minute, 0);

                // A start later than the end means the window crosses midnight. For example, with
                // 22:00 to 06:00, the time 23:30 passes through the start test, 05:00 passes
                // through the end test, and 12:00 fails both.
                if (StartTime > EndTime)
                {
                    if (myTime >= StartTime || myTime <= EndTime)
                    {
                        return true;
                    }
                }
                else if (StartTime <= myTime && myTime <= EndTime)
                {
                    return true;
                }
                return false;
            }
            return true;
        }
    }
}
