using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
    public partial class groupFilterUtil : Base
    {
        #region Utility functions

        //Validation of IP address
        private bool ValidateTxtStringIPv4(string strTextToValidate)
        {

            // Accepts up to four dot-separated parts, each 0 to 255. An empty final part is
            // allowed, so "10.0.0." passes, and fewer than four parts also pass.
            string[] ip = strTextToValidate.Split('.');

            if (ip.Length > 4)
            {
                return false;
            }
            else
            {
                long iIPValue;

                int count = 1;

                foreach (var item in ip)
                {
                    if (count == ip.Length && item.Length == 0)
                    {
                        //skip this value as potential comment field value ending in ','
                    }
                    else
                    {
                        //Check numberic - only numberics allowed
                        if (!ValidateTxtNumber(item))
                        {
                            return false;
                        }

                        // check range of value 0 - 255
                        if (item.Length > 3)
                        {
                            return false;
                        }

                        //convert to number first 
                        iIPValue = Convert.ToInt64(item);

                        if (iIPValue > 255)
                        {
                            return false;
                        }
                    }
                    count++;
                }
                return true;
            }
        }

        //ValidateNumber, returns false if the string contains any character other than numbers 0 to 9 
        protected bool ValidateTxtNumber(string strTextToValidate)
        {
            bool bValid = true;

            try
            {
                // Convert.ToInt64 accepts a leading sign and surrounding whitespace, so "+5" and "
                // 5" pass. A null input converts to 0 and is treated as valid.
                long lValue = Convert.ToInt64(strTextToValidate);
                if (lValue < 0)
                {
                    bValid = false;
                }
            }
            catch (System.FormatException)
            {
                bValid = false;
            }
            catch (System.OverflowException)
            {
                bValid = false;
            }
            return bValid;

        }

        /// <summary>
        /// Accepts whole numbers from 0 to 100, as validated by ValidateTxtNumber.
        /// </summary>
        protected bool ValidateTxtNumberPercent(string strTextToValidate)
        {
            bool valid = false;

            if (!ValidateTxtNumber(strTextToValidate))
            {
                return false;
            }

            long lValue = Convert.ToInt64(strTextToValidate);

            if ((lValue >= 0) && (lValue <= 100))
            {
                valid = true;
            }

            return valid;
        }

        #endregion

        #region Data Import and Export functions

       
        //upgrade CWW from 3.5 or 3.6 to 4.0
        public bool Upgrade35Or36To40()
        {
            bool importStatus = true;
             

            //change real group ids in saved device filter           
            GroupFilterDB dt = new GroupFilterDB(Dsn);

            using (IDataReader devicefilterDt = dt.GetByVariableIndex("796"))
            {

                Hashtable conversionMap = new Hashtable();
                conversionMap.Add("0", "24");
                conversionMap.Add("1", "0");
                conversionMap.Add("2", "1");
                conversionMap.Add("3", "25");
                conversionMap.Add("4", "2");
                conversionMap.Add("5", "3");
                conversionMap.Add("7", "5");
                conversionMap.Add("9", "23");
                conversionMap.Add("10", "7");
                conversionMap.Add("11", "8");
                conversionMap.Add("12", "16");
                conversionMap.Add("13", "17");
                conversionMap.Add("19", "9");
                conversionMap.Add("21", "14");
                conversionMap.Add("24", "12");
                conversionMap.Add("25", "11");

                string strGFValue = "";

                while (devicefilterDt.Read())
                {
                    strGFValue = getDBStringEmpty(devicefilterDt, "gf_value");

                    // Each ID in a stored value list is mapped once. The target IDs overlap the
                    // source IDs, for example 0 to 24 and 24 to 12.
                    string[] gfParts = strGFValue.Split(',');
                    for (int k = 0; k < gfParts.Length; k++)
                    {
                        string id = gfParts[k].Trim();
                        if (conversionMap.ContainsKey(id))
                        {
                            gfParts[k] = Convert.ToString(conversionMap[id]);
                        }
                    }
                    strGFValue = String.Join(",", gfParts);

                    dt.UpdateValue(getDBInt32(devicefilterDt, "gf_groupID"), getDBInt32(devicefilterDt, "gf_rowID"), strGFValue);
                }
            }

            dt = null;
           

            int groupID = 0;

            string filterExpression = "";
            DataTable filterExpTmp = null;
            GroupDB groupDB = new GroupDB(GS.Dsn);            

            groupFilterUtil myGroupFilterUtil = new groupFilterUtil(GS, LangObject, LangID);


            using (IDataReader groupsDt = groupDB.getAllGroups())
            {
                while (groupsDt.Read())
                {
                    groupID = Common.getDBInt32(groupsDt, "g_groupID");

                    // Only groups with IDs above 24 have their expression regenerated here.
                    if (groupID > 24)
                    {
                        if (Common.getDBStringEmpty(groupsDt, "g_filterInExpression").Length > 0)
                        {
                            filterExpTmp = new DataTable("myGroupFilterTmpTable");
                            myGroupFilterUtil.CreateGroupFilterTmp(groupID, ref filterExpTmp);

                            filterExpression = myGroupFilterUtil.GenerateSQLFilterExpression(filterExpTmp);
                            filterExpTmp = null;
                            groupDB.setFilterInExpressionByID(groupID, filterExpression);
                        }
                    }
                }
            }

            return importStatus;
        }

        //upgrade CWW from 3.6 to 4.0 - convert manufacturer from ID to string
        public void Upgrade36ManufacturerFromIDToString()
        {
            int groupID = 0;

            string filterExpression = "";
            DataTable filterExpTmp = null;
            GroupDB groupDB = new GroupDB(GS.Dsn);
            ManufacturerDB myManufacturerDB = new ManufacturerDB(GS.Dsn);
            GroupFilterDB myGroupFilterDB = new GroupFilterDB(GS.Dsn);
            
            using (IDataReader groupsDt = groupDB.getAllGroups())
            {
                while (groupsDt.Read())
                {
                    groupID = Common.getDBInt32(groupsDt, "g_groupID");

                    if (groupID > 24)
                    {
                        if (Common.getDBStringEmpty(groupsDt, "g_filterInExpression").Length > 0)
                        {
                            filterExpTmp = new DataTable("myGroupFilterTmpTable");
                            CreateGroupFilterTmp(groupID, ref filterExpTmp);

                            //look for manufacturer condition rows, change value from ID to string
                            bool needUpdate = false;
                            for (int i = 0; i < filterExpTmp.Rows.Count; i++)
                            {
                                string myVariableIndex = filterExpTmp.Rows[i]["gf_variableIndex"].ToString();
                                if (myVariableIndex == "140")
                                {
                                    needUpdate = true;
                                    string[] valueList = filterExpTmp.Rows[i]["gf_value"].ToString().Split(',');
                                    // A single ID is converted in place. Its condition is set to
                                    // "contains" because the stored value becomes a name rather
                                    // than an ID.
                                    if (valueList.Length == 1)
                                    {
                                        filterExpTmp.Rows[i]["gf_value"] = myManufacturerDB.getManufacturerName(int.Parse(valueList[0]));
                                        //make sure condition is set to 'contain'(Is part of)
                                        filterExpTmp.Rows[i]["gf_conditionControlIndex"] = "2";
                                        filterExpTmp.Rows[i]["gf_conditionControlSelectedIndex"] = "2";
                                    }
                                    else
                                    {
                                        string rowOper;
                                        int lastParen = 0;
                                        for(int j = 0; j< valueList.Length; j++)
                                        {
                                            //first record
                                            int leftParenNum = 0;
                                            int rightParenNum = 0;
                                            if(j == 0)
                                            {
                                                rowOper = filterExpTmp.Rows[i]["gf_rowOperatorIndex"].ToString();
                                                // The first expanded row opens one extra
                                                // parenthesis, and the original right parens are
                                                // carried to the last row. This keeps the OR chain
                                                // of names grouped as one condition, so A,B,C
                                                // becomes ((name A OR name B OR name C)) plus the
                                                // original nesting.
                                                leftParenNum = (int)(filterExpTmp.Rows[i]["gf_leftParens"]) + 1;
                                                lastParen = (int)filterExpTmp.Rows[i]["gf_rightParens"];
                                            }
                                            //middle record
                                            else
                                            {
                                                rowOper = "1"; //'OR'
                                                //last record
                                                if(j == valueList.Length - 1)
                                                {
                                                    rightParenNum = lastParen + 1;
                                                }
                                            }
                                            DataRow newRow = filterExpTmp.NewRow();
                                            // The row ID is renumbered when the rows are written
                                            // back, which uses the loop index as the row ID.
                                            newRow["gf_rowID"] = i + j;
                                            newRow["gf_rowOperatorIndex"] = rowOper;
                                            newRow["gf_leftParens"] = leftParenNum;
                                            newRow["gf_variableIndex"] = "140";
                                            newRow["gf_conditionControlIndex"] = "2";
                                            newRow["gf_conditionControlSelectedIndex"] = "2";
                                            newRow["gf_value"] = (string)myManufacturerDB.getManufacturerName(int.Parse(valueList[j]));
                                            newRow["gf_rightParens"] = rightParenNum;
                                            //remove first row
                                            if(j == 0)
                                            {
                                                // The original row is removed only once, before the
                                                // first insert, so inserting at i + j replaces it in
                                                // place and keeps the rows that follow in order.
                                                filterExpTmp.Rows.RemoveAt(i);
                                            }
                                            //add row
                                            filterExpTmp.Rows.InsertAt(newRow, i + j);
                                        }
                                        // Skips over the rows just inserted so the outer loop's
                                        // i++ lands on the first row after the expanded
                                        // manufacturer rows. For example, three IDs at row 4
                                        // occupy rows 4 to 6, i becomes 6, and the next pass looks
                                        // at row 7.
                                        i += valueList.Length - 1;//lift index                                        
                                    }
                                }
                            }
                            if(needUpdate)
                            {
                                filterExpression = GenerateSQLFilterExpression(filterExpTmp);
                                groupDB.setFilterInExpressionByID(groupID, filterExpression);
                                //update group filter table
                                myGroupFilterDB.deleteByGroupID(groupID);
                                for (int i=0;i<filterExpTmp.Rows.Count;i++)
                                {
                                    myGroupFilterDB.addFilterRow(groupID,
                                        i,
                                        (string)filterExpTmp.Rows[i]["gf_rowOperatorIndex"],
                                        (int)filterExpTmp.Rows[i]["gf_leftParens"],
                                        (string)filterExpTmp.Rows[i]["gf_variableIndex"],
                                        (int)filterExpTmp.Rows[i]["gf_conditionControlIndex"],
                                        (string)filterExpTmp.Rows[i]["gf_conditionControlSelectedIndex"],
                                        (string)filterExpTmp.Rows[i]["gf_value"],
                                        (int)filterExpTmp.Rows[i]["gf_rightParens"]);
                                }
                            }
                        }
                    }
                }
            }
        }

        //build group filter expression
        public void UpdateGroupFilterExpressionTable(int groupID)
        {
            GroupDB groupDB = new GroupDB(GS.Dsn);
            DataTable dtGroups = groupDB.getAllGroupsUnsortedDT();

            for (int i = 0; i < dtGroups.Rows.Count; i++)
            {
                DataRow drRow = dtGroups.Rows[i];
                if (Convert.ToInt32(drRow["g_groupID"]) == groupID)
                {
                    string filterExpression = Common.getDBStringEmpty(drRow, "g_filterInExpression");
                    string parentFilterExpression = null;

                    if ((bool)drRow["g_inheritFromParent"])
                    {
                        GroupFilterExpressionDB db = new GroupFilterExpressionDB(GS.Dsn);
                        parentFilterExpression = db.Get((int)drRow["g_parentGroupID"]);
                    }

                    // Removing the processed row shrinks the table, so i is decremented to avoid
                    // skipping the row that slides into its place. The same shrinking table is
                    // passed down, so each group is visited at most once.
                    dtGroups.Rows.Remove(drRow);
                    i--;

                    createGroupFilterExpression(groupID, filterExpression, dtGroups, parentFilterExpression);
                }
            }
        }

        public void UpdateGroupFilterExpressionTable()
        {
            GroupDB groupDB = new GroupDB(GS.Dsn);
            DataTable dtGroups = groupDB.getAllGroupsUnsortedDT();

            for (int i = 0; i < dtGroups.Rows.Count; i++)
            {
                DataRow drRow = dtGroups.Rows[i];
                // Starts the rebuild only from groups with no parent. The children are reached by
                // recursion, so any group whose ancestors never reach a root is not rebuilt here.
                if (Convert.ToInt32(drRow["g_parentGroupID"]) == Convert.ToInt32((int)GroupIDType.NoParent))
                {
                    int groupID = Convert.ToInt32(drRow["g_groupID"]);
                    string filterExpression = Common.getDBStringEmpty(drRow, "g_filterInExpression");

                    dtGroups.Rows.Remove(drRow);
                    i--;
                    createGroupFilterExpression(groupID, filterExpression, dtGroups, null);
                }
            }
        }

        private void createGroupFilterExpression(int groupID, string filterExpression, DataTable dtGroups, string parentFilterExpression)
        {
            StringBuilder combinedFilterExpression = new StringBuilder();

            // A group always matches its own members through pg_groupID. Its own filter is then
            // ORed in, and the filter is ANDed with the parent expression when the group inherits.
            // With no own filter, the parent expression is ORed instead.
            if (filterExpression == null || filterExpression.Length == 0)
            {
                combinedFilterExpression.AppendFormat("(pg_groupID={0})", groupID);
            }
            else
            {
                // This leaves "(( " open. Either the AND branch or the closing Append below must
                // close the outer parenthesis, so both branches need to stay in step with this
                // one.
                combinedFilterExpression.AppendFormat("(pg_groupID={0})OR(({1})", groupID, filterExpression);
            }

            if (parentFilterExpression != null && parentFilterExpression.Length > 0)
            {
                if (filterExpression == null || filterExpression.Length == 0)
                {
                    combinedFilterExpression.AppendFormat(" OR ({0})", parentFilterExpression);
                }
                else
                {
                    combinedFilterExpression.AppendFormat(" AND ({0}))", parentFilterExpression);
                }
            }
            else
            {
                if (filterExpression != null && filterExpression.Length > 0)
                {
                    combinedFilterExpression.Append(")");
                }
            }

            filterExpression = combinedFilterExpression.ToString();

            int childGroupID;
            GroupFilterExpressionDB groupFilterExpressionDB = new GroupFilterExpressionDB(GS.Dsn);
            groupFilterExpressionDB.Update(groupID, filterExpression);

            // Recurses into every direct child that is still in the table. A removed row is never
            // visited again, so the descendants of each root are handled depth-first from their
            // parent's final expression.
            for (int i = 0; i < dtGroups.Rows.Count; i++)
            {
                DataRow drRow = dtGroups.Rows[i];

                if ((int)drRow["g_parentGroupID"] == groupID)
                {
                    childGroupID = (int)drRow["g_groupID"];
                    string parentExpression = null;

                    // A child that does not inherit gets no parent expression, so its combined
                    // filter is built from its own ID and filter only.
                    if ((bool)drRow["g_inheritFromParent"])
                        parentExpression = filterExpression;

                    string df_filterExpression = Common.getDBStringEmpty(drRow, "g_filterInExpression");
                    dtGroups.Rows.Remove(drRow);
                    i--;

                    createGroupFilterExpression(childGroupID, df_filterExpression, dtGroups, parentExpression);
                }
            }
        }

        #region Import Filter
        public FileImportStats ImportFilter(Stream stream, CustomerImportFileSettings importSettings, string languageCode, string lastEditedBy, 
            GlobalSettings GS, string Remoteuser, string Remoteuseraddress)
        {
            FileImportStats statsObject = new FileImportStats();
            try
            {
                List<String> listField = new List<string>();
                StringBuilder sbErrorCode = new StringBuilder();
                List<String> dataList = new List<string>();
                StreamReader reader = new StreamReader(stream);
                while (!reader.EndOfStream)
                {
                    // Reads one line of at most MAX_FILELINECHARCOUNT characters. A null result is
                    // skipped, which ends nothing because the loop checks EndOfStream.
                    string strFileLine = SecurityCommon.GetFileContentLineByLine(reader, MAX_FILELINECHARCOUNT) as string;
                    if (strFileLine != null)
                    {
                        if (SecurityCommon.ValidateRequestData(strFileLine, SecurityCommon.ObjectDataType.CommaSeparatedData))
                        {
                            string[] arrString = strFileLine.Split(',');

                            // Requires exactly five comma-separated fields: group path, logical
                            // operator, variable, condition and value. Any other count goes to the
                            // error lists without an error code.
                            if (arrString.Length == 5)
                            {
                                dataList.Add(strFileLine);
                            }
                            else
                            {
                                listField.Add(strFileLine + ";" + "\n");
                                sbErrorCode.AppendLine(strFileLine + ";" + " " + "\n");
                            }
                        }
                    }
                }
                if (dataList == null || dataList.Count <= 0)
                {
                    // When no five-field rows were accepted but some lines were rejected, the
                    // import still runs so that the rejected lines are reported in the stats.
                    if (listField.Count > 0)
                        return AddImportFilter(dataList, GS, Remoteuser, Remoteuseraddress, listField, sbErrorCode);
                    else
                        return statsObject;

                }
                else
                {
                    // The first accepted five-field line is dropped as the header. Lines without
                    // five fields never enter dataList, so a header with a different field count
                    // would cost a real data row.
                    if (dataList.Count > 0)
                        dataList.RemoveAt(0);

                    return AddImportFilter(dataList, GS, Remoteuser, Remoteuseraddress, listField, sbErrorCode);
                }

            }
            #region Catch error
            catch (ArgumentNullException)
            {
                statsObject.Status = FileImportStatus.Failed;
            }
            catch (ArgumentOutOfRangeException)
            {
                statsObject.Status = FileImportStatus.Failed;
            }
            catch (ArgumentException)
            {
                statsObject.Status = FileImportStatus.Failed;
            }
            catch (NotImplementedException)
            {
                statsObject.Status = FileImportStatus.Failed;
            }
            catch (MethodAccessException)
            {
                statsObject.Status = FileImportStatus.Failed;
            }
            catch (NotSupportedException)
            {
                statsObject.Status = FileImportStatus.Failed;
            }
            catch (OverflowException)
            {
                statsObject.Status = FileImportStatus.Failed;
            }
            catch (ObjectDisposedException)
            {
                statsObject.Status = FileImportStatus.Failed;
            }
            catch (IOException)
            {
                statsObject.Status = FileImportStatus.Failed;
            }
            #endregion

            return statsObject;
        }
        #endregion

        #region Importing of filter


        public FileImportStats AddImportFilter(List<String> dataList, GlobalSettings GS, string Remoteuser, string Remoteuseraddress, 
            List<String> ErrorRows, StringBuilder ErrorRows6)
        {
            FileImportStats statsObject = new FileImportStats();

            
            ArrayList groupDisplayPathList = new ArrayList();
            ArrayList groupIDList = new ArrayList();
            ArrayList filterImportGroupDisplayPathList = new ArrayList();
            // The slots are indexed by error code: 1 for group path, 2 for variable, 3 for
            // condition, 4 for value, 5 for logical operator, 7 for an unsupported variable and 8
            // for a value that is not a number. Slots 0 and 6 are never allocated, so they must
            // not be appended to.
            StringBuilder[] ErrorRowsIndexed = new StringBuilder[9];
            ErrorRowsIndexed[1] = new StringBuilder();
            ErrorRowsIndexed[2] = new StringBuilder();
            ErrorRowsIndexed[3] = new StringBuilder();
            ErrorRowsIndexed[4] = new StringBuilder();
            ErrorRowsIndexed[5] = new StringBuilder();
            ErrorRowsIndexed[7] = new StringBuilder();
            ErrorRowsIndexed[8] = new StringBuilder();


            StringBuilder errorLog = new StringBuilder();

            int RowProcessSuccesses = 0;
            int Updatecount = 0;
            int totalGroupCount = 0;
            Common.GetOrderedGroupHierarchy(GS, ref groupDisplayPathList, ref groupIDList, ref totalGroupCount, false, GS.gs_maxGroupLevels);

            foreach (string item in groupDisplayPathList)
            {
                filterImportGroupDisplayPathList.Add(item.Replace(" / ", "/"));
            }


            for (int i = 0; i < dataList.Count; i++)
            {
                bool dataIsValid = true;
                ArrayList filterRows = new ArrayList();
                bool bFilterRow = true;
                string strGroupPathSaved = null;
                

                // Consumes consecutive rows that share a group path into one batch. On leaving, i
                // points at the last row of the batch, because the outer for loop's i++ then moves
                // on to the first row of the next group. At the end of the data, i is one past the
                // last row, so the outer loop also ends.
                while (bFilterRow && i < dataList.Count)
                {

                    string strArrayValue = dataList[i];

                    GroupMembershipFilter filterRow = new GroupMembershipFilter();
                    filterRow.groupPath = strArrayValue.Split(',')[0].TrimStart().TrimEnd();
                    filterRow.logicalOp = strArrayValue.Split(',')[1].TrimStart().TrimEnd();
                    filterRow.variable = strArrayValue.Split(',')[2].TrimStart().TrimEnd();
                    filterRow.condition = strArrayValue.Split(',')[3].TrimStart().TrimEnd();
                    filterRow.value = strArrayValue.Split(',')[4].TrimStart().TrimEnd();

                    if (strGroupPathSaved == null)
                    {

                        strGroupPathSaved = filterRow.groupPath;
                        filterRows.Add(filterRow);
                        i++;
                    }
                    else
                    {

                        if (String.Compare(strGroupPathSaved, filterRow.groupPath) != 0)
                        {
                            bFilterRow = false;
                            // Steps back so the row that started a new group is read again by the
                            // outer loop's next pass, after its i++.
                            i--;
                        }
                        else
                        {
                            filterRows.Add(filterRow);
                            i++;
                        }
                    }
                }

                int groupIndex = -1;

                if (dataIsValid)
                {
                    for (int j = 0; j < filterRows.Count; j++)
                    {


                        ((GroupMembershipFilter)filterRows[j]).conditionControlIndex = 0;
                        // The group index is resolved from the first row only. Every row in the
                        // batch shares that path by the grouping above.
                        if (groupIndex < 0)
                        {
                            groupIndex = filterImportGroupDisplayPathList.IndexOf(((GroupMembershipFilter)filterRows[j]).groupPath.Replace(" / ", "/"));

                        }
                        bool isFirstFilter = (j == 0) ? true : false;
                        ((GroupMembershipFilter)filterRows[j]).conditionControlSelectedIndex = "";
                        dataIsValid = ValidateMemberFilter((GroupMembershipFilter)filterRows[j], GS, ErrorRows, ErrorRowsIndexed,
                            out ((GroupMembershipFilter)filterRows[j]).logicalOpRow, out ((GroupMembershipFilter)filterRows[j]).variableRow, out ((GroupMembershipFilter)filterRows[j]).conditionRow,
                            out ((GroupMembershipFilter)filterRows[j]).conditionControlIndex, ref ((GroupMembershipFilter)filterRows[j]).conditionControlSelectedIndex, isFirstFilter);

                        if (!dataIsValid)
                        {
                            break;
                        }
                    }
                }

                bool bIsNewRecord = true;

                if (dataIsValid)
                {
                    GroupDB groupDB = new GroupDB(GS.Dsn);

                    string strfilterExpression = "";
                    // dataIsValid is true here only if every row in the batch passed
                    // ValidateMemberFilter. That includes the group path check, so groupIndex is
                    // non-negative.
                    int groupID = (int)groupIDList[groupIndex];
                    DataTable filterExpTmp = new DataTable("groupFilterTmpTable");

                    groupFilterUtil myGroupFilterUtil = null;

                    myGroupFilterUtil = new groupFilterUtil(LangObject, LangID);
                    myGroupFilterUtil.GS = GS;
                    strfilterExpression = myGroupFilterUtil.GenerateSQLFilterExpression(filterExpTmp);

                    // Clears the stored expression and the old filter rows before writing the new
                    // ones, so an import replaces a group's filter rather than appending to it.
                    groupDB.setFilterInExpressionByID(groupID, "");
                    GroupFilterDB groupFilterDB = new GroupFilterDB(GS.Dsn);

                    // Existence is checked before the delete so a group that already had filter
                    // rows is counted as updated rather than added.
                    bIsNewRecord = !groupFilterDB.GrpFilterExists(groupID);
                    groupFilterDB.deleteByGroupID(groupID);

                    
                    for (int j = 0; j < filterRows.Count; j++)
                    {
                        string rowOper = ((GroupMembershipFilter)filterRows[j]).logicalOpRow["EnumValue"].ToString();
                      
                        // Imported rows are written without parentheses and in file order, with
                        // the row ID equal to the position in the batch.
                        groupFilterDB.addFilterRow(groupID, j, rowOper, 0, ((GroupMembershipFilter)filterRows[j]).variableRow["EnumValue"].ToString(), ((GroupMembershipFilter)filterRows[j]).conditionControlIndex, ((GroupMembershipFilter)filterRows[j]).conditionControlSelectedIndex, ((GroupMembershipFilter)filterRows[j]).value, 0);
                    }

                    CreateGroupFilterTmp(groupID, ref filterExpTmp);

                    strfilterExpression = myGroupFilterUtil.GenerateSQLFilterExpression(filterExpTmp);                  
                    groupDB.setFilterInExpressionByID(groupID, strfilterExpression);
                    // Rebuilds the combined expression of this group and its descendants from the
                    // new filter.
                    myGroupFilterUtil.UpdateGroupFilterExpressionTable(groupID);                  
                    

                    if (bIsNewRecord)
                        RowProcessSuccesses++;
                    else
                        Updatecount++;
                }

            }


            if (ErrorRowsIndexed[1].Length > 0)
            {

                ActionLog.addActionLog(GS,
                    "SDE_DEVICES", "SDE_GROUP", ErrorRowsIndexed[1] + "\n SDE_GROUP_NOT_IMPORTED", Remoteuser, DateTime.Now,
                    Remoteuseraddress);
                errorLog.AppendLine(ErrorRowsIndexed[1] + "\n Group filter not imported since specified group path does not exist. ");
            }

            if (ErrorRowsIndexed[2].Length > 0)
            {
                ActionLog.addActionLog(GS,
                    "SDE_DEVICES", "SDE_GROUP", ErrorRowsIndexed[2] + "\n SDE_GROUP_NOT_IMPORTED1", Remoteuser, DateTime.Now,
                    Remoteuseraddress);
                errorLog.AppendLine(ErrorRowsIndexed[2] + "\n Group filter not imported since variable of filter expression is incorrect ");
            }
            if (ErrorRowsIndexed[3].Length > 0)
            {
                ActionLog.addActionLog(GS,
                    "SDE_DEVICES", "SDE_GROUP", ErrorRowsIndexed[3] + "\n SDE_GROUP_NOT_IMPORTED1", Remoteuser, DateTime.Now,
                    Remoteuseraddress);
                errorLog.AppendLine(ErrorRowsIndexed[3] + "\n Group filter not imported since condition of filter expression is incorrect ");
            }
            if (ErrorRowsIndexed[4].Length > 0)
            {
                ActionLog.addActionLog(GS,
                    "SDE_DEVICES", "SDE_GROUP", ErrorRowsIndexed[4] + "\n SDE_GROUP_NOT_IMPORTED1", Remoteuser, DateTime.Now,
                    Remoteuseraddress);
                errorLog.AppendLine(ErrorRowsIndexed[4] + "\n Group filter not imported since value of filter expression is incorrect ");
            }
            if (ErrorRowsIndexed[5].Length > 0)
            {
                ActionLog.addActionLog(GS,
                    "SDE_DEVICES", "SDE_GROUP", ErrorRowsIndexed[5] + "\n SDE_GROUP_NOT_IMPORTED1", Remoteuser, DateTime.Now,
                    Remoteuseraddress);
                errorLog.AppendLine(ErrorRowsIndexed[5] + "\n Group filter not imported since logical operator of filter expression is incorrect ");
            }

            if (ErrorRowsIndexed[7].Length > 0)
            {
                ActionLog.addActionLog(GS,
                    "SDE_DEVICES", "SDE_GROUP", ErrorRowsIndexed[7] + "\n SDE_GROUP_NOT_IMPORTED1", Remoteuser, DateTime.Now,
                    Remoteuseraddress);
                errorLog.AppendLine(ErrorRowsIndexed[7] + "\n Group filter not imported since variable is not supported in CSV import ");
            }
            if (ErrorRowsIndexed[8].Length > 0)
            {
                ActionLog.addActionLog(GS,
                    "SDE_DEVICES", "SDE_GROUP", ErrorRowsIndexed[8] + "\n SDE_GROUP_NOT_IMPORTED1", Remoteuser, DateTime.Now,
                    Remoteuseraddress);
                errorLog.AppendLine(ErrorRowsIndexed[8] + "\n Group filter not imported since value of filter expression is not a number ");
            }
            // Each non-empty error block adds text with AppendLine, so any logged error makes the
            // length greater than 1.
            if (errorLog.Length > 1)
            {
                logger.logError(errorLog.ToString());

            }

            statsObject = setimportStatus(RowProcessSuccesses, Updatecount, ErrorRows);
            return statsObject;
        }

        private bool ValidateMemberFilter(GroupMembershipFilter filter
            , GlobalSettings GS
            , List<String> ErrorRows
            , StringBuilder[] ErrorRowsIndexed, out DataRow logicalOpRow
            , out DataRow variableRow, out DataRow conditionRow
            , out int conditionControlIndex
            , ref string conditionControlSelectedIndex,
            bool isFirstFilter)
        {
            variableRow = null;
            conditionRow = null;
            logicalOpRow = null;
            conditionControlIndex = -1;
            bool bValue = true;


            ArrayList groupDisplayPathList = new ArrayList();
            ArrayList groupIDList = new ArrayList();
            ArrayList filterImportGroupDisplayPathList = new ArrayList();
            int totalGroupCount = 0;
            Common.GetOrderedGroupHierarchy(GS, ref groupDisplayPathList, ref groupIDList, ref totalGroupCount, false, GS.gs_maxGroupLevels);
            foreach (string item in groupDisplayPathList)
            {
                filterImportGroupDisplayPathList.Add(item.Replace(" / ", "/"));
            }

            int groupIndex = filterImportGroupDisplayPathList.IndexOf(filter.groupPath.Replace(" / ", "/"));

            groupFilterUtil myGroupFilterUtil = new groupFilterUtil((IGlobalSettings)GS, GS.LangObject, _strCsvLangID);

            DataTable variablesDT = null;
            myGroupFilterUtil.UtilVARIABLES_LoadTable(ref variablesDT);
            DataTable operatorDT = null;
            // The second argument selects the operator set; it is passed as !isFirstFilter, so the
            // first row of a group gets a different set from the rows after it.
            myGroupFilterUtil.UtilOPERATOR_LoadTable(ref operatorDT, !isFirstFilter);

            if (!String.IsNullOrEmpty(filter.groupPath) && groupIndex < 0)
            {
                ErrorRows.Add(filter.groupPath + "'" + filter.logicalOp + "'" + filter.variable + "'" + filter.condition + "'" + filter.value + "'" + ";" + "1");
                ErrorRowsIndexed[1].AppendLine(filter.groupPath + "," + filter.logicalOp + "," + filter.variable + "," + filter.condition + "," + filter.value + "; " + "\n");
                bValue = false;
            }

            if (bValue)
            {

                //Validate logical operator            
                if (string.IsNullOrEmpty(filter.logicalOp))
                {
                    filter.logicalOp = " ";
                }

                // SingleOrDefault throws if more than one operator row matches case-insensitively.
                // The caller's catch does not cover InvalidOperationException.
                logicalOpRow = operatorDT.AsEnumerable().SingleOrDefault(r => r.Field<string>("CSVFileIdentifierEN").ToUpper() == filter.logicalOp.ToUpper());
                string logicalOpEN = logicalOpRow?.Field<string>("CSVFileIdentifierEN");

                if (logicalOpRow == null)
                {
                    ErrorRows.Add(filter.groupPath + "'" + filter.logicalOp + "'" + filter.variable + "'" + filter.condition + "'" + filter.value + "'" + ";" + "5");
                    ErrorRowsIndexed[5].AppendLine(filter.groupPath + "," + filter.logicalOp + "," + filter.variable + "," + filter.condition + "," + filter.value + "; " + "\n");
                    bValue = false;
                }
                else if (isFirstFilter)
                {
                    // The first row of a group may only carry NOT or no operator, and a blank or
                    // empty operator was normalised to a single space above. Later rows must use
                    // AND, OR, AND NOT or OR NOT.
                    if (logicalOpEN != _LangObject.getString(_strCsvLangID, "SDE_NOT") && logicalOpEN != " ")
                    {
                        ErrorRows.Add(filter.groupPath + "'" + filter.logicalOp + "'" + filter.variable + "'" + filter.condition + "'" + filter.value + "'" + ";" + "5");
                        ErrorRowsIndexed[5].AppendLine(filter.groupPath + "," + filter.logicalOp + "," + filter.variable + "," + filter.condition + "," + filter.value + "; " + "\n");
                        bValue = false;
                    }
                }
                else
                {
                    if (((logicalOpEN != _LangObject.getString(_strCsvLangID, "SDE_AND"))) && (logicalOpEN != _LangObject.getString(_strCsvLangID, "SDE_OR")) && (logicalOpEN != _LangObject.getString(_strCsvLangID, "SDE_AND_NOT")) && (logicalOpEN != _LangObject.getString(_strCsvLangID, "SDE_OR_NOT")))
                    {
                        ErrorRows.Add(filter.groupPath + "'" + filter.logicalOp + "'" + filter.variable + "'" + filter.condition + "'" + filter.value + "'" + ";" + "5");
                        ErrorRowsIndexed[5].AppendLine(filter.groupPath + "," + filter.logicalOp + "," + filter.variable + "," + filter.condition + "," + filter.value + "; " + "\n");
                        bValue = false;
                    }
                }
            }

            
            if (bValue)
            {
                //Validate variable and condition and value
                FilterExpressionStatusEnum result = ValidateFilterExpression(filter.variable
                    , filter.condition
                    , filter.value
                    , GS, out variableRow
                    , out conditionRow
                    , out conditionControlIndex
                    , ref conditionControlSelectedIndex);
                switch (result)
                {
                    case FilterExpressionStatusEnum.InvalidVariable:
                        ErrorRows.Add(filter.groupPath + "'" + filter.logicalOp + "'" + filter.variable + "'" + filter.condition + "'" + filter.value + "'" + ";" + "2");
                        ErrorRowsIndexed[2].AppendLine(filter.groupPath + "," + filter.logicalOp + "," + filter.variable + "," + filter.condition + "," + filter.value + "; " + "\n");
                        bValue = false;
                        break;
                    case FilterExpressionStatusEnum.InvalidCondition:
                        ErrorRows.Add(filter.groupPath + "'" + filter.logicalOp + "'" + filter.variable + "'" + filter.condition + "'" + filter.value + "'" + ";" + "3");
                        ErrorRowsIndexed[3].AppendLine(filter.groupPath + "," + filter.logicalOp + "," + filter.variable + "," + filter.condition + "," + filter.value + "; " + "\n");
                        bValue = false;
                        break;
                    case FilterExpressionStatusEnum.InvalidValue:
                        ErrorRows.Add(filter.groupPath + "'" + filter.logicalOp + "'" + filter.variable + "'" + filter.condition + "'" + filter.value + "'" + ";" + "4");
                        ErrorRowsIndexed[4].AppendLine(filter.groupPath + "," + filter.logicalOp + "," + filter.variable + "," + filter.condition + "," + filter.value + "; " + "\n");
                        bValue = false;
                        break;
                    case FilterExpressionStatusEnum.UnsupportedCSVVariable:
                        ErrorRows.Add(filter.groupPath + "'" + filter.logicalOp + "'" + filter.variable + "'" + filter.condition + "'" + filter.value + "'" + ";" + "7");
                        ErrorRowsIndexed[7].AppendLine(filter.groupPath + "," + filter.logicalOp + "," + filter.variable + "," + filter.condition + "," + filter.value + "; " + "\n");
                        bValue = false;
                        break;

                    case FilterExpressionStatusEnum.ValueNotNumber:
                        ErrorRows.Add(filter.groupPath + "'" + filter.logicalOp + "'" + filter.variable + "'" + filter.condition + "'" + filter.value + "'" + ";" + "8");
                        ErrorRowsIndexed[8].AppendLine(filter.groupPath + "," + filter.logicalOp + "," + filter.variable + "," + filter.condition + "," + filter.value + "; " + "\n");
                        bValue = false;
                        break;
                }
            }
            return bValue;
        }
        #endregion

        #region set import status

        /// <summary>
        /// Only the counts and the error rows are set here, and the status is left at its default.
        /// </summary>
        public FileImportStats setimportStatus(int RowProcessSuccesses, int Updatecount, List<string> ErrorRows)
        {
            FileImportStats statsObject = new FileImportStats();
            statsObject.RecordsAdded = RowProcessSuccesses;
            statsObject.ErrorRows = ErrorRows;
            statsObject.RecordsUpdated = Updatecount;
            return statsObject;
        }
        #endregion
        #endregion


    }
}
