using System.IO;
using Obrefen.CWW.CWWLib;
using Obrefen.DeviceManagement.Services.Interfaces;
using MimeZo.Domain.Interfaces;
using MimeZo.Internationalization;
using MimeZo.Logging;
using ErrorLog = MimeZo.Logging.ErrorLog;
using MimeZo.Models;
using MimeZo.Repository;
using MimeZo.ServiceWrapper;
using Obrefen.GARDETRA.XDM.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using MimeZo.Services;
using PasswordPolicyDB = MimeZo.Repository.PasswordPolicyDB;

namespace MimeZo.Domain
{
    // This class manages password policies
    public class PasswordPolicyManager : IPasswordPolicy
    {
        /// <summary>Variable declaration</summary>
        private PasswordPolicyDB _PasswordPolicy;
        private FirmwarePolicyDB _firmwarePolicyDB;

        // Allowed Japanese characters
        const string allowedJaChar = "デバイスごとにジョブトラッキングした一覧レポーです。全体の使用サマリをまプボュム元タありアカウコピついて1行ず変更履歴モセティ属性監査るが実ファェド内調必要な状態取得有効設定メ値検出ネワク詳細ユザチ管理対象外上直結記接続エケシ";
        const string allowedEsChar = "óáíéÉô’àçã";
        const string allLanguageChar = "\\p{L}0-9\\s,() -:";
        /// <summary>Constructor</summary>
        public PasswordPolicyManager()
        {
            _PasswordPolicy = new PasswordPolicyDB();
            _firmwarePolicyDB = new FirmwarePolicyDB();
        }

        /// <summary>Error Log Declaration</summary>
        public ErrorLog Logger
        {
            get { return ErrorLog.getInstance(); }
        }

        #region IPasswordPolicy Members

        /// <summary>This method returns the password policy list.
        /// </summary>
        /// <returns>Returns password policy list</returns>
        public IList<PasswordPolicy> GetAll()
        {
            IList<PasswordPolicy> passwordPolicyList = _PasswordPolicy.GetAll();

            // When the seed-file feature toggle is off, the seed-file default policy is hidden
            // from the list. Only the first such policy is removed, since the loop breaks right
            // after RemoveAt.
            if (!DMFeatureToggle.Instance.GetFeatureToggleStatus(Common.getDSN(),
            DMFeatureToggle.Feature.PW_SEEDFILE_RESETTABLEDEVICE, GlobalSettings.Instance.CWWPro ? 1 : 0))
            {
                for (int index = 0; index < passwordPolicyList.Count; index++)
                {
                    if (passwordPolicyList[index].DefaultPolicyType == PasswordEnums.DefaultPolicyType.SeedFile)
                    {
                        passwordPolicyList.RemoveAt(index);
                        break;
                    }
                }
            }

            foreach (PasswordPolicy pk in passwordPolicyList)
            {
                pk.PolicyStatusIcon = GetStatusIcon(pk.PolicyStatus);
                pk.PolicyStatusText = GetStatusStringEnum(pk.PolicyStatus);
            }
            return passwordPolicyList;
        }

        /// <summary>
        /// This method returns IP V4 Printer IP Address list.
        /// </summary>
        /// <returns>Returns Printer IP list</returns>
        public List<string> GetIPV4Printers()
        {
            return _PasswordPolicy.GetIPV4Printers();
        }

        /// <summary>
        /// This method returns IP V6 Printer IP Address list.
        /// </summary>
        /// <returns>Returns Printer IP list</returns>
        public List<string> GetIPV6Printers()
        {
            return _PasswordPolicy.GetIPV6Printers();
        }

        /// <summary>
        /// This method returns DNS Printer IP Address list.
        /// </summary>
        /// <returns>Returns Printer IP list</returns>
        public List<string> GetDNSPrinters()
        {
            return _PasswordPolicy.GetDNSPrinters();
        }

        public string GetPWPrinterStatus(int printerID)
        {
            return _PasswordPolicy.GetPWPrinterStatus(printerID, StringLocalizer.getLanguageID());
        }

        public string GetDefaultDeviceCodeword()
        {
            return GlobalSettings.Instance.gs_DefaultDevicePassword;
        }


        #endregion

        #region Commom Methods

        /// <summary>This Method returns image name based on status</summary>
        /// <param name="status"></param>
        /// <returns>Status Icon</returns>
        private string GetStatusIcon(int status)
        {
            string imageName = "PolicResult_Success";
            switch (status)
            {
                case 0:
                    imageName = "PolicResult_Success";
                    break;
                case 2:
                    imageName = "PolicResult_Failure";
                    break;
                case 1:
                    imageName = "PolicResult_Running";
                    break;
                //3 is 'Aborted' that needs to be treated as failure condition
                case 3:
                    imageName = "PolicResult_Failure";
                    break;
            }

            return imageName;
        }


        /// <summary>This Method returns the localized status text based on status</summary>
        /// <param name="status"></param>
        /// <returns>Status Text</returns>
        private string GetStatusStringEnum(int status)
        {
            string statusString = StringLocalizer.getString("SDE_IDLE");
            switch (status)
            {
                case 0:
                    statusString = StringLocalizer.getString("SDE_IDLE");
                    break;
                case 2:
                    statusString = StringLocalizer.getString("SDE_ERROR");
                    break;
                case 1:
                    statusString = StringLocalizer.getString("SDE_RUNNING");
                    break;
                case 3:
                    statusString = StringLocalizer.getString("SDE_STOPPED1");
                    break;
            }

            return statusString;
        }

