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

        /// <summary>Device-based accounting protocol of a standard device (numbers as DeviceAccountingConf.eCommunicationProtocolType).</summary>
        public enum enumStdDeviceProtocolValue { AUTO = 0, HTTP = 1, HTTPS = 2 }
        /// <summary>DocuSP accounting protocol (numbers as DocuSPCommunicationProtocol).</summary>
        public enum enumDocuSPDeviceProtocolValue { AUTO = 0, IPP = 1 }
        /// <summary>EFI accounting connection: secure is the encrypted one (DeviceAccountingConf.EFIEncryptOn).</summary>
        public enum enumEFIDeviceProtocolValue { NONSECURE = 0, SECURE = 1, AUTO = 2 }

        // Protocol, port, user-activity prompt and workflow settings the job accounting controls edit
        // (prompt defaults -1 and null as DeviceAccountingConf keeps them unset).
        protected int _StdDeviceProtocolValue = (int)enumStdDeviceProtocolValue.AUTO;
        [DataMember] public virtual int StdDeviceProtocolValue { get { return _StdDeviceProtocolValue; } set { _Changed = _Changed || !Equals(value, _StdDeviceProtocolValue); _StdDeviceProtocolValue = value; } }
        protected int _StdDevicePortValue = 80;
        [DataMember] public virtual int StdDevicePortValue { get { return _StdDevicePortValue; } set { _Changed = _Changed || !Equals(value, _StdDevicePortValue); _StdDevicePortValue = value; } }
        protected int _DocuSPProtocolValue = (int)enumDocuSPDeviceProtocolValue.AUTO;
        [DataMember] public virtual int DocuSPProtocolValue { get { return _DocuSPProtocolValue; } set { _Changed = _Changed || !Equals(value, _DocuSPProtocolValue); _DocuSPProtocolValue = value; } }
        protected int _DocuSPIPPPort = 631;
        [DataMember] public virtual int DocuSPIPPPort { get { return _DocuSPIPPPort; } set { _Changed = _Changed || !Equals(value, _DocuSPIPPPort); _DocuSPIPPPort = value; } }
        protected int _EFIProtocolValue = (int)enumEFIDeviceProtocolValue.NONSECURE;
        [DataMember] public virtual int EFIProtocolValue { get { return _EFIProtocolValue; } set { _Changed = _Changed || !Equals(value, _EFIProtocolValue); _EFIProtocolValue = value; } }
        protected int _EFIConnTimeOut = 10000;
        [DataMember] public virtual int EFIConnTimeOut { get { return _EFIConnTimeOut; } set { _Changed = _Changed || !Equals(value, _EFIConnTimeOut); _EFIConnTimeOut = value; } }
        protected bool _UserActPromptPrintEnabled;
        [DataMember] public virtual bool UserActPromptPrintEnabled { get { return _UserActPromptPrintEnabled; } set { _Changed = _Changed || !Equals(value, _UserActPromptPrintEnabled); _UserActPromptPrintEnabled = value; } }
        protected int _UserActPromptPrintValue = -1;
        [DataMember] public virtual int UserActPromptPrintValue { get { return _UserActPromptPrintValue; } set { _Changed = _Changed || !Equals(value, _UserActPromptPrintValue); _UserActPromptPrintValue = value; } }
        protected bool _UserActPromptCopyEnabled;
        [DataMember] public virtual bool UserActPromptCopyEnabled { get { return _UserActPromptCopyEnabled; } set { _Changed = _Changed || !Equals(value, _UserActPromptCopyEnabled); _UserActPromptCopyEnabled = value; } }
        protected int _UserActPromptCopyValue = -1;
        [DataMember] public virtual int UserActPromptCopyValue { get { return _UserActPromptCopyValue; } set { _Changed = _Changed || !Equals(value, _UserActPromptCopyValue); _UserActPromptCopyValue = value; } }
        protected bool _UserActPromptScanEnabled;
        [DataMember] public virtual bool UserActPromptScanEnabled { get { return _UserActPromptScanEnabled; } set { _Changed = _Changed || !Equals(value, _UserActPromptScanEnabled); _UserActPromptScanEnabled = value; } }
        protected int _UserActPromptScanValue = -1;
        [DataMember] public virtual int UserActPromptScanValue { get { return _UserActPromptScanValue; } set { _Changed = _Changed || !Equals(value, _UserActPromptScanValue); _UserActPromptScanValue = value; } }
        protected bool _UserActPromptFaxEnabled;
        [DataMember] public virtual bool UserActPromptFaxEnabled { get { return _UserActPromptFaxEnabled; } set { _Changed = _Changed || !Equals(value, _UserActPromptFaxEnabled); _UserActPromptFaxEnabled = value; } }
        protected int _UserActPromptFaxValue = -1;
        [DataMember] public virtual int UserActPromptFaxValue { get { return _UserActPromptFaxValue; } set { _Changed = _Changed || !Equals(value, _UserActPromptFaxValue); _UserActPromptFaxValue = value; } }
        protected bool _UserActDisplayPrompt1Enabled;
        [DataMember] public virtual bool UserActDisplayPrompt1Enabled { get { return _UserActDisplayPrompt1Enabled; } set { _Changed = _Changed || !Equals(value, _UserActDisplayPrompt1Enabled); _UserActDisplayPrompt1Enabled = value; } }
        protected int _UserActDisplayPrompt1Value = -1;
        [DataMember] public virtual int UserActDisplayPrompt1Value { get { return _UserActDisplayPrompt1Value; } set { _Changed = _Changed || !Equals(value, _UserActDisplayPrompt1Value); _UserActDisplayPrompt1Value = value; } }
        protected bool _UserActDisplayPrompt1LabelEnabled;
        [DataMember] public virtual bool UserActDisplayPrompt1LabelEnabled { get { return _UserActDisplayPrompt1LabelEnabled; } set { _Changed = _Changed || !Equals(value, _UserActDisplayPrompt1LabelEnabled); _UserActDisplayPrompt1LabelEnabled = value; } }
        protected string _UserActDisplayPrompt1LabelValue;
        [DataMember] public virtual string UserActDisplayPrompt1LabelValue { get { return _UserActDisplayPrompt1LabelValue; } set { _Changed = _Changed || !Equals(value, _UserActDisplayPrompt1LabelValue); _UserActDisplayPrompt1LabelValue = value; } }
        protected bool _UserActDisplayPrompt1DefaultValueEnabled;
        [DataMember] public virtual bool UserActDisplayPrompt1DefaultValueEnabled { get { return _UserActDisplayPrompt1DefaultValueEnabled; } set { _Changed = _Changed || !Equals(value, _UserActDisplayPrompt1DefaultValueEnabled); _UserActDisplayPrompt1DefaultValueEnabled = value; } }
        protected string _UserActDisplayPrompt1DefaultValueValue;
        [DataMember] public virtual string UserActDisplayPrompt1DefaultValueValue { get { return _UserActDisplayPrompt1DefaultValueValue; } set { _Changed = _Changed || !Equals(value, _UserActDisplayPrompt1DefaultValueValue); _UserActDisplayPrompt1DefaultValueValue = value; } }
        protected bool _UserActDisplayPrompt1MaskEnabled;
        [DataMember] public virtual bool UserActDisplayPrompt1MaskEnabled { get { return _UserActDisplayPrompt1MaskEnabled; } set { _Changed = _Changed || !Equals(value, _UserActDisplayPrompt1MaskEnabled); _UserActDisplayPrompt1MaskEnabled = value; } }
        protected int _UserActDisplayPrompt1MaskValue = -1;
        [DataMember] public virtual int UserActDisplayPrompt1MaskValue { get { return _UserActDisplayPrompt1MaskValue; } set { _Changed = _Changed || !Equals(value, _UserActDisplayPrompt1MaskValue); _UserActDisplayPrompt1MaskValue = value; } }
        protected bool _UserActDisplayPrompt2Enabled;
        [DataMember] public virtual bool UserActDisplayPrompt2Enabled { get { return _UserActDisplayPrompt2Enabled; } set { _Changed = _Changed || !Equals(value, _UserActDisplayPrompt2Enabled); _UserActDisplayPrompt2Enabled = value; } }
        protected int _UserActDisplayPrompt2Value = -1;
        [DataMember] public virtual int UserActDisplayPrompt2Value { get { return _UserActDisplayPrompt2Value; } set { _Changed = _Changed || !Equals(value, _UserActDisplayPrompt2Value); _UserActDisplayPrompt2Value = value; } }
        protected bool _UserActDisplayPrompt2LabelEnabled;
        [DataMember] public virtual bool UserActDisplayPrompt2LabelEnabled { get { return _UserActDisplayPrompt2LabelEnabled; } set { _Changed = _Changed || !Equals(value, _UserActDisplayPrompt2LabelEnabled); _UserActDisplayPrompt2LabelEnabled = value; } }
        protected string _UserActDisplayPrompt2LabelValue;
        [DataMember] public virtual string UserActDisplayPrompt2LabelValue { get { return _UserActDisplayPrompt2LabelValue; } set { _Changed = _Changed || !Equals(value, _UserActDisplayPrompt2LabelValue); _UserActDisplayPrompt2LabelValue = value; } }
        protected bool _UserActDisplayPrompt2DefaultValueEnabled;
        [DataMember] public virtual bool UserActDisplayPrompt2DefaultValueEnabled { get { return _UserActDisplayPrompt2DefaultValueEnabled; } set { _Changed = _Changed || !Equals(value, _UserActDisplayPrompt2DefaultValueEnabled); _UserActDisplayPrompt2DefaultValueEnabled = value; } }
        protected string _UserActDisplayPrompt2DefaultValueValue;
        [DataMember] public virtual string UserActDisplayPrompt2DefaultValueValue { get { return _UserActDisplayPrompt2DefaultValueValue; } set { _Changed = _Changed || !Equals(value, _UserActDisplayPrompt2DefaultValueValue); _UserActDisplayPrompt2DefaultValueValue = value; } }
        protected bool _UserActDisplayPrompt2MaskEnabled;
        [DataMember] public virtual bool UserActDisplayPrompt2MaskEnabled { get { return _UserActDisplayPrompt2MaskEnabled; } set { _Changed = _Changed || !Equals(value, _UserActDisplayPrompt2MaskEnabled); _UserActDisplayPrompt2MaskEnabled = value; } }
        protected int _UserActDisplayPrompt2MaskValue = -1;
        [DataMember] public virtual int UserActDisplayPrompt2MaskValue { get { return _UserActDisplayPrompt2MaskValue; } set { _Changed = _Changed || !Equals(value, _UserActDisplayPrompt2MaskValue); _UserActDisplayPrompt2MaskValue = value; } }
        protected bool _CopyJobsEnabled;
        [DataMember] public virtual bool CopyJobsEnabled { get { return _CopyJobsEnabled; } set { _Changed = _Changed || !Equals(value, _CopyJobsEnabled); _CopyJobsEnabled = value; } }
        protected int _CopyJobsValue;
        [DataMember] public virtual int CopyJobsValue { get { return _CopyJobsValue; } set { _Changed = _Changed || !Equals(value, _CopyJobsValue); _CopyJobsValue = value; } }
        protected bool _PrintJobsEnabled;
        [DataMember] public virtual bool PrintJobsEnabled { get { return _PrintJobsEnabled; } set { _Changed = _Changed || !Equals(value, _PrintJobsEnabled); _PrintJobsEnabled = value; } }
        protected int _PrintJobsValue;
        [DataMember] public virtual int PrintJobsValue { get { return _PrintJobsValue; } set { _Changed = _Changed || !Equals(value, _PrintJobsValue); _PrintJobsValue = value; } }
        protected bool _ScanJobsEnabled;
        [DataMember] public virtual bool ScanJobsEnabled { get { return _ScanJobsEnabled; } set { _Changed = _Changed || !Equals(value, _ScanJobsEnabled); _ScanJobsEnabled = value; } }
        protected int _ScanJobsValue;
        [DataMember] public virtual int ScanJobsValue { get { return _ScanJobsValue; } set { _Changed = _Changed || !Equals(value, _ScanJobsValue); _ScanJobsValue = value; } }
        protected bool _EmailJobsEnabled;
        [DataMember] public virtual bool EmailJobsEnabled { get { return _EmailJobsEnabled; } set { _Changed = _Changed || !Equals(value, _EmailJobsEnabled); _EmailJobsEnabled = value; } }
        protected int _EmailJobsValue;
        [DataMember] public virtual int EmailJobsValue { get { return _EmailJobsValue; } set { _Changed = _Changed || !Equals(value, _EmailJobsValue); _EmailJobsValue = value; } }
        protected bool _ServerFaxJobsEnabled;
        [DataMember] public virtual bool ServerFaxJobsEnabled { get { return _ServerFaxJobsEnabled; } set { _Changed = _Changed || !Equals(value, _ServerFaxJobsEnabled); _ServerFaxJobsEnabled = value; } }
        protected int _ServerFaxJobsValue;
        [DataMember] public virtual int ServerFaxJobsValue { get { return _ServerFaxJobsValue; } set { _Changed = _Changed || !Equals(value, _ServerFaxJobsValue); _ServerFaxJobsValue = value; } }
        protected bool _NetworkAccountingEnabled;
        [DataMember] public virtual bool NetworkAccountingEnabled { get { return _NetworkAccountingEnabled; } set { _Changed = _Changed || !Equals(value, _NetworkAccountingEnabled); _NetworkAccountingEnabled = value; } }
        protected int _NetworkAccountingValue;
        [DataMember] public virtual int NetworkAccountingValue { get { return _NetworkAccountingValue; } set { _Changed = _Changed || !Equals(value, _NetworkAccountingValue); _NetworkAccountingValue = value; } }
        protected Obrefen.CWW.Discovery.gen.FeatureActionLib.ConfigurationSet.ConfigSet.AccountingState _State;
        [DataMember] public virtual Obrefen.CWW.Discovery.gen.FeatureActionLib.ConfigurationSet.ConfigSet.AccountingState State { get { return _State; } set { _Changed = _Changed || !Equals(value, _State); _State = value; } }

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
