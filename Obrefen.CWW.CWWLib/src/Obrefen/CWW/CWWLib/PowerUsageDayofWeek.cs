namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Runs from Sunday 1 to Saturday 7, which is one more than System.DayOfWeek, where Sunday is
    /// 0.
    /// </summary>
    public enum PowerUsageDayofWeek
    {
        SDE_SUNDAY = 1,
        SDE_MONDAY,
        SDE_TUESDAY,
        SDE_WEDNESDAY,
        SDE_THURSDAY,
        SDE_FRIDAY,
        SDE_SATURDAY,
        // the names the power-usage and plug-in data schedule controls use
        Sunday = SDE_SUNDAY, Monday = SDE_MONDAY, Tuesday = SDE_TUESDAY, Wednesday = SDE_WEDNESDAY, Thursday = SDE_THURSDAY,
        Friday = SDE_FRIDAY, Saturday = SDE_SATURDAY,
        SUNDAY = SDE_SUNDAY, MONDAY = SDE_MONDAY, TUESDAY = SDE_TUESDAY, WEDNESDAY = SDE_WEDNESDAY, THURSDAY = SDE_THURSDAY,
        FRIDAY = SDE_FRIDAY, SATURDAY = SDE_SATURDAY
    }
}
