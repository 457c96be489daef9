using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.CaldaNexPort.Process;
using CaldaNex.ConstantsLib;
using CaldaNex.Utilities;
using Obrefen.GALDELOR.RemoteDeviceManagement;

namespace CaldaNex.Process.CommunicationProxy
{
    #region Class CommunicationManager
    /// This singleton class manages all the communcation between the various other modules in XDM Services and also XCG.
    public class CommunicationManager : Base
    {
        #region Declaration Section

        /// <summary>
        /// Created once in Instance(); every member that uses it assumes Instance() has already
        /// run.
        /// </summary>
        private Publisher myPublisher = null;
        public bool duplicateCommunication = false;
        /// <summary>
        /// Upper bound, in seconds, for waiting out an account move in GetRegistrationStatus.
        /// </summary>
        const int TimeOut = 180;
        /// <summary>
        /// Seconds between status checks during that wait. With TimeOut 180 this allows at most 12
        /// checks, about 180 seconds in total.
        /// </summary>
        const int RegistrationCheckFrequencySeconds = 15;

        public bool CanCommunicate
        {
            get
            {
                return XCGProxyConstants.CanCommunicate;
            }
        }
        #endregion Declaration Section

        #region constructors and destuctors
        /// <summary>
        /// A single lock guards creation of the singleton and each publisher call that runs under
        /// lock. Monitor is reentrant, so nested calls on the same thread do not deadlock.
        /// </summary>
        static private object syncRoot = new Object();
        private static CommunicationManager singleton = null;

        /// <summary>
        /// Creates an instance if one does not already exist. This method prevents parallel creations of singleton instances.
        /// </summary>
        /// <returns>The instance of CommunicationManager</returns>
        public static CommunicationManager Instance()
        {
            // The check and the creation happen under the same lock, so two threads calling at
            // once cannot build two publishers.
            lock (CommunicationManager.syncRoot)
            {
                if (singleton == null)
                {
                    singleton = new CommunicationManager();
                    singleton.myPublisher = new Publisher();
                    // Compression is switched on only here, once, when the first instance is
                    // built.
                    ZipUtils.CompressFlag = true;
                }
            }
            return singleton;
        }
        #endregion constructors and destuctors

        #region class members
        public enum RegistrationStatus {
    /// <summary>
    /// Device is unregistered
    /// </summary>
    NotRegistered,
    /// <summary>
    /// Device is registered
    /// </summary>
    Registered,
    /// <summary>
    /// Device has submitted a registration request and is
    /// awaiting approval.
    /// </summary>
    Pending,
    Unknown,
	/// <summary>
    /// Device is rejected
    /// </summary>
    Rejected,
	/// <summary>
    /// Registered to other company
    /// </summary>
    RegisteredWithOtherCompany,
	/// <summary>
    /// Registered with Register method (MAC)
    /// </summary>
    RegisteredWithRegisterMethod
};
        #endregion class members

        /// <summary>
        /// Reloads the communication configuration of XCG.
        /// </summary>
        public void Refresh()
        {
            lock (CommunicationManager.syncRoot)
            {
                // This goes through the static singleton, not this instance; the two are the same
                // object only when the instance came from Instance().
                singleton.myPublisher.SetConfiguration();
            }
        }

        // ----------------------------------------------------------------------
        /// <summary>
        /// Starts the process
        /// </summary>
        public void Start()
        {
            if (CanCommunicate)
            {
                lock (CommunicationManager.syncRoot)
                {
                    this.myPublisher.CheckRegistration();
                }
            }
        }

        // ----------------------------------------------------------------------
        /// <summary>
        /// Stops the process
        /// </summary>
        public void Stop()
        {
            if (CanCommunicate)
            {
                lock (CommunicationManager.syncRoot)
                {
                    // Services are unregistered before the publisher itself is unregistered.
                    this.myPublisher.UnregisterServices();
                    this.myPublisher.Unregister();
                }
            }
        }

        #region SendMessage
        /// <summary>
        /// Sends Message
        /// </summary>
        /// <param name="serviceName">The servicename to send the message to</param>
        /// <param name="data">The text data to send</param>
        /// <returns>true if successful</returns>
        public bool SendMessage(string serviceName, string data)
        {
            // The text is encoded as UTF-8 and always sent with the registration check on.
            return this.SendMessage(serviceName, Encoding.UTF8.GetBytes(data), true);
        }

        // ----------------------------------------------------------------------
        /// <summary>
        /// Sends Message
        /// </summary>
        /// <param name="serviceName">The servicename to send the message to</param>
        /// <param name="data">The binary data to send</param>
        /// <returns>true if successful</returns>
        public bool SendMessage(string serviceName, byte[] data, bool checkRegistration)
        {
            if (CanCommunicate)
            {
                lock (CommunicationManager.syncRoot)
                {
                    if (data != null)
                    {
                        byte[] buffer = Common.PackageDataToSend(data);
                        // The limit applies to the packaged buffer, header included. Data that
                        // fits raw can still be rejected once packaged, and then the method
                        // returns false.
                        if (buffer.Length <= XCGProxyConstants.MaxMessageSize)
                        {
                            return this.SendReadyToSendMessage(serviceName, buffer, checkRegistration);
                        }
                    }
                }
            }
            return false;
        }

