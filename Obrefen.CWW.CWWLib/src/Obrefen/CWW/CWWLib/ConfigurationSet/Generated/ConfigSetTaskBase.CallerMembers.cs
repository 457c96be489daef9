// Members of the generated base ConfigSetTaskBase that its callers (ReportWriter, SchedConfigSet) use and the generated
// file lacked, in the same generated form: the built-in task marker (1: the name is a language key), the mail-only-on-
// errors/warnings option and the force-enforce flag of a policy.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Task
{
    public partial class ConfigSetTaskBase
    {
        protected int _cst_DefaultType;
        protected bool _cst_OnlySendErrorWarning;
        protected bool _cst_isForceEnforce;

        [DataMember]
        [XmlAttribute]
        public virtual int cst_DefaultType
        {
            get { return _cst_DefaultType; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_DefaultType);
                _cst_DefaultType = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool cst_OnlySendErrorWarning
        {
            get { return _cst_OnlySendErrorWarning; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_OnlySendErrorWarning);
                _cst_OnlySendErrorWarning = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool cst_isForceEnforce
        {
            get { return _cst_isForceEnforce; }
            set
            {
                _Changed = _Changed || !Equals(value, _cst_isForceEnforce);
                _cst_isForceEnforce = value;
            }
        }
    }
}
