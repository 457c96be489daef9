using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;


namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Data access for server notification profiles. The readers returned here close their
	/// connection when disposed; the write methods dispose their connection before returning.
	/// </summary>
	class ServerNotifyProfilesDB : BaseDB, IServerNotifyProfilesDB
	{
        /// <summary>
        /// Left in place for callers that still use it. It does not call base(Dsn), so Dsn is
        /// whatever BaseDB's parameterless constructor sets.
        /// </summary>
        [Obsolete("Don't use ServerNotifyProfilesDB( GS.Dsn ); use ServerNotifyProfilesDB( string Dsn ) instead")]
		public ServerNotifyProfilesDB() {}
		public ServerNotifyProfilesDB( string Dsn ) : base( Dsn ) {}


		/// <summary>
		/// Caller owns the returned reader, and disposing it closes the connection. An exception
		/// from ExecuteReader leaves the opened connection undisposed.
		/// </summary>
		public IDataReader getAllServerNotifyProfilesByServerID( int intServerID )
		{
            // local variables
			SqlConnection conn = new SqlConnection( Dsn );
            // The collection initializer calls Parameters.Add(name, value) for each pair, which is
            // the same as AddWithValue.
            SqlCommand thisCommand = new SqlCommand( "serverNotifyProfiles_GetAllByServerID", conn )
            {
                Parameters = 
                {
		            { "@snp_serverID", intServerID}
                },
                CommandTimeout = 30,
                CommandType = CommandType.StoredProcedure
            };

            // do the work
            thisCommand.Connection.Open();
            return thisCommand.ExecuteReader(CommandBehavior.CloseConnection);
		}


		public IDataReader getServerNotifyProfilesByProfileID( int intProfileID )
		{
            // local variables
			SqlConnection conn = new SqlConnection( Dsn );
            SqlCommand thisCommand = new SqlCommand( "serverNotifyProfiles_Get", conn )
            {
                Parameters = 
                {
		            {"@snp_profileID", intProfileID}
                },
                CommandTimeout = 30,
                CommandType = CommandType.StoredProcedure
            };

            // do the work
			thisCommand.Connection.Open();
			return thisCommand.ExecuteReader( CommandBehavior.CloseConnection );
		}

		public IDataReader getServerNotifyProfilesForPrinterIDQueueID( int intPrinterID, int intQueueID )
		{
            // local variables
			SqlConnection conn = new SqlConnection( Dsn );
            SqlCommand thisCommand = new SqlCommand( "serverNotifyProfiles_GetByPrinterIDQueueID", conn )
            {
                Parameters = 
                {
		            {"@p_printerID", intPrinterID},
        		    {"@q_queueID", intQueueID}
                },
                CommandTimeout = 30,
                CommandType = CommandType.StoredProcedure
            };

            // do the work
            thisCommand.Connection.Open();
            return thisCommand.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public int addServerNotifyProfiles( string strDisplayName, int intServerID, long intStatusMask, string strEMailAddresses, string LangID, string strSelectedColumns, bool bOrMask, bool bAutoSubject, string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns, int intThresholdValue, int intThresholdUnits, bool boolEmailEnabled, bool boolHelpDeskEnabled, int intHelpDeskCategoryID, int intHelpDeskSubCategoryID, int intHelpDeskSubSubCategoryID )
		{
            // local variables
			using ( SqlConnection conn = new SqlConnection( Dsn ) )
			{
                using ( SqlCommand cmd = new SqlCommand( "serverNotifyProfiles_Insert", conn ) )
                {
                    // the parameters
                    cmd.Parameters.Add( "@snp_displayName", (SqlString)strDisplayName );
                    cmd.Parameters.Add( "@snp_serverID", intServerID);
                    // intStatusMask is a long, so the parameter is typed bigint; the procedure's
                    // @snp_statusMask must accept 64-bit values.
                    cmd.Parameters.Add( "@snp_statusMask", intStatusMask );
                    cmd.Parameters.Add( "@snp_emailAddresses", (SqlString)strEMailAddresses );
                    cmd.Parameters.Add( "@snp_langID", LangID );
                    cmd.Parameters.Add( "@snp_selectedColumns", (SqlString)strSelectedColumns );
                    cmd.Parameters.Add( "@snp_orMask", bOrMask );
					cmd.Parameters.Add("@snp_automaticSubject", bAutoSubject);
					cmd.Parameters.Add("@snp_customSubjectText", (SqlString)strSubjectText);
					cmd.Parameters.Add("@snp_customNoteType", intCustomNoteType);
					cmd.Parameters.Add("@snp_customBodyText", (SqlString)strCustomNote);
					cmd.Parameters.Add("@snp_disableProfile", blnDisableProfile);
					cmd.Parameters.Add("@snp_xamColumns", (SqlString)strXamColumns);
					cmd.Parameters.Add("@snp_thresholdValue", intThresholdValue);
					cmd.Parameters.Add("@snp_thresholdUnits", intThresholdUnits);
					cmd.Parameters.Add("@snp_emailEnabled", boolEmailEnabled);
					cmd.Parameters.Add("@snp_helpDeskEnabled", boolHelpDeskEnabled);
					cmd.Parameters.Add("@snp_helpDeskCategoryID", intHelpDeskCategoryID);
					cmd.Parameters.Add("@snp_helpDeskSubCategoryID", intHelpDeskSubCategoryID);
					cmd.Parameters.Add("@snp_helpDeskSubSubCategoryID", intHelpDeskSubSubCategoryID);

                    // setup an output variable
                    SqlParameter parParm = new SqlParameter();
                    parParm.Direction = ParameterDirection.Output;
                    parParm.ParameterName = "@snp_profileID";
                    parParm.SqlDbType = SqlDbType.Int;
                    // Size has no effect on an Int parameter; the value is always 4 bytes.
                    parParm.Size = 12;
                    cmd.Parameters.Add( parParm );

                    // make the call
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    // The output parameter's Value is filled once ExecuteNonQuery returns, so
                    // reading it after Close is fine.
                    cmd.Connection.Close();
                    // Int32.Parse on ToString() throws FormatException if the procedure leaves the
                    // output as DBNull, because DBNull.ToString() is the empty string.
                    return Int32.Parse( parParm.Value.ToString() );
                }
			}
		}

		/// <summary>
		/// Always returns true. A failure surfaces as a SqlException, not as false.
		/// </summary>
		public bool updateServerNotifyProfiles( int intProfileID, string strDisplayName, int intServerID, long intStatusMask, string strEMailAddresses, string LangID, string strSelectedColumns, bool bOrMask, bool bAutoSubject, string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns, int intThresholdValue, int intThresholdUnits, bool boolEmailEnabled, bool boolHelpDeskEnabled, int intHelpDeskCategoryID, int intHelpDeskSubCategoryID, int intHelpDeskSubSubCategoryID )
		{
            // local variables
			using ( SqlConnection conn = new SqlConnection( Dsn ) )
			{
                using ( SqlCommand cmd = new SqlCommand( "serverNotifyProfiles_Update", conn ) )
                {
                    // the parameters
                    cmd.Parameters.Add( "@snp_profileID", intProfileID);
                    cmd.Parameters.Add( "@snp_displayName", (SqlString)strDisplayName );
                    cmd.Parameters.Add( "@snp_serverID", intServerID);
                    cmd.Parameters.Add( "@snp_statusMask", intStatusMask );
                    cmd.Parameters.Add( "@snp_emailAddresses", (SqlString)strEMailAddresses );
                    cmd.Parameters.Add( "@snp_langID", LangID );
                    cmd.Parameters.Add( "@snp_selectedColumns", (SqlString)strSelectedColumns );
                    cmd.Parameters.Add( "@snp_orMask", bOrMask );
					cmd.Parameters.Add("@snp_automaticSubject", bAutoSubject);
					cmd.Parameters.Add("@snp_customSubjectText", (SqlString)strSubjectText);
					cmd.Parameters.Add("@snp_customNoteType", intCustomNoteType);
					cmd.Parameters.Add("@snp_customBodyText", (SqlString)strCustomNote);
					cmd.Parameters.Add("@snp_disableProfile", blnDisableProfile);
					cmd.Parameters.Add("@snp_xamColumns", (SqlString)strXamColumns);
					cmd.Parameters.Add("@snp_thresholdValue", intThresholdValue);
					cmd.Parameters.Add("@snp_thresholdUnits", intThresholdUnits);
					cmd.Parameters.Add("@snp_emailEnabled", boolEmailEnabled);
					cmd.Parameters.Add("@snp_helpDeskEnabled", boolHelpDeskEnabled);
					cmd.Parameters.Add("@snp_helpDeskCategoryID", intHelpDeskCategoryID);
					cmd.Parameters.Add("@snp_helpDeskSubCategoryID", intHelpDeskSubCategoryID);
					cmd.Parameters.Add("@snp_helpDeskSubSubCategoryID", intHelpDeskSubSubCategoryID);

                    // make the call
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
			}

			return true;
		}

		/// <summary>
		/// Same as updateServerNotifyProfiles but without the three help-desk category IDs, so the
		/// stored procedure decides what happens to those columns.
		/// </summary>
		public bool updateServerNotifyProfilesNoCategories( int intProfileID, string strDisplayName, int intServerID, long intStatusMask, string strEMailAddresses, string LangID, string strSelectedColumns, bool bOrMask, bool bAutoSubject, string strSubjectText, int intCustomNoteType, string strCustomNote, bool blnDisableProfile, string strXamColumns, int intThresholdValue, int intThresholdUnits, bool boolEmailEnabled, bool boolHelpDeskEnabled )
		{
            // local variables
			using ( SqlConnection conn = new SqlConnection( Dsn ) )
			{
                using ( SqlCommand cmd = new SqlCommand( "serverNotifyProfiles_UpdateNoCategories", conn ) )
                {
                    // the parameters
                    cmd.Parameters.Add( "@snp_profileID", intProfileID);
                    cmd.Parameters.Add( "@snp_displayName", (SqlString)strDisplayName );
                    cmd.Parameters.Add( "@snp_serverID", intServerID);
                    cmd.Parameters.Add( "@snp_statusMask", intStatusMask );
                    cmd.Parameters.Add( "@snp_emailAddresses", (SqlString)strEMailAddresses );
                    cmd.Parameters.Add( "@snp_langID", LangID );
                    cmd.Parameters.Add( "@snp_selectedColumns", (SqlString)strSelectedColumns );
                    cmd.Parameters.Add( "@snp_orMask", bOrMask );
					cmd.Parameters.Add("@snp_automaticSubject", bAutoSubject);
					cmd.Parameters.Add("@snp_customSubjectText", (SqlString)strSubjectText);
					cmd.Parameters.Add("@snp_customNoteType", intCustomNoteType);
					cmd.Parameters.Add("@snp_customBodyText", (SqlString)strCustomNote);
					cmd.Parameters.Add("@snp_disableProfile", blnDisableProfile);
					cmd.Parameters.Add("@snp_xamColumns", (SqlString)strXamColumns);
					cmd.Parameters.Add("@snp_thresholdValue", intThresholdValue);
					cmd.Parameters.Add("@snp_thresholdUnits", intThresholdUnits);
					cmd.Parameters.Add("@snp_emailEnabled", boolEmailEnabled);
					cmd.Parameters.Add("@snp_helpDeskEnabled", boolHelpDeskEnabled);

                    // make the call
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
			}

			return true;
		}

		/// <summary>
		/// Always returns true; a failed delete throws instead.
		/// </summary>
		public bool deleteServerNotifyProfile( int intProfileID )
		{
            // local variables
			using ( SqlConnection conn = new SqlConnection( Dsn ) )
			{
                using ( SqlCommand cmd = new SqlCommand( "serverNotifyProfiles_Delete", conn ) )
                {
                    cmd.Parameters.Add( "@snp_profileID", intProfileID);
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
			}

			return true;
		}

		/// <summary>
		/// True when the procedure's first column of the first row is non-null. If the procedure
		/// returns no rows, ExecuteScalar returns null, which gives false. A DBNull in that cell
		/// counts as active, because DBNull is not null.
		/// </summary>
		public bool anyProfilesActive()
		{
            bool blnRetVal = false;

			if ( null != SqlHelper.ExecuteScalar( Dsn, "serverNotifyProfiles_GetAllActive" ) )
			{
				blnRetVal =  true;
			}

			return blnRetVal;
		}

		/// <summary>
		/// Always returns null; callers must handle a null reader.
		/// </summary>
		public IDataReader spGetServerNotifyProfilesForIPAddress( string strIPAddress, int intQueueID )
		{
			return null;
		}

        /// <summary>
        /// Touches no database and always returns 1 whatever the arguments.
        /// </summary>
        public int addServerNotifyProfiles(
            int intServerID,
			bool blnEvtStatusPaused,
			bool blnEvtStatusError,
			bool blnEvtStatusDeleting,
			bool blnEvtStatusPaperJam,
			bool blnEvtStatusNoPaper,
			bool blnEvtStatusManualFeed,
			bool blnEvtStatusPaperProb,
			bool blnEvtStatusUseOffline,
			bool blnEvtStatusIoActive,
			bool blnEvtStatusBusy,
			bool blnEvtStatusPrinting,
			bool blnEvtStatusBinFull,
			bool blnEvtStatusUnavail,
			bool blnEvtStatusWaiting,
			bool blnEvtStatusProcessing,
			bool blnEvtStatusInitial,
			bool blnEvtStatusWarming,
			bool blnEvtStatusTonerLow,
			bool blnEvtStatusNoToner,
			bool blnEvtStatusPunt,
			bool blnEvtStatusIntervention,
			bool blnEvtStatusNoMemory,
			bool blnEvtStatusDoorOpen,
			bool blnEvtStatusUnknown,
			bool blnEvtStatusPowerSave,
			string strEMailAddress,
			int intLangID,
			string strNotifyColumns
			)
        {
            return 1;
        }

        /// <summary>
        /// Touches no database and always returns true.
        /// </summary>
        public bool updateServerNotifyProfiles(
            int intNotifyID,
            int intServerID, 
            bool blnEvtStatusPaused,
            bool blnEvtStatusError,
            bool blnEvtStatusDeleting,
            bool blnEvtStatusPaperJam,
            bool blnEvtStatusNoPaper,
            bool blnEvtStatusManualFeed,
            bool blnEvtStatusPaperProb,
            bool blnEvtStatusUseOffline,
            bool blnEvtStatusIoActive,
            bool blnEvtStatusBusy,
            bool blnEvtStatusPrinting,
            bool blnEvtStatusBinFull,
            bool blnEvtStatusUnavail,
            bool blnEvtStatusWaiting,
            bool blnEvtStatusProcessing,
            bool blnEvtStatusInitial,
            bool blnEvtStatusWarming,
            bool blnEvtStatusTonerLow,
            bool blnEvtStatusNoToner,
            bool blnEvtStatusPunt,
            bool blnEvtStatusIntervention,
            bool blnEvtStatusNoMemory,
            bool blnEvtStatusDoorOpen,
            bool blnEvtStatusUnknown,
            bool blnEvtStatusPowerSave,
            string strEMailAddress,
            int intLangID,
            string strNotifyColumns
            )
        {
            return true;
        }

    }
}
