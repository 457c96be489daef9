using System;
using System.Diagnostics;
using System.ServiceProcess;

using Obrefen.CWW.CWWLib;
using Obrefen.GALDELOR.RemoteDeviceManagement;

using CaldaNex.ConstantsLib;
using CaldaNex.Process.CommunicationProxy;
using CaldaNex.Utilities;

namespace CaldaNex.Process
{
    /// <summary>
    /// Singleton behind Instance(). It derives from MarshalByRefObject so that callers in another
    /// application domain or process reach this one object through a proxy rather than a copy.
    /// </summary>
    public class ProcessManager : MarshalByRefObject
    {
        public event CascadeHandlingToDSC PassCommandToDSC;

        public bool RefreshGrid
        {
            get { return _RefreshGrid; }
            set { _RefreshGrid = value; }
        }
        private bool _RefreshGrid = false;

        protected IXDMScheduledEvent schedulerManager = null;
        protected CommandInterpreter myCI = null;

        /// <summary>
        /// Private so that instances come only from Instance(). If Init() throws, no instance is
        /// stored, and the next Instance() call tries again.
        /// </summary>
        private ProcessManager ()
        {
            Init();
            // The handler is wired only when Init() has created the interpreter. That relay lets
            // interpreter events reach PassCommandToDSC subscribers.
            if (myCI != null)
                myCI.PassCommandToProcessManager += new CascadeHandlingToProcessManager(OnCommandExecution);
        }

        /// <summary>
        /// Forwards the interpreter's event unchanged. With no subscribers the event is dropped.
        /// </summary>
        public void OnCommandExecution(object sender, EventArgs e)
        {
            if (PassCommandToDSC != null)
                PassCommandToDSC(sender, e);
        }

        /// <summary>
        /// The lock makes concurrent first calls construct at most one instance. The read after the
        /// lock returns whatever was stored.
        /// </summary>
        public static ProcessManager Instance()
        {
            // Guarantee single instance
            lock (syncRoot)
            {
                if (singleton == null)
                {
                    singleton = new ProcessManager();
                }
            }
            return singleton;
        }

        /// <summary>
        /// Virtual so a subclass can replace the start-up sequence. Application start, the
        /// interpreter and the scheduler are set up only after the database check succeeds.
        /// Otherwise construction fails with an ApplicationException.
        /// </summary>
        protected virtual void Init()
        {

            if (DBUtils.CheckDb() == DBUtils.DB_CHECK_RESULT.success)
            {
                Common.applicationStart(GlobalSettings.getInstance());
                myCI = new CommandInterpreter();
                schedulerManager = ScheduleManagerFactory.GetInstance();
            }
            else
            {
                throw new ApplicationException("Fatal Error: Unable to communicate with the database");
            }
        }

        /// <summary>
        /// Clears only the static reference, so the next Instance() builds a fresh object. This
        /// instance's fields and event subscribers are left as they are.
        /// </summary>
        public bool FinishAllNow()
        {
            singleton = null;
            return true;
        }

        /// <summary>
        /// Always true, so a successful call shows that the object is reachable.
        /// </summary>
        public bool Pulse
        {
            get
            {
                return true;
            }
        }

        public void DBConnChangedEvent(string newConnString)
        {
        }

        public bool HandleCommand(CommandType command)
        {
            return myCI.HandleCommand(command, ActionLogConstants.ActionSource.ServiceCommunication);
        }

        public void CheckCommands()
        {
            myCI.wakeUp();
        }

        public AsyncTaskInfo CancelCommand(string commandId)
        {
            return myCI.CancelCommand(commandId);
        }

        public CommandStatusType GetCommandStatus(string commandId, out AsyncTaskInfo info)
        {
            return myCI.GetCommandStatus(commandId, out info);
        }

        public string GetCommandDescForType(string commandType)
        {
            return myCI.GetCommandDescForType(commandType);
        }

        public string[] GetSupportedCommandTypes()
        {
            return myCI.GetSupportedCommandTypes();
        }

        public bool ExportDeviceDataNow(int groupId)
        {
            DeviceDataExporter de = new DeviceDataExporter();
            return de.ExportNow(groupId);
        }

        public void EnableCommunications()
        {
            CommunicationManager.Instance().Start();
        }

        /// <summary>
        /// Same as the three-argument overload with no data payload.
        /// </summary>
        public void PollXCGForData(string serviceName, XcgDataDelegate dataDelegate)
        {
            PollXCGForData(serviceName, dataDelegate, null);
        }

        public void PollXCGForData(string serviceName, XcgDataDelegate dataDelegate, byte[] data)
        {
            CommunicationManager.Instance().PollForData(serviceName, dataDelegate, data);
        }

        public void UpdateCommunicationProperties(string appName, string authorizationToken)
        {
            CommunicationManager.Instance().UpdateCommunicationProperties(appName, authorizationToken);
        }

