namespace Obrefen.CWW.CWWLib
{
    /// <summary> 
    /// In Admin Maintainance UI, FOREVER or FOR options.
    /// Interator for HistoryRetain of the CWW license file MGT_ELEMENTS_V.BUSINESS_DEVICE_SETUP_HISTORY_RETAIN.
    /// </summary>
    public enum HistoryRetain
    {
        /// <summary> Only used for container holder for, should never see this value in UI or DB</summary>
        Forever = 0,

        /// <summary> For a specific duration </summary>
        For,
    }
}
