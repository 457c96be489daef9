using System.IO;
using Obrefen.Cloud.CommonVPClient.Capi;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    /// <summary>
    /// The file sits inside the given job folder under a fixed name, so each job folder holds one
    /// metadata file.
    /// </summary>
    public class StreamMetaDataFile : JsonFormatFile<StreamMetaData>
    {
        private const string FileName = "StreamMetaData.json";
        public StreamMetaDataFile(string jobPath)
            : base(Path.Combine(jobPath, FileName))
        {
        }
    }
}
