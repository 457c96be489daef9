// GENERATED-SKELETON
// DiscoveryProtocol: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public enum DiscoveryProtocol
    {
        eDiscoveryMethod,
        IDRGENERATED,
        IPX_ADDRESSES,
        IPX_SERVERS,
        IP_ARP_CACHE,
        IP_BROADCAST_WITHOUT_SNMP,
        IP_DOMAIN_SCAN,
        IP_SWEEP,
        IP_SWEEP_EASY_DISCOVERY,
        IP_SWEEP_WITHOUT_SNMP,
        JOB_ACCOUNTING,
        MANUALLY,
        QUEUE_ENUMERATION,
        UNKNOWN
    }
}
