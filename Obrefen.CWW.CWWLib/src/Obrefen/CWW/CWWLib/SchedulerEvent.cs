using System;
using System.Data;
using System.Data.SqlTypes;
using System.Threading;
using Obrefen.Scheduler;
using MimeZo.CertManagement.Entity;

namespace Obrefen.CWW.CWWLib
{
    public class SchedulerEvent : Base
    {
		#region Private Members
        const string DEFAULT_CWWLIB_NAMESPACE = "Obrefen.CWW.CWWLib";

        /// <summary>
        /// The event object from the Scheduler
        /// </summary>
        BradaVia scheduler = null;
        
        /// <summary>
        /// The id of the scheduler event
        /// </summary>
        int m_eventID = -1;

        /// <summary>
        /// The name of the scheduler event
        /// </summary>
        string m_eventName = "";

        /// <summary>
        /// Whether to honor black out hours
        /// </summary>
        bool m_blackoutAffects = true;

        /// <summary>
        /// Does the event exist in the scheduler
        /// </summary>
        bool m_exists = false;

        /// <summary>
        /// The pool to run this job in
        /// </summary>
        int m_poolID = 3;

        /// <summary>
        /// The type of the interval
        /// </summary>
        IntervalEnum m_intervalType;
        
        /// <summary>
        /// The length of the interval
        /// </summary>
        long m_interval = 1;

        /// <summary>
        /// The time that the event will next be ran
        /// </summary>
        DateTime m_nextScheduledTime;

        /// <summary>
        /// A parameter to pass to the task to be ran
        /// </summary>
        string m_param;

        /// <summary>
        /// Whether the task is disabled or not
        /// </summary>
        bool m_disabled = false;

        /// <summary>
        /// The name of the class to invoke
        /// </summary>
        string m_className;

        /// <summary>
        /// The id of the event stats record
        /// </summary>
        int m_eventStatsID = -1;

        /// <summary>
        /// The start time of the last run
        /// </summary>
        DateTime m_lastStartTime;

        /// <summary>
        /// The end time of the last run
        /// </summary>
        DateTime m_lastEndTime;

        /// <summary>
        /// Indicates whether to include this event in SUMMARY results when looking at event status
        /// </summary>
        bool m_includeInSummary = true;

        /// <summary>
        /// The name of the assembly to invoke
        /// </summary>
        string m_assemblyName = DEFAULT_CWWLIB_NAMESPACE;

        /// <summary>
        /// The namespace of the class that is being invoked
        /// </summary>
        string m_nameSpace = DEFAULT_CWWLIB_NAMESPACE;

        /// <summary>
        /// The status code of the last run for this event
        /// </summary>
        StatusResults m_statusCode = StatusResults.Never;

        /// <summary>
        /// The status string of the last run of this event
        /// </summary>
        string m_status = "";

        /// <summary>
        /// The percent complete when the task was last run
        /// </summary>
        int m_percentComplete = 0;

        /// <summary>
        /// The number of devices attempted the last time this task ran
        /// </summary>
        int m_attempted = 0;

        /// <summary>
        /// The number of devices answered the last time this task ran
        /// </summary>
        int m_answered = 0;

        int m_userCredentialID = -1;

        string m_userName = null;

        string m_userDomain = null;

        string m_userPassword = null;

        #endregion

		#region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        [Obsolete("Don't use ScheduledEvent(); use SchedulerEvent( GlobalSettings GS, string eventName ) instead")]
        public SchedulerEvent()
        {
            // GS here comes from the Base class as the parameterless base constructor sets it up.
            scheduler = Common.getScheduler(GS);
        }

        public SchedulerEvent(bool blackoutAffects) : this()
        {
            m_blackoutAffects = blackoutAffects;
        }

        /// <summary>
        /// This overload never obtains a scheduler, so scheduler stays null and the scheduler
        /// methods report that the service is not running.
        /// </summary>
        public SchedulerEvent(bool blackoutAffects, bool unitTestOverride) : base(unitTestOverride)
        {
            m_blackoutAffects = blackoutAffects;
        }

