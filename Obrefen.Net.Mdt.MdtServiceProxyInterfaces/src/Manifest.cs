namespace Obrefen.Net.Mdt.MdtServiceProxyInterfaces
{
    /// <summary>
    /// Describes an upload to the service; the entry array is not copied, so later changes to it
    /// are visible.
    /// </summary>
    public class Manifest : IManifest
    {
        public string DeviceID { get; set; }

        public IManifestEntry[] ManifestEntryCollection { get; set; }

        public string OriginalSessionId { get; set; }
    }
}
