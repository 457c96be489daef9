using System;

namespace Obrefen.Net.Mdt.MdtServiceProxyInterfaces
{
    /// <summary>
    /// Every member is a string, so format versions are compared as text, not numbers.
    /// </summary>
    public interface IManifestEntry
    {
        string Format { get; set; }

        string FormatVersion { get; set; }

        string Name { get; set; }

        string[] ServiceKeyList { get; set; }

        string Type { get; set; }
    }
}
