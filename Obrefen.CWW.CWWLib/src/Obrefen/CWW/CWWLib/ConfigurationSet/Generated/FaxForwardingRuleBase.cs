// The generated base of FaxForwardingRule (FaxForwardingRule.cs), which was not among the files: in the form
// of IPNetworkBase, a backing field and a change-tracking property for each member of IFaxForwardingRuleBase,
// and the device load/save hooks the derived class overrides.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    public partial class FaxForwardingRuleBase : ConfigSetBase, IFaxForwardingRuleBase
    {
        protected bool _Changed;

        public FaxForwardingRuleBase()
        {
        }

        /// <summary>A settings record read by its identity.</summary>
        public FaxForwardingRuleBase(System.Guid id)
        {
            _FaxForwardingRuleID = id;
        }

        /// <summary>The settings record of a policy.</summary>
        public FaxForwardingRuleBase(int policyId)
        {
            PolicyID = policyId;
        }
        protected bool _IsNew;
        protected Guid _FaxForwardingRuleID;
        protected Guid _EntityID;
        protected int _RuleNumber;
        protected bool _RuleNameEnabled;
        protected string _RuleNameValue;
        protected bool _FileFormatTypeEnabled;
        protected int _FileFormatTypeValue;
        protected bool _PrintLocalCopyEnabled;
        protected int _PrintLocalCopyValue;
        protected bool _ForwardtoEMailEnabled;
        protected bool _ForwardtoEMailValue;
        protected bool _Address1Enabled;
        protected string _Address1Value;
        protected bool _Address2Enabled;
        protected string _Address2Value;
        protected bool _Address3Enabled;
        protected string _Address3Value;
        protected bool _Address4Enabled;
        protected string _Address4Value;
        protected bool _Address5Enabled;
        protected string _Address5Value;
        protected bool _FromAddressEnabled;
        protected string _FromAddressValue;
        protected bool _FromNameEnabled;
        protected string _FromNameValue;
        protected bool _SubjectEnabled;
        protected string _SubjectValue;
        protected bool _AttachmentNameEnabled;
        protected string _AttachmentNameValue;
        protected bool _MessageEnabled;
        protected string _MessageValue;
        protected bool _Signature1Enabled;
        protected string _Signature1Value;
        protected bool _Signature2Enabled;
        protected string _Signature2Value;
        protected bool _Signature3Enabled;
        protected string _Signature3Value;
        protected bool _ForwardtoSMBProtocolEnabled;
        protected bool _ForwardtoSMBProtocolValue;
        protected bool _IPv4AddressorHostNameEnabled;
        protected int _IPv4AddressorHostNameValue;
        protected string _AddressandPortValue;
        protected bool _ShareEnabled;
        protected string _ShareValue;
        protected bool _DocumentPathEnabled;
        protected string _DocumentPathValue;
        protected bool _LoginNameEnabled;
        protected string _LoginNameValue;
        protected bool _CodewordEnabled;
        protected string _CodewordValue;
        protected bool _SaveasNewCodewordEnabled;
        protected bool _SaveasNewCodewordValue;
        protected bool _FileNameEnabled;
        protected string _FileNameValue;
        protected bool _EMailNotificationEnabled;
        protected bool _EMailNotificationValue;
        protected string _NotificationAddressValue;

        [DataMember]
        [XmlAttribute]
        public virtual bool IsNew
        {
            get { return _IsNew; }
            set
            {
                _Changed = _Changed || !Equals(value, _IsNew);
                _IsNew = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid FaxForwardingRuleID
        {
            get { return _FaxForwardingRuleID; }
            set
            {
                _Changed = _Changed || !Equals(value, _FaxForwardingRuleID);
                _FaxForwardingRuleID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid EntityID
        {
            get { return _EntityID; }
            set
            {
                _Changed = _Changed || !Equals(value, _EntityID);
                _EntityID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int RuleNumber
        {
            get { return _RuleNumber; }
            set
            {
                _Changed = _Changed || !Equals(value, _RuleNumber);
                _RuleNumber = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool RuleNameEnabled
        {
            get { return _RuleNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _RuleNameEnabled);
                _RuleNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string RuleNameValue
        {
            get { return _RuleNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _RuleNameValue);
                _RuleNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool FileFormatTypeEnabled
        {
            get { return _FileFormatTypeEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _FileFormatTypeEnabled);
                _FileFormatTypeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int FileFormatTypeValue
        {
            get { return _FileFormatTypeValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _FileFormatTypeValue);
                _FileFormatTypeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PrintLocalCopyEnabled
        {
            get { return _PrintLocalCopyEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _PrintLocalCopyEnabled);
                _PrintLocalCopyEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PrintLocalCopyValue
        {
            get { return _PrintLocalCopyValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _PrintLocalCopyValue);
                _PrintLocalCopyValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ForwardtoEMailEnabled
        {
            get { return _ForwardtoEMailEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ForwardtoEMailEnabled);
                _ForwardtoEMailEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ForwardtoEMailValue
        {
            get { return _ForwardtoEMailValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ForwardtoEMailValue);
                _ForwardtoEMailValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Address1Enabled
        {
            get { return _Address1Enabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _Address1Enabled);
                _Address1Enabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string Address1Value
        {
            get { return _Address1Value; }
            set
            {
                _Changed = _Changed || !Equals(value, _Address1Value);
                _Address1Value = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Address2Enabled
        {
            get { return _Address2Enabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _Address2Enabled);
                _Address2Enabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string Address2Value
        {
            get { return _Address2Value; }
            set
            {
                _Changed = _Changed || !Equals(value, _Address2Value);
                _Address2Value = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Address3Enabled
        {
            get { return _Address3Enabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _Address3Enabled);
                _Address3Enabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string Address3Value
        {
            get { return _Address3Value; }
            set
            {
                _Changed = _Changed || !Equals(value, _Address3Value);
                _Address3Value = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Address4Enabled
        {
            get { return _Address4Enabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _Address4Enabled);
                _Address4Enabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string Address4Value
        {
            get { return _Address4Value; }
            set
            {
                _Changed = _Changed || !Equals(value, _Address4Value);
                _Address4Value = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Address5Enabled
        {
            get { return _Address5Enabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _Address5Enabled);
                _Address5Enabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string Address5Value
        {
            get { return _Address5Value; }
            set
            {
                _Changed = _Changed || !Equals(value, _Address5Value);
                _Address5Value = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool FromAddressEnabled
        {
            get { return _FromAddressEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _FromAddressEnabled);
                _FromAddressEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string FromAddressValue
        {
            get { return _FromAddressValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _FromAddressValue);
                _FromAddressValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool FromNameEnabled
        {
            get { return _FromNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _FromNameEnabled);
                _FromNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string FromNameValue
        {
            get { return _FromNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _FromNameValue);
                _FromNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SubjectEnabled
        {
            get { return _SubjectEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SubjectEnabled);
                _SubjectEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string SubjectValue
        {
            get { return _SubjectValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SubjectValue);
                _SubjectValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool AttachmentNameEnabled
        {
            get { return _AttachmentNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _AttachmentNameEnabled);
                _AttachmentNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string AttachmentNameValue
        {
            get { return _AttachmentNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _AttachmentNameValue);
                _AttachmentNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MessageEnabled
        {
            get { return _MessageEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _MessageEnabled);
                _MessageEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string MessageValue
        {
            get { return _MessageValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _MessageValue);
                _MessageValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Signature1Enabled
        {
            get { return _Signature1Enabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _Signature1Enabled);
                _Signature1Enabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string Signature1Value
        {
            get { return _Signature1Value; }
            set
            {
                _Changed = _Changed || !Equals(value, _Signature1Value);
                _Signature1Value = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Signature2Enabled
        {
            get { return _Signature2Enabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _Signature2Enabled);
                _Signature2Enabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string Signature2Value
        {
            get { return _Signature2Value; }
            set
            {
                _Changed = _Changed || !Equals(value, _Signature2Value);
                _Signature2Value = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Signature3Enabled
        {
            get { return _Signature3Enabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _Signature3Enabled);
                _Signature3Enabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string Signature3Value
        {
            get { return _Signature3Value; }
            set
            {
                _Changed = _Changed || !Equals(value, _Signature3Value);
                _Signature3Value = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ForwardtoSMBProtocolEnabled
        {
            get { return _ForwardtoSMBProtocolEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ForwardtoSMBProtocolEnabled);
                _ForwardtoSMBProtocolEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ForwardtoSMBProtocolValue
        {
            get { return _ForwardtoSMBProtocolValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ForwardtoSMBProtocolValue);
                _ForwardtoSMBProtocolValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPv4AddressorHostNameEnabled
        {
            get { return _IPv4AddressorHostNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPv4AddressorHostNameEnabled);
                _IPv4AddressorHostNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int IPv4AddressorHostNameValue
        {
            get { return _IPv4AddressorHostNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPv4AddressorHostNameValue);
                _IPv4AddressorHostNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string AddressandPortValue
        {
            get { return _AddressandPortValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _AddressandPortValue);
                _AddressandPortValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ShareEnabled
        {
            get { return _ShareEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ShareEnabled);
                _ShareEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string ShareValue
        {
            get { return _ShareValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ShareValue);
                _ShareValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DocumentPathEnabled
        {
            get { return _DocumentPathEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DocumentPathEnabled);
                _DocumentPathEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string DocumentPathValue
        {
            get { return _DocumentPathValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DocumentPathValue);
                _DocumentPathValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool LoginNameEnabled
        {
            get { return _LoginNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _LoginNameEnabled);
                _LoginNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string LoginNameValue
        {
            get { return _LoginNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _LoginNameValue);
                _LoginNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool CodewordEnabled
        {
            get { return _CodewordEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _CodewordEnabled);
                _CodewordEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string CodewordValue
        {
            get { return _CodewordValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _CodewordValue);
                _CodewordValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SaveasNewCodewordEnabled
        {
            get { return _SaveasNewCodewordEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SaveasNewCodewordEnabled);
                _SaveasNewCodewordEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SaveasNewCodewordValue
        {
            get { return _SaveasNewCodewordValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SaveasNewCodewordValue);
                _SaveasNewCodewordValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool FileNameEnabled
        {
            get { return _FileNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _FileNameEnabled);
                _FileNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string FileNameValue
        {
            get { return _FileNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _FileNameValue);
                _FileNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EMailNotificationEnabled
        {
            get { return _EMailNotificationEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _EMailNotificationEnabled);
                _EMailNotificationEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EMailNotificationValue
        {
            get { return _EMailNotificationValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _EMailNotificationValue);
                _EMailNotificationValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string NotificationAddressValue
        {
            get { return _NotificationAddressValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _NotificationAddressValue);
                _NotificationAddressValue = value;
            }
        }

        /// <summary>Persists the settings when they changed: a printer is written to directly.</summary>
        public override void Save()
        {
            if (_Changed && IsPrinter)
                SaveToDevice();
        }

        protected override void LoadFromDevice()
        {
        }

        protected virtual void SaveToDevice()
        {
        }
    }
}
