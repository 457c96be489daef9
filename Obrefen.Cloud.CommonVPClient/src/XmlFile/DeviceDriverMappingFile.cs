using System.IO;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    /// <summary>
    /// The user's device-to-driver mapping file, deviceDriverMapping.json in the local root folder.
    /// </summary>
    public class DeviceDriverMappingFile : JsonFormatFile<DeviceDriverMapping[]>
    {
        public const string FileName = "deviceDriverMapping.json";

        private DeviceDriverMappingFile(string folder)
            : base(Path.Combine(folder, FileName))
        {
        }

        public static DeviceDriverMappingFile GetInstance()
        {
            string folder = LocalUser.GetRootDirectoryPath();
            Directory.CreateDirectory(folder);
            return new DeviceDriverMappingFile(folder);
        }

        /// <summary>
        /// Null when there is no mapping file yet.
        /// </summary>
        public override DeviceDriverMapping[] Read()
        {
            return Exists() ? base.Read() : null;
        }
    }
}
