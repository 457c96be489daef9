namespace Obrefen.Net.Address
{
    public enum E_DiscoveryProtocol
    {
        UNKNOWN = 0,
        SNMP_V1_V2 = 1,
        /// <summary>
        /// The values are explicit and skip 2; keep them unchanged if they are stored.
        /// </summary>
        SNMP_V3 = 3,
        IPP = 4,
        ICMP = 5,
        WMI = 6,
        SNMP_V2 = 7,
        P_IP = ICMP,
        P_IPP = IPP,
        P_SNMPV1V2 = SNMP_V1_V2,
        P_SNMPV2 = SNMP_V2,
        P_SNMPV3 = SNMP_V3,
        P_WMI = WMI,
        P_NONNETWORKED = 8
    }


}
