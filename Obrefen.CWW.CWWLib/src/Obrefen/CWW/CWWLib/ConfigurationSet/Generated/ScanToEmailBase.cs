// The generated base of ScanToEmail (ScanToEmail.cs), which was not among the files: in the form
// of IPNetworkBase, a backing field and a change-tracking property for each member of IScanToEmailBase,
// and the device load/save hooks the derived class overrides.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    public partial class ScanToEmailBase : ConfigSetBase, IScanToEmailBase
    {
        protected bool _Changed;

        public ScanToEmailBase()
        {
        }

        /// <summary>A settings record read by its identity.</summary>
        public ScanToEmailBase(System.Guid id)
        {
            _ScanToEmailID = id;
        }

        /// <summary>The settings record of a policy.</summary>
        public ScanToEmailBase(int policyId)
        {
            PolicyID = policyId;
        }
        protected bool _IsNew;
        protected Guid _ScanToEmailID;
        protected Guid _ImageSettingID;
        protected Guid _EmailSettingID;
        protected bool _EditFromFieldEnabled;
        protected int _EditFromFieldValue;
        protected bool _GuestCanEditFromFieldEnabled;
        protected bool _GuestCanEditFromFieldValue;
        protected bool _EditFromFieldAuthNotReqEnabled;
        protected bool _EditFromFieldAuthNotReqValue;
        protected bool _FromAddressEnabled;
        protected string _FromAddressValue;
        protected bool _DisplayNameEnabled;
        protected string _DisplayNameValue;
        protected bool _CopyToSenderEnabled;
        protected bool _CopyToSenderValue;
        protected bool _DocumentFormatEnabled;
        protected int _DocumentFormatValue;
        protected bool _ClearToFieldEnabled;
        protected int _ClearToFieldValue;
        protected bool _DomainFilterEnabled;
        protected int _DomainFilterValue;
        protected bool _DomainListEnabled;
        protected string _DomainListValue;
        protected bool _PreventManualEntryEnabled;
        protected bool _PreventManualEntryValue;
        protected bool _EmailFilteringEnabled;
        protected bool _EmailFilteringValue;
        protected bool _EmailEncryptionEnabled;
        protected int _EmailEncryptionValue;
        protected bool _EmailEncryptionDefaultEnabled;
        protected int _EmailEncryptionDefaultValue;
        protected bool _EmailEncryptionalgorithmEnabled;
        protected int _EmailEncryptionValueAlgorithmValue;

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
        public virtual Guid ScanToEmailID
        {
            get { return _ScanToEmailID; }
            set
            {
                _Changed = _Changed || !Equals(value, _ScanToEmailID);
                _ScanToEmailID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid ImageSettingID
        {
            get { return _ImageSettingID; }
            set
            {
                _Changed = _Changed || !Equals(value, _ImageSettingID);
                _ImageSettingID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid EmailSettingID
        {
            get { return _EmailSettingID; }
            set
            {
                _Changed = _Changed || !Equals(value, _EmailSettingID);
                _EmailSettingID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EditFromFieldEnabled
        {
            get { return _EditFromFieldEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _EditFromFieldEnabled);
                _EditFromFieldEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int EditFromFieldValue
        {
            get { return _EditFromFieldValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _EditFromFieldValue);
                _EditFromFieldValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool GuestCanEditFromFieldEnabled
        {
            get { return _GuestCanEditFromFieldEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _GuestCanEditFromFieldEnabled);
                _GuestCanEditFromFieldEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool GuestCanEditFromFieldValue
        {
            get { return _GuestCanEditFromFieldValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _GuestCanEditFromFieldValue);
                _GuestCanEditFromFieldValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EditFromFieldAuthNotReqEnabled
        {
            get { return _EditFromFieldAuthNotReqEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _EditFromFieldAuthNotReqEnabled);
                _EditFromFieldAuthNotReqEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EditFromFieldAuthNotReqValue
        {
            get { return _EditFromFieldAuthNotReqValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _EditFromFieldAuthNotReqValue);
                _EditFromFieldAuthNotReqValue = value;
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
        public virtual bool DisplayNameEnabled
        {
            get { return _DisplayNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DisplayNameEnabled);
                _DisplayNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string DisplayNameValue
        {
            get { return _DisplayNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DisplayNameValue);
                _DisplayNameValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool CopyToSenderEnabled
        {
            get { return _CopyToSenderEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _CopyToSenderEnabled);
                _CopyToSenderEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool CopyToSenderValue
        {
            get { return _CopyToSenderValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _CopyToSenderValue);
                _CopyToSenderValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DocumentFormatEnabled
        {
            get { return _DocumentFormatEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DocumentFormatEnabled);
                _DocumentFormatEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int DocumentFormatValue
        {
            get { return _DocumentFormatValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DocumentFormatValue);
                _DocumentFormatValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ClearToFieldEnabled
        {
            get { return _ClearToFieldEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ClearToFieldEnabled);
                _ClearToFieldEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int ClearToFieldValue
        {
            get { return _ClearToFieldValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ClearToFieldValue);
                _ClearToFieldValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DomainFilterEnabled
        {
            get { return _DomainFilterEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DomainFilterEnabled);
                _DomainFilterEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int DomainFilterValue
        {
            get { return _DomainFilterValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DomainFilterValue);
                _DomainFilterValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DomainListEnabled
        {
            get { return _DomainListEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DomainListEnabled);
                _DomainListEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string DomainListValue
        {
            get { return _DomainListValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DomainListValue);
                _DomainListValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PreventManualEntryEnabled
        {
            get { return _PreventManualEntryEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _PreventManualEntryEnabled);
                _PreventManualEntryEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PreventManualEntryValue
        {
            get { return _PreventManualEntryValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _PreventManualEntryValue);
                _PreventManualEntryValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EmailFilteringEnabled
        {
            get { return _EmailFilteringEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _EmailFilteringEnabled);
                _EmailFilteringEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EmailFilteringValue
        {
            get { return _EmailFilteringValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _EmailFilteringValue);
                _EmailFilteringValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EmailEncryptionEnabled
        {
            get { return _EmailEncryptionEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _EmailEncryptionEnabled);
                _EmailEncryptionEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int EmailEncryptionValue
        {
            get { return _EmailEncryptionValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _EmailEncryptionValue);
                _EmailEncryptionValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EmailEncryptionDefaultEnabled
        {
            get { return _EmailEncryptionDefaultEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _EmailEncryptionDefaultEnabled);
                _EmailEncryptionDefaultEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int EmailEncryptionDefaultValue
        {
            get { return _EmailEncryptionDefaultValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _EmailEncryptionDefaultValue);
                _EmailEncryptionDefaultValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EmailEncryptionalgorithmEnabled
        {
            get { return _EmailEncryptionalgorithmEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _EmailEncryptionalgorithmEnabled);
                _EmailEncryptionalgorithmEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int EmailEncryptionValueAlgorithmValue
        {
            get { return _EmailEncryptionValueAlgorithmValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _EmailEncryptionValueAlgorithmValue);
                _EmailEncryptionValueAlgorithmValue = value;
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
