using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Data.SqlTypes;

using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.SqlServerCe;


namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Data access for the groupNotifyProfiles table. Each method opens its own connection from
    /// Dsn, so no call shares a transaction with another, including the follow-up deletes in
    /// updateNotifyProfiles and RemoveProfile.
    /// </summary>
    internal class NotifyProfilesDB : BaseDB, INotifyProfilesDB
    {
        public NotifyProfilesDB(string Dsn) : base(Dsn) { }

        public void GetProfileTrailingEdgeThreshold(int profileID, out int trailingEdgeThresholdValue, out int trailingEdgeThresholdUnits)
        {
            // These are the defaults the caller gets when the profile has no row: value -1 and
            // units 1.
            trailingEdgeThresholdValue = -1;
            trailingEdgeThresholdUnits = 1;
			using( SqlConnection conn = new SqlConnection( this.Dsn ) )
			{
				SqlCommand cmd = new SqlCommand("GroupNotifyProfiles_GetTrailingEdgeThreshold", conn)
				{
					Parameters =
						{
							{"@profileID", profileID}
						},
					CommandTimeout = 90,
					CommandType = CommandType.StoredProcedure
				};
				cmd.Connection.Open();
				// Disposing the reader closes the connection through CloseConnection. The outer
				// using then disposes a connection that is already closed, which is harmless.
				using( IDataReader reader = cmd.ExecuteReader( CommandBehavior.CloseConnection ) )
				{
					// Only the first row is read, so any further rows the procedure returns are
					// ignored.
					if( reader.Read() )
					{
						trailingEdgeThresholdValue = getDBInt32( reader, "gnp_trailingEdgeThresholdValue" );
						trailingEdgeThresholdUnits = getDBInt32( reader, "gnp_trailingEdgeThresholdUnits" );
					}
				}

				return;
			}
        }

        public void SetProfileTrailingEdgeThreshold(int profileID, int trailingEdgeThresholdValue, int trailingEdgeThresholdUnits)
        {
			using( SqlConnection conn = new SqlConnection( this.Dsn ) )
			{
				SqlCommand cmd = new SqlCommand("GroupNotifyProfiles_UpdateTrailingEdgeThreshold", conn)
				{
					Parameters =
						{
							{"@trailingEdgeThresholdValue", trailingEdgeThresholdValue},
							{"@trailingEdgeThresholdUnits", trailingEdgeThresholdUnits},
							{"@profileID", profileID}
						},
					CommandTimeout = 30,
					CommandType = CommandType.StoredProcedure
				};
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();

				return;
			}
		}
		
		/// <summary>
		/// This function gets the list of notify profiles in order to
		/// display them in the admin. list view.
		/// </summary>
		/// <param name="intProfileID"></param>
		public IDataReader getGroupNotifyProfilesByProfileID( int intProfileID )
		{
			SqlConnection conn = new SqlConnection( this.Dsn );
			SqlCommand cmd = new SqlCommand("groupNotifyProfiles_Get", conn)
			{
				Parameters =
					{
						{"@gnp_profileID", intProfileID}
					},
				CommandTimeout = 30,
				CommandType = CommandType.StoredProcedure
			};
			cmd.Connection.Open();
			// The connection is not in a using block because it must outlive this method.
			// CommandBehavior.CloseConnection closes it when the caller disposes the reader, so
			// callers must dispose the reader or the pooled connection stays open.
			return cmd.ExecuteReader( CommandBehavior.CloseConnection );
		}

		/// <summary>
		/// Creates a new row in the group notify profiles table
		/// </summary>
		public int addNotifyProfiles( string strDisplayName,
			int intGroupID,
			long intStatusMask,
			long suppliesStatusMask,
			string strEMailAddresses,
			string LangID,
			string strSelectedColumns,
			bool bOrMask,
			bool bAutoSubject,
			string strSubjectText,
			int intCustomNoteType,
			string strCustomNote,
			bool blnDisableProfile,
			string strXamColumns,
			int intThresholdValue,
			int intThresholdUnits,
			bool boolEmailEnabled,
			bool boolHelpDeskEnabled,
			int intHelpDeskCategoryID,
			int intHelpDeskSubCategoryID,
			int intHelpDeskSubSubCategoryID )
		{
			using( SqlConnection conn = new SqlConnection( this.Dsn ) )
			{
				using( SqlCommand InsertCommand = new SqlCommand( "groupNotifyProfiles_Insert", conn ) )
				{
					//The input parameters
					InsertCommand.Parameters.Add( "@gnp_displayName", ( SqlString ) strDisplayName );
					InsertCommand.Parameters.Add( "@gnp_groupID", intGroupID );
					// The masks are 64-bit values and are sent as bigint.
					InsertCommand.Parameters.Add( "@gnp_statusMask", intStatusMask );
					InsertCommand.Parameters.Add( "@gnp_suppliesstatusMask", suppliesStatusMask );
					InsertCommand.Parameters.Add( "@gnp_emailAddresses", ( SqlString ) strEMailAddresses );
					InsertCommand.Parameters.Add( "@gnp_langID", LangID );
					InsertCommand.Parameters.Add( "@gnp_selectedColumns", ( SqlString ) strSelectedColumns );
					InsertCommand.Parameters.Add( "@gnp_orMask", bOrMask );
					InsertCommand.Parameters.Add( "@gnp_automaticSubject", bAutoSubject );
					InsertCommand.Parameters.Add( "@gnp_customSubjectText", ( SqlString ) strSubjectText );
					InsertCommand.Parameters.Add( "@gnp_customNoteType", intCustomNoteType );
					InsertCommand.Parameters.Add( "@gnp_customBodyText", ( SqlString ) strCustomNote );
					InsertCommand.Parameters.Add( "@gnp_disableProfile", blnDisableProfile );
					InsertCommand.Parameters.Add( "@gnp_xamColumns", ( SqlString ) strXamColumns );
					InsertCommand.Parameters.Add( "@gnp_thresholdValue", intThresholdValue );
					InsertCommand.Parameters.Add( "@gnp_thresholdUnits", intThresholdUnits );
					InsertCommand.Parameters.Add( "@gnp_emailEnabled", boolEmailEnabled );
					InsertCommand.Parameters.Add( "@gnp_helpDeskEnabled", boolHelpDeskEnabled );
					InsertCommand.Parameters.Add( "@gnp_helpDeskCategoryID", intHelpDeskCategoryID );
					InsertCommand.Parameters.Add( "@gnp_helpDeskSubCategoryID", intHelpDeskSubCategoryID );
					InsertCommand.Parameters.Add( "@gnp_helpDeskSubSubCategoryID", intHelpDeskSubSubCategoryID );
					//The output parameter (the ID of the new record)
					var OutputParameter = new System.Data.SqlClient.SqlParameter();
					OutputParameter.Direction = ParameterDirection.Output;
					OutputParameter.ParameterName = "@gnp_profileID";
					// The output parameter is typed as int and seeded with 0 so it is sent as an
					// int parameter.
					OutputParameter.SqlDbType = SqlDbType.Int;
					OutputParameter.Value = 0;

					InsertCommand.Parameters.Add( OutputParameter );
					InsertCommand.CommandTimeout = 30;
					InsertCommand.CommandType = CommandType.StoredProcedure;

					InsertCommand.Connection.Open();
					InsertCommand.ExecuteNonQuery();
					InsertCommand.Connection.Close();

					// The new ID is read from the output parameter only after ExecuteNonQuery. If
					// the procedure left it NULL, int.Parse would throw here instead of returning
					// -1 as getProfileIDByNameAndGroupID does.
					return int.Parse( OutputParameter.Value.ToString() );
				}
			}
		}

		/// <summary>
		/// Creates a new row in the group notify profiles table,
		/// but adds the hidden group ID so remote devices are also tagged.
		/// </summary>
		public int addNotifyProfiles( string strDisplayName,
			int intGroupID,
			long intStatusMask,
			long suppliesStatusMask,
			string strEMailAddresses,
			string LangID,
			string strSelectedColumns,
			bool bOrMask,
			bool bAutoSubject,
			string strSubjectText,
			int intCustomNoteType,
			string strCustomNote,
			bool blnDisableProfile,
			string strXamColumns,
			int intThresholdValue,
			int intThresholdUnits,
			int trailingEdgeThresholdValue,
			int trailingEdgeThresholdUnits,
			bool boolEmailEnabled,
			bool boolHelpDeskEnabled,
			int intHelpDeskCategoryID,
			int intHelpDeskSubCategoryID,
			int intHelpDeskSubSubCategoryID,
			int hiddenGroupID,
			string alertFilterProfileID,
			int alertFilterOperator )
		{
			using( SqlConnection conn = new SqlConnection( this.Dsn ) )
			{
				// This variant also stores the hidden group and the alert filter GUID and
				// operator, so that remote devices are tagged too.
				using( SqlCommand InsertCommand = new SqlCommand( "groupNotifyProfiles_Insert_WithHiddenGP_WithAF", conn ) )
				{
					//The input parameters
					InsertCommand.Parameters.Add( "@gnp_displayName", ( SqlString ) strDisplayName );
					InsertCommand.Parameters.Add( "@gnp_groupID", intGroupID );
					InsertCommand.Parameters.Add( "@gnp_statusMask", intStatusMask );
					InsertCommand.Parameters.Add( "@gnp_suppliesStatusMask", suppliesStatusMask );
					InsertCommand.Parameters.Add( "@gnp_emailAddresses", ( SqlString ) strEMailAddresses );
					InsertCommand.Parameters.Add( "@gnp_langID", ( SqlString ) LangID );
					InsertCommand.Parameters.Add( "@gnp_selectedColumns", ( SqlString ) strSelectedColumns );
					InsertCommand.Parameters.Add( "@gnp_orMask", bOrMask );
					InsertCommand.Parameters.Add( "@gnp_automaticSubject", bAutoSubject );
					InsertCommand.Parameters.Add( "@gnp_customSubjectText", ( SqlString ) strSubjectText );
					InsertCommand.Parameters.Add( "@gnp_customNoteType", intCustomNoteType );
					InsertCommand.Parameters.Add( "@gnp_customBodyText", ( SqlString ) strCustomNote );
					InsertCommand.Parameters.Add( "@gnp_disableProfile", blnDisableProfile );
					InsertCommand.Parameters.Add( "@gnp_xamColumns", ( SqlString ) strXamColumns );
					InsertCommand.Parameters.Add( "@gnp_thresholdValue", intThresholdValue );
					InsertCommand.Parameters.Add( "@gnp_thresholdUnits", intThresholdUnits );
					InsertCommand.Parameters.Add( "@gnp_trailingEdgeThresholdValue", trailingEdgeThresholdValue );
					InsertCommand.Parameters.Add( "@gnp_trailingEdgeThresholdUnits", trailingEdgeThresholdUnits );
					InsertCommand.Parameters.Add( "@gnp_emailEnabled", boolEmailEnabled );
					InsertCommand.Parameters.Add( "@gnp_helpDeskEnabled", boolHelpDeskEnabled );
					InsertCommand.Parameters.Add( "@gnp_helpDeskCategoryID", intHelpDeskCategoryID );
					InsertCommand.Parameters.Add( "@gnp_helpDeskSubCategoryID", intHelpDeskSubCategoryID );
					InsertCommand.Parameters.Add( "@gnp_helpDeskSubSubCategoryID", intHelpDeskSubSubCategoryID );
					InsertCommand.Parameters.Add( "@gnp_HiddenGroupID", hiddenGroupID );
					InsertCommand.Parameters.Add( "@gnp_alertFilterGuid", alertFilterProfileID );
					InsertCommand.Parameters.Add( "@gnp_alertFilterOperator", alertFilterOperator );
					//The output parameter (the ID of the new record)
					var OutputParameter = new System.Data.SqlClient.SqlParameter();
					OutputParameter.Direction = ParameterDirection.Output;
					OutputParameter.ParameterName = "@gnp_profileID";
					// The output parameter is typed as int and seeded with 0 so it is sent as an
					// int parameter.
					OutputParameter.SqlDbType = SqlDbType.Int;
					OutputParameter.Value = 0;

					InsertCommand.Parameters.Add( OutputParameter );
					InsertCommand.CommandTimeout = 30;
					InsertCommand.CommandType = CommandType.StoredProcedure;

					InsertCommand.Connection.Open();
					InsertCommand.ExecuteNonQuery();
					InsertCommand.Connection.Close();

					// The new ID is read from the output parameter only after ExecuteNonQuery. A
					// NULL output value makes int.Parse throw.
					return int.Parse( OutputParameter.Value.ToString() );
				}
			}
		}

		/// <summary>
		/// Updates a row in the group notify profiles table
		/// </summary>
		public bool updateNotifyProfiles( int intProfileID,
			string strDisplayName,
			int intGroupID,
			long intStatusMask,
			long suppliesStatusMask,
			string strEMailAddresses,
			string LangID,
			string strSelectedColumns,
			bool bOrMask,
			bool bAutoSubject,
			string strSubjectText,
			int intCustomNoteType,
			string strCustomNote,
			bool blnDisableProfile,
			string strXamColumns,
			int intThresholdValue,
			int intThresholdUnits,
			int intThresholdTrailingValue,
			int intThresholdTrailingUnits,
			bool boolEmailEnabled,
			bool boolHelpDeskEnabled,
			int intHelpDeskCategoryID,
			int intHelpDeskSubCategoryID,
			int intHelpDeskSubSubCategoryID )
		{
			//Write in the db		
			using( SqlConnection conn = new SqlConnection( this.Dsn ) )
			{
				using( SqlCommand UpdateCommand = new SqlCommand( "groupNotifyProfiles_Update", conn ) )
				{
					//The input parameters
					UpdateCommand.Parameters.Add( "@gnp_profileID", intProfileID );
					UpdateCommand.Parameters.Add( "@gnp_displayName", ( SqlString ) strDisplayName );
					UpdateCommand.Parameters.Add( "@gnp_groupID", intGroupID );
					UpdateCommand.Parameters.Add( "@gnp_statusMask", intStatusMask );
					UpdateCommand.Parameters.Add( "@gnp_suppliesStatusMask", suppliesStatusMask );
					UpdateCommand.Parameters.Add( "@gnp_emailAddresses", ( SqlString ) strEMailAddresses );
					UpdateCommand.Parameters.Add( "@gnp_langID", LangID );
					UpdateCommand.Parameters.Add( "@gnp_selectedColumns", ( SqlString ) strSelectedColumns );
					UpdateCommand.Parameters.Add( "@gnp_orMask", bOrMask );
					UpdateCommand.Parameters.Add( "@gnp_automaticSubject", bAutoSubject );
					UpdateCommand.Parameters.Add( "@gnp_customSubjectText", ( SqlString ) strSubjectText );
					UpdateCommand.Parameters.Add( "@gnp_customNoteType", intCustomNoteType );
					UpdateCommand.Parameters.Add( "@gnp_customBodyText", ( SqlString ) strCustomNote );
					UpdateCommand.Parameters.Add( "@gnp_disableProfile", blnDisableProfile );
					UpdateCommand.Parameters.Add( "@gnp_xamColumns", ( SqlString ) strXamColumns );
					UpdateCommand.Parameters.Add( "@gnp_thresholdValue", intThresholdValue );
					UpdateCommand.Parameters.Add( "@gnp_thresholdUnits", intThresholdUnits );
					UpdateCommand.Parameters.Add( "@gnp_trailingEdgeThresholdValue", intThresholdTrailingValue );
					UpdateCommand.Parameters.Add( "@gnp_trailingEdgeThresholdUnits", intThresholdTrailingUnits );
					UpdateCommand.Parameters.Add( "@gnp_emailEnabled", boolEmailEnabled );
					UpdateCommand.Parameters.Add( "@gnp_helpDeskEnabled", boolHelpDeskEnabled );
					UpdateCommand.Parameters.Add( "@gnp_helpDeskCategoryID", intHelpDeskCategoryID );
					UpdateCommand.Parameters.Add( "@gnp_helpDeskSubCategoryID", intHelpDeskSubCategoryID );
					UpdateCommand.Parameters.Add( "@gnp_helpDeskSubSubCategoryID", intHelpDeskSubSubCategoryID );

					UpdateCommand.CommandTimeout = 30;
					UpdateCommand.CommandType = CommandType.StoredProcedure;

					UpdateCommand.Connection.Open();
					UpdateCommand.ExecuteNonQuery();
					UpdateCommand.Connection.Close();
				}
			}

			// When a profile is disabled, alert threshold records are cleaned up as of the current
			// local time. This step runs after the update's connection has closed and is not part
			// of the same transaction.
			if( blnDisableProfile )
			{
				AlertThresholdDB alertDB = new AlertThresholdDB( this.Dsn );
				alertDB.DeleteInvalid( System.DateTime.Now );
			}

			// Always returns true. Any failure reaches the caller as an exception, not as a false
			// result.
			return true;
		}

		/// <summary>
		/// Updates a row in the group notify profiles table
		/// </summary>
		public bool updateNotifyProfilesNoCategories(int intProfileID,
			string strDisplayName,
			int intGroupID,
			long intStatusMask,
			long suppliesStatusMask,
			string strEMailAddresses,
			string LangID,
			string strSelectedColumns,
			bool bOrMask,
			bool bAutoSubject,
			string strSubjectText,
			int intCustomNoteType,
			string strCustomNote,
			bool blnDisableProfile,
			string strXamColumns,
			int intThresholdValue,
			int intThresholdUnits,
			int trailingEdgeThresholdValue,
			int trailingEdgeThresholdUnits,
			bool boolEmailEnabled,
			bool boolHelpDeskEnabled )
		{
			//Write in the db		
			using (SqlConnection conn = new SqlConnection(this.Dsn))
			{
				using (SqlCommand UpdateCommand = new SqlCommand("groupNotifyProfiles_UpdateNoCategories", conn))
				{
					//The input parameters
					UpdateCommand.Parameters.Add("@gnp_profileID", intProfileID);
					UpdateCommand.Parameters.Add("@gnp_displayName", (SqlString)strDisplayName);
					UpdateCommand.Parameters.Add("@gnp_groupID", intGroupID);
					UpdateCommand.Parameters.Add("@gnp_statusMask", intStatusMask);
					UpdateCommand.Parameters.Add("@gnp_suppliesStatusMask", suppliesStatusMask);
					UpdateCommand.Parameters.Add("@gnp_emailAddresses", (SqlString)strEMailAddresses);
					UpdateCommand.Parameters.Add("@gnp_langID", LangID);
					UpdateCommand.Parameters.Add("@gnp_selectedColumns", (SqlString)strSelectedColumns);
					UpdateCommand.Parameters.Add("@gnp_orMask", bOrMask);
					UpdateCommand.Parameters.Add("@gnp_automaticSubject", bAutoSubject);
					UpdateCommand.Parameters.Add("@gnp_customSubjectText", (SqlString)strSubjectText);
					UpdateCommand.Parameters.Add("@gnp_customNoteType", intCustomNoteType);
					UpdateCommand.Parameters.Add("@gnp_customBodyText", (SqlString)strCustomNote);
					UpdateCommand.Parameters.Add("@gnp_disableProfile", blnDisableProfile);
					UpdateCommand.Parameters.Add("@gnp_xamColumns", (SqlString)strXamColumns);
					UpdateCommand.Parameters.Add("@gnp_thresholdValue", intThresholdValue);
					UpdateCommand.Parameters.Add("@gnp_thresholdUnits", intThresholdUnits);
					UpdateCommand.Parameters.Add("@gnp_trailingEdgeThresholdValue", trailingEdgeThresholdValue);
					UpdateCommand.Parameters.Add("@gnp_trailingEdgeThresholdUnits", trailingEdgeThresholdUnits);
					UpdateCommand.Parameters.Add("@gnp_emailEnabled", boolEmailEnabled);
					UpdateCommand.Parameters.Add("@gnp_helpDeskEnabled", boolHelpDeskEnabled);

					UpdateCommand.CommandTimeout = 30;
					UpdateCommand.CommandType = CommandType.StoredProcedure;

					UpdateCommand.Connection.Open();
					UpdateCommand.ExecuteNonQuery();
					UpdateCommand.Connection.Close();
				}
			}

			// When a profile is disabled, alert threshold records are cleaned up as of the current
			// local time. This step runs separately from the update above.
			if (blnDisableProfile)
			{
				AlertThresholdDB alertDB = new AlertThresholdDB(this.Dsn);
				alertDB.DeleteInvalid(System.DateTime.Now);
			}

			// Always returns true. Any failure reaches the caller as an exception.
			return true;
		}

		/// <summary>
		/// Deletes a Notify profile from the list indicated by its ID.
		/// </summary>
		/// <param name="intProfileID">Profile ID to delete</param>
		public bool deleteNotifyProfile( int intProfileID )
		{
			using( SqlConnection conn = new SqlConnection( this.Dsn ) )
			{
				using( SqlCommand DeleteCommand = new SqlCommand( "groupNotifyProfiles_Delete", conn ) )
				{
					DeleteCommand.Parameters.Add( "@gnp_profileID", intProfileID );
					DeleteCommand.CommandTimeout = 30;
					DeleteCommand.CommandType = CommandType.StoredProcedure;
					DeleteCommand.Connection.Open();
					DeleteCommand.ExecuteNonQuery();
					DeleteCommand.Connection.Close();
				}
			}

			// Always returns true. Any failure reaches the caller as an exception.
			return true;
		}

		/// <summary>
		/// Gets all notify profiles for a given group
		/// </summary>
		/// <param name="intGroupID">Group ID to filter on</param>
		public IDataReader getAllNotifyProfilesByGroupID( int intGroupID )
		{
			SqlConnection conn = new SqlConnection( this.Dsn );
			SqlCommand cmd = new SqlCommand("groupNotifyProfiles_GetByGroupID", conn)
			{
				Parameters =
						{
							{"@gnp_groupID", intGroupID}
						},
				CommandTimeout = 30,
				CommandType = CommandType.StoredProcedure
			};
			cmd.Connection.Open();
			// The caller owns the returned reader; disposing it closes the connection through
			// CommandBehavior.CloseConnection.
			return cmd.ExecuteReader( CommandBehavior.CloseConnection );
		}

		/// <summary>
		/// Gets all notify profiles that are active for a given status mask
		/// </summary>
		/// <param name="ulStatusMask">Status mask to filter on</param>
		public IDataReader getEnabledProfilesByStatusMask( UInt64 ulStatusMask )
		{
			SqlConnection conn = new SqlConnection( this.Dsn );
			SqlCommand cmd = new SqlCommand("groupNotifyProfiles_GetEnabledByStatusMask", conn)
			{
				Parameters =
						{
							{"@gnp_statusMask", (long)ulStatusMask}
						},
				CommandTimeout = 30,
				CommandType = CommandType.StoredProcedure
			};
			cmd.Connection.Open();
			// The caller owns the returned reader; disposing it closes the connection through
			// CommandBehavior.CloseConnection.
			return cmd.ExecuteReader( CommandBehavior.CloseConnection );
		}

		/// <summary>
		/// Returns the Profile ID given a Profile Name and a group ID, or -1 if none is found.
		/// </summary>
		/// <param name="displayName"></param>
		/// <param name="groupID"></param>
		public int getProfileIDByNameAndGroupID( string displayName, int groupID )
		{
			using( SqlConnection conn = new SqlConnection( this.Dsn ) )
			{
				using( SqlCommand GetCommand = new SqlCommand( "groupNotifyProfiles_GetProfileIDByNameAndGroupID", conn ) )
				{
					GetCommand.Parameters.Add( "@gnp_displayName", ( SqlString ) displayName );
					GetCommand.Parameters.Add( "@gnp_groupID", groupID );

					var OutputParameter = new System.Data.SqlClient.SqlParameter();
					OutputParameter.Direction = ParameterDirection.Output;
					OutputParameter.ParameterName = "@gnp_profileID";
					// The output parameter is typed as int. It comes back as DBNull when no match
					// is found.
					OutputParameter.SqlDbType = SqlDbType.Int;
					OutputParameter.Value = 0;

					GetCommand.Parameters.Add( OutputParameter );

					GetCommand.CommandTimeout = 30;
					GetCommand.CommandType = CommandType.StoredProcedure;

					GetCommand.Connection.Open();
					GetCommand.ExecuteNonQuery();
					GetCommand.Connection.Close();

					// A NULL output means the procedure found no profile with that name in that
					// group, and the method returns -1.
					if( Convert.IsDBNull( OutputParameter.Value ) ) {
						return -1;
					} else
					{
						return int.Parse( OutputParameter.Value.ToString() );
					}
				}
			}
		}

		// method to check if any notifyProfiles are active
		public bool anyProfilesActive()
		{
			object returnValue = SqlHelper.ExecuteScalar( this.Dsn, "groupNotifyProfiles_GetAllActive" );
			// ExecuteScalar returns null only when the procedure yields no rows. A row whose first
			// column is NULL comes back as DBNull, which still counts as active.
			return (returnValue!=null);
		}

        /// <summary>
        /// returns the list of profiles..
        /// </summary>
        public DataSet GetAllProfiles()
        {
            string strQueryString = "SELECT * from groupNotifyProfiles where gnp_disableProfile = 0";
			return SqlHelper.ExecuteDataset( this.Dsn, CommandType.Text, strQueryString );
        }

        /// <summary>
        /// returns a specified profile
        /// </summary>
        /// <param name="profileID"></param>
        public DataSet GetProfile( int profileID )
        {
            // profileID is an int, so only digits and a sign can reach the query text.
            string strQueryString = "SELECT * from groupNotifyProfiles where gnp_disableProfile = 0 and gnp_profileID = " + profileID.ToString();
			return SqlHelper.ExecuteDataset( this.Dsn, CommandType.Text, strQueryString );
        }

		/// <summary>
		/// for the migration of DSF notfiy&amp;help profiles
		/// </summary>
		/// <param name="hiddenGroup">if there is no hiddengroup for it, set it to be -1</param>
        public void AddNotifyProfile(string profileID, string displayName, long statusMask, long suppliesStatusMask, int groupID, string selectedColumns, int thresholdValue, int thresholdUnits, 
            int trailingEdgethresholdValue, int trailingEdgethresholdUnits,
            bool enabled, string alertFilterInExpression, int hiddenGroup)
        {
			string strQueryString = @"INSERT INTO [groupNotifyProfiles] ([gnp_displayName],[gnp_groupID],[gnp_statusMask],[gnp_suppliesStatusMask],[gnp_selectedColumns],[gnp_thresholdValue],[gnp_thresholdUnits],[gnp_helpDeskEnabled],[gnp_alertFilterInExpression], [gnp_HiddenGroupID], [gnp_trailingEdgeThresholdValue], [gnp_trailingEdgeThresholdUnits]) values ( @gnp_displayName,@gnp_groupID,@gnp_statusMask,@gnp_suppliesStatusMask,@gnp_selectedColumns,@gnp_thresholdValue,@gnp_thresholdUnits,@gnp_helpDeskEnabled,@gnp_alertFilterInExpression, @gnp_HiddenGroupID, @gnp_trailingEdgeThresholdValue, @gnp_trailingEdgeThresholdUnits)";

			var sqlparams = new List<SqlParameter>();
			sqlparams.Add( new SqlParameter( "@gnp_displayName", displayName ) );
			sqlparams.Add( new SqlParameter( "@gnp_groupID", groupID ) );
			sqlparams.Add( new SqlParameter( "@gnp_statusMask", statusMask ) );
			sqlparams.Add( new SqlParameter( "@gnp_suppliesStatusMask", suppliesStatusMask ) );
			sqlparams.Add( new SqlParameter( "@gnp_selectedColumns", selectedColumns ) );
			sqlparams.Add( new SqlParameter( "@gnp_thresholdValue", thresholdValue ) );
			sqlparams.Add( new SqlParameter( "@gnp_thresholdUnits", thresholdUnits ) );
			// The enabled flag is stored in gnp_helpDeskEnabled. Columns that are not listed take
			// their table defaults.
			sqlparams.Add( new SqlParameter( "@gnp_helpDeskEnabled", enabled ) );
			sqlparams.Add( new SqlParameter( "@gnp_alertFilterInExpression", alertFilterInExpression ) );
			// Pass -1 when the profile has no hidden group.
			sqlparams.Add( new SqlParameter( "@gnp_HiddenGroupID", hiddenGroup ) );
			sqlparams.Add( new SqlParameter( "@gnp_trailingEdgeThresholdValue", trailingEdgethresholdValue ) );
			sqlparams.Add( new SqlParameter( "@gnp_trailingEdgeThresholdUnits", trailingEdgethresholdUnits ) );
			
			SqlUtils.ExecuteSQLNonQuery( this.Dsn, CommandType.Text, strQueryString, sqlparams );
        }

        public void DeleteNotifyProfileOnly(string profileID)
        {
            string strCommandText = "DELETE FROM [groupNotifyProfiles] where [gnp_profileID] = @ProfileID";

			var sqlparams = new List<SqlParameter>();
			// The ID is passed as a string parameter, and SQL Server converts it when comparing it
			// with gnp_profileID.
			sqlparams.Add( new SqlParameter( "@ProfileID", profileID ) );
			SqlUtils.ExecuteSQLNonQuery( this.Dsn, CommandType.Text, strCommandText, sqlparams );
        }

        /// <summary>
        /// removes the profiles of the managed group whose alert filter is not in the list.
        /// </summary>
        /// <param name="profileList"></param>
        /// <param name="managedGroupID"></param>
        public void DeleteNotifyProfilesNotInTheList(ICollection profileList, int managedGroupID)
        {
            // A null or empty list deletes nothing. Without this guard the text would read "not in
            // ( )", which SQL Server rejects.
            if (profileList != null && profileList.Count > 0)
            {
				var sqlparams = new List<SqlParameter>();
				var profileParams = new List<string>();
				foreach( object profile in profileList )
				{
					// Parameter names are numbered by position, so two items produce "not in (
					// @profile0,@profile1)". Each value goes in as a parameter, not as literal
					// text.
					string paramName = "@profile" + profileParams.Count;
					profileParams.Add( paramName );
					// Every item is passed through Convert.ToString, so GUIDs or other objects are
					// compared as strings against gnp_alertFilterGuid.
					sqlparams.Add( new SqlParameter( paramName, Convert.ToString( profile ) ) );
				}

				string strCommandText = "DELETE FROM [groupNotifyProfiles] where " +
										" [gnp_alertFilterGuid]  not in ( " + String.Join( ",", profileParams.ToArray() ) + ") and gnp_groupID= @gnp_groupID ";

				sqlparams.Add( new SqlParameter( "@gnp_groupID", managedGroupID ) );
				SqlUtils.ExecuteSQLNonQuery( this.Dsn, CommandType.Text, strCommandText, sqlparams );
            }
        }

        public IDataReader GetAllNotifyProfiles()
        {
            string strCommandText = "SELECT * FROM [groupNotifyProfiles]";

			return SqlUtils.GetSQLDataReader( this.Dsn, CommandType.Text, strCommandText );
        }

        public ArrayList GetAllProfileIDs()
        {
            string strCommandText = "SELECT gnp_profileID FROM [groupNotifyProfiles]";

            // IDs are boxed as int in the order the query returns them, and no ordering is
            // requested.
            ArrayList arrayOfIDs = new ArrayList();
			using( IDataReader reader = SqlUtils.GetSQLDataReader( this.Dsn, CommandType.Text, strCommandText ) )
			{
				while( reader.Read() )
				{
					arrayOfIDs.Add( getDBInt32( reader, "gnp_profileID" ) );
				}
			}

            return arrayOfIDs;
        }

        public IDataReader GetNotifyProfileByProfileID(string profileID)
        {
            // The GUID is formatted by ConverToDBFormat before it is put into the query text.
            string strCommandText = "SELECT * FROM [groupNotifyProfiles] where gnp_alertFilterGuid=" + Obrefen.CWW.CWWLib.Sql.SqlUtils.ConverToDBFormat(profileID);

			return SqlUtils.GetSQLDataReader( this.Dsn, CommandType.Text, strCommandText );
        }
        public void RemoveProfile(string profileID)
        {
            string strProfileIDSelect = "select gnp_groupID from [groupNotifyProfiles] where [gnp_profileID] = ";
            // Single quotes are doubled so the ID stays inside the string literal. A null ID
            // becomes an empty string.
            strProfileIDSelect = strProfileIDSelect + "'" + ( profileID ?? string.Empty ).Replace( "'", "''" ) + "'";
            // The group ID has to be read before the profile row is deleted, because it cannot be
            // looked up afterwards. The group filter and the group are then removed using this
            // value.
            object OresultProfileIDSelect = SqlUtils.ExecuteScaler( this.Dsn, CommandType.Text, strProfileIDSelect );

            // When no profile matches, nothing is deleted: not the profile, its group filter or
            // its group.
            if( OresultProfileIDSelect == null )
            {
                return;
            }

            // This direct cast expects gnp_groupID to come back as an int. A NULL column value
            // would be DBNull and the cast would throw.
            int resultProfileIDSelect = (int)OresultProfileIDSelect;

            //delete the profile in notify table
            string strCommandText = "DELETE FROM [groupNotifyProfiles] where [gnp_profileID] = @ProfileID";

			var sqlparams = new List<SqlParameter>();
			// The same string ID used for the lookup above identifies the row to delete.
			sqlparams.Add( new SqlParameter( "@ProfileID", profileID ) );
			SqlUtils.ExecuteSQLNonQuery( this.Dsn, CommandType.Text, strCommandText, sqlparams );

            //delete related information in groupfilter
            GroupFilterDB GFdb = new GroupFilterDB( this.Dsn );
            GFdb.deleteByGroupID( resultProfileIDSelect );

            //delete related information in group table
            GroupDB gdb = new GroupDB( this.Dsn );
            gdb.deleteGroup( resultProfileIDSelect );
        }

        public void UpdateNotifyProfile(int profileID, string alertFilterGuid, int hiddenGroup, int alertProfileOperator)
        {
            string strCommandText = " update [groupNotifyProfiles] set gnp_alertFilterGuid=@alertFilterGuid, gnp_HiddenGroupID=@HiddenGroupID, gnp_alertFilterOperator=@alertFilterOperator where gnp_profileID=@ProfileID ";

			var sqlparams = new List<SqlParameter>();
			sqlparams.Add( new SqlParameter( "@alertFilterGuid", alertFilterGuid ) );
			sqlparams.Add( new SqlParameter( "@HiddenGroupID", hiddenGroup ) );
			sqlparams.Add( new SqlParameter( "@alertFilterOperator", alertProfileOperator ) );
			sqlparams.Add( new SqlParameter( "@ProfileID", profileID ) );
			SqlUtils.ExecuteSQLNonQuery( this.Dsn, CommandType.Text, strCommandText, sqlparams );
        }

        public void UpdateNotifyProfileByProfileGuid(string profileID, int hiddenGroup)
        {
            // Matches by alert filter GUID, so every profile sharing that GUID gets the new hidden
            // group.
            string strCommandText = " update [groupNotifyProfiles] set gnp_HiddenGroupID = @HiddenGroupID where gnp_alertFilterGuid=@alertFilterGuid ";

			var sqlparams = new List<SqlParameter>();
			sqlparams.Add( new SqlParameter( "@HiddenGroupID", hiddenGroup ) );
			// The GUID is formatted with ConverToDBFormat so it matches the stored form used by
			// GetNotifyProfileByProfileID.
			sqlparams.Add( new SqlParameter( "@alertFilterGuid", SqlUtils.ConverToDBFormat( profileID ) ) );
			SqlUtils.ExecuteSQLNonQuery( this.Dsn, CommandType.Text, strCommandText, sqlparams );
        }

		public void SetLanguageforProfile(int profileId, string langID)
		{
			StringBuilder sb = new StringBuilder();
			// Single quotes in langID are doubled so the value stays inside the literal. A null
			// langID becomes an empty string.
			sb.AppendFormat( "update groupNotifyProfiles set gnp_langID = '{0}' where gnp_profileId={1} ", ( langID ?? string.Empty ).Replace( "'", "''" ), profileId );
			SqlUtils.ExecuteSQLNonQuery( this.Dsn, CommandType.Text, sb.ToString(), new List<SqlParameter>() );
		}

        public bool AnyEmailEnabled()
        {
            string strCommandText = string.Format("select gnp_emailEnabled from groupNotifyProfiles where gnp_emailEnabled = {0}", 1 );
            object result = SqlUtils.ExecuteScaler(this.Dsn, CommandType.Text, strCommandText);
            // Returns true when at least one row matches. The value in that row is not inspected.
            return ( result != null );
        } // AnyEmailEnabled

        public bool AnyPopupsEnabled()
        {
            string strCommandText = string.Format("select gnp_emailEnabled from groupNotifyProfiles where gnp_popupsEnabled = {0}", 1);
            object result = SqlUtils.ExecuteScaler(this.Dsn, CommandType.Text, strCommandText);
            // Returns true when at least one row matches. The value in that row is not inspected.
            return (result != null);
        } // AnyPopupsEnabled

        public void SetRemoteProfileBit( int ProfileID, Boolean Enable )
        {
        } // SetRemoteProfileBit

        public bool GetRemoteProfileBit( int ProfileID  )
        {
			string strCommandText = string.Format( "select [gnp_IsRemoteProfile] from [groupNotifyProfiles] where [gnp_profileID] = {0}", ProfileID );
			object result = SqlUtils.ExecuteScaler( this.Dsn, CommandType.Text, strCommandText );
			// Returns true only when a row exists for the ID and its gnp_IsRemoteProfile value is
			// true.
			return ( result != null && result != DBNull.Value && Convert.ToBoolean( result ) );
        } // GetRemoteProfileBit

        /// <summary>
        /// A method to enable / disable the email profile type flag
        /// </summary>
        /// <param name="ProfileID"></param>
        /// <param name="Enable"></param>
        public void EmailEnable( int ProfileID, Boolean Enable )
        {
			//no utility needed to check what the flag was before update as it's a simple flip flop
			//update the profile..
			string strQueryString = "update groupNotifyProfiles set gnp_emailEnabled = @EmailEnabled " +
									" where gnp_profileID = @ProfileID";

			var sqlparams = new List<SqlParameter>();
			// The bool is stored as 1 for true and 0 for false.
			sqlparams.Add( new SqlParameter( "@EmailEnabled", Convert.ToInt32( Enable ) ) );
			sqlparams.Add( new SqlParameter( "@ProfileID", ProfileID ) );

			SqlUtils.ExecuteSQLNonQuery( this.Dsn, CommandType.Text, strQueryString, sqlparams );
        } //EmailEnable

        /// <summary>
        /// A method to enable / disable the popup profile type flag
        /// </summary>
        /// <param name="ProfileID"></param>
        /// <param name="Enable"></param>
        public void PopupEnable(int ProfileID, Boolean Enable)
        {
			//no utility needed to check what the flag was before update as it's a simple flip flop
			//update the profile..
			string strQueryString = "update groupNotifyProfiles set gnp_popupsEnabled =@popupsEnabled " +
									" where gnp_profileID =@profileID";

			var sqlparams = new List<SqlParameter>();
			// The bool is stored as 1 for true and 0 for false.
			sqlparams.Add( new SqlParameter( "@popupsEnabled", Convert.ToInt32( Enable ) ) );
			sqlparams.Add( new SqlParameter( "@profileID", ProfileID) );

			SqlUtils.ExecuteSQLNonQuery( this.Dsn, CommandType.Text, strQueryString, sqlparams );
        } //PopupEnable

        public void updateNotifyProfileEmail(int profileID, bool boolEmailEnabled, string emailAddresses)
        {
			string strCommandText = "update groupNotifyProfiles set gnp_emailEnabled = @emailEnabled " +
									" , gnp_emailAddresses = @emailAddresses where gnp_profileID = @profileID";

			var sqlparams = new List<SqlParameter>();
			// The bool is stored as 1 for true and 0 for false. The addresses are written as
			// given.
			sqlparams.Add( new SqlParameter( "@emailEnabled", Convert.ToInt32( boolEmailEnabled ) ) );
			sqlparams.Add( new SqlParameter( "@emailAddresses", emailAddresses ) );
			sqlparams.Add( new SqlParameter( "@profileID", profileID ) );
			
			SqlUtils.ExecuteSQLNonQuery( this.Dsn, CommandType.Text, strCommandText, sqlparams );
        }

        // the hidden group of the profile can be changed.
        public void UpdateNotifyProfileByProfileGuid(string profileID, string displayName, long statusMask, long suppliesStatusMask, 
            int groupID, string selectedColumns, int thresholdValue, int thresholdUnits, int thresholdTrailingValue,
            int thresholdTrailingUnits, bool enabled, int hiddenGroup, int alertProfileOperator)
        {
            // disopt is written to gnp_disableProfile: 1 when enabled is true, and 0 otherwise.
            int disopt = 0;

            if (enabled)
            {
                disopt = 1;
            }

			string strCommandText = " update [groupNotifyProfiles] set gnp_displayName= @gnp_displayName , gnp_statusMask= @gnp_statusMask , gnp_suppliesStatusMask= @gnp_suppliesStatusMask , gnp_groupID= @gnp_groupID , gnp_selectedColumns = @gnp_selectedColumns , gnp_thresholdValue = @gnp_thresholdValue , gnp_thresholdUnits = @gnp_thresholdUnits , gnp_trailingEdgeThresholdValue = @gnp_trailingEdgeThresholdValue , gnp_trailingEdgeThresholdUnits = @gnp_trailingEdgeThresholdUnits , gnp_disableProfile = @gnp_disableProfile , gnp_HiddenGroupID = @gnp_HiddenGroupID , gnp_alertFilterOperator = @gnp_alertFilterOperator  where gnp_alertFilterGuid= @gnp_alertFilterGuid ";

			var sqlparams = new List<SqlParameter>();
			sqlparams.Add( new SqlParameter( "@gnp_displayName", displayName ) );
			sqlparams.Add( new SqlParameter( "@gnp_statusMask", statusMask ) );
			sqlparams.Add( new SqlParameter( "@gnp_suppliesStatusMask", suppliesStatusMask ) );
			sqlparams.Add( new SqlParameter( "@gnp_groupID", groupID ) );
			sqlparams.Add( new SqlParameter( "@gnp_selectedColumns", selectedColumns ) );
			sqlparams.Add( new SqlParameter( "@gnp_thresholdValue", thresholdValue ) );
			sqlparams.Add( new SqlParameter( "@gnp_thresholdUnits", thresholdUnits ) );
			sqlparams.Add( new SqlParameter( "@gnp_trailingEdgeThresholdValue", thresholdTrailingValue ) );
			sqlparams.Add( new SqlParameter( "@gnp_trailingEdgeThresholdUnits", thresholdTrailingUnits ) );
			sqlparams.Add( new SqlParameter( "@gnp_disableProfile", disopt ) );
			sqlparams.Add( new SqlParameter( "@gnp_HiddenGroupID", hiddenGroup ) );
			sqlparams.Add( new SqlParameter( "@gnp_alertFilterOperator", alertProfileOperator ) );
			// Rows are matched by gnp_alertFilterGuid, not by gnp_profileID, so every profile
			// sharing that GUID is updated, including its group and hidden group.
			sqlparams.Add( new SqlParameter( "@gnp_alertFilterGuid", profileID ) );

			SqlUtils.ExecuteSQLNonQuery( this.Dsn, CommandType.Text, strCommandText, sqlparams );
        }
    }
}