        // ----------------------------------------------------------------------
        /// <summary>
        /// Sends ready to send message instead of package it
        /// Data is not packaged.
        /// </summary>
        /// <param name="serviceName">The servicename to send the message to</param>
        /// <param name="message">The binary data to send</param>
        /// <returns>true if successful</returns>
        public bool SendReadyToSendMessage(string serviceName, byte[] message)
        {
            return SendReadyToSendMessage(serviceName, message, true);
        }


        public bool SendReadyToSendMessage(string serviceName, byte[] message, bool checkRegistration)
        {
            // Null or oversized input returns false before any logging, override or network call
            // takes place.
            if (message != null && message.Length <= XCGProxyConstants.MaxMessageSize)
            {
                if (m_traceLevel.TraceVerbose)
                {
                    try
                    {
                        ASCIIEncoding enc = new ASCIIEncoding();
                        // Used only for verbose tracing. The bytes are unpackaged and decoded as
                        // ASCII, so non-ASCII text shows up altered in the log.
                        string sTxt = enc.GetString(Common.UnPackageReceivedData(message));

                        ErrorLog.getInstance().logInfoWithURL(sTxt, this.myPublisher.myGateway.Url);
                    }
                    catch (System.ArgumentNullException ex)
                    {
                        ErrorLog.getInstance().logError(ex.Message);
                    }
                    catch (System.Text.DecoderFallbackException ex)
                    {
                        ErrorLog.getInstance().logError(ex.Message);
                    }
                    catch (System.ArgumentException ex)
                    {
                        ErrorLog.getInstance().logError(ex.Message);
                    }
                }
           
                // In agent-override mode the message is written to a file and reported as sent
                // when the file was written; no network call is made.
                if (XDMAgentOverride.IsOverride())
                {
                    return XDMAgentOverride.WriteToFile(serviceName, message);
                }

                if (SendMessageOverride != null)
                {
                    // A handler that returns false stops the send, yet the caller still sees true.
                    // A handler that returns true lets the send go ahead.
                    if (SendMessageOverride(serviceName, message) == false) return true;
                }
                bool returnValue = false;
                // Only the listed exception types are turned into false. Any other exception from
                // the publisher reaches the caller.
                try
                {
                    returnValue = this.myPublisher.Send(serviceName, message, checkRegistration);
                }
                catch (WebException ex)
                {
                    if (ex != null) returnValue = false;
                }
                catch (SocketException ex)
                {
                    if (ex != null) returnValue = false;
                }
                catch (SerializationException ex)
                {
                    if (ex != null) returnValue = false;
                }
                catch (System.Web.Services.Protocols.SoapException ex)
                {
                    if (ex != null) returnValue = false;
                }
                catch (System.UriFormatException ex)
                {
                    if (ex != null) returnValue = false;
                }
                catch (ApplicationException ex)
                {
                    if (ex != null) returnValue = false;
                }
                return returnValue;
            }
            return false;
        }
        #endregion SendMessage

        #region CommunicationProperties Update
        // ----------------------------------------------------------------------
        public void UpdateCommunicationProperties(string appName, string authorizationToken)
        {
            // Override mode skips the update entirely, even when communication is enabled.
            if (XDMAgentOverride.IsOverride())
                return;
            
            if (this.CanCommunicate)
            {
                lock (CommunicationManager.syncRoot)
                {
                    this.myPublisher.UpdatePublisherProperties(appName, authorizationToken);
                }
            }
        }
        #endregion

        #region SetandCheckSyncFlag
        // ----------------------------------------------------------------------
        /// <summary>
        /// Set Automatic synchronization status between client and server
        /// </summary>
        public void SetStatusAutoSync(bool SycnFlag)
        {
            // Runs without the lock and without the CanCommunicate check, unlike most calls here.
            myPublisher.SetStatusAutoSync(SycnFlag);
        }

        // ----------------------------------------------------------------------
        /// <summary>
        /// Check Automatic synchronization status between client and server
        /// </summary>
        /// <returns>True if synchronization Allowed - False if NOT Allowed</returns>
        public bool CheckStatusAutoSync()
        {
            return (myPublisher.CheckStatusAutoSync());
        }

        public bool CheckStatusForXdape(string accountGuid)
        {
            return (myPublisher.CheckStatusForXdape(accountGuid));
        }

        // ----------------------------------------------------------------------
        /// <summary>
        /// Checks the XDA registration status
        /// </summary>
        /// <returns>The registration status reported by the publisher</returns>
        public CaldaNex.Process.CommunicationProxy.RegistrationStatus CheckXDARegistrationStatus(int iProductType, bool bEnforceXsmRegistrationTypeCheck, string sSiteGUID, string oAuthenticationToken, string oAuthorizationToken, out int warningCode)
        {
            return (myPublisher.CheckXDARegistrationStatus(iProductType, bEnforceXsmRegistrationTypeCheck, sSiteGUID, oAuthenticationToken, oAuthorizationToken, out warningCode));
        }
        #endregion

