using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

#if CLIENT_ENTITY || NEW_MDT
#endif

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    /// <summary>
    /// The base interface for a fax forwarding rule.
    /// </summary>
    public interface IFaxForwardingRuleBase
    {
        [DataMember]
        bool IsNew { get; set; }

        [DataMember]
        [XmlAttribute]
        Guid FaxForwardingRuleID { get; set; }

        [DataMember]
        [XmlAttribute]
        Guid EntityID { get; set; }

        [DataMember]
        [XmlAttribute]
        int RuleNumber { get; set; }

        [DataMember]
        [XmlAttribute]
        bool RuleNameEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string RuleNameValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool FileFormatTypeEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        int FileFormatTypeValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool PrintLocalCopyEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        int PrintLocalCopyValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool ForwardtoEMailEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        bool ForwardtoEMailValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool Address1Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string Address1Value { get; set; }

        [DataMember]
        [XmlAttribute]
        bool Address2Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string Address2Value { get; set; }

        [DataMember]
        [XmlAttribute]
        bool Address3Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string Address3Value { get; set; }

        [DataMember]
        [XmlAttribute]
        bool Address4Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string Address4Value { get; set; }

        [DataMember]
        [XmlAttribute]
        bool Address5Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string Address5Value { get; set; }

        [DataMember]
        [XmlAttribute]
        bool FromAddressEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string FromAddressValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool FromNameEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string FromNameValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool SubjectEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string SubjectValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool AttachmentNameEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string AttachmentNameValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool MessageEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string MessageValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool Signature1Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string Signature1Value { get; set; }

        [DataMember]
        [XmlAttribute]
        bool Signature2Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string Signature2Value { get; set; }

        [DataMember]
        [XmlAttribute]
        bool Signature3Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string Signature3Value { get; set; }

        [DataMember]
        [XmlAttribute]
        bool ForwardtoSMBProtocolEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        bool ForwardtoSMBProtocolValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool IPv4AddressorHostNameEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        int IPv4AddressorHostNameValue { get; set; }

        [DataMember]
        [XmlAttribute]
        string AddressandPortValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool ShareEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string ShareValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool DocumentPathEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string DocumentPathValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool LoginNameEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string LoginNameValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool CodewordEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string CodewordValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool SaveasNewCodewordEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        bool SaveasNewCodewordValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool FileNameEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string FileNameValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool EMailNotificationEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        bool EMailNotificationValue { get; set; }

        [DataMember]
        [XmlAttribute]
        string NotificationAddressValue { get; set; }
       
    }
}
