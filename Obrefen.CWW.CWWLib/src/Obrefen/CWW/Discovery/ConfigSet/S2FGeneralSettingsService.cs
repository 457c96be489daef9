// S2FGeneralSettingsService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class S2FGeneralSettingsService
    {
        public bool DefaultTemplateDisplayIsReadOnly { get; set; }

        public bool TemplateSelectionIsReadOnly { get; set; }

        public bool ManualEntryOfFileDestIsReadOnly { get; set; }

        public object DefaultTemplateDisplay { get; set; }

        public bool DefaultTemplateDisplayIsSupported { get; set; }

        public bool ManualEntryOfFileDest { get; set; }

        public bool ManualEntryOfFileDestIsSupported { get; set; }

        public object TemplateSelection { get; set; }

        public bool TemplateSelectionIsSupported { get; set; }
    }
}