        /// <summary>This method returns Printers Group List.</summary>
        /// <param name="groups"></param>
        /// <returns>Returns Printer Group list</returns>
        public IList<Printer> GetPrinters(List<int> groups, int policyId)
        {
            try
            {
                // A non-null list of any length, including an empty one, is passed to the data
                // layer; only a null list yields an empty result without a query.
                if (groups != null && groups.Count >= 0)
                {
                    return _PasswordPolicy.GetPrinters(groups, policyId);
                }
                else
                {
                    return new List<Printer>();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_EXCEPTION_OCCURRED_WHILE4"), ex);
                throw ex;
            }
        }


        /// <summary>Saves PassWord Policy</summary>
        /// <param name="policy">PolicyObject</param>
        /// <returns>0 on success, 2 on failure</returns>
        public int Save(PasswordPolicy policy, bool createNew, string userName, string remoteAddress, string selectedPrinters)
        {
            int result = 0;
            try
            {
                if (policy != null)
                {
                    string groupIds = "";
                    string printerIds = "";
                    // The stored policy is loaded before anything is changed so the audit log can
                    // compare old and new values. It is read even when createNew is true, and its
                    // groups and printer ids are read as well.
                    PasswordPolicy oldPolicy = _PasswordPolicy.GetPolicyById(policy.PolicyID);
                    oldPolicy.PolicyGroupsList = _PasswordPolicy.GetGroupsByPolicyId(policy.PolicyID);

                    List<int> oldPrintersIds = _PasswordPolicy.GetSelectedPrintersByPolicyId(policy.PolicyID);

                    // On edit, the group and printer links are always cleared first and then
                    // rebuilt below. Audit and update queue entries are removed only when that
                    // option goes from enabled to disabled, so a policy that stays enabled keeps
                    // its queue entry.
                    if (!createNew)
                    {
                        /***Remove Previous events****/
                        bool updateDeleteOption = false;
                        bool auditDeleteOption = false;

                        if (!policy.EnableAudit && oldPolicy.EnableAudit)
                        {
                            auditDeleteOption = true;
                        }
                        if (!policy.EnableUpdate && oldPolicy.EnableUpdate)
                        {
                            updateDeleteOption = true;
                        }

                        DeletePolicyChildObjects(policy.PolicyID, updateDeleteOption, auditDeleteOption, false);
                    }

                    // The three password fields are encrypted in place on the caller's object
                    // before saving, so the caller's policy holds ciphertext after Save returns.
                    // GetPolicyById decrypts the same three fields.
                    policy.DefaultPassword = Crypt.encryptString(policy.DefaultPassword);
                    policy.Password = Crypt.encryptString(policy.Password);
                    policy.VerifyPassword = Crypt.encryptString(policy.VerifyPassword);

                    // The id returned by the save is used for every link row below, because a new
                    // policy only receives its id here.
                    int policyID = _PasswordPolicy.Save(policy);

                    //Save PasswordPolicy Groups
                    foreach (int group in policy.PolicyGroupsList)
                    {
                        // groupIds collects the ids as a comma list for the audit log. For groups
                        // 3 and 7 it becomes "3,7," and the trailing comma is trimmed to "3,7".
                        groupIds = groupIds + group.ToString() + ",";
                        _PasswordPolicy.SavePasswordPolicyGroups(policyID, group);
                    }
                    if (!string.IsNullOrEmpty(groupIds))
                    {
                        groupIds = groupIds.Remove(groupIds.Length - 1, 1);
                    }
                    //Save Password Policy Printers
                    if (policy.BindPolicyWithGroups)
                    {
                        foreach (Printer printer in _PasswordPolicy.GetPrinters(policy.PolicyGroupsList, policyID))
                        {
                            // printerIds keeps its trailing comma here, for example "12,15,", and
                            // is passed to the audit log in that form.
                            printerIds = printerIds + printer.PrinterId + ",";
                            _PasswordPolicy.SavePasswordPrinters(policyID, printer.PrinterId);
                        }
                    }
                    else
                        if (!string.IsNullOrEmpty(selectedPrinters))
                        {
                            foreach (string printer in selectedPrinters.Split(','))
                            {
                                printerIds = printerIds + printer.ToString() + ",";
                                _PasswordPolicy.SavePasswordPrinters(policyID, Convert.ToInt32(printer));
                            }
                        }

                    //Add to audit queue
                    if (policy.EnableAudit)
                    {
                        LibCommonServiceProvider.Save_AddToPasswordQueue(policyID);
                    }

                    //Add to update queue
                    if (policy.EnableUpdate)
                    {
                        LibCommonServiceProvider.Save_AddToPasswordUpdateQueue(policyID);
                    }

                    // The audit entry is written last. A failure inside it is logged and rethrown,
                    // and one of the listed exception types turns Save's result into 2 even though
                    // the policy is already stored.
                    SetAuditLogData(policy, oldPolicy, createNew, userName, remoteAddress, groupIds, printerIds, oldPrintersIds);
                }
            }
            catch (InvalidCastException ce)
            {
                result = 2;
                Logger.logError(ce.StackTrace);
            }
            catch (ObjectDisposedException oe)
            {
                result = 2;
                Logger.logError(oe.StackTrace);
            }
            catch (FormatException fe)
            {
                result = 2;
                Logger.logError(fe.StackTrace);
            }
            catch (OverflowException oe)
            {
                result = 2;
                Logger.logError(oe.StackTrace);
            }
            catch (IOException ie)
            {
                result = 2;
                Logger.logError(ie.StackTrace);
            }
            catch (InvalidOperationException io)
            {
                result = 2;
                Logger.logError(io.StackTrace);
            }
            catch (SqlException se)
            {
                result = 2;
                Logger.logError(se.StackTrace);
            }
            catch (StackOverflowException se)
            {
                result = 2;
                Logger.logError(se.StackTrace);
            }
            return result;
        }


        /// <summary>
        /// GetbyPolicyID
        /// </summary>
        /// <param name="policyId"></param>
        /// <returns></returns>
        public PasswordPolicy GetPolicyById(int policyId)
        {
            // The three password fields are decrypted for the caller, which is the reverse of the
            // encryption done in Save.
            PasswordPolicy pPolicy = _PasswordPolicy.GetPolicyById(policyId);
            pPolicy.PolicyGroupsList = _PasswordPolicy.GetGroupsByPolicyId(policyId);
            pPolicy.Password = Crypt.decryptString(pPolicy.Password);
            pPolicy.VerifyPassword =Crypt.decryptString(pPolicy.VerifyPassword);
            pPolicy.DefaultPassword = Crypt.decryptString(pPolicy.DefaultPassword);
            return pPolicy;
        }

        public bool IsValidName(string policyName, int policyID)
        {
            return _PasswordPolicy.IsValidName(policyName, policyID);
        }

        /// <summary>This Method returns conflicting Policy Name, if any Policy is configured for given group</summary>
        /// <param name="groupID"></param>
        /// <param name="policyID"></param>
        public string GetConflictingPolicyNameByGroup(int groupID, int policyID)
        {
            return _PasswordPolicy.GetConflictingPolicyNameByGroup(groupID, policyID);
        }

        /// <summary>This Method returns conflicting Policy Name, if any Policy is configured for given printer</summary>
        /// <param name="printerID"></param>
        /// <param name="policyID"></param>
        public string GetConflictingPolicyNameByPrinter(int printerID, int policyID)
        {
            return _PasswordPolicy.GetConflictingPolicyNameByPrinter(printerID, policyID);
        }



        /// <summary>Deletes passed policy sets from DB</summary>
        /// <param name="policyIds">policy id list</param>                
        public void Delete(List<int> policyIds, string user, string address)
        {
            try
            {
                // Each policy is handled fully in turn: its results, links and both queue entries
                // are removed, then the policy row, then the audit entry. If one id fails, the ids
                // already processed stay deleted and the rest are skipped.
                foreach (int pi in policyIds)
                {
                    // The policy is read before deletion so its name is still available for the
                    // audit entry.
                    PasswordPolicy pp = _PasswordPolicy.GetPolicyById(pi);            
                    DeletePolicyChildObjects(pi, true, true, true);

                    //Finally delete the policy
                    _PasswordPolicy.Delete(pi);
                    LibCommonServiceProvider.SetLogPasswordPolicyDeleteDetail(pp.PolicyName, "SDE_PASSWORD_POLICY_SETTINGS", user, checkRemoteUserAddress(address));
                }
            }
            catch (Exception ex)
            {
                ErrorLog.getInstance().logError(ex);
                throw ex;
            }
        }


        /// <summary>
        /// Builds the before and after snapshots for the audit log. On create, oldObject is left
        /// empty so only new values are recorded.
        /// </summary>
        private void SetAuditLogData(PasswordPolicy policy, PasswordPolicy oldPolicy, bool createNew, string userName, string remoteAddress, string groupIds, string printerIds, List<int> oldPrintersIds)
        {
            try
            {
                var newObject = new PasswordPolicyAuditLog();
                var oldObject = new PasswordPolicyAuditLog();
                newObject.PolicyName = policy.PolicyName;
                newObject.PolicyEnabled = policy.Enabled;
                newObject.PolicyStatusText = GetStatusStringEnum(policy.PolicyStatus);
                newObject.PolicyDescription = policy.Description;
                newObject.IncludeSuccess = policy.IncludeSuccess;
                newObject.IncludeOldNewValue = policy.IncludeOldNewValue;
                newObject.IncludeLastAttempt = policy.IncludeLastAttempt;
                newObject.IncludeTurnaroundTime = policy.IncludeTurnAroundTime;
                newObject.IncludeComplianceChart = policy.IncludeComplianceLevel;
                newObject.AuditFrequency = Convert.ToInt32(policy.AuditFrequency);
                newObject.UpdateFrequency = Convert.ToInt32(policy.UpdateFrequency);
                newObject.NextAuditSchedule = policy.NextAuditScheduleInDate;
                // A null next-update schedule is recorded as default(DateTime) so
                // Convert.ToDateTime is never called with null.
                newObject.NextUpdateSchedule = policy.NextUpdateScheduleInDate == null ? default(DateTime) : Convert.ToDateTime(policy.NextUpdateScheduleInDate);
                newObject.EmailNotificationEnabled = policy.EmailNotificationEnabled;
                newObject.AssignedGroups = _firmwarePolicyDB.GetCommaSeparatedGroupNames(groupIds);
                newObject.SelectedPrinters = _firmwarePolicyDB.GetCommaSeparatedPrinterIPs(printerIds);
                if (policy.EmailNotificationEnabled)
                {
                    newObject.EmailAddresses = policy.EmailAddresses;
                    newObject.EmailAttachmentFormat = Convert.ToString(policy.AttachmentFormat);
                    // Under the Automatic setting the CustomSubject value is recorded as
                    // EmailContent. Under the Custom setting only the subject label is recorded.
                    if (policy.AutomaticSubject == NotificationSubject.Automatic)
                    {
                        newObject.EmailContent = policy.CustomSubject;
                        newObject.EmailSubjectText = StringLocalizer.getString("SDE_AUTOMATIC");
                    }
                    else
                    {
                        newObject.EmailSubjectText = StringLocalizer.getString("SDE_CUSTOM");
                    }
                    newObject.EmailBodyContent = Convert.ToString(policy.CustomBodyType);
                    newObject.EmailBodyText = policy.CustomBodyText;
                    newObject.EmailResultTypeInclusion = policy.ResultTypeInclusion;
                    newObject.EmailSendAuditResult = policy.ResultAsAttachment;
                }
                newObject.EnableDefaultPasswordAttempt = policy.EnableDefaultPwAttempt;
                newObject.EnableOldPasswordRetry = policy.EnableOldPwRetry;
                newObject.EnableWorkingPasswordSwap = policy.EnableWorkingPwSwap;
                newObject.UserName = userName;
                newObject.RemoteAddress = checkRemoteUserAddress(remoteAddress);

                if (createNew)
                {
                    newObject.IsNewPolicy = true;
                    newObject.ActionDescription = "SDE_PASSWORD_POLICY_CREATED";
                }
                else
                {
                    newObject.IsNewPolicy = false;
                    newObject.ActionDescription = "SDE_PASSWORD_POLICY_EDITED";
                }
                if (!createNew)
                {
                    //old policy audit data
                    string groupIdsOldPolicy = "";
                    string printerIdsOldPolicy = "";
                    foreach (int group in oldPolicy.PolicyGroupsList)
                    {
                        groupIdsOldPolicy = groupIdsOldPolicy + group.ToString() + ",";
                    }
                    if (!string.IsNullOrEmpty(groupIdsOldPolicy))
                    {
                        groupIdsOldPolicy = groupIdsOldPolicy.Remove(groupIdsOldPolicy.Length - 1, 1);
                    }
                    foreach (int printer in oldPrintersIds)
                    {
                        printerIdsOldPolicy = printerIdsOldPolicy + printer + ",";
                    }
                    if (!string.IsNullOrEmpty(printerIdsOldPolicy))
                    {
                        printerIdsOldPolicy = printerIdsOldPolicy.Remove(printerIdsOldPolicy.Length - 1, 1);
                    }
                    oldObject.PolicyName = oldPolicy.PolicyName;
                    oldObject.PolicyEnabled = oldPolicy.Enabled;
                    oldObject.PolicyStatusText = GetStatusStringEnum(oldPolicy.PolicyStatus);
                    oldObject.PolicyDescription = oldPolicy.Description;
                    oldObject.IncludeSuccess = oldPolicy.IncludeSuccess;
                    oldObject.IncludeOldNewValue = oldPolicy.IncludeOldNewValue;
                    oldObject.IncludeLastAttempt = oldPolicy.IncludeLastAttempt;
                    oldObject.IncludeTurnaroundTime = oldPolicy.IncludeTurnAroundTime;
                    oldObject.IncludeComplianceChart = oldPolicy.IncludeComplianceLevel;
                    oldObject.AuditFrequency = Convert.ToInt32(oldPolicy.AuditFrequency);
                    oldObject.UpdateFrequency = Convert.ToInt32(oldPolicy.UpdateFrequency);
                    oldObject.NextAuditSchedule = oldPolicy.NextAuditScheduleInDate;
                    oldObject.NextUpdateSchedule = oldPolicy.NextUpdateScheduleInDate == null ? default(DateTime) : Convert.ToDateTime(oldPolicy.NextUpdateScheduleInDate);
                    oldObject.EmailNotificationEnabled = oldPolicy.EmailNotificationEnabled;
                    if (oldPolicy.EmailNotificationEnabled)
                    {
                        oldObject.EmailAddresses = oldPolicy.EmailAddresses;
                        oldObject.EmailAttachmentFormat = Convert.ToString(oldPolicy.AttachmentFormat);
                        if (oldPolicy.AutomaticSubject == NotificationSubject.Automatic)
                        {
                            oldObject.EmailContent = oldPolicy.CustomSubject;
                            oldObject.EmailSubjectText = StringLocalizer.getString("SDE_AUTOMATIC");
                        }
                        else
                        {
                            oldObject.EmailSubjectText = StringLocalizer.getString("SDE_CUSTOM");
                        }
                        oldObject.EmailBodyContent = Convert.ToString(oldPolicy.CustomBodyType);
                        oldObject.EmailBodyText = oldPolicy.CustomBodyText;
                        oldObject.EmailResultTypeInclusion = oldPolicy.ResultTypeInclusion;
                        oldObject.EmailSendAuditResult = oldPolicy.ResultAsAttachment;
                    }
                    oldObject.AssignedGroups = _firmwarePolicyDB.GetCommaSeparatedGroupNames(groupIdsOldPolicy);
                    oldObject.SelectedPrinters = _firmwarePolicyDB.GetCommaSeparatedPrinterIPs(printerIdsOldPolicy);
                    oldObject.EnableDefaultPasswordAttempt = oldPolicy.EnableDefaultPwAttempt;
                    oldObject.EnableOldPasswordRetry = oldPolicy.EnableOldPwRetry;
                    oldObject.EnableWorkingPasswordSwap = oldPolicy.EnableWorkingPwSwap;
                }
                LibCommonServiceProvider.SetLogPasswordPolicyDetail(newObject, oldObject);
            }
            catch (Exception e)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_EXCEPTION_WHILE_SAVING1"), e);
                throw;
            }
        }

