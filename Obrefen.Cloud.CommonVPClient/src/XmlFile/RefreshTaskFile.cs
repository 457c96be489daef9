using System.IO;
using System.Runtime.Serialization;
using Obrefen.Cloud.CommonVPClient.Capi;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    [DataContract(Name = "VPClientRefreshTask", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public class VPClientRefreshTask
    {
        [DataMember]
        public int DriverOperatingSystem { get; set; }
        [DataMember]
        public DeviceInstallParameter InstallParameters { get; set; }
    }

    /// <summary>
    /// The task file has a fixed name in the given folder, so each folder holds at most one pending
    /// refresh task.
    /// </summary>
    public class RefreshTaskFile : JsonFormatFile<VPClientRefreshTask>
    {
        public const string TaskFilename = "task.refresh";

        public RefreshTaskFile(string folder)
          : base(Path.Combine(folder, TaskFilename))
        {
        }
    }
}
