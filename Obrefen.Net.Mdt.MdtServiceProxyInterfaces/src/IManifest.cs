namespace Obrefen.Net.Mdt.MdtServiceProxyInterfaces
{
    /// <summary>
    /// Groups entries under one device and an earlier session id.
    /// </summary>
    public interface IManifest
    {
        string DeviceID { get; set; }

        IManifestEntry[] ManifestEntryCollection { get; set; }

        string OriginalSessionId { get; set; }
    }
}