        /// <summary>
        /// CheckUserRemoteAddress
        /// </summary>
        /// <param name="add"></param>
        /// <returns></returns>
        private string checkRemoteUserAddress(string add)
        {
            string remoteAddress = add;
            // "::1" is the IPv6 loopback address and is logged as "localhost". Every other
            // address, including null, is returned unchanged.
            if (remoteAddress == "::1")
            {
                remoteAddress = "localhost";
            }
            return remoteAddress;
        }


        #endregion



        /// <summary>This method reads the imported csv file and formats the data
        /// </summary>
        /// <returns>List of Imported Values</returns>
        public List<PasswordImport> ImportPasswords(Stream stream)
        {
            // On a caught exception, the rows parsed up to that point are still returned, so a
            // partly read file gives a partial list rather than an error.
            List<PasswordImport> importedListItems = new List<PasswordImport>();
            try
            {
                StreamReader csvreader = new StreamReader(stream);
                int lineCount = 0;
                // Each line is capped at 1000 characters. A longer line makes
                // GetFileContentLineByLine throw a plain Exception, which none of the catch blocks
                // here handle, so it reaches the caller.
                const int limit = 1000;
                while (!csvreader.EndOfStream)
                {
                    lineCount++;
                    var currentItem = GetFileContentLineByLine(csvreader, limit);
                    if (currentItem == null)
                    {
                        currentItem = "";
                    }
                    // The whole raw line must pass the AlphaNumeric check. A failing line throws
                    // ArgumentException, which is caught below and ends the import with the rows
                    // read so far.
                    if (currentItem != null && ValidateRequestData(currentItem, PasswordEnums.ObjectDataType.AlphaNumeric))
                    {
                        // The first line is treated as a header and must have exactly three
                        // comma-separated fields. It is never imported. A wrong field count throws
                        // FormatException, which is not caught in this method.
                        if (lineCount == 1)
                        {
                            if (currentItem.Split(',').Length != 3)
                                throw new FormatException(StringLocalizer.getString("SDE_IMPROPER_CSV_DATA"));
                        }
                        else
                        {
                            PasswordImport pasImport = new PasswordImport();
                            
                            // A row with the wrong field count is kept as an error entry with its
                            // line number, so the caller can report it without stopping the
                            // import.
                            if (currentItem.Split(',').Length != 3 && lineCount != 1)
                            {
                                pasImport.LineNumber = lineCount;
                                pasImport.IsErrorOccurred = true;
                                pasImport.ErrorMessage = StringLocalizer.getString("SDE_LINE_NUMBER") + " " +
                                    lineCount + " - " + StringLocalizer.getString("SDE_DATA_NOT_PROPER");
                            }
                            else if (currentItem.Split(',')[0].Length < 4 || currentItem.Split(',')[0].Length > 64)
                            {
                                pasImport.LineNumber = lineCount;
                                pasImport.IsErrorOccurred = true;
                                pasImport.ErrorMessage = StringLocalizer.getString("SDE_LINE_NUMBER") + " " +
                                    lineCount + " - " + StringLocalizer.getString("SDE_PASSWORD_FAILED_SATISFY");
                            }
                            else if (currentItem.Split(',').Length == 3)
                            {
                                // The fields are serial number, password and MAC address. The
                                // serial number and MAC field must be letters and digits only, and
                                // the password may add @, # and %. Any failure throws
                                // ArgumentException and stops the import.
                                ValidateRequestData(currentItem.Split(',')[1].Trim(), PasswordEnums.ObjectDataType.AlphaNumericUnderScore);
                                pasImport.SerialNumber = currentItem.Split(',')[1].Trim();
                                ValidateRequestData(currentItem.Split(',')[0].Trim(), PasswordEnums.ObjectDataType.AlphaNumericSpecialChar);
                                pasImport.Password = Crypt.encryptString(currentItem.Split(',')[0].Trim());
                                string validString = currentItem.Split(',')[2].Trim();
                                // GetFileContentLineByLine appends '\n' and leaves any '\r', so
                                // both are stripped from the last field before validation.
                                if (validString.Contains('\r'))
                                {
                                    validString = validString.Substring(0, validString.IndexOf('\r'));

                                }
                                if (validString.Contains('\n'))
                                {
                                    validString = validString.Replace("\n", string.Empty);
                                }
                                ValidateRequestData(validString, PasswordEnums.ObjectDataType.AlphaNumericUnderScore);
                                pasImport.MACAddress = validString;
                                pasImport.LineNumber = lineCount;

                            }

                            importedListItems.Add(pasImport);
                        }
                    }
                }

            }
            catch (ArgumentException argEx)
            {
                Logger.logError("Error importing Password:", argEx);
            }
            catch (DuplicateNameException dupNaEx)
            {
                Logger.logError("Error importing Password:", dupNaEx);
            }
            catch (InvalidExpressionException expEx)
            {
                Logger.logError("Error importing Password:", expEx);
            }
            catch (InvalidOperationException invOpEx)
            {
                Logger.logError("Error importing Password:", invOpEx);
            }

            return importedListItems;
        }

