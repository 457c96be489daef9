using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// No explicit name or namespace, so the contract uses the class name and default namespace.
    /// </summary>
    [DataContract()]
    public class UILink
    {
        [DataMember(Order = 1)]
        public string URL { get; set; }

        [DataMember(Order = 1)]
        public string Label { get; set; }
    }
}
