using System.IO;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    [DataContract(Name = "VPUserSettings", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public class VPUserSettings
    {
        [DataMember(Order = 1)]
        public string AuthenticationToken { get; set; }
        [DataMember(Order = 1)]
        public string AzureIOTHubId { get; set; }
        [DataMember(Order = 1)]
        public string AzureIOTHubConnectionString { get; set; }
        [DataMember(Order = 1)]
        public bool ConnectToAzureIOTHub { get; set; }
        [DataMember(Order = 1)]
        public int? PassThruUploadThreshold { get; set; } //refer to PdlParserSettingsFile -> LocalPrintOptimizationSetting
        [DataMember(Order = 1)]
        public string RetentionType { get; set; }
        [DataMember(Order = 1)]
        public int RetentionDuration { get; set; }

        public VPUserSettings Clone()
        {
            return new VPUserSettings()
            {
                AuthenticationToken = AuthenticationToken,
                AzureIOTHubConnectionString = AzureIOTHubConnectionString,
                AzureIOTHubId = AzureIOTHubId,
                ConnectToAzureIOTHub = ConnectToAzureIOTHub,
                PassThruUploadThreshold = PassThruUploadThreshold,
                RetentionDuration = RetentionDuration,
                RetentionType = RetentionType
            };
        }
    }

    public class UserSettingsFile : JsonFormatFile<VPUserSettings>
    {
        public const string FileName = "vpsettingsV3.json";
        private readonly UserSettingsFileV2 _settingFileV2;

        public UserSettingsFile(string folder) : base(Path.Combine(folder, FileName))
        {
            _settingFileV2 = new UserSettingsFileV2(folder);
        }

        /// <summary>
        /// Prefers the V3 file. Only when it is absent is the older file read and migrated.
        /// </summary>
        public override VPUserSettings Read()
        {
            if (Exists())
            {
                // The encryptor is built from the file path for every call, so any key it derives
                // is tied to this path.
                TokenEncryptor tokenEncryptor = new TokenEncryptor(_filePath);
                return JSON.Read<VPUserSettings>(_filePath, tokenEncryptor);
            }
            else
            {
                return ReadV2();
            }
        }

        private VPUserSettings ReadV2()
        {
            VPUserSettings settings = null;

            // Migration order matters. The old file is read, then deleted, then written as V3. A
            // null read is still passed to Write, and a failed write after the delete loses the
            // settings.
            if (_settingFileV2.Exists())
            {
                settings = _settingFileV2.Read();
                _settingFileV2.Delete();
                Write(settings);
            }

            return settings;
        }

        public override void Write(VPUserSettings settings)
        {
            // Locks on the constant string, which is interned, so writes from every instance in
            // the process are serialized on one shared object.
            lock(FileName)
            {
                TokenEncryptor tokenEncryptor = new TokenEncryptor(_filePath);
                JSON.Write<VPUserSettings>(_filePath, settings, tokenEncryptor);
            }
        }
    }

    public class UserSettingsFileV2 : JsonFormatFile<VPUserSettings>
    {
        public const string FileName = "vpsettings.json";

        public UserSettingsFileV2(string folder) : base(Path.Combine(folder, FileName))
        {
        }

        public override VPUserSettings Read()
        {
            // The legacy file is only ever decrypted with DesEncryptor, and it is written the same
            // way.
            var encryptor = new DesEncryptor(_filePath);
            return JSON.Read<VPUserSettings>(_filePath, encryptor);
        }

        public override void Write(VPUserSettings settings)
        {
            lock (FileName)
            {
                var tokenEncryptor = new DesEncryptor(_filePath);
                JSON.Write<VPUserSettings>(_filePath, settings, tokenEncryptor);
            }
        }
    }
}