        #region Get Data
        // ----------------------------------------------------------------------
        /// <summary>
        /// Gets the first return data as a string and deserializes it into an object.
        /// </summary>
        /// <param name="inputData">The input data to send</param>
        /// <param name="expectedOutputType">The expected return object type</param>
        /// <returns>The deserialized return object</returns>
        public object GetData(object inputData, Type expectedOutputType)
        {
            // Get returned data
            byte[][] data = this.PollForData("IncidentService", Encoding.UTF8.GetBytes(XMLSerializerUtils.SerializeObject(inputData)), true);
            // An empty reply or a null first packet is an error here, not a null result. Only the
            // first packet is deserialized.
            if (data == null || data.Length == 0 || data[0] == null)
            {
                throw new Exception("Return value was null.");
            }
            string messageInXml = Encoding.UTF8.GetString(data[0]);
            return XMLSerializerUtils.DeserializeObject(messageInXml, expectedOutputType);
        }
        #endregion

        #region PollForData
        // ----------------------------------------------------------------------
        /// <summary>
        /// Gets data and calls the supplied delegate for each item of data returned
        /// </summary>
        /// <param name="serviceName">The name of the service to send the request to</param>
        /// <param name="dataDelegate">call after each item of data</param>
        /// <param name="data">The data to send</param>
        public byte[][] PollForData(string serviceName, XcgDataDelegate dataDelegate, byte[] data)
        {
            // Stays null when communication is off or the packaged request is too large.
            byte[][] returnData = null;

            if (CanCommunicate)
            {
                // The delegate is invoked while the lock is held, so it runs serialized with every
                // other locked call on this manager.
                lock (CommunicationManager.syncRoot)
                {
                    // bundle the byte array with the header so it can be sent in the
                    // service queue
                    byte[] buffer = new byte[0];
                    if (data != null)
                    {
                        buffer = Common.PackageDataToSend(data);
                    }
                    if (buffer.Length <= XCGProxyConstants.MaxMessageSize)
                    {
                        // This overload always checks registration.
                        returnData = this.myPublisher.GetData(serviceName, buffer, true);
                    }

                    // The delegate receives unpackaged packets, but the returned array holds the
                    // raw packaged replies.
                    if (returnData != null && returnData.Length != 0 && dataDelegate != null)
                    {
                        foreach (byte[] packet in returnData)
                        {
                            // Null or empty packets are skipped, so the delegate can be called
                            // fewer times than there are packets.
                            if (packet != null && packet.Length != 0)
                            {
                                byte[] dataReturned = Common.UnPackageReceivedData(packet);

                                // Process the return object
                                dataDelegate(serviceName, dataReturned);
                            }
                        }
                    }
                }
            }
            return returnData;
        }

        // ----------------------------------------------------------------------
        /// <summary>
        /// Polls for data, checking the registration
        /// </summary>
        /// <param name="serviceName">The name of the service to send the request to</param>
        /// <param name="data">The data to send</param>
        public byte[][] PollForData(string serviceName, byte[] data)
        {
            return this.PollForData(serviceName, data, true);
        }
            
        /// <summary>
        /// Unlike the delegate overload, this one does not take the lock.
        /// </summary>
        public byte[][] PollForData(string serviceName, byte[] data, bool checkRegistration)
        {
            if (CanCommunicate)
            {
                // bundle the byte array with the header so it can be sent in the
                // service queue
                byte[] buffer = new byte[0];
                if (data != null)
                {
                    buffer = Common.PackageDataToSend(data);
                }
                if (buffer.Length <= XCGProxyConstants.MaxMessageSize)
                {
                    byte[][] returnData = this.myPublisher.GetData(serviceName, buffer, checkRegistration);
                    // An empty reply yields null, the same result as a failure.
                    if (returnData != null && returnData.Length != 0)
                    {
                        // Unpackage the data before returning it.
                        byte[][] dataReturned = new byte[returnData.Length][];

                        for (int i = 0; i < returnData.Length; i++)
                        {
                            // A null or empty packet keeps a null slot at the same index, so
                            // callers must check each element.
                            if (returnData[i] != null && returnData[i].Length != 0)
                            {
                                dataReturned[i] = Common.UnPackageReceivedData(returnData[i]);
                            }
                        }
                        return dataReturned;
                    }
                }
            }
            return null;
        }
        #endregion

        public bool WaitForData(string serviceName, Publisher.AbortWaitForData abortWait)
        {
            return this.myPublisher.WaitForData(serviceName, abortWait);
        }

        public bool WaitForData(string serviceName, Publisher.AbortWaitForData abortWait, ref int newTimeout)
        {
            return this.myPublisher.WaitForData(serviceName, abortWait, ref newTimeout);
        }

        #region CheckRegistration
        // ----------------------------------------------------------------------
        /// <summary>
        /// This methods checks screen is registration or not
        /// </summary>
        public CommunicationManager.RegistrationStatus GetRegistrationStatus(out int warningCode)
        {
            // Without forcing, registration is only queried, unless auto-register entitlement is
            // on.
            return GetRegistrationStatus(false, out warningCode);
        }

