using System.Collections;
using System.Collections.Generic;
using System.Linq;


using Obrefen.CWW.CWWLib;
using CaldaNex.Utilities;

namespace CaldaNex.Process.DeviceManager
{
    /// <summary>
    /// This is the exposed service for the Device Group Manager.
    /// 
    /// This service provides methods to create/edit and delete device 
    /// groups.  To aid in UI navigation it also provides methods to get a 
    /// tree structure of all the groups in the system.
    /// 
    /// This service also provides methods to add/remove devices to/from a 
    /// device group.
    /// </summary>
    public class DeviceGroupManager
    {
        /// <summary>
        /// Returns all the groups in the database as a tree.
        /// </summary>
        /// <returns>GroupCollection - a tree structure</returns>
        public static GroupCollection GetAllGroups()
        {
            // The collection starts flat with every visible group at top level; BuildTree then
            // moves each child under its parent.
            GroupCollection tc = new GroupCollection();
            tc.GroupTreeNode = new ArrayList();

            // Ids come boxed from the reader, so each is cast back to int; a non-int column type
            // would fail here at run time.
            foreach (object id in GetAllGroupIds())
            {
                // One query per group, so loading N groups costs N+1 round trips.
                Group g = GetGroupByID((int)id);
                // A group deleted since its id was read is left out.
                if (g != null)
                    tc.GroupTreeNode.Add(g);
            }
            tc.BuildTree();

            return tc;
        }

        /// <summary>
        /// This adds a new device group to the system or updates information
        /// about an existing device group.
        /// </summary>
        /// <param name="group"></param>
        /// <returns>int - generated group id</returns>
        public static int AddorUpdateGroup(Group group)
        {
            // Keys must match the column names GroupDB expects; a missing key is not caught here.
            Hashtable groupInfo = new Hashtable();

            groupInfo["g_groupID"] = group.groupID;
            groupInfo["g_groupName"] = group.groupName;
            groupInfo["g_ownerName"] = group.ownerName;
            groupInfo["g_ownerEmail"] = group.ownerEmail;
            groupInfo["g_ownerPhone"] = group.ownerPhone;
            groupInfo["g_ownerURL"] = group.ownerURL;
            groupInfo["g_ownerLocation"] = group.ownerLocation;
            groupInfo["g_comment"] = group.comment;
            groupInfo["g_pollingSelection"] = group.pollingSelection;
            groupInfo["g_pollingSettings"] = group.pollingSettings;
            groupInfo["g_historySelection"] = group.historySelection;
            groupInfo["g_historySettings"] = group.historySettings;
            groupInfo["g_locationSyncSelection"] = group.locationSyncSelection;
            groupInfo["g_assetMgrExportSched"] = group.assetMgrExportSched;
            groupInfo["g_assetMgrExportEvent"] = group.assetMgrExportEvent;
            // A parentGroupID of -1 marks a top-level group when the tree is built; any other
            // value must name an existing group or the node drops out of the tree.
            groupInfo["g_parentGroupID"] = group.parentGroupID;
            groupInfo["g_filterInExpression"] = group.filterInExpression;
            groupInfo["g_inheritFromParent"] = group.inheritFromParent;
            groupInfo["g_orderIndex"] = group.orderIndex;
            groupInfo["g_commTimeout"] = group.commTimeout;
            groupInfo["g_commRetries"] = group.commRetries;
            // The managed value sent here is not what GetGroupByID returns, since reads take the
            // status from the group id instead.
            groupInfo["g_managedStatus"] = group.managed;

            GroupDB gd = new GroupDB(DBUtils.DBConn);
            // The returned id is the generated one for a new group.
            return gd.AddorUpdateGroup(groupInfo);
        }

        /// <summary>
        /// This deletes a device group. By deleting a group, devices in the
        /// group will NOT be deleted. However, all the child groups will be
        /// deleted.
        /// </summary>
        /// <param name="groupId"></param>
        public static void DeleteGroup(int groupId)
        {

            GroupDB gd = new GroupDB(DBUtils.DBConn);
            // Child groups are deleted along with this group, but its devices are not.
            gd.deleteGroup(groupId);

        }

