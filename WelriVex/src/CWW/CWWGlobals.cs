namespace Obrefen.CWW
{
    /// <summary>
    /// Values the configuration set pages share. AssetTabSubTab is the number the asset tab's
    /// sub-tabs post in hidSubTab (1 to 5 in the tab's order), as NextDMConfigSetBaseCtrl switches on it.
    /// </summary>
    public static class CWWGlobals
    {
        public enum AssetTabSubTab
        {
            PrinterInformation = 1,
            UsageStatistics = 2,
            PrintControlsAndUtilities = 3,
            ElectronicInterface = 4,
            CustomProps = 5
        }
    }
}
