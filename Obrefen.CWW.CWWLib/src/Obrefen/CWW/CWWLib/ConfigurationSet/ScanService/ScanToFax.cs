// CWWLib's scan-to-fax primitive (not among the files), written from its callers: job confirmation, delay start and job-log settings.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    /// <summary>Generated-style base of ScanToFax: a backing field and a change-tracking property per setting.</summary>
    public class ScanToFaxBase : ConfigSetBase
    {
        protected bool _Changed;

        public ScanToFaxBase() { }

        public ScanToFaxBase(Guid id)
        {
            _ScanToFaxID = id;
        }

        public ScanToFaxBase(int policyID)
        {
            PolicyID = policyID;
        }

        protected bool _DelayStartEnabled;
        [DataMember]
        public virtual bool DelayStartEnabled
        {
            get { return _DelayStartEnabled; }
            set { _Changed = _Changed || !Equals(value, _DelayStartEnabled); _DelayStartEnabled = value; }
        }

        protected DateTime _DelayStartTime;
        [DataMember]
        public virtual DateTime DelayStartTime
        {
            get { return _DelayStartTime; }
            set { _Changed = _Changed || !Equals(value, _DelayStartTime); _DelayStartTime = value; }
        }

        protected bool _DelayStartValue;
        [DataMember]
        public virtual bool DelayStartValue
        {
            get { return _DelayStartValue; }
            set { _Changed = _Changed || !Equals(value, _DelayStartValue); _DelayStartValue = value; }
        }

        protected bool _JobConfirmationSheetEnabled;
        [DataMember]
        public virtual bool JobConfirmationSheetEnabled
        {
            get { return _JobConfirmationSheetEnabled; }
            set { _Changed = _Changed || !Equals(value, _JobConfirmationSheetEnabled); _JobConfirmationSheetEnabled = value; }
        }

        protected int _JobConfirmationSheetValue;
        [DataMember]
        public virtual int JobConfirmationSheetValue
        {
            get { return _JobConfirmationSheetValue; }
            set { _Changed = _Changed || !Equals(value, _JobConfirmationSheetValue); _JobConfirmationSheetValue = value; }
        }

        protected bool _JobLogDomainEnabled;
        [DataMember]
        public virtual bool JobLogDomainEnabled
        {
            get { return _JobLogDomainEnabled; }
            set { _Changed = _Changed || !Equals(value, _JobLogDomainEnabled); _JobLogDomainEnabled = value; }
        }

        protected bool _JobLogDomainValue;
        [DataMember]
        public virtual bool JobLogDomainValue
        {
            get { return _JobLogDomainValue; }
            set { _Changed = _Changed || !Equals(value, _JobLogDomainValue); _JobLogDomainValue = value; }
        }

        protected bool _JobLogUserNameEnabled;
        [DataMember]
        public virtual bool JobLogUserNameEnabled
        {
            get { return _JobLogUserNameEnabled; }
            set { _Changed = _Changed || !Equals(value, _JobLogUserNameEnabled); _JobLogUserNameEnabled = value; }
        }

        protected bool _JobLogUserNameValue;
        [DataMember]
        public virtual bool JobLogUserNameValue
        {
            get { return _JobLogUserNameValue; }
            set { _Changed = _Changed || !Equals(value, _JobLogUserNameValue); _JobLogUserNameValue = value; }
        }

        protected Guid _ScanToFaxID;
        [DataMember]
        public virtual Guid ScanToFaxID
        {
            get { return _ScanToFaxID; }
            set { _Changed = _Changed || !Equals(value, _ScanToFaxID); _ScanToFaxID = value; }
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
            _ScanToFaxID = Guid.NewGuid();
            base.Copy();
        }

        protected override void LoadFromDevice() { }

        protected virtual void SaveToDevice() { }
    }

    [Serializable, XmlInclude(typeof(ScanToFax))]
    public class ScanToFax : ScanToFaxBase
    {
        private ScanServiceServices _ScanServiceServices;

        public ScanToFax(Guid id, CommunicationSystem comm) : base(id)
        {
            mCommunicationSystem = comm;
        }

        public ScanToFax(CommunicationSystem comm, int policyID) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        public ScanToFax(long printerID, ScanServiceServices service, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            _ScanServiceServices = service;
            LoadFromDevice();
        }

        private FileShare _FaxServer;
        private ImageSetting _ImageSetting;

        /// <summary>The fax server destination (FileShareType.FaxServer): stored under this set (EntityID), or the device's first.</summary>
        public FileShare FaxServer
        {
            get
            {
                if (_FaxServer == null)
                {
                    if (IsPrinter)
                        _FaxServer = new FileShare(PrinterID, FileShareType.FaxServer, 0, -1, ScanServiceServices, mCommunicationSystem);
                    else
                    {
                        List<FileShare> stored = PolicyID > 0 ? FileShare.GetByPolicyID(mCommunicationSystem, PolicyID, FileShareType.FaxServer)
                            : FileShare.GetByEntityID(ScanToFaxID, FileShareType.FaxServer, mCommunicationSystem);
                        _FaxServer = stored.Count > 0 ? stored[0] : new FileShare(Guid.NewGuid(), FileShareType.FaxServer, mCommunicationSystem) { EntityID = ScanToFaxID };
                    }
                }
                return _FaxServer;
            }
            set { _FaxServer = value; }
        }

        /// <summary>The fax image settings (ImageSettingType.ScanToFax), in the form of ScanToEmail.ImageSetting.</summary>
        public ImageSetting ImageSetting
        {
            get
            {
                if (_ImageSetting == null)
                {
                    if (IsPrinter)
                        _ImageSetting = new ImageSetting(PrinterID, ImageSettingType.ScanToFax, mCommunicationSystem);
                    else if (PolicyID > 0)
                        _ImageSetting = new ImageSetting(mCommunicationSystem, ImageSettingType.ScanToFax, PolicyID);
                    else
                    {
                        _ImageSetting = new ImageSetting(ScanToFaxID, ImageSettingType.ScanToFax, mCommunicationSystem);
                        _ImageSetting.EntityID = ScanToFaxID;
                    }
                }
                return _ImageSetting;
            }
            set { _ImageSetting = value; }
        }

        protected override void SaveToDevice()
        {
            if (_ScanServiceServices == null)
                _ScanServiceServices = ScanServiceServices;
            ConfigSetApplyResult = ScanServiceManager.ScanToFaxUpdateDevice(this, ref _ScanServiceServices, false, false);
        }
    }
}
