using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Data contract for one device as exchanged with the service. The contract namespace and
    /// member Name values are the wire format, so renaming a property must keep its Name.
    /// </summary>
    [DataContract(Namespace = "http://cloudprint.cloudapp.net/contract", Name = "Device")]
    public class VirtualPrintDeviceInformation
    {
        [DataMember(Name = "MACAddress", Order = 1)]
        public string MACAddress { get; set; }

        [DataMember(Name = "IPAddressV4", Order = 1)]
        public string IPAddressV4 { get; set; }

        /// <summary>
        /// With EmitDefaultValue false, a null IPv6 address is left out of the serialized data
        /// rather than sent as null.
        /// </summary>
        [DataMember(Name = "IPAddressV6", Order = 1, EmitDefaultValue = false)]
        public string IPAddressV6 { get; set; }

        /// <summary>
        /// Raw nullable code as received. Read it through PrintModeValue, which maps null to Auto.
        /// </summary>
        [DataMember(Name = "PrintMode")]
        public int? PrintMode { get; set; }

        [DataMember(Name = "LastSuccessfulPrintMode")]
        public int? LastSuccessfulPrintMode { get; set; }

        [DataMember(Name = "LPRQueueName")]
        public string LPRQueueName { get; set; }

        [DataMember(Name = "LPRPortNumber")]
        public int? LPRPortNumber { get; set; }

        [DataMember(Name = "RawPortNumber")]
        public int? RawPortNumber { get; set; }

        [DataMember(Name = "UserName")]
        public string UserName { get; set; }

        [DataMember(Name = "PrintDestinationTypeId")]
        public int? PrintDestinationTypeId { get; set; }

        [DataMember(Name = "QueueConnectionString")]
        public string QueueConnectionString { get; set; }

        [DataMember(Name = "SiteName")]
        public string SiteName { get; set; }

        [DataMember(Name = "Name")]
        public string Name { get; set; }

        [DataMember(Name = "DeviceModel", Order = 1)]
        public string DeviceModel { get; set; }

        [DataMember(Name = "Manufacturer", Order = 1)]
        public string Manufacturer { get; set; }

        [DataMember(Name = "DeviceId", Order = 1)]
        public Guid DeviceId { get; set; }

        [DataMember(Name = "VirtualDeviceType", Order = 1)]
        public VirtualDeviceType VirtualDeviceType { get; set; }

        [DataMember(Name = "PrinterLanguage", Order = 1)]
        public String PrinterLanguage { get; set; }

        /// <summary>
        /// Order 2 places this member after all Order 1 members in data contract output.
        /// </summary>
        [DataMember(Name = "PreAuthorizationEnabled", Order = 2)]
        public bool PreAuthorizationEnabled { get; set; }

        /// <summary>
        /// The last successful print mode, or Auto if none is set.
        /// </summary>
        /// <returns>Extracted print mode.</returns>
        public DevicePrintMode LastSuccessfulPrintModeValue
        {
            get
            {
                // Null means no mode was recorded. Any stored integer is cast as is, so a number
                // with no named DevicePrintMode member still passes through.
                if (this.LastSuccessfulPrintMode != null)
                {
                    return (DevicePrintMode)this.LastSuccessfulPrintMode.Value;
                }
                else
                {
                    return DevicePrintMode.Auto;
                }
            }
        }

        public DevicePrintMode PrintModeValue
        {
            get
            {
                if (this.PrintMode != null)
                {
                    return (DevicePrintMode)this.PrintMode.Value;
                }
                else
                {
                    return DevicePrintMode.Auto;
                }
            }
        }

        /// <summary>
        /// Translates an object to its json string representation
        /// </summary>
        public string Serialize()
        {
            // Json.NET honours the DataContract attributes. Only DataMember properties are
            // written, under their Name values, so the computed ...Value properties are left out.
            return JsonConvert.SerializeObject(this);
        }
    }
}
