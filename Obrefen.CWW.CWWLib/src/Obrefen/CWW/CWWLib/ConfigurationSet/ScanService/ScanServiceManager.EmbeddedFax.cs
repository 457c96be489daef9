using System;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
	public partial class ScanServiceManager
	{
        #region EmbeddedFax
        /// <summary>
        /// Stages every enabled fax setting on the device's fax service, then either applies or
        /// only checks compliance. The numeric codes in the results are then turned into readable
        /// labels.
        /// </summary>
        public static Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults EmbeddedFaxUpdateDevice(Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.EmbeddedFax embeddedFax, ref ScanServiceServices scanServiceServices, bool bConfigSet, bool bCompCheck)
        {
            Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults configSetResults = new Discovery.ConfigSet.ConfigSetResults();

            // Set as soon as any setting is enabled in the stored configuration, whether or not
            // the write below actually happened. It alone decides whether Apply or CheckCompliance
            // runs.
            bool bConfigChnaged = false;
           if ( embeddedFax.EmbeddedFaxForwardingRuleEnabled)
            {
                // Each forwarding rule is applied or checked on its own through
                // EmbeddedFaxRuleUpdateDevice before any top-level fax setting is staged. Their
                // results are merged first, so the label translation below also walks them.
                configSetResults.Add( EmbeddedFaxRuleUpdateDevice(embeddedFax.FaxForwardingRule1,ref  scanServiceServices,bConfigSet,bCompCheck));
                configSetResults.Add(EmbeddedFaxRuleUpdateDevice(embeddedFax.FaxForwardingRule2, ref scanServiceServices, bConfigSet, bCompCheck));
                configSetResults.Add(EmbeddedFaxRuleUpdateDevice(embeddedFax.FaxForwardingRule3, ref scanServiceServices, bConfigSet, bCompCheck));
                configSetResults.Add(EmbeddedFaxRuleUpdateDevice(embeddedFax.FaxForwardingRule4, ref scanServiceServices, bConfigSet, bCompCheck));
                configSetResults.Add(EmbeddedFaxRuleUpdateDevice(embeddedFax.FaxForwardingRule5, ref scanServiceServices, bConfigSet, bCompCheck));
            }
            if (embeddedFax.Line1RuleEnabled)
            {
                // Written when the device marks the setting writable, or unconditionally when
                // bConfigSet forces it. The Line and Country settings skip the IsSupported test
                // that later settings use.
                if (!scanServiceServices.EmbeddedFaxService.Line1RuleIsReadOnly | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.Line1Rule = embeddedFax.Line1RuleValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.Line2RuleEnabled)
            {
                if (!scanServiceServices.EmbeddedFaxService.Line2RuleIsReadOnly | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.Line2Rule = embeddedFax.Line2RuleValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.CountryCodeEnabled)
            {
                if (!scanServiceServices.EmbeddedFaxService.CountryCodeIsReadOnly | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.CountryCode = embeddedFax.CountryCodeValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.CountryCodeEnabled)
            {
                if (!scanServiceServices.EmbeddedFaxService.CountryCodeIsReadOnly | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.CountryCode = embeddedFax.CountryCodeValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.Line1OptionsEnabled)
            {
                if (!scanServiceServices.EmbeddedFaxService.Line1OptionsIsReadOnly | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.Line1Options = embeddedFax.Line1OptionsValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.Line2OptionsEnabled)
            {
                if (!scanServiceServices.EmbeddedFaxService.Line2OptionsIsReadOnly | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.Line2Options = embeddedFax.Line2OptionsValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.Line1NumberEnabled)
            {
                if (!scanServiceServices.EmbeddedFaxService.Line1NumberIsReadOnly | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.Line1Number = embeddedFax.Line1NumberValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.Line2NumberEnabled)
            {
                if (!scanServiceServices.EmbeddedFaxService.Line2NumberIsReadOnly | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.Line2Number = embeddedFax.Line2NumberValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.Line1NameEnabled)
            {
                if (!scanServiceServices.EmbeddedFaxService.Line1NameIsReadOnly | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.Line1Name = embeddedFax.Line1NameValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.Line2NameEnabled)
            {
                if (!scanServiceServices.EmbeddedFaxService.Line2NameIsReadOnly | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.Line2Name = embeddedFax.Line2NameValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.FaxPasscodeLengthEnabled)
            {
                // From here on a write also needs the device to report the setting as supported,
                // unless bConfigSet overrides both the support and read-only tests.
                if ((scanServiceServices.EmbeddedFaxService.FaxPasscodeLengthIsSupported && !scanServiceServices.EmbeddedFaxService.FaxPasscodeLengthIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.FaxPasscodeLength = embeddedFax.FaxPasscodeLengthValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.FaxActivityReportEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.FaxActivityReportIsSupported && !scanServiceServices.EmbeddedFaxService.FaxActivityReportIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.FaxActivityReport = (FaxActivityReportEnum)embeddedFax.FaxActivityReportValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.BroadcastMultipollReportEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.BroadcastMultipollReportIsSupported && !scanServiceServices.EmbeddedFaxService.BroadcastMultipollReportIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.BroadcastMultipollReport = (ReportOptionEnum)embeddedFax.BroadcastMultipollReportValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.ConfirmationReportOptionEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.ConfirmationReportOptionIsSupported && !scanServiceServices.EmbeddedFaxService.ConfirmationReportOptionIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.ConfirmationReportOption = (ReportOptionEnum)embeddedFax.ConfirmationReportOptionValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.ConfirmationPrintImageOptionEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.ConfirmationPrintImageOptionIsSupported && !scanServiceServices.EmbeddedFaxService.ConfirmationPrintImageOptionIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.ConfirmationPrintImageOption = (PrintImageOptionEnum)embeddedFax.ConfirmationPrintImageOptionValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.AutomaticRedialAttemptsEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.AutomaticRedialAttemptsIsSupported && !scanServiceServices.EmbeddedFaxService.AutomaticRedialAttemptsIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.AutomaticRedialAttempts = embeddedFax.AutomaticRedialAttemptsValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.SendHeaderTextEnableEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.SendHeaderTextEnableIsSupported && !scanServiceServices.EmbeddedFaxService.SendHeaderTextEnableIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.SendHeaderTextEnable = embeddedFax.SendHeaderTextEnableValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.EmbeddedFaxForwardingRuleEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.ForwardingRulesIsSupported && !scanServiceServices.EmbeddedFaxService.ForwardingRulesIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.ForwardingRulesValue = (ForwardingRules)embeddedFax.EmbeddedFaxForwardingRuleValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.BatchSendEnableEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.BatchSendEnableIsSupported && !scanServiceServices.EmbeddedFaxService.BatchSendEnableIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.BatchSendEnable = embeddedFax.BatchSendEnableValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.SendHeaderTextEnabled)
            {
                // Because | binds tighter than &&, this reads as "text is non-empty AND (supported
                // and writable, OR bConfigSet)". A null or empty header text is therefore never
                // written, even when bConfigSet forces the other settings.
                if (!String.IsNullOrEmpty(embeddedFax.SendHeaderTextValue) && (scanServiceServices.EmbeddedFaxService.SendHeaderTextIsSupported && !scanServiceServices.EmbeddedFaxService.SendHeaderTextIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.SendHeaderText = embeddedFax.SendHeaderTextValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.IncomingFax_AutoAnswerDelayEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.AutoAnswerDelayIsSupported && !scanServiceServices.EmbeddedFaxService.AutoAnswerDelayIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.AutoAnswerDelay = embeddedFax.IncomingFax_AutoAnswerDelayValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.SmallEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.SmallPaperSizeIsSupported && !scanServiceServices.EmbeddedFaxService.SmallPaperSizeIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.SmallPaperSize = (SmallPaperSize)embeddedFax.SmallValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.LongEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.LongPaperSizeIsSupported && !scanServiceServices.EmbeddedFaxService.LongPaperSizeIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.LongPaperSize = (LongPaperSize)embeddedFax.LongValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.LargeEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.LargePaperSizeIsSupported && !scanServiceServices.EmbeddedFaxService.LargePaperSizeIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.LargePaperSize = (LargePaperSize)embeddedFax.LargeValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.IncomingFax_PaperSettingsEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.PaperSettingsIsSupported && !scanServiceServices.EmbeddedFaxService.PaperSettingsIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.PaperSettings = embeddedFax.IncomingFax_PaperSettingsValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.IncomingFax_PaperSizeEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.PaperSizeIsSupported && !scanServiceServices.EmbeddedFaxService.PaperSizeIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.PaperSize = embeddedFax.IncomingFax_PaperSizeValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.IncomingFax_PaperColorEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.PaperColorIsSupported && !scanServiceServices.EmbeddedFaxService.PaperColorIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.PaperColor = embeddedFax.IncomingFax_PaperColorValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.IncomingFax_PaperTypeEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.PaperTypeIsSupported && !scanServiceServices.EmbeddedFaxService.PaperTypeIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.PaperType = embeddedFax.IncomingFax_PaperTypeValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.IncomingFax_FitToPaperEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.FitToPaperIsSupported && !scanServiceServices.EmbeddedFaxService.FitToPaperIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.FitToPaper = embeddedFax.IncomingFax_FitToPaperValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.SecureReceiveEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.SecureReceiveIsSupported && !scanServiceServices.EmbeddedFaxService.SecureReceiveIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.SecureReceive = embeddedFax.SecureReceiveValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.SecureReceiveEnabled)
            {
                // This write ignores the supported and read-only flags and bConfigSet. It happens
                // only when the stored value equals (SecureReceiveSettings)1 and a codeword is
                // present. The stored codeword is decrypted before it is handed to the service.
                if (embeddedFax.SecureReceiveValue == (Obrefen.CWW.Discovery.ConfigSet.SecureReceiveSettings)1 && !String.IsNullOrEmpty(embeddedFax.SecureReceiveCodeword))
                    scanServiceServices.EmbeddedFaxService.SecureReceivePassword = Obrefen.CWW.CWWLib.Common.Decrypt(embeddedFax.SecureReceiveCodeword);
                bConfigChnaged = true;
            }
            if (embeddedFax.PermissionPolicyEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.PermissionPolicyIsSupported && !scanServiceServices.EmbeddedFaxService.PermissionPolicyIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.PermissionPolicy = embeddedFax.PermissionPolicyValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.StapleEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.StapleIsSupported && !scanServiceServices.EmbeddedFaxService.StapleIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.Staple = (EnabledDisabledEnum)embeddedFax.StapleValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.HolePunchEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.HolePunchIsSupported && !scanServiceServices.EmbeddedFaxService.HolePunchIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.HolePunch = (EnabledDisabledEnum)embeddedFax.HolePunchValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.TwoSidedEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.TwoSidedIsSupported && !scanServiceServices.EmbeddedFaxService.TwoSidedIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.TwoSided = (EnabledDisabledEnum)embeddedFax.TwoSidedValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.OutgoingRingVolumeEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.OutgoingRingVolumeIsSupported && !scanServiceServices.EmbeddedFaxService.OutgoingRingVolumeIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.OutgoingRingVolume = (RingVolume)embeddedFax.OutgoingRingVolumeValue;
                bConfigChnaged = true;
            }
            if (embeddedFax.IncomingRingVolumeEnabled)
            {
                if ((scanServiceServices.EmbeddedFaxService.IncomingRingVolumeIsSupported && !scanServiceServices.EmbeddedFaxService.IncomingRingVolumeIsReadOnly) | bConfigSet)
                    scanServiceServices.EmbeddedFaxService.IncomingRingVolume = (RingVolume)embeddedFax.IncomingRingVolumeValue;
                bConfigChnaged = true;
            }
            if (bConfigChnaged)
            {
                // Apply or CheckCompliance runs only when at least one setting was enabled. With
                // nothing enabled, only the forwarding-rule results, if any, are returned.
                if (bCompCheck)
                    configSetResults.Add(scanServiceServices.EmbeddedFaxService.CheckCompliance());
                else
                    configSetResults.Add(scanServiceServices.EmbeddedFaxService.Apply());
            }

            // Numeric codes are turned into labels only when the service is supported. Otherwise
            // the results keep the raw strings the device returned.
            if (bConfigChnaged && scanServiceServices.EmbeddedFaxService.IsSupported)
            {
                // Both values are reused across results and reassigned before each use, so nothing
                // carries over from one result to the next.
                int newValue = 0; int OldValue = 0;
                foreach (ConfigSetResult res in configSetResults)
                {
                    switch (res.DeviceProperty)
                    {
                        case DeviceProperty.DefaultCountryCode:
                            // Both values must be boxed strings of decimal digits. A non-string
                            // throws InvalidCastException, a null string throws
                            // ArgumentNullException and non-numeric text throws FormatException,
                            // so one bad result aborts the whole method after the device has
                            // already been applied or checked.
                            newValue = int.Parse((String)res.NewValue);
                            OldValue = int.Parse((String)res.OldValue);
                            // The Countries table is read in full for each country-code result and
                            // matched in memory. The loop does not stop at the first match.
                            Obrefen.DeviceManagement.Data.SQL.XDMObjectsDataContext Countryobj = new Obrefen.DeviceManagement.Data.SQL.XDMObjectsDataContext();
                            foreach (Obrefen.DeviceManagement.Data.SQL.Country country in Countryobj.Countries)
                            {
                                // If no country matches, NewValue or OldValue keeps its original
                                // numeric string. A match replaces it with the country's
                                // LocalizationEnum.
                                if (newValue == country.Code)
                                    res.NewValue = country.LocalizationEnum;
                                if (OldValue == country.Code)
                                    res.OldValue = country.LocalizationEnum;
                            }
                            break;
                        // Both line-type properties share one code-to-label mapping, applied to
                        // the new and to the old value alike.
                        case DeviceProperty.BCSim2LineType:
                        case DeviceProperty.Line2Type:
                            newValue = int.Parse((String)res.NewValue);
                            OldValue = int.Parse((String)res.OldValue);
                            switch (newValue)
                            {
                                // 1, 2 and 3 map to the send/receive, send-only and receive-only
                                // labels. Every other number, including 0 and negatives, becomes
                                // SDE_UNKNOWN.
                                case 1:
                                    res.NewValue = "SDE_SEND_RECEIVE1";
                                    break;
                                case 2:
                                    res.NewValue = "SDE_SEND_ONLY";
                                    break;
                                case 3:
                                    res.NewValue = "SDE_RECEIVE_ONLY";
                                    break;
                                default:
                                    res.NewValue = "SDE_UNKNOWN";
                                    break;
                            }
                            switch (OldValue)
                            {
                                case 1:
                                    res.OldValue = "SDE_SEND_RECEIVE1";
                                    break;
                                case 2:
                                    res.OldValue = "SDE_SEND_ONLY";
                                    break;
                                case 3:
                                    res.OldValue = "SDE_RECEIVE_ONLY";
                                    break;
                                default:
                                    res.OldValue = "SDE_UNKNOWN";
                                    break;
                            }
                            break;
                       
                    }
                }
            }
            // The result holds the forwarding-rule results followed by the fax service result,
            // with country and line-type codes already replaced by labels.
            return configSetResults;
        }

        #endregion EmbeddedFax
        #region EmbeddedFaxRule
        /// <summary>
        /// Stages one forwarding rule's settings on the matching rule service, then applies or
        /// checks it. The ref parameter is never reassigned here, so callers see only changes made
        /// through the services it holds.
        /// </summary>
        public static Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults EmbeddedFaxRuleUpdateDevice(Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FaxForwardingRule faxforwardingfule,ref  Obrefen.CWW.Discovery.ConfigSet.ScanServiceServices scanServiceServices, bool bConfigSet, bool bCompCheck)
        {
            Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults configSetResults = new Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults();
            // bConfigSet forces the rule to be written and applied even when the device reports
            // the fax service as unsupported. Without either condition, an empty result set is
            // returned.
            if (scanServiceServices.EmbeddedFaxService.IsSupported | bConfigSet)
            {
                Obrefen.CWW.Discovery.ConfigSet.EmbeddedFaxRuleService faxServices = null;
                switch (faxforwardingfule.RuleNumber)
                {
                    case 1:
                        faxServices = scanServiceServices.EmbeddedFaxService.EmbeddedFaxRule1;
                        break;
                    case 2:
                        faxServices = scanServiceServices.EmbeddedFaxService.EmbeddedFaxRule2;
                        break;
                    case 3:
                        faxServices = scanServiceServices.EmbeddedFaxService.EmbeddedFaxRule3;
                        break;
                    case 4:
                        faxServices = scanServiceServices.EmbeddedFaxService.EmbeddedFaxRule4;
                        break;
                    case 5:
                        faxServices = scanServiceServices.EmbeddedFaxService.EmbeddedFaxRule5;
                        break;
                    // A RuleNumber outside 1..5 falls back to rule 1, so a malformed rule
                    // overwrites rule 1 rather than being skipped.
                    default:
                        faxServices = scanServiceServices.EmbeddedFaxService.EmbeddedFaxRule1;
                        break;
                }

                // Because | binds tighter than &&, each rule line reads as "enabled AND (writable
                // OR bConfigSet)". A setting whose Enabled flag is false is never written, even
                // when bConfigSet is true.
                if (faxforwardingfule.RuleNameEnabled && !faxServices.NameIsReadOnly | bConfigSet) faxServices.Name = faxforwardingfule.RuleNameValue;       
                if (faxforwardingfule.FileFormatTypeEnabled && !faxServices.FileFormatTypeIsReadOnly | bConfigSet) faxServices.FileFormatType = (Obrefen.CWW.Discovery.ConfigSet.FaxForwardingFileFormatType)faxforwardingfule.FileFormatTypeValue;
                if (faxforwardingfule.PrintLocalCopyEnabled && !faxServices.PrintLocalCopyIsReadOnly | bConfigSet) faxServices.PrintLocalCopy = (Obrefen.CWW.Discovery.ConfigSet.FaxForwardingPrintLocalCopy)faxforwardingfule.PrintLocalCopyValue;
                if (faxforwardingfule.ForwardtoEMailEnabled && !faxServices.ForwardToEmailEnabledIsReadOnly | bConfigSet) faxServices.ForwardToEmailEnabled = faxforwardingfule.ForwardtoEMailValue;
                if (faxforwardingfule.Address1Enabled && !faxServices.EmailAddress1IsReadOnly | bConfigSet) faxServices.EmailAddress1 = faxforwardingfule.Address1Value;
                if (faxforwardingfule.Address2Enabled && !faxServices.EmailAddress2IsReadOnly | bConfigSet) faxServices.EmailAddress2 = faxforwardingfule.Address2Value;
                if (faxforwardingfule.Address3Enabled && !faxServices.EmailAddress3IsReadOnly | bConfigSet) faxServices.EmailAddress3 = faxforwardingfule.Address3Value;
                if (faxforwardingfule.Address4Enabled && !faxServices.EmailAddress4IsReadOnly | bConfigSet) faxServices.EmailAddress4 = faxforwardingfule.Address4Value;
                if (faxforwardingfule.Address5Enabled && !faxServices.EmailAddress5IsReadOnly | bConfigSet) faxServices.EmailAddress5 = faxforwardingfule.Address5Value;
                if (faxforwardingfule.FromAddressEnabled && !faxServices.EmailFromAddressIsReadOnly | bConfigSet) faxServices.EmailFromAddress = faxforwardingfule.FromAddressValue;
                if (faxforwardingfule.FromNameEnabled && !faxServices.EmailFromNameIsReadOnly | bConfigSet) faxServices.EmailFromName = faxforwardingfule.FromNameValue;
                if (faxforwardingfule.SubjectEnabled && !faxServices.EmailSubjectIsReadOnly | bConfigSet) faxServices.EmailSubject = faxforwardingfule.SubjectValue;
                if (faxforwardingfule.AttachmentNameEnabled && !faxServices.EmailAttachmentNameIsReadOnly | bConfigSet) faxServices.EmailAttachmentName = faxforwardingfule.AttachmentNameValue;
                if (faxforwardingfule.MessageEnabled && !faxServices.EmailBodyIsReadOnly | bConfigSet) faxServices.EmailBody = faxforwardingfule.MessageValue;
                if (faxforwardingfule.Signature1Enabled && !faxServices.EmailSignature1IsReadOnly | bConfigSet) faxServices.EmailSignature1 = faxforwardingfule.Signature1Value;
                if (faxforwardingfule.Signature2Enabled && !faxServices.EmailSignature2IsReadOnly | bConfigSet) faxServices.EmailSignature2 = faxforwardingfule.Signature2Value;
                if (faxforwardingfule.Signature3Enabled && !faxServices.EmailSignature3IsReadOnly | bConfigSet) faxServices.EmailSignature3 = faxforwardingfule.Signature3Value;
                if (faxforwardingfule.ForwardtoSMBProtocolEnabled && !faxServices.ForwardToFileDestinationEnabledIsReadOnly | bConfigSet) faxServices.ForwardToFileDestinationEnabled = faxforwardingfule.ForwardtoSMBProtocolValue;
                if (faxforwardingfule.IPv4AddressorHostNameEnabled && !faxServices.IPV4AddressandPortIsReadOnly | bConfigSet)
                {
                    // A value of 1 writes the shared AddressandPortValue as an IPv4 address and
                    // port, and 2 writes it as a host name and port. Any other value writes
                    // nothing, although the outer check passed.
                    if (faxforwardingfule.IPv4AddressorHostNameValue == 1)
                    {
                        faxServices.IPV4AddressandPort = faxforwardingfule.AddressandPortValue;
                    }
                    else if (faxforwardingfule.IPv4AddressorHostNameValue == 2)
                    {
                        faxServices.HostNameandPort = faxforwardingfule.AddressandPortValue;
                    }
                }                
                if (faxforwardingfule.ShareEnabled && !faxServices.ShareIsReadOnly | bConfigSet) faxServices.Share = faxforwardingfule.ShareValue;
                if (faxforwardingfule.DocumentPathEnabled && !faxServices.DocumentPathIsReadOnly | bConfigSet) faxServices.DocumentPath = faxforwardingfule.DocumentPathValue;
                if (faxforwardingfule.LoginNameEnabled && !faxServices.LoginNameIsReadOnly | bConfigSet) faxServices.LoginName = faxforwardingfule.LoginNameValue;
                if (faxforwardingfule.CodewordEnabled && !faxServices.PasswordIsReadOnly | bConfigSet)
                {
                    // The password is replaced only when all three hold: the stored codeword is
                    // not blank or whitespace, SaveasNewCodeword is enabled, and its value is
                    // true. Otherwise the device keeps its current password even though the
                    // Codeword setting is enabled.
                    if (!(string.IsNullOrWhiteSpace(faxforwardingfule.CodewordValue)) && faxforwardingfule.SaveasNewCodewordEnabled && faxforwardingfule.SaveasNewCodewordValue)
                    {
                        // The codeword is stored encrypted, so it goes through Crypt.decryptString
                        // here. The secure-receive path uses Common.Decrypt instead.
                        faxServices.Password = Obrefen.CWW.CWWLib.Crypt.decryptString(faxforwardingfule.CodewordValue);
                    }
                }
                if (faxforwardingfule.FileNameEnabled && !faxServices.FileNameIsReadOnly | bConfigSet) faxServices.FileName = faxforwardingfule.FileNameValue;
                if (faxforwardingfule.EMailNotificationEnabled && !faxServices.EmailNotificationEnabledIsReadOnly | bConfigSet) 
                {
                    // The notification address is written under the same enabled and read-only
                    // check as the on/off flag. Its own read-only state is not consulted.
                    faxServices.EmailNotificationEnabled = faxforwardingfule.EMailNotificationValue;
                faxServices.NotificationAddress = faxforwardingfule.NotificationAddressValue;
                }

                // Compliance check and apply are mutually exclusive. With bCompCheck set, the
                // values staged above are only compared against the device and not pushed.
                if (bCompCheck)
                    configSetResults.Add(faxServices.CheckCompliance());
                else
                    configSetResults.Add(faxServices.Apply());
                // Only the results of this rule's own Apply or CheckCompliance are in this
                // collection, so masking here covers exactly one rule.
                foreach (ConfigSetResult res in configSetResults)
                {
                    // Only the Email1 property of each of the five rules is matched here. Its
                    // NewValue is replaced with a fixed mask before the results leave this method,
                    // and OldValue is left as the service returned it.
                    if (res.DeviceProperty == DeviceProperty.EmbeddedFaxFwdRule1RuleEmail1 || res.DeviceProperty == DeviceProperty.EmbeddedFaxFwdRule2RuleEmail1
                        || res.DeviceProperty == DeviceProperty.EmbeddedFaxFwdRule3RuleEmail1 || res.DeviceProperty == DeviceProperty.EmbeddedFaxFwdRule4RuleEmail1
                        || res.DeviceProperty == DeviceProperty.EmbeddedFaxFwdRule5RuleEmail1)
                    {
                        res.NewValue = "*******************";
                    }
                }
            }
            // Empty when the service is unsupported and bConfigSet is false. Otherwise it holds
            // the single Apply or CheckCompliance result of the chosen rule.
            return configSetResults;
        }
        #endregion EmbeddedFaxRule

    }
}
