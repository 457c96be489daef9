using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using MimeZo.Models.Devices;
using MimeZo.Repository;
using MimeZo.Domain.Interfaces.Devices;
using MimeZo.Internationalization;
using GlobalSettings = Obrefen.CWW.CWWLib.GlobalSettings;


namespace MimeZo.Domain.Devices
{
    /// <summary>
    /// Group Class
    /// </summary>
    public class Group : IGroup
    {
        /// <summary>
        /// Every instance owns its own GroupDB, created in the constructor; nothing in this class
        /// shares or disposes it.
        /// </summary>
        private GroupDB _GroupDB;

        /// <summary>
        /// Constructor
        /// </summary>
        public Group()
        {
            _GroupDB = new GroupDB();
        }

        /// <summary>
        /// Get all groups
        /// </summary>
        /// <returns>List of groups</returns>
        public List<Models.Devices.Group> GetAll()
        {
            //get custom groups
            List<Models.Devices.Group> customGroupName = _GroupDB.GetAllCustomGroupNames().ToList();
            //get built-in groups
            List<Models.Devices.Group> selectableBuildInGroup = _GroupDB.GetSelectableBuildInGroups(GetGroupIDsFromGlobalSettings()).ToList();

            //translate the built-in group names
            List<Models.Devices.Group> customBuildInGroupList = new List<Models.Devices.Group>();
            // Built-in groups come first in the result, in the order the repository returns them,
            // with names replaced by localized text.
            foreach (Models.Devices.Group grp in selectableBuildInGroup)
            {
                // An ID with no case in getGroupDisplayName gets an empty name rather than keeping
                // its stored name.
                grp.GroupName = getGroupDisplayName(grp.GroupID); 
                customBuildInGroupList.Add(grp);
            }

            //Get a set of information about all of the possible groups, such that this function
            // tells us 1) all the possible combinations of Parents/Children, and 2) what the max length is
            // given this hierarchy

            ArrayList alNames = new ArrayList();
            ArrayList alIDs = new ArrayList();
            int maxLength = 0;
            // Truncation is off here, so full names are joined; the level limit of 5 is passed but
            // the worker never reads it.
            GetOrderedGroupHierarchy(ref alNames, ref alIDs, ref maxLength, false, 5);


            List<Models.Devices.Group> ms = new List<Models.Devices.Group>();
            ms.Clear();
            // The result list has the built-in groups first, then the custom groups in depth-first
            // hierarchy order.
            ms.AddRange(customBuildInGroupList);

            //Now, add the custom groups in hierarchy order
            for (int i = 0; i < alNames.Count; i++)
            {
                string name = (string)alNames[i];
                // alNames and alIDs are filled in step by the worker, so index i in both refers to
                // the same group.
                int ID = (int)alIDs[i];

                Models.Devices.Group d = new Models.Devices.Group();
                d.GroupName = name;
                d.GroupID  = ID;
                ms.Add(d);
            }
           
            return ms;
        }

        //--------------------------------------------------------------------------------------------
        //
        //  GetOrderedGroupHierarchy - returns the group parents fully concatenated: i.e. "Plant", "Plant / Dept"
        //
        //--------------------------------------------------------------------------------------------
        private void GetOrderedGroupHierarchy(ref ArrayList alNames, ref ArrayList alIDs, ref int iLongestEntry, bool blTruncate, int iMaxLevelsToRetrieve)
        {
            // iLongestEntry is reset before each walk, so it reports only the longest joined path
            // from this call.
            iLongestEntry = 0;

            //Get the raw data back from the db
            DataTable dt = getGroupsOrgChartStyleOrdered(-1);
            // The shared table index moves forward across every recursion level, so each row is
            // visited once.
            int iTableIndex = 0;

            //fully 'resolve' both the the heirarchical and the in-table order, returning then string and int (GroupIDs)
            GroupHierarchyWorkerFunc(dt, "", ref alNames, ref alIDs, 1, ref iTableIndex, ref iLongestEntry, blTruncate);
        }