        #region ReRegister
        // ----------------------------------------------------------------------
        /// <summary>
        /// Reregister device if needed
        /// </summary>
        /// <param name="newAutherizationTokenAKaAccountID"></param>
        /// <returns>true if re-registration succeeded</returns>
        public bool ReRegister(string newAutherizationTokenAKaAccountID)
        {
            if (CanCommunicate)
            {
                lock (CommunicationManager.syncRoot)
                {
                    // Returning inside the lock releases it on exit; false means communication is
                    // disabled.
                    return myPublisher.ReRegister(newAutherizationTokenAKaAccountID);
                }
            }
            else
            {
                return false;
            }
        }

        #endregion

        // ----------------------------------------------------------------------
        /// <summary>
        /// This methods checks screen is registration or not
        /// Use this to check the registration status in readycomm service
        /// </summary>
        /// <returns>The registration status</returns>
        public CaldaNex.Process.CommunicationProxy.RegistrationStatus CheckRegistrationStatusRC()
        {
            // The warning code is filled by the publisher but not passed back to the caller.
            int warningCode = 0;
            CaldaNex.Process.CommunicationProxy.RegistrationStatus retStatus = CaldaNex.Process.CommunicationProxy.RegistrationStatus.NotRegistered;
            retStatus = this.myPublisher.CheckRegistrationStatus(out warningCode);
            return retStatus;
        }
        // ----------------------------------------------------------------------
        /// <summary>
        /// Registers with a new account and updates the registration status.
        /// </summary>
        /// <returns>The registration error</returns>
        public AMPushError RegisterWithANewAccout()
        {
            CaldaNex.Process.CommunicationProxy.RegistrationStatus newStatus = CaldaNex.Process.CommunicationProxy.RegistrationStatus.NotRegistered;
            AMPushError regAMStatus = AMPushError.NO_ERROR;
            int warningCode = 0;
            AMRegistrationStatus newRegStatus = AMRegistrationStatus.NotAvailable;
            AMRegistrationStatus oldRegStatus = AMRegistrationStatus.NotAvailable;

            try
            {
                // Captured first so that a change can be detected and logged after the attempt.
                oldRegStatus = (AMRegistrationStatus)XCGProxyConstants.gs_amRegistrationStatus;

                // The error is cleared before the attempt so that a stale error does not survive a
                // success.
                GlobalSettings.getInstance().gs_xcgRegistrationError = (int) AMPushError.NO_ERROR;
                // The configuration is reloaded so the registration call uses current settings.
                Instance().Refresh();

                regAMStatus = this.myPublisher.RegisterWithNewAccout(out newStatus, out warningCode);

                GlobalSettings.getInstance().gs_xcgRegistrationError = (int) regAMStatus;
                if (newStatus == CaldaNex.Process.CommunicationProxy.RegistrationStatus.Approved)
                {
                    XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.END;
                    //Operation log
                    GlobalSettings.getInstance().gs_assetMgrRemoteCmdLastStatus = (int)LogApplication.XSM_STATUS_REGISTRATION_COMPLETED;
                }
                else if (newStatus == CaldaNex.Process.CommunicationProxy.RegistrationStatus.Rejected)
                {
                    XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.REJECT;
                    //Operation log
                    GlobalSettings.getInstance().gs_assetMgrRemoteCmdLastStatus = (int)LogApplication.XSM_STATUS_REGISTRATION_REJECT;
                }
                else if (newStatus == CaldaNex.Process.CommunicationProxy.RegistrationStatus.Pending)
                {
                    XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.WAITING;
                    //Operation log
                    GlobalSettings.getInstance().gs_assetMgrRemoteCmdLastStatus = (int)LogApplication.XSM_STATUS_REGISTRATION_REJECT;
                }
                else if (newStatus == CaldaNex.Process.CommunicationProxy.RegistrationStatus.RegisteredWithOtherCompany)
                {
                    XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.DUPLICATED_WITH_OTHER;
                    //Operation log
                    GlobalSettings.getInstance().gs_assetMgrRemoteCmdLastStatus = (int)LogApplication.XSM_STATUS_REGISTRATION_REJECT;
                }
                else if (newStatus == CaldaNex.Process.CommunicationProxy.RegistrationStatus.NotRegistered)
                {
                    XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.INIT;
                    //Operation log
                    GlobalSettings.getInstance().gs_assetMgrRemoteCmdLastStatus = (int)LogApplication.XSM_STATUS_REGISTRATION_REJECT;
                }
                else
                {
                    XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.INIT;
                    //Operation log
                    GlobalSettings.getInstance().gs_assetMgrRemoteCmdLastStatus = (int)LogApplication.XSM_STATUS_REGISTRATION_REJECT;
                }

			// Read before RegisterServices runs. The flag is cleared only when it was set, while
			// services are always registered.
			bool registerServicesNeeded = Convert.ToBoolean(AppGlobalSettingsUtils.GetValueForKey("gs_assetMgrRegisterServicesNeeded"));
			
			myPublisher.RegisterServices();
			if (registerServicesNeeded)
				AppGlobalSettingsUtils.UpdateValue("gs_assetMgrRegisterServicesNeeded", bool.FalseString);

                // Compared with the value captured earlier; only a real transition writes an
                // operation-log entry.
                newRegStatus = (AMRegistrationStatus)XCGProxyConstants.gs_amRegistrationStatus;

                if (oldRegStatus != newRegStatus)
                {
                    SchedUpdateAssetManager.LogRegistrationRequestInOperationLog(CommandStatusDesc.COMPLETED, SchedUpdateAssetManager.ConvertStatusIntoErrorMessage(newRegStatus));
                }

                // In high-security mode an empty IP address is sent instead of the local server
                // address.
                if (!GlobalSettings.getInstance().gs_xsmHighSecurity)
                {
                    this.UpdateGatewayProperties(GlobalSettings.getInstance().gs_serverPort,
                                GlobalSettings.getInstance().gs_localServerIPAddress,
                                GlobalSettings.getInstance().gs_siteName,
                                GlobalSettings.getInstance().gs_version);
                }
                else
                {
                    this.UpdateGatewayProperties(GlobalSettings.getInstance().gs_serverPort,
                                "",
                                GlobalSettings.getInstance().gs_siteName,
                                GlobalSettings.getInstance().gs_version);
                }
                // The success path returns here and so skips the failure logging and the
                // GlobalSettings status write further down; only the catch paths reach them.
                return regAMStatus;
            }
            catch (UriFormatException uriEx)
            {
                // Each network or URL failure resets the status to INIT before the error code is
                // set.
                XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.INIT;
                regAMStatus = AMPushError.INVALID_URL;

                ErrorLog.getInstance().logError(uriEx.ToString());
            }
            catch (WebException ex)
            {
                XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.INIT;
                regAMStatus = AMPushError.COULD_NOT_COMMUNICATE;

                ErrorLog.getInstance().logError(ex.ToString());
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.INIT;

                // The error kind is taken from codes embedded in the SOAP fault message. An
                // unmatched message is logged and mapped to the general error.
                if (ex.Message.Contains("P0001"))
                    regAMStatus = AMPushError.AUTHENTICATION_ERROR;
                else if (ex.Message.Contains("P0002"))
                    regAMStatus = AMPushError.INVALID_COMPANY;
                else if (ex.Message.Contains("P0003") ||
                                ex.Message.Contains("@PublisherName"))
                    regAMStatus = AMPushError.SITE_ID_NOT_SPECIFIED;
                else if (ex.Message.Contains("P0012:"))
                    regAMStatus = AMPushError.DUPLICATE_REGISTRATION;
                else
                {
                    regAMStatus = AMPushError.GENERAL_XAM_ERROR;
                    ErrorLog.getInstance().logError(ex.Message.ToString());
                }
            }
            catch (Publisher.WrongChargeChargeBack ex)
            {
                // Here the status comes from the exception itself instead of being reset to INIT.
                XCGProxyConstants.gs_amRegistrationStatus = (int)SchedUpdateAssetManager.ConvertStatus(ex.RegistrationStatus);
                regAMStatus = Obrefen.CWW.CWWLib.AMPushError.REGISTRATION_WRONG_CHARGEBACK_SPECIFIED;

                ErrorLog.getInstance().logError(ex.ToString());
            }
            catch (SocketException ex)
            {
                XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.INIT;
                regAMStatus = AMPushError.GENERAL_XAM_ERROR;

                ErrorLog.getInstance().logError(ex.ToString());

            }

            newRegStatus = (AMRegistrationStatus)XCGProxyConstants.gs_amRegistrationStatus;

            if (oldRegStatus != newRegStatus)
            {
                SchedUpdateAssetManager.LogRegistrationRequestInOperationLog(CommandStatusDesc.FAIL, regAMStatus);
            }

            // Reached only after a caught exception; it copies the resulting status into
            // GlobalSettings.
            GlobalSettings.getInstance().gs_amRegistrationStatus = (int)newRegStatus;

            return regAMStatus;
        }
        /// <summary>
        /// This methods checks how and what screen is registration to
        /// </summary>
        /// <returns>Registration_status</returns>
        public CommunicationManager.RegistrationStatus GetRegistrationStatus(bool forceRegistration, out int warningCode)
        {
			// Set first so every early return leaves a defined value in the out parameter.
			warningCode=0;
            // In override mode the result is always Registered, with no gateway call.
            if (XDMAgentOverride.IsOverride())
				return RegistrationStatus.Registered;
            // Stays Unknown when communication is off or the gateway status has no case in the
            // switch below.
            RegistrationStatus newStatus = RegistrationStatus.Unknown;
            if (this.CanCommunicate)
            {
                
                CaldaNex.Process.CommunicationProxy.RegistrationStatus WS_RegistrationStatus = CaldaNex.Process.CommunicationProxy.RegistrationStatus.NotRegistered;
                // Non-short-circuit OR: both operands are plain bools, so the result is the same
                // as with ||.
                if (ApplicationEntitlement.getInstance().DeviceManagerAutoRegister | forceRegistration)
                {
                    WS_RegistrationStatus = this.myPublisher.CheckRegistration(forceRegistration);
                }
                else
                {
                    string accountGuid = "";
                    if (ApplicationEntitlement.getInstance().PlatformFamily != FamilyType.XDA)
                    {
                        // For non-XDA platforms the status is only queried and no wait happens.
                        WS_RegistrationStatus = this.myPublisher.CheckRegistrationStatus(out warningCode);
                    }
                    else
                    {
                        WS_RegistrationStatus = this.myPublisher.CheckRegistrationStatusForXda(out warningCode, out accountGuid);
                        // An account move is handled only when the gateway supplies the new
                        // account GUID. new Guid throws on a malformed value.
                        if ((WS_RegistrationStatus == CaldaNex.Process.CommunicationProxy.RegistrationStatus.RegisteredWithOtherCompany) && (!string.IsNullOrEmpty(accountGuid)))
                        {
                            // The previous GUID is saved before it is overwritten, so the old and
                            // new accounts can be compared and logged.
                            GlobalSettings.getInstance().gs_PreviousAssetMgrCompanyGUID = GlobalSettings.getInstance().gs_assetMgrCompanyGUID;
                            GlobalSettings.getInstance().gs_assetMgrCompanyGUID = new Guid(accountGuid);
                            GlobalSettings.getInstance().gs_AutoUpdateAccount = accountGuid;
                            GlobalSettings.getInstance().Refresh();

                            string oldAccount = GlobalSettings.getInstance().gs_PreviousAssetMgrCompanyGUID.ToString();
                            string newAccount = new Guid(accountGuid).ToString();
                            // The move is logged only when the GUID actually changes; a
                            // same-account response still waits but logs nothing.
                            bool accountmoved = oldAccount != newAccount;

                            Obrefen.CWW.CWWLib.Base b = new Obrefen.CWW.CWWLib.Base(GlobalSettings.getInstance());
                            SyncLog log = new SyncLog(GlobalSettings.getInstance(), b.LangID); // event logging                            
                            string message = b.LangObject.getString(b.LangID, "SDE_ACCOUNT_MOVE_INITIATED");
                            if (accountmoved)
                            {
                                log.LogNow(SyncLog._Severity.Information, SyncLog._Category.Registration, message, System.Environment.UserName, System.Environment.MachineName, null);
                                ErrorLog.getInstance().logInfo(message);
                                ErrorLog.getInstance().logWarning(b.LangObject.getString(b.LangID, "SDE_REGISTERED_ANOTHER_COMPANY"));
                            }

                            int timeOutcounter = 0;
                            // Blocks the calling thread for up to TimeOut seconds, polling every
                            // RegistrationCheckFrequencySeconds, while the status stays
                            // RegisteredWithOtherCompany or Pending.
                            while ((WS_RegistrationStatus == CaldaNex.Process.CommunicationProxy.RegistrationStatus.RegisteredWithOtherCompany
                                || WS_RegistrationStatus == CaldaNex.Process.CommunicationProxy.RegistrationStatus.Pending) && timeOutcounter < TimeOut)
                            {
                                Thread.Sleep(RegistrationCheckFrequencySeconds * 1000);
                                timeOutcounter += RegistrationCheckFrequencySeconds;
                                WS_RegistrationStatus = this.myPublisher.CheckRegistrationStatus(out warningCode);

                                // Only Approved ends the wait early. Any other status besides the
                                // two waited-on ones also ends it, through the loop condition.
                                if (WS_RegistrationStatus == CaldaNex.Process.CommunicationProxy.RegistrationStatus.Approved)
                                {
                                    message = b.LangObject.getString(b.LangID, "SDE_ACCOUNT_MOVED_SUCCESSFULLY");
                                    if (accountmoved)
                                    {
                                        GlobalSettings.getInstance().gs_AccountMoved = true;
                                        log.LogNow(SyncLog._Severity.Information, SyncLog._Category.Registration, message, System.Environment.UserName, System.Environment.MachineName, null);
                                        ErrorLog.getInstance().logInfo(message);
                                        ErrorLog.getInstance().logInfo(string.Format(b.LangObject.getString(b.LangID, "SDE_ACCOUNT_MOVED_FROM"), oldAccount, newAccount));
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }

                switch (WS_RegistrationStatus)
                {
                    case CaldaNex.Process.CommunicationProxy.RegistrationStatus.Approved:
                        newStatus = RegistrationStatus.Registered;
                        break;
                    case CaldaNex.Process.CommunicationProxy.RegistrationStatus.NotRegistered:
                        newStatus = RegistrationStatus.NotRegistered;
                        break;
                    case CaldaNex.Process.CommunicationProxy.RegistrationStatus.Pending:
                        newStatus = RegistrationStatus.Pending;
                        break;
                    case CaldaNex.Process.CommunicationProxy.RegistrationStatus.Rejected:
                        newStatus = RegistrationStatus.Rejected;
                        break;
                    case CaldaNex.Process.CommunicationProxy.RegistrationStatus.RegisteredWithOtherCompany:
                        newStatus = RegistrationStatus.RegisteredWithOtherCompany;
                        break;
                }

            }
            return newStatus;
        }
        #endregion

        // ----------------------------------------------------------------------
        /// <summary>
        /// Called to make communication manager update the communication gateway properties
        /// so it can determine where the messages are coming from.
        /// </summary>
        /// <param name="iisPort"></param> 
        /// <param name="ipAddress"></param> 
        /// <param name="siteName"></param> 
        /// <param name="version"></param> 
        public void UpdateGatewayProperties(int iisPort, string ipAddress, string siteName, string version)
        {
            // Override mode leaves the gateway properties unchanged.
            if (!XDMAgentOverride.IsOverride())
                myPublisher.UpdateGatewayProperties(iisPort, ipAddress, siteName, version);
        }

        // ----------------------------------------------------------------------
        /// <summary>
        /// Called to make communication manager update the communication gateway properties
        /// </summary>
        /// <param name="applicationID"></param> 
        public void UpdateGatewayProperties(long applicationID)
        {
            if(!XDMAgentOverride.IsOverride())
                myPublisher.UpdateGatewayProperties(applicationID);
        }
        #region TestConnection
        // ----------------------------------------------------------------------
        /// <summary>
        /// Test the connection
        /// </summary>
        public static bool TestConnection(string serviceUrl, string pubId )
        {
            return Publisher.TestConnection(serviceUrl, pubId);
        }

        // ----------------------------------------------------------------------
        /// <summary>
        /// Test the connection
        /// </summary>
        public bool TestConnectionXSM(string serviceUrl, string pubId)
        {
            return Publisher.TestConnection(serviceUrl, pubId);
        }
        #endregion
        #region Upload Download ForBackupRestore

        /// <summary>
        /// Delegate to support subscription of SendMessageOverride event.
        /// </summary>
        /// <param name="serviceName">Service Name string.</param>
        /// <param name="message">Message to be sent out.</param>
        /// <returns>true or false</returns>
        public delegate bool SendMessageOverrideEventHandler(string serviceName, byte[] message);

        /// <summary>
        /// SendMessageOverride event.  Raised before a message is sent; returning false skips sending.
        /// </summary>
        public event SendMessageOverrideEventHandler SendMessageOverride = null;
                 #region GetWebRequest
        // ----------------------------------------------------------------------
        /// <summary>
        /// Gets the web request for the url set in the gateway
        /// </summary>
        /// <returns>The gateway web request object</returns>
        private WebRequest GetWebRequest(string url)
        {
            // ServicePointManager settings are process-wide. The OR adds TLS 1.1 and 1.2 without
            // removing protocols already enabled, so every connection in the process is affected.
            ServicePointManager.SecurityProtocol |= (SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12);
            if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
            {
                // On DSC with EnforceTlsV12 set to "True", the protocol set is replaced by TLS 1.2
                // alone, again for the whole process.
                if (ConfigurationManager.AppSettings["EnforceTlsV12"].ToString() == "True")
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                }
            }
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.UserAgent = "Mozilla/5.0 (Windows NT 6.3; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0";

            // Reaches the proxy through the static singleton, so Instance() must have run first.
            webRequest.Proxy = singleton.myPublisher.myGateway.Proxy;

            // The timeout is in milliseconds: 1,000,000 ms is about 16.7 minutes.
            webRequest.Timeout = 1000000;
            return webRequest;
        }
        #endregion

        #region Upload
        // ----------------------------------------------------------------------
        /// <summary>
        /// Upload the file to a location
        /// </summary>
        public bool Upload(byte[] contents, string uploadUrl)
        {
            // Get the request and set defaults
            HttpWebRequest webRequest = (HttpWebRequest)GetWebRequest(uploadUrl);

            webRequest.Method = "POST";
            webRequest.ReadWriteTimeout = 1000000;
            // The boundary lines written to the body must be this boundary value prefixed by two
            // dashes; the closing line also adds two trailing dashes.
            webRequest.ContentType = "multipart/form-data; boundary=--------------------884208AD-A53A-4d37-BAEC-53E9E67E42E8";

            Stream requestStream = webRequest.GetRequestStream();
            StreamWriter requestWriter = new StreamWriter(requestStream);

            #region Add formatting to the request

            requestWriter.WriteLine("----------------------884208AD-A53A-4d37-BAEC-53E9E67E42E8");
            requestWriter.WriteLine("Content-Disposition: form-data; name=\"backup\"; filename=\"backup.settings\"");
            requestWriter.WriteLine("");
            // The part headers are flushed before the raw bytes are written, so they reach the
            // stream first.
            requestWriter.Flush();

            #endregion

            // send the request
            MemoryStream inFile = new MemoryStream(contents);
            inFile.Position = 0;
            //Copy file to request body
            byte[] buffer = new byte[256];
            int count;
            // The raw bytes go straight to the request stream, bypassing the writer, so no text
            // encoding touches them.
            while ((count = inFile.Read(buffer, 0, 256)) > 0)
            {
                requestStream.Write(buffer, 0, count);
                requestStream.Flush();
            }
            inFile.Close();

            requestWriter.WriteLine("");
            requestWriter.WriteLine("----------------------884208AD-A53A-4d37-BAEC-53E9E67E42E8--");
            requestWriter.Flush();
            // Closing the writer also closes the request stream, which ends the body before the
            // response is requested.
            requestWriter.Close();

            // get the response
            HttpWebResponse webResponse = null;

            try
            {
                webResponse = (HttpWebResponse)webRequest.GetResponse();
            }
            catch (WebException ex)
            {
                throw ex;
            }
            if (webResponse != null)
                webResponse.Close();
            // A non-success HTTP status surfaces as a WebException from GetResponse, so true means
            // the server accepted the request.
            return true;
        }
        #endregion

        #region Download
        // ----------------------------------------------------------------------
        /// <summary>
        /// Downloads a file from the downloadUrl to the saveLocation
        /// </summary>
        /// <param name="downloadUrl"></param>
        /// <param name="saveLocation"></param>
        /// <returns>True if download was successful</returns>
        public bool Download(string downloadUrl, string saveLocation)
        {
            bool success = false;
            HttpWebResponse webResponse = null;
            FileStream writeStream = null;

            try
            {
                // Get the request and set defaults
                HttpWebRequest webRequest = (HttpWebRequest)GetWebRequest(downloadUrl);
                webRequest.Method = "GET";
                webRequest.KeepAlive = true;
                webRequest.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/vnd.ms-powerpoint, application/vnd.ms-excel, application/msword, */*";
                webRequest.Headers.Add("Accept-Language: en-us");
                webResponse = (HttpWebResponse)webRequest.GetResponse();
                if (webResponse != null)
                {
                    Stream readStream = webResponse.GetResponseStream();
                    if (readStream != null)
                    {
                        // Reject unsafe save paths
                        if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                        {
                            // DSC allows any root only; the other platforms also allow
                            // subdirectories. A rejected path throws and is logged by the catch
                            // blocks, and the method returns false.
                            if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(saveLocation, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.AnyRoot))
                                throw new Exception("Download: Attempt to use unsafe path: " + saveLocation);
                        }
                        else
                        {
                            if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(saveLocation, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.AnyRootAndSubDir))
                                throw new Exception("Download: Attempt to use unsafe path: " + saveLocation);
                        }

                        // An existing file is truncated instead of appended to, so a shorter
                        // download leaves no stale tail.
                        if (!File.Exists(saveLocation))
                            writeStream = File.Create(saveLocation);
                        else
                            writeStream = File.Open(saveLocation, FileMode.Truncate, FileAccess.Write);

                        int readValue;
                        // ReadByte returns -1 at end of stream; every other value is a byte in the
                        // range 0 to 255.
                        while (!((readValue = readStream.ReadByte()) < 0))
                        {
                            writeStream.WriteByte((Byte)readValue);
                        }
                        writeStream.Flush();
                        readStream.Close();
                        success = true;
                    }
                }
            }
            catch (WebException webEx)
            {
                success = false;
                if (webEx.Status == WebExceptionStatus.ProtocolError)
                    ErrorLog.getInstance().logError("At Address:" + downloadUrl + " " + ((HttpWebResponse)webEx.Response).StatusDescription, this);
                else
                    ErrorLog.getInstance().logError("At Address:" + downloadUrl + " " + webEx.Message, this);
            }
            catch (ProtocolViolationException semEx)
            {
                success = false;
                ErrorLog.getInstance().logError("At Address:" + downloadUrl + " " + semEx.Message, this);
            }
            catch (InvalidOperationException opEx)
            {
                success = false;
                ErrorLog.getInstance().logError("At Address:" + downloadUrl + " " + opEx.Message, this);
            }
            catch (NotSupportedException unsopEx)
            {
                success = false;
                ErrorLog.getInstance().logError("At Address:" + downloadUrl + " " + unsopEx.Message, this);
            }
            catch (UnauthorizedAccessException uaException)
            {
                success = false;
                ErrorLog.getInstance().logError("At Address:" + downloadUrl + " " + uaException.Message, this);
            }
            catch (ArgumentException argException)
            {
                success = false;
                ErrorLog.getInstance().logError("At Address:" + downloadUrl + " " + argException.Message, this);
            }
            catch (IOException ioException)
            {
                success = false;
                ErrorLog.getInstance().logError("At Address:" + downloadUrl + " " + ioException.Message, this);

            }
            catch (Exception ex)
                when (ex is System.Data.SqlClient.SqlException ||
                ex is ArgumentException ||
                ex is ArgumentNullException ||
                ex is InvalidOperationException ||
                ex is NullReferenceException ||
                ex is ArgumentOutOfRangeException
                || ex != null )
            {
                success = false;
                ErrorLog.getInstance().logError("At Address:" + downloadUrl + " " + ex.Message, this);
            }
            finally
            {

                // Both streams are closed on every path. A failure after the file was opened can
                // leave it truncated or partly written.
                if (writeStream != null)
                    writeStream.Close();
                if (webResponse != null)
                    webResponse.Close();
            }
            return success;
        }

        #endregion Download
        #endregion Upload Download ForBackupRestore


        public bool TestConnection(string pubGuid)
        {
            // A fresh publisher is built for this test, independent of the singleton's configured
            // instance.
            Publisher p = new Publisher();
            return p.TestConnction(pubGuid);
        }
    }

    #endregion Class CommunicationManager
}
