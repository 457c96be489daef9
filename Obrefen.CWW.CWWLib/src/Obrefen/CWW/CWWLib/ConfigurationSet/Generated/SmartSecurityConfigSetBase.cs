// The generated base of SmartSecurityConfigSet (SmartSecurityConfigSet.cs), which was not among the files: in the form
// of IPNetworkBase, a backing field and a change-tracking property for each member of ISmartSecurityConfigSetBase,
// and the device load/save hooks the derived class overrides.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using CaldaNex.Utilities;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    public partial class SmartSecurityConfigSetBase : ConfigSetBase, ISmartSecurityConfigSetBase
    {
        protected bool _Changed;

        public SmartSecurityConfigSetBase()
        {
        }

        /// <summary>A settings record read by its identity.</summary>
        public SmartSecurityConfigSetBase(System.Guid id)
        {
            _SecurityID = id;
        }

        /// <summary>The settings record of a policy.</summary>
        public SmartSecurityConfigSetBase(int policyId)
        {
            PolicyID = policyId;
        }
        protected bool _IsNew;
        protected System.Guid _SecurityID;
        protected System.Guid _AdminAccessID;
        protected System.Guid _SNMPID;
        protected System.Guid _DisableServiceID;
        protected System.Guid _AuthenticationID;
        protected System.Guid _AccessControlID;
        protected System.Guid _DiskOverwriteID;
        protected System.Guid _DigitalCertID;
        protected System.Guid _McAfeeID;
        protected System.Guid _USBPortSecurityID;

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
        public virtual System.Guid SecurityID
        {
            get { return _SecurityID; }
            set
            {
                _Changed = _Changed || !Equals(value, _SecurityID);
                _SecurityID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual System.Guid AdminAccessID
        {
            get { return _AdminAccessID; }
            set
            {
                _Changed = _Changed || !Equals(value, _AdminAccessID);
                _AdminAccessID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual System.Guid SNMPID
        {
            get { return _SNMPID; }
            set
            {
                _Changed = _Changed || !Equals(value, _SNMPID);
                _SNMPID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual System.Guid DisableServiceID
        {
            get { return _DisableServiceID; }
            set
            {
                _Changed = _Changed || !Equals(value, _DisableServiceID);
                _DisableServiceID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual System.Guid AuthenticationID
        {
            get { return _AuthenticationID; }
            set
            {
                _Changed = _Changed || !Equals(value, _AuthenticationID);
                _AuthenticationID = value;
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
        public virtual System.Guid DiskOverwriteID
        {
            get { return _DiskOverwriteID; }
            set
            {
                _Changed = _Changed || !Equals(value, _DiskOverwriteID);
                _DiskOverwriteID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual System.Guid DigitalCertID
        {
            get { return _DigitalCertID; }
            set
            {
                _Changed = _Changed || !Equals(value, _DigitalCertID);
                _DigitalCertID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual System.Guid McAfeeID
        {
            get { return _McAfeeID; }
            set
            {
                _Changed = _Changed || !Equals(value, _McAfeeID);
                _McAfeeID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual System.Guid USBPortSecurityID
        {
            get { return _USBPortSecurityID; }
            set
            {
                _Changed = _Changed || !Equals(value, _USBPortSecurityID);
                _USBPortSecurityID = value;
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
