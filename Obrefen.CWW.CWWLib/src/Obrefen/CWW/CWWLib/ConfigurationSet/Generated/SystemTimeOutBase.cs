// The generated base of SystemTimeOut (SystemTimeOut.cs), which was not among the files: in the form
// of IPNetworkBase, a backing field and a change-tracking property for each member of ISystemTimeOutBase,
// and the device load/save hooks the derived class overrides.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.SqlClient;
using Obrefen.Security.Cryptography;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    public partial class SystemTimeOutBase : ConfigSetBase, ISystemTimeOutBase
    {
        protected bool _Changed;

        public SystemTimeOutBase()
        {
        }

        /// <summary>A settings record read by its identity.</summary>
        public SystemTimeOutBase(System.Guid id)
        {
            _SystemTimeOutID = id;
        }

        /// <summary>The settings record of a policy.</summary>
        public SystemTimeOutBase(int policyId)
        {
            PolicyID = policyId;
        }
        protected bool _IsNew;
        protected System.Guid _SystemTimeOutID;
        protected System.Guid _NewCSSecurityID;
        protected bool _WebSystemTimeOutEnabled;
        protected int _WebSystemTimeOutValue;
        protected bool _TouchUserTimeOutEnabled;
        protected int _TouchUserTimeOutValueMinutes;
        protected int _TouchUserTimeOutValueSeconds;
        protected bool _WarningScreenEnabled;
        protected bool _WarningScreenValue;
        protected bool _AutoResumeEnabled;
        protected int _AutoResumeValue;
        protected bool _AutoResumeTimeOutEnabled;
        protected int _AutoResumeTimeOutValueSeconds;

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
        public virtual System.Guid SystemTimeOutID
        {
            get { return _SystemTimeOutID; }
            set
            {
                _Changed = _Changed || !Equals(value, _SystemTimeOutID);
                _SystemTimeOutID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual System.Guid NewCSSecurityID
        {
            get { return _NewCSSecurityID; }
            set
            {
                _Changed = _Changed || !Equals(value, _NewCSSecurityID);
                _NewCSSecurityID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool WebSystemTimeOutEnabled
        {
            get { return _WebSystemTimeOutEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _WebSystemTimeOutEnabled);
                _WebSystemTimeOutEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int WebSystemTimeOutValue
        {
            get { return _WebSystemTimeOutValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _WebSystemTimeOutValue);
                _WebSystemTimeOutValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool TouchUserTimeOutEnabled
        {
            get { return _TouchUserTimeOutEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _TouchUserTimeOutEnabled);
                _TouchUserTimeOutEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int TouchUserTimeOutValueMinutes
        {
            get { return _TouchUserTimeOutValueMinutes; }
            set
            {
                _Changed = _Changed || !Equals(value, _TouchUserTimeOutValueMinutes);
                _TouchUserTimeOutValueMinutes = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int TouchUserTimeOutValueSeconds
        {
            get { return _TouchUserTimeOutValueSeconds; }
            set
            {
                _Changed = _Changed || !Equals(value, _TouchUserTimeOutValueSeconds);
                _TouchUserTimeOutValueSeconds = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool WarningScreenEnabled
        {
            get { return _WarningScreenEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _WarningScreenEnabled);
                _WarningScreenEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool WarningScreenValue
        {
            get { return _WarningScreenValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _WarningScreenValue);
                _WarningScreenValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool AutoResumeEnabled
        {
            get { return _AutoResumeEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _AutoResumeEnabled);
                _AutoResumeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int AutoResumeValue
        {
            get { return _AutoResumeValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _AutoResumeValue);
                _AutoResumeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool AutoResumeTimeOutEnabled
        {
            get { return _AutoResumeTimeOutEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _AutoResumeTimeOutEnabled);
                _AutoResumeTimeOutEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int AutoResumeTimeOutValueSeconds
        {
            get { return _AutoResumeTimeOutValueSeconds; }
            set
            {
                _Changed = _Changed || !Equals(value, _AutoResumeTimeOutValueSeconds);
                _AutoResumeTimeOutValueSeconds = value;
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
