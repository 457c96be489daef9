// HttpHttpsPorts: part of the device configuration library (Obrefen.CWW.Discovery.Http) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.Http
{
    public class HttpHttpsPorts
    {
        public int HttpPortNumber { get; set; }

        public Obrefen.CWW.XrxDiscoveryConst.Const.PortAvailability HttpPortStatus { get; set; }

        public int HttpsPortNumber { get; set; }

        public Obrefen.CWW.XrxDiscoveryConst.Const.PortAvailability HttpsPortStatus { get; set; }
    }
}