        /// <summary>
        /// Return the Group object for the given device group id.
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public static Group GetGroupByID(int groupId)
        {
            GroupDB gd = new GroupDB(DBUtils.DBConn);

            System.Data.IDataReader rdr = gd.getGroupByGroupID(groupId);

            // An unknown id has no row, so null is returned.
            if (!rdr.Read())
            {
                rdr.Close();
                return null;
            }

            // Every group starts with an empty child list, so BuildTree can add children without a
            // null check.
            Group g = new Group(DBUtils.getDBStringEmpty(rdr, "g_groupName"),
               DBUtils.getDBInt32(rdr, "g_groupId"), new ArrayList());

            g.assetMgrExportEvent = DBUtils.getDBInt32(rdr, "g_assetMgrExportEvent");
            g.assetMgrExportSched = DBUtils.getDBInt32(rdr, "g_assetMgrExportSched");
            g.comment = DBUtils.getDBStringEmpty(rdr, "g_comment");
            g.commRetries = DBUtils.getDBInt32(rdr, "g_commRetries");
            g.commTimeout = DBUtils.getDBInt32(rdr, "g_commTimeout");
            g.filterInExpression = DBUtils.getDBStringEmpty(rdr, "g_filterInExpression");
            g.historySelection = DBUtils.getDBInt32(rdr, "g_historySelection");
            g.historySettings = DBUtils.getDBInt32(rdr, "g_historySettings");
            g.inheritFromParent = DBUtils.getDBBit(rdr, "g_inheritFromParent");
            g.locationSyncSelection = DBUtils.getDBInt32(rdr, "g_locationSyncSelection");
            g.orderIndex = DBUtils.getDBInt32(rdr, "g_orderIndex");
            g.ownerEmail = DBUtils.getDBStringEmpty(rdr, "g_ownerEmail");
            g.ownerLocation = DBUtils.getDBStringEmpty(rdr, "g_ownerLocation");
            g.ownerName = DBUtils.getDBStringEmpty(rdr, "g_ownerName");
            g.ownerPhone = DBUtils.getDBStringEmpty(rdr, "g_ownerPhone");
            g.ownerURL = DBUtils.getDBStringEmpty(rdr, "g_ownerURL");
            g.parentGroupID = DBUtils.getDBInt32(rdr, "g_parentGroupID");
            g.pollingSelection = DBUtils.getDBInt32(rdr, "g_pollingSelection");
            g.pollingSettings = DBUtils.getDBInt32(rdr, "g_pollingSettings");
            // Ignore the group managed status from the database 
            g.managed = GetGroupManagedStatus(groupId);
            // The reader is only closed on the normal path; an exception in the reads above leaves
            // it open.
            rdr.Close();

            return g;
        }

        /// <summary>
        /// Return all group names as an ArrayList of strings ("List of Strings")
        /// </summary>
        /// <returns></returns>
        public static ArrayList GetAllGroupNames()
        {
            GroupDB gd = new GroupDB(DBUtils.DBConn);

            System.Data.IDataReader rdr = gd.getAllGroupNames();
            ArrayList alist = new ArrayList();

            while (rdr.Read())
            {
                // Only the first column is taken, so the query must return the name first.
                alist.Add(rdr[0]);
            }
            rdr.Close();

            return alist;
        }


        /// <summary>
        /// Given a groupId return the group name
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public static string GetGroupNameById(int groupId)
        {
            GroupDB gd = new GroupDB(DBUtils.DBConn);
            return gd.getGroupNameByID(groupId);
        }


        /// <summary>
        /// Adds a device to a device group.
        /// </summary>
        /// <param name="printerId"></param>
        /// <param name="groupId"></param>
        public void AddPrinterToGroup(int printerId, int groupId)
        {
            GroupDB gd = new GroupDB(DBUtils.DBConn);
            gd.addGroupDevice(printerId, groupId);
        }

        /// <summary>
        /// Removes a device from a device group.
        /// </summary>
        /// <param name="printerId"></param>
        /// <param name="groupId"></param>
        public void RemovePrinterFromGroup(int printerId, int groupId)
        {
            GroupDB gd = new GroupDB(DBUtils.DBConn);
            gd.deleteGroupDevice(printerId, groupId);
        }

        /// <summary>
        /// Removes all the devices from a device group.  This does not
        /// remove the device from the system, only from the group.
        /// </summary>
        /// <param name="groupId"></param>
        public void RemoveAllPrintersFromGroup(int groupId)
        {
            GroupDB gd = new GroupDB(DBUtils.DBConn);
            gd.deleteAllGroupDevices(groupId);
        }
        /// <summary>
        /// Get all group ids.
        /// </summary>
        /// <returns></returns>
        private static ArrayList GetAllGroupIds()
        {
            ArrayList groupIds = new ArrayList();

            GroupDB gd = new GroupDB(DBUtils.DBConn);
            // Only visible groups are returned, so hidden groups never reach the tree.
            using (System.Data.IDataReader rdr = gd.getAllVisibleGroupIDs())
            {

                while (rdr.Read())
                {
                    groupIds.Add(rdr[0]);
                }
            }

            return groupIds;
        }

        /// <summary>
        /// Get Group Managed Status from its group id
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        private static int GetGroupManagedStatus(int groupId)
        {
            // Id 15 maps to MANAGED_GROUP (1), id 3 to ALL_GROUP (3) and every other id to
            // UNMANAGED_GROUP (2).
            switch (groupId)
            {
                case 15:
                    return 1;
                case 3:
                    return 3;
                default:
                    return 2;
            }
        }
    }
}
