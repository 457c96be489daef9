// DiscoveryProtocol: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
namespace Obrefen.CWW.Discovery
{
    public class DiscoveryProtocol
    {
        /// <summary>
        /// How a device was found; the number is the stored discovery-method code (groupFilterUtil lists them in this order
        /// for the device filter).
        /// </summary>
        public enum eDiscoveryMethod
        {
            UNKNOWN = 0,
            IP_BROADCAST_WITHOUT_SNMP,
            IP_SWEEP_WITHOUT_SNMP,
            IP_SWEEP,
            IPX_SERVERS,
            IPX_ADDRESSES,
            IP_ARP_CACHE,
            IDRGENERATED,
            IP_SWEEP_EASY_DISCOVERY,
            IP_DOMAIN_SCAN,
            JOB_ACCOUNTING,
            MANUALLY,
            QUEUE_ENUMERATION
        }
    }
}
