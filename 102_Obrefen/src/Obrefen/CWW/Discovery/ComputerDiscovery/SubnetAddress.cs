// GENERATED-SKELETON
// SubnetAddress: part of the device configuration library (Obrefen.CWW.Discovery.ComputerDiscovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ComputerDiscovery
{
    public class SubnetAddress
    {
        public SubnetAddress() { }

        public SubnetAddress(object p0, object p1, object p2)
        {
            throw new NotImplementedException();
        }

        public object subNetIP { get; set; }

        public object subNetMask { get; set; }
    }
}
