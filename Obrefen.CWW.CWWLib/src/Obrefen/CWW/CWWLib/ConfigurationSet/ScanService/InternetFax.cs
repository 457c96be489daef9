// CWWLib's internet-fax primitive (not among the files), written from its callers: written to the device by ScanServiceManager.InternetFaxUpdateDevice.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    /// <summary>Generated-style base of InternetFax: a backing field and a change-tracking property per setting.</summary>
    public class InternetFaxBase : ConfigSetBase
    {
        protected bool _Changed;

        public InternetFaxBase() { }

        public InternetFaxBase(Guid id)
        {
            _InternetFaxID = id;
        }

        public InternetFaxBase(int policyID)
        {
            PolicyID = policyID;
        }

        protected bool _AcceptEmailWithNoAttachmentEnabled;
        [DataMember]
        public virtual bool AcceptEmailWithNoAttachmentEnabled
        {
            get { return _AcceptEmailWithNoAttachmentEnabled; }
            set { _Changed = _Changed || !Equals(value, _AcceptEmailWithNoAttachmentEnabled); _AcceptEmailWithNoAttachmentEnabled = value; }
        }

        protected bool _AcceptEmailWithNoAttachmentValue;
        [DataMember]
        public virtual bool AcceptEmailWithNoAttachmentValue
        {
            get { return _AcceptEmailWithNoAttachmentValue; }
            set { _Changed = _Changed || !Equals(value, _AcceptEmailWithNoAttachmentValue); _AcceptEmailWithNoAttachmentValue = value; }
        }

        protected bool _AcceptedAttachmentsEnabled;
        [DataMember]
        public virtual bool AcceptedAttachmentsEnabled
        {
            get { return _AcceptedAttachmentsEnabled; }
            set { _Changed = _Changed || !Equals(value, _AcceptedAttachmentsEnabled); _AcceptedAttachmentsEnabled = value; }
        }

        protected int _AcceptedAttachmentsValue;
        [DataMember]
        public virtual int AcceptedAttachmentsValue
        {
            get { return _AcceptedAttachmentsValue; }
            set { _Changed = _Changed || !Equals(value, _AcceptedAttachmentsValue); _AcceptedAttachmentsValue = value; }
        }

        protected bool _AcknowledgeReportEnabled;
        [DataMember]
        public virtual bool AcknowledgeReportEnabled
        {
            get { return _AcknowledgeReportEnabled; }
            set { _Changed = _Changed || !Equals(value, _AcknowledgeReportEnabled); _AcknowledgeReportEnabled = value; }
        }

        protected bool _AcknowledgeReportValue;
        [DataMember]
        public virtual bool AcknowledgeReportValue
        {
            get { return _AcknowledgeReportValue; }
            set { _Changed = _Changed || !Equals(value, _AcknowledgeReportValue); _AcknowledgeReportValue = value; }
        }

        protected bool _ActivityReportEnabled;
        [DataMember]
        public virtual bool ActivityReportEnabled
        {
            get { return _ActivityReportEnabled; }
            set { _Changed = _Changed || !Equals(value, _ActivityReportEnabled); _ActivityReportEnabled = value; }
        }

        protected bool _ActivityReportValue;
        [DataMember]
        public virtual bool ActivityReportValue
        {
            get { return _ActivityReportValue; }
            set { _Changed = _Changed || !Equals(value, _ActivityReportValue); _ActivityReportValue = value; }
        }

        protected bool _DeliveryConfirmationTimeoutEnabled;
        [DataMember]
        public virtual bool DeliveryConfirmationTimeoutEnabled
        {
            get { return _DeliveryConfirmationTimeoutEnabled; }
            set { _Changed = _Changed || !Equals(value, _DeliveryConfirmationTimeoutEnabled); _DeliveryConfirmationTimeoutEnabled = value; }
        }

        protected int _DeliveryConfirmationTimeoutValue;
        [DataMember]
        public virtual int DeliveryConfirmationTimeoutValue
        {
            get { return _DeliveryConfirmationTimeoutValue; }
            set { _Changed = _Changed || !Equals(value, _DeliveryConfirmationTimeoutValue); _DeliveryConfirmationTimeoutValue = value; }
        }

        protected bool _FileNameExtensionsEnabled;
        [DataMember]
        public virtual bool FileNameExtensionsEnabled
        {
            get { return _FileNameExtensionsEnabled; }
            set { _Changed = _Changed || !Equals(value, _FileNameExtensionsEnabled); _FileNameExtensionsEnabled = value; }
        }

        protected int _FileNameExtensionsValue;
        [DataMember]
        public virtual int FileNameExtensionsValue
        {
            get { return _FileNameExtensionsValue; }
            set { _Changed = _Changed || !Equals(value, _FileNameExtensionsValue); _FileNameExtensionsValue = value; }
        }

        protected Guid _InternetFaxID;
        [DataMember]
        public virtual Guid InternetFaxID
        {
            get { return _InternetFaxID; }
            set { _Changed = _Changed || !Equals(value, _InternetFaxID); _InternetFaxID = value; }
        }

        protected bool _PrintCoverSheetWithIncomingMessageEnabled;
        [DataMember]
        public virtual bool PrintCoverSheetWithIncomingMessageEnabled
        {
            get { return _PrintCoverSheetWithIncomingMessageEnabled; }
            set { _Changed = _Changed || !Equals(value, _PrintCoverSheetWithIncomingMessageEnabled); _PrintCoverSheetWithIncomingMessageEnabled = value; }
        }

        protected bool _PrintCoverSheetWithIncomingMessageValue;
        [DataMember]
        public virtual bool PrintCoverSheetWithIncomingMessageValue
        {
            get { return _PrintCoverSheetWithIncomingMessageValue; }
            set { _Changed = _Changed || !Equals(value, _PrintCoverSheetWithIncomingMessageValue); _PrintCoverSheetWithIncomingMessageValue = value; }
        }

        protected bool _SendConfirmationReplyEnabled;
        [DataMember]
        public virtual bool SendConfirmationReplyEnabled
        {
            get { return _SendConfirmationReplyEnabled; }
            set { _Changed = _Changed || !Equals(value, _SendConfirmationReplyEnabled); _SendConfirmationReplyEnabled = value; }
        }

        protected bool _SendConfirmationReplyValue;
        [DataMember]
        public virtual bool SendConfirmationReplyValue
        {
            get { return _SendConfirmationReplyValue; }
            set { _Changed = _Changed || !Equals(value, _SendConfirmationReplyValue); _SendConfirmationReplyValue = value; }
        }

        protected bool _StaplingEnabled;
        [DataMember]
        public virtual bool StaplingEnabled
        {
            get { return _StaplingEnabled; }
            set { _Changed = _Changed || !Equals(value, _StaplingEnabled); _StaplingEnabled = value; }
        }

        protected string _StaplingValue = "";
        [DataMember]
        public virtual string StaplingValue
        {
            get { return _StaplingValue; }
            set { _Changed = _Changed || !Equals(value, _StaplingValue); _StaplingValue = value; }
        }

        protected bool _TwoSidedPrintingEnabled;
        [DataMember]
        public virtual bool TwoSidedPrintingEnabled
        {
            get { return _TwoSidedPrintingEnabled; }
            set { _Changed = _Changed || !Equals(value, _TwoSidedPrintingEnabled); _TwoSidedPrintingEnabled = value; }
        }

        protected string _TwoSidedPrintingValue = "";
        [DataMember]
        public virtual string TwoSidedPrintingValue
        {
            get { return _TwoSidedPrintingValue; }
            set { _Changed = _Changed || !Equals(value, _TwoSidedPrintingValue); _TwoSidedPrintingValue = value; }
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
            _InternetFaxID = Guid.NewGuid();
            base.Copy();
        }

        protected override void LoadFromDevice() { }

        protected virtual void SaveToDevice() { }
    }

    [Serializable, XmlInclude(typeof(InternetFax))]
    public class InternetFax : InternetFaxBase
    {
        private ScanServiceServices _ScanServiceServices;

        public InternetFax(Guid id, CommunicationSystem comm) : base(id)
        {
            mCommunicationSystem = comm;
        }

        public InternetFax(CommunicationSystem comm, int policyID) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        public InternetFax(long printerID, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            LoadFromDevice();
        }

        private ImageSetting _ImageSetting;
        private EmailSetting _EmailSetting;

        /// <summary>The internet-fax image settings, built like the parts of SmartScanServiceConfigSet.</summary>
        public ImageSetting ImageSetting
        {
            get
            {
                if (_ImageSetting == null)
                {
                    if (!IsPrinter)
                    {
                        if (ImageSettingID == Guid.Empty) ImageSettingID = Guid.NewGuid();
                        _ImageSetting = PolicyID > 0
                            ? new ImageSetting(mCommunicationSystem, ImageSettingType.InternetFax, PolicyID)
                            : new ImageSetting(ImageSettingID, ImageSettingType.InternetFax, mCommunicationSystem);
                    }
                    else
                        _ImageSetting = new ImageSetting(PrinterID, ImageSettingType.InternetFax, mCommunicationSystem);
                }
                return _ImageSetting;
            }
            set { _ImageSetting = value; }
        }

        /// <summary>The internet-fax e-mail settings.</summary>
        public EmailSetting EmailSetting
        {
            get
            {
                if (_EmailSetting == null)
                {
                    if (!IsPrinter)
                    {
                        if (EmailSettingID == Guid.Empty) EmailSettingID = Guid.NewGuid();
                        _EmailSetting = PolicyID > 0
                            ? new EmailSetting(mCommunicationSystem, EmailSettingType.InternetFax, PolicyID)
                            : new EmailSetting(EmailSettingID, EmailSettingType.InternetFax, mCommunicationSystem);
                    }
                    else
                        _EmailSetting = new EmailSetting(PrinterID, ScanServiceServices, EmailSettingType.InternetFax, mCommunicationSystem);
                }
                return _EmailSetting;
            }
            set { _EmailSetting = value; }
        }

        public Guid ImageSettingID { get; set; }

        public Guid EmailSettingID { get; set; }

        protected override void SaveToDevice()
        {
            if (_ScanServiceServices == null)
                _ScanServiceServices = ScanServiceServices;
            ConfigSetApplyResult = ScanServiceManager.InternetFaxUpdateDevice(this, ref _ScanServiceServices, false, false);
        }
    }
}
