namespace Obrefen.Infra
{
    /// <summary>
    /// This enum defines the communication type, it can be unicaste or broadcast
    /// </summary>
    public enum COMMUNICATIONTYPE
    {
        /// <summary>
        /// Zero is invalid, so an unassigned field reads invalid, not uniCast.
        /// </summary>
        invalid = 0,
        broadCast = 1,
        uniCast = 2,
        SOCKET = 3
    }
    /// <summary>
    /// This enum defines the supported PDU types for SNMP version 1,2. 
    /// </summary>
    public enum PDUTYPE
    {
        SnmpGet = 0xa0,
        /// <summary>
        /// Values count up from 0xa0: SnmpGetNext is 0xa1, snmpGetTableV1 0xa9. Inserting a member
        /// shifts every later value.
        /// </summary>
        SnmpGetNext,
        SnmpGetResponse,
        SnmpSet,
        SnmpTrapV1,
        SnmpBulk,
        InformRequest,
        snmpTrapV2,
        ReportPDU,
        snmpGetTableV1
    }

    /// <summary>
    /// This enum defines the addresstype supported.
    /// </summary>
    public enum ADDRESSTYPE
    {
        invalid = 0,
        ipv4,
        ipx,
        ipv6,           // may not needed.
        INVALID = invalid,
        IP = ipv4,
        IPV4 = ipv4,
        IPX = ipx,
        ANY = 4
    }


    /// <summary>
    /// This enum defines the Snmp version.
    /// </summary>
    public enum SNMPVERSION
    {
        snmpV1 = 0x0000,
        /// <summary>
        /// Auto-numbered to 1; snmpV3 would otherwise be 2.
        /// </summary>
        snmpV2,
        snmpV3 = 0x0003             // v3 is explictly defined to keep it uniform
    }

    /// <summary>
    /// This enum defines the Snmp value types.
    /// </summary>
    public enum SNMPVALUE
    {
        snmpNull,
        boollean,
        integer,
        unsignedLong,
        OctateString,
        hexifiedString,
        ipAddress,
        ObjectIdentifier,
        byteString,
        TimeTicks,
    }
}
