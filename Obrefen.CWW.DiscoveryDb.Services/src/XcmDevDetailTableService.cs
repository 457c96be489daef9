namespace Obrefen.CWW.DiscoveryDb.Services
{
    /// <summary>
    /// The Xcm Dev Detail Table Service class.
    /// Inherits:
    /// public abstract class XcmDevDetailTableServiceBase<br></br>
    /// Access general services for XcmDevDetailTable
    /// </summary>
    /// <seealso cref="XcmDevDetailTableServiceBase"/>
    [System.CLSCompliant( true )]
    public class XcmDevDetailTableService : XcmDevDetailTableServiceBase
    {
    }
}
