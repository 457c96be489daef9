// CommunityStringsEntity: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet.Security) the core is built on,
// which is not among the files; written from its caller (the SNMP access control), with only the members it uses.
namespace Obrefen.CWW.Discovery.ConfigSet.Security
{
    /// <summary>A device's SNMP v1/v2 community names (get, set and trap).</summary>
    public class CommunityStringsEntity
    {
        public string GetCommunityName { get; set; }

        public string SetCommunityName { get; set; }

        public string TrapCommunityName { get; set; }
    }
}
