namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// The special groups the graph report settings page offers beside the user's groups, by that
    /// page's names: the built-in ones carry their GroupIDType numbers; the inbox, scans, prints
    /// and child MFP groups are names from the web pages whose numbers are not among the files
    /// (own negative values, like GroupIDType's views, so they never meet a stored group).
    /// </summary>
    public enum GroupSpecialId
    {
        Error = (int)GroupIDType.Error,
        Unconfigured = (int)GroupIDType.Unconfigured,
        All = (int)GroupIDType.All,
        Unprocessed = (int)GroupIDType.NewlyDiscovered,
        ObrefenEmbeddedControls = (int)GroupIDType.McAfeeEnhancedSecurity,
        AutomaticMeterRead = (int)GroupIDType.AutomaticMeterRead,
        ObrefenDevices = (int)GroupIDType.ObrefenDevices,

        InboxGroupWithLeaves = -50,
        InboxGroupWithoutLeaves = -51,
        ScansGroupWithLeaves = -52,
        ScansGroupWithoutLeaves = -53,
        PrintsGroupWithLeaves = -54,
        PrintsGroupWithoutLeaves = -55,
        InboxWithLeaves = -56,
        InboxWithoutLeaves = -57,
        ChildMfps = -58
    }
}
