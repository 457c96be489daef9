using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Logging;
using System.Data.SqlClient;
using Obrefen.CWW.Discovery;
using System.Security.Principal;
using Obrefen.CWW.CWWLib.Entities;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;

namespace Obrefen.CWW.CWWLib.Services
{
    /// <summary>
    /// Service-Layer Class for Printer Group Settings
    /// </summary>
    public class PrinterGroupSettingsService : Base
    {
        public PrinterGroupSettingsService()
        {
        }

        public PrinterGroupSettingsService(IGlobalSettings globalSettings)
            : base(globalSettings)
        {
        }

        /// <summary>
        /// Retrieves a the Device Configuration Desired State settings for a printer group.
        /// </summary>
        public PrinterGroupSettings GetByPrinterGroupID(int printerGroupID)
        {
            PrinterGroupSettings printerGroupSettings = new PrinterGroupSettings();

            // false keeps the inherited ScheduleType on the result, so callers see whether the
            // group uses its own, the parent's or the default schedule.
            printerGroupSettings.PrinterExtendedDataSchedule = GetPrinterGroupSchedule(printerGroupID, "PrinterExtendedData-", false);  // get printer group extended data schedule setting
            SnmpSettingsTimeoutRetriesService snmpSettingsTimeoutRetriesService = new SnmpSettingsTimeoutRetriesService();
            printerGroupSettings.SnmpSettingsTimeoutRetries = snmpSettingsTimeoutRetriesService.GetByPrinterGroupID(printerGroupID);

            return printerGroupSettings;
        }

        /// <summary>
        /// Return a collection of change entries for this printer group.
        /// </summary>
        public List<LogEntryDetailChange> GetChangeDetails(PrinterGroupSettings oldValues, PrinterGroupSettings newValues, bool includeSource, Dictionary<string, List<LogEntryDetailChange>> logEntries)
        {
            // oldValues may be null, which LogAdd uses to describe a newly added group; newValues
            // is always required.
            if (newValues == null)
            {
                throw new ArgumentNullException("newValues", "Cannot be null - not supported.");
            }
            #region Compare values and create log entry
            List<LogEntryDetailChange> logEntryDetailChanges = new List<LogEntryDetailChange>();
            // SNMP Settings.
            SnmpSettingsTimeoutRetriesService snmpSettingsTimeoutRetriesService = new SnmpSettingsTimeoutRetriesService();
            SnmpSettingsTimeoutRetries oldSnmpSettingsTimeoutRetries = null;
            if (oldValues != null)
            {
                oldSnmpSettingsTimeoutRetries = oldValues.SnmpSettingsTimeoutRetries;
            }
            // A null old value lets the SNMP service report every new value as an addition.
            logEntryDetailChanges.AddRange(snmpSettingsTimeoutRetriesService.GetChangeDetails("SDE_COMMUNICATION_SETTINGS", oldSnmpSettingsTimeoutRetries, newValues.SnmpSettingsTimeoutRetries, true));

            // Status Setting
            if (logEntries != null) logEntryDetailChanges.AddRange(logEntries["-GroupStatus"]);

            // Schedule settings for Printers
            Schedule oldSchedule = null;
            if (oldValues != null)
            {
                oldSchedule = oldValues.PrinterExtendedDataSchedule;
            }
            ScheduleService scheduleService = new ScheduleService();
            // The order entries are added here (SNMP, status, schedule, then the extra sections)
            // is the order they appear in the activity log.
            logEntryDetailChanges.AddRange(scheduleService.GetChangeDetails("SDE_EXTENDED_DATA_RETRIEVAL", oldSchedule, newValues.PrinterExtendedDataSchedule, false));

            if (logEntries != null)
            {
                // All four keys must be present whenever logEntries is not null; a missing key
                // throws KeyNotFoundException.
                logEntryDetailChanges.AddRange(logEntries["PrinterExtendedSecurityData-"]);

                logEntryDetailChanges.AddRange(logEntries["PrinterAuditlogRetrievalData-"]);

                logEntryDetailChanges.AddRange(logEntries["-GroupStatistics"]);
                logEntryDetailChanges.AddRange(logEntries["LSync"]);
            }
            #endregion Compare values and create log entry
            return logEntryDetailChanges;
        }

        /// <summary>
        /// Retrieves the root schedule for the printer group .
        /// </summary>
        /// <returns>root schedule for the printer group with the specified ID.</returns>
        public Schedule GetPrinterExtendedDataRootScheduleByPrinterGroupID(int printerGroupID)
        {
            Schedule schedule = new Schedule();
            // true lets the ScheduleType of the schedule actually found stand, so the result
            // describes where the inherited schedule really comes from.
            schedule = GetPrinterGroupSchedule(printerGroupID, "PrinterExtendedData-", true);
            return schedule;
        }

