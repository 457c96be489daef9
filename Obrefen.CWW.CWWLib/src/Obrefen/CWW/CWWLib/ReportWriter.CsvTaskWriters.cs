using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;
using System.Data.SqlTypes;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.DotNetLib;
using System.Data.Common;
using System.Data.SqlClient;

using System.Threading.Tasks;

using Obrefen.CWW.CWWLib.Enums;

namespace Obrefen.CWW.CWWLib
{
    public partial class ReportWriter : Base
    {
        #region audit_report

        /// <summary>
        /// Writes the audit CSV for the configuration tasks or policies in reportObj.TaskIDs.
        /// Failing to open the file returns CouldNotOverwriteFile. Any other caught error is
        /// logged, whatever was written so far is kept, and the method still returns OK.
        /// </summary>
        public ReportError WriteCSVConfigTask(string fileName, AuditCheckTaskReport reportObj, CommunicationSystem comm, DateTime d_startDate, DateTime d_endDate, bool b_allRecords, bool b_latestRecord)
        {
            int nCount = 0;
            int taskType = 0;

            try
            {
                // The ArgumentNullException and the unsafe-path IOException are both thrown inside
                // the outer try. They end up in the outer catch blocks below, are logged, and the
                // method returns OK without creating a file.
                if (null == fileName || fileName.Length == 0)
                {
                    throw new System.ArgumentNullException();
                }
                if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(fileName))
                {
                    string errorMessage = "WriteCSVConfigTask: Attempt to write to unsafe path: " + fileName;
                    throw new System.IO.IOException(errorMessage);
                }
                try
                {
                    // Get the appropriate encoding for the current language and create a stream writer
                    Encoding encoding = GetEncodingForSelectedLang(_LangID, Encoding.UTF8);
                    // Passing false overwrites any existing file instead of appending to it.
                    objCSVWriter = new StreamWriter(fileName, false, encoding);
                }
                catch (System.UnauthorizedAccessException)
                {
                    return ReportError.CouldNotOverwriteFile;
                }
                catch (System.ArgumentException)
                {
                    return ReportError.CouldNotOverwriteFile;
                }
                catch (System.IO.DirectoryNotFoundException)
                {
                    return ReportError.CouldNotOverwriteFile;
                }
                catch (System.IO.IOException)
                {
                    return ReportError.CouldNotOverwriteFile;
                }
                catch (System.Security.SecurityException)
                {
                    return ReportError.CouldNotOverwriteFile;
                }

                // The report header block goes before the column row. WriteCSVHeader needs
                // objCSVWriter to be open already.
                WriteCSVHeader();

                // Construct tasks string 
                bool bPolicy = false;
                // This pass only reads whether any task is a policy, which picks the header
                // wording. The localized names it sets belong to objects that are then discarded.
                // The second loop builds its own task objects again.
                foreach (int id in reportObj.TaskIDs)
                {
                    CWWLib.ConfigurationSet.Task.ConfigSetTask configTask = new CWWLib.ConfigurationSet.Task.ConfigSetTask(id, comm);
                    if (configTask.cst_isPolicy)
                        bPolicy = true;

                    // Check if it's a Default type, if yes get the appropriate string from the local dictionary
                    if (configTask.cst_DefaultType == 1 && configTask.cst_name.Contains(" "))
                    {
                        // A default entry's name is "<key> <suffix>". Only the first word is
                        // looked up in the language table and the rest is kept. For example, "KEY
                        // Copy 2" becomes the localized KEY text followed by " Copy 2".
                        string name1 = configTask.cst_name.Substring(0, configTask.cst_name.IndexOf(' '));
                        string name2 = configTask.cst_name.Substring(configTask.cst_name.IndexOf(' ') + 1);
                        configTask.cst_name = _LangObject.getString(_LangID, name1) + " " + name2;
                    }
                    else
                        configTask.cst_name = configTask.cst_DefaultType == 1 ? _LangObject.getString(_LangID, configTask.cst_name) : configTask.cst_name;
                }

                // Concatenating onto null is allowed in C#, where it acts as an empty string, so
                // the first += yields just the label and its comma.
                string header = null;

                if (bPolicy)
                    header += _LangObject.getString(_LangID, "SDE_CONFIGURATION_POLICY") + ",";
                else
                    header += _LangObject.getString(_LangID, "SDE_CONFIGURATION_TASK") + ",";
                
                if (bPolicy)
                    header += _LangObject.getString(_LangID, "SDE_CONFIGURATION_SETS1") + ",";
                else
                    header += _LangObject.getString(_LangID, "SDE_CONFIGURATION_SET") + ",";
                


                header += _LangObject.getString(_LangID, "SDE_LAST_RUN") + ",";
                header += _LangObject.getString(_LangID, "SDE_SYSTEM_NAME") + ",";
                header += _LangObject.getString(_LangID, "SDE_IP_ADDRESS") + ",";
                header += _LangObject.getString(_LangID, "SDE_PRINTER_MODEL") + ",";
                header += _LangObject.getString(_LangID, "SDE_SERIAL_NUMBER") + ",";
                header += _LangObject.getString(_LangID, "SDE_CATEGORY") + ",";
                header += _LangObject.getString(_LangID, "SDE_SETTINGS") + ",";
                header += _LangObject.getString(_LangID, "SDE_DATE") + ",";
                header += _LangObject.getString(_LangID, "SDE_CURRENT") + ",";
                header += _LangObject.getString(_LangID, "SDE_DESIRED") + ",";
                header += _LangObject.getString(_LangID, "SDE_RESULTS") + ",";
                header += _LangObject.getString(_LangID, "SDE_PATH");

                objCSVWriter.WriteLine(header);

                ReportDB dbReport = new ReportDB(GS.Dsn);
                // get the data from DB for each task and write it out to the file
                foreach (int taskID in reportObj.TaskIDs)
                {
                    string taskString = "";
                    string printerID = "";
                    string resultType = "0,1,2,3,4";
                    CWWLib.ConfigurationSet.Task.ConfigSetTask task = new CWWLib.ConfigurationSet.Task.ConfigSetTask(taskID, comm);
                    taskType = task.cst_type;
                    if (task.cst_isPolicy)
                    {
                        // When a policy report does not come from the report UI, the caller's
                        // range flags are overridden so that only the latest record is used. The
                        // override stays on b_allRecords and b_latestRecord for every later task
                        // in the loop.
                        if (!reportObj.fromReportUI)
                        {
                            b_allRecords = false;
                            b_latestRecord = true;
                        }
                        string resultTypeInclusion = task.cst_resultTypeInclusion;
                        if (task.cst_DefaultType == 1 && task.cst_name.Contains(" "))
                        {
                            string name1 = task.cst_name.Substring(0, task.cst_name.IndexOf(' '));
                            string name2 = task.cst_name.Substring(task.cst_name.IndexOf(' ') + 1);
                            task.cst_name = _LangObject.getString(_LangID, name1) + " " + name2;
                        }
                        else
                            task.cst_name = task.cst_DefaultType == 1 ? _LangObject.getString(_LangID, task.cst_name) : task.cst_name;

                        if (null != resultTypeInclusion && resultTypeInclusion.Length > 0)
                        {
                            string[] idsToBeDisplayed = resultTypeInclusion.Split(',');
                            List<string> resultType1_ = new List<string>();

                            foreach (string type in idsToBeDisplayed)
                            {
                                // Each inclusion id maps to a group of result codes. Contains is
                                // tested in the order 3, 2, 1, so an entry holding several digits
                                // takes only the first match. For example, an inclusion of "1,3"
                                // gives the filter "3,0,1". Ids that match none of the three are
                                // dropped.
                                if (type.Contains("3"))
                                    resultType1_.Add("0,1");
                                else if (type.Contains("2"))
                                    resultType1_.Add("2,4");
                                else if (type.Contains("1"))
                                    resultType1_.Add("3");
                            }
                            // If no entry matched, this is an empty string, which replaces the
                            // default "0,1,2,3,4" filter.
                            resultType = string.Join(",", resultType1_.ToArray());
                        }
                    }
                    
                    // Task type 4 takes its rows from the reboot result query, which takes no
                    // language id. All other types use the general result query, which does.
                    if (taskType == 4)
                    {
                        _dt = dbReport.GetConfigSetTaskRebootResults(taskID, d_startDate, d_endDate, b_allRecords, b_latestRecord, resultType).Tables[0];
                    }
                    else
                    {
                        _dt = dbReport.getConfigSetTaskResults(taskID, d_startDate, d_endDate, b_allRecords, b_latestRecord, resultType, _LangID).Tables[0];
                    }

                    if (_dt.Rows.Count == 0)
                    {
                        // No records matched. Not adding anything.
                    }
                    else if (_dt.Rows.Count > 0)
                    {
                        string configSet = string.Empty;
                        if (task.cst_isPolicy)
                            configSet = CWW.CWWLib.ConfigurationSet.ConfigSetManager.GetConfigSetIDs(task.cst_id); //For policies display the List of Configsets
                        else
                            configSet = CWW.CWWLib.ConfigurationSet.ConfigSetManager.GetNameByID(task.cst_configSetID);
                        DateTime startdate = task.StartTime;

                        List<string> tempList = new List<string>();
                        
                        // The result table can hold several rows for one printer. The first row
                        // seen for each PrinterID writes all of that printer's rows in one go, and
                        // tempList stops later rows from writing them again.
                        foreach (DataRow row in _dt.Rows)
                        {
                            taskString = row["ConfigSetTaskID"].ToString();
                            // ProcessResults runs on every row, including rows whose printer has
                            // already been written.
                            ProcessResults(row);
                            printerID = row["PrinterID"].ToString();
                            if (!tempList.Contains(printerID))
                            {
                                printerID = row["PrinterID"].ToString();
                                // Single quotes are doubled because the value is placed inside a
                                // DataTable.Select filter literal. An unescaped quote would break
                                // the expression and throw.
                                string query = string.Format("[PrinterID] = '{0}'", printerID.Replace("'", "''"));
                                WriteConfigSetPrinterCSV(task.cst_name, configSet, startdate.ToString(), reportObj.Settings, _dt.Select(query));
                                tempList.Add(printerID);
                            }
                        }
                    }

                }

            }
            catch (System.ArgumentException ex1)
            {
                ErrorLog.getInstance().logError("Exception creating Audit Check Report in CSV format: " + ex1.ToString());
            }
            catch (System.FormatException ex2)
            {
                ErrorLog.getInstance().logError("Exception creating Audit Check Report in CSV format: " + ex2.ToString());
            }
            catch (System.InvalidOperationException ex3)
            {
                ErrorLog.getInstance().logError("Exception creating Audit Check Report in CSV format: " + ex3.ToString());
            }
            catch (System.IO.IOException ex4)
            {
                ErrorLog.getInstance().logError("Exception creating Audit Check Report in CSV format: " + ex4.ToString());
            }
            catch (SqlException ex5)
            {
                ErrorLog.getInstance().logError("Exception creating Audit Check Report in CSV format: " + ex5.ToString());
            }
            finally
            {
                // The writer is closed on every path that gets past opening the file. On the early
                // CouldNotOverwriteFile returns it is null or belongs to an earlier call.
                if (objCSVWriter != null)
                    objCSVWriter.Close();
            }
            return ReportError.OK;
        }

