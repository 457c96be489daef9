using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.Services
{
    /// <summary>
    /// Reads and writes a printer group's polling depth and its "&lt;groupID&gt;-GroupStatus"
    /// scheduler entry, and builds audit-log entries for changes to them.
    /// </summary>
    public class PrinterStatusRetrievalSettingsService : Base
    {
        public PrinterStatusRetrievalSettingsService()
            : base() { }

        public PrinterStatusRetrievalSettingsService(GlobalSettings globalSettings)
            : base(globalSettings) { }

        public PrinterStatusRetrievalSettings GetByPrinterGroupID(int printerGroupID)
        {
            PrinterStatusRetrievalSettings printerStatusRetrievalSettings = new PrinterStatusRetrievalSettings();

            GroupDB dbGroup = new GroupDB(Dsn);
            using (System.Data.IDataReader dataReader = dbGroup.getGroupByGroupID(printerGroupID))
            {
                if (dataReader.Read())
                {
                    printerStatusRetrievalSettings.Schedule.ScheduleType = ScheduleService.GetScheduleType((enumUserSelection)getDBInt32(dataReader, "g_pollingSelection"));
                    printerStatusRetrievalSettings.PrinterStatusRetrievalType = GetPrinterStatusRetrievalType((enumPollingRetrievalType)getDBInt32(dataReader, "g_pollingSettings"));
                }
                else
                {
                    printerStatusRetrievalSettings.Schedule.ScheduleType = ScheduleTypes.UseSystemDefault;
                    printerStatusRetrievalSettings.PrinterStatusRetrievalType = PrinterStatusRetrievalTypes.None;
                }
            }

            ScheduleService scheduleService = new ScheduleService();
            // This replaces the whole Schedule object; a UseParent or UseSystemDefault type read
            // from the group row above is kept, otherwise the type is Never or UserEntered,
            // depending only on the scheduler's interval.
            ScheduleTypes storedScheduleType = printerStatusRetrievalSettings.Schedule.ScheduleType;
            printerStatusRetrievalSettings.Schedule = scheduleService.GetByEventName(printerGroupID + "-GroupStatus");
            if ((storedScheduleType == ScheduleTypes.UseParent) || (storedScheduleType == ScheduleTypes.UseSystemDefault))
                printerStatusRetrievalSettings.Schedule.ScheduleType = storedScheduleType;

            // Group 15 with a Never interval gets an interval value of 15; the interval type stays
            // Never.
            if ((printerStatusRetrievalSettings.Schedule.IntervalType == ScheduleIntervalTypes.Never) && (printerGroupID == 15))
                printerStatusRetrievalSettings.Schedule.IntervalValue = 15;

            return printerStatusRetrievalSettings;
        }

        /// <summary>
        /// oldValues is dereferenced without a null check, so callers must pass both; only
        /// newValues is validated.
        /// </summary>
        public List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange> GetChangeDetails(string propertyNameLocalizationEnum, PrinterStatusRetrievalSettings oldValues, PrinterStatusRetrievalSettings newValues, bool includePrinterStatusRetrievalType)
        {
            if (newValues == null)
                throw new ArgumentNullException("newValues", "Cannot be null - not supported.");

            List<Logging.LogEntryDetailChange> logEntryDetailChanges = new List<Logging.LogEntryDetailChange>();
            ScheduleService scheduleService = new ScheduleService();

            if (!oldValues.Schedule.Equals(newValues.Schedule))
            {
                logEntryDetailChanges.AddRange(scheduleService.GetChangeDetails(
                    propertyNameLocalizationEnum,
                    oldValues.Schedule,
                    newValues.Schedule,
                    false)); // Only pick up the changes for this schedule's settings and ignore next run because it will always be different.
            }

            if (includePrinterStatusRetrievalType)
            {
                // A retrieval-type change is logged only while the new schedule is not Never,
                // because the depth has no effect when polling is off.
                if(newValues.Schedule.ScheduleType != ScheduleTypes.Never)
                {
                    if (oldValues.PrinterStatusRetrievalType != newValues.PrinterStatusRetrievalType)
                    {
                        logEntryDetailChanges.Add(
                            Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                                propertyNameLocalizationEnum,
                                "SDE_DETAILS",
                                GetPrinterStatusRetrievalTypeLocalizationEnum(oldValues.PrinterStatusRetrievalType),
                                GetPrinterStatusRetrievalTypeLocalizationEnum(newValues.PrinterStatusRetrievalType)));
                    }
                }
            }

            return logEntryDetailChanges;
        }

        /// <summary>
        /// Writes the polling flags and user selection to the group row first, then saves the
        /// schedule, creating the scheduler event if it does not exist.
        /// </summary>
        public void SaveByPrinterGroupID(int printerGroupID, Entities.PrinterStatusRetrievalSettings printerStatusRetrievalSettings)
        {
            if (printerStatusRetrievalSettings == null)
                throw new ArgumentNullException("printerStatusRetrievalSettings", "Cannot be null.");

            GroupDB dbGroup = new GroupDB(Dsn);

            enumPollingRetrievalType pollingRetrievalType = default(enumPollingRetrievalType);
            // With UseParent, the parent's stored polling flags become the base, so the Full bits
            // below are ORed onto the parent's value and not onto zero.
            if(printerStatusRetrievalSettings.Schedule.ScheduleType == ScheduleTypes.UseParent)
            {
                int parentGroupID = dbGroup.getParentGroupIDbyGroupID(printerGroupID);
                pollingRetrievalType = (enumPollingRetrievalType)dbGroup.getPollingOrHistorySettingsByGroupID(parentGroupID, true);
            }
            
            // Full adds InputTray to the flags, which GetPollingRetrievalType does not. Basic and
            // None add nothing, so they keep either zero or the parent's flags.
            if (printerStatusRetrievalSettings.PrinterStatusRetrievalType == PrinterStatusRetrievalTypes.Full)
            {
                pollingRetrievalType |= enumPollingRetrievalType.AlertTable;
                pollingRetrievalType |= enumPollingRetrievalType.DetailedVolumeAndUsage;
                pollingRetrievalType |= enumPollingRetrievalType.InputTray;
                pollingRetrievalType |= enumPollingRetrievalType.LocalizationInfo;
                pollingRetrievalType |= enumPollingRetrievalType.MarkerSupply;
            }

            dbGroup.updateGroupPolling(
                printerGroupID, 
                (int)pollingRetrievalType, 
                (int)(ScheduleService.GetUserSelection(printerStatusRetrievalSettings.Schedule.ScheduleType)));

            ScheduleService scheduleService = new ScheduleService();
            scheduleService.SaveByEventName(printerGroupID + "-GroupStatus", EventType.GroupStatus, printerStatusRetrievalSettings.Schedule);
        }
        
        /// <summary>
        /// Maps the retrieval type to its polling flags. Basic and None both give no flags, so the
        /// two cannot be told apart once stored.
        /// </summary>
        public static enumPollingRetrievalType GetPollingRetrievalType(PrinterStatusRetrievalTypes printerStatusRetrievalType)
        {
            switch (printerStatusRetrievalType)
            {
                case PrinterStatusRetrievalTypes.Basic:
                    return default(enumPollingRetrievalType);
                case PrinterStatusRetrievalTypes.Full:
                    return enumPollingRetrievalType.DetailedVolumeAndUsage
                        | enumPollingRetrievalType.AlertTable
                        | enumPollingRetrievalType.MarkerSupply
                        | enumPollingRetrievalType.LocalizationInfo;
                case PrinterStatusRetrievalTypes.None:
                default:
                    return default(enumPollingRetrievalType);
            }
        }

        public static PrinterStatusRetrievalTypes GetPrinterStatusRetrievalType(enumPollingRetrievalType pollingRetrievalType)
        {
            // A stored value counts as Full if either of these two bits is set; any other
            // combination, including zero, reads back as Basic and never as None.
            if (((long)pollingRetrievalType & 0x400L) > 0 || ((long)pollingRetrievalType & 0x10L) > 0)
            {
                return PrinterStatusRetrievalTypes.Full;
            }
            else
            {
                return PrinterStatusRetrievalTypes.Basic;
            }
        }

        private string GetPrinterStatusRetrievalTypeLocalizationEnum(PrinterStatusRetrievalTypes printerStatusRetrievalType)
        {
            switch (printerStatusRetrievalType)
            {
                case PrinterStatusRetrievalTypes.Basic:
                    return "SDE_BASIC";
                case PrinterStatusRetrievalTypes.Full:
                    return "SDE_FULL";
                case PrinterStatusRetrievalTypes.None:
                default:
                    return "SDE_NONE";
            }
        }
    }
}
