using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.ClientService
{
    /// <summary>
    /// Contract namespace comes from the CLR namespace, so renaming it breaks clients.
    /// </summary>
    [DataContract]
    public class ChangeResult
    {
        [DataMember]
        public bool Success { get; set; }

        [DataMember]
        public string InternalMessage { get; set; }

        /// <summary>
        /// Always returns a success result.
        /// </summary>
        internal static ChangeResult CreateChangeResult()
        {
            return new ChangeResult { Success = true, InternalMessage = "Success" };
        }
    }
}
