using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

#if CLIENT_ENTITY || NEW_MDT
#endif

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    public interface IEmbeddedFaxBase
    {
        [DataMember]
        bool IsNew { get; set; }

        [DataMember]
        [XmlAttribute]
        Guid EmbeddedFaxID { get; set; }

        [DataMember]
        [XmlAttribute]
        bool ForwardingOnReceiveEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        bool ForwardingOnReceiveValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool Line1RuleEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        int Line1RuleValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool Line2RuleEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        int Line2RuleValue { get; set; }

        [DataMember]
        [XmlAttribute]
        int NumberOfRules { get; set; }

        [DataMember]
        [XmlAttribute]
        Guid Rule1ID { get; set; }

        [DataMember]
        [XmlAttribute]
        Guid Rule2ID { get; set; }

        [DataMember]
        [XmlAttribute]
        Guid Rule3ID { get; set; }

        [DataMember]
        [XmlAttribute]
        Guid Rule4ID { get; set; }

        [DataMember]
        [XmlAttribute]
        Guid Rule5ID { get; set; }

        [DataMember]
        [XmlAttribute]
        bool FaxPasscodeLengthEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        int FaxPasscodeLengthValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool AutomaticRedialAttemptsEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        int AutomaticRedialAttemptsValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool BatchSendEnableEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        bool BatchSendEnableValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool SendHeaderTextEnableEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        bool SendHeaderTextEnableValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool SendHeaderTextEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string SendHeaderTextValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool SmallEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        int SmallValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool LongEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        int LongValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool LargeEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        int LargeValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool StapleEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        int StapleValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool HolePunchEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        int HolePunchValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool TwoSidedEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        int TwoSidedValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool IncomingRingVolumeEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        int IncomingRingVolumeValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool OutgoingRingVolumeEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        int OutgoingRingVolumeValue { get; set; }

    }
}