        public SchedulerEvent(IGlobalSettings GS, bool blackoutAffects)
            : base(GS)
        {
            m_blackoutAffects = blackoutAffects;
            scheduler = Common.getScheduler(GS);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="GS">GlobalSettings object used to get DSN and LangID</param>
        /// <param name="eventName">The name of the event to either retrieve or create if it doesn't exist</param>
        public SchedulerEvent(IGlobalSettings GS, string eventName) : base(GS)
        {
            scheduler = Common.getScheduler(GS);
            EventName = eventName;
        }

        /// <summary>
        /// The parameter shadows the field, so "this." is required to assign the field. The
        /// assignment happens after this(GS, eventName) has loaded the event.
        /// </summary>
        public SchedulerEvent(IGlobalSettings GS, string eventName, bool m_blackoutAffects)
            : this(GS, eventName)
        {
            this.m_blackoutAffects = m_blackoutAffects;
        }
        #endregion

		#region Public Properties
        public int EventID
        {
            get
            {
                return m_eventID;
            }
            set
            {
                m_eventID = value;
            }
        }
        public int EventStatsID
        {
            get
            {
                return m_eventStatsID;
            }
        }
        /// <summary>
        /// The name of the assembly to be invoked
        /// </summary>
        public string AssemblyName
        {
            set
            {
                if (value == null || value == "")
                {
                    m_assemblyName = DEFAULT_CWWLIB_NAMESPACE;
                }
                else m_assemblyName = value;
            }
        }

        /// <summary>
        /// The namespace of the class to be invoked
        /// </summary>
        public string NameSpace
        {
            get
            {
                return m_nameSpace;
            }
            set
            {
                if (value == null || value == "")
                {
                    m_nameSpace = DEFAULT_CWWLIB_NAMESPACE;
                }
                else m_nameSpace = value;
            }
        }

        /// <summary>
        /// Indicates whether to respect blackout hours
        /// </summary>
        public bool BlackoutAffects
        {
            get
            {
                return m_blackoutAffects;
            }
        }

        /// <summary>
        /// The name of the event
        /// </summary>
        public string EventName
        {
            get
            {
                return m_eventName;
            }
            set
            {
                // The rename path runs only when the event was found or saved earlier and the name
                // really changes. Setting the same name again reloads the settings from the
                // scheduler.
                if (m_exists && value != m_eventName)
                {
                    scheduler.DeleteEvent(m_eventName);
                    m_eventName = value;
                    Save();
                }
                else
                {
                    m_eventName = value;
                    Initialize();
                }
            }
        }

        /// <summary>
        /// Does the event exist in the scheduler
        /// </summary>
        public bool Exists
        {
            get
            {
                return m_exists;
            }
        }

        
        /// <summary>
        /// The type of the interval
        /// </summary>
        public IntervalEnum IntervalType
        {
            get
            {
                return m_intervalType;
            }
            set
            {
                m_intervalType = value;
            }
        }

        /// <summary>
        /// The length of the interval
        /// </summary>
        public long Interval
        {
            get
            {
                return m_interval;
            }
            set
            {
                // Zero is rejected, and negative values are accepted unchecked.
                if (value == 0) throw new ApplicationException("Interval cannot be 0");
                m_interval = value;
            }
        }

        /// <summary>
        /// The time that the event will be next run
        /// </summary>
        public DateTime NextScheduledTime
        {
            get
            {
                return m_nextScheduledTime;
            }
            set
            {
                m_nextScheduledTime = value;
            }
        }

        /// <summary>
        /// Whether the task is disabled or not
        /// </summary>
        public bool Disabled
        {
            get
            {
                return m_disabled;
            }
            set
            {
                m_disabled = value;
            }
        }

        /// <summary>
        /// The suggested pool to run this event in
        /// </summary>
        public int PoolID
        {
            set
            {
                m_poolID = value;
            }
        }

        /// <summary>
        /// The parameters to pass to the class being invoked
        /// </summary>
        public string Param
        {
            get
            {
                return m_param;
            }
            set
            {
                m_param = value;
            }
        }

        /// <summary>
        /// The name of the class being invoked
        /// </summary>
        public string ClassName
        {
            get
            {
                return m_className;
            }
            set
            {
                m_className = value;
            }
        }

        /// <summary>
        /// Delete this task from the scheduler
        /// </summary>
        public bool Delete()
        {
            // m_exists is cleared only when the scheduler reports a successful delete.
            bool retVal = scheduler.DeleteEvent(m_eventName);
            if (retVal) m_exists = false;
            return retVal;
        }

        public bool IncludeInSummary
        {
            get
            {
                return m_includeInSummary;
            }
            set
            {
                m_includeInSummary = value;
            }
        }

        public int UserCredentialID
        {
            set
            {
                m_userCredentialID = value;
            }
        }

        public string UserName
        {
            set
            {
                m_userName = value;
            }
        }

        public string UserDomain
        {
            set
            {
                m_userDomain = value;
            }
        }

        public string UserPassword
        {
            set
            {
                m_userPassword = value;
            }
        }
                
        /// <summary>
        /// Date/Time the last time the event was invoked
        /// </summary>
        public DateTime LastStartTime
        {
            get
            {
                // DateTime.MinValue works as a "not loaded yet" marker. When no stats row exists
                // the value stays MinValue, so the database is queried again on each read.
                if (m_lastStartTime == DateTime.MinValue)
                    GetLastRunData();
                return (DateTime)m_lastStartTime;
            }
            set
            {
                m_lastStartTime = (DateTime)value;
            }
        }

        /// <summary>
        /// Date/Time the last time the event stopped
        /// </summary>
        public DateTime LastEndTime
        {
            get
            {
                if (m_lastEndTime == DateTime.MinValue)
                    GetLastRunData();
                return (DateTime)m_lastEndTime;
            }
            set
            {
                m_lastEndTime = (DateTime)value;
            }
        }

        /// <summary>
        /// The completion status of the last run of this event
        /// </summary>
        public StatusResults StatusCode
        {
            get
            {
                return m_statusCode;
            }
        }

        /// <summary>
        /// The completion status of the last run of this event as a localized string
        /// </summary>
        public string Status
        {
            get
            {
                // An empty status means no run data has been loaded, and -1 maps to the localized
                // "never" text.
                if (m_status.Equals(String.Empty))
                    return GetStringForStatus( -1, GS, LangID );
                else
                    return m_status;
            }
            set
            {
                m_status = value;
            }
        }

        /// <summary>
        /// The percentage complete at the last time the event ran
        /// </summary>
        public int PercentComplete
        {
            get
            {
                return m_percentComplete;
            }
        }

        /// <summary>
        /// The number of devices attempted
        /// </summary>
        public int Attempted
        {
            get
            {
                return m_attempted;
            }
        }

        /// <summary>
        /// The number of devices answered
        /// </summary>
        public int Answered
        {
            get
            {
                return m_answered;
            }
        }
        #endregion

        #region Scheduler Methods
        /// <summary>
        /// Load the settings of the named event from the scheduler, if it exists there
        /// </summary>
        private void Initialize()
        {
            // A null scheduler means the scheduler service could not be reached. The object then
            // keeps its defaults, and Exists stays false.
            if (scheduler == null) return;

            ScheduledEvent scheduledEvent = scheduler.GetEvent(m_eventName);
            if (scheduledEvent != null)
            {
                m_exists = true;
                m_eventID = scheduledEvent.EventID;
                m_assemblyName = scheduledEvent.AssemblyName;
                // ClassName is stored in the scheduler as "namespace.class". It is split at the
                // last dot, so "A.B.Task" gives the namespace "A.B" and the class "Task". A name
                // with no dot makes Substring(0, -1) throw.
                int lastDot = scheduledEvent.ClassName.LastIndexOf('.');
                m_className = scheduledEvent.ClassName.Substring(lastDot + 1);
                m_nameSpace = scheduledEvent.ClassName.Substring(0, lastDot);
                m_disabled = scheduledEvent.Disabled;
                m_param = scheduledEvent.WakeupParam;
                // Interval type, length and next run time are filled in by reference from the
                // scheduler's stored schedule.
                scheduler.GetScheduleForEvent(m_eventName, ref m_intervalType, ref m_interval, ref m_nextScheduledTime);
            }
        }

        /// <summary>
        /// Save the settings of this event under another name with another parameter
        /// </summary>
        public bool CopySettingsTo(string eventName, string param)
        {
            // The name is changed directly and not through EventName, so the event under the old
            // name is left in place. Save then adds a new event carrying these settings, kept out
            // of summary results.
            m_eventName = eventName;
            Param = param;
            m_includeInSummary = false;
            return Save();
        }

        /// <summary>
        /// Run the event once without changing its schedule
        /// </summary>
        public bool RunOnce()
        {
            // The cached last-run values are reset, so the next read of LastStartTime or
            // LastEndTime loads the new run from the event stats.
            ClearLastRunData();
            return scheduler.RunEventOnceWithoutSchedule(m_eventName);
        }

        /// <summary>
        /// Run the event once, either now or by scheduling it for a single run
        /// </summary>
        public bool RunOnce(bool invokeOnRestart)
        {
            ClearLastRunData();
            if (invokeOnRestart)
            {
                // Run once through the schedule itself: a single run is due now, and it survives a
                // scheduler restart because it is saved.
                NextScheduledTime = DateTime.Now;
                IntervalType = IntervalEnum.Once;
                return Save();
            }
            else
            {
                return scheduler.RunEventOnceWithoutSchedule(m_eventName);
            }
        }

        /// <summary>
        /// Is the event currently running
        /// </summary>
        public bool IsRunning()
        {
            return scheduler.IsEventRunning(m_eventName);
        }

        public bool IsSchedulerServiceRunning()
        {
            return scheduler != null;
        }

        public bool IsSchedulerServiceStopped()
        {
            return !IsSchedulerServiceRunning();
        }

        /// <summary>
        /// Update the event in the scheduler, or add it if it doesn't exist yet
        /// </summary>
        public bool Save()
        {
            bool retVal = false;

            if (!IsSchedulerServiceRunning())
            {
                ErrorLog.getInstance().logError("Save(): scheduler is null (is Scheduler running?)");
                return false;
            }

            // The scheduler itself is asked whether the event exists, rather than m_exists. A copy
            // under a new name therefore takes the add path.
            if (scheduler.EventExists(m_eventName))
            {
                scheduler.SetEventDisabled(m_eventName, m_disabled);
                // -1 means no user credential was set. In that case the schedule is written
                // without a user name, domain or password.
                if (m_userCredentialID == -1)
                {
                    retVal = scheduler.SetScheduleForEvent(m_eventName, m_intervalType, m_interval, m_nextScheduledTime, m_param);
                }
                else
                {
                    retVal = scheduler.SetScheduleForEvent(m_eventName, m_intervalType, m_interval, m_nextScheduledTime, m_param, m_userCredentialID, m_userName, m_userDomain, m_userPassword);
                }
                // The credential id is written even when it is -1, so saving without a credential
                // still records -1 for the event.
                scheduler.SetUserCredentialsID(m_eventName, m_userCredentialID);
            }
            else
            {
                // DateTime.MinValue (year 1) is outside the range SQL Server datetime accepts, so
                // an unset next run time is raised to SqlDateTime.MinValue, 1753-01-01, before it
                // is stored.
                if (m_nextScheduledTime == DateTime.MinValue)
                    m_nextScheduledTime = SqlDateTime.MinValue.Value;

                if (m_userCredentialID == -1)
                {
                    // Only year, month, day, hour and minute of the next run time are passed, so
                    // seconds are dropped. The literal true and 1440 (the number of minutes in a
                    // day) are passed as they stand.
                    retVal = scheduler.AddEvent(m_eventName, m_poolID, m_nameSpace + "." + m_className, m_assemblyName, m_param, m_intervalType, m_interval,
                        m_nextScheduledTime.Year, m_nextScheduledTime.Month, m_nextScheduledTime.Day, m_nextScheduledTime.Hour, m_nextScheduledTime.Minute,
                        true, 1440, m_disabled, m_includeInSummary);
                }
                else
                {
                    retVal = scheduler.AddEvent(m_eventName, m_poolID, m_nameSpace + "." + m_className, m_assemblyName, m_param, m_intervalType, m_interval,
                        m_nextScheduledTime.Year, m_nextScheduledTime.Month, m_nextScheduledTime.Day, m_nextScheduledTime.Hour, m_nextScheduledTime.Minute,
                        true, 1440, m_disabled, m_includeInSummary, m_userCredentialID, m_userName, m_userDomain, m_userPassword);
                }
                // m_exists is set only when the add succeeds. In the update path m_exists is left
                // unchanged.
                if (retVal) m_exists = true;
            }
            return retVal;
        }

        /// <summary>
        /// Called by the scheduler to run the task; records the run in the event stats
        /// </summary>
        /// <param name="strParam">The parameter for the task</param>
        /// <param name="eventName">The name of the event being run</param>
        public virtual void wakeUp(string strParam, string eventName)
        {
            // Nothing runs and no stats row is written unless a subclass has attached a handler to
            // WakeUpEvent. A run that falls in blackout hours is skipped in the same way, if this
            // event honours them.
            if (WakeUpEvent == null) return;
            if (m_blackoutAffects && Common.isBlackout(GS)) return;

            m_eventName = eventName;
            DateTime startTime = DateTime.Now;
            EventStatsDB eventStatsDB = new EventStatsDB(GS.Dsn);
            // The stats row is written as Running before the handler runs, so the run shows as
            // running while it is in progress.
            m_eventStatsID = eventStatsDB.Insert(m_eventName, startTime, (int)StatusResults.Running, 0);

            int attempted = 0;
            int answered = 0;
            bool success = true;
            // The result stays Failed unless the handler returns success. An exception other than
            // ThreadAbortException marks the row Failed and is then passed on.
            StatusResults result = StatusResults.Failed;
            try
            {
                WakeUpEvent(strParam, out attempted, out answered, out success);
                if (success) result = StatusResults.Succeeded;
            }
            catch (ThreadAbortException)
            {
                UpdateEventAsAborted();
                result = StatusResults.Aborted;
            }
            catch (Exception)
            {
                eventStatsDB.Update(m_eventStatsID, startTime, DateTime.Now, (int)StatusResults.Failed, 100, attempted, answered);
                throw;
            }

            DateTime endTime = DateTime.Now;
            // Percent complete is always recorded as 100 when the run ends, whatever the result.
            eventStatsDB.Update(m_eventStatsID, startTime, endTime, (int)result, 100, attempted, answered);
            m_lastStartTime = startTime;
            m_lastEndTime = endTime;
        }

        /// <summary>
        /// Mark the current run of this event as aborted in the event stats
        /// </summary>
        public void UpdateEventAsAborted()
        {
            // -1 means no stats row has been written or loaded for this object, so there is
            // nothing to mark as aborted.
            if (m_eventStatsID != -1)
            {
                EventStatsDB eventStatsDB = new EventStatsDB(GS.Dsn);
                eventStatsDB.Update(m_eventStatsID, DateTime.Now, (int)StatusResults.Aborted, 100);
            }
        }
        #endregion

		#region Event Handlers
        protected delegate void wakeUpDelegate(string strParam, out int devicesAttempted, out int devicesAnswered, out Boolean success);
        protected delegate void wakeUpdeleteDelegate();

        protected event wakeUpDelegate WakeUpEvent;
        protected event wakeUpdeleteDelegate WakeUpDeleteEvent;

        #endregion

		#region Public Methods
        /// <summary>
        /// Get a localized string that represents the event name passed in
        /// </summary>
        /// <param name="eventName">The event to get the string for</param>
        /// <param name="GS">Global Settings object</param>
        /// <param name="LangID">Language to return string in</param>
        /// <returns>A string object</returns>
        public static string GetDisplayTypeStringForEventName(string eventName, GlobalSettings GS, string LangID)
        {
            string eventNameStr = "";
                     
            // The order of the tests matters. Exact names are tested before the prefix tests that
            // would also match them. For example "DeviceFileDistributionPrinterPoll" must come
            // before "DeviceFileDistribution".
            if (eventName == "Status") eventNameStr = GS.LangObject.getString(LangID, "SDE_STATUS_RETRIEVAL");
            else if (eventName == "History") eventNameStr = GS.LangObject.getString(LangID, "SDE_HISTORY_RETRIEVAL");
            else if (eventName == "PushAM") eventNameStr = GS.LangObject.getString(LangID, "SDE_EXPORT_TO_XAM");
            else if (eventName == "15PushAM") eventNameStr = GS.LangObject.getString(LangID, "SDE_EXPORT_MANAGED_SERVICES");
            else if (eventName == "16PushAM") eventNameStr = GS.LangObject.getString(LangID, "SDE_EXPORT_UNMANAGED_SERVICES");
            else if (eventName == "AMRemoteCommands") eventNameStr = GS.LangObject.getString(LangID, "SDE_REMOTE_COMMANDS_FROM");
            else if (eventName == "AMReportStatus") eventNameStr = GS.LangObject.getString(LangID, "SDE_REPORT_APPLICATION_STATUS");
            else if (eventName.IndexOf("-GroupStatus") > 0) eventNameStr = GS.LangObject.getString(LangID, "SDE_GROUP_STATUS_RETRIEVAL");
            else if (eventName.IndexOf("-ComputerStatus") > 0) eventNameStr = GS.LangObject.getString(LangID, "SDE_COMPUTER_STATUS_RETRIEVAL");
            else if (eventName.IndexOf("-DirectoryStatus") > 0) eventNameStr = GS.LangObject.getString(LangID, "SDE_DIRECTORY_STATUS_RETRIEVAL");
            else if (eventName.IndexOf("-GroupStatistics") > 0) eventNameStr = GS.LangObject.getString(LangID, "SDE_GROUP_HISTORY_RETRIEVAL");
            else if (eventName.IndexOf("-ComputerStatistics") > 0) eventNameStr = GS.LangObject.getString(LangID, "SDE_COMPUTER_HISTORY_RETRIEVAL");
            else if (eventName.IndexOf("-DirectoryStatistics") > 0) eventNameStr = GS.LangObject.getString(LangID, "SDE_DIRECTORY_HISTORY_RETRIEVAL");
            else if (eventName == "DeviceAccountingPoll") eventNameStr = GS.LangObject.getString(LangID, "SDE_DEVICE_ACCOUNTING_DATA");
            else if (eventName.IndexOf("ConfigSetApply-") == 0) eventNameStr = GS.LangObject.getString(LangID, "SDE_CONFIGURATION_TASK");
            else if (eventName == "PrinterUpgrade") eventNameStr = GS.LangObject.getString(LangID, "SDE_UPGRADE_PRINTERS");
            else if (eventName == "PrinterPoll") eventNameStr = GS.LangObject.getString(LangID, "SDE_GET_DEVICE_STATUS");            
            else if (eventName == "LSync") eventNameStr = GS.LangObject.getString(LangID, "SDE_LOCATION_SYNCHRONIZATION");
            else if (eventName.IndexOf("AffinityAnalysis") == 0) eventNameStr = GS.LangObject.getString(LangID, "SDE_DATA_ANALYSIS_TOOLBOX");
            else if (eventName == "PrinterReset") eventNameStr = GS.LangObject.getString(LangID, "SDE_RESET_PRINTERS1");
            else if (eventName.StartsWith("PrinterExtendedData-")) eventNameStr = GS.LangObject.getString(LangID, "SDE_EXTENDED_DATA_RETRIEVAL");
            else if (eventName.Equals("PrinterExtendedData")) eventNameStr = GS.LangObject.getString(LangID, "SDE_EXTENDED_DATA_RETRIEVAL1");
            else if (eventName.Equals("PrinterExtendedSecurityData")) eventNameStr = GS.LangObject.getString(LangID, "SDE_PRINTEREXTENDEDSECURITYDATA");
            else if (eventName.StartsWith("PrinterExtendedSecurityData-")) eventNameStr = GS.LangObject.getString(LangID, "SDE_PRINTEREXTENDEDSECURITYDATA");
            else if (eventName.StartsWith("PrinterAuditlogRetrievalData-")) eventNameStr = GS.LangObject.getString(LangID, "SDE_AUDITLOGRETRIEVAL");
            else if (eventName.StartsWith("PrinterAuditlogRetrievalData")) eventNameStr = GS.LangObject.getString(LangID, "SDE_AUDITLOGRETRIEVAL");
            else if (eventName.Equals("AuditLogRetrieval")) eventNameStr = GS.LangObject.getString(LangID, "SDE_AUDITLOGRETRIEVAL");
            else if (eventName.Equals("FeatureInstallation")) eventNameStr = GS.LangObject.getString(LangID, "SDE_FEATURE_INSTALLATION");
            else if (eventName.Equals("AMRemoteDiscovery")) eventNameStr = GS.LangObject.getString(LangID, "SDE_REMOTE_COMMANDS_FROM");
            else if (eventName.StartsWith("DeviceCertificateStatusAudit")) eventNameStr = GS.LangObject.getString(LangID, "SDE_CERTIFICATE_STATUS_AUDIT");
            else if (eventName.StartsWith("PowerUsage-")) eventNameStr = GS.LangObject.getString(LangID, "SDE_POWER_USAGE_DATA2");
            else if (eventName.StartsWith("DeviceFileDistributionPrinterPoll")) eventNameStr = GS.LangObject.getString(LangID, "SDE_FIRMWARE_TASK");
            else if (eventName.StartsWith("DeviceFileDistribution")) eventNameStr = GS.LangObject.getString(LangID, "SDE_FIRMWAREPOLICY");
            else if (eventName.StartsWith("ReceiveSecurityBulletins")) eventNameStr = GS.LangObject.getString(LangID, "SDE_SECURITY_BULLETINS");
            else if (eventName.StartsWith("PrinterCloning")) eventNameStr = GS.LangObject.getString(LangID, "SDE_CLONE_PRINTERS");
            else if (eventName.StartsWith("PasswordPolicy")) eventNameStr = GS.LangObject.getString(LangID, "SDE_PASSWORD_POLICY");
            else if (eventName.StartsWith("certificate")) eventNameStr = GS.LangObject.getString(LangID, "SDE_SECURITY_CERTIFICATE_POLICY3");
            else if (eventName.StartsWith("AutoUpgrade")) eventNameStr = GS.LangObject.getString(LangID, "SDE_AUTO_UPGRADE_REGISTRATION");
            else if (eventName.StartsWith("FirmwareMonitor-")) eventNameStr = GS.LangObject.getString(LangID, "SDE_MONITOR_FIRMWARE_POLICY");
            else if (eventName == "XPSAStracking") eventNameStr = GS.LangObject.getString(LangID, "SDE_POLICY_ANALYTICS");
            else if (eventName == "PluginDataRetrieval") eventNameStr = GS.LangObject.getString(LangID, "SDE_PLUGIN_DATA_RETRIEVAL");
            else if (eventName == "ExportXDMSettingsXSM") eventNameStr = GS.LangObject.getString(LangID, "SDE_REPORT_SECURITY_COMPLIANCE");
            else eventNameStr = GS.LangObject.getString(LangID, "SDE_UNKNOWN");
            
            return eventNameStr;
        }

        /// <summary>
        /// Get a localized string that represents the event name passed in
        /// </summary>
        /// <param name="eventName">The event to get the string for</param>
        /// <param name="GS">Global Settings object</param>
        /// <param name="LangID">Language to return string in</param>
        /// <returns>A string object</returns>
        public static string GetDisplayStringForEventName(string eventName, GlobalSettings GS, string LangID)
        {
            // Group, computer and directory task names are "<id>-<kind>". The id is the text
            // before the first dash, so "12-GroupStatus" gives 12. The check "> 0" needs at least
            // one character before the dash. Text that is not a number makes Int32.Parse throw.
            if (eventName.IndexOf("-GroupStatus") > 0 || eventName.IndexOf("-GroupStatistics") > 0)
            {
                int id = Int32.Parse(eventName.Substring(0, eventName.IndexOf('-')));

                eventName =
                    String.Format
                    (
                        "{0}-{1}",
                        GS.LangObject.getString(LangID, "SDE_GROUP"),
                        #region Group Name
                        Common.getGroupName(GS.LangObject, LangID ,id, false, GS)
                        #endregion
                    );
            }
            else if (eventName.StartsWith("PrinterExtendedData-"))
            {
                // The id follows the first dash, so "PrinterExtendedData-7" gives 7.
                int id = Int32.Parse(eventName.Substring(eventName.IndexOf('-') + 1));

                eventName =
                    String.Format
                    (
                        "{0}-{1}",
                        GS.LangObject.getString(LangID, "SDE_GROUP"),
                        #region Group Name
                        Common.getGroupName(GS.LangObject, LangID, id, false, GS)
                        #endregion
                    );
            }
            else if (eventName.IndexOf("-ComputerStatus") > 0 || eventName.IndexOf("-ComputerStatistics") > 0)
            {
                int id = Int32.Parse(eventName.Substring(0, eventName.IndexOf('-')));

                eventName =
                    String.Format
                    (
                        "{0}-{1}",
                        GS.LangObject.getString(LangID, "SDE_COMPUTER"),
                        #region Computer Name
                        Common.getComputerName(id.ToString(), GS)
                        #endregion
                    );
            }
            else if (eventName.IndexOf("-DirectoryStatus") > 0 || eventName.IndexOf("-DirectoryStatistics") > 0)
            {
                int id = Int32.Parse(eventName.Substring(0, eventName.IndexOf('-')));
                DomainsDB dDB = new DomainsDB(GS.Dsn);

                // The name is left unchanged when no directory row matches the id.
                using (IDataReader d = dDB.getDirectoryByDirectoryID(id))
                {
                    if (d.Read())
                    {
                        eventName =
                            String.Format
                            (
                                "{0}-{1}",
                                GS.LangObject.getString(LangID, "SDE_DIRECTORY"),
                                #region Directory Name
                                Common.getDBString( d, "do_WindowsName" )
                                #endregion
                                );
                    }
                }
            }
            else if (eventName.IndexOf("ConfigSetApply-") == 0)
            {
                int id = Int32.Parse(eventName.Substring(eventName.IndexOf('-') + 1));
                ConfigSetTasksDB cstDB = new ConfigSetTasksDB(GS.Dsn);

                using (IDataReader d = cstDB.Get(id))
                {
                    if (d.Read())
                    {
                        eventName =
                            String.Format
                            (
                                "{0}",
                                #region Task Name
                                Common.getDBString(d, "cst_name")
                                #endregion
                                );
                    }
                }
            }
            else if (eventName == "Status") eventName = GS.LangObject.getString(LangID, "SDE_STATUS_RETRIEVAL");
            else if (eventName == "History") eventName = GS.LangObject.getString(LangID, "SDE_HISTORY_RETRIEVAL");
            else if (eventName == "15PushAM") eventName = GS.LangObject.getString(LangID, "SDE_EXPORT_MANAGED_SERVICES");
            else if (eventName == "16PushAM") eventName = GS.LangObject.getString(LangID, "SDE_EXPORT_UNMANAGED_SERVICES");
            else if (eventName == "AMRemoteCommands") eventName = GS.LangObject.getString(LangID, "SDE_REMOTE_COMMANDS_FROM");
            else if (eventName == "AMReportStatus") eventName = GS.LangObject.getString(LangID, "SDE_REPORT_APPLICATION_STATUS");
            else if (eventName == "PrinterUpgrade") eventName = GS.LangObject.getString(LangID, "SDE_UPGRADE_PRINTERS");
            else if (eventName == "PrinterPoll") eventName = GS.LangObject.getString(LangID, "SDE_GET_DEVICE_STATUS");
            else if (eventName == "DeviceAccountingPoll") eventName = GS.LangObject.getString(LangID, "SDE_DEVICE_ACCOUNTING_DATA");
            else if (eventName == "LSync")
            {
                // The LSync label depends on the configured location sync source, not on the task
                // name.
                LocationSyncSourceType syncType = (LocationSyncSourceType)GS.gs_locSyncSource;

                if (syncType == LocationSyncSourceType.AssetManager)
                {
                    eventName = GS.LangObject.getString(LangID, "SDE_SYNCHRONIZE_FROM_XAM");
                }
                else if (syncType == LocationSyncSourceType.Printer)
                {
                    eventName = GS.LangObject.getString(LangID, "SDE_SYNCHRONIZE_FROM_PRINTER");
                }
                else
                {
                    eventName = GS.LangObject.getString(LangID, "SDE_DO_NOT_SYNCHRONIZE");
                }
            }
            else if (eventName == "CustomerChargebackSync") eventName = GS.LangObject.getString(LangID, "SDE_SYNCHRONIZE_FROM_XAM");
            else if (eventName == "ActiveDirectoryCustomerImport") eventName = GS.LangObject.getString(LangID, "SDE_ACTIVE_DIRECTORY_CUSTOMER");
            else if (eventName.IndexOf("AffinityAnalysis") == 0) eventName = GS.LangObject.getString(LangID, "SDE_DATA_ANALYSIS_TOOLBOX");
            else if (eventName == "PrinterReset") eventName = GS.LangObject.getString(LangID, "SDE_RESET_PRINTERS1");
            else if (eventName.Equals("PrinterExtendedData")) eventName = GS.LangObject.getString(LangID, "SDE_EXTENDED_DATA_RETRIEVAL1");
            else if (eventName.Equals("PrinterExtendedSecurityData")) eventName = GS.LangObject.getString(LangID, "SDE_PRINTEREXTENDEDSECURITYDATA");
            else if (eventName.Equals("PrinterAuditlogRetrievalData")) eventName = GS.LangObject.getString(LangID, "SDE_AUDITLOGRETRIEVAL");
            else if (eventName.Equals("AuditLogRetrieval")) eventName = GS.LangObject.getString(LangID, "SDE_AUDITLOGRETRIEVAL");
            else if (eventName.Equals("FeatureInstallation")) eventName = GS.LangObject.getString(LangID, "SDE_FEATURE_INSTALLATION");
            else if (eventName.Equals("AMRemoteDiscovery")) eventName = GS.LangObject.getString(LangID, "SDE_REMOTE_COMMANDS_FROM");
            else if (eventName.StartsWith("PrinterExtendedSecurityData-"))
            { 
                 int id = Int32.Parse(eventName.Substring(eventName.IndexOf('-') + 1));

                 eventName =
                     String.Format
                     (
                         "{0}-{1}",
                         GS.LangObject.getString(LangID, "SDE_PRINTEREXTENDEDSECURITYDATA"),
                        #region Group Name
                        Common.getGroupName(GS.LangObject, LangID, id, false, GS)
                        #endregion
                     );
            }
            else if (eventName.StartsWith("PrinterAuditlogRetrievalData-"))
            { 
               int id = Int32.Parse(eventName.Substring(eventName.IndexOf('-') + 1));

               eventName =
                   String.Format
                   (
                       "{0}-{1}",
                       GS.LangObject.getString(LangID, "SDE_AUDITLOGRETRIEVAL"),
                        #region Group Name
                        Common.getGroupName(GS.LangObject, LangID, id, false, GS)
                        #endregion
                   );
            }
            else if (eventName.StartsWith("DeviceCertificateStatusAudit"))
            {
                // The id directly follows the prefix with no dash, so
                // "DeviceCertificateStatusAudit5" gives 5.
                int id = Int32.Parse(eventName.Substring("DeviceCertificateStatusAudit".Length));

                eventName =
                    String.Format
                    (
                        "{0}-{1}",
                        GS.LangObject.getString(LangID, "SDE_GROUP"),
                        #region Group Name
                        Common.getGroupName(GS.LangObject, LangID, id, false, GS)
                        #endregion
                    );
            }
            else if (eventName.StartsWith("PowerUsage-"))
            {
                eventName = GS.LangObject.getString(LangID, "SDE_POWER_USAGE_DATA2");
            }
            else if (eventName == "XPSAStracking")
            {
                eventName = GS.LangObject.getString(LangID, "SDE_POLICY_ANALYTICS");
            }
            else if (eventName == "PluginDataRetrieval")
            {
                eventName = GS.LangObject.getString(LangID, "SDE_PLUGIN_DATA_RETRIEVAL");
            }
            else if (eventName == "ExportXDMSettingsXSM")
            {
               eventName = GS.LangObject.getString(LangID, "SDE_REPORT_SECURITY_COMPLIANCE");
            }
            else if (eventName.StartsWith("DeviceFileDistributionPrinterPoll")
                || eventName.StartsWith("DeviceFileDistribution")
                || eventName.StartsWith("ReceiveSecurityBulletins")
                || eventName.StartsWith("PrinterCloning")
                || eventName.StartsWith("PasswordPolicy")
                || eventName.StartsWith("certificate")
                || eventName.StartsWith("AutoUpgrade")
                || eventName.StartsWith("FirmwareMonitor-"))
            {
                // These event names are shown as they are
            }
            else eventName = GS.LangObject.getString(LangID, "SDE_UNKNOWN");

            return eventName;
        }

        /// <summary>
        /// Get a string for the passed in status code
        /// </summary>
        /// <param name="statusCode">The status code to get the string for</param>
        /// <param name="GS">Global Settings Object</param>
        /// <param name="LangID">Language to return the string in</param>
        /// <returns>The string</returns>
        public static string GetStringForStatus(int statusCode, IGlobalSettings GS, string LangID)
        {
            // The "never" text is the default, so -1 and any code not listed below, such as 3,
            // give it.
            string status = GS.LangObject.getString( LangID, "SDE_NEVER" );

            switch (statusCode)
            {
                case (int)StatusResults.Succeeded: status = GS.LangObject.getString(LangID, "SDE_COMPLETED"); break;
                case (int)StatusResults.Failed: status = GS.LangObject.getString(LangID, "SDE_FAILED1"); break;
                case (int)StatusResults.Running: status = GS.LangObject.getString(LangID, "SDE_RUNNING"); break;
                case (int)StatusResults.Aborted: status = GS.LangObject.getString(LangID, "SDE_ABORTED_BY_USER"); break;
            }

            return status;
        }

        /// <summary>
        /// Get the data for the last run of the current event from the event stats DB and put it in the object
        /// </summary>
        private void GetLastRunData()
        {
            EventStatsDB eventStatsDB = new EventStatsDB(GS.Dsn);

            using (IDataReader dr = eventStatsDB.GetLastRun(m_eventName))
            {
                if (dr.Read())
                {
                    m_eventStatsID = (int)dr["es_id"];
                    m_lastStartTime = Common.getDBDateTime(dr, "es_startDate");

                    m_lastEndTime = Common.getDBDateTime(dr, "es_endDate");
                    int code = (int)dr["es_status"];
                    // A stored status code that is not a StatusResults member is shown as Never
                    // and is not cast blindly.
                    if (Enum.IsDefined(typeof(StatusResults), code)) m_statusCode = (StatusResults)code;
                    else m_statusCode = StatusResults.Never;
                    m_status = GetStringForStatus((int)m_statusCode, GS, LangID);
                    m_percentComplete = Common.getDBInt32(dr, "es_percentComplete");
                    m_attempted = Common.getDBInt32(dr, "es_attempted");
                    m_answered = Common.getDBInt32(dr, "es_answered");
                }
            }
        }

        /// <summary>
        /// Clear out the member variables that hold the data for the last run of this task if it has been 
        /// run this instance
        /// </summary>
        private void ClearLastRunData()
        {
            m_eventStatsID = -1;
            m_lastStartTime = DateTime.MinValue;
            m_lastEndTime = DateTime.MinValue;
            m_status = GetStringForStatus(-1, GS, LangID);
        }

        /// <summary>
        /// Get the next scheduled run time for the named task
        /// </summary>
        public static bool GetNextScheduledRunTime(string eventName, out DateTime nextScheduledTime)
        {
            // This uses the global settings instance, not a GS passed in by the caller. It returns
            // false when no next time is found.
            EventDB eventdb = new EventDB(GlobalSettings.getInstance().Dsn);
            return eventdb.GetNextScheduledTime(eventName, out nextScheduledTime);
        }

        #endregion

        #region constant

        /// <summary>
        /// The numeric values are the codes stored in es_status, so existing values must not
        /// change. 3 is not a member.
        /// </summary>
        public enum StatusResults
        {
            Never = -1,
            Succeeded = 0,
            Aborted = 1,
            Failed = 2,
            Running = 4,
            // the accounting fetch page's names; CompletedWithWarnings takes the free 3 (name from the web pages; number not among the files)
            Unknown = Never, Success = Succeeded, Stopped = Aborted, Failure = Failed, CompletedWithWarnings = 3
        }
        #endregion
    }
}
