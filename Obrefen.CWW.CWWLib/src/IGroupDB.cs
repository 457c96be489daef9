using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.logger;
using System.Data;
using System.Collections;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Interface for accessing the Group and the GroupChilder tables
	/// </summary>
    internal interface IGroupDB
    {
		/// <summary>
		/// Adds a printer to a group
		/// </summary>
		/// <param name="intGroupID"></param>
		/// <param name="intPrinterID"></param>
		/// <returns>False if no records were affected</returns>
        bool addGroupDevice(int intGroupID, int intPrinterID);

        /// <summary>
		/// Adds or updates group information
		/// </summary>
		/// <param name="iGrpID">Pass -1 is adding.</param>
		/// <param name="blAdd"></param>
		/// <param name="strGroupName"></param>
		/// <param name="strOwnerName"></param>
		/// <param name="strOwnerEmail"></param>
		/// <param name="strOwnerPhone"></param>
		/// <param name="strOwnerURL"></param>
		/// <param name="strLocation"></param>
		/// <param name="strComment"></param>
		/// <param name="iStatisticsSel"></param>
		/// <param name="iStatisticsSettings"></param>
		/// <param name="iLocSyncSel"></param>
		/// <param name="iAssetMgrExportSched"></param>
		/// <param name="iAsssetMgrExportEvent"></param>
		/// <param name="bInheritFromParent"></param>
		/// <returns></returns>
		int addorUpdateGroup(int iGrpID, bool blAdd, string strGroupName, string strOwnerName,
			string strOwnerEmail, string strOwnerPhone, string strOwnerURL, string strLocation,
			string strComment, int iStatisticsSel, int iStatisticsSettings, int  iLocSyncSel, int iAssetMgrExportSched,
            int iAsssetMgrExportEvent, bool bInheritFromParent);

        /// <summary>
        /// Adds an isCustomerViewable flag to the base overload; the other parameters keep the same
        /// order.
        /// </summary>
        int addorUpdateGroup(int iGrpID, bool blAdd, string strGroupName, string strOwnerName,
            string strOwnerEmail, string strOwnerPhone, string strOwnerURL, string strLocation,
            string strComment, int iStatisticsSel, int iStatisticsSettings, int iLocSyncSel, int iAssetMgrExportSched,
            int iAsssetMgrExportEvent, bool bInheritFromParent, bool isCustomerViewable);

        /// <summary>
        /// Each interval comes paired with a type that says how to read it, such as meters with
        /// metersIntervalType.
        /// </summary>
        int addorUpdateGroup(int iGrpID, bool blAdd, string strGroupName, string strOwnerName,
        string strOwnerEmail, string strOwnerPhone, string strOwnerURL, string strLocation,
        string strComment, int iStatisticsSel, int iStatisticsSettings, int iLocSyncSel, int iAssetMgrExportSched,
        int iAsssetMgrExportEvent, bool bInheritFromParent, int metersInterval, int metersIntervalType, int suppliesInterval, int suppliesIntervalType, int printerAlertsInterval, int printerAlertsIntervalType, 
        int extendedSecurityInterval,int extendedSecurityIntervalType,int auditLogInterval, int auditLogIntervalType);
        /// <summary>
        /// Adds or updates group information
        /// </summary>
        /// <param name="parameters">AddorUpdateGroup parameters</param>
        /// <returns>returns the group id.</returns>
        int AddorUpdateGroup(Hashtable parameters);

	    /// <summary>
	    /// True when the group has at least one child group.
	    /// </summary>
	    bool ChildrenExist(int iParentGroupID);

		/// <summary>
		/// Clears group/group devices and group children
		/// </summary>
		void DeleteAll();

		/// <summary>
		/// This deletes all printers associated
		/// </summary>
		/// <param name="intGroupID"></param>
		/// <returns>False if the group doesn't exist or no printers reside there</returns>
        bool deleteAllGroupDevices(int intGroupID);

		/// <summary>
		/// This object deletes the given group from the Group and the GroupChilder and 
		/// the GroupDevice tables
		/// </summary>
		/// <param name="intGroupID"></param>
		/// <returns>False if no records were affected</returns>
        bool deleteGroup(int intGroupID);

		/// <summary>
		/// This deletes a printer from a group
		/// </summary>
		/// <param name="intGroupID"></param>
		/// <param name="intPrinterID"></param>
		/// <returns>True if a record was deleted</returns>
        bool deleteGroupDevice(int intGroupID, int intPrinterID);

        /// <summary>
        /// Delete printer in groupchild table
        /// </summary>
        /// <param name="printerID"></param>
        void DeletePrinterRelationship(int printerID);

        /// <summary>
        /// Removes the managed group's subgroups whose IDs are not in groupList, so passing an
        /// empty list removes all of them.
        /// </summary>
        void DeleteSubGroupsOfManagedGroupNotInTheList(ICollection groupList, int managedGroupID);

		/// <summary>
		/// Finds the groups that have the g_pollingSettings or g_historySettings column 
		/// set to the given settings value
		/// </summary>
		/// <param name="mode">History or Polling</param>
		/// <param name="iValue"></param>
		/// <returns>SqlDataReader</returns>
        IDataReader FindGroupsSetToPollingValue(DeviceDB.enumGroupTableColumns mode,int iValue);

		/// <summary>
		/// This method finds the parent that is actually set to 
		/// non-inherit settings as a child might have more than 
		/// one level of indentation to its direct parent
		/// 
		/// passed by ref
		/// iGroupID - what you are querying
		/// 
		/// passed by value		
		/// iMode - discover.cs=0, alert.cs=1, Scored.cs=2, History=3, Scan=4, Jobs=5, Personalization=6, AddressBook=7, Accounting=8
		/// selection and polling settings combined or individually (e.g. legacy.  This is where we retrieve data)
		/// 
		/// passed by value
		/// iParentGroupID - what you should read from when you get a -1
		/// iParentSelection - what you should read from when you get a -1
		/// iParentPollingSettings - what you should read from when you get a -1
		/// iParentHistorySettings - what you should read from when you get a -1
		/// iParentAssetMgrExportSched -what you should read from when you get a -1
		/// iParentAssetMgrExportEvent - what you should read from when you get a -1
		/// iParentCommSelection - what you should read from when you get a -1
		/// </summary>
		/// <param name="iGroupID"></param>
		/// <param name="iMode"></param>
		/// <param name="iParentGroupID"></param>
		/// <param name="iParentSelection"></param>
		/// <param name="iParentPollingSettings"></param>
		/// <param name="iParentHistorySettings"></param>
		/// <param name="iParentAssetMgrExportSched"></param>
		/// <param name="iParentAssetMgrExportEvent"></param>
		/// <param name="iParentCommSelection"></param>
        void FindParentNotSetToUseParent(int iGroupID, int iMode, ref int iParentGroupID, ref int iParentSelection, 
												ref int iParentPollingSettings, ref int iParentHistorySettings, 
												ref int iParentAssetMgrExportSched, ref int iParentAssetMgrExportEvent, ref int iParentCommSelection);

        /// <summary>
        /// The caller owns the returned reader.
        /// </summary>
        IDataReader getAllCustomGroupNames();
        /// <summary>
        /// The table is fully loaded, so no connection stays open after the call.
        /// </summary>
        DataTable getAllCustomGroupsDT();

        /// <summary>
        /// Limits the result to the given member domains and domain name.
        /// </summary>
        DataTable getAllCustomGroupsDT(string sMemberDomains, string sDomainName);

        /// <summary>
        /// The flag picks built-in or custom groups, within the given domains.
        /// </summary>
        List<int> getAllGroupIds(bool bIsBuiltInGroup, string sMemberDomains, string sDomainName);

        /// <summary>
        /// Returns only the custom groups marked as customer viewable.
        /// </summary>
        DataTable getAllCustomGroupsCustomerViewableDT();

        /// <summary>
        /// Returns the customer-viewable custom groups within the given domains.
        /// </summary>
        DataTable getAllCustomGroupsCustomerViewableDT(string sMemberDomains, string sDomainName);

        /// <summary>
        /// The caller owns every reader returned by the methods below.
        /// </summary>
        IDataReader getAllGroupNames();
        /// <summary>
        /// Same data as getAllGroupNames, returned in a fixed order.
        /// </summary>
        IDataReader getAllGroupNamesOrdered();
        /// <summary>
        /// Returns the whole group rows, sorted.
        /// </summary>
        IDataReader getAllGroups();
        /// <summary>
        /// Same rows as getAllGroups with no ordering applied.
        /// </summary>
        IDataReader getAllGroupsUnsorted();
        /// <summary>
        /// Same rows as getAllGroupsUnsorted, fully loaded into a table.
        /// </summary>
        DataTable getAllGroupsUnsortedDT();
        /// <summary>
        /// Returns only the IDs of groups that are visible.
        /// </summary>
        IDataReader getAllVisibleGroupIDs();
        /// <summary>
        /// Returns only the direct children of the parent group.
        /// </summary>
        IDataReader getChildGroups(int iParentGroupID);
        /// <summary>
        /// Same as getChildGroups, restricted to custom groups.
        /// </summary>
        IDataReader getCustomChildGroups(int iParentGroupID);
        /// <summary>
        /// Counts the printers in the group.
        /// </summary>
        int getDeviceCountByGroupID(int intGroupID);
        /// <summary>
        /// Returns the filter expression stored for the group.
        /// </summary>
        string getFilterInExpressionByID(int intGroupID);
        /// <summary>
        /// column and joinLanguageTableOn are strings that name parts of the query, so they must
        /// not be built from user input.
        /// </summary>
        IDataReader GetFilterValues(int groupID, string column, string filter, string joinLanguageTableOn);
        /// <summary>
        /// Returns one string that holds the group's name together with its parents' names.
        /// </summary>
        string getGroupAndParentNames(int i32GroupID);
        IDataReader getGroupByGroupID(int intGroupID);

        /// <summary>
		/// Hardcoded to 15 deep, be careful!!!!
		/// </summary>
		/// <param name="iGroupID"></param>
		/// <returns></returns>
        int getGroupDepth(int iGroupID);

        /// <summary>
        /// Returns the stored name of the group.
        /// </summary>
        string getGroupNameByID(int intGroupID);

		/// <summary>
		/// Tells whether the group should inherit from its parent
		/// </summary>
		/// <param name="intGroupID"></param>
		/// <returns>false if the group isn't inheriting the group from the parent or if the record doesn't exist</returns>
        bool getInheritFromParent(int intGroupID);
        /// <summary>
        /// Returns the total number of groups.
        /// </summary>
        int getNumberOfGroups();

		/// <summary>
		/// This object returns the order index of the given group in the given parent group
		/// </summary>
		/// <param name="groupID"></param>
		/// <param name="parentGroupID"></param>
		/// <returns>The order index in the given parent group, -1 if the group isn't in the parent group.</returns>
        int getOrderIndex(int groupID, int parentGroupID);
        /// <summary>
        /// Returns the ID of the direct parent group.
        /// </summary>
        int getParentGroupIDbyGroupID(int iGroupID);
        /// <summary>
        /// The flag picks the polling settings (true) or the history settings (false).
        /// </summary>
        int getPollingOrHistorySettingsByGroupID(int iGroupID, bool blPolling);

		/// <summary>
		/// This object returns the printers in a group.
		/// </summary>
		/// <param name="groupID"></param>
		/// <returns></returns>
        IDataReader getPrinterIDsByGroupID(int groupID);

        /// <summary>
        /// The IDs come as one string list, not as typed values, so the format must match what the
        /// query expects.
        /// </summary>
        IDataReader getPrinterIDsByGroupIDs(string strGroupIDList);
        /// <summary>
        /// The caller owns the returned reader.
        /// </summary>
        IDataReader getPrintersByGroupID(int iGrpID);

		/// <summary>
		/// Get printers by group ID
		/// Filter out printers that don't do 2050/2051 if ManagedPrintServices == false
		/// Filter out printers that do 2050 if ManagedPrintServices == earlyAdopter
		/// </summary>
		/// <param name="iGrpID"></param>
		/// <param name="sessionID"></param>
		/// <returns></returns>
        IDataReader getPrintersByGroupID(int iGrpID, string sessionID);

        /// <summary>
        /// strOrderBy and strFilter are strings that shape the query; bDescending reverses the
        /// order.
        /// </summary>
        IDataReader getPrintersByGroupIDOrderBy(int iGrpID, string strOrderBy
                                                                , string joinLanguageTableOn
                                                                , bool bDescending
                                                                , string strFilter);

		/// <summary>
		/// Filter out printers that don't do 2050/2051 if ManagedPrintServices == false
		/// Filter out printers that do 2050 if ManagedPrintServices == earlyAdopter
		/// </summary>
		/// <param name="iGrpID"></param>
		/// <returns></returns>
        IDataReader getPrintersReaderByGroupIDNoFilter(int iGrpID);
        /// <summary>
        /// The flag changes which of the groups holding the printer are returned.
        /// </summary>
        IDataReader getStaticAndDynamicGroupsByPrinterID(int iPrinterID, bool blCWWPro);

		/// <summary>
		/// Checks to see if a group exists
		/// </summary>
		/// <param name="strGroupName"></param>
		/// <returns>True if a group exists</returns>
        bool groupNameExists(string strGroupName);

        /// <summary>
		/// This method checks to see if the printer (printerID) is already a member of the group.
		/// </summary>
		/// <param name="printerID">PrinterID</param>
		/// <param name="groupID">GroupID</param>
		/// <returns>Whether the printer is in the group or not</returns>
        bool isPrinterInGroup(int printerID, int groupID);

        /// <summary>
        /// Overwrites the stored expression; the text is not checked here, and testSQLWhereClause
        /// is the member that tries a clause.
        /// </summary>
        void setFilterInExpressionByID(int intGroupID, string strExpr);
		/// <summary>
		/// Writes only the asset manager export schedule value of the group.
		/// </summary>
		void UpDateAssetmanagerExportScheduleSettings(int groupID, int value);
		/// <summary>
		/// Timeout, retry count and comm selection are written together.
		/// </summary>
		bool updateGroupCommSettings(int groupID, int timeout, int retries, int commSelection);
		/// <summary>
		/// This object updates the DH_deviceID column in the dbo.GroupDevice table to a new group id.
		/// </summary>
		/// <param name="oldGroupId"></param>
		/// <param name="newGroupId"></param>
		/// <param name="printerId"></param>
		/// <returns></returns>
        bool updateGroupDevice(int oldGroupId, int newGroupId, int printerId);

		/// <summary>
		/// Updates the history settings of the group
		/// </summary>
		/// <param name="groupID"></param>
		/// <param name="historySettings"></param>
		/// <param name="historySelection"></param>
		/// <returns></returns>
        bool updateGroupHistory(int groupID, int historySettings, int historySelection);

        /// <summary>
		/// Updates the audit log retrieval settings of the group
		/// </summary>
		/// <param name="groupID"></param>
        /// <param name="auditLogInterval"></param>
        /// <param name="auditLogIntervalType"></param>
		/// <returns></returns>
        bool updateAuditLogRetreival(int groupID, int auditLogInterval, int auditLogIntervalType);

        /// <summary>
		/// Updates the identity settings of the group
		/// </summary>
		/// <param name="groupID"></param>
		/// <param name="strGroupName"></param>
		/// <param name="strOwnerName"></param>
		/// <param name="strOwnerEmail"></param>
		/// <param name="strOwnerPhone"></param>
		/// <param name="strOwnerURL"></param>
		/// <param name="strLocation"></param>
		/// <param name="strComment"></param>
		/// <returns></returns>
        bool updateGroupIdentity(int groupID, string strGroupName, string strOwnerName, string strOwnerEmail,
			string strOwnerPhone, string strOwnerURL, string strLocation, string strComment);

		/// <summary>
		/// Sets the iInheritFromParent flag in the Group table for a group
		/// </summary>
		/// <param name="groupID"></param>
		/// <param name="inheritFromParent"></param>
		/// <returns>false if error</returns>
        bool updateGroupInheritParent(int groupID, bool inheritFromParent);

		/// <summary>
		/// Updates the location sync settings of the group
		/// </summary>
		/// <param name="groupID"></param>
		/// <param name="locationSyncSelection"></param>
		/// <returns></returns>
        bool updateGroupLocationSync(int groupID, int locationSyncSelection);

		/// <summary>
		/// This object updates a given group's name
		/// </summary>
		/// <param name="intGroupID"></param>
		/// <param name="groupName">New group name</param>
		/// <returns>Was 1 or more records affected?</returns>
        bool updateGroupName(int intGroupID, string groupName);

		/// <summary>
		/// This object updates the order index of the given group in the given parent group
		/// </summary>
		/// <param name="groupID"></param>
		/// <param name="index"></param>
		/// <returns>Was 1 record affected?</returns>
        bool updateGroupOrderIndex(int groupID, int index);
        /// <summary>
        /// Moves the group under a new parent; nothing here checks for a loop back to the group
        /// itself.
        /// </summary>
        bool updateGroupParent(int groupID, int parentGroupID);

		/// <summary>
		/// Updates the polling settings of the group
		/// </summary>
		/// <param name="groupID"></param>
		/// <param name="pollingSettings"></param>
		/// <param name="pollingSelection"></param>
		/// <returns></returns>
        bool updateGroupPolling(int groupID, int pollingSettings, int pollingSelection);

        /// <summary>
        /// Updates the polling settings of the group
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="pollingSettings"></param>
        /// <param name="pollingSelection"></param>
        /// <returns></returns>
        bool updateGroupPolling(int groupID, int pollingSettings, int pollingSelection, 
                                int iMetersInterval, int iMetersIntervalType,
                                int iSuppliesInterval, int iSuppliesIntervalType,
                                int iPrinterAlertsInterval, int iPrinterAlertsIntervalType
                                );

        /// <summary>
        /// Returns the group's printers as one comma-separated string.
        /// </summary>
        string getPrintersByGroupIDCSL(int groupID);

        /// <summary>
        /// Gets the polling selection and the frequencies of the group
        /// </summary>
        /// <param name="iGroupID"></param>
        void GetFrequenciesByGroupID(int iGroupID, out int ipollingSelection, 
                                                   out int iMetersIntervalType, out int iSuppliesIntervalType, out int iPrinterAlertsIntervalType,
                                                   out int iMetersInterval, out int iSuppliesInterval, out int iPrinterAlertsInterval
                                                   );

        /// <summary>
        /// Gets the nested child groups of the group
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        List<int> GetNestedChildGroupsByGroupID(int groupId);

        /// <summary>
        /// Walks up the parents of the group and returns the ID at the top.
        /// </summary>
        int GetGroupTopmostParent(int groupId);

        /// <summary>
        /// Get the group which is not a nested group, which has for printeraudit log cross selection
        /// </summary>
        /// <param name="groupID"></param>
        /// <returns></returns>
        List<int> GetGroupsForAuditLogRetrieval(int groupID);

        /// <summary>
        /// Returns the groups whose extended security setting uses the system default.
        /// </summary>
        List<int> GetGroupsUsingSystemDefaultForExtendedSecurity();

        /// <summary>
		/// Gets the groups that has the printer
		/// </summary>
		/// <param name="printerID"></param>
		/// <returns></returns>
        List<int> GetAllGroupsForPrinterID(int printerID);

		/// <summary>
		/// Sets the group record based on selection
		/// </summary>
		/// <param name="printerGroupID"></param>
		/// <param name="extendedSecurityIntervalType"></param>
		/// <param name="extendedSecurityInterval"></param>
		/// <returns></returns>
        bool UpdateExtendedDataSecuritySelection(int printerGroupID,int extendedSecurityIntervalType,int extendedSecurityInterval);

        /// <summary>
        /// Takes the IDs as strings; the caller owns the returned reader.
        /// </summary>
        IDataReader GetGroupsByGroupIDs(string[] groupIDs);

        /// <summary>
        /// Returns the custom groups under one parent.
        /// </summary>
        DataTable getAllCustomGroupsByParentGroup(int parentGroupId);

        /// <summary>
        /// Returns the custom groups under one parent, within the given domains.
        /// </summary>
        DataTable getAllCustomGroupsByParentGroup(int parentGroupId, string sMemberDomains, string sDomainName);
        /// <summary>
        /// Returns the customer-viewable custom groups under one parent.
        /// </summary>
        DataTable getAllCustomGroupsCustomerViewableByParentGroup(int parentGroupId);
        /// <summary>
        /// Returns the customer-viewable custom groups under one parent, within the given domains.
        /// </summary>
        DataTable getAllCustomGroupsCustomerViewableByParentGroup(int parentGroupId, string sMemberDomains, string sDomainName);
        /// <summary>
        /// Returns the parent IDs as one comma-separated string.
        /// </summary>
        string getCommaSeparatedGroupParentsId(int groupId);
        /// <summary>
        /// Writes the certificate status audit type for the group.
        /// </summary>
        bool updateCertificateStatusAudit(int groupID, int certificateStatusAuditType);
    }
}
