// TLSEncryptionType: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum TLSEncryptionType
    {
        // numbered as the access control page's script numbers them (from 1)
        TLS0 = 1,
        TLS1,
        TLS2,
        TLS3
    }
}
