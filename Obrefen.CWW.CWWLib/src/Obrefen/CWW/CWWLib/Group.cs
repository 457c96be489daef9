using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.DirectoryServices.AccountManagement;
using System.IO;
using System.Text;
using System.Web;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;
using MimeZo.SecurityProvider;
using Obrefen.Net.Address;
using Obrefen.Scheduler;

namespace Obrefen.CWW.CWWLib
{
    ///<summary>
    ///Group class to provide common group functions
    ///</summary>
    public class Group : Base
    {
        #region Constants
        /// <summary>
        /// Frame name that tree nodes open in. AddNode applies it only outside customer view.
        /// </summary>
        const string TARGET = "frameMain";
        public const int MAX_GROUPNAME_LENGTH = 50;
        public const int MAX_OWNERNAME_LENGTH = 128;
        public const int MAX_URL_LENGTH = 128;
        public const int MAX_EMAIL_LENGTH = 128;
        public const int MAX_PHONE_LENGTH = 32;
        public const int MAX_LOCATION_LENGTH = 128;
        public const int MAX_COMMENT_LENGTH = 255;
        public const int MAX_INHERITMEMBERSHIP_LENGTH = 5;
        #endregion
        #region Member Variables

        /// <summary>
        /// Separator for the group ID list stored in a report's r_groups column.
        /// DeleteGroupsFromReports both splits and rebuilds that list with it.
        /// </summary>
        private char delimeter = ',';
        private ErrorLog logger = ErrorLog.getInstance();
        private bool mIsCustomerView = false;
        private string sAllDomainGroups = "";
        private string sDomainName = "";
        /// <summary>
        /// Relative prefix for image and page URLs. It becomes "../../" once customer view is on
        /// and is never set back, so one instance should not serve both views.
        /// </summary>
        private string serviceRoot = "../";
        #endregion

        #region Constructors

        [Obsolete("Don't use Group(); use Group( GlobalSettings GS ) instead")]
        public Group()
        {
        }

        public Group(IGlobalSettings GS)
            : base(GS)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates or updates the recurring status poll for one group. The event key is
        /// "&lt;groupID&gt;-GroupStatus", so each group has at most one such event. Returns the
        /// result of Save.
        /// </summary>
        public bool CreateStatusSchedule(int iGroupID, long lInterval)
        {
            SchedulerEvent Event = new SchedulerEvent(this.GS, iGroupID + "-GroupStatus");
            // An existing event only gets its interval changed. Class, pool and next run time are
            // set only when the event is new.
            if (Event.Exists)
            {
                //Update value
                Event.Interval = lInterval;
            }
            else
            {
                Event.ClassName = "Obrefen.CWW.CWWLib.SchedStatusGroup";
                Event.Param = iGroupID.ToString();
                Event.PoolID = (int)Common.Scheduler.Pool.GroupStat;
                Event.IntervalType = Common.Scheduler.Interval.Minute;
                Event.Interval = lInterval;
                // A new event is due at once, so the first status poll happens on the next
                // scheduler pass rather than one interval later.
                Event.NextScheduledTime = DateTime.Now;
            }

            bool bResult = Event.Save();

            return bResult;
        }

        /// <summary>
        /// Returns an array of ints which represent the printers in a specified group, sorted by a specified column.
        /// Array returned will be an array of longs. Lower int will be printerID. Higher int will be queueID.
        /// Revised (CR32719) where if bDistinctPrinters=true, the queueID is not needed (the device appears once in the group)
        /// </summary>
        public long[] GetPrintersInGroupSorted(int groupID, bool bDistinctPrinters, string orderBy, string joinLanguageTableOn, bool bOrderDescending, string filter)
        {
            // Returns one long per row read. The low 32 bits hold the printer ID and the high 32
            // bits hold the queue ID, or zero when the row has no queue.
            long[] iReturn;
            GroupDB pDB = new GroupDB(this.GS.Dsn);
            Hashtable h = new Hashtable();
            ArrayList AL = new ArrayList();

            int printerID;
            long Concatenation = 0;
            long queueID = 0;

            using (IDataReader dr = pDB.getPrintersByGroupIDOrderBy(groupID, orderBy, joinLanguageTableOn, bOrderDescending, filter))
            {
                while (dr.Read())
                {
                    //get values from recordset
                    printerID = (int)dr[0];
                    Concatenation = printerID;
                    // A missing or non-positive queue ID leaves the high half at zero, so the
                    // value equals the printer ID.
                    if (Common.getDBInt32(dr, "q_queueID") > 0)
                    {
                        queueID = Common.getDBInt32(dr, "q_queueID");
                        // queueID is a long, so the shift is 64-bit. For example, printer 7 on
                        // queue 3 gives (3 << 32) + 7 = 12884901895.
                        Concatenation += queueID << 32;
                    }
                    //if CWW Pro, for CR32719 get the first distinct printer item for each printer (regardless of queueIDs)
                    if (bDistinctPrinters && groupID != (int)GroupIDType.Unconfigured)
                    {
                        if (!h.Contains(printerID))
                        {
                            // The hashtable is used only as a set of printer IDs already taken.
                            // The stored 0 is never read.
                            h.Add(printerID, 0);		//add value to hashtable, can now get distinct printerIDs later
                            AL.Add(Concatenation);
                        }
                    }
                    else //CWW Std, or is CWW Pro and group is unconfigured, add all printerID/queueID combos
                    {
                        AL.Add(Concatenation);
                    }
                }
            }

            iReturn = new long[AL.Count];
            for (int i = 0; i < AL.Count; i++)
                iReturn[i] = (long)AL[i];

            return iReturn;
        }

        /// <summary>
        /// Builds the display values for a column filter of the group's printer table. The
        /// conversion to localized text is done by TableControlUtils.
        /// </summary>
        public SortedList GetFilterValues(int groupID, string column, string filter, string joinLanguageTableOn, string LangID)
        {
            SortedList filterValues = new SortedList();
            GroupDB pDB = new GroupDB(this.GS.Dsn);
            using (IDataReader dr = pDB.GetFilterValues(groupID, column, filter, joinLanguageTableOn))
            {
                filterValues = TableControlUtils.ConvertFilterValuesToDisplayValues(column, dr, this.LangObject, LangID);
            }

            return filterValues;
        }


        /// <summary>
        /// This method creates the new group with default polling settings
        /// </summary>
        /// <param name="groupName">group name</param>
        /// <param name="parentGroupID">ID of parent group</param>
        public int CreateNewGroupWithDefaultSettings(string groupName, int parentGroupID)
        {
            //polling interval type for the printers of the group
            int pollingIntervalType = 1;

            //polling setting for the printers of the group
            int pollingSetting = 1073741834;

            //use 2 as enumeration for the accounting sel as twice a day
            int accoutingSelTwiceADay = 2;

            //use 2 as enumeration for the polling interval
            int pollingInterval = 2;

            int assetMgrExportSched = 1;
            int assetMgrExportEvent = 1;
            GroupDB pDB = new GroupDB(this.GS.Dsn);
            //create group
            int groupId = this.addorUpdateGroup(parentGroupID,
                                                     true,
                                                     groupName,
                                                     "",
                                                     "",
                                                     "",
                                                     "",
                                                     "",
                                                     "",
                                                     accoutingSelTwiceADay,
                                                     0,
                                                     pollingInterval,
                                                     assetMgrExportSched,
                                                     assetMgrExportEvent,
                                                     false);

            // Printer polling columns are written only after the group exists, because they are
            // keyed by the new group ID.
            if (groupId > 0)
            {
                //Update the polling interval column for printers located in this group
                pDB.updateGroupPolling(groupId, pollingSetting, pollingIntervalType);
            }

            return groupId;
        }

        /// <summary>
        /// To create a new group / update an existing group

        //This method is used to create groupName,owner,owner url,owner email,owner phone,location,comment,include child in base group
        //parameters:
        //parentGroupID : ID of parent group
        //groupName: Name for group to be created
        //ownerName: group owner
        //ownerurl : owner url
        //ownerEmail : email of group owner
        //ownerPhone : phone  of group owner
        //location : location
        //comment : comment
        //statisticsSel :accounting frequecy
        //statisticsSettings : polling settings
        //locSyncSel : Frequency of updaing device location and contact information AssetMgrExportSchedule
        //inheritFromParent : include child in base group
        //This method returns new groupId
        /// </summary>
        public int addorUpdateGroup(int iGrpID, bool blAdd, String strGroupName,
                                      String strOwnerName, String strOwnerEmail,
                                      String strOwnerPhone, String strOwnerURL,
                                      String strLocation, String strComment,
                                      int iStatisticsSel, int iStatisticsSettings,
                                      int iLocSyncSel, int iAssetMgrExportSched,
                                      int iAsssetMgrExportEvent,
                                      bool bInheritFromParent)
        {
            GroupDB pDB = new GroupDB(this.Dsn);
            bool retValue = false;
            // retrieve isCustomerViewable value from view
            using (IDataReader dr = pDB.getGroupByGroupID(iGrpID))
            {
                if (dr.Read())
                {
                    retValue = this.getDBBit(dr, "g_IsCustomerViewable");
                }
                else
                {
                    retValue = false;
                }
            }
            return addorUpdateGroup(iGrpID, blAdd, strGroupName,
                                         strOwnerName, strOwnerEmail,
                                         strOwnerPhone, strOwnerURL,
                                         strLocation, strComment,
                                         iStatisticsSel, iStatisticsSettings,
                                         iLocSyncSel, iAssetMgrExportSched,
                                         iAsssetMgrExportEvent,
                                         bInheritFromParent,retValue);
        }


        /// <summary>
        /// Add a new something, or update an existing something, and if successful, update its group order index
        /// </summary>
        public int addorUpdateGroup(int iGrpID, bool blAdd, String strGroupName,
                                              String strOwnerName, String strOwnerEmail,
                                              String strOwnerPhone, String strOwnerURL,
                                              String strLocation, String strComment,
                                              int iStatisticsSel, int iStatisticsSettings,
                                              int iLocSyncSel, int iAssetMgrExportSched,
                                              int iAsssetMgrExportEvent,
                                              bool bInheritFromParent, bool isCustomerViewable)
        {
            GroupDB pDB = new GroupDB(this.GS.Dsn);
            int groupID = pDB.addorUpdateGroup(iGrpID, blAdd, strGroupName,
                                              strOwnerName, strOwnerEmail,
                                              strOwnerPhone, strOwnerURL,
                                              strLocation, strComment,
                                              iStatisticsSel, iStatisticsSettings,
                                              iLocSyncSel, iAssetMgrExportSched,
                                              iAsssetMgrExportEvent,
                                              bInheritFromParent, isCustomerViewable);

            if (groupID > 0)
            {
                int groupOrderIndex = this.getOrderIndex(groupID);
                pDB.updateGroupOrderIndex(groupID, groupOrderIndex);
                //Upgrade 4.1 group filter - update group filter expression and value tables
                groupFilterUtil pGrpUtils = new groupFilterUtil(GS, this.GS.LangObject, "en");
                pGrpUtils.UpdateGroupFilterExpressionTable(groupID);

            }
            return groupID;
        }

        /// <summary>
        /// Add a new something, or update an existing something, and if successful, update its group order index
        /// CR31336 - this addorUpdateGroup override for waking pollingInterval and intervalType fields in the Group table
        /// </summary>
        public int addorUpdateGroup(int iGrpID, bool blAdd, String strGroupName, 
                                            String strOwnerName, String strOwnerEmail,
                                            String strOwnerPhone, String strOwnerURL,
                                            String strLocation, String strComment, 
                                            int iStatisticsSel, int iStatisticsSettings,
                                            int iLocSyncSel, int iAssetMgrExportSched, 
                                            int iAsssetMgrExportEvent,
                                            bool bInheritFromParent, int metersInterval, 
                                            int metersIntervalType, int suppliesInterval, 
                                            int suppliesIntervalType, int printerAlertsInterval, 
                                            int printerAlertsIntervalType, 
                                            int extendedSecurityInterval, int extendedSecurityIntervalType, 
                                            int auditLogInterval, int auditLogIntervalType)
        {
            GroupDB pDB = new GroupDB(this.GS.Dsn);
            int groupID = pDB.addorUpdateGroup(iGrpID, blAdd, strGroupName,
                                            strOwnerName, strOwnerEmail,
                                            strOwnerPhone, strOwnerURL,
                                            strLocation, strComment,
                                            iStatisticsSel, iStatisticsSettings,
                                            iLocSyncSel, iAssetMgrExportSched, 
                                            iAsssetMgrExportEvent,
                                            bInheritFromParent, metersInterval, 
                                            metersIntervalType, suppliesInterval, 
                                            suppliesIntervalType, printerAlertsInterval, 
                                            printerAlertsIntervalType, 
                                            extendedSecurityInterval, extendedSecurityIntervalType, 
                                            auditLogInterval, auditLogIntervalType);
            
            if (groupID > 0)
            {
                int groupOrderIndex = this.getOrderIndex(groupID);
                pDB.updateGroupOrderIndex(groupID, groupOrderIndex);
                //Upgrade 4.1 group filter - update group filter expression and value tables
                groupFilterUtil pGrpUtils = new groupFilterUtil(GS, this.GS.LangObject, "en");
                pGrpUtils.UpdateGroupFilterExpressionTable(groupID);

            }
            return groupID;
        }

        //Generates a Group Membership column for printer information table
        public DataTable GetGroupMembershipTable(int printerID, string LangID)
        {
            GroupDB pDB = new GroupDB(this.GS.Dsn);
            DataTable t = this.createGroupMembershipTable();

            using (IDataReader dr = pDB.getStaticAndDynamicGroupsByPrinterID(printerID, CWWPro))
            {
                int groupID;

                while (dr != null && dr.Read())
                {
                    groupID = this.getDBInt32(dr, "npg_groupID");
                    DataRow dRow = t.NewRow();
                    dRow["groupID"] = groupID.ToString();
                    // IDs below 100 are treated as built-in groups and shown with the "default"
                    // label instead of yes/no. Group 12 is the exception and shows its static flag
                    // like a custom group.
                    if (groupID < 100 && groupID != 12) // all default groups
                    {
                        dRow["staticMember"] = this.LangObject.getString(LangID, "SDE_DEFAULT");
                    }
                    else
                    {
                        //in _new_printerGroup, static=1 checkbox is checked, =0 not checked
                        if (this.getDBBit(dr, "npg_static"))
                            dRow["staticMember"] = this.LangObject.getString(LangID, "SDE_YES");
                        else
                            dRow["staticMember"] = this.LangObject.getString(LangID, "SDE_NO");
                    }
                    t.Rows.Add(dRow);
                }
            }

            foreach (DataRow dRow in t.Rows)
            {
                // groupID was stored as a string because every column of this table is typed
                // string, so it is parsed back here.
                dRow["groupName"] = this.getGroupName(LangID, int.Parse((string)dRow["groupID"]), true);
                // The raw name and an HTML-encoded copy are both kept. Pages that render markup
                // should bind groupNameHtml.
                dRow["groupNameHtml"] =
                    MimeZo.SecurityProvider.SecurityCommon.HttpUtilityHtmlEncode((string)dRow["groupName"]);
            }
            return t;
        }

