// PrinterServicesService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class PrinterServicesService
    {
        private readonly Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem _ctorArg2_1;

        private readonly object _ctorArg2_0;

        public PrinterServicesService() { }

        public PrinterServicesService(object p0, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p1)
        {
            _ctorArg2_0 = p0;
            _ctorArg2_1 = p1;
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.CopyDefaultService CopyDefaultService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.FileSystemDefaultService FileSystemDefaultService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.OutputTrayDefaultCollection OutputTrayDefaults { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrintJobDefaultService PrintJobDefaultService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterErrorHandlingService PrinterErrorHandlingService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.WebServerDefaultService WebServerDefaultService { get; set; }
    }
}
