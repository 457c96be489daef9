// The generated base of ScanDefaults (ScanDefaults.cs), which was not among the files: in the form
// of IPNetworkBase, a backing field and a change-tracking property for each member of IScanDefaultsBase,
// and the device load/save hooks the derived class overrides.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using CaldaNex.Utilities;
using Obrefen.CWW.Discovery.ConfigSet;
using Newtonsoft.Json;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    public partial class ScanDefaultsBase : ConfigSetBase, IScanDefaultsBase
    {
        protected bool _Changed;

        public ScanDefaultsBase()
        {
        }

        /// <summary>A settings record read by its identity.</summary>
        public ScanDefaultsBase(System.Guid id)
        {
            _ScanDefaultsID = id;
        }

        /// <summary>The settings record of a policy.</summary>
        public ScanDefaultsBase(int policyId)
        {
            PolicyID = policyId;
        }
        protected bool _IsNew;
        protected Guid _ScanDefaultsID;
        protected Guid _ScanServiceID;
        protected bool _FileNameExtensionsEnabled;
        protected int _FileNameExtensionsValue;
        protected bool _DocumentNameEnabled;
        protected string _DocumentNameValue;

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
        public virtual Guid ScanDefaultsID
        {
            get { return _ScanDefaultsID; }
            set
            {
                _Changed = _Changed || !Equals(value, _ScanDefaultsID);
                _ScanDefaultsID = value;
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
        public virtual bool FileNameExtensionsEnabled
        {
            get { return _FileNameExtensionsEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _FileNameExtensionsEnabled);
                _FileNameExtensionsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int FileNameExtensionsValue
        {
            get { return _FileNameExtensionsValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _FileNameExtensionsValue);
                _FileNameExtensionsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DocumentNameEnabled
        {
            get { return _DocumentNameEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DocumentNameEnabled);
                _DocumentNameEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string DocumentNameValue
        {
            get { return _DocumentNameValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DocumentNameValue);
                _DocumentNameValue = value;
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
