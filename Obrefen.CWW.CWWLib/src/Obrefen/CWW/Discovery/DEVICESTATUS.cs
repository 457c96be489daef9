// DEVICESTATUS: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public enum DEVICESTATUS
    {
        ACTIVE,
        FAILED,
        UNACTIVE,
        ATTNEEDED,
        SNMP_ERR_AUTHORIZATIONERROR,
        SNMP_ERR_BADVALUE,
        SNMP_ERR_INTERNALERROR,
        SNMP_ERR_UNKNOWN,
        SNMP_TRAPS_DEVICE_TRAP_TABLE,
        SNMP_TRAPS_CLEARED,
        SNMP_TRAPS_COULD_NOT,
        SNMP_TRAPS_HOST_DESTINATION_ENTRY,
        SNMP_TRAPS_HOST_DESTINATION_ENTRY_EXISTS,
        SNMP_TRAPS_REGISTERED,
        SNMP_TRAPS_SUPPORTED,
        SNMP_TRAPS_VALID_HOST_DESTINATION_ADDRESS,
        SNMPV3STATUS,
        SNMPV3STATUS_AUTH_ERROR,
        SNMPV3STATUS_CNTX_ERROR,
        SNMPV3STATUS_PRIV_ERROR,
        SNMPV3STATUS_USER_ERROR,
        OK,
        DEVICE_TRAP_RESOURCE_NOT_FOUND
    }
}
