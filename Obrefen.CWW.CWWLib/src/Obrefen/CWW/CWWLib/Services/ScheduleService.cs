using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.Scheduler;

namespace Obrefen.CWW.CWWLib.Services
{
    /// <summary>
    /// Wraps the scheduler service and converts between its interval enums and the entity schedule
    /// types, in both directions.
    /// </summary>
    public class ScheduleService : Base
    {
        public ScheduleService()
            : base() { }

        public ScheduleService(GlobalSettings globalSettings)
            : base(globalSettings) { }

        /// <summary>
        /// A missing scheduler gives Never, an interval value of 1 and the current time as the next
        /// run, with no exception.
        /// </summary>
        public Schedule GetByEventName(string eventName)
        {
            Schedule schedule = new Schedule();

            // On the DSC platform family, the event name is translated before the lookup;
            // SaveByEventName(string, Schedule) does the same, so reads and writes use the same
            // name.
            if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC) 
                eventName = Common.GetDSCScheduleNameFromXDMCWWEventName(eventName);

            BradaVia scheduler = getScheduler();

            IntervalEnum dIntervalEnum = IntervalEnum.Never;
            long dIntervalValue = 1;
            DateTime dNextRunDate = DateTime.Now;

            if (scheduler != null)
            {
                scheduler.GetScheduleForEvent(eventName, ref dIntervalEnum, ref dIntervalValue, ref dNextRunDate);
            }

            schedule.IntervalValue = dIntervalValue;
            schedule.IntervalType = GetScheduleIntervalType(dIntervalEnum);

            // The scheduler stores only an interval, so UseParent and UseSystemDefault cannot come
            // back from here; any interval other than Never reads as UserEntered.
            schedule.ScheduleType = schedule.IntervalType == ScheduleIntervalTypes.Never ? ScheduleTypes.Never : ScheduleTypes.UserEntered;

            schedule.NextScheduledDateTime = dNextRunDate;

            return schedule;
        }

        public List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange> GetChangeDetails(string propertyNameLocalizationEnum, Schedule oldValues, Schedule newValues, bool includeNextScheduledDateTime)
        {
            if (newValues == null)
                throw new ArgumentNullException("newValues", "Cannot be null - not supported.");

            List<Logging.LogEntryDetailChange> logEntryDetailChanges = new List<Logging.LogEntryDetailChange>();
            // A null oldValues counts as a change, so a first save is always logged, with an empty
            // old value.
            if(oldValues == null || oldValues.ScheduleType != newValues.ScheduleType || oldValues.IntervalType != newValues.IntervalType || oldValues.IntervalValue != newValues.IntervalValue)
            {                
                Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange logEntryDetailChange = new Logging.LogEntryDetailChange();
                logEntryDetailChange.NameFormatStringLocalizationEnum = propertyNameLocalizationEnum;
                if (oldValues == null)
                {
                    logEntryDetailChange.OldValues.Add(new LogEntryDetailChangeOldValue(string.Empty, LogEntryFormatStringTypes.Literal)); // Else - old was never saved so empty.
                }
                else
                {
                    LogEntryDetailChangeOldValue logEntryDetailChangeOldValue = new LogEntryDetailChangeOldValue(
                        GetScheduleTypeLocalizationEnum(oldValues.ScheduleType, oldValues.IntervalType),
                        LogEntryFormatStringTypes.LocalizationEnum);

                    logEntryDetailChangeOldValue.ValueParts.Add(new LogEntryDetailChangeOldValuePart(oldValues.IntervalValue.ToString(), LogEntryValueTypes.Literal));

                    logEntryDetailChange.OldValues.Add(logEntryDetailChangeOldValue);
                }

                LogEntryDetailChangeNewValue logEntryDetailChangeNewValue = new LogEntryDetailChangeNewValue(
                        GetScheduleTypeLocalizationEnum(newValues.ScheduleType, newValues.IntervalType),
                        LogEntryFormatStringTypes.LocalizationEnum);

                logEntryDetailChangeNewValue.ValueParts.Add(new LogEntryDetailChangeNewValuePart(newValues.IntervalValue.ToString(), LogEntryValueTypes.Literal));

                logEntryDetailChange.NewValues.Add(logEntryDetailChangeNewValue);

                logEntryDetailChanges.Add(logEntryDetailChange);
            }
           
            if (includeNextScheduledDateTime)
            {
                // The next-run time is compared only for user-entered, non-Never schedules. It is
                // compared as a string to the minute, so differences in seconds are not logged.
                if (newValues.ScheduleType == ScheduleTypes.UserEntered && newValues.IntervalType != ScheduleIntervalTypes.Never)
                {
                    string oldNextScheduledDateTime = "";
                    string newNextScheduledDateTime = "";
                    if (oldValues != null)
                    {
                        oldNextScheduledDateTime = oldValues.NextScheduledDateTime.ToString("yyyy/MM/dd HH:mm");
                    }

                    newNextScheduledDateTime = newValues.NextScheduledDateTime.ToString("yyyy/MM/dd HH:mm");

                    if (oldNextScheduledDateTime != newNextScheduledDateTime)
                    {
                        logEntryDetailChanges.Add(
                            Logging.LogEntryDetailChange.CreateForStringLiteralValues(
                                propertyNameLocalizationEnum,
                                "SDE_NEXT_SCHEDULED_DATETIME2",
                                oldNextScheduledDateTime,
                                newNextScheduledDateTime));
                    }
                }
            }

            return logEntryDetailChanges;
        }

