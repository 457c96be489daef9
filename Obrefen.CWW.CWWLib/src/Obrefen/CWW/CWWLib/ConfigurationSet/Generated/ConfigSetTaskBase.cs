// The generated base of ConfigSetTask (ConfigSetTask.cs), which was not among the files: in the form
// of IPNetworkBase, a backing field and a change-tracking property for each member of IConfigSetTaskBase,
// and the device load/save hooks the derived class overrides.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Task
{
    public partial class ConfigSetTaskBase : ConfigSetBase, IConfigSetTaskBase
    {
        protected bool _Changed;

        public ConfigSetTaskBase()
        {
        }

        /// <summary>A settings record read by its identity.</summary>
        public ConfigSetTaskBase(System.Guid id)
        {
            _cst_adminAccessID = id;
        }

        /// <summary>The task stored under this ID (cst_id), as OrderTasks and the task pages open it.</summary>
        public ConfigSetTaskBase(int configSetTaskID)
        {
            _cst_id = configSetTaskID;
            LoadFromDB();
        }
        protected bool _IsNew;
        protected int _cst_id;
        protected string _cst_name;
        protected int _cst_configSetID;
        protected bool _cst_rebootable;
        protected bool _cst_ignoreNonCompliantSettings;
        protected string _cst_user;
        protected string _cst_description;
        protected bool _cst_enabled;
        protected DateTime _cst_lastedit;
        protected int _cst_taskorder;
        protected int _cst_groupID;
        protected int _cst_intervalType;
        protected int _cst_interval;
        protected bool _cst_groupsEnabled;
        protected bool _cst_filterEnabled;
        protected bool _cst_scheduled;
        protected bool _cst_onDiscover;
        protected Guid _cst_adminAccessID;
        protected Guid _cst_snmpAccessID;
        protected int _cst_type;
        protected bool _cst_emailNotificationEnabled;
        protected bool _cst_automaticSubject;
        protected string _cst_customSubject;
        protected int _cst_customBodyType;
        protected string _cst_customBodyText;
        protected string _cst_emailAddresses;
        protected bool _cst_isPolicy;
        protected int _cst_policyEnforcTrigger;
        protected string _cst_resultTypeInclusion;
        protected bool _cst_isSelectedDeviceEnForce;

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
        public virtual int cst_id
        {
            get { return _cst_id; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_id);
                _cst_id = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string cst_name
        {
            get { return _cst_name; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_name);
                _cst_name = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int cst_configSetID
        {
            get { return _cst_configSetID; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_configSetID);
                _cst_configSetID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool cst_rebootable
        {
            get { return _cst_rebootable; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_rebootable);
                _cst_rebootable = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool cst_ignoreNonCompliantSettings
        {
            get { return _cst_ignoreNonCompliantSettings; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_ignoreNonCompliantSettings);
                _cst_ignoreNonCompliantSettings = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string cst_user
        {
            get { return _cst_user; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_user);
                _cst_user = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string cst_description
        {
            get { return _cst_description; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_description);
                _cst_description = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool cst_enabled
        {
            get { return _cst_enabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_enabled);
                _cst_enabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual DateTime cst_lastedit
        {
            get { return _cst_lastedit; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_lastedit);
                _cst_lastedit = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int cst_taskorder
        {
            get { return _cst_taskorder; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_taskorder);
                _cst_taskorder = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int cst_groupID
        {
            get { return _cst_groupID; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_groupID);
                _cst_groupID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int cst_intervalType
        {
            get { return _cst_intervalType; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_intervalType);
                _cst_intervalType = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int cst_interval
        {
            get { return _cst_interval; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_interval);
                _cst_interval = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool cst_groupsEnabled
        {
            get { return _cst_groupsEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_groupsEnabled);
                _cst_groupsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool cst_filterEnabled
        {
            get { return _cst_filterEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_filterEnabled);
                _cst_filterEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool cst_scheduled
        {
            get { return _cst_scheduled; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_scheduled);
                _cst_scheduled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool cst_onDiscover
        {
            get { return _cst_onDiscover; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_onDiscover);
                _cst_onDiscover = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid cst_adminAccessID
        {
            get { return _cst_adminAccessID; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_adminAccessID);
                _cst_adminAccessID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid cst_snmpAccessID
        {
            get { return _cst_snmpAccessID; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_snmpAccessID);
                _cst_snmpAccessID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int cst_type
        {
            get { return _cst_type; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_type);
                _cst_type = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool cst_emailNotificationEnabled
        {
            get { return _cst_emailNotificationEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_emailNotificationEnabled);
                _cst_emailNotificationEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool cst_automaticSubject
        {
            get { return _cst_automaticSubject; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_automaticSubject);
                _cst_automaticSubject = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string cst_customSubject
        {
            get { return _cst_customSubject; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_customSubject);
                _cst_customSubject = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int cst_customBodyType
        {
            get { return _cst_customBodyType; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_customBodyType);
                _cst_customBodyType = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string cst_customBodyText
        {
            get { return _cst_customBodyText; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_customBodyText);
                _cst_customBodyText = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string cst_emailAddresses
        {
            get { return _cst_emailAddresses; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_emailAddresses);
                _cst_emailAddresses = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool cst_isPolicy
        {
            get { return _cst_isPolicy; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_isPolicy);
                _cst_isPolicy = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int cst_policyEnforcTrigger
        {
            get { return _cst_policyEnforcTrigger; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_policyEnforcTrigger);
                _cst_policyEnforcTrigger = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string cst_resultTypeInclusion
        {
            get { return _cst_resultTypeInclusion; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_resultTypeInclusion);
                _cst_resultTypeInclusion = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool cst_isSelectedDeviceEnForce
        {
            get { return _cst_isSelectedDeviceEnForce; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_isSelectedDeviceEnForce);
                _cst_isSelectedDeviceEnForce = value;
            }
        }

        /// <summary>Persists the settings: a printer is written to when they changed; a task row is written to configSetTasks (a new one gets its cst_id).</summary>
        public override void Save()
        {
            if (_Changed && IsPrinter)
                SaveToDevice();
            else if (!IsPrinter)
                ConfigSetRecord.Save(this, typeof(ConfigSetTaskBase), "configSetTasks", "cst_id", true);
        }

        protected override void LoadFromDevice()
        {
        }

        protected virtual void SaveToDevice()
        {
        }
    }
}