        /// <summary>
        /// Walks rows that are already in depth-first order with g_level set. Rows at the current
        /// level are added with the parent path, deeper rows recurse, and a shallower row ends this
        /// level. Example: Plant (1), Dept (2) gives "Plant" and "Plant / Dept".
        /// </summary>
        private static void GroupHierarchyWorkerFunc(DataTable dtGroups, string strParent, ref ArrayList localAL, ref ArrayList localAL1, int iLastLevel, ref int tableIndex, ref int iLongestEntry, bool blTruncate)
        {
            int groupID;
            string groupName;
            int groupLevel;
            string strSelfWithParent = "";
            string strCurrentName = "";

            while (tableIndex < dtGroups.Rows.Count)
            {
                DataRow dr = dtGroups.Rows[tableIndex];

                groupID = (int)dr["g_groupID"];
                groupName = (string)dr["g_groupName"];
                groupLevel = (int)dr["g_level"];

                // Only with truncation on, names longer than 15 characters become 12 characters
                // plus "...", 15 in all.
                if (blTruncate && groupName.Length > 15)
                {
                    groupName = groupName.Substring(0, 12) + "...";
                }

                if (groupLevel == iLastLevel)
                {
                    if (strParent.Length == 0)
                    {
                        strSelfWithParent = groupName;
                    }
                    else
                    {
                        strSelfWithParent = strParent + " / " + groupName;
                    }

                    if (strSelfWithParent.Length > iLongestEntry)
                    {
                        iLongestEntry = strSelfWithParent.Length;
                    }

                    //at the same level, add to the local pool
                    localAL.Add(strSelfWithParent);
                    localAL1.Add(groupID);

                    // Remembers the last sibling so that a deeper row that follows is prefixed
                    // with it as its parent.
                    strCurrentName = groupName;
                }
                else if (groupLevel > iLastLevel) //one level up
                {
                    string newStr;
                    if (strParent.Length == 0)
                    {
                        // A deeper row seen before any sibling at this level has an empty
                        // strCurrentName, which gives an empty path segment.
                        newStr = strCurrentName;
                    }
                    else
                    {
                        newStr = strParent + " / " + strCurrentName;
                    }

                    //up one level, new function call
                    GroupHierarchyWorkerFunc(dtGroups, newStr, ref localAL, ref localAL1, groupLevel, ref tableIndex, ref iLongestEntry, blTruncate);
                }
                else if (groupLevel < iLastLevel) //down one level
                {
                    // Steps back so the caller's loop, after its own increment, rereads this
                    // shallower row at its level.
                    tableIndex--;
                    return;
                }

                // A return from recursion leaves the index on the last child, so this increment
                // moves past it.
                tableIndex++;
            }
        }

        //--------------------------------------------------------------------------------------------
        //
        //  getGroupsOrgChartStyleOrdered - modify to get the parent child in order
        //
        //--------------------------------------------------------------------------------------------
        private DataTable getGroupsOrgChartStyleOrdered(int parentGroup)
        {
            // The flat custom group rows; the recursive pass below removes rows from this table as
            // it places them.
            DataTable unorderedDT = _GroupDB.GetAllCustomGroupsDT();

            DataTable orderedDT = new DataTable();
            foreach (DataColumn cc in unorderedDT.Columns)
            {
                DataColumn dc_g_levels = new DataColumn(cc.ColumnName, cc.DataType, cc.Expression);
                orderedDT.Columns.Add(dc_g_levels);
            }

            // g_level is added as the last column so that copied ItemArrays from the source fill
            // the leading columns in the same order.
            DataColumn dc_g_level = new DataColumn("g_level", typeof(int));
            orderedDT.Columns.Add(dc_g_level);
            // Level starts at 0 and is incremented on entry, so top-level groups under parent -1
            // get level 1.
            getGroupsOrgChartStyleOrdered(parentGroup, 0, unorderedDT, orderedDT);


            return orderedDT;
        }

        //--------------------------------------------------------------------------------------------
        //
        //  getGroupsOrgChartStyleOrdered - modify to get the parent child in order
        //
        //--------------------------------------------------------------------------------------------
        private void getGroupsOrgChartStyleOrdered(int parentGroupID, int level, System.Data.DataTable dtGroups, DataTable dtSortedGroups)
        {
            // Children with an order index are sorted by that index and come before the unindexed
            // ones, which are sorted by name.
            SortedList slWithOrderIndex = new SortedList();
            SortedList slWithoutOrderIndex = new SortedList();
            level = level + 1;
            DataRow dr;

            for (int jj = 0; jj < dtGroups.Rows.Count; jj++)
            {
                dr = dtGroups.Rows[jj];

                if ((int)dr["g_parentGroupID"] == parentGroupID)
                {
                    // Duplicate order indexes among siblings make SortedList.Add throw.
                    if ((int)dr["g_orderIndex"] != -1)
                    {
                        slWithOrderIndex.Add((int)dr["g_orderIndex"], dr);
                    }
                    else
                    {
                        string groupName = (string)dr["g_groupName"];
                        // Spaces are appended to duplicate names to make unique keys; the stored
                        // row still has the original name.
                        while (slWithoutOrderIndex.Contains(groupName))
                        {
                            groupName = groupName + " ";
                        }
                        slWithoutOrderIndex.Add(groupName, dr);
                    }
                }
            }

            IList sortedValueList = slWithOrderIndex.GetValueList();
            ArrayList addArray = new ArrayList();
            for (int kk = 0; kk < slWithOrderIndex.Count; kk++)
            {
                DataRow newDr = dtSortedGroups.NewRow();
                DataRow sortedListDr = (System.Data.DataRow)(sortedValueList[kk]);
                newDr.ItemArray = sortedListDr.ItemArray; 
                newDr["g_level"] = level;
                // Removing the placed rows shrinks the rescanned set on each recursion and keeps a
                // row from being placed twice.
                dtGroups.Rows.Remove(sortedListDr);
                addArray.Add(newDr);
            }

            IList sortedValueList1 = slWithoutOrderIndex.GetValueList();

            for (int mm = 0; mm < slWithoutOrderIndex.Count; mm++)
            {
                DataRow newDr = dtSortedGroups.NewRow();

                DataRow sortListDr = (System.Data.DataRow)(sortedValueList1[mm]);
                newDr.ItemArray = sortListDr.ItemArray;
                newDr["g_level"] = level;
                dtGroups.Rows.Remove(sortListDr);
                addArray.Add(newDr);
            }

            // Each child is appended and then its subtree follows it at once, which gives the
            // depth-first order the worker needs.
            foreach (DataRow newDr in addArray)
            {
                dtSortedGroups.Rows.Add(newDr);
                getGroupsOrgChartStyleOrdered((int)newDr["g_groupID"], level, dtGroups, dtSortedGroups);
            }
        }


