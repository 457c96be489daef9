// EmbeddedFaxService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class EmbeddedFaxService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public int AutoAnswerDelay { get; set; }

        public bool AutoAnswerDelayIsReadOnly { get; set; }

        public bool AutoAnswerDelayIsSupported { get; set; }

        public int AutomaticRedialAttempts { get; set; }

        public bool AutomaticRedialAttemptsIsReadOnly { get; set; }

        public bool AutomaticRedialAttemptsIsSupported { get; set; }

        public bool BatchSendEnable { get; set; }

        public bool BatchSendEnableIsReadOnly { get; set; }

        public bool BatchSendEnableIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ReportOptionEnum BroadcastMultipollReport { get; set; }

        public bool BroadcastMultipollReportIsReadOnly { get; set; }

        public bool BroadcastMultipollReportIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.PrintImageOptionEnum ConfirmationPrintImageOption { get; set; }

        public bool ConfirmationPrintImageOptionIsReadOnly { get; set; }

        public bool ConfirmationPrintImageOptionIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ReportOptionEnum ConfirmationReportOption { get; set; }

        public bool ConfirmationReportOptionIsReadOnly { get; set; }

        public bool ConfirmationReportOptionIsSupported { get; set; }

        public int CountryCode { get; set; }

        public bool CountryCodeIsReadOnly { get; set; }

        public bool CountryCodeIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EmbeddedFaxRuleService EmbeddedFaxRule1 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EmbeddedFaxRuleService EmbeddedFaxRule2 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EmbeddedFaxRuleService EmbeddedFaxRule3 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EmbeddedFaxRuleService EmbeddedFaxRule4 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EmbeddedFaxRuleService EmbeddedFaxRule5 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.FaxActivityReportEnum FaxActivityReport { get; set; }

        public bool FaxActivityReportIsReadOnly { get; set; }

        public bool FaxActivityReportIsSupported { get; set; }

        public int FaxPasscodeLength { get; set; }

        public bool FaxPasscodeLengthIsReadOnly { get; set; }

        public bool FaxPasscodeLengthIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EmbeddedFaxFitToPaper FitToPaper { get; set; }

        public bool FitToPaperIsReadOnly { get; set; }

        public bool FitToPaperIsSupported { get; set; }

        public bool ForwardingRulesIsReadOnly { get; set; }

        public bool ForwardingRulesIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ForwardingRules ForwardingRulesValue { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EnabledDisabledEnum HolePunch { get; set; }

        public bool HolePunchIsReadOnly { get; set; }

        public bool HolePunchIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.RingVolume IncomingRingVolume { get; set; }

        public bool IncomingRingVolumeIsReadOnly { get; set; }

        public bool IncomingRingVolumeIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.LargePaperSize LargePaperSize { get; set; }

        public bool LargePaperSizeIsReadOnly { get; set; }

        public bool LargePaperSizeIsSupported { get; set; }

        public string Line1Name { get; set; }

        public bool Line1NameIsReadOnly { get; set; }

        public bool Line1NameIsSupported { get; set; }

        public string Line1Number { get; set; }

        public bool Line1NumberIsReadOnly { get; set; }

        public bool Line1NumberIsSupported { get; set; }

        public int Line1Options { get; set; }

        public bool Line1OptionsIsReadOnly { get; set; }

        public bool Line1OptionsIsSupported { get; set; }

        public int Line1Rule { get; set; }

        public bool Line1RuleIsReadOnly { get; set; }

        public bool Line1RuleIsSupported { get; set; }

        public string Line2Name { get; set; }

        public bool Line2NameIsReadOnly { get; set; }

        public bool Line2NameIsSupported { get; set; }

        public string Line2Number { get; set; }

        public bool Line2NumberIsReadOnly { get; set; }

        public bool Line2NumberIsSupported { get; set; }

        public int Line2Options { get; set; }

        public bool Line2OptionsIsReadOnly { get; set; }

        public bool Line2OptionsIsSupported { get; set; }

        public int Line2Rule { get; set; }

        public bool Line2RuleIsReadOnly { get; set; }

        public bool Line2RuleIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.LongPaperSize LongPaperSize { get; set; }

        public bool LongPaperSizeIsReadOnly { get; set; }

        public bool LongPaperSizeIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.RingVolume OutgoingRingVolume { get; set; }

        public bool OutgoingRingVolumeIsReadOnly { get; set; }

        public bool OutgoingRingVolumeIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EmbeddedFaxPaperColor PaperColor { get; set; }

        public bool PaperColorIsReadOnly { get; set; }

        public bool PaperColorIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.FaxPaperSettings PaperSettings { get; set; }

        public bool PaperSettingsIsReadOnly { get; set; }

        public bool PaperSettingsIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.FaxPaperSize PaperSize { get; set; }

        public bool PaperSizeIsReadOnly { get; set; }

        public bool PaperSizeIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EmbeddedFaxPaperType PaperType { get; set; }

        public bool PaperTypeIsReadOnly { get; set; }

        public bool PaperTypeIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PermissionPolicy PermissionPolicy { get; set; }

        public bool PermissionPolicyIsReadOnly { get; set; }

        public bool PermissionPolicyIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.SecureReceiveSettings SecureReceive { get; set; }

        public bool SecureReceiveIsReadOnly { get; set; }

        public bool SecureReceiveIsSupported { get; set; }

        public string SecureReceivePassword { get; set; }

        public string SendHeaderText { get; set; }

        public bool SendHeaderTextEnable { get; set; }

        public bool SendHeaderTextEnableIsReadOnly { get; set; }

        public bool SendHeaderTextEnableIsSupported { get; set; }

        public bool SendHeaderTextIsReadOnly { get; set; }

        public bool SendHeaderTextIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.SmallPaperSize SmallPaperSize { get; set; }

        public bool SmallPaperSizeIsReadOnly { get; set; }

        public bool SmallPaperSizeIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EnabledDisabledEnum Staple { get; set; }

        public bool StapleIsReadOnly { get; set; }

        public bool StapleIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EnabledDisabledEnum TwoSided { get; set; }

        public bool TwoSidedIsReadOnly { get; set; }

        public bool TwoSidedIsSupported { get; set; }
    }
}
