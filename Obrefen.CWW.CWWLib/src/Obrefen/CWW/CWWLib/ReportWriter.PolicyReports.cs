using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using MimeZo.SecurityProvider;
using Obrefen.CWW.CWWLib.ConfigurationSet.Reports;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// ReportWriter's policy report files (password, firmware monitor/upgrade, upgrade schedule,
    /// certificate and security audit), which Reports.generate calls by report type, and the
    /// small row and header helpers the other ReportWriter parts call.
    /// </summary>
    public partial class ReportWriter
    {
        #region Helpers

        /// <summary>
        /// "3,12" gives the names of groups 3 and 12, joined by ", " (for job accounting reports the
        /// entries are job types, as report.jobTypes reads them); a non-numeric entry stays as it is.
        /// </summary>
        private string translateGroupNames(string groupIDs)
        {
            List<string> names = new List<string>();
            foreach (string group in (groupIDs ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int groupID;
                if (!int.TryParse(group.Trim(), out groupID))
                    names.Add(group.Trim());
                else if (reportType == ReportType.jobAccounting)
                    names.Add(JobAccountingMgr.getJobTypeString(LangObject, LangID, (Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job.JobTypes)groupID));
                else
                    names.Add(getGroupName(_LangID, groupID, true));
            }
            return string.Join(", ", names.ToArray());
        }

        /// <summary>The column's display name from the report's column table, else the column name.</summary>
        private string fieldNameTranslation(string columnName)
        {
            if (allColumns != null && allColumns.ContainsKey(columnName) && allColumns[columnName] != null)
                return allColumns[columnName].ToString();
            return columnName;
        }

        /// <summary>Quotes a value as one CSV field, doubling the quotes inside it.</summary>
        private string AddEscapeSequenceInCsvData(string value)
        {
            return "\"" + (value ?? "").Replace("\"", "\"\"") + "\"";
        }

        /// <summary>Text of a firmware upgrade operation status (pus_/pur_operationStatus); other values give "".</summary>
        private string operationStatusBinder(int status)
        {
            switch ((FirmwareUpgradeEnums.PrinterUpgradeStatus)status)
            {
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Pending: return _LangObject.getString(_LangID, "SDE_PENDING");
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Sending: return _LangObject.getString(_LangID, "SDE_SENDING2");
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying: return _LangObject.getString(_LangID, "SDE_VERIFYING");
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Stopped: return _LangObject.getString(_LangID, "SDE_STOPPED2");
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Warning: return _LangObject.getString(_LangID, "SDE_WARNING");
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed: return _LangObject.getString(_LangID, "SDE_PASSED");
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed: return _LangObject.getString(_LangID, "SDE_FAILED");
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Aborted: return _LangObject.getString(_LangID, "SDE_ABORTED");
                default: return "";
            }
        }

        /// <summary>Language key of a setting's stored result (ResultStatus), reduced as CSTR_Convert does.</summary>
        private string GetFeatureResultStatus(string resultStatus)
        {
            int value;
            int.TryParse(resultStatus, out value);
            switch (CSTR_Convert(value))
            {
                case CSTRResult.Passed: return "SDE_PASSED";
                case CSTRResult.Failed: return "SDE_FAILED";
                case CSTRResult.Warning: return "SDE_WARNING";
                default: return "SDE_UNKNOWN";
            }
        }

        /// <summary>
        /// A setting that failed although the printer answered has no current or desired value to
        /// show, as on the task results page: both are cleared in the row.
        /// </summary>
        private void ProcessResults(DataRow row)
        {
            int result;
            if (row.Table.Columns.Contains("ResultStatus") && int.TryParse(row["ResultStatus"].ToString(), out result)
                && CSTR_Convert(result) == CSTRResult.Failed
                && row.Table.Columns.Contains("ResponseStatus") && row["ResponseStatus"].ToString() == ((int)CommunicationResponse.Success).ToString())
            {
                row["OldValue"] = DBNull.Value;
                row["NewValue"] = DBNull.Value;
            }
        }

        /// <summary>The task line above a configuration task's printers: task or policy name, configuration set(s) and last run.</summary>
        private void WriteConfigSetDetails(DataRow dataRow, string taskName, string configSetName, DateTime lastRun, bool isPolicy)
        {
            objHTMLWriter.WriteLine("<table width=\"100%\">");
            objHTMLWriter.WriteLine("<tr>");
            objHTMLWriter.Write(WrapStringWithRightAlign(fixSpecialChars(_LangObject.getString(_LangID, isPolicy ? "SDE_CONFIGURATION_POLICY" : "SDE_CONFIGURATION_TASK")), true));
            objHTMLWriter.Write(WrapStringWithLeftAlign(fixSpecialChars(taskName)));
            objHTMLWriter.Write(WrapStringWithRightAlign(fixSpecialChars(_LangObject.getString(_LangID, isPolicy ? "SDE_CONFIGURATION_SETS1" : "SDE_CONFIGURATION_SET")), true));
            objHTMLWriter.Write(WrapStringWithLeftAlign(fixSpecialChars(configSetName)));
            objHTMLWriter.Write(WrapStringForLatRunColumn(fixSpecialChars(_LangObject.getString(_LangID, "SDE_LAST_RUN")), true));
            objHTMLWriter.Write(WrapStringWithLeftAlign(fixSpecialChars(lastRun.ToString())));
            objHTMLWriter.WriteLine("</tr>");
            objHTMLWriter.WriteLine("</table>");
        }

        /// <summary>One CSV line per audit row of a printer: policy name, last run, then the row's columns.</summary>
        private void WritePasswordPrinterCSV(string policyName, string lastRun, ReportAuditCheck settings, DataRow[] dataRows)
        {
            foreach (DataRow row in dataRows)
            {
                StringBuilder line = new StringBuilder();
                line.Append(checkFormat(policyName)).Append(",").Append(lastRun);
                foreach (DataColumn column in row.Table.Columns)
                {
                    line.Append(",").Append(checkFormat(getFieldValue(column.ColumnName, row, true)));
                }
                objCSVWriter.WriteLine(line.ToString());
            }
        }

        /// <summary>The security audit rows as an HTML table.</summary>
        private void WriteSecurityAuditData(DataTable table)
        {
            WriteHtmlDataTable(table);
        }

        /// <summary>A table of all columns of the rows, headed by the columns' display names.</summary>
        private void WriteHtmlDataTable(DataTable table)
        {
            if (table == null || table.Rows.Count == 0)
            {
                objHTMLWriter.WriteLine("<br><span class=\"title\">" + _LangObject.getString(_LangID, "SDE_NO_DATA_FOUND") + "<br>");
                return;
            }
            objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 bordercolor=Black border=1 style=\"border: 1px Solid Black; width:100%;\">");
            objHTMLWriter.WriteLine("<tr>");
            foreach (DataColumn column in table.Columns)
                objHTMLWriter.Write(WrapStringWithTagsBorder(fixSpecialChars(fieldNameTranslation(column.ColumnName)), true));
            objHTMLWriter.WriteLine("</tr>");
            for (int i = 0; i < table.Rows.Count; i++)
            {
                objHTMLWriter.WriteLine(i % 2 == 0 ? "<tr bgcolor=#DDDDDD valign=top>" : "<tr valign=top>");
                foreach (DataColumn column in table.Columns)
                    objHTMLWriter.Write(WrapStringWithTagsBorder(fixSpecialChars(getFieldValue(column.ColumnName, table.Rows[i], false))));
                objHTMLWriter.WriteLine("</tr>");
            }
            objHTMLWriter.WriteLine("</table><br />");
        }

        /// <summary>A header line of the columns' display names and one CSV line per row.</summary>
        private void WriteCsvDataTable(DataTable table)
        {
            if (table == null)
                return;
            List<string> names = new List<string>();
            foreach (DataColumn column in table.Columns)
                names.Add(checkFormat(fieldNameTranslation(column.ColumnName)));
            objCSVWriter.WriteLine(string.Join(",", names.ToArray()));
            foreach (DataRow row in table.Rows)
            {
                List<string> values = new List<string>();
                foreach (DataColumn column in table.Columns)
                    values.Add(checkFormat(getFieldValue(column.ColumnName, row, true)));
                objCSVWriter.WriteLine(string.Join(",", values.ToArray()));
            }
        }

        /// <summary>Opens the report file with the language's encoding; false when it cannot be written.</summary>
        private bool OpenReportFile(string fileName, bool html)
        {
            if (fileName == null || fileName.Length == 0)
                throw new ArgumentNullException("fileName must be specified");
            if (!SecurityCommon.ValidatePath(fileName))
                throw new IOException("Attempt to write to unsafe path: " + fileName);
            try
            {
                StreamWriter writer = new StreamWriter(fileName, false, GetEncodingForLang(_LangID, html ? Encoding.Unicode : Encoding.UTF8));
                if (html)
                {
                    nullString = "&nbsp";
                    objHTMLWriter = writer;
                    WriteHTMLHeader();
                }
                else
                {
                    nullString = "";
                    objCSVWriter = writer;
                    WriteCSVHeader();
                }
                return true;
            }
            catch (UnauthorizedAccessException) { return false; }
            catch (ArgumentException) { return false; }
            catch (IOException) { return false; }
            catch (System.Security.SecurityException) { return false; }
        }

        /// <summary>Writes the tables to an HTML or CSV report file, each HTML table under its title.</summary>
        private ReportError WriteTables(string fileName, bool html, List<KeyValuePair<string, DataTable>> tables)
        {
            if (!OpenReportFile(fileName, html))
                return ReportError.CouldNotOverwriteFile;
            try
            {
                foreach (KeyValuePair<string, DataTable> table in tables)
                {
                    if (html)
                    {
                        if (!string.IsNullOrEmpty(table.Key))
                            objHTMLWriter.WriteLine("<span class=\"title\">" + fixSpecialChars(table.Key) + "</span><br>");
                        WriteHtmlDataTable(table.Value);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(table.Key))
                            objCSVWriter.WriteLine(checkFormat(table.Key));
                        WriteCsvDataTable(table.Value);
                    }
                }
                if (html)
                    objHTMLWriter.WriteLine("</body></html>");
            }
            finally
            {
                if (html)
                    objHTMLWriter.Close();
                else
                    objCSVWriter.Close();
            }
            return ReportError.OK;
        }

        #endregion

        #region Policy data

        /// <summary>The audit rows of each password policy of the report, under the policy's name.</summary>
        private List<KeyValuePair<string, DataTable>> GetPasswordPolicyTables(PasswordAuditReport reportObj, DateTime startDate, DateTime endDate, bool allRecords, bool latestRecord)
        {
            List<KeyValuePair<string, DataTable>> tables = new List<KeyValuePair<string, DataTable>>();
            ReportDB dbReport = new ReportDB(GS.Dsn);
            foreach (int policyID in reportObj.PolicyIDs)
            {
                PasswordPolicy.PWPolicy policy = new PasswordPolicy.PasswordPolicyDataAccess().GetPolicyById(policyID);
                if (!string.IsNullOrEmpty(policy.pwPolicyName))
                    tables.Add(new KeyValuePair<string, DataTable>(policy.pwPolicyName, dbReport.getPasswordAuditReport(policy.pwPolicyName, startDate, endDate, allRecords, latestRecord).Tables[0]));
            }
            return tables;
        }

        /// <summary>The firmware audit rows of the report's policy: monitor-only or monitor-and-upgrade.</summary>
        private List<KeyValuePair<string, DataTable>> GetFirmwareAuditTables(FirmwareAuditReport reportObj, bool monitorAndUpgrade)
        {
            PrinterUpgradeAuditReportDB db = new PrinterUpgradeAuditReportDB(GS.Dsn);
            DataTable table = monitorAndUpgrade ? db.GetPrinterUpgradeFirmwareAuditCheckDataByPolicyIDForMU(reportObj.policyID) : db.GetPrinterUpgradeFirmwareAuditCheckDataByPolicyID(reportObj.policyID);
            return new List<KeyValuePair<string, DataTable>>() { new KeyValuePair<string, DataTable>("", table) };
        }

        /// <summary>The scheduled upgrade of each printer of the report's tasks.</summary>
        private List<KeyValuePair<string, DataTable>> GetUpgradeScheduleTables(FirmwareAuditNotificationCheckReport reportObj)
        {
            DataTable table = new DataTable();
            foreach (string column in new string[] { "SDE_IP_ADDRESS", "SDE_SERIAL_NUMBER", "SDE_HOST_NAME", "SDE_PRINTER_MODEL", "SDE_STATUS", "SDE_ORIGINAL_FIRMWARE", "SDE_FINAL_FIRMWARE" })
                table.Columns.Add(_LangObject.getString(_LangID, column));
            ReportDB dbReport = new ReportDB(GS.Dsn);
            foreach (int taskID in reportObj.TaskIDs)
            {
                foreach (Entities.PrinterUpgradeStatus status in dbReport.GetPrinterUpgradeScheduleOnlyReport(taskID))
                {
                    table.Rows.Add(status.IpAddress, status.SerialNumber, status.HostName, status.PrinterModel,
                        getString(Enums.FirmwareEnums.GetEnumDescription(status.Status)), status.OriginalFirmware, status.FinalFirmware);
                }
            }
            return new List<KeyValuePair<string, DataTable>>() { new KeyValuePair<string, DataTable>("", table) };
        }

        /// <summary>The printers of each certificate policy (deployment task) of the report.</summary>
        private List<KeyValuePair<string, DataTable>> GetCertificatePolicyTables(CertificateManagementAuditReport reportObj)
        {
            List<KeyValuePair<string, DataTable>> tables = new List<KeyValuePair<string, DataTable>>();
            CertificateManagementDB db = new CertificateManagementDB(GS.Dsn);
            foreach (int policyID in reportObj.PolicyIDs)
            {
                DataTable table = new DataTable();
                using (IDataReader reader = db.GetPrintersByTaskID(policyID))
                {
                    table.Load(reader);
                }
                tables.Add(new KeyValuePair<string, DataTable>("", table));
            }
            return tables;
        }

        #endregion

        #region Report files

        public ReportError WriteHtmlPasswordPolicy(string fileName, PasswordAuditReport reportObj, CommunicationSystem comm, DateTime d_startDate, DateTime d_endDate, bool b_allRecords, bool b_latestRecord)
        {
            return WriteTables(fileName, true, GetPasswordPolicyTables(reportObj, d_startDate, d_endDate, b_allRecords, b_latestRecord));
        }

        public ReportError WriteHtmlirmwareMonitor(string fileName, FirmwareAuditReport reportObj)
        {
            return WriteTables(fileName, true, GetFirmwareAuditTables(reportObj, false));
        }

        public ReportError WriteCSVFirmwareMonitor(string fileName, FirmwareAuditReport reportObj)
        {
            return WriteTables(fileName, false, GetFirmwareAuditTables(reportObj, false));
        }

        public ReportError WriteHtmlFirmwareMonitorAndUpgrade(string fileName, FirmwareAuditReport reportObj)
        {
            return WriteTables(fileName, true, GetFirmwareAuditTables(reportObj, true));
        }

        public ReportError WriteCSVFirmwareMonitorAndUpgrade(string fileName, FirmwareAuditReport reportObj)
        {
            return WriteTables(fileName, false, GetFirmwareAuditTables(reportObj, true));
        }

        public ReportError WriteHtmlUpgradeScheduleOnly(string fileName, FirmwareAuditNotificationCheckReport reportObj)
        {
            return WriteTables(fileName, true, GetUpgradeScheduleTables(reportObj));
        }

        public ReportError WriteCSVUpgradeScheduleOnly(string fileName, FirmwareAuditNotificationCheckReport reportObj)
        {
            return WriteTables(fileName, false, GetUpgradeScheduleTables(reportObj));
        }

        public ReportError WriteHtmlCertificatePolicy(string fileName, CertificateManagementAuditReport reportObj)
        {
            return WriteTables(fileName, true, GetCertificatePolicyTables(reportObj));
        }

        public ReportError WriteCSVCertificatePolicy(string fileName, CertificateManagementAuditReport reportObj)
        {
            return WriteTables(fileName, false, GetCertificatePolicyTables(reportObj));
        }

        public ReportError WriteCSVSecurityAudit(string fileName, SecurityEmailReport reportObj)
        {
            DataTable table = new ReportDB(GS.Dsn).GetSecurityEmailReport(reportObj.PolicyID);
            return WriteTables(fileName, false, new List<KeyValuePair<string, DataTable>>() { new KeyValuePair<string, DataTable>(reportObj.PolicyName, table) });
        }

        #endregion
    }
}
