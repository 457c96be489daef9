// SnmpV3Configuration: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet.Security) the core is built on,
// which is not among the files; written from its caller (the SNMP access control), with only the members it uses.
namespace Obrefen.CWW.Discovery.ConfigSet.Security
{
    /// <summary>
    /// A device's SNMP v3 account: user and context names, the authentication protocol and privacy (encryption) method
    /// with their values, and whether access is by codeword (1) or by keys (0).
    /// </summary>
    public class SnmpV3Configuration
    {
        public string userName { get; set; }

        public string contextName { get; set; }

        public string EncryptionProtocol { get; set; }

        public string EncryptionMethod { get; set; }

        public string authenticationValue { get; set; }

        public string encryptionValue { get; set; }

        public int isPasswordBasedAccess { get; set; }
    }
}
