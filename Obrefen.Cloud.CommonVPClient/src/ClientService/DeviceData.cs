/*
 * Data contract returned by ClientExec.GetDeviceIds. It carries GUIDs parsed from local printer
 * port names, OS bitness read from environment variables, and the Environment.OSVersion version
 * string.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.ClientService
{
    /// <summary>
    /// DeviceIds - The Device Ids from Obrefen Driver Configuration.xml.
    /// Is64BitOs - true when the OS is 64 bit. Best Effort.
    /// OperatingSysetmVersion - The OS Version String.
    /// </summary>
    [DataContract]
    public class DeviceData
    {
        [DataMember]
        public Guid[] DeviceIds { get; set; }

        [DataMember]
        public Boolean Is64BitOs { get; set; }

        [DataMember]
        public String OperatingSysetmVersion { get; set; }
    }
}
