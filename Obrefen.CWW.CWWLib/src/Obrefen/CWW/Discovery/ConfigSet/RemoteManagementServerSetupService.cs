// RemoteManagementServerSetupService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class RemoteManagementServerSetupService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public string RemoteManagementServerAddress { get; set; }

        public bool RemoteManagementServerAddressIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TRiState RemoteManagementServerEnablement { get; set; }

        public bool RemoteManagementServerEnablementIsSupported { get; set; }
    }
}
