using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MimeZo.Domain.Interfaces;
using MimeZo.Internationalization;
using MimeZo.Logging;
using MimeZo.Models;
using MimeZo.Models.Devices;
using MimeZo.Repository;
using MimeZo.ServiceWrapper;
using Obrefen.Security.Cryptography;
using Group = MimeZo.Models.Devices.Group;
using GlobalSettings = Obrefen.CWW.CWWLib.GlobalSettings;

namespace MimeZo.Domain
{

    /// <summary>
    /// Serves the policy editor: stores policies with encrypted admin credentials, turns the rows
    /// of the filter editor into group filter expressions, supplies the drop-list contents for that
    /// editor and forwards compliance queries to PolicyDB.
    /// </summary>
    public class PolicyManager : IPolicy
    {
        /// <summary>
        /// PolicyDB Instance
        /// </summary>
        private PolicyDB _Policy;
        /// <summary>
        /// Reset to 0 at the start of every Save and set to the new id right after the policy row
        /// is written. It keeps that id even if a later step of the same Save fails.
        /// </summary>
        public int policyid;//Added to Fix:CFED-17651 as business layer.

        /// <summary>
        /// CWWPro 
        /// </summary>
        private bool CWWPro = GlobalSettings.Instance.CWWPro;

        // CFED-4081
        public const int ciMAXSQLEXPRESSION_LEN = 2560;

        /// <summary>
        /// The three string tables share these values. The defaulted table reuses 7 and 8 for its
        /// "unknown" and "not unknown" labels, so stored filters treat those the same as empty and
        /// not empty.
        /// </summary>
        public static readonly string UtilCONDSTRINGSWildCardIndex = "6";
        public static readonly string UtilCONDSTRINGSIsEmptyIndex = "7";
        public static readonly string UtilCONDSTRINGSIsNotEmptyIndex = "8";

        /// <summary>
        /// PolicyManager default constructor
        /// </summary>
        public PolicyManager()
        {
            _Policy = new PolicyDB();
        }

        /// <summary>
        /// logger
        /// </summary>
        public ErrorLog Logger
        {
            get
            {
                return ErrorLog.getInstance();
            }
        }

        /// <summary>
        /// Get All Policy List
        /// </summary>
        /// <returns>Policy List</returns>
        public IList<Policy> GetAll()
        {
            return _Policy.GetAll();
        }

        /// <summary>
        /// Save policy information
        /// </summary>
        /// <param name="policy">policy object contains policy details</param>
        /// <returns>0 on success, 1 if the filter expression is too long, 2 on error</returns>
        public int Save(Policy policy)
        {
            // 0 on success, 1 when the filter expression is too long, 2 when one of the listed
            // exceptions was caught. A null policy leaves the result at 0 and saves nothing.
            int result = 0;
            policyid = 0;
            try
            {
                if (policy != null)
                {
                    // Encrypts in place, so after this call the caller's Policy object holds the
                    // ciphertext. GetPolicyById decrypts both fields again when the policy is read
                    // back.
                    policy.AdminAccess.AdminCodeword = Crypt.encryptString(policy.AdminAccess.AdminCodeword);
                    policy.AdminAccess.CurrentAdminPW = Crypt.encryptString(policy.AdminAccess.CurrentAdminPW);

                    // Trigger 4 uses no interval, so any interval type sent by the client is
                    // cleared before storing.
                    if (policy.PolicyEnforcTrigger == 4)
                    {
                        policy.IntervalType = 0;
                    }

                    // The policy row is written before the filter is checked. When Save returns 1,
                    // the policy and its conflict status are already stored, but its filter group
                    // is not.
                    int id = _Policy.Save(policy);
                    policyid = id;
                    //update config_set the conflict status
                    UpdateConflictStatus(id);
                    if (policy.PrinterExpressionGroupFilter != null)
                    {
                        // Must run before the expression is generated. It changes the display
                        // values into the stored indexes and fixes the row operators that the
                        // generator reads.
                        policy.PrinterExpressionGroupFilter = GetVariableIndex(policy.PrinterExpressionGroupFilter);

                        // CFED-4081
                        string ls_filterExpression = GenerateSQLFilterExpression(policy.PrinterExpressionGroupFilter);
                        // With the maximum of 2560, an expression of 2561 characters is rejected,
                        // and neither the group nor the policy status row is written.
                        if (ls_filterExpression.Length > ciMAXSQLEXPRESSION_LEN)
                        {
                            result = 1;
                        }
                        else
                        {
                            SaveGroup(policy.PrinterExpressionGroupFilter, id, ls_filterExpression);
                            // Only runs when the filter fits, so a policy rejected for a long
                            // expression has no status row.
                            InsertPolicyStatusToDB(id);
                        }
                    }
                    // Runs whatever the filter outcome was, including when result is 1.
                    if (policy.selectedPrinters != null || policy.PolicyGroupsList != null)
                    {
                        SaveAssignTab(policy.selectedPrinters, id, policy.PolicyGroupsList);

                    }
                }
            }
            catch (FormatException fmtEx) { result = 2; Logger.logError(fmtEx); }
            catch (OverflowException ovEx) { result = 2; Logger.logError(ovEx); }
            catch (InvalidCastException invEx) { result = 2; Logger.logError(invEx); }
            catch (ArgumentNullException argNullEx) { result = 2; Logger.logError(argNullEx); }
            catch (ArgumentException argEx) { result = 2; Logger.logError(argEx); }
            catch (NotImplementedException notEx) { result = 2; Logger.logError(notEx); }
            catch (DriveNotFoundException drvNotFoundEx) { result = 2; Logger.logError(drvNotFoundEx); }
            catch (FileNotFoundException fileNotEx) { result = 2; Logger.logError(fileNotEx); }
            catch (PathTooLongException pathEx) { result = 2; Logger.logError(pathEx); }
            catch (IOException ioEx) { result = 2; Logger.logError(ioEx); }
            catch (PlatformNotSupportedException platformEX) { result = 2; Logger.logError(platformEX); }
            catch (NotSupportedException notsupEX) { result = 2; Logger.logError(notsupEX); }
            catch (UnauthorizedAccessException unAuthEx) { result = 2; Logger.logError(unAuthEx); }
            catch (SqlException sqlEx) { result = 2; Logger.logError(sqlEx); }

            return result;
        }

        /// <summary>
        /// Update Conflict Status
        /// </summary>
        /// <param name="CSID"></param>
        public void UpdateConflictStatus(int CSID)
        {
            // Same rule as CheckDuplicateConfigsetInPolicy, but the duplicate list is discarded.
            if (_Policy.CheckDuplicateConfigsetInPolicy(CSID).Count == 0)
            {
                _Policy.UpdateConfigsetConflictStatus(CSID, PolicyConflictStatus.OK);
            }
            else
            {
                _Policy.UpdateConfigsetConflictStatus(CSID, PolicyConflictStatus.CONFLICT);
            }
        }

        /// <summary>
        /// Used for logging the Policy Changes
        /// </summary>
        public void LogPolicyChanges(int source, string user, string ipaddress, string Newvalue, string oldvalue, string Description)
        {
            LibCommonServiceProvider.LogPolicyChanges(source, user, ipaddress, Newvalue, oldvalue, Description);
        }

        /// <summary>
        /// Insert the policy status into DB
        /// </summary>
        /// <param name="policyID">Policy ID</param>
        public void InsertPolicyStatusToDB(int policyID)
        {
            _Policy.InsertPolicyStatusToDB(policyID);
        }

        /// <summary>
        /// To Check Policy Name Validation
        /// </summary>
        /// <param name="policyName">Policy Name</param>
        /// <param name="policyID"> Policy ID</param>
        /// <returns></returns>
        public bool IsValidName(string policyName, int policyID)
        {
            return _Policy.IsValidName(policyName, policyID);
        }

        /// <summary>
        /// Get Date Scheduled
        /// </summary>
        /// <param name="policyId">Policy Id</param>
        /// <returns>Date Time</returns>
        public DateTime GetDateScheduled(int policyId)
        {
            return _Policy.GetDateScheduled(policyId);
        }

        /// <summary>
        /// Delete the Policy
        /// </summary>
        public void DeletePolicy(string PolicyIds)
        {
            // DE19402 : Allow duplication of Configuration Policy Name
            _Policy.MarkForDelete(PolicyIds);
        }

        /// <summary>
        /// Enforce Policy
        /// </summary>
        public void EnforcePolicy(int policyId)
        {
            LibCommonServiceProvider.Instance.EnforcePolicy(policyId);
        }

        /// <summary>
        /// Get Policy By Id
        /// </summary>
        /// <param name="policyId">Policy Id</param>
        /// <returns>Policy Details</returns>
        public Policy GetPolicyById(int policyId)
        {
            Policy policydetails = _Policy.GetPolicyById(policyId);

            // Reverses the encryption done in Save.
            policydetails.AdminAccess.AdminCodeword = Crypt.decryptString(policydetails.AdminAccess.AdminCodeword);
            policydetails.AdminAccess.CurrentAdminPW = Crypt.decryptString(policydetails.AdminAccess.CurrentAdminPW);
            // After this call, Variable.Value holds the field type, not the variable index, so
            // Save has to look the index up again from Variable.Text.
            policydetails.PrinterExpressionGroupFilter = GetDisplayValues(policydetails.PrinterExpressionGroupFilter);

            return policydetails;
        }

        /// <summary>
        /// Get the enforcement string for which the policy getting enforced.
        /// </summary>
        /// <param name="policyEnforcTrigger">Enforcement Trigger type</param>
        /// <returns>Enforcement string</returns>
        public string GetEnforcementString(PolicyEnforcementTrigger policyEnforcTrigger)
        {
            return _Policy.GetEnforcementString(policyEnforcTrigger);
        }

        /// <summary>
        /// Get Custom info column Meta Data
        /// </summary>
        /// <returns>customer column info metadata</returns>
        public string getCustomColMetaData()
        {
            return _Policy.getCustomColMetaData();
        }

        /// <summary>
        /// Get All Config Type
        /// </summary>
        /// <returns>List of configuration sets</returns>
        public List<PolicyConfigurationSets> GetAllConfigSet()
        {
            return _Policy.GetAllConfigSet();
        }

        /// <summary>
        /// Get Policy Compliance Thresholds Ranges
        /// </summary>
        /// <returns>Policy Compliance Thresholds Ranges</returns>
        public ArrayList GetPolicyComplianceThresholdRanges()
        {
            return _Policy.GetPolicyComplianceThresholdRanges();
        }

        /// <summary>
        /// Save Printer Group
        /// </summary>
        /// <param name="lstGrpFilter">Group Filter list</param>
        /// <param name="CSID">Policy Id</param>
        /// <param name="FilterExpression">Filter Expression</param>
        /// <returns>Group Id</returns>
        public int SaveGroup(IList<GroupFilter> lstGrpFilter, int CSID, string FilterExpression)
        {
            int GroupId = 0;
            GroupDetails group = new GroupDetails();
            // Fixed group settings. SaveAssignTab uses the same values for its groups.
            group.iPollingSelection = 1;
            group.iPollingSettings = 1073741834;
            group.iStatisticsSel = 2;
            group.iLocSyncSel = 2;
            group.iAssetMgrExportSched = 1;
            group.iAsssetMgrExportEvent = 1;
            group.FilterExpression = FilterExpression;
            group.GroupName = "CSTask Expression ";
            group.iParentID = 5;
            group.isCustomerViewable = false;


            // The first row with a positive GroupID makes this an update of that group rather than
            // a new one. If no row has one, GroupID stays at its default.
            for (int i = 0; i < lstGrpFilter.Count; i++)
            {
                if (lstGrpFilter[i].GroupID > 0)
                {
                    group.GroupID = lstGrpFilter[i].GroupID;
                    GroupId = lstGrpFilter[i].GroupID;
                    break;
                }
            }
            // The id returned by the repository wins over the one found in the loop.
            GroupId = _Policy.SaveGroup(group);

            // Only the first row carries the group id into addFilterRow. An empty list writes no
            // filter rows, but the expression and the policy link are still saved.
            if (lstGrpFilter.Count > 0)
            {
                lstGrpFilter[0].GroupID = GroupId;
                addFilterRow(lstGrpFilter);
            }

            // Stores the group clause combined with the generated expression. See
            // AddFilterExpression for the format.
            AddFilterExpression(GroupId, FilterExpression);

            List<PolicyDeviceGroup> policyDeviceGroup = new List<PolicyDeviceGroup>();

            PolicyDeviceGroup pdgrp = new PolicyDeviceGroup();
            Group g1 = new Group();
            g1.GroupID = GroupId;
            pdgrp.DeviceGroup = g1;
            policyDeviceGroup.Add(pdgrp);
            // Links the group to the policy as a config-policy filter, as opposed to the
            // assign-tab group.
            SavePolicyDeviceGroup(policyDeviceGroup, CSID, (int)Policy_filters_groups.ConfigPolicy);

            return GroupId;
        }

