namespace Obrefen.CWW.CWWLib
{
    /// <summary> 
    /// In Admin Maintainance UI, The time interval that history values are retained, Days, Weeks, Months, Years.
    /// Interator for HistoryRetainIntervalType of the CWW license file MGT_ELEMENTS_V.BUSINESS_DEVICE_SETUP_HISTORY_RETAIN.
    /// </summary>
    public enum HistoryRetainIntervalType
    {
        /// <summary> No time specified, container holder for, should never see this value in UI or DB</summary>
        Days = 0,

        /// <summary> Specified in Weeks compare to Date in DB </summary>
        Weeks,

        /// <summary> Specified in Months compare to Date in DB </summary>
        Months,

        /// <summary> Specified in Years compare to Date in DB </summary>
        Years,
        // the statistics data page's names
        days = Days, weeks = Weeks, months = Months, years = Years
    }
}
