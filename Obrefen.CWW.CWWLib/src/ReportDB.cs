using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Summary description for ReportsDB.
    /// </summary>
    public class ReportDB : BaseDB, IReportDB
    {
        /// <summary>
        /// Every member except the two config-set task queries forwards to this provider-specific
        /// object.
        /// </summary>
        private IReportDB reportDB;

        public ReportDB(string Dsn)
            : base(Dsn)
		{
            // Unlike RecordUpdater, the provider here is resolved from the Dsn the base class
            // holds, not from a connection string passed in.
            reportDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.ReportDB),
                          typeof(Obrefen.CWW.CWWLib.SqlCe.ReportDB),
                          null)as IReportDB;
		}


		/// <summary>
		/// Deletes the specified report in the database.
		/// </summary>
		/// <param name="r_reportID"> ID of the report to be deleted.</param>
		public bool Delete(int r_reportID)
		{
            return reportDB.Delete(r_reportID);
		}

        public bool Exists(int r_reportID)
        {
            return reportDB.Exists(r_reportID);
        }

        /// <summary>
        /// The returned reader keeps its connection busy until the caller disposes it, so wrap it
        /// in a using block.
        /// </summary>
        public IDataReader Get(int r_reportID)
        {
            return reportDB.Get(r_reportID);
        }

        /// <summary>
        /// strColumns, groupByColumns and groups are raw strings handed on unchanged; their format
        /// is set by the provider implementation.
        /// </summary>
        public DataSet getADDeadEntriesForReport(ReportType reportType,
            string strColumns, string groupByColumns, string groups, int queueStatusNoLongerExistsFlag)
        {
            return reportDB.getADDeadEntriesForReport(reportType, strColumns, groupByColumns, groups, queueStatusNoLongerExistsFlag);
        }

        public IDataReader GetAll()
        {
            return reportDB.GetAll();
        }

        public IDataReader GetAllDefaultReports()
        {
            return reportDB.GetAllDefaultReports();
        }

        /// <summary>
        /// apps defaults to empty here, while the gallery-apps variant below requires it to be
        /// given.
        /// </summary>
        public DataSet getAllDevicesForReport(ReportType reportType,
            string strColumns, string groupByColumns, string groups,
            DateTime startDate, DateTime endDate, bool bAllRecords, bool bLatestRecord, string apps = "")
        {
            return reportDB.getAllDevicesForReport(reportType, strColumns, groupByColumns,
                groups, startDate, endDate, bAllRecords, bLatestRecord, apps);
        }

        public DataSet getGalleryAppsDevicesForReport(ReportType reportType,
            string strColumns, string groupByColumns, string groups,
            DateTime startDate, DateTime endDate, bool bAllRecords, bool bLatestRecord, string apps)
        {
            return reportDB.getGalleryAppsDevicesForReport(reportType, strColumns, groupByColumns,
                groups, startDate, endDate, bAllRecords, bLatestRecord, apps);
        }

        /// <summary>
        /// filterJobTypes is an untyped ArrayList, so its element type is not checked at compile
        /// time; topRows is passed through as given.
        /// </summary>
        public DataSet getAllJobsForReport(string strColumns, string groupByColumns,
            DateTime startDate, DateTime endDate, ArrayList filterJobTypes, int reportperioType, int topRows)
        {
            return reportDB.getAllJobsForReport(strColumns, groupByColumns, startDate, endDate, filterJobTypes, reportperioType, topRows);
        }
        // returns change history dataset for some columns and lastchangedon date
        public DataSet getChangeHistoryForReport(string strColumns, string groupByColumns,
            string groups, DateTime startDate, DateTime endDate, bool allRecords)
        {
            return reportDB.getChangeHistoryForReport(strColumns, groupByColumns, groups, startDate, endDate, allRecords);
        }

        public DataSet getComputersForReport(string strColumns, string groupByColumns,
            string groups, DateTime startDate, DateTime endDate, bool bAllRecords,
            string strActiveDNSStatus)
        {
            return reportDB.getComputersForReport(strColumns, groupByColumns, groups, startDate,
                endDate, bAllRecords, strActiveDNSStatus);
        }

        public DataSet getFleetSecurityInfoForReport( string strColumns, string groupByColumns,
    string groups, DateTime startDate, DateTime endDate, bool bAllRecords, string strActiveDNSStatus)
        {
            return reportDB.getFleetSecurityInfoForReport(strColumns, groupByColumns, groups, startDate,
                endDate, bAllRecords, strActiveDNSStatus);
        }

        public DataSet getPluginDetailsForReport(string strColumns, string groupByColumns, string groups)
        {
            return reportDB.getPluginDetailsForReport(strColumns, groupByColumns, groups);
        }

        public DataSet getMcafeeSecurityInfoForReport(string strColumns, string groupByColumns,
string groups, DateTime startDate, DateTime endDate, bool bAllRecords, bool bLatestRecord, string strActiveDNSStatus)
        {
            return reportDB.getMcafeeSecurityInfoForReport(strColumns, groupByColumns, groups, startDate,
                endDate, bAllRecords, bLatestRecord, strActiveDNSStatus);
        }

        public DataSet getSupplyInfoForReport(string strColumns, string groupByColumns, string groups,
            DateTime startDate, DateTime endDate, bool bAllRecords, bool bLatestRecord, string strActiveDNSStatus)
        {
            return reportDB.getSupplyInfoForReport(strColumns, groupByColumns, groups, startDate,
                endDate, bAllRecords, bLatestRecord, strActiveDNSStatus);
        }

        public DataSet getFirmwareUpgradeForReport(
            string strColumns,string groupByColumns,string groups,DateTime startDate,DateTime endDate,
            bool bAllRecords,bool bLatestRecord)
        {
            return reportDB.getFirmwareUpgradeForReport(strColumns, groupByColumns, groups, startDate,
                endDate, bAllRecords, bLatestRecord);
        }

        /// <summary>
        /// An ID reserved here can be taken by a concurrent Insert before it is used, so prefer the
        /// ID that Insert returns.
        /// </summary>
        public int getNextReportID()
        {
            return reportDB.getNextReportID();
        }

        public int getNumberOfReports()
        {
            return reportDB.getNumberOfReports();
        }

        public DataSet getQueuesForReport(ReportType reportType, string strColumns, string groupByColumns, string groups)
        {
            return reportDB.getQueuesForReport(reportType, strColumns, groupByColumns, groups);
        }

        public int getReportIDByName(string reportName)
        {
            return reportDB.getReportIDByName(reportName);
        }


        /// <summary>
        /// reportType is a raw int here, while GetReportType below returns the ReportType enum.
        /// </summary>
        public IDataReader GetReportsOfType(int reportType)
        {
            return reportDB.GetReportsOfType(reportType);
        }

        public ReportType GetReportType(int reportID)
        {
            return reportDB.GetReportType(reportID);
        }

        public DataSet getUserSummaryByPrinterIDForReport(DateTime startDate,
            DateTime endDate, bool bAllRecords, int printerID)
        {
            return reportDB.getUserSummaryByPrinterIDForReport(startDate, endDate, bAllRecords, printerID);
        }

        public DataSet getUserSummaryByQueueNameForReport(DateTime startDate,
            DateTime endDate, bool bAllRecords, string queueName)
        {
            return reportDB.getUserSummaryByQueueNameForReport(startDate, endDate, bAllRecords, queueName);
        }

        // returns user summary dataset for some columns and lastchangedon date
        public DataSet getUserSummaryForReport(string strColumns,
            DateTime startDate, DateTime endDate, bool bAllRecords)
        {
            return reportDB.getUserSummaryForReport(strColumns, startDate, endDate, bAllRecords);
        }

        /// <summary>
        /// Returns the new report's ID from the provider; the parameter order must match the
        /// provider's Insert exactly, because many of the arguments share a type.
        /// </summary>
        public int Insert(string r_reportName, string r_comment, int r_format,
            string r_columns, int r_type, string r_groups, string r_groupByColumns,
            int r_periodType, int r_periodSize, DateTime r_startDate, DateTime r_endDate,
            int r_emailSubjectType, string r_emailSubject, int r_emailNoteType,
            string r_emailNote, string r_culture, string r_apps)
        {
            return reportDB.Insert(r_reportName, r_comment, r_format, r_columns,
                r_type, r_groups, r_groupByColumns, r_periodType, r_periodSize, r_startDate,
                r_endDate, r_emailSubjectType, r_emailSubject, r_emailNoteType, r_emailNote, r_culture, r_apps);
        }

        public DataSet modifyUserSummaryForReport(DataSet ds)
        {
            return reportDB.modifyUserSummaryForReport(ds);
        }
		/// <summary>
		/// Updates the the specified report.
		/// </summary>
        public bool Update(int r_reportID, string r_reportName, string r_comment, int r_format,
            string r_columns, int r_type, string r_groups, string r_groupByColumns,
            int r_periodType, int r_periodSize, DateTime r_startDate, DateTime r_endDate,
            int r_emailSubjectType, string r_emailSubject, int r_emailNoteType,
            string r_emailNote,string r_culture,string r_apps)
		{
            return reportDB.Update(r_reportID, r_reportName, r_comment, r_format,
                r_columns, r_type, r_groups, r_groupByColumns, r_periodType, r_periodSize, r_startDate,
                r_endDate, r_emailSubjectType, r_emailSubject, r_emailNoteType, r_emailNote, r_culture, r_apps);
		}
        /// <summary>
        /// Rewrites only the group list of an existing report, so the other stored fields need not
        /// be sent again.
        /// </summary>
        public bool UpdateGroups(int r_reportID, string r_groups)
        {
            return reportDB.UpdateGroups(r_reportID, r_groups);

        }
        /// <summary>
        /// Skips the provider object and calls the task layer with this Dsn, so the provider choice
        /// is made there instead.
        /// </summary>
        public DataSet getConfigSetTaskResults(int configSetTaskID, DateTime startDate, DateTime endDate, bool allRecords, bool latestRecord, string resultTypeInclusion, string LangId)
        {
            return CWWLib.ConfigurationSet.Task.TaskDB.GetAuditCheckResults(configSetTaskID, this.Dsn, startDate, endDate, allRecords, latestRecord, resultTypeInclusion, LangId);
        }
        /// <summary>
        /// Same routing as above, but without a language ID.
        /// </summary>
        public DataSet GetConfigSetTaskRebootResults(int configSetTaskID, DateTime startDate, DateTime endDate, bool allRecords, bool latestRecord, string resultTypeInclusion)
        {
            return CWWLib.ConfigurationSet.Task.TaskDB.GetAuditCheckRebootResult(configSetTaskID, this.Dsn, startDate, endDate, allRecords, latestRecord, resultTypeInclusion);
        }

        public DataSet getXdmConfiguration()
        {
            return reportDB.getXdmConfiguration();
        }

        public DataSet getPasswordAuditReport(string policyName, DateTime startDate, DateTime endDate, bool bAllRecords, bool bLatestRecord)
        {
            return reportDB.getPasswordAuditReport(policyName, startDate, endDate, bAllRecords, bLatestRecord);
        }

        /// <summary>
        /// type is an out parameter that the provider sets alongside the returned DataSet.
        /// </summary>
        public DataSet getCertificateAuditReport(int taskID, string LangId, out int type)
        {
            return reportDB.getCertificateAuditReport(taskID, LangId, out type);
        }

        public DataTable GetSecurityEmailReport(int PolicyId)
        {
            return reportDB.GetSecurityEmailReport(PolicyId);
        }

        public List<Entities.PrinterUpgradeStatus> GetPrinterUpgradeScheduleOnlyReport(int taskID)
        {
            return reportDB.GetPrinterUpgradeScheduleOnlyReport(taskID);
        }

        public DataTable GetPrinterUpgradeMonitorOnlyReport(int PolicyId)
        {
            return reportDB.GetPrinterUpgradeMonitorOnlyReport(PolicyId);
        }

        public DataTable GetPrinterUpgradeMonitorAndUpgradeReport(int PolicyId)
        {
            return reportDB.GetPrinterUpgradeMonitorAndUpgradeReport(PolicyId);
        }

        public DataTable GetPrinterUpgradeScheduleReport(int PolicyId)
        {
            return reportDB.GetPrinterUpgradeScheduleReport(PolicyId);
        }

        public DataTable GetResultAttachmentByPolicyId(int PolicyId, int PolicyType)
        {
            return  reportDB.GetResultAttachmentByPolicyId(PolicyId, PolicyType);
        }
    }
}
