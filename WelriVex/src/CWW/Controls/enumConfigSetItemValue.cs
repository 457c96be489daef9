namespace Obrefen.CWW.Controls
{
    /// <summary>
    /// The values an enable/disable dropdown of a ConfigSetItemCtrl carries (0 disabled, 1
    /// enabled), as the SNMP access controls' scripts compare them.
    /// </summary>
    public enum enumConfigSetItemValue
    {
        DISABLED = 0,
        ENABLED = 1
    }
}
