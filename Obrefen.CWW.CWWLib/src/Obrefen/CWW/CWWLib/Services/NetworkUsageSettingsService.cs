using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;

namespace Obrefen.CWW.CWWLib.Services
{
    /// <summary>
    /// Service class for network usage settings
    /// </summary>
    public class NetworkUsageSettingsService : Base
    {
        public NetworkUsageSettingsService()
        {
        }

        public NetworkUsageSettingsService(IGlobalSettings globalSettings)
            : base(globalSettings)
        {
        }

        /// <summary>
        /// Retrieves the network usage settings.
        /// </summary>
        public NetworkUsageSettings Get()
        {
            NetworkUsageSettings networkUsageSettings = new NetworkUsageSettings();

            ScheduleService scheduleService = new ScheduleService();
            // Each setting is bound to a fixed event name; Save writes back under the same names,
            // so these strings must match in both methods.
            networkUsageSettings.PrinterExtendedDataSchedule = scheduleService.GetByEventName("PrinterExtendedData");
            networkUsageSettings.PrinterPowerUsageSchedule = scheduleService.GetByEventName("PowerUsage-3");
            networkUsageSettings.PlugInDataRetrieval = scheduleService.GetByEventName("PluginDataRetrieval");

            SnmpSettingsTimeoutRetriesService snmpSettingsTimeoutRetriesService = new SnmpSettingsTimeoutRetriesService();
            // SNMP timeout and retry values come from the system-wide default, not from any
            // printer group.
            networkUsageSettings.SnmpSettingsTimeoutRetries = snmpSettingsTimeoutRetriesService.GetBySystemDefault();

            // let's use the global settings to get idea what the values are, gs.trafficSwitches - store several settings, one int, using bitwise operation to see each bit
            //gs.trafficSwitches.Bit0 = statusRetrieval
            int iTrafficSwitches = GS.gs_trafficSwitches;
            // Bit 0 of the traffic switches holds status retrieval; for example a value of 5
            // (binary 101) has bit 0 set, so StatusRetrieval is true, while 4 gives false.
            if ((iTrafficSwitches & 1) > 0) networkUsageSettings.StatusRetrieval = true;
            else networkUsageSettings.StatusRetrieval = false;

            networkUsageSettings.DNSLookUp = GS.gs_useDNS;

            
            return networkUsageSettings;

        }
        /// <summary>
        /// Log changes between two NetworkUsageSettings objects
        /// </summary>
        public void LogChanges(LogEntrySources source, string username, NetworkUsageSettings oldValues, NetworkUsageSettings newValues, string SourceIPAddress, string Description, short EventID)
        {
            if (oldValues == null)
            {
                throw new ArgumentNullException("oldValues", "Cannot be null - ChangeAdd operations are not supported.");
            }
            else if (newValues == null)
            {
                throw new ArgumentNullException("newValues", "Cannot be null - not supported.");
            }
            #region Compare values and create log entry
            List<LogEntryDetailChange> logEntryDetailChanges = new List<LogEntryDetailChange>();

            ScheduleService scheduleService = new ScheduleService();

            // Equals is called on the old schedule, so a null PrinterExtendedDataSchedule in
            // oldValues throws here.
            if (!oldValues.PrinterExtendedDataSchedule.Equals((newValues.PrinterExtendedDataSchedule)))
            {
                logEntryDetailChanges.AddRange(scheduleService.GetChangeDetails("SDE_EXTENDED_DATA_RETRIEVAL", oldValues.PrinterExtendedDataSchedule, newValues.PrinterExtendedDataSchedule, false));
            }

            if (!oldValues.StatusRetrieval.Equals(newValues.StatusRetrieval))
            {
                // The boolean's ToString output, "True" or "False", is used as the localization
                // key for the old and new value.
                LogEntryDetailChange logEntryDetailChange = LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_STATUS_RETRIEVAL", oldValues.StatusRetrieval.ToString(), newValues.StatusRetrieval.ToString());
                logEntryDetailChanges.Add(logEntryDetailChange);
            }

            if (!oldValues.DNSLookUp.Equals(newValues.DNSLookUp))
            {
                LogEntryDetailChange logEntryDetailChange = LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_LOOKUP_DNS_NAMES", oldValues.DNSLookUp.ToString(), newValues.DNSLookUp.ToString());
                logEntryDetailChanges.Add(logEntryDetailChange);
            }

            SnmpSettingsTimeoutRetriesService snmpSettingsTimeoutRetriesService = new SnmpSettingsTimeoutRetriesService();

            // The SNMP comparison is delegated and always called; it is expected to return no
            // entries when nothing differs, so the count check below still works.
            logEntryDetailChanges.AddRange(snmpSettingsTimeoutRetriesService.GetChangeDetails("SDE_COMMUNICATION_SETTINGS", oldValues.SnmpSettingsTimeoutRetries, newValues.SnmpSettingsTimeoutRetries, false));

            // A save that changed nothing writes no activity entry.
            if (logEntryDetailChanges.Count > 0) // Log the entry only if there's something to log.
            {
                LogAnActivity.LogNetworkUsageConfigurationChanges(source, username, logEntryDetailChanges, SourceIPAddress, Description, EventID);
            }
            #endregion Compare values and create log entry
        }

        /// <summary>
        /// Persist the discovery network usage settings.
        /// </summary>
        public void Save(NetworkUsageSettings networkUsageSettings)
        {
            if (networkUsageSettings == null)
            {
                throw new ArgumentNullException("networkUsageSettings", "Cannot be null.");
            }

            ScheduleService scheduleService = new ScheduleService();
            scheduleService.SaveByEventName("PrinterExtendedData", networkUsageSettings.PrinterExtendedDataSchedule);

            // Power usage and plug-in schedules are saved here but not compared in LogChanges, so
            // changes to them are never logged.
            scheduleService.SaveByEventName("PowerUsage-3", networkUsageSettings.PrinterPowerUsageSchedule);
            scheduleService.SaveByEventName("PluginDataRetrieval", networkUsageSettings.PlugInDataRetrieval);

            SnmpSettingsTimeoutRetriesService snmpSettingsTimeoutRetriesService = new SnmpSettingsTimeoutRetriesService();
            // Status retrieval and DNS lookup are read from global settings in Get but not written
            // here, so they are not persisted by this method.
            snmpSettingsTimeoutRetriesService.SaveBySystemDefault(networkUsageSettings.SnmpSettingsTimeoutRetries);
        }
    }
}
