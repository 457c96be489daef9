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
