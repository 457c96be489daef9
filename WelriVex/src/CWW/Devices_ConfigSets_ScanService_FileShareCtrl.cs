namespace Obrefen.CWW
{
    /// <summary>
    /// A file share's settings in a scan configuration set (repositories, validation servers, template pool, fax server). The CWW pages name it in namespace Obrefen.CWW; its one copy in the tree is the
    /// VELVELIN twin, which this class takes over whole.
    /// </summary>
    public class Devices_ConfigSets_ScanService_FileShareCtrl : Obrefen.VELVELIN.Devices_ConfigSets_ScanService_FileShareCtrl
    {
    }
}
