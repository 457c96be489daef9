using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.ClientService
{
    /// <summary>
    /// Outcome of storing a driver configuration, with a message for the caller.
    /// </summary>
    [DataContract]
    public class StoreDriverConfigurationResult
    {
        [DataMember]
        public bool IsSuccess
        {
            get;
            set;
        }

        [DataMember]
        public string Message
        {
            get;
            set;
        }
    }
}
