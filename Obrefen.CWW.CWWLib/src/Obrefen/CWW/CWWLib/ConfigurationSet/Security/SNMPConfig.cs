// CWWLib's SNMP-configuration primitive (not among the files), written from its callers: the SNMP access settings of SmartSecurityConfigSet and ConfigSetTask.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>Generated-style base of SNMPConfig: a backing field and a change-tracking property per setting.</summary>
    public class SNMPConfigBase : ConfigSetBase
    {
        protected bool _Changed;

        public SNMPConfigBase() { }

        public SNMPConfigBase(Guid id)
        {
            _SNMPID = id;
        }

        public SNMPConfigBase(int policyID)
        {
            PolicyID = policyID;
        }

        protected Guid _SNMPID;
        [DataMember]
        public virtual Guid SNMPID
        {
            get { return _SNMPID; }
            set { _Changed = _Changed || !Equals(value, _SNMPID); _SNMPID = value; }
        }

        /// <summary>How the SNMP v3 secrets are given (AccessMethod): as localized keys or as codewords; keys is the default.</summary>
        public static class AccessMethodValue
        {
            public const int UseKeys = 0;
            public const int UseCodewords = 1;
            // the quick discovery page's name for the pass-phrase (codeword) method
            public const int Passphrase = UseCodewords;
        }

        protected int _UserAccessMode;
        /// <summary>How the SNMP credentials apply (Discovery.ConfigSet.UserAccessMode).</summary>
        [DataMember]
        public virtual int UserAccessMode
        {
            get { return _UserAccessMode; }
            set { _Changed = _Changed || !Equals(value, _UserAccessMode); _UserAccessMode = value; }
        }

        protected int _DiscoProtocol;
        /// <summary>The SNMP version used (DiscoProtocol: 1 v1/v2c, 3 v3).</summary>
        [DataMember]
        public virtual int DiscoProtocol
        {
            get { return _DiscoProtocol; }
            set { _Changed = _Changed || !Equals(value, _DiscoProtocol); _DiscoProtocol = value; }
        }

        protected string _GetCommName;
        /// <summary>SNMP v1/v2c GET community name.</summary>
        [DataMember]
        public virtual string GetCommName
        {
            get { return _GetCommName; }
            set { _Changed = _Changed || !Equals(value, _GetCommName); _GetCommName = value; }
        }

        protected string _SetCommName;
        /// <summary>SNMP v1/v2c SET community name.</summary>
        [DataMember]
        public virtual string SetCommName
        {
            get { return _SetCommName; }
            set { _Changed = _Changed || !Equals(value, _SetCommName); _SetCommName = value; }
        }

        protected string _TrapCommName;
        /// <summary>SNMP v1/v2c trap community name.</summary>
        [DataMember]
        public virtual string TrapCommName
        {
            get { return _TrapCommName; }
            set { _Changed = _Changed || !Equals(value, _TrapCommName); _TrapCommName = value; }
        }

        protected string _UserName;
        /// <summary>SNMP v3 user name.</summary>
        [DataMember]
        public virtual string UserName
        {
            get { return _UserName; }
            set { _Changed = _Changed || !Equals(value, _UserName); _UserName = value; }
        }

        protected string _ContextName;
        /// <summary>SNMP v3 context name.</summary>
        [DataMember]
        public virtual string ContextName
        {
            get { return _ContextName; }
            set { _Changed = _Changed || !Equals(value, _ContextName); _ContextName = value; }
        }

        protected int _AuthMode;
        /// <summary>SNMP v3 authentication (AuthenticationValue).</summary>
        [DataMember]
        public virtual int AuthMode
        {
            get { return _AuthMode; }
            set { _Changed = _Changed || !Equals(value, _AuthMode); _AuthMode = value; }
        }

        protected int _Encryption;
        /// <summary>SNMP v3 privacy encryption (EncryptionValue).</summary>
        [DataMember]
        public virtual int Encryption
        {
            get { return _Encryption; }
            set { _Changed = _Changed || !Equals(value, _Encryption); _Encryption = value; }
        }

        protected int _AccessMethod;
        /// <summary>SNMP v3 secrets given as keys or as codewords (AccessMethodValue).</summary>
        [DataMember]
        public virtual int AccessMethod
        {
            get { return _AccessMethod; }
            set { _Changed = _Changed || !Equals(value, _AccessMethod); _AccessMethod = value; }
        }

        protected string _AuthKey;
        /// <summary>SNMP v3 authentication key.</summary>
        [DataMember]
        public virtual string AuthKey
        {
            get { return _AuthKey; }
            set { _Changed = _Changed || !Equals(value, _AuthKey); _AuthKey = value; }
        }

        protected string _PrivacyKey;
        /// <summary>SNMP v3 privacy key.</summary>
        [DataMember]
        public virtual string PrivacyKey
        {
            get { return _PrivacyKey; }
            set { _Changed = _Changed || !Equals(value, _PrivacyKey); _PrivacyKey = value; }
        }

        protected string _AuthCodeword;
        /// <summary>SNMP v3 authentication codeword.</summary>
        [DataMember]
        public virtual string AuthCodeword
        {
            get { return _AuthCodeword; }
            set { _Changed = _Changed || !Equals(value, _AuthCodeword); _AuthCodeword = value; }
        }

        protected string _PrivacyCodeword;
        /// <summary>SNMP v3 privacy codeword.</summary>
        [DataMember]
        public virtual string PrivacyCodeword
        {
            get { return _PrivacyCodeword; }
            set { _Changed = _Changed || !Equals(value, _PrivacyCodeword); _PrivacyCodeword = value; }
        }

        protected bool _SnmpV1V2Enabled;
        /// <summary>The device supports setting SNMP v1/v2c on or off.</summary>
        [DataMember]
        public virtual bool SnmpV1V2Enabled
        {
            get { return _SnmpV1V2Enabled; }
            set { _Changed = _Changed || !Equals(value, _SnmpV1V2Enabled); _SnmpV1V2Enabled = value; }
        }

        protected bool _SnmpV1V2EnabledValue;
        /// <summary>SNMP v1/v2c is on.</summary>
        [DataMember]
        public virtual bool SnmpV1V2EnabledValue
        {
            get { return _SnmpV1V2EnabledValue; }
            set { _Changed = _Changed || !Equals(value, _SnmpV1V2EnabledValue); _SnmpV1V2EnabledValue = value; }
        }

        protected bool _SnmpV3Enabled;
        /// <summary>The device supports setting SNMP v3 on or off.</summary>
        [DataMember]
        public virtual bool SnmpV3Enabled
        {
            get { return _SnmpV3Enabled; }
            set { _Changed = _Changed || !Equals(value, _SnmpV3Enabled); _SnmpV3Enabled = value; }
        }

        protected bool _SnmpV3EnabledValue;
        /// <summary>SNMP v3 is on.</summary>
        [DataMember]
        public virtual bool SnmpV3EnabledValue
        {
            get { return _SnmpV3EnabledValue; }
            set { _Changed = _Changed || !Equals(value, _SnmpV3EnabledValue); _SnmpV3EnabledValue = value; }
        }

        protected bool _CommunityNamesWritable;
        /// <summary>The community names can be written to the device.</summary>
        [DataMember]
        public virtual bool CommunityNamesWritable
        {
            get { return _CommunityNamesWritable; }
            set { _Changed = _Changed || !Equals(value, _CommunityNamesWritable); _CommunityNamesWritable = value; }
        }

        /// <summary>Writes the settings to the printer when they changed.</summary>
        public override void Save()
        {
            if (_Changed && IsPrinter)
                SaveToDevice();
            _Changed = false;
        }

        public override void Copy()
        {
            _SNMPID = Guid.NewGuid();
            base.Copy();
        }

        protected override void LoadFromDevice() { }

        protected virtual void SaveToDevice() { }
    }

    [Serializable, XmlInclude(typeof(SNMPConfig))]
    public class SNMPConfig : SNMPConfigBase
    {
        private SecurityService _SecurityService;

        public SNMPConfig(Guid id, CommunicationSystem comm) : base(id)
        {
            mCommunicationSystem = comm;
        }

        public SNMPConfig(int policyID, CommunicationSystem comm) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        public SNMPConfig(long printerID, SecurityService service, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            _SecurityService = service;
            LoadFromDevice();
        }

        protected override void SaveToDevice()
        {
            if (_SecurityService == null)
                _SecurityService = SecurityService;
        }
    }
}