        /// <summary>
        /// Creates DataTable with columns groupID, groupName, groupnameHtml and staticMember
        /// </summary>
        private DataTable createGroupMembershipTable()
        {
            DataTable t = new DataTable("groupTable");

            // Four string columns, in a fixed order: groupID, groupName, groupNameHtml,
            // staticMember.
            for (int i = 0; i < 4; i++)
            {
                DataColumn dCol = new DataColumn();
                dCol.DataType = System.Type.GetType("System.String");
                switch (i)
                {
                    case 0: dCol.ColumnName = "groupID"; break;
                    case 1: dCol.ColumnName = "groupName"; break;
                    case 2: dCol.ColumnName = "groupNameHtml"; break;
                    case 3: dCol.ColumnName = "staticMember"; break;
                }
                t.Columns.Add(dCol);
            }
            return t;
        }

        /// <summary>
        /// Returns the order index of the group to be placed at the end of its peers.
        /// </summary>
        public int getOrderIndex(int groupID)
        {
            int nOrder = 0;
            GroupDB pDB = new GroupDB(this.GS.Dsn);
            int parentID = pDB.getParentGroupIDbyGroupID(groupID);
            int orderIndex = 0;
            int childID = 0;

            using (IDataReader dr = pDB.getCustomChildGroups(parentID))
            {
                while (dr.Read())
                {
                    orderIndex = dr.GetInt32(dr.GetOrdinal("g_orderIndex"));
                    childID = dr.GetInt32(dr.GetOrdinal("g_groupID"));
                    // The group being placed is skipped, so its own current index, possibly -1,
                    // does not block it.
                    if (childID == groupID) //if the child is the groupID we are updating, go to next child
                    {
                        continue;
                    }
                    if (orderIndex == -1) //if child groupOrderIndex=–1, the group has never been given an orderIndex of its own, and the orderIndex of parent should!= -1!
                    {
                        return -1; //Inconsistency found! We cannot update group order index!
                    }
                }
            }
            // The actual end-of-list value is computed by GroupDB from groupID and parentID.
            return pDB.getOrderIndex(groupID, parentID);
        }

        /// <summary>
        /// method to check if maximun number of groups and subgroups are created
        /// Parameters:
        /// 1. parentGroupID : ID of parent group
        /// 2. LangID : language ID for getting language code for the dispatch message
        /// 3. errorString - error message if max permissable limit is reached
        /// returns bool denoting pass or fail 
        /// </summary>
        public bool MaxGroupsReached(int parentGroupID, string LangID, out string errorString)
        {
            bool result = false;
            errorString = "";
            GroupDB pDB = new GroupDB(this.GS.Dsn);
            // Parent IDs of zero or less skip the depth check, because getGroupDepth returns -1
            // for the root.
            if (parentGroupID > 0) //not root group. If root group, the getGroupDepth returns -1, so avoid this way
            {
                int groupDepth = pDB.getGroupDepth(System.Convert.ToInt32(parentGroupID));
                // Depth is the parent's depth, so a parent already at gs_maxGroupLevels cannot
                // take children.
                if (groupDepth >= this.GS.gs_maxGroupLevels)
                {
                    errorString = this.LangObject.getString(LangID, "SDE_MAXIMUM_NUMBER_SUB");
                    return true;			// will be max number of subgroups so return.
                }
            }
            int groupCount = pDB.getNumberOfGroups();

            // Hard cap of 5000 groups in total. With 5000 existing groups, the next one (5001) is
            // refused.
            if ((groupCount + 1) > 5000)
            {
                errorString = this.LangObject.getString(LangID, "SDE_MAXIMUM_NUMBER_GROUPS");
                return true;
            }


            return result;
        }

        /// <summary>
        /// Delete a specified group together with all of its sub groups. Reports that reference any of the deleted
        /// groups are updated to reference the remaining groups, or "all printers" if none remain.
        /// </summary>
        public bool DeleteGroup(int groupID)
        {
            bool result = true;

            // IDs up to 24 are system groups and are never deleted. Nothing is touched in that
            // case.
            if (groupID <= 24)
            {
                return false; //don't allow deletion of system groups.
            }

            //Get all the child groups, then get the reports that reference these groups and update those references
            ArrayList childGroups = this.getSubGroups(groupID);
            // The target is appended last, so its descendants are deleted before it.
            childGroups.Add(groupID);	//add the target groupID for deletion too.

            foreach (int gID in childGroups)
            {
                if (!this.deleteSingleGroup(gID)) result = false;
            }
            // Reports are rewritten for the whole set, including groups whose deletion returned
            // false.
            this.DeleteGroupsFromReports(childGroups);

            // Only the top group's ID is passed. Config-set tasks are removed here only for that
            // group.
            ConfigSetTaskGroup.DeleteByGroupID(groupID);
            return result;
        }

        /// <summary>
        /// Returns an ArrayList of int groupIDs which represents all descendants of the current groupID.
        /// </summary>
        public ArrayList getSubGroups(int groupID)
        {
            //get the child groups by openning a datatable
            ArrayList dt = new ArrayList();
            Group group = new Group(this.GS);
            // getGroupsOrgChartStyleOrdered returns null when it logs an error, and the loop below
            // would then throw.
            DataTable subGroup = group.getGroupsOrgChartStyleOrdered(groupID);

            foreach (DataRow r in subGroup.Rows)
            {
                dt.Add((int)r["g_groupID"]);
            }

            return dt;
        }

        /// <summary>
        /// Removes the group's five scheduled event types, then its database row. Without a
        /// scheduler, nothing is removed and the call reports failure.
        /// </summary>
        private bool deleteSingleGroup(int iGroupID)
        {
            BradaVia event_sched = this.getScheduler();
            if (event_sched == null)
            {
                return false;
            }
            else
            {
                Common.DeleteSchedule(iGroupID.ToString(), EventType.GroupStatus, event_sched);
                Common.DeleteSchedule(iGroupID.ToString(), EventType.GroupStatistics, event_sched);
                Common.DeleteSchedule(iGroupID.ToString(), EventType.PrinterExtendedDataGroup, event_sched);
                Common.DeleteSchedule(iGroupID.ToString(), EventType.PrinterExtendedSecurityData, event_sched);
                Common.DeleteSchedule(iGroupID.ToString(), EventType.AuditLogRetrieval, event_sched);

                GroupDB pDB = new GroupDB(this.GS.Dsn);

                return pDB.deleteGroup(iGroupID);
            }
        }

        /// <summary>
        /// Method that will replace references in Reports to a group that is passed to it.  
        /// </summary>
        /// <param name="groupIDs"></param>
        private void DeleteGroupsFromReports(ArrayList groupIDs)
        {
            ReportDB pDB = new ReportDB(this.GS.Dsn);
            string[] splitGroups;
            bool matchFound;
            int reportID;

            using (IDataReader dr = pDB.GetAll())
            {
                while (dr.Read())
                {
                    StringBuilder currentGroups = new StringBuilder();
                    matchFound = false;
                    reportID = dr.GetInt32(dr.GetOrdinal("r_reportID"));
                    // Empty tokens (from ",," or a trailing comma) are skipped and dropped from
                    // the rebuilt list. A token that is not a number makes Convert.ToInt32 throw.
                    splitGroups = dr.GetString(dr.GetOrdinal("r_groups")).Split(delimeter);
                    for (int i = 0; i < splitGroups.Length; i++)
                    {
                        if (splitGroups.GetValue(i).ToString().Length > 0)
                            if (groupIDs.Contains(Convert.ToInt32(splitGroups.GetValue(i))))
                                matchFound = true;
                            else
                                currentGroups.AppendFormat("{0}{1}", splitGroups.GetValue(i).ToString(), this.delimeter);
                    }
                    // Reports with no matching ID are not written back, so their stored text keeps
                    // its original form.
                    if (matchFound)
                    {
                        if (currentGroups.Length != 0)
                        {
                            // Drops the trailing delimiter added after each kept ID. For example,
                            // "30,41,52" with 41 deleted becomes "30,52".
                            currentGroups.Remove(currentGroups.Length - 1, 1);
                        }
                        if (currentGroups.Length == 0)
                            currentGroups.Append(((int)GroupIDType.All).ToString()); //put "all printers" as value
                        pDB.UpdateGroups(reportID, currentGroups.ToString());
                    }
                }
            }
        }


        /// <summary>
        /// Takes the mode (meters, supplies or status) and the interval value, and returns ArrayList of the
        /// printers that have their polling set to this.
        /// </summary>
        /// <param name="mode">The interval type - meters, supplies or status.</param>
        /// <param name="iValue">The value of the interval, where Status=0,1,2,4,12 and 24.  Meters or Supplies = 0,1 or 7</param>
        /// <returns>ArrayList of ints where the ints are the printerIDs</returns>
        public ArrayList FindPrintersSetToPollingValue(DeviceDB.enumGroupTableColumns mode, int iValue)
        {
            ArrayList printerIDs = new ArrayList();
            DeviceDB pDB = new DeviceDB(this.GS.Dsn);
            int printerID = 0;

            using (IDataReader dr = pDB.getPrintersBySelection(iValue, (int)mode, -1))
            {
                while (dr.Read())
                {
                    printerID = (int)dr[0];
                    printerIDs.Add(printerID);
                }
            }
            return printerIDs;
        }

        /// <summary>
        /// Copies printers into groups, either at once or as a background task. iTaskID is reset to
        /// 0 and set only when a task is started.
        /// </summary>
        public AsyncWorkerObject.TaskStatus LaunchPerformCopyToGroups(String[] strSplitPrinterIDList, String[] selectedGroupValues, int iSourceGroupID, ref int iTaskID, bool blAMRGroupIsADestination, string strRemoteUserAddress, string strRemoteUserID)
        {
            iTaskID = 0;
            bool blPerformSynchronouly = true;
            AsyncWorkerObject.TaskStatus AsyncTaskStatus = AsyncWorkerObject.TaskStatus.OK;
            // Copies into the automatic meter read group with automatic registration on always run
            // in the background, because registration follows the copy.
            if (blAMRGroupIsADestination && this.GS.gs_automaticRegistration == true)
            {
                blPerformSynchronouly = false;
            }
            else if ((strSplitPrinterIDList.Length * selectedGroupValues.Length) > 500) //it could be 1 printer to 500 groups, or 500 printers divided up between any number of groups
            {
                blPerformSynchronouly = false;
            }



            if (blPerformSynchronouly == true) //500 or fewer printer copies, just perform it synchronously
            {
                // In the direct path, awoObj is null, so no task is marked complete and the
                // returned transaction is discarded.
                PerformCopyToGroups(strSplitPrinterIDList, selectedGroupValues, iSourceGroupID, this.GS, this.LangObject, strRemoteUserAddress, strRemoteUserID, iTaskID, null);
            }
            else //more than 500, execute it asynchronously with the AsyncWorkerObject
            {
                AsyncWorkerObject awoObj = this.GS.asyncWorkerObject;

                string taskType = blAMRGroupIsADestination ? "CopyToGroupsInclADR" : "CopyToGroupsNoADR";
                AsyncTaskInfo asTaskInfo = new AsyncTaskInfo(taskType, this.LangID, "", true);
                // Parameter order must match PerformCopyToGroupsAsyncTask, which the worker calls
                // by reflection from the names given here.
                object[] parameters = { strSplitPrinterIDList, selectedGroupValues, iSourceGroupID, this.GS, this.LangObject, strRemoteUserAddress, strRemoteUserID };
                AsyncTaskStatus = awoObj.StartNewAsyncTask("Obrefen.CWW.CWWLib", "Group", "PerformCopyToGroupsAsyncTask", asTaskInfo, ref iTaskID, parameters);
            }

            return AsyncTaskStatus;
        }

        public AMRTransaction LaunchPerformCopyToGroupsTransaction(String[] strSplitPrinterIDList, String[] selectedGroupValues, int iSourceGroupID, bool blAMRGroupIsADestination, string strRemoteUserAddress, string strRemoteUserID)
        {
            AMRTransaction txResult = null;

            txResult = PerformCopyToGroups(strSplitPrinterIDList, selectedGroupValues, iSourceGroupID, this.GS, this.LangObject, strRemoteUserAddress, strRemoteUserID, 0, null);

            return txResult;
        }

        /// <summary>
        /// Entry point named in LaunchPerformCopyToGroups. Its signature is the contract with the
        /// worker, which adds iTaskID and awoObj.
        /// </summary>
        public AMRTransaction PerformCopyToGroupsAsyncTask(String[] strSplitPrinterIDList, String[] selectedGroupValues, int iSourceGroupID, GlobalSettings gs, LanguageDictionary langObject, string strRemoteUserAddress, string strRemoteUserID, int iTaskID, AsyncWorkerObject awoObj)
        {
            return PerformCopyToGroups(strSplitPrinterIDList, selectedGroupValues, iSourceGroupID, gs, langObject, strRemoteUserAddress, strRemoteUserID, iTaskID, awoObj);
        }

        public AMRTransaction PerformCopyToGroups(String[] strSplitPrinterIDList, String[] selectedGroupValues, int iSourceGroupID, IGlobalSettings gs, LanguageDictionary langObject, string strRemoteUserAddress, string strRemoteUserID, int iTaskID, AsyncWorkerObject awoObj)
        {
            return PerformCopyToGroups(strSplitPrinterIDList, selectedGroupValues, iSourceGroupID, gs, langObject, strRemoteUserAddress, strRemoteUserID, iTaskID, awoObj, false);
        }

