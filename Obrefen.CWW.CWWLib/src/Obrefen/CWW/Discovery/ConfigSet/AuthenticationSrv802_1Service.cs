// AuthenticationSrv802_1Service: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class AuthenticationSrv802_1Service
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.AuthenticationMethod802_1 AuthenticationMethod { get; set; }

        public bool AuthenticationMethodIsReadOnly { get; set; }

        public bool AuthenticationMethodIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public bool CodewordIsScored { get; set; }

        public bool Enabled { get; set; }

        public bool Enabled8021IsScored { get; set; }

        public bool EnabledIsReadOnly { get; set; }

        public bool EnabledIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public string Password { get; set; }

        public bool PasswordIsReadOnly { get; set; }

        public bool PasswordIsSupported { get; set; }

        public string UserName { get; set; }

        public bool UserNameIsReadOnly { get; set; }

        public bool UserNameIsSupported { get; set; }
    }
}
