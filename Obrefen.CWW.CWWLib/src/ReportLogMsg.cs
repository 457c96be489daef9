namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// These are numbered implicitly from 0 up to 15, then SDE_AUDIT_CHECK is set to 17 to line up
    /// with ReportType.auditCheck.
    /// </summary>
    public enum ReportLogMsg
    {
        SDE_PLUGIN_AUDIT_REPORT2,
        SDE_PRINTER_ASSET_REPORT1,
        SDE_PRINTER_STATUS_REPORT1,
        SDE_USAGE_COUNTER_HISTORY6,
        SDE_ALERT_HISTORY_REPORT3,
        SDE_STATUS_HISTORY_REPORT1,
        SDE_JOB_TRACKING_REPORT2,
        SDE_ENTERPRISE_SUMMARY_REPORT1,
        SDE_USER_SUMMARY_REPORT1,
        SDE_VOLUME_BREAKDOWN_REPORT1,
        SDE_COMPUTER_ASSET_REPORT1,
        SDE_UNMANAGED_DIRECTLY_CONNECTED2,
        SDE_UNMANAGED_NETWORK_PRINTERS1,
        SDE_ACTIVE_DIRECTORY_DEAD2,
        SDE_CHANGE_HISTORY_REPORT,
        SDE_SECURITY_AUDIT_REPORT,
        SDE_AUDIT_CHECK = 17
    }
}
