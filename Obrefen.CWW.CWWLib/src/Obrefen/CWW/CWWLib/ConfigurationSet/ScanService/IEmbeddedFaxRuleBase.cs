using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

#if CLIENT_ENTITY || NEW_MDT
#endif

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    public interface IEmbeddedFaxRuleBase
    {
        [DataMember]
        bool IsNew { get; set; }

        [DataMember]
        [XmlAttribute]
        Guid EmbeddedFaxRuleID { get; set; }

        [DataMember]
        [XmlAttribute]
        Guid EntityID { get; set; }

        [DataMember]
        [XmlAttribute]
        Guid FileShareID { get; set; }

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
        bool ForwardToEmailEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        bool ForwardToEmailValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool ForwardToEmailAddress1Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string ForwardToEmailAddress1Value { get; set; }

        [DataMember]
        [XmlAttribute]
        bool ForwardToEmailAddress2Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string ForwardToEmailAddress2Value { get; set; }

        [DataMember]
        [XmlAttribute]
        bool ForwardToEmailAddress3Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string ForwardToEmailAddress3Value { get; set; }

        [DataMember]
        [XmlAttribute]
        bool ForwardToEmailAddress4Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string ForwardToEmailAddress4Value { get; set; }

        [DataMember]
        [XmlAttribute]
        bool ForwardToEmailAddress5Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string ForwardToEmailAddress5Value { get; set; }

        [DataMember]
        [XmlAttribute]
        bool ForwardToEmailFromAddressEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string ForwardToEmailFromAddressValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool ForwardToEmailFromNameEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string ForwardToEmailFromNameValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool ForwardToEmailSubjectEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string ForwardToEmailSubjectValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool ForwardToEmailAttachmentNameEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string ForwardToEmailAttachmentNameValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool ForwardToEmailMessageEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string ForwardToEmailMessageValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool ForwardToEmailSignature1Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string ForwardToEmailSignature1Value { get; set; }

        [DataMember]
        [XmlAttribute]
        bool ForwardToEmailSignature2Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string ForwardToEmailSignature2Value { get; set; }

        [DataMember]
        [XmlAttribute]
        bool ForwardToEmailSignature3Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string ForwardToEmailSignature3Value { get; set; }		

    }
}
