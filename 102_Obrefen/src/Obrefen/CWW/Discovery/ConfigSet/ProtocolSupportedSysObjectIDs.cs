// GENERATED-SKELETON
// ProtocolSupportedSysObjectIDs: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ProtocolSupportedSysObjectIDs
    {
        public bool JBAOffBoxSupported { get; set; }

        public bool JBAOnBoxSupported { get; set; }

        public bool JBASupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.enumJBAValidationServerAttributeSyntax JBAValidationServerAttributeSyntax { get; set; }
    }
}