        /// <summary>
        /// Get Variables Index
        /// </summary>
        /// <param name="lstGF">group filter list</param>
        /// <returns>group filter list</returns>
        public IList<GroupFilter> GetVariableIndex(IList<GroupFilter> lstGF)
        {
            int i = 0;
            foreach (GroupFilter GFrow in lstGF)
            {

                // The first row cannot start with AND/OR (0 to 3), so it is forced to 5, the blank
                // operator. A non-numeric operator throws FormatException, which Save turns into
                // result 2.
                if (i == 0 && Convert.ToInt32(GFrow.RowOperator.Value) < 4)
                {
                    GFrow.RowOperator.Value = "5";
                }
                else if (i > 0 && Convert.ToInt32(GFrow.RowOperator.Value) > 3)
                {
                    GFrow.RowOperator.Value = "0";
                }
                i++;

                // A percentage row that arrives with no index, or with the variable's own value
                // 750, is given field type 6. The mapping below then turns that into 3.
                if (GFrow.ConditionControlIndex == null || GFrow.ConditionControlIndex == "null" || GFrow.ConditionControlIndex == "750")
                {
                    if (GFrow.Variable.Text == StringLocalizer.getString("SDE_DUPLEX_PERCENTAGE"))
                    {
                        GFrow.ConditionControlIndex = "6";
                    }
                }

                // Map the field type to the condition control index stored in the db.
                if (GFrow.ConditionControlIndex == "2" || GFrow.ConditionControlIndex == "1" || GFrow.ConditionControlIndex == "3")
                {
                    GFrow.ConditionControlIndex = "2";
                }
                else if (GFrow.ConditionControlIndex == "35")
                {
                    GFrow.ConditionControlIndex = "7";
                }
                else if (GFrow.ConditionControlIndex == "4" ||
                           GFrow.ConditionControlIndex == "5" ||
                           GFrow.ConditionControlIndex == "6")
                {
                    GFrow.ConditionControlIndex = "3";

                }
                DataTable dt = new DataTable();
                // The variable table is rebuilt for every row.
                UtilVARIABLES_LoadTable(ref dt);
                foreach (DataRow row in dt.Rows)
                {
                    // Custom property entries are shown with a trailing "*" in the drop list, so
                    // both the plain and the starred label must match.
                    if (IsVariableLabel(row, GFrow.Variable.Text))
                    {
                        // When no label matches, Variable.Value keeps whatever it held before.
                        GFrow.Variable.Value = Convert.ToString(row["EnumValue"]);
                        break;
                    }
                }
                // Trailing spaces are dropped before the value reaches the expression generator.
                GFrow.Value = GFrow.Value.TrimEnd();
            }
            return lstGF;
        }

        /// <summary>
        /// If value and text are same functionality such as Policy Enforcement Status 
        /// then Changing Enum to String
        /// </summary>
        /// <param name="lstGF">Group Filter List</param>
        /// <returns>Group Filter List</returns>
        public IList<GroupFilter> GetDisplayValues(IList<GroupFilter> lstGF)
        {
            // PrimIDs are renumbered 1, 2, 3 and so on, in list order.
            int id = 1;
            // Changing Enum to String
            foreach (GroupFilter GFrow in lstGF)
            {
                //reset the Id to begin the row with CSTask Prim ID = 0
                GFrow.PrimID = id;
                id = id + 1;
                // Stays 1 when no variable matches, so an unknown variable is treated as a text
                // field.
                int columnIntID = 1;
                DataTable dt = new DataTable();
                UtilVARIABLES_LoadTable(ref dt);
                foreach (DataRow row in dt.Rows)
                {
                    if (row["EnumValue"].ToString() == GFrow.Variable.Value)
                    {
                        GFrow.Variable.Text = StringLocalizer.getString(Convert.ToString(row["DisplayIdentifier"]));
                        columnIntID = Convert.ToInt32(row["expression_type"]);
                        // Replaces the stored variable index with the field type, which is what
                        // the editor expects here.
                        GFrow.Variable.Value = row["expression_type"].ToString();
                        break;
                    }
                }

                /* Suggested by the designers as both the values are same in the ConditionControlSelected */
                if (columnIntID == (int)enumFieldType.TEXTBOX || columnIntID == (int)enumFieldType.TEXTBOXHEX_MACADDRESS || columnIntID == (int)enumFieldType.TEXTBOXIP_IPV4ADDRESS)
                {
                    UtilCONDSTRINGS_LoadTable(ref dt);
                    foreach (DataRow row in dt.Rows)
                    {
                        if (row["EnumValue"].ToString() == GFrow.ConditionControlSelected.Value)
                        {
                            GFrow.ConditionControlSelected.Text = StringLocalizer.getString(Convert.ToString(row["DisplayIdentifier"]));
                            break;
                        }
                    }
                }
                else if (columnIntID == (int)enumFieldType.FIXEDDISKLIST)
                {
                    UtilCONDDEFAULTEDSTRINGS_LoadTable(ref dt);
                    foreach (DataRow row in dt.Rows)
                    {
                        if (row["EnumValue"].ToString() == GFrow.ConditionControlSelected.Value)
                        {
                            GFrow.ConditionControlSelected.Text = StringLocalizer.getString(Convert.ToString(row["DisplayIdentifier"]));
                            break;
                        }
                    }
                }
                else if (
                    /* Suggested by the designers as both the values are same in the ConditionControlSelected */
                 columnIntID == (int)enumFieldType.INTEGER || columnIntID == (int)enumFieldType.INTEGER_PERCENT || columnIntID == (int)enumFieldType.INTEGER_SECONDS)
                {
                    UtilCONDNUMBERS_LoadTable(ref dt);
                    foreach (DataRow row in dt.Rows)
                    {
                        if (row["EnumValue"].ToString() == GFrow.ConditionControlSelected.Value)
                        {
                            GFrow.ConditionControlSelected.Text = StringLocalizer.getString(Convert.ToString(row["DisplayIdentifier"]));
                            break;
                        }
                    }
                }

                // Loads the AND/OR table. Values 4 and 5 are not in it, so they are handled inside
                // the loop.
                UtilOPERATOR_LoadTable(ref dt, true);
                foreach (DataRow row in dt.Rows)
                {
                    if (GFrow.RowOperator.Value == "4")
                    {
                        GFrow.RowOperator.Text = StringLocalizer.getString("SDE_NOT");
                    }
                    else if (GFrow.RowOperator.Value == "5")
                    {
                        GFrow.RowOperator.Text = "  ";
                    }
                    else if (row["EnumValue"].ToString() == GFrow.RowOperator.Value)
                    {
                        GFrow.RowOperator.Text = StringLocalizer.getString(Convert.ToString(row["DisplayIdentifier"]));
                        break;
                    }

                }

                // The value is the number of brackets. For example, 3 shows as "(((" and 0 shows
                // as two spaces.
                if (Convert.ToInt16(GFrow.LeftParens.Value) != 0)
                {
                    GFrow.LeftParens.Text = new string('(', Convert.ToInt32(GFrow.LeftParens.Value));
                }
                else
                {
                    GFrow.LeftParens.Text = "  ";
                }

                if (Convert.ToInt16(GFrow.RightParens.Value) != 0)
                {
                    GFrow.RightParens.Text = new string(')', Convert.ToInt32(GFrow.RightParens.Value));
                }
                else
                {
                    GFrow.RightParens.Text = "  ";
                }
            }
            return lstGF;
        }

        /// <summary>
        /// Generate SQL Filter Expression
        /// </summary>
        /// <param name="lstGrpFilter">Group Filter List</param>
        /// <returns>Filter Expression</returns>
        public string GenerateSQLFilterExpression(IList<GroupFilter> lstGrpFilter)
        {
            // The generator gets only indexes and values. The display columns of the table are
            // left empty.
            return LibCommonServiceProvider.GenerateSQLFilterExpression(GenerateDataTable(lstGrpFilter), StringLocalizer.getLanguageID());
        }

        /// <summary>
        /// Save Policy Device Group
        /// </summary>
        /// <param name="policyDeviceGroup">Policy Device Group</param>
        /// <param name="cst_id">cst id</param>
        /// <param name="isFilter">Is Filter</param>
        public void SavePolicyDeviceGroup(IList<PolicyDeviceGroup> policyDeviceGroup, int cst_id, int isFilter)
        {
            // DE19374 : Policy Filter not getting saved
            _Policy.SavePolicyDeviceGroup(policyDeviceGroup, cst_id, isFilter);
        }

        /// <summary>
        /// Add Filter Row
        /// </summary>
        /// <param name="groupfilter">Group Filter</param>
        public void addFilterRow(IList<GroupFilter> groupfilter)
        {
            // DE19540 : Custom info is not getting saved. State info is not getting saved.
            _Policy.addFilterRow(groupfilter);
        }

        /// <summary>
        /// Add Filter Expression
        /// </summary>
        /// <param name="groupID">Group Id</param>
        /// <param name="filterExpression">Filter Expression</param>
        public void AddFilterExpression(int groupID, string filterExpression)
        {
            StringBuilder sb = new StringBuilder();

            // For example, group 12 with expression X gives "(pg_groupID=12)OR((X))". With no
            // expression it gives "(pg_groupID=12)".
            if (filterExpression == null || filterExpression.Length == 0)
            {
                sb.AppendFormat("(pg_groupID={0})", groupID);
            }
            else
            {
                sb.AppendFormat("(pg_groupID={0})OR(({1})", groupID, filterExpression);
            }

            // Closes the extra bracket opened by the OR form above.
            if (filterExpression != null && filterExpression.Length > 0)
            {
                sb.Append(")");
            }

            filterExpression = sb.ToString();

            _Policy.AddFilterExpression(groupID, filterExpression);
        }

        /// <summary>
        /// Get Printer Expression
        /// </summary>
        /// <param name="PolicyID">Policy ID</param>
        /// <returns>Group Filter List</returns>
        public IList<GroupFilter> GetPrinterExpression(int PolicyID)
        {
            return _Policy.GetPrinterExpression(PolicyID);
        }

        /// <summary>
        /// Remaps the list of "GroupFilter" to a "DataTable" so that it can be
        /// passed to the filter expression generator.
        /// </summary>
        /// <param name="lstGrpFilter">group filter list</param>
        /// <returns>Data Table</returns>
        private DataTable GenerateDataTable(IList<GroupFilter> lstGrpFilter)
        {
            DataTable dtGroupFilter = new DataTable("VARIABLESTmp");
            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "gf_rowID";
            dtGroupFilter.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "gf_rowOperatorIndex";
            dtGroupFilter.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "gf_rowOperatorDISPLAY";
            dtGroupFilter.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "gf_leftParens";
            dtGroupFilter.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "gf_leftParensDISPLAY";
            dtGroupFilter.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "gf_variableIndex";
            dtGroupFilter.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "gf_variableDISPLAY";
            dtGroupFilter.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "gf_conditionControlIndex";
            dtGroupFilter.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "gf_conditionControlSelectedIndex";
            dtGroupFilter.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "gf_conditionDISPLAY";
            dtGroupFilter.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "gf_value";
            dtGroupFilter.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "gf_valueDISPLAY";
            dtGroupFilter.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "gf_rightParens";
            dtGroupFilter.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "gf_rightParensDISPLAY";
            dtGroupFilter.Columns.Add(dc);

            for (int i = 0; i < lstGrpFilter.Count; i++)
            {
                DataRow row = dtGroupFilter.NewRow();
                row["gf_rowID"] = lstGrpFilter[i].iRowID.ToString();
                row["gf_rowOperatorIndex"] = lstGrpFilter[i].RowOperator.Value;
                row["gf_leftParens"] = lstGrpFilter[i].LeftParens.Value;
                row["gf_variableIndex"] = lstGrpFilter[i].Variable.Value;
                // This column is Int32, so the condition index must parse as an integer. The
                // mapping in GetVariableIndex guarantees that for the known field types.
                row["gf_conditionControlIndex"] = lstGrpFilter[i].ConditionControlIndex;
                row["gf_conditionControlSelectedIndex"] = lstGrpFilter[i].ConditionControlSelected.Value;
                row["gf_value"] = lstGrpFilter[i].Value;
                row["gf_rightParens"] = lstGrpFilter[i].RightParens.Value;
                dtGroupFilter.Rows.Add(row);
            }

            return dtGroupFilter;
        }

        /// <summary>
        /// Added to centralize the 'JOINed' comboboxes.
        /// </summary>
        /// <param name="tbl">data table</param>
        /// <param name="bAndOr">true - and, false - not</param>
        public void UtilOPERATOR_LoadTable(ref DataTable tbl, bool bAndOr)
        {
            tbl = new DataTable("OPERATORTmp");

            DataColumn dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "EnumValue";
            tbl.Columns.Add(dc);

            DataRow dr;

            // true gives the join operators 0 to 3 for later rows; 2 and 3 are only added for
            // CWWPro. false gives 4 (NOT) and 5 (blank) for the first row.
            if (bAndOr)
            {
                dr = tbl.NewRow();
                dr["DisplayIdentifier"] = "SDE_AND";
                dr["EnumValue"] = "0";
                tbl.Rows.Add(dr);

                dr = tbl.NewRow();
                dr["DisplayIdentifier"] = "SDE_OR";
                dr["EnumValue"] = "1";
                tbl.Rows.Add(dr);

                if (CWWPro)
                {
                    dr = tbl.NewRow();
                    dr["DisplayIdentifier"] = "SDE_AND_NOT";
                    dr["EnumValue"] = "2";
                    tbl.Rows.Add(dr);

                    dr = tbl.NewRow();
                    dr["DisplayIdentifier"] = "SDE_OR_NOT";
                    dr["EnumValue"] = "3";
                    tbl.Rows.Add(dr);
                }
            }
            else
            {
                dr = tbl.NewRow();
                dr["DisplayIdentifier"] = "SDE_NOT";
                dr["EnumValue"] = "4";
                tbl.Rows.Add(dr);

                dr = tbl.NewRow();
                dr["DisplayIdentifier"] = " ";
                dr["EnumValue"] = "5";
                tbl.Rows.Add(dr);
            }

            // The empty row marks the end of the table for UtilGetDropListCollection.
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "";
            dr["EnumValue"] = "";
            tbl.Rows.Add(dr);
        }