        /// <summary>
        /// Returns true for null or empty input, and true when the data matches the rule for its
        /// type. A value that fails the check throws ArgumentException instead of returning false,
        /// so callers that ignore the return value still reject bad data. The message hides the
        /// value.
        /// </summary>
        private bool ValidateRequestData(string data, PasswordEnums.ObjectDataType type)
        {
            bool isValid = false;
            if (string.IsNullOrEmpty(data))
            {
                isValid = true;
            }
            else
            {
                switch (type)
                {
                    case PasswordEnums.ObjectDataType.AlphaNumeric:
                        // The allowed character set is the ASCII letters and digits, a
                        // space-to-underscore range, a few accented letters, the Japanese and
                        // Spanish character lists, and any Unicode letter, digit, whitespace and
                        // listed punctuation.
                        isValid = Regex.IsMatch(data, string.Format("^[a-zA-Z0-9 -_.®üä{0}]+$", allowedJaChar + allowedEsChar + allLanguageChar));
                        break;
                    case PasswordEnums.ObjectDataType.AlphaNumericSpecialChar:
                        isValid = Regex.IsMatch(data, "^[a-zA-Z0-9@#%]+$");
                        break;
                    case PasswordEnums.ObjectDataType.String:
                        isValid = Regex.IsMatch(data, @"^[a-zA-Z0-9\\/:.?=~&_]+([a-zA-Z0-9\-\.\?\,\'\/\\\+&amp;%\$#_]*)");
                        break;
                    case PasswordEnums.ObjectDataType.EMailAddress:
                        isValid = Regex.IsMatch(data, "^(?(\")(\".+?(?<!\\\\)\"@)|(([0-9a-z]((\\.(?!\\.))|[-!#\\$%&'\\*\\+/=\\?\\^`\\{\\}\\|~\\w])*)(?<=[0-9a-z])@))(?(\\[)(\\[(\\d{1,3}\\.){3}\\d{1,3}\\])|(([0-9a-z][-\\w]*[0-9a-z]*\\.)+[a-z0-9][\\-a-z0-9]{0,22}[a-z0-9]))$", RegexOptions.IgnoreCase);
                        break;
                    case PasswordEnums.ObjectDataType.URL:
                        isValid = Regex.IsMatch(data, "^http(s?)\\:\\/\\/[0-9a-zA-Z]([-.\\w]*[0-9a-zA-Z])?(:(0-9)*)*(\\/?)([a-zA-Z0-9\\-\\.\\?\\,\\'\\/\\\\\\+&amp;%\\$#_]*)?$");
                        break;
                    case PasswordEnums.ObjectDataType.URLWithLDAP:
                        isValid = Regex.IsMatch(data, "^LDAP\\:\\/\\/[0-9a-zA-Z]([-.\\w]*[0-9a-zA-Z])?(:(0-9)*)*(\\/?)([a-zA-Z0-9=\\-\\.\\?\\,\\'\\/\\\\\\+&amp;%\\$#_]*)?$");
                        break;

                    case PasswordEnums.ObjectDataType.AlphaNumericWithSpaceAndSpecilChar:
                        isValid = Regex.IsMatch(data, "^[\\p{L}0-9\\s,() -:]+$");
                        break;
                    case PasswordEnums.ObjectDataType.AlphaNumericWithSpaceAndSpecilCharAndAtsign:
                        if (data.Contains("\\"))
                        {
                            string[] dmain = data.Split('\\');
                            if (dmain.Length > 1)
                            {
                                isValid = Regex.IsMatch(dmain[0], "^[a-zA-Z0-9][a-zA-Z0-9.-]+$");
                                if (isValid)
                                {
                                    isValid = Regex.IsMatch(dmain[0], "^[a-zA-Z0-9 ]+$");
                                }
                            }
                        }
                        else
                        {
                            isValid = Regex.IsMatch(data, "^[\\p{L}0-9\\s,() -:@*]+$");
                        }
                        break;
                    case PasswordEnums.ObjectDataType.AlphaNumericSpacialCharWithBackslash:
                        isValid = Regex.IsMatch(data, @"^[\p{L}0-9\\/:.?=~&_]+([\p{L}0-9\-\.\?\,\'\/\\\+&amp;%\$#_]*)");
                        break;
                    case PasswordEnums.ObjectDataType.IPAddressWithSpaceSpecialChar:
                        isValid = IsIpAddressValidStrict(data);
                        break;
                    case PasswordEnums.ObjectDataType.AlphaNumericWithSpace:
                        isValid = Regex.IsMatch(data, "^[a-zA-Z0-9+ ]+$");
                        break;
                    case PasswordEnums.ObjectDataType.SettingsWithAtAndSlash:
                        isValid = Regex.IsMatch(data, "^[\\p{L}0-9 \\t \\/ - + \\(\\)\\[\\] \\- _,]*$");
                        break;
                    case PasswordEnums.ObjectDataType.IntPipe:
                        // Every '|'-separated part must parse. An empty part such as the one in
                        // "1||2" fails the check.
                        foreach (string intVal in data.Split('|'))
                        {
                            int val;
                            isValid = int.TryParse(intVal, out val);
                            if (!isValid)
                            {
                                break;
                            }
                        }
                        break;
                    case PasswordEnums.ObjectDataType.GuidPipe:
                        foreach (string guidVal in data.Split('|'))
                        {
                            Guid val;
                            isValid = Guid.TryParse(guidVal, out val);
                            if (!isValid)
                            {
                                break;
                            }
                        }
                        break;
                    case PasswordEnums.ObjectDataType.MACAddress:
                        Regex regexMac = new Regex("^[0-9A-F]{2}-[0-9A-F]{2}-[0-9A-F]{2}-[0-9A-F]{2}-[0-9A-F]{2}-[0-9A-F]{2}$");
                        isValid = regexMac.IsMatch(data);
                        break;
                    case PasswordEnums.ObjectDataType.AlphaNumericUnderScore:
                        Regex regInt = new Regex("^[0-9a-zA-Z]+$");
                        isValid = regInt.IsMatch(data);
                        break;
                    case PasswordEnums.ObjectDataType.ObjectId:
                        // This pattern has no anchors, so it matches any text that contains 24
                        // lowercase letters or digits in a row.
                        isValid = Regex.IsMatch(data, "[a-z0-9]{24}");
                        break;
                    case PasswordEnums.ObjectDataType.PolicyTestPrinterAddress:
                        isValid = IsIpAddressValidStrict(data);
                        if (!isValid)
                        {
                            isValid = Regex.IsMatch(data, "^[0-9a-zA-Z]([-.\\w]*[0-9a-zA-Z])?(:(0-9)*)*(\\/?)([a-zA-Z0-9\\-\\.\\?\\,\\'\\/\\\\\\+&amp;%\\$#_]*)?$");
                        }
                        break;
                    case PasswordEnums.ObjectDataType.SolutionProperties:
                        isValid = Regex.IsMatch(data, "^[a-zA-Z0-9 -_.;=]+$");
                        break;

                    case PasswordEnums.ObjectDataType.SolutionPropertiesMultiLine:
                        isValid = Regex.IsMatch(data, string.Format(@"^[a-zA-Z0-9 -_.®üä{0}\r\n]+$", allowedJaChar + allowedEsChar));
                        break;
                    case PasswordEnums.ObjectDataType.BarrisleDate:
                        if (!data.ToLower().Contains("<script") && !data.ToLower().Contains("&lt;script") && !data.ToLower().Contains("alert(") && !data.ToLower().Contains("javascript"))
                        {
                            isValid = true;
                        }
                        break;
                }

                if (!isValid)
                {
                    if (type == PasswordEnums.ObjectDataType.AlphaNumericSpecialChar)
                    {
                        throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", "****"));
                    }
                    else if (type == PasswordEnums.ObjectDataType.SolutionProperties)
                    {
                        throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", "****"));
                    }
                    else
                    {
                        throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", "****"));
                    }
                }
            }

            return isValid;
        }


