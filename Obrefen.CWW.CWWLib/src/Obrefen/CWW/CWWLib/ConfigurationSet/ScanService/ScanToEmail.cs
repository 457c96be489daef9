using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Net.NetworkInformation;

using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    /// <summary>
    /// Scan-to-email settings. The email and image sub-settings are created lazily, saved after the
    /// parent, and given new IDs together with the parent when copied.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(ScanToEmail))]
    public class ScanToEmail : ScanToEmailBase
    {
        ScanServiceServices _ScanServiceServices;

        private ImageSetting _ImageSetting;
        private EmailSetting _EmailSetting;

        [XmlIgnore]
        public EmailSetting EmailSetting
        {
            // Created on first access. Off the printer, it is made by policy when PolicyID is
            // positive and by _EmailSettingID otherwise. On the printer, it is read through
            // ScanServiceServices.
            get
            {
                if (_EmailSetting == null)
                {
                    if (!IsPrinter)
                    {
                        // An ID is made up when none is set, so a new record gets a sub-setting
                        // key before it is saved.
                        if (_EmailSettingID == Guid.Empty)
                            _EmailSettingID = Guid.NewGuid();

                        if (PolicyID > 0)
                            _EmailSetting = new EmailSetting(mCommunicationSystem, EmailSettingType.ScanToEmail, PolicyID);
                        else
                            _EmailSetting = new EmailSetting(_EmailSettingID, EmailSettingType.ScanToEmail, mCommunicationSystem);

                        // Links the sub-setting to its parent only once the parent has an ID. An
                        // empty parent ID leaves EntityID as the constructor set it.
                        if (_ScanToEmailID != Guid.Empty)
                            _EmailSetting.EntityID = _ScanToEmailID;
                    }
                    else
                    {
                        _EmailSetting = new EmailSetting(PrinterID, ScanServiceServices, EmailSettingType.ScanToEmail, mCommunicationSystem);
                    }
                }

                return _EmailSetting;
            }
            set { _EmailSetting = value; }
        }

        [XmlIgnore]
        public ImageSetting ImageSetting
        {
            get
            {
                if (_ImageSetting == null)
                {
                    if (!IsPrinter)
                    {
                        if (_ImageSettingID == Guid.Empty)
                            _ImageSettingID = Guid.NewGuid();

                        if (PolicyID > 0)
                            _ImageSetting = new ImageSetting(mCommunicationSystem, ImageSettingType.ScanToEmail, PolicyID);
                        else
                            _ImageSetting = new ImageSetting(_ImageSettingID, ImageSettingType.ScanToEmail, mCommunicationSystem);

                        if (_ScanToEmailID != Guid.Empty)
                            _ImageSetting.EntityID = _ScanToEmailID;
                    }
                    else
                    {
                        // Unlike EmailSetting, the device-side ImageSetting is built without
                        // ScanServiceServices.
                        _ImageSetting = new ImageSetting(PrinterID, ImageSettingType.ScanToEmail, mCommunicationSystem);
                    }
                }

                return _ImageSetting;
            }
            set { _ImageSetting = value; }
        }
        
        public ScanToEmail(CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
        }

        public ScanToEmail(Guid scanToEmailID, CommunicationSystem comm)
            : base(scanToEmailID)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Constructor with policy ID -- used for app policy
        /// </summary>
        /// <param name="comm"></param>
        /// <param name="policyID"></param>
        public ScanToEmail(CommunicationSystem comm, int policyID)
            : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Device-backed instance. ScanServiceServices must be set before LoadFromDevice, which
        /// reads every value from it.
        /// </summary>
        public ScanToEmail(long printerID, ScanServiceServices scanserviceServices, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            ScanServiceServices = scanserviceServices;
            LoadFromDevice();
        }

        public override void Save()
        {
            // Forces a write even if no setter ran, because the base Save skips unchanged records.
            // The parent goes first, then the sub-settings. Only the sub-settings already created
            // are saved.
            _Changed = true;
            base.Save();

            if (_ImageSetting != null)
                _ImageSetting.Save();

            if (_EmailSetting != null)
                _EmailSetting.Save();
        }

        /// <summary>
        /// Gives the parent a new ID and copies both sub-settings under it. The getters create the
        /// sub-settings if they are still null. The new parent ID must be assigned before the
        /// copies, so EntityID points at the new record, and base.Copy runs last.
        /// </summary>
        public override void Copy()
        {
            ScanToEmailID = Guid.NewGuid();

            this.ImageSetting.Copy();
            _ImageSetting.EntityID = this.ScanToEmailID;
            _ImageSettingID = _ImageSetting.ImageSettingID;

            this.EmailSetting.Copy();
            _EmailSetting.EntityID = this.ScanToEmailID;
            _EmailSettingID = _EmailSetting.EmailSettingID;

            base.Copy();
        }

        protected override void SaveToDevice()
        {
            // A cached services reference is reused when present. The manager receives it by ref
            // and may replace it.
            if (this._ScanServiceServices == null)
                this._ScanServiceServices = ScanServiceServices;

            // The two false flags are passed through to ScanServiceManager as they stand.
            this.ConfigSetApplyResult = ScanServiceManager.ScanToEmailUpdateDevice(this, ref _ScanServiceServices, false, false);

            base.SaveToDevice();
        }

        private void LoadFromDevice()
        {
            // Reads nothing unless the device reports scan-to-email support. Otherwise the fields
            // keep their defaults.
            if (this.ScanServiceServices != null && this.ScanServiceServices.ScanToEmailService.IsSupported)
            {
                // Each setting follows the same pattern: the Enabled field records whether the
                // device supports the setting, and its value is read only when it is supported.
                this._EditFromFieldEnabled = this.ScanServiceServices.ScanToEmailService.FromEditableWithAuthEnabledIsSupported;
                if (_EditFromFieldEnabled)
                    this._EditFromFieldValue = (int)this.ScanServiceServices.ScanToEmailService.FromEditableWithAuthEnabled;

                this._ClearToFieldEnabled = this.ScanServiceServices.ScanToEmailService.ClearToFieldSettingIsSupported;
                if (_ClearToFieldEnabled)
                    this._ClearToFieldValue = (int)this.ScanServiceServices.ScanToEmailService.ClearToFieldSetting;

                this._GuestCanEditFromFieldEnabled = this.ScanServiceServices.ScanToEmailService.IsFromEditableInGuestModeIsSupported;
                if (_GuestCanEditFromFieldEnabled)
                    this._GuestCanEditFromFieldValue = this.ScanServiceServices.ScanToEmailService.IsFromEditableInGuestMode;

                this._EditFromFieldAuthNotReqEnabled = this.ScanServiceServices.ScanToEmailService.IsFromEditableWithOutAuthIsSupported;
                if (_EditFromFieldAuthNotReqEnabled)
                    this._EditFromFieldAuthNotReqValue = this.ScanServiceServices.ScanToEmailService.IsFromEditableWithOutAuth;

                this._FromAddressEnabled = this.ScanServiceServices.ScanToEmailService.S2EFromAddressIsSupported;
                if (_FromAddressEnabled)
                    this._FromAddressValue = this.ScanServiceServices.ScanToEmailService.S2EFromAddress;

                this._UseDefaultFrmAddrEnabled = this.ScanServiceServices.ScanToEmailDefaultsService.IsAlwaysUseDefaultFromAddressSupported;
                if (_UseDefaultFrmAddrEnabled)
                    this._UseDefaultFrmAddrValue = this.ScanServiceServices.ScanToEmailDefaultsService.UseDefaultFrmAddr;

                this._DisplayNameEnabled = this.ScanServiceServices.ScanToEmailService.DefaultDisplayNameIsSupported;
                if(_DisplayNameEnabled)
                    this._DisplayNameValue = this.ScanServiceServices.ScanToEmailService.DefaultDisplayName;

                this._CopyToSenderEnabled = this.ScanServiceServices.ScanToEmailService.IsCopySenderEnabledIsSupported;
                if (_CopyToSenderEnabled)
                    this._CopyToSenderValue = this.ScanServiceServices.ScanToEmailService.IsCopySenderEnabled;

                this._DomainFilterEnabled = this.ScanServiceServices.ScanToEmailService.DomainFilterSettingIsSupported;
                if (_DomainFilterEnabled)
                    this._DomainFilterValue = (int)this.ScanServiceServices.ScanToEmailService.DomainFilterSetting;

                this._DomainListEnabled = ScanServiceServices.ScanToEmailService.DomainListSettingIsSupported;
                if (_DomainListEnabled)
                    this._DomainListValue = ScanServiceServices.ScanToEmailService.DomainListSetting;

                this._EmailEncryptionEnabled = ScanServiceServices.ScanToEmailService.EmailEncryptionIsSupported;
                if (_EmailEncryptionEnabled)
                    this._EmailEncryptionValue = (int)ScanServiceServices.ScanToEmailService.EmailEncryption;

                this._EmailEncryptionDefaultEnabled = ScanServiceServices.ScanToEmailService.EmailEncryptionDefaultIsSupported;
                if (_EmailEncryptionDefaultEnabled)
                    this._EmailEncryptionDefaultValue = (int)ScanServiceServices.ScanToEmailService.EmailEncryptionDefault;

                this._EmailEncryptionalgorithmEnabled = ScanServiceServices.ScanToEmailService.EmailEncryptionAlgorithmIsSupported;
                if (_EmailEncryptionalgorithmEnabled)
                    this._EmailEncryptionValueAlgorithmValue = (int)ScanServiceServices.ScanToEmailService.EmailEncryptionAlgorithm;

                this._EmailSigningEnabled = ScanServiceServices.ScanToEmailService.EMailSigningIsSupported;
                if (_EmailSigningEnabled)
                    this._EmailSigningValue = (int)ScanServiceServices.ScanToEmailService.EMailSigning;

                this._EmailSigningDefaultEnabled = ScanServiceServices.ScanToEmailService.EMailSigningDefaultltIsSupported;
                if (_EmailSigningDefaultEnabled)
                    this._EmailSigningDefaultValue = (int)ScanServiceServices.ScanToEmailService.EMailSigningDefault;

                this._EmailSigningAlgorithmEnabled = ScanServiceServices.ScanToEmailService.EMailSigningAlgorithmIsSupported;
                if (_EmailSigningAlgorithmEnabled)
                    this._EmailSigningAlgorithmValue = (int)ScanServiceServices.ScanToEmailService.EMailSigningAlgorithm;

                this._PreventManualEntryEnabled = ScanServiceServices.ScanToEmailService.PreventManualEntrySettingIsSupported;
                if (_PreventManualEntryEnabled)
                {
                    // The device setting maps 2 to true and 1 to false. Any other value leaves the
                    // field unchanged.
                    if ((int)ScanServiceServices.ScanToEmailService.PreventManualEntrySetting == 2)
                    {
                        this._PreventManualEntryValue = true;
                    }
                    else if ((int)ScanServiceServices.ScanToEmailService.PreventManualEntrySetting == 1)
                    {
                        this._PreventManualEntryValue = false;
                    }
                }
                
                // This uses the properties rather than the fields, unlike the lines above, so any
                // logic in those setters also runs here.
                this.EmailFilteringEnabled = ScanServiceServices.ScanToEmailService.FilteringAllowSettingIsSupported;
                if (EmailFilteringEnabled)
                {
                    if ((int)ScanServiceServices.ScanToEmailService.FilteringAllowSetting == 2)
                    {
                        this.EmailFilteringValue = true;
                    }
                    else if ((int)ScanServiceServices.ScanToEmailService.FilteringAllowSetting == 1)
                    {
                        this.EmailFilteringValue = false;
                    }
                }
            }
        }
    }
}
