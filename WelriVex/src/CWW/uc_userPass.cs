namespace Obrefen.CWW
{
    /// <summary>
    /// The user name and password box the clone and upgrade pages read a device's credentials from. The CWW pages name it in namespace Obrefen.CWW; its one copy in the tree is the
    /// VELVELIN twin, which this class takes over whole.
    /// </summary>
    public class uc_userPass : Obrefen.VELVELIN.uc_userPass
    {
    }
}
