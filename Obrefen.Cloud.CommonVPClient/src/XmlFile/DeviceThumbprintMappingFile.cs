using System.IO;
using Obrefen.Cloud.CommonVPClient.Capi;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    /// <summary>
    /// Which certificate (by thumbprint) belongs to which installed device, kept in the
    /// certificate folder.
    /// </summary>
    public class DeviceThumbprintMappingFile : JsonFormatFile<DeviceThumbprintMapping[]>
    {
        public const string FileName = "DeviceThumbprintMapping.json";

        public DeviceThumbprintMappingFile(string certificateFolder)
            : base(Path.Combine(certificateFolder, FileName))
        {
        }
    }
}
