// GENERATED-SKELETON
// RegistrationSession_WebServiceInfo: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class RegistrationSession_WebServiceInfo
    {
        public RegistrationSession_WebServiceInfo() { }

        public RegistrationSession_WebServiceInfo(int p0, int p1)
        {
            throw new NotImplementedException();
        }

        public bool RegistrationEnabled { get; set; }

        public bool SessionEnabled { get; set; }
    }
}
