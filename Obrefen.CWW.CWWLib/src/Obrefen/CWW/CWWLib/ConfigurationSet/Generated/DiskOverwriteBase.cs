// The generated base of DiskOverwrite (DiskOverwrite.cs), which was not among the files: in the form
// of IPNetworkBase, a backing field and a change-tracking property for each member of IDiskOverwriteBase,
// and the device load/save hooks the derived class overrides.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    public partial class DiskOverwriteBase : ConfigSetBase, IDiskOverwriteBase
    {
        protected bool _Changed;

        public DiskOverwriteBase()
        {
        }

        /// <summary>A settings record read by its identity.</summary>
        public DiskOverwriteBase(System.Guid id)
        {
            _DiskOverwriteID = id;
        }

        /// <summary>The settings record of a policy.</summary>
        public DiskOverwriteBase(int policyId)
        {
            PolicyID = policyId;
        }
        protected bool _IsNew;
        protected Guid _DiskOverwriteID;
        protected bool _FrequencyTypeEnabled;
        protected int _FrequencyTypeValue;
        protected bool _DiskTimeEnabled;
        protected string _DiskTimeValue;
        protected bool _DayOfWeekEnabled;
        protected int _DayOfWeekValue;
        protected bool _DayOfMonthEnabled;
        protected int _DayOfMonthValue;
        protected bool _FullOverwriteEnableEnabled;
        protected bool _FullOverwriteEnableValue;
        protected bool _StandardOverwriteEnableEnabled;
        protected bool _StandardOverwriteEnableValue;
        protected bool _ImmediateOverwriteEnableEnabled;
        protected bool _ImmediateOverwriteEnableValue;
        protected bool _OnDemandOverwriteEnabled;
        protected int _OnDemandOverwriteValue;
        protected bool _ConfirmationReportEnabled;
        protected int _ConfirmationReportValue;
        protected bool _ImmediateDiskOverWriteEnabled;
        protected int _ImmediateDiskOverWriteValue;
        protected bool _JobFileSystemCWIsSet;
        protected string _JobFileSystemCWValue;
        protected bool _ImmediateJobOverWriteEnabled;
        protected int _ImmediateJobOverWriteValue;
        protected bool _NonschedJobOverwritePassEnabled;
        protected int _NonschedJobOverwritePassValue;
        protected bool _SchedJobOverwritePassEnabled;
        protected int _SchedJobOverwritePassValue;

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
        public virtual Guid DiskOverwriteID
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
        public virtual bool FrequencyTypeEnabled
        {
            get { return _FrequencyTypeEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _FrequencyTypeEnabled);
                _FrequencyTypeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int FrequencyTypeValue
        {
            get { return _FrequencyTypeValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _FrequencyTypeValue);
                _FrequencyTypeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DiskTimeEnabled
        {
            get { return _DiskTimeEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DiskTimeEnabled);
                _DiskTimeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string DiskTimeValue
        {
            get { return _DiskTimeValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DiskTimeValue);
                _DiskTimeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DayOfWeekEnabled
        {
            get { return _DayOfWeekEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DayOfWeekEnabled);
                _DayOfWeekEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int DayOfWeekValue
        {
            get { return _DayOfWeekValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DayOfWeekValue);
                _DayOfWeekValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DayOfMonthEnabled
        {
            get { return _DayOfMonthEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DayOfMonthEnabled);
                _DayOfMonthEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int DayOfMonthValue
        {
            get { return _DayOfMonthValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DayOfMonthValue);
                _DayOfMonthValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool FullOverwriteEnableEnabled
        {
            get { return _FullOverwriteEnableEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _FullOverwriteEnableEnabled);
                _FullOverwriteEnableEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool FullOverwriteEnableValue
        {
            get { return _FullOverwriteEnableValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _FullOverwriteEnableValue);
                _FullOverwriteEnableValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool StandardOverwriteEnableEnabled
        {
            get { return _StandardOverwriteEnableEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _StandardOverwriteEnableEnabled);
                _StandardOverwriteEnableEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool StandardOverwriteEnableValue
        {
            get { return _StandardOverwriteEnableValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _StandardOverwriteEnableValue);
                _StandardOverwriteEnableValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ImmediateOverwriteEnableEnabled
        {
            get { return _ImmediateOverwriteEnableEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ImmediateOverwriteEnableEnabled);
                _ImmediateOverwriteEnableEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ImmediateOverwriteEnableValue
        {
            get { return _ImmediateOverwriteEnableValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ImmediateOverwriteEnableValue);
                _ImmediateOverwriteEnableValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool OnDemandOverwriteEnabled
        {
            get { return _OnDemandOverwriteEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _OnDemandOverwriteEnabled);
                _OnDemandOverwriteEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int OnDemandOverwriteValue
        {
            get { return _OnDemandOverwriteValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _OnDemandOverwriteValue);
                _OnDemandOverwriteValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ConfirmationReportEnabled
        {
            get { return _ConfirmationReportEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ConfirmationReportEnabled);
                _ConfirmationReportEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int ConfirmationReportValue
        {
            get { return _ConfirmationReportValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ConfirmationReportValue);
                _ConfirmationReportValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ImmediateDiskOverWriteEnabled
        {
            get { return _ImmediateDiskOverWriteEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ImmediateDiskOverWriteEnabled);
                _ImmediateDiskOverWriteEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int ImmediateDiskOverWriteValue
        {
            get { return _ImmediateDiskOverWriteValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ImmediateDiskOverWriteValue);
                _ImmediateDiskOverWriteValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool JobFileSystemCWIsSet
        {
            get { return _JobFileSystemCWIsSet; }
            set
            {
                _Changed = _Changed || !Equals(value, _JobFileSystemCWIsSet);
                _JobFileSystemCWIsSet = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string JobFileSystemCWValue
        {
            get { return _JobFileSystemCWValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _JobFileSystemCWValue);
                _JobFileSystemCWValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ImmediateJobOverWriteEnabled
        {
            get { return _ImmediateJobOverWriteEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ImmediateJobOverWriteEnabled);
                _ImmediateJobOverWriteEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int ImmediateJobOverWriteValue
        {
            get { return _ImmediateJobOverWriteValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ImmediateJobOverWriteValue);
                _ImmediateJobOverWriteValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool NonschedJobOverwritePassEnabled
        {
            get { return _NonschedJobOverwritePassEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _NonschedJobOverwritePassEnabled);
                _NonschedJobOverwritePassEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int NonschedJobOverwritePassValue
        {
            get { return _NonschedJobOverwritePassValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _NonschedJobOverwritePassValue);
                _NonschedJobOverwritePassValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SchedJobOverwritePassEnabled
        {
            get { return _SchedJobOverwritePassEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SchedJobOverwritePassEnabled);
                _SchedJobOverwritePassEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int SchedJobOverwritePassValue
        {
            get { return _SchedJobOverwritePassValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SchedJobOverwritePassValue);
                _SchedJobOverwritePassValue = value;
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
