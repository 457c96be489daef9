// E_IMPORT_EXPORT_DISCOVERY_SETTING: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers (the discovery settings import/export pages, which pass it by number in the query string).
namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// Which discovery settings a file import/export carries. The pages link to each other with the
    /// number (broadcast 0, IP sweep 1, exclusions 2, SNMP v3 sweep 3); the export page names the
    /// first four by their older names.
    /// </summary>
    public enum E_IMPORT_EXPORT_DISCOVERY_SETTING
    {
        BROADCAST_IP = 0,
        IP_SWEEP = 1,
        IP_EXCLUDE = 2,
        SNMPv3_IPSweep_Config = 3,
        GROUP_ASSIGN_RULES = 4,
        GROUP_FILE = 5,

        IP_Broadcast = BROADCAST_IP,
        IP_Sweep = IP_SWEEP,
        IP_Exclude = IP_EXCLUDE,
        SNMPV3_Sweep = SNMPv3_IPSweep_Config,
    }
}
