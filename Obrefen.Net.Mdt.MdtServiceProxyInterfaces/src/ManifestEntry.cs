namespace Obrefen.Net.Mdt.MdtServiceProxyInterfaces
{
    /// <summary>
    /// Plain holder for one manifest entry; ServiceKeyList is assigned as given, with no copy or
    /// null check.
    /// </summary>
    public class ManifestEntry : IManifestEntry
    {
        public string Format { get; set; }

        public string FormatVersion { get; set; }

        public string Name { get; set; }

        public string[] ServiceKeyList { get; set; }

        public string Type { get; set; }
    }
}
