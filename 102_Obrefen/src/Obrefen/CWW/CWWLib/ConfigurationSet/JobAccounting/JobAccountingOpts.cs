// CWWLib's JobAccountingOpts primitive (not among the files), written from its callers: the job-accounting options of SmartJobAccountingConfigSet and DbaUtil.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting
{
    /// <summary>Generated-style base of JobAccountingOpts: a backing field and a change-tracking property per setting.</summary>
    public class JobAccountingOptsBase : ConfigSetBase
    {
        protected bool _Changed;

        public JobAccountingOptsBase() { }

        public JobAccountingOptsBase(Guid id)
        {
            _JobAccountingOptsID = id;
        }

        public JobAccountingOptsBase(int policyID)
        {
            PolicyID = policyID;
        }

        protected bool _DocuSPProtocolEnabled;
        [DataMember]
        public virtual bool DocuSPProtocolEnabled
        {
            get { return _DocuSPProtocolEnabled; }
            set { _Changed = _Changed || !Equals(value, _DocuSPProtocolEnabled); _DocuSPProtocolEnabled = value; }
        }

        protected bool _EFIProtocolEnabled;
        [DataMember]
        public virtual bool EFIProtocolEnabled
        {
            get { return _EFIProtocolEnabled; }
            set { _Changed = _Changed || !Equals(value, _EFIProtocolEnabled); _EFIProtocolEnabled = value; }
        }

        protected Guid _JobAccountingOptsID;
        [DataMember]
        public virtual Guid JobAccountingOptsID
        {
            get { return _JobAccountingOptsID; }
            set { _Changed = _Changed || !Equals(value, _JobAccountingOptsID); _JobAccountingOptsID = value; }
        }

        protected bool _PrintJobAccountingEnabled;
        [DataMember]
        public virtual bool PrintJobAccountingEnabled
        {
            get { return _PrintJobAccountingEnabled; }
            set { _Changed = _Changed || !Equals(value, _PrintJobAccountingEnabled); _PrintJobAccountingEnabled = value; }
        }

        protected int _PrintJobAccountingValue = -1;
        [DataMember]
        public virtual int PrintJobAccountingValue
        {
            get { return _PrintJobAccountingValue; }
            set { _Changed = _Changed || !Equals(value, _PrintJobAccountingValue); _PrintJobAccountingValue = value; }
        }

        protected bool _StdDeviceProtocolEnabled;
        [DataMember]
        public virtual bool StdDeviceProtocolEnabled
        {
            get { return _StdDeviceProtocolEnabled; }
            set { _Changed = _Changed || !Equals(value, _StdDeviceProtocolEnabled); _StdDeviceProtocolEnabled = value; }
        }

        protected bool _WalkUpJobAccountingEnabled;
        [DataMember]
        public virtual bool WalkUpJobAccountingEnabled
        {
            get { return _WalkUpJobAccountingEnabled; }
            set { _Changed = _Changed || !Equals(value, _WalkUpJobAccountingEnabled); _WalkUpJobAccountingEnabled = value; }
        }

        protected int _WalkUpJobAccountingValue = -1;
        [DataMember]
        public virtual int WalkUpJobAccountingValue
        {
            get { return _WalkUpJobAccountingValue; }
            set { _Changed = _Changed || !Equals(value, _WalkUpJobAccountingValue); _WalkUpJobAccountingValue = value; }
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
            _JobAccountingOptsID = Guid.NewGuid();
            base.Copy();
        }

        protected override void LoadFromDevice() { }

        protected virtual void SaveToDevice() { }
    }

    [Serializable, XmlInclude(typeof(JobAccountingOpts))]
    public class JobAccountingOpts : JobAccountingOptsBase
    {
        public JobAccountingOpts(Guid id, CommunicationSystem comm) : base(id)
        {
            mCommunicationSystem = comm;
        }

        public JobAccountingOpts(CommunicationSystem comm, int policyID) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        public JobAccountingOpts(long printerID, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            LoadFromDevice();
        }

        protected override void SaveToDevice()
        {

        }
    }
}
