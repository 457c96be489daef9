// SubnetAddress: part of the device configuration library (Obrefen.CWW.Discovery.ComputerDiscovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ComputerDiscovery
{
    public class SubnetAddress
    {
        public SubnetAddress() { }

        /// <summary>Address, mask and comment, as the discovery method's subnets are stored.</summary>
        public SubnetAddress(string subNetIP, string subNetMask, string comment)
        {
            this.subNetIP = subNetIP;
            this.subNetMask = subNetMask;
            this.comment = comment;
        }

        public string comment { get; set; }

        public string subNetIP { get; set; }

        public string subNetMask { get; set; }

        /// <summary>"UI": the subnet as entered, address then mask (as the net addresses show theirs); else ToString().</summary>
        public string ToString(string format)
        {
            return format == "UI" ? (subNetIP + " " + subNetMask).Trim() : ToString();
        }
    }
}
