using System;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.DynamicSqlGenerator
{
    /// <summary>
    /// Comparison operators for generated WHERE clauses. equals is 0, so it is the default.
    /// </summary>
    internal enum SQLOperator
    {
        /// <summary>
        /// this is the default value. for the where clause the operator is '='
        /// </summary>
        equals,
        /// <summary>
        /// this is used for the where clause.  
        /// </summary>
        GreaterThen,
        /// <summary>
        /// this is used for the where clause.
        /// </summary>
        LessThen,
        /// <summary>
        /// this is used for the where clause.
        /// </summary>
        NotEquals
    };
    /// <summary>
    /// classUses
    /// </summary>
    public enum classUses
    {
        /// <summary>
        /// database use
        /// </summary>
        forDataBase,
        /// <summary>
        /// device read only
        /// </summary>
        forDeviceReadOnly,
        /// <summary>
        /// device edit
        /// </summary>
        forDeviceEdit,
        /// <summary>
        /// deployable configuration set (kept in the config-set tables)
        /// </summary>
        DeployableConfigSet
    };
}

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// This enum is used to get the Impression Type
    /// </summary>
    public enum ImpressionType
    {
        /// <summary>
        /// Specify the Impression Type is TotalImpression
        /// </summary>
        TotalImpression,

        /// <summary>
        /// Specify the Impression Type is ColorImpression
        /// </summary>
        ColorImpression,

        // the same two types under the names the print-control rule code uses
        Total = TotalImpression, BLACK = TotalImpression, Color = ColorImpression, COLOR = ColorImpression
    }

	/// <summary>
	/// This enum is used to get the Report Type
	/// </summary>
    public enum ReportType
    {
		//NOTE: These values are integers and NOT strings!!!
		//      If these values get changed then all existing
		//      customer reports will break!!!

        /// <summary>
        /// Specify the Report Type is Plugin
        /// </summary>
        [ReportTypeField("SDE_PLUGIN_AUDIT_REPORT1")]plugin = 0,
        /// <summary>
        /// Specify the Report Type is Asset
        /// </summary>
        [ReportTypeField("SDE_PRINTER_ASSET_REPORT")]asset = 1,
        /// <summary>
        /// Specify the Report Type is Status
        /// </summary>
        [ReportTypeField("SDE_PRINTER_STATUS_REPORT")]status = 2,
        /// <summary>
        /// Specify the Report Type is PageCountHist
        /// </summary>
        [ReportTypeField("SDE_USAGE_COUNTER_HISTORY1")]pageCountHist = 3,
        /// <summary>
        /// Specify the Report Type is Alert
        /// </summary>
        [ReportTypeField("SDE_ALERT_HISTORY_REPORT")]alert = 4,

        /// <summary>
        /// Specify the Report Type is Status History Report
        /// </summary>
        [ReportTypeField("SDE_STATUS_HISTORY_REPORT", CWWPro = true)]statusHist = 5,

        /// <summary>
        /// Report to report CWW-EIP Job Accounting data (API 3.0+)
        /// </summary>
        [ReportTypeField("SDE_JOB_TRACKING_REPORT")]jobAccounting = 6,

        /// <summary>
        /// Graph data collection
        /// </summary>
        [ReportTypeField("SDE_ENTERPRISE_SUMMARY_REPORT", CWWPro = true)]enterpriseSummary = 7,

        /// <summary>
        /// reporting specific user data and statistics.
        /// </summary>
        [ReportTypeField("SDE_USER_SUMMARY_REPORT")] userSummary = 8,

        /// <summary>
        /// Specify the Report Type is Volume Breakdown Report
        /// </summary>
        [ReportTypeField("SDE_VOLUME_BREAKDOWN_REPORT2", CWWPro = true)]volumeBreakdown = 9,
        /// <summary>
        /// Specify the Report Type is Computer Asset Report
        /// </summary>
        [ReportTypeField("SDE_COMPUTER_ASSET_REPORT", CWWPro = true)]computerAsset = 10,
        /// <summary>
        /// Specify the Report Type is Unmanaged Direct Connected Printers
        /// </summary>
        [ReportTypeField("SDE_UNMANAGED_DIRECTLY_CONNECTED", CWWPro = true)]directPrinting = 11,
        /// <summary>
        /// Specify the Report Type is Unmanaged Network Printers (in Active Directory)
        /// </summary>
        [ReportTypeField("SDE_UNMANAGED_NETWORK_PRINTERS1", CWWPro = true)]networkPrinting = 12,
        /// <summary>
        /// Specify the Report Type is the Active Directory dead connection print queue list
        /// </summary>
        [ReportTypeField("SDE_ACTIVE_DIRECTORY_DEAD", CWWPro = true)]ADDeadEntries = 13,

        /// <summary>
        /// Specify the Report Type is Change History
        /// </summary>
        [ReportTypeField("SDE_CHANGE_HISTORY_REPORT", CWWPro = true)]changeHistory = 14,

        /// <summary>
        /// Specify the Report Type is Security Audit
        /// </summary>
        [ReportTypeField("SDE_SECURITY_AUDIT_REPORT", CWWPro = true)]securityAudit = 15,

        /// <summary>
        /// Specify the Report Type is Firmware Upgrade
        /// </summary>
        [ReportTypeField("SDE_FIRMWARE_UPGRADE_REPORT", CWWPro = true)]firmwareUpgrade = 16,

        /// <summary>
        /// Specify the Report Type is Audit Check
        /// </summary>
        [ReportTypeField("SDE_AUDIT_CHECK_REPORT")]auditCheck = 17,

        /// <summary>
        /// Specify the Report Type is XDM Configuration
        /// </summary>
        [ReportTypeField("SDE_APPLICATION_CONFIGURATION_AUDIT", CWWPro = true)]xdmConfiguration = 18,
        /// <summary>
        /// Fleet Security Report
        /// </summary>
        [ReportTypeField("SDE_FLEET_SECURITY_REPORT")] FleetSecurity = 19,
        /// <summary>
        /// fleet Enhanced Security Report - McAfee - Now Trellix
        /// </summary>
        [ReportTypeField("SDE_TRELLIX_EMBEDDED_CONTROL2")] McAfeeEnhancedSecurity = 20,
        /// <summary>
        /// fleet Supply Report
        /// </summary>
        [ReportTypeField("SDE_SUPPLY_STATUS_REPORT")] SupplyReport = 21,
        /// <summary>
        /// Password Policy Report
        /// </summary>
        [ReportTypeField("SDE_PASSWORD_AUDIT_REPORT", CWWPro = true)] PasswordReport = 22,
        /// <summary>
        /// Security Email Report
        /// </summary>
        [ReportTypeField("SDE_SECURITY_AUDIT_MONITORING")] SecurityEmailReport = 23,
        /// <summary>
        /// Gallery App Distribution Report
        /// </summary>
        [ReportTypeField("SDE_WORKPLACE_APP_DISTRIBUTION", CWWPro = true)] GalleryAppDistributionReport = 24,
        /// <summary>
        /// Specify the Report Type is Firmware Upgrade
        /// </summary>
        [ReportTypeField("SDE_FIRMWARE_POLICY_REPORT", CWWPro = true)]firmwareUpgradeScheduleOnlyReport = 25,
        /// <summary>
        /// Specify the Report Type is Firmware Monitor
        /// </summary>
        [ReportTypeField("SDE_FIRMWARE_MONITOR_REPORT", CWWPro = true)] FirmwareMonitorOnlyReport = 26,
        /// <summary>
        /// Specify the Report Type is Firmware Monitor and Upgrade
        /// </summary>
        [ReportTypeField("SDE_FIRMWARE_MONITOR_REPORT", CWWPro = true)] FirmwareMonitorAndUpgradeReport = 27,
		/// <summary>
		/// Specify the Report Type is Security Bulletin
		/// </summary>
        [ReportTypeField("SDE_SECURITY_BULLETINS")] SecurityBulletinReport = 28,
        /// <summary>
        /// Report on Certificate Management
        /// </summary>
        [ReportTypeField("SDE_SECURITY_CERTIFICATE_POLICY5")] CertificateManagementReport = 29,

        /// <summary>
        /// Report types the report settings page names; numbers not among the files, so they
        /// follow the built-in ones in the order that page's menu switch lists them. That page
        /// treats HISTORICAL_COUNTER_ACCUMULATION and the types after it (below 100) as Pro-only
        /// unless it names them as exceptions; the attributes say the same.
        /// </summary>
        [ReportTypeField("SDE_ADMIN_AUDIT_REPORT")] ADMIN_AUDIT_REPORT = 30,
        [ReportTypeField("SDE_ACCOUNT_AUDIT_REPORT")] ACCOUNT_AUDIT_REPORT,
        [ReportTypeField("SDE_CONFIGURATION_AUDIT_REPORT")] CONFIGURATION_AUDIT_REPORT,
        [ReportTypeField("SDE_HISTORICAL_METER_READING")] HISTORICAL_METER_READING,
        [ReportTypeField("SDE_HISTORICAL_ALERT_HISTORY")] HISTORICAL_ALERT_HISTORY,
        [ReportTypeField("SDE_HISTORICAL_DEVICE_STATE")] HISTORICAL_DEVICE_STATE,
        [ReportTypeField("SDE_HISTORICAL_GROUP_JOB_TYPE_GROUP")] HISTORICAL_GROUP_JOB_TYPE_GROUP,
        [ReportTypeField("SDE_HISTORICAL_COUNTER_ACCUMULATION", CWWPro = true)] HISTORICAL_COUNTER_ACCUMULATION,
        [ReportTypeField("SDE_HARDWARE_SUMMARY_REPORT")] HARDWARE_SUMMARY_REPORT,
        [ReportTypeField("SDE_JOB_ACCOUNTING_AUDIT_REPORT", CWWPro = true)] JOB_ACCOUNTING_AUDIT_REPORT,
        [ReportTypeField("SDE_PASSWORD_CHANGE_AUDIT_REPORT", CWWPro = true)] PASSWORD_CHANGE_AUDIT_REPORT,
        [ReportTypeField("SDE_PASSWORD_ACCESS_AUDIT_REPORT", CWWPro = true)] PASSWORD_ACCESS_AUDIT_REPORT,
        [ReportTypeField("SDE_HISTORICAL_DOMAIN_LDAP_TRAP_HISTORY", CWWPro = true)] HISTORICAL_DOMAIN_LDAP_TRAP_HISTORY,
        [ReportTypeField("SDE_HISTORICAL_DIRECTORY_LDAP_TRAP_HISTORY", CWWPro = true)] HISTORICAL_DIRECTORY_LDAP_TRAP_HISTORY,
        [ReportTypeField("SDE_ASSET_INVENTORY_REPORT", CWWPro = true)] ASSET_INVENTORY_REPORT,
        [ReportTypeField("SDE_HISTORICAL_TALRIRA_SOFTWARE_LICENSE_SOURCE")] HISTORICAL_TALRIRA_SOFTWARE_LICENSE_SOURCE,
        [ReportTypeField("SDE_HISTORICAL_LOCAL_PERMANENT_LICENSE_DEPLOYED")] HISTORICAL_LOCAL_PERMANENT_LICENSE_DEPLOYED,
        [ReportTypeField("SDE_HISTORICAL_SOFTWARE_LICENSE_SOURCE", CWWPro = true)] HISTORICAL_SOFTWARE_LICENSE_SOURCE,
        [ReportTypeField("SDE_HISTORICAL_LOCAL_PERMANENT_LICENSE_DEPLOYED_DATA", CWWPro = true)] HISTORICAL_LOCAL_PERMANENT_LICENSE_DEPLOYED_DATA,
        [ReportTypeField("SDE_PRINT_SERVER_PRINT_QUEUE_REPORT")] PRINT_SERVER_PRINT_QUEUE_REPORT,
        [ReportTypeField("SDE_ASSOCIATION_REPORT", CWWPro = true)] ASSOCIATION_REPORT,

        /// <summary>
        /// Report types of other report sets that ReportWriter's header and XML code still tests
        /// for. No built-in report row carries them; they are numbered from 100 so they never meet
        /// a built-in report id (below 100) and leave the numbers above unchanged.
        /// </summary>
        // Each carries a Pro-only attribute, since the report menus read every type's attribute.
        [ReportTypeField("SDE_ERROR_LOGS_USERS", CWWPro = true)] ErrorLogs_Users = 100,
        [ReportTypeField("SDE_ERROR_LOGS_JOBS", CWWPro = true)] ErrorLogs_Jobs,
        [ReportTypeField("SDE_ERROR_LOGS_PRINTER", CWWPro = true)] ErrorLogs_Printer,
        [ReportTypeField("SDE_HOPPER_DATA", CWWPro = true)] HopperData,
        [ReportTypeField("SDE_INVENTORY", CWWPro = true)] Inventory,
        [ReportTypeField("SDE_INVENTORY_CONFIGURATION", CWWPro = true)] Inventory_Configuration,
        [ReportTypeField("SDE_DISCOVERY_REPORT", CWWPro = true)] DiscoveryReport,
        [ReportTypeField("SDE_DCA1", CWWPro = true)] DCA1,
        [ReportTypeField("SDE_DCA2", CWWPro = true)] DCA2,
        [ReportTypeField("SDE_PROXY_AGENT_HISTORY", CWWPro = true)] ProxyAgentHistory,
        [ReportTypeField("SDE_ACCOUNT_HISTORY", CWWPro = true)] AccountHistory,
        [ReportTypeField("SDE_JOB_HISTORY", CWWPro = true)] JobHistory,
        [ReportTypeField("SDE_PROXY_APPLICATION_SUMMARY", CWWPro = true)] ProxyApplicationSummary,
        [ReportTypeField("SDE_CURRENT_COST", CWWPro = true)] CurrentCost,
        [ReportTypeField("SDE_DEVICE", CWWPro = true)] Device,
        [ReportTypeField("SDE_IP", CWWPro = true)] IP,

        /// <summary>
        /// Report types that other report pages (left menu, new report, data fields, parameters)
        /// name; numbers not among the files, so they follow the set above. Pro-only, so the
        /// standard edition's menus leave them out.
        /// </summary>
        [ReportTypeField("SDE_OTHER_REPORT1", CWWPro = true)] other_report1,
        [ReportTypeField("SDE_OTHER_REPORT2", CWWPro = true)] other_report2,
        [ReportTypeField("SDE_USER_DEFINED_LIST_REPORT", CWWPro = true)] user_defined_list_report,
        [ReportTypeField("SDE_USER_DEFINED_PAGE_COUNT_REPORT", CWWPro = true)] user_defined_page_count_report,
        [ReportTypeField("SDE_USER_DEFINED_TIME_REPORT", CWWPro = true)] user_defined_time_report,
        [ReportTypeField("SDE_USER_DEFINED_COSTING_REPORT", CWWPro = true)] user_defined_costing_report,
        [ReportTypeField("SDE_USER_AUDIT_REPORT", CWWPro = true)] UserAuditReport,
        [ReportTypeField("SDE_USER_ACCESS_REPORT", CWWPro = true)] UserAccessReport,
        [ReportTypeField("SDE_HOME_EXCEPTION_VIEW_REPORT", CWWPro = true)] HomeExceptionViewReport,
        [ReportTypeField("SDE_DEVICE_HISTORY_REPORT", CWWPro = true)] DeviceHistoryReport,
        [ReportTypeField("SDE_COUNT_METER_REPORT", CWWPro = true)] CountMeterReport,
        [ReportTypeField("SDE_SECURITY_COMPLIANCE_REPORT", CWWPro = true)] SecurityComplianceReport,
        [ReportTypeField("SDE_SLACOMPLIANCE", CWWPro = true)] SLACompliance,
        [ReportTypeField("SDE_CUSTOM_COLUMNS", CWWPro = true)] CustomColumns,
        [ReportTypeField("SDE_DEVICE_DIAGNOSTICS", CWWPro = true)] DeviceDiagnostics,
        [ReportTypeField("SDE_VALUE_MAIL", CWWPro = true)] ValueMail,
        [ReportTypeField("SDE_UNMANAGED", CWWPro = true)] Unmanaged,
        [ReportTypeField("SDE_DOWNLOAD_REPORT", CWWPro = true)] DownloadReport,
        [ReportTypeField("SDE_ARFFAILURE", CWWPro = true)] ARFFailure,
        [ReportTypeField("SDE_BREACH_NOTIFICATION", CWWPro = true)] BreachNotification,
        [ReportTypeField("SDE_LOG", CWWPro = true)] log,
        [ReportTypeField("SDE_TABLE_LIST", CWWPro = true)] tableList,
        [ReportTypeField("SDE_SETUP_LOG", CWWPro = true)] setupLog,
        [ReportTypeField("SDE_STATUS_LOG", CWWPro = true)] statusLog,
        [ReportTypeField("SDE_VERSION_LOG", CWWPro = true)] versionLog,
        [ReportTypeField("SDE_USAGE", CWWPro = true)] usage,
        [ReportTypeField("SDE_CUMULATIVE", CWWPro = true)] cumulative,
        [ReportTypeField("SDE_OBREFEN_STATISTICS", CWWPro = true)] obrefenStatistics,
        [ReportTypeField("SDE_BILLING_COUNTERS", CWWPro = true)] billingCounters,
        [ReportTypeField("SDE_BILLING", CWWPro = true)] billing,
        [ReportTypeField("SDE_TRENDING", CWWPro = true)] trending,
    }
}

namespace Obrefen.CWW.CWWLib.interfaces
{
    /// <summary>
    /// Class that retrieves and updates data from the FeatureInstallationKey DB table
    /// </summary>
    internal interface IFeatureInstallationKeysDB
    {
        /// <summary>
        /// Return the count of FIKs for a printer
        /// </summary>
        int IsFIKExistinXDM(int printerId);


        /// <summary>
        /// Save the received FeatureKey against the printer ID.
        /// adding the FIK in the DB even if the FIK already exists. because even if the FIK exists, new features also get installed
        /// hence save it and not check if exists or not.
        /// </summary>
        void SaveFeatureInstallationKeys(string strFIK, string strResponseResult, string strSerialNumber, int intPrinterId);


        /// <summary>
        /// Return the feature installation keys saved for a printer.
        /// </summary>
        List<FeatureInstallationKeys> GetFeatureInstallationKeys(int printerId);

        /// <summary>
        /// Records when keys were last pushed to the printer.
        /// </summary>
        void UpdateLastPushDate(int intPrinterId);
    }
}
