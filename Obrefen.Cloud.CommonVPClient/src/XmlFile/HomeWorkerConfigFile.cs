using System.IO;
using Obrefen.Cloud.CommonVPClient.Capi;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    /// <summary>
    /// The cached home worker configuration of the account.
    /// </summary>
    public class HomeWorkerConfigFile : JsonFormatFile<AccountHomeWorker>
    {
        public const string FileName = "homeWorker.json";

        public HomeWorkerConfigFile(string folder)
            : base(Path.Combine(folder, FileName))
        {
        }
    }
}
