using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Data access for device groups and their printer membership. Each call opens its own
	/// connection from Dsn. Calls that return an IDataReader leave the connection open, and closing
	/// the reader closes it, so callers must dispose the reader.
	/// </summary>
	internal class GroupDB : BaseDB, IGroupDB
	{
		#region constructors

		public GroupDB( string Dsn )
			: base(Dsn)
		{

		}

		#endregion

		#region IGroupDB Implementation

		public bool addGroupDevice( int intGroupID, int intPrinterID )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "printerGroup_InsertUnique", cnn ) )
			{
				cmd.Parameters.Add( "@pg_groupID", intGroupID );
				cmd.Parameters.Add( "@pg_printerID", intPrinterID );						

				// Every command is limited to 30 seconds. A longer run raises a SqlException, and
				// the method then does not return true.
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;					
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}

			// Always returns true. Failures surface only as exceptions.
			return true;
		}

		public bool deleteGroupDevice( int intGroupID, int intPrinterID )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "printerGroup_Delete", cnn ) )
			{
				cmd.Parameters.Add( "@pg_groupID", intGroupID );
				cmd.Parameters.Add( "@pg_printerID", intPrinterID );						

				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;					
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}

			return true;
		}

		// Parameter Types/Cases
		// 1. g_groupID					- add with (g_parentGroupID)
		// 2. g_groupName				- update with g_groupID
		// 3. g_ownerName				- update with g_groupID
		// 4. g_ownerEmail				- update with g_groupID
		// 5. g_ownerPhone				- update with g_groupID
		// 6. g_ownerURL				- update with g_groupID
		// 7. g_ownerLocation			- update with g_groupID
		// 8. g_comment					- update with g_groupID
		// 9. g_historySelection		- update with g_groupID
		// 10. g_historySettings		- update with g_groupID
		// 11. g_locationSyncSelection	- update with g_groupID
		// 12. g_assetMgrExportSched	- update with g_groupID
		// 13. g_assetMgrExportEvent	- update with g_groupID
		// 14. g_inheritFromParent		- update with g_groupID 
		// 15. g_IsCustomerViewable- update with g_groupID 
		public int addorUpdateGroup(int iGrpID, bool blAdd,
			string strGroupName, string strOwnerName, string strOwnerEmail, string strOwnerPhone, string strOwnerURL,
			string strLocation, string strComment,
			int iStatisticsSel, int iStatisticsSettings,
			int iLocSyncSel, int iAssetMgrExportSched, int iAsssetMgrExportEvent, bool bInheritFromParent)
		{
			// Reads the current customer-viewable flag so that the update keeps it, since this
			// overload takes no such argument. If no row matches, for example when iGrpID is a
			// parent ID on an add, the value is false.
			bool isCustomerViewable =false;
			using (IDataReader reader = this.getGroupByGroupID(iGrpID))
			{
				if (reader.Read())
				{
					// The cast throws if the column is NULL.
					isCustomerViewable = (bool)reader["g_IsCustomerViewable"];
				}
				else
				{
					isCustomerViewable = false;
				}

			}
			return this.addorUpdateGroup(iGrpID, blAdd,
			   strGroupName, strOwnerName, strOwnerEmail, strOwnerPhone, strOwnerURL,
			   strLocation, strComment,
			   iStatisticsSel, iStatisticsSettings,
			   iLocSyncSel, iAssetMgrExportSched, iAsssetMgrExportEvent, bInheritFromParent, isCustomerViewable);
		}

		public int addorUpdateGroup(int iGrpID, bool blAdd,
			string strGroupName, string strOwnerName, string strOwnerEmail, string strOwnerPhone, string strOwnerURL,
			string strLocation, string strComment,
			int iStatisticsSel, int iStatisticsSettings,
			int iLocSyncSel, int iAssetMgrExportSched, int iAsssetMgrExportEvent, bool bInheritFromParent,
			bool isCustomerViewable)
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( (blAdd ? "group_Add_Group" : "group_Update_Group"), cnn ) )
			{

				cmd.Parameters.Add( "@g_groupName", strGroupName );
				cmd.Parameters.Add( "@g_ownerName", strOwnerName );
				cmd.Parameters.Add( "@g_ownerEmail", strOwnerEmail );
				cmd.Parameters.Add( "@g_ownerPhone", strOwnerPhone );
				cmd.Parameters.Add( "@g_ownerURL", strOwnerURL );
				cmd.Parameters.Add( "@g_ownerLocation", strLocation );
				cmd.Parameters.Add( "@g_comment", strComment );
				cmd.Parameters.Add( "@g_historySelection", iStatisticsSel );
				cmd.Parameters.Add( "@g_historySettings", iStatisticsSettings );
				cmd.Parameters.Add( "@g_locationSyncSelection", iLocSyncSel );
				cmd.Parameters.Add( "@g_assetMgrExportSched", iAssetMgrExportSched );
				cmd.Parameters.Add( "@g_assetMgrExportEvent", iAsssetMgrExportEvent );
				cmd.Parameters.Add( "@g_inheritFromParent", bInheritFromParent );
				cmd.Parameters.Add( "@g_IsCustomerViewable", isCustomerViewable);
				// On add, iGrpID is the parent's ID and the new group's ID comes back through
				// @OUTGroupID. On update, iGrpID names the group itself.
				if( blAdd )
				{
					cmd.Parameters.Add( "@g_parentGroupID", iGrpID );
				}
				else
				{
					cmd.Parameters.Add( "@g_groupID", iGrpID );
				}

				SqlParameter myParam = new SqlParameter();
				myParam.Direction = ParameterDirection.Output;
				myParam.ParameterName = "@OUTGroupID";
				myParam.SqlDbType = SqlDbType.Int;
				myParam.Value = 0;

				cmd.Parameters.Add( myParam );
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				// Returns -1 when the procedure leaves the output NULL.
				if( Convert.IsDBNull( myParam.Value ) )
					return -1;
				else
					return ( int )myParam.Value;
			}
		}

		public int addorUpdateGroup(int iGrpID, bool blAdd,
			string strGroupName, string strOwnerName, string strOwnerEmail, string strOwnerPhone, string strOwnerURL,
			string strLocation, string strComment,
			int iStatisticsSel, int iStatisticsSettings,
			int iLocSyncSel, int iAssetMgrExportSched, int iAsssetMgrExportEvent, bool bInheritFromParent,
			int iMetersInterval, int iMetersIntervalType,
			int iSuppliesInterval, int iSuppliesIntervalType,
			int iPrinterAlertsInterval, int iPrinterAlertsIntervalType,
			int extendedSecurityInterval, int extendedSecurityIntervalType,
            int auditLogInterval, int auditLogIntervalType)
		{
			// The values are sent as parameters, so quotes are stored as typed, as in the
			// procedure overload above.

			// The same parameter array serves both branches. The order @p0..@p23 must match the
			// column lists in both the INSERT and the UPDATE, and @p23 is the parent ID on add but
			// the group ID on update.
			SqlParameter[] paramArr = 
			{    
		     	new SqlParameter("@p0",strGroupName),
				new SqlParameter("@p1",strOwnerName),
				new SqlParameter("@p2",strOwnerEmail),
				new SqlParameter("@p3",strOwnerPhone),
				new SqlParameter("@p4",strOwnerURL),
				new SqlParameter("@p5",strLocation),
				new SqlParameter("@p6",strComment),
				new SqlParameter("@p7",iStatisticsSel),
				new SqlParameter("@p8",iStatisticsSettings),
				new SqlParameter("@p9",iLocSyncSel),
				new SqlParameter("@p10",iAssetMgrExportSched),
				new SqlParameter("@p11",iAsssetMgrExportEvent),
				new SqlParameter("@p12",bInheritFromParent),
				new SqlParameter("@p13",iMetersInterval),
				new SqlParameter("@p14",iMetersIntervalType),
				new SqlParameter("@p15",iSuppliesInterval),
				new SqlParameter("@p16",iSuppliesIntervalType),
				new SqlParameter("@p17",iPrinterAlertsInterval),
				new SqlParameter("@p18",iPrinterAlertsIntervalType),
				new SqlParameter("@p19",extendedSecurityInterval),
                new SqlParameter("@p20",extendedSecurityIntervalType),
                new SqlParameter("@p21",auditLogInterval),
                new SqlParameter("@p22",auditLogIntervalType),
				new SqlParameter("@p23",iGrpID)
			};

			if (blAdd)
			{
				int retValue = 0;
				using (SqlConnection conn = new SqlConnection(Dsn))
				{
					string sCmd = @"INSERT INTO [Group](g_groupName, g_ownerName, g_ownerEmail, g_ownerPhone, g_ownerURL, g_ownerLocation, g_comment,
												   g_historySelection, g_historySettings, g_locationSyncSelection, g_assetMgrExportSched, g_assetMgrExportEvent,
												   g_inheritFromParent, g_metersInterval, g_metersIntervalType, g_suppliesInterval,
                                                   g_suppliesIntervalType, g_printerAlertsInterval, g_printerAlertsIntervalType, g_extendedsecurityInterval, g_extendedsecurityIntervalType,
                                                   g_auditLogInterval, g_auditLogIntervalType, g_parentGroupID) 
						                           VALUES(@p0, @p1, @p2, @p3, @p4, @p5, @p6,@p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14,@p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22, @p23); 
                                      SELECT SCOPE_IDENTITY() AS ID";
					using (SqlCommand cmd = new SqlCommand(sCmd, conn))
					{
						cmd.Parameters.AddRange(paramArr);

						conn.Open();
						// Throws if the scalar is NULL or not an integer.
						retValue = int.Parse(cmd.ExecuteScalar().ToString());
					}
				}
				return retValue;

			}
			else
			{

				using (SqlConnection conn = new SqlConnection(Dsn))
				{
					string sCmd = @"UPDATE [Group] 
									  SET g_groupName = @p0,
										  g_ownerName = @p1,
										  g_ownerEmail = @p2,
										  g_ownerPhone = @p3,
										  g_ownerURL = @p4,
										  g_ownerLocation = @p5,
										  g_comment = @p6,
										  g_historySelection = @p7,
										  g_historySettings = @p8,
										  g_locationSyncSelection = @p9,
										  g_assetMgrExportSched = @p10,
										  g_assetMgrExportEvent = @p11,
										  g_inheritFromParent = @p12,
										  g_metersInterval = @p13,
                                          g_metersIntervalType = @p14,
										  g_suppliesInterval = @p15,
                                          g_suppliesIntervalType = @p16,
										  g_printerAlertsInterval = @p17,
                                          g_printerAlertsIntervalType = @p18,
                                          g_extendedsecurityInterval = @p19,
                                          g_extendedsecurityIntervalType = @p20,
                                          g_auditLogInterval = @p21,
                                          g_auditLogIntervalType = @p22
									  WHERE g_groupID = @p23";

					using (SqlCommand cmd = new SqlCommand(sCmd, conn))
					{
						cmd.Parameters.AddRange(paramArr);

						conn.Open();
						cmd.ExecuteNonQuery();
					}
				}
				// The update always returns the given ID, even when no row matched.
				return iGrpID;
			}

		}

		public bool updateGroupParent( int groupID, int parentGroupID )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_Update_Parent", cnn ) )
			{
				cmd.Parameters.Add( "@g_groupID", groupID );
				cmd.Parameters.Add( "@g_parentGroupID", parentGroupID );		
		
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;					
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}

			return true;
		}

		public bool updateGroupOrderIndex( int groupID, int index )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_Update_OrderIndex", cnn ) )
			{
				cmd.Parameters.Add( "@g_groupID", groupID );
				cmd.Parameters.Add( "@g_orderIndex", index );		
		
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;					
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}

			return true;
		}

		public bool updateGroupInheritParent( int groupID, bool inheritFromParent )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_Update_InheritParent", cnn ) )
			{
				cmd.Parameters.Add( "@g_groupID", groupID );
				cmd.Parameters.Add( "@g_inheritFromParent", inheritFromParent );		
		
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;					
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}

			return true;
		}

		public bool updateGroupPolling( int groupID, int pollingSettings, int pollingSelection )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_Update_Polling", cnn ) )
			{
				cmd.Parameters.Add( "@g_groupID", groupID );
				cmd.Parameters.Add( "@g_pollingSettings", pollingSettings );		
				cmd.Parameters.Add( "@g_pollingSelection", pollingSelection );		
		
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;					
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}

			return true;
		}

		public bool updateGroupPolling( int groupID, int pollingSettings, int pollingSelection,
			int iMetersInterval, int iMetersIntervalType,
			int iSuppliesInterval, int iSuppliesIntervalType,
			int iPrinterAlertsInterval, int iPrinterAlertsIntervalType
			)
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_Update_Polling_StatusPlus", cnn ) )
			{
				cmd.Parameters.Add( "@g_groupID", groupID );
				cmd.Parameters.Add( "@g_pollingSettings", pollingSettings );		
				cmd.Parameters.Add( "@g_pollingSelection", pollingSelection );	
				cmd.Parameters.Add( "@g_metersInterval", iMetersInterval );		
				cmd.Parameters.Add( "@g_metersIntervalType", iMetersIntervalType );		
				cmd.Parameters.Add( "@g_suppliesInterval", iSuppliesInterval );		
				cmd.Parameters.Add( "@g_suppliesIntervalType", iSuppliesIntervalType );		
				cmd.Parameters.Add( "@g_printerAlertsInterval", iPrinterAlertsInterval );		
				cmd.Parameters.Add( "@g_printerAlertsIntervalType", iPrinterAlertsIntervalType );				
				
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;					
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}

			return true;
		}

		public bool updateGroupCommSettings( int groupID, int timeout, int retries, int commSelection )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_Update_CommSettings", cnn ) )
			{
				cmd.Parameters.Add( "@g_groupID", groupID );
				cmd.Parameters.Add( "@g_commTimeout", timeout );		
				cmd.Parameters.Add( "@g_commRetries", retries );		
				cmd.Parameters.Add( "@g_commSelection", commSelection );		
		
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;					
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}

			return true;
		}

		public bool updateGroupLocationSync( int groupID, int locationSyncSelection )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_Update_LocationSync", cnn ) )
			{
				cmd.Parameters.Add( "@g_groupID", groupID );
				cmd.Parameters.Add( "@g_locationSyncSelection", locationSyncSelection );		
		
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;					
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}

			return true;
		}

		public bool updateGroupName( int intGroupID, string groupName )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_Update_Name", cnn ) )
			{
				cmd.Parameters.Add( "@g_groupID", intGroupID );
				cmd.Parameters.Add( "@g_groupName", groupName );						

				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;					
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}

			return true;
		}
		
		public bool updateGroupHistory( int groupID, int historySettings, int historySelection )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_Update_History", cnn ) )
			{
				cmd.Parameters.Add( "@g_groupID", groupID );
				cmd.Parameters.Add( "@g_historySettings", historySettings );		
				cmd.Parameters.Add( "@g_historySelection", historySelection );		
		
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;					
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}

			return true;
		}

        public bool updateAuditLogRetreival(int groupID, int auditLogInterval, int auditLogIntervalType)
        {
            using (SqlConnection cnn = new SqlConnection(Dsn))
            using (SqlCommand cmd = new SqlCommand("group_Update_AuditLog", cnn))
            {
                cmd.Parameters.Add("@g_groupID", groupID);
                cmd.Parameters.Add("@g_auditLogInterval", auditLogInterval);
                cmd.Parameters.Add("@g_auditLogIntervalType", auditLogIntervalType);
                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }

            return true;
        }

		public bool updateGroupIdentity( int groupID, string strGroupName, string strOwnerName, string strOwnerEmail, string strOwnerPhone, string strOwnerURL, string strLocation, string strComment )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_Update_Identity", cnn ) )
			{
				cmd.Parameters.Add( "@g_groupID", groupID );
				cmd.Parameters.Add( "@g_groupName", strGroupName );
				cmd.Parameters.Add( "@g_ownerName", strOwnerName );
				cmd.Parameters.Add( "@g_ownerEmail", strOwnerEmail );
				cmd.Parameters.Add( "@g_ownerPhone", strOwnerPhone );
				cmd.Parameters.Add( "@g_ownerURL", strOwnerURL );
				cmd.Parameters.Add( "@g_ownerLocation", strLocation );
				cmd.Parameters.Add( "@g_comment", strComment );

				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;					
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}

			return true;
		}

		public bool deleteGroup( int intGroupID )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_Delete", cnn ) )
			{
				cmd.Parameters.Add( "@g_groupID", intGroupID );

				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;					
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}

			return true;
		}
		

		public IDataReader getAllGroups()
		{
			SqlConnection cnn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "group_GetALL", cnn );
			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			return cmd.ExecuteReader( CommandBehavior.CloseConnection );
		}

		public IDataReader getAllGroupsUnsorted()
		{
			SqlConnection cnn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "group_GetAllUnsorted", cnn );
			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			return cmd.ExecuteReader( CommandBehavior.CloseConnection );
		}

		public DataTable getAllGroupsUnsortedDT()
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_GetAllUnsorted", cnn ) )
			{
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				DataTable retVal = new DataTable();
				SqlDataAdapter adapter = new SqlDataAdapter( cmd );
				adapter.Fill( retVal );
				// Fill opens and closes the connection itself when it finds it closed, so this
				// Close has no effect.
				cnn.Close();
				return retVal;
			}
		}

		public DataTable getAllCustomGroupsDT()
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_GetAllCustomGroups", cnn ) )
			{
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				DataTable retVal = new DataTable();
				SqlDataAdapter adapter = new SqlDataAdapter( cmd );
				adapter.Fill( retVal );
				cnn.Close();
				return retVal;
			}
		}

		public DataTable getAllCustomGroupsDT( string sMemberDomains, string sDomainName)
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_GetAllCustomGroups_ByDomains", cnn ) )
			{
				cmd.Parameters.Add("@memberDomains", sMemberDomains);
				cmd.Parameters.Add("@domainName", sDomainName);
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				DataTable retVal = new DataTable();
				SqlDataAdapter adapter = new SqlDataAdapter( cmd );
				adapter.Fill( retVal );
				cnn.Close();
				return retVal;
			}
		}

		//Added for filtering groups customer viewable
		public DataTable getAllCustomGroupsCustomerViewableDT()
		{
			using (SqlConnection cnn = new SqlConnection(Dsn))
			using (SqlCommand cmd = new SqlCommand("group_GetAllCustomGroupsCustomerViewable", cnn))
			{
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				DataTable retVal = new DataTable();
				SqlDataAdapter adapter = new SqlDataAdapter(cmd);
				adapter.Fill(retVal);
				cnn.Close();
				return retVal;
			}
		}        

        public List<int> getAllGroupIds(bool bIsBuiltInGroup, string sMemberDomains, string sDomainName)
        {
            List<int> iGroupLst = new List<int>();
            using (SqlConnection cnn = new SqlConnection(Dsn))
            using (SqlCommand cmd = new SqlCommand("group_GetAllGroups_ByDomains", cnn))
            {
                // AddWithValue infers the parameter types, so strings are sent as NVarChar sized
                // to each value.
                cmd.Parameters.AddWithValue("@IsBuiltInGroup", bIsBuiltInGroup);
                cmd.Parameters.AddWithValue("@memberDomains", sMemberDomains);
                cmd.Parameters.AddWithValue("@domainName", sDomainName);
                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;
                cnn.Open();

                using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        // Convert throws if g_groupID is NULL.
                        iGroupLst.Add(Convert.ToInt32(reader["g_groupID"]));
                    }
                }
                
                
            }

            return iGroupLst;
        }

    	public DataTable getAllCustomGroupsCustomerViewableDT(string sMemberDomains,string sDomainName)
		{

			using (SqlConnection cnn = new SqlConnection(Dsn))
			using (SqlCommand cmd = new SqlCommand("group_GetAllCustomGroupsCustomerViewable_ByDomains", cnn))
			{
				cmd.Parameters.Add("@memberDomains", sMemberDomains);
				cmd.Parameters.Add("@domainName", sDomainName);
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				DataTable retVal = new DataTable();
				SqlDataAdapter adapter = new SqlDataAdapter(cmd);
				adapter.Fill(retVal);
				cnn.Close();
				return retVal;
			}

		}
		public IDataReader getAllCustomGroupNames()
		{
			SqlConnection cnn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "group_GetAllCustomGroupNames", cnn );
			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			return cmd.ExecuteReader( CommandBehavior.CloseConnection );
		}

		public IDataReader getAllGroupNames()
		{
			SqlConnection cnn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "group_GetAllGroupNames", cnn );
			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			return cmd.ExecuteReader( CommandBehavior.CloseConnection );
		}

		public IDataReader getAllGroupNamesOrdered()
		{
			SqlConnection cnn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "group_GetAll", cnn );
			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			return cmd.ExecuteReader( CommandBehavior.CloseConnection );
		}

		public IDataReader getGroupByGroupID(int intGroupID)
		{
			SqlConnection cnn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "group_GetGroupByID", cnn );
			cmd.Parameters.Add( "@groupID", intGroupID );
			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			return cmd.ExecuteReader( CommandBehavior.CloseConnection );
		}

		public int getDeviceCountByGroupID( int intGroupID )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_GetDeviceCountByGroupID", cnn ) )
			{
				cmd.Parameters.Add( "@iGroupID", intGroupID );

				SqlParameter myParam = new SqlParameter();
				myParam.Direction = ParameterDirection.Output;
				myParam.ParameterName = "@iCount";
				myParam.SqlDbType = SqlDbType.Int;
				myParam.Value = 0;

				cmd.Parameters.Add( myParam );
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				// A NULL output becomes an empty string here, and int.Parse then throws.
				return int.Parse( myParam.Value.ToString() );
			}
			
		}

		public bool groupNameExists(string strGroupName)
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_GroupNameExists", cnn ) )
			{
				cmd.Parameters.Add( "@groupName", strGroupName );

				SqlParameter myParam = new SqlParameter();
				myParam.Direction = ParameterDirection.Output;
				myParam.ParameterName = "@exists";
				myParam.SqlDbType = SqlDbType.Bit;
				myParam.Value = false;

				cmd.Parameters.Add( myParam );
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				// A NULL output is treated as false.
				if( Convert.IsDBNull( myParam.Value ) )
					return false;
				else
					return ( bool )myParam.Value;
			}
		}

		public bool isPrinterInGroup( int printerID, int groupID )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_IsPrinterInGroup", cnn ) )
			{
				cmd.Parameters.Add( "@printerID", printerID );
				cmd.Parameters.Add( "@groupID", groupID );

				SqlParameter myParam = new SqlParameter();
				myParam.Direction = ParameterDirection.Output;
				myParam.ParameterName = "@inGroup";
				myParam.SqlDbType = SqlDbType.Bit;
				myParam.Value = false;

				cmd.Parameters.Add( myParam );
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				if( Convert.IsDBNull( myParam.Value ) )
					return false;
				else
					return ( bool )myParam.Value;
			}
		}

		public string getGroupNameByID( int intGroupID )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_GetGroupNameByID", cnn ) )
			{
				cmd.Parameters.Add( "@groupID", intGroupID );

				SqlParameter myParam = new SqlParameter();
				myParam.Direction = ParameterDirection.Output;
				myParam.ParameterName = "@groupName";
				myParam.SqlDbType = SqlDbType.NVarChar;
				myParam.Size = 50;

				cmd.Parameters.Add( myParam );
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				// A NULL output comes back as an empty string. Names longer than 50 characters are
				// truncated by the parameter Size.
				return myParam.Value.ToString();
			}
		}

		public bool getInheritFromParent( int intGroupID )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_GetInheritFromParent", cnn ) )
			{
				cmd.Parameters.Add( "@g_groupID", intGroupID );

				SqlParameter myParam = new SqlParameter();
				myParam.Direction = ParameterDirection.Output;
				myParam.ParameterName = "@retval";
				myParam.SqlDbType = SqlDbType.Bit;
				myParam.Value = false;

				cmd.Parameters.Add( myParam );
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				if( Convert.IsDBNull( myParam.Value ) )
					return false;
				else
					return ( bool )myParam.Value;
			}
		}

		public string getFilterInExpressionByID( int intGroupID )
		{
			string filterInExpression = "";
			if( this.getInheritFromParent( intGroupID ) )
			{
				// Recursion walks up the parent chain while groups inherit. The parent's full
				// expression comes first, followed by a space, so the parent's filter is ANDed
				// with this group's own filter.
				filterInExpression += this.getFilterInExpressionByID( this.getParentGroupIDbyGroupID( intGroupID ) ) + " ";
			}

			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_GetFilterInExpressionByID", cnn ) )
			{
				cmd.Parameters.Add( "@groupID", intGroupID );

				SqlParameter myParam = new SqlParameter();
				myParam.Direction = ParameterDirection.Output;
				myParam.ParameterName = "@filterInExpression";
				myParam.SqlDbType = SqlDbType.NVarChar;
				// The output is cut at 2560 characters. A longer stored expression comes back
				// truncated, which leaves an unbalanced or partial clause in the combined
				// expression.
				myParam.Size = 2560;

				cmd.Parameters.Add( myParam );
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				string myValue = myParam.Value.ToString();
				if (myValue.Length > 0)
				{
					myValue = "(" + myValue + ")";
					if (filterInExpression.Length > 0)
					{
						filterInExpression += "AND ";
					}
					// With both parts present the result takes the form "((parent) AND (own)) ".
					// With only an own filter it is "((own)) ", because the accumulated string
					// starts empty and the AND is skipped.
					filterInExpression = "(" + filterInExpression + myValue + ") ";
				}
				if (filterInExpression.Length > 0)
				{
					filterInExpression += "OR ";
				}
				// Printers placed explicitly in this group always match, whatever the filter. With
				// no filter and no inheritance the whole result is "((pg_groupID = 5) ) " for
				// group 5.
				filterInExpression += "(pg_groupID = " + intGroupID.ToString() + ") ";
				filterInExpression = "(" + filterInExpression + ") ";

				return filterInExpression;
			}
		}

		public void setFilterInExpressionByID( int intGroupID, string strExpr )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_SetFilterInExpressionByID", cnn ) )
			{
				cmd.Parameters.Add( "@g_groupID", intGroupID );
				cmd.Parameters.Add( "@g_filterInExpression", strExpr );		
		
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;					
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}
		}

		public int getPollingOrHistorySettingsByGroupID( int iGroupID, bool blPolling )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( (blPolling ? "group_GetPollingSettingsByGroupID" : "group_GetHistorySettingsByGroupID"), cnn ) )
			{
				cmd.Parameters.Add( "@groupID", iGroupID );

				SqlParameter myParam = new SqlParameter();
				myParam.Direction = ParameterDirection.Output;
				myParam.ParameterName = (blPolling? "@g_pollingSettings" : "@g_historySettings" );
				myParam.SqlDbType = SqlDbType.Int;
				myParam.Value = 0;

				cmd.Parameters.Add( myParam );
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				// Returns -1 if the setting is NULL. The procedure and the output parameter both
				// change with blPolling.
				if( Convert.IsDBNull( myParam.Value ) )
					return -1;
				else
					return Convert.ToInt32( myParam.Value );
			}
		}

		public IDataReader getStaticAndDynamicGroupsByPrinterID( int iPrinterID, bool blCWWPro )
		{
			SqlConnection cnn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "group_GetStaticAndDynamicGroupsByPrinterID", cnn );
			cmd.Parameters.Add( "@iInputPrinterID", iPrinterID );
			cmd.Parameters.Add( "@bXDM", blCWWPro );

			// This call allows 90 seconds, against 30 elsewhere.
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			return cmd.ExecuteReader( CommandBehavior.CloseConnection );
		}

		public int getGroupDepth( int iGroupID )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_GetGroupDepth", cnn ) )
			{
				cmd.Parameters.Add( "@iGroupID", iGroupID );

				SqlParameter myParam = new SqlParameter();
				// This is an InputOutput parameter, so the procedure receives 0 as its starting
				// level count.
				myParam.Direction = ParameterDirection.InputOutput;
				myParam.ParameterName = "@iLevels";
				myParam.SqlDbType = SqlDbType.Int;
				myParam.Value = 0;

				cmd.Parameters.Add( myParam );
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				if( Convert.IsDBNull( myParam.Value ) )
					return -1;
				else
					return ( int )myParam.Value;
			}
		}

		public int getNumberOfGroups()
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_GetNumberOfGroups", cnn ) )
			{
				SqlParameter myParam = new SqlParameter();
				myParam.Direction = ParameterDirection.Output;
				myParam.ParameterName = "@iRowCount";
				myParam.SqlDbType = SqlDbType.Int;
				myParam.Value = 0;

				cmd.Parameters.Add( myParam );
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				if( Convert.IsDBNull( myParam.Value ) )
					return -1;
				else
					return ( int )myParam.Value;
			}
		}

		public int getParentGroupIDbyGroupID( int iGroupID )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_GetParentIDbyGroupID", cnn ) )
			{
				cmd.Parameters.Add( "@groupID", iGroupID );

				SqlParameter myParam = new SqlParameter();
				myParam.Direction = ParameterDirection.Output;
				myParam.ParameterName = "@parentGroupID";
				myParam.SqlDbType = SqlDbType.Int;
				myParam.Value = 0;

				cmd.Parameters.Add( myParam );
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				// -2 is returned for a NULL parent, which keeps it apart from real IDs and from
				// the -1 used by other lookups.
				if( Convert.IsDBNull( myParam.Value ) )
					return -2;
				else
					return ( int )myParam.Value;
			}
		}

		public bool ChildrenExist( int iParentGroupID )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_ChildrenExist", cnn ) )
			{
				cmd.Parameters.Add( "@g_parentGroupID", iParentGroupID );

				SqlParameter myParam = new SqlParameter();
				myParam.Direction = ParameterDirection.Output;
				myParam.ParameterName = "@retval";
				myParam.SqlDbType = SqlDbType.Bit;
				myParam.Value = false;

				cmd.Parameters.Add( myParam );
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				if( Convert.IsDBNull( myParam.Value ) )
					return false;
				else
					return ( bool )myParam.Value;
			}
		}

		/// <summary>
		/// The ref values are written only after the procedure succeeds. If an early return or an
		/// exception occurs, the caller's values stay as they were.
		/// </summary>
		public void FindParentNotSetToUseParent( int iGroupID, int iMode, ref int iParentGroupID, ref int iParentSelection, ref int iParentPollingSettings, ref int iParentHistorySettings, ref int iParentAssetMgrExportSched, ref int iParentAssetMgrExportEvent, ref int iParentCommSelection)
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_FindParentNotSetToUseParent", cnn ) )
			{
				cmd.Parameters.Add( "@iGroupID", iGroupID );
				string sColumnToUse;
				// The iMode values 0 to 6 choose the column that the procedure follows up the
				// hierarchy. Any other value returns at once and leaves all the ref arguments
				// unchanged.
				if( iMode == 0 )
					sColumnToUse = "g_pollingSelection";
				else if( iMode == 1 )
					sColumnToUse = "g_historySelection";
				else if( iMode == 2 )
					sColumnToUse = "g_locationSyncSelection";
				else if( iMode == 3 )
					sColumnToUse = "g_assetMgrExportSched";
				else if( iMode == 4 )
					sColumnToUse = "g_assetMgrExportEvent";
				else if(iMode ==5)
					sColumnToUse="g_commSelection";
                else if (iMode == 6)
                    sColumnToUse = "g_auditLogIntervalType";
				else
					return;
				// A column name is passed as a value. It comes only from the fixed list above,
				// never from the caller.
				cmd.Parameters.Add( "@nvcColumnToUse", sColumnToUse );

				SqlParameter myParam = new SqlParameter();
				myParam.Direction = ParameterDirection.Output;
				myParam.ParameterName = "@iParentGroupID";
				myParam.SqlDbType = SqlDbType.Int;
				myParam.Value = 0;

				SqlParameter myParam2 = new SqlParameter();
				myParam2.Direction = ParameterDirection.Output;
				myParam2.ParameterName = "@iParentSelection";
				myParam2.SqlDbType = SqlDbType.Int;
				myParam2.Value = 0;

				SqlParameter myParam3 = new SqlParameter();
				myParam3.Direction = ParameterDirection.Output;
				myParam3.ParameterName = "@iParentPollingSettings";
				myParam3.SqlDbType = SqlDbType.Int;
				myParam3.Value = 0;

				SqlParameter myParam4 = new SqlParameter();
				myParam4.Direction = ParameterDirection.Output;
				myParam4.ParameterName = "@iParentHistorySettings";
				myParam4.SqlDbType = SqlDbType.Int;
				myParam4.Value = 0;

				SqlParameter myParam5 = new SqlParameter();
				myParam5.Direction = ParameterDirection.Output;
				myParam5.ParameterName = "@iParentAssetMgrExportSched";
				myParam5.SqlDbType = SqlDbType.Int;
				myParam5.Value = 0;

				SqlParameter myParam6 = new SqlParameter();
				myParam6.Direction = ParameterDirection.Output;
				myParam6.ParameterName = "@iParentAssetMgrExportEvent";
				myParam6.SqlDbType = SqlDbType.Int;
				myParam6.Value = 0;

				SqlParameter myParam7 = new SqlParameter();
				myParam7.Direction = ParameterDirection.Output;
				myParam7.ParameterName = "@iParentCommSelection";
				myParam7.SqlDbType = SqlDbType.Int;
				myParam7.Value = 0;

				cmd.Parameters.Add( myParam );
				cmd.Parameters.Add( myParam2 );
				cmd.Parameters.Add( myParam3 );
				cmd.Parameters.Add( myParam4 );
				cmd.Parameters.Add( myParam5 );
				cmd.Parameters.Add( myParam6 );
				cmd.Parameters.Add( myParam7 );

				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

                try
                {
                    // An output the procedure does not set stays at its initial 0 rather than
                    // DBNull, so 0 also stands for "unset". The casts throw if the procedure
                    // returns a type other than int.
                    iParentGroupID = ((myParam.Value != System.DBNull.Value) ? (int)myParam.Value : 0);
                    iParentSelection = ((myParam2.Value != System.DBNull.Value) ? (int)myParam2.Value : 0);
                    iParentPollingSettings = ((myParam3.Value != System.DBNull.Value) ? (int)myParam3.Value : 0);
                    iParentHistorySettings = ((myParam4.Value != System.DBNull.Value) ? (int)myParam4.Value : 0);
                    // When the output is NULL, the export schedule and export event default to 2,
                    // while every other output defaults to 0.
                    iParentAssetMgrExportSched = ((myParam5.Value != System.DBNull.Value) ? (int)myParam5.Value : 2);
                    iParentAssetMgrExportEvent = ((myParam6.Value != System.DBNull.Value) ? (int)myParam6.Value : 2);
                    if (myParam7.Value != System.DBNull.Value)
                    {
                        iParentCommSelection = (int)myParam7.Value;
                    }
                    else
                    {
                        iParentCommSelection = 0;
                    }
                }
                catch (Exception e)
                {
                    // The message built in sb is not passed to the log, so only the exception
                    // itself is recorded.
                    StringBuilder sb = new StringBuilder();
                    sb.Append("iParentGroupID = (int)myParam=");
                    if (myParam == null)
                        sb.AppendLine("null");
                    else
                        sb.AppendLine(myParam.ToString());
                    sb.Append("iParentSelection = (int)myParam2=");
                    if (myParam2 == null)
                        sb.AppendLine("null");
                    else
                        sb.AppendLine(myParam2.ToString());
                    sb.Append("iParentPollingSettings = (int)myParam3=");
                    if (myParam3 == null)
                        sb.AppendLine("null");
                    else
                        sb.AppendLine(myParam3.ToString());
                    sb.Append("iParentHistorySettings = (int)myParam4=");
                    if (myParam4 == null)
                        sb.AppendLine("null");
                    else
                        sb.AppendLine(myParam4.ToString());
                    sb.Append("iParentAssetMgrExportSched = (int)myParam5=");
                    if (myParam5 == null)
                        sb.AppendLine("null");
                    else
                        sb.AppendLine(myParam5.ToString());
                    sb.Append("iParentAssetMgrExportEvent = (int)myParam6=");
                    if (myParam6 == null)
                        sb.AppendLine("null");
                    else
                        sb.AppendLine(myParam6.ToString());
                    sb.Append("iParentCommSelection = (int)myParam7=");
                    if (myParam7 == null)
                        sb.AppendLine("null");
                    else
                        sb.AppendLine(myParam7.ToString());
                    ErrorLog.getInstance().logError("Error in SchedCustomerChargebackSyncDB.TransformXml:", e);
                    // Rethrowing with "throw e" resets the stack trace to this line.
                    throw e;
                }

			}
		}

		public IDataReader FindGroupsSetToPollingValue( CWWLib.DeviceDB.enumGroupTableColumns mode,int iValue )
		{
			SqlConnection cnn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "group_FindGroupsSetToPollingValue", cnn );

			string sColumnToUse;
			// Only five columns are mapped. Any other mode returns null instead of a reader, so
			// callers must check for null.
			switch( mode )
			{
				case CWWLib.DeviceDB.enumGroupTableColumns.Polling:
					sColumnToUse = "g_pollingSelection";
					break;
				case CWWLib.DeviceDB.enumGroupTableColumns.History:
					sColumnToUse = "g_historySelection";
					break;
				case CWWLib.DeviceDB.enumGroupTableColumns.LocationSync:
					sColumnToUse = "g_locationSyncSelection";
					break;
				case CWWLib.DeviceDB.enumGroupTableColumns.AssetMgrExportSched:
					sColumnToUse = "g_assetMgrExportSched";
					break;
				case CWWLib.DeviceDB.enumGroupTableColumns.AssetMgrExportEvent:
					sColumnToUse = "g_assetMgrExportEvent";
					break;
				default:
					return null;
			}
			cmd.Parameters.Add( "@nvcColumnToUse", sColumnToUse );

			cmd.Parameters.Add( "@iPollingValue", iValue );

			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			return cmd.ExecuteReader( CommandBehavior.CloseConnection );
		}

		public IDataReader getPrintersByGroupID( int iGrpID )
		{
			// An empty session ID is passed where the caller has none.
			return getPrintersByGroupID(iGrpID, string.Empty);
		}

        public IDataReader getPrintersByGroupID(int iGrpID, string sessionID)
		{
			SqlConnection cnn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "printer_GetPrintersForGroup1", cnn );
			cmd.Parameters.Add( "@i_g_groupID", iGrpID );
            cmd.Parameters.Add("@sessionID", sessionID);

			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			return cmd.ExecuteReader( CommandBehavior.CloseConnection );
		}
		

        public IDataReader getPrintersByGroupIDOrderBy(int iGrpID, string strOrderBy, string joinLanguageTableOn, bool bDescending,string strFilter)
        {
            SqlConnection cnn = new SqlConnection(Dsn);
            SqlCommand cmd = new SqlCommand("group_GetPrintersByGroupIDOrderBy", cnn);
            cmd.Parameters.Add("@iGroupID", iGrpID);
            // The order, join and filter strings go to the procedure unchanged. How they are used
            // there decides whether they may hold free text.
            cmd.Parameters.Add("@nvcOrderBy", strOrderBy);
            cmd.Parameters.Add("@nvcJoinLanguageTableOn", joinLanguageTableOn);
            cmd.Parameters.Add("@bSortDescending", bDescending);
            cmd.Parameters.Add("@nvcFilterBy", strFilter);

            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader GetFilterValues(int groupID, string column,string filter, string joinLanguageTableOn)
        {
            SqlConnection cnn = new SqlConnection(Dsn);
            SqlCommand cmd = new SqlCommand("group_GetFilterValues", cnn);
            cmd.Parameters.Add("@iGroupID", groupID);
            cmd.Parameters.Add("@nvcColumnName", column);
            cmd.Parameters.Add("@nvcFilterBy", filter);
            cmd.Parameters.Add("@nvcJoinLanguageTableOn", joinLanguageTableOn);
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader getPrinterIDsByGroupIDs(string strGroupIDList)
        {
            SqlConnection cnn = new SqlConnection(Dsn);
            SqlCommand cmd = new SqlCommand("group_getPrinterIDsByGroupIDs", cnn);
            // The list is passed as one string, and the procedure defines its format.
            cmd.Parameters.Add("@vcGroupIDList", strGroupIDList);

            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

		public string getGroupAndParentNames( int i32GroupID )
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_GetGroupAndParentNames", cnn ) )
			{
				cmd.Parameters.Add( "@iGroupID", i32GroupID );

				SqlParameter myParam = new SqlParameter();
				myParam.Direction = ParameterDirection.InputOutput;
				myParam.ParameterName = "@nvcName";
				myParam.SqlDbType = SqlDbType.NVarChar;
				myParam.Size = 1024;
				// The name is built in place of the empty input, and the result is limited to 1024
				// characters.
				myParam.Value = "";

				cmd.Parameters.Add( myParam );
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				return myParam.Value.ToString();
			}
		}

		public IDataReader getChildGroups( int iParentGroupID )
		{
			SqlConnection cnn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "group_GetChildren", cnn );
			cmd.Parameters.Add( "@g_parentGroupID", iParentGroupID );

			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			return cmd.ExecuteReader( CommandBehavior.CloseConnection );
		}

		public IDataReader getCustomChildGroups( int iParentGroupID )
		{
			SqlConnection cnn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand( "group_GetCustomGroupChildren", cnn );
			cmd.Parameters.Add( "@g_parentGroupID", iParentGroupID );

			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			return cmd.ExecuteReader( CommandBehavior.CloseConnection );
		}

		public int getOrderIndex(int groupID, int parentGroupID)
		{
			using( SqlConnection cnn = new SqlConnection( Dsn ) )
			using( SqlCommand cmd = new SqlCommand( "group_GetOrderIndex", cnn ) )
			{
				cmd.Parameters.Add( "@groupID", groupID );
				cmd.Parameters.Add( "@parentGroupID", parentGroupID );

				SqlParameter myParam = new SqlParameter();
				myParam.Direction = ParameterDirection.Output;
				myParam.ParameterName = "@orderIndex";
				myParam.SqlDbType = SqlDbType.Int;

				cmd.Parameters.Add( myParam );
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				// With no Value set, a NULL output converts to 0, so 0 also means "not found".
				return Convert.ToInt32( myParam.Value );
			}
		}

        public List<int> GetNestedChildGroupsByGroupID(int groupId)
        {
            List<int> childGroups = new List<int>();

            using (SqlConnection cnn = new SqlConnection(Dsn))
            using (SqlCommand cmd = new SqlCommand("group_GetAllNestedChildGroupsByParentId_ExtendedSecurity", cnn))
            {
                cmd.Parameters.Add("@groupId", groupId);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();

                int parsedValue = 0;
                using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        // Rows whose first column does not parse as an int are skipped silently. A
                        // DBNull value is not null, so it reaches TryParse as an empty string and
                        // fails there.
                        if (reader[0] != null && int.TryParse(reader[0].ToString(), out parsedValue))
                        {
                            childGroups.Add(parsedValue);
                        }
                    }
                }

                return childGroups;
            }
        }

        public int GetGroupTopmostParent(int groupId)
        {
            // The last parsable row wins. -1 means no row parsed.
            int parentValue = -1;

            using (SqlConnection cnn = new SqlConnection(Dsn))
            using (SqlCommand cmd = new SqlCommand("group_GetTopLevelParent_ExtendedSecurity", cnn))
            {
                cmd.Parameters.Add("@groupId", groupId);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();

                int parsedValue = 0;
                using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        if (reader[0] != null && int.TryParse(reader[0].ToString(), out parsedValue))
                        {
                            parentValue = parsedValue;
                        }
                    }
                }

                return parentValue;
            }
        }

        public List<int> GetGroupsForAuditLogRetrieval(int groupID)
        {
            List<int> childGroups = new List<int>();
            List<int> gIds = new List<int>();
            // The child IDs are read into a list first, so that the connection for the child
            // reader is closed before the per-group queries start.
            using (IDataReader reader = this.getChildGroups(groupID))
            {
                while (reader.Read())
                {
                    gIds.Add(this.getDBInt32(reader, "g_groupID"));
                }
            }
            using (SqlConnection cnn = new SqlConnection(Dsn))
            {
                foreach (int gId in gIds)
                {
                    using (SqlCommand cmd = new SqlCommand()
                    {
                        CommandText = "Select g_auditLogIntervalType from [group] where g_groupID = @groupID",
                        CommandType = CommandType.Text,
                        Connection = cnn
                    })
                    {
                        cmd.Parameters.AddWithValue("@groupID", gId);
                        // The shared connection is reopened on each pass. This works only because
                        // CloseConnection closes it again when each reader is disposed. Only the
                        // direct children, not deeper levels, are checked.
                        cmd.Connection.Open();

                        using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                        {
                            while (reader.Read())
                            {
                                // Only children whose audit log interval type is 0 are returned.
                                // The cast throws if the column is NULL.
                                if ((int)reader[0] == 0)
                                {
                                    childGroups.Add(gId);
                                }
                            }
                        }
                    }
                }
            }
            return childGroups;
        }

        public List<int> GetGroupsUsingSystemDefaultForExtendedSecurity()
        {
            List<int> results = new List<int>();

            // A group can match several events, so the loop below removes duplicate IDs with a
            // linear search.
            var sqlCommand =
@"SELECT G.g_groupID FROM [group] G INNER JOIN [event] E ON G.g_groupID = E.e_wakeupParam 
WHERE E.e_eventName LIKE 'PrinterExtendedSecurityData%' and G.g_extendedsecurityIntervalType = 1 ";

            using (SqlConnection cnn = new SqlConnection(Dsn))
            using (SqlCommand cmd = new SqlCommand(sqlCommand, cnn))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Connection.Open();

                int parsedValue = 0;
                using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        if (reader[0] != null && int.TryParse(reader[0].ToString(), out parsedValue) && !results.Contains(parsedValue))
                        {
                            results.Add(parsedValue);
                        }
                    }
                }
            }

            return results;
        }

        public List<int> GetAllGroupsForPrinterID(int printerID)
        {
            List<int> results = new List<int>();

            var sqlCommand =
@"SELECT pg_groupID from [dbo].[printerGroup] where pg_printerID = @printerID";

            using (SqlConnection cnn = new SqlConnection(Dsn))
            using (SqlCommand cmd = new SqlCommand(sqlCommand, cnn))
            {
                cmd.Parameters.AddWithValue("@printerID", printerID);
                cmd.CommandType = CommandType.Text;
                cmd.Connection.Open();

                int parsedValue = 0;
                using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        // Duplicate pairs in printerGroup would repeat an ID, so repeats are
                        // dropped here.
                        if (reader[0] != null && int.TryParse(reader[0].ToString(), out parsedValue) && !results.Contains(parsedValue))
                        {
                            results.Add(parsedValue);
                        }
                    }
                }
            }

            return results;
        }

        public bool UpdateExtendedDataSecuritySelection(int groupID, int extendedSecurityIntervalType, int extendedSecurityInterval)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(Dsn))
                using (SqlCommand cmd = new SqlCommand("group_UpdateExtendedSecurityInterval", cnn))
                {
                    cmd.Parameters.Add("@groupID", groupID);
                    cmd.Parameters.Add("@extendedSecurityInterval", extendedSecurityInterval);
                    cmd.Parameters.Add("@extendedSecurityIntervalType", extendedSecurityIntervalType);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }

                return true;
            }
            catch (SqlException ex)
            {
                // Rethrowing with "throw ex" resets the stack trace.
                throw ex;
            }
        }

        public IDataReader GetGroupsByGroupIDs(string[] groupIDs)
        {
            try
            {
                // The connection is not owned by a using block. It closes only when the reader
                // that is returned is disposed, and it stays open if ExecuteReader throws.
                SqlCommand cmd = new SqlCommand {
                    CommandText = "SELECT * FROM [group] G WHERE G.g_groupID IN ({groupId})", CommandType = CommandType.Text,
                    Connection = new SqlConnection(Dsn) };
                // Expands {groupId} into one parameter per array element. An empty array leaves
                // "IN ()", which is invalid SQL.
                SqlCommandExt.AddArrayParameters(cmd, groupIDs, "groupId", 1, ", ");
                cmd.Connection.Open();
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (SqlException ex)
            {
                throw ex;
            }
        }

        public DataTable getAllCustomGroupsByParentGroup(int parentGroupId)
        {
            using (SqlConnection cnn = new SqlConnection(Dsn))
            using (SqlCommand cmd = new SqlCommand("group_GetAllCustomGroupsByParentGroup", cnn))
            {
                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;
                // The parameter type is set explicitly as Int, not inferred from the value.
                cmd.Parameters.Add("@parentGroupId", System.Data.SqlDbType.Int).Value = parentGroupId;
        	    DataTable retVal = new DataTable();
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                adapter.Fill(retVal);
                cnn.Close();
                return retVal;
            }
        }

        public DataTable getAllCustomGroupsCustomerViewableByParentGroup(int parentGroupId)
        {
            using (SqlConnection cnn = new SqlConnection(Dsn))
            using (SqlCommand cmd = new SqlCommand("group_GetAllCustomGroupsCustomerViewableByParentGroup", cnn))
            {
                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@parentGroupId", System.Data.SqlDbType.Int).Value = parentGroupId;
                DataTable retVal = new DataTable();
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                adapter.Fill(retVal);
                cnn.Close();
                return retVal;
            }
        }

        public DataTable getAllCustomGroupsByParentGroup(int parentGroupId, string sMemberDomains, string sDomainName)
        {
            using (SqlConnection cnn = new SqlConnection(Dsn))
            using (SqlCommand cmd = new SqlCommand("group_GetAllCustomGroupsByParentGroup_ByDomains", cnn))
            {
                // These are typed VarChar, while the other domain queries let the type be
                // inferred, which becomes NVarChar for strings.
                cmd.Parameters.Add("@memberDomains", System.Data.SqlDbType.VarChar).Value = sMemberDomains;
                cmd.Parameters.Add("@domainName", System.Data.SqlDbType.VarChar).Value = sDomainName;
                cmd.Parameters.Add("@parentGroupId", System.Data.SqlDbType.Int).Value = parentGroupId;
                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;
                DataTable retVal = new DataTable();
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                adapter.Fill(retVal);
                cnn.Close();
                return retVal;
            }
        }

        public DataTable getAllCustomGroupsCustomerViewableByParentGroup(int parentGroupId, string sMemberDomains, string sDomainName)
        {
            using (SqlConnection cnn = new SqlConnection(Dsn))
            using (SqlCommand cmd = new SqlCommand("group_GetAllCustomGroupsCustomerViewableByParentGroup_ByDomains", cnn))
            {
                cmd.Parameters.Add("@memberDomains", sMemberDomains);
                cmd.Parameters.Add("@domainName", sDomainName);
                cmd.Parameters.Add("@parentGroupId", System.Data.SqlDbType.Int).Value = parentGroupId;
                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;
                DataTable retVal = new DataTable();
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                adapter.Fill(retVal);
                cnn.Close();
                return retVal;
            }
        }

        public string getCommaSeparatedGroupParentsId(int groupId)
        {
            // The helper fills the procedure's parameters from groupId by position.
            object result = Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlHelper.ExecuteScalar(base.Dsn, "getCommaSeparatedGroupParentsId", groupId);
            if (!Convert.IsDBNull(result))
            {
                // A null result, when no row is returned, passes the DBNull check and is returned
                // as null.
                return (string)result;
            }
            else
            {
                return null;
            }

        }

		// This method is used to update CertificateStatusAudit
		public bool updateCertificateStatusAudit(int groupID, int certificateStatusAuditType)
        {
            using (SqlConnection cnn = new SqlConnection(Dsn))
            using (SqlCommand cmd = new SqlCommand("group_Update_CertificateStatusAudit", cnn))
            {
                cmd.Parameters.Add("@g_groupID", groupID);
                cmd.Parameters.Add("@g_certificateStatusAuditType", certificateStatusAuditType);
                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }

            return true;
        }	

        public void DeletePrinterRelationship(int printerID)
        {
            // printerID is an int, so building the SQL text from it cannot add SQL syntax.
            string strRepair = "DELETE FROM [printerGroup] where [pg_printerID]=" + printerID.ToString();
            SqlUtils.ExecuteScaler(Dsn, CommandType.Text, strRepair);
        }

        public void DeleteSubGroupsOfManagedGroupNotInTheList(ICollection groupList, int managedGroupID)
        {
            // A null or empty list deletes nothing. Without this guard, "not in ()" would be
            // invalid SQL, and if the list were ignored the statement would delete every child.
            if (groupList != null && groupList.Count > 0)
            {
                List<SqlParameter> paramArray = new List<SqlParameter>();
                List<string> groupParamNames = new List<string>();
                foreach (object groupId in groupList)
                {
                    // Each ID gets its own parameter, @g0, @g1 and so on, so that the IN list
                    // holds no literal values.
                    string paramName = "@g" + groupParamNames.Count;
                    groupParamNames.Add(paramName);
                    paramArray.Add(new SqlParameter(paramName, groupId));
                }
                // Only direct children of managedGroupID whose IDs are not in the list are
                // deleted. Deeper descendants and printerGroup rows are not touched here.
                string strRepair = "DELETE FROM [group] where [g_groupID]  not in ( " + String.Join(",", groupParamNames) + " ) and g_parentGroupID = @g_parentGroupID";

                paramArray.Add(new SqlParameter("@g_parentGroupID", managedGroupID));
                SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, strRepair, paramArray);
            }
        }

        public void UpDateAssetmanagerExportScheduleSettings(int groupID, int value)
        {
            // Both values are ints, so the concatenated SQL holds only digits.
            string strRepair = "UPDATE  [group] SET   g_assetMgrExportSched =" + value +
                                    " where g_groupID=" + groupID;
            SqlUtils.ExecuteScaler(Dsn, CommandType.Text, strRepair);
        }

        public string getPrintersByGroupIDCSL(int groupID)
        {
            StringBuilder sb = new StringBuilder();
            using (IDataReader reader = this.getPrintersByGroupID(groupID))
            {
                while (reader.Read())
                {
                    // Each ID, taken from the first column, is followed by a comma, including the
                    // last. For example, printers 3 and 7 give "3,7,". A group with no printers
                    // gives "".
                    sb.AppendFormat("{0},",reader[0]);
                }
            }

            return sb.ToString();
        }

		///<summary>
		///This method gets the group polling,supplies,meters, alerts values by group id
		///</summary>
        ///<param name="iGroupID">Group ID</param>
        ///<param name="iPollingSelection">polling value(out pam)</param>
        ///<param name="iMetersIntervalType">meters Interval Type (out pam)</param>
        ///<param name="iSuppliesIntervalType">supply Interval Type(out pam)</param>
        ///<param name="iPrinterAlertsIntervalType">printer Alerts Interval Type (out pam)</param>
        ///<param name="iMetersInterval">Meters Interval (out pam)</param>
        ///<param name="iSuppliesInterval">Supplies Interval(out pam)</param>
        ///<param name="iPrinterAlertsInterval">Printer Alerts interval(out pam)</param>		
        public void GetFrequenciesByGroupID(int iGroupID, out int iPollingSelection, out int iMetersIntervalType, out int iSuppliesIntervalType, out int iPrinterAlertsIntervalType, out int iMetersInterval, out int iSuppliesInterval, out int iPrinterAlertsInterval)
        {
            // These are the defaults returned when no row matches. Polling selection defaults to
            // 1, while the intervals and types default to 0.
            iMetersIntervalType = 0;
            iSuppliesIntervalType = 0;
            iPrinterAlertsIntervalType = 0;
            iMetersInterval = 0;
            iSuppliesInterval = 0;
            iPrinterAlertsInterval = 0;
            iPollingSelection = 1;
            string commandText = @"SELECT g_pollingSelection, g_metersInterval, g_suppliesInterval, g_printerAlertsInterval, g_metersIntervalType,g_suppliesIntervalType, g_printerAlertsIntervalType 
                                  FROM [Group] 
                                  WHERE g_groupID = @iGroupID";
            using (SqlConnection conn = new SqlConnection(Dsn))
            using (SqlCommand cmd = new SqlCommand(commandText, conn))
            {
                // Set the command properties
                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@iGroupID", iGroupID);
                cmd.Connection.Open();
                //execute the query
                try
                {
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // The casts throw on NULL columns, and the catch block logs and
                            // rethrows.
                            iPollingSelection = (int)reader[0];
                            iMetersInterval = (int)reader[1];
                            iSuppliesInterval = (int)reader[2];
                            iPrinterAlertsInterval = (int)reader[3];
                            iMetersIntervalType = (int)reader[4];
                            iSuppliesIntervalType = (int)reader[5];
                            iPrinterAlertsIntervalType = (int)reader[6];
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog.getInstance().logError("Exception in GetFrequenciesByGroupID:", ex);
                    throw ex;
                }
            }
        }
        #endregion
        /// <summary>
        /// Always returns -1 and writes nothing.
        /// </summary>
        public int AddorUpdateGroup(System.Collections.Hashtable parameters)
        {
            return (-1);
        }

        public void DeleteAll() { }
        public bool deleteAllGroupDevices(int intGroupID)
        {
            return (true);
        }
        public IDataReader getAllVisibleGroupIDs()
        {
            SqlCommand cmd = new SqlCommand();
            // The command has no text and no connection, so ExecuteReader throws.
            return (cmd.ExecuteReader());
        }
        public IDataReader getPrinterIDsByGroupID(int groupID)
        {
            SqlCommand cmd = new SqlCommand();
            return (cmd.ExecuteReader());
        }

        public IDataReader getPrintersReaderByGroupIDNoFilter(int iGrpID)
        {

            SqlConnection cnn = new SqlConnection(Dsn);
            // Unlike getPrintersByGroupID, this call passes no session ID.
            SqlCommand cmd = new SqlCommand("Printer_GetManagedOrUnManagedPrinters", cnn);
            cmd.Parameters.Add("@groupID", iGrpID);
           
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }        
        /// <summary>
        /// Always returns true and changes nothing.
        /// </summary>
        public bool updateGroupDevice(int oldGroupId, int newGroupId, int printerId)
        {
            return true;
        }
	}
}
