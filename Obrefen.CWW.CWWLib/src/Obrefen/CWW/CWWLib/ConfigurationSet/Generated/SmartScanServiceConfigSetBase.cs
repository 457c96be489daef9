// The generated base of SmartScanServiceConfigSet (SmartScanServiceConfigSet.cs), which was not among the files: in the form
// of IPNetworkBase, a backing field and a change-tracking property for each member of ISmartScanServiceConfigSetBase,
// and the device load/save hooks the derived class overrides.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;
using Newtonsoft.Json;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    public partial class SmartScanServiceConfigSetBase : ConfigSetBase, ISmartScanServiceConfigSetBase
    {
        protected bool _Changed;

        public SmartScanServiceConfigSetBase()
        {
        }

        /// <summary>A settings record read by its identity.</summary>
        public SmartScanServiceConfigSetBase(System.Guid id)
        {
            _ScanServiceID = id;
        }

        /// <summary>The settings record of a policy.</summary>
        public SmartScanServiceConfigSetBase(int policyId)
        {
            PolicyID = policyId;
        }
        protected bool _IsNew;
        protected Guid _ScanServiceID;
        protected Guid _InternetFaxID;
        protected Guid _ScanTemplateID;
        protected Guid _ScanToEmailID;
        protected Guid _ScanToFaxID;
        protected Guid _ScanToFileID;
        protected Guid _ScanToMailboxID;
        protected Guid _ScanToHomeID;
        protected Guid _EmbeddedFaxID;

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
        public virtual Guid ScanServiceID
        {
            get { return _ScanServiceID; }
            set
            {
                _Changed = _Changed || !Equals(value, _ScanServiceID);
                _ScanServiceID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid InternetFaxID
        {
            get { return _InternetFaxID; }
            set
            {
                _Changed = _Changed || !Equals(value, _InternetFaxID);
                _InternetFaxID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid ScanTemplateID
        {
            get { return _ScanTemplateID; }
            set
            {
                _Changed = _Changed || !Equals(value, _ScanTemplateID);
                _ScanTemplateID = value;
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
        public virtual Guid ScanToFaxID
        {
            get { return _ScanToFaxID; }
            set
            {
                _Changed = _Changed || !Equals(value, _ScanToFaxID);
                _ScanToFaxID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid ScanToFileID
        {
            get { return _ScanToFileID; }
            set
            {
                _Changed = _Changed || !Equals(value, _ScanToFileID);
                _ScanToFileID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid ScanToMailboxID
        {
            get { return _ScanToMailboxID; }
            set
            {
                _Changed = _Changed || !Equals(value, _ScanToMailboxID);
                _ScanToMailboxID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid ScanToHomeID
        {
            get { return _ScanToHomeID; }
            set
            {
                _Changed = _Changed || !Equals(value, _ScanToHomeID);
                _ScanToHomeID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid EmbeddedFaxID
        {
            get { return _EmbeddedFaxID; }
            set
            {
                _Changed = _Changed || !Equals(value, _EmbeddedFaxID);
                _EmbeddedFaxID = value;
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
