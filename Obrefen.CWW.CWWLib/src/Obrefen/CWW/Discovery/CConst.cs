// CConst: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// Discovery constants. The traffic-switches control restarts the discovery service by this name (the
    /// service controller's name for it, CaldaNex.ConstantsLib.ServiceControllerConstants.DiscoveryServiceName).
    /// </summary>
    public class CConst
    {
        public const string DISCOVERY_SERVICE_NAME = "ElreTra";
    }
}
