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
        SDE_SATURDAY
    }
}
