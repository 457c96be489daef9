// DiscoveryProtocol: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class DiscoveryProtocol
    {
        public object IDRGENERATED { get; set; }

        public object IPX_ADDRESSES { get; set; }

        public object IPX_SERVERS { get; set; }

        public object IP_ARP_CACHE { get; set; }

        public object IP_BROADCAST_WITHOUT_SNMP { get; set; }

        public object IP_DOMAIN_SCAN { get; set; }

        public object IP_SWEEP { get; set; }

        public object IP_SWEEP_EASY_DISCOVERY { get; set; }

        public object IP_SWEEP_WITHOUT_SNMP { get; set; }

        public object JOB_ACCOUNTING { get; set; }

        public object MANUALLY { get; set; }

        public object QUEUE_ENUMERATION { get; set; }

        public object UNKNOWN { get; set; }

        public static object eDiscoveryMethod { get; set; }
    }
}
