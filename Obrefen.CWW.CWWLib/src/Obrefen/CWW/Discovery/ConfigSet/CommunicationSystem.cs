// CommunicationSystem: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    /// <summary>
    /// How the configuration services reach a device: its address and the SNMP communities stored for it (GET to read,
    /// SET to write; empty when none is stored).
    /// </summary>
    public class CommunicationSystem
    {
        public string Address { get; set; }

        public bool IsCommunicated { get; set; }

        public string GET_CommStr { get; set; }

        public string SET_CommStr { get; set; }
    }
}