        /// <summary>
        /// Log a new entry.
        /// </summary>
        public void LogAdd(int printerGroupID, LogEntrySources source, string username, string sourceIPAddress, string description, PrinterGroupSettings printerGroupSettings, Dictionary<string, List<LogEntryDetailChange>> logEntries)
        {
            if (printerGroupSettings == null)
            {
                throw new ArgumentNullException("printerGroupSettings", "Cannot be null - not supported.");
            }

            // Every setting is logged as new by passing null as the old values.
            LogAnActivity.LogPrinterGroupConfigurationAdd(Common.getGroupName(LangObject, LangID, printerGroupID, true, GS), source, username, sourceIPAddress, description, GetChangeDetails(null, printerGroupSettings, true, logEntries));

        }

        /// <summary>
        /// Log any changes.
        /// </summary>
        public void LogChanges(int printerGroupID, LogEntrySources source, string username, PrinterGroupSettings oldValues, PrinterGroupSettings newValues, string sourceIPAddress, string description, Dictionary<string, List<LogEntryDetailChange>> logEntries)
        {
            if (newValues == null)
            {
                throw new ArgumentNullException("newValues", "Cannot be null - not supported.");
            }
            #region Compare values and create log entry
            List<LogEntryDetailChange> logEntryDetailChanges = GetChangeDetails(oldValues, newValues, true, logEntries);

            // A save that changed nothing writes no activity entry.
            if (logEntryDetailChanges.Count > 0) // Log the entry only if there's something to log.
            {
                LogAnActivity.LogPrinterGroupConfigurationChanges(Common.getGroupName(LangObject, LangID, printerGroupID, true, GS), source, username, sourceIPAddress, description, logEntryDetailChanges);
            }
            #endregion Compare values and create log entry
        }

        /// <summary>
        /// Persist the printer group device configuration desired state settings.
        /// </summary>
        public void Save(int printerGroupID, PrinterGroupSettings printerGroupSettings)
        {
            if (printerGroupSettings == null)
            {
                throw new ArgumentNullException("printerGroupSettings", "Cannot be null.");
            }

            // Printer Extended Data Event.
            SavePrinterGroupSchedule(printerGroupID, "PrinterExtendedData-", printerGroupSettings.PrinterExtendedDataSchedule);
            SnmpSettingsTimeoutRetriesService snmpSettingsTimeoutRetriesService = new SnmpSettingsTimeoutRetriesService();
            snmpSettingsTimeoutRetriesService.SaveByPrinterGroupID(printerGroupID, printerGroupSettings.SnmpSettingsTimeoutRetries);
        }

        /// <summary>
        /// Get the schedule for the printer group. Uses a recursive function to find out first instance of a user selection.
        /// </summary>
        private Obrefen.CWW.CWWLib.Entities.Schedule GetPrinterGroupSchedule(int printerGroupID, string eventName, bool getRootSchedule)
        {
            Obrefen.CWW.CWWLib.Entities.Schedule schedule = new Obrefen.CWW.CWWLib.Entities.Schedule();
            GroupDB groupDB = new GroupDB(Dsn);
            ScheduleService scheduleService = new ScheduleService();

            // The stored selection for the group decides where the schedule comes from.
            schedule.ScheduleType = ScheduleService.GetScheduleType((enumUserSelection)groupDB.GetExtendedDataSelection(printerGroupID));

            switch (schedule.ScheduleType)
            {
                case ScheduleTypes.GroupDefault:
                    // The group default is the global schedule, the same one used for network
                    // usage settings.
                    schedule = scheduleService.GetByEventName("PrinterExtendedData");

                    if (!getRootSchedule)
                    {
                        schedule.ScheduleType = ScheduleTypes.GroupDefault;
                    }
                    break;

                case ScheduleTypes.UseParent:
                    // Walks up the parent chain until a group with its own or the default
                    // selection is found; the walk only stops when such a group is reached.
                    schedule = GetPrinterGroupSchedule(groupDB.getParentGroupIDbyGroupID(printerGroupID), eventName, getRootSchedule);
                    if (!getRootSchedule)
                    {
                        // Only the type is overwritten; the timing values stay those of the
                        // ancestor that was found.
                        schedule.ScheduleType = ScheduleTypes.UseParent;
                    }
                    break;

                case ScheduleTypes.GroupSpecific:
                case ScheduleTypes.Individual:
                // Unknown selections fall back to the group's own schedule, stored under the event
                // name plus the group ID, for example "PrinterExtendedData-12".
                default:
                    schedule = scheduleService.GetByEventName(eventName + printerGroupID.ToString());

                    break;
            }

            return schedule;
        }

        /// <summary>
        /// Save the printer group schedule for the specified printer group.
        /// </summary>
        private void SavePrinterGroupSchedule(int printerGroupID, string eventName, Obrefen.CWW.CWWLib.Entities.Schedule schedule)
        {
            GroupDB groupDB = new GroupDB(Dsn);
            ScheduleService scheduleService = new ScheduleService();

            // The event name is combined with the group ID the same way GetPrinterGroupSchedule
            // reads it, so the two must stay in step.
            scheduleService.SaveByEventName(eventName + printerGroupID.ToString(), EventType.PrinterExtendedDataGroup, schedule);
            // The selection is saved after the schedule, so a failure while saving the schedule
            // leaves the previous selection in place.
            groupDB.SaveExtendedDataSelection(printerGroupID, (int)ScheduleService.GetUserSelection(schedule.ScheduleType));
        }
    }
}