        /// <summary>
        /// Added to centralize the 'JOINed' comboboxes.
        /// </summary>
        /// <param name="tbl">data table</param>
        public void UtilVARIABLES_LoadTable(ref DataTable tbl)
        {
            // EnumValue is the index stored with saved filters, so existing values must not be
            // changed or reused. expression_type is the field type used by the editor and the
            // validator.
            tbl = new DataTable("VARIABLESTmp");

            DataColumn dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "column";
            tbl.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.Int32");
            dc.ColumnName = "expression_type";
            tbl.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.Int32");
            dc.ColumnName = "width";
            tbl.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "EnumValue";
            tbl.Columns.Add(dc);

            // Generate Data
            DataRow dr;

            // Combination of p_type and p_statusID
            dr = tbl.NewRow();
            // Rows with types that the filter at the end does not keep are dropped there. They are
            // still listed here for the full set.
            dr["column"] = "p_type,p_statusID";
            dr["DisplayIdentifier"] = "SDE_PRINTER_STATUS1";
            dr["expression_type"] = 20;
            dr["width"] = -1;
            dr["EnumValue"] = "0";
            tbl.Rows.Add(dr);

            // Custom properties
            string strCustomColumnsMetaData = getCustomColMetaData();
            // Custom property rows only appear when their column is present in the metadata
            // string.
            if (strCustomColumnsMetaData.IndexOf("pcc_Cust1") >= 0)
            {
                dr = tbl.NewRow();
                dr["column"] = "pcc_Cust1";
                dr["DisplayIdentifier"] = "SDE_CUSTPROP_1";
                dr["expression_type"] = 1;
                dr["width"] = 255;
                dr["EnumValue"] = "1";
                tbl.Rows.Add(dr);
            }
            if (strCustomColumnsMetaData.IndexOf("pcc_Cust2") >= 0)
            {
                dr = tbl.NewRow();
                dr["column"] = "pcc_Cust2";
                dr["DisplayIdentifier"] = "SDE_CUSTPROP_2";
                dr["expression_type"] = 1;
                dr["width"] = 255;
                dr["EnumValue"] = "2";
                tbl.Rows.Add(dr);
            }
            if (strCustomColumnsMetaData.IndexOf("pcc_Cust3") >= 0)
            {
                dr = tbl.NewRow();
                dr["column"] = "pcc_Cust3";
                dr["DisplayIdentifier"] = "SDE_CUSTPROP_3";
                dr["expression_type"] = 1;
                dr["width"] = 255;
                dr["EnumValue"] = "3";
                tbl.Rows.Add(dr);
            }
            if (strCustomColumnsMetaData.IndexOf("pcc_Cust4") >= 0)
            {
                dr = tbl.NewRow();
                dr["column"] = "pcc_Cust4";
                dr["DisplayIdentifier"] = "SDE_CUSTPROP_4";
                dr["expression_type"] = 1;
                dr["width"] = 255;
                dr["EnumValue"] = "4";
                tbl.Rows.Add(dr);
            }
            if (strCustomColumnsMetaData.IndexOf("pcc_Cust5") >= 0)
            {
                dr = tbl.NewRow();
                dr["column"] = "pcc_Cust5";
                dr["DisplayIdentifier"] = "SDE_CUSTPROP_5";
                dr["expression_type"] = 1;
                dr["width"] = 255;
                dr["EnumValue"] = "5";
                tbl.Rows.Add(dr);
            }

            // MACAddress
            dr = tbl.NewRow();
            dr["column"] = "p_macAddress";
            dr["DisplayIdentifier"] = "SDE_MAC_ADDRESS";
            dr["expression_type"] = 2;
            dr["width"] = 12;
            dr["EnumValue"] = "20";
            tbl.Rows.Add(dr);

            // IPAddress
            dr = tbl.NewRow();
            dr["column"] = "p_ipAddress";
            dr["DisplayIdentifier"] = "SDE_IP_ADDRESS";
            dr["expression_type"] = 3;
            dr["width"] = 15;
            dr["EnumValue"] = "40";
            tbl.Rows.Add(dr);

            // LastKnownIPAddress
            dr = tbl.NewRow();
            dr["column"] = "p_lastIPAddress";
            dr["DisplayIdentifier"] = "SDE_LAST_KNOWN_IP";
            dr["expression_type"] = 3;
            dr["width"] = 15;
            dr["EnumValue"] = "60";
            tbl.Rows.Add(dr);

            // IPXAddress
            dr = tbl.NewRow();
            dr["column"] = "p_ipxAddress";
            dr["DisplayIdentifier"] = "SDE_IPX_ADDRESS";
            dr["expression_type"] = 2;
            dr["width"] = 12;
            dr["EnumValue"] = "80";
            tbl.Rows.Add(dr);

            // IPXNetwork
            dr = tbl.NewRow();
            dr["column"] = "p_ipxNetwork";
            dr["DisplayIdentifier"] = "SDE_IPX_NETWORK";
            dr["expression_type"] = 2;
            dr["width"] = 8;
            dr["EnumValue"] = "100";
            tbl.Rows.Add(dr);

            // IPXServerName
            dr = tbl.NewRow();
            dr["column"] = "p_ipxServerName";
            dr["DisplayIdentifier"] = "SDE_IPX_PRINT_SERVER";
            dr["expression_type"] = 1;
            dr["width"] = 255;
            dr["EnumValue"] = "120";
            tbl.Rows.Add(dr);

            // Manufacturer
            dr = tbl.NewRow();
            dr["column"] = "m_manufacturerName";
            dr["DisplayIdentifier"] = "SDE_MANUFACTURER";
            dr["expression_type"] = 1;
            dr["width"] = 255;
            dr["EnumValue"] = "140";
            tbl.Rows.Add(dr);

            // PrinterModel
            dr = tbl.NewRow();
            dr["column"] = "p_model";
            dr["DisplayIdentifier"] = "SDE_PRINTER_MODEL";
            dr["expression_type"] = 1;
            dr["width"] = 255;
            dr["EnumValue"] = "160";
            tbl.Rows.Add(dr);

            // PrinterName
            dr = tbl.NewRow();
            dr["column"] = "p_printerName";
            dr["DisplayIdentifier"] = "SDE_SYSTEM_NAME";
            dr["expression_type"] = 1;
            dr["width"] = 255;
            dr["EnumValue"] = "170";
            tbl.Rows.Add(dr);

            // Customer Asset Tag
            dr = tbl.NewRow();
            dr["column"] = "p_customerAssetNumber";
            dr["DisplayIdentifier"] = "SDE_CUSTOMER_ASSET_NUMBER";
            dr["expression_type"] = 35;
            dr["width"] = 32;
            dr["EnumValue"] = "180";
            tbl.Rows.Add(dr);

            // Obrefen Asset Tag
            if (CWWPro)
            {
                dr = tbl.NewRow();
                dr["column"] = "p_obrefenAssetNumber";
                dr["DisplayIdentifier"] = "SDE_OBREFEN_ASSET_NUMBER";
                dr["expression_type"] = 35;
                dr["width"] = 32;
                dr["EnumValue"] = "190";
                tbl.Rows.Add(dr);
            }

            // DNSName
            dr = tbl.NewRow();
            dr["column"] = "p_dnsName";
            dr["DisplayIdentifier"] = "SDE_DNS_NAME";
            dr["expression_type"] = 1;
            dr["width"] = 255;
            dr["EnumValue"] = "200";
            tbl.Rows.Add(dr);

            // SerialNumber
            dr = tbl.NewRow();
            dr["column"] = "p_serialNumber";
            dr["DisplayIdentifier"] = "SDE_SERIAL_NUMBER";
            dr["expression_type"] = 35;
            dr["width"] = 128;
            dr["EnumValue"] = "220";
            tbl.Rows.Add(dr);

            // Location
            dr = tbl.NewRow();
            dr["column"] = "p_location";
            dr["DisplayIdentifier"] = "SDE_PRINTER_LOCATION";
            dr["expression_type"] = 1;
            dr["width"] = 255;
            dr["EnumValue"] = "240";
            tbl.Rows.Add(dr);

            // PageCount
            dr = tbl.NewRow();
            dr["column"] = "p_pageCount";
            dr["DisplayIdentifier"] = "SDE_PAGE_COUNT";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "260";
            tbl.Rows.Add(dr);

            // TotalImpressions
            dr = tbl.NewRow();
            dr["column"] = "p_totalImpressionsCount";
            dr["DisplayIdentifier"] = "SDE_TOTAL_IMPRESSIONS";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "270";
            tbl.Rows.Add(dr);

            // ColorImpressions
            dr = tbl.NewRow();
            dr["column"] = "p_pageCountColor";
            dr["DisplayIdentifier"] = "SDE_COLOR_IMPRESSIONS";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "280";
            tbl.Rows.Add(dr);

            // MonoImpressions
            dr = tbl.NewRow();
            dr["column"] = "p_pageCountMono";
            dr["DisplayIdentifier"] = "SDE_BLACK_IMPRESSIONS";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "300";
            tbl.Rows.Add(dr);

            // DuplexSheets
            dr = tbl.NewRow();
            dr["column"] = "p_pageCountDuplex";
            dr["DisplayIdentifier"] = "SDE_2_SIDED_SHEETS";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "310";
            tbl.Rows.Add(dr);

            // PrintImpressions
            dr = tbl.NewRow();
            dr["column"] = "p_printCount";
            dr["DisplayIdentifier"] = "SDE_PRINTED_IMPRESSIONS";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "320";
            tbl.Rows.Add(dr);

            // PrintImpressionsColor
            dr = tbl.NewRow();
            dr["column"] = "p_printCountColor";
            dr["DisplayIdentifier"] = "SDE_COLOR_PRINTED_IMPRESSIONS";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "340";
            tbl.Rows.Add(dr);

            // PrintImpressionsMono
            dr = tbl.NewRow();
            dr["column"] = "p_printCountMono";
            dr["DisplayIdentifier"] = "SDE_BLACK_PRINTED_IMPRESSIONS";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "360";
            tbl.Rows.Add(dr);

            // PrintDuplexSheets
            dr = tbl.NewRow();
            dr["column"] = "p_printCountDuplex";
            dr["DisplayIdentifier"] = "SDE_PRINTED_2_SIDED1";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "370";
            tbl.Rows.Add(dr);

            // CopyImpressions
            dr = tbl.NewRow();
            dr["column"] = "p_copyCount";
            dr["DisplayIdentifier"] = "SDE_COPIED_IMPRESSIONS";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "380";
            tbl.Rows.Add(dr);

            // CopyImpressionsColor
            dr = tbl.NewRow();
            dr["column"] = "p_copyCountColor";
            dr["DisplayIdentifier"] = "SDE_COLOR_COPIED_IMPRESSIONS";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "400";
            tbl.Rows.Add(dr);

            // CopyImpressionsMono
            dr = tbl.NewRow();
            dr["column"] = "p_copyCountMono";
            dr["DisplayIdentifier"] = "SDE_BLACK_COPIED_IMPRESSIONS";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "420";
            tbl.Rows.Add(dr);

            // CopyDuplexSheets
            dr = tbl.NewRow();
            dr["column"] = "p_copyCountDuplex";
            dr["DisplayIdentifier"] = "SDE_COPIED_2_SIDED";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "430";
            tbl.Rows.Add(dr);

            // FaxImpressions
            dr = tbl.NewRow();
            dr["column"] = "p_faxCount";
            dr["DisplayIdentifier"] = "SDE_FAX_IMPRESSIONS";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "440";
            tbl.Rows.Add(dr);

            // FaxImagesSent
            dr = tbl.NewRow();
            dr["column"] = "p_faxSentCount";
            dr["DisplayIdentifier"] = "SDE_EMBEDDED_FAX_IMAGES";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "460";
            tbl.Rows.Add(dr);

            // FaxImpressionsReceived
            dr = tbl.NewRow();
            dr["column"] = "p_faxRecvCount";
            dr["DisplayIdentifier"] = "SDE_EMBEDDED_FAX_IMPRESSIONS";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "480";
            tbl.Rows.Add(dr);

            // ScanImpressionsSent
            dr = tbl.NewRow();
            dr["column"] = "p_scanCount";
            dr["DisplayIdentifier"] = "SDE_IMAGES_SENT";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "500";
            tbl.Rows.Add(dr);

            // ScanToFileImages
            dr = tbl.NewRow();
            dr["column"] = "p_scanToFileCount";
            dr["DisplayIdentifier"] = "SDE_NETWORK_SCANNING_IMAGES";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "520";
            tbl.Rows.Add(dr);

            // ScanToEmailImages
            dr = tbl.NewRow();
            dr["column"] = "p_scanToEmailCount";
            dr["DisplayIdentifier"] = "SDE_EMAIL_IMAGES_SENT";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "540";
            tbl.Rows.Add(dr);

            // ScanToFaxImages
            dr = tbl.NewRow();
            dr["column"] = "p_scanToFaxCount";
            dr["DisplayIdentifier"] = "SDE_SERVER_FAX_IMAGES";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "560";
            tbl.Rows.Add(dr);

            // ScanToIFaxImages
            dr = tbl.NewRow();
            dr["column"] = "p_scanToIFaxCount";
            dr["DisplayIdentifier"] = "SDE_INTERNET_FAX_IMAGES";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "580";
            tbl.Rows.Add(dr);

            // DiscoveryDate
            dr = tbl.NewRow();
            dr["column"] = "p_discoveryDate";
            dr["DisplayIdentifier"] = "SDE_INITIAL_DISCOVERY_DATE";
            dr["expression_type"] = 7;
            dr["width"] = -1;
            dr["EnumValue"] = "600";
            tbl.Rows.Add(dr);

            // StatusDate
            dr = tbl.NewRow();
            dr["column"] = "p_lastComm";
            dr["DisplayIdentifier"] = "SDE_STATUS_DATE";
            dr["expression_type"] = 7;
            dr["width"] = -1;
            dr["EnumValue"] = "620";
            tbl.Rows.Add(dr);

            // LastStatusAttempt
            dr = tbl.NewRow();
            dr["column"] = "p_lastCommAttempt";
            dr["DisplayIdentifier"] = "SDE_LAST_STATUS_ATTEMPT";
            dr["expression_type"] = 7;
            dr["width"] = -1;
            dr["EnumValue"] = "640";
            tbl.Rows.Add(dr);

            // FirmwareLevel
            dr = tbl.NewRow();
            dr["column"] = "p_firmware";
            dr["DisplayIdentifier"] = "SDE_FIRMWARE_LEVEL";
            dr["expression_type"] = 1;
            dr["width"] = 64;
            dr["EnumValue"] = "660";
            tbl.Rows.Add(dr);

            // ColorCapable
            dr = tbl.NewRow();
            dr["column"] = "p_colorCapable";
            dr["DisplayIdentifier"] = "SDE_COLOR_CAPABLE1";
            dr["expression_type"] = 8;
            dr["width"] = -1;
            dr["EnumValue"] = "680";
            tbl.Rows.Add(dr);

            if (CWWPro)
            {
                // IPAddressChanged
                dr = tbl.NewRow();
                dr["column"] = "p_ipAddressChanged";
                dr["DisplayIdentifier"] = "SDE_IPIPV4_ADDRESS_CHANGED";
                dr["expression_type"] = 0;
                dr["width"] = -1;
                dr["EnumValue"] = "700";
                tbl.Rows.Add(dr);
            }

            // DuplexCapable
            dr = tbl.NewRow();
            dr["column"] = "p_duplexCapable";
            dr["DisplayIdentifier"] = "SDE_DUPLEX_CAPABLE";
            dr["expression_type"] = 8;
            dr["width"] = -1;
            dr["EnumValue"] = "720";
            tbl.Rows.Add(dr);

            // RatedColorPPM
            dr = tbl.NewRow();
            dr["column"] = "p_colorPPM";
            dr["DisplayIdentifier"] = "SDE_COLOR_RATED_PPM";
            dr["expression_type"] = 4;
            dr["width"] = 4;
            dr["EnumValue"] = "730";
            tbl.Rows.Add(dr);

            // RatedMonoPPM
            dr = tbl.NewRow();
            dr["column"] = "p_advertisedPPM";
            dr["DisplayIdentifier"] = "SDE_BLACK_RATED_PPM";
            dr["expression_type"] = 4;
            dr["width"] = 4;
            dr["EnumValue"] = "740";
            tbl.Rows.Add(dr);

            if (CWWPro)
            {
                // DuplexPercentage
                dr = tbl.NewRow();
                dr["column"] = "p_duplexPct";
                dr["DisplayIdentifier"] = "SDE_DUPLEX_PERCENTAGE";
                dr["expression_type"] = 6;
                dr["width"] = 3;
                dr["EnumValue"] = "750";
                tbl.Rows.Add(dr);

                // UtilizationRate
                dr = tbl.NewRow();
                dr["column"] = "p_utilizationRate";
                dr["DisplayIdentifier"] = "SDE_UTILIZATION_PERCENTAGE";
                dr["expression_type"] = 6;
                dr["width"] = 3;
                dr["EnumValue"] = "760";
                tbl.Rows.Add(dr);
            }

            if (CWWPro)
            {
                // TargetVolume
                dr = tbl.NewRow();
                dr["column"] = "p_targetVolume";
                dr["DisplayIdentifier"] = "SDE_TARGET_VOLUME_PER";
                dr["expression_type"] = 4;
                dr["width"] = 9;
                dr["EnumValue"] = "780";
                tbl.Rows.Add(dr);
            }

            // Combination of PrinterMIBlanguage and PrinterMIBCountry
            dr = tbl.NewRow();
            // 781 and 1415 use the MIB language and country columns, 782 and 1420 the console ones.
            // When a value is looked up by column, the first of them wins.
            dr["column"] = "p_prtMibLang,p_prtMibCountry";
            dr["DisplayIdentifier"] = "SDE_PRINTER_MIB_LANGUAGE";
            dr["expression_type"] = 27;
            dr["width"] = 255;
            dr["EnumValue"] = "781";
            tbl.Rows.Add(dr);

            // Combination of ConsoleLang and ConsoleCountry
            dr = tbl.NewRow();
            dr["column"] = "p_prtConsoleLang,p_prtConsoleCountry";
            dr["DisplayIdentifier"] = "SDE_CONSOLE_LANGUAGE";
            dr["expression_type"] = 27;
            dr["width"] = 255;
            dr["EnumValue"] = "782";
            tbl.Rows.Add(dr);

            // MarkingTechnology
            dr = tbl.NewRow();
            dr["column"] = "p_prtMarkerMarkTech";
            dr["DisplayIdentifier"] = "SDE_MARKING_TECHNOLOGY";
            dr["expression_type"] = 28;
            dr["width"] = -1;
            dr["EnumValue"] = "783";
            tbl.Rows.Add(dr);

            // HardMemSize
            dr = tbl.NewRow();
            dr["column"] = "p_hrMemorySize";
            dr["DisplayIdentifier"] = "SDE_PHYSICAL_MEMORY_TOTAL";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "784";
            tbl.Rows.Add(dr);

            // WebServer
            dr = tbl.NewRow();
            dr["column"] = "p_webEnabled";
            dr["DisplayIdentifier"] = "SDE_PRINTER_WEB_SERVER";
            dr["expression_type"] = 8;
            dr["width"] = -1;
            dr["EnumValue"] = "785";
            tbl.Rows.Add(dr);

            // ScannerInstalled
            dr = tbl.NewRow();
            dr["column"] = "p_scanInstalled";
            dr["DisplayIdentifier"] = "SDE_SCANNER_INSTALLED";
            dr["expression_type"] = 8;
            dr["width"] = -1;
            dr["EnumValue"] = "786";
            tbl.Rows.Add(dr);

            // AdvFinisherInstalled
            dr = tbl.NewRow();
            dr["column"] = "p_advFinisherInstalled";
            dr["DisplayIdentifier"] = "SDE_ADVANCED_FINISHING_SUPPORTED";
            dr["expression_type"] = 8;
            dr["width"] = -1;
            dr["EnumValue"] = "787";
            tbl.Rows.Add(dr);

            // FaxInstalled
            dr = tbl.NewRow();
            dr["column"] = "p_faxInstalled";
            dr["DisplayIdentifier"] = "SDE_ANALOG_FAX_MODEM";
            dr["expression_type"] = 8;
            dr["width"] = -1;
            dr["EnumValue"] = "788";
            tbl.Rows.Add(dr);

            // FaxCapable
            dr = tbl.NewRow();
            dr["column"] = "p_faxCapable";
            dr["DisplayIdentifier"] = "SDE_ANALOG_FAX_CAPABLE";
            dr["expression_type"] = 8;
            dr["width"] = -1;
            dr["EnumValue"] = "789";
            tbl.Rows.Add(dr);

            // TrapsInstalled
            dr = tbl.NewRow();
            dr["column"] = "p_trapsInstalled";
            dr["DisplayIdentifier"] = "SDE_TRAPS_ENABLED";
            dr["expression_type"] = 33;
            dr["width"] = -1;
            dr["EnumValue"] = "790";
            tbl.Rows.Add(dr);

            // TrapsCapable
            dr = tbl.NewRow();
            dr["column"] = "p_trapsCapable";
            dr["DisplayIdentifier"] = "SDE_TRAPS_SUPPORTED";
            dr["expression_type"] = 8;
            dr["width"] = -1;
            dr["EnumValue"] = "791";
            tbl.Rows.Add(dr);

            // SystemContact
            dr = tbl.NewRow();
            dr["column"] = "p_sysContact";
            dr["DisplayIdentifier"] = "SDE_SYSTEM_CONTACT";
            dr["expression_type"] = 1;
            dr["width"] = 128;
            dr["EnumValue"] = "792";
            tbl.Rows.Add(dr);

            // SystemUpTime
            dr = tbl.NewRow();
            dr["column"] = "p_sysUpTime";
            dr["DisplayIdentifier"] = "SDE_MACHINE_UP_TIME";
            dr["expression_type"] = 5;
            dr["width"] = 3;
            dr["EnumValue"] = "793";
            tbl.Rows.Add(dr);

            // PageCountSinceOn
            dr = tbl.NewRow();
            dr["column"] = "p_powerOnCount";
            dr["DisplayIdentifier"] = "SDE_PAGE_COUNT_SINCE";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "794";
            tbl.Rows.Add(dr);

            // LastDiscMethod
            dr = tbl.NewRow();
            dr["column"] = "p_discoveryMethod";
            dr["DisplayIdentifier"] = "SDE_LAST_DISCOVERY_METHOD";
            dr["expression_type"] = 26;
            dr["width"] = -1;
            dr["EnumValue"] = "796";
            tbl.Rows.Add(dr);

            // PrinterTypeExpression
            dr = tbl.NewRow();
            dr["column"] = "p_type";
            dr["DisplayIdentifier"] = "SDE_PRINTER_TYPE";
            dr["expression_type"] = 29;
            dr["width"] = -1;
            dr["EnumValue"] = "797";
            tbl.Rows.Add(dr);

            // FixedDiskInstalled
            dr = tbl.NewRow();
            dr["column"] = "p_fixedDiskPresent";
            dr["DisplayIdentifier"] = "SDE_HARD_DISK_PRESENT";
            dr["expression_type"] = 8;
            dr["width"] = -1;
            dr["EnumValue"] = "798";
            tbl.Rows.Add(dr);

            // FixedDiskSize
            dr = tbl.NewRow();
            dr["column"] = "p_fixedDiskSize";
            dr["DisplayIdentifier"] = "SDE_HARD_DISK_SIZE";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "799";
            tbl.Rows.Add(dr);

            // ServerName
            dr = tbl.NewRow();
            dr["column"] = "c_Name";
            dr["DisplayIdentifier"] = "SDE_PRINT_SERVER";
            dr["expression_type"] = 1;
            dr["width"] = 128;
            dr["EnumValue"] = "800";
            tbl.Rows.Add(dr);

            // QueueName
            dr = tbl.NewRow();
            dr["column"] = "q_queueName";
            dr["DisplayIdentifier"] = "SDE_QUEUE_NAME";
            dr["expression_type"] = 1;
            dr["width"] = 128;
            dr["EnumValue"] = "820";
            tbl.Rows.Add(dr);

            // ShareName
            dr = tbl.NewRow();
            dr["column"] = "q_shareName";
            dr["DisplayIdentifier"] = "SDE_SHARE_NAME";
            dr["expression_type"] = 1;
            dr["width"] = 128;
            dr["EnumValue"] = "840";
            tbl.Rows.Add(dr);

            // Shared
            dr = tbl.NewRow();
            dr["column"] = "q_shared";
            dr["DisplayIdentifier"] = "SDE_QUEUE_SHARED";
            dr["expression_type"] = 0;
            dr["width"] = -1;
            dr["EnumValue"] = "860";
            tbl.Rows.Add(dr);

            // Published
            dr = tbl.NewRow();
            dr["column"] = "q_published";
            dr["DisplayIdentifier"] = "SDE_QUEUE_PUBLISHED";
            dr["expression_type"] = 0;
            dr["width"] = -1;
            dr["EnumValue"] = "870";
            tbl.Rows.Add(dr);

            // QueueState
            dr = tbl.NewRow();
            dr["column"] = "q_statusID";
            dr["DisplayIdentifier"] = "SDE_QUEUE_STATUS";
            dr["expression_type"] = 21;
            dr["width"] = -1;
            dr["EnumValue"] = "880";
            tbl.Rows.Add(dr);

            // FinishingCapable
            dr = tbl.NewRow();
            dr["column"] = "p_finishingCap";
            dr["DisplayIdentifier"] = "SDE_FINISHING_OPTIONS";
            dr["expression_type"] = 24;
            dr["width"] = -1;
            dr["EnumValue"] = "900";
            tbl.Rows.Add(dr);

            // QueueStatusDate
            dr = tbl.NewRow();
            dr["column"] = "q_lastComm";
            dr["DisplayIdentifier"] = "SDE_QUEUE_STATUS_DATE";
            dr["expression_type"] = 7;
            dr["width"] = -1;
            dr["EnumValue"] = "920";
            tbl.Rows.Add(dr);

            // LastQueueStatus
            dr = tbl.NewRow();
            dr["column"] = "q_lastCommAttempt";
            dr["DisplayIdentifier"] = "SDE_LAST_QUEUE_STATUS";
            dr["expression_type"] = 7;
            dr["width"] = -1;
            dr["EnumValue"] = "940";
            tbl.Rows.Add(dr);

            // QueueLocation
            dr = tbl.NewRow();
            dr["column"] = "q_location";
            dr["DisplayIdentifier"] = "SDE_QUEUE_LOCATION";
            dr["expression_type"] = 1;
            dr["width"] = 255;
            dr["EnumValue"] = "960";
            tbl.Rows.Add(dr);

            // PrinterIconFilename
            dr = tbl.NewRow();
            dr["column"] = "p_icon";
            dr["DisplayIdentifier"] = "SDE_ICON";
            dr["expression_type"] = 23;
            dr["width"] = -1;
            dr["EnumValue"] = "980";
            tbl.Rows.Add(dr);

            // QueueComment
            dr = tbl.NewRow();
            dr["column"] = "q_comment";
            dr["DisplayIdentifier"] = "SDE_QUEUE_COMMENT";
            dr["expression_type"] = 1;
            dr["width"] = 255;
            dr["EnumValue"] = "981";
            tbl.Rows.Add(dr);

            // ServerOSType
            dr = tbl.NewRow();
            dr["column"] = "c_OSTypeEX";
            dr["DisplayIdentifier"] = "SDE_PRINT_SERVER_OS";
            dr["expression_type"] = 30;
            dr["width"] = -1;
            dr["EnumValue"] = "982";
            tbl.Rows.Add(dr);

            // LDAP_WindowsName
            dr = tbl.NewRow();
            dr["column"] = "do_WindowsName";
            dr["DisplayIdentifier"] = "SDE_ACTIVE_DIRECTORY";
            dr["expression_type"] = 1;
            dr["width"] = 255;
            dr["EnumValue"] = "983";
            tbl.Rows.Add(dr);

            // JobAccountingQueue
            if (CWWPro)
            {
                dr = tbl.NewRow();
                dr["column"] = "q_accounting";
                dr["DisplayIdentifier"] = "SDE_JOB_ACCOUNTING_QUEUE1";
                dr["expression_type"] = 0;
                dr["width"] = -1;
                dr["EnumValue"] = "984";
                tbl.Rows.Add(dr);
            }

            // Age
            dr = tbl.NewRow();
            dr["column"] = "p_lastComm";
            dr["DisplayIdentifier"] = "SDE_STATUS_AGE";
            dr["expression_type"] = 5;
            dr["width"] = 3;
            dr["EnumValue"] = "1000";
            tbl.Rows.Add(dr);

            // Queue Age
            dr = tbl.NewRow();
            dr["column"] = "q_lastComm";
            dr["DisplayIdentifier"] = "SDE_QUEUE_STATUS_AGE";
            dr["expression_type"] = 5;
            dr["width"] = 3;
            dr["EnumValue"] = "1020";
            tbl.Rows.Add(dr);

            // Subnet Address
            dr = tbl.NewRow();
            dr["column"] = "p_subnetAddress";
            dr["DisplayIdentifier"] = "SDE_SUBNET_ADDRESS";
            dr["expression_type"] = 3;
            dr["width"] = 15;
            dr["EnumValue"] = "1040";
            tbl.Rows.Add(dr);

            // Subnet Mask
            dr = tbl.NewRow();
            dr["column"] = "p_subnetMask";
            dr["DisplayIdentifier"] = "SDE_SUBNET_MASK";
            dr["expression_type"] = 3;
            dr["width"] = 15;
            dr["EnumValue"] = "1050";
            tbl.Rows.Add(dr);

            // Default Gateway
            dr = tbl.NewRow();
            dr["column"] = "p_ipGateway";
            dr["DisplayIdentifier"] = "SDE_DEFAULT_GATEWAY";
            dr["expression_type"] = 3;
            dr["width"] = 15;
            dr["EnumValue"] = "1055";
            tbl.Rows.Add(dr);

            // Port Name
            dr = tbl.NewRow();
            dr["column"] = "q_portName";
            dr["DisplayIdentifier"] = "SDE_PORT_NAME";
            dr["expression_type"] = 1;
            dr["width"] = 128;
            dr["EnumValue"] = "1060";
            tbl.Rows.Add(dr);

            // Port Monitor Name
            dr = tbl.NewRow();
            dr["column"] = "q_portMonitorName";
            dr["DisplayIdentifier"] = "SDE_PORT_MONITOR_NAME";
            dr["expression_type"] = 1;
            dr["width"] = 128;
            dr["EnumValue"] = "1080";
            tbl.Rows.Add(dr);

            // Port Network Address
            dr = tbl.NewRow();
            dr["column"] = "q_networkAddress";
            dr["DisplayIdentifier"] = "SDE_PORT_NETWORK_ADDRESS";
            dr["expression_type"] = 1;
            dr["width"] = 255;
            dr["EnumValue"] = "1100";
            tbl.Rows.Add(dr);

            // Printer Driver
            dr = tbl.NewRow();
            dr["column"] = "q_driverName";
            dr["DisplayIdentifier"] = "SDE_PRINTER_DRIVER";
            dr["expression_type"] = 1;
            dr["width"] = 128;
            dr["EnumValue"] = "1120";
            tbl.Rows.Add(dr);

            // Port Type
            dr = tbl.NewRow();
            dr["column"] = "q_portType";
            dr["DisplayIdentifier"] = "SDE_PORT_TYPE";
            dr["expression_type"] = 25;
            dr["width"] = -1;
            dr["EnumValue"] = "1140";
            tbl.Rows.Add(dr);

            // Port IP Address
            dr = tbl.NewRow();
            dr["column"] = "q_ipAddress";
            dr["DisplayIdentifier"] = "SDE_PORT_IP_ADDRESS";
            dr["expression_type"] = 3;
            dr["width"] = 15;
            dr["EnumValue"] = "1160";
            tbl.Rows.Add(dr);

            // ScanEnabled
            dr = tbl.NewRow();
            dr["column"] = "p_scanFileCapable";
            dr["DisplayIdentifier"] = "SDE_SCAN_FILE_CAPABLE";
            dr["expression_type"] = 8;
            dr["width"] = -1;
            dr["EnumValue"] = "1200";
            tbl.Rows.Add(dr);

            // ScanToEmailEnabled
            dr = tbl.NewRow();
            dr["column"] = "p_scanEmailCapable";
            dr["DisplayIdentifier"] = "SDE_SCAN_EMAIL_CAPABLE";
            dr["expression_type"] = 8;
            dr["width"] = -1;
            dr["EnumValue"] = "1201";
            tbl.Rows.Add(dr);

            // ScanToFaxEnabled
            dr = tbl.NewRow();
            dr["column"] = "p_scanLanFaxCapable";
            dr["DisplayIdentifier"] = "SDE_SCAN_LAN_FAX";
            dr["expression_type"] = 8;
            dr["width"] = -1;
            dr["EnumValue"] = "1202";
            tbl.Rows.Add(dr);

            // ScanToIFaxEnabled
            dr = tbl.NewRow();
            dr["column"] = "p_scanIFaxCapable";
            dr["DisplayIdentifier"] = "SDE_SCAN_INTERNET_FAX2";
            dr["expression_type"] = 8;
            dr["width"] = -1;
            dr["EnumValue"] = "1203";
            tbl.Rows.Add(dr);

            // ADR and ServiceAssistant are read fresh on each call, unlike CWWPro.
            GlobalSettings settings = GlobalSettings.Instance;

            // if Asset Data Reporter
            if (settings.ADR)
            {
                // PS_InGroup (ADR specific variables)
                dr = tbl.NewRow();
                dr["column"] = "ps_InGroup";
                dr["DisplayIdentifier"] = "SDE_METERING_GROUP_MEMBER";
                dr["expression_type"] = 0;
                dr["width"] = -1;
                dr["EnumValue"] = "1210";
                tbl.Rows.Add(dr);

                // RegistrationStatus
                dr = tbl.NewRow();
                dr["column"] = "ps_RegistrationStatus";
                dr["DisplayIdentifier"] = "SDE_METERING_REGISTRATION_STATUS";
                dr["expression_type"] = 31;
                dr["width"] = -1;
                dr["EnumValue"] = "1211";
                tbl.Rows.Add(dr);

                // AMRTotalMeterSentDate
                dr = tbl.NewRow();
                dr["column"] = "ps_AMRTotalMeterSentDate";
                dr["DisplayIdentifier"] = "SDE_METER_SENT_DATE";
                dr["expression_type"] = 7;
                dr["width"] = -1;
                dr["EnumValue"] = "1212";
                tbl.Rows.Add(dr);

                // ASRLastPublishDate
                dr = tbl.NewRow();
                dr["column"] = "ps_ASRLastPublishDate";
                dr["DisplayIdentifier"] = "SDE_PCT_SENT_DATE";
                dr["expression_type"] = 7;
                dr["width"] = -1;
                dr["EnumValue"] = "1213";
                tbl.Rows.Add(dr);

                // Additional Service Assistant Specific Variables
                if (settings.ServiceAssistant)
                {
                    // RMRDLastPublishDate
                    dr = tbl.NewRow();
                    dr["column"] = "ps_RMRDLastPublishDate";
                    dr["DisplayIdentifier"] = "SDE_PCT_SENT_DATE1";
                    dr["expression_type"] = 7;
                    dr["width"] = -1;
                    dr["EnumValue"] = "1214";
                    tbl.Rows.Add(dr);
                }
            }

            // FaxIcon
            dr = tbl.NewRow();
            dr["column"] = "p_faxIcon";
            dr["DisplayIdentifier"] = "SDE_ANALOG_FAX_ICON";
            dr["expression_type"] = 32;
            dr["width"] = -1;
            dr["EnumValue"] = "1220";
            tbl.Rows.Add(dr);

            // FaxDescription
            dr = tbl.NewRow();
            dr["column"] = "p_faxDescr";
            dr["DisplayIdentifier"] = "SDE_ANALOG_FAX_DESCRIPTION";
            dr["expression_type"] = 35;
            dr["width"] = 64;
            dr["EnumValue"] = "1230";
            tbl.Rows.Add(dr);

            // FaxPhone; width matches the phone number length (CFED-16629)
            dr = tbl.NewRow();
            dr["column"] = "p_faxPhoneNumber";
            dr["DisplayIdentifier"] = "SDE_ANALOG_FAX_PHONE";
            dr["expression_type"] = 35;
            dr["width"] = 255;
            dr["EnumValue"] = "1240";
            tbl.Rows.Add(dr);

            // ScannerIcon
            dr = tbl.NewRow();
            dr["column"] = "p_scannerIcon";
            dr["DisplayIdentifier"] = "SDE_SCANNER_STATUS";
            dr["expression_type"] = 32;
            dr["width"] = -1;
            dr["EnumValue"] = "1250";
            tbl.Rows.Add(dr);

            // ScannerDescription
            dr = tbl.NewRow();
            dr["column"] = "p_scannerDescr";
            dr["DisplayIdentifier"] = "SDE_SCANNER_DESCRIPTION";
            dr["expression_type"] = 35;
            dr["width"] = 64;
            dr["EnumValue"] = "1260";
            tbl.Rows.Add(dr);

            // LastFoundBy
            dr = tbl.NewRow();
            dr["column"] = "p_discoveryType";
            dr["DisplayIdentifier"] = "SDE_LAST_DISCOVERY_TYPE";
            dr["expression_type"] = 34;
            dr["width"] = -1;
            dr["EnumValue"] = "1280";
            tbl.Rows.Add(dr);

            // DevicePrintType
            dr = tbl.NewRow();
            dr["column"] = "p2_discoveryProtocol";
            dr["DisplayIdentifier"] = "SDE_PROTOCOL_VERSION";
            dr["expression_type"] = 36;
            dr["width"] = -1;
            dr["EnumValue"] = "1290";
            tbl.Rows.Add(dr);

            // LargePageCount
            dr = tbl.NewRow();
            dr["column"] = "p2_largePageCount";
            dr["DisplayIdentifier"] = "SDE_LARGE_IMPRESSIONS";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "1300";
            tbl.Rows.Add(dr);

            // LargePageCountMono
            dr = tbl.NewRow();
            dr["column"] = "p2_largePageCountMono";
            dr["DisplayIdentifier"] = "SDE_BLACK_LARGE_IMPRESSIONS";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "1310";
            tbl.Rows.Add(dr);

            // LargePageCountColor
            dr = tbl.NewRow();
            dr["column"] = "p2_largePageCountColor";
            dr["DisplayIdentifier"] = "SDE_COLOR_LARGE_IMPRESSIONS";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "1320";
            tbl.Rows.Add(dr);

            // LargeCopyCountMono
            dr = tbl.NewRow();
            dr["column"] = "p2_largeCopyCountMono";
            dr["DisplayIdentifier"] = "SDE_BLACK_COPIED_LARGE";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "1330";
            tbl.Rows.Add(dr);

            // LargeCopyCountColor
            dr = tbl.NewRow();
            dr["column"] = "p2_largeCopyCountColor";
            dr["DisplayIdentifier"] = "SDE_COLOR_COPIED_LARGE";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "1340";
            tbl.Rows.Add(dr);

            // LargePrintCountMono
            dr = tbl.NewRow();
            dr["column"] = "p2_largePrintCountMono";
            dr["DisplayIdentifier"] = "SDE_BLACK_PRINTED_LARGE";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "1350";
            tbl.Rows.Add(dr);

            // LargePrintCountColor
            dr = tbl.NewRow();
            dr["column"] = "p2_largePrintCountColor";
            dr["DisplayIdentifier"] = "SDE_COLOR_PRINTED_LARGE";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "1360";
            tbl.Rows.Add(dr);

            // LargeFaxCount
            dr = tbl.NewRow();
            dr["column"] = "p2_largeAnalogFaxCount";
            dr["DisplayIdentifier"] = "SDE_EMBEDDED_FAX_LARGE";
            dr["expression_type"] = 4;
            dr["width"] = 18;
            dr["EnumValue"] = "1370";
            tbl.Rows.Add(dr);

            // IPAddressSource
            dr = tbl.NewRow();
            dr["column"] = "p2_IPAddressSource";
            dr["DisplayIdentifier"] = "SDE_IP_SOURCE";
            dr["expression_type"] = 37;
            dr["width"] = -1;
            dr["EnumValue"] = "1380";
            tbl.Rows.Add(dr);

            if (settings.CWWPro)
            {
                // Managed
                dr = tbl.NewRow();
                dr["column"] = "p_managed";
                dr["DisplayIdentifier"] = "SDE_MANAGED";
                dr["expression_type"] = 0;
                dr["width"] = -1;
                dr["EnumValue"] = "1390";
                tbl.Rows.Add(dr);
            }

            // PrinterDescription 
            dr = tbl.NewRow();
            dr["column"] = "p_description";
            dr["DisplayIdentifier"] = "SDE_DESCRIPTION";
            dr["expression_type"] = 35;
            dr["width"] = 255;
            dr["EnumValue"] = "1400";
            tbl.Rows.Add(dr);

            // Device based accounting
            if (CWWPro && settings.gs_deviceBasedAccountingEnabled)
            {

                dr = tbl.NewRow();
                dr["column"] = "da_validationServer";
                dr["DisplayIdentifier"] = "SDE_VALIDATIONSERVER";
                dr["expression_type"] = 35;
                dr["width"] = 255;
                dr["EnumValue"] = "1405";
                tbl.Rows.Add(dr);

                dr = tbl.NewRow();
                dr["column"] = "da_state";
                dr["DisplayIdentifier"] = "SDE_DEVICEACCOUNTINGSTATE";
                dr["expression_type"] = 38;
                dr["width"] = 18;
                dr["EnumValue"] = "1410";
                tbl.Rows.Add(dr);
            }

            // PrinterMIBCountry
            // Combination of PrinterMIBlanguage and PrinterMIBCountry
            dr = tbl.NewRow();
            dr["column"] = "p_prtMibLang,p_prtMibCountry";
            dr["DisplayIdentifier"] = "SDE_PRINTER_MIB_COUNTRY";
            dr["expression_type"] = 27;
            dr["width"] = 255;
            dr["EnumValue"] = "1415";
            tbl.Rows.Add(dr);

            // ConsoleLanguageCountry
            dr = tbl.NewRow();
            dr["column"] = "p_prtConsoleLang,p_prtConsoleCountry";
            dr["DisplayIdentifier"] = "SDE_CONSOLE_COUNTRY";
            dr["expression_type"] = 27;
            dr["width"] = 255;
            dr["EnumValue"] = "1420";
            tbl.Rows.Add(dr);

            // IPv4
            dr = tbl.NewRow();
            dr["column"] = "p2_IPv4";
            dr["DisplayIdentifier"] = "SDE_IPV4_ADDRESS";
            dr["expression_type"] = 3;
            dr["width"] = 15;
            dr["EnumValue"] = "1430";
            tbl.Rows.Add(dr);

            // IPv6
            dr = tbl.NewRow();
            dr["column"] = "p2_IPv6";
            dr["DisplayIdentifier"] = "SDE_IPV6_ADDRESS";
            dr["expression_type"] = 3;
            dr["width"] = 39;
            dr["EnumValue"] = "1431";
            tbl.Rows.Add(dr);

            // LastKnownIPv6
            dr = tbl.NewRow();
            dr["column"] = "p2_LastKnownIPv6";
            dr["DisplayIdentifier"] = "SDE_LAST_KNOWN_IPV6";
            dr["expression_type"] = 3;
            dr["width"] = 39;
            dr["EnumValue"] = "1432";
            tbl.Rows.Add(dr);

            if (CWWPro)
            {
                // IPv6AddressChanged
                dr = tbl.NewRow();
                dr["column"] = "p2_IPv6AddressChanged";
                dr["DisplayIdentifier"] = "SDE_IPV6_ADDRESS_CHANGED";
                dr["expression_type"] = 0;
                dr["width"] = -1;
                dr["EnumValue"] = "1433";
                tbl.Rows.Add(dr);
            }

            // IPv6Prefix
            dr = tbl.NewRow();
            dr["column"] = "p2_IPv6Prefix";
            dr["DisplayIdentifier"] = "SDE_IPV6_PREFIX_LENGTH";
            dr["expression_type"] = 4;
            dr["width"] = 3;
            dr["EnumValue"] = "1434";
            tbl.Rows.Add(dr);

            // EIP is enabled for Versalink Printer
            dr = tbl.NewRow();
            dr["column"] = "p2_EipEnabled";
            dr["DisplayIdentifier"] = "SDE_EIP_ENABLED";
            dr["expression_type"] = 0;
            dr["width"] = 3;
            dr["EnumValue"] = "1436";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "p_printerID";
            dr["DisplayIdentifier"] = "SDE_PRINTER_ID";
            dr["expression_type"] = 4;
            dr["width"] = 4;
            dr["EnumValue"] = "1440";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["column"] = "IsMobilePrint";
            dr["DisplayIdentifier"] = "SDE_MOBILE_PRINTING_ENABLED";
            dr["expression_type"] = 0;
            dr["width"] = 3;
            dr["EnumValue"] = "1441";
            tbl.Rows.Add(dr);

            // Filter variable Low Supply (#CFED-15736)
            dr = tbl.NewRow();
            dr["column"] = "p2_displayLowTonerWarningsMsg";
            dr["DisplayIdentifier"] = "SDE_DISPLAY_LOW_SUPPLY1";
            dr["expression_type"] = 39;
            dr["width"] = -1;
            dr["EnumValue"] = "1442";
            tbl.Rows.Add(dr);

            //CFED-16219
            if (!settings.CWWPro && settings.gs_IsAndroidEnabled)
            {
                // Android Supported
                dr = tbl.NewRow();
                dr["column"] = "p2_IsAndroidDeviceConnected";
                dr["DisplayIdentifier"] = "SDE_ANDROID_DEVICE";
                dr["expression_type"] = 0;
                dr["width"] = -1;
                dr["EnumValue"] = "1443";
                tbl.Rows.Add(dr);

                // Android Firmware Level
                dr = tbl.NewRow();
                dr["column"] = "p2_AndroidSoftwareLevel";
                dr["DisplayIdentifier"] = "SDE_ANDROID_FIRMWARE";
                dr["expression_type"] = 1;
                dr["width"] = 4096;
                dr["EnumValue"] = "1444";
                tbl.Rows.Add(dr);
            }

            // Tack BLANK row to the END
            dr = tbl.NewRow();
            // The blank row has type 0, so it passes the filter below and stays last. This keeps
            // the end marker and means CopyToDataTable never gets an empty sequence.
            dr["column"] = "";
            dr["DisplayIdentifier"] = "";
            dr["expression_type"] = 0;
            dr["width"] = 0;
            dr["EnumValue"] = "";
            tbl.Rows.Add(dr);

            // Keep only the expression types supported by the filter
            DataTable dtFiltered = tbl.AsEnumerable().Where(row =>
                                                Convert.ToInt32(row["expression_type"]) == 1 ||
                                                Convert.ToInt32(row["expression_type"]) == 2 ||
                                                Convert.ToInt32(row["expression_type"]) == 3 ||
                                                Convert.ToInt32(row["expression_type"]) == 4 ||
                                                Convert.ToInt32(row["expression_type"]) == 6 ||
                                                Convert.ToInt32(row["expression_type"]) == 35 ||
                                                Convert.ToInt32(row["expression_type"]) == 0).CopyToDataTable();

            tbl = dtFiltered;

        }

