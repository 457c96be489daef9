// AuthenticationSvrNdsService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class AuthenticationSvrNdsService
    {
        public string NdsContext { get; set; }

        public bool NdsContextIsReadOnly { get; set; }

        public bool NdsContextIsSupported { get; set; }

        public string NdsTree { get; set; }

        public bool NdsTreeIsReadOnly { get; set; }

        public bool NdsTreeIsSupported { get; set; }
    }
}
