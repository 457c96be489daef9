using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.ClientService
{
    /// <summary>
    /// Reports whether a queue needs installing and whether its driver must be downloaded first.
    /// </summary>
    [DataContract]
    public class InstallRequiredResult
    {
        [DataMember]
        public bool IsInstallRequired
        {
            get;
            set;
        }

        [DataMember]
        public bool IsDriverDownloadRequired
        {
            get;
            set;
        }

        [DataMember]
        public string DriverInfFilePath
        {
            get;
            set;
        }
    }
}
