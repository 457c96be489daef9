// CWWLib's e-mail-setting primitive (not among the files), written from its callers: the e-mail part of scan-to-email and internet fax; written to the device by ScanServiceManager.EmailSettingUpdateDevice.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    /// <summary>Generated-style base of EmailSetting: a backing field and a change-tracking property per setting.</summary>
    public class EmailSettingBase : ConfigSetBase
    {
        protected bool _Changed;

        public EmailSettingBase() { }

        public EmailSettingBase(Guid id)
        {
            _EmailSettingID = id;
        }

        public EmailSettingBase(int policyID)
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

        protected Guid _EmailSettingID;
        [DataMember]
        public virtual Guid EmailSettingID
        {
            get { return _EmailSettingID; }
            set { _Changed = _Changed || !Equals(value, _EmailSettingID); _EmailSettingID = value; }
        }

        protected Guid _EntityID;
        [DataMember]
        public virtual Guid EntityID
        {
            get { return _EntityID; }
            set { _Changed = _Changed || !Equals(value, _EntityID); _EntityID = value; }
        }

        protected bool _SubjectTextEnabled;
        [DataMember]
        public virtual bool SubjectTextEnabled
        {
            get { return _SubjectTextEnabled; }
            set { _Changed = _Changed || !Equals(value, _SubjectTextEnabled); _SubjectTextEnabled = value; }
        }

        protected string _SubjectTextValue = "";
        [DataMember]
        public virtual string SubjectTextValue
        {
            get { return _SubjectTextValue; }
            set { _Changed = _Changed || !Equals(value, _SubjectTextValue); _SubjectTextValue = value; }
        }

        protected bool _BodyTextEnabled;
        [DataMember]
        public virtual bool BodyTextEnabled
        {
            get { return _BodyTextEnabled; }
            set { _Changed = _Changed || !Equals(value, _BodyTextEnabled); _BodyTextEnabled = value; }
        }

        protected string _BodyTextValue = "";
        [DataMember]
        public virtual string BodyTextValue
        {
            get { return _BodyTextValue; }
            set { _Changed = _Changed || !Equals(value, _BodyTextValue); _BodyTextValue = value; }
        }

        protected bool _UsernameEnabled;
        [DataMember]
        public virtual bool UsernameEnabled
        {
            get { return _UsernameEnabled; }
            set { _Changed = _Changed || !Equals(value, _UsernameEnabled); _UsernameEnabled = value; }
        }

        protected bool _UsernameValue;
        [DataMember]
        public virtual bool UsernameValue
        {
            get { return _UsernameValue; }
            set { _Changed = _Changed || !Equals(value, _UsernameValue); _UsernameValue = value; }
        }

        protected bool _EmailAddressEnabled;
        [DataMember]
        public virtual bool EmailAddressEnabled
        {
            get { return _EmailAddressEnabled; }
            set { _Changed = _Changed || !Equals(value, _EmailAddressEnabled); _EmailAddressEnabled = value; }
        }

        protected bool _EmailAddressValue;
        [DataMember]
        public virtual bool EmailAddressValue
        {
            get { return _EmailAddressValue; }
            set { _Changed = _Changed || !Equals(value, _EmailAddressValue); _EmailAddressValue = value; }
        }

        protected bool _NumberOfImagesEnabled;
        [DataMember]
        public virtual bool NumberOfImagesEnabled
        {
            get { return _NumberOfImagesEnabled; }
            set { _Changed = _Changed || !Equals(value, _NumberOfImagesEnabled); _NumberOfImagesEnabled = value; }
        }

        protected bool _NumberOfImagesValue;
        [DataMember]
        public virtual bool NumberOfImagesValue
        {
            get { return _NumberOfImagesValue; }
            set { _Changed = _Changed || !Equals(value, _NumberOfImagesValue); _NumberOfImagesValue = value; }
        }

        protected bool _AttachmentFileTypeEnabled;
        [DataMember]
        public virtual bool AttachmentFileTypeEnabled
        {
            get { return _AttachmentFileTypeEnabled; }
            set { _Changed = _Changed || !Equals(value, _AttachmentFileTypeEnabled); _AttachmentFileTypeEnabled = value; }
        }

        protected bool _AttachmentFileTypeValue;
        [DataMember]
        public virtual bool AttachmentFileTypeValue
        {
            get { return _AttachmentFileTypeValue; }
            set { _Changed = _Changed || !Equals(value, _AttachmentFileTypeValue); _AttachmentFileTypeValue = value; }
        }

        protected bool _DeviceNameEnabled;
        [DataMember]
        public virtual bool DeviceNameEnabled
        {
            get { return _DeviceNameEnabled; }
            set { _Changed = _Changed || !Equals(value, _DeviceNameEnabled); _DeviceNameEnabled = value; }
        }

        protected bool _DeviceNameValue;
        [DataMember]
        public virtual bool DeviceNameValue
        {
            get { return _DeviceNameValue; }
            set { _Changed = _Changed || !Equals(value, _DeviceNameValue); _DeviceNameValue = value; }
        }

        protected bool _DeviceLocationEnabled;
        [DataMember]
        public virtual bool DeviceLocationEnabled
        {
            get { return _DeviceLocationEnabled; }
            set { _Changed = _Changed || !Equals(value, _DeviceLocationEnabled); _DeviceLocationEnabled = value; }
        }

        protected bool _DeviceLocationValue;
        [DataMember]
        public virtual bool DeviceLocationValue
        {
            get { return _DeviceLocationValue; }
            set { _Changed = _Changed || !Equals(value, _DeviceLocationValue); _DeviceLocationValue = value; }
        }

        protected bool _SerialNumberEnabled;
        [DataMember]
        public virtual bool SerialNumberEnabled
        {
            get { return _SerialNumberEnabled; }
            set { _Changed = _Changed || !Equals(value, _SerialNumberEnabled); _SerialNumberEnabled = value; }
        }

        protected bool _SerialNumberValue;
        [DataMember]
        public virtual bool SerialNumberValue
        {
            get { return _SerialNumberValue; }
            set { _Changed = _Changed || !Equals(value, _SerialNumberValue); _SerialNumberValue = value; }
        }

        protected bool _IPAddressEnabled;
        [DataMember]
        public virtual bool IPAddressEnabled
        {
            get { return _IPAddressEnabled; }
            set { _Changed = _Changed || !Equals(value, _IPAddressEnabled); _IPAddressEnabled = value; }
        }

        protected bool _IPAddressValue;
        [DataMember]
        public virtual bool IPAddressValue
        {
            get { return _IPAddressValue; }
            set { _Changed = _Changed || !Equals(value, _IPAddressValue); _IPAddressValue = value; }
        }

        protected bool _MacAddressEnabled;
        [DataMember]
        public virtual bool MacAddressEnabled
        {
            get { return _MacAddressEnabled; }
            set { _Changed = _Changed || !Equals(value, _MacAddressEnabled); _MacAddressEnabled = value; }
        }

        protected bool _MacAddressValue;
        [DataMember]
        public virtual bool MacAddressValue
        {
            get { return _MacAddressValue; }
            set { _Changed = _Changed || !Equals(value, _MacAddressValue); _MacAddressValue = value; }
        }

        protected bool _SignatureText1Enabled;
        [DataMember]
        public virtual bool SignatureText1Enabled
        {
            get { return _SignatureText1Enabled; }
            set { _Changed = _Changed || !Equals(value, _SignatureText1Enabled); _SignatureText1Enabled = value; }
        }

        protected string _SignatureText1Value = "";
        [DataMember]
        public virtual string SignatureText1Value
        {
            get { return _SignatureText1Value; }
            set { _Changed = _Changed || !Equals(value, _SignatureText1Value); _SignatureText1Value = value; }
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

        protected bool _EnableEmailSecurityEnabled;
        [DataMember]
        public virtual bool EnableEmailSecurityEnabled
        {
            get { return _EnableEmailSecurityEnabled; }
            set { _Changed = _Changed || !Equals(value, _EnableEmailSecurityEnabled); _EnableEmailSecurityEnabled = value; }
        }

        protected bool _EnableEmailSecurityValue;
        [DataMember]
        public virtual bool EnableEmailSecurityValue
        {
            get { return _EnableEmailSecurityValue; }
            set { _Changed = _Changed || !Equals(value, _EnableEmailSecurityValue); _EnableEmailSecurityValue = value; }
        }

        protected bool _DocumentFormatEnabled;
        [DataMember]
        public virtual bool DocumentFormatEnabled
        {
            get { return _DocumentFormatEnabled; }
            set { _Changed = _Changed || !Equals(value, _DocumentFormatEnabled); _DocumentFormatEnabled = value; }
        }

        protected int _DocumentFormatValue;
        [DataMember]
        public virtual int DocumentFormatValue
        {
            get { return _DocumentFormatValue; }
            set { _Changed = _Changed || !Equals(value, _DocumentFormatValue); _DocumentFormatValue = value; }
        }

        protected bool _TextCompressionEnabled;
        [DataMember]
        public virtual bool TextCompressionEnabled
        {
            get { return _TextCompressionEnabled; }
            set { _Changed = _Changed || !Equals(value, _TextCompressionEnabled); _TextCompressionEnabled = value; }
        }

        protected bool _TextCompressionValue;
        [DataMember]
        public virtual bool TextCompressionValue
        {
            get { return _TextCompressionValue; }
            set { _Changed = _Changed || !Equals(value, _TextCompressionValue); _TextCompressionValue = value; }
        }

        protected bool _SearchableOptionsEnabled;
        [DataMember]
        public virtual bool SearchableOptionsEnabled
        {
            get { return _SearchableOptionsEnabled; }
            set { _Changed = _Changed || !Equals(value, _SearchableOptionsEnabled); _SearchableOptionsEnabled = value; }
        }

        protected int _SearchableOptionsValue;
        [DataMember]
        public virtual int SearchableOptionsValue
        {
            get { return _SearchableOptionsValue; }
            set { _Changed = _Changed || !Equals(value, _SearchableOptionsValue); _SearchableOptionsValue = value; }
        }

        protected bool _SearchableLanguageUseEnabled;
        [DataMember]
        public virtual bool SearchableLanguageUseEnabled
        {
            get { return _SearchableLanguageUseEnabled; }
            set { _Changed = _Changed || !Equals(value, _SearchableLanguageUseEnabled); _SearchableLanguageUseEnabled = value; }
        }

        protected bool _SearchableLanguageUseSetAtDevice;
        [DataMember]
        public virtual bool SearchableLanguageUseSetAtDevice
        {
            get { return _SearchableLanguageUseSetAtDevice; }
            set { _Changed = _Changed || !Equals(value, _SearchableLanguageUseSetAtDevice); _SearchableLanguageUseSetAtDevice = value; }
        }

        protected string _SearchableLanguageUseLanguage = "";
        [DataMember]
        public virtual string SearchableLanguageUseLanguage
        {
            get { return _SearchableLanguageUseLanguage; }
            set { _Changed = _Changed || !Equals(value, _SearchableLanguageUseLanguage); _SearchableLanguageUseLanguage = value; }
        }

        protected string _SearchableLanguageUseCountry = "";
        [DataMember]
        public virtual string SearchableLanguageUseCountry
        {
            get { return _SearchableLanguageUseCountry; }
            set { _Changed = _Changed || !Equals(value, _SearchableLanguageUseCountry); _SearchableLanguageUseCountry = value; }
        }

        protected bool _SignatureText2Enabled;
        [DataMember]
        public virtual bool SignatureText2Enabled
        {
            get { return _SignatureText2Enabled; }
            set { _Changed = _Changed || !Equals(value, _SignatureText2Enabled); _SignatureText2Enabled = value; }
        }

        protected string _SignatureText2Value = "";
        [DataMember]
        public virtual string SignatureText2Value
        {
            get { return _SignatureText2Value; }
            set { _Changed = _Changed || !Equals(value, _SignatureText2Value); _SignatureText2Value = value; }
        }

        protected bool _SignatureText3Enabled;
        [DataMember]
        public virtual bool SignatureText3Enabled
        {
            get { return _SignatureText3Enabled; }
            set { _Changed = _Changed || !Equals(value, _SignatureText3Enabled); _SignatureText3Enabled = value; }
        }

        protected string _SignatureText3Value = "";
        [DataMember]
        public virtual string SignatureText3Value
        {
            get { return _SignatureText3Value; }
            set { _Changed = _Changed || !Equals(value, _SignatureText3Value); _SignatureText3Value = value; }
        }

        protected bool _SignatureText4Enabled;
        [DataMember]
        public virtual bool SignatureText4Enabled
        {
            get { return _SignatureText4Enabled; }
            set { _Changed = _Changed || !Equals(value, _SignatureText4Enabled); _SignatureText4Enabled = value; }
        }

        protected string _SignatureText4Value = "";
        [DataMember]
        public virtual string SignatureText4Value
        {
            get { return _SignatureText4Value; }
            set { _Changed = _Changed || !Equals(value, _SignatureText4Value); _SignatureText4Value = value; }
        }

        protected bool _SignatureText5Enabled;
        [DataMember]
        public virtual bool SignatureText5Enabled
        {
            get { return _SignatureText5Enabled; }
            set { _Changed = _Changed || !Equals(value, _SignatureText5Enabled); _SignatureText5Enabled = value; }
        }

        protected string _SignatureText5Value = "";
        [DataMember]
        public virtual string SignatureText5Value
        {
            get { return _SignatureText5Value; }
            set { _Changed = _Changed || !Equals(value, _SignatureText5Value); _SignatureText5Value = value; }
        }

        protected bool _SignatureText6Enabled;
        [DataMember]
        public virtual bool SignatureText6Enabled
        {
            get { return _SignatureText6Enabled; }
            set { _Changed = _Changed || !Equals(value, _SignatureText6Enabled); _SignatureText6Enabled = value; }
        }

        protected string _SignatureText6Value = "";
        [DataMember]
        public virtual string SignatureText6Value
        {
            get { return _SignatureText6Value; }
            set { _Changed = _Changed || !Equals(value, _SignatureText6Value); _SignatureText6Value = value; }
        }

        protected bool _OnlySendToSelfEnabled;
        [DataMember]
        public virtual bool OnlySendToSelfEnabled
        {
            get { return _OnlySendToSelfEnabled; }
            set { _Changed = _Changed || !Equals(value, _OnlySendToSelfEnabled); _OnlySendToSelfEnabled = value; }
        }

        protected bool _OnlySendToSelfValue;
        [DataMember]
        public virtual bool OnlySendToSelfValue
        {
            get { return _OnlySendToSelfValue; }
            set { _Changed = _Changed || !Equals(value, _OnlySendToSelfValue); _OnlySendToSelfValue = value; }
        }

        protected bool _CodewordProtectionEnabled;
        [DataMember]
        public virtual bool CodewordProtectionEnabled
        {
            get { return _CodewordProtectionEnabled; }
            set { _Changed = _Changed || !Equals(value, _CodewordProtectionEnabled); _CodewordProtectionEnabled = value; }
        }

        protected int _CodewordProtectionValue;
        [DataMember]
        public virtual int CodewordProtectionValue
        {
            get { return _CodewordProtectionValue; }
            set { _Changed = _Changed || !Equals(value, _CodewordProtectionValue); _CodewordProtectionValue = value; }
        }

        protected bool _MinimunLengthEnabled;
        [DataMember]
        public virtual bool MinimunLengthEnabled
        {
            get { return _MinimunLengthEnabled; }
            set { _Changed = _Changed || !Equals(value, _MinimunLengthEnabled); _MinimunLengthEnabled = value; }
        }

        protected int _MinimunLengthValue;
        [DataMember]
        public virtual int MinimunLengthValue
        {
            get { return _MinimunLengthValue; }
            set { _Changed = _Changed || !Equals(value, _MinimunLengthValue); _MinimunLengthValue = value; }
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
            _EmailSettingID = Guid.NewGuid();
            base.Copy();
        }

        protected override void LoadFromDevice() { }

        protected virtual void SaveToDevice() { }
    }

    [Serializable, XmlInclude(typeof(EmailSetting))]
    public class EmailSetting : EmailSettingBase
    {
        private ScanServiceServices _ScanServiceServices;

        public EmailSettingType EmailSettingType { get; set; }

        public EmailSetting(Guid id, EmailSettingType type, CommunicationSystem comm) : base(id)
        {
            mCommunicationSystem = comm;
            EmailSettingType = type;
        }

        public EmailSetting(CommunicationSystem comm, EmailSettingType type, int policyID) : base(policyID)
        {
            mCommunicationSystem = comm;
            EmailSettingType = type;
        }

        public EmailSetting(long printerID, ScanServiceServices service, EmailSettingType type, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            _ScanServiceServices = service;
            EmailSettingType = type;
            LoadFromDevice();
        }

        protected override void SaveToDevice()
        {
            if (_ScanServiceServices == null)
                _ScanServiceServices = ScanServiceServices;
            ConfigSetApplyResult = ScanServiceManager.EmailSettingUpdateDevice(this, ref _ScanServiceServices, false, false);
        }
    }
}