        /// <summary>
        /// This Method checks the Ip address is valid or not.
        /// </summary>
        /// <param name="ipAddress">Ip address which is to be verified.</param>
        /// <returns>True if Ip address is valid otherwise false.</returns>
        private bool IsIpAddressValidStrict(string ipAddress)
        {
            // Rejects plain integers, which IPAddress.TryParse would otherwise accept as
            // addresses. Dotted input needs at least three dot-separated parts and no spaces;
            // input without dots, such as IPv6, only has to parse.
            IPAddress tempIpForValidation = null;
            /*check if ip address is not a number*/
            int number = 0;
            if (string.IsNullOrEmpty(ipAddress))
            {
                return false;
            }

            if (int.TryParse(ipAddress, out number))
            {
                /* IP address cannot be a integer*/
                return false;
            }

            /* Check, if the ipaddress is valid ipaddress (i.e format is valid)*/
            if (IPAddress.TryParse(ipAddress, out tempIpForValidation))
            {
                if (ipAddress.IndexOf('.') > -1)
                {
                    /*if the ipaddress has '.', it must have at least 3 parts*/
                    if (ipAddress.Split('.').Length < 3)
                    {
                        return false;
                    }

                    if (ipAddress.Contains(" "))
                    {
                        return false;
                    }
                }

                return true;
            }

            /* Invalid ip address.*/
            return false;
        }

