using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Collections.Generic;
using System.Collections;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Report storage for this edition: every member throws, so callers must not reach report
    /// features through this database.
    /// </summary>
    internal class ReportDB
        : BaseDB,
        IReportDB
    {
        /// <summary>
        /// The DSN is handed to BaseDB, which keeps it for every query this class would run.
        /// </summary>
        public ReportDB(string Dsn)
            : base(Dsn)
        {

        }

        #region IReportDB Members

        /// <summary>
        /// Every IReportDB member below throws a plain Exception instead of returning an empty or
        /// default result, so a caller sees a failure, not empty data.
        /// </summary>
        public bool Delete(int r_reportID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool Exists(int r_reportID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader Get(int r_reportID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Query builders that take column, grouping and group lists as strings throw before any
        /// SQL is built, so none of those strings is read here.
        /// </summary>
        public DataSet getADDeadEntriesForReport(ReportType reportType, string strColumns, string groupByColumns, string groups, int queueStatusNoLongerExistsFlag)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetAll()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetAllDefaultReports()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The optional apps argument defaults to an empty string only to match the interface
        /// signature; the body throws whatever is passed.
        /// </summary>
        public DataSet getAllDevicesForReport(ReportType reportType, string strColumns, string groupByColumns, string groups, DateTime startDate, DateTime endDate, bool bAllRecords, bool bLatestRecord, string apps = "")
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSet getGalleryAppsDevicesForReport(ReportType reportType, string strColumns, string groupByColumns, string groups, DateTime startDate, DateTime endDate, bool bAllRecords, bool bLatestRecord, string apps)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSet getAllJobsForReport(string strColumns, string groupByColumns, DateTime startDate, DateTime endDate,
            ArrayList filterJobTypes, int reportperioType, int topRows)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSet getChangeHistoryForReport(string strColumns, string groupByColumns, string groups, DateTime startDate, DateTime endDate, bool allRecords)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSet getComputersForReport(string strColumns, string groupByColumns, string groups, DateTime startDate, DateTime endDate, bool bAllRecords, string strActiveDNSStatus)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSet getFleetSecurityInfoForReport(string strColumns, string groupByColumns,
            string groups, DateTime startDate, DateTime endDate, bool bAllRecords, string strActiveDNSStatus)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSet getPluginDetailsForReport(string strColumns, string groupByColumns,
          string groups
          )
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSet getMcafeeSecurityInfoForReport(string strColumns, string groupByColumns,
            string groups, DateTime startDate, DateTime endDate, bool bAllRecords, bool bLatestRecord, string strActiveDNSStatus)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// ID lookups and counts throw too, so no placeholder such as zero or minus one can be
        /// mistaken for a real report.
        /// </summary>
        public int getNextReportID()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int getNumberOfReports()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.DataSet getQueuesForReport(ReportType reportType, string strColumns, string groupByColumns, string groups)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int getReportIDByName(string reportName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetReportsOfType(int reportType)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ReportType GetReportType(int reportID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSet getUserSummaryByPrinterIDForReport(DateTime startDate, DateTime endDate, bool bAllRecords, int printerID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSet getUserSummaryByQueueNameForReport(DateTime startDate, DateTime endDate, bool bAllRecords, string queueName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSet getUserSummaryForReport(string strColumns, DateTime startDate, DateTime endDate, bool bAllRecords)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Insert and Update take the full report definition yet store nothing; a caller that
        /// ignores the exception would lose the whole definition.
        /// </summary>
        public int Insert(string r_reportName, string r_comment, int r_format, string r_columns, int r_type, string r_groups, string r_groupByColumns, int r_periodType, int r_periodSize, DateTime r_startDate, DateTime r_endDate, int r_emailSubjectType, string r_emailSubject, int r_emailNoteType, string r_emailNote, string r_culture, string r_apps)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSet modifyUserSummaryForReport(DataSet ds)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool Update(int r_reportID, string r_reportName, string r_comment, int r_format, string r_columns, int r_type, string r_groups, string r_groupByColumns, int r_periodType, int r_periodSize, DateTime r_startDate, DateTime r_endDate, int r_emailSubjectType, string r_emailSubject, int r_emailNoteType, string r_emailNote, string r_culture, string r_apps)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool UpdateGroups(int r_reportID, string r_groups)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSet getXdmConfiguration()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSet getSupplyInfoForReport(string strColumns, string groupByColumns, string groups, DateTime startDate, DateTime endDate, bool bAllRecords, bool bLatestRecord, string strActiveDNSStatus)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSet getFirmwareUpgradeForReport(string strColumns, string groupByColumns, string groups, DateTime startDate, DateTime endDate, bool bAllRecords, bool bLatestRecord)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSet getPasswordAuditReport(string policyName, DateTime startDate, DateTime endDate, bool bAllRecords, bool bLatestRecord)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.DataTable GetSecurityEmailReport(int PolicyId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.DataSet getFirmwareUpgradeScheduleOnlyReport(int taskID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public List<Entities.PrinterUpgradeStatus> GetPrinterUpgradeScheduleOnlyReport(int Id)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.DataTable GetPrinterUpgradeMonitorOnlyReport(int policyId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.DataTable GetPrinterUpgradeMonitorAndUpgradeReport(int policyId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.DataTable GetPrinterUpgradeScheduleReport(int policyId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.DataTable GetResultAttachmentByPolicyId(int PolicyId, int PolicyType)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.DataSet getCertificateAuditReport(int taskID, string LangId, out int type)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
