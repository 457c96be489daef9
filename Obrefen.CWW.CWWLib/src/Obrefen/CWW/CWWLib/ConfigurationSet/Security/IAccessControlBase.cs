using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace  Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>
    /// Contract for network access restrictions and encryption; each Restricted flag pairs with a
    /// List string.
    /// </summary>
    public interface IAccessControlBase
    {
        [DataMemberAttribute]

        bool IsNew  { get;  set;  }

        [DataMemberAttribute]

        [XmlAttribute]
        System.Guid AccessControlID
        {
            get;
            set;
        }

        [DataMemberAttribute]
        [XmlAttribute]
        bool TCPIPRestricted { get; set; }

        /// <summary>
        /// The list format is not checked by the contract; whatever string is stored is what is
        /// serialized.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute]
        string TCPIPList { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool SNMPRestricted { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        string SNMPList { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool HTTPRestricted { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        string HTTPList { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool LPRRestricted { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        string LPRList { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool Port9100Restricted { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        string Port9100List { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool IPSecEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool IPSecValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool SharedSecretEnabled { get; set; }

        /// <summary>
        /// Stored and serialized as a plain string attribute.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute]
        string SharedSecretValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool NetAccessEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool NetAccessValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool AuthMethodEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int AuthMethodValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool UserNameEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        string UserNameValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool CodewordEnabled { get; set; }

        /// <summary>
        /// Stored and serialized as a plain string attribute, like SharedSecretValue.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute]
        string CodewordValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool UserDataEncryptEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool UserDataEncryptValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool FIPS140Enabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool FIPS140Value { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool TLSEncryptionEnabled { get; set; }

        /// <summary>
        /// TLS and hash choices are int codes whose meaning lies outside this contract.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute]
        int TLSEncryptionValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool IncludeTLS13Enabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool IncludeTLS13Value { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool TLSHashAlgorithmEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int TLSHashAlgorithmValue { get; set; }
    }
}
