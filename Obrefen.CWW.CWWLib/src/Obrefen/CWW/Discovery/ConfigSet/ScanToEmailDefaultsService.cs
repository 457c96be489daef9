// ScanToEmailDefaultsService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ScanToEmailDefaultsService
    {
        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 AlwaysUseDefaultFromAddress { get; set; }

        public bool AlwaysUseDefaultFromAddressIsReadOnly { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public bool IsAlwaysUseDefaultFromAddressSupported { get; set; }

        public bool UseDefaultFrmAddr { get; set; }
    }
}
