// ScanTemplateService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ScanTemplateService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public bool CreateTemplateOnDevice { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TemplateDocumentService TemplateDocumentService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TemplateFileDestinationServiceList TemplateFileDestinationServiceList { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TemplateGeneralService TemplateGeneralService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TemplateMetaDataServiceList TemplateMetaDataServiceList { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TemplateScanSettingService TemplateScanSettingService { get; set; }
    }
}