        /// <summary>
        /// This overload does no DSC-free path and never creates the event: if the event is
        /// missing, nothing is saved. It throws if the scheduler is unavailable.
        /// </summary>
        public void SaveByEventName(string eventName, Entities.Schedule schedule)
        {
            if (schedule == null)
                throw new ArgumentNullException("schedule", "Cannot be null.");

            if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC) 
                eventName = Common.GetDSCScheduleNameFromXDMCWWEventName(eventName);

            BradaVia scheduler = getScheduler();
            if (scheduler == null)
                throw new Exception("Obrefen Scheduler Service is not running and could not be started. Start the Obrefen Scheduler Service.");

            IntervalEnum intervalEnum = IntervalEnum.Never;

            // Only Instant and UserEntered carry their own interval; every other schedule type is
            // stored as Never.
            switch (schedule.ScheduleType)
            {
                case ScheduleTypes.Instant:
                case ScheduleTypes.UserEntered:
                    intervalEnum = GetIntervalEnum(schedule.IntervalType);
                    break;
            }

            if (scheduler.EventExists(eventName))
            {
                // A non-positive interval value is sent as 1 without changing the caller's object;
                // for example, 0 or -5 becomes 1.
                scheduler.SetScheduleForEvent(eventName, intervalEnum, schedule.IntervalValue <= 0 ? 1 : schedule.IntervalValue, schedule.NextScheduledDateTime);
            }
        }

        /// <summary>
        /// Unlike the other overload, this one does not translate DSC event names and does not
        /// check for a null scheduler. It changes the caller's schedule, raising an IntervalValue
        /// of 0 or less to 1.
        /// </summary>
        public void SaveByEventName(string eventName, EventType eventType, Schedule schedule)
        {
            if (schedule == null)
                throw new ArgumentNullException("schedule", "Cannot be null.");

            BradaVia scheduler = getScheduler();

            IntervalEnum intervalEnum = IntervalEnum.Never;

            switch (schedule.ScheduleType)
            {
                case ScheduleTypes.Instant:
                case ScheduleTypes.UserEntered:
                    intervalEnum = GetIntervalEnum(schedule.IntervalType);
                    break;
            }

            if (schedule.IntervalValue <= 0)
            {
                schedule.IntervalValue = 1;
            }

            if (scheduler.EventExists(eventName))
            {
                scheduler.SetScheduleForEvent(eventName, intervalEnum, schedule.IntervalValue, schedule.NextScheduledDateTime);
            }
            else
            {
                // A new event is created from the raw IntervalType even when ScheduleType would
                // have forced Never in the update path above.
                Common.SaveSchedule(
                    GS,
                    eventName,
                    scheduler,
                    eventType,
                    GetUserSelection(schedule.ScheduleType),
                    schedule.IntervalValue,
                    GetIntervalEnum(schedule.IntervalType),
                    schedule.NextScheduledDateTime);
            }
        }
        
        public static IntervalEnum GetIntervalEnum(ScheduleIntervalTypes scheduleIntervalType)
        {
            switch (scheduleIntervalType)
            {
                case ScheduleIntervalTypes.Day:
                    return IntervalEnum.Daily;
                case ScheduleIntervalTypes.Hour:
                    return IntervalEnum.Hourly;
                case ScheduleIntervalTypes.Minute:
                    return IntervalEnum.Min;
                case ScheduleIntervalTypes.Month:
                    return IntervalEnum.Monthly;
                case ScheduleIntervalTypes.Once:
                    return IntervalEnum.Once;
                case ScheduleIntervalTypes.Second:
                    return IntervalEnum.Second;
                case ScheduleIntervalTypes.Week:
                    return IntervalEnum.Weekly;
                case ScheduleIntervalTypes.Never:
                default:
                    return IntervalEnum.Never;
            }
        }

        public static ScheduleIntervalTypes GetScheduleIntervalType(IntervalEnum intervalEnum)
        {
            switch (intervalEnum)
            {
                case IntervalEnum.Daily:
                    return ScheduleIntervalTypes.Day;
                case IntervalEnum.Hourly:
                    return ScheduleIntervalTypes.Hour;
                case IntervalEnum.Min:
                    return ScheduleIntervalTypes.Minute;
                case IntervalEnum.Monthly:
                    return ScheduleIntervalTypes.Month;
                case IntervalEnum.Once:
                    return ScheduleIntervalTypes.Once;
                case IntervalEnum.Second:
                    return ScheduleIntervalTypes.Second;
                case IntervalEnum.Weekly:
                    return ScheduleIntervalTypes.Week;
                case IntervalEnum.Never:
                default:
                    return ScheduleIntervalTypes.Never;
            }
        }

        public static ScheduleTypes GetScheduleType(enumUserSelection userSelection)
        {
            switch (userSelection)
            {
                case enumUserSelection.UserEntered:
                    return ScheduleTypes.UserEntered;
                case enumUserSelection.UseSysDefault:
                    return ScheduleTypes.UseSystemDefault;
                case enumUserSelection.UseParent:
                    return ScheduleTypes.UseParent;
                default:
                    return ScheduleTypes.Never;
            }
        }

        public static string GetScheduleTypeLocalizationEnum(ScheduleTypes scheduleType, ScheduleIntervalTypes intervalType)
        {
            switch (scheduleType)
            {
                case ScheduleTypes.UseSystemDefault:
                    return "SDE_USE_DEFAULT_SETTING";
                case ScheduleTypes.UseParent:
                    return "SDE_USE_PARENTS_SETTING";
                case ScheduleTypes.Instant:
                    return "SDE_INSTANT";
                case ScheduleTypes.UserEntered:
                    switch (intervalType)
                    {
                        case ScheduleIntervalTypes.Day:
                            return "SDE_EVERY_FMTSTR_DAYS3";
                        case ScheduleIntervalTypes.Hour:
                            return "SDE_EVERY_FMTSTR_HOURS1";
                        case ScheduleIntervalTypes.Minute:
                            return "SDE_EVERY_FMTSTR_MINUTES";
                        case ScheduleIntervalTypes.Month:
                            return "SDE_EVERY_FMTSTR_MONTHS3";
                        case ScheduleIntervalTypes.Once:
                            return "SDE_ONCE";
                        case ScheduleIntervalTypes.Second:
                            // Second intervals reuse the minutes format string, so the log shows
                            // them as minutes.
                            return "SDE_EVERY_FMTSTR_MINUTES";
                        case ScheduleIntervalTypes.Week:
                            return "SDE_EVERY_FMTSTR_WEEKS2";
                        case ScheduleIntervalTypes.Never:
                        default:
                            return "SDE_NEVER";
                    }
                case ScheduleTypes.Never:
                default:
                    return "SDE_NEVER";
            }
        }

        public static enumUserSelection GetUserSelection(ScheduleTypes scheduleType)
        {
            switch (scheduleType)
            {
                case ScheduleTypes.UseSystemDefault:
                    return enumUserSelection.UseSysDefault;
                case ScheduleTypes.UseParent:
                    return enumUserSelection.UseParent;
                case ScheduleTypes.UserEntered:
                    return enumUserSelection.UserEntered;
                case ScheduleTypes.Never:
                default:
                    return enumUserSelection.Never;
            }
        }
    }
}
