// SMTPServerTest: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class SMTPServerTest
    {
        public int ConnectWithIPAddress(string p0, int p1)
        {
            throw new NotImplementedException();
        }

        public int ConnectWithSystemName(string p0, int p1)
        {
            throw new NotImplementedException();
        }
    }
}
