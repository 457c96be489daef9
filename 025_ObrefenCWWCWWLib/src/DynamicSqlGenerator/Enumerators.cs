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
        [ReportTypeField("SDE_WORKPLACE_APP_DISTRIBUTION")] SecurityBulletinReport = 28,
        /// <summary>
        /// Report on Certificate Management
        /// </summary>
        [ReportTypeField("SDE_SECURITY_CERTIFICATE_POLICY5")] CertificateManagementReport = 29,

        /// <summary>
        /// Report types of other report sets that ReportWriter's header and XML code still tests
        /// for. No built-in report row carries them; they are numbered from 100 so they never meet
        /// a built-in report id (below 100) and leave the numbers above unchanged.
        /// </summary>
        ErrorLogs_Users = 100, ErrorLogs_Jobs, ErrorLogs_Printer, HopperData, Inventory, Inventory_Configuration,
        DiscoveryReport, DCA1, DCA2, ProxyAgentHistory, AccountHistory, JobHistory, ProxyApplicationSummary,
        CurrentCost, Device, IP,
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
