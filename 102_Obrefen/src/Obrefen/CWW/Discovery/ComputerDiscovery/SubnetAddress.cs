// SubnetAddress: part of the device configuration library (Obrefen.CWW.Discovery.ComputerDiscovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ComputerDiscovery
{
    public class SubnetAddress
    {
        private readonly object _ctorArg3_2;

        private readonly object _ctorArg3_1;

        private readonly object _ctorArg3_0;

        public SubnetAddress() { }

        public SubnetAddress(object p0, object p1, object p2)
        {
            _ctorArg3_0 = p0;
            _ctorArg3_1 = p1;
            _ctorArg3_2 = p2;
        }

        public string subNetIP { get; set; }

        public string subNetMask { get; set; }

        /// <summary>"UI": the subnet as entered, address then mask (as the net addresses show theirs); else ToString().</summary>
        public string ToString(string format)
        {
            return format == "UI" ? (subNetIP + " " + subNetMask).Trim() : ToString();
        }
    }
}
