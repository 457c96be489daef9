// TemplateFileDestinationService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class TemplateFileDestinationService
    {
        public Obrefen.CWW.Discovery.ConfigSet.OutputDocumentFilingPolicy DocumentFilingPolicy { get; set; }

        public string DocumentPath { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ScanFilingProtocol FilingProtocol { get; set; }

        public string NdsNameContext { get; set; }

        public string NdsTree { get; set; }

        public string RepositoryAlias { get; set; }

        public string RepositoryVolume { get; set; }

        public string SystemNameOrAddress { get; set; }

        public int SystemNameOrAddressPort { get; set; }

        public string UserNetworkFilingLoginName { get; set; }

        public string UserNetworkFilingPassword { get; set; }
    }
}