        /// <summary>
        /// This Method gets the File content line by line.
        /// </summary>
        /// <param name="reader">It holds the importr csv file stream</param>
        /// <param name="limit">Limit</param>
        /// <returns>File content</returns>
        private string GetFileContentLineByLine(TextReader reader, int limit)
        {
            StringBuilder str = new StringBuilder();
            int i;
            try
            {
                while ((i = reader.Read()) != -1 && i != 10)
                {
                    char c = (char)i;
                    str.Append(c);
                    // The limit is checked after each character is appended, so a line of exactly
                    // limit characters already throws.
                    if (str.Length >= limit)
                    {
                        throw new Exception("PPM.GetFileContentLineByLine: Input too long !!! str.Length=" + str.Length + ", limit=" + limit);
                    }
                }
                if (str.Length > 0)
                    str.Append('\n');
            }
            catch (ArgumentOutOfRangeException aex)
            {
                Logger.logInfo(aex.Message);
            }
            catch (ObjectDisposedException oex)
            {
                Logger.logInfo(oex.Message);
            }
            catch (IOException ioex)
            {
                Logger.logInfo(ioex.Message);
            }
            return str.ToString();
        }

        /// <summary>This method returns Imported Device Passwords with Printer Infortmation.
        /// </summary>
        /// <returns>List of PrinerGroups</returns>
        public List<Models.PrinterGroup> GetImportedDevicePassword(List<PasswordImport> importList)
        {
            List<Models.PrinterGroup> list = new List<Models.PrinterGroup>();
            foreach (PasswordImport import in importList)
            {
                if (!import.IsErrorOccurred)
                {
                    DataTable DeviceDetails = _PasswordPolicy.GetPrinterIPByCSVImport(import.SerialNumber,
                        import.MACAddress);
                    if (DeviceDetails.Rows.Count > 0 && DeviceDetails.Rows[0]["deviceInfo"].ToString() != "")
                    {
                        Models.PrinterGroup prn = new Models.PrinterGroup();
                        prn.DeviceGroup = 1;
                        prn.Value = DeviceDetails.Rows[0]["deviceInfo"].ToString();
                        prn.Password = import.Password;
                        prn.RowPrinterIdMode = new PasswordPolicy.DataSourcePassword()
                        {
                            Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(Models.PasswordEnums.PrinterIdType), Convert.ToInt32(DeviceDetails.Rows[0]["infoType"])),
                            Value = Convert.ToInt32(DeviceDetails.Rows[0]["infoType"]).ToString()
                        };
                        prn.DevicesValue = DeviceDetails.Rows[0]["deviceInfo"].ToString();
                        prn.RowDevicesValue = new PasswordPolicy.DataSourcePassword()
                        {
                            Text = DeviceDetails.Rows[0]["deviceInfo"].ToString(),
                            Value = DeviceDetails.Rows[0]["deviceInfo"].ToString()
                        };

                        // The duplicate check compares the stored value for equality, so only
                        // a device string identical to one already added counts as a
                        // duplicate.
                        if (list.Where(lst => lst.Value == DeviceDetails.Rows[0]["deviceInfo"].ToString()).ToList().Count == 0)
                        {
                            list.Add(prn);
                        }
                        else
                        {
                            import.IsErrorOccurred = true;
                            import.ErrorMessage = StringLocalizer.getString("SDE_LINE_NUMBER") + " " +
                                     import.LineNumber + " - " + StringLocalizer.getString("SDE_DUPLICATE_DEVICE_FOUND");
                        }
                    }
                    else
                    {
                        import.IsErrorOccurred = true;
                        import.ErrorMessage = StringLocalizer.getString("SDE_LINE_NUMBER") + " " +
                                 import.LineNumber + " - " + StringLocalizer.getString("SDE_DEVICE_DOES_NOT12");
                    }

                }
            }

