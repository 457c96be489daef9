using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
namespace Obrefen.CWW.CWWLib
{
    [Serializable]
    public class TerminationConfiguration
    {
        public bool IsTerminationEnabled { get; set; }

        public Int32 DisablementThreshold { get; set; }

        public Int32 TerminationThreshold { get; set; }

        public Int32 InitialThreshold { get; set; }

        public bool IsNoTermination { get; set; }

        public Int32 DisablementEmailNotificationThreshold { get; set; }
    }

    [Serializable]
    public class FileData
    {
        public bool IsEncrypted { get; set; }

        public string EncryptionMethod { get; set; }

        public string TextData { get; set; }

        public FileData(bool isEncrypted, string encryptionMethod)
        {
            this.IsEncrypted = isEncrypted;
            this.EncryptionMethod = encryptionMethod;
        }

        public FileData()
        {
            this.IsEncrypted = true;
            this.EncryptionMethod = "AES";
        }
    }

    public class TerminationConfigurationManager
    {
        static UsageStatusSettings usageStatus;

        static TerminationConfigurationManager()
        {
            usageStatus = UsageStatusSettings.getInstance();
        }

        /// <summary>
        /// True only for the three terminated states; any other state, including disabled ones,
        /// counts as not terminated.
        /// </summary>
        public static bool IsTerminated
        {
            get
            {
                XDAStates currentState = usageStatus.XDAState;
                return currentState == XDAStates.TerminatedByAccountDisabled
                    || currentState == XDAStates.TerminatedByCommFailure
                    || currentState == XDAStates.TerminatedByRegistrationRejected;
            }
        }

        /// <summary>
        /// Failures are logged rather than thrown, so callers cannot tell from this method whether
        /// the settings were saved.
        /// </summary>
        public void SaveConfiguration(TerminationConfiguration Configuration)
        {
            try
            {
                if (Configuration != null)
                {
                    if (ValidateConfiguration(Configuration))
                    {
                        SaveConfigdetails(Configuration);
                        ErrorLog.getInstance().logInfo("Termination configuration successfully Imported");
                    }
                    else
                    {
                        ErrorLog.getInstance().logInfo("Termination configuration import rejected  due to validation failure ");
                    }
                }
                else
                {
                    ErrorLog.getInstance().logInfo("Termination configuration is empty");
                }
            }
            catch (System.IO.IOException e)
            {
                ErrorLog.getInstance().logError("Termination configuration Import Failed due to IOException : Message " + e.Message);
            }
            catch (System.UnauthorizedAccessException ue)
            {
                ErrorLog.getInstance().logError("Termination configuration Import Failed due to UnauthorizedAccessException : Message " + ue.Message);
            }
            catch (System.Security.SecurityException se)
            {
                ErrorLog.getInstance().logError("Termination configuration Import Failed due to SecurityException : Message " + se.Message);
            }
            catch (DbException dbe)
            {
                ErrorLog.getInstance().logError("Termination configuration Import Failed due to SecurityException : Message " + dbe.Message);
            }
        }

        /// <summary>
        /// InitialThreshold is not copied; it can be read back through ReadConfiguration but never
        /// set from here.
        /// </summary>
        private void SaveConfigdetails(TerminationConfiguration Configuration)
        {
            usageStatus.IsTerminationEnabled = Configuration.IsTerminationEnabled;
            usageStatus.DisablementThreshold = Configuration.DisablementThreshold;
            usageStatus.TerminationThreshold = Configuration.TerminationThreshold;
            usageStatus.IsNoTermination = Configuration.IsNoTermination;
            usageStatus.EmailWarningThreshold = Configuration.DisablementEmailNotificationThreshold;
        }

        private bool ValidateConfiguration(TerminationConfiguration Configuration)
        {
            // With termination disabled any thresholds pass, since none are checked.
            if (!Configuration.IsTerminationEnabled)
                return true;
            else if (Configuration.IsNoTermination)
                return (Configuration.DisablementThreshold >= 30 && Configuration.DisablementThreshold <= 365);
            else if (Configuration.IsTerminationEnabled)
                return (Configuration.DisablementThreshold >= 30 && Configuration.DisablementThreshold <= 365 &&
                    Configuration.TerminationThreshold >= 30 && Configuration.TerminationThreshold <= 365);
            else
                return false;
        }

        /// <summary>
        /// Returns a configuration even on a database error, holding whatever fields were read
        /// before the failure and defaults for the rest.
        /// </summary>
        public TerminationConfiguration ReadConfiguration()
        {
            TerminationConfiguration config = new TerminationConfiguration();
            try
            {
                config.DisablementEmailNotificationThreshold = usageStatus.EmailWarningThreshold;
                config.DisablementThreshold = usageStatus.DisablementThreshold;
                config.InitialThreshold = usageStatus.InitialThreshold;
                config.IsNoTermination = usageStatus.IsNoTermination;
                config.IsTerminationEnabled = usageStatus.IsTerminationEnabled;
                config.TerminationThreshold = usageStatus.TerminationThreshold;
            }
            catch (DbException dbe)
            {
                ErrorLog.getInstance().logError("Read Configuration Event Failed due to Dbexception : Message " + dbe.Message);
            }
            return config;
        }

