using System;
using System.Collections;
using System.Configuration;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.Threading;
using System.Web;
using System.Web.Services.Protocols;
using System.Net;
using Obrefen.DotNetLib;
using CaldaNex.Process;
using Obrefen.Scheduler;
using CaldaNex.ConstantsLib;
using Obrefen.GALDELOR;

namespace Obrefen.CWW.CWWLib
{
    using RemoteDeviceManagement = Obrefen.GALDELOR.RemoteDeviceManagement;
    using CommunicationProxy = CaldaNex.Process.CommunicationProxy;
    public class SchedUpdateAssetManager : SchedulerEvent
    {
        /// VII.D.7.
        public const string XSM_GETSETTINGS = "GetXSMSettings";
        public const string XSM_EXPORTSETTINGS = "ExportXDMSettings";
        public const string XAM_VERBOSE_REGKEY = "SOFTWARE\\Obrefen\\CentreWare Web\\AssetManager\\Verbose";
        public const string XSM_REGISTRATION = "XSMRegistration";
        /// <summary>
        /// This id is the device id used when registration requests are recorded.
        /// </summary>
        public const int XSM_REGISTRATION_ID = 0;

        private int intExportSchedChunkSize = 100;
        private int intExportSchedChunkSizePMH = 1000;

        private bool m_boolAssetMgrPushEnabled;
        private bool m_boolAssetMgrWebService;
        private bool m_boolAssetMgrDeleteNonNet;
        private bool m_boolRemoteCommandsEnabled;
        private bool m_boolExportJobTracking;
        private string m_strAssetMgrCompanyGUID;
        private string m_strAssetMgrURL;
        private string m_strAssetMgrURLComplete; // just like m_strAssetMgrURL except begins with "http://", ends with "/xam" and has corporate and chargeback tokens appended.
        private Proxy m_httpProxy;

        private string m_strSiteGUID;
        private string m_strSiteName;
        private string m_strIPAddress;
        private int m_intServerPort;

        private bool m_verbose = false; // used to enable extra logging output

        public bool BoolAssetMgrPushEnabled { get { return m_boolAssetMgrPushEnabled; } set { m_boolAssetMgrPushEnabled = value; } }
        public bool BoolAssetMgrWebService { get { return m_boolAssetMgrWebService; } set { m_boolAssetMgrWebService = value; } }
        public bool BoolAssetMgrDeleteNonNet { get { return m_boolAssetMgrDeleteNonNet; } set { m_boolAssetMgrDeleteNonNet = value; } }
        public bool BoolRemoteCommandsEnabled { get { return m_boolRemoteCommandsEnabled; } set { m_boolRemoteCommandsEnabled = value; } }
        public bool BoolExportJobTracking { get { return m_boolExportJobTracking; } set { m_boolExportJobTracking = value; } }

        public string StrAssetMgrCompanyGUID { get { return m_strAssetMgrCompanyGUID; } set { m_strAssetMgrCompanyGUID = (value == null) ? string.Empty : value; } }
        public string StrAssetMgrURL { get { return m_strAssetMgrURL; } set { m_strAssetMgrURL = (value == null) ? string.Empty : value; } }
        public string StrAssetMgrURLComplete { get { return m_strAssetMgrURLComplete; } set { m_strAssetMgrURLComplete = (value == null) ? string.Empty : value; } }
        /// <summary>
        /// The proxy address is resolved for the complete URL. The complete URL must be set before
        /// this property is read.
        /// </summary>
        public string StrProxyServer { get { return m_httpProxy.GetWebProxy( m_strAssetMgrURLComplete ).Address.ToString(); } }

        //This SiteGUID used for XAM is the GUID associated withe the Discovery Results Publisher for the customer's organization
        public string StrSiteGUID { get { return m_strSiteGUID; } set { m_strSiteGUID = (value == null) ? string.Empty : value; } }

        public string StrSiteName { get { return m_strSiteName; } set { m_strSiteName = (value == null) ? string.Empty : value; } }
        public string StrIPAddress { get { return m_strIPAddress; } set { m_strIPAddress = (value == null) ? string.Empty : value; } }

        // this method is thread-safe
        public bool IsBusyExportSchedManaged
        {
            get
            {
                // All busy flags and the task-start methods lock on the same type object. Holding
                // one of them therefore blocks the others across every instance.
                lock (typeof(SchedUpdateAssetManager))
                {
                    return GS.gs_assetMgrExporting;
                }
            }
            set
            {
                lock (typeof(SchedUpdateAssetManager))
                {
                    GS.gs_assetMgrExporting = value;
                }
            }
        }

        // this method is thread-safe
        public bool IsBusyExportSchedUnManaged
        {
            get
            {
                lock (typeof(SchedUpdateAssetManager))
                {
                    return GS.gs_UnManagedAssetMgrExporting;
                }
            }
            set
            {
                lock (typeof(SchedUpdateAssetManager))
                {
                    GS.gs_UnManagedAssetMgrExporting = value;
                }
            }
        }

