// The generated base of EmailServer (EmailServer.cs), which was not among the files: in the form
// of IPNetworkBase, a backing field and a change-tracking property for each member of IEmailServerBase,
// and the device load/save hooks the derived class overrides.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Xml;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    public partial class EmailServerBase : ConfigSetBase, IEmailServerBase
    {
        protected bool _Changed;

        public EmailServerBase()
        {
        }

        /// <summary>A settings record read by its identity.</summary>
        public EmailServerBase(System.Guid id)
        {
            _EmailServerID = id;
        }

        /// <summary>The settings record of a policy.</summary>
        public EmailServerBase(int policyId)
        {
            PolicyID = policyId;
        }
        protected bool _IsNew;
        protected System.Guid _EmailServerID;
        protected bool _SMTPEnabled;
        protected bool _SMTPValue;
        protected bool _SMTPDNSNameEnabled;
        protected string _SMTPDNSNameValue;
        protected bool _SMTPPortEnabled;
        protected int _SMTPPortValue;
        protected bool _SMTPLoginNameEnabled;
        protected string _SMTPLoginNameValue;
        protected bool _SMTPCodewordEnabled;
        protected string _SMTPCodewordValue;
        protected bool _SMTPFromEmailAddressEnabled;
        protected string _SMTPFromEmailAddressValue;
        protected bool _SMTPMaxMessageSizeEnabled;
        protected int _SMTPMaxMessageSizeValue;
        protected bool _SMTPMaxAttachmentSizeEnabled;
        protected int _SMTPMaxAttachmentSizeValue;
        protected bool _SMTPNumberOfFragmentsEnabled;
        protected int _SMTPNumberOfFragmentsValue;
        protected bool _SMTPJobSplittingBoundaryEnabled;
        protected string _SMTPJobSplittingBoundaryValue;
        protected bool _SMTPConnectionEncryptionEnabled;
        protected int _SMTPConnectionEncryptionValue;
        protected bool _Pop3Enabled;
        protected bool _Pop3Value;
        protected bool _Pop3DNSNameEnabled;
        protected string _Pop3DNSNameValue;
        protected bool _Pop3PortEnabled;
        protected int _Pop3PortValue;
        protected bool _Pop3LoginNameEnabled;
        protected string _Pop3LoginNameValue;
        protected bool _Pop3CodewordEnabled;
        protected string _Pop3CodewordValue;
        protected bool _Pop3EmailAddressEnabled;
        protected string _Pop3EmailAddressValue;
        protected bool _Pop3PollingIntervalEnabled;
        protected int _Pop3PollingIntervalValue;
        protected bool _Pop3SecureCommunicationEnabled;
        protected bool _Pop3SecureCommunicationValue;
        protected bool _DynamicSMTPEnabled;
        protected bool _DynamicSMTPEnabledValue;
        protected bool _SMTPSystemJobsLoginCredentialsEnabled;
        protected int _SMTPSystemJobsLoginCredentialsValue;
        protected bool _UserJobsLoginAppliedEnabled;
        protected int _UserJobsLoginAppliedValue;
        protected bool _UserJobsKerberosAppliedEnabled;
        protected int _UserJobsKerberosAppliedValue;
        protected bool _CompressionArithmeticEncodingEnabled;
        protected int _CompressionArithmeticEncodingValue;
        protected bool _CompressionHuffmanEncodingEnabled;
        protected int _CompressionHuffmanEncodingValue;
        protected bool _DeviceAddressBookEnabled;
        protected bool _DeviceAddressBookValue;
        protected bool _NetworkAddressBookEnabled;
        protected bool _NetworkAddressBookValue;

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
        public virtual System.Guid EmailServerID
        {
            get { return _EmailServerID; }
            set
            {
                _Changed = _Changed || !Equals(value, _EmailServerID);
                _EmailServerID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SMTPEnabled
        {
            get { return _SMTPEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPEnabled);
                _SMTPEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SMTPValue
        {
            get { return _SMTPValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPValue);
                _SMTPValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SMTPDNSNameEnabled
        {
            get { return _SMTPDNSNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPDNSNameEnabled);
                _SMTPDNSNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string SMTPDNSNameValue
        {
            get { return _SMTPDNSNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPDNSNameValue);
                _SMTPDNSNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SMTPPortEnabled
        {
            get { return _SMTPPortEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPPortEnabled);
                _SMTPPortEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int SMTPPortValue
        {
            get { return _SMTPPortValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPPortValue);
                _SMTPPortValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SMTPLoginNameEnabled
        {
            get { return _SMTPLoginNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPLoginNameEnabled);
                _SMTPLoginNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string SMTPLoginNameValue
        {
            get { return _SMTPLoginNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPLoginNameValue);
                _SMTPLoginNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SMTPCodewordEnabled
        {
            get { return _SMTPCodewordEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPCodewordEnabled);
                _SMTPCodewordEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string SMTPCodewordValue
        {
            get { return _SMTPCodewordValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPCodewordValue);
                _SMTPCodewordValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SMTPFromEmailAddressEnabled
        {
            get { return _SMTPFromEmailAddressEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPFromEmailAddressEnabled);
                _SMTPFromEmailAddressEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string SMTPFromEmailAddressValue
        {
            get { return _SMTPFromEmailAddressValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPFromEmailAddressValue);
                _SMTPFromEmailAddressValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SMTPMaxMessageSizeEnabled
        {
            get { return _SMTPMaxMessageSizeEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPMaxMessageSizeEnabled);
                _SMTPMaxMessageSizeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int SMTPMaxMessageSizeValue
        {
            get { return _SMTPMaxMessageSizeValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPMaxMessageSizeValue);
                _SMTPMaxMessageSizeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SMTPMaxAttachmentSizeEnabled
        {
            get { return _SMTPMaxAttachmentSizeEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPMaxAttachmentSizeEnabled);
                _SMTPMaxAttachmentSizeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int SMTPMaxAttachmentSizeValue
        {
            get { return _SMTPMaxAttachmentSizeValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPMaxAttachmentSizeValue);
                _SMTPMaxAttachmentSizeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SMTPNumberOfFragmentsEnabled
        {
            get { return _SMTPNumberOfFragmentsEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPNumberOfFragmentsEnabled);
                _SMTPNumberOfFragmentsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int SMTPNumberOfFragmentsValue
        {
            get { return _SMTPNumberOfFragmentsValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPNumberOfFragmentsValue);
                _SMTPNumberOfFragmentsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SMTPJobSplittingBoundaryEnabled
        {
            get { return _SMTPJobSplittingBoundaryEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPJobSplittingBoundaryEnabled);
                _SMTPJobSplittingBoundaryEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string SMTPJobSplittingBoundaryValue
        {
            get { return _SMTPJobSplittingBoundaryValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPJobSplittingBoundaryValue);
                _SMTPJobSplittingBoundaryValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SMTPConnectionEncryptionEnabled
        {
            get { return _SMTPConnectionEncryptionEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPConnectionEncryptionEnabled);
                _SMTPConnectionEncryptionEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int SMTPConnectionEncryptionValue
        {
            get { return _SMTPConnectionEncryptionValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPConnectionEncryptionValue);
                _SMTPConnectionEncryptionValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Pop3Enabled
        {
            get { return _Pop3Enabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _Pop3Enabled);
                _Pop3Enabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Pop3Value
        {
            get { return _Pop3Value; }
            set
            {
                _Changed = _Changed || !Equals(value, _Pop3Value);
                _Pop3Value = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Pop3DNSNameEnabled
        {
            get { return _Pop3DNSNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _Pop3DNSNameEnabled);
                _Pop3DNSNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string Pop3DNSNameValue
        {
            get { return _Pop3DNSNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _Pop3DNSNameValue);
                _Pop3DNSNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Pop3PortEnabled
        {
            get { return _Pop3PortEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _Pop3PortEnabled);
                _Pop3PortEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int Pop3PortValue
        {
            get { return _Pop3PortValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _Pop3PortValue);
                _Pop3PortValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Pop3LoginNameEnabled
        {
            get { return _Pop3LoginNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _Pop3LoginNameEnabled);
                _Pop3LoginNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string Pop3LoginNameValue
        {
            get { return _Pop3LoginNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _Pop3LoginNameValue);
                _Pop3LoginNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Pop3CodewordEnabled
        {
            get { return _Pop3CodewordEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _Pop3CodewordEnabled);
                _Pop3CodewordEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string Pop3CodewordValue
        {
            get { return _Pop3CodewordValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _Pop3CodewordValue);
                _Pop3CodewordValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Pop3EmailAddressEnabled
        {
            get { return _Pop3EmailAddressEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _Pop3EmailAddressEnabled);
                _Pop3EmailAddressEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string Pop3EmailAddressValue
        {
            get { return _Pop3EmailAddressValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _Pop3EmailAddressValue);
                _Pop3EmailAddressValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Pop3PollingIntervalEnabled
        {
            get { return _Pop3PollingIntervalEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _Pop3PollingIntervalEnabled);
                _Pop3PollingIntervalEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int Pop3PollingIntervalValue
        {
            get { return _Pop3PollingIntervalValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _Pop3PollingIntervalValue);
                _Pop3PollingIntervalValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Pop3SecureCommunicationEnabled
        {
            get { return _Pop3SecureCommunicationEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _Pop3SecureCommunicationEnabled);
                _Pop3SecureCommunicationEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Pop3SecureCommunicationValue
        {
            get { return _Pop3SecureCommunicationValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _Pop3SecureCommunicationValue);
                _Pop3SecureCommunicationValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DynamicSMTPEnabled
        {
            get { return _DynamicSMTPEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DynamicSMTPEnabled);
                _DynamicSMTPEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DynamicSMTPEnabledValue
        {
            get { return _DynamicSMTPEnabledValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DynamicSMTPEnabledValue);
                _DynamicSMTPEnabledValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SMTPSystemJobsLoginCredentialsEnabled
        {
            get { return _SMTPSystemJobsLoginCredentialsEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPSystemJobsLoginCredentialsEnabled);
                _SMTPSystemJobsLoginCredentialsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int SMTPSystemJobsLoginCredentialsValue
        {
            get { return _SMTPSystemJobsLoginCredentialsValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SMTPSystemJobsLoginCredentialsValue);
                _SMTPSystemJobsLoginCredentialsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool UserJobsLoginAppliedEnabled
        {
            get { return _UserJobsLoginAppliedEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _UserJobsLoginAppliedEnabled);
                _UserJobsLoginAppliedEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int UserJobsLoginAppliedValue
        {
            get { return _UserJobsLoginAppliedValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _UserJobsLoginAppliedValue);
                _UserJobsLoginAppliedValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool UserJobsKerberosAppliedEnabled
        {
            get { return _UserJobsKerberosAppliedEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _UserJobsKerberosAppliedEnabled);
                _UserJobsKerberosAppliedEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int UserJobsKerberosAppliedValue
        {
            get { return _UserJobsKerberosAppliedValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _UserJobsKerberosAppliedValue);
                _UserJobsKerberosAppliedValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool CompressionArithmeticEncodingEnabled
        {
            get { return _CompressionArithmeticEncodingEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _CompressionArithmeticEncodingEnabled);
                _CompressionArithmeticEncodingEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int CompressionArithmeticEncodingValue
        {
            get { return _CompressionArithmeticEncodingValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _CompressionArithmeticEncodingValue);
                _CompressionArithmeticEncodingValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool CompressionHuffmanEncodingEnabled
        {
            get { return _CompressionHuffmanEncodingEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _CompressionHuffmanEncodingEnabled);
                _CompressionHuffmanEncodingEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int CompressionHuffmanEncodingValue
        {
            get { return _CompressionHuffmanEncodingValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _CompressionHuffmanEncodingValue);
                _CompressionHuffmanEncodingValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DeviceAddressBookEnabled
        {
            get { return _DeviceAddressBookEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DeviceAddressBookEnabled);
                _DeviceAddressBookEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DeviceAddressBookValue
        {
            get { return _DeviceAddressBookValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DeviceAddressBookValue);
                _DeviceAddressBookValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool NetworkAddressBookEnabled
        {
            get { return _NetworkAddressBookEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _NetworkAddressBookEnabled);
                _NetworkAddressBookEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool NetworkAddressBookValue
        {
            get { return _NetworkAddressBookValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _NetworkAddressBookValue);
                _NetworkAddressBookValue = value;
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
