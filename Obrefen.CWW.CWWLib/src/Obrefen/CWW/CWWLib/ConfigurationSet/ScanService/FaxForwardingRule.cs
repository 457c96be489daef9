using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    /// <summary>
    /// XmlInclude lets this derived type be serialized where the base type is declared.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlInclude(typeof(FaxForwardingRule))]
    public class FaxForwardingRule : FaxForwardingRuleBase
    {
        #region Properties

        private Obrefen.CWW.Discovery.ConfigSet.ScanServiceServices _ScanServiceServices = null;
        private Obrefen.CWW.Discovery.ConfigSet.EmbeddedFaxRuleService _EmbeddedFaxRuleService = null;
        public bool CodewordSupported
        {
            get { return _CodewordSupported; }
            set { _CodewordSupported = value; }
        }
        private bool _CodewordSupported = false;

        #endregion Properties

        #region Constructors

        public FaxForwardingRule(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Reads the rule's settings from the device right away. The other constructors do not
        /// load, so their fields keep defaults until LoadFromDevice is called.
        /// </summary>
        public FaxForwardingRule(long printerID, int serverIndex, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
        {
            PrinterID = printerID;
            RuleNumber = serverIndex;
            mCommunicationSystem = comm;
            LoadFromDevice();
        }

        public FaxForwardingRule(System.Guid faxforwardingRuleID, int serverIndex, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
            : base(faxforwardingRuleID)
        {
            mCommunicationSystem = comm;
            RuleNumber = serverIndex;
        }

        public FaxForwardingRule(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm, int policyID, int ruleNumber)
            : base(policyID)
        {
            mCommunicationSystem = comm;
            RuleNumber = ruleNumber;
        }

        #endregion Constructors

        #region Methods

        /// <summary> Executes the same logic for saving on the device as if it had been saved in the database.
        /// This is used when copying a policy from one device to another.</summary>
        public override void Copy()
        {
            // A fresh ID is given before the base copy runs, so the copied rule does not share its
            // identity with the source rule.
            FaxForwardingRuleID = System.Guid.NewGuid();
            base.Copy();
        }
        #region Device Commands (SaveToDevice, LoadfromDevice, and RemoveFromDevice)

        protected override void SaveToDevice()
        {
            // The services are fetched once and then kept, because the update call takes them by
            // reference and may replace them. Later saves reuse whatever that call left in the
            // field.
            if (_ScanServiceServices == null)
                _ScanServiceServices = ScanServiceServices;
            ConfigSetApplyResult = ScanServiceManager.EmbeddedFaxRuleUpdateDevice(this, ref _ScanServiceServices, false, false);
        }

        protected override void LoadFromDevice()
        {
            // Does nothing when the scan services are absent or embedded fax is unsupported, so
            // every field keeps its earlier value. Each later block copies a value only when the
            // device reports that setting as supported; otherwise the Enabled flag is false and
            // the stored value stays as it was.
            if (ScanServiceServices != null && ScanServiceServices.EmbeddedFaxService.IsSupported)
            {
                // Rule numbers outside 1 to 5, including 0, fall through to the default branch and
                // read rule 1, so an out-of-range RuleNumber never leaves the rule service null.
                switch (RuleNumber)
                {
                    case 1:
                    default:
                        _EmbeddedFaxRuleService = ScanServiceServices.EmbeddedFaxService.EmbeddedFaxRule1;
                        break;
                    case 2:
                        _EmbeddedFaxRuleService = ScanServiceServices.EmbeddedFaxService.EmbeddedFaxRule2;
                        break;
                    case 3:
                        _EmbeddedFaxRuleService = ScanServiceServices.EmbeddedFaxService.EmbeddedFaxRule3;
                        break;
                    case 4:
                        _EmbeddedFaxRuleService = ScanServiceServices.EmbeddedFaxService.EmbeddedFaxRule4;
                        break;
                    case 5:
                        _EmbeddedFaxRuleService = ScanServiceServices.EmbeddedFaxService.EmbeddedFaxRule5;
                        break;
                }

                _RuleNameEnabled = _EmbeddedFaxRuleService.NameIsSupported;
                if (_RuleNameEnabled)
                    _RuleNameValue = _EmbeddedFaxRuleService.Name;

                _FileFormatTypeEnabled = _EmbeddedFaxRuleService.FileFormatTypeIsSupported;
                if (_FileFormatTypeEnabled)
                    _FileFormatTypeValue = (int)_EmbeddedFaxRuleService.FileFormatType;

                _PrintLocalCopyEnabled = _EmbeddedFaxRuleService.PrintLocalCopyIsSupported;
                if (_PrintLocalCopyEnabled)
                    _PrintLocalCopyValue = (int)_EmbeddedFaxRuleService.PrintLocalCopy;

                _ForwardtoEMailEnabled = _EmbeddedFaxRuleService.ForwardToEmailEnabledIsSupported;
                if (_ForwardtoEMailEnabled)
                    _ForwardtoEMailValue = _EmbeddedFaxRuleService.ForwardToEmailEnabled;

                _MessageEnabled = _EmbeddedFaxRuleService.EmailBodyIsSupported;
                if (_MessageEnabled)
                    _MessageValue = _EmbeddedFaxRuleService.EmailBody;

                // IsEnabled takes the supported flag through the chained assignment, so it and the
                // field always match for each setting read below.
                bool IsEnabled = _FromAddressEnabled = _EmbeddedFaxRuleService.EmailFromAddressIsSupported;
                if (IsEnabled)
                    _FromAddressValue = _EmbeddedFaxRuleService.EmailFromAddress;

                IsEnabled = _FromNameEnabled = _EmbeddedFaxRuleService.EmailFromNameIsSupported;
                if (IsEnabled)
                    _FromNameValue = _EmbeddedFaxRuleService.EmailFromName;

                IsEnabled = _SubjectEnabled = _EmbeddedFaxRuleService.EmailSubjectIsSupported;
                if (IsEnabled)
                    _SubjectValue = _EmbeddedFaxRuleService.EmailSubject;

                IsEnabled = _Address1Enabled = _EmbeddedFaxRuleService.EmailAddress1IsSupported;
                if (IsEnabled)
                    _Address1Value = _EmbeddedFaxRuleService.EmailAddress1;

                IsEnabled = _Address2Enabled = _EmbeddedFaxRuleService.EmailAddress2IsSupported;
                if (IsEnabled)
                    _Address2Value = _EmbeddedFaxRuleService.EmailAddress2;

                IsEnabled = _Address3Enabled = _EmbeddedFaxRuleService.EmailAddress3IsSupported;
                if (IsEnabled)
                    _Address3Value = _EmbeddedFaxRuleService.EmailAddress3;

                IsEnabled = _Address4Enabled = _EmbeddedFaxRuleService.EmailAddress4IsSupported;
                if (IsEnabled)
                    _Address4Value = _EmbeddedFaxRuleService.EmailAddress4;

                IsEnabled = _Address5Enabled = _EmbeddedFaxRuleService.EmailAddress5IsSupported;
                if (IsEnabled)
                    _Address5Value = _EmbeddedFaxRuleService.EmailAddress5;

                IsEnabled = _Signature1Enabled = _EmbeddedFaxRuleService.EmailSignature1IsSupported;
                if (IsEnabled)
                    _Signature1Value = _EmbeddedFaxRuleService.EmailSignature1;

                IsEnabled = _Signature2Enabled = _EmbeddedFaxRuleService.EmailSignature2IsSupported;
                if (IsEnabled)
                    _Signature2Value = _EmbeddedFaxRuleService.EmailSignature2;

                IsEnabled = _Signature3Enabled = _EmbeddedFaxRuleService.EmailSignature3IsSupported;
                if (IsEnabled)
                    _Signature3Value = _EmbeddedFaxRuleService.EmailSignature3;

                IsEnabled = _AttachmentNameEnabled = _EmbeddedFaxRuleService.EmailAttachmentNameIsSupported;
                if (IsEnabled)
                    _AttachmentNameValue = _EmbeddedFaxRuleService.EmailAttachmentName;

                _ForwardtoSMBProtocolEnabled = _EmbeddedFaxRuleService.ForwardToFileDestinationEnabledIsSupported;
                if (_ForwardtoSMBProtocolEnabled)
                    _ForwardtoSMBProtocolValue = _EmbeddedFaxRuleService.ForwardToFileDestinationEnabled;

                _IPv4AddressorHostNameEnabled = _EmbeddedFaxRuleService.IPV4AddressandPortIsSupported;
                if (_IPv4AddressorHostNameEnabled)
                {
                    // A host name on the device takes precedence over an IPv4 address. If
                    // HostNameandPort holds any non-whitespace text, it is stored with selector 2;
                    // otherwise the IPv4 value is stored with selector 1, even when that is empty
                    // too.
                    if (!string.IsNullOrWhiteSpace(_EmbeddedFaxRuleService.HostNameandPort))
                    {
                        _AddressandPortValue = _EmbeddedFaxRuleService.HostNameandPort;
                        IPv4AddressorHostNameValue = 2;
                    }
                    else
                    {
                        _AddressandPortValue = _EmbeddedFaxRuleService.IPV4AddressandPort;
                        IPv4AddressorHostNameValue = 1;
                    }
                }

                IsEnabled = _ShareEnabled = _EmbeddedFaxRuleService.ShareIsSupported;
                if (IsEnabled)
                    _ShareValue = _EmbeddedFaxRuleService.Share;

                IsEnabled = _DocumentPathEnabled = _EmbeddedFaxRuleService.DocumentPathIsSupported;
                if (IsEnabled)
                    _DocumentPathValue = _EmbeddedFaxRuleService.DocumentPath;

                IsEnabled = _LoginNameEnabled = _EmbeddedFaxRuleService.LoginNameIsSupported;
                if (IsEnabled)
                    _LoginNameValue = _EmbeddedFaxRuleService.LoginName;

                // CodewordSupported and CodewordEnabled come from the same device flag.
                // CodewordSupported is kept separately and only this load sets it, so it still
                // shows what the device reported after the Enabled flag is changed elsewhere.
                _CodewordSupported = _EmbeddedFaxRuleService.PasswordIsSupported;
                IsEnabled = _CodewordEnabled = _EmbeddedFaxRuleService.PasswordIsSupported;
                if (IsEnabled)
                    _CodewordValue = _EmbeddedFaxRuleService.Password;

                IsEnabled = _FileNameEnabled = _EmbeddedFaxRuleService.FileNameIsSupported;
                if (IsEnabled)
                    FileNameValue = _EmbeddedFaxRuleService.FileName;

                _EMailNotificationEnabled = _EmbeddedFaxRuleService.EmailNotificationEnabledIsSupported;
                if (_EMailNotificationEnabled)
                {
                    _EMailNotificationValue = _EmbeddedFaxRuleService.EmailNotificationEnabled;
                    // A null notification address becomes an empty string, so later code sees a
                    // non-null value whenever notification is supported.
                    _NotificationAddressValue = (null == _EmbeddedFaxRuleService.NotificationAddress) ? System.String.Empty : _EmbeddedFaxRuleService.NotificationAddress;
                }
            }
        }

        #endregion Device Commands

        #endregion Methods
    }
}