        /// <summary>
        /// Added to centralize the 'JOINed' comboboxes.
        /// </summary>
        /// <param name="tbl">data table</param>
        public void UtilCONDSTRINGS_LoadTable(ref DataTable tbl)
        {
            tbl = new DataTable("CONDSTRINGSTmp");

            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "EnumValue";
            tbl.Columns.Add(dc);

            // Generate data rows
            DataRow dr;
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_CONTAINS";
            dr["EnumValue"] = "0";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_DOES_NOT_CONTAIN";
            dr["EnumValue"] = "1";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_IS_EXACTLY";
            dr["EnumValue"] = "2";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_IS_NOT_EXACTLY";
            dr["EnumValue"] = "3";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_BEGINS_WITH";
            dr["EnumValue"] = "4";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_ENDS_WITH";
            dr["EnumValue"] = "5";
            tbl.Rows.Add(dr);

            // Uses the shared constants so that stored condition values stay consistent across the
            // string tables.
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_EQUALS_WILDCARDS";
            dr["EnumValue"] = UtilCONDSTRINGSWildCardIndex;
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_IS_EMPTY";
            dr["EnumValue"] = UtilCONDSTRINGSIsEmptyIndex;
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_IS_NOT_EMPTY";
            dr["EnumValue"] = UtilCONDSTRINGSIsNotEmptyIndex;
            tbl.Rows.Add(dr);

            // Tack BLANK row to the END
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "";
            dr["EnumValue"] = "";
            tbl.Rows.Add(dr);
        }

