using System;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Data access for directory notification profiles, which drive e-mail and help desk
    /// notifications, through stored procedures.
    /// </summary>
    internal class DirectoryNotifyProfilesDB : BaseDB, IDirectoryNotifyProfilesDB
    {
        /// <summary>
        /// Class constructor
        /// </summary>
		[Obsolete( "Don't use DirectoryNotifyProfilesDB(); use DirectoryNotifyProfilesDB( string Dsn ) instead" )]
        public DirectoryNotifyProfilesDB() : base() { }
		public DirectoryNotifyProfilesDB( string Dsn ) : base( Dsn ) { }


        /// <summary>
        /// This method gets all DirectoryNotifyProfiles by the provided directoryID
        /// </summary>
        /// <param name="intDirectoryID">int - directory identifier</param>
        /// <returns>IDataReader - dataset containing 0 or more rows of directoryNotifyProfiles</returns>
        public IDataReader getAllDirectoryNotifyProfilesByDirectoryID( int intDirectoryID )
        {
            SqlConnection conn = new SqlConnection( Dsn );

            SqlCommand cmd = new SqlCommand( "directoryNotifyProfiles_GetAllByDirectoryID", conn );
            cmd.Parameters.Add("@dnp_directoryID", intDirectoryID);
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Connection.Open();

            return cmd.ExecuteReader( CommandBehavior.CloseConnection );
        }



        /// <summary>
        /// This method gets the specified DirectoryNotifyProfiles by the provided profileID
        /// </summary>
        /// <param name="intProfileID">int - the profile identifier</param>
        /// <returns>IDataReader - dataset containing 0 or 1 rows of directoryNotifyProfiles</returns>
        public IDataReader getDirectoryNotifyProfilesByProfileID( int intProfileID )
        {
            SqlConnection conn = new SqlConnection( Dsn );

            SqlCommand cmd = new SqlCommand( "directoryNotifyProfiles_Get", conn );
            cmd.Parameters.Add("@dnp_profileID", intProfileID);
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Connection.Open();

            return cmd.ExecuteReader( CommandBehavior.CloseConnection );
        }

        /// <summary>
        /// This method gets zero or more DirectoryNotifyProfiles by the provided
        /// PrinterID and QueueID
        /// </summary>
        /// <param name="intPrinterID">PrinterID</param>
        /// <param name="intQueueID">QueueID</param>
        /// <returns>IDataReader - dataset containing all DirectoryNotifyProfiles of the
        /// printer and queue</returns>
        public IDataReader getDirectoryNotifyProfilesForPrinterIDQueueID( int intPrinterID, int intQueueID  )
        {
            SqlConnection conn = new SqlConnection( Dsn );

            SqlCommand cmd = new SqlCommand( "directoryNotifyProfiles_GetByPrinterIDQueueID", conn );
            cmd.Parameters.Add("@p_printerID", intPrinterID);
            cmd.Parameters.Add("@q_queueID", intQueueID);
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Connection.Open();

            return cmd.ExecuteReader( CommandBehavior.CloseConnection );
        }

        /// <summary>
        /// This method adds a record to the directoryNotifyProfiles table
        /// </summary>
        /// <param name="strDisplayName">Display name for the profile</param>
        /// <param name="intDirectoryID">identifier of the directory to set profile for</param>
        /// <param name="intStatusMask">status mask of statuses</param>
        /// <param name="strEMailAddresses">email addresses to email upon profile met</param>
        /// <param name="LangID">language the email should be generated in</param>
        /// <param name="strSelectedColumns">string representing the status data columns</param>
        /// <param name="bOrMask">boolean - determines if statuses must be AND'd or OR'd</param>
        /// <param name="bAutoSubject">boolean - determines if email subject is custom, or auto generated</param>
        /// <param name="strSubjectText">string - custom text to be the email subject (if auto subject = false)</param>
        /// <param name="intCustomNoteType">int - predetermined custom note positions</param>
        /// <param name="strCustomNote">string - the custom note to be appended to the email body</param>
        /// <param name="blnDisableProfile">disable profile in WPC, without deleting it. 
		///	(Used for Service Mode - disables profiles emailing onsite staff)</param>
        /// <param name="strXamColumns">integer comma seperated values defining order of columns to use in LED</param>
		/// <param name="intThresholdValue">Notify after user has reached this percentage of max XDM queue capacity (local queue only)</param>
		/// <param name="intThresholdUnits">BytesCalculatedByRPDL or BytesCalculatedByJT or Jobs</param>
		/// <param name="boolEmailEnabled">True if email notification should be generated </param>
		/// <param name="boolHelpDeskEnabled">True if help desk notification should be generated </param>
		/// <param name="intHelpDeskCategoryID"> Help desk category ID</param>
		/// <param name="intHelpDeskSubCategoryID">Help desk sub category ID</param>
		/// <param name="intHelpDeskSubSubCategoryID">Help desk sub sub category ID</param>
        /// <returns>identifier of newly added profile</returns>
        public int addDirectoryNotifyProfiles(
            string strDisplayName,
            int intDirectoryID,
            long intStatusMask,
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
			int intHelpDeskSubSubCategoryID  )
        {
            // Stays 0 only if the insert throws before the output value is read.
            int intDirectoryNotifyProfilesID = 0;

            using (SqlConnection conn = new SqlConnection( Dsn ))
            {
                using (SqlCommand cmd = new SqlCommand( "directoryNotifyProfiles_Insert", conn ))
                {
                    // The SqlString casts let a null string map to SqlString.Null, so it reaches
                    // the procedure as SQL NULL. The uncast LangID gets no such conversion.
                    cmd.Parameters.Add( "@dnp_displayName", (SqlString)strDisplayName );
                    cmd.Parameters.Add( "@dnp_directoryID", intDirectoryID );
                    // The status mask is a long, so the parameter is bigint and bit positions
                    // above 31 are kept.
                    cmd.Parameters.Add( "@dnp_statusMask", intStatusMask );
                    cmd.Parameters.Add( "@dnp_emailAddresses", (SqlString)strEMailAddresses );
                    cmd.Parameters.Add( "@dnp_langID", LangID );
                    cmd.Parameters.Add( "@dnp_selectedColumns", (SqlString)strSelectedColumns );
                    cmd.Parameters.Add( "@dnp_orMask", bOrMask );
                    cmd.Parameters.Add( "@dnp_automaticSubject", bAutoSubject );
                    cmd.Parameters.Add( "@dnp_customSubjectText", (SqlString)strSubjectText );
                    cmd.Parameters.Add( "@dnp_customNoteType", intCustomNoteType );
                    cmd.Parameters.Add( "@dnp_customBodyText", (SqlString)strCustomNote );
                    cmd.Parameters.Add( "@dnp_disableProfile", blnDisableProfile );
                    cmd.Parameters.Add( "@dnp_xamColumns", (SqlString)strXamColumns );
					cmd.Parameters.Add( "@dnp_thresholdValue", intThresholdValue );
					cmd.Parameters.Add( "@dnp_thresholdUnits", intThresholdUnits );
					cmd.Parameters.Add( "@dnp_emailEnabled", boolEmailEnabled );
					cmd.Parameters.Add( "@dnp_helpDeskEnabled", boolHelpDeskEnabled );
					cmd.Parameters.Add( "@dnp_helpDeskCategoryID", intHelpDeskCategoryID );
					cmd.Parameters.Add( "@dnp_helpDeskSubCategoryID", intHelpDeskSubCategoryID );
					cmd.Parameters.Add( "@dnp_helpDeskSubSubCategoryID", intHelpDeskSubSubCategoryID );

                    // The procedure returns the new profile's identity here. Size has no effect on
                    // an int parameter.
                    SqlParameter outputPreAllocatedID = new SqlParameter();
                    outputPreAllocatedID.Direction = ParameterDirection.Output;
                    outputPreAllocatedID.ParameterName = "@dnp_profileID";
                    outputPreAllocatedID.SqlDbType = SqlDbType.Int;
                    outputPreAllocatedID.Size = 12;

                    cmd.Parameters.Add( outputPreAllocatedID );
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();

                    // Explicit Close is not needed because the using block disposes the
                    // connection; output values are already filled once ExecuteNonQuery returns.
                    cmd.Connection.Close();

                    // Throws if the procedure leaves the output NULL, because DBNull turns into an
                    // empty string that int.Parse rejects.
                    intDirectoryNotifyProfilesID = int.Parse( outputPreAllocatedID.Value.ToString() );
                }
            }

            return intDirectoryNotifyProfilesID;
        }


        /// <summary>
        /// This method updates a record in the directoryNotifyProfiles table
        /// </summary>
        /// <returns>true when the update has been executed</returns>
        public bool updateDirectoryNotifyProfiles(
            int intProfileID,
            string strDisplayName,
            int intDirectoryID,
            long intStatusMask,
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
            // Uses the same parameter set as the insert plus the profile ID, so the two procedures
            // must keep matching parameter names.
            using (SqlConnection conn = new SqlConnection( Dsn ))
            {
                using (SqlCommand cmd = new SqlCommand( "directoryNotifyProfiles_Update", conn ))
                {
                    cmd.Parameters.Add( "@dnp_profileID", intProfileID );
                    cmd.Parameters.Add( "@dnp_displayName", (SqlString)strDisplayName );
                    cmd.Parameters.Add( "@dnp_directoryID", intDirectoryID );
                    cmd.Parameters.Add( "@dnp_statusMask", intStatusMask );
                    cmd.Parameters.Add( "@dnp_emailAddresses", (SqlString)strEMailAddresses );
                    cmd.Parameters.Add( "@dnp_langID", LangID );
                    cmd.Parameters.Add( "@dnp_selectedColumns", (SqlString)strSelectedColumns );
                    cmd.Parameters.Add( "@dnp_orMask", bOrMask );
                    cmd.Parameters.Add( "@dnp_automaticSubject", bAutoSubject );
                    cmd.Parameters.Add( "@dnp_customSubjectText", (SqlString)strSubjectText );
                    cmd.Parameters.Add( "@dnp_customNoteType", intCustomNoteType );
                    cmd.Parameters.Add( "@dnp_customBodyText", (SqlString)strCustomNote );
                    cmd.Parameters.Add( "@dnp_disableProfile", blnDisableProfile );
                    cmd.Parameters.Add( "@dnp_xamColumns", (SqlString)strXamColumns );
					cmd.Parameters.Add( "@dnp_thresholdValue", intThresholdValue );
					cmd.Parameters.Add( "@dnp_thresholdUnits", intThresholdUnits );
					cmd.Parameters.Add( "@dnp_emailEnabled", boolEmailEnabled );
					cmd.Parameters.Add( "@dnp_helpDeskEnabled", boolHelpDeskEnabled );
					cmd.Parameters.Add( "@dnp_helpDeskCategoryID", intHelpDeskCategoryID );
					cmd.Parameters.Add( "@dnp_helpDeskSubCategoryID", intHelpDeskSubCategoryID );
					cmd.Parameters.Add( "@dnp_helpDeskSubSubCategoryID", intHelpDeskSubSubCategoryID );

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();

                    cmd.Connection.Close();
                }
            }

            // Always true; a failure shows up as an exception, not as false, and a profile ID that
            // matches no row still returns true.
            return true;
        }

		
        /// <summary>
        /// Like updateDirectoryNotifyProfiles but sends no help desk category IDs, so whatever
        /// category values the procedure keeps are not passed from here.
        /// </summary>
        public bool updateDirectoryNotifyProfilesNoCategories(
            int intProfileID,
            string strDisplayName,
            int intDirectoryID,
            long intStatusMask,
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
			bool boolHelpDeskEnabled )
        {
            using (SqlConnection conn = new SqlConnection( Dsn ))
            {
                using (SqlCommand cmd = new SqlCommand( "directoryNotifyProfiles_UpdateNoCategories", conn ))
                {
                    cmd.Parameters.Add( "@dnp_profileID", intProfileID );
                    cmd.Parameters.Add( "@dnp_displayName", (SqlString)strDisplayName );
                    cmd.Parameters.Add( "@dnp_directoryID", intDirectoryID );
                    cmd.Parameters.Add( "@dnp_statusMask", intStatusMask );
                    cmd.Parameters.Add( "@dnp_emailAddresses", (SqlString)strEMailAddresses );
                    cmd.Parameters.Add( "@dnp_langID", LangID );
                    cmd.Parameters.Add( "@dnp_selectedColumns", (SqlString)strSelectedColumns );
                    cmd.Parameters.Add( "@dnp_orMask", bOrMask );
                    cmd.Parameters.Add( "@dnp_automaticSubject", bAutoSubject );
                    cmd.Parameters.Add( "@dnp_customSubjectText", (SqlString)strSubjectText );
                    cmd.Parameters.Add( "@dnp_customNoteType", intCustomNoteType );
                    cmd.Parameters.Add( "@dnp_customBodyText", (SqlString)strCustomNote );
                    cmd.Parameters.Add( "@dnp_disableProfile", blnDisableProfile );
                    cmd.Parameters.Add( "@dnp_xamColumns", (SqlString)strXamColumns );
					cmd.Parameters.Add( "@dnp_thresholdValue", intThresholdValue );
					cmd.Parameters.Add( "@dnp_thresholdUnits", intThresholdUnits );       			
					cmd.Parameters.Add( "@dnp_emailEnabled", boolEmailEnabled );
					cmd.Parameters.Add( "@dnp_helpDeskEnabled", boolHelpDeskEnabled );


                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();

                    cmd.Connection.Close();
                }
            }

            // Always true; failures throw.
            return true;
        }		
		
        /// <summary>
        /// This method deletes a record from the directoryNotifyProfiles table
        /// </summary>
        /// <param name="intProfileID">unique identifier to be deleted</param>
        /// <returns>true - successful</returns>
        public bool deleteDirectoryNotifyProfile( int intProfileID )
        {
            using (SqlConnection conn = new SqlConnection( Dsn ))
            {
                using (SqlCommand cmd = new SqlCommand( "directoryNotifyProfiles_Delete", conn ))
                {
                    cmd.Parameters.Add( "@dnp_profileID", intProfileID );
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();

                    cmd.Connection.Close();
                }
            }

            // Always true, also when no row has this profile ID; failures throw.
            return true;
        }

        /// <summary>
        /// True when the procedure's first column of the first row is not null. An empty result
        /// gives null and so false. A first value of DBNull is not null and counts as active.
        /// </summary>
        public bool anyProfilesActive()
        {
            // The empty array passes no parameter values to the procedure.
            Object resultObject = SqlHelper.ExecuteScalar( Dsn, "directoryNotifyProfiles_GetAllActive", new object [] { } );

            return resultObject != null;

        }



        /// <summary>
        /// Always returns null; callers must handle a null reader.
        /// </summary>
        public  IDataReader spGetDirectoryNotifyProfilesForIPAddress( string strIPAddress, int intQueueID  )
        {
            return null;
        }


        /// <summary>
        /// Does nothing with its arguments and always returns 1; no row is written.
        /// </summary>
        public int addDirectoryNotifyProfiles(
            int intDirectoryID,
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
            string strNotifyColumns )
        {
            return 1;
        }




        /// <summary>
        /// Does nothing with its arguments and always returns true; no row is changed.
        /// </summary>
        public bool updateDirectoryNotifyProfiles(
            int intNotifyID,
            int intDirectoryID,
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
            string strNotifyColumns )
        {
            return true;
        }


    }
}
