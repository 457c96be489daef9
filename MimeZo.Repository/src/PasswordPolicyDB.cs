#region Imports

using System;
using System.Collections.Generic;
using System.Data;

using MimeZo.Models;
using MimeZo.Repository.Interfaces;
using MimeZo.Internationalization;

#endregion


namespace MimeZo.Repository
{
    /// <summary>
    /// Repository wrapper that delegates to the IPasswordPolicyDB data-access object and turns raw
    /// result rows into PWPrinterDetails lists.
    /// </summary>
    public class PasswordPolicyDB : BaseDB
    {
        #region Private Propeties

        private IPasswordPolicyDB passwordPolicyDB;
        /// <summary>
        /// Replaced with a new list by each Generate method, so it holds only the rows of the last
        /// call.
        /// </summary>
        public List<PWPrinterDetails> printers = new List<PWPrinterDetails>();
        private PasswordPolicyResults pwPolicyResults = new PasswordPolicyResults();

        #endregion

        public PasswordPolicyDB()
        {
            passwordPolicyDB = GetDataAccessObject<IPasswordPolicyDB>();
        }

        public IList<PasswordPolicy> GetAll()
        {
            return passwordPolicyDB.GetAll();
        }

        public int Save(PasswordPolicy model)
        {
            return passwordPolicyDB.Save(model);
        }

        public void SavePasswordPrinters(int passwordPolicyId, int printerId)
        {
            passwordPolicyDB.SavePasswordPrinters(passwordPolicyId, printerId);
        }

        public PasswordPolicy GetPolicyById(int passwordPolicyId)
        {
            return passwordPolicyDB.GetPolicyById(passwordPolicyId);
        }

