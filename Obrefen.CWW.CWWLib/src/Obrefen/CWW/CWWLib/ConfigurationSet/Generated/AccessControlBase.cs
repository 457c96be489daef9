// The generated base of AccessControl (AccessControl.cs), which was not among the files: in the form
// of IPNetworkBase, a backing field and a change-tracking property for each member of IAccessControlBase,
// and the device load/save hooks the derived class overrides.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    public partial class AccessControlBase : ConfigSetBase, IAccessControlBase
    {
        protected bool _Changed;

        public AccessControlBase()
        {
        }

        /// <summary>A settings record read by its identity.</summary>
        public AccessControlBase(System.Guid id)
        {
            _AccessControlID = id;
        }

        /// <summary>The settings record of a policy.</summary>
        public AccessControlBase(int policyId)
        {
            PolicyID = policyId;
        }
        protected bool _IsNew;
        protected System.Guid _AccessControlID;
        protected bool _TCPIPRestricted;
        protected string _TCPIPList;
        protected bool _SNMPRestricted;
        protected string _SNMPList;
        protected bool _HTTPRestricted;
        protected string _HTTPList;
        protected bool _LPRRestricted;
        protected string _LPRList;
        protected bool _Port9100Restricted;
        protected string _Port9100List;
        protected bool _IPSecEnabled;
        protected bool _IPSecValue;
        protected bool _SharedSecretEnabled;
        protected string _SharedSecretValue;
        protected bool _NetAccessEnabled;
        protected bool _NetAccessValue;
        protected bool _AuthMethodEnabled;
        protected int _AuthMethodValue;
        protected bool _UserNameEnabled;
        protected string _UserNameValue;
        protected bool _CodewordEnabled;
        protected string _CodewordValue;
        protected bool _UserDataEncryptEnabled;
        protected bool _UserDataEncryptValue;
        protected bool _FIPS140Enabled;
        protected bool _FIPS140Value;
        protected bool _TLSEncryptionEnabled;
        protected int _TLSEncryptionValue;
        protected bool _IncludeTLS13Enabled;
        protected bool _IncludeTLS13Value;
        protected bool _TLSHashAlgorithmEnabled;
        protected int _TLSHashAlgorithmValue;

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
        public virtual System.Guid AccessControlID
        {
            get { return _AccessControlID; }
            set
            {
                _Changed = _Changed || !Equals(value, _AccessControlID);
                _AccessControlID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool TCPIPRestricted
        {
            get { return _TCPIPRestricted; }
            set
            {
                _Changed = _Changed || !Equals(value, _TCPIPRestricted);
                _TCPIPRestricted = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string TCPIPList
        {
            get { return _TCPIPList; }
            set
            {
                _Changed = _Changed || !Equals(value, _TCPIPList);
                _TCPIPList = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SNMPRestricted
        {
            get { return _SNMPRestricted; }
            set
            {
                _Changed = _Changed || !Equals(value, _SNMPRestricted);
                _SNMPRestricted = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string SNMPList
        {
            get { return _SNMPList; }
            set
            {
                _Changed = _Changed || !Equals(value, _SNMPList);
                _SNMPList = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool HTTPRestricted
        {
            get { return _HTTPRestricted; }
            set
            {
                _Changed = _Changed || !Equals(value, _HTTPRestricted);
                _HTTPRestricted = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string HTTPList
        {
            get { return _HTTPList; }
            set
            {
                _Changed = _Changed || !Equals(value, _HTTPList);
                _HTTPList = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool LPRRestricted
        {
            get { return _LPRRestricted; }
            set
            {
                _Changed = _Changed || !Equals(value, _LPRRestricted);
                _LPRRestricted = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string LPRList
        {
            get { return _LPRList; }
            set
            {
                _Changed = _Changed || !Equals(value, _LPRList);
                _LPRList = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool Port9100Restricted
        {
            get { return _Port9100Restricted; }
            set
            {
                _Changed = _Changed || !Equals(value, _Port9100Restricted);
                _Port9100Restricted = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string Port9100List
        {
            get { return _Port9100List; }
            set
            {
                _Changed = _Changed || !Equals(value, _Port9100List);
                _Port9100List = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPSecEnabled
        {
            get { return _IPSecEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPSecEnabled);
                _IPSecEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPSecValue
        {
            get { return _IPSecValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPSecValue);
                _IPSecValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SharedSecretEnabled
        {
            get { return _SharedSecretEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SharedSecretEnabled);
                _SharedSecretEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string SharedSecretValue
        {
            get { return _SharedSecretValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SharedSecretValue);
                _SharedSecretValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool NetAccessEnabled
        {
            get { return _NetAccessEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _NetAccessEnabled);
                _NetAccessEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool NetAccessValue
        {
            get { return _NetAccessValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _NetAccessValue);
                _NetAccessValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool AuthMethodEnabled
        {
            get { return _AuthMethodEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _AuthMethodEnabled);
                _AuthMethodEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int AuthMethodValue
        {
            get { return _AuthMethodValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _AuthMethodValue);
                _AuthMethodValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool UserNameEnabled
        {
            get { return _UserNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _UserNameEnabled);
                _UserNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string UserNameValue
        {
            get { return _UserNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _UserNameValue);
                _UserNameValue = value;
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
        public virtual bool UserDataEncryptEnabled
        {
            get { return _UserDataEncryptEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _UserDataEncryptEnabled);
                _UserDataEncryptEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool UserDataEncryptValue
        {
            get { return _UserDataEncryptValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _UserDataEncryptValue);
                _UserDataEncryptValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool FIPS140Enabled
        {
            get { return _FIPS140Enabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _FIPS140Enabled);
                _FIPS140Enabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool FIPS140Value
        {
            get { return _FIPS140Value; }
            set
            {
                _Changed = _Changed || !Equals(value, _FIPS140Value);
                _FIPS140Value = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool TLSEncryptionEnabled
        {
            get { return _TLSEncryptionEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _TLSEncryptionEnabled);
                _TLSEncryptionEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int TLSEncryptionValue
        {
            get { return _TLSEncryptionValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _TLSEncryptionValue);
                _TLSEncryptionValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IncludeTLS13Enabled
        {
            get { return _IncludeTLS13Enabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IncludeTLS13Enabled);
                _IncludeTLS13Enabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IncludeTLS13Value
        {
            get { return _IncludeTLS13Value; }
            set
            {
                _Changed = _Changed || !Equals(value, _IncludeTLS13Value);
                _IncludeTLS13Value = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool TLSHashAlgorithmEnabled
        {
            get { return _TLSHashAlgorithmEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _TLSHashAlgorithmEnabled);
                _TLSHashAlgorithmEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int TLSHashAlgorithmValue
        {
            get { return _TLSHashAlgorithmValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _TLSHashAlgorithmValue);
                _TLSHashAlgorithmValue = value;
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
