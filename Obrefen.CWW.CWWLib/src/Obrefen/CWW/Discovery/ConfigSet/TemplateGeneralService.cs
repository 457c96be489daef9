// TemplateGeneralService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class TemplateGeneralService
    {
        public Obrefen.CWW.Discovery.ConfigSet.JobConfigurationMethod ConfirmationMethod { get; set; }

        public string JobTemplateCreator { get; set; }

        public string JobTemplateDescription { get; set; }

        public string JobTemplateLanguageVersion { get; set; }

        public string JobTemplateName { get; set; }

        public bool SurpressJobLog { get; set; }
    }
}
