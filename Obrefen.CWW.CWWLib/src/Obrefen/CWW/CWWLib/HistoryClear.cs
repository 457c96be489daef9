namespace Obrefen.CWW.CWWLib
{
    /// <summary> 
    /// In Admin Maintainance UI, Clear accounting history data option. 
    /// Interator for HistoryClear of the CWW license file MGT_ELEMENTS_V.BUSINESS_DEVICE_SETUP_HISTORY_CLEAR.
    /// </summary>
    public enum HistoryClear
    {
        /// <summary> Only used for container holder for, should never see this value in UI or DB</summary>
        All = 0,

        /// <summary> Clear history before specific day. </summary>
        Before,
    }
}
