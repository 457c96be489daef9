// GENERATED-SKELETON
// ConfigSetService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ConfigSetService
    {
        public ConfigSetService() { }

        public ConfigSetService(object p0, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p1)
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.DisabledServices DisabledServices { get; set; }

        public Obrefen.CWW.Discovery.ManufacturerType ManufacturerType { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaultService PrinterDefaultService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ScanTemplateService ScanTemplateService { get; set; }
    }
}
