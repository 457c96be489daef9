// Members of the generated base ScanToEmailBase that ScanToEmail's callers use and the generated files lacked (fields the derived
// class sets, and the change-tracking properties over them), in the same generated form; types from how the callers
// read and write them.
using System;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    public partial class ScanToEmailBase
    {
        public virtual bool EmailSigningEnabled
        {
            get { return _EmailSigningEnabled; }
            set { _Changed = _Changed || !Equals(value, _EmailSigningEnabled); _EmailSigningEnabled = value; }
        }
        protected int _EmailSigningValue;
        public virtual int EmailSigningValue
        {
            get { return _EmailSigningValue; }
            set { _Changed = _Changed || !Equals(value, _EmailSigningValue); _EmailSigningValue = value; }
        }
        public virtual bool EmailSigningDefaultEnabled
        {
            get { return _EmailSigningDefaultEnabled; }
            set { _Changed = _Changed || !Equals(value, _EmailSigningDefaultEnabled); _EmailSigningDefaultEnabled = value; }
        }
        protected int _EmailSigningDefaultValue;
        public virtual int EmailSigningDefaultValue
        {
            get { return _EmailSigningDefaultValue; }
            set { _Changed = _Changed || !Equals(value, _EmailSigningDefaultValue); _EmailSigningDefaultValue = value; }
        }
        public virtual bool EmailSigningAlgorithmEnabled
        {
            get { return _EmailSigningAlgorithmEnabled; }
            set { _Changed = _Changed || !Equals(value, _EmailSigningAlgorithmEnabled); _EmailSigningAlgorithmEnabled = value; }
        }
        protected int _EmailSigningAlgorithmValue;
        public virtual int EmailSigningAlgorithmValue
        {
            get { return _EmailSigningAlgorithmValue; }
            set { _Changed = _Changed || !Equals(value, _EmailSigningAlgorithmValue); _EmailSigningAlgorithmValue = value; }
        }
        public virtual bool UseDefaultFrmAddrEnabled
        {
            get { return _UseDefaultFrmAddrEnabled; }
            set { _Changed = _Changed || !Equals(value, _UseDefaultFrmAddrEnabled); _UseDefaultFrmAddrEnabled = value; }
        }
        protected bool _UseDefaultFrmAddrValue;
        public virtual bool UseDefaultFrmAddrValue
        {
            get { return _UseDefaultFrmAddrValue; }
            set { _Changed = _Changed || !Equals(value, _UseDefaultFrmAddrValue); _UseDefaultFrmAddrValue = value; }
        }
    }
}
