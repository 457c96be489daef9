namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// Status of a device as discovery and status polling report it: the answer of one request
    /// (Stat_OkResponse, eSuccess, Unreachable), the outcome of discovering it (DISCOVERY_*,
    /// DEVICE_*), and the printer's own state (READY, XRXDEV_*).
    /// </summary>
    public enum CTalriraDevStatus
    {
        XRXDEV_UNKNOWN = 0,
        Stat_OkResponse,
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
