// JobAccountingSettings: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    /// <summary>A device's user-accounting prompt options, as JobAccountingService.GetUserAccountingPromptOptions reads them.</summary>
    public class JobAccountingSettings
    {
        public int UserActPromptPrintValue { get; set; }
        public int UserActPromptCopyValue { get; set; }
        public int UserActPromptScanValue { get; set; }
        public int UserActPromptFaxValue { get; set; }
        public int UserActDisplayPrompt1Value { get; set; }
        public string UserActDisplayPrompt1LabelValue { get; set; }
        public string UserActDisplayPrompt1DefaultValueValue { get; set; }
        public int UserActDisplayPrompt1MaskValue { get; set; }
        public int UserActDisplayPrompt2Value { get; set; }
        public string UserActDisplayPrompt2LabelValue { get; set; }
        public string UserActDisplayPrompt2DefaultValueValue { get; set; }
        public int UserActDisplayPrompt2MaskValue { get; set; }
    }
}
