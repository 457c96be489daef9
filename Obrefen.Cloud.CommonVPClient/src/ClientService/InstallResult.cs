using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.ClientService
{
    /// <summary>
    /// Outcome of an install, serialized for the service contract. CreateSuccessResult fills in the
    /// standard success values.
    /// </summary>
    [DataContract]
    public class InstallResult
    {
        [DataMember]
        public bool Success
        {
            get;
            set;
        }

        [DataMember]
        public string InternalMessage
        {
            get;
            set;
        }

        internal static InstallResult CreateSuccessResult()
        {
            return new InstallResult()
            {
                Success = true,
                InternalMessage = "Success"
            };
        }
    }
}
