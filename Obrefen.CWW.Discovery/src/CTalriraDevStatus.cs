namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// Status of a device as discovery and status polling report it: the answer of one request
    /// (Stat_OkResponse, eSuccess, Unreachable), the outcome of discovering it (DISCOVERY_*,
    /// DEVICE_*), and the printer's own state (READY, XRXDEV_*). The outcome codes of a query are CXrxDevStatus's, under
    /// its names and numbers, so a status read as either type means the same.
    /// </summary>
    public enum CTalriraDevStatus
    {
        XRXDEV_UNKNOWN = CXrxDevStatus.Stat_NoResponse,
        Stat_OkResponse = CXrxDevStatus.Stat_OkResponse,
        Stat_MACAddrMismatch = CXrxDevStatus.Stat_MACAddrMismatch,
        Stat_UnknownGetCommStr = CXrxDevStatus.Stat_UnknownGetCommStr,
        Stat_UnknownSetCommStr = CXrxDevStatus.Stat_UnknownSetCommStr,
        Stat_RequestNotSupported = CXrxDevStatus.Stat_RequestNotSupported,
        Stat_NoSysObjID = CXrxDevStatus.Stat_NoSysObjID,
        Stat_SetFailed = CXrxDevStatus.Stat_SetFailed,
        Stat_snmpV3WrongUserName = CXrxDevStatus.Stat_snmpV3WrongUserName,
        Stat_snmpV3InvalidAuthKey = CXrxDevStatus.Stat_snmpV3InvalidAuthKey,
        Stat_snmpV3InvalidPrivacyKey = CXrxDevStatus.Stat_snmpV3InvalidPrivacyKey,
        Stat_snmpV3InvalidContextName = CXrxDevStatus.Stat_snmpV3InvalidContextName,
        Stat_snmpV3InternalError = CXrxDevStatus.Stat_snmpV3InternalError,
        CXrxDevStatus_Error = CXrxDevStatus.CXrxDevStatus_Error,
        CXrxDevStatus_IncompleteDeviceSupport = CXrxDevStatus.CXrxDevStatus_IncompleteDeviceSupport,
        CXrxDevStatus_InvalidSnmpV3Settings = CXrxDevStatus.CXrxDevStatus_InvalidSnmpV3Settings,
        CXrxDevStatus_PrintSecurityNotAvailable = CXrxDevStatus.CXrxDevStatus_PrintSecurityNotAvailable,
        CXrxDevStatus_AutoConfigureFailure = CXrxDevStatus.CXrxDevStatus_AutoConfigureFailure,
        NON_OBREFEN = CXrxDevStatus.NON_OBREFEN,
        ATR_FOUND = CXrxDevStatus.ATR_FOUND,
        kAccessDenied = CXrxDevStatus.kAccessDenied,
        kIdle = CXrxDevStatus.kIdle,
        Unreachable,
        READY,
        DISCOVERY_FAILURE,
        NOT_QUALIFIED_DEVICE,
        DEVICE_CWW_STANDBY,
        DEVICE_NO_LICENSE,
        DEVICE_GUD_MISSING,
        DEVICE_VERSION,
        DEVICE_SNMP_SETTING,
        DEVICE_IP_ADDRESS_CHANGED,
        XRXDEV_ONLINE,
        XRXDEV_OFFLINE,
        XRXDEV_SLEEPING,
        XRXDEV_SERVICE,
        XRXDEV_RUNNING,
        XRXDEV_WARMING,
        XRXDEV_BUSY,
        // The answered and unanswered states under the names the other callers give them.
        eSuccess = Stat_OkResponse,
        DISCOVERY_SUCCESSFUL = Stat_OkResponse,
        DEVICE_STATUS_OK = Stat_OkResponse,
        DEVICE_NO_RESPONSE = XRXDEV_UNKNOWN
    }
}
