using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using static Obrefen.CWW.CWWLib.DeviceDB;
using System.Text;
namespace Obrefen.CWW.CWWLib.SqlCe
{
	class GroupDB : BaseDB, IGroupDB
	{
        #region constructor
		public GroupDB(string Dsn)
			:base(Dsn)
		{
		}
        #endregion

        public void DeleteAll()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DeletePrinterRelationship(int printerID)
        {
            string SQL = "DELETE FROM [printerGroup] where [pg_printerID]=" + printerID.ToString();

            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, SQL);
        }

        public void UpDateAssetmanagerExportScheduleSettings(int groupID, int value)
        {
            string SQL = "UPDATE  [group] SET   g_assetMgrExportSched =" + value + " where g_groupID=" + groupID;
            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, SQL);
        }

        public void DeleteSubGroupsOfManagedGroupNotInTheList(ICollection groupList, int managedGroupID)
        {
            if (groupList != null && groupList.Count > 0)
            {
                string Idlist = " [g_groupID]  not in ( ";
                foreach (int id in groupList)
                {
                    Idlist += id + ",";
                }
                Idlist = Idlist.TrimEnd(',');
                Idlist += ")";

                string SQL = "DELETE FROM [group] where " + Idlist;
                SQL += " and g_parentGroupID= " + managedGroupID;
                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, SQL);
            }
        }

        public bool deleteAllGroupDevices(int intGroupID)
        {
            String strsql = "DELETE FROM printerGroup where ( pg_groupID = " + intGroupID.ToString();
            strsql += " )";
			
			XDADbHelper.ExecuteNonQuery(this.Dsn, System.Data.CommandType.Text, strsql);
            return true;
        }

        public IDataReader getAllVisibleGroupIDs()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getPrintersReaderByGroupIDNoFilter(int iGrpID)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        public bool updateGroupDevice(int oldGroupId, int newGroupId, int printerId)
        {
            StringBuilder strsql = new StringBuilder("Update printerGroup Set pg_groupID = " + newGroupId.ToString());
            strsql.Append(" Where pg_printerID = " + printerId.ToString() + " AND pg_groupID = " + oldGroupId.ToString());
			
			XDADbHelper.ExecuteNonQuery(this.Dsn, System.Data.CommandType.Text, strsql.ToString());
            return true;
        }
		public IDataReader getPrinterIDsByGroupID(int groupID)
		{
            return XDADbHelper.ExecuteReader(this.Dsn, System.Data.CommandType.Text, "Select pg_printerID from [printerGroup] where pg_groupID=" + groupID);
        }

        public bool addGroupDevice(int intGroupID, int intPrinterID)
        {
            printerGroup pg = new printerGroup(Dsn);
            DeviceDB db = new DeviceDB(Dsn);

            if (!pg.printerExistsInGroup(intGroupID, intPrinterID))
            {
                if (db.deviceExists(intPrinterID))
                {
                    string sql = "insert into [printerGroup] ( [pg_groupID],[pg_printerID] )";
                    sql = sql + "values ( " + intGroupID.ToString() + "," + intPrinterID.ToString() + " )";
					
					XDADbHelper.ExecuteNonQuery(this.Dsn, System.Data.CommandType.Text, sql);
                }
            }
            return true;
        }

        public bool deleteGroupDevice(int intGroupID, int intPrinterID)
        {
            string strsql = "DELETE FROM printerGroup where ( pg_groupID = " + intGroupID.ToString();
            strsql = strsql + " ) and ( pg_printerID = " + intPrinterID.ToString() + " )";
			
			XDADbHelper.ExecuteNonQuery(this.Dsn, System.Data.CommandType.Text, strsql);
            return true;
        }

        public string getGroupNameByID(int intGroupID)
        {
            string sql = " select	g_groupName from [group] where g_groupID = {0}";
            sql = String.Format(sql, intGroupID);

            return (string)XDADbHelper.ExecuteScalar(this.Dsn, CommandType.Text, sql); ;
        }

        public int getLastInsertedGroupIDByParentID(int parentGroupID)
        {
            int groupeId = -1;
            string SQL = " select  g_groupID from [group] where g_parentGroupID={0} order by g_groupID desc ";
            SQL = String.Format(SQL, parentGroupID);

            using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, System.Data.CommandType.Text, SQL))
            {
                if (reader.Read())
                {
                    groupeId = reader.GetInt32(reader.GetOrdinal("g_groupID"));
                }
            }
            return groupeId;
        }

		public int addorUpdateGroup(int iGrpID, bool blAdd, string strGroupName, 
                                     string strOwnerName, 
		                             string strOwnerEmail, 
		                             string strOwnerPhone, 
		                             string strOwnerURL, 
		                             string strLocation, 
		                             string strComment,
		                             int iStatisticsSel,
		                             int iStatisticsSettings,
                                     int iLocSyncSel,int iAssetMgrExportSched, int iAsssetMgrExportEvent, bool bInheritFromParent)
		{
            bool bCustomerViewableGroup = false;
            using (IDataReader reader = getGroupByGroupID(iGrpID))
            {
                if (reader.Read())
                {
                    bCustomerViewableGroup = (bool)reader["g_IsCustomerViewable"];
                }
                else
                {
                    bCustomerViewableGroup = false;
                }
            }

            return addorUpdateGroup(iGrpID, blAdd, strGroupName, strOwnerName, strOwnerEmail, strOwnerPhone, strOwnerURL, strLocation,
                strComment, iStatisticsSel, iStatisticsSettings, iLocSyncSel, iAssetMgrExportSched, iAsssetMgrExportEvent, bInheritFromParent,
                bCustomerViewableGroup);
        }
		public int addorUpdateGroup(int iGrpID, bool blAdd, string strGroupName, 
                                     string strOwnerName, 
		                             string strOwnerEmail, 
		                             string strOwnerPhone, 
		                             string strOwnerURL, 
		                             string strLocation, 
		                             string strComment,
		                             int iStatisticsSel,int	iStatisticsSettings,int iLocSyncSel,int iAssetMgrExportSched, int iAsssetMgrExportEvent,  bool bInheritFromParent, bool bIsCustomerViewable)
		{
            int inheritFromParent = 0;
            if(bInheritFromParent)
                inheritFromParent = 1;
            int iIsCustomerViewable = 0;
            if (bIsCustomerViewable)
                iIsCustomerViewable = 1;
            strGroupName = EscapeSqlString(strGroupName);
            strOwnerName = EscapeSqlString(strOwnerName);
            strOwnerEmail = EscapeSqlString(strOwnerEmail);
            strOwnerPhone = EscapeSqlString(strOwnerPhone);
            strOwnerURL = EscapeSqlString(strOwnerURL);
            strLocation = EscapeSqlString(strLocation);
            strComment = EscapeSqlString(strComment);
			string sql;
			if ( blAdd )
			{
                sql = @"insert into [group]
								  (
									g_groupName, g_ownerName, g_ownerEmail, g_ownerPhone,g_ownerURL, g_ownerLocation,
									g_comment,g_historySelection, g_historySettings,g_assetMgrExportSched,
									g_assetMgrExportEvent, g_locationSyncSelection, g_parentGroupID, g_inheritFromParent,
									g_IsCustomerViewable
								 )
								values
								( '{0}', '{1}','{2}','{3}','{4}', '{5}', 
								  '{6}',{7},{8},{9},
								   {10},{11},{12},{13},{14}
								)";
                sql = String.Format(sql, strGroupName,
                    strOwnerName, strOwnerEmail, strOwnerPhone, strOwnerURL, strLocation, strComment,
                    iStatisticsSel, iStatisticsSettings, iAssetMgrExportSched, iAsssetMgrExportEvent, iLocSyncSel, iGrpID,
                    inheritFromParent, iIsCustomerViewable);
                 
				
				XDADbHelper.ExecuteNonQuery( Dsn, System.Data.CommandType.Text, sql );
                return getLastInsertedGroupIDByParentID(iGrpID);
			}
			else
			{
                sql = @" update [group]
									set
									g_groupName ='{0}',
									g_ownerName = '{1}',
									g_ownerEmail = '{2}',
									g_ownerPhone = '{3}',
									g_ownerURL = '{4}',
									g_ownerLocation = '{5}',
									g_comment ='{6}',
									g_historySelection = {7},
									g_historySettings = {8},
									g_locationSyncSelection = {9},
									g_assetMgrExportSched = {10},
									g_assetMgrExportEvent = {11},
									g_inheritFromParent = {12},
									g_IsCustomerViewable = {13}
									where ( [group].[g_groupID] = {14} )";
				sql = String.Format( sql, strGroupName, 
					 strOwnerName, 
		             strOwnerEmail, 
		             strOwnerPhone, 
		             strOwnerURL, 
		             strLocation, 
		             strComment,
					 iStatisticsSel,iStatisticsSettings,iLocSyncSel,iAssetMgrExportSched, iAsssetMgrExportEvent, inheritFromParent, iIsCustomerViewable, iGrpID  );
                 
				XDADbHelper.ExecuteNonQuery( Dsn, System.Data.CommandType.Text, sql );
                return iGrpID;

			}
		}

        private static string EscapeSqlString(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

		public bool deleteGroup(int intGroupID)
		{
			string sql = "delete [group] where ( [group].[g_groupID] = {0})";
			sql = String.Format( sql,intGroupID );
			XDADbHelper.ExecuteNonQuery( Dsn, System.Data.CommandType.Text, sql );
			return true;
		}
		public void setFilterInExpressionByID(int intGroupID, string strExpr)
		{
			strExpr = formatSQLCEEmbeddedString( strExpr );
			string sql = @"update [group]
								set g_filterInExpression = '{0}'
								where ( [group].[g_groupID] = {1} )";
			sql = String.Format( sql,strExpr,intGroupID );
			XDADbHelper.ExecuteNonQuery( Dsn, System.Data.CommandType.Text, sql );
		}
		public IDataReader getPrintersByGroupID(int iGrpID) 
		{
			string sql = "select p_printerID, p_ipAddress, p_macAddress, p_ipxNetwork, p_ipxAddress, p_type, p_sysObjectID, p_lastComm, p_uniqueID";
            sql += " from (printer left outer join queue  on printer.p_printerID = queue.q_printerID left outer join printer2 on printer.p_printerID = printer2.p2_printerID left outer join manufacturer on printer.p_manufacturerID = manufacturer.m_manufacturerID )";
			sql += " inner join PrinterServices on printer.p_printerID = PrinterServices.ps_PrinterID";
			sql += " left outer join printerGroup  on pg_printerID = p_printerID ";
			sql += " where ";
            GroupFilterExpressionDB expDB = new GroupFilterExpressionDB(Dsn);
            string expr;
            expr = 
			     expr = expDB.Get(iGrpID);
            if (expr != null && expr.Length > 0)
            {
                sql += expr + " OR ";
            }
			sql += "( p_printerID in (select pg_printerID from printerGroup where pg_groupID = " + iGrpID.ToString() + "))"; 
			if ( iGrpID != 11 ) // This is not "Not Found" group.
			{
				sql += " and (p_printerID >= 100) ";
			}
			else
			{
				sql += " and (q_printerID = 4) ";
			}
			return XDADbHelper.ExecuteReader( Dsn, System.Data.CommandType.Text, sql );
		}
		
		public bool isPrinterInGroup(int printerID, int groupID)
		{
			using ( IDataReader reader = getPrintersByGroupID( groupID ) )
			{
				while ( reader.Read() )
				{
					if ( !reader.IsDBNull( 0 ) && reader[0].Equals( printerID ) )
					{
						return true;
					}
				}
			}
			return false;
		}

		public string getPrintersByGroupIDCSL(int groupID)
		{
			StringBuilder printerIDCSL = new StringBuilder();
			using ( IDataReader reader = getPrintersByGroupID( groupID ) )
			{
				while ( reader.Read() )
				{
                    printerIDCSL.AppendFormat("{0},", reader[0]); 
				}
			}			
			return printerIDCSL.ToString();
		}
        public void GetFrequenciesByGroupID(int iGroupID, out int ipollingSelection, out int iMetersIntervalType, out int iSuppliesIntervalType, out int iPrinterAlertsIntervalType, out int iMetersInterval, out int iSuppliesInterval, out int iPrinterAlertsInterval)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int AddorUpdateGroup(Hashtable parameters)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int addorUpdateGroup(int iGrpID, bool blAdd, string strGroupName, string strOwnerName, string strOwnerEmail, string strOwnerPhone, string strOwnerURL, string strLocation, string strComment, int iStatisticsSel, int iStatisticsSettings, int iLocSyncSel, int iAssetMgrExportSched, int iAsssetMgrExportEvent, bool bInheritFromParent, int metersInterval, int metersIntervalType, int suppliesInterval, int suppliesIntervalType, int printerAlertsInterval, int printerAlertsIntervalType, int extendedSecurityInterval, int extendedSecurityIntervalType, int auditLogInterval, int auditLogIntervalType)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getGroupByGroupID(int intGroupID)
        {
            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, "select * from [group] where g_GroupID = " + intGroupID);
        }

        public bool ChildrenExist(int iParentGroupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader FindGroupsSetToPollingValue(enumGroupTableColumns mode, int iValue)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void FindParentNotSetToUseParent(int iGroupID, int iMode, ref int iParentGroupID, ref int iParentSelection, ref int iParentPollingSettings, ref int iParentHistorySettings, ref int iParentAssetMgrExportSched, ref int iParentAssetMgrExportEvent, ref int iParentCommSelection)
        {
            string column = null;
            if (iMode == 0)
            {
                column = "g_pollingSelection";
            }
            else if (iMode == 1)
            {
                column = "g_historySelection";
            }
            else if (iMode == 2)
            {
                column = "g_locationSyncSelection";
            }
            else if (iMode == 3)
            {
                column = "g_assetMgrExportSched";
            }
            else if (iMode == 4)
            {
                column = "g_assetMgrExportEvent";
            }
            else if (iMode == 5)
            {
                column = "g_commSelection";
            }
            else
                return;


            int iGroupSelection = 0;
            int currentParentGroupID = iGroupID;
            bool bRecordFound = false;
            while ((iGroupSelection == 0) && (currentParentGroupID != -1))
            {
                bRecordFound = false;
                string sql = string.Format("select g_groupID, g_ParentGroupID, {0},g_pollingSettings,g_historySettings,g_assetMgrExportSched,g_assetMgrExportEvent,g_commSelection from [group] where g_groupID ={1}", column, currentParentGroupID);
                using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql))
                {
                    while (reader.Read())
                    {
                        iParentGroupID = reader.GetInt32(reader.GetOrdinal("g_ParentGroupID"));
                        iParentSelection = reader.GetInt32(reader.GetOrdinal(column));
                        iParentPollingSettings = reader.GetInt32(reader.GetOrdinal("g_pollingSettings"));
                        iParentHistorySettings = reader.GetInt32(reader.GetOrdinal("g_historySettings"));
                        iParentAssetMgrExportSched = reader.GetInt32(reader.GetOrdinal("g_assetMgrExportSched"));
                        iParentAssetMgrExportEvent = reader.GetInt32(reader.GetOrdinal("g_assetMgrExportEvent"));
                        iParentCommSelection = reader.GetInt32(reader.GetOrdinal("g_commSelection"));
                        bRecordFound = true;
                        break;
                    }
                }
                if (bRecordFound)
                {
                    currentParentGroupID = iParentGroupID;
                    iGroupSelection = iParentSelection;
                }
                else 
                {
                    currentParentGroupID = -1;// fail safe break condition
                    iGroupSelection = 1;// since no selection, default to polling group
                }
            }

        }

        public IDataReader getAllCustomGroupNames()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable getAllCustomGroupsDT()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable getAllCustomGroupsDT(string sMemberDomains, string sDomainName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable getAllCustomGroupsCustomerViewableDT()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable getAllCustomGroupsCustomerViewableDT(string sMemberDomains, string sDomainName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public List<int> getAllGroupIds(bool bIsBuiltInGroup, string sMemberDomains, string sDomainName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getAllGroupNames()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getAllGroupNamesOrdered()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getAllGroups()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getAllGroupsUnsorted()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable getAllGroupsUnsortedDT()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getChildGroups(int iParentGroupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getCustomChildGroups(int iParentGroupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int getDeviceCountByGroupID(int intGroupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string getFilterInExpressionByID(int intGroupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetFilterValues(int groupID, string column, string filter, string joinLanguageTableOn)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string getGroupAndParentNames(int i32GroupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int getGroupDepth(int iGroupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool getInheritFromParent(int intGroupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int getNumberOfGroups()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int getOrderIndex(int groupID, int parentGroupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int getParentGroupIDbyGroupID(int iGroupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int getPollingOrHistorySettingsByGroupID(int iGroupID, bool blPolling)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getPrinterIDsByGroupIDs(string strGroupIDList)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getPrintersByGroupID(int iGrpID, string sessionID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getPrintersByGroupIDOrderBy(int iGrpID, string strOrderBy, string joinLanguageTableOn, bool bDescending, string strFilter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getStaticAndDynamicGroupsByPrinterID(int iPrinterID, bool blCWWPro)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool groupNameExists(string strGroupName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool updateGroupCommSettings(int groupID, int timeout, int retries, int commSelection)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool updateGroupHistory(int groupID, int historySettings, int historySelection)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool updateGroupIdentity(int groupID, string strGroupName, string strOwnerName, string strOwnerEmail, string strOwnerPhone, string strOwnerURL, string strLocation, string strComment)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool updateGroupInheritParent(int groupID, bool inheritFromParent)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool updateGroupLocationSync(int groupID, int locationSyncSelection)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool updateGroupName(int intGroupID, string groupName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool updateGroupOrderIndex(int groupID, int index)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool updateGroupParent(int groupID, int parentGroupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool updateGroupPolling(int groupID, int pollingSettings, int pollingSelection)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool updateGroupPolling(int groupID, int pollingSettings, int pollingSelection, int iMetersInterval, int iMetersIntervalType, int iSuppliesInterval, int iSuppliesIntervalType, int iPrinterAlertsInterval, int iPrinterAlertsIntervalType)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool updateAuditLogRetreival(int groupID, int auditLogInterval, int auditLogIntervalType)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public List<int> GetNestedChildGroupsByGroupID(int groupId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int GetGroupTopmostParent(int groupId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public List<int> GetGroupsForAuditLogRetrieval(int groupID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public List<int> GetGroupsUsingSystemDefaultForExtendedSecurity()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public List<int> GetAllGroupsForPrinterID(int printerID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool UpdateExtendedDataSecuritySelection(int printerGroupID, int extendedSecurityIntervalType, int extendedSecurityInterval)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public IDataReader GetGroupsByGroupIDs(string[] groupIDs)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public DataTable getAllCustomGroupsByParentGroup(int parentGroupId)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public DataTable getAllCustomGroupsByParentGroup(int parentGroupId, string sMemberDomains, string sDomainName)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public DataTable getAllCustomGroupsCustomerViewableByParentGroup(int parentGroupId)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public DataTable getAllCustomGroupsCustomerViewableByParentGroup(int parentGroupId, string sMemberDomains, string sDomainName)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }
        public string getCommaSeparatedGroupParentsId(int groupId)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public bool updateCertificateStatusAudit(int groupID, int certificateStatusAuditType)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