        /// <summary>
        /// Adds every listed printer to every listed group. If iSourceGroupID is not -1, the
        /// printer is first removed from that group. Printers that go into the meter read group and
        /// pass its checks are collected for registration. Returns the last transaction built, or
        /// null.
        /// </summary>
        public AMRTransaction PerformCopyToGroups(String[] strSplitPrinterIDList, String[] selectedGroupValues, int iSourceGroupID, IGlobalSettings gs, LanguageDictionary langObject, string strRemoteUserAddress, string strRemoteUserID, int iTaskID, AsyncWorkerObject awoObj, bool registerAmrDevices)
        {
            AMRTransaction amrTxLogEntry = null;
            TransactionLog.Category category = TransactionLog.Category.DeviceRegister;
            TransactionLog.Severity severity = TransactionLog.Severity.Information;
            String strSN = "", strDNS = "", strIP = "", strModel = "", strLocation = "", strIPX = "", strIPXAddr = "";
            DeviceDB pDB = new DeviceDB(this.GS.Dsn);
            string taskLangId = "";

            // A background task runs on an instance without request state, so it takes over the
            // settings and language passed in. The language comes from the stored task info.
            if (awoObj != null) //executing as an asynchronous task, need to take over these settings
            {
                this.GS = gs;
                this.LangObject = langObject;

                //need to unpack the langId from the taskID
                taskLangId = awoObj.GetTaskInfo(iTaskID).LangID;
            }

            int groupID;
            int printerID;
            int i, j;
            ArrayList printersForRegistration = new ArrayList();
            printersForRegistration.Clear();

            GroupDB pGroupDB = new GroupDB(this.GS.Dsn);
            Metering meterClass = new Metering(GS);

            //iterate through values in dropdownlist
            for (i = 0; i < strSplitPrinterIDList.GetLength(0); i++)
            {
                for (j = 0; j < selectedGroupValues.Length; j++)
                {
                    groupID = Convert.ToInt32(selectedGroupValues[j]);
                    bool isADRGroup = (groupID == (int)GroupIDType.AutomaticMeterRead);

                    printerID = Convert.ToInt32(strSplitPrinterIDList[i]);
                    // Removal from the source is repeated for each destination group. After the
                    // first one it finds nothing to delete.
                    if (iSourceGroupID != -1)
                    {
                        pGroupDB.deleteGroupDevice(iSourceGroupID, printerID);
                    }

                    bool canBeAddedToADRGroup;
                    if (isADRGroup == true)
                    {
                        // A printer that fails the meter read requirements is silently left out of
                        // that group. It is still added to the other selected groups.
                        canBeAddedToADRGroup = meterClass.PrinterPassesADRRequirements(printerID) == true;
                        if (canBeAddedToADRGroup == true)
                        {
                            meterClass.CheckDeRegTableForAddedPrinter(printerID);

                            // The list is not de-duplicated. A printer listed twice, or the meter
                            // read group selected twice, is registered twice.
                            printersForRegistration.Add(printerID.ToString());
                        }
                    }
                    else
                    {
                        canBeAddedToADRGroup = true;
                    }

                    try
                    {
                        if (canBeAddedToADRGroup == true)
                        {
                            pGroupDB.addGroupDevice(groupID, printerID);
                        }
                    }
                    catch (SqlException db)
                    {
                        //printer already exists in group
                        if (db.Number == 2627)
                        {
                            continue;
                        }
                        throw;
                    }
                }
            } //end parsing printerIDs and groupIDs

            //Send Transactions only if printers were added to AMR Group and were not registered already.
            if (printersForRegistration.Count > 0)
            {
                // Register all the printers eligible for ADR which are not registered.
                for (j = 0; j < printersForRegistration.Count; j++)
                {
                    using (IDataReader dr2 = pDB.getDeviceByPrinterID(int.Parse(printersForRegistration[j].ToString())))
                    {
                        // A transaction entry is built per printer but each one replaces the
                        // previous, so only the last printer's entry survives. The registration
                        // submit below replaces even that.
                        if (dr2 != null && dr2.Read())
                        {
                            strSN = Common.getDBStringEmpty(dr2, "p_serialNumber");
                            strDNS = Common.getDBStringEmpty(dr2, "p_dnsName");
                            strIP = Common.getDBStringEmpty(dr2, "p_ipAddress");
                            strModel = Common.getDBStringEmpty(dr2, "p_model");
                            strLocation = Common.getDBStringEmpty(dr2, "p_location");
                            strIPX = Common.getDBStringEmpty(dr2, "p_ipxNetwork");
                            strIPXAddr = Common.getDBStringEmpty(dr2, "p_ipxAddress");
                            amrTxLogEntry = new AMRTransaction(this.GS, taskLangId, severity, category, "SDE_PRINTER_ADDED_AUTOMATIC", null, strRemoteUserAddress, strRemoteUserID, new string[] { strSN, strDNS, strIP, strIPX, strIPXAddr, strModel, strLocation });
                        }
                    }
                }

                // Registration is submitted when the global setting is on or when the caller
                // forces it with registerAmrDevices.
                if (this.GS.gs_automaticRegistration || registerAmrDevices)
                {
                    string[] printerArray = new string[printersForRegistration.Count];
                    printersForRegistration.CopyTo(printerArray, 0);
                    amrTxLogEntry = meterClass.SubmitPrintersForRegistration(printerArray, strRemoteUserAddress, strRemoteUserID);
                }
            }

            if (awoObj != null)
            {
                // Marks the task complete so callers see completion now instead of waiting for the
                // task to time out.
                awoObj.MarkTaskComplete(iTaskID); //make sure the task is marked complete so we don't wait for it to expire. 
            }
            return amrTxLogEntry;
        }


        /// <summary>
        /// This method is used to get group table columns,ordered as like group tables as in org chart 
        /// </summary>
        public DataTable getGroupsOrgChartStyleOrdered()
        {
            return this.getGroupsOrgChartStyleOrdered(-1);
        }

