using System.IO;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    [DataContract(Name = "VPClientTaskReady", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public class VPClientTaskReady
    {
        [DataMember(Order = 1)]
        public bool Success { get; set; }
    }

    /// <summary>
    /// A fixed file name per folder, read and written as plain JSON through the base class.
    /// </summary>
    public class TaskReadyFile : JsonFormatFile<VPClientTaskReady>
    {
        public const string TaskFilename = "task.ready";

        public TaskReadyFile(string folder)
          : base(Path.Combine(folder, TaskFilename))
        {
        }
    }
}