        // this method is thread-safe
        public bool IsBusyRemoteCommands
        {
            get
            {
                lock (typeof(SchedUpdateAssetManager))
                {
                    return GS.gs_assetMgrReceivingCommands;
                }
            }
            set
            {
                lock (typeof(SchedUpdateAssetManager))
                {
                    GS.gs_assetMgrReceivingCommands = value;
                }
            }
        }

        // this method is thread-safe
        public bool IsBusyReportStatus
        {
            get
            {
                lock (typeof(SchedUpdateAssetManager))
                {
                    return GS.gs_assetMgrReportingStatus;
                }
            }
            set
            {
                lock (typeof(SchedUpdateAssetManager))
                {
                    GS.gs_assetMgrReportingStatus = value;
                }
            }
        }

        // this method is thread-safe
        public int IntPrintersExported
        {
            // These counters live in the shared global settings, so every instance sees the same
            // values.
            get { return GS.gs_assetMgrPrintersExported; }
            set
            {
                GS.gs_assetMgrPrintersExported = value;
            }
        }

        // this method is thread-safe
        public int IntPrintersToExport
        {
            get { return GS.gs_assetMgrPrintersToExport; }
            set
            {
                GS.gs_assetMgrPrintersToExport = value;
            }
        }

        // this method is thread-safe
        public int IntJobsExported
        {
            get { return GS.gs_assetMgrJobsExported; }
            set
            {
                GS.gs_assetMgrJobsExported = value;
            }
        }

        // this method is thread-safe
        public int IntJobsToExport
        {
            get { return GS.gs_assetMgrJobsToExport; }
            set
            {
                GS.gs_assetMgrJobsToExport = value;
            }
        }

        // this method is thread-safe
        public bool Verbose
        {
            get
            {
                return m_verbose;
            }
            set
            {
                m_verbose = value;
            }
        }

        [Obsolete("Don't use SchedUpdateAssetManager(); use SchedUpdateAssetManager( GlobalSettings GS ) instead")]
        public SchedUpdateAssetManager()
            : base(false)
        {
            // set up the event handlers
            base.WakeUpEvent += SchedUpdateAssetManager_WakeUpEvent;

            Initialize(GS);
        }

        public SchedUpdateAssetManager(IGlobalSettings GS)
            : base(GS, false)
        {
            // set up the event handlers
            base.WakeUpEvent += SchedUpdateAssetManager_WakeUpEvent;

            Initialize(GS);
        }

        public SchedUpdateAssetManager(IGlobalSettings GS, string eventName)
            : base(GS, eventName, false)
        {
            // set up the event handlers
            base.WakeUpEvent += SchedUpdateAssetManager_WakeUpEvent;

            Initialize(GS);
        }

