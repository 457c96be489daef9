using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.Services
{
    /// <summary>
    /// Resolves SNMP timeout and retries for a group from its own row, its parent, or the discovery
    /// system default.
    /// </summary>
    public class SnmpSettingsTimeoutRetriesService : Base
    {
        public SnmpSettingsTimeoutRetriesService()
            : base() { }

        public SnmpSettingsTimeoutRetriesService(IGlobalSettings globalSettings)
            : base(globalSettings) { }

        public SnmpSettingsTimeoutRetries GetByPrinterGroupID(int printerGroupID)
        {
            SnmpSettingsTimeoutRetries snmpSettingsTimeoutRetries = new SnmpSettingsTimeoutRetries();

            GroupDB dbGroup = new GroupDB(Dsn);

            // -1 marks "no parent read"; if the group row is missing, Source stays at the entity
            // default and the switch below decides.
            int parentPrinterGroupID = -1;

            using (System.Data.IDataReader dataReader = dbGroup.getGroupByGroupID(printerGroupID))
            {
                if (dataReader.Read())
                {
                    snmpSettingsTimeoutRetries.Retries = getDBInt32(dataReader, "g_commRetries", -1);
                    snmpSettingsTimeoutRetries.Source = GetSnmpSettingsTimeoutRetriesSource((enumUserSelection)getDBInt32(dataReader, "g_commSelection", 1));
                    snmpSettingsTimeoutRetries.Timeout = getDBInt32(dataReader, "g_commTimeout", -1);

                    parentPrinterGroupID = getDBInt32(dataReader, "g_parentGroupID", -1);
                }
            }

            switch (snmpSettingsTimeoutRetries.Source)
            {
                case SnmpSettingsTimeoutRetriesSources.UseParent:
                    // This recursion follows the parent chain until it reaches a group that is
                    // UserEntered or uses the system default. A parent chain that loops back on
                    // itself would not end. The Source is then reset so the caller sees UseParent
                    // and not the ancestor's source.
                    snmpSettingsTimeoutRetries = GetByPrinterGroupID(parentPrinterGroupID);
                    snmpSettingsTimeoutRetries.Source = SnmpSettingsTimeoutRetriesSources.UseParent;
                    break;
                case SnmpSettingsTimeoutRetriesSources.UserEntered:
                    break;
                case SnmpSettingsTimeoutRetriesSources.UseSystemDefault:
                default:
                    snmpSettingsTimeoutRetries = GetBySystemDefault();
                    break;
            }

            return snmpSettingsTimeoutRetries;
        }

        public SnmpSettingsTimeoutRetries GetBySystemDefault()
        {
            SnmpSettingsTimeoutRetries snmpSettingsTimeoutRetries = new SnmpSettingsTimeoutRetries();

            Discovery.IDiscovery iDiscovery = Discovery.CxrxDiscovery.GetCxrxDiscovery(false);

            int defaultRetryTime;
            int defaultNumRetries;

            iDiscovery.GetSystemDefaultTimeOutRetry(out defaultRetryTime, out defaultNumRetries);

            snmpSettingsTimeoutRetries.Retries = defaultNumRetries;
            snmpSettingsTimeoutRetries.Source = SnmpSettingsTimeoutRetriesSources.UseSystemDefault;
            snmpSettingsTimeoutRetries.Timeout = defaultRetryTime;

            return snmpSettingsTimeoutRetries;
        }

        public List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange> GetChangeDetails(string propertyNameLocalizationEnum, SnmpSettingsTimeoutRetries oldValues, SnmpSettingsTimeoutRetries newValues, bool includeSource)
        {

            if (newValues == null)
                throw new ArgumentNullException("newValues", "Cannot be null - not supported.");

            List<Logging.LogEntryDetailChange> logEntryDetailChanges = new List<Logging.LogEntryDetailChange>();
            
            string oldChange = "";
            string newChange = "";

            if (includeSource)
            {
                oldChange = "";
                newChange = GetSnmpSettingsTimeoutRetriesSourceLocalizationEnum(newValues.Source);
                if (oldValues != null)
                {
                    oldChange = GetSnmpSettingsTimeoutRetriesSourceLocalizationEnum(oldValues.Source);
                }

                if (oldValues == null || oldValues.Source != newValues.Source)
                {
                    logEntryDetailChanges.Add(
                        Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                            propertyNameLocalizationEnum,
                            oldChange,
                            newChange));
                }
            }

            string oldFormatStringLocalizationEnum = "";
            string newFormatStringLocalizationEnum = "";
            List<string> oldValueStrings = new List<string>();
            List<string> newValueStrings = new List<string>();
            if (oldValues != null)
            {
                // A negative timeout or retry count means unset, so it is logged as an empty
                // value.
                if (oldValues.Timeout >= 0)
                {
                    oldFormatStringLocalizationEnum = "SDE_FMTSTR_SECONDS";
                    oldValueStrings.Add(oldValues.Timeout.ToString());
                }
            }

            if (newValues.Timeout >= 0)
            {
                newFormatStringLocalizationEnum = "SDE_FMTSTR_SECONDS";
                newValueStrings.Add(newValues.Timeout.ToString());
            }

            // A change in source also logs the timeout and retries, even when the numbers stay the
            // same.
            if (oldValues == null || oldValues.Timeout != newValues.Timeout || oldValues.Source != newValues.Source)
            {
                logEntryDetailChanges.Add(
                    Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringFormattedValues(
                        propertyNameLocalizationEnum,
                        "SDE_TIMEOUT",
                        oldFormatStringLocalizationEnum,
                        oldValueStrings,
                        newFormatStringLocalizationEnum,
                        newValueStrings));
            }
            oldChange = "";
            newChange = "";

            if (oldValues != null)
            {
                if (oldValues.Retries >= 0)
                {
                    oldChange = oldValues.Retries.ToString();
                }
            }
            if (newValues.Retries >= 0)
            {
                newChange = newValues.Retries.ToString();
            }

            if (oldValues == null || oldValues.Retries != newValues.Retries || oldValues.Source != newValues.Source)
            {
                logEntryDetailChanges.Add(
                    Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLiteralValues(
                        propertyNameLocalizationEnum,
                        "SDE_RETRIES",
                        oldChange,
                        newChange));
            }
            return logEntryDetailChanges;
        }

        /// <summary>
        /// For UseParent and the system default, the resolved values overwrite the caller's object
        /// before the row is saved. Only UserEntered stores the given numbers as they are.
        /// </summary>
        public void SaveByPrinterGroupID(int printerGroupID, Entities.SnmpSettingsTimeoutRetries snmpSettingsTimeoutRetries)
        {
            if (snmpSettingsTimeoutRetries == null)
                throw new ArgumentNullException("snmpSettingsTimeoutRetries", "Cannot be null.");

            GroupDB dbGroup = new GroupDB(Dsn);

            PrinterGroupSettingsService printerGroupSettingsService = new PrinterGroupSettingsService(GS);

            switch (snmpSettingsTimeoutRetries.Source)
            {
                case SnmpSettingsTimeoutRetriesSources.UseParent:
                    PrinterGroupSettings printerGroupSettingsParent = printerGroupSettingsService.GetByPrinterGroupID(dbGroup.getParentGroupIDbyGroupID(printerGroupID));
                    snmpSettingsTimeoutRetries.Timeout = printerGroupSettingsParent.SnmpSettingsTimeoutRetries.Timeout;
                    snmpSettingsTimeoutRetries.Retries = printerGroupSettingsParent.SnmpSettingsTimeoutRetries.Retries;
                    
                    break;
                case SnmpSettingsTimeoutRetriesSources.UserEntered:
                    break;
                case SnmpSettingsTimeoutRetriesSources.UseSystemDefault:
                default:
                    SnmpSettingsTimeoutRetriesService snmpSettingsTimeoutRetriesService = new SnmpSettingsTimeoutRetriesService();
                    SnmpSettingsTimeoutRetries snmpSettingsTimeoutRetriesSystemDefault = snmpSettingsTimeoutRetriesService.GetBySystemDefault();
                    snmpSettingsTimeoutRetries.Timeout = snmpSettingsTimeoutRetriesSystemDefault.Timeout;
                    snmpSettingsTimeoutRetries.Retries = snmpSettingsTimeoutRetriesSystemDefault.Retries;
                    break;
            }

            dbGroup.updateGroupCommSettings(
                printerGroupID,
                snmpSettingsTimeoutRetries.Timeout,
                snmpSettingsTimeoutRetries.Retries,
                (int)GetUserSelection(snmpSettingsTimeoutRetries.Source));
        }

        public void SaveBySystemDefault(Entities.SnmpSettingsTimeoutRetries snmpSettingsTimeoutRetries)
        {
            if (snmpSettingsTimeoutRetries == null)
                throw new ArgumentNullException("snmpSettingsTimeoutRetries", "Cannot be null.");

            Discovery.IDiscovery iDiscovery = Discovery.CxrxDiscovery.GetCxrxDiscovery(false);

            iDiscovery.SetSystemDefaultTimeOutRetry(snmpSettingsTimeoutRetries.Timeout, snmpSettingsTimeoutRetries.Retries);
        }

        public static SnmpSettingsTimeoutRetriesSources GetSnmpSettingsTimeoutRetriesSource(enumUserSelection userSelection)
        {
            switch (userSelection)
            {
                case enumUserSelection.UseParent:
                    return SnmpSettingsTimeoutRetriesSources.UseParent;
                case enumUserSelection.UserEntered:
                    return SnmpSettingsTimeoutRetriesSources.UserEntered;
                default:
                    return SnmpSettingsTimeoutRetriesSources.UseSystemDefault;
            }
        }

        public static enumUserSelection GetUserSelection(SnmpSettingsTimeoutRetriesSources snmpSettingsTimeoutRetriesSource)
        {
            switch (snmpSettingsTimeoutRetriesSource)
            {
                case SnmpSettingsTimeoutRetriesSources.UseParent:
                    return enumUserSelection.UseParent;
                case SnmpSettingsTimeoutRetriesSources.UserEntered:
                    return enumUserSelection.UserEntered;
                case SnmpSettingsTimeoutRetriesSources.UseSystemDefault:
                default:
                    return enumUserSelection.UseSysDefault;
            }
        }

        private string GetSnmpSettingsTimeoutRetriesSourceLocalizationEnum(SnmpSettingsTimeoutRetriesSources snmpSettingsTimeoutRetriesSource)
        {
            switch (snmpSettingsTimeoutRetriesSource)
            {
                case SnmpSettingsTimeoutRetriesSources.UseParent:
                    return "SDE_USE_PARENTS_SETTING";
                case SnmpSettingsTimeoutRetriesSources.UserEntered:
                    return "SDE_SPECIFY";
                case SnmpSettingsTimeoutRetriesSources.UseSystemDefault:
                default:
                    return "SDE_USE_SYSTEM_DEFAULT";
            }
        }
    }
}