        /// <summary>
        /// Returns the earliest next run time among the enabled scheduled events that contact the
        /// central service. MinValue marks "none found yet". If every event is disabled,
        /// DateTime.MinValue is returned.
        /// </summary>
        public DateTime GetNextXCGCommDate()
        {
            DateTime nextDT = DateTime.MinValue;

            // check to see if cmd check or data export are scheduled. If none of
            // these are defined, then this process will not communicate with XCG.
            SchedEventData eventData = GetEventData(SchedulerConstants.CmdCheckEventName, SchedulerConstants.CmdCheckScheduleName);
            if (!eventData.EventDisabled)
                nextDT = eventData.NextScheduledTime;

            eventData = GetEventData(SchedulerConstants.DataExportEventName, SchedulerConstants.ManagedDataExportScheduleName);
            // CompareTo(...) < 1 accepts a time earlier than or equal to the current pick, so each
            // later check can only move the result earlier. Example: command check at 10:00 and
            // managed export at 09:30 give 09:30.
            if ((!eventData.EventDisabled) && (nextDT == DateTime.MinValue || eventData.NextScheduledTime.CompareTo(nextDT) < 1))
                nextDT = eventData.NextScheduledTime;

            eventData = GetEventData(SchedulerConstants.DataExportEventName, SchedulerConstants.UnmanagedDataExportScheduleName);
            if ((!eventData.EventDisabled) && (nextDT == DateTime.MinValue || eventData.NextScheduledTime.CompareTo(nextDT) < 1))
                nextDT = eventData.NextScheduledTime;

            eventData = GetEventData(SchedulerConstants.AppStatusExportEventName, SchedulerConstants.AppStatusExportScheduleName);
            if ((!eventData.EventDisabled) && (nextDT == DateTime.MinValue || eventData.NextScheduledTime.CompareTo(nextDT) < 1))
                nextDT = eventData.NextScheduledTime;

            eventData = GetEventData(SchedulerConstants.SystemSettingsEventName, SchedulerConstants.BackupSettingsScheduleName);
            if ((!eventData.EventDisabled) && (nextDT == DateTime.MinValue || eventData.NextScheduledTime.CompareTo(nextDT) < 1))
                nextDT = eventData.NextScheduledTime;


            return nextDT;
        }


        public void SendStatusNow()
        {
            ProcessStatus.SendStatusNow();
        }


        public void PollGALDELORForSettings()
        {
            SettingsManager manager = new SettingsManager();
            manager.GetSettingsFromGALDELOR();
        }

        /// <summary>
        /// Gets the application's capabilities (supported features).
        /// </summary>
        public XDMCapabilityType GetApplicationCapabilities()
        {
            // Baseline features are always reported. Optional ones are OR-ed in below, one flag
            // per entitlement or setting.
            XDMCapabilityType xdmCapabilitites = XDMCapabilityType.CAPABILITY_EXECUTECMD | XDMCapabilityType.CAPABILITY_REPORTSTAT | XDMCapabilityType.CAPABILITY_GETCOMMANDS | XDMCapabilityType.CAPABILITY_EXPORT | XDMCapabilityType.CAPABILITY_EXPIRE_PW;

            if (ApplicationEntitlement.getInstance().SupportRemoteScheduledFirmwareUpgrade)
            {
                xdmCapabilitites |= XDMCapabilityType.CAPABILITY_ASUPGRADE;
            }
            if (ApplicationEntitlement.getInstance().SupportsAutoUpgradeControlFromXSM)
            {
                xdmCapabilitites |= XDMCapabilityType.CAPABILITY_ASUPGRADE_CONTROL;
            }

            // The two family checks are exclusive, so at most one of these platform-specific flag
            // sets is added.
            if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
            {
                xdmCapabilitites |= XDMCapabilityType.CAPABILITY_WEBUI | XDMCapabilityType.CAPABILITY_REGIMENT | XDMCapabilityType.CAPABILITY_MIB;
            }

            if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
            {
                xdmCapabilitites |= XDMCapabilityType.CAPABILITY_ASSETMGMT;
            }

            if (ApplicationEntitlement.getInstance().ReDiscoverySupport)
            {
                xdmCapabilitites |= XDMCapabilityType.CAPABILITY_REDISCOVERY;
            }
            // This flag follows a global setting rather than the entitlement object.
            if (Obrefen.CWW.CWWLib.GlobalSettings.getInstance().gs_xsmHighSecurity)
            {
                xdmCapabilitites |= XDMCapabilityType.CAPABILITY_HIGHSECURITY;
            }

            return xdmCapabilitites;
        }

        // GetSchedulerEvents calls this method to retrieve a scheduler event type's status,
        // last run time, next scheduled run time etc.
        public virtual SchedEventData GetEventData(string taskName, string scheduleName)
        {
            // Needs schedulerManager, which is set only when Init() succeeded.
            return schedulerManager.GetEventData(taskName, scheduleName);
        }

        public virtual SchedEventData GetEventDataForDiscoveryMethod(string methodName)
        {
            return schedulerManager.GetEventDataForDiscoveryMethod(methodName);
        }
        // SetSchedulerEvents calls this method to set/update a scheduler event type.
        public void UpdateEventData(SchedulerEventType eventType, string scheduleName, bool includeInSummary)
        {
            schedulerManager.UpdateEventData(eventType, scheduleName, includeInSummary);
        }

        public void UpdateDiscoveryEventData(SchedulerEventType eventType, string methodName, bool includeInSummary)
        {
            schedulerManager.UpdateDiscoveryEventData(eventType, methodName, includeInSummary);
        }

        public ActionLogGroup[] GetAllActionLogGroups()
        {
            return ActionLogGroup.GetAll();
        }

        public void DeleteActionLog()
        {
            ActionLogGroup.DeleteAll();
        }
        #region Fields
        private static ProcessManager singleton = null;
        private static object syncRoot = new object();
        #endregion
    }
}
