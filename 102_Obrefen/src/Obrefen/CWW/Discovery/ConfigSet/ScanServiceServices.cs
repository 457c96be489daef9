// GENERATED-SKELETON
// ScanServiceServices: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ScanServiceServices
    {
        public ScanServiceServices() { }

        public ScanServiceServices(object p0, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p1)
        {
            throw new NotImplementedException();
        }

        public object DefaultTemplateFileNameExtension { get; set; }

        public object EmbeddedFaxService { get; set; }

        public object InternetFaxFilenameExtension { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.RepositoryService RepositoryServices { get; set; }

        public object S2FGeneralSettingsService { get; set; }

        public object ScanDefaultTemplateService { get; set; }

        public object ScanToCompressionService { get; set; }

        public object ScanToEmailDefaultsService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.IScanToOptionService ScanToEmailOptionService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.IScanToSrvService ScanToEmailService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.IScanToSrvService ScanToFaxService { get; set; }

        public object ScanToFileCompressionService { get; set; }

        public object ScanToHomeService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.IScanToOptionService ScanToIFaxOptionService { get; set; }

        public object ScanToMailBoxService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.IScanToOptionService ScanToServerFaxOptionService { get; set; }

        public object ScanToUSBService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ServerFaxService ServerFaxService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.RemoteTemplateRepService TemplatePoolService { get; set; }

        public object ValidationServerServices { get; set; }
    }
}
