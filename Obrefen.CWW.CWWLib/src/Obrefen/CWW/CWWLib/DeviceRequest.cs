using System;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Data.Common;
using System.Security.Cryptography;
using System.Web.Security;
using System.Transactions;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using Obrefen.CWW.CWWLib;
using Newtonsoft.Json;
using System.Web;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Serialized as a WCF data contract; renaming a member changes its wire name.
    /// </summary>
    [DataContract]
    public class DeviceRequest
    {
        [DataMember]
        public String ipAddress { get; set; }
        [DataMember]
        public String serialNumber { get; set; }
        [DataMember]
        public String macAddress { get; set; }
        [DataMember]
        public String subnetMask { get; set; }
        [DataMember]
        public String prefix { get; set; }
        [DataMember]
        public String deviceModel { get; set; }
        [DataMember]
        public String groupPath { get; set; }
        [DataMember]
        public String accountID { get; set; }
        [DataMember]
        public Boolean isManaged { get; set; }
        [DataMember]
        public Boolean isSNMPv3Only { get; set; }

        /// <summary>
        /// Strings start empty rather than null so serialized requests never carry nulls; the two
        /// flags default to false.
        /// </summary>
        public DeviceRequest()
        {
            ipAddress = "";
            serialNumber = "";
            macAddress = "";
            subnetMask = "";
            prefix = "";
            deviceModel = "";
            accountID = "";
            groupPath = "";
        }
    }
}
