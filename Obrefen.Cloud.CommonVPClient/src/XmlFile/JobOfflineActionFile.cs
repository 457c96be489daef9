using System.IO;
using Obrefen.Cloud.CommonVPClient.Notification;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    /// <summary>
    /// The job's offline action result, stored in offlineAction.json inside the job folder.
    /// </summary>
    public class JobOfflineActionFile : JsonFormatFile<JobOfflineActionResult>
    {
        private const string fileName = "offlineAction.json";

        public JobOfflineActionFile(string folder) : base(Path.Combine(folder, fileName))
        {
        }
    }
}
