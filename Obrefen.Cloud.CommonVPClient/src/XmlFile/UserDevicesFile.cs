using System.IO;
using Obrefen.Cloud.CommonVPClient.Capi;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    public class UserDevicesFile : JsonFormatFile<VirtualPrintDevices>
    {
        public const string FileName = "userDevices.json";

        public UserDevicesFile(string folder)
            : base(Path.Combine(folder, FileName))
        {
        }

        /// <summary>
        /// Read and Write both pass no encryptor, so this file is stored as plain JSON.
        /// </summary>
        public override VirtualPrintDevices Read()
        {
            IEncryptor encryptor = null;
            return JSON.Read<VirtualPrintDevices>(_filePath, encryptor);
        }

        public override void Write(VirtualPrintDevices settings)
        {
            JSON.Write(_filePath, settings, null);
        }
    }
}