        /// <summary>
        /// This method is used to get group table columns,ordered as like group tables as in org chart parent group id
        /// </summary>
        public DataTable getGroupsOrgChartStyleOrdered(int parentGroup)
        {
            try
            {
                GroupDB pDB = new GroupDB(this.GS.Dsn);
                DataTable dtGroups = pDB.getAllCustomGroupsDT();
                DataTable dtSortedGroups = new DataTable();

                foreach (DataColumn dc in dtGroups.Columns)
                    dtSortedGroups.Columns.Add(new DataColumn(dc.ColumnName, dc.DataType, dc.Expression));

                dtSortedGroups.Columns.Add("g_level", typeof(Int32));
                this.getGroupsOrgChartStyleOrdered(parentGroup, 0, dtGroups, dtSortedGroups);

                return dtSortedGroups;
            }
            catch (DuplicateNameException exDuplicateNameException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", exDuplicateNameException);
                return null;
            }
            catch (InvalidExpressionException exInvalidExpressionException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", exInvalidExpressionException);
                return null;
            }
            catch (InvalidOperationException exInvalidOperationException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", exInvalidOperationException);
                return null;
            }
            catch (SqlException exSqlException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", exSqlException);
                return null;
            }
            catch (ArgumentException argExp)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", argExp);
                return null;
            }
            catch (NotSupportedException noSupp)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", noSupp);
                return null;
            }
            catch (System.Reflection.TargetInvocationException targetInv)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", targetInv);
                return null;
            }
            catch (MethodAccessException methAcc)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", methAcc);
                return null;
            }
            catch (MemberAccessException memAcc)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", memAcc);
                return null;
            }
            catch (TypeLoadException typeLoad)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", typeLoad);
                return null;
            }
            catch (System.Runtime.InteropServices.COMException comEx)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", comEx);
                return null;
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException invalidComObj)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", invalidComObj);
                return null;
            }
        }

        /// <summary>
        /// This method is used to get group table columns,ordered as like group tables as in org chart parent group id
        /// </summary>
        public DataTable getGroupsOrgChartStyleOrdered(int parentGroup, string sMemberGroups, string sDomainName)
        {
            try
            {
                GroupDB pDB = new GroupDB(this.GS.Dsn);
                DataTable dtGroups = pDB.getAllCustomGroupsDT(sMemberGroups, sDomainName);
                DataTable dtSortedGroups = new DataTable();

                foreach (DataColumn dc in dtGroups.Columns)
                    dtSortedGroups.Columns.Add(new DataColumn(dc.ColumnName, dc.DataType, dc.Expression));

                dtSortedGroups.Columns.Add("g_level", typeof(Int32));
                this.getGroupsOrgChartStyleOrdered(parentGroup, 0, dtGroups, dtSortedGroups);

                return dtSortedGroups;
            }
            catch (DuplicateNameException exDuplicateNameException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", exDuplicateNameException);
                return null;
            }
            catch (InvalidExpressionException exInvalidExpressionException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", exInvalidExpressionException);
                return null;
            }
            catch (InvalidOperationException exInvalidOperationException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", exInvalidOperationException);
                return null;
            }
            catch (SqlException exSqlException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", exSqlException);
                return null;
            }
            catch (ArgumentException argExp)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", argExp);
                return null;
            }
            catch (NotSupportedException noSupp)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", noSupp);
                return null;
            }
            catch (System.Reflection.TargetInvocationException targetInv)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", targetInv);
                return null;
            }
            catch (MethodAccessException methAcc)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", methAcc);
                return null;
            }
            catch (MemberAccessException memAcc)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", memAcc);
                return null;
            }
            catch (TypeLoadException typeLoad)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", typeLoad);
                return null;
            }
            catch (System.Runtime.InteropServices.COMException comEx)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", comEx);
                return null;
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException invalidComObj)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered", invalidComObj);
                return null;
            }
        }

        //get the count of devices in a group specified by groupid
        public int getDeviceCountByGroupID(int intGroupID)
        {
            // A count of 0 is returned both for an empty group and after a logged error.
            try
            {
                GroupDB pDB = new GroupDB(this.GS.Dsn);
                return pDB.getDeviceCountByGroupID(intGroupID);
            }
            catch (InvalidOperationException exInvalidOperationException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getDeviceCountByGroupID", exInvalidOperationException);
                return 0;
            }
            catch (SqlException exSqlException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getDeviceCountByGroupID", exSqlException);
                return 0;
            }
            catch (ArgumentException argExp)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getDeviceCountByGroupID", argExp);
                return 0;
            }
            catch (NotSupportedException noSupp)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getDeviceCountByGroupID", noSupp);
                return 0;
            }
            catch (System.Reflection.TargetInvocationException targetInv)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getDeviceCountByGroupID", targetInv);
                return 0;
            }
            catch (MethodAccessException methAcc)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getDeviceCountByGroupID", methAcc);
                return 0;
            }
            catch (MemberAccessException memAcc)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getDeviceCountByGroupID", memAcc);
                return 0;
            }
            catch (TypeLoadException typeLoad)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getDeviceCountByGroupID", typeLoad);
                return 0;
            }
            catch (System.Runtime.InteropServices.COMException comEx)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getDeviceCountByGroupID", comEx);
                return 0;
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException invalidComObj)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getDeviceCountByGroupID", invalidComObj);
                return 0;
            }
        }

        /// <summary>
        /// Method to fetch all domain groups of a Active Directory user with group id
        /// sMemberGroups
        /// sDomainName
        /// 
        /// </summary>
        public List<int> getDomainGroupIds(bool bIsBuiltInGroup, string sMemberGroups, string sDomainName)
        {
            try
            {
                GroupDB pDB = new GroupDB(this.GS.Dsn);
                List<int> lstDomainGroups = pDB.getAllGroupIds(bIsBuiltInGroup, sMemberGroups, sDomainName);
                return lstDomainGroups;
            }
            catch (InvalidOperationException exInvalidOperationException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered ", exInvalidOperationException);
                return null;
            }
            catch (SqlException exSqlException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered ", exSqlException);
                return null;
            }
            catch (ArgumentException argExp)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered ", argExp);
                return null;
            }
            catch (NotSupportedException noSupp)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered ", noSupp);
                return null;
            }
            catch (System.Reflection.TargetInvocationException targetInv)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered ", targetInv);
                return null;
            }
            catch (MethodAccessException methAcc)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered ", methAcc);
                return null;
            }
            catch (MemberAccessException memAcc)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered ", memAcc);
                return null;
            }
            catch (TypeLoadException typeLoad)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered ", typeLoad);
                return null;
            }
            catch (System.Runtime.InteropServices.COMException comEx)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered ", comEx);
                return null;
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException invalidComObj)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered ", invalidComObj);
                return null;
            }
        }

        /// <summary>
        /// Internal method called from all of getGroupsOrgChartStyleOrdered
        /// </summary>
        private void getGroupsOrgChartStyleOrdered(int parentGroupID, int level, DataTable dtGroups, DataTable dtSortedGroups)
        {
            SortedList slGroups = new SortedList();
            SortedList slInValidOrderIndexGroups = new SortedList();
            try
            {
                // The caller passes 0, so top-level children get level 1.
                level++;
                for (int i = 0; i < dtGroups.Rows.Count; i++)
                {
                    DataRow row = dtGroups.Rows[i];
                    if ((int)row["g_parentGroupID"] == parentGroupID)
                    {
                        // Children with an order index are sorted by it. SortedList.Add throws
                        // ArgumentException on a repeated index. That is caught below, and the
                        // children at that level are then not added.
                        if ((int)row["g_orderIndex"] != -1)
                        {
                            slGroups.Add((int)row["g_orderIndex"], row);
                        }
                        else
                        {
                            // Children without an index follow the ordered ones, sorted by name.
                            // Equal names get trailing spaces appended only to make the keys
                            // distinct, for example "A", "A ", "A  ".
                            string s = (string)row["g_groupName"];
                            while (slInValidOrderIndexGroups.Contains(s))
                                s = s + " ";
                            slInValidOrderIndexGroups.Add(s, row);
                        }
                    }
                }

                IList iList = slGroups.GetValueList();
                ArrayList alRows = new ArrayList();
                for (int i = 0; i < slGroups.Count; i++)
                {
                    DataRow newRow = dtSortedGroups.NewRow();
                    DataRow row = (DataRow)iList[i];
                    newRow.ItemArray = row.ItemArray;
                    newRow["g_level"] = level;
                    // Placed rows are removed from the source, so deeper calls scan fewer rows and
                    // no row is placed twice.
                    dtGroups.Rows.Remove(row);
                    alRows.Add(newRow);
                }

                IList iList2 = slInValidOrderIndexGroups.GetValueList();
                for (int i = 0; i < slInValidOrderIndexGroups.Count; i++)
                {
                    DataRow newRow = dtSortedGroups.NewRow();
                    DataRow row = (DataRow)iList2[i];
                    newRow.ItemArray = row.ItemArray;
                    newRow["g_level"] = level;
                    dtGroups.Rows.Remove(row);
                    alRows.Add(newRow);
                }

                //add all groups in the array list which are copies of rows in the original dataTable to the sorted dataTable

                foreach (DataRow row in alRows)
                {
                    // Each row is added before its subtree is walked, which gives pre-order:
                    // parent, then its descendants, then the next sibling.
                    dtSortedGroups.Rows.Add(row);
                    this.getGroupsOrgChartStyleOrdered((int)row["g_groupID"], level, dtGroups, dtSortedGroups);
                }
            }
            catch (InvalidCastException exInvalidCastException)
            {
                ErrorLog.getInstance().logError("Exception caught during groupFilterUtil.Upgrade41GroupFilterExpressionTable ", exInvalidCastException);
            }
            catch (InvalidOperationException exInvalidOperationException)
            {
                ErrorLog.getInstance().logError("Exception caught during groupFilterUtil.Upgrade41GroupFilterExpressionTable ", exInvalidOperationException);
            }
            catch (DeletedRowInaccessibleException exDeletedRowInaccessibleException)
            {
                ErrorLog.getInstance().logError("Exception caught during groupFilterUtil.Upgrade41GroupFilterExpressionTable ", exDeletedRowInaccessibleException);
            }
            catch (ReadOnlyException exReadOnlyException)
            {
                ErrorLog.getInstance().logError("Exception caught during groupFilterUtil.Upgrade41GroupFilterExpressionTable ", exReadOnlyException);
            }
            catch (ConstraintException exConstraintException)
            {
                ErrorLog.getInstance().logError("Exception caught during groupFilterUtil.Upgrade41GroupFilterExpressionTable ", exConstraintException);
            }
            catch (SqlException exSqlException)
            {
                ErrorLog.getInstance().logError("Exception caught during groupFilterUtil.Upgrade41GroupFilterExpressionTable ", exSqlException);
            }
            catch (ArgumentException argExp)
            {
                ErrorLog.getInstance().logError("Exception caught during groupFilterUtil.Upgrade41GroupFilterExpressionTable ", argExp);
            }
            catch (NotSupportedException noSupp)
            {
                ErrorLog.getInstance().logError("Exception caught during groupFilterUtil.Upgrade41GroupFilterExpressionTable ", noSupp);
            }
            catch (System.Reflection.TargetInvocationException targetInv)
            {
                ErrorLog.getInstance().logError("Exception caught during groupFilterUtil.Upgrade41GroupFilterExpressionTable ", targetInv);
            }
            catch (MethodAccessException methAcc)
            {
                ErrorLog.getInstance().logError("Exception caught during groupFilterUtil.Upgrade41GroupFilterExpressionTable ", methAcc);
            }
            catch (MemberAccessException memAcc)
            {
                ErrorLog.getInstance().logError("Exception caught during groupFilterUtil.Upgrade41GroupFilterExpressionTable ", memAcc);
            }
            catch (TypeLoadException typeLoad)
            {
                ErrorLog.getInstance().logError("Exception caught during groupFilterUtil.Upgrade41GroupFilterExpressionTable ", typeLoad);
            }
            catch (System.Runtime.InteropServices.COMException comEx)
            {
                ErrorLog.getInstance().logError("Exception caught during groupFilterUtil.Upgrade41GroupFilterExpressionTable ", comEx);
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException invalidComObj)
            {
                ErrorLog.getInstance().logError("Exception caught during groupFilterUtil.Upgrade41GroupFilterExpressionTable ", invalidComObj);
            }
        }

        /// <summary>
        /// Used to get group table columns with only customer viewable groups,ordered as like group tables as in org chart parent group id
        /// </summary>
        public DataTable getCustomerViewGroupsOrgChartStyleOrdered()
        {
            try
            {
                GroupDB pDB = new GroupDB(this.GS.Dsn);
                DataTable dtCustViewGroups = pDB.getAllCustomGroupsCustomerViewableDT();

                dtCustViewGroups.Columns.Add("g_level", typeof(Int32));

                //To indicate that they are all displayed at Level 1 in the tree view
                foreach (DataRow row in dtCustViewGroups.Rows)
                {
                    row["g_level"] = 1;
                }

                return dtCustViewGroups;
            }
            catch (DuplicateNameException exDuplicateNameException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", exDuplicateNameException);
                return null;
            }
            catch (InvalidExpressionException exInvalidExpressionException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", exInvalidExpressionException);
                return null;
            }
            catch (InvalidOperationException exInvalidOperationException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", exInvalidOperationException);
                return null;
            }
            catch (SqlException exSqlException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", exSqlException);
                return null;
            }
            catch (ArgumentException argExp)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", argExp);
                return null;
            }
            catch (NotSupportedException noSupp)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", noSupp);
                return null;
            }
            catch (System.Reflection.TargetInvocationException targetInv)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", targetInv);
                return null;
            }
            catch (MethodAccessException methAcc)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", methAcc);
                return null;
            }
            catch (MemberAccessException memAcc)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", memAcc);
                return null;
            }
            catch (TypeLoadException typeLoad)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", typeLoad);
                return null;
            }
            catch (System.Runtime.InteropServices.COMException comEx)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", comEx);
                return null;
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException invalidComObj)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", invalidComObj);
                return null;
            }
        }

        /// <summary>
        /// Used to get group table columns with only customer viewable groups,ordered as like group tables as in org chart parent group id
        /// </summary>
        public DataTable getCustomerViewGroupsOrgChartStyleOrdered(string sAllGroups, string sDomainName)
        {
            try
            {
                GroupDB pDB = new GroupDB(this.GS.Dsn);
                DataTable dtCustViewGroups = pDB.getAllCustomGroupsCustomerViewableDT(sAllGroups, sDomainName);

                dtCustViewGroups.Columns.Add("g_level", typeof(Int32));

                //To indicate that they are all displayed at Level 1 in the tree view
                foreach (DataRow row in dtCustViewGroups.Rows)
                {
                    row["g_level"] = 1;
                }

                return dtCustViewGroups;
            }
            catch (DuplicateNameException exDuplicateNameException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", exDuplicateNameException);
                return null;
            }
            catch (InvalidExpressionException exInvalidExpressionException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", exInvalidExpressionException);
                return null;
            }
            catch (InvalidOperationException exInvalidOperationException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", exInvalidOperationException);
                return null;
            }
            catch (SqlException exSqlException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", exSqlException);
                return null;
            }
            catch (ArgumentException argExp)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", argExp);
                return null;
            }
            catch (NotSupportedException noSupp)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", noSupp);
                return null;
            }
            catch (System.Reflection.TargetInvocationException targetInv)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", targetInv);
                return null;
            }
            catch (MethodAccessException methAcc)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", methAcc);
                return null;
            }
            catch (MemberAccessException memAcc)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", memAcc);
                return null;
            }
            catch (TypeLoadException typeLoad)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", typeLoad);
                return null;
            }
            catch (System.Runtime.InteropServices.COMException comEx)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", comEx);
                return null;
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException invalidComObj)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", invalidComObj);
                return null;
            }
        }

        /// <summary>
        /// Used by the Group page, to check if a group name typed in the addorUpdateGroup page is unique.
        /// This only needs to be checked against the same level (children of the same parent group), not ALL
        /// groups in the system.
        /// </summary>
        /// <returns>True or false.  True means that group name is unique, false means its not.</returns>
        public bool groupNameValid(string groupName, int groupID, int parentGroupID)
        {
            GroupDB pDB = new GroupDB(this.GS.Dsn);

            DataTable dt = pDB.getAllCustomGroupsDT();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                if ((int)row["g_groupID"] != groupID) //if the same group, skip the check
                {
                    if ((int)row["g_parentGroupID"] == parentGroupID)
                    {
                        if ((string)row["g_groupName"] == groupName) return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Replaces the domain-group links of groupID. All existing links are removed first, so an
        /// empty list leaves the group with none.
        /// </summary>
        public void AssignDomainGroup(List<Guid> lstDomainGroup_id, int groupID)
        {
            printerGroup objDb = new printerGroup(GlobalSettings.getInstance().Dsn);
            objDb.UnassignDomainGroup(groupID);
            for (int i = 0; i < lstDomainGroup_id.Count; i++)
            {
                objDb.AssignDomainGroup(lstDomainGroup_id[i], groupID);
            }
        }

        public ArrayList GetAssignedDomainGroupIDs(int groupID)
        {
            printerGroup objDb = new printerGroup(GlobalSettings.getInstance().Dsn);
            return objDb.GetAssignedDomainGroupIDs(groupID);
        }

        #endregion Public Methods

        #region Persistence
        /// <summary>
        /// Longest line the import reader accepts: the sum of every field limit, a full parent path
        /// of gs_maxGroupLevels names, and 10 spare characters. For example, with 4 levels it is
        /// 864 + 50×4 = 1064 characters.
        /// </summary>
        private int MaxFileLineCharCount()
        {
            return (MAX_GROUPNAME_LENGTH + MAX_GROUPNAME_LENGTH * GS.gs_maxGroupLevels + MAX_OWNERNAME_LENGTH + 
                MAX_OWNERNAME_LENGTH + MAX_OWNERNAME_LENGTH + MAX_PHONE_LENGTH + MAX_OWNERNAME_LENGTH + 
                MAX_COMMENT_LENGTH + MAX_INHERITMEMBERSHIP_LENGTH + 10);
        }

        /// <summary>
        /// Reads the CSV and imports it. Lines must pass the generic text check and have exactly 9
        /// comma-separated fields. Any other line is recorded as a format error. Any of the caught
        /// exceptions gives a Failed status with no partial counts.
        /// </summary>
        public FileImportStats Import(Stream stream,
                                      CustomerImportFileSettings importSettings,
                                      string languageCode, string lastEditedBy, GlobalSettings GS, String Remoteuser, String Remoteuseraddress)
        {
            FileImportStats result = new FileImportStats();
            try
            {
                List<string> ErrorRows = new List<string>();
                StringBuilder ErrorRows6 = new StringBuilder();
                List<string> FilteredRows = new List<string>();
                StreamReader strmReader = new StreamReader(stream);
                while (!strmReader.EndOfStream)
                {
                    string line = SecurityCommon.GetFileContentLineByLine(strmReader, this.MaxFileLineCharCount());
                    // Empty lines and lines failing the text check are dropped without being
                    // reported.
                    if (!string.IsNullOrEmpty(line))
                        if (SecurityCommon.ValidateRequestData(line, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.GenericText))
                        {
                            // Fields are split on plain commas with no quoting, so a comma inside
                            // a value changes the count and rejects the line.
                            if (line.Split(',').Length == 9)
                            {
                                FilteredRows.Add(line);
                            }
                            else
                            {
                                ErrorRows.Add(line + ";\n");
                                ErrorRows6.AppendLine(line + "; \n");
                            }
                        }
                }
                // When nothing was read at all, the default result is returned.
                if (((FilteredRows != null) && (FilteredRows.Count > 0)) || (ErrorRows.Count > 0))
                {
                    //skipping the first row.
                    if (FilteredRows.Count > 0)
                    {
                        // The first accepted line is treated as the header and discarded.
                        FilteredRows.RemoveAt(0);

                    }


                    return this.AddImport(FilteredRows, GS, Remoteuser, Remoteuseraddress, ErrorRows, ErrorRows6);
                }
            }
            catch (OverflowException)
            {
                result.Status = FileImportStatus.Failed;
            }
            catch (NotSupportedException)
            {
                result.Status = FileImportStatus.Failed;
            }
            catch (MethodAccessException)
            {
                result.Status = FileImportStatus.Failed;
            }
            catch (NotImplementedException)
            {
                result.Status = FileImportStatus.Failed;
            }
            catch (ArgumentNullException)
            {
                result.Status = FileImportStatus.Failed;
            }
            catch (ArgumentOutOfRangeException)
            {
                result.Status = FileImportStatus.Failed;
            }
            catch (ArgumentException)
            {
                result.Status = FileImportStatus.Failed;
            }
            catch (IOException)
            {
                result.Status = FileImportStatus.Failed;
            }
            catch (ObjectDisposedException)
            {
                result.Status = FileImportStatus.Failed;
            }
            return result;
        }

        #endregion
        /// <summary>
        /// Validates the imported rows and adds or updates the groups they describe
        /// </summary>
        public FileImportStats AddImport(List<string> dataList, GlobalSettings GS,
                                         String Remoteuser, String Remoteuseraddress, List<string> ErrorRows, StringBuilder ErrorRows6)
        {
            FileImportStats result = new FileImportStats();
            ArrayList alGroups = new ArrayList();
            ArrayList al = new ArrayList();
            ArrayList alPG = new ArrayList();
            StringBuilder date = new StringBuilder();
            StringBuilder pHName = new StringBuilder();
            StringBuilder pOwner = new StringBuilder();
            StringBuilder pOwnerUrl = new StringBuilder();
            StringBuilder pEmail = new StringBuilder();
            StringBuilder pPhone = new StringBuilder();
            StringBuilder pLoc = new StringBuilder();
            StringBuilder pComment = new StringBuilder();
            StringBuilder pInheritMem = new StringBuilder();
            StringBuilder pParentPath = new StringBuilder();
            StringBuilder sbLogMsg = new StringBuilder();
            int RowProcessSuccesses = 0;
            int Updatecount = 0;

            int groupOrderIndex = 0;
            // alGroups holds full group paths, and al holds the value at the same index that is
            // passed on as the group ID. The two lists stay parallel: both are appended together
            // below.
            Common.GetOrderedGroupHierarchy(GS, ref alGroups, ref al, ref groupOrderIndex, false, GS.gs_maxGroupLevels);

            foreach (String s in alGroups)
            {
                // Paths are compared with "/" and no surrounding spaces, which is the form
                // expected in the file.
                alPG.Add(s.Replace(" / ", "/"));
            }
            foreach (string strTempLine in dataList)
            {

                // Each field is trimmed on both sides before any length check.
                String GroupName = strTempLine.Split(',')[0].TrimStart().TrimEnd();
                String ParentGroup = strTempLine.Split(',')[1].TrimStart().TrimEnd();
                String Owner = strTempLine.Split(',')[2].TrimStart().TrimEnd();
                String OwnerUrl = strTempLine.Split(',')[3].TrimStart().TrimEnd();
                String Email = strTempLine.Split(',')[4].TrimStart().TrimEnd();
                String Phone = strTempLine.Split(',')[5].TrimStart().TrimEnd();
                String Location = strTempLine.Split(',')[6].TrimStart().TrimEnd();
                String Comment = strTempLine.Split(',')[7].TrimStart().TrimEnd();
                String InheritPar = strTempLine.Split(',')[8].TrimStart().TrimEnd();


                // An empty inherit field means false.
                if (string.IsNullOrEmpty(InheritPar)) InheritPar = "false";

                int parentInx = alPG.IndexOf(ParentGroup);
                bool CheckRow = false;

                // Checks stop at the first failure, and each row gets exactly one code. Code 6 is
                // not used here; lines with the wrong field count are reported by Import through
                // ErrorRows6.
                if (GroupName.Length < 1 || GroupName.Length > MAX_GROUPNAME_LENGTH)
                {
                    ErrorRows.Add(GroupName + "'" + ParentGroup + "'" + Owner + "'" + OwnerUrl + "'" + Email + "'" + Phone + "'" + Location + "'" + Comment + "'" + InheritPar + ";1");
                    date.AppendLine(GroupName + "," + ParentGroup + "," + Owner + "," + OwnerUrl + "," + Email + "," + Phone + "," + Location + "," + Comment + "," + InheritPar + "; \n");
                }
                else if (ParentGroup.Length > (MAX_GROUPNAME_LENGTH * GS.gs_maxGroupLevels))
                {
                    ErrorRows.Add(GroupName + "'" + ParentGroup + "'" + Owner + "'" + OwnerUrl + "'" + Email + "'" + Phone + "'" + Location + "'" + Comment + "'" + InheritPar + ";2");
                    pHName.AppendLine(GroupName + "," + ParentGroup + "," + Owner + "," + OwnerUrl + "," + Email + "," + Phone + "," + Location + "," + Comment + "," + InheritPar + "; \n");
                }
                else if (Owner.Length > MAX_OWNERNAME_LENGTH)
                {
                    ErrorRows.Add(GroupName + "'" + ParentGroup + "'" + Owner + "'" + OwnerUrl + "'" + Email + "'" + Phone + "'" + Location + "'" + Comment + "'" + InheritPar + ";3");
                    pOwner.AppendLine(GroupName + "," + ParentGroup + "," + Owner + "," + OwnerUrl + "," + Email + "," + Phone + "," + Location + "," + Comment + "," + InheritPar + "; \n");
                }
                else if (OwnerUrl.Length > MAX_URL_LENGTH)
                {
                    ErrorRows.Add(GroupName + "'" + ParentGroup + "'" + Owner + "'" + OwnerUrl + "'" + Email + "'" + Phone + "'" + Location + "'" + Comment + "'" + InheritPar + ";4");
                    pOwnerUrl.AppendLine(GroupName + "," + ParentGroup + "," + Owner + "," + OwnerUrl + "," + Email + "," + Phone + "," + Location + "," + Comment + "," + InheritPar + "; \n");
                }
                else if (Email.Length > MAX_EMAIL_LENGTH)
                {
                    ErrorRows.Add(GroupName + "'" + ParentGroup + "'" + Owner + "'" + OwnerUrl + "'" + Email + "'" + Phone + "'" + Location + "'" + Comment + "'" + InheritPar + ";5");
                    pEmail.AppendLine(GroupName + "," + ParentGroup + "," + Owner + "," + OwnerUrl + "," + Email + "," + Phone + "," + Location + "," + Comment + "," + InheritPar + "; \n");
                }
                else if (Phone.Length > MAX_PHONE_LENGTH)
                {
                    ErrorRows.Add(GroupName + "'" + ParentGroup + "'" + Owner + "'" + OwnerUrl + "'" + Email + "'" + Phone + "'" + Location + "'" + Comment + "'" + InheritPar + ";7");
                    pPhone.AppendLine(GroupName + "," + ParentGroup + "," + Owner + "," + OwnerUrl + "," + Email + "," + Phone + "," + Location + "," + Comment + "," + InheritPar + "; \n");
                }
                else if (Location.Length > MAX_LOCATION_LENGTH)
                {
                    ErrorRows.Add(GroupName + "'" + ParentGroup + "'" + Owner + "'" + OwnerUrl + "'" + Email + "'" + Phone + "'" + Location + "'" + Comment + "'" + InheritPar + ";8");
                    pLoc.AppendLine(GroupName + "," + ParentGroup + "," + Owner + "," + OwnerUrl + "," + Email + "," + Phone + "," + Location + "," + Comment + "," + InheritPar + "; \n");
                }
                else if (Comment.Length > MAX_COMMENT_LENGTH)
                {
                    ErrorRows.Add(GroupName + "'" + ParentGroup + "'" + Owner + "'" + OwnerUrl + "'" + Email + "'" + Phone + "'" + Location + "'" + Comment + "'" + InheritPar + ";9");
                    pComment.AppendLine(GroupName + "," + ParentGroup + "," + Owner + "," + OwnerUrl + "," + Email + "," + Phone + "," + Location + "," + Comment + "," + InheritPar + "; \n");
                }
                else if (!(string.Compare(InheritPar, "true", true) == 0 || string.Compare(InheritPar, "false", true) == 0))
                {
                    ErrorRows.Add(GroupName + "'" + ParentGroup + "'" + Owner + "'" + OwnerUrl + "'" + Email + "'" + Phone + "'" + Location + "'" + Comment + "'" + InheritPar + ";10");
                    pInheritMem.AppendLine(GroupName + "," + ParentGroup + "," + Owner + "," + OwnerUrl + "," + Email + "," + Phone + "," + Location + "," + Comment + "," + InheritPar + "; \n");
                }
                else if (!string.IsNullOrEmpty(ParentGroup) && parentInx < 0)
                {
                    ErrorRows.Add(GroupName + "'" + ParentGroup + "'" + Owner + "'" + OwnerUrl + "'" + Email + "'" + Phone + "'" + Location + "'" + Comment + "'" + InheritPar + ";11");
                    pParentPath.AppendLine(GroupName + "," + ParentGroup + "," + Owner + "," + OwnerUrl + "," + Email + "," + Phone + "," + Location + "," + Comment + "," + InheritPar + "; \n");
                }
                else
                {
                    CheckRow = true;
                }
                if (CheckRow)
                {
                    // The full path of this group, for example "Sales/East" for group East under
                    // Sales. It is used to tell an existing group (update) from a new one (add).
                    String parentFullpath = string.IsNullOrEmpty(ParentGroup) ? GroupName : ParentGroup + "/" + GroupName;
                    bool isAdd = false;
                    int i;
                    if (!(string.IsNullOrEmpty(ParentGroup)))
                    {
                        i = alPG.IndexOf(parentFullpath);
                        if (i >= 0)
                        {
                            isAdd = false;
                            groupOrderIndex = (int)al[i];
                        }
                        else
                        {
                            isAdd = true;
                            // For a new child, the parent's entry is passed, so addorUpdateGroup
                            // receives the parent as iGrpID.
                            groupOrderIndex = (int)al[parentInx];
                        }
                    }
                    else
                    {
                        i = alPG.IndexOf(GroupName);
                        if (i >= 0)
                        {
                            isAdd = false;
                            groupOrderIndex = (int)al[i];
                        }
                        else
                        {
                            isAdd = true;
                            // -1 is passed as the parent of a new top-level group.
                            groupOrderIndex = -1;
                        }
                    }
                    Group g = new Group(GS);

                    // Imported groups always get the fixed settings 2, 0, 2, 2, 2 and are marked
                    // customer viewable. The file has no columns for these.
                    int rowCount = g.addorUpdateGroup(groupOrderIndex, isAdd, GroupName, Owner, Email, Phone, OwnerUrl, Location, Comment, 2, 0, 2, 2, 2, Convert.ToBoolean(InheritPar), true);
                    if (isAdd)
                    {
                        // New paths are recorded so later rows in the same file can use this group
                        // as a parent.
                        alPG.Add(parentFullpath);
                        al.Add(rowCount);
                        RowProcessSuccesses++;
                    }
                    else
                    {
                        Updatecount++;
                    }
                }

            }
            if (date.Length > 0)
            {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", date + "\n SDE_GROUP_NOT_IMPORTED", Remoteuser, DateTime.Now, Remoteuseraddress);
                sbLogMsg.AppendLine(date + "\n Group not imported since Name failed to satisfy length validation. ");
            }
            if (pHName.Length > 0)
            {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", pHName + "\n SDE_GROUP_NOT_IMPORTED1", Remoteuser, DateTime.Now, Remoteuseraddress);
                sbLogMsg.AppendLine(pHName + "\n Group not imported since Parent group path failed to satisfy length validation. ");
            }
            if (pOwner.Length > 0)
            {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", pOwner + "\n SDE_GROUP_NOT_IMPORTED2", Remoteuser, DateTime.Now, Remoteuseraddress);
                sbLogMsg.AppendLine(pOwner + "\n Group not imported since Owner failed to satisfy length validation. ");
            }
            if (pOwnerUrl.Length > 0)
            {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", pOwnerUrl + "\n SDE_GROUP_NOT_IMPORTED3", Remoteuser, DateTime.Now, Remoteuseraddress);
                sbLogMsg.AppendLine(pOwnerUrl + "\n Group not imported since Url failed to satisfy length validation. ");
            }
            if (pEmail.Length > 0)
            {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", pEmail + "\n SDE_GROUP_NOT_IMPORTED4", Remoteuser, DateTime.Now, Remoteuseraddress);
                sbLogMsg.AppendLine(pEmail + "\n Group not imported since Email failed to satisfy length validation. ");
            }
            if (ErrorRows6.Length > 0)
            {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", ErrorRows6 + "\n SDE_IMPORT_FAILED_DUE2", Remoteuser, DateTime.Now, Remoteuseraddress);
                sbLogMsg.AppendLine(ErrorRows6 + "\n Import failed due to invalid format of data. ");
            }
            if (pPhone.Length > 0)
            {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", pPhone + "\n SDE_GROUP_NOT_IMPORTED5", Remoteuser, DateTime.Now, Remoteuseraddress);
                sbLogMsg.AppendLine(pPhone + "\n Group not imported since Phone failed to satisfy length validation. ");
            }
            if (pLoc.Length > 0)
            {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", pLoc + "\n SDE_GROUP_NOT_IMPORTED6", Remoteuser, DateTime.Now, Remoteuseraddress);
                sbLogMsg.AppendLine(pLoc + "\n Group not imported since Location failed to satisfy length validation. ");
            }
            if (pComment.Length > 0)
            {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", pComment + "\n SDE_GROUP_NOT_IMPORTED7", Remoteuser, DateTime.Now, Remoteuseraddress);
                sbLogMsg.AppendLine(pComment + "\n Group not imported since Comment failed to satisfy length validation. ");
            }
            if (pInheritMem.Length > 0)
            {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", pInheritMem + "\n SDE_GROUP_NOT_IMPORTED8", Remoteuser, DateTime.Now, Remoteuseraddress);
                sbLogMsg.AppendLine(pInheritMem + "\n Group not imported since Inherit Parent Membership failed to satisfy value validation. ");
            }
            if (pParentPath.Length > 0)
            {
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", pParentPath + "\n SDE_GROUP_NOT_IMPORTED9", Remoteuser, DateTime.Now, Remoteuseraddress);
                sbLogMsg.AppendLine(pParentPath + "\n Group not imported since Parent group path is not defined. ");
            }

            // Rows are written to the error log only when some rejection text was collected.
            if(sbLogMsg.Length > 1)
            {
                logger.logError(sbLogMsg.ToString());
            }            
            
            result = this.setimportStatus(RowProcessSuccesses, Updatecount, ErrorRows);
            return result; 
        }
        #region Process Import

        /// <summary>
        /// This method used for dispaly the status fields of Import.ascx based on the Rows added and GroupIDs get Added/Updated
        /// </summary>
        /// <param name="RowProcessSuccesses"></param>
        /// <param name="Updatecount"></param>
        /// <returns></returns>
        public FileImportStats setimportStatus(int RowProcessSuccesses, int Updatecount, List<string> ErrorRows)
        {
            FileImportStats result = new FileImportStats();
            result.RecordsAdded = RowProcessSuccesses;
            result.ErrorRows = ErrorRows;
            result.RecordsUpdated = Updatecount;
            return result;
        }
        #endregion Process Import

        #region New code for Asset View

        /// <summary>
        /// Set before building tree nodes. Customer view changes URLs and hides the operator-only
        /// nodes.
        /// </summary>
        public bool IsCustomerView
        {
            get
            {
                return mIsCustomerView;
            }
            set
            {
                mIsCustomerView = value;
            }
        }
        /// <summary>
        /// This method is used to retrieve the printer node as root in tree view
        /// </summary>
        /// <returns></returns>
        public List<TreeViewNode> GetPrinterRootNode()
        {
            if (mIsCustomerView)
            {
                serviceRoot = "../../";
            }
            List<TreeViewNode> result = new List<TreeViewNode>();
            TreeViewNode root = new TreeViewNode();
            root.Expanded = true;
            root.ImageUrl = serviceRoot + "images/iconNetwork.gif";
            root.NavigateUrl = "";
            root.Value = "0";
            root.Id = 0;
            root.Text = LangObject.getString(LangID, "SDE_PRINTERS");
            if (!mIsCustomerView)
            {
                root.Target = TARGET;
                root.NavigateUrl = serviceRoot + "Devices/Printers/displayGroup.aspx";
            }
            else
            {
                root.NavigateUrl = serviceRoot + "Devices/CustomerView/DisplayGroup.aspx";
            }
            result.Add(root);
            return result;
        }

        /// <summary>
        /// This method retrieves printer groups using for node id
        /// </summary>
        /// <param name="NodeId"></param>
        /// <returns></returns>
        public List<TreeViewNode> GetPrinterGroupNode(int NodeId)
        {
            List<TreeViewNode> result = new List<TreeViewNode>();

            // Node 0 is the printer root, 5 and 14 are the two built-in parents with fixed
            // children, and any other ID is a custom group whose children are loaded.
            switch (NodeId)
            {
                case 0:
                    this.AddCommonPrinterGroups(result);
                    if (!mIsCustomerView)
                    {
                        if (CWWPro) this.AddXDMPrinterGroups(result);
                        // The meter read group is shown only when ADR is on and the metering mode
                        // is not MISE.
                        if (GS.ADR && GS.gs_automaticMeteringMode != (int)Common.eAutomaticMeteringMode.MISE)
                            this.AddADRPrinterGroups(result);
                    }
                    this.AddCustomPrinterGroups(result);
                    break;

                case 5: //Obrefen Services Groups
                    result = this.GetXDMChildNodes();
                    break;

                case 14: //Remote Management
                    result = this.GetRemoteMgmtChildNodes();
                    break;

                default:
                    this.AddCustomPrinterGroupsByParent(result, NodeId);
                    break;
            }
            return result;
        }

        /// <summary>
        /// This method is used to add common printer groups as children of printer root group in tree view node
        /// </summary>
        /// <returns></returns>
        private void AddCommonPrinterGroups(List<TreeViewNode> nodeRoot)
        {
            if (mIsCustomerView)
            {
                serviceRoot = "../../";
            }
            string returnUrl = serviceRoot + "Devices/Printers/{0}";
            if (mIsCustomerView)
            {
                returnUrl = serviceRoot + "Devices/CustomerView/{0}";
            }
            if (!mIsCustomerView)
            {
                TreeViewNode newPrinter = new TreeViewNode();
                newPrinter.ImageUrl = serviceRoot + "images/iconPrinterNew.gif";
                newPrinter.Value = "group" + (-1);
                newPrinter.Id = -1;
                newPrinter.HasChildren = false;
                newPrinter.NavigateUrl = string.Format(returnUrl, "AccessControl/addPrinter.aspx?groupID=-1");
                newPrinter.Text = LangObject.getString(LangID, "SDE_NEW_PRINTER");
                this.AddNode(nodeRoot, newPrinter);
            }
            TreeViewNode errorNode = new TreeViewNode();
            errorNode.ImageUrl = serviceRoot + "images/iconFolderError.gif";
            errorNode.Value = "group" + Convert.ToInt32(GroupIDType.Error).ToString();
            errorNode.Id = Convert.ToInt32(GroupIDType.Error);
            errorNode.HasChildren = false;
            errorNode.NavigateUrl = string.Format(returnUrl, "displayGroup.aspx?groupID=") + Convert.ToInt32(GroupIDType.Error).ToString();
            // Device counts are shown only when CWWPro is false. Each count is a separate database
            // query.
            if (!GS.CWWPro)
            {
                errorNode.Text = LangObject.getString(LangID, "SDE_ERROR") + "(" + this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.Error)) + ")";
            }
            else
            {
                errorNode.Text = LangObject.getString(LangID, "SDE_ERROR");
            }
            this.AddNode(nodeRoot, errorNode);

            if (CWWPro)
            {
                TreeViewNode warningNode = new TreeViewNode();
                warningNode.ImageUrl = serviceRoot + "images/iconFolderBright.gif";
                warningNode.Value = "group" + Convert.ToInt32(GroupIDType.Warning).ToString();
                warningNode.Id = Convert.ToInt32(GroupIDType.Warning);
                warningNode.NavigateUrl = string.Format(returnUrl, "displayGroup.aspx?groupID=") + Convert.ToInt32(GroupIDType.Warning).ToString();
                warningNode.HasChildren = false;
                if (!GS.CWWPro)
                {
                    warningNode.Text = LangObject.getString(LangID, "SDE_WARNING") + "(" + this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.Warning)) + ")";
                }
                else
                {
                    warningNode.Text = LangObject.getString(LangID, "SDE_WARNING");
                }
                this.AddNode(nodeRoot, warningNode);
            }
            if (!mIsCustomerView)
            {
                TreeViewNode unConfiguredNode = new TreeViewNode();
                unConfiguredNode.ImageUrl = serviceRoot + "images/iconFolderBright.gif";
                unConfiguredNode.Value = "group" + Convert.ToInt32(GroupIDType.Unconfigured).ToString();
                unConfiguredNode.Id = Convert.ToInt32(GroupIDType.Unconfigured);
                unConfiguredNode.NavigateUrl = string.Format(returnUrl, "displayGroup.aspx?groupID=") + Convert.ToInt32(GroupIDType.Unconfigured).ToString();
                unConfiguredNode.HasChildren = false;
                if (!GS.CWWPro)
                {
                    unConfiguredNode.Text = LangObject.getString(LangID, "SDE_UNCONFIGURED") + "(" + this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.Unconfigured)) + ")";
                }
                else
                {
                    unConfiguredNode.Text = LangObject.getString(LangID, "SDE_UNCONFIGURED");
                }
                this.AddNode(nodeRoot, unConfiguredNode);
            }

            TreeViewNode allNode = new TreeViewNode();
            allNode.ImageUrl = serviceRoot + "images/iconFolderBright.gif";
            allNode.Value = "group" + Convert.ToInt32(GroupIDType.All).ToString();
            allNode.Id = Convert.ToInt32(GroupIDType.All);
            allNode.NavigateUrl = string.Format(returnUrl, "displayGroup.aspx?groupID=") + Convert.ToInt32(GroupIDType.All).ToString();
            allNode.HasChildren = false;
            if (!GS.CWWPro)
            {
                allNode.Text = LangObject.getString(LangID, "SDE_ALL1") + "(" + this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.All)) + ")";
            }
            else
            {
                allNode.Text = LangObject.getString(LangID, "SDE_ALL1");
            }
            this.AddNode(nodeRoot, allNode);

            if (!mIsCustomerView)
            {
                TreeViewNode discoverNode = new TreeViewNode();
                discoverNode.ImageUrl = serviceRoot + "images/iconFolderBright.gif";
                discoverNode.Value = "group" + Convert.ToInt32(GroupIDType.NewlyDiscovered).ToString();
                discoverNode.Id = Convert.ToInt32(GroupIDType.NewlyDiscovered);
                discoverNode.NavigateUrl = string.Format(returnUrl, "displayGroup.aspx?groupID=") + Convert.ToInt32(GroupIDType.NewlyDiscovered).ToString();
                discoverNode.HasChildren = false;
                if (!GS.CWWPro)
                {
                    discoverNode.Text = LangObject.getString(LangID, "SDE_NEWLY_DISCOVERED") + "(" + this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.NewlyDiscovered)) + ")";
                }
                else
                {
                    discoverNode.Text = LangObject.getString(LangID, "SDE_NEWLY_DISCOVERED");
                }
                this.AddNode(nodeRoot, discoverNode);
            }
            TreeViewNode mcAfeeNode = new TreeViewNode();
            mcAfeeNode.ImageUrl = serviceRoot + "images/iconFolderBright.gif";
            mcAfeeNode.Value = "group" + Convert.ToInt32(GroupIDType.McAfeeEnhancedSecurity).ToString();
            mcAfeeNode.Id = Convert.ToInt32(GroupIDType.McAfeeEnhancedSecurity);
            mcAfeeNode.NavigateUrl = string.Format(returnUrl, "displayGroup.aspx?groupID=") + Convert.ToInt32(GroupIDType.McAfeeEnhancedSecurity).ToString();
            mcAfeeNode.HasChildren = false;
            if (!GS.CWWPro)
            {
                mcAfeeNode.Text = LangObject.getString(LangID, "SDE_TRELLIX_EMBEDDED_CONTROL") + "(" + this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.McAfeeEnhancedSecurity)) + ")";
            }
            else
            {
                mcAfeeNode.Text = LangObject.getString(LangID, "SDE_TRELLIX_EMBEDDED_CONTROL");
            }
            this.AddNode(nodeRoot, mcAfeeNode);
        }

        /// <summary>
        /// This method is used to add Obrefen Service Groups and Remote Mangement groups as children of printer root group in tree view node
        /// </summary>
        /// <returns></returns>
        private void AddXDMPrinterGroups(List<TreeViewNode> nodeRoot)
        {
            if (mIsCustomerView)
            {
                serviceRoot = "../../";
            }
            Dictionary<string, int> deviceCounts = new Dictionary<string, int>();
            int XDMCount = 0;
            int RMCount = 0;
            bool RecursiveCalculation = false;

            string userLanguage = "en";

            if (!GS.CWWPro)
            {
                deviceCounts.Add(GroupIDType.ObrefenServicesGroups.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.ObrefenServicesGroups)));
                deviceCounts.Add(GroupIDType.PossibleDispatch.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.PossibleDispatch)));
                deviceCounts.Add(GroupIDType.SuppliesReplenishment.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.SuppliesReplenishment)));
                deviceCounts.Add(GroupIDType.CommunicationErrors.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.CommunicationErrors)));
                deviceCounts.Add(GroupIDType.NonCompliant.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.NonCompliant)));
                deviceCounts.Add(GroupIDType.ExternalPrintServerBoxes.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.ExternalPrintServerBoxes)));
                deviceCounts.Add(GroupIDType.DeadQueues.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.DeadQueues)));
                deviceCounts.Add(GroupIDType.DirectPrinters.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.DirectPrinters)));
                foreach (KeyValuePair<string, int> kvp in deviceCounts)
                {
                    XDMCount = XDMCount + kvp.Value;
                }

                deviceCounts.Add("ObrefenServiceGroup", XDMCount);
                deviceCounts.Add(GroupIDType.InScope.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.InScope)));
                // The keys "InScope" and "OutOfScope" must equal the enum names, because they were
                // stored with ToString above.
                RMCount = RMCount + deviceCounts["InScope"];
                deviceCounts.Add(GroupIDType.OutOfScope.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.OutOfScope)));
                RMCount = RMCount + deviceCounts["OutOfScope"];
                deviceCounts.Add("RemoteMangement", RMCount);
            }

            TreeViewNode XDMNode = new TreeViewNode();
            XDMNode.ImageUrl = serviceRoot + "images/iconFolderBright.gif";
            // The services and remote management nodes open the page of their first child group,
            // PossibleDispatch and InScope, not their own.
            XDMNode.NavigateUrl = serviceRoot + "Devices/Printers/displayGroup.aspx?groupID=" + Convert.ToInt32(GroupIDType.PossibleDispatch).ToString();
            XDMNode.Value = "group" + Convert.ToInt32(GroupIDType.ObrefenServicesGroups).ToString();
            XDMNode.Id = Convert.ToInt32(GroupIDType.ObrefenServicesGroups);
            XDMNode.HasChildren = true;
            if (!GS.CWWPro)
            {
                XDMNode.Text = LangObject.getString(LangID, "SDE_OBREFEN_SERVICES_GROUPS") + "(" + deviceCounts[GroupIDType.ObrefenServicesGroups.ToString()] + ")";
            }
            else
            {
                XDMNode.Text = LangObject.getString(LangID, "SDE_OBREFEN_SERVICES_GROUPS");
            }

            TreeViewNode RMNode = new TreeViewNode();
            RMNode.ImageUrl = serviceRoot + "images/iconFolderBright.gif";
            RMNode.NavigateUrl = serviceRoot + "Devices/Printers/displayGroup.aspx?groupID=" + Convert.ToInt32(GroupIDType.InScope).ToString();
            RMNode.Value = "group" + Convert.ToInt32(GroupIDType.RemoteManagement).ToString();
            RMNode.Id = Convert.ToInt32(GroupIDType.RemoteManagement);
            RMNode.HasChildren = true;
            if (!GS.CWWPro)
            {
                RMNode.Text = LangObject.getString(LangID, "SDE_REMOTE_MANAGEMENT") + "(" + deviceCounts["RemoteMangement"] + ")";
            }
            else
            {
                RMNode.Text = LangObject.getString(LangID, "SDE_REMOTE_MANAGEMENT");
            }

            XDMNode.Expanded = false;
            RMNode.Expanded = false;
            this.AddNode(nodeRoot, XDMNode);
            this.AddNode(nodeRoot, RMNode);

            //For Standard Offering adding Non XC/XSA Device group
            TreeViewNode XDMDevicesNode = new TreeViewNode();
            XDMDevicesNode.ImageUrl = serviceRoot + "images/iconFolderBright.gif";
            XDMDevicesNode.NavigateUrl = serviceRoot + "Devices/Printers/displayGroup.aspx?groupID=" + Convert.ToInt32(GroupIDType.ObrefenDevices).ToString();
            XDMDevicesNode.Value = "group" + Convert.ToInt32(GroupIDType.ObrefenDevices).ToString();
            XDMDevicesNode.Id = Convert.ToInt32(GroupIDType.ObrefenDevices);
            XDMDevicesNode.HasChildren = false;
            if (!GS.CWWPro)
            {
                XDMDevicesNode.Text = LangObject.getString(LangID, "SDE_OBREFEN_DEVICES") + "(" + this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.ObrefenDevices)) + ")";
            }
            else
            {
                XDMDevicesNode.Text = LangObject.getString(LangID, "SDE_OBREFEN_DEVICES");
            }
            this.AddNode(nodeRoot, XDMDevicesNode);
        }

        /// <summary>
        /// This method is used to add custom printer groups as children of printer root group in tree view node
        /// </summary>
        /// <returns></returns>
        private void AddCustomPrinterGroups(List<TreeViewNode> nodeRoot)
        {
            if (mIsCustomerView)
            {
                serviceRoot = "../../";
            }
            string returnUrl = serviceRoot + "Devices/Printers/AccessControl/maxGroupCheck.aspx";
            if (mIsCustomerView)
            {
                returnUrl = serviceRoot + "Devices/CustomerView/GroupInfoConfig.aspx?newGroup=True&groupID=" + 0;
            }
            TreeViewNode newGroup = new TreeViewNode();
            newGroup.ImageUrl = serviceRoot + "images/iconFolderDarkNew.gif";

            newGroup.NavigateUrl = returnUrl;
            newGroup.Value = "group" + Convert.ToInt32(GroupIDType.New).ToString();
            newGroup.Id = Convert.ToInt32(GroupIDType.New);
            newGroup.Text = LangObject.getString(LangID, "SDE_NEW_GROUP1");
            this.AddNode(nodeRoot, newGroup);
            // Non-administrators under group-level permissions see only groups linked to their
            // domain groups. The list is loaded once and kept in this instance.
            if (this.GS.gs_GroupLevelPermissions && !Common.IsAdministrator(this.LangObject, this.LangID, false))
                if (sAllDomainGroups == "")
                    sAllDomainGroups = getMemberDomainGroups();
            DataTable dtGroups = null;
            if (!mIsCustomerView)
            {
                if (!this.GS.gs_GroupLevelPermissions || Common.IsAdministrator(this.LangObject, this.LangID, false))
                    dtGroups = this.getGroupsOrgChartStyleOrdered(-1);
                else
                    dtGroups = this.getGroupsOrgChartStyleOrdered(-1, sAllDomainGroups, sDomainName);
            }
            else
            {
                if (!this.GS.gs_GroupLevelPermissions || Common.IsAdministrator(this.LangObject, this.LangID, false))
                    dtGroups = this.getCustomerViewGroupsOrgChartStyleOrdered(-1);
                else
                    dtGroups = this.getCustomerViewGroupsOrgChartStyleOrdered(-1, sAllDomainGroups, sDomainName);
            }
            int tableIndex = 0;
            this.RecursiveAddPrinterGroups(dtGroups, nodeRoot, 1, ref tableIndex);
        }

        /// <summary>
        /// Returns the user's domain group names, comma-separated, and sets sDomainName. The result
        /// is cached in session. Otherwise it is looked up in each known domain until the user's
        /// account matches, and an empty string comes back when none does.
        /// </summary>
        private string getMemberDomainGroups()
        {
            string sLocalMemberGroups = "";

            if (SecurityCommon.GetFromSessionContainer<string>(HttpContext.Current.Session["MemberDomainGroups"]) != null)
            {

                sLocalMemberGroups = SecurityCommon.GetFromSessionContainer<string>(HttpContext.Current.Session["MemberDomainGroups"]);
                sDomainName = SecurityCommon.GetFromSessionContainer<string>(HttpContext.Current.Session["DomainName"]);
            }
            else
            {
                string sUserName = HttpContext.Current.Request.ServerVariables["AUTH_USER"];
                sUserName = sUserName.Replace("//", "/").Replace(@"\", "/").Replace(@"\\", "/");
                Dictionary<string, string> dDomains = DomainGroups.GetDomainsAD();
                string sUser = "";
                string[] sSplit = sUserName.Split(new char[] { '/' });
                if (sSplit.Length > 1)
                    sUser = sSplit[1];
                foreach (KeyValuePair<string, string> domain in dDomains)
                {
                    PrincipalContext pcontext;
                    UserPrincipal up;
                    // A domain that cannot be queried is logged at info level and skipped, and the
                    // next one is tried.
                    try
                    {
                        pcontext = new PrincipalContext(ContextType.Domain, domain.Key);
                        up = UserPrincipal.FindByIdentity(pcontext, sUser);
                    }
                    catch (System.ComponentModel.InvalidEnumArgumentException ie)
                    {
                        ErrorLog.getInstance().logInfo(ie.Message);
                        continue;
                    }
                    catch (System.Runtime.InteropServices.COMException comEx)
                    {
                        ErrorLog.getInstance().logInfo(comEx.Message);
                        continue;
                    }
                    catch (PrincipalServerDownException psde)
                    {
                        ErrorLog.getInstance().logInfo(psde.Message);
                        continue;
                    }
                    catch (ArgumentException ae)
                    {
                        ErrorLog.getInstance().logInfo(ae.Message);
                        continue;
                    }
                    catch (MultipleMatchesException mte)
                    {
                        ErrorLog.getInstance().logInfo(mte.Message);
                        continue;
                    }
                    catch (InvalidCastException ice)
                    {
                        ErrorLog.getInstance().logInfo(ice.Message);
                        continue;
                    }
                    // The match must be exact: the account name translated from the SID has to
                    // equal AUTH_USER as sent. A user with the same name in another domain is not
                    // taken.
                    if (up != null &&   // up IS null if user is not in the domain tested
                        HttpContext.Current.Request.ServerVariables["AUTH_USER"]
                        == Convert.ToString(up.Sid.Translate(typeof(System.Security.Principal.NTAccount))))
                    {

                        PrincipalSearchResult<Principal> groups = up.GetGroups(pcontext);
                        foreach (Principal p in groups)
                        {
                            sLocalMemberGroups = sLocalMemberGroups + p.Name + ",";


                        }
                        // Removes the comma left after the last group name.
                        if (sLocalMemberGroups.Length > 0) sLocalMemberGroups = sLocalMemberGroups.Remove(sLocalMemberGroups.Length - 1, 1);
                        sDomainName = domain.Key;
                        // A group list that fails the text check throws and is never stored in
                        // session.
                        if (!SecurityCommon.ValidateRequestData(sLocalMemberGroups, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.GenericText))
                        {
                            throw new Exception(string.Format("Attempt to input untrusted data - {0}", sLocalMemberGroups));
                        }
                        else HttpContext.Current.Session["MemberDomainGroups"] = SecurityCommon.SaveToSessionContainer(sLocalMemberGroups);
                        HttpContext.Current.Session["DomainName"] = SecurityCommon.SaveToSessionContainer(sDomainName);




                        break;
                    }
                }

            }
            return sLocalMemberGroups;
        }
        /// <summary>
        /// Children of one custom group for the tree, with the same permission filtering as
        /// AddCustomPrinterGroups.
        /// </summary>
        private void AddCustomPrinterGroupsByParent(List<TreeViewNode> nodeRoot, int parentGroup)
        {
            if (this.GS.gs_GroupLevelPermissions && !Common.IsAdministrator(this.LangObject, this.LangID, false))
                if (sAllDomainGroups == "")
                    sAllDomainGroups = getMemberDomainGroups();
            DataTable dtGroups = null;
            if (!mIsCustomerView)
            {
                if (!this.GS.gs_GroupLevelPermissions || Common.IsAdministrator(this.LangObject, this.LangID, false))
                    dtGroups = this.getOrderedGroupsByParent(parentGroup);
                else
                    dtGroups = this.getOrderedGroupsByParent(parentGroup, sAllDomainGroups, sDomainName);
            }
            else
            {
                if (!this.GS.gs_GroupLevelPermissions || Common.IsAdministrator(this.LangObject, this.LangID, false))
                    dtGroups = this.getCustomerViewGroupsOrgChartStyleOrdered(parentGroup);
                else
                    dtGroups = this.getCustomerViewGroupsOrgChartStyleOrdered(parentGroup, sAllDomainGroups, sDomainName);
            }
            int tableIndex = 0;
            this.RecursiveAddPrinterGroups(dtGroups, nodeRoot, 1, ref tableIndex);
        }

        /// <summary>
        /// This method is used to retrieve Obrefen Service Groups Child nodes of printer root group in tree view node
        /// </summary>
        /// <returns></returns>
        private List<TreeViewNode> GetXDMChildNodes()
        {
            List<TreeViewNode> result = new List<TreeViewNode>();
            Dictionary<string, int> deviceCounts = new Dictionary<string, int>();
            int XDMCount = 0;
            int RMCount = 0;

            if (mIsCustomerView)
            {
                serviceRoot = "../../";
            }

            if (!GS.CWWPro)
            {
                deviceCounts.Add(GroupIDType.ObrefenServicesGroups.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.ObrefenServicesGroups)));
                deviceCounts.Add(GroupIDType.PossibleDispatch.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.PossibleDispatch)));
                deviceCounts.Add(GroupIDType.SuppliesReplenishment.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.SuppliesReplenishment)));
                deviceCounts.Add(GroupIDType.CommunicationErrors.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.CommunicationErrors)));
                deviceCounts.Add(GroupIDType.NonCompliant.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.NonCompliant)));
                deviceCounts.Add(GroupIDType.ExternalPrintServerBoxes.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.ExternalPrintServerBoxes)));
                deviceCounts.Add(GroupIDType.DeadQueues.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.DeadQueues)));
                deviceCounts.Add(GroupIDType.DirectPrinters.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.DirectPrinters)));
                foreach (KeyValuePair<string, int> kvp in deviceCounts)
                {
                    XDMCount = XDMCount + kvp.Value;
                }
                deviceCounts.Add("ObrefenServiceGroup", XDMCount);
                deviceCounts.Add(GroupIDType.InScope.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.InScope)));
                RMCount = RMCount + deviceCounts["InScope"];
                deviceCounts.Add(GroupIDType.OutOfScope.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.OutOfScope)));
                RMCount = RMCount + deviceCounts["OutOfScope"];
                deviceCounts.Add("RemoteMangement", RMCount);
            }

            TreeViewNode pdNode = new TreeViewNode();
            pdNode.ImageUrl = serviceRoot + "images/iconFolderBright.gif";
            pdNode.Value = "group" + Convert.ToInt32(GroupIDType.PossibleDispatch).ToString();
            pdNode.Id = Convert.ToInt32(GroupIDType.PossibleDispatch);
            pdNode.NavigateUrl = serviceRoot + "Devices/Printers/displayGroup.aspx?groupID=" + Convert.ToInt32(GroupIDType.PossibleDispatch).ToString();
            pdNode.HasChildren = false;
            if (!GS.CWWPro)
            {
                pdNode.Text = LangObject.getString(LangID, "SDE_POSSIBLE_DISPATCH") + "(" + deviceCounts[GroupIDType.PossibleDispatch.ToString()] + ")";
            }
            else
            {
                pdNode.Text = LangObject.getString(LangID, "SDE_POSSIBLE_DISPATCH");
            }
            this.AddNode(result, pdNode);

            TreeViewNode SRNode = new TreeViewNode();
            SRNode.ImageUrl = serviceRoot + "images/iconFolderBright.gif";
            SRNode.Value = "group" + Convert.ToInt32(GroupIDType.SuppliesReplenishment).ToString();
            SRNode.Id = Convert.ToInt32(GroupIDType.SuppliesReplenishment);
            SRNode.NavigateUrl = serviceRoot + "Devices/Printers/displayGroup.aspx?groupID=" + Convert.ToInt32(GroupIDType.SuppliesReplenishment).ToString();
            SRNode.HasChildren = false;
            if (!GS.CWWPro)
            {
                SRNode.Text = LangObject.getString(LangID, "SDE_SUPPLIES_REPLENISHMENT") + "(" + deviceCounts[GroupIDType.SuppliesReplenishment.ToString()] + ")";
            }
            else
            {
                SRNode.Text = LangObject.getString(LangID, "SDE_SUPPLIES_REPLENISHMENT");
            }
            this.AddNode(result, SRNode);

            TreeViewNode CENode = new TreeViewNode();
            CENode.ImageUrl = serviceRoot + "images/iconFolderBright.gif";
            CENode.Value = "group" + Convert.ToInt32(GroupIDType.CommunicationErrors).ToString();
            CENode.Id = Convert.ToInt32(GroupIDType.CommunicationErrors);
            CENode.NavigateUrl = serviceRoot + "Devices/Printers/displayGroup.aspx?groupID=" + Convert.ToInt32(GroupIDType.CommunicationErrors).ToString();
            CENode.HasChildren = false;
            if (!GS.CWWPro)
            {
                CENode.Text = LangObject.getString(LangID, "SDE_COMMUNICATION_ERRORS") + "(" + deviceCounts[GroupIDType.CommunicationErrors.ToString()] + ")";
            }
            else
            {
                CENode.Text = LangObject.getString(LangID, "SDE_COMMUNICATION_ERRORS");
            }
            this.AddNode(result, CENode);


            TreeViewNode NCNode = new TreeViewNode();
            NCNode.ImageUrl = serviceRoot + "images/iconFolderBright.gif";
            NCNode.Value = "group" + Convert.ToInt32(GroupIDType.NonCompliant).ToString();
            NCNode.Id = Convert.ToInt32(GroupIDType.NonCompliant);
            NCNode.NavigateUrl = serviceRoot + "Devices/Printers/displayGroup.aspx?groupID=" + Convert.ToInt32(GroupIDType.NonCompliant).ToString();
            NCNode.HasChildren = false;
            if (!GS.CWWPro)
            {
                NCNode.Text = LangObject.getString(LangID, "SDE_NONCOMPLIANT") + "(" + deviceCounts[GroupIDType.NonCompliant.ToString()] + ")";
            }
            else
            {
                NCNode.Text = LangObject.getString(LangID, "SDE_NONCOMPLIANT");
            }
            this.AddNode(result, NCNode);

            return result;
        }

        /// <summary>
        /// This method is used to retrieve Remote Management DeviceGroups Child nodes of printer root group in tree view node
        /// </summary>
        /// <returns></returns>
        private List<TreeViewNode> GetRemoteMgmtChildNodes()
        {
            List<TreeViewNode> result = new List<TreeViewNode>();
            Dictionary<string, int> deviceCounts = new Dictionary<string, int>();
            int XDMCount = 0;
            int RMCount = 0;

            if (mIsCustomerView)
            {
                serviceRoot = "../../";
            }

            if (!GS.CWWPro)
            {
                deviceCounts.Add(GroupIDType.ObrefenServicesGroups.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.ObrefenServicesGroups)));
                deviceCounts.Add(GroupIDType.PossibleDispatch.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.PossibleDispatch)));
                deviceCounts.Add(GroupIDType.SuppliesReplenishment.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.SuppliesReplenishment)));
                deviceCounts.Add(GroupIDType.CommunicationErrors.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.CommunicationErrors)));
                deviceCounts.Add(GroupIDType.NonCompliant.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.NonCompliant)));
                deviceCounts.Add(GroupIDType.ExternalPrintServerBoxes.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.ExternalPrintServerBoxes)));
                deviceCounts.Add(GroupIDType.DeadQueues.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.DeadQueues)));
                deviceCounts.Add(GroupIDType.DirectPrinters.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.DirectPrinters)));
                foreach (KeyValuePair<string, int> kvp in deviceCounts)
                {
                    XDMCount = XDMCount + kvp.Value;
                }
                deviceCounts.Add("ObrefenServiceGroup", XDMCount);
                deviceCounts.Add(GroupIDType.InScope.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.InScope)));
                RMCount = RMCount + deviceCounts["InScope"];
                deviceCounts.Add(GroupIDType.OutOfScope.ToString(), this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.OutOfScope)));
                RMCount = RMCount + deviceCounts["OutOfScope"];
                deviceCounts.Add("RemoteMangement", RMCount);
            }


            TreeViewNode InScopeNode = new TreeViewNode();
            InScopeNode.ImageUrl = serviceRoot + "images/iconFolderBright.gif";
            InScopeNode.Value = "group" + Convert.ToInt32(GroupIDType.InScope).ToString();
            InScopeNode.Id = Convert.ToInt32(GroupIDType.InScope);
            InScopeNode.NavigateUrl = serviceRoot + "Devices/Printers/displayGroup.aspx?groupID=" + Convert.ToInt32(GroupIDType.InScope).ToString();
            InScopeNode.HasChildren = false;
            if (!GS.CWWPro)
            {
                InScopeNode.Text = LangObject.getString(LangID, "SDE_MANAGED_DEVICES") + "(" + deviceCounts[GroupIDType.InScope.ToString()] + ")";
            }
            else
            {
                InScopeNode.Text = LangObject.getString(LangID, "SDE_MANAGED_DEVICES");
            }
            this.AddNode(result, InScopeNode);

            TreeViewNode OutScopeNode = new TreeViewNode();
            OutScopeNode.ImageUrl = serviceRoot + "images/iconFolderBright.gif";
            OutScopeNode.Value = "group" + Convert.ToInt32(GroupIDType.OutOfScope).ToString();
            OutScopeNode.Id = Convert.ToInt32(GroupIDType.OutOfScope);
            OutScopeNode.NavigateUrl = serviceRoot + "Devices/Printers/displayGroup.aspx?groupID=" + Convert.ToInt32(GroupIDType.OutOfScope).ToString();
            OutScopeNode.HasChildren = false;
            if (!GS.CWWPro)
            {
                OutScopeNode.Text = LangObject.getString(LangID, "SDE_UNMANAGED_DEVICES") + "(" + deviceCounts[GroupIDType.OutOfScope.ToString()] + ")";
            }
            else
            {
                OutScopeNode.Text = LangObject.getString(LangID, "SDE_UNMANAGED_DEVICES");
            }
            this.AddNode(result, OutScopeNode);

            return result;
        }

        /// <summary>
        /// This method is used to add ADR printer groups as children of printer root group in tree view node
        /// </summary>
        /// <returns></returns>
        private void AddADRPrinterGroups(List<TreeViewNode> nodeRoot)
        {
            if (mIsCustomerView)
            {
                serviceRoot = "../../";
            }
            TreeViewNode amrNode = new TreeViewNode();
            amrNode.ImageUrl = serviceRoot + "images/iconFolderLightMetered.gif";
            amrNode.Value = "group" + Convert.ToInt32(GroupIDType.AutomaticMeterRead).ToString();
            amrNode.Id = Convert.ToInt32(GroupIDType.AutomaticMeterRead);
            amrNode.NavigateUrl = serviceRoot + "Devices/Printers/displayGroup.aspx?groupID=" + Convert.ToInt32(GroupIDType.AutomaticMeterRead).ToString();
            amrNode.HasChildren = false;
            if (!GS.CWWPro)
            {
                amrNode.Text = LangObject.getString(LangID, "SDE_AUTOMATIC_METER_READ") + "(" + this.getDeviceCountByGroupID(Convert.ToInt32(GroupIDType.AutomaticMeterRead)) + ")";
            }
            else
            {
                amrNode.Text = LangObject.getString(LangID, "SDE_AUTOMATIC_METER_READ");
            }
            this.AddNode(nodeRoot, amrNode);
        }

        /// <summary>
        /// This method is used to add a node as a child to its respective parent node
        /// </summary>
        /// <returns></returns>
        private void AddNode(List<TreeViewNode> nodeParent, TreeViewNode nodeNew)
        {
            if (!mIsCustomerView)
            {
                nodeNew.Target = TARGET;
            }
            nodeParent.Add(nodeNew);
        }

        /// <summary>
        ///This method is used to add custom printer groups of the given level as children of printer group in tree view node
        /// </summary>
        /// <returns></returns>
        private bool RecursiveAddPrinterGroups(DataTable dtGroups, List<TreeViewNode> nodeParent, int nChildLevel, ref int tableIndex)
        {
            if (dtGroups == null || nodeParent == null)
                return false;
            if (mIsCustomerView)
            {
                serviceRoot = "../../";
            }
            string returnUrl = serviceRoot + "Devices/Printers/displayGroup.aspx?groupID=" + "{0}";
            if (mIsCustomerView)
            {
                returnUrl = serviceRoot + "Devices/CustomerView/DisplayGroup.aspx?groupID=" + "{0}";
            }
            TreeViewNode childNode = null;
            while (dtGroups.Rows.Count > tableIndex)
            {
                int groupID = Common.getDBInt32(dtGroups.Rows[tableIndex], "g_groupID");
                string groupName = dtGroups.Rows[tableIndex]["g_groupName"].ToString();
                int level = Common.getDBInt32(dtGroups.Rows[tableIndex], "g_level");
                if (level == nChildLevel)
                {
                    GroupDB pDB = new GroupDB(this.GS.Dsn);
                    childNode = new TreeViewNode();
                    //beginning of n level
                    childNode.Expanded = false;
                    childNode.ImageUrl = serviceRoot + "images/iconFolderDark.gif";
                    childNode.Value = "group" + groupID.ToString();
                    childNode.Id = groupID;
                    childNode.NavigateUrl = string.Format(returnUrl, groupID.ToString());
                    // One database query per node to decide whether the expand marker is shown.
                    childNode.HasChildren = pDB.ChildrenExist(groupID);
                    if (!GS.CWWPro)
                    {
                        // Group names are escaped before going into node text.
                        childNode.Text = SecurityCommon.Escape(groupName) + "(" +
                            this.getDeviceCountByGroupID(groupID) + ")";
                    }
                    else
                    {
                        childNode.Text = SecurityCommon.Escape(groupName);
                    }
                    this.AddNode(nodeParent, childNode);
                }

                tableIndex++;
            }
            return false;
        }

        /// <summary>
        /// Sorted subtree under parentGroup, built from only that parent's rows. The same recursion
        /// as the full tree is used, so the levels start at 1.
        /// </summary>
        private DataTable getOrderedGroupsByParent(int parentGroup)
        {
            GroupDB pDB = new GroupDB(this.GS.Dsn);
            DataTable dtGroups = pDB.getAllCustomGroupsByParentGroup(parentGroup);
            DataTable dtSortedGroups = new DataTable();

            foreach (DataColumn dc in dtGroups.Columns)
                dtSortedGroups.Columns.Add(new DataColumn(dc.ColumnName, dc.DataType, dc.Expression));

            dtSortedGroups.Columns.Add("g_level", typeof(Int32));
            this.getGroupsOrgChartStyleOrdered(parentGroup, 0, dtGroups, dtSortedGroups);

            return dtSortedGroups;
        }

        private DataTable getOrderedGroupsByParent(int parentGroup, string sMemberGroups, string sDomainName)
        {
            GroupDB pDB = new GroupDB(this.GS.Dsn);
            DataTable dtGroups = pDB.getAllCustomGroupsByParentGroup(parentGroup, sMemberGroups, sDomainName);
            DataTable dtSortedGroups = new DataTable();

            foreach (DataColumn dc in dtGroups.Columns)
                dtSortedGroups.Columns.Add(new DataColumn(dc.ColumnName, dc.DataType, dc.Expression));

            dtSortedGroups.Columns.Add("g_level", typeof(Int32));
            this.getGroupsOrgChartStyleOrdered(parentGroup, 0, dtGroups, dtSortedGroups);

            return dtSortedGroups;
        }

        /// <summary>
        /// This method is used to get customer view group table columns,ordered as like group tables as in org chart parent group id
        /// </summary>
        public DataTable getCustomerViewGroupsOrgChartStyleOrdered(int parentGroupId)
        {
            try
            {
                GroupDB pDB = new GroupDB(this.GS.Dsn);
                DataTable lstGroups = pDB.getAllCustomGroupsCustomerViewableByParentGroup(parentGroupId);

                lstGroups.Columns.Add("g_level", typeof(Int32));

                //To indicate that they are all displayed at Level 1 in the tree view
                foreach (DataRow row in lstGroups.Rows)
                {
                    row["g_level"] = 1;
                }

                return lstGroups;
            }
            catch (DuplicateNameException exDuplicateNameException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", exDuplicateNameException);
                return null;
            }
            catch (InvalidExpressionException exInvalidExpressionException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", exInvalidExpressionException);
                return null;
            }
            catch (InvalidOperationException exInvalidOperationException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", exInvalidOperationException);
                return null;
            }
            catch (SqlException exSqlException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", exSqlException);
                return null;
            }
            catch (ArgumentException argExp)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", argExp);
                return null;
            }
            catch (NotSupportedException noSupp)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", noSupp);
                return null;
            }
            catch (System.Reflection.TargetInvocationException targetInv)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", targetInv);
                return null;
            }
            catch (MethodAccessException methAcc)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", methAcc);
                return null;
            }
            catch (MemberAccessException memAcc)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", memAcc);
                return null;
            }
            catch (TypeLoadException typeLoad)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", typeLoad);
                return null;
            }
            catch (System.Runtime.InteropServices.COMException comEx)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", comEx);
                return null;
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException invalidComObj)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", invalidComObj);
                return null;
            }
        }

        /// <summary>
        /// This method is used to get customer view group table columns,ordered as like group tables as in org chart parent group id
        /// </summary>
        public DataTable getCustomerViewGroupsOrgChartStyleOrdered(int parentGroupId, string sAllGroups, string sDomainName)
        {
            try
            {
                GroupDB pDB = new GroupDB(this.GS.Dsn);
                DataTable lstGroups = pDB.getAllCustomGroupsCustomerViewableByParentGroup(parentGroupId, sAllGroups, sDomainName);

                lstGroups.Columns.Add("g_level", typeof(Int32));

                //To indicate that they are all displayed at Level 1 in the tree view
                foreach (DataRow row in lstGroups.Rows)
                {
                    row["g_level"] = 1;
                }

                return lstGroups;
            }
            catch (DuplicateNameException exDuplicateNameException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", exDuplicateNameException);
                return null;
            }
            catch (InvalidExpressionException exInvalidExpressionException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", exInvalidExpressionException);
                return null;
            }
            catch (InvalidOperationException exInvalidOperationException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", exInvalidOperationException);
                return null;
            }
            catch (SqlException exSqlException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", exSqlException);
                return null;
            }
            catch (ArgumentException argExp)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", argExp);
                return null;
            }
            catch (NotSupportedException noSupp)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", noSupp);
                return null;
            }
            catch (System.Reflection.TargetInvocationException targetInv)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", targetInv);
                return null;
            }
            catch (MethodAccessException methAcc)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", methAcc);
                return null;
            }
            catch (MemberAccessException memAcc)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", memAcc);
                return null;
            }
            catch (TypeLoadException typeLoad)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", typeLoad);
                return null;
            }
            catch (System.Runtime.InteropServices.COMException comEx)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", comEx);
                return null;
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException invalidComObj)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getCustomerViewGroupsOrgChartStyleOrdered ", invalidComObj);
                return null;
            }
        }

        /// <summary>
        /// This method retrieves queue component's root node
        /// </summary>
        /// <returns></returns>
        public List<TreeViewNode> GetQueueRootNode()
        {
            if (mIsCustomerView)
            {
                serviceRoot = "../../";
            }
            List<TreeViewNode> result = new List<TreeViewNode>();
            TreeViewNode root = new TreeViewNode();
            root.Expanded = true;
            // Fixed IDs 1000 and 1001 are what GetQueueGroupNode switches on.
            root.Id = 1000;
            root.HasChildren = true;
            root.NavigateUrl = serviceRoot + "Devices/Queues/addServer.aspx?serverID=0";
            root.ImageUrl = serviceRoot + "images/iconNetworkServers.gif";
            root.Text = LangObject.getString(LangID, "SDE_MANAGED_PRINT_SERVERS");
            root.Target = TARGET;
            result.Add(root);

            TreeViewNode AD = new TreeViewNode();
            AD.Expanded = true;
            AD.Id = 1001;
            AD.HasChildren = true;
            AD.ImageUrl = serviceRoot + "images/iconActiveDirectory.gif";
            AD.Text = LangObject.getString(LangID, "SDE_ACTIVE_DIRECTORIES");
            AD.NavigateUrl = serviceRoot + "Devices/Queues/addDirectory2.aspx?directoryID=0";
            AD.Target = TARGET;
            result.Add(AD);

            return result;
        }

        /// <summary>
        /// This method is used to retrieve queue groups using node id.
        /// </summary>
        /// <returns></returns>
        public List<TreeViewNode> GetQueueGroupNode(int NodeId)
        {
            List<TreeViewNode> result = new List<TreeViewNode>();
            switch (NodeId)
            {
                case 1000://servers
                    AddQueueServers(result);
                    break;

                case 1001://AD servers
                    AddADServers(result);
                    break;
            }

            return result;
        }

        private void AddQueueServers(List<TreeViewNode> nodeServers)
        {
            if (mIsCustomerView)
            {
                serviceRoot = "../../";
            }
            TreeViewNode newServer = new TreeViewNode();
            newServer.ImageUrl = serviceRoot + "images/iconServerNew_larger.gif";
            newServer.Value = "server0";
            newServer.Id = 10;
            newServer.NavigateUrl = serviceRoot + "Devices/Queues/addServer.aspx?serverID=0";
            newServer.Text = LangObject.getString(LangID, "SDE_ADDDELETE_SERVER");
            this.AddNode(nodeServers, newServer);

            ComputersDB db = new ComputersDB(this.GS.Dsn);

            using (IDataReader dr = db.getAllServerNamesOrdered())
            {
                if (dr == null)
                    return;

                while (dr.Read())
                {
                    int ID = dr.GetInt32(dr.GetOrdinal("c_ComputersID"));
                    string name = dr.GetString(dr.GetOrdinal("c_Name"));

                    //Should not get this name or id, but double check that server.1 does not get added.
                    if (ID > 1)
                    {
                        TreeViewNode tmpServer = new TreeViewNode();
                        tmpServer.ImageUrl = serviceRoot + "images/iconServer_larger.gif";
                        tmpServer.Value = "server" + ID.ToString();
                        tmpServer.Id = ID;
                        tmpServer.NavigateUrl = serviceRoot + "Devices/Queues/displayServer.aspx?serverID=" + ID.ToString();
                        tmpServer.Text = SecurityCommon.Escape(name);
                        this.AddNode(nodeServers, tmpServer);
                    }
                }
            }
        }

        private void AddADServers(List<TreeViewNode> nodeADs)
        {
            if (mIsCustomerView)
            {
                serviceRoot = "../../";
            }
            TreeViewNode newAD = new TreeViewNode();
            newAD.ImageUrl = serviceRoot + "images/iconActiveDirectoryNew.gif";
            newAD.Value = "directory0";
            newAD.Id = 11;
            newAD.NavigateUrl = serviceRoot + "Devices/Queues/addDirectory2.aspx?directoryID=0";
            newAD.Text = LangObject.getString(LangID, "SDE_ADDDELETE_DIRECTORY");
            this.AddNode(nodeADs, newAD);

            DomainsDB db = new DomainsDB(this.GS.Dsn);
            using (IDataReader dr = db.getAllDirectories())
            {
                if (dr == null)
                    return;

                while (dr.Read())
                {
                    int ID = dr.GetInt32(dr.GetOrdinal("do_DomainsID"));
                    string FQDN = dr.GetString(dr.GetOrdinal("do_FQDN"));
                    TreeViewNode tmpAD = new TreeViewNode();
                    tmpAD.ImageUrl = serviceRoot + "images/iconActiveDirectory.gif";
                    tmpAD.Value = "directory" + ID.ToString();
                    tmpAD.Id = ID;
                    tmpAD.NavigateUrl = serviceRoot + "Devices/Queues/displayDirectory.aspx?directoryID=" + ID.ToString();
                    tmpAD.Text = SecurityCommon.Escape(FQDN);
                    this.AddNode(nodeADs, tmpAD);
                }
            }
        }

        /// <summary>
        /// This method retrieves computer component's root node
        /// </summary>
        /// <returns></returns>
        public List<TreeViewNode> GetComputerRootNode()
        {
            if (mIsCustomerView)
            {
                serviceRoot = "../../";
            }
            List<TreeViewNode> result = new List<TreeViewNode>();
            TreeViewNode root = new TreeViewNode();
            root.Expanded = true;
            root.HasChildren = true;
            // Fixed IDs 1000 and 1001 are what GetComputerGroupNode switches on. 1002 is handled
            // there but has no root node here.
            root.Id = 1000;
            root.ImageUrl = serviceRoot + "images/iconComputers.gif";
            root.Text = LangObject.getString(LangID, "SDE_COMPUTERS");
            root.Target = TARGET;
            root.NavigateUrl = "javascript:void(0)";
            result.Add(root);

            TreeViewNode domains = new TreeViewNode();
            domains.Expanded = true;
            domains.ImageUrl = serviceRoot + "images/iconDomains.gif";
            domains.Text = LangObject.getString(LangID, "SDE_DOMAINS");
            domains.Id = 1001;
            domains.NavigateUrl = "javascript:void(0)";
            domains.Target = TARGET;
            result.Add(domains);

            return result;
        }

        /// <summary>
        /// This method is used to retrieve computer groups using node id.
        /// </summary>
        /// <returns></returns>
        public List<TreeViewNode> GetComputerGroupNode(int NodeId)
        {
            List<TreeViewNode> result = new List<TreeViewNode>();
            switch (NodeId)
            {
                case 1000:
                    AddComputerGroups(result);
                    break;

                case 1001:
                    AddDomains(result);
                    break;

                case 1002:
                    AddJTAGroups(result);
                    break;
            }

            return result;
        }

        private void AddComputerGroups(List<TreeViewNode> nodeComputers)
        {
            if (mIsCustomerView)
            {
                serviceRoot = "../../";
            }
            TreeViewNode allNode = new TreeViewNode();
            allNode.ImageUrl = serviceRoot + "images/iconFolderBright.gif";
            allNode.Value = "computer" + Convert.ToInt32(ComputersGroupIDType.All).ToString();
            allNode.NavigateUrl = serviceRoot + "Devices/Computers/displayComputers.aspx?ComputersGroupID=" + Convert.ToInt32(ComputersGroupIDType.All).ToString();
            allNode.Text = LangObject.getString(LangID, "SDE_ALL2");
            allNode.Id = Convert.ToInt32(ComputersGroupIDType.All);
            this.AddNode(nodeComputers, allNode);

            TreeViewNode workStationNode = new TreeViewNode();
            workStationNode.ImageUrl = serviceRoot + "images/iconFolderBright.gif";
            workStationNode.Value = "computer" + Convert.ToInt32(ComputersGroupIDType.Workstations).ToString();
            workStationNode.NavigateUrl = serviceRoot + "Devices/Computers/displayComputers.aspx?ComputersGroupID=" + Convert.ToInt32(ComputersGroupIDType.Workstations).ToString();
            workStationNode.Text = LangObject.getString(LangID, "SDE_WORKSTATIONS");
            workStationNode.Id = Convert.ToInt32(ComputersGroupIDType.Workstations);
            this.AddNode(nodeComputers, workStationNode);

            TreeViewNode serversNode = new TreeViewNode();
            serversNode.ImageUrl = serviceRoot + "images/iconFolderBright.gif";
            serversNode.Value = "computer" + Convert.ToInt32(ComputersGroupIDType.Servers).ToString();
            serversNode.NavigateUrl = serviceRoot + "Devices/Computers/displayComputers.aspx?ComputersGroupID=" + Convert.ToInt32(ComputersGroupIDType.Servers).ToString();
            serversNode.Id = Convert.ToInt32(ComputersGroupIDType.Servers);
            serversNode.Text = LangObject.getString(LangID, "SDE_SERVERS");
            this.AddNode(nodeComputers, serversNode);
        }

        private void AddDomains(List<TreeViewNode> nodeDomains)
        {
            if (mIsCustomerView)
            {
                serviceRoot = "../../";
            }
            DomainsDB db = new DomainsDB(this.GS.Dsn);

            using (IDataReader dr = db.getAllManagedDomains())
            {
                if (dr == null)
                    return;

                while (dr.Read())
                {
                    int ID = dr.GetInt32(dr.GetOrdinal("do_DomainsID"));
                    string name = dr.GetString(dr.GetOrdinal("do_WindowsName"));

                    TreeViewNode tmpNode = new TreeViewNode();
                    tmpNode.ImageUrl = serviceRoot + "images/iconDomain.gif";
                    tmpNode.Value = "domain" + ID.ToString();
                    tmpNode.Id = ID;
                    tmpNode.NavigateUrl = serviceRoot + "Devices/Computers/displayComputers.aspx?DomainID=" + ID.ToString();
                    tmpNode.Text = SecurityCommon.Escape(name);
                    this.AddNode(nodeDomains, tmpNode);
                }
            }
        }

        private void AddJTAGroups(List<TreeViewNode> nodeAgents)
        {
            if (mIsCustomerView)
            {
                serviceRoot = "../../";
            }
            TreeViewNode jtaServer2 = new TreeViewNode();
            jtaServer2.ImageUrl = serviceRoot + "images/iconFolderBright.gif";
            jtaServer2.Value = "computer" + Convert.ToInt32(ComputersGroupIDType.AgentAnotherReportingServer).ToString();
            jtaServer2.NavigateUrl = serviceRoot + "Devices/Computers/displayComputers.aspx?ComputersGroupID=" + Convert.ToInt32(ComputersGroupIDType.AgentAnotherReportingServer).ToString();
            jtaServer2.Text = LangObject.getString(LangID, "SDE_REPORTS_ANOTHER_SERVER");
            jtaServer2.Id = Convert.ToInt32(ComputersGroupIDType.AgentAnotherReportingServer);
            this.AddNode(nodeAgents, jtaServer2);
        }

        /// <summary>
        /// Get Comma separated Group Parent IDs from Group ID
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public string getCommaSeparatedGroupParentsId(int groupId)
        {
            try
            {
                GroupDB pDB = new GroupDB(this.GS.Dsn);
                string commaSeparatedGroupParentsId = pDB.getCommaSeparatedGroupParentsId(groupId);
                return commaSeparatedGroupParentsId;
            }
            catch (InvalidOperationException exInvalidOperationException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered ", exInvalidOperationException);
                return null;
            }
            catch (SqlException exSqlException)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered ", exSqlException);
                return null;
            }
            catch (ArgumentException argExp)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered ", argExp);
                return null;
            }
            catch (NotSupportedException noSupp)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered ", noSupp);
                return null;
            }
            catch (System.Reflection.TargetInvocationException targetInv)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered ", targetInv);
                return null;
            }
            catch (MethodAccessException methAcc)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered ", methAcc);
                return null;
            }
            catch (MemberAccessException memAcc)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered ", memAcc);
                return null;
            }
            catch (TypeLoadException typeLoad)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered ", typeLoad);
                return null;
            }
            catch (System.Runtime.InteropServices.COMException comEx)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered ", comEx);
                return null;
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException invalidComObj)
            {
                ErrorLog.getInstance().logError("Exception caught during Group.getGroupsOrgChartStyleOrdered ", invalidComObj);
                return null;
            }
        }
        #endregion
    }//end Group Class

}//end namespace
