/*
 * Drives one printer through the device file distribution steps over HTTPS calls to the device's
 * remoteServices endpoints, then polls the device's download and install history.
 * InvokeRemoteServicesRestMethods runs the setup chain in a fixed order: read trust info, clear
 * fleet data, wait for the trust leader to clear, join the trust community, push fleet sync
 * settings, then push a root certificate. Each step records its result through
 * DeviceFileDistributionDataAccess under m_dfdResultId and sets status fields on the
 * RemoteServicesDevice and its parent task. Later calls to InvokeGetSWDownloadHistoryRestMethod
 * and InvokeGetSWInstallHistoryRestMethod read the device's history XML and keep only entries at
 * or after the parent task's start time. Most device calls go through InvokeWebServiceMethodCall,
 * which returns an empty string instead of throwing on the failures it catches; callers treat an
 * empty response as failure.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Obrefen.CWW.CWWLib.FirmwareUpgrade.DataAccess;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.Discovery.ConfigSet.Security;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    /// <summary>
    /// Per-result client: each instance works for one DFD result row, and the trust leader read
    /// from the device is kept in a field between calls, so one instance should be used for one
    /// device's sequence at a time.
    /// </summary>
    public class DeviceFileDistributionClient : Base
    {
        /// <summary>
        /// Format template in which {0} is replaced by the device IP address, giving the base URL
        /// to which a method name such as "GetTrustInfo" is appended.
        /// </summary>
        private const string restBaseURL = @"https://{0}:443/remoteServices/";
        /// <summary>
        /// Key of the result row that every data-access write and read uses; it stays -1 when the
        /// parameterless constructor is used.
        /// </summary>
        protected int m_dfdResultId = -1;
        /// <summary>
        /// Trust leader value last read by InvokeGetTrustInfoRestMethod; later steps skip deleting
        /// fleet data and skip waiting for the leader to clear when it is empty.
        /// </summary>
        protected string m_trustLeader = string.Empty;

        /// <summary>
        /// Leaves m_dfdResultId at -1 and does not pass global settings to the base class.
        /// </summary>
        public DeviceFileDistributionClient() { }

        /// <summary>
        /// Binds the client to global settings (used for the DSN and server identity values) and to
        /// the result row that receives all step outcomes.
        /// </summary>
        public DeviceFileDistributionClient(IGlobalSettings GS, int dfdResultId) : base(GS)
        {
            m_dfdResultId = dfdResultId;
        }

        /// <summary>
        /// Returns true only when every setup step succeeded and the device accepted the fleet sync
        /// settings (result 1); each failure branch marks the printer failed, refreshes the parent
        /// task's progress and returns false.
        /// </summary>
        internal bool InvokeRemoteServicesRestMethods(RemoteServicesDevice printer)
        {
            string restBaseURLPrinter = string.Format(restBaseURL, printer.IPAddress);

            int fleetSyncResult = 0;
            int installStatusResult = 0;

            bool IsSoftwaredownloadRequired = false;

            // Blocks on the async trust-info call; this first call both tests reachability and
            // fills m_trustLeader, which the next two steps read, so it must run first.
            if (InvokeGetTrustInfoRestMethod(restBaseURLPrinter).GetAwaiter().GetResult())
            {
                // Reachability alone marks the result row as DFD-supported, before any later step
                // can fail.
                DeviceFileDistributionDataAccess.SetDFDSupported(m_dfdResultId, true);
                printer.PreStatus = FirmwareUpgradeEnums.PrinterUpgradePreStatus.Ready;
                // Clears fleet data from the device; when no trust leader was read this step
                // reports success without contacting the device.
                if (InvokeFleetDeleteEverything(printer, restBaseURLPrinter))
                {
                    // An empty result means the device has no trust leader any more (or never had
                    // one), so trust can be set; a non-empty value, including the error text, is
                    // treated as failure.
                    if (string.IsNullOrEmpty(GetTrustLeaderInfo(printer, restBaseURLPrinter)))
                    {
                        // Returns nothing; its outcome is written to the result row, so it is read
                        // back from the data layer on the next line rather than returned.
                        InvokeSetTrustInfoRestMethod(printer, restBaseURLPrinter);
                        FirmwareUpgradeEnums.TrustCommunityStatus trustStatus = DeviceFileDistributionDataAccess.GetEstablishTrustCommunity(m_dfdResultId);

                        // Joining is accepted both when the device newly joined and when it was
                        // already in this server's community.
                        if (trustStatus == FirmwareUpgradeEnums.TrustCommunityStatus.Success || trustStatus == FirmwareUpgradeEnums.TrustCommunityStatus.DeviceIsAlreadyInTrustCommunity)
                        {
                            // Writes the fleet sync outcome to the result row and also returns it
                            // through fleetSyncResult.
                            InvokeFleetSyncSettingsRestMethod(printer, restBaseURLPrinter, out fleetSyncResult);

                            // 1 is the value GetFleetSyncSettingsResult gives for a "success"
                            // error code; 2 and -1 both go to the refused branch.
                            if (fleetSyncResult == 1)
                            {
                                // A certificate push failure is only logged; the device still
                                // counts as ready for the software download.
                                try
                                {
                                    AddCertificate(printer.IPAddress);
                                }
                                catch (ArgumentException)
                                {
                                    ErrorLog.getInstance().logInfo(string.Format("DFD AddCertificate has failed. Device {0} has refused the certificate.", printer.IPAddress), Verbosity.DEBUG, "Device File Distribution");
                                }
                                catch (FileNotFoundException)
                                {
                                    ErrorLog.getInstance().logInfo(string.Format("DFD AddCertificate has failed. Device {0} has refused the certificate.", printer.IPAddress), Verbosity.DEBUG, "Device File Distribution");
                                }
                                catch (SoapException)
                                {
                                    ErrorLog.getInstance().logInfo(string.Format("DFD AddCertificate has failed. Device {0} has refused the certificate.", printer.IPAddress), Verbosity.DEBUG, "Device File Distribution");
                                }
                                catch (WebException)
                                {
                                    ErrorLog.getInstance().logInfo(string.Format("DFD AddCertificate has failed. Device {0} has refused the certificate.", printer.IPAddress), Verbosity.DEBUG, "Device File Distribution");
                                }
                                catch (InvalidOperationException)
                                {
                                    ErrorLog.getInstance().logInfo(string.Format("DFD AddCertificate has failed. Device {0} has refused the certificate.", printer.IPAddress), Verbosity.DEBUG, "Device File Distribution");
                                }

                                // This is the only place that sets the return value to true.
                                IsSoftwaredownloadRequired = true;

                                // Marks the device as sending with its result pending, the state
                                // the later history polls move forward.
                                printer.PreStatus = FirmwareUpgradeEnums.PrinterUpgradePreStatus.Ready;
                                printer.SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Sending;
                                printer.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.ResultPending;
                            }
                            else
                            {
                                // Fleet sync refused: statuses are set before the parent's percent
                                // and counts are recalculated, so the totals include this device.
                                printer.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                                printer.PreStatus = FirmwareUpgradeEnums.PrinterUpgradePreStatus.Failed;
                                printer.SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Refused;
                                printer.Parent.setPollingPercent();
                                printer.Parent.setProgressNumbers();
                                ErrorLog.getInstance().logInfo(string.Format("DFD SetFleetSyncSettings has failed .Device {0} has refused the settings.", printer.IPAddress), Verbosity.ESSENTIAL, "Device File Distribution");
                            }
                        }
                        else
                        {
                            // Trust community status other than the two accepted values, including
                            // any status left unset when the set-trust call failed.
                            printer.PreStatus = FirmwareUpgradeEnums.PrinterUpgradePreStatus.Failed;
                            printer.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                            printer.SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Refused;
                            printer.Parent.setPollingPercent();
                            printer.Parent.setProgressNumbers();
                            ErrorLog.getInstance().logInfo(string.Format("DFD SetTrustInfo has failed .Device {0} has refused the settings.", printer.IPAddress), Verbosity.ESSENTIAL, "Device File Distribution");
                        }
                    }
                    else
                    {
                        // Trust leader did not clear within the polling window, or the poll hit an
                        // error.
                        printer.PreStatus = FirmwareUpgradeEnums.PrinterUpgradePreStatus.Failed;
                        printer.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                        printer.SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.CommunicationsError;
                        printer.Parent.setPollingPercent();
                        printer.Parent.setProgressNumbers();
                        ErrorLog.getInstance().logInfo(string.Format("DFD FleetDeleteEverything has failed to delete data from the device. Cannot proceed further with the device {0}", printer.IPAddress), Verbosity.ESSENTIAL, "Device File Distribution");
                    }
                }
                else
                {
                    // FleetDeleteEverything returned false: error code not "success", an empty
                    // response, or a caught exception.
                    printer.PreStatus = FirmwareUpgradeEnums.PrinterUpgradePreStatus.Failed;
                    printer.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    printer.SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.CommunicationsError;
                    printer.Parent.setPollingPercent();
                    printer.Parent.setProgressNumbers();
                    ErrorLog.getInstance().logInfo("DFD FleetDeleteEverything has failed to delete data from the device.", Verbosity.ESSENTIAL, "Device File Distribution");
                }
            }
            else
            {
                // Device could not return trust info, so the row is marked as not supporting DFD.
                DeviceFileDistributionDataAccess.SetDFDSupported(m_dfdResultId, false);
                printer.PreStatus = FirmwareUpgradeEnums.PrinterUpgradePreStatus.Failed;
                printer.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                printer.SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.CommunicationsError;
                printer.Parent.setPollingPercent();
                printer.Parent.setProgressNumbers();
                ErrorLog.getInstance().logInfo(string.Format("DFD GetTrustInfo has failed .Unable to communicate with the device {0}", printer.IPAddress), Verbosity.ESSENTIAL, "Device File Distribution");
            }
            return IsSoftwaredownloadRequired;
        }

        /// <summary>
        /// Returns true when GetTrustInfo answered with a success status; on success it also stores
        /// the device's trustLeader element text in m_trustLeader.
        /// </summary>
        private async Task<bool> InvokeGetTrustInfoRestMethod(string restBaseURL)
        {
            bool isSuccess = false;
            HttpClient httpClient = new HttpClient();

            // Up to 3 attempts with a 5 second pause are handed to the retry helper.
            int maxRetryAttempts = 3;
            TimeSpan pauseBetweenFailures = TimeSpan.FromSeconds(5);

            try
            {
                DeviceFileDistributionClientHelper dfdClient = new DeviceFileDistributionClientHelper();
                // The helper receives HttpRequestException as its exception type; if that
                // exception still escapes the helper, the catch below reports false.
                await dfdClient.RetryOnExceptionAsync<HttpRequestException>(maxRetryAttempts, pauseBetweenFailures, async () =>
                {
                    HttpResponseMessage response = await httpClient.GetAsync(restBaseURL + "GetTrustInfo");
                    // A non-success status throws HttpRequestException here, so the check below
                    // only runs on success.
                    response.EnsureSuccessStatusCode();
                    isSuccess = response.IsSuccessStatusCode;

                    if (response.IsSuccessStatusCode)
                    {
                        HttpContent responseContent = response.Content;
                        // Reads the body synchronously inside the async delegate.
                        string responseString = responseContent.ReadAsStringAsync().Result;
                        XDocument xmlDoc = XDocument.Parse(Convert.ToString(responseString));
                        // Single needs exactly one trustLeader element under getTrustInfoResponse;
                        // none or several throw InvalidOperationException, which this method does
                        // not catch. An empty element gives an empty trust leader.
                        m_trustLeader = xmlDoc.Descendants("getTrustInfoResponse").Descendants("trustLeader").Single().Value;
                    }
                });
            }
            catch (HttpRequestException)
            {
                // Reached when the retry helper lets the HTTP failure through.
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        /// Waits for the device's trust leader to become empty. It returns an empty string on
        /// success or when no trust leader was read earlier, and the text "Error Occurred!!" when
        /// the leader never clears or a caught exception occurs.
        /// </summary>
        private string GetTrustLeaderInfo(RemoteServicesDevice printer, string restBaseURL)
        {
            string strGetTrustLeaderInfoResult = string.Empty;
            HttpClient httpClient = new HttpClient();
            int retries = 5;
            bool isSuccess = false;

            try
            {
                // With no trust leader read at the start, there is nothing to wait for, so the
                // empty initial value is returned and the caller goes on to set trust.
                if (!string.IsNullOrEmpty(m_trustLeader))
                {
                    // i runs from 0 to 5 inclusive, so there are 6 polls, with up to 60 seconds of
                    // sleeping when the leader stays set.
                    for (int i = 0; i <= retries; i++)
                    {
                        // GET with the client certificate but without username and password
                        // headers.
                        string responseString = InvokeWebServiceMethodCall(printer.IPAddress, "GetTrustInfo", string.Empty, "GET", string.Empty, true, false);
                        // An empty response (failed call) uses up an attempt without sleeping.
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            XDocument xmlDoc = XDocument.Parse(Convert.ToString(responseString));
                            strGetTrustLeaderInfoResult = xmlDoc.Descendants("getTrustInfoResponse").Descendants("trustLeader").Single().Value;

                            // Leader still set, so wait 10 seconds before the next poll.
                            if (!string.IsNullOrEmpty(strGetTrustLeaderInfoResult))
                            {
                                Thread.Sleep(TimeSpan.FromSeconds(10));
                            }
                            else
                            {
                                // Leader cleared, which is the state the caller needs before
                                // setting new trust info.
                                isSuccess = true;
                                break;
                            }
                        }
                    }
                    if (!isSuccess)
                    {
                        // Any non-empty value makes the caller treat the step as failed, so this
                        // marker stands for a timeout.
                        strGetTrustLeaderInfoResult = "Error Occurred!!";
                    }
                }
            }
            catch (HttpRequestException)
            {
                strGetTrustLeaderInfoResult = "Error Occurred!!";
            }
            catch (ArgumentException)
            {
                strGetTrustLeaderInfoResult = "Error Occurred!!";
            }
            catch (CryptographicException)
            {
                strGetTrustLeaderInfoResult = "Error Occurred!!";
            }
            return strGetTrustLeaderInfoResult;
        }

        /// <summary>
        /// Returns true when the device answers FleetDeleteEverything with error code "success", or
        /// when no trust leader was read so there is nothing to delete; returns false on any other
        /// code, an empty response or a caught exception.
        /// </summary>
        private bool InvokeFleetDeleteEverything(RemoteServicesDevice printer, string restBaseURL)
        {
            bool fleetDeleteEverythingResult = false;
            try
            {
                if (!string.IsNullOrEmpty(m_trustLeader))
                {
                    // POST with an empty body, the client certificate and the device admin
                    // username and password headers.
                    string responseString = InvokeWebServiceMethodCall(printer.IPAddress, "FleetDeleteEverything", string.Empty, "POST", string.Empty, true, true);
                    if (!string.IsNullOrEmpty(responseString))
                    {
                        XDocument xmlDoc = XDocument.Parse(Convert.ToString(responseString));
                        string errorCodeResult = xmlDoc.Descendants("FleetDeleteEverythingResponse").Descendants("errorCode").Single().Value;
                        // Compared case-insensitively, so "Success" and "SUCCESS" both pass.
                        fleetDeleteEverythingResult = errorCodeResult.ToLower() == "success" ? true : false;                        
                        Logger.logInfo("FleetDeleteEverything strErrorCode: " + errorCodeResult);
                    }
                    else
                    {
                        // Leaves the result false; InvokeWebServiceMethodCall returns an empty
                        // string on any caught failure, including missing credentials or a
                        // non-success status.
                        Logger.logInfo("Empty response string from FleetDeleteEverything. It could be due to wrong device codeword.");
                    }
                }
                else
                {
                    fleetDeleteEverythingResult = true;
                }
            }
            catch (HttpRequestException exception)
            {
                fleetDeleteEverythingResult = false;
                Logger.logError("Error occurred during FleetDeleteEverything!!" + exception.Message.ToString());
            }
            catch (ArgumentException exception)
            {
                fleetDeleteEverythingResult = false;
                Logger.logError("Error occurred during FleetDeleteEverything!!" + exception.Message.ToString());
            }
            catch (CryptographicException exception)
            {
                fleetDeleteEverythingResult = false;
                Logger.logError("Error occurred during FleetDeleteEverything!!" + exception.Message.ToString());
            }
            return fleetDeleteEverythingResult;
        }

        /// <summary>
        /// Builds the SetTrustInfo body from this server's identity in global settings and from the
        /// policy of the printer's parent task.
        /// </summary>
        private setTrustInfoRequest GetTrustInfoRequestInitialize(RemoteServicesDevice printer)
        {
            PrinterUpgradeFirmwarePolicyDB printerPolicyDB = new PrinterUpgradeFirmwarePolicyDB(GS.Dsn);
            // The stored token is decrypted here because it goes in the XML body; the fleet sync
            // step passes the still-encrypted token, which InvokeWebServiceMethodCall decrypts for
            // the header.
            string decryptedSharingToken = Crypt.decryptString(printerPolicyDB.GetDFDSharingTokenById(printer.Parent.PolicyId.Value));
            setTrustInfoRequest trustInfo = new setTrustInfoRequest();
            trustInfo.sharingToken = decryptedSharingToken;
            trustInfo.trustLeader = GS.gs_localServerDNSName;
            trustInfo.communityFriendlyName = printer.Parent.PolicyName;
            trustInfo.trustLeaderSerialNumber = GS.gs_localServerMACAddress;
            trustInfo.trustLeaderDeviceName = GS.gs_localServerName;
            trustInfo.trustLeaderMacAddress = GS.gs_localServerMACAddress;
            // Model name is one of two fixed strings, chosen by the GS.CWWPro flag.
            trustInfo.trustLeaderMachineModel = GS.CWWPro ? "XDM" : "CWW";
            trustInfo.trustLeaderLocation = GS.gs_siteName;
            trustInfo.trustLeaderAdministrator = GS.gs_adminName;
            return trustInfo;
        }

        /// <summary>
        /// Sends SetTrustInfo and stores the mapped community status in the result row. On any
        /// caught failure it only logs, so nothing is written for this attempt.
        /// </summary>
        private void InvokeSetTrustInfoRestMethod(RemoteServicesDevice printer, string restBaseURL)
        {
            try
            {
                setTrustInfoRequest trustInfo = GetTrustInfoRequestInitialize(printer);                                
                string trustInfoRequestXML = ConvertTrustInfoRequestToXML(trustInfo);
                // Sent with the admin username and password headers, and with no token header.
                string responseString = InvokeWebServiceMethodCall(printer.IPAddress, "SetTrustInfo", trustInfoRequestXML, "POST", string.Empty, true, true);
                if (!string.IsNullOrEmpty(responseString))
                {
                    XDocument xmlDoc = XDocument.Parse(Convert.ToString(responseString));
                    // Both errorCode and trustLeader must appear exactly once under
                    // setTrustInfoResponse; otherwise Single throws InvalidOperationException,
                    // which is not caught here.
                    string errorCodeResult = xmlDoc.Descendants("setTrustInfoResponse").Descendants("errorCode").Single().Value;
                    string strTrustLeader = xmlDoc.Descendants("setTrustInfoResponse").Descendants("trustLeader").Single().Value;
                    int trustCommunityStatus = GetTrustCommunityStatusResult(errorCodeResult, strTrustLeader);
                    DeviceFileDistributionDataAccess.SetEstablishTrustCommunity(m_dfdResultId, trustCommunityStatus);
                }
                else
                {
                    // Thrown only so the empty-response case goes through the same logging catch
                    // below.
                    throw new HttpRequestException("Response string is empty!");
                }
            }
            catch (XmlException exception)
            {
                Logger.logError("Error occurred during SetTrustInfo!!" + exception.Message.ToString());
            }
            catch (ArgumentException exception)
            {
                Logger.logError("Error occurred during SetTrustInfo!!" + exception.Message.ToString());
            }
            catch (HttpRequestException exception)
            {
                Logger.logError("Error occurred during SetTrustInfo!!" + exception.Message.ToString());
            }
            catch (CryptographicException exception)
            {
                Logger.logError("Error occurred during SetTrustInfo!!" + exception.Message.ToString());
            }
        }

        /// <summary>
        /// Maps the device error code to a stored status number: success 1, authenticationerror 2,
        /// alreadytrustmember 3 or 5, deviceisatrustleader 4, anything else -1.
        /// </summary>
        private int GetTrustCommunityStatusResult(string errorCodeResult, string strTrustLeader)
        {
            Logger.logInfo("GetTrustCommunityStatusResult errorCodeResult: " + errorCodeResult);

            int trustStatus = -1;
            switch (errorCodeResult.ToLower())
            {
                case "success":
                    trustStatus = 1;
                    break;
                case "authenticationerror":
                    trustStatus = 2;
                    break;
                case "alreadytrustmember":
                    // Example: error code "AlreadyTrustMember" with trustLeader "Server.Local" and
                    // local DNS name "server.local" gives 5, the device already trusts this
                    // server; any other leader gives 3.
                    if (strTrustLeader.ToLower() == GS.gs_localServerDNSName.ToLower()) { trustStatus = 5; } else { trustStatus = 3; }
                    break;
                case "deviceisatrustleader":
                    trustStatus = 4;
                    break;
                // Unknown codes keep -1.
                default:
                    break;
            }
            return trustStatus;
        }


        /// <summary>
        /// Serializes the trust request without namespace declarations, as the POST body.
        /// </summary>
        private string ConvertTrustInfoRequestToXML(setTrustInfoRequest trustInfoRequest)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(setTrustInfoRequest));
            return SerializeRequest(serializer, trustInfoRequest);
        }


        /// <summary>
        /// Builds the fleet sync request for one printer and returns, through the out parameter,
        /// the install time stored with the result. All times are shifted by the device's clock
        /// offset from this server.
        /// </summary>
        private setFleetSyncSettingsRequest GetFleetSyncSettingsInitialize(RemoteServicesDevice printer, out DateTime scheduleInstallDateTime)
        {            
            PrinterUpgradeFirmwarePolicyDB printerPolicyDB = new PrinterUpgradeFirmwarePolicyDB(GS.Dsn);
            setFleetSyncSettingsRequest fleetSyncsetting = new setFleetSyncSettingsRequest();
            // Hub devices sync from this server; other devices sync from their policy's hub
            // device.
            bool isHub = printerPolicyDB.GetIsSelectedDeviceHub(printer.PrinterId, printer.Parent.PolicyId.Value);
            FirmwarePolicy advancedSchedulingSettings = printerPolicyDB.GetAdvancedSchedulingSettings(printer.Parent.PolicyId.Value);
            //Get Device Local Time based on the timezone set on the device
            DateTime deviceLocalTime = GetDeviceLocalTime(printer.IPAddress);
            //Get device time difference in mintues with respect to CWWPro/XDM Server
            //If positive indicates deivce is ahead of Server else it indicates device is behind the server
            //Finally add the device time difference in minutes to sync times so that it is taken care w.r.t Device time.
            int intMinuteDiff = Convert.ToInt32(deviceLocalTime.Subtract(DateTime.Now).TotalMinutes);
            // Example: device clock 10:30, server clock 10:00 gives intMinuteDiff 30 and
            // newStartTime about 10:30, the current time in device terms.
            DateTime newStartTime = DateTime.Now.AddMinutes(intMinuteDiff);
            
            if (isHub) //check device is Hub
            {
                // The hub syncs from this server on port 51333 one minute after the device's
                // current time, for example "10:31:00".
                fleetSyncsetting.syncHost = "https://" + GS.gs_localServerDNSName + ":51333";
                fleetSyncsetting.syncTimeOfDay = newStartTime.AddMinutes(1).ToString("HH:mm:ss");
            }
            else
            {
                // A non-hub syncs from the hub on port 51333 one hour later, for example
                // "11:30:00", which gives the hub time to fetch first.
                string strHubDeviceInfo = printerPolicyDB.GetHubDeviceInfo(printer.PrinterId, printer.Parent.PolicyId.Value);
                fleetSyncsetting.syncHost = "https://" + strHubDeviceInfo + ":51333";
                fleetSyncsetting.syncTimeOfDay = newStartTime.AddHours(1).ToString("HH:mm:ss");
            }
            // With advanced scheduling the policy's delay, install frequency, interval, time and
            // repeat flag are sent; without it fixed defaults ask for an immediate install.
            if (advancedSchedulingSettings.AdvancedScheduling)
            {
                fleetSyncsetting.syncFrequency = "daily";
                fleetSyncsetting.syncDayNumber = string.Empty;
                // Example: a policy value of 10 becomes "600", the same string the non-advanced
                // branch sends.
                fleetSyncsetting.syncTimeRandomDelayRange = Convert.ToString(advancedSchedulingSettings.RandomizeDownloadCheckInUnits * 60);
                // Sent as the lowercased name of the InstallFrequency enum member for the stored
                // number.
                fleetSyncsetting.installFrequency = Convert.ToString((FirmwareUpgradeEnums.InstallFrequency)advancedSchedulingSettings.InstallCheckFrequency).ToLower();
                fleetSyncsetting.installDayNumber = Convert.ToString(advancedSchedulingSettings.InstallFrequencyInterval);
                // Install time is moved by the same clock offset and sent as hours and minutes
                // only, unlike syncTimeOfDay, which includes seconds.
                fleetSyncsetting.installTimeOfDay = advancedSchedulingSettings.InstallTime.AddMinutes(intMinuteDiff).ToString("HH:mm");
                fleetSyncsetting.installRepeated = Convert.ToString(advancedSchedulingSettings.RepeatInstall).ToLower();
            }
            else
            {
                // Defaults: daily sync, a 600 random delay, immediate install, and no repeat.
                fleetSyncsetting.syncFrequency = "daily";
                fleetSyncsetting.syncDayNumber = string.Empty;
                fleetSyncsetting.syncTimeRandomDelayRange = "600";
                fleetSyncsetting.installFrequency = "immediate";
                fleetSyncsetting.installDayNumber = string.Empty;
                fleetSyncsetting.installTimeOfDay = string.Empty;
                fleetSyncsetting.installRepeated = "false";
            }

            // The stored install time uses the same device time and offset as the request, so the
            // record matches what the device was told.
            scheduleInstallDateTime = GetScheduledInstallDateTime(deviceLocalTime, advancedSchedulingSettings, intMinuteDiff);
            return fleetSyncsetting;
        }

        /// <summary>
        /// Sends SetFleetSyncSettings and sets fleetSyncResult to 1, 2 or -1. The mapped result and
        /// planned install time are written to the result row only when the device answered.
        /// </summary>
        private void InvokeFleetSyncSettingsRestMethod(RemoteServicesDevice printer, string restBaseURL, out int fleetSyncResult)
        {
            try
            {
                DateTime scheduleInstallDateTime = default(DateTime);
                PrinterUpgradeFirmwarePolicyDB printerPolicyDB = new PrinterUpgradeFirmwarePolicyDB(GS.Dsn);
                setFleetSyncSettingsRequest fleetSyncsetting = GetFleetSyncSettingsInitialize(printer, out scheduleInstallDateTime);
                string fleetSyncsettingXML = ConvertFleetSyncSettingRequestToXML(fleetSyncsetting);
                // Passed still encrypted; InvokeWebServiceMethodCall decrypts it into the "token"
                // header.
                string encryptedSharingToken = printerPolicyDB.GetDFDSharingTokenById(printer.Parent.PolicyId.Value);
                
                // Sent with the client certificate and the sharing-token header, but without admin
                // username and password headers.
                string responseString = InvokeWebServiceMethodCall(printer.IPAddress,
                                                                    "SetFleetSyncSettings",
                                                                    fleetSyncsettingXML,
                                                                    "POST",
                                                                    encryptedSharingToken,
                                                                    true,
                                                                    false);
                if (!string.IsNullOrEmpty(responseString))
                {
                    XDocument xmlDoc = XDocument.Parse(Convert.ToString(responseString));
                    // errorCode must appear exactly once under setFleetSyncSettingsResponse, or
                    // Single throws InvalidOperationException, which none of the catches below
                    // handle.
                    string errorCodeResult = xmlDoc.Descendants("setFleetSyncSettingsResponse").Descendants("errorCode").Single().Value;
                    fleetSyncResult = GetFleetSyncSettingsResult(errorCodeResult);
                    DeviceFileDistributionDataAccess.SetFleetSyncSettingsResult(m_dfdResultId, fleetSyncResult, scheduleInstallDateTime);
                }
                else
                {
                    // Routes an empty response (a failed call) to the catch below, which sets -1.
                    throw new HttpRequestException("Response string is empty!");
                }
            }
            catch (HttpRequestException exception)
            {
                // Every caught failure sets -1, which the caller treats as refused; nothing is
                // written to the result row for it.
                fleetSyncResult = -1;
                Logger.logError("Error occurred during SetFleetSyncSettings!!" + exception.Message.ToString());
            }
            catch (ArgumentException exception)
            {
                fleetSyncResult = -1;
                Logger.logError("Error occurred during SetFleetSyncSettings!!" + exception.Message.ToString());
            }
            catch (CryptographicException exception)
            {
                fleetSyncResult = -1;
                Logger.logError("Error occurred during SetFleetSyncSettings!!" + exception.Message.ToString());
            }
            catch (XmlException exception)
            {
                fleetSyncResult = -1;
                Logger.logError("Error occurred during SetFleetSyncSettings!!" + exception.Message.ToString());
            }
        }

        private string ConvertFleetSyncSettingRequestToXML(setFleetSyncSettingsRequest fleetSyncSettings)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(setFleetSyncSettingsRequest));
            return SerializeRequest(serializer, fleetSyncSettings);
        }


        /// <summary>
        /// Maps the device code case-insensitively: "success" 1, "authenticationerror" 2, anything
        /// else -1.
        /// </summary>
        private int GetFleetSyncSettingsResult(string errorCodeResult)
        {
            int fleetSyncResult = -1;
            switch (errorCodeResult.ToLower())
            {
                case "success":
                    fleetSyncResult = 1;
                    break;
                case "authenticationerror":
                    fleetSyncResult = 2;
                    break;
                default:
                    break;
            }
            return fleetSyncResult;
        }

        /// <summary>
        /// Works out the install time to store for the result. With advanced scheduling it is the
        /// policy install time moved by the clock offset; otherwise it is ten minutes after the
        /// device's current time.
        /// </summary>
        private DateTime GetScheduledInstallDateTime(DateTime deviceLocalTime, FirmwarePolicy advancedSchedulingSettings, int intMinuteDiff)
        {
            PrinterUpgradeFirmwarePolicyDB printerPolicyDB = new PrinterUpgradeFirmwarePolicyDB(GS.Dsn);
            DateTime scheduledDateTime = default(DateTime);
            int addDays = 0;

            if (advancedSchedulingSettings.AdvancedScheduling)
            {
                scheduledDateTime = advancedSchedulingSettings.InstallTime.AddMinutes(intMinuteDiff);
                // addDays only changes the result when the scheduled time is already earlier than
                // the device time; frequencies not listed keep 0.
                switch (advancedSchedulingSettings.InstallCheckFrequency)
                {
                    case 0: //Daily
                        addDays = 0;
                        break;
                    case 1: //Weekly
                        addDays = 1;
                        break;
                    case 2: //Monthly
                        addDays = 7;
                        break;
                }
            }
            else
            {
                //10 minutes added to device local time
                scheduledDateTime = DateTime.Now.AddMinutes(intMinuteDiff + 10);
            }

            // Only a time already past on the device is moved forward, and only by addDays. With
            // addDays 0 (daily, or no advanced scheduling) a past time is returned unchanged.
            if (scheduledDateTime < deviceLocalTime)
            {
                scheduledDateTime = scheduledDateTime.AddDays(addDays);
            }
            return scheduledDateTime;
        }

        /// <summary>
        /// Polls the device download history and updates statuses: 1 means the download completed
        /// and the device moves on to verifying; 0 (no matching entry or no response) and 2 (not
        /// completed) both leave it sending with results pending.
        /// </summary>
        public int InvokeGetSWDownloadHistoryRestMethod(RemoteServicesDevice printer)
        {
            Logger.logInfo("Invoked GetSWDownloadHistory method call.");

            string restBaseURLPrinter = string.Format(restBaseURL, printer.IPAddress);
            int deviceDownloadStatus = 0;
            int printerFileId = printer.FileId;
            // Only entries at or after the parent task's start time count; see
            // ProcessDownloadHistory.
            int downloadStatusResult = GetSWDownloadHistoryResult(printer, restBaseURLPrinter, printerFileId);            

            // Any result other than 1, including an explicit failure 2, keeps the task in
            // results-pending so it will be polled again.
            if (downloadStatusResult != 1)
            {
                Logger.logInfo("Error occurred in GetSWDownloadHistory method call.");
                printer.SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Sending;
                printer.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.ResultPending;
                printer.Parent.Status = FirmwareUpgradeEnums.TaskStatus.ResultsPending;
            }
            else if (downloadStatusResult == 1)
            {
                printer.SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Completed;
                printer.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying;
                printer.Parent.Status = FirmwareUpgradeEnums.TaskStatus.Running;
            }
            return downloadStatusResult;
        }

        /// <summary>
        /// Returns 0 when the device gives no response or no entry matches, otherwise the status
        /// worked out by ProcessDownloadHistory.
        /// </summary>
        private int GetSWDownloadHistoryResult(RemoteServicesDevice printer, string restBaseURL, int fileID)
        {
            bool isComplete = false;
            int downloadResult = 0;
            HttpClient httpClient = new HttpClient();
            try
            {
                DeviceFileDistributionClientHelper dfdClient = new DeviceFileDistributionClientHelper();
                // GET with the client certificate only; failures arrive here as an empty string,
                // not as exceptions.
                string responseString = InvokeWebServiceMethodCall(printer.IPAddress, "GetSWDownloadHistory", string.Empty, "GET", string.Empty, true, false);

                if (!string.IsNullOrEmpty(responseString))
                {
                    ProcessDownloadHistory(responseString, fileID, printer.Parent.StartTime, out isComplete, out downloadResult);
                    return downloadResult;
                }
            }
            catch(HttpRequestException)
            {
                downloadResult = 2; // failed
            }            
            return downloadResult;
        }

        /// <summary>
        /// Deserializes the download history and chooses one entry: the newest entry that has a
        /// content ID and a start-download time at or after the task start, or, if there is none,
        /// the newest entry without a content ID whose service-code time is at or after the task
        /// start. The chosen entry's status is mapped and stored.
        /// </summary>
        private void ProcessDownloadHistory(string responseString, int fileID, DateTime taskStartDateTime, out bool isCompleted, out int downloadStatusResult)
        {
            Logger.logInfo("Processing response from GetSWDownloadHistory method call.");

            isCompleted = false;
            downloadStatusResult = 0;
            try
            {
                if (!string.IsNullOrEmpty(responseString))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(SWDownloadHistoryList));
                    using (StringReader objStringReader = new StringReader(responseString))
                    {
                        SWDownloadHistoryList objApplications = (SWDownloadHistoryList)serializer.Deserialize(objStringReader);
                        // A missing list or nested element throws NullReferenceException, which is
                        // caught below and leaves the result 0.
                        if (objApplications.SWDownloadList.Count > 0)
                        {
                            // First pass: entries tied to content, compared by converted
                            // start-download time.
                            var q = objApplications.SWDownloadList
                                                    .Where(x => !string.IsNullOrEmpty(x.ContentID)
                                                    && x.DownloadTransactions.DownloadTransaction.EpochTimestamp.StartDownloadTimeConverted >= taskStartDateTime)
                                                    .ToList();
                            if (q.Count > 0)
                            {
                                // Newest first, so q[0] is the most recent matching attempt.
                                q = q.OrderByDescending(x => x.DownloadTransactions.DownloadTransaction.EpochTimestamp.StartDownloadTimeConverted).ToList();
                                downloadStatusResult = GetTerminalStateDownloadStatusResult(q[0].Status.TerminalState);
                                // Stores the mapped status together with the chosen entry for this
                                // result row.
                                DeviceFileDistributionDataAccess.SetSWDownloadHistoryResult(m_dfdResultId, downloadStatusResult, q[0]);
                                isCompleted = true;
                            }
                            else
                            {
                                // Second pass, used only when no content entry matched: entries
                                // without a content ID, compared by their service-code time.
                                q = objApplications.SWDownloadList
                                                    .Where(x => string.IsNullOrEmpty(x.ContentID)
                                                    && x.Status.ServiceCodes.ServiceCodeEntry.ServiceCodeEpochTimestampConverted >= taskStartDateTime)
                                                    .ToList();
                                if (q.Count > 0)
                                {
                                    q = q.OrderByDescending(x => x.Status.ServiceCodes.ServiceCodeEntry.ServiceCodeEpochTimestampConverted).ToList();
                                    downloadStatusResult = GetTerminalStateDownloadStatusResult(q[0].Status.TerminalState);
                                    DeviceFileDistributionDataAccess.SetSWDownloadHistoryResult(m_dfdResultId, downloadStatusResult, q[0]);
                                    isCompleted = true;
                                }
                            }
                            // Logs 0 when neither pass matched.
                            Logger.logInfo("GetSWDownloadHistory method call response status: " + Convert.ToString(downloadStatusResult));
                        }
                    }
                }
            }
            catch (HttpRequestException exception)
            {
                Logger.logError("Error occurred in ProcessDownloadHistory method.", exception);
            }
            catch (ArgumentException exception)
            {
                Logger.logError("Error occurred in ProcessDownloadHistory method.", exception);
            }
            catch (System.Data.SqlClient.SqlException exception)
            {
                Logger.logError("Error occurred in ProcessDownloadHistory method.", exception);
            }
            catch (CryptographicException exception)
            {
                Logger.logError("Error occurred in ProcessDownloadHistory method.", exception);
            }
            catch (NullReferenceException exception)
            {
                Logger.logError("Error occurred in ProcessDownloadHistory method.", exception);
            }
        }
        /// <summary>
        /// Only "completed" (any case, surrounding spaces trimmed) gives 1; any other text, and
        /// null, gives 2.
        /// </summary>
        private int GetTerminalStateDownloadStatusResult(string statusCode)
        {
            int downloadStatus = -1;
            // A null code makes the switch value null, which falls to the default case.
            switch (statusCode?.ToLower().Trim())
            {
                case "completed":
                    downloadStatus = 1;
                    break;
                default:
                    downloadStatus = 2;
                    break;
            }
            return downloadStatus;
        }

        /// <summary>
        /// Polls the install history; any result other than 1 puts the device and task into
        /// results-pending, while 1 leaves the statuses as they are and the outcome is in the
        /// result row.
        /// </summary>
        internal int InvokeGetSWInstallHistoryRestMethod(RemoteServicesDevice printer)
        {
            Logger.logInfo("Invoked GetSWInstallHistory method call.");

            string restBaseURLPrinter = string.Format(restBaseURL, printer.IPAddress);
            int installStatusResult = 0;
            int printerFileId = printer.FileId;
            // Calls the private overload of the same name, which fills installStatusResult.
            InvokeGetSWInstallHistoryRestMethod(printer, restBaseURLPrinter, out installStatusResult);

            if (installStatusResult != 1)
            {
                printer.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.ResultPending;
                printer.Parent.Status = FirmwareUpgradeEnums.TaskStatus.ResultsPending;
            }
            return installStatusResult;
        }

        private void InvokeGetSWInstallHistoryRestMethod(RemoteServicesDevice printer, string restBaseURL, out int installStatusResult)
        {
            bool isSuccess = false;
            installStatusResult = 0;
            string responseString = string.Empty;
           
            // GET with the client certificate only; an empty response leads to result 0 below.
            responseString = InvokeWebServiceMethodCall(printer.IPAddress, "GetSWInstallHistory", string.Empty, "GET", string.Empty, true, false);
            ProcessInstallHistory(responseString, printer.Parent.StartTime, out isSuccess, out installStatusResult);            
        }

        /// <summary>
        /// Deserializes the install log and takes the newest event that has an install result and
        /// an install time at or after the task start; its mapped status and time are stored in the
        /// result row.
        /// </summary>
        private void ProcessInstallHistory(string responseString, DateTime taskStartDateTime, out bool isSuccess, out int installStatusResult)
        {
            Logger.logInfo("Processing response from GetSWInstallHistory method call.");

            isSuccess = false;
            installStatusResult = 0;
            try
            {
                if (!string.IsNullOrEmpty(responseString))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(SWInstallHistoryLog));
                    using (StringReader objStringReader = new StringReader(responseString))
                    {
                        SWInstallHistoryLog objApplications = (SWInstallHistoryLog)serializer.Deserialize(objStringReader);

                        // Missing event list or upgrade element throws NullReferenceException,
                        // which is caught below and leaves the result 0.
                        if (objApplications.EventList.Count > 0)
                        {
                            // Events without an install result, or from before this task started,
                            // are ignored.
                            var q = objApplications.EventList
                                                    .Where(x => !string.IsNullOrEmpty(x.SWUpgradeCompleted.InstallResult)
                                                    && x.InstallTimeStampConverted >= taskStartDateTime)
                                                    .ToList();
                            if (q.Count > 0)
                            {
                                // Newest first, so q[0] is the latest install in this task.
                                q = q.OrderByDescending(x => x.InstallTimeStampConverted).ToList();
                                installStatusResult = GetInstallHistoryStatus(q[0].SWUpgradeCompleted.InstallResult);
                                // Stores the mapped status and the event's install time.
                                DeviceFileDistributionDataAccess.SetInstallHistoryResult(m_dfdResultId, installStatusResult, q[0].InstallTimeStampConverted);
                                isSuccess = true;
                            }
                            Logger.logInfo("GetSWInstallHistory method call response status: " + Convert.ToString(installStatusResult));
                        }
                    }
                }
            }
            catch (HttpRequestException exception)
            {
                Logger.logError("Error occurred in ProcessInstallHistory method.", exception);
            }
            catch (ArgumentException exception)
            {
                Logger.logError("Error occurred in ProcessInstallHistory method.", exception);
            }
            catch (System.Data.SqlClient.SqlException exception)
            {
                Logger.logError("Error occurred in ProcessInstallHistory method.", exception);
            }
            catch (CryptographicException exception)
            {
                Logger.logError("Error occurred in ProcessInstallHistory method.", exception);
            }
            catch (NullReferenceException exception)
            {
                Logger.logError("Error occurred in ProcessInstallHistory method.", exception);
            }
        }

        /// <summary>
        /// Only "success" (any case, trimmed) gives 1; any other text, and null, gives 2.
        /// </summary>
        private int GetInstallHistoryStatus(string statusCode)
        {
            int installStatus = -1;
            switch (statusCode?.ToLower().Trim())
            {
                case "success":
                    installStatus = 1;
                    break;
                default:
                    installStatus = 2;
                    break;
            }
            return installStatus;
        }

        /// <summary>
        /// Pushes a root certificate to the device. When the database holds certificates, the root
        /// certificate named there is used; otherwise the bundled PEM file with the configured
        /// password is used. Caught failures are only logged.
        /// </summary>
        private void AddCertificate(string deviceAddress)
        {
            FleetOrchDB fleetOrchDB = new FleetOrchDB(this.GS.Dsn);
            // At least one stored certificate selects the database-named root certificate.
            if (fleetOrchDB.ExistsCertificates() >= 1)
            {
                try
                {
                    Logger.logInfo("CA signed root certificate exists");
                    string certificate;
                    string password;
                    // Gives the certificate file name and its stored, encrypted password.
                    FleetOrchDataAccess.GetRootCertificate(out certificate, out password);

                    // The file is looked up under the bin folder of the application directory.
                    string fullpath = Path.Combine(GS.gs_ApplicationDirectory, Path.Combine("bin", certificate));
                    byte[] certificateFileInBytes = File.ReadAllBytes(fullpath);
                    string encodedStringAsBytes = password;
                    CertManagement certificationManagement = new CertManagement();
                    // With a password, the file bytes and the decrypted password go to AddCert;
                    // with an empty password, the file path goes to AddRootCertificate, whose
                    // support and configuration flags are not used here.
                    if (password != string.Empty)
                    {
                        Logger.logInfo("Root certificate with password");
                        certificationManagement.AddCert(deviceAddress, certificateFileInBytes, Crypt.decryptString(encodedStringAsBytes));
                    }
                    else
                    {
                        Logger.logInfo("Root certificate without password");
                        bool isSupported;
                        bool isConfigured;
                        certificationManagement.AddRootCertificate(fullpath, deviceAddress, out isSupported, out isConfigured);
                    }
                }
                catch (ArgumentException exception)
                {
                    Logger.logError("Error Occurred in Add Certification:CA root Signed " + exception.ToString());
                }
                catch (FileNotFoundException exception)
                {
                    Logger.logError("Error Occurred in Add Certification:CA root Signed " + exception.ToString());
                }
                catch (SoapException exception)
                {
                    Logger.logError("Error Occurred in Add Certification:CA root Signed " + exception.ToString());
                }
                catch (WebException exception)
                {
                    Logger.logError("Error Occurred in Add Certification:CA root Signed " + exception.ToString());
                }
                catch (InvalidOperationException exception)
                {
                    Logger.logError("Error Occurred in Add Certification:CA Signed " + exception.ToString());
                }
            }
            else
            {
                try
                {                    
                    // Fallback certificate file shipped in the bin folder, sent with the password
                    // from global settings as is.
                    string fullpath = Path.Combine(GS.gs_ApplicationDirectory, Path.Combine("bin", "RootCertForDeviceToXDMCWWCommunication.cert.pem"));
                    byte[] certificateFileInBytes = File.ReadAllBytes(fullpath);
                    string encodedStringAsBytes = GS.gs_DFDCertificatePasswordRoot;
                    CertManagement certificationManagement = new CertManagement();
                    certificationManagement.AddCert(deviceAddress, certificateFileInBytes, encodedStringAsBytes);
                }
                catch(ArgumentException exception)
                {
                    Logger.logError("Error Occurred in Add Certification: " + exception.ToString());
                }
                catch (FileNotFoundException exception)
                {
                    Logger.logError("Error Occurred in Add Certification: " + exception.ToString());
                }
                catch (SoapException exception)
                {
                    Logger.logError("Error Occurred in Add Certification: " + exception.ToString());
                }
                catch (WebException exception)
                {
                    Logger.logError("Error Occurred in Add Certification: " + exception.ToString());
                }
                catch (InvalidOperationException exception)
                {
                    Logger.logError("Error Occurred in Add Certification: " + exception.ToString());
                }                
            }
        }
        /// <summary>
        /// Serializes a request object to an XML string with no namespace declarations, for use as
        /// a POST body.
        /// </summary>
        private string SerializeRequest(XmlSerializer serializer, object requestData)
        {
            XmlSerializerNamespaces emptyNamespaces = new XmlSerializerNamespaces();            
            // Mapping an empty prefix to an empty namespace stops the serializer from adding the
            // default xsi and xsd declarations to the root element.
            emptyNamespaces.Add("", "");
           
            string serializedData = string.Empty;
            using (var sw = new Utf8StringWriter(Encoding.UTF8))
            {
                serializer.Serialize(sw, requestData, emptyNamespaces);
                serializedData = sw.ToString();
            }
           
            return serializedData;
        }
        
        /// <summary>
        /// Calls one remoteServices method on the device and returns the response body. It returns
        /// an empty string when the status is not a success or when a listed exception is caught.
        /// includeCert adds a client certificate, includeUserName adds admin credential headers,
        /// and a non-empty sharingToken is decrypted into a "token" header.
        /// </summary>
        private string InvokeWebServiceMethodCall(string printerIP, string webServiceMethodName, string serializedData, string requestMethodType, 
                                                    string sharingToken, bool includeCert, bool includeUserName)
        {
            StringBuilder responseString = new StringBuilder();
            // Builds the same address as the restBaseURL template, from printerIP directly.
            string baseURLPrinter = @"https://" + printerIP + ":443/remoteServices/";
            string webServiceMethodURL = baseURLPrinter + webServiceMethodName;
            
            try
            {
                // ORs TLS 1.2 and 1.3 into the process-wide ServicePointManager setting, so
                // protocols enabled earlier stay enabled.
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                var handler = new WebRequestHandler();

                // Both branches attach a client certificate; they differ only in where the file
                // and password come from.
                if (includeCert)
                {
                    FleetOrchDB fleetOrchDB = new FleetOrchDB(this.GS.Dsn);
                    // Stored certificates select the SSL certificate file named in the database,
                    // with its decrypted password.
                    if (fleetOrchDB.ExistsCertificates() >= 1)
                    {
                        string certificate;
                        string password;
                        FleetOrchDataAccess.GetSSLCertificate(out certificate, out password);
                        handler.ServerCertificateValidationCallback = (o, c, ch, er) => true;

                        string fullpath = Path.Combine(GS.gs_ApplicationDirectory, Path.Combine("bin", certificate));
                        // A wrong password or unreadable file throws CryptographicException, which
                        // the catch below turns into an empty response.
                        var certificateX509 = new X509Certificate2(fullpath, Crypt.decryptString(password));
                        handler.ClientCertificateOptions = ClientCertificateOption.Manual;
                        handler.ClientCertificates.Add(certificateX509);
                    }
                    else
                    {
                        handler.ServerCertificateValidationCallback = (o, c, ch, er) => true;
                        // Fallback bundled client.pfx opened with the codeword from global
                        // settings.
                        string fullpath = Path.Combine(GS.gs_ApplicationDirectory, Path.Combine("bin", "client.pfx"));
                        var certificateX509 = new X509Certificate2(fullpath, GS.gs_DFDCertificateCodewordX509);
                        handler.ClientCertificateOptions = ClientCertificateOption.Manual;
                        handler.ClientCertificates.Add(certificateX509);
                    }

                }

                // The handler is passed to HttpClient, so disposing the client at the end of the
                // block also disposes the handler; a new handler and client are made for every
                // call.
                using (var client = new HttpClient(handler))
                {
                    // Missing username or password aborts the call before any request is sent, and
                    // the caller receives an empty string.
                    if (includeUserName)
                    {
                        string printerUserName = DeviceFileDistributionDataAccess.GetPrinterUserName(printerIP);
                        if (!string.IsNullOrEmpty(printerUserName))
                        {
                            // SecurityElement.Escape replaces XML-special characters such as & and
                            // < with entities before the value is placed in the header.
                            client.DefaultRequestHeaders.Add("Username", SecurityElement.Escape(printerUserName));
                        }
                        else
                        {
                            throw new HttpRequestException("Device admin username is not available in XDM!!");
                        }

                        string printerCodeword = Crypt.decryptString(DeviceFileDistributionDataAccess.GetPrinterCodeword(printerIP));
                        if (!string.IsNullOrEmpty(printerCodeword))
                        {
                            client.DefaultRequestHeaders.Add("Password", SecurityElement.Escape(printerCodeword));
                        }
                        else
                        {
                            throw new HttpRequestException("Device admin password is not available in XDM!!");
                        }
                    }

                    // The caller passes the stored encrypted token; it is decrypted only here, for
                    // the header.
                    if (!string.IsNullOrEmpty(sharingToken))
                        client.DefaultRequestHeaders.Add("token", Crypt.decryptString(sharingToken));

                    // Only "POST" (any case) posts the body as UTF-8 text/xml; every other method
                    // type is sent as a GET with no body.
                    if (requestMethodType.ToUpper() == "POST")
                    {
                        var content = new StringContent(serializedData, Encoding.UTF8, "text/xml");
                        // Blocks on the async call; the body is read synchronously too.
                        var result = client.PostAsync(webServiceMethodURL, content).GetAwaiter().GetResult();
                        if (result.IsSuccessStatusCode)
                        {
                            HttpContent responseContent = result.Content;
                            responseString.Append(responseContent.ReadAsStringAsync().Result);
                        }
                        else
                        {
                            // A non-success status becomes an exception only so that it is logged
                            // by the catch below and ends with an empty return.
                            throw new HttpRequestException("Error Occurred in Post method call!!");
                        }
                    }
                    else
                    {
                        var result = client.GetAsync(webServiceMethodURL).GetAwaiter().GetResult();
                        if (result.IsSuccessStatusCode)
                        {
                            HttpContent responseContent = result.Content;
                            responseString.Append(responseContent.ReadAsStringAsync().Result);
                        }
                        else
                        {
                            throw new HttpRequestException("Error Occurred in Get method call!!");
                        }
                    }
                }
            }
            catch (HttpRequestException exception)
            {
                Logger.logError("Error occurred in web service call.", exception);
            }
            catch (ArgumentException exception)
            {
                Logger.logError("Error occurred in web service call.", exception);
            }
            catch (CryptographicException exception)
            {
                Logger.logError("Error occurred in web service call.", exception);
            }
            catch (FormatException exception)
            {
                Logger.logError("Error occurred in web service call.", exception);
            }
            catch (WebException exception)
            {
                Logger.logError("Error occurred in web service call.", exception);
            }

            // The builder is still empty after any caught failure, so the result is an empty
            // string; exception types not listed above propagate to the caller.
            return Convert.ToString(responseString);
        }

        /// <summary>
        /// Reads the device's current local date and time through the ConfigSet service for that
        /// address; an empty address returns default(DateTime) without contacting a device.
        /// </summary>
        private DateTime GetDeviceLocalTime(string ipAddress)
        {
            DateTime deviceLocalTime = default(DateTime);
            if (!string.IsNullOrEmpty(ipAddress))
            {
                ConfigSetService configSetService = new ConfigSetService(ipAddress, new CommunicationSystem());
                PrinterDefaultService printerDefaultService = configSetService.PrinterDefaultService;
                DeviceDateTimeService dateTimeService = printerDefaultService.DeviceDateTimeService;
                deviceLocalTime = dateTimeService.DevDateTime;
            }
            return deviceLocalTime;
        }
    }
}
