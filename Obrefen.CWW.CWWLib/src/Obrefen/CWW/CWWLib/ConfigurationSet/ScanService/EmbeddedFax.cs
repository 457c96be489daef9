using System;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    [Serializable()]
    [XmlInclude(typeof(EmbeddedFax))]

    public class EmbeddedFax : EmbeddedFaxBase
    {
        private Obrefen.CWW.Discovery.ConfigSet.ScanServiceServices _ScanServiceServices;
        private bool _IsCopySet = false;
        #region Constructors
        /// <summary>
        /// This constructor only stores the communication system. The rules and settings are filled
        /// in later by their getters or by the caller.
        /// </summary>
        public EmbeddedFax(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
            : base()
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// PrinterID and the communication system must be set before LoadFromDevice runs, because
        /// the device services are reached through them. Building with this constructor therefore
        /// contacts the device at once.
        /// </summary>
        public EmbeddedFax(long printerID, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
            : base()
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            LoadFromDevice();
        }

        /// <summary>
        /// This constructor loads or identifies an existing set by its Guid through the base
        /// constructor. It does not read from the device.
        /// </summary>
        public EmbeddedFax(Guid embeddedFaxID, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
            : base(embeddedFaxID)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// This is the policy-backed form. A positive PolicyID later makes the rule getters load by
        /// policy instead of by Guid.
        /// </summary>
        public EmbeddedFax(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm, int policyID)
            : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        #endregion

        /// <summary>
        /// This flag is only stored here. Its meaning depends on the code that reads it.
        /// </summary>
        public bool IsCopySet
        {
            get { return _IsCopySet; }
            set { _IsCopySet = value; }
        }

        #region Embedded Fax Rule

        private FaxForwardingRule _faxforwardingrule1 = null;
        private FaxForwardingRule _faxforwardingrule2 = null;
        private FaxForwardingRule _faxforwardingrule3 = null;
        private FaxForwardingRule _faxforwardingrule4 = null;
        private FaxForwardingRule _faxforwardingrule5 = null;

        public FaxForwardingRule FaxForwardingRule1
        {
            get
            {
                if (_faxforwardingrule1 == null)
                {
                    // For a policy, the rule is loaded by PolicyID when one exists (greater than
                    // zero). Otherwise it is built from its own Guid, and one is generated on
                    // first access if none was stored. For a printer, it is built from PrinterID
                    // and the rule number.
                    if (!IsPrinter) // Policy
                    {
                        // Once generated, the Guid stays in _FaxForwardingRule1ID, so later saves
                        // and copies refer to the same rule.
                        if (_FaxForwardingRule1ID == Guid.Empty) _FaxForwardingRule1ID = Guid.NewGuid();
                        if (PolicyID > 0)
                            _faxforwardingrule1 = new FaxForwardingRule(mCommunicationSystem, PolicyID, 1);
                        else
                            _faxforwardingrule1 = new FaxForwardingRule(_FaxForwardingRule1ID, 1, mCommunicationSystem);

                        // The field was assigned just above, so this call through the property
                        // returns it without re-entering the creation branch. The rule is tied to
                        // this set only when the set already has an identifier. If the identifier
                        // is empty, EntityID is left as the rule's constructor set it.
                        if (_EmbeddedFaxID != Guid.Empty) FaxForwardingRule1.EntityID = _EmbeddedFaxID;
                    }
                    else
                    {
                        // Printer-backed rules are keyed only by PrinterID and the slot number 1.
                        // EntityID is not set on this path.
                        _faxforwardingrule1 = new FaxForwardingRule(PrinterID, 1, mCommunicationSystem);
                    }
                }
                return _faxforwardingrule1;
            }
            set { _faxforwardingrule1 = value; }
        }

        public FaxForwardingRule FaxForwardingRule2
        {
            get
            {
                if (_faxforwardingrule2 == null)
                {
                    if (!IsPrinter) // Policy
                    {
                        if (_FaxForwardingRule2ID == Guid.Empty) _FaxForwardingRule2ID = Guid.NewGuid();
                        if (PolicyID > 0)
                            _faxforwardingrule2 = new FaxForwardingRule(mCommunicationSystem, PolicyID, 2);
                        else
                            _faxforwardingrule2 = new FaxForwardingRule(_FaxForwardingRule2ID, 2, mCommunicationSystem);

                        if (_EmbeddedFaxID != Guid.Empty) FaxForwardingRule2.EntityID = _EmbeddedFaxID;
                    }
                    else
                    {
                        _faxforwardingrule2 = new FaxForwardingRule(PrinterID, 2, mCommunicationSystem);
                    }
                }
                return _faxforwardingrule2;
            }
            set { _faxforwardingrule2 = value; }
        }

        public FaxForwardingRule FaxForwardingRule3
        {
            get
            {
                if (_faxforwardingrule3 == null)
                {
                    if (!IsPrinter) // Policy
                    {
                        if (_FaxForwardingRule3ID == Guid.Empty) _FaxForwardingRule3ID = Guid.NewGuid();
                        if (PolicyID > 0)
                            _faxforwardingrule3 = new FaxForwardingRule(mCommunicationSystem, PolicyID, 3);
                        else
                            _faxforwardingrule3 = new FaxForwardingRule(_FaxForwardingRule3ID, 3, mCommunicationSystem);

                        if (_EmbeddedFaxID != Guid.Empty) FaxForwardingRule3.EntityID = _EmbeddedFaxID;

                    }
                    else
                    {
                        _faxforwardingrule3 = new FaxForwardingRule(PrinterID, 3, mCommunicationSystem);
                    }
                }
                return _faxforwardingrule3;
            }
            set { _faxforwardingrule3 = value; }
        }

        public FaxForwardingRule FaxForwardingRule4
        {
            get
            {
                if (_faxforwardingrule4 == null)
                {
                    if (!IsPrinter) // Policy
                    {
                        if (_FaxForwardingRule4ID == Guid.Empty) _FaxForwardingRule4ID = Guid.NewGuid();
                        if (PolicyID > 0)
                            _faxforwardingrule4 = new FaxForwardingRule(mCommunicationSystem, PolicyID, 4);
                        else
                            _faxforwardingrule4 = new FaxForwardingRule(_FaxForwardingRule4ID, 4, mCommunicationSystem);

                        if (_EmbeddedFaxID != Guid.Empty) FaxForwardingRule4.EntityID = _EmbeddedFaxID;

                    }
                    else
                    {
                        _faxforwardingrule4 = new FaxForwardingRule(PrinterID, 4, mCommunicationSystem);
                    }
                }
                return _faxforwardingrule4;
            }
            set { _faxforwardingrule4 = value; }
        }

        public FaxForwardingRule FaxForwardingRule5
        {
            get
            {
                if (_faxforwardingrule5 == null)
                {
                    if (!IsPrinter) // Policy
                    {
                        if (_FaxForwardingRule5ID == Guid.Empty) _FaxForwardingRule5ID = Guid.NewGuid();
                        if (PolicyID > 0)
                            _faxforwardingrule5 = new FaxForwardingRule(mCommunicationSystem, PolicyID, 5);
                        else
                            _faxforwardingrule5 = new FaxForwardingRule(_FaxForwardingRule5ID, 5, mCommunicationSystem);

                        if (_EmbeddedFaxID != Guid.Empty) FaxForwardingRule5.EntityID = _EmbeddedFaxID;

                    }
                    else
                    {
                        _faxforwardingrule5 = new FaxForwardingRule(PrinterID, 5, mCommunicationSystem);
                    }
                }
                return _faxforwardingrule5;
            }
            set { _faxforwardingrule5 = value; }
        }
        /// <summary>
        /// Copies the settings of one forwarding rule onto another, including IsNew and RuleNumber.
        /// FaxForwardingRuleID and EntityID are not copied, so dest keeps its own identity and
        /// parent. Signature2 and Signature3 are copied as values only; there are no enabled flags
        /// for them here.
        /// </summary>
        protected void CopyEmbeddedFaxForwardingRule(FaxForwardingRule source, FaxForwardingRule dest)
        {
            dest.IsNew = source.IsNew;
            dest.RuleNumber = source.RuleNumber;
            dest.RuleNameEnabled = source.RuleNameEnabled;
            dest.RuleNameValue = source.RuleNameValue;
            dest.FileFormatTypeEnabled= source.FileFormatTypeEnabled;
            dest.FileFormatTypeValue= source.FileFormatTypeValue;
            dest.PrintLocalCopyEnabled = source.PrintLocalCopyEnabled;
            dest.PrintLocalCopyValue = source.PrintLocalCopyValue;
            dest.ForwardtoEMailEnabled = source.ForwardtoEMailEnabled;
            dest.ForwardtoEMailValue = source.ForwardtoEMailValue;
            dest.Address1Enabled = source.Address1Enabled;
            dest.Address1Value = source.Address1Value;
            dest.Address2Enabled = source.Address2Enabled;
            dest.Address2Value = source.Address2Value;
            dest.Address3Enabled = source.Address3Enabled;
            dest.Address3Value = source.Address3Value;
            dest.Address4Enabled = source.Address4Enabled;
            dest.Address4Value = source.Address4Value;
            dest.Address5Enabled = source.Address5Enabled;
            dest.Address5Value = source.Address5Value;
            dest.FromAddressEnabled = source.FromAddressEnabled;
            dest.FromAddressValue = source.FromAddressValue;
            dest.FromNameEnabled = source.FromNameEnabled;
            dest.FromNameValue = source.FromNameValue;
            dest.SubjectEnabled = source.SubjectEnabled;
            dest.SubjectValue = source.SubjectValue;
            dest.AttachmentNameEnabled = source.AttachmentNameEnabled;
            dest.AttachmentNameValue = source.AttachmentNameValue;
            dest.MessageEnabled = source.MessageEnabled;
            dest.MessageValue = source.MessageValue;
            dest.Signature1Enabled = source.Signature1Enabled;
            dest.Signature1Value = source.Signature1Value;
            dest.Signature2Value = source.Signature2Value;
            dest.Signature3Value = source.Signature3Value;

        }

        #endregion
        /// <summary>
        /// The flag is set before base.Save runs, so the base save always treats this set as
        /// changed. Only forwarding rules whose getter has already run, or that were assigned, are
        /// saved here; a rule never touched stays null and is skipped rather than created just to
        /// be saved.
        /// </summary>
        public override void Save()
        {
            _Changed = true;
            base.Save();
            //Save Embedded Fax Rule
            if (_faxforwardingrule1 != null) _faxforwardingrule1.Save();
            if (_faxforwardingrule2 != null) _faxforwardingrule2.Save();
            if (_faxforwardingrule3 != null) _faxforwardingrule3.Save();
            if (_faxforwardingrule4 != null) _faxforwardingrule4.Save();
            if (_faxforwardingrule5 != null) _faxforwardingrule5.Save();
        }

        /// <summary>
        /// The order matters. A fresh EmbeddedFaxID comes first so that each forwarding rule can be
        /// re-parented to it. The base copy runs last, after the rule identifiers are updated.
        /// </summary>
        public override void Copy()
        {
            EmbeddedFaxID = Guid.NewGuid();
            //Embedded Fax Rule
            FaxForwardingRule1.Copy();
            _faxforwardingrule1.EntityID = EmbeddedFaxID;
            _FaxForwardingRule1ID = _faxforwardingrule1.FaxForwardingRuleID;
            FaxForwardingRule2.Copy();
            _faxforwardingrule2.EntityID = EmbeddedFaxID;
            _FaxForwardingRule2ID = _faxforwardingrule2.FaxForwardingRuleID;
            FaxForwardingRule3.Copy();
            _faxforwardingrule3.EntityID = EmbeddedFaxID;
            _FaxForwardingRule3ID = _faxforwardingrule3.FaxForwardingRuleID;
            FaxForwardingRule4.Copy();
            _faxforwardingrule4.EntityID = EmbeddedFaxID;
            _FaxForwardingRule4ID = _faxforwardingrule4.FaxForwardingRuleID;
            FaxForwardingRule5.Copy();
            _faxforwardingrule5.EntityID = EmbeddedFaxID;
            _FaxForwardingRule5ID = _faxforwardingrule5.FaxForwardingRuleID;
            base.Copy();
        }
         
   
        /// <summary>
        /// The services object is cached in the field on first use because the update call takes it
        /// by ref and may replace it. The cached instance is reused on later calls. The result is
        /// stored in ConfigSetApplyResult for the caller to inspect; no exception handling is done
        /// here.
        /// </summary>
        protected override void SaveToDevice()
        {
            if (_ScanServiceServices == null) _ScanServiceServices = ScanServiceServices;
            ConfigSetApplyResult = ScanServiceManager.EmbeddedFaxUpdateDevice(this, ref _ScanServiceServices, false, false);
        }
        /// <summary>
        /// Nothing is read when the device exposes no scan services or does not support embedded
        /// fax. In that case every setting keeps its current value.
        /// </summary>
        protected override void LoadFromDevice()
        {
            if (ScanServiceServices != null && ScanServiceServices.EmbeddedFaxService.IsSupported)
            {
                // Each setting follows the same rule. The Enabled flag is set to the device's
                // IsSupported answer, and the value is read only when it is supported. An
                // unsupported setting keeps whatever value it held before, and only its flag turns
                // false.
                _Line1RuleEnabled = ScanServiceServices.EmbeddedFaxService.Line1RuleIsSupported;
                if (_Line1RuleEnabled) _Line1RuleValue = ScanServiceServices.EmbeddedFaxService.Line1Rule;

                _Line2RuleEnabled = ScanServiceServices.EmbeddedFaxService.Line2RuleIsSupported;
                if (_Line2RuleEnabled) _Line2RuleValue = ScanServiceServices.EmbeddedFaxService.Line2Rule;
                _CountryCodeEnabled = ScanServiceServices.EmbeddedFaxService.CountryCodeIsSupported;
                if (_CountryCodeEnabled) _CountryCodeValue = ScanServiceServices.EmbeddedFaxService.CountryCode;

                _Line1NumberEnabled = ScanServiceServices.EmbeddedFaxService.Line1NumberIsSupported;
                if (_Line1NumberEnabled) _Line1NumberValue = ScanServiceServices.EmbeddedFaxService.Line1Number;
                _Line2NumberEnabled = ScanServiceServices.EmbeddedFaxService.Line2NumberIsSupported;
                if (_Line2NumberEnabled) _Line2NumberValue = ScanServiceServices.EmbeddedFaxService.Line2Number;
                _Line1NameEnabled = ScanServiceServices.EmbeddedFaxService.Line1NameIsSupported;
                if (_Line1NameEnabled) _Line1NameValue = ScanServiceServices.EmbeddedFaxService.Line1Name;
                _Line2NameEnabled = ScanServiceServices.EmbeddedFaxService.Line2NameIsSupported;
                if (_Line2NameEnabled) _Line2NameValue = ScanServiceServices.EmbeddedFaxService.Line2Name;
                _Line1OptionsEnabled = ScanServiceServices.EmbeddedFaxService.Line1OptionsIsSupported;
                if (_Line1OptionsEnabled) _Line1OptionsValue = ScanServiceServices.EmbeddedFaxService.Line1Options;
                _Line2OptionsEnabled = ScanServiceServices.EmbeddedFaxService.Line2OptionsIsSupported;
                if (_Line2OptionsEnabled) _Line2OptionsValue = ScanServiceServices.EmbeddedFaxService.Line2Options;
                _FaxPasscodeLengthEnabled = ScanServiceServices.EmbeddedFaxService.FaxPasscodeLengthIsSupported;
                if (_FaxPasscodeLengthEnabled) _FaxPasscodeLengthValue = ScanServiceServices.EmbeddedFaxService.FaxPasscodeLength;
                _FaxActivityReportEnabled = ScanServiceServices.EmbeddedFaxService.FaxActivityReportIsSupported;
                // Several device values are enum-typed and are stored here as their int codes.
                // Writing back to the device must convert them the other way.
                if (_FaxActivityReportEnabled) _FaxActivityReportValue = (int)ScanServiceServices.EmbeddedFaxService.FaxActivityReport;
                _BroadcastMultipollReportEnabled = ScanServiceServices.EmbeddedFaxService.BroadcastMultipollReportIsSupported;
                if (_BroadcastMultipollReportEnabled ) _BroadcastMultipollReportValue = (int)ScanServiceServices.EmbeddedFaxService.BroadcastMultipollReport;
                _ConfirmationReportOptionEnabled = ScanServiceServices.EmbeddedFaxService.ConfirmationReportOptionIsSupported;
                if (_ConfirmationReportOptionEnabled) _ConfirmationReportOptionValue = (int)ScanServiceServices.EmbeddedFaxService.ConfirmationReportOption;
                _ConfirmationPrintImageOptionEnabled = ScanServiceServices.EmbeddedFaxService.ConfirmationPrintImageOptionIsSupported;
                if (_ConfirmationPrintImageOptionEnabled ) _ConfirmationPrintImageOptionValue = (int)ScanServiceServices.EmbeddedFaxService.ConfirmationPrintImageOption;
                _AutomaticRedialAttemptsEnabled = ScanServiceServices.EmbeddedFaxService.AutomaticRedialAttemptsIsSupported;
                if (_AutomaticRedialAttemptsEnabled ) _AutomaticRedialAttemptsValue = ScanServiceServices.EmbeddedFaxService.AutomaticRedialAttempts;
                _EmbeddedFaxForwardingRuleEnabled = ScanServiceServices.EmbeddedFaxService.ForwardingRulesIsSupported;
                if (_EmbeddedFaxForwardingRuleEnabled) _EmbeddedFaxForwardingRuleValue = (int)ScanServiceServices.EmbeddedFaxService.ForwardingRulesValue;
                _BatchSendEnableEnabled = ScanServiceServices.EmbeddedFaxService.BatchSendEnableIsSupported;
                // This line and some others below assign through the property rather than the
                // field. Any logic inside that property setter runs during the load.
                if (_BatchSendEnableEnabled ) BatchSendEnableValue = ScanServiceServices.EmbeddedFaxService.BatchSendEnable;
                _SendHeaderTextEnableEnabled = ScanServiceServices.EmbeddedFaxService.SendHeaderTextEnableIsSupported;
                if (_SendHeaderTextEnableEnabled) SendHeaderTextEnableValue = ScanServiceServices.EmbeddedFaxService.SendHeaderTextEnable;
                _SendHeaderTextEnabled = ScanServiceServices.EmbeddedFaxService.SendHeaderTextIsSupported;
                if (_SendHeaderTextEnabled) SendHeaderTextValue = ScanServiceServices.EmbeddedFaxService.SendHeaderText;

                _IncomingFax_AutoAnswerDelayEnabled = ScanServiceServices.EmbeddedFaxService.AutoAnswerDelayIsSupported;
                if (_IncomingFax_AutoAnswerDelayEnabled) _IncomingFax_AutoAnswerDelayValue = ScanServiceServices.EmbeddedFaxService.AutoAnswerDelay;
                _IncomingFax_PaperSettingsEnabled = ScanServiceServices.EmbeddedFaxService.PaperSettingsIsSupported;
                if (_IncomingFax_PaperSettingsEnabled ) _IncomingFax_PaperSettingsValue = ScanServiceServices.EmbeddedFaxService.PaperSettings;
                _IncomingFax_PaperSizeEnabled = ScanServiceServices.EmbeddedFaxService.PaperSizeIsSupported;
                if (_IncomingFax_PaperSizeEnabled ) _IncomingFax_PaperSizeValue = ScanServiceServices.EmbeddedFaxService.PaperSize;

                // The small, long and large paper sizes are separate settings, each with its own
                // support flag and int code.
                _SmallEnabled = ScanServiceServices.EmbeddedFaxService.SmallPaperSizeIsSupported;
                if (_SmallEnabled ) _SmallValue = (int)ScanServiceServices.EmbeddedFaxService.SmallPaperSize;
                LongEnabled = ScanServiceServices.EmbeddedFaxService.LongPaperSizeIsSupported;
                if (_LongEnabled ) _LongValue = (int)ScanServiceServices.EmbeddedFaxService.LongPaperSize;
                _LargeEnabled = ScanServiceServices.EmbeddedFaxService.LargePaperSizeIsSupported;
                if (_LargeEnabled ) _LargeValue = (int)ScanServiceServices.EmbeddedFaxService.LargePaperSize;

                // These paper, receive and permission settings are all set through their
                // properties, flag and value alike.
                IncomingFax_PaperColorEnabled = ScanServiceServices.EmbeddedFaxService.PaperColorIsSupported;
                if (IncomingFax_PaperColorEnabled)
                {
                    IncomingFax_PaperColorValue = ScanServiceServices.EmbeddedFaxService.PaperColor;
                }
                IncomingFax_PaperTypeEnabled = ScanServiceServices.EmbeddedFaxService.PaperTypeIsSupported;
                if (IncomingFax_PaperTypeEnabled)
                {
                    IncomingFax_PaperTypeValue = ScanServiceServices.EmbeddedFaxService.PaperType;
                }
                IncomingFax_FitToPaperEnabled = ScanServiceServices.EmbeddedFaxService.FitToPaperIsSupported;
                if (IncomingFax_FitToPaperEnabled)
                {
                    IncomingFax_FitToPaperValue = ScanServiceServices.EmbeddedFaxService.FitToPaper;
                }
                SecureReceiveEnabled = ScanServiceServices.EmbeddedFaxService.SecureReceiveIsSupported;
                if (SecureReceiveEnabled)
                {
                    SecureReceiveValue = ScanServiceServices.EmbeddedFaxService.SecureReceive;
                }
                PermissionPolicyEnabled = ScanServiceServices.EmbeddedFaxService.PermissionPolicyIsSupported;
                if (PermissionPolicyEnabled)
                {
                    PermissionPolicyValue = ScanServiceServices.EmbeddedFaxService.PermissionPolicy;
                }
                _stapleEnabled = ScanServiceServices.EmbeddedFaxService.StapleIsSupported;
                if (_stapleEnabled ) _stapleValue = (int)ScanServiceServices.EmbeddedFaxService.Staple;
                _holePunchEnabled = ScanServiceServices.EmbeddedFaxService.HolePunchIsSupported;
                if (_holePunchEnabled ) _holePunchValue = (int)ScanServiceServices.EmbeddedFaxService.HolePunch;
                _2sidedEnabled = ScanServiceServices.EmbeddedFaxService.TwoSidedIsSupported;
                if (_2sidedEnabled ) _2SidedValue = (int)ScanServiceServices.EmbeddedFaxService.TwoSided;
                _OutgoingRingVolumeEnabled = ScanServiceServices.EmbeddedFaxService.OutgoingRingVolumeIsSupported;
                // The guard reads the property right after the field was assigned, so it sees the
                // value just loaded.
                if (OutgoingRingVolumeEnabled) OutgoingRingVolumeValue = (int)ScanServiceServices.EmbeddedFaxService.OutgoingRingVolume;
                _IncomingRingVolumeEnabled = ScanServiceServices.EmbeddedFaxService.IncomingRingVolumeIsSupported;
                if (_IncomingRingVolumeEnabled) IncomingRingVolumeValue = (int)ScanServiceServices.EmbeddedFaxService.IncomingRingVolume;

            }
        }

        #region EmbeddedFax Rules

        private EmbeddedFaxRule _Rule1;
        private EmbeddedFaxRule _Rule2;
        private EmbeddedFaxRule _Rule3;
        private EmbeddedFaxRule _Rule4;
        private EmbeddedFaxRule _Rule5;


        public EmbeddedFaxRule Rule1
        {
            get
            {
                // Rules 1 to 5 are created lazily in the same way as the forwarding rules: by
                // policy, by a stored or newly generated Guid, or by PrinterID and slot number.
                if (_Rule1 == null)
                {
                    if (!IsPrinter) // Policy
                    {
                        // A generated Guid is kept in _Rule1ID so the rule keeps the same
                        // identifier on later accesses.
                        if (_Rule1ID == Guid.Empty) _Rule1ID = Guid.NewGuid();
                        if (PolicyID > 0)
                            _Rule1 = new EmbeddedFaxRule(mCommunicationSystem, PolicyID,1);
                        else
                            _Rule1 = new EmbeddedFaxRule(_Rule1ID,mCommunicationSystem);

                        // Calling the property here returns the field just assigned, without
                        // recursion. EntityID is set only when this set has a non-empty
                        // identifier.
                        if (_EmbeddedFaxID != Guid.Empty) Rule1.EntityID = _EmbeddedFaxID;

                    }
                    else
                    {
                        // On a printer the rule is keyed by PrinterID and slot 1, and EntityID is
                        // left unset.
                        _Rule1 = new EmbeddedFaxRule(PrinterID, 1, mCommunicationSystem);
                    }
                }
                return _Rule1;
            }
            set { _Rule1 = value; }
        }

        public EmbeddedFaxRule Rule2
        {
            get
            {
                if (_Rule2 == null)
                {
                    if (!IsPrinter) // Policy
                    {
                        if (_Rule2ID == Guid.Empty) _Rule2ID = Guid.NewGuid();
                        if (PolicyID > 0)
                            _Rule2 = new EmbeddedFaxRule(mCommunicationSystem, PolicyID, 2);
                        else
                            _Rule2 = new EmbeddedFaxRule(_Rule2ID, mCommunicationSystem);

                        if (_EmbeddedFaxID != Guid.Empty) Rule2.EntityID = _EmbeddedFaxID;

                    }
                    else
                    {
                        _Rule2 = new EmbeddedFaxRule(PrinterID, 2, mCommunicationSystem);
                    }


                }
                return _Rule2;
            }
            set { _Rule2 = value; }
        }

        public EmbeddedFaxRule Rule3
        {
            get
            {
                if (_Rule3 == null)
                {
                    if (!IsPrinter) // Policy
                    {
                        if (_Rule3ID == Guid.Empty) _Rule3ID = Guid.NewGuid();
                        if (PolicyID > 0)
                            _Rule3 = new EmbeddedFaxRule(mCommunicationSystem, PolicyID, 3);
                        else
                            _Rule3 = new EmbeddedFaxRule(_Rule3ID, mCommunicationSystem);

                        if (_EmbeddedFaxID != Guid.Empty) Rule3.EntityID = _EmbeddedFaxID;

                    }
                    else
                    {
                        _Rule3 = new EmbeddedFaxRule(PrinterID, 3, mCommunicationSystem);
                    }
                }
                return _Rule3;
            }
            set { _Rule3 = value; }
        }

        public EmbeddedFaxRule Rule4
        {
            get
            {
                if (_Rule4 == null)
                {
                    if (!IsPrinter) // Policy
                    {
                        if (_Rule4ID == Guid.Empty) _Rule4ID = Guid.NewGuid();
                        if (PolicyID > 0)
                            _Rule4 = new EmbeddedFaxRule(mCommunicationSystem, PolicyID, 4);
                        else
                            _Rule4 = new EmbeddedFaxRule(_Rule4ID, mCommunicationSystem);
                        if (_EmbeddedFaxID != Guid.Empty) Rule4.EntityID = _EmbeddedFaxID;

                    }
                    else
                    {
                        _Rule4 = new EmbeddedFaxRule(PrinterID, 4, mCommunicationSystem);
                    }
                }
                return _Rule4;
            }
            set { _Rule4 = value; }
        }

        public EmbeddedFaxRule Rule5
        {
            get
            {
                if (_Rule5 == null)
                {
                    if (!IsPrinter) // Policy
                    {
                        if (_Rule5ID == Guid.Empty) _Rule5ID = Guid.NewGuid();
                        if (PolicyID > 0)
                            _Rule5 = new EmbeddedFaxRule(mCommunicationSystem, PolicyID, 5);
                        else
                            _Rule5 = new EmbeddedFaxRule(_Rule5ID, mCommunicationSystem);

                        if (_EmbeddedFaxID != Guid.Empty) Rule5.EntityID = _EmbeddedFaxID;

                    }
                    else
                    {
                        _Rule5 = new EmbeddedFaxRule(PrinterID, 5, mCommunicationSystem);
                    }
                }
                return _Rule5;
            }
            set { _Rule5 = value; }
        }

        #endregion
    }
}