        /// <summary>
        /// A name is valid only when the data layer accepts it and it also differs from every
        /// default policy name after translation.
        /// </summary>
        public bool IsValidName(string policyName, int policyID)
        {
            if (passwordPolicyDB.IsValidName(policyName, policyID))
            {
                if (GetAllDefaultPolicies(policyName))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false when policyName equals a default policy name as displayed (localized),
        /// true otherwise, including when the reader yields no rows.
        /// </summary>
        public bool GetAllDefaultPolicies(string policyName)
        {
            using (IDataReader dr = passwordPolicyDB.GetAllDefaultPolicies())
            {
            //if no default policy with the entered name, check if the policy names from DB match after translation
            while (dr.Read())
            {
                string _policyName = Convert.ToString(dr["pp_policyName"]);
                if (!string.IsNullOrEmpty(_policyName) && _policyName.Contains(" ") && _policyName.StartsWith("SDE_"))
                {
                    // For a stored name like "SDE_KEY suffix", only the part before the first
                    // space is a localization key; the rest is kept as typed.
                    string commonKey = _policyName.Substring(0, _policyName.IndexOf(' '));
                    string restString = _policyName.Substring(_policyName.IndexOf(' ') + 1);
                    _policyName = StringLocalizer.getString(commonKey) + " " + restString;
                }
                else
                {
                    // A name without a space is localized whole only when it starts with "SDE_";
                    // other names are compared unchanged.
                    _policyName = _policyName.StartsWith("SDE_")?StringLocalizer.getString(_policyName):_policyName;
                }

                // Both sides are trimmed, so names differing only in outer spaces still count as a
                // clash; the comparison is case-sensitive.
                if (policyName.Trim() == _policyName.Trim()) { return false; }
            }
            }
          
          
            return true;
        }

        public string GetConflictingPolicyNameByGroup(int groupID, int policyID)
        {
            return passwordPolicyDB.GetConflictingPolicyNameByGroup(groupID, policyID);
        }

        public string GetConflictingPolicyNameByPrinter(int printerID, int policyID)
        {
            return passwordPolicyDB.GetConflictingPolicyNameByPrinter(printerID, policyID);
        }

        public void Delete(int id)
        {
            passwordPolicyDB.Delete(id);
        }

        public DateTime GetDateScheduled(int policyId, bool ScheduleType)
        {
            return passwordPolicyDB.GetDateScheduled(policyId, ScheduleType);
        }

        public PasswordPolicyResult GetPasswordPolicyProgress(int policyID)
        {
            return passwordPolicyDB.GetPasswordPolicyProgress(policyID);
        }

        /// <summary>
        /// Maps a stored status code to its localized label; any code outside 0 to 7 yields an
        /// empty string.
        /// </summary>
        public static string GetResultStatusString(int status)
        {
            string resultString = "";

            switch (status)
            {
                case 2:
                    resultString = StringLocalizer.getString("SDE_PASSED");
                    break;
                case 3:
                    resultString = StringLocalizer.getString("SDE_FAILED");
                    break;
                case 0:
                    resultString = StringLocalizer.getString("SDE_PENDING");
                    break;
                case 1:
                    resultString = StringLocalizer.getString("SDE_RUNNING");
                    break;
                case 4:
                    resultString = StringLocalizer.getString("SDE_STOPPED1");
                    break;
                case 5:
                    resultString = StringLocalizer.getString("SDE_NOT_SUPPORTED");
                    break;
                case 6:
                    resultString = StringLocalizer.getString("SDE_DEFAULT_PASSWORD_PASSED");
                    break;
                case 7:
                    resultString = StringLocalizer.getString("SDE_OLD_PASSWORD_PASSED");
                    break;
            }
            return resultString;
        }

        /// <summary>
        /// Rows are expected to be grouped by PrinterID; filterOptions is not read here, as the
        /// rows come from the data layer already filtered.
        /// </summary>
        public PasswordPolicyResults GenerateResult(DataTable dtResults, int filterOptions)
        {
            PWPrinterDetails printer = new PWPrinterDetails();
            printers = new List<PWPrinterDetails>();
            pwPolicyResults = new PasswordPolicyResults();

            foreach (DataRow dr in dtResults.Rows)
            {
                // A new entry is built only when PrinterID changes and the name is non-empty;
                // otherwise the previous printer object is added again, so a run of rows for one
                // printer gives repeated references to the same object.
                if (Convert.ToInt32(dr["PrinterID"]) != printer.PrinterID && !string.IsNullOrEmpty(Convert.ToString(dr["PrinterName"])))
                {
                    printer = new PWPrinterDetails();
                    printer.PrinterID = Convert.ToInt32(dr["PrinterID"]);
                    printer.PrinterName = Convert.ToString(dr["PrinterName"]);
                    printer.IPAddress = Convert.ToString(dr["IPAddress"]);
                    printer.PrinterModel = Convert.ToString(dr["PrinterModel"]);
                    printer.PrinterResult = Convert.ToInt32(dr["ppr_status"]);
                    printer.PrinterStatusString = GetResultStatusString(Convert.ToInt32(dr["ppr_status"]));
                    printer.OldValue = Convert.ToString(dr["ppr_OldValue"]);
                    printer.Newvalue = Convert.ToString(dr["ppr_NewValue"]);
                    printer.NumOfAttempts = Convert.ToInt32(dr["ppr_numberOfAttempts"]);
                    printer.isCurrent = Convert.ToBoolean(dr["ppr_isCurrent"]);
                    // An empty ppr_isDefaultValue is treated as false before being turned into the
                    // localized yes or no label.
                    printer.isDefaultValue = ((Convert.ToString(dr["ppr_isDefaultValue"]) != "") ? Convert.ToBoolean(dr["ppr_isDefaultValue"]) : false) ? StringLocalizer.getString("SDE_YES") : StringLocalizer.getString("SDE_NO");
                    // Empty date columns become null rather than failing Convert.ToDateTime.
                    printer.LastAttemptTime = (Convert.ToString(dr["LastAttemptTime"]) != "") ? Convert.ToDateTime(dr["LastAttemptTime"].ToString()) : (DateTime?)null;
                    printer.LastSuccessAttemptTime = (Convert.ToString(dr["LastSuccessAttemptTime"]) != "") ? Convert.ToDateTime(dr["LastSuccessAttemptTime"].ToString()) : (DateTime?)null;
                    // Empty turnaround time counts as 0 ms; the display value is in seconds with
                    // two decimals, e.g. 1234 ms gives 1.23.
                    printer.TurnAroundTime = Convert.ToString(dr["ppr_turnAroundTime"]) != "" ? Convert.ToInt32(dr["ppr_turnAroundTime"]) : 0;
                    printer.DisplayTurnAroundTime = SharedCode.ConvertToSecondsFromMilliseconds(printer.TurnAroundTime, 2).ToString();
                }

                printers.Add(printer);
            }

            pwPolicyResults.lstPrinterDetails = printers;
            return pwPolicyResults;
        }

        /// <summary>
        /// Keeps only rows for printerID; if none match, lstPrinterDetails stays as set by the
        /// PasswordPolicyResults constructor.
        /// </summary>
        public PasswordPolicyResults GenerateResultByPrinter(DataTable dtResults, int printerID)
        {
            PWPrinterDetails printer = new PWPrinterDetails();
            printers = new List<PWPrinterDetails>();
            pwPolicyResults = new PasswordPolicyResults();

            foreach (DataRow dr in dtResults.Rows)
            {
                if (Convert.ToInt32(dr["PrinterID"]) == printerID)
                {
                    printer = new PWPrinterDetails();
                    printer.PrinterID = Convert.ToInt32(dr["PrinterID"]);
                    printer.PrinterName = Convert.ToString(dr["PrinterName"]);
                    printer.IPAddress = Convert.ToString(dr["IPAddress"]);
                    printer.PrinterModel = Convert.ToString(dr["PrinterModel"]);
                    printer.PrinterResult = Convert.ToInt32(dr["ppr_status"]);
                    printer.PrinterStatusString = GetResultStatusString(Convert.ToInt32(dr["ppr_status"]));
                    printer.OldValue = Convert.ToString(dr["ppr_OldValue"]);
                    printer.Newvalue = Convert.ToString(dr["ppr_NewValue"]);
                    printer.NumOfAttempts = Convert.ToInt32(dr["ppr_numberOfAttempts"]);
                    printer.isCurrent = Convert.ToBoolean(dr["ppr_isCurrent"]);
                    printer.isDefaultValue = ((Convert.ToString(dr["ppr_isDefaultValue"]) != "") ? Convert.ToBoolean(dr["ppr_isDefaultValue"]) : false) ? StringLocalizer.getString("SDE_YES") : StringLocalizer.getString("SDE_NO");
                    printer.LastAttemptTime = (Convert.ToString(dr["LastAttemptTime"]) != "") ? Convert.ToDateTime(dr["LastAttemptTime"].ToString()) : (DateTime?)null;
                    printer.LastSuccessAttemptTime = (Convert.ToString(dr["LastSuccessAttemptTime"]) != "") ? Convert.ToDateTime(dr["LastSuccessAttemptTime"].ToString()) : (DateTime?)null;
                    printer.TurnAroundTime = Convert.ToString(dr["ppr_turnAroundTime"]) != "" ? Convert.ToInt32(dr["ppr_turnAroundTime"]) : 0;
                    printer.DisplayTurnAroundTime = SharedCode.ConvertToSecondsFromMilliseconds(printer.TurnAroundTime, 2).ToString();
                    printers.Add(printer);
                    pwPolicyResults.lstPrinterDetails = printers;
                }      
            }

            return pwPolicyResults;
        }

        /// <summary>
        /// Every row for printerID is added to the list, but the list is attached to the result
        /// only when a row meets the filter.
        /// </summary>
        public PasswordPolicyResults GenerateResultByPrinterFilter(DataTable dtResults, int printerID, int filter)
        {
            PWPrinterDetails printer = new PWPrinterDetails();
            printers = new List<PWPrinterDetails>();
            pwPolicyResults = new PasswordPolicyResults();

            foreach (DataRow dr in dtResults.Rows)
            {
                if (Convert.ToInt32(dr["PrinterID"]) == printerID)
                {
                    printer = new PWPrinterDetails();
                    printer.PrinterID = Convert.ToInt32(dr["PrinterID"]);
                    printer.PrinterName = Convert.ToString(dr["PrinterName"]);
                    printer.IPAddress = Convert.ToString(dr["IPAddress"]);
                    printer.PrinterModel = Convert.ToString(dr["PrinterModel"]);
                    printer.PrinterResult = Convert.ToInt32(dr["ppr_status"]);
                    printer.PrinterStatusString = GetResultStatusString(Convert.ToInt32(dr["ppr_status"]));
                    printer.OldValue = Convert.ToString(dr["ppr_OldValue"]);
                    printer.Newvalue = Convert.ToString(dr["ppr_NewValue"]);
                    printer.NumOfAttempts = Convert.ToInt32(dr["ppr_numberOfAttempts"]);
                    printer.isCurrent = Convert.ToBoolean(dr["ppr_isCurrent"]);
                    printer.isDefaultValue = ((Convert.ToString(dr["ppr_isDefaultValue"]) != "") ? Convert.ToBoolean(dr["ppr_isDefaultValue"]) : false) ? StringLocalizer.getString("SDE_YES") : StringLocalizer.getString("SDE_NO");
                    printer.LastAttemptTime = (Convert.ToString(dr["LastAttemptTime"]) != "") ? Convert.ToDateTime(dr["LastAttemptTime"].ToString()) : (DateTime?)null;
                    printer.LastSuccessAttemptTime = (Convert.ToString(dr["LastSuccessAttemptTime"]) != "") ? Convert.ToDateTime(dr["LastSuccessAttemptTime"].ToString()) : (DateTime?)null;
                    printer.TurnAroundTime = Convert.ToString(dr["ppr_turnAroundTime"]) != "" ? Convert.ToInt32(dr["ppr_turnAroundTime"]) : 0;
                    printer.DisplayTurnAroundTime = SharedCode.ConvertToSecondsFromMilliseconds(printer.TurnAroundTime, 2).ToString();
                    printers.Add(printer);

                    // Status 2 is the passed code; onlysuccess attaches the list when a row
                    // passed, onlyfailure when a row has any other status.
                    if (filter == (int)GroupSummaryDropDownEnum.onlysuccess && Convert.ToInt32(dr["ppr_status"]) == 2)
                    {
                        pwPolicyResults.lstPrinterDetails = printers;
                    }
                    else if (filter == (int)GroupSummaryDropDownEnum.onlyfailure && Convert.ToInt32(dr["ppr_status"]) != 2)
                    {
                        pwPolicyResults.lstPrinterDetails = printers;
                    }
                    else if (filter == (int)GroupSummaryDropDownEnum.all)
                    {
                        pwPolicyResults.lstPrinterDetails = printers;
                    }   
                }
            }

            return pwPolicyResults;
        }

        /// <summary>
        /// -1 means no filter options are requested.
        /// </summary>
        public PasswordPolicyResults GenerateResult(DataTable dtResults)
        {
            return GenerateResult(dtResults, -1);
        }

        public PasswordPolicyResult GetPasswordPolicyResults(int passwordPolicyId)
        {
            return passwordPolicyDB.GetPasswordPolicyResults(passwordPolicyId);
        }

        /// <summary>
        /// Uses the unfiltered query and maps every row.
        /// </summary>
        public PasswordPolicyResults GetPasswordPolicyEnforcementResults(int policyID)
        {
            DataTable dtResults = passwordPolicyDB.GetPasswordPolicyEnforcementResults(policyID);
            return GenerateResult(dtResults);
        }

        public PasswordPolicyResults GetPasswordPolicyResultsByPrinter(int policyID, int printerID)
        {
            DataTable dtResults = passwordPolicyDB.GetPasswordPolicyEnforcementResults(policyID);
            return GenerateResultByPrinter(dtResults, printerID);
        }

        public PasswordPolicyResults GetPasswordPolicyResultsByPrinterFilter(int policyID, int printerID, int filter)
        {
            DataTable dtResults = passwordPolicyDB.GetPasswordPolicyEnforcementResults(policyID);
            return GenerateResultByPrinterFilter(dtResults, printerID, filter);
        }

        public PasswordPolicyResults GetPasswordPolicyEnforcementResults(int policyID, int filterOptions)
        {
            DataTable dtResults = passwordPolicyDB.GetPasswordPolicyEnforcementResults(policyID, filterOptions);
            return GenerateResult(dtResults, filterOptions);
        }

        public DataTable GetPrinterIPByCSVImport(string serialNumber, string macAddress)
        {
            return passwordPolicyDB.GetPrinterIPByCSVImport(serialNumber, macAddress);
        }

        public void StopPasswordPolicy(int passwordPolicyId)
        {
            passwordPolicyDB.StopPasswordPolicy(passwordPolicyId);
        }

        public List<string> GetIPV4Printers()
        {
            return passwordPolicyDB.GetIPV4Printers();
        }

        public List<string> GetIPV6Printers()
        {
            return passwordPolicyDB.GetIPV6Printers();
        }

        public List<string> GetDNSPrinters()
        {
            return passwordPolicyDB.GetDNSPrinters();
        }

        public string GetPWPrinterStatus(int printerID, string LangID)
        {
            return passwordPolicyDB.GetPWPrinterStatus(printerID, LangID);
        }

        //get selected policy printers
        public IList<Printer> GetPrinters(List<int> groups, int policyId)
        {
            try
            {
                var printers = passwordPolicyDB.GetPrinters(groups);
                var selectedPrinters = passwordPolicyDB.GetSelectedPrintersByPolicyId(policyId);

                // Every printer is reset to unselected, so with policyId 0 the list shows nothing
                // selected even if stored selections exist.
                foreach (var printer in printers)
                {
                    printer.IsPrinterSelected = false;
                    if (policyId != 0) printer.IsPrinterSelected = selectedPrinters.Contains(printer.PrinterId);
                }
                return printers;
            }
            catch (Exception ex)
            {
                // Rethrowing with throw ex resets the stack trace to this line.
                throw ex;
            }
        }

        //save result from device
        public void SavePasswordPolicyResult(int deviceID, int passwordPolicyId, int resultStatus)
        {
             passwordPolicyDB.SavePasswordPolicyResult(deviceID, passwordPolicyId, resultStatus);
        }

        //save groups
        public void SavePasswordPolicyGroups(int passwordPolicyId, int groupId)
        {
            passwordPolicyDB.SavePasswordPolicyGroups(passwordPolicyId, groupId);
        }

        //Delete Results
        public void DeletePasswordPolicyResult(int passwordPolicyId)
        {
            passwordPolicyDB.DeletePasswordPolicyResult(passwordPolicyId);
        }

        //Delete Groups
        public void DeletePasswordPolicyGroups(int passwordPolicyId)
        {
            passwordPolicyDB.DeletePasswordPolicyGroups(passwordPolicyId);
        }

        /// <summary>
        /// Get Groups by Policy ID
        /// </summary>
        /// <param name="passwordPolicyId">Password Policy ID</param>
        /// <returns>List of Groups by Policy ID</returns>
        public List<int> GetGroupsByPolicyId(int passwordPolicyId)
        {
            return passwordPolicyDB.GetGroupsByPolicyId(passwordPolicyId);
        }

        /// <summary>
        /// Get Selected printers by Policy ID
        /// </summary>
        /// <param name="policyId">Password Policy ID</param>
        /// <returns>List of Printers by Policy ID</returns>
        public List<int> GetSelectedPrintersByPolicyId(int policyId)
        {
            return passwordPolicyDB.GetSelectedPrintersByPolicyId(policyId);
        }

        /// <summary>
        /// delete password policy printers
        /// </summary>
        /// <param name="passwordPolicyId">Password Policy ID</param>
        public void DeletePasswordPolicyPrinters(int passwordPolicyId)
        {
            passwordPolicyDB.DeletePasswordPolicyPrinters(passwordPolicyId);
        }

        /// <summary>
        /// delete password policy events
        /// </summary>
        /// <param name="passwordPolicyId">Password Policy ID</param>
        public void DeletePasswordPolicyEvent(int passwordPolicyId)
        {
            passwordPolicyDB.DeletePasswordPolicyEvent(passwordPolicyId);
        }

        public int UpdatePasswordPolicyStatus(int policyID,bool IsEnabled)
        {
            return passwordPolicyDB.UpdatePasswordPolicyStatus(policyID, IsEnabled);
        }
    }
}