        /// <summary>
        /// Added to centralize the 'JOINed' comboboxes.
        /// </summary>
        /// <param name="tbl">data table</param>
        public void UtilCONDSTRINGS_MINUSEMPTY_LoadTable(ref DataTable tbl)
        {
            tbl = new DataTable("CONDSTRINGSTmp");

            DataColumn dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "EnumValue";
            tbl.Columns.Add(dc);

            // Generate data rows
            DataRow dr;
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_CONTAINS";
            dr["EnumValue"] = "0";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_DOES_NOT_CONTAIN";
            dr["EnumValue"] = "1";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_IS_EXACTLY";
            dr["EnumValue"] = "2";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_IS_NOT_EXACTLY";
            dr["EnumValue"] = "3";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_BEGINS_WITH";
            dr["EnumValue"] = "4";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_ENDS_WITH";
            dr["EnumValue"] = "5";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_EQUALS_WILDCARDS";
            dr["EnumValue"] = UtilCONDSTRINGSWildCardIndex;
            tbl.Rows.Add(dr);

            // Tack BLANK row to the END
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "";
            dr["EnumValue"] = "";
            tbl.Rows.Add(dr);
        }

        /// <summary>
        /// UtilCONDDEFAULTEDSTRINGS_LoadTable
        /// </summary>
        /// <param name="tbl">data table</param>
        public void UtilCONDDEFAULTEDSTRINGS_LoadTable(ref DataTable tbl)
        {
            tbl = new DataTable("CONDDEFAULTEDSTRINGSTmp");

            DataColumn dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "EnumValue";
            tbl.Columns.Add(dc);

            // Generate data rows
            DataRow dr;
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_CONTAINS";
            dr["EnumValue"] = "0";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_DOES_NOT_CONTAIN";
            dr["EnumValue"] = "1";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_IS_EXACTLY";
            dr["EnumValue"] = "2";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_IS_NOT_EXACTLY";
            dr["EnumValue"] = "3";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_BEGINS_WITH";
            dr["EnumValue"] = "4";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_ENDS_WITH";
            dr["EnumValue"] = "5";
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_EQUALS_WILDCARDS";
            dr["EnumValue"] = UtilCONDSTRINGSWildCardIndex;
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_IS_UNKNOWN";
            dr["EnumValue"] = UtilCONDSTRINGSIsEmptyIndex;
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_IS_NOT_UNKNOWN";
            dr["EnumValue"] = UtilCONDSTRINGSIsNotEmptyIndex;
            tbl.Rows.Add(dr);

            // Tack BLANK row to the END
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "";
            dr["EnumValue"] = "";
            tbl.Rows.Add(dr);
        }

