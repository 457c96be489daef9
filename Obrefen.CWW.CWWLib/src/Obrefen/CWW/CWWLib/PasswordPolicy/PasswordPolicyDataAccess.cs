using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using static Obrefen.CWW.CWWLib.Utility;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.PasswordPolicy
{
    /// <summary>
    /// Thin layer over the policy and result DB helpers; each method opens a fresh helper with the
    /// global DSN.
    /// </summary>
    public class PasswordPolicyDataAccess : PWPolicyBase
    {
        public PasswordPolicyDataAccess()
        {
            
        }

        public void UpdatePasswordPolicyResult(int deviceID, int passwordPolicyId, string policyName, ConfigSetResults results, int attempts, PasswordEnums.AuditPassType type, DateTime startTime)
        {
            bool IsDefault = false;
            bool IsPrevious = false;
            // Maps the pass type onto two flags. Current and NonApplicaple leave both false.
            switch (type)
            {
                case PasswordEnums.AuditPassType.SystemDefault:
                    IsDefault = true;
                    break;
                case PasswordEnums.AuditPassType.Previous:
                    IsPrevious = true;
                    break;
                default:
                    break;
            }
            // Materialises the results once so that the same list goes to both the result table
            // and the report.
            List<ConfigSetResult> newResults = results.ToList();

            PasswordPolicyResultDB db = new PasswordPolicyResultDB(Dsn);

            db.UpdatePasswordPolicyResult(deviceID, passwordPolicyId, newResults, attempts, IsDefault, IsPrevious);
            
            // write out all the results to the report
            Printer printer = new Printer(deviceID);
            // Runs after the result row is updated, so a report failure cannot undo the stored
            // result.
            WriteDeviceToReport(printer, attempts, newResults, IsDefault, IsPrevious, policyName, startTime);
        }

        public void AddPasswordPolicyResult(int deviceID, int passwordPolicyId, int resultStatus)
        {
            PasswordPolicyResultDB db = new PasswordPolicyResultDB(Dsn);

            db.AddPasswordPolicyResult(deviceID, passwordPolicyId, resultStatus);
        }

        public PWPolicy GetPolicyById(int passwordPolicyId)
        {
            PasswordPolicyDB db = new PasswordPolicyDB(GS.Dsn);
            PWPolicy policy = new PWPolicy();
            using (IDataReader dr = db.GetByPolicyId(passwordPolicyId))
            {
                // When no row exists, a blank PWPolicy comes back with pwPolicyID 0. When several
                // rows exist, the last one wins.
                while (dr.Read())
                {
                    policy.pwAuditInterval = Convert.ToInt32(dr["pp_auditFrequency"].ToString());
                    policy.pwPolicyEnabled = Convert.ToBoolean(dr["pp_enable"].ToString());
                    policy.pwPolicyID = Convert.ToInt32(dr["pp_id"].ToString());
                    // A null schedule time becomes the current time, so a missing schedule looks
                    // due right away.
                    policy.pwAuditTime = dr["pp_auditScheduleTime"] != System.DBNull.Value ? Convert.ToDateTime(dr["pp_auditScheduleTime"].ToString()) : System.DateTime.Now;
                    policy.pwUpdateTime = dr["pp_updateScheduleTime"] != System.DBNull.Value ? Convert.ToDateTime(dr["pp_updateScheduleTime"].ToString()) : System.DateTime.Now;
                    policy.pwScheduled = Convert.ToBoolean(dr["pp_isApplyPolicy"].ToString());
                    policy.pwIsApplyPolicy = Convert.ToBoolean(dr["pp_isApplyPolicy"].ToString());
                    policy.pwUpdateInterval = Convert.ToInt32(dr["pp_updateFrequency"].ToString());
                    policy.pwEnableOldPWRetry = Convert.ToBoolean(dr["pp_enableOldPasswordRetry"].ToString());
                    policy.pwEnableSerialNumberAttempt = Convert.ToBoolean(dr["pp_enableserialNumberAttempt"].ToString());
                    policy.pwEnableDefaultPwAttempt = Convert.ToBoolean(dr["pp_enableDefaultPasswordAttempt"].ToString());
                    policy.pwEnableWorkingPWSwap = Convert.ToBoolean(dr["pp_enableWorkingPasswordSwap"].ToString());
                    policy.pwIncrementPWNextUpdate = Convert.ToBoolean(dr["pp_incrementPasswordNextUpdate"].ToString());
                    policy.updateDays = Convert.ToInt32(dr["pp_updateDays"].ToString());
                    policy.pwPolicyStatus = (PasswordEnums.PasswordPolicyStatus)Convert.ToInt32(dr["pp_status"].ToString());
                    


                    // A null column gives an empty string from ToString(), so the pattern keeps
                    // its default of Disabled.
                    if(!string.IsNullOrEmpty(dr["pp_uniquenessPattern"].ToString()))
                        policy.UniquenessPattern = (PasswordEnums.UniquePasswordPerDevice)Convert.ToInt32(dr["pp_uniquenessPattern"]);
                    policy.EnableUpdate = Convert.ToBoolean(dr["pp_enableUpdate"].ToString());
                    policy.AssignednewPW = dr["pp_assignedPassword"].ToString();
                    policy.UniquePWEachDevice = Convert.ToBoolean(dr["pp_uniquePasswordEachDevice"].ToString());
                    policy.BindPolicyWithGroups = Convert.ToBoolean(dr["pp_bindToGroups"].ToString());
                    policy.pwPolicyName = dr["pp_policyName"].ToString();
                    policy.pwPolicyUser = dr["pp_user"].ToString();
                    policy.EnableAudit = Convert.ToBoolean(dr["pp_enableAudit"].ToString());
                    policy.defaultnewPW = dr["pp_defaultPassword"].ToString();
                    policy.resultTypeInclusion = dr["pp_resultTypeInclusion"].ToString();
                    // When no start time is stored, auditStartTime keeps DateTime.MinValue.
                    if (!string.IsNullOrEmpty(dr["pp_startTimeAudit"].ToString()))
                        policy.auditStartTime = Convert.ToDateTime(dr["pp_startTimeAudit"].ToString());
                    if(!string.IsNullOrEmpty(dr["pp_startTimeUpdate"].ToString()))
                        policy.updateStartTime = Convert.ToDateTime(dr["pp_startTimeUpdate"].ToString());
                    policy.resultTypeInclusion = dr["pp_resultTypeInclusion"].ToString();
                    policy.emailNotificationEnabled = Convert.ToBoolean(dr["pp_emailNotificationEnabled"].ToString());
                    policy.emailAddresses = dr["pp_emailAddresses"].ToString();
                    policy.automaticSubject = (PasswordEnums.NotificationSubject)Convert.ToInt32(dr["pp_automaticSubject"]);
                    policy.customSubject = dr["pp_customSubject"].ToString();
                    policy.customBodyType = Convert.ToInt32(dr["pp_customBodyType"].ToString());
                    policy.customBodyText = dr["pp_customBodyText"].ToString();
                    policy.resultAsAttachment = Convert.ToBoolean(dr["pp_resultAsAttachment"].ToString());
                    policy.attachmentFormat = (PasswordEnums.EmailNotificationAttachmentFormat)Convert.ToInt32(dr["pp_attachmentFormat"].ToString());

                    // Null becomes 0, which is SystemGenerated.
                    policy.pwSource = (PasswordEnums.PasswordSource)(dr["pp_passwordSource"] != System.DBNull.Value ? Convert.ToInt32(dr["pp_passwordSource"]) : 0);
                    policy.pwComplexity = (PasswordEnums.PasswordComplexity)(dr["pp_passwordComplexity"] != System.DBNull.Value ? Convert.ToInt32(dr["pp_passwordComplexity"]) : 0);
                    policy.pwLength = dr["pp_passwordLength"] != System.DBNull.Value ? Convert.ToInt32(dr["pp_passwordLength"]) : 0;

                    policy.pwPolicyDefaultType = (PasswordEnums.DefaultPolicyType)(dr["pp_defaultPolicyType"] != System.DBNull.Value ? Convert.ToInt32(dr["pp_defaultPolicyType"]) : 0);
            
                    
                }
            }
            return policy;
        }

        public void DeletePasswordResultsByPolicyId(int passwordPolicyId)
        {
            PasswordPolicyResultDB db = new PasswordPolicyResultDB(Dsn);
            db.DeleteByPolicyId(passwordPolicyId);
        }

        public List<PasswordPolicyPrinter> GetSelectedDevicesByPolicyId(int passwordPolicyId, bool addToResultTable)
        {
            PasswordPolicyDB db = new PasswordPolicyDB(GS.Dsn);
            PasswordPolicyResultDB resultDb = new PasswordPolicyResultDB(GS.Dsn);

            List<PasswordPolicyPrinter> devices = new List<PasswordPolicyPrinter>();
            try
            {
                // With addToResultTable set, each device listed also gets a result row with status
                // 0, one row per device read.
                using (IDataReader dr = db.GetSelectedDevicesByPolicyId(passwordPolicyId))
                {
                    while (dr.Read())
                    {
                        PasswordPolicyPrinter printer = new PasswordPolicyPrinter();
                        printer.DeviceId = Convert.ToInt32(dr["ppp_printerID"]);
                        printer.PasswordPolicyId = Convert.ToInt32(dr["ppp_ppID"].ToString());
                        devices.Add(printer);

                        if (addToResultTable)
                        {
                            resultDb.AddPasswordPolicyResult(printer.DeviceId, printer.PasswordPolicyId, 0);
                        }
                    }
                }
            }
            catch (InvalidCastException ex)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get selected device for password policy via GetSelectedDevicesByPolicyId. ", ex);
            }
            catch (ObjectDisposedException ex)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get selected device for password policy via GetSelectedDevicesByPolicyId. ", ex);
            }
            catch (FormatException ex)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get selected device for password policy via GetSelectedDevicesByPolicyId. ", ex);
            }
            catch (OverflowException ex)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get selected device for password policy via GetSelectedDevicesByPolicyId. ", ex);
            }
            catch (System.IO.IOException ex)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get selected device for password policy via GetSelectedDevicesByPolicyId. ", ex);
            }
            catch (System.InvalidOperationException ex)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get selected device for password policy via GetSelectedDevicesByPolicyId. ", ex);
            }
            catch (SqlException ex)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get selected device for password policy via GetSelectedDevicesByPolicyId. ", ex);
            }

            return devices;
        }

        public void SetPasswordPolicyStatus(int passwordPolicyId, int status)
        {
            PasswordPolicyDB db = new PasswordPolicyDB(GS.Dsn);
            db.SetPasswordPolicyStatus(passwordPolicyId, status);
        }
        public string GetSerialNumberByPrinterID(int intPrinterID)
        {
            PasswordPolicyDB db = new PasswordPolicyDB(GS.Dsn);
            return db.GetSerialNumberByPrinterID(intPrinterID);
        }

        public void DeletePolicyPrinters(int passwordPolicyId)
        {
            PasswordPolicyDB db = new PasswordPolicyDB(GS.Dsn);
            db.DeletePolicyPrinters(passwordPolicyId);
        }

        public List<int> GetGroupsByPolicyId(int passwordPolicyId)
        {
            PasswordPolicyDB db = new PasswordPolicyDB(GS.Dsn);
            return db.GetGroupsByPolicyId(passwordPolicyId);
        }

        public void SetPrintersByGroupsAndPolicyId(string groups, int passwordPolicyId)
        {
            PasswordPolicyDB db = new PasswordPolicyDB(GS.Dsn);
            db.SetPrintersByGroupsAndPolicyId(groups, passwordPolicyId);
        }

        public string GetPrinterIPAddress(int printerID)
        {
            DeviceDB devDB = new DeviceDB(GS.Dsn);
            return devDB.getDeviceIPAddressByPrinterID(printerID);

        }

        public string GetPrinterCodeword(string printerIP)
        {
            PrinterAdminDB devDB = new PrinterAdminDB(GS.Dsn);
            return devDB.getCodeWord(printerIP);
        }

        public string GetPrinterUserName(string printerIP)
        {
            PrinterAdminDB devDB = new PrinterAdminDB(GS.Dsn);
            return devDB.getUserName(printerIP);
        }

        public void SetPolicyUpdateEndDate(DateTime date, int policyId)
        {
            PasswordPolicyDB db = new PasswordPolicyDB(GS.Dsn);
            db.SetPolicyUpdateEndDate(date, policyId);
        }
        public void SetPolicyUpdateStartDate(DateTime date, int policyId)
        {
            PasswordPolicyDB db = new PasswordPolicyDB(GS.Dsn);
            db.SetPolicyUpdateStartDate(date, policyId);
        }
        public void SetAuditStartTime(int policyId, DateTime startTime)
        {
            PasswordPolicyDB db = new PasswordPolicyDB(GS.Dsn);
            db.SetAuditPolicyStartTime(policyId, startTime);
        }
        public void SetAuditEndTime(int policyId, DateTime? endTime)
        {
            PasswordPolicyDB db = new PasswordPolicyDB(GS.Dsn);
            db.SetAuditPolicyEndTime(policyId, endTime);
        }
        public void SetNextAuditTime(int policyId, DateTime nextAuditTime)
        {
            PasswordPolicyDB db = new PasswordPolicyDB(GS.Dsn);
            db.SetNextAuditTime(policyId, nextAuditTime);
        }

        public void SetNextUpdateTime(int policyId, DateTime nextUpdateTime)
        {
            PasswordPolicyDB db = new PasswordPolicyDB(GS.Dsn);
            db.SetNextUpdateTime(policyId, nextUpdateTime);
        }

        public void UpdatePolicyAssignedPassword(string assignedPassword, int policyId)
        {
            PasswordPolicyDB db = new PasswordPolicyDB(GS.Dsn);
            db.UpdatePolicyAssignedPassword(assignedPassword, policyId);
        }

        public List<string> GetPreviousDeviceCodeWords(int printerId)
        {
            PrinterAdminDB db = new PrinterAdminDB(GS.Dsn);
            return db.getPreviousCodeWords(printerId);
        }

        /// <summary>
        /// Writes one report row from the printer's stored details together with all of its
        /// results.
        /// </summary>
        private void WriteDeviceToReport(Printer printer, int attempts, List<ConfigSetResult> resultList, bool isDefaultValue, bool isPreviousValue, string policyName, DateTime startTime)
        {
            PasswordPolicyResultDB db = new PasswordPolicyResultDB(GS.Dsn);
            db.WriteDeviceToReport(printer.p_ipAddress, printer.p_model, printer.p_dnsName, printer.p_serialNumber, printer.p_macAddress, policyName, attempts, resultList, isDefaultValue, isPreviousValue, startTime);
        }

        /// <summary>
        /// Fills the same fields as GetPolicyById except pwScheduled, pwEnableSerialNumberAttempt,
        /// auditStartTime and updateStartTime, which keep their defaults.
        /// </summary>
        public List<PWPolicy> GetAllPolicies()
        {
            PasswordPolicyDB db = new PasswordPolicyDB(GS.Dsn);
            List<PWPolicy> policies = new List<PWPolicy>();
            using (IDataReader dr = db.GetAllPolicies())
            {
                while (dr.Read())
                {
                    PWPolicy policy = new PWPolicy();
                    policy.pwAuditInterval = Convert.ToInt32(dr["pp_auditFrequency"].ToString());
                    policy.pwPolicyEnabled = Convert.ToBoolean(dr["pp_enable"].ToString());
                    policy.pwPolicyID = Convert.ToInt32(dr["pp_id"].ToString());
                    policy.pwAuditTime = dr["pp_auditScheduleTime"] != System.DBNull.Value ? Convert.ToDateTime(dr["pp_auditScheduleTime"].ToString()) : System.DateTime.Now;
                    policy.pwUpdateTime = dr["pp_updateScheduleTime"] != System.DBNull.Value ? Convert.ToDateTime(dr["pp_updateScheduleTime"].ToString()) : System.DateTime.Now;
                    policy.pwIsApplyPolicy = Convert.ToBoolean(dr["pp_isApplyPolicy"].ToString());
                    policy.pwUpdateInterval = Convert.ToInt32(dr["pp_updateFrequency"].ToString());
                    policy.pwEnableOldPWRetry = Convert.ToBoolean(dr["pp_enableOldPasswordRetry"].ToString());
                    policy.pwEnableDefaultPwAttempt = Convert.ToBoolean(dr["pp_enableDefaultPasswordAttempt"].ToString());
                    policy.pwEnableWorkingPWSwap = Convert.ToBoolean(dr["pp_enableWorkingPasswordSwap"].ToString());
                    policy.pwIncrementPWNextUpdate = Convert.ToBoolean(dr["pp_incrementPasswordNextUpdate"].ToString());
                    policy.updateDays = Convert.ToInt32(dr["pp_updateDays"].ToString());
                    policy.pwPolicyStatus = (PasswordEnums.PasswordPolicyStatus)Convert.ToInt32(dr["pp_status"].ToString());

                    if (!string.IsNullOrEmpty(dr["pp_uniquenessPattern"].ToString()))
                        policy.UniquenessPattern = (PasswordEnums.UniquePasswordPerDevice)Convert.ToInt32(dr["pp_uniquenessPattern"]);
                    policy.EnableUpdate = Convert.ToBoolean(dr["pp_enableUpdate"].ToString());
                    policy.AssignednewPW = dr["pp_assignedPassword"].ToString();
                    policy.UniquePWEachDevice = Convert.ToBoolean(dr["pp_uniquePasswordEachDevice"].ToString());
                    policy.BindPolicyWithGroups = Convert.ToBoolean(dr["pp_bindToGroups"].ToString());
                    policy.pwPolicyName = dr["pp_policyName"].ToString();
                    policy.pwPolicyUser = dr["pp_user"].ToString();
                    policy.EnableAudit = Convert.ToBoolean(dr["pp_enableAudit"].ToString());
                    policy.defaultnewPW = dr["pp_defaultPassword"].ToString();
                    policy.resultTypeInclusion = dr["pp_resultTypeInclusion"].ToString();
                    policy.emailNotificationEnabled = Convert.ToBoolean(dr["pp_emailNotificationEnabled"].ToString());
                    policy.emailAddresses = dr["pp_emailAddresses"].ToString();
                    policy.automaticSubject = (PasswordEnums.NotificationSubject)Convert.ToInt32(dr["pp_automaticSubject"]);
                    policy.customSubject = dr["pp_customSubject"].ToString();
                    policy.customBodyType = Convert.ToInt32(dr["pp_customBodyType"].ToString());
                    policy.customBodyText = dr["pp_customBodyText"].ToString();
                    policy.resultAsAttachment = Convert.ToBoolean(dr["pp_resultAsAttachment"].ToString());
                    policy.attachmentFormat = (PasswordEnums.EmailNotificationAttachmentFormat)Convert.ToInt32(dr["pp_attachmentFormat"].ToString());

                    policy.pwSource = (PasswordEnums.PasswordSource)(dr["pp_passwordSource"] != System.DBNull.Value ? Convert.ToInt32(dr["pp_passwordSource"]) : 0);
                    policy.pwComplexity = (PasswordEnums.PasswordComplexity)(dr["pp_passwordComplexity"] != System.DBNull.Value ? Convert.ToInt32(dr["pp_passwordComplexity"]) : 0);
                    policy.pwLength = dr["pp_passwordLength"] != System.DBNull.Value ? Convert.ToInt32(dr["pp_passwordLength"]) : 0;

                    policy.pwPolicyDefaultType =  (PasswordEnums.DefaultPolicyType)(dr["pp_defaultPolicyType"] != System.DBNull.Value ? Convert.ToInt32(dr["pp_defaultPolicyType"]) : 0);
            

                    policies.Add(policy);
                }
            }
            return policies;
        }

        public void UpdateEndDateForReport(string policyName, DateTime startDate, DateTime? endDate)
        {
            PasswordPolicyResultDB db = new PasswordPolicyResultDB(GS.Dsn);
            db.UpdateEndDateForReport(policyName, startDate, endDate);
        }

        /// <summary>
        /// CurrentTotal is formatted as "current/total"; for example 3 done out of 10 gives "3/10".
        /// When there is no row, the fields keep their defaults.
        /// </summary>
        public PasswordPolicyResult GetReportProgressData(int policyID)
        {
            PasswordPolicyResult results = new PasswordPolicyResult();
            PasswordPolicyDB db = new PasswordPolicyDB(this.Dsn);

            using (IDataReader dr = db.GetReportProgressData(policyID))
            {
                while (dr.Read())
                {
                    results.Passed = dr["PassCount"].ToString();
                    results.Failure = dr["FailureCount"].ToString();
                    results.CurrentTotal = dr["CurrentCount"].ToString() + "/" + dr["TotalCount"].ToString();
                    results.Total = dr["TotalCount"].ToString();
                    results.Current = dr["CurrentCount"].ToString();
                    results.Status = Convert.ToInt32(dr["pp_status"]);
                    // These counts are converted from the same columns that are also returned as
                    // text, so a null in either column throws here.
                    results.ComplianceDeviceCount = Convert.ToInt32(dr["PassCount"]);
                    results.NonComplianceDeviceCount = Convert.ToInt32(dr["FailureCount"]);
                }
            }

            return results;
        }
    }
}