        //--------------------------------------------------------------------------------------------
        //
        //  GetGroupIDsFromGlobalSettings - returns the ids from the global settings
        //
        //--------------------------------------------------------------------------------------------
        private String[] GetGroupIDsFromGlobalSettings()
        {
            // A null or empty setting gives null rather than an empty array; the pieces are
            // neither trimmed nor parsed.
            string idString = GlobalSettings.Instance.gs_ConfigBuiltInGroups;
            if (!string.IsNullOrEmpty(idString))
            {
                char[] delimiterChars = { ',' };
                return idString.Split(delimiterChars);
            }

            return null;
        }

        /// <summary>
        /// getGroupDisplayName
        /// </summary>
        /// <param name="groupID"></param>
        /// <returns></returns>
        private string getGroupDisplayName(int groupID)
        {
            string groupName = "";
            // Only these built-in IDs have localized names; every other ID returns an empty
            // string.
            switch (groupID)
            {
                case (int)GroupIDType.Error:
                    groupName = StringLocalizer.getString("SDE_ERROR");
                    break;
                case (int)GroupIDType.Warning: // 17
                    groupName = StringLocalizer.getString("SDE_WARNING");
                    break;
                case (int)GroupIDType.Unconfigured:
                    groupName = StringLocalizer.getString("SDE_UNCONFIGURED");
                    break;
                case (int)GroupIDType.All:
                    groupName = StringLocalizer.getString("SDE_ALL");
                    break;
                case (int)GroupIDType.NewlyDiscovered:
                    groupName = StringLocalizer.getString("SDE_NEWLY_DISCOVERED");
                    break;
                
                case (int)GroupIDType.McAfeeEnhancedSecurity:
                    groupName = StringLocalizer.getString("SDE_TRELLIX_EMBEDDED_CONTROL");
                    break;
                case (int)GroupIDType.ObrefenServicesGroups:
                    groupName = StringLocalizer.getString("SDE_OBREFEN_SERVICES_GROUPS");
                    break;
                case (int)GroupIDType.PossibleDispatch:
                    groupName = StringLocalizer.getString("SDE_POSSIBLE_DISPATCH");
                    break;
                case (int)GroupIDType.SuppliesReplenishment:
                    groupName = StringLocalizer.getString("SDE_SUPPLIES_REPLENISHMENT");
                    break;
                case (int)GroupIDType.CommunicationErrors:
                    groupName = StringLocalizer.getString("SDE_COMMUNICATION_ERRORS");
                    break;
                case (int)GroupIDType.NonCompliant:
                    groupName = StringLocalizer.getString("SDE_NONCOMPLIANT");
                    break;
                case (int)GroupIDType.RemoteManagement:
                    groupName = StringLocalizer.getString("SDE_REMOTE_MANAGEMENT");
                    break;
                case (int)GroupIDType.InScope:
                    groupName = StringLocalizer.getString("SDE_MANAGED_DEVICES");
                    break;
                case (int)GroupIDType.OutOfScope:
                    groupName = StringLocalizer.getString("SDE_UNMANAGED_DEVICES");
                    break;
                case (int)GroupIDType.ObrefenDevices:
                    groupName = StringLocalizer.getString("SDE_OBREFEN_DEVICES");
                    break;
            }

            return groupName;
        }


    }

    /// <summary>
    /// These values are compared with group IDs as ints; -1 is the parent ID for top-level custom
    /// groups.
    /// </summary>
    public enum GroupIDType : int
    {
        NoParent = -1,
        New = 0,
        Error = 1,
        Unconfigured = 2,
        All = 3,
        NewlyDiscovered = 4,
        ObrefenServicesGroups = 5,
        PossibleDispatch = 6,
        SuppliesReplenishment = 7,
        CommunicationErrors = 8,
        NonCompliant = 9,
        ExternalPrintServerBoxes = 10,
        DeadQueues = 11,
        AutomaticMeterRead = 12,
        DirectPrinters = 13,
        RemoteManagement = 14,
        InScope = 15,
        OutOfScope = 16,
        Warning = 17,
        McAfeeEnhancedSecurity = 18,
        ObrefenDevices = 23,
        LastSpecial = 24

    }


}
