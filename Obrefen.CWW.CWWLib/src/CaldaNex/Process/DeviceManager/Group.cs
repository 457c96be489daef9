using System.Collections;
using System.Collections.Generic;

namespace CaldaNex.Process.DeviceManager
{
    /// <summary>
    /// 
    /// <para>This class holds a description of a device group.
    /// This class can also hold multiple child device groups and its device 
    /// group parent in order to be a container for a "tree structure".  
    /// The tree structure is used for GUI navigation for
    /// UI navigation when viewing or setting parameters for all the
    /// groups in the system as a whole.</para>
    /// 
    /// </summary>
    public class Group
    {
        /// <summary>
        /// These are static fields, not const, so any caller can change them for the whole process.
        /// </summary>
        public static int MANAGED_GROUP = 1;
        public static int UNMANAGED_GROUP = 2;
        public static int ALL_GROUP = 3;
        public static int ROOT_GROUP = 4;

        public string groupName = "";
        public int groupID = 0;
        public int pollingSelection = 0;
        public int pollingSettings = 0;
        public int historySelection = 0;
        public int historySettings = 0;
        public int locationSyncSelection = 0;
        public int assetMgrExportSched = 0;
        public int assetMgrExportEvent = 0;
        /// <summary>
        /// Zero is the default, but -1 is the value BuildTree treats as top level, so a new Group
        /// must be given a parent explicitly.
        /// </summary>
        public int parentGroupID = 0;
        public string ownerName = "";
        public string ownerEmail = "";
        public string ownerPhone = "";
        public string ownerURL = "";
        public string ownerLocation = "";
        public string comment = "";
        public string filterInExpression = "";
        public bool inheritFromParent = false;
        public int orderIndex = 0;
        public int commTimeout;
        public int commRetries;
        public int managed;

        /// <summary>
        /// List of other Groups.  Used to support a tree like structure.
        /// </summary>
        public ArrayList children = null;

        public Group()
        {


        }


        /// <param name="name"></param>
        /// <param name="id"></param>
        /// <param name="childList"></param>
        public Group(string name, int id, ArrayList childList)
        {
            groupName = name;
            groupID = id;
            // The list is kept as passed, not copied, so the caller shares it.
            children = childList;
        }

    }
}
