// TLSEncryptionService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class TLSEncryptionService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 IncludeTLS13 { get; set; }

        public bool IncludeTLS13IsReadOnly { get; set; }

        public bool IncludeTLS13Supported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TLSEncryptionType TLSEncryption { get; set; }

        public bool TLSEncryptionIsReadOnly { get; set; }

        public bool TLSEncryptionIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TLSMinSHAAlgorithmAllowed TLSHashAlgorithm { get; set; }

        public bool TLSHashAlgorithmIsReadOnly { get; set; }

        public bool TLSHashAlgorithmSupported { get; set; }
    }
}
