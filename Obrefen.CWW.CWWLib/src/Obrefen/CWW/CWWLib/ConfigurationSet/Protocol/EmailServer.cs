using System;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    [Serializable()]
    [XmlInclude(typeof(EmailServer))]
    public class EmailServer : EmailServerBase
    {
        private Discovery.ConfigSet.ProtocolService _ProtocolService;
        /// <summary>
        /// Used to set branded SMTP containing SMTP codeword
        /// </summary>
        public override string SMTPCodewordValue
        {
            get
            {
                return _SMTPCodewordValue;
            }
            set
            {
                // An empty string or the placeholder shown in place of a password is ignored, so
                // redisplaying the masked field never overwrites the stored password.
                if (value != "" && value != PwPlaceholder)
                {
                    string encrPw = Crypt.encryptString(value);
                    // Only a value that encrypts differently from the stored one raises _Changed;
                    // once _Changed is set it stays set here. The stored field always holds the
                    // encrypted form, never the entered text.
                    _Changed = (!_Changed) ? (!encrPw.Equals(_SMTPCodewordValue) ? true : _Changed) : _Changed;
                    _SMTPCodewordValue = encrPw;
                }
            }
        }
        /// <summary>
        /// Used to set POP3 password
        /// </summary>
        public override string Pop3CodewordValue
        {
            get
            {
                return _Pop3CodewordValue;
            }
            set
            {
                // Empty input and the masked placeholder are skipped so the existing POP3 password
                // survives an untouched form.
                if (value != "" && value != PwPlaceholder)
                {
                    string encrPw = Crypt.encryptString(value);
                    // As with SMTP, re-entering the same password leaves _Changed as it was, and
                    // _Changed is never cleared by this setter.
                    _Changed = (!_Changed) ? (!encrPw.Equals(_Pop3CodewordValue) ? true : _Changed) : _Changed;
                    _Pop3CodewordValue = encrPw;
                }
            }
        }
        private bool _SMTPCodewordSupported = false;
        /// <summary>
        /// Indicates if SMTP password is supported on the device
        /// </summary>
        public bool SMTPCodewordSupported
        {
            get
            {
                return (_SMTPCodewordSupported);
            }
        }

        private bool _Pop3CodewordSupported = false;
        /// <summary>
        /// Indicates if POP3 password is supported on the device
        /// </summary>
        public bool Pop3CodewordSupported
        {
            get
            {
                return (_Pop3CodewordSupported);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public EmailServer(Int64 printerID, Discovery.ConfigSet.ProtocolService protocolservice, Discovery.ConfigSet.CommunicationSystem comm)
            : base()
        {
            PrinterID = printerID;
            ProtocolService = protocolservice;
            // Loading happens before mCommunicationSystem is assigned, so LoadFromDevice must not
            // depend on it.
            LoadFromDevice();
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public EmailServer(Guid emailserverID, Discovery.ConfigSet.CommunicationSystem comm)
            : base(emailserverID)
        {
            SetDefaultValues();
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public EmailServer(Discovery.ConfigSet.CommunicationSystem comm, int policyID)
        : base(policyID)
        {
            SetDefaultValues();
            mCommunicationSystem = comm;
        }

        private void SetDefaultValues()
        {
             // -1 marks a port not yet set; only then are the standard SMTP port 25 and POP3 port
             // 110 filled in.
             if (_SMTPPortValue == -1)
                 _SMTPPortValue = 25;
             if (_Pop3PortValue == -1)
                 _Pop3PortValue = 110;
        }

        /// <summary>
        /// Copy Object
        /// </summary>
        public override void Copy()
        {
            // The copy gets a fresh ID before the base copies the rest, so it does not share the
            // original's identity.
            EmailServerID = Guid.NewGuid();
            base.Copy();
        }

        /// <summary>
        /// Refresh internal variables from device
        /// </summary>
        protected override void LoadFromDevice()
        {
            // Falls back to the ProtocolService property when no service is cached; with neither
            // available nothing is loaded and all fields keep their current values.
            if (_ProtocolService == null)
                _ProtocolService = ProtocolService;
            
            if (_ProtocolService != null)
            {
                // Each setting follows one pattern: the Enabled flag records device support, and
                // the value is read only when supported, otherwise it keeps its earlier or default
                // value.
                _SMTPDNSNameEnabled = _ProtocolService.SmtpServerService.SystemNameOrAddressIsSupported;
                if (_SMTPDNSNameEnabled) _SMTPDNSNameValue = (_ProtocolService.SmtpServerService.SystemNameOrAddress);
                _SMTPPortEnabled = _ProtocolService.SmtpServerService.SystemNameOrAddressPortIsSupported;
                if (_SMTPPortEnabled) _SMTPPortValue = (_ProtocolService.SmtpServerService.SystemNameOrAddressPort);
                _SMTPLoginNameEnabled = _ProtocolService.SmtpServerService.LoginNameIsSupported;
                if (_SMTPLoginNameEnabled) _SMTPLoginNameValue = (_ProtocolService.SmtpServerService.LoginName);
                
                // SMTP
                _DynamicSMTPEnabled = _ProtocolService.SmtpServerService.DynamicSMTPEnabledIsSupported;
                if (_DynamicSMTPEnabled) _DynamicSMTPEnabledValue = (_ProtocolService.SmtpServerService.DynamicSMTPEnabled);

                _SMTPSystemJobsLoginCredentialsEnabled = _ProtocolService.SmtpServerService.SystemJobsLoginCredentialsIsSupported;
                if (_SMTPSystemJobsLoginCredentialsEnabled) _SMTPSystemJobsLoginCredentialsValue = (int)(_ProtocolService.SmtpServerService.SystemJobsLoginCredentials);

                // Only support is read here; the password itself is never loaded from the device.
                _SMTPCodewordSupported = _ProtocolService.SmtpServerService.PasswordIsSupported;

                _UserJobsLoginAppliedEnabled = _ProtocolService.SmtpServerService.SmtpUserJobsLoginAppliedIsSupported;
                if (_UserJobsLoginAppliedEnabled) _UserJobsLoginAppliedValue = (int)(_ProtocolService.SmtpServerService.SmtpUserJobsLoginApplied);

                _UserJobsKerberosAppliedEnabled = _ProtocolService.SmtpServerService.SmtpKerberosAppliedIsSupported;
                if (_UserJobsKerberosAppliedEnabled) _UserJobsKerberosAppliedValue = (int)(_ProtocolService.SmtpServerService.SmtpKerberosApplied);   

                _SMTPConnectionEncryptionEnabled = _ProtocolService.SmtpServerService.ConnectionEncryptionIsSupported;
                if (_SMTPConnectionEncryptionEnabled) _SMTPConnectionEncryptionValue = (int)(_ProtocolService.SmtpServerService.ConnectionEncryption);

                // The SMTP sender address is taken from the POP3 service's e-mail address, the
                // same source as the POP3 address further down.
                _SMTPFromEmailAddressEnabled = _ProtocolService.Pop3Service.EmailAddressIsSupported;
                if (_SMTPFromEmailAddressEnabled) _SMTPFromEmailAddressValue = (_ProtocolService.Pop3Service.EmailAddress);
                
                _SMTPMaxMessageSizeEnabled = _ProtocolService.SmtpServerService.MaximumOutputSizeIsSupported;
                // The device reports the size in bytes and the setting holds kilobytes, with
                // integer division: 2,097,152 becomes 2048, and 1,500 becomes 1.
                if (_SMTPMaxMessageSizeEnabled) _SMTPMaxMessageSizeValue = (_ProtocolService.SmtpServerService.MaximumOutputSize / 1024);

                _SMTPMaxAttachmentSizeEnabled = _ProtocolService.SmtpServerService.MaximumAttachmentSizeIsSupported;
                if (_SMTPMaxAttachmentSizeEnabled) _SMTPMaxAttachmentSizeValue = (_ProtocolService.SmtpServerService.MaximumAttachmentSize / 1024);

                _SMTPNumberOfFragmentsEnabled = _ProtocolService.SmtpServerService.NumberOfFragementsIsSupported;
                if (_SMTPNumberOfFragmentsEnabled) _SMTPNumberOfFragmentsValue = (_ProtocolService.SmtpServerService.NumberOfFragements);

                _SMTPJobSplittingBoundaryEnabled = _ProtocolService.SmtpServerService.EmailJobSplittingBoundryIsSupported;
                // The stored value carries the "method=" prefix in front of the device value;
                // anything reading it back has to allow for that prefix.
                if (_SMTPJobSplittingBoundaryEnabled) _SMTPJobSplittingBoundaryValue = ("method=" + _ProtocolService.SmtpServerService.EmailJobSplittingBoundry);
                    
                // POP3
                _Pop3Enabled = _ProtocolService.Pop3Service.IsPop3ServiceEnabledIsSupported;
                if (_Pop3Enabled) _Pop3Value = (_ProtocolService.Pop3Service.IsPop3ServiceEnabled);
                
                _Pop3DNSNameEnabled = _ProtocolService.Pop3Service.SystemNameOrAddressIsSupported;
                if (_Pop3DNSNameEnabled) _Pop3DNSNameValue = (_ProtocolService.Pop3Service.SystemNameOrAddress);

                _Pop3PortEnabled = _ProtocolService.Pop3Service.SystemNameOrAddressPortIsSupported;
                if (_Pop3PortEnabled) _Pop3PortValue = (_ProtocolService.Pop3Service.SystemNameOrAddressPort);

                _Pop3LoginNameEnabled = _ProtocolService.Pop3Service.LoginNameIsSupported;
                if (_Pop3LoginNameEnabled) _Pop3LoginNameValue = (_ProtocolService.Pop3Service.LoginName);

                // As for SMTP, only whether a POP3 password is supported is read, not its value.
                _Pop3CodewordSupported = _ProtocolService.Pop3Service.PasswordIsSupported;

                _Pop3EmailAddressEnabled = _ProtocolService.Pop3Service.EmailAddressIsSupported;
                if (_Pop3EmailAddressEnabled) _Pop3EmailAddressValue = (_ProtocolService.Pop3Service.EmailAddress);

                _Pop3PollingIntervalEnabled = _ProtocolService.Pop3Service.PollingIntervalIsSupported;
                // The device interval is in seconds and the setting holds minutes, truncated: 300
                // becomes 5, and 90 becomes 1.
                if (_Pop3PollingIntervalEnabled) _Pop3PollingIntervalValue = (_ProtocolService.Pop3Service.PollingInterval / 60);

                _Pop3SecureCommunicationEnabled = _ProtocolService.Pop3Service.IsSecureCommunicationEnabledIsSupported;
                if (_Pop3SecureCommunicationEnabled) _Pop3SecureCommunicationValue = (_ProtocolService.Pop3Service.IsSecureCommunicationEnabled);

                // Compression
                _CompressionArithmeticEncodingEnabled = _ProtocolService.CompressService.ArithmeticEncodingIsSupported;
                // Any device value other than 1 is stored as 0, so the setting is always 0 or 1.
                if (_CompressionArithmeticEncodingEnabled) _CompressionArithmeticEncodingValue = (_ProtocolService.CompressService.ArithmeticEncoding == 1 ? 1 : 0);

                _CompressionHuffmanEncodingEnabled = _ProtocolService.CompressService.HuffmanEncodigIsSupported;
                // Same mapping as arithmetic encoding: only 1 stays 1, everything else becomes 0.
                if (_CompressionHuffmanEncodingEnabled) _CompressionHuffmanEncodingValue = (_ProtocolService.CompressService.HuffmanEncoding == 1 ? 1 : 0);

                // Address Book
                _DeviceAddressBookEnabled = _ProtocolService.AddressBookService.DeviceAddressBookIsSupported;
                if (_DeviceAddressBookEnabled) _DeviceAddressBookValue = (_ProtocolService.AddressBookService.DeviceAddressBook);

                _NetworkAddressBookEnabled = _ProtocolService.AddressBookService.NetworkAddressBookIsSupported;
                if (_NetworkAddressBookEnabled) _NetworkAddressBookValue = (_ProtocolService.AddressBookService.NetworkAddressBook);
            }
        }

        /// <summary>
        /// Save internal variables to the device
        /// </summary>
        protected override void SaveToDevice()
        {
            // Same fallback as loading; the service is passed by ref, so the update call may
            // replace the cached instance.
            if (_ProtocolService == null)
                _ProtocolService = ProtocolService;
            ProtocolManager.EmailServerProtocolUpdateDevice(this, ref _ProtocolService, false, false);
        }

        /// <summary>
        /// Updates kerberos with refreshed data from the device
        /// If a change has been made to current session (from user)
        ///  - this function does not preserve that change
        /// </summary>
        public void UpdateKerberos(bool enableKerberos)
        {
            
            if (_ProtocolService == null)
                _ProtocolService = ProtocolService;
            
            if (_ProtocolService != null)
            {
            
                // Overwrites any unsaved kerberos change made in this session with the device's
                // value.
                _UserJobsKerberosAppliedEnabled = _ProtocolService.SmtpServerService.SmtpKerberosAppliedIsSupported;
                if (_UserJobsKerberosAppliedEnabled) _UserJobsKerberosAppliedValue = (int)(_ProtocolService.SmtpServerService.SmtpKerberosApplied);   
            }

            // Passing false turns kerberos off whatever the device reports; passing true leaves
            // the device's support flag in effect.
            if (!enableKerberos)
            {
                _UserJobsKerberosAppliedEnabled = enableKerberos;
            }
        }
    }


}
