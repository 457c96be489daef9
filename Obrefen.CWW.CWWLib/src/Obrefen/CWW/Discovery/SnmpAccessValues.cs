// SNMP access values of the device configuration library (Obrefen.CWW.Discovery, which is not among the files;
// written from its callers): the configuration task wizard reads a task's SNMP access settings by them.
namespace Obrefen.CWW.Discovery
{
    /// <summary>The SNMP version a task accesses devices with (SNMPConfig.DiscoProtocol: 1 v1/v2c, 3 v3).</summary>
    public enum SnmpAccessType
    {
        SNMPv1v2 = 1,
        SNMPv3 = 3,
    }

    /// <summary>The SNMP v3 authentication protocol (SNMPConfig.AuthMode), numbered as Obrefen.Infra.Snmp's AuthProtocolType.</summary>
    public enum m_AuthProtocol
    {
        sha1 = 0,
        md5 = 1,
    }
}
