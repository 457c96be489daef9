// Computer: part of the device configuration library (Obrefen.CWW.Discovery.ComputerDiscovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ComputerDiscovery
{
    public class Computer
    {
        public enum OS_TYPE_ENUM
        {
            Lin,
            Vista,
            Vista_64,
            Win10_32,
            Win10_64,
            Win2003,
            Win2008,
            Win2008_64,
            Win2008r2,
            Win2012_32,
            Win2012_64,
            Win2012r2_64,
            Win7,
            Win7_2008r2,
            Win7_64,
            Win81_2012r2,
            WinCE,
            Winnt4,
            Winxp,
            Winxp_64
        }

        public string DomainName { get; set; }

        public string DomainNameFQDN { get; set; }
    }
}
