// DiscoveryExclusionList: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers (IDiscovery.GetExclusionListObject, read and set by CWWLib's DiscoveryIPExclusionSettingsService).
namespace Obrefen.CWW.Discovery
{
    /// <summary>The discovery engine's IP exclusion list settings.</summary>
    public class DiscoveryExclusionList
    {
        /// <summary>Whether broadcasts are kept from the excluded addresses too.</summary>
        public bool ExcludeBroadcast { get; set; }
    }
}