        private void Initialize(IGlobalSettings GS) // was global
        {
            // prefer to use the built-in values for gs_assetMgrExporting and gs_assetMgrReceivingCommands (deprecated - GS.gs_assetMgrReceivingCommands is now true only when busy processing commands, being a copy of GS.gs_assetMgrReceivingCommands)
            m_boolAssetMgrPushEnabled = GS.gs_assetMgrPushEnabled;
            m_boolAssetMgrWebService = GS.gs_assetMgrWebService;
            m_boolAssetMgrDeleteNonNet = GS.gs_assetMgrDeleteNonNet;
            m_boolExportJobTracking = GS.gs_assetMgrExportJobTracking;

            // A Guid.Empty value is kept as an empty string so that haveSettingsForWebService
            // treats it as not configured.
            m_strAssetMgrCompanyGUID = (Guid.Empty == GS.gs_assetMgrCompanyGUID) ? string.Empty : GS.gs_assetMgrCompanyGUID.ToString();
            m_strSiteGUID = (Guid.Empty == GS.gs_siteGUID) ? string.Empty : GS.gs_siteGUID.ToString();
            m_strAssetMgrURL = Common.emptyIfNull( GS.gs_assetMgrURL );
            m_httpProxy = new Proxy( GS );
            m_strSiteName = Common.emptyIfNull( GS.gs_siteName );
            m_strIPAddress = (Base.LocalServerIPAddress == null) ? string.Empty : Base.LocalServerIPAddress;
            // A zero or negative configured port falls back to 80.
            m_intServerPort = (GS.gs_serverPort <= 0) ? 80 : GS.gs_serverPort;


            BradaVia scheduler = this.getScheduler();
            if (m_boolAssetMgrPushEnabled && m_boolAssetMgrWebService)
            {
                // 'm boolRemoteCommandsEnabled' should only be true if this thread is defined and marked enabled in bradavia.cfg
                if (scheduler != null)
                {
                    bool EventExists = false;
                    IntervalEnum thetype = scheduler.GetEventIntervalType("AMRemoteCommands", ref EventExists);
                    if (EventExists == false)
                    {
                        m_boolRemoteCommandsEnabled = false;
                    }
                    else
                    {
                        if (thetype == IntervalEnum.EnabledOnce) //when Webservice trigger remote command setup
                        {
                            m_boolRemoteCommandsEnabled = false;
                        }
                        else
                        {
                            m_boolRemoteCommandsEnabled = true;
                        }
                    }
                }
                else
                {
                    m_boolRemoteCommandsEnabled = false;
                }
                // The default block sizes of 100 and 1000 are replaced by the configured values
                // only when the web service is in use.
                intExportSchedChunkSize = Common.getXAMWebServiceBlockSize();
                intExportSchedChunkSizePMH = Common.getXAMWebServiceBlockSizePMH();
            }
            else
            {
                m_boolRemoteCommandsEnabled = false;
            }

            // turns off export task running flag if no longer scheduled
            if (IsBusyExportSchedManaged && scheduler != null && !scheduler.IsEventRunning(((int)Scheduler.EVENT.SchedUpdateAssetManagerManaged).ToString() + "PushAM"))
            {
                IsBusyExportSchedManaged = false;

                IntPrintersExported = 0;
                IntPrintersToExport = 0;
                IntJobsExported = 0;
                IntJobsToExport = 0;
            }

            // turn off export task running flag if no longer scheduled
            if (IsBusyExportSchedUnManaged && scheduler != null && !scheduler.IsEventRunning(((int)Scheduler.EVENT.SchedUpdateAssetManagerUnManaged).ToString() + "PushAM"))
            {
                IsBusyExportSchedUnManaged = false;
                GS.gs_UnManagedAssetMgrPrintersAttempted = 0;
                GS.gs_UnManagedAssetMgrPrintersExported = 0;
            }

            // turns off remote commands task running flag if no longer scheduled
            if (IsBusyRemoteCommands && scheduler != null && !scheduler.IsEventRunning("AMRemoteCommands"))
            {
                IsBusyRemoteCommands = false;
            }

            if (IsBusyReportStatus && scheduler != null && !scheduler.IsEventRunning("AMReportStatus"))
            {
                IsBusyReportStatus = false;
            }

            try
            {
                m_verbose = false;
                // The Verbose registry value defaults to "False". Any value that does not parse as
                // a boolean leaves verbose logging off instead of failing construction.
                if (Common.GetStringValueFromRegistry(XAM_VERBOSE_REGKEY, "False") != null)
                    m_verbose = Convert.ToBoolean(Common.GetStringValueFromRegistry(XAM_VERBOSE_REGKEY, "False"));
            }
            catch (System.ArgumentException)
            {
                m_verbose = false;
            }
            catch (System.FormatException)
            {
                m_verbose = false;
            }
            catch (System.InvalidCastException)
            {
                m_verbose = false;
            }
            catch (System.InvalidOperationException)
            {
                m_verbose = false;
            }
            catch (System.TypeInitializationException)
            {
                m_verbose = false;
            }

        }

        private bool haveSettingsForWebService()
        {
            // The web service counts as configured only if all of these hold: the Pro edition is
            // present, a site GUID, company GUID and URL are non-empty, and both the push and
            // web-service switches are on. Empty GUIDs are stored as empty strings, so they fail
            // the length test.
            if (!(
                ((CWWPro) && (StrSiteGUID.Length > 0) && (BoolAssetMgrPushEnabled)) &&
                ((StrAssetMgrCompanyGUID.Length > 0) && (BoolAssetMgrWebService) && (StrAssetMgrURL.Length > 0))
                ))
            {
                return false; // not configured
            }
            return true;
        }