        /// <summary>
        /// Added to centralize the 'JOINed' comboboxes
        /// </summary>
        /// <param name="tbl">data table</param>
        public void UtilCONDNUMBERS_LoadTable(ref DataTable tbl)
        {
            tbl = new DataTable("CONDNUMBERSTmp");

            DataColumn dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "DisplayIdentifier";
            tbl.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "EnumValue";
            tbl.Columns.Add(dc);

            // Generate data rows
            DataRow dr;
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_EQUALS";
            dr["EnumValue"] = "0";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_NOT_EQUAL";
            dr["EnumValue"] = "1";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_GREATER_THAN";
            dr["EnumValue"] = "2";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_LESS_THAN";
            dr["EnumValue"] = "3";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_LESS_THAN_EQUAL";
            dr["EnumValue"] = "4";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "SDE_GREATER_THAN_EQUAL";
            dr["EnumValue"] = "5";
            tbl.Rows.Add(dr);

            // Tack BLANK row to the END
            dr = tbl.NewRow();
            dr["DisplayIdentifier"] = "";
            dr["EnumValue"] = "";
            tbl.Rows.Add(dr);
        }

        /// <summary>
        /// Fetch the drop list collection for the given mode
        /// </summary>
        /// <param name="enumMode">mode selecting the list</param>
        /// <returns>IList Datasource</returns>
        public IList<DataSource> UtilGetDropListCollection(enumUtilMode enumMode)
        {
            // Prepare
            IList<DataSource> datasourceResult = new List<DataSource>();
            // Stays false for the table-backed modes, so they go through the population loop
            // below.
            bool blDone = false;
            int row = 0;
            string StringDisplayIdentifier;
            DataTable tbl = null;

            switch (enumMode)
            {
                case enumUtilMode.Variables:
                    UtilVARIABLES_LoadTable(ref tbl);
                    break;
                case enumUtilMode.ControlConditionStrings:
                    UtilCONDSTRINGS_LoadTable(ref tbl);
                    break;
                case enumUtilMode.ControlConditionDefaultedStrings:
                    UtilCONDDEFAULTEDSTRINGS_LoadTable(ref tbl);
                    break;
                case enumUtilMode.ControlConditionMinusEmptyStrings:
                    UtilCONDSTRINGS_MINUSEMPTY_LoadTable(ref tbl);
                    break;
                case enumUtilMode.ControlConditionNumbers:
                    UtilCONDNUMBERS_LoadTable(ref tbl);
                    break;
                case enumUtilMode.TwoTierSplitOperatorComboBox:
                    UtilOPERATOR_LoadTable(ref tbl, true);
                    break;
                case enumUtilMode.TwoTierSplitOperatorComboBox_Highest:
                    UtilOPERATOR_LoadTable(ref tbl, false);
                    break;
                case enumUtilMode.TwoTierLeftParenthesesComboBox:
                    // Offers 0 to 5 brackets. Value is the count and Text repeats the bracket that
                    // many times.
                    for (row = 0 /*zero offset*/; row <= 5; row++)
                    {
                        DataSource dsRow = new DataSource();
                        if (row == 0)
                            dsRow.Text = "   "; // used locally, no need to localize it.
                        else
                            dsRow.Text = new string('(', row);
                        dsRow.Value = row.ToString();
                        datasourceResult.Add(dsRow);
                    }
                    blDone = true;
                    break;
                case enumUtilMode.TwoTierRightParenthesesComboBox:
                    for (row = 0 /*zero offset*/; row <= 5; row++)
                    {
                        DataSource dsRow = new DataSource();
                        if (row == 0)
                            dsRow.Text = "   "; // used locally, no need to localize it.
                        else
                            dsRow.Text = new string(')', row);
                        dsRow.Value = row.ToString();
                        datasourceResult.Add(dsRow);
                    }
                    blDone = true;
                    break;
                default:
                    break;
            }

            // Special Case
            if (blDone == true)
            {
                return datasourceResult;
            }

            // Has DataTable, continue...
            if (tbl == null)
            {
                // An unknown mode gives an empty list.
                return datasourceResult;
            }


            // Populate
            bool blKeepOnGoing = true;
            // Reads rows until the first empty DisplayIdentifier, which is why every table ends
            // with a blank row. Without it, the index would run past the last row.
            while (blKeepOnGoing)
            {
                DataSource item = new DataSource();

                StringDisplayIdentifier = (string)tbl.Rows[row]["DisplayIdentifier"];
                if (enumMode == enumUtilMode.Variables)
                {
                    // In Variables mode the item value is the field type, not EnumValue, so two
                    // variables of the same type share a value.
                    item.Value = Convert.ToString(tbl.Rows[row]["expression_type"]);
                }
                else
                {
                    item.Value = (string)tbl.Rows[row]["EnumValue"];
                }
                if (StringDisplayIdentifier.Length == 0)
                {
                    blKeepOnGoing = false;
                }
                else
                {
                    item.Text = StringDisplayIdentifier;
                    // A single-space label, used for the blank operator, is kept untranslated.
                    if (!StringDisplayIdentifier.Equals(" "))
                    {
                        // Localize Text field
                        if (StringDisplayIdentifier == "None")
                        {
                            item.Text = StringLocalizer.getString("SDE_NONE");
                        }
                        else
                        {
                            item.Text = StringLocalizer.getString(StringDisplayIdentifier);
                        }

                        if (StringDisplayIdentifier.StartsWith("SDE_CUSTPROP"))
                        {
                            item.Text += "*";
                        }
                    }
                    datasourceResult.Add(item);
                    row += 1;
                }
            }

            // The result is sorted by the translated text, so the order differs from the table
            // order.
            return SoartData(datasourceResult);
        }