        /// <summary>
        /// Adds a Usage Status Event
        /// </summary>
        /// <param name="EventId">Unique event id</param>
        /// <param name="Name">Name of event</param>
        /// <param name="Status">Status of event EXECUTING,SUCCESS or FAIURED </param>
        public void AddUsageStatusEvent(string EventId, string Name, string Status)
        {
            try
            {
                UsageStatusEventsDB objUsageEvent = new UsageStatusEventsDB(GlobalSettings.getInstance().Dsn);
                objUsageEvent.AddEvent(EventId, Name, Status);
            }
            catch (System.IO.IOException e)
            {
                ErrorLog.getInstance().logError("Add Usage Status Event Failed due to IOException : Message " + e.Message);
            }
            catch (System.Runtime.InteropServices.ExternalException e)
            {
                ErrorLog.getInstance().logError("Add Usage Status Event Failed due to Database Operations" + e.Message);
            }
        }

        /// <summary>
        /// To Delete older Usage Status Event.
        /// </summary>
        public void DeleteOldUsageStatusEvent()
        {
            try
            {
                UsageStatusEventsDB objUsageEvent = new UsageStatusEventsDB(GlobalSettings.getInstance().Dsn);
                objUsageEvent.DeleteOldEvents();
            }
            catch (System.IO.IOException e)
            {
                ErrorLog.getInstance().logError("Add Usage Status Event Failed due to IOException : Message " + e.Message);
            }
            catch (System.Runtime.InteropServices.ExternalException e)
            {
                ErrorLog.getInstance().logError("Add Usage Status Event Failed due to Database Operations" + e.Message);
            }
        }

        /// <summary>
        /// To Disable All Events
        /// </summary>
        public void DisableAllEvents(bool disabled)
        {
            try
            {
                EventDB objEvent = new EventDB(GlobalSettings.getInstance().Dsn);
                List<string> events = new List<string>() { };
                // Names are collected first and the reader closed before any event is changed, so
                // no update runs while the reader is open.
                using (IDataReader dr = objEvent.GetAll()) {
                    while (dr.Read()) {
                        // Rows with a null name are skipped.
                        if (dr["e_eventName"] != DBNull.Value)
                            events.Add(dr["e_eventName"].ToString());
                    }
                }
                // Each event is disabled or enabled by name through the scheduler, one call per
                // event.
                foreach (string eventName in events) {
                    Common.getScheduler( GlobalSettings.getInstance() ).SetEventDisabled(eventName, disabled);
                }

            }
            catch (System.IO.IOException e)
            {
                ErrorLog.getInstance().logError("Exception while doing Disable All Events  : Message " + e.Message);
            }
            catch (System.Runtime.InteropServices.ExternalException e)
            {
                ErrorLog.getInstance().logError("Exception while doing Disable All Events : Message " + e.Message);
            }
        }

        /// <summary>
        /// Get Usage Status Event.
        /// </summary>
        /// <param name="eventID"></param>
        /// <returns></returns>
        public List<UsageStatusEvent> GetUsageStatusEvent(string eventID, string dsn)
        {
            UsageStatusEventsDB usageStatusEventsDB = new UsageStatusEventsDB(dsn);
            List<UsageStatusEvent> statusEvents = new List<UsageStatusEvent>();
            try
            {
                using (IDataReader dr = usageStatusEventsDB.GetUsageEventStatus(eventID))
                {
                    while (dr.Read())
                    {
                        UsageStatusEvent events = new UsageStatusEvent();
                        events.ID = Common.getDBInt32(dr, "ID");
                        // Each EventID must parse as a Guid; a malformed value throws
                        // FormatException, which is not caught here.
                        events.EventID = new System.Guid(Common.getDBString(dr, "EventID"));
                        events.EventName = Common.getDBString(dr, "EventName");
                        events.Status = Common.getDBString(dr, "Status");
                        events.EventDate = Common.getDBDateTime(dr, "EventDate");
                        statusEvents.Add(events);
                    }
                }
            }
            catch (System.IO.IOException e)
            {
                ErrorLog.getInstance().logError("Add Usage Status Event Failed due to IOException : Message " + e.Message);
            }
            catch (System.Runtime.InteropServices.ExternalException e)
            {
                ErrorLog.getInstance().logError("Add Usage Status Event Failed due to Database Operations" + e.Message);
            }
            return statusEvents;
        }

        /// <summary>
        /// Get Usage Status Event.
        /// </summary>
        /// <returns></returns>
        public List<UsageStatusEvent> GetUsageStatusEvent(string dsn)
        {
            UsageStatusEventsDB usageStatusEventsDB = new UsageStatusEventsDB(dsn);
            List<UsageStatusEvent> statusEvents = new List<UsageStatusEvent>();
            try
            {
                using (IDataReader dr = usageStatusEventsDB.GetUsageEventStatus())
                {
                    while (dr.Read())
                    {
                        UsageStatusEvent events = new UsageStatusEvent();
                        events.ID = Common.getDBInt32(dr, "ID");
                        events.EventID = new System.Guid(Common.getDBString(dr, "EventID"));
                        events.EventName = Common.getDBString(dr, "EventName");
                        events.Status = Common.getDBString(dr, "Status");
                        events.EventDate = Common.getDBDateTime(dr, "EventDate");
                        statusEvents.Add(events);
                    }
                }
            }
            catch (System.IO.IOException e)
            {
                ErrorLog.getInstance().logError("Add Usage Status Event Failed due to IOException : Message " + e.Message);
            }
            catch (System.Runtime.InteropServices.ExternalException e)
            {
                ErrorLog.getInstance().logError("Add Usage Status Event Failed due to Database Operations" + e.Message);
            }
            return statusEvents;
        }
    }
}
