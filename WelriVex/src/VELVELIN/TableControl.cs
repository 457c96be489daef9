namespace Obrefen.VELVELIN
{
    /// <summary>
    /// The data grid control the VELVELIN pages (config set tasks, troubleshooting, upgrade files)
    /// declare; its one copy in the tree is the CWW TableControl, which this class takes over whole.
    /// </summary>
    public class TableControl : Obrefen.CWW.TableControl
    {
    }
}
