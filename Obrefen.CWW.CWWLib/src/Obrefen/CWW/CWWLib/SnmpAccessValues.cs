namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// SNMP v3 authentication protocol of a config set's SNMP access (SNMPConfig.AuthMode), as the SNMP
    /// access and display controls list and show it: 0 SHA1, 1 MD5, 2 SHA256.
    /// </summary>
    public enum AuthenticationValue
    {
        SHA1 = 0,
        MD5 = 1,
        SHA256 = 2
    }

    /// <summary>SNMP v3 privacy encryption (SNMPConfig.Encryption), as the SNMP display control shows it: 0 DES, 1 AES128.</summary>
    public enum EncryptionValue
    {
        DES = 0,
        AES128 = 1
    }

    /// <summary>The SNMP version of a config set's SNMP access (SNMPConfig.DiscoProtocol): 1 v1/v2c, 3 v3.</summary>
    public enum DiscoProtocol
    {
        SnmpV1v2 = 1,
        SnmpV3 = 3
    }
}
