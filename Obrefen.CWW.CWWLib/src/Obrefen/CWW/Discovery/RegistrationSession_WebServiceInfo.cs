// RegistrationSession_WebServiceInfo: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class RegistrationSession_WebServiceInfo
    {
        private readonly int _ctorArg2_1;

        private readonly int _ctorArg2_0;

        public RegistrationSession_WebServiceInfo() { }

        public RegistrationSession_WebServiceInfo(int p0, int p1)
        {
            _ctorArg2_0 = p0;
            _ctorArg2_1 = p1;
        }

        public bool RegistrationEnabled { get; set; }

        public bool SessionEnabled { get; set; }
    }
}
