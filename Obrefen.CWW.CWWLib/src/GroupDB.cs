using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;


namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Summary description for GroupDB.
	/// </summary>
	public class GroupDB : BaseDB, IGroupDB
	{
		/// <summary>
		/// The IDs of the built-in device groups (g_groupID), as GroupIDType numbers them; the configuration
		/// task's group selection names and filters them by these.
		/// </summary>
		public enum BuiltinGroupId
		{
			ERROR_GROUP = (int)GroupIDType.Error,
			UNCONFIGURED_GROUP = (int)GroupIDType.Unconfigured,
			ALL_PRINTERS_GROUP = (int)GroupIDType.All,
			NEW_GROUP = (int)GroupIDType.NewlyDiscovered,
			OBREFEN_SERVICES_GROUP = (int)GroupIDType.ObrefenServicesGroups,
			POSSIBLE_DISPATCH_GROUP = (int)GroupIDType.PossibleDispatch,
			SUPPLIES_REPLENISHMENT_GROUP = (int)GroupIDType.SuppliesReplenishment,
			COMMUNICATION_ERRORS_GROUP = (int)GroupIDType.CommunicationErrors,
			NON_COMPLIANT_GROUP = (int)GroupIDType.NonCompliant,
			REMOTE_MANAGEMENT = (int)GroupIDType.RemoteManagement,
			MANAGED_DEVICES = (int)GroupIDType.InScope,
			UNMANAGED_DEVICES = (int)GroupIDType.OutOfScope,
			WARNING_GROUP = (int)GroupIDType.Warning,
			EMBEDDED_CONTROL_DEVICE_GROUP = (int)GroupIDType.McAfeeEnhancedSecurity,
			OBREFEN_DEVICES_GROUP = (int)GroupIDType.ObrefenDevices,
		}

		/// <summary>
		/// Set once in the constructor; it stays null when the created back end does not implement
		/// IGroupDB.
		/// </summary>
		private IGroupDB devDB = null;

		#region Constructor(s)
		public GroupDB(string Dsn)
			: base(Dsn)
		{
			devDB = CreateDatabaseObject(typeof(Sql.GroupDB), typeof(SqlCe.GroupDB), null) as IGroupDB;
		}
		#endregion

		#region IGroupDB Members

		public bool addGroupDevice(int intGroupID, int intPrinterID)
		{
			return devDB.addGroupDevice(intGroupID, intPrinterID);
		}

		public int addorUpdateGroup(int iGrpID, bool blAdd, string strGroupName, string strOwnerName, string strOwnerEmail, string strOwnerPhone, string strOwnerURL, string strLocation,
												string strComment, int iStatisticsSel, int iStatisticsSettings, int iLocSyncSel, int iAssetMgrExportSched, int iAsssetMgrExportEvent, bool bInheritFromParent)
		{
			// Passes false for isCustomerViewable, so groups saved through this overload are not
			// customer viewable.
			return addorUpdateGroup(iGrpID, blAdd, strGroupName, strOwnerName, strOwnerEmail, strOwnerPhone, strOwnerURL, strLocation,
												strComment, iStatisticsSel, iStatisticsSettings, iLocSyncSel, iAssetMgrExportSched, iAsssetMgrExportEvent, bInheritFromParent, false);
		}
		
		public int addorUpdateGroup(int iGrpID, bool blAdd, string strGroupName, string strOwnerName, string strOwnerEmail, string strOwnerPhone, string strOwnerURL, string strLocation, 
										string strComment, int iStatisticsSel, int iStatisticsSettings, int iLocSyncSel, int iAssetMgrExportSched, int iAsssetMgrExportEvent, bool bInheritFromParent, bool isCustomerViewable)
		{
			return devDB.addorUpdateGroup(iGrpID, blAdd, strGroupName, strOwnerName, strOwnerEmail, strOwnerPhone, strOwnerURL, strLocation, 
									strComment, iStatisticsSel, iStatisticsSettings, iLocSyncSel, iAssetMgrExportSched, iAsssetMgrExportEvent, bInheritFromParent, isCustomerViewable);
		}

		/// <summary>
		/// This overload takes the per-category polling intervals and skips isCustomerViewable,
		/// which is left to the back end.
		/// </summary>
		public int addorUpdateGroup(
			int iGrpID, bool blAdd, string strGroupName, string strOwnerName, string strOwnerEmail, string strOwnerPhone, string strOwnerURL, string strLocation,
			string strComment, int iStatisticsSel, int iStatisticsSettings, int iLocSyncSel, int iAssetMgrExportSched, int iAsssetMgrExportEvent, bool bInheritFromParent,
			int metersInterval, int metersIntervalType, int suppliesInterval, int suppliesIntervalType, int printerAlertsInterval, int printerAlertsIntervalType,
			int extendedSecurityInterval, int extendedSecurityIntervalType, int auditLogInterval, int auditLogIntervalType)
		{
			return devDB.addorUpdateGroup(
				iGrpID, blAdd, strGroupName, strOwnerName, strOwnerEmail, strOwnerPhone, strOwnerURL, strLocation,
				strComment, iStatisticsSel, iStatisticsSettings, iLocSyncSel, iAssetMgrExportSched, iAsssetMgrExportEvent, bInheritFromParent,
				metersInterval, metersIntervalType, suppliesInterval, suppliesIntervalType, printerAlertsInterval, printerAlertsIntervalType, 
				extendedSecurityInterval, extendedSecurityIntervalType, auditLogInterval, auditLogIntervalType);
		}

		/// <summary>
		/// The parameter keys must match what the back end reads; nothing here checks them.
		/// </summary>
		public int AddorUpdateGroup(System.Collections.Hashtable parameters)
		{
			return devDB.AddorUpdateGroup(parameters);
		}

		public bool ChildrenExist(int iParentGroupID)
		{
			return devDB.ChildrenExist(iParentGroupID);
		}

		public void DeleteAll()
		{
			devDB.DeleteAll();
		}

		public bool deleteAllGroupDevices(int intGroupID)
		{
			return devDB.deleteAllGroupDevices(intGroupID);
		}

		public bool deleteGroup(int intGroupID)
		{
			return devDB.deleteGroup(intGroupID);
		}

		public bool deleteGroupDevice(int intGroupID, int intPrinterID)
		{
			return devDB.deleteGroupDevice(intGroupID, intPrinterID);
		}

		public void DeletePrinterRelationship(int printerID)
		{
			devDB.DeletePrinterRelationship(printerID);
		}

		/// <summary>
		/// Sub-groups of the managed group that are missing from groupList are deleted, so an empty
		/// list removes all of them.
		/// </summary>
		public void DeleteSubGroupsOfManagedGroupNotInTheList(ICollection groupList, int managedGroupID)
		{
			devDB.DeleteSubGroupsOfManagedGroupNotInTheList(groupList, managedGroupID);
		}

		public IDataReader FindGroupsSetToPollingValue(DeviceDB.enumGroupTableColumns mode, int iValue)
		{
			return devDB.FindGroupsSetToPollingValue(mode, iValue);
		}

		/// <summary>
		/// Results come back through the ref parameters; their values before the call are passed in
		/// unchanged.
		/// </summary>
		public void FindParentNotSetToUseParent(int iGroupID, int iMode, ref int iParentGroupID, ref int iParentSelection, ref int iParentPollingSettings, ref int iParentHistorySettings, ref int iParentAssetMgrExportSched, ref int iParentAssetMgrExportEvent, ref int iParentCommSelection)
		{
			devDB.FindParentNotSetToUseParent(iGroupID, iMode, ref iParentGroupID, ref iParentSelection, ref iParentPollingSettings, ref iParentHistorySettings, ref iParentAssetMgrExportSched, ref iParentAssetMgrExportEvent,  ref iParentCommSelection);
		}

		public IDataReader getAllCustomGroupNames()
		{
			return devDB.getAllCustomGroupNames();
		}

		/// <summary>
		/// The domain strings limit which groups are returned; the overload without them applies no
		/// domain limit here.
		/// </summary>
		public System.Data.DataTable getAllCustomGroupsDT(string sMemberDomains, string sDomainName )
		{
			return devDB.getAllCustomGroupsDT(sMemberDomains, sDomainName);
		}

		public List<int> getAllGroupIds(bool bIsBuiltInGroup, string sMemberDomains, string sDomainName )
		{
			return devDB.getAllGroupIds(bIsBuiltInGroup, sMemberDomains, sDomainName);
		}

		public System.Data.DataTable getAllCustomGroupsDT()
		{
			return devDB.getAllCustomGroupsDT();
		}

		public System.Data.DataTable getAllCustomGroupsCustomerViewableDT()
		{
			return devDB.getAllCustomGroupsCustomerViewableDT();
		}
		public System.Data.DataTable getAllCustomGroupsCustomerViewableDT( string sMemberDomains, string sDomainName)
		{
			return devDB.getAllCustomGroupsCustomerViewableDT(sMemberDomains,  sDomainName );
		}
		public System.Data.DataTable getAllCustomGroupsCustomerViewableByParentGroup(int parentGroupId)
		{
			return devDB.getAllCustomGroupsCustomerViewableByParentGroup(parentGroupId);
		}

		public System.Data.DataTable getAllCustomGroupsCustomerViewableByParentGroup(int parentGroupId, string sMemberDomains, string sDomainName)
		{
			return devDB.getAllCustomGroupsCustomerViewableByParentGroup(parentGroupId, sMemberDomains, sDomainName);
		}

		public IDataReader getAllGroupNames()
		{
			return devDB.getAllGroupNames();
		}

		public IDataReader getAllGroupNamesOrdered()
		{
			return devDB.getAllGroupNamesOrdered();
		}

		public IDataReader getAllGroups()
		{
			return devDB.getAllGroups();
		}

		public IDataReader getAllGroupsUnsorted()
		{
			return devDB.getAllGroupsUnsorted();
		}

		public System.Data.DataTable getAllGroupsUnsortedDT()
		{
			return devDB.getAllGroupsUnsortedDT();
		}

		public IDataReader getAllVisibleGroupIDs()
		{
			return devDB.getAllVisibleGroupIDs();
		}

		public IDataReader getChildGroups(int iParentGroupID)
		{
			return devDB.getChildGroups(iParentGroupID);
		}

		public IDataReader getCustomChildGroups(int iParentGroupID)
		{
			return devDB.getCustomChildGroups(iParentGroupID);
		}

		public int getDeviceCountByGroupID(int intGroupID)
		{
			return devDB.getDeviceCountByGroupID(intGroupID);
		}

		public string getFilterInExpressionByID(int intGroupID)
		{
			return devDB.getFilterInExpressionByID(intGroupID);
		}

		public IDataReader GetFilterValues(int groupID, string column, string filter, string joinLanguageTableOn)
		{
			return devDB.GetFilterValues(groupID, column, filter, joinLanguageTableOn);
		}

		public string getGroupAndParentNames(int i32GroupID)
		{
			return devDB.getGroupAndParentNames(i32GroupID);
		}

		public IDataReader getGroupByGroupID(int intGroupID)
		{
			return devDB.getGroupByGroupID(intGroupID);
		}

		public int getGroupDepth(int iGroupID)
		{
			return devDB.getGroupDepth(iGroupID);
		}

		public string getGroupNameByID(int intGroupID)
		{
			return devDB.getGroupNameByID(intGroupID);
		}

		public bool getInheritFromParent(int intGroupID)
		{
			return devDB.getInheritFromParent(intGroupID);
		}

		public int getNumberOfGroups()
		{
			return devDB.getNumberOfGroups();
		}

		public int getOrderIndex(int groupID, int parentGroupID)
		{
			return devDB.getOrderIndex(groupID, parentGroupID);
		}

		public int getParentGroupIDbyGroupID(int iGroupID)
		{
			return devDB.getParentGroupIDbyGroupID(iGroupID);
		}

		public int getPollingOrHistorySettingsByGroupID(int iGroupID, bool blPolling)
		{
			return devDB.getPollingOrHistorySettingsByGroupID(iGroupID, blPolling);
		}

		public IDataReader getPrinterIDsByGroupID(int groupID)
		{
			return devDB.getPrinterIDsByGroupID(groupID);
		}

		/// <summary>
		/// strGroupIDList is a single string holding the list of IDs, and its format is left to the
		/// back end.
		/// </summary>
		public IDataReader getPrinterIDsByGroupIDs(string strGroupIDList)
		{
			return devDB.getPrinterIDsByGroupIDs(strGroupIDList);
		}

		public IDataReader getPrintersByGroupID(int iGrpID)
		{
			return devDB.getPrintersByGroupID(iGrpID);
		}

		public IDataReader getPrintersByGroupID(int iGrpID, string sessionID)
		{
			return devDB.getPrintersByGroupID(iGrpID, sessionID);
		}

		/// <summary>
		/// strOrderBy, joinLanguageTableOn and strFilter are passed on as text; how they are used
		/// in the query is up to the back end.
		/// </summary>
		public IDataReader getPrintersByGroupIDOrderBy(int iGrpID, string strOrderBy, string joinLanguageTableOn, bool bDescending, string strFilter)
		{
			return devDB.getPrintersByGroupIDOrderBy(iGrpID, strOrderBy, joinLanguageTableOn, bDescending, strFilter);
		}

		public IDataReader getPrintersReaderByGroupIDNoFilter(int iGrpID)
		{
			return devDB.getPrintersReaderByGroupIDNoFilter(iGrpID);
		}

		public IDataReader getStaticAndDynamicGroupsByPrinterID(int iPrinterID, bool blCWWPro)
		{
			return devDB.getStaticAndDynamicGroupsByPrinterID(iPrinterID, blCWWPro);
		}

		public bool groupNameExists(string strGroupName)
		{
			return devDB.groupNameExists(strGroupName);
		}

		public bool isPrinterInGroup(int printerID, int groupID)
		{
			return devDB.isPrinterInGroup(printerID, groupID);
		}

		public void setFilterInExpressionByID(int intGroupID, string strExpr)
		{
			devDB.setFilterInExpressionByID(intGroupID, strExpr);
		}

		public void UpDateAssetmanagerExportScheduleSettings(int groupID, int value)
		{
			devDB.UpDateAssetmanagerExportScheduleSettings(groupID, value);
		}

		public bool updateGroupCommSettings(int groupID, int timeout, int retries, int commSelection)
		{
			return devDB.updateGroupCommSettings(groupID, timeout, retries, commSelection);
		}

		public bool updateGroupDevice(int oldGroupId, int newGroupId, int printerId)
		{
			return devDB.updateGroupDevice(oldGroupId, newGroupId, printerId);
		}

		public bool updateGroupHistory(int groupID, int historySettings, int historySelection)
		{
			return devDB.updateGroupHistory(groupID, historySettings, historySelection);
		}

		public bool updateAuditLogRetreival(int groupID, int auditLogInterval, int auditLogIntervalType)
		{
			return devDB.updateAuditLogRetreival(groupID, auditLogInterval, auditLogIntervalType);
		}

		public bool updateGroupIdentity(int groupID, string strGroupName, string strOwnerName, string strOwnerEmail, string strOwnerPhone, string strOwnerURL, string strLocation, string strComment)
		{
			return devDB.updateGroupIdentity(groupID, strGroupName, strOwnerName, strOwnerEmail, strOwnerPhone, strOwnerURL, strLocation, strComment);
		}

		public bool updateGroupInheritParent(int groupID, bool inheritFromParent)
		{
			return devDB.updateGroupInheritParent(groupID, inheritFromParent);
		}

		public bool updateGroupLocationSync(int groupID, int locationSyncSelection)
		{
			return devDB.updateGroupLocationSync(groupID, locationSyncSelection);
		}

		public bool updateGroupName(int intGroupID, string groupName)
		{
			return devDB.updateGroupName(intGroupID, groupName);
		}

		public bool updateGroupOrderIndex(int groupID, int index)
		{
			return devDB.updateGroupOrderIndex(groupID, index);
		}

		public bool updateGroupParent(int groupID, int parentGroupID)
		{
			return devDB.updateGroupParent(groupID, parentGroupID);
		}

		public bool updateGroupPolling(int groupID, int pollingSettings, int pollingSelection)
		{
			return devDB.updateGroupPolling(groupID, pollingSettings, pollingSelection);
		}

		public bool updateGroupPolling(int groupID, int pollingSettings, int pollingSelection, int iMetersInterval, int iMetersIntervalType, int iSuppliesInterval, int iSuppliesIntervalType, int iPrinterAlertsInterval, int iPrinterAlertsIntervalType)
		{
			return devDB.updateGroupPolling(groupID, pollingSettings, pollingSelection, iMetersInterval, iMetersIntervalType, iSuppliesInterval, iSuppliesIntervalType, iPrinterAlertsInterval, iPrinterAlertsIntervalType);
		}

		public string getPrintersByGroupIDCSL(int groupID)
		{
			return devDB.getPrintersByGroupIDCSL(groupID);
		}

		/// <summary>
		/// All seven out values come from the back end, which must assign them before returning.
		/// </summary>
		public void GetFrequenciesByGroupID(int iGroupID, out int ipollingSelection, out int iMetersFrequencyType, out int iSuppliesFrequencyType, out int iPrinterAlertsFrequencyType, out int iMetersFrequency, out int iSuppliesFrequency, out int iPrinterAlertsFrequency)
		{
			devDB.GetFrequenciesByGroupID(iGroupID, out ipollingSelection, out iMetersFrequencyType, out iSuppliesFrequencyType, out iPrinterAlertsFrequencyType, out iMetersFrequency, out iSuppliesFrequency, out iPrinterAlertsFrequency);
		}

		public List<int> GetNestedChildGroupsByGroupID(int groupId)
		{
			return devDB.GetNestedChildGroupsByGroupID(groupId);
		}
		public int GetGroupTopmostParent(int groupId)
		{
			return devDB.GetGroupTopmostParent(groupId);
		}

		public List<int> GetGroupsForAuditLogRetrieval(int groupID)
		{
			return devDB.GetGroupsForAuditLogRetrieval(groupID);
		}

		public List<int> GetGroupsUsingSystemDefaultForExtendedSecurity()
		{
			return devDB.GetGroupsUsingSystemDefaultForExtendedSecurity();
		}

		public List<int> GetAllGroupsForPrinterID(int printerID)
		{
			return devDB.GetAllGroupsForPrinterID(printerID);
		}

		public bool UpdateExtendedDataSecuritySelection(int printerGroupID, int extendedSecurityIntervalType, int extendedSecurityInterval)
		{
			return devDB.UpdateExtendedDataSecuritySelection(printerGroupID, extendedSecurityIntervalType, extendedSecurityInterval);
		}

		public IDataReader GetGroupsByGroupIDs(string[] groupIDs)
		{
			return devDB.GetGroupsByGroupIDs(groupIDs);
		}

		public DataTable getAllCustomGroupsByParentGroup(int parentGroupId)
		{
			return devDB.getAllCustomGroupsByParentGroup(parentGroupId);
		}
		public System.Data.DataTable getAllCustomGroupsByParentGroup(int parentGroupId, string sMemberDomains, string sDomainName)
		{
			return devDB.getAllCustomGroupsByParentGroup( parentGroupId,  sMemberDomains,  sDomainName);
		}
		public string getCommaSeparatedGroupParentsId(int groupId)
		{
			return devDB.getCommaSeparatedGroupParentsId(groupId);
		}

		public bool updateCertificateStatusAudit(int groupID, int certificateStatusAuditType)
		{
			return devDB.updateCertificateStatusAudit(groupID, certificateStatusAuditType);
		}

		#endregion
		#region Extended data selection

		/// <summary>
		/// Retrieves the enabling flag for extended data logging of a given group
		/// </summary>
		/// <param name="printerGroupID"></param>
		/// <returns></returns>
		public int GetExtendedDataSelection(int printerGroupID)
		{
			// Returned when the reader is null or has no row for the group, so a missing group
			// gives 2 rather than an error.
			const int defaultDataSelection = 2;

			// Unlike the other members, this method and SaveExtendedDataSelection query directly
			// against the Dsn and skip the back-end object.
			StringBuilder loSQLCmd = new StringBuilder();

			loSQLCmd.Append("select ");
			loSQLCmd.Append("    [g_extendedDataSelection] ");
			loSQLCmd.Append("from ");
			loSQLCmd.Append("    [dbo].[group] ");
			loSQLCmd.Append("where ");
			loSQLCmd.Append("    [dbo].[group].[g_groupID] = @PrinterGroupID ");

			// The group ID goes in as a parameter, not as text in the query; the using block
			// disposes the reader on every path, including the early return.
			using (IDataReader reader = XDADbHelper.ExecuteReader(
				Dsn,
				CommandType.Text,
				loSQLCmd.ToString(),
				new KeyValuePair<string, object>("@PrinterGroupID", printerGroupID)
			))
			{
				if (reader != null && reader.Read())
				{
					// Assumes the column is a non-null int; a NULL value would throw in GetInt32.
					return reader.GetInt32(reader.GetOrdinal("g_extendedDataSelection"));
				}
			}

			return defaultDataSelection;
		}

		/// <summary>
		/// Updates the enabling flag for extended data logging in a given group
		/// </summary>
		/// <param name="printerGroupID"></param>
		/// <param name="extendedDataSelection"></param>
		public void SaveExtendedDataSelection(int printerGroupID, int extendedDataSelection)
		{
			StringBuilder loSQLCmd = new StringBuilder();

			loSQLCmd.Append("update ");
			loSQLCmd.Append("    [dbo].[group] ");
			loSQLCmd.Append("set ");
			loSQLCmd.Append("    [dbo].[group].[g_extendedDataSelection] = @ExtendedDataSelection ");
			loSQLCmd.Append("where ");
			loSQLCmd.Append("    [dbo].[group].[g_groupID] = @PrinterGroupID ");


			// If no group has this ID, no row is updated and no error is raised.
			XDADbHelper.ExecuteNonQuery(
				Dsn,
				CommandType.Text,
				loSQLCmd.ToString(),
				new KeyValuePair<string, object>("@ExtendedDataSelection", extendedDataSelection),
				new KeyValuePair<string, object>("@PrinterGroupID", printerGroupID)
			);
		}

		#endregion
	}
}
