using System;
using MimeZo.FeatureLicensing.Lib;
using System.Web.Services.Protocols;
using CaldaNex.ConstantsLib;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using System.Net.Sockets;
using Obrefen.Scheduler;
using CaldaNex.Process.CommunicationProxy;
using CaldaNex.Process;
using Obrefen.CWW.CWWLib;
using System.Threading;
using System.Web; 

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Scheduled export of site settings to the remote asset service, run only after its
    /// registration is confirmed.
    /// </summary>
    public class SchedExportSiteSettings : SchedulerEvent
    {
        public const String SchedExportSiteSettingsEventName = "ExportSiteSettings";

        /// <summary>
        /// Denotes Asset Manager push event
        /// </summary>
        public const String XSM_REGISTRATION = "XSMRegistration";
        /// <summary>
        /// Numeric ID paired with the XSM_REGISTRATION event name.
        /// </summary>
        public const int XSM_REGISTRATION_ID = 0;

        private bool m_boolAssetMgrPushEnabled;

        public bool BoolAssetMgrPushEnabled
        {
            get { return m_boolAssetMgrPushEnabled; }
            set { m_boolAssetMgrPushEnabled = value; }
        }

        public SchedExportSiteSettings()
            : base(false)
        {
            EventName = SchedExportSiteSettingsEventName;
            WakeUpEvent += new wakeUpDelegate(SchedExportSiteSettings_WakeUpEvent);
            // Self-assignment; Initialize then reads whatever GS the base constructor left.
            GS = GS;
            Initialize(GS);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="GS"></param>
        public SchedExportSiteSettings(IGlobalSettings GS)
            : base(GS, SchedExportSiteSettingsEventName, false)
        {
            WakeUpEvent += new wakeUpDelegate(SchedExportSiteSettings_WakeUpEvent);
            Initialize(this.GS);
        }

        /// <summary>
        /// Reads the instance GS property, not the gS parameter, so both constructors take the push
        /// flag from the base-held settings.
        /// </summary>
        private void Initialize(IGlobalSettings gS)
        {
            m_boolAssetMgrPushEnabled = GS.gs_assetMgrPushEnabled;         
        }

        private void SchedExportSiteSettings_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            devicesAttempted = 0;
            devicesAnswered = 0;
            success = false;

            // Settings are refreshed on every wake-up so the traffic switch and standalone flags
            // reflect current values.
            GlobalSettings fgws = GlobalSettings.getInstance();
            fgws.Refresh();
            // Bit 0x10 of gs_trafficSwitches must be set, asset push enabled and CWWPro true;
            // otherwise the run ends with success false.
            if (((!((fgws.gs_trafficSwitches & 0x10) > 0) || !BoolAssetMgrPushEnabled) || !CWWPro))
            {
                return;
            }
            if (!BoolAssetMgrPushEnabled)
            {
                return;
            }
            if (fgws.gs_i_hasStandaloneMode)
            {
                return;
            }

            {
                // Registration is re-checked and may export settings itself on a first transition
                // to REGISTERED; the resulting error code is kept in global settings.
                AMPushError error = CheckRegistrationStatus(GS, false, true, false);
                fgws.gs_xcgRegistrationError = (int)error;

                Obrefen.Scheduler.BradaVia scheduler = getScheduler();

                AMRegistrationStatus transStatus = (AMRegistrationStatus)XCGProxyConstants.gs_amRegistrationStatus;
                // Not registered, pending or rejected: the follow-up export event is pushed out a
                // day; the retry interval read on the next line is not used.
                if (transStatus != AMRegistrationStatus.REGISTERED && transStatus != AMRegistrationStatus.DUPLICATE_REGISTRATION)
                {
                    int nextScheduledInterval = fgws.gs_assetMgrRetryInterval;
                    if (scheduler != null)
                    {
                        DateTime nextScheduledEvent = DateTime.Now.AddDays(1);
                        scheduler.SetEventNextScheduledTime("ExportXDMSettingsXSM", nextScheduledEvent);                        
                    }
                }
                else
                {
                    // Export runs only when the "ExportXDMSettings" event is idle; otherwise the
                    // follow-up event is retried in one minute.
                    if (scheduler != null && !scheduler.IsEventRunning("ExportXDMSettings"))
                    {
                        SettingsManager sm = new SettingsManager();
                        success = sm.ExportSettingsToGALDELOR(true);
                    }
                    else if (scheduler != null)
                    {
                        DateTime nextScheduledEvent = DateTime.Now.AddMinutes(1);
                        // This branch is reached only when a scheduler is available.
                        scheduler.SetEventNextScheduledTime("ExportXDMSettingsXSM", nextScheduledEvent);
                    }
                }
            }        
        }

        /// <summary>
        /// Queries the remote registration status, maps it into the shared AMRegistrationStatus
        /// value, and logs an operation entry when the status changes. Network, URL, SOAP, socket
        /// and chargeback errors are turned into an AMPushError instead of propagating.
        /// </summary>
        public static AMPushError CheckRegistrationStatus(IGlobalSettings localGS, bool toUpdateFGatewayProperty, bool exportDataToXSM, bool forceRegistration)
        {
            AMPushError ampError = AMPushError.NO_ERROR;
            AMRegistrationStatus initialStatus = AMRegistrationStatus.NotAvailable;
            AMRegistrationStatus finalStatus = AMRegistrationStatus.NotAvailable;
            try
            {
                initialStatus = (AMRegistrationStatus)XCGProxyConstants.gs_amRegistrationStatus;
                // The stored registration error is cleared before the call so a stale code does
                // not survive a successful check.
                localGS.gs_xcgRegistrationError = 0;
                CommunicationManager.Instance().Refresh();

                int chargebackError = 0;
                switch (CommunicationManager.Instance().GetRegistrationStatus(forceRegistration, out chargebackError))
                {
                    case CaldaNex.Process.CommunicationProxy.CommunicationManager.RegistrationStatus.Registered:
                        XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.REGISTERED;
                        break;
                    case CaldaNex.Process.CommunicationProxy.CommunicationManager.RegistrationStatus.Rejected:
                        XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.Rejected;
                        break;
                    case CaldaNex.Process.CommunicationProxy.CommunicationManager.RegistrationStatus.Pending:
                        XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.REGISTRATION_PENDING;
                        break;
                    case CaldaNex.Process.CommunicationProxy.CommunicationManager.RegistrationStatus.RegisteredWithOtherCompany:
                        XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.DUPLICATE_REGISTRATION;
                        break;
                    default:
                        XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.NOT_REGISTERED;
                        break;
                }

                // Chargeback codes 101 and 102 report a wrong chargeback even when registration
                // itself succeeded.
                if (chargebackError == 101 ||
                    chargebackError == 102)
                {
                    ampError = AMPushError.REGISTRATION_WRONG_CHARGEBACK_SPECIFIED;
                }

                finalStatus = (AMRegistrationStatus)XCGProxyConstants.gs_amRegistrationStatus;

                if (initialStatus != finalStatus)
                {
                    LogRegistrationRequestInOperationLog(Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Running, 
                        ConvertStatusIntoErrorMessage(finalStatus));
                }

                // Full export only on the transition into REGISTERED, so repeated checks while
                // already registered do not re-export.
                if (exportDataToXSM &&
                    initialStatus != AMRegistrationStatus.REGISTERED && 
                    initialStatus != AMRegistrationStatus.DUPLICATE_REGISTRATION && 
                    finalStatus == AMRegistrationStatus.REGISTERED)
                {
                    SettingsManager sm = new SettingsManager();
                    
                    // do not need to check for the return in the background process
                    sm.ExportSettingsToGALDELOR(false);                    
                    sm.ExportApplicationStatusToGALDELOR(localGS);
                    if (!localGS.gs_xsmHighSecurity)
                    {
                        // Settings are imported back five seconds after the export, and only
                        // outside high-security mode.
                        Thread.Sleep(5000);
                        sm.ImportSettingsFromGALDELOR(true);
                    }
                }

                // update the local gateway properties
                if (toUpdateFGatewayProperty)
                {
                    // In high-security mode the local server IP is withheld from the gateway
                    // properties and an empty string is sent instead.
                    if(!localGS.gs_xsmHighSecurity)
                    {
                        CommunicationManager.Instance().UpdateGatewayProperties(
                        localGS.gs_serverPort,
                        localGS.gs_localServerIPAddress,
                        localGS.gs_siteName,
                        localGS.gs_version);
                     }else
                    {
                        CommunicationManager.Instance().UpdateGatewayProperties(
                        localGS.gs_serverPort,
                        string.Empty,
                        localGS.gs_siteName,
                        localGS.gs_version);
                    }
                }
                return ampError;
            }

            catch (UriFormatException ex)
            {
                XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.NOT_REGISTERED;
                ampError = AMPushError.INVALID_URL;
                ErrorLog.getInstance().logError(ex.ToString());
            }
            catch (System.Net.WebException ex)
            {
                XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.NOT_REGISTERED;
                ampError = AMPushError.COULD_NOT_COMMUNICATE;
                ErrorLog.getInstance().logError(ex.ToString());
            }

            catch (SoapException ex)
            {
                XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.NOT_REGISTERED;
                // SOAP faults are classified by code text in the message; only unrecognised faults
                // are written to the error log.
                if (ex.Message.Contains("P0001"))
                    ampError = AMPushError.AUTHENTICATION_ERROR;
                else if (ex.Message.Contains("P0002"))
                    ampError = AMPushError.INVALID_COMPANY;
                else if (ex.Message.Contains("P0003") || ex.Message.Contains("@PublisherName"))
                    ampError = AMPushError.SITE_ID_NOT_SPECIFIED;
                else if (ex.Message.Contains("P0012:"))
                    ampError = AMPushError.DUPLICATE_REGISTRATION;
                else
                {
                    ampError = AMPushError.GENERAL_XAM_ERROR;
                    ErrorLog.getInstance().logError(ex.Message.ToString());
                }
            }
            catch (CaldaNex.Process.CommunicationProxy.Publisher.WrongChargeChargeBack ex)
            {
                // This exception carries the remote registration status, so the shared status
                // keeps it rather than being reset to NOT_REGISTERED.
                XCGProxyConstants.gs_amRegistrationStatus = (int)ConvertStatus(ex.RegistrationStatus);
                ampError = AMPushError.REGISTRATION_WRONG_CHARGEBACK_SPECIFIED;
                ErrorLog.getInstance().logError(ex.ToString());
            }
            catch (SocketException ex)
            {
                XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.NOT_REGISTERED;
                ampError = AMPushError.GENERAL_XAM_ERROR;
                ErrorLog.getInstance().logError(ex.ToString());
            }

            // Reached only after a caught exception; a status change here is logged as Failed with
            // the error code.
            finalStatus = (AMRegistrationStatus)XCGProxyConstants.gs_amRegistrationStatus;
            if (initialStatus != finalStatus)
            {
                LogRegistrationRequestInOperationLog(Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Failed, ampError);
            }
            return ampError;
        }

        /// <summary>
        /// Records the registration outcome as a synthetic RequestRegistration command, stepping it
        /// through Queued to the given status with device 0 holding the error code.
        /// </summary>
        internal static void LogRegistrationRequestInOperationLog(
            CommandStatusDesc mainStatus,
            AMPushError errorCode
            )
        {
            RequestRegistrationClass requestRegistration = new RequestRegistrationClass();
            requestRegistration.id = Guid.NewGuid().ToString();
            requestRegistration.version = "1.0";
            CommandInterpreterDB.AddCommandToQueue(requestRegistration, ActionLogConstants.ActionSource.Scheduler, typeof(RequestRegistrationClass).Name, string.Empty);
            CommandInterpreterDB.UpdateCommandStatus(requestRegistration.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Queued);
            CommandInterpreterDB.UpdateCommandStatus(requestRegistration.id, mainStatus);
            CommandInterpreterDB.AddCommandDeviceAssocEntry(requestRegistration.id, 0);
            CommandInterpreterDB.SetStatusForDevice(requestRegistration.id, 0, (int)errorCode);
        }

        internal static AMRegistrationStatus ConvertStatus(CaldaNex.Process.CommunicationProxy.RegistrationStatus status)
        {
            AMRegistrationStatus finalStatus = AMRegistrationStatus.NotAvailable;
            switch (status)
            {
                case CaldaNex.Process.CommunicationProxy.RegistrationStatus.Approved:
                    finalStatus = AMRegistrationStatus.REGISTERED;
                    break;
                case CaldaNex.Process.CommunicationProxy.RegistrationStatus.Rejected:
                    finalStatus = AMRegistrationStatus.Rejected;
                    break;
                case CaldaNex.Process.CommunicationProxy.RegistrationStatus.Pending:
                    finalStatus = AMRegistrationStatus.REGISTRATION_PENDING;
                    break;
                case CaldaNex.Process.CommunicationProxy.RegistrationStatus.RegisteredWithOtherCompany:
                    finalStatus = AMRegistrationStatus.DUPLICATE_REGISTRATION;
                    break;
                default:
                    finalStatus = AMRegistrationStatus.NOT_REGISTERED;
                    break;
            }
            return finalStatus;
        }

        /// <summary>
        /// NotAvailable and any unlisted status map to NO_ERROR.
        /// </summary>
        internal static AMPushError ConvertStatusIntoErrorMessage(AMRegistrationStatus status)
        {
            AMPushError ampError = AMPushError.NO_ERROR;
            switch (status)
            {
                case AMRegistrationStatus.REGISTERED:
                    ampError = AMPushError.REGISTRATION_SUCCESSFUL;
                    break;
                case AMRegistrationStatus.DUPLICATE_REGISTRATION:
                    ampError = AMPushError.DUPLICATE_REGISTRATION;
                    break;
                case AMRegistrationStatus.REGISTRATION_PENDING:
                    ampError = AMPushError.PENDING_REGISTRATION;
                    break;
                case AMRegistrationStatus.Rejected:
                    ampError = AMPushError.REGISTRATION_REJECTED;
                    break;
                case AMRegistrationStatus.NOT_REGISTERED:
                    ampError = AMPushError.NOT_REGISTERED;
                    break;
            }
            return ampError;
        }

    }
}
