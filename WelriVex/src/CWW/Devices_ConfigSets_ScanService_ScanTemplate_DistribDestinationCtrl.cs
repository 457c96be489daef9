namespace Obrefen.CWW
{
    /// <summary>
    /// A scan template's distribution destinations. The CWW pages name it in namespace Obrefen.CWW; its one copy in the tree is the
    /// VELVELIN twin, which this class takes over whole.
    /// </summary>
    public class Devices_ConfigSets_ScanService_ScanTemplate_DistribDestinationCtrl : Obrefen.VELVELIN.Devices_ConfigSets_ScanService_ScanTemplate_DistribDestinationCtrl
    {
    }
}
