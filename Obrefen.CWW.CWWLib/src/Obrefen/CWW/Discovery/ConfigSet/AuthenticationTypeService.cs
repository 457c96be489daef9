// AuthenticationTypeService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class AuthenticationTypeService
    {
        public int AuthenticationType { get; set; }

        public bool AuthenticationTypeIsReadOnly { get; set; }

        public bool AuthenticationTypeIsSupported { get; set; }

        public int DefaultServer { get; set; }

        public bool DefaultServerIsReadOnly { get; set; }

        public bool DefaultServerIsSupported { get; set; }

        public bool IsSupported { get; set; }
    }
}