        // Ticket #2455 [Missing alphabetical sort of variable dropdown field]
        public static IList<DataSource> SoartData(IList<DataSource> lstDs)
        {
            return lstDs.OrderBy(f => f.Text).ToList();
        }

        /// <summary>
        ///  Validate Entries
        /// </summary>
        /// <param name="strVariableSelected"></param>
        /// <param name="strUserEnteredValue"></param>
        /// <param name="enumFieldTypeSel"></param>
        /// <param name="blUsingWildcards"></param>
        /// <param name="strErrorEnum"></param>
        /// <returns></returns>
        public bool ValidateEntries(string strVariableSelected, string strUserEnteredValue, string enumFieldTypeSel, bool blUsingWildcards, out string strErrorEnum)
        {
            // Prepare
            strErrorEnum = "";
            bool blOK = true;
            // A non-numeric field type throws FormatException here, before any checks run.
            enumFieldType enumFieldtype = (enumFieldType)Convert.ToInt32(enumFieldTypeSel);
            bool blOKNotEmpty = true;
            bool blOKFormat = true;

            // Must have data
            if ((strUserEnteredValue == null) || (strUserEnteredValue.Length == 0))
            {
                blOKNotEmpty = false;
            }
            // Treat as WHERE clause, test the fidelity of the WHERE clause syntax
            else if (blUsingWildcards == true)
            {
                // Affix type, per wizard
                string strColumnIndex = GetVariableIndex(strVariableSelected);
                string strColumn = UtilVariablesTableGetColumnByValue(strColumnIndex);

                // Construct full WHERE clause
                string strWhereClause = GenerateUsingWildcardsSQL(strColumn, strUserEnteredValue);

                // TEST the fidelity, because this is a WHERE clause with the
                // field name and a wildcard or equals operator.
                try
                {
                    // test
                    testSQLWhereClause(strWhereClause);
                }
                catch (ObjectDisposedException)
                {
                    blOKFormat = false;
                }
                catch (InvalidOperationException)
                {
                    blOKFormat = false;
                }
                catch (SqlException)
                {
                    blOKFormat = false;
                }
                catch (ArgumentException)
                {
                    blOKFormat = false;
                }
                catch (IOException)
                {
                    blOKFormat = false;
                }
                catch (NotSupportedException)
                {
                    blOKFormat = false;
                }
                catch (System.Reflection.TargetInvocationException)
                {
                    blOKFormat = false;
                }
                catch (MethodAccessException)
                {
                    blOKFormat = false;
                }
                catch (MemberAccessException)
                {
                    blOKFormat = false;
                }
                catch (TypeLoadException)
                {
                    blOKFormat = false;
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    blOKFormat = false;
                }
                catch (System.Runtime.InteropServices.InvalidComObjectException)
                {
                    blOKFormat = false;
                }
            }
            else
            {
                switch (enumFieldtype)
                {
                    case enumFieldType.TEXTBOX:
                    case enumFieldType.FIXEDDISKLIST:
                        // Is OK as is, unless you have some weird code page
                        break;
                    case enumFieldType.DROPDOWNLIST:
                        // Is OK as it is based on a static-refresh list of code page chars
                        break;
                    case enumFieldType.TEXTBOXHEX_MACADDRESS:
                        blOKFormat = ValidateTxtStringHex(strUserEnteredValue);
                        break;
                    case enumFieldType.TEXTBOXIP_IPV4ADDRESS:
                        blOKFormat = ValidateTxtStringIP(strUserEnteredValue);
                        break;
                    case enumFieldType.INTEGER:
                    case enumFieldType.INTEGER_SECONDS:
                        blOKFormat = ValidateTxtNumber(strUserEnteredValue);
                        break;
                    case enumFieldType.INTEGER_PERCENT:
                        blOKFormat = ValidateTxtNumberPercent(strUserEnteredValue);
                        break;
                    default:
                        break;
                }//switch
            }

            // Wildcard input has a single error message, whatever the field type.
            if (blUsingWildcards == true)
            {
                if ((blOKNotEmpty == false) || (blOKFormat == false))
                {
                    strErrorEnum = "SDE_WILDCARDS_EXPRESSION_ENTERED";
                    blOK = false;
                }
            }
            else
            {
                // Cases that are not here, do not have any prompts
                if ((blOKNotEmpty == false) || (blOKFormat == false))
                {
                    blOK = false;
                    switch (enumFieldtype)
                    {
                        case enumFieldType.TEXTBOX:
                        case enumFieldType.FIXEDDISKLIST:
                            strErrorEnum = "SDE_ENTER_STRING";
                            break;
                        case enumFieldType.TEXTBOXHEX_MACADDRESS:
                            strErrorEnum = "SDE_ENTER_HEXADECIMAL_NUMBER";
                            break;
                        case enumFieldType.TEXTBOXIP_IPV4ADDRESS:
                            strErrorEnum = "SDE_ENTER_IP_ADDRESS";
                            break;
                        case enumFieldType.INTEGER:
                        case enumFieldType.INTEGER_SECONDS:
                            strErrorEnum = "SDE_ENTER_POSITIVE_NUMBER";
                            break;
                        case enumFieldType.INTEGER_PERCENT:
                            strErrorEnum = "SDE_ENTER_0_100";
                            break;
                        default:
                            break;
                    }//switch
                }
            }

            return blOK;
        }

        /// <summary>
        /// Get VariableIndex
        /// </summary>
        /// <param name="DisplayIdentifier">Display Identifier</param>
        /// <returns>returns Index</returns>
        public string GetVariableIndex(string DisplayIdentifier)
        {
            string strIndex = "";
            DataTable dt = new DataTable();
            UtilVARIABLES_LoadTable(ref dt);
            foreach (DataRow row in dt.Rows)
            {
                // Matches the translated label, or for custom properties the label with the
                // trailing "*". When nothing matches, the result is an empty
                // string.
                if (IsVariableLabel(row, DisplayIdentifier))
                {
                    strIndex = Convert.ToString(row["EnumValue"]);
                    break;
                }
            }
            return strIndex;
        }

        /// <summary>
        /// True when label is the row's translated DisplayIdentifier or, for a custom property,
        /// that translation with the trailing "*" the drop list shows.
        /// </summary>
        private static bool IsVariableLabel(DataRow row, string label)
        {
            string identifier = row["DisplayIdentifier"].ToString();
            string translated = StringLocalizer.getString(identifier);
            return translated == label || (identifier.StartsWith("SDE_CUSTPROP") && translated + "*" == label);
        }

        /// <summary>
        /// testSQLWhereClause
        /// </summary>
        /// <param name="strWhereClause">Where Clause</param>
        public void testSQLWhereClause(string strWhereClause)
        {
            _Policy.testSQLWhereClause(strWhereClause);
        }

        /// <summary>
        /// UtilVariablesTableGetColumnByValue
        /// </summary>
        /// <param name="strValueWanted">Value required</param>
        /// <returns></returns>
        public string UtilVariablesTableGetColumnByValue(string strValueWanted)
        {
            // Prepare
            DataTable tbl = null;
            UtilVARIABLES_LoadTable(ref tbl);
            if (tbl == null)
            {
                return "";
            }

            // Process
            int id = 0;
            string str = "";
            bool blKeepOnGoing = true;
            // Relies on the blank row coming last. The first row whose EnumValue matches wins.
            while (blKeepOnGoing)
            {
                str = (string)tbl.Rows[id]["column"];
                string strEnumValue = (string)tbl.Rows[id]["EnumValue"];

                // Until end of rows
                if (strEnumValue.Length == 0)
                {
                    blKeepOnGoing = false;
                    continue;  // blank row
                }

                // Have Match...
                if (strEnumValue.Equals(strValueWanted))
                {
                    return str;
                }

                // Next Row ...
                id += 1;
            }
            return "";
        }

        /// <summary>
        ///  GenerateUsingWildcardsSQL
        /// </summary>
        /// <param name="strArg1">string Argument 1</param>
        /// <param name="strArg2">string Argument 2</param>
        /// <returns></returns>
        public string GenerateUsingWildcardsSQL(string strArg1, string strArg2)
        {
            // Example: column p_model with the value AB'C gives "(p_model LIKE
            // (N'AB''C')ESCAPE('/'))". Single quotes in the value are doubled, and "/" is the
            // escape character. The column name is inserted as it is.
            return "(#1 LIKE (N'#2')ESCAPE('/'))"  // Do not localize
                .Replace("#1", strArg1)
                .Replace("#2", strArg2?.Replace("'", "''"));
        }

