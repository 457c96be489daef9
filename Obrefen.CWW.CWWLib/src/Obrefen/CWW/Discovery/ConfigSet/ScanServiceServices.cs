// ScanServiceServices: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ScanServiceServices
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        private readonly Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem _ctorArg2_1;

        private readonly object _ctorArg2_0;

        public ScanServiceServices() { }

        public ScanServiceServices(object p0, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p1)
        {
            _ctorArg2_0 = p0;
            _ctorArg2_1 = p1;
        }

        public Obrefen.CWW.Discovery.ConfigSet.DefaultTemplateFileNameExtension DefaultTemplateFileNameExtension { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EmbeddedFaxService EmbeddedFaxService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.InternetFaxFilenameExtension InternetFaxFilenameExtension { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.RepositoryService RepositoryServices { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.S2FGeneralSettingsService S2FGeneralSettingsService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ScanDefaultTemplateService ScanDefaultTemplateService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ScanToCompressionService ScanToCompressionService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ScanToEmailDefaultsService ScanToEmailDefaultsService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.IScanToOptionService ScanToEmailOptionService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.IScanToSrvService ScanToEmailService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.IScanToSrvService ScanToFaxService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ScanToFileCompressionService ScanToFileCompressionService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ScanToHomeService ScanToHomeService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.IScanToOptionService ScanToIFaxOptionService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ScanToMailBoxService ScanToMailBoxService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.IScanToOptionService ScanToServerFaxOptionService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ScanToUSBService ScanToUSBService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ServerFaxService ServerFaxService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.RemoteTemplateRepService TemplatePoolService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ValidationServerServices ValidationServerServices { get; set; }
    }
}
