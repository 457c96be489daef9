using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    /// <summary>
    /// Data contract: renaming or reordering members changes serialized values.
    /// </summary>
    [DataContract]
    public enum PrintStatus
    {
        [EnumMember]
        Unknown,

        [EnumMember]
        OK,

        [EnumMember]
        Cancel,
    }
}