        /// <summary>
        /// Validate Text String Hex
        /// </summary>
        /// <param name="strTextToValidate">String Text To Validate</param>
        /// <returns></returns>
        protected bool ValidateTxtStringHex(string strTextToValidate)
        {
            string strBufferSrc = "[a-fA-F0-9]{#1}";
            // The repeat count equals the input length, so every character must be hex. For
            // example, "00AA1B" is checked against [a-fA-F0-9]{6}. Matching stops after 2 seconds.
            Regex myregexStandard = new Regex(strBufferSrc.Replace("#1", strTextToValidate.Length.ToString()), RegexOptions.None, TimeSpan.FromMilliseconds(TimeSpan.FromSeconds(2).TotalMilliseconds));
            if (myregexStandard.IsMatch(strTextToValidate) == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        ///  Validate Text String IP
        /// </summary>
        /// <param name="strTextToValidate">String Text To Validate</param>
        /// <returns></returns>
        protected bool ValidateTxtStringIP(string strTextToValidate)
        {
            // IPv4 is tried first. The value is accepted if it passes either form.
            if (!ValidateTxtStringIPv4(strTextToValidate) && !ValidateTxtStringIPv6(strTextToValidate))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validate Text String IPv6
        /// </summary>
        /// <param name="strTextToValidate">String Text To Validate</param>
        /// <returns></returns>
        private bool ValidateTxtStringIPv6(string strTextToValidate)
        {
            //CFED-8258:(Invalid IPV6 Address Format allowed in DM for creating conditional Statement)
            Regex validateIPv6IpRexExp = new Regex("^([0-9a-fA-F]{0,4})$");

            // IPv6 addresses contain two colons (::) or eight groups of numbers. e.g. 001a:xxxx:xxxx:xxxx:xxxx:xxxx:xxxx:xxxx
            // checking allowed only single ::
            if (strTextToValidate.Contains("::") && strTextToValidate.IndexOf("::") != strTextToValidate.LastIndexOf("::"))
            {
                return false;
            }

            // If each group of numbers has four digits, we can split the IPV6 address on ":" and get the 8 groups
            string[] octets = strTextToValidate.Split(':');
            // At most 8 groups. Each group may have 0 to 4 hex digits, so partial values such as
            // "fe80" pass.
            if (octets.Length > 8)
            {
                return false;
            }

            // Each group must consist of up to 4 hexadecimal characters
            foreach (String octet in octets)
            {
                if (!validateIPv6IpRexExp.IsMatch(octet))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Validate Text String IPv4
        /// </summary>
        /// <param name="strTextToValidate">String Text To Validate</param>
        /// <returns></returns>
        private bool ValidateTxtStringIPv4(string strTextToValidate)
        {
            // Partial addresses pass. "10" and "10.1." are both accepted, because the last octet
            // may be empty.
            string[] octets = strTextToValidate.Split('.');
            // Too Many octets
            if (octets.Length > 4)
            {
                return false;
            }
            int nPos = 1;
            foreach (String octet in octets)
            {
                // Allow only last octet with no data - otherwise, validate.
                if ((nPos == octets.Length) && (octet.Length == 0))
                {
                    continue;
                }

                // Each octet must be a non-negative number
                if (!ValidateTxtNumber(octet))
                {
                    return false;
                }

                // Enforce 3 digits
                if (octet.Length > 3)
                {
                    return false;
                }

                // Each octet must be 255 or LESS
                if (Convert.ToInt64(octet) > 255L)
                {
                    return false;
                }
                nPos += 1;
            }
            return true;
        }

        /// <summary>
        ///  Validate Text Number
        /// </summary>
        /// <param name="strTextToValidate">String Text To Validate</param>
        /// <returns></returns>
        protected bool ValidateTxtNumber(string strTextToValidate)
        {
            // Prepare
            bool blOK = true;

            try
            {
                // Negative numbers, non-numeric text and values beyond Int64 all fail.
                if (Convert.ToInt64(strTextToValidate) < 0L)
                {
                    blOK = false;
                }
            }
            catch (System.FormatException)
            {
                // Failed conversion
                blOK = false;
            }
            catch (System.OverflowException)
            {
                // Failed conversion
                blOK = false;
            }

            // Finished!
            return blOK;
        }

        /// <summary>
        /// Validate Text Number Percent
        /// </summary>
        /// <param name="strTextToValidate">String Text To Validate</param>
        /// <returns>bool</returns>
        protected bool ValidateTxtNumberPercent(string strTextToValidate)
        {
            // Prepare
            bool blOK = false;

            // Validate number syntax
            if (ValidateTxtNumber(strTextToValidate) == false)
            {
                return blOK;
            }

            // Additional Rules
            long lVal = Convert.ToInt64(strTextToValidate);
            // 0 and 100 are both allowed.
            if ((lVal >= 0) && (lVal <= 100))
            {
                blOK = true;
            }

            // Finished!
            return blOK;
        }

        /// <summary>
        /// Check Whether Config set is Duplicated in any Polices
        /// </summary>
        /// <param name="policyId">Policy Id</param>
        public IList<PolicyConfigsetDuplicate> CheckDuplicateConfigsetInPolicy(int policyId)
        {
            List<PolicyConfigsetDuplicate> configSetDuplicatelist = _Policy.CheckDuplicateConfigsetInPolicy(policyId);
            if (configSetDuplicatelist.Count == 0)
            {
                _Policy.UpdateConfigsetConflictStatus(policyId, PolicyConflictStatus.OK);
            }
            else
            {
                // update the Configset conflict status to CONFLICT
                _Policy.UpdateConfigsetConflictStatus(policyId, PolicyConflictStatus.CONFLICT);
            }
            return configSetDuplicatelist;
        }

        /// <summary>
        /// Get Policy Progress
        /// </summary>
        /// <param name="policyID">Policy ID</param>
        /// <returns>Policy Result</returns>
        public PolicyResult GetPolicyProgress(int policyID)
        {
            PolicyResult policyResultTotal = new PolicyResult();
            // The empty object created above is replaced. Results and options are then loaded in
            // separate calls.
            policyResultTotal = _Policy.GetPolicyProgress(policyID);
            policyResultTotal.Results = GetPolicyEnforcementResults(policyID);
            policyResultTotal.PolicyResultOption = _Policy.GetPolicyResults(policyID);
            return policyResultTotal;
        }

        /// <summary>
        /// Get Policy Results
        /// </summary>
        /// <param name="policyID">Policy ID</param>
        /// <param name="filterOptions">filter Options</param>
        /// <returns>Policy Result</returns>
        public PolicyResult GetPolicyResults(int policyID, PolicyResultFilterOptions filterOptions)
        {
            PolicyResult policyResultTotal = new PolicyResult();
            policyResultTotal = _Policy.GetPolicyProgress(policyID);
            policyResultTotal.Results = GetPolicyEnforcementResults(policyID, filterOptions);
            policyResultTotal.PolicyResultOption = _Policy.GetPolicyResults(policyID);
            return policyResultTotal;
        }

        /// <summary>
        /// Get Policy Enforcement Results
        /// </summary>
        /// <param name="policyID">Policy ID</param>
        /// <returns>Policy Results</returns>
        public PolicyResults GetPolicyEnforcementResults(int policyID)
        {
            return _Policy.GetPolicyEnforcementResults(policyID, StringLocalizer.getLanguageID());
        }

        /// <summary>
        /// Stop Policy
        /// </summary>
        /// <param name="PolicyIds">Policy Ids</param>
        public void StopPolicy(string PolicyIds)
        {
            // A null or empty string stops nothing.
            if (!string.IsNullOrEmpty(PolicyIds))
            {
                string[] PolicyIdArr = PolicyIds.Split(',');
                // A list with commas skips entries that do not parse. For example, "5," stops
                // policy 5 and ignores the empty entry.
                if (PolicyIdArr.Length > 1)
                {
                    foreach (string p in PolicyIdArr)
                    {
                        int streamID = 0;
                        if (Int32.TryParse(p, out streamID))
                        {
                            _Policy.StopPolicy(streamID);
                        }
                    }
                }
                else
                {
                    int Id = 0;
                    // A single id that does not parse throws FormatException.
                    Id = Convert.ToInt32(PolicyIds);
                    _Policy.StopPolicy(Id);
                }
            }
        }

        /// <summary>
        /// Get Policy Enforcement Results
        /// </summary>
        /// <param name="policyID">Policy ID</param>
        /// <param name="filterOptions">Filter Options</param>
        /// <returns>Policy Results</returns>
        public PolicyResults GetPolicyEnforcementResults(int policyID, PolicyResultFilterOptions filterOptions)
        {
            return _Policy.GetPolicyEnforcementResults(policyID, filterOptions, StringLocalizer.getLanguageID());
        }

        /// <summary>
        /// Get Settings Result
        /// </summary>
        /// <param name="policyID">Policy ID</param>
        /// <param name="complianceType">Compliance Type</param>
        /// <param name="groupFilters">Group Filters</param>
        /// <param name="PrinterModelName">printer Model Name</param>
        /// <returns>Setting Details</returns>
        public IList<SettingDetails> GetSettingsResult(int policyID, int complianceType, DashboardFilters groupFilters, string PrinterModelName = null)
        {
            return _Policy.GetSettingsResult(policyID, StringLocalizer.getLanguageID(), complianceType, groupFilters, PrinterModelName);
        }

        public IList<ModelDetails> GetModelResult(int pageNo,
           int pageSize,
           int policyID,
           int complianceID,
           DashboardFilters groupFilters, string PrinterModelName = null
       )
        {
            return _Policy.GetModelResult(pageNo, pageSize, policyID, complianceID, StringLocalizer.getLanguageID(), groupFilters, PrinterModelName);
        }

        public IList<DeviceDetails> GetDeviceViewResult(int pageNo,
                int pageSize,
                int policyID,
                int complianceID,
                DashboardFilters groupFilter, string PrinterModelName = null
            )
        {
            return _Policy.GetDeviceViewResult(pageNo, pageSize, policyID, complianceID, StringLocalizer.getLanguageID(), groupFilter, PrinterModelName);
        }
        public IList<SettingDetails> GetPwdPolicySettingsResult(int policyID, int complianceType, DashboardFilters groupFilter, string PrinterModelName = null)
        {
            return _Policy.GetPwdPolicySettingsResult(policyID, StringLocalizer.getLanguageID(), complianceType, groupFilter, PrinterModelName);
        }

        public IList<DeviceDetails> GetPwdPolicyDeviceViewResult(int pageNo, int pageSize, int policyID, int complianceID, DashboardFilters groupFilter, string PrinterModelName = null)
        {
            return _Policy.GetPwdPolicyDeviceViewResult(pageNo, pageSize, policyID, complianceID, StringLocalizer.getLanguageID(), groupFilter, PrinterModelName);
        }
        public IList<ModelDetails> GetPwdPolicyModelViewResult(int pageNo,
          int pageSize,
          int policyID,
          int complianceID,
          DashboardFilters groupFilter, string PrinterModelName = null
      )
        {
            return _Policy.GetPwdPolicyModelViewResult(pageNo, pageSize, policyID, complianceID, StringLocalizer.getLanguageID(), groupFilter, PrinterModelName);
        }

        public List<LanguageID> GetAllLanguages()
        {
            return _Policy.GetAllLanguages();
        }

        public DataTable GetDashbordReport(ReportDownload model)
        {
            return _Policy.GetDashbordReport(model);
        }

        #region CFED-11359 : Configuration Policy Dashboard UI

        public PolicyResult GetConfigPolicyDetailsByID(int policyID)
        {
            PolicyResult policyResult = new PolicyResult();
            policyResult = _Policy.GetConfigPolicyDetailsByID(policyID, StringLocalizer.getLanguageID());
            return policyResult;
        }

        #endregion

        #region Configuration Policy - Assign Tab
        public IList<Printer> GetPrinters(int policyId, List<int> groups)
        {
            try
            {
                // When groups is null, an empty list is returned without a database call.
                return (groups != null) ? _Policy.GetPrinters(policyId, groups) : new List<Printer>();
            }
            catch (System.Runtime.InteropServices.SEHException sehEx)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_EXCEPTION_OCCURRED_WHILE4"), sehEx);
                throw sehEx;
            }
        }

        public int SaveAssignTab(string SelectedPrinters, int PolicyID, List<int> PolicyGroupsList)
        {
            int GroupId = 0;
            IList<int> printerList = new List<int>();
            // A new group is created on every call, named after the policy.
            if (!string.IsNullOrEmpty(SelectedPrinters) && SelectedPrinters.Length > 0)
            {
                StringBuilder FilterExpression = new StringBuilder("p_printerID in (select printerid FROM Policy_Assign_Printers where ");
                GroupDetails group = new GroupDetails();
                group.iPollingSelection = 1;
                group.iPollingSettings = 1073741834;
                group.iStatisticsSel = 2;
                group.iLocSyncSel = 2;
                group.iAssetMgrExportSched = 1;
                group.iAsssetMgrExportEvent = 1;
                // The expression needs the group id, which is only known after the group is saved,
                // so it is completed by UpdateGroupExpression below.
                group.FilterExpression = "(p_printerID in (select printerid FROM Policy_Assign_Printers where groupid=";
                //The Group is created Filtering the Policy ID. Naming Convention for the Newly Created Group.
                group.GroupName = "Policy_Assign_Group-" + PolicyID.ToString();
                group.iParentID = 5; // User Created Group Tag
                group.isCustomerViewable = false;
                GroupId = _Policy.SaveGroup(group);

                // Update the Filter Group with the Group expression created with GroupName.
                if (GroupId != 0)
                {
                    _Policy.UpdateGroupExpression(GroupId, "(p_printerID in (select printerid FROM Policy_Assign_Printers where groupid=" + GroupId + "))");
                }
                if (!string.IsNullOrEmpty(SelectedPrinters))
                {
                    string[] printerArray = SelectedPrinters.Split(',');
                    foreach (string p in printerArray)
                    {

                        // Each entry must be an integer. A bad id throws FormatException, which
                        // Save reports as result 2.
                        printerList.Add(Convert.ToInt32(p));

                    }
                }
                // For example, group 12 gives "(pg_groupID=12)OR((p_printerID in (select printerid
                // FROM Policy_Assign_Printers where groupid=12)))".
                AddFilterExpression(GroupId, FilterExpression.AppendFormat("groupid={0})", GroupId.ToString()).ToString());

                List<PolicyDeviceGroup> policyDeviceGroup = new List<PolicyDeviceGroup>();

                PolicyDeviceGroup pdgrp = new PolicyDeviceGroup();
                Group g1 = new Group();
                g1.GroupID = GroupId;
                pdgrp.DeviceGroup = g1;
                policyDeviceGroup.Add(pdgrp);
                SavePolicyDeviceGroup(policyDeviceGroup, PolicyID, (int)Policy_filters_groups.AssignPolicy);
            }
            // Also runs when no printers are selected. In that case GroupId is 0 and the printer
            // list is empty, and only the groups are assigned.
            _Policy.SetAssignPrintersandGroups(printerList, PolicyID, GroupId, PolicyGroupsList);
            return GroupId;
        }
        #endregion

        /// <summary>
        /// Update schedule for the given policy id
        /// </summary>
        /// <param name="policy">policy object contains policy details</param>
        /// <returns>0 on success, 2 on error</returns>
        public int UpdateScheduleForConfigPolicy(Policy policy)
        {
            int result = 0;
            try
            {
                // A null policy returns 0 and changes nothing.
                if (policy != null)
                {
                    _Policy.UpdateScheduleForConfigPolicy(policy);
                }
            }
            catch (FormatException fmtEx) { result = 2; Logger.logError(fmtEx); }
            catch (OverflowException ovEx) { result = 2; Logger.logError(ovEx); }
            catch (InvalidCastException invEx) { result = 2; Logger.logError(invEx); }
            catch (ArgumentNullException argNullEx) { result = 2; Logger.logError(argNullEx); }
            catch (ArgumentException argEx) { result = 2; Logger.logError(argEx); }
            catch (NotImplementedException notEx) { result = 2; Logger.logError(notEx); }
            catch (DriveNotFoundException drvNotFoundEx) { result = 2; Logger.logError(drvNotFoundEx); }
            catch (FileNotFoundException fileNotEx) { result = 2; Logger.logError(fileNotEx); }
            catch (PathTooLongException pathEx) { result = 2; Logger.logError(pathEx); }
            catch (IOException ioEx) { result = 2; Logger.logError(ioEx); }
            catch (PlatformNotSupportedException platformEX) { result = 2; Logger.logError(platformEX); }
            catch (NotSupportedException notsupEX) { result = 2; Logger.logError(notsupEX); }
            catch (UnauthorizedAccessException unAuthEx) { result = 2; Logger.logError(unAuthEx); }
            catch (SqlException sqlEx) { result = 2; Logger.logError(sqlEx); }
            return result;
        }

        /// <summary>
        /// UpdatePolicyStatus
        /// </summary>
        /// <param name="policyID">policy ID</param>
        /// <param name="IsEnabled">Is Enabled</param>
        /// <param name="intervalType">interval Type</param>
        /// <param name="interval">Interval.</param>
        /// <param name="schedCurrentPolicy">schedCurrentPolicy</param>
        public void UpdatePolicyStatus(int policyID, bool IsEnabled, int intervalType, int interval, bool schedCurrentPolicy)
        {
            _Policy.UpdatePolicyStatus(policyID, IsEnabled, intervalType, interval, schedCurrentPolicy);
        }
        #region CertificateDashboard
        /// <summary>
        /// Authentication Cert Dashboard- DeviceView
        /// </summary>
        /// <param name="pageNo">PageNbr</param>
        /// <param name="pagesize">PageSize</param>
        /// <param name="policyID">PolicyID</param>
        /// <param name="complianceID">ComplianceID</param>
        /// <param name="groupFilters">groupFilters</param>
        /// <param name="PrinterModelName">PrinterModelName</param>
        /// <returns></returns>
        public IList<CertDeviceDetails> GetCertDeviceViewResult(int pageNo,
                int pagesize,
                int policyID,
                int complianceID,
                DashboardFilters groupFilters, string PrinterModelName = null
            )
        {
            return _Policy.GetCetDeviceViewResult(pageNo, pagesize, policyID, complianceID, groupFilters, PrinterModelName);
        }

        #endregion
    }
}
