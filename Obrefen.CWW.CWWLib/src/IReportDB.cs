namespace Obrefen.CWW.CWWLib
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using Obrefen.CWW.CWWLib.Entities;

    /// <summary>
    /// Data-access contract for saved tabular reports and the data sets they are built from.
    /// </summary>
    internal interface IReportDB
    {
        bool Delete(int r_reportID);
        bool Exists(int r_reportID);
        IDataReader Get(int r_reportID);
        /// <summary>
        /// strColumns, groupByColumns and groups are strings that the implementation builds queries
        /// from, so only known column names should be passed.
        /// </summary>
        DataSet getADDeadEntriesForReport(ReportType reportType, string strColumns, string groupByColumns, string groups, int queueStatusNoLongerExistsFlag);
        IDataReader GetAll();
        IDataReader GetAllDefaultReports();
        /// <summary>
        /// apps defaults to null, so existing callers do not have to pass it.
        /// </summary>
        DataSet getAllDevicesForReport(ReportType reportType, string strColumns, string groupByColumns, string groups, DateTime startDate, DateTime endDate, bool bAllRecords, bool bLatestRecord, string apps = null);
        /// <summary>
        /// Same parameters as getAllDevicesForReport, but apps is required here.
        /// </summary>
        DataSet getGalleryAppsDevicesForReport(ReportType reportType, string strColumns, string groupByColumns, string groups, DateTime startDate, DateTime endDate, bool bAllRecords, bool bLatestRecord, string apps);
        /// <summary>
        /// filterJobTypes is an untyped ArrayList, so its element type is only a convention between
        /// the caller and the implementation.
        /// </summary>
        DataSet getAllJobsForReport(string strColumns, string groupByColumns, DateTime startDate, DateTime endDate, ArrayList filterJobTypes, int reportperioType, int topRows);
        DataSet getChangeHistoryForReport(string strColumns, string groupByColumns, string groups, DateTime startDate, DateTime endDate, bool allRecords);
        DataSet getComputersForReport(string strColumns, string groupByColumns, string groups, DateTime startDate, DateTime endDate, bool bAllRecords, string strActiveDNSStatus);
        DataSet getFleetSecurityInfoForReport(string strColumns, string groupByColumns, string groups, DateTime startDate, DateTime endDate, bool bAllRecords, string strActiveDNSStatus);
        DataSet getPluginDetailsForReport(string strColumns, string groupByColumns, string groups);
        DataSet getMcafeeSecurityInfoForReport(string strColumns, string groupByColumns, string groups, DateTime startDate, DateTime endDate, bool bAllRecords, bool bLatestRecord, string strActiveDNSStatus);
        DataSet getSupplyInfoForReport(string strColumns, string groupByColumns, string groups, DateTime startDate, DateTime endDate, bool bAllRecords, bool bLatestRecord, string strActiveDNSStatus);
        DataSet getFirmwareUpgradeForReport(string strColumns, string groupByColumns, string groups, DateTime startDate, DateTime endDate, bool bAllRecords, bool bLatestRecord);
        /// <summary>
        /// Reading the next ID separately from Insert can race with another insert unless both
        /// happen in one transaction.
        /// </summary>
        int getNextReportID();
        int getNumberOfReports();
        DataSet getQueuesForReport(ReportType reportType, string strColumns, string groupByColumns, string groups);
        int getReportIDByName(string reportName);
        IDataReader GetReportsOfType(int reportType);
        ReportType GetReportType(int reportID);
        DataSet getUserSummaryByPrinterIDForReport(DateTime startDate, DateTime endDate, bool bAllRecords, int printerID);
        DataSet getUserSummaryByQueueNameForReport(DateTime startDate, DateTime endDate, bool bAllRecords, string queueName);
        DataSet getUserSummaryForReport(string strColumns, DateTime startDate, DateTime endDate, bool bAllRecords);
        /// <summary>
        /// The r_ prefix on each parameter follows the report column names; Insert returns the new
        /// report ID.
        /// </summary>
        int Insert(string r_reportName, string r_comment, int r_format, string r_columns, int r_type, string r_groups, string r_groupByColumns, int r_periodType, int r_periodSize, DateTime r_startDate, DateTime r_endDate, int r_emailSubjectType, string r_emailSubject, int r_emailNoteType, string r_emailNote, string r_culture, string r_apps);
        /// <summary>
        /// Takes a filled DataSet and returns a modified one for the user summary report.
        /// </summary>
        DataSet modifyUserSummaryForReport(DataSet ds);
        bool Update(int r_reportID, string r_reportName, string r_comment, int r_format, string r_columns, int r_type, string r_groups, string r_groupByColumns, int r_periodType, int r_periodSize, DateTime r_startDate, DateTime r_endDate, int r_emailSubjectType, string r_emailSubject, int r_emailNoteType, string r_emailNote, string r_culture, string r_apps);
        bool UpdateGroups(int r_reportID, string r_groups);

        /// <summary>
        /// used for testing
        /// </summary>
        /// <returns></returns>
        DataSet getXdmConfiguration();
        DataSet getPasswordAuditReport(string policyName, DateTime startDate, DateTime endDate, bool bAllRecords, bool bLatestRecord);
        DataTable GetSecurityEmailReport(int PolicyId);
        List<Entities.PrinterUpgradeStatus> GetPrinterUpgradeScheduleOnlyReport(int taskID);
        DataTable GetPrinterUpgradeMonitorOnlyReport(int policyId);
        DataTable GetPrinterUpgradeMonitorAndUpgradeReport(int policyId);
        DataTable GetPrinterUpgradeScheduleReport(int policyId);
        DataTable GetResultAttachmentByPolicyId(int PolicyId, int PolicyType);
        /// <summary>
        /// type is an out parameter that returns the kind of certificate audit report found for the
        /// task.
        /// </summary>
        DataSet getCertificateAuditReport(int taskID, string LangId, out int type);
    }
}
