namespace Obrefen.CWW
{
    /// <summary>
    /// The list of printers a delete/remove/register/clear dialog works on. The CWW pages name it in namespace Obrefen.CWW; its one copy in the tree is the
    /// VELVELIN twin, which this class takes over whole.
    /// </summary>
    public class uc_UIDataRepeater : Obrefen.VELVELIN.uc_UIDataRepeater
    {
    }
}
