using System.IO;
using Obrefen.Cloud.CommonVPClient.Capi;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    /// <summary>
    /// Content classification settings kept beside a job, or as the user's cached copy.
    /// </summary>
    public class ContentClassificationSettingsFile : JsonFormatFile<ContentClassificationSettings>
    {
        public const string FileName = "ContentClassificationSettings.json";

        public ContentClassificationSettingsFile(string folder)
            : base(Path.Combine(folder, FileName))
        {
        }
    }
}