        /// <summary>
        /// Writes one CSV line per row of dtFirmwareUpgradeReport, which the caller supplies
        /// already queried. The date range and flags are not used to filter anything here.
        /// </summary>
        public ReportError WriteCSVFirmwareUpgradeTask(string fileName, FirmwareAuditNotificationCheckReport reportObj, DataTable dtFirmwareUpgradeReport, DateTime d_startDate, DateTime d_endDate, bool b_allRecords)
        {
            int nCount = 0;
            try
            {
                if (null == fileName || fileName.Length == 0)
                {
                    throw new System.ArgumentNullException();
                }
                if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(fileName))
                {
                    string errorMessage = "WriteCSVFirmwareUpgradeTask: Attempt to write to unsafe path: " + fileName;
                    throw new System.IO.IOException(errorMessage);
                }
                try
                {
                    // Get the appropriate encoding for the current language and create a stream writer
                    Encoding encoding = GetEncodingForSelectedLang(_LangID, Encoding.UTF8);
                    objCSVWriter = new StreamWriter(fileName, false, encoding);                   
                }
                catch (System.UnauthorizedAccessException)
                {
                    return ReportError.CouldNotOverwriteFile;
                }
                catch (System.ArgumentException)
                {
                    return ReportError.CouldNotOverwriteFile;
                }
                catch (System.IO.DirectoryNotFoundException)
                {
                    return ReportError.CouldNotOverwriteFile;
                }
                catch (System.IO.IOException)
                {
                    return ReportError.CouldNotOverwriteFile;
                }
                catch (System.Security.SecurityException)
                {
                    return ReportError.CouldNotOverwriteFile;
                }

                WriteCSVHeader();

                // Construct Firmwareheader string 
                string header = null;               

                header += _LangObject.getString(_LangID, "SDE_IP_ADDRESS") + ",";
                header += _LangObject.getString(_LangID, "SDE_SERIAL_NUMBER") + ",";
                header += _LangObject.getString(_LangID, "SDE_HOST_NAME") + ",";
                header += _LangObject.getString(_LangID, "SDE_POLICY_TYPE") + ",";
                header += _LangObject.getString(_LangID, "SDE_PRINTER_MODEL") + ",";
                header += _LangObject.getString(_LangID, "SDE_STATUS") + ",";
                header += _LangObject.getString(_LangID, "SDE_ORIGINAL_FIRMWARE") + ",";
                header += _LangObject.getString(_LangID, "SDE_FINAL_FIRMWARE") + ",";
                header += _LangObject.getString(_LangID, "SDE_START_DATE") + ",";
                header += _LangObject.getString(_LangID, "SDE_END_DATE") + ",";
                header += _LangObject.getString(_LangID, "SDE_UPGRADE_FILE") + ",";
                header += _LangObject.getString(_LangID, "SDE_DESCRIPTION");               

                objCSVWriter.WriteLine(header);
                
                bool bStatus = true;                

                if (dtFirmwareUpgradeReport.Rows.Count > 0)
                {
                    foreach (DataRow row in dtFirmwareUpgradeReport.Rows)
                    {
                        StringBuilder upgradeReport = new StringBuilder();

                        upgradeReport.Append(row["IPAddress"].ToString() + ",");
                        upgradeReport.Append(row["SerialNumber"].ToString() + ",");
                        upgradeReport.Append(row["HostName"].ToString() + ",");
                        // PolicyType and Status are cast straight to their enums, so those columns
                        // must hold values that unbox to the enums' underlying type. A DBNull
                        // value throws InvalidCastException, which none of the catch blocks
                        // handle.
                        upgradeReport.Append(Enums.FirmwareEnums.GetEnumDescription(((Enums.FirmwareEnums.FirmwarePolicyType)row["PolicyType"])) + ",");
                        upgradeReport.Append(row["PrinterModel"].ToString() + ",");
                        upgradeReport.Append(Enums.FirmwareEnums.GetEnumDescription(((Enums.FirmwareEnums.PrinterUpgradeStatus)row["Status"])) + ",");
                        // Firmware version strings can contain commas, so they are wrapped in
                        // quotes to keep them in one CSV field. Other columns are written as they
                        // are.
                        upgradeReport.Append(row["OriginalFirmware"].ToString().Contains(",") ? "\"" + row["OriginalFirmware"].ToString() + "\"" : row["OriginalFirmware"].ToString());
                        upgradeReport.Append(",");
                        upgradeReport.Append(row["FinalFirmware"].ToString().Contains(",") ? "\"" + row["FinalFirmware"].ToString() + "\"" : row["FinalFirmware"].ToString());
                        upgradeReport.Append(",");
                        upgradeReport.Append(row["StartDate"].ToString() + ",");   
                        upgradeReport.Append(row["EndDate"].ToString() + ",");
                        upgradeReport.Append(row["UpgradeFile"].ToString() + ",");
                        upgradeReport.Append(row["Description"].ToString());

                        objCSVWriter.WriteLine(upgradeReport.ToString());
                    }

                }

            }
            catch (System.ArgumentException ex1)
            {
                ErrorLog.getInstance().logError("Exception creating Firmware Upgrade Check Report in CSV format: " + ex1.ToString());
            }
            catch (System.FormatException ex2)
            {
                ErrorLog.getInstance().logError("Exception creating Firmware Upgrade Check Report in CSV format:" + ex2.ToString());
            }
            catch (System.InvalidOperationException ex3)
            {
                ErrorLog.getInstance().logError("Exception creating Firmware Upgrade Check Report in CSV format:" + ex3.ToString());
            }
            catch (System.IO.IOException ex4)
            {
                ErrorLog.getInstance().logError("Exception creating Firmware Upgrade Check Report in CSV format:" + ex4.ToString());
            }
            catch (SqlException ex5)
            {
                ErrorLog.getInstance().logError("Exception creating Firmware Upgrade Check Report in CSV format: " + ex5.ToString());
            }
            finally
            {
                if (objCSVWriter != null)
                    objCSVWriter.Close();
            }
            return ReportError.OK;
        }

        /// <summary>
        /// Writes the password policy audit CSV for each id in reportObj.PolicyIDs. Policies whose
        /// name comes back empty are skipped.
        /// </summary>
        public ReportError WriteCSVPasswordPolicy(string fileName, PasswordAuditReport reportObj, CommunicationSystem comm, DateTime d_startDate, DateTime d_endDate, bool b_allRecords, bool b_latestRecord)
        {
            int nCount = 0;
            try
            {
                if (null == fileName || fileName.Length == 0)
                {
                    throw new System.ArgumentNullException();
                }
                if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(fileName))
                {
                    string errorMessage = "WriteCSVPasswordPolicy: Attempt to write to unsafe path: " + fileName;
                    throw new System.IO.IOException(errorMessage);
                }
                try
                {
                    // Get the appropriate encoding for the current language and create a stream writer

                    Encoding encoding = GetEncodingForLang(_LangID, Encoding.UTF8);
                    objCSVWriter = new StreamWriter(fileName, false, encoding);
                }
                catch (System.UnauthorizedAccessException)
                {
                    return ReportError.CouldNotOverwriteFile;
                }
                catch (System.ArgumentException)
                {
                    return ReportError.CouldNotOverwriteFile;
                }
                catch (System.IO.DirectoryNotFoundException)
                {
                    return ReportError.CouldNotOverwriteFile;
                }
                catch (System.IO.IOException)
                {
                    return ReportError.CouldNotOverwriteFile;
                }
                catch (System.Security.SecurityException)
                {
                    return ReportError.CouldNotOverwriteFile;
                }

                WriteCSVHeader();
                // Construct tasks string 
                foreach (int id in reportObj.PolicyIDs)
                {
                    CWWLib.PasswordPolicy.PWPolicy policy = new CWWLib.PasswordPolicy.PWPolicy();

                    // Check if it's a Default type, if yes get the appropriate string from the local dictionary
                    if (policy.pwPolicyDefaultType == Obrefen.CWW.CWWLib.PasswordPolicy.PasswordEnums.DefaultPolicyType.Base && policy.pwPolicyName.Contains(" "))
                    {
                        string name1 = policy.pwPolicyName.Substring(0, policy.pwPolicyName.IndexOf(' '));
                        string name2 = policy.pwPolicyName.Substring(policy.pwPolicyName.IndexOf(' ') + 1);
                            policy.pwPolicyName = _LangObject.getString(_LangID, name1) + " " + name2;
                    }
                    else
                        policy.pwPolicyName = policy.pwPolicyDefaultType == Obrefen.CWW.CWWLib.PasswordPolicy.PasswordEnums.DefaultPolicyType.Base ? _LangObject.getString(_LangID, policy.pwPolicyName) : policy.pwPolicyName;
                }

                string header = null;
                header += _LangObject.getString(_LangID, "SDE_PASSWORD_POLICY") + ",";                
                header += _LangObject.getString(_LangID, "SDE_LAST_RUN") + ",";
                header += _LangObject.getString(_LangID, "SDE_IP_ADDRESS") + ",";
                header += _LangObject.getString(_LangID, "SDE_PRINTER_MODEL") + ",";
                header += _LangObject.getString(_LangID, "SDE_SERIAL_NUMBER") + ",";
                header += _LangObject.getString(_LangID, "SDE_MAC_ADDRESS") + ",";                
                header += _LangObject.getString(_LangID, "SDE_DNS_NAME") + ",";
                header += _LangObject.getString(_LangID, "SDE_ATTEMPTS") + ",";
                header += _LangObject.getString(_LangID, "SDE_RESULTS") + ",";
                header += _LangObject.getString(_LangID, "SDE_DEFAULT_PASSWORD") + ",";
                header += _LangObject.getString(_LangID, "SDE_START_DATE") + ",";
                header += _LangObject.getString(_LangID, "SDE_END_DATE");
               

                objCSVWriter.WriteLine(header);

                ReportDB dbReport = new ReportDB(GS.Dsn);
                // get the data from DB for each task and write it out to the file
                foreach (int policyID in reportObj.PolicyIDs)
                {
                    string taskString = "";
                    string IP_Address = "";
                    string resultType = "0,1,2,3,4";
                    CWWLib.PasswordPolicy.PWPolicy policy = new CWWLib.PasswordPolicy.PWPolicy();
                    CWWLib.PasswordPolicy.PasswordPolicyDataAccess pwPolicyDataAccess = new CWWLib.PasswordPolicy.PasswordPolicyDataAccess();
                    policy = pwPolicyDataAccess.GetPolicyById(policyID);

                    if (!string.IsNullOrEmpty(policy.pwPolicyName))
                    {
                        // The filter built from resultTypeInclusion is not passed to
                        // getPasswordAuditReport, so it does not limit the rows.
                        resultType = policy.resultTypeInclusion;

                        string resultTypeInclusion = policy.resultTypeInclusion;

                        if (null != resultTypeInclusion && resultTypeInclusion.Length > 0)
                        {
                            string[] idsToBeDisplayed = resultTypeInclusion.Split(',');
                            List<string> resultType1_ = new List<string>();

                            foreach (string type in idsToBeDisplayed)
                            {
                                if (type.Contains("3"))
                                    resultType1_.Add("0,1");
                                else if (type.Contains("2"))
                                    resultType1_.Add("2,4");
                                else if (type.Contains("1"))
                                    resultType1_.Add("3");
                            }
                            resultType = string.Join(",", resultType1_.ToArray());
                        }

                        // Rows are fetched by policy name, not by id.
                        _dt = dbReport.getPasswordAuditReport(policy.pwPolicyName, d_startDate, d_endDate, b_allRecords, b_latestRecord).Tables[0];

                        if (_dt.Rows.Count == 0)
                        {
                            continue;
                        }
                        else if (_dt.Rows.Count > 0)
                        {
                            List<string> tempList = new List<string>();
                            foreach (DataRow row in _dt.Rows)
                            {
                                string configSet = string.Empty;
                                configSet = policy.pwPolicyName;

                                IP_Address = row["IPAddress"].ToString();
                                // Rows with an empty IPAddress are never written. Each address is
                                // written once, with all of its rows grouped by the Select below.
                                if (!tempList.Contains(IP_Address) && IP_Address != string.Empty)
                                {
                                    string query = string.Format("[IPAddress] = '{0}'", IP_Address.Replace("'", "''"));
                                    // With only one of audit or update enabled, that schedule's
                                    // start time is shown. If neither is enabled, the update start
                                    // time is shown.
                                    string startdate = policy.EnableAudit ? policy.auditStartTime.ToString() : policy.updateStartTime.ToString();
                                    if (policy.EnableAudit && policy.EnableUpdate)
                                    {
                                        // With both enabled, the later of the two start times is
                                        // shown, and the update time wins on a tie. For example,
                                        // an audit start of 10:00 and an update start of 09:00
                                        // shows 10:00.
                                        int dateCompare = System.DateTime.Compare(policy.auditStartTime, policy.updateStartTime);
                                        if (dateCompare > 0)
                                            startdate = policy.auditStartTime.ToString();
                                        else if (dateCompare < 0)
                                            startdate = policy.updateStartTime.ToString();
                                        else
                                            startdate = policy.updateStartTime.ToString();
                                    }
                                    WritePasswordPrinterCSV(policy.pwPolicyName, startdate, reportObj.Settings, _dt.Select(query));
                                    tempList.Add(IP_Address);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.ArgumentException ex1)
            {
                ErrorLog.getInstance().logError("Exception creating Audit Check Report in CSV format: " + ex1.ToString());
            }
            catch (System.FormatException ex2)
            {
                ErrorLog.getInstance().logError("Exception creating Audit Check Report in CSV format: " + ex2.ToString());
            }
            catch (System.InvalidOperationException ex3)
            {
                ErrorLog.getInstance().logError("Exception creating Audit Check Report in CSV format: " + ex3.ToString());
            }
            catch (System.IO.IOException ex4)
            {
                ErrorLog.getInstance().logError("Exception creating Audit Check Report in CSV format: " + ex4.ToString());
            }
            catch (SqlException ex5)
            {
                ErrorLog.getInstance().logError("Exception creating Audit Check Report in CSV format: " + ex5.ToString());
            }
            finally
            {
                if (objCSVWriter != null)
                    objCSVWriter.Close();
            }
            return ReportError.OK;
        }

        #endregion

        /// <summary>
        /// Writes page volume per printer, user and queue, followed by the direct-print queues. The
        /// reportColumns argument is not used. Range, grouping and report type come from the
        /// instance fields.
        /// </summary>
        public ReportError WriteVolumeBreakDownCSV(string reportColumns, string fileName)
        {
            int nCount = 0;

            try
            {
                if ((null == fileName) || (fileName.Length == 0))
                {
                    throw new System.ArgumentNullException();
                }

                if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(fileName))
                {
                    string errorMessage = "WriteVolumeBreakDownCSV: Attempt to write to unsafe path: " + fileName;
                    // A plain Exception is thrown here, so only the final catch-all below handles
                    // it. The error is logged and the method returns CouldNotOverwriteFile.
                    throw new System.Exception(errorMessage);
                }

                ReportDB dbReport = new ReportDB(GS.Dsn);
                JobDB jobDB = new JobDB(GS.Dsn);
                PageCountHistory pageCountHistory = new PageCountHistory(GS);
                QueueDB queueDB = new QueueDB(GS.Dsn);

                // The queue reader stays open for the whole method, because the direct-print
                // section below walks it after the printer rows are written.
                using (IDataReader queueReader = queueDB.getByPrinterID(8))
                {
                    {

                        // Get all printers for printer group
                        string reportHeaders = "p_printerID,p_ipAddress,p_model";

                        DataTable devicesDT = dbReport.getAllDevicesForReport(_ReportType, reportHeaders, _GroupByColumns, groups, _StartDate, _EndDate, true, false, "").Tables["Table"];

                        try
                        {
                            // Get the appropriate encoding for the current language and create a stream writer
                            Encoding encoding = GetEncodingForLang(_LangID, Encoding.UTF8);
                            objCSVWriter = new StreamWriter(fileName, false, encoding);
                        }
                        catch (System.UnauthorizedAccessException)
                        {
                            return ReportError.CouldNotOverwriteFile;
                        }
                        catch (System.ArgumentException)
                        {
                            return ReportError.CouldNotOverwriteFile;
                        }
                        catch (System.IO.DirectoryNotFoundException)
                        {
                            return ReportError.CouldNotOverwriteFile;
                        }
                        catch (System.IO.IOException)
                        {
                            return ReportError.CouldNotOverwriteFile;
                        }
                        catch (System.Security.SecurityException)
                        {
                            return ReportError.CouldNotOverwriteFile;
                        }

                        WriteCSVHeader();

                        // This Read uses up the first queue row. That is why the direct-print
                        // section below uses do/while, so the row is processed before the next
                        // Read.
                        bool bDirectJobsExist = queueReader.Read();
                        // When there are no printers and no direct-print queues, the file holds
                        // only the header block and a "no data" line. The writer is closed here,
                        // and the finally block closes it again.
                        if ((devicesDT.Rows.Count == 0) && (!bDirectJobsExist))
                        {
                            objCSVWriter.WriteLine(_LangObject.getString(_LangID, "SDE_NO_DATA_FOUND"));
                            objCSVWriter.Close();
                            return ReportError.OK;
                        }

                        string title = null;
                        title += _LangObject.getString(_LangID, "SDE_PRINTER") + ",";
                        title += _LangObject.getString(_LangID, "SDE_USER_NAME1") + ",";
                        title += _LangObject.getString(_LangID, "SDE_QUEUE_NAME2") + ",";
                        title += _LangObject.getString(_LangID, "SDE_PRINT_SERVER_NAME") + ",";
                        title += _LangObject.getString(_LangID, "SDE_PAGES_PRINTED_BY") + ",";
                        title += _LangObject.getString(_LangID, "SDE_ACCOUNTED_PAGE_VOLUME") + ",";
                        title += _LangObject.getString(_LangID, "SDE_UNACCOUNTED_PAGE_VOLUME") + ",";
                        title += _LangObject.getString(_LangID, "SDE_TOTAL_PAGE_VOLUME");
                        objCSVWriter.WriteLine(title);

                        string csvString = null;
                        
                        for (int i = 0; i < devicesDT.Rows.Count; i++)
                        {
                            nCount = 0;
                            int printerID = (int)devicesDT.Rows[i][devicesDT.Columns["p_printerID"]];
                            string ipAddress = getFieldValue("p_ipAddress", devicesDT.Rows[i], false);
                            string model = getFieldValue("p_model", devicesDT.Rows[i], false);

                            // Get users per printer
                            _dt = dbReport.getUserSummaryByPrinterIDForReport(_StartDate, _EndDate, _bAllRecords, printerID).Tables["Table"];

                            long printerTotalVolume = jobDB.getTotalPageVolumeForPrinter(_StartDate, _EndDate, _bAllRecords, printerID);

                            long pageCounts = pageCountHistory.GetPageCountByRangeAndPrinterID(printerID, _StartDate, _EndDate, _bAllRecords);

                            long unaccountedVol = 0;
                            // Unaccounted volume is the device page count minus the pages
                            // accounted for by jobs, never below zero. For example, a count of
                            // 1200 against 1000 job pages gives 200, and 900 against 1000 gives 0.
                            if (pageCounts > printerTotalVolume)
                            {
                                unaccountedVol = pageCounts - printerTotalVolume;
                            }

                            if (_dt.Rows.Count == 0)
                            {
                                // A printer with no user rows still gets one line. The four empty
                                // fields stand in for user, queue, server and per-user pages, so
                                // the column positions still line up with the title row.
                                csvString = ipAddress + "( " + model + " ),";
                                csvString += ",,,,";
                                csvString += printerTotalVolume.ToString() + ",";
                                // A page count of -1 means the device count is unknown. Both the
                                // unaccounted and total columns then show the localized "unknown"
                                // text instead of numbers.
                                if (-1 != pageCounts)
                                {
                                    csvString += unaccountedVol.ToString() + ",";
                                    csvString += pageCounts.ToString() + ",";
                                }
                                else
                                {
                                    csvString += _LangObject.getString(_LangID, "SDE_UNKNOWN") + ",";
                                    csvString += _LangObject.getString(_LangID, "SDE_UNKNOWN");
                                }

                                objCSVWriter.WriteLine(csvString);
                            }
                            else
                            {

                                for (int r = 0; r < _dt.Rows.Count; r++, nCount++)
                                {
                                    csvString = ipAddress + "( " + model + " ),";
                                    // These direct casts require non-null values. A DBNull name or
                                    // page count throws InvalidCastException, which the catch-all
                                    // logs, stopping the report partway through.
                                    csvString += (string)_dt.Rows[r][_dt.Columns["u_Name"]] + ",";
                                    csvString += (string)_dt.Rows[r][_dt.Columns["j_queueName"]] + ",";
                                    csvString += (string)_dt.Rows[r][_dt.Columns["j_printServerName"]] + ",";
                                    // The printer total is repeated on every user row of that
                                    // printer, so summing this column across rows counts it more
                                    // than once.
                                    csvString += (int)_dt.Rows[r][_dt.Columns["u_totalPageCount"]] + ",";
                                    csvString += printerTotalVolume.ToString() + ",";
                                    if (-1 != pageCounts)
                                    {
                                        csvString += unaccountedVol.ToString() + ",";
                                        csvString += pageCounts.ToString() + ",";
                                    }
                                    else
                                    {
                                        csvString += _LangObject.getString(_LangID, "SDE_UNKNOWN") + ",";
                                        csvString += _LangObject.getString(_LangID, "SDE_UNKNOWN");
                                    }

                                    objCSVWriter.WriteLine(csvString);
                                }
                            }
                        }

                        // Get users for direct print users (in CSV)
                        if (bDirectJobsExist)
                        {
                            do
                            {
                                nCount = 0;
                                string queueName = getDBString(queueReader, "q_queueName");
                                long directJobsTotalVolume = jobDB.getTotalPageVolumeForQueue(_StartDate, _EndDate, _bAllRecords, queueName);
                                
                                _dt = dbReport.getUserSummaryByQueueNameForReport(_StartDate, _EndDate, _bAllRecords, queueName).Tables["Table"];

                                if (_dt.Rows.Count == 0)
                                {
                                    // Direct-print queues have no device page count. The
                                    // unaccounted column is left empty and the job volume is
                                    // written again as the total.
                                    csvString = _LangObject.getString(_LangID, "SDE_DIRECT_PRINTER") + "( " + queueName + " ),";
                                    csvString += ",,,,";
                                    csvString += directJobsTotalVolume.ToString() + ",";
                                    csvString += ",";
                                    csvString += directJobsTotalVolume.ToString() + ",";
                                    objCSVWriter.WriteLine(csvString);
                                }
                                else
                                {

                                    for (int r = 0; r < _dt.Rows.Count; r++, nCount++)
                                    {
                                        csvString = _LangObject.getString(_LangID, "SDE_DIRECT_PRINTER") + "( " + queueName + " ),";
                                        csvString += (string)_dt.Rows[r][_dt.Columns["u_Name"]] + ",";
                                        csvString += (string)_dt.Rows[r][_dt.Columns["j_queueName"]] + ",";
                                        csvString += (string)_dt.Rows[r][_dt.Columns["j_printServerName"]] + ",";
                                        csvString += (int)_dt.Rows[r][_dt.Columns["u_totalPageCount"]] + ",";
                                        csvString += directJobsTotalVolume.ToString() + ",";
                                        csvString += ",";
                                        csvString += directJobsTotalVolume.ToString() + ",";

                                        objCSVWriter.WriteLine(csvString);
                                    }
                                }
                            } while (queueReader.Read());
                        }
                    }
                }
            } 
            catch (System.ArgumentException ex1)         
            {
                ErrorLog.getInstance().logError(ex1.ToString());
                return ReportError.CouldNotOverwriteFile;
            }
            catch (System.InvalidOperationException ex2)
            {
                ErrorLog.getInstance().logError(ex2.ToString());
                return ReportError.CouldNotOverwriteFile;
            }
            catch (System.IO.IOException ex3)
            {
                ErrorLog.getInstance().logError(ex3.ToString());
                return ReportError.CouldNotOverwriteFile;
            }
            catch (SqlException ex4)
            {
                ErrorLog.getInstance().logError(ex4.ToString());
                return ReportError.CouldNotOverwriteFile;
            }
            catch (Exception ex)
            {
                ErrorLog.getInstance().logError(ex.ToString());
                return ReportError.CouldNotOverwriteFile;
            }
            finally
            {
                if (objCSVWriter != null)
                    objCSVWriter.Close();
            }
            return ReportError.OK;
        }

        #region report_utilities

        /// <summary>
        /// Writes the title line and then the localized block describing site, server, account,
        /// group, comment, time span and generation time. It must be called after objCSVWriter is
        /// opened and before any column row.
        /// </summary>
        private void WriteCSVHeader()
        {
            StringBuilder Header = new StringBuilder();

            objCSVWriter.WriteLine(_Title);
            // Get the generated time
            if ((null != _SiteName) && (_SiteName.Length > 0))
            {
                // The site name is followed by ", " instead of a newline, so it shares a line with
                // the server name.
                Header.AppendFormat("{0}: {1}, ", _LangObject.getString(_LangID, "SDE_SITE_NAME"), _SiteName);
            }

            Header.AppendFormat("{0}: {1}\n", _LangObject.getString(_LangID, "SDE_SERVER"), _ServerName);

            if ((null != _CompanyName) && (_CompanyName.Length > 0))
            {
                Header.AppendFormat("{0}: {1}\n", _LangObject.getString(_LangID, "SDE_ACCOUNT"), _CompanyName);
            }

            if (!string.IsNullOrEmpty(_GroupName) && (_GroupName.Length > 0))
            {
                // Error log and hopper reports label the group value as a domain. Because the
                // xdmConfiguration test below has its own else branch, these reports also get a
                // group line with the same value.
                if (reportType == ReportType.ErrorLogs_Users
                  || reportType == ReportType.ErrorLogs_Jobs
                  || reportType == ReportType.ErrorLogs_Printer
                  || reportType == ReportType.HopperData
                    )
                {
                    Header.AppendFormat("{0}: {1}\n", _LangObject.getString(_LangID, "SDE_DOMAIN"), _GroupName);
                }
                if (reportType == ReportType.ErrorLogs_Jobs)
                {
                    Header.AppendFormat("{0}: {1}\n", _LangObject.getString(_LangID, "SDE_JOB_TYPE"), _GroupName);
                }
                if (reportType == ReportType.xdmConfiguration)
                {
                    Header.AppendFormat("{0}: {1}\n", _LangObject.getString(_LangID, "SDE_XDM_SETTINGS"), _GroupName);

                }
                else
                {
                    Header.AppendFormat("{0}: {1}\n", _LangObject.getString(_LangID, "SDE_GROUP"), _GroupName);
                }
            }

            // Password policy reports escape the comment with AddEscapeSequenceInCsvData. All
            // other reports use fixSpecialChars.
            if (!string.IsNullOrEmpty(_Comment) && _Comment.Length > 0 && reportType == ReportType.PasswordReport)
            {
                Header.AppendFormat("{0}\n", AddEscapeSequenceInCsvData(_Comment));
            }
            else if (!string.IsNullOrEmpty(_Comment) && (_Comment.Length > 0))
            {
                Header.AppendFormat("{0}\n", fixSpecialChars(_Comment));
            }

            // Inventory, inventory configuration and discovery reports do not show a time span.
            if (reportType != ReportType.Inventory && reportType != ReportType.Inventory_Configuration && reportType != ReportType.DiscoveryReport)
            {
                DateTime StartDate = _StartDate;
                // A start date later than SqlDateTime.MinValue counts as a real range. Otherwise
                // the "all data" or "latest records" label is shown, in that order of precedence.
                // If neither flag is set, no time span line is written.
                if (StartDate > System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                {
                    // The dates use the current culture's default DateTime format.
                    Header.AppendFormat("{0}: {1} - {2}\n", _LangObject.getString(_LangID, "SDE_TIME_SPAN_NEW"), _StartDate, _EndDate);
                }
                else if (_bAllRecords)
                {
                    Header.AppendFormat("{0}: {1}\n", _LangObject.getString(_LangID, "SDE_TIME_SPAN_NEW"), _LangObject.getString(_LangID, "SDE_ALL_DATA"));
                }
                else if (_bLatestRecords)
                {
                    Header.AppendFormat("{0}: {1}\n", _LangObject.getString(_LangID, "SDE_TIME_SPAN_NEW"), _LangObject.getString(_LangID, "SDE_LATEST_RECORDS"));
                }
            }

            Header.AppendFormat("{0} {1}\n", _LangObject.getString(_LangID, "SDE_REPORT_DATE"), DateTime.Now.ToString());

            // The header block is built with "\n" line breaks, while the rows written with
            // WriteLine use the writer's own newline.
            objCSVWriter.Write(Header); //Writing the Header to CSV file.
        }
        #endregion
    }
}