        private void SchedUpdateAssetManager_WakeUpEvent(string strArg, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            devicesAttempted = 0;
            devicesAnswered = 0;
            success = false;

            GlobalSettings localGS = GlobalSettings.getInstance(); //get cached version of the local global settings
            localGS.Refresh();

            // Bail if push is turned off or the Pro edition is not installed
            if (!((localGS.gs_trafficSwitches & 0x0010) > 0 && BoolAssetMgrPushEnabled) || !CWWPro)
                return;

            // Bail if push turned off in settings uploaded from XAM
            if (BoolAssetMgrPushEnabled == false)
            {
                return;
            }

            // Bail if we're a back server
            if (localGS.gs_i_hasStandaloneMode == true)
            {
                return;
            }

            // check for server registration status if not yet registered, will re-run periodically till registration completes.
            AMPushError errAuth;
            // Only the one-shot XSMRegistration event forces a registration attempt and refreshes
            // gateway properties. Every other wake-up only queries the current status, so the
            // periodic tasks never re-register on their own.
            if (strArg == XSM_REGISTRATION)
                errAuth = CheckRegistrationStatus(GS, true, true, true); // force-registration = true
            else
                errAuth = CheckRegistrationStatus(GS, false, true, false); // force-registration = false
            localGS.gs_xcgRegistrationError = (int)errAuth;

            // The status is read back from the shared value that CheckRegistrationStatus just
            // wrote, not from errAuth. A connection failure there sets NOT_REGISTERED, so the task
            // stops here and retries later.
            var status = (AMRegistrationStatus)XCGProxyConstants.gs_amRegistrationStatus;
            if (status != AMRegistrationStatus.REGISTERED && status != AMRegistrationStatus.DUPLICATE_REGISTRATION)
            {
                // while the server is not registered, will retry registration
                int intRetryInterval = localGS.gs_assetMgrRetryInterval;
                BradaVia scheduler = this.getScheduler();
                if (scheduler != null)
                {
                    // While unregistered, the next AMRemoteCommands run is moved forward by
                    // gs_assetMgrRetryInterval minutes. For example, with an interval of 30 and
                    // the time now 10:00, the next run is at 10:30. This is what makes
                    // registration retry periodically until it completes.
                    DateTime nextRunTime = DateTime.Now.AddMinutes(intRetryInterval);
                    scheduler.SetEventNextScheduledTime("AMRemoteCommands", nextRunTime);
                }
                return; // done
            }

            // Get the target list
            switch (strArg)
            {
                // The managed and unmanaged push events arrive with their numeric event id as the
                // argument. "15" reports the managed printer counters and "16" reports the
                // unmanaged ones.
                case "15":
                case "16":
                    int par = -1;
                    bool bGotarg = int.TryParse(strArg, out par);
                    if (bGotarg)
                    {
                        DeviceDataExporterXDM direx = new DeviceDataExporterXDM();
                        success = direx.RunExportLocal(par);
                        if (strArg == "15")
                        {
                            devicesAnswered = localGS.gs_assetMgrPrintersExported;
                            devicesAttempted = localGS.gs_assetMgrPrintersToExport;
                        }
                        else
                        {
                            devicesAnswered = localGS.gs_UnManagedAssetMgrPrintersExported;
                            devicesAttempted = localGS.gs_UnManagedAssetMgrPrintersAttempted;
                        }
                    }
                    break;
                case "AMRemoteCommands":
                    // The receiving flag is set in the shared settings for the duration of the
                    // command check. When the server cannot be reached, the last remote-command
                    // status is set to 0 after the network failure is logged.
                    localGS.gs_assetMgrReceivingCommands = true;
                    try
                    {
                        ProcessManager PM = ProcessManager.Instance();
                        PM.CheckCommands();

                        success = true;
                    }
                    catch (WebException webEx)
                    {
                        ErrorLog.getInstance().logError(webEx.ToString());
                        localGS.gs_assetMgrRemoteCmdLastStatus = 0; // Did not contact server
                        success = false;
                    }
                    catch (SocketException socketEx) // fulfill the need for the proxy or somthing without internet
                    {
                        ErrorLog.getInstance().logError(socketEx.ToString());
                        localGS.gs_assetMgrRemoteCmdLastStatus = 0; // Did not contact server
                        success = false;
                    }
                    localGS.gs_assetMgrReceivingCommands = false;
                    break;
                case "AMReportStatus":
                    // AMReportStatus and both discovery variants share the same reporting-busy
                    // flag.
                    localGS.gs_assetMgrReportingStatus = true;
                    SettingsManager sm = new SettingsManager();
                    //considered removing resending discovery here, but don't need it - remote commands already handles this every 15 minutes.
                    success = sm.ExportApplicationStatusToGALDELOR(localGS);
                    localGS.gs_assetMgrReportingStatus = false;
                    break;
                case "AMRemoteDiscovery":
                    localGS.gs_assetMgrReportingStatus = true;
                    SettingsManager sm3 = new SettingsManager();
                    success = sm3.ExportDiscoveryStatusToGALDELOR(localGS);
                    localGS.gs_assetMgrReportingStatus = false;
                    break;
                case "AMRemoteDiscoveryV3":
                    localGS.gs_assetMgrReportingStatus = true;
                    SettingsManager sm4 = new SettingsManager();
                    success = sm4.ExportV3DiscoveryStatusToGALDELOR(localGS);
                    localGS.gs_assetMgrReportingStatus = false;
                    break;
                case SchedUpdateAssetManager.XSM_GETSETTINGS: // import settings from XSM
                    SettingsManager sm2 = new SettingsManager();
                    success = sm2.ImportSettingsFromGALDELOR(false);
                    break;
                case SchedUpdateAssetManager.XSM_EXPORTSETTINGS: // export settings to XSM
                    SettingsManager sm1 = new SettingsManager();
                    success = sm1.ExportSettingsToGALDELOR(false);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A client server up the XSM registration
        /// </summary>
        /// <returns></returns>
        public AMPushError PerformXSMRegistration() // V.H.1.f. Implements .IV.019 XSM Registration
        {
            // The type lock makes the "is it running" test and the start of the event one step.
            // Two callers cannot both start the registration.
            lock (typeof(SchedUpdateAssetManager))
            {
                if (this.haveSettingsForWebService())
                {
                    var oS = Common.getScheduler(GS);
                    if (!oS.IsEventRunning(SchedUpdateAssetManager.XSM_REGISTRATION))
                    {
                        oS.RunEventOnceWithoutSchedule(SchedUpdateAssetManager.XSM_REGISTRATION);
                        return AMPushError.REGISTRATION_STARTED;
                    }
                    else
                    {
                        return AMPushError.REGISTRATION_IN_PROGRESS;
                    }
                }
                else
                {
                    return AMPushError.COULD_NOT_COMMUNICATE;
                }
            }
        }
        public AMTaskStatus ExportSettingsToXSM()// V.H.1.f. Implements .IV.019 XSM Registration
        {
            lock (typeof(SchedUpdateAssetManager))
            {
                if (haveSettingsForWebService())
                {
                    var oS = Common.getScheduler(GS);
                    if (!oS.IsEventRunning(SchedUpdateAssetManager.XSM_EXPORTSETTINGS))
                    {
                        oS.RunEventOnceWithoutSchedule(SchedUpdateAssetManager.XSM_EXPORTSETTINGS);
                        return AMTaskStatus.Started;
                    }
                    else
                    {
                        return AMTaskStatus.Busy;
                    }
                }
                return AMTaskStatus.XAMNoComm;
            }

        }

        public AMTaskStatus GetSettingsFromXSM()// V.H.1.f. Implements .IV.019 XSM Registration
        {
            lock (typeof(SchedUpdateAssetManager))
            {
                if (haveSettingsForWebService())
                {
                    var oS = Common.getScheduler(GS);
                    if (!oS.IsEventRunning(SchedUpdateAssetManager.XSM_GETSETTINGS))
                    {
                        oS.RunEventOnceWithoutSchedule(SchedUpdateAssetManager.XSM_GETSETTINGS);
                        return AMTaskStatus.Started;
                    }
                    else
                    {
                        return AMTaskStatus.Busy;
                    }
                }
                return AMTaskStatus.XAMNoComm;
            }

        }

        // this method is thread-safe
        public AMPushError exportSchedThread(string eventName)
        {
            lock (typeof(SchedUpdateAssetManager))
            {
                bool blnManaged = false;
                // Push event names are built from the integer value of the scheduler enum followed
                // by "PushAM". Any other name is treated as unmanaged without a busy check.
                if (((int)Scheduler.EVENT.SchedUpdateAssetManagerManaged).ToString() + "PushAM" == eventName)
                {
                    blnManaged = true;
                    if (IsBusyExportSchedManaged)
                        return AMPushError.EXPORT_BUSY;
                }
                else if (((int)Scheduler.EVENT.SchedUpdateAssetManagerUnManaged).ToString() + "PushAM" == eventName)
                {
                    blnManaged = false;
                    if (IsBusyExportSchedUnManaged)
                        return AMPushError.EXPORT_BUSY;
                }

                // The busy flag is set under the type lock before the event is queued. A second
                // request arriving before the export starts therefore gets EXPORT_BUSY and does
                // not start a duplicate run.
                if (this.haveSettingsForWebService())
                {
                    if (blnManaged)
                        IsBusyExportSchedManaged = true;
                    else
                        IsBusyExportSchedUnManaged = true;

                    BradaVia scheduler = Common.getScheduler(GS);
                    scheduler.RunEventOnceWithoutSchedule(eventName);
                    return AMPushError.EXPORT_STARTED;
                }
                else
                {
                    Logger.logWarning(
                        string.Format("Export of {0} devices not configured: StrSiteGUID.Length={1}, BoolAssetMgrPushEnabled={2}, StrAssetMgrCompanyGUID.Length={3}, BoolAssetMgrWebService={4}, StrAssetMgrURL={5}",
                        (eventName == ((int)Scheduler.EVENT.SchedUpdateAssetManagerManaged).ToString() + "PushAM") ? "Managed" : "Unmanaged",
                        ((StrSiteGUID == null) ? 0 : StrSiteGUID.Length),
                        BoolAssetMgrPushEnabled,
                        ((StrAssetMgrCompanyGUID == null) ? 0 : StrAssetMgrCompanyGUID.Length),
                        BoolAssetMgrWebService,
                        StrAssetMgrURL));
                    return AMPushError.DEFAULT_ERROR;
                }
            }
        }

        /// <summary>
        /// Statuses with no case here, such as NotAvailable, map to NO_ERROR.
        /// </summary>
        internal static AMPushError ConvertStatusIntoErrorMessage(AMRegistrationStatus status)
        {
            AMPushError retVal = AMPushError.NO_ERROR;
            switch (status)
            {
                case AMRegistrationStatus.REGISTERED:
                    retVal = AMPushError.REGISTRATION_SUCCESSFUL;
                    break;
                case AMRegistrationStatus.DUPLICATE_REGISTRATION:
                    retVal = AMPushError.DUPLICATE_REGISTRATION;
                    break;
                case AMRegistrationStatus.REGISTRATION_PENDING:
                    retVal = AMPushError.PENDING_REGISTRATION;
                    break;
                case AMRegistrationStatus.Rejected:
                    retVal = AMPushError.REGISTRATION_REJECTED;
                    break;
                case AMRegistrationStatus.NOT_REGISTERED:
                    retVal = AMPushError.NOT_REGISTERED;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// This writes a registration request into the command queue as if it had been received,
        /// with a new id. It moves the entry through IN_PROGRESS to the final status and attaches
        /// the result to device id 0, so that it shows in the operation log.
        /// </summary>
        internal static void LogRegistrationRequestInOperationLog(RemoteDeviceManagement.CommandStatusDesc mainStatus, AMPushError errorCode)
        {
            RequestRegistrationClass cmd = new RequestRegistrationClass();
            cmd.id = Guid.NewGuid().ToString();
            cmd.version = "1.0";
            CommandInterpreterDB.AddCommandToQueue(cmd, ActionLogConstants.ActionSource.Background, "RequestRegistrationClass", "");
            CommandInterpreterDB.UpdateCommandStatus(cmd.id, RemoteDeviceManagement.CommandStatusDesc.IN_PROGRESS);
            CommandInterpreterDB.UpdateCommandStatus(cmd.id, mainStatus);
            CommandInterpreterDB.AddCommandDeviceAssocEntry(cmd.id, 0);
            CommandInterpreterDB.SetStatusForDevice(cmd.id, 0, (int)errorCode);
        }

        /// <summary>
        /// This method checks the registration of the XCG with the Partner and Site ID.
        /// </summary>
        /// <param name="toUpdateFGatewayProperty">This flag decides whether the fgateway.properties update is required or not</param>        
        public AMPushError CheckRegistrationStatus(bool toUpdateFGatewayProperty)
        {
            return CheckRegistrationStatus(GS, toUpdateFGatewayProperty, true);
        }

        public static AMPushError CheckRegistrationStatus(IGlobalSettings localGS, bool toUpdateFGatewayProperty, bool exportDataToXSM)
        {
            return CheckRegistrationStatus(localGS, toUpdateFGatewayProperty, exportDataToXSM, false);
        }

        /// <summary>
        /// Any proxy status not listed is treated as NOT_REGISTERED.
        /// </summary>
        internal static AMRegistrationStatus ConvertStatus(CommunicationProxy.RegistrationStatus status)
        {
            AMRegistrationStatus retVal = AMRegistrationStatus.NotAvailable;
            switch (status)
            {
                case CommunicationProxy.RegistrationStatus.Approved:
                    retVal = AMRegistrationStatus.REGISTERED;
                    break;
                case CommunicationProxy.RegistrationStatus.Rejected:
                    retVal = AMRegistrationStatus.Rejected;
                    break;
                case CommunicationProxy.RegistrationStatus.Pending:
                    retVal = AMRegistrationStatus.REGISTRATION_PENDING;
                    break;
                case CommunicationProxy.RegistrationStatus.RegisteredWithOtherCompany:
                    retVal = AMRegistrationStatus.DUPLICATE_REGISTRATION;
                    break;
                default:
                    retVal = AMRegistrationStatus.NOT_REGISTERED;
                    break;
            }
            return retVal;
        }

        public static AMPushError CheckRegistrationStatus(IGlobalSettings localGS, bool toUpdateFGatewayProperty, bool exportDataToXSM, bool forceRegistration)
        {
            // The status before the call is kept so that the operation log gets an entry only when
            // the status actually changes. Repeated checks with the same result add nothing to the
            // log.
            AMPushError retVal = AMPushError.NO_ERROR;

            AMRegistrationStatus oldErr = AMRegistrationStatus.NotAvailable;
            AMRegistrationStatus newErr = AMRegistrationStatus.NotAvailable;
            bool exceptionCaught = false;
            try
            {
                oldErr = (AMRegistrationStatus)XCGProxyConstants.gs_amRegistrationStatus;
                // The stored error is cleared before contacting the server, so a stale error code
                // does not survive a successful check.
                localGS.gs_xcgRegistrationError = 0;
                CommunicationProxy.CommunicationManager.Instance().Refresh();
                int regErrorCode = 0;
                switch (CommunicationProxy.CommunicationManager.Instance().GetRegistrationStatus(forceRegistration, out regErrorCode))
                {
                    case CommunicationProxy.CommunicationManager.RegistrationStatus.Registered:
                        {
                            XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.REGISTERED;

                            break;
                        }
                    case CommunicationProxy.CommunicationManager.RegistrationStatus.Rejected:
                        {
                            XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.Rejected;
                            break;
                        }
                    case CommunicationProxy.CommunicationManager.RegistrationStatus.Pending:
                        {
                            XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.REGISTRATION_PENDING;
                            break;
                        }
                    case CommunicationProxy.CommunicationManager.RegistrationStatus.RegisteredWithOtherCompany:
                        {
                            XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.DUPLICATE_REGISTRATION;
                            break;
                        }
                    default:
                        {
                            XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.NOT_REGISTERED;
                            break;
                        }
                }

                // Error codes 101 and 102 report a wrong chargeback, but the registration status
                // set above is still kept. Only the returned error reflects the chargeback
                // problem.
                if (regErrorCode == 101 ||
                    regErrorCode == 102)
                {
                    retVal = AMPushError.REGISTRATION_WRONG_CHARGEBACK_SPECIFIED;
                }
                newErr = (AMRegistrationStatus)XCGProxyConstants.gs_amRegistrationStatus;
                if (oldErr != newErr)
                {
                    LogRegistrationRequestInOperationLog(RemoteDeviceManagement.CommandStatusDesc.FINISH, ConvertStatusIntoErrorMessage(newErr));
                }

                // Settings and status are pushed only on the transition into REGISTERED from a
                // state that was neither registered nor duplicate. A server that is already
                // registered does not re-export on every check.
                if (exportDataToXSM && oldErr != AMRegistrationStatus.REGISTERED && oldErr != AMRegistrationStatus.DUPLICATE_REGISTRATION
                    && newErr == AMRegistrationStatus.REGISTERED)
                {
                    SettingsManager sm = new SettingsManager();
                    sm.ExportSettingsToGALDELOR(false);
                    sm.ExportApplicationStatusToGALDELOR(localGS);

                    // In high-security mode the import is skipped so that server-side values such
                    // as the serial number are not overwritten. Otherwise the method waits 5
                    // seconds after registration before pulling any settings the user configured
                    // remotely.
                    if (!localGS.gs_xsmHighSecurity) //EIP 2470 - do not import settings that may overwrite things like serial number in high security
                    {
                        //Right after registration is finished wait 5 seconds and import any changes from the XSM that may have been configured by user
                        Thread.Sleep(5000);
                        sm.ImportSettingsFromGALDELOR(true);
                    }
                }

                if (toUpdateFGatewayProperty)
                {
                    // In high-security mode the local IP address is sent as an empty string
                    // instead of the real address.
                    if (!localGS.gs_xsmHighSecurity)
                    {
                        CommunicationProxy.CommunicationManager.Instance().UpdateGatewayProperties(localGS.gs_serverPort, localGS.gs_localServerIPAddress, localGS.gs_siteName, localGS.gs_version);
                    }
                    else
                    {
                        CommunicationProxy.CommunicationManager.Instance().UpdateGatewayProperties(localGS.gs_serverPort, "", localGS.gs_siteName, localGS.gs_version);
                    }
                }
            }
            catch (UriFormatException uriEx)
            {
                exceptionCaught = true;
                XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.NOT_REGISTERED;
                retVal = AMPushError.INVALID_URL;
                ErrorLog.getInstance().logError(uriEx.ToString());
            }
            catch (WebException webEx)
            {
                exceptionCaught = true;
                XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.NOT_REGISTERED;
                retVal = AMPushError.COULD_NOT_COMMUNICATE;
                ErrorLog.getInstance().logError(webEx.ToString());
            }
            catch (SoapException soapEx)
            {
                exceptionCaught = true;
                XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.NOT_REGISTERED;
                // Server error codes are matched as substrings of the SOAP message, checked in
                // this order. P0012 is matched only with its trailing colon. Any unrecognised
                // message falls through to GENERAL_XAM_ERROR and is the only case logged here.
                if (soapEx.Message.Contains("P0001"))
                    retVal = AMPushError.AUTHENTICATION_ERROR;
                else if (soapEx.Message.Contains("P0002"))
                    retVal = AMPushError.INVALID_COMPANY;
                else if (soapEx.Message.Contains("P0003") ||
                            soapEx.Message.Contains("@PublisherName"))
                    retVal = AMPushError.SITE_ID_NOT_SPECIFIED;
                else if (soapEx.Message.Contains("P0012:"))
                    retVal = AMPushError.DUPLICATE_REGISTRATION;
                else
                {
                    retVal = AMPushError.GENERAL_XAM_ERROR;
                    ErrorLog.getInstance().logError(soapEx.Message.ToString());
                }
            }
            catch (CommunicationProxy.Publisher.WrongChargeChargeBack exWCC)
            {
                exceptionCaught = true;
                // A wrong-chargeback failure keeps the registration status carried by the
                // exception instead of forcing NOT_REGISTERED.
                XCGProxyConstants.gs_amRegistrationStatus = (int)ConvertStatus(exWCC.RegistrationStatus);
                retVal = AMPushError.REGISTRATION_WRONG_CHARGEBACK_SPECIFIED;
                ErrorLog.getInstance().logError(exWCC.ToString());
            }
            catch (SocketException scktEx)
            {
                exceptionCaught = true;
                XCGProxyConstants.gs_amRegistrationStatus = (int)AMRegistrationStatus.NOT_REGISTERED;
                retVal = AMPushError.GENERAL_XAM_ERROR;
                ErrorLog.getInstance().logError(scktEx.ToString());

            }


            // On the exception path the change is logged with ERROR status and the mapped error.
            // It is logged only when the stored status differs from the one at entry.
            if (exceptionCaught)
            {
                newErr = (AMRegistrationStatus)XCGProxyConstants.gs_amRegistrationStatus;
                if (oldErr != newErr)
                {
                    LogRegistrationRequestInOperationLog(RemoteDeviceManagement.CommandStatusDesc.ERROR, retVal);
                }
            }

            return retVal;
        }

        // this method is thread-safe
        public AMTaskStatus remoteCommandsThread()
        {
            lock (typeof(SchedUpdateAssetManager))
            {
                // The busy check, the setting of the flag and the scheduling happen under one
                // lock. If settings are missing, the flag stays clear so that a later call can
                // still start the task.
                if (IsBusyRemoteCommands)
                {
                    return AMTaskStatus.Busy;
                }

                if (this.haveSettingsForWebService())
                {
                    IsBusyRemoteCommands = true;  // Only set busy when we have the right settings
                    BradaVia scheduler = Common.getScheduler(GS);
                    scheduler.RunEventOnceWithoutSchedule("AMRemoteCommands");
                    return AMTaskStatus.Started;
                }
                else
                {
                    return AMTaskStatus.XAMNoComm;
                }

            }
        }

        // this method is thread-safe
        public AMReportStatusStatus reportStatusThread()
        {
            lock (typeof(SchedUpdateAssetManager))
            {
                if (IsBusyReportStatus)
                {
                    return AMReportStatusStatus.Busy;
                }

                if (this.haveSettingsForWebService())
                {
                    IsBusyReportStatus = true;  // Only set busy when we have the right settings
                    BradaVia scheduler = Common.getScheduler(GS);
                    scheduler.RunEventOnceWithoutSchedule("AMReportStatus");
                    return AMReportStatusStatus.Started;
                }
                else
                {
                    return AMReportStatusStatus.XAMNoComm;
                }

            }
        }

        /// <summary>
        /// this launches a thread that will export cached device data of the specified devices to XSM or MDS (asynchronously). called by the 'Discover' buttons. This export is one-device-at-a-time.
        /// </summary>
        /// <remarks>see CvtPrinterDataToXamFormat func</remarks>
        /// <param name="printerIDs">ArrayList of IDs of the IS_DEVICE table of the discovery DB of the devices to export. If null, all devices will be exported.</param>
        public void asynchExport(ArrayList printerIDs)
        {
            // The export runs on a thread-pool thread, and the caller returns immediately without
            // waiting for it or observing its result.
            asynchExportDelegate AED = ExportPrinters;

            AED.BeginInvoke(printerIDs, null, null);
        }

        public delegate void asynchExportDelegate(ArrayList printerIDs);

        /// <summary>
        /// this method exports cached device data of the specified devices to XSM or MDS. This export is one-device-at-a-time.
        /// </summary>
        /// <remarks>see CvtPrinterDataToXamFormat func</remarks>
        /// <param name="printerIDs">ArrayList of IDs of the IS_DEVICE table of the discovery DB of the devices to export. If null, all devices will be exported.</param>
        public static void ExportPrinters(ArrayList printerIDs)
        {
            try
            {
                DeviceDataExporterXDM direx = new DeviceDataExporterXDM();
                direx.RunExport(printerIDs);
            }
            catch (ArgumentException ex)
            {
                // Only ArgumentException is caught and logged. Any other exception propagates to
                // the caller.
                ErrorLog.getInstance().logError("ExportPrinters(): Device Export failed: ", ex);
            }
        }

        /// <summary>
        /// resets the EXPORTED bit of all rows of the JOBS table of the discovery DB.
        /// </summary>
        public void ResetExportedRows()
        {
            ResetExportedRowsThreadDelegate RERD = ResetExportedRowsThread;
            // The DSN and verbose flag are taken now and passed in, so the background reset uses
            // the values current at the time of the call.
            RERD.BeginInvoke(m_verbose, GS.Dsn, ResetExportedRowsCallback, null);
        }

        public delegate void ResetExportedRowsThreadDelegate(bool verbose, string dsn);

        public void ResetExportedRowsThread(bool verbose, string dsn)
        {
            InterprocessMutex mutex = null;

            try
            {
                // The named interprocess mutex lets only one reset run at a time, even across
                // processes. A caller that does not create it returns without doing anything.
                mutex = new InterprocessMutex(true, "ResetExportedRows");

                if (!mutex.CreatedNew)
                {
                    return;
                }

                if (verbose) ErrorLog.getInstance().logInfo("SchedUpdateAssetManager.ResetExportedRowsThread starting...");

                JobDB jdb = new JobDB(dsn);
                jdb.setAllRowsExportedToZero();

                if (verbose) ErrorLog.getInstance().logInfo("SchedUpdateAssetManager.ResetExportedRowsThread finished.");
            }
            catch (System.IO.IOException ex)
            {
                ErrorLog.getInstance().logError("SchedUpdateAssetManager.ResetExportedRowsThread() caught exception: " + ex.ToString());
            }
            catch (System.InvalidCastException ex)
            {
                ErrorLog.getInstance().logError("SchedUpdateAssetManager.ResetExportedRowsThread() caught exception: " + ex.ToString());
            }
            catch (System.InvalidOperationException ex)
            {
                ErrorLog.getInstance().logError("SchedUpdateAssetManager.ResetExportedRowsThread() caught exception: " + ex.ToString());
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorLog.getInstance().logError("SchedUpdateAssetManager.ResetExportedRowsThread() caught exception: " + ex.ToString());
            }
            catch (ConfigurationException ex)
            {
                ErrorLog.getInstance().logError("SchedUpdateAssetManager.ResetExportedRowsThread() caught exception: " + ex.ToString());
            }
            finally
            {
                // The mutex is released and closed on every path once it has been created,
                // including after a caught exception.
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                    mutex.Close();
                }
            }
        }

        /// <summary>
        /// The callback exists only to satisfy BeginInvoke, and the async result is not inspected.
        /// </summary>
        public void ResetExportedRowsCallback(IAsyncResult ar)
        {
            // nothing here
        }
    }
}
