namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Values 0 to 2 and 3 to 5 share a pattern, each tray action sitting 3 above its plain
    /// counterpart; for example ShowTillClicked 1 pairs with TrayShowTillClicked 4.
    /// </summary>
    public enum PopupAction
    {
        Supress = 0,
        ShowTillClicked = 1,
        ShowForSpecificTime = 2,
        TraySupress = 3,
        TrayShowTillClicked = 4,
        TrayShowForSpecificTime = 5
    }
}
