namespace Obrefen.Scheduler
{
    /// <summary>
    /// Define the type or repeat action
    /// </summary>
    public enum IntervalEnum
    {
        /// <summary>
        /// Dont repeat
        /// </summary>
        None = 0,
        /// <summary>
        /// Execute it once at the date &amp; time
        /// </summary>
        Once = 1,
        /// <summary>
        /// Repeat every x minutes
        /// </summary>
        Minutes = 2,
        /// <summary>
        /// Once an hour
        /// </summary>
        Hourly = 3,
        /// <summary>
        /// Once a day
        /// </summary>
        Daily = 4,
        /// <summary>
        /// Once a week
        /// </summary>
        Weekly = 5,
        /// <summary>
        /// Once a month
        /// </summary>
        Monthly = 6,
        /// <summary>
        /// Pause-based repeat; unlike Minutes, the code here does not show what the gap is measured
        /// from.
        /// </summary>
        SleepMinutes = 7,
        Now = 8,
        /// <summary>
        /// Run once, at the given time (CWWLib's remote discovery defers itself with it)
        /// </summary>
        OnceAfter = 9,
        /// <summary>
        /// Schedule cancelled
        /// </summary>
        Cancel = 10,
        /// <summary>
        /// Monday to Friday (CWWLib's status-poll schedules)
        /// </summary>
        Weekdays = 11,
        none = None,
        NEVER = None,
        Never = None,
        eOff = None,
        once = Once,
        ONESHOT = Once,
        OnceOnly = Once,
        MINUTES = Minutes,
        Minute = Minutes,
        Min = Minutes,
        HOURLY = Hourly,
        Hours = Hourly,
        DAILY = Daily,
        daily = Daily,
        Day = Daily,
        Days = Daily,
        days = Daily,
        OneDay = Daily,
        Weeks = Weekly,
        MONTHLY = Monthly,
        Months = Monthly,
        Seconds = 12,
        Second = Seconds,
        SecondsNotPersistent,
        Manual,
        RECURRING,
        EnabledOnce,
        NotRunning,
        TypeAfterRun,
        Undefined,
        absoluteDays,
        /// <summary>
        /// Conformance checks; the web pages show their count in minutes
        /// </summary>
        Conformance,
        // the names the web discovery, statistics and data-retrieval controls use
        Hour = Hourly, hours = Hourly, minutes = Minutes, DAYS = Daily, Week = Weekly, weeks = Weekly, WEEKS = Weekly,
        Month = Monthly, months = Monthly, MONTHS = Monthly, Time = Once, Immediate = Now, Disabled = None,
        Unknown = Undefined, NOT_SET = Undefined, MANUAL = Manual, MANUAL_MANDATORY = Manual,
        UIRET_MINUTES = Minutes, UIRET_HOURS = Hourly, UIRET_DAYS = Daily, UIRET_WEEKS = Weekly, UIRET_MONTHS = Monthly,
        // the names the status, report, import and reset pages use
        NONE = None, INTERVAL_DISABLED = None, eNoRepeat = None, ONCE = Once, RunOnce = Once, MINUTE = Minutes,
        LegacyMinutes = SleepMinutes, HOUR = Hourly, DAY = Daily, EveryDay = Daily, Weekday = Weekdays,
        // name from the web pages; number not among the files (run when the service starts)
        OnStart = Conformance + 1
    }

    /// <summary>
    /// Storage backend for schedule data; no member maps to 0, so default(ApplicationStore) matches
    /// neither Registry nor Json.
    /// </summary>
    public enum ApplicationStore
    {
        Registry = 1,
        Json = 2,
    }
}
