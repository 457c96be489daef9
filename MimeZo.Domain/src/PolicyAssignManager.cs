using System.Collections.Generic;
using System.Data;
using System.Collections;
using System;

using MimeZo.Models;
using MimeZo.Domain.Interfaces;
using MimeZo.Repository;
using MimeZo.Internationalization;
using MimeZo.Logging;

namespace MimeZo.Domain
{
    public class PolicyAssignManager : IPolicyAssign
    {
        private AssignDB _assignDB = null;

        public PolicyAssignManager()
        {
            _assignDB = new AssignDB();
        }

        public List<ListItem> PopulateGroups(bool CWWPro)
        {
            try
            {
                List<ListItem> groups = new List<ListItem>();
                /* This method will add the defualt Groups */
                groups.Add(GetListItem(GroupIDType.ALL_PRINTERS));
                groups.Add(GetListItem(GroupIDType.PRODUCTION_PRINTERS));
                groups.Add(GetListItem(GroupIDType.AIO));
                groups.Add(GetListItem(GroupIDType.PRODUCTION_COPIER));
                groups.Add(GetListItem(GroupIDType.PRODUCTION_PUBLISHER));
                if (CWWPro)
                {
                    groups.Add(GetListItem(GroupIDType.LARGE_MFP));
                    groups.Add(GetListItem(GroupIDType.OBREFEN_PLAIN_PAPER_PRINTERS));
                    groups.Add(GetListItem(GroupIDType.OBREFEN_COLOR_PRINTERS));
                    groups.Add(GetListItem(GroupIDType.OBREFEN_MONO_PRINTERS));
                    groups.Add(GetListItem(GroupIDType.WIDE_FORMAT_PRINTERS));
                    groups.Add(GetListItem(GroupIDType.SOLID_INK_PRINTERS));
                }
                groups.Add(GetListItem(GroupIDType.OTHER_PRINTERS));
                /* This method will add the User Defined Group */
                string groupName;
                int groupId;
                ArrayList alGroups = new ArrayList();
                ArrayList alGroupsValue = new ArrayList();
                int longestEntry = 0;
                // Collects user-defined groups as "Parent / Child" paths with their IDs;
                // truncation is off, and the level limit argument is not used by the callee.
                GetOrderedGroupHierarchy(ref alGroups, ref alGroupsValue, ref longestEntry, false, 5);
                // alGroups and alGroupsValue are filled in step, so index i refers to the same
                // group in both lists.
                for (int i = 0; i < alGroups.Count; i++)
                {
                    groupName = (string)alGroups[i];
                    groupId = (int)alGroupsValue[i];
                    groups.Add(new ListItem(groupName, groupId));
                }
                return groups;
            }
            catch (Exception ex)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_EXCEPTION_OCCURRED_WHILE3"), ex);
                // Rethrowing with "throw ex" resets the stack trace to this method.
                throw ex;
            }
        }
        public IList<Printer> GetPrinters(bool isExactModel, string modelName, List<int> groups, int policyId)
        {
            try
            {
                // A null group list gives an empty result and skips the database call.
                if (groups != null)
                {
                    return _assignDB.GetPrinters(isExactModel, modelName, groups, policyId);
                }
                return new List<Printer>();
            }
            catch (Exception ex)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_EXCEPTION_OCCURRED_WHILE4"), ex);
                throw ex;
            }
        }
        public void SaveSelectedPrinters(int policyId, int printerId)
        {
            _assignDB.SaveSelectedPrinters(policyId, printerId);
        }
        private ListItem GetListItem(object enumName)
        {
            return new ListItem()
            {
                Text = StringLocalizer.GetLocalizedCwwEnumFieldAttribute(typeof(GroupIDType), ((int)(GroupIDType)enumName)),
                Value = (int)enumName
            };
        }
        private void GetOrderedGroupHierarchy(ref ArrayList alNames, ref ArrayList alIDs, ref int iLongestEntry, bool blTruncate, int iMaxLevelsToRetrieve)
        {
            iLongestEntry = 0;
            //Get Organization chart ordered list of groups
            DataTable dtGroups = getGroupsOrgChartStyleOrdered(-1);
            int tableIndex = 0;
            // tableIndex is shared by reference across recursion levels, so each row is visited
            // once in table order; rows must already be in depth-first order with g_level set.
            GroupHierarchyWorkerFunc(dtGroups, "", ref alNames, ref alIDs, 1, ref tableIndex, ref iLongestEntry, blTruncate);
        }
        private static void GroupHierarchyWorkerFunc(DataTable dtGroups, string strParent, ref ArrayList localAL, ref ArrayList localAL1, int iLastLevel, ref int tableIndex, ref int iLongestEntry, bool blTruncate)
        {
            int groupID;
            string groupName;
            int iLevel;
            string formattedName = "";
            string fullPath;
            while (tableIndex < dtGroups.Rows.Count)
            {
                DataRow row = dtGroups.Rows[tableIndex];
                groupID = (int)row["g_groupID"];
                groupName = (string)row["g_groupName"];
                iLevel = (int)row["g_level"];

                // Names longer than 15 characters become their first 12 characters plus "...", for
                // example "Accounting Floor 2" becomes "Accounting F...".
                if (blTruncate && groupName.Length > 15)
                {
                    groupName = groupName.Substring(0, 12) + "...";
                }

                if (iLevel == iLastLevel)
                {
                    if (strParent.Length == 0)
                        fullPath = groupName;
                    else
                        fullPath = strParent + " / " + groupName;
                    if (fullPath.Length > iLongestEntry)
                    {
                        iLongestEntry = fullPath.Length;
                    }
                    localAL.Add(fullPath);
                    localAL1.Add(groupID);
                    // Remembers the last sibling name at this level so a deeper row that follows
                    // it can build its path prefix from it.
                    formattedName = groupName;
                }
                else if (iLevel > iLastLevel)
                {
                    string parsedString;
                    if (strParent.Length == 0)
                        parsedString = formattedName;
                    else
                        parsedString = strParent + " / " + formattedName;
                    // Row is a child of the last sibling. The recursive call starts at this same
                    // row and returns once it reaches a shallower row.
                    GroupHierarchyWorkerFunc(dtGroups, parsedString, ref localAL, ref localAL1, iLevel, ref tableIndex, ref iLongestEntry, blTruncate);
                }
                else if (iLevel < iLastLevel) // fix to the bug where we could get duplicate entries when recursing back up the tree
                {
                    // Steps back one row so the caller's ++tableIndex lands on the shallower row
                    // again and the caller processes it, rather than it being skipped.
                    tableIndex--;
                    return;
                }
                ++tableIndex;
            }
        }
        private DataTable getGroupsOrgChartStyleOrdered(int parentGroup)
        {
            DataTable dtGroups = _assignDB.getAllCustomGroupsDT();
            DataTable dtSortedGroups = new DataTable();
            foreach (DataColumn dc in dtGroups.Columns)
            {
                // Copies only the schema. g_level is added next so the worker can read each row's
                // depth.
                dtSortedGroups.Columns.Add(new DataColumn(dc.ColumnName, dc.DataType, dc.Expression));
            }
            dtSortedGroups.Columns.Add("g_level", typeof(int));
            getGroupsOrgChartStyleOrdered(parentGroup, 0, dtGroups, dtSortedGroups);
            return dtSortedGroups;
        }
        private void getGroupsOrgChartStyleOrdered(int parentGroupID, int level, DataTable dtGroups, DataTable dtSortedGroups)
        {
            SortedList slOrderedRows;
            SortedList slNamedRows;


            slOrderedRows = new SortedList();
            slNamedRows = new SortedList();
            // Levels start at 1 for top-level groups, which matches the starting iLastLevel in
            // GetOrderedGroupHierarchy.
            level++;
            for (int i = 0; i < dtGroups.Rows.Count; i++)
            {
                DataRow dr = dtGroups.Rows[i];

                if ((int)dr["g_parentGroupID"] == parentGroupID)
                {
                    if ((int)dr["g_orderIndex"] != -1)
                    {
                        // SortedList.Add throws on a duplicate key, so two siblings with the same
                        // g_orderIndex cause an exception.
                        slOrderedRows.Add((int)dr["g_orderIndex"], dr);
                    }
                    else //rows with no order index are sorted by name
                    {
                        string rowName = (string)dr["g_groupName"];
                        // Appends spaces to make equal sibling names distinct keys, so both rows
                        // are kept, in the order they are found.
                        while (slNamedRows.Contains(rowName))
                        {
                            rowName += " ";
                        }
                        slNamedRows.Add(rowName, dr);
                    }
                }
            }
            //Ordered rows first 
            IList ilOrdered = slOrderedRows.GetValueList();
            ArrayList alRemoveAfter = new ArrayList();
            for (int i = 0; i < slOrderedRows.Count; i++)
            {
                DataRow newRow = dtSortedGroups.NewRow();
                DataRow oldRow = (DataRow)ilOrdered[i];
                newRow.ItemArray = oldRow.ItemArray;
                newRow["g_level"] = level;
                // Removing placed rows from dtGroups shrinks the source table for later recursive
                // scans, and ensures no row is ever placed twice.
                dtGroups.Rows.Remove(oldRow);
                alRemoveAfter.Add(newRow);
            }

            //Named rows next
            IList ilNamed = slNamedRows.GetValueList();
            for (int i = 0; i < slNamedRows.Count; i++)
            {
                DataRow newRow = dtSortedGroups.NewRow();
                DataRow oldRow = (DataRow)ilNamed[i];
                newRow.ItemArray = oldRow.ItemArray;
                newRow["g_level"] = level;
                dtGroups.Rows.Remove(oldRow);
                alRemoveAfter.Add(newRow);
            }

            // Add Parent Rows to Sorted Table
            foreach (DataRow dr in alRemoveAfter)
            {
                dtSortedGroups.Rows.Add(dr);
                // Add child rows
                getGroupsOrgChartStyleOrdered((int)dr["g_groupID"], level, dtGroups, dtSortedGroups);
            }
        }
        public List<ListItem> PopulateModelFamilies()
        {
            return _assignDB.GetModelFamilies();
        }
        public List<int> GetModelFamiliesByPolicyId(int policyId)
        {
            return _assignDB.GetModelFamiliesByPolicyId(policyId);
        }
    }
}
