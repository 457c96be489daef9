// CWWLib's FeatureInstallation primitive (not among the files), written from its callers: written to the device by PrinterDefaultManager.FeatureInstallationUpdateDevice.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    /// <summary>Generated-style base of FeatureInstallation: a backing field and a change-tracking property per setting.</summary>
    public class FeatureInstallationBase : ConfigSetBase
    {
        protected bool _Changed;

        public FeatureInstallationBase() { }

        public FeatureInstallationBase(Guid id)
        {
            _FeatureInstallationID = id;
        }

        public FeatureInstallationBase(int policyID)
        {
            PolicyID = policyID;
        }

        protected bool _IsNew;
        [DataMember]
        public virtual bool IsNew
        {
            get { return _IsNew; }
            set { _Changed = _Changed || !Equals(value, _IsNew); _IsNew = value; }
        }

        protected Guid _FeatureInstallationID;
        [DataMember]
        public virtual Guid FeatureInstallationID
        {
            get { return _FeatureInstallationID; }
            set { _Changed = _Changed || !Equals(value, _FeatureInstallationID); _FeatureInstallationID = value; }
        }

        protected bool _AllowPrintFileUpdateEnabled;
        [DataMember]
        public virtual bool AllowPrintFileUpdateEnabled
        {
            get { return _AllowPrintFileUpdateEnabled; }
            set { _Changed = _Changed || !Equals(value, _AllowPrintFileUpdateEnabled); _AllowPrintFileUpdateEnabled = value; }
        }

        protected int _AllowPrintFileUpdateValue;
        [DataMember]
        public virtual int AllowPrintFileUpdateValue
        {
            get { return _AllowPrintFileUpdateValue; }
            set { _Changed = _Changed || !Equals(value, _AllowPrintFileUpdateValue); _AllowPrintFileUpdateValue = value; }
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
            _FeatureInstallationID = Guid.NewGuid();
            base.Copy();
        }

        protected override void LoadFromDevice() { }

        protected virtual void SaveToDevice() { }
    }

    [Serializable, XmlInclude(typeof(FeatureInstallation))]
    public class FeatureInstallation : FeatureInstallationBase
    {
        private PrinterDefaultService _PrinterDefaultService;

        public FeatureInstallation(Guid id, CommunicationSystem comm) : base(id)
        {
            mCommunicationSystem = comm;
        }

        public FeatureInstallation(int policyID, CommunicationSystem comm) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        public FeatureInstallation(long printerID, PrinterDefaultService service, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            _PrinterDefaultService = service;
            LoadFromDevice();
        }

        protected override void SaveToDevice()
        {
            ConfigSetApplyResult = PrinterDefaultManager.FeatureInstallationUpdateDevice(this, Convert.ToInt32(PrinterID), ref _PrinterDefaultService, false, false);
        }
    }
}