            return list;
        }


        public DateTime GetDateScheduled(int policyId, bool scheduleType)
        {
            return _PasswordPolicy.GetDateScheduled(policyId, scheduleType);
        }

        /// <summary>Enforces given pasword policy</summary>
        /// <param name="policyIds">policy id list</param>
        public void EnforcePasswordPolicy(List<int> policyIds, string user, string address, PasswordEnums.PolicyButtons buttonIds)
        {
            try
            {
                // For each id the policy is loaded first, before it is enforced, so its name is
                // available for the audit entry. An audit entry is written only for the Audit and
                // Update buttons.
                foreach (int pi in policyIds)
                {
                    // Getting Policy Name to log
                    PasswordPolicy policy = _PasswordPolicy.GetPolicyById(pi);

                    LibCommonServiceProvider.EnforcePasswordPolicy(pi, Convert.ToInt32(buttonIds));
                    if (buttonIds == PasswordEnums.PolicyButtons.Audit)
                    {
                        LibCommonServiceProvider.SetLogPasswordPolicyEnforceDetail(policy.PolicyName, "SDE_PASSWORD_POLICY_AUDITED", user, checkRemoteUserAddress(address));
                    }
                    else if (buttonIds == PasswordEnums.PolicyButtons.Update)
                    {
                        LibCommonServiceProvider.SetLogPasswordPolicyEnforceDetail(policy.PolicyName, "SDE_PASSWORD_POLICY_UPDATED", user, checkRemoteUserAddress(address));
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.getInstance().logError(ex);
                throw ex;
            }
        }

        /// <summary>Stops given password policy enforcement</summary>
        /// <param name="policyIds">policy id list</param>      
        public void StopPasswordPolicy(List<int> policyIds, string user, string address)
        {
            try
            {
                foreach (int pi in policyIds)
                {
                    PasswordPolicy passwordPolicy = _PasswordPolicy.GetPolicyById(pi);
                    _PasswordPolicy.StopPasswordPolicy(pi);
                    LibCommonServiceProvider.SetLogPasswordPolicyStopDetail(passwordPolicy.PolicyName, "SDE_PASSWORD_POLICY_ENFORCEMENT", user, checkRemoteUserAddress(address));
                }
            }
            catch (Exception ex)
            {
                ErrorLog.getInstance().logError(ex);
                throw ex;
            }
        }

        /// <summary>Gets present password policy progress information</summary>
        /// <returns>passwordPolicyResult object</returns>
        public PasswordPolicyResult GetPasswordPolicyProgress(int policyID)
        {
            PasswordPolicyResult policyResults = new PasswordPolicyResult();
            policyResults.PasswordPolicy = _PasswordPolicy.GetPolicyById(policyID);

            // The policyResults object built above is not returned. The result comes from the
            // progress query with its enforcement results attached.
            PasswordPolicyResult progressResults = _PasswordPolicy.GetPasswordPolicyProgress(policyID);

            progressResults.Results = _PasswordPolicy.GetPasswordPolicyEnforcementResults(policyID);

            return progressResults;
        }

        /// <summary>Gets present password policy progress information with filtered results</summary>
        /// <returns>passwordPolicyResult object</returns>
        public PasswordPolicyResult GetPasswordPolicyFilteredResults(int policyID, int filterOptions)
        {
            PasswordPolicyResult policyResults = new PasswordPolicyResult();
            policyResults.PasswordPolicy = _PasswordPolicy.GetPolicyById(policyID);

            PasswordPolicyResult progressResults = _PasswordPolicy.GetPasswordPolicyProgress(policyID);

            progressResults.Results = _PasswordPolicy.GetPasswordPolicyEnforcementResults(policyID, filterOptions);
            return progressResults;
        }


        /// <summary>Gets password policy enforcement results by password policy ID</summary>
        /// <param name="policyID">password policy ID</param>
        public PasswordPolicyResults GetPasswordPolicyEnforcementResults(int policyID)
        {
            return _PasswordPolicy.GetPasswordPolicyEnforcementResults(policyID);
        }

        /// <summary>Gets password policy enforcement results by printer ID</summary>
        /// <param name="policyID">password policy ID</param>
        /// <param name="printerID">printer ID</param>
        public PasswordPolicyResults GetPasswordPolicyResultsByPrinter(int policyID, int printerID)
        {
            return _PasswordPolicy.GetPasswordPolicyResultsByPrinter(policyID, printerID);
        }

        /// <summary>Gets filtered password policy enforcement results by printer ID</summary>
        /// <param name="policyID">password policy ID</param>
        /// <param name="printerID">printer ID</param>
        /// <param name="filter">filter</param>
        public PasswordPolicyResults GetPasswordPolicyResultsByPrinterFilter(int policyID, int printerID, int filter)
        {
            return _PasswordPolicy.GetPasswordPolicyResultsByPrinterFilter(policyID, printerID, filter);
        }

        /// <summary>Gets password policy enforcement results by password policy ID</summary>
        /// <param name="policyID">password policy ID</param>
        public PasswordPolicyResults GetPasswordPolicyEnforcementResults(int policyID, int filterOptions)
        {
            return _PasswordPolicy.GetPasswordPolicyEnforcementResults(policyID, filterOptions);
        }


        /// <summary>Deletes child objects for given password policy</summary>
        /// <param name="pwPolicyId">int represents pw policy id</param>
        /// <param name="deleteUpdateEvent">bool represents update queue entry</param>
        /// <param name="deleteAuditEvent">bool represents audit queue entry</param>
        /// <param name="deleteResults">bool represents pw policy results</param>
        private void DeletePolicyChildObjects(int pwPolicyId, bool deleteUpdateEvent, bool deleteAuditEvent, bool deleteResults)
        {
            try
            {
                //Delete PW policy Groups
                _PasswordPolicy.DeletePasswordPolicyGroups(pwPolicyId);

                //Delete password Policy Results
                if (deleteResults)
                {
                    _PasswordPolicy.DeletePasswordPolicyResult(pwPolicyId);
                }

                //Delete password Policy Printers
                _PasswordPolicy.DeletePasswordPolicyPrinters(pwPolicyId);

                //Remove from PW update queue.
                if (deleteUpdateEvent)
                {
                    LibCommonServiceProvider.DeletePasswordPolicyUpdateQueue(pwPolicyId);
                }
                //Remove audit queue policy
                if (deleteAuditEvent)
                {
                    LibCommonServiceProvider.DeletePasswordPolicyAuditQueue(pwPolicyId);

                }
            }
            catch (Exception ex)
            {
                ErrorLog.getInstance().logError(ex);
                throw ex;
            }
        }

        /// <summary> This method editing the enable\disable status in the password policy table based on the policy ID.</summary>
        /// <param name="policyID">PolicyId</param>
        /// <param name="IsEnabled">IsEnabled</param>
        public void UpdatePasswordPolicyStatus(int policyID, bool IsEnabled)
        {
            // A return value of 1 from the status update queues both update and audit. Any other
            // value queues the audit only.
            if (_PasswordPolicy.UpdatePasswordPolicyStatus(policyID, IsEnabled) == 1)
            {
                LibCommonServiceProvider.Save_AddToPasswordUpdateQueue(policyID);
                LibCommonServiceProvider.Save_AddToPasswordQueue(policyID);
            }
            else
            {
                LibCommonServiceProvider.Save_AddToPasswordQueue(policyID);
            }
        }


    }
}
