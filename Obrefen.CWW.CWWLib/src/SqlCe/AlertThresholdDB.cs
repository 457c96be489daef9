using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	/// Data access for alert thresholds, their help-desk incidents and the export queue. Each
	/// method runs its own statements against Dsn, with no transaction spanning them.
	/// </summary>
	internal class AlertThresholdDB : Obrefen.CWW.CWWLib.SqlCe.BaseDB, IAlertThresholdDB
	{
		#region Fields (1) 

		private StringBuilder _sb = new StringBuilder();

		#endregion Fields 

		#region Constructors (1) 

		public AlertThresholdDB(string Dsn) :
			base(Dsn)
		{
		}

		#endregion Constructors 

        #region Methods 

        #region Public Methods 

        public void UpdateAlertThresholdTrailingEdgeStatusDate(long alertThresholdID, DateTime? trailingEdgeStatusDate) {
            string sql = "UPDATE alertThreshold SET at_trailingEdgeStatusDate = @trailingEdgeStatusDate WHERE (at_alertThresholdID = @alertThresholdID)";
            if (trailingEdgeStatusDate.HasValue) {
                // A date is stored in the canonical text form used elsewhere in this class.
                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql, new KeyValuePair<string, object>("@trailingEdgeStatusDate", formatCanonicalDate(trailingEdgeStatusDate.Value)), new KeyValuePair<string, object>("@alertThresholdID", alertThresholdID));
            } else {
                // A missing date clears the column to NULL.
                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql, new KeyValuePair<string, object>("@trailingEdgeStatusDate", DBNull.Value), new KeyValuePair<string, object>("@alertThresholdID", alertThresholdID));

            }
            
        }
        public void UpdateAlertThreshold( long alertThresholdID, long newPrinterStatus, long newPrinterSuppliesStatus, bool emailProcessed, bool emailUpdate )
		{
         string sql = "UPDATE alertThreshold SET at_changedStatusBits = @newPrinterStatus,"+
                  "	at_changedSuppliesStatusBits =@newPrinterSuppliesStatus, at_emailProcessed = @emailProcessed, at_emailUpdate = @emailUpdate WHERE at_alertThresholdID = @alertThresholdID";
         XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql, new KeyValuePair<string, object>("@alertThresholdID",alertThresholdID), new KeyValuePair<string, object>("@newPrinterStatus",newPrinterStatus), new KeyValuePair<string, object>("@newPrinterSuppliesStatus",newPrinterSuppliesStatus), new KeyValuePair<string, object>("@emailProcessed",emailProcessed), new KeyValuePair<string, object>("@emailUpdate",emailUpdate));
		}

		public long GetAlertThresholdIncidentIdByPrinterIdAndProfileId( int printerID, int notifyProfileID )
		{
         string sql = "SELECT ati_alertThresholdIncidentID FROM alertThresholdIncident INNER JOIN alertThreshold ON ati_alertThresholdID = at_alertThresholdID WHERE (at_itemID = @at_itemID) AND (at_notifyProfileID = @at_notifyProfileID)";
         object intResultResult = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, sql, new KeyValuePair<string, object>("@at_itemID", printerID), new KeyValuePair<string, object>("@at_notifyProfileID", notifyProfileID));
			// A NULL ID value is reported as 0.
			if (intResultResult == null || Convert.IsDBNull(intResultResult))
			{
				return 0; //what we really want is DB_NULL
			}
			else if (intResultResult is long)
			{
				return (long)intResultResult;
			}
			else
			{
				// A value of a non-long type is converted through its text form.
				return long.Parse(intResultResult.ToString());
			}
		}

      public long GetAlertThresholdIdByPrinterIdAndProfileId(int printerID, int notifyProfileID)
      {
         string sql = "SELECT at_alertThresholdID FROM alertThreshold WHERE (at_itemID = @at_itemID) AND (at_notifyProfileID = @at_notifyProfileID)";
         object intResultResult = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, sql, new KeyValuePair<string, object>("@at_itemID", printerID), new KeyValuePair<string, object>("@at_notifyProfileID", notifyProfileID));
         // A NULL ID value is reported as 0.
         if (intResultResult == null || Convert.IsDBNull(intResultResult))
         {
            return 0; //what we really want is DB_NULL
         }
         else if (intResultResult is long)
         {
            return (long)intResultResult;
         }
         else
         {
            // A value of a non-long type is converted through its text form.
            return long.Parse(intResultResult.ToString());
         }
      }

      public void UpdateAlertThresholdIncident( long alertThresholdIncidentID, long helpDeskIncidentStatusBits, long helpDeskIncidentSuppliesStatusBits, long deviceNewStatusBits, long deviceNewSuppliesStatusBits, bool doIncidentUpdate )
      {
			// The shared builder is cleared first so text from an earlier call is not carried into
			// this statement.
			_sb.Length = 0;
			_sb.Append("UPDATE alertThresholdIncident SET ati_helpDeskIncidentStatusBits = @helpDeskIncidentStatusBits,");
			_sb.Append(" ati_helpDeskIncidentSuppliesStatusBits = @helpDeskIncidentSuppliesStatusBits,");
			_sb.Append(" ati_deviceNewStatusBits = @deviceNewStatusBits,");
			_sb.Append(" ati_deviceNewSuppliesStatusBits = @deviceNewSuppliesStatusBits,");
			_sb.Append(" ati_doIncidentUpdate = @doIncidentUpdate");
			_sb.Append(" WHERE");
			_sb.Append(" ati_alertThresholdIncidentID = @alertThresholdIncidentID");
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, _sb.ToString(), new KeyValuePair<string, object>("@alertThresholdIncidentID", alertThresholdIncidentID), new KeyValuePair<string, object>("@helpDeskIncidentStatusBits", helpDeskIncidentStatusBits), new KeyValuePair<string, object>("@helpDeskIncidentSuppliesStatusBits", helpDeskIncidentSuppliesStatusBits), new KeyValuePair<string, object>("@deviceNewStatusBits", deviceNewStatusBits), new KeyValuePair<string, object>("@deviceNewSuppliesStatusBits", deviceNewSuppliesStatusBits), new KeyValuePair<string, object>("@doIncidentUpdate", doIncidentUpdate));
        }

        public bool GetAlertThresholdItemSuppliesAndStatusBits( int printerID, int profileID, out long alertThresholdItemStatusBits, out long alertThresholdItemSuppliesBits )
      {
			// -1 in both outputs, together with a false return, means no threshold exists for this
			// printer and profile.
			alertThresholdItemStatusBits = -1;
			alertThresholdItemSuppliesBits = -1;

			bool retVal = false;
			using( IDataReader reader = GetByItemIdAndProfileId( printerID, profileID ) )
			{
				//hopefully only 1 record
				while( reader.Read() )
				{
					alertThresholdItemStatusBits = getDBInt64( reader, "at_changedStatusBits" );
					alertThresholdItemSuppliesBits = getDBInt64(reader, "at_changedSuppliesStatusBits");

					retVal = true;
				}
			}

			return retVal;
		}

		public IDataReader GetByItemIdAndProfileId( int printerID, int notifyProfileID )
		{
			StringBuilder builder = new StringBuilder();
			builder.Append( "SELECT * FROM alertThreshold WHERE at_itemID=" );
			builder.Append( printerID );
			builder.Append( " and at_notifyProfileID=" );
			builder.Append( notifyProfileID );

			return XDADbHelper.ExecuteReader( Dsn, CommandType.Text, builder.ToString() );
		}

        public void DeleteAlertThresholdIncidentByID( long alertThresholdIncidentID )
        {
			_sb.Length = 0;
			_sb.Append("DELETE FROM alertThresholdIncident WHERE alertThresholdIncident.ati_alertThresholdIncidentID = @alertThresholdIncidentID");
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, _sb.ToString(), new KeyValuePair<string, object>("@alertThresholdIncidentID", alertThresholdIncidentID));
        }

        public IDataReader GetAlertThresholdItemsBasedOnZeroSuppliesAndStatusBits( long alertThresholdId )
        {
                  string sql = "	SELECT * FROM alertThreshold LEFT OUTER JOIN"+
                  " groupNotifyProfiles ON alertThreshold.at_notifyProfileID = groupNotifyProfiles.gnp_profileID LEFT OUTER JOIN"+
                  " alertThresholdIncident ON alertThreshold.at_alertThresholdID = alertThresholdIncident.ati_alertThresholdID" +
                   "	WHERE ";
            // When the ID passed in is 0, this matches every threshold whose status and supplies
            // bits are both zero. Any other ID limits the match to that single threshold, and only
            // if its bits are both zero.
            sql+= " (@alertThresholdID = 0 AND at_changedStatusBits = 0 AND at_changedSuppliesStatusBits = 0 )";
            // Both alternatives require zero bits, so a nonzero ID never widens the result to
            // other thresholds.
            sql+="OR (at_alertThresholdID = @alertThresholdID AND at_changedStatusBits = 0 AND at_changedSuppliesStatusBits = 0 )";
            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql, new KeyValuePair<string, object>("@alertThresholdID", alertThresholdId));
        }

        public IDataReader GetAlertThresholdIncidentsBasedOnZeroSuppliesAndStatusBits()
        {
            string sql = "SELECT * FROM alertThresholdIncident WHERE (ati_helpDeskIncidentStatusBits = 0 AND ati_helpDeskIncidentSuppliesStatusBits = 0)";

            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql);
        }

        public IDataReader GetAlertThresholdByIdWithGroupNotifyProfile( long alertThresholdId )
        {
			_sb.Length = 0;
			_sb.Append( "SELECT * FROM alertThreshold INNER JOIN groupNotifyProfiles " );
			_sb.Append( "ON alertThreshold.at_notifyProfileID = groupNotifyProfiles.gnp_profileID WHERE (alertThreshold.at_alertThresholdID = @alertThresholdID)" );
            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, _sb.ToString(), new KeyValuePair<string, object>("@alertThresholdID", alertThresholdId));
        }

        public IDataReader GetAlertThresholdBits(int printerID, long notifyProfileId)
            {
			_sb.Length = 0;
			_sb.Append( "SELECT * FROM alertThreshold INNER JOIN groupNotifyProfiles " );
			_sb.Append( "ON alertThreshold.at_notifyProfileID = groupNotifyProfiles.gnp_profileID WHERE (groupNotifyProfiles.gnp_profileID = @notifyProfileId AND at_itemID = @printerID)" );
            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, _sb.ToString(), new KeyValuePair<string, object>("@notifyProfileId", notifyProfileId), new KeyValuePair<string, object>("@printerID", printerID));
            }

		public System.Data.IDataReader alertThresholdIncidentExport_GetAlertsToExport()
		{
			// Export rows whose profile no longer exists are purged before the read, because the
			// inner join below would never return them.
			string strSql = "delete from alertThresholdIncidentExport Where not groupNotifyProfileID in (select gnp_ProfileID from groupNotifyProfiles)";
			XDADbHelper.ExecuteNonQuery(Dsn, System.Data.CommandType.Text, strSql);

			strSql = "SELECT * FROM alertThresholdIncidentExport INNER JOIN groupNotifyProfiles ON ";
			strSql += "alertThresholdIncidentExport.groupNotifyProfileID = groupNotifyProfiles.gnp_profileID";
			// Rows already marked as exported (markedForCleanup = 1) are left out until
			// alertThresholdIncidentExport_DeleteExportedRecords removes them.
			strSql += " WHERE alertThresholdIncidentExport.markedForCleanup = 0";
			return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSql);			
		}

		public long alertThresholdIncidentExport_Insert( long lngAlertThresholdID, int lngGroupNotifyProfileID, string strIncidentExportAlertGUID, int lngDeviceID, long statusBits, long suppliesStatusBits, bool bIncidentUpdate )
		{
            long newInd = 0;
            string sqlString = "INSERT INTO alertThresholdIncidentExport ";
			sqlString += "(incidentExportAlertGUID, deviceID, alertThresholdID, groupNotifyProfileID, statusBits, suppliesStatusBits, incidentUpdate, markedForCleanup) ";
			sqlString += "VALUES (@incidentExportAlertGUID, '";
			// The device ID is written as a quoted literal, unlike the other numeric values.
			sqlString += lngDeviceID.ToString() + "', ";
			sqlString += lngAlertThresholdID.ToString() + ", ";
			sqlString += lngGroupNotifyProfileID.ToString() + ", ";
			sqlString += statusBits.ToString() + ",";
			sqlString += suppliesStatusBits.ToString() + ",";
			// The incident-update flag is written as -1 for true and 0 for false, and every new
			// row starts with markedForCleanup = 0.
			sqlString += ( bIncidentUpdate ? "-1" : "0" ) + ", 0)";

			// A null GUID is stored as an empty string.
			XDADbHelper.ExecuteNonQuery( Dsn, CommandType.Text, sqlString, new KeyValuePair<string, object>("@incidentExportAlertGUID", strIncidentExportAlertGUID ?? string.Empty) );

            // This always returns 0; no new row ID is read back.
            return newInd;
        }

		public long alertThresholdIncidentExport_DeleteExportedRecords()
		{
            long newInd = 0;
            string sqlString = "DELETE FROM alertThresholdIncidentExport ";
			sqlString += "WHERE markedForCleanup=1";
			XDADbHelper.ExecuteNonQuery( Dsn, CommandType.Text, sqlString );

            return newInd;
        }

		public long alertThresholdIncidentExport_DeleteIqnoreExportRecords()
		{
            long newInd = 0;
            string sqlString = "DELETE FROM alertThresholdIncidentExport ";
			sqlString += "WHERE IgnoreExport=1";
			XDADbHelper.ExecuteNonQuery( Dsn, CommandType.Text, sqlString );

            return newInd;
        }

  		public long alertThresholdIncidentExport_MarkAsExported( long lngIncidentExportAlertID )
		{
            long newInd = 0;
            string sqlString = "UPDATE alertThresholdIncidentExport SET ";
			sqlString += "markedForCleanup = 1 ";
			sqlString += " WHERE ";
			sqlString += "(";
			sqlString += "incidentExportAlertID = " + lngIncidentExportAlertID.ToString();
			sqlString += ")";

			XDADbHelper.ExecuteNonQuery( Dsn, CommandType.Text, sqlString );

            return newInd;
        }

		public long alertThresholdIncidentExport_IgnoreExport( long lngIncidentExportAlertID )
		{
			long retVal = 0;

			string sqlString = "UPDATE alertThresholdIncidentExport SET ";
			sqlString += "IgnoreExport = 1 ";
			sqlString += " WHERE ";
			sqlString += "(";
			sqlString += "incidentExportAlertID = @incidentExportAlertID)";
			XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sqlString, new KeyValuePair<string, object>("@incidentExportAlertID", lngIncidentExportAlertID));

			return retVal;
        }

        public void Delete(long lngAlertThresholdID){
            System.Text.StringBuilder _sb = new StringBuilder();
            _sb.AppendFormat("delete from alertThreshold where at_alertThresholdID ={0}", lngAlertThresholdID);

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, _sb.ToString());
        }

		public void DeleteAll()
		{
            // This clears thresholds only; incidents and export rows are left in place.
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, "delete alertThreshold");
		}

		public void DeleteByDate( DateTime dt )
		{
          // Only thresholds older than dt that are not in help-desk processing are removed.
          string sql = string.Format("delete from alertThreshold where at_originalStatusDate < '{0}' and at_helpDeskProcessing = 0 ", formatCanonicalDate(dt));
          XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql);
        }

        public bool AreThereIncidents( long alertThresholdID)
        {
            bool retVal = false;
            string strSql = string.Format("SELECT ati_alertThresholdID FROM alertThresholdIncident WHERE {0} = ati_alertThresholdID", alertThresholdID);

            using( IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSql) )
			{
				// Only the first row matters here; one row is enough to report that incidents
				// exist.
				while( reader.Read() )
				{
					retVal = true;
					break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// DeleteInvalid:
        ///- There might be some memory Alert entries that have no incidents.
        ///- there might be some jobs that we could not clean up.
        ///- We might not get a chance to do this during Delete All because one of the functions might timeout and the application will die.
        ///- There might be AlertRouting where a profile has been deleted but a alert entry for that profile still exists.
        ///so lets do a delete of these things before we start.
        /// </summary>
        public void DeleteInvalid(DateTime dtNow)
        {
            string sql;
            ArrayList notifyProfileList = new ArrayList();
            // Lets delete all entries where email and helpdesk are processed.

            sql = "SELECT at_alertThresholdID FROM alertThreshold WHERE at_emailProcessed = 1 and at_helpDeskProcessed = 1 and  at_helpDeskProcessing = 0";
            // All IDs are read and the reader is closed before any delete runs, so the deletes
            // never execute while this reader is still open.
            using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql))
            {
                while (reader.Read())
                {
                    object o = reader["at_alertThresholdID"];
                    // A null ID is recorded as 0. No threshold matches 0, so the later delete for
                    // it affects no row.
                    notifyProfileList.Add(Convert.IsDBNull(o) ? 0 : (long)o);
                }
            }
            for (int nindex = 0; nindex < notifyProfileList.Count; nindex++)
            {
                long intAlertThresholdID = Convert.ToInt64(notifyProfileList[nindex]);
                if (!AreThereIncidents(intAlertThresholdID))
                {
                    Delete(intAlertThresholdID);
                }
            }

            //Delete all device alerts which are no longer of profile type device.
            ArrayList DeviceArray = new ArrayList();
            // This lists the device thresholds that still have a matching profile. Any device
            // threshold missing from this list is deleted below, whether or not it has incidents.
            sql =
                "select at_alertThresholdID from alertThreshold inner join groupNotifyProfiles on at_notifyProfileID = gnp_profileID where ( at_type = 0 )";
            using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql))
            {
                while (reader.Read())
                {
                    object o = reader["at_alertThresholdID"];
                    DeviceArray.Add(Convert.IsDBNull(o) ? 0 : (long) o);
                }
            }

                ArrayList AllDeviceArray = new ArrayList();
                sql = "select at_alertThresholdID from alertThreshold where at_type = 0";
            using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql))
            {
                while (reader.Read())
                {
                    object o = reader["at_alertThresholdID"];
                    AllDeviceArray.Add(Convert.IsDBNull(o) ? 0 : (long) o);
                }
            }

                for (int nindex = 0; nindex < AllDeviceArray.Count; nindex++)
                {
                    // ArrayList.Contains compares boxed longs by value, so the same ID read by
                    // both queries matches.
                    if (!DeviceArray.Contains(AllDeviceArray[nindex]))
                    {
                        int delID = Convert.ToInt32(AllDeviceArray[nindex]);
                        Delete(delID);
                    }
                }


            ArrayList workArray = new ArrayList();
            sql =
                "SELECT at_alertThresholdID FROM alertThreshold inner join groupNotifyProfiles on at_notifyProfileID = gnp_profileID where (	at_type = 0	and gnp_disableProfile = 1 and at_helpDeskProcessing = 0)";
            using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql))
            {
                while (reader.Read())
                {
                    object o = reader["at_alertThresholdID"];
                    workArray.Add(Convert.IsDBNull(o) ? 0 : (long)o);
                }
            }
            for (int nindex = 0; nindex < workArray.Count; nindex++)
            {
                long intAlertThresholdID = Convert.ToInt64(workArray[nindex]);
                if (!AreThereIncidents(intAlertThresholdID))
                {
                    Delete(intAlertThresholdID);
                }
            }
        }

        /// <summary>
        /// Query the groupNotifyProfile database based on the profileID
        /// Returns a data reader.
        /// </summary>
        /// <param name="profileID">Profile ID for the GroupNotifyProfile</param>
        /// <returns>
        /// Data reader over the matching profile.
        /// </returns>
        public IDataReader Get(int profileID)
        {
            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, "select * from groupNotifyProfiles where gnp_profileID=" + profileID);
        }

        /// <summary>
        /// Used to find out current state of the displayed and supplies status for the device displayed in the tree
        /// for the print monitor.
        /// </summary>
        /// <param name="PrinterID"></param>
        /// <param name="ProfileID"></param>
        /// <param name="bIncidentExists">returns false if no record present (Bits not -1)</param>
        /// <returns>lngStatusBits</returns>
        public long GetTriggeredAlertStatusBits(int PrinterID, int ProfileID, out bool bIncidentExists)
        {
            string strSql = "SELECT ati_helpDeskIncidentStatusBits from alertThresholdIncident ";
            strSql += " inner join alertThreshold on ati_alertThresholdID = at_alertThresholdID and at_itemID = " + PrinterID;
            strSql += " inner join groupNotifyProfiles on at_notifyProfileID = " + ProfileID;

            object retval = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSql);
            // null means no row was found, and DBNull means a row with a NULL column; both are
            // reported as 0 with bIncidentExists set to false.
            if (retval == null || retval is DBNull)
            {
                // Nothing in database
                bIncidentExists = false;
                return 0;
            }
            bIncidentExists = true;
            return (long)retval;
        }

        /// <summary>
        /// Returns Supplies Status for Status icon display purposes
        /// Used to find out current state of the displayed and supplies status for the device displayed in the tree
        /// for the print monitor.
        /// </summary>
        /// <param name="PrinterID"></param>
        /// <param name="ProfileID"></param>
        /// <param name="bIncidentExists">returns false if no record present (Bits not -1)</param>
        /// <returns>lngStatusBits</returns>
        public long GetTriggeredAlertSuppliesStatusBits(int PrinterID, int ProfileID, out bool bIncidentExists)
        {
            string strSql = "SELECT ati_helpDeskIncidentSuppliesStatusBits from alertThresholdIncident ";
            strSql += " inner join alertThreshold on ati_alertThresholdID = at_alertThresholdID and at_itemID = " + PrinterID;
            strSql += " inner join groupNotifyProfiles on at_notifyProfileID = " + ProfileID;

            object retval = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSql);

            // null means no row was found, and DBNull means a row with a NULL column; both are
            // reported as 0 with bIncidentExists set to false.
            if (retval == null || retval is DBNull)
            {
                bIncidentExists = false;
                return 0;
            }
            bIncidentExists = true;
            return (long)retval;
        }


        /// <summary>
        /// Query the alert thresholds for things that the alert monitor
        /// needs to handle
        /// </summary>
        /// <returns>Data reader over the matching rows.</returns>
        public IDataReader GetWorkToDo(DateTime dtNow, int intType)
        {
            string strSql = "";

            // Network alerts use the system profiles and type 4, and no processed flags or delay
            // are applied to them.
            if( intType == (int)AlertThresholdType.System )
            {
                strSql = "select * from alertThreshold A inner join SystemNotifyProfiles S on A.at_notifyProfileID = S.ProfileID where A.at_type = 4";
            }
            else
            {

            strSql = "select * ";
            strSql += "    from \talertThreshold";
            strSql += "        inner join groupNotifyProfiles on at_notifyProfileID = gnp_profileID";
            strSql += "        where";
            strSql += "            at_type = 0 ";
            strSql += "            and";
            strSql += "            (";
            strSql += "                (at_popupProcessed = 0 AND gnp_popupsEnabled = 1)";
            strSql += "                or";
            strSql += "                (at_emailProcessed = 0 AND gnp_emailEnabled = 1)";
            strSql += "                or";
            // The help-desk path is taken only for profiles with e-mail disabled, and only while
            // no other help-desk run holds the row (at_helpDeskProcessing = 0).
            strSql += "                (at_helpDeskProcessed = 0 and at_helpDeskProcessing = 0 AND gnp_emailEnabled = 0)";
            strSql += "            )";
            strSql += "            and";
            // The delay is counted in whole minutes from the original status date to dtNow. For
            // example, 10:00 to 10:25 gives 25, which meets a threshold of 20, so the row is
            // returned.
            strSql += "            DATEDIFF(minute, at_originalStatusDate, '" + formatCanonicalDate(dtNow) + "') >= gnp_thresholdValue";
            }

            //check HelpDeskProcessing == 0 will allow us to be sure that we won't
            //start procesing another instance of the alert which might still be processing.

            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSql);
        }

        /// <summary>
        /// Query the alert thresholds for things that the alert monitor
        /// needs to handle for failed help desk attempts to inform user send mail.
        /// </summary>
        /// <returns>Data reader over the matching rows.</returns>
        public IDataReader Incident_GetHelpDeskIncidentsToAddNote()
        {
            string strSql = "select * from [alertThresholdIncident] inner join [alertThreshold] on ";
            strSql += " ati_alertThresholdID = at_alertThresholdID ";
            strSql += " where ati_doIncidentUpdate = 1";

            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSql);
        }

		public long Incident_Insert( long lngAlertThresholdID, long int64HelpDeskIncidentStatusBits, long int64HelpDeskIncidentSuppliesStatusBits, string strHelpDeskIncidentID, string strHelpDeskIncidentLangID )
		{
			StringBuilder _sb = new StringBuilder();
			_sb.Append( "insert into alertThresholdIncident ( ati_alertThresholdID, ati_helpDeskIncidentStatusBits, ati_helpDeskIncidentSuppliesStatusBits, ati_helpDeskIncidentID, ati_helpDeskIncidentLangID ) values (" );

			AddOleDbValue( ref _sb, lngAlertThresholdID );
			AddOleDbValue( ref _sb, int64HelpDeskIncidentStatusBits );
			AddOleDbValue( ref _sb, int64HelpDeskIncidentSuppliesStatusBits );
			AddOleDbValue( ref _sb, strHelpDeskIncidentID );
			AddOleDbValue( ref _sb, strHelpDeskIncidentLangID );

			// This removes the last character appended after the final value so the value list can
			// be closed.
			_sb = _sb.Remove( _sb.Length - 1, 1 );
            _sb.Append(")");

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, _sb.ToString());
            // This always returns -1; no new incident ID is read back.
            return -1;
		}

        /// <summary>
        /// Update the help desk status bits of the incident and clear its update flag.
        /// </summary>
        /// <param name="lngAlertThresholdIncidentID">The incident to update.</param>
        /// <param name="int64HelpDeskIncidentStatusBits">The new help desk status bits.</param>
        /// <param name="int64HelpDeskIncidentSuppliesStatusBits">The new help desk supplies status bits.</param>
        public void Incident_UpdateHelpDeskIncidentAddNote(long lngAlertThresholdIncidentID, long int64HelpDeskIncidentStatusBits, long int64HelpDeskIncidentSuppliesStatusBits)
        {
            string strSql = "update [alertThresholdIncident] set ";
            strSql += " ati_helpDeskIncidentStatusBits	= " + int64HelpDeskIncidentStatusBits + ", ";
            strSql += " ati_helpDeskIncidentSuppliesStatusBits	= " + int64HelpDeskIncidentSuppliesStatusBits + ", ";
            strSql += " ati_doIncidentUpdate		= 0 ";
            strSql += " where ";
            strSql += " ( ati_alertThresholdIncidentID = " + lngAlertThresholdIncidentID + " )";
            
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql);

            ErrorLog.getInstance().logInfo(string.Format("Update StatusBits(HelpDeskIncident) : {0}, SuppliesStatusBits(HelpDeskIncident) : {1}, AlertIncidentGUID : {2}", int64HelpDeskIncidentStatusBits.ToString(), int64HelpDeskIncidentSuppliesStatusBits.ToString(), lngAlertThresholdIncidentID.ToString()), Verbosity.Lowest, "AlertThresholdDB");

			// The parent threshold is looked up after the update. A threshold that has no
			// incidents left is deleted, but only if its help-desk handling is finished.
			_sb.Length = 0;
			_sb.Append("select ati_alertThresholdID from alertThresholdIncident where ");
			_sb.Append(" ati_alertThresholdIncidentID = "+ lngAlertThresholdIncidentID);
            // -1 means no incident with that ID was found, and in that case nothing is deleted.
            long alertThresholdID = -1;
            using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, _sb.ToString()))
            {
                while (reader.Read())
                {
                    alertThresholdID = Convert.ToInt64(reader["ati_alertThresholdID"]);
                }
            }

            //if no incidents then delete the threshold
            if ((alertThresholdID != -1) && (!AreThereIncidents(alertThresholdID)))
            {
                strSql = "delete alertThreshold where at_alertThresholdID = " + alertThresholdID + " and at_helpDeskProcessed = 1";
                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql);
            }
        }

        /// <summary>
        /// Insert an alert threshold for each profile whose status mask matches the changed bits.
        /// </summary>
        /// <param name="dtOriginalStatusDate">Date that we want to alert on</param>
        /// <param name="intType">Type of the alert item.</param>
        /// <param name="intItemID">Item we want to alert on</param>
        /// <param name="int64ChangedStatusBits">Bits we want to trigger off of</param>
        public void Insert(DateTime dtOriginalStatusDate, int intType, int intItemID, long int64ChangedStatusBits)
        {
            List<int> ProfileList = new List<int>();
            StringBuilder strSql = null;

            // Network alerts take their profiles and masks from systemNotifyProfiles; all other
            // alert types use groupNotifyProfiles.
            if (intType != (int)AlertThresholdType.System)
            {

                // Currently get the profile IDs that care about the bits passed in
                strSql = new System.Text.StringBuilder("SELECT gnp_profileID, gnp_statusMask FROM groupNotifyProfiles");
                using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSql.ToString()))
                {
                    while (reader.Read())
                    {
                        // A profile is picked when its mask shares at least one bit with the
                        // changed bits. For example, mask 12 and bits 4 give 4, so the profile is
                        // included, while mask 1 and bits 4 give 0, so it is skipped. A profile
                        // whose mask is 0 is never picked.
                        if ((long.Parse(reader["gnp_statusMask"].ToString()) & int64ChangedStatusBits) > 0)
                        {
                            // Insert a threshold entry for each profile.
                            ProfileList.Add(int.Parse(reader["gnp_profileID"].ToString()));
                        }
                    }
                    
                }

                // One threshold row is inserted for each selected profile; if no profile matches,
                // nothing is inserted.
                for (int nindex = 0; nindex < ProfileList.Count; nindex++)
                {
                    strSql = new System.Text.StringBuilder("insert into [alertThreshold] (at_originalStatusDate, at_type, at_itemID, at_changedStatusBits, at_notifyProfileID) values (");
                    strSql.AppendFormat("'{0}', ", formatCanonicalDate(dtOriginalStatusDate));
                    strSql.AppendFormat("{0}, ", intType);
                    strSql.AppendFormat("{0}, ", intItemID);
                    strSql.AppendFormat("{0}, ", int64ChangedStatusBits);
                    strSql.AppendFormat("{0})", ProfileList[nindex]);
                    XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql.ToString());

                }
            }
            else
            {
                // Currently get the profile IDs that care about the bits passed in
                strSql = new System.Text.StringBuilder("SELECT profileID, statusMask FROM systemNotifyProfiles");

                using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSql.ToString()))
                {
                    while (reader.Read())
                    {
                        if ((long.Parse(reader["statusMask"].ToString()) & int64ChangedStatusBits) > 0)
                        {
                            // Insert a threshold entry for each profile.
                            ProfileList.Add(int.Parse(reader["profileID"].ToString()));
                        }
                    }
                    
                }

                for (int nindex = 0; nindex < ProfileList.Count; nindex++)
                {
                    strSql = new System.Text.StringBuilder("insert into [alertThreshold] (at_originalStatusDate, at_type, at_itemID, at_changedStatusBits, at_notifyProfileID) values (");
                    strSql.AppendFormat("'{0}', ", formatCanonicalDate(dtOriginalStatusDate));
                    strSql.AppendFormat("{0}, ", intType);
                    strSql.AppendFormat("{0}, ", intItemID);
                    strSql.AppendFormat("{0}, ", int64ChangedStatusBits);
                    strSql.AppendFormat("{0})", ProfileList[nindex]);
                    XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql.ToString());

                }
            }
        
            
        
        }

        /// <summary>
        /// Insert a device alert into the alert threshold database.
        /// </summary>
        /// <param name="dtOriginalStatusDate">Date that we want to alert on</param>
        /// <param name="intPrinterID">Printer we want to alert on</param>
        /// <param name="lngChangedStatusBits">Bits we want to trigger off of</param>
        /// <param name="profileID">the profileID of the profile we want to use the alert with</param>
        public void InsertForDevice( DateTime dtOriginalStatusDate, int intPrinterID, long lngChangedStatusBits, long lngChangedSuppliesStatusBits, int profileID )
        {
            string strSql = "SELECT at_alertThresholdID FROM alertThreshold ";
            strSql += " WHERE at_type = 0 AND at_itemID = " + intPrinterID + " AND at_notifyProfileID = " + profileID;
            strSql += " AND at_changedStatusBits = " + lngChangedStatusBits.ToString();
            strSql += " AND at_changedSuppliesStatusBits = " + lngChangedSuppliesStatusBits.ToString();
			// An existing device threshold with the same printer, profile, status bits and
			// supplies bits blocks a duplicate insert. The check relies on ExecuteScalar returning
			// null when no row matches.
			object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSql);

            // A scalar query is enough here, no looping is needed.
            if (retValue == null)
            {
                strSql = "insert into [alertThreshold] ";
                strSql += "( at_originalStatusDate, at_type, at_itemID, at_changedStatusBits, at_changedSuppliesStatusBits,at_notifyProfileID )";
                strSql += " values ";
                strSql += "( '" + formatCanonicalDate(dtOriginalStatusDate) + "' , 0, " + intPrinterID + " , " + lngChangedStatusBits + ", " + lngChangedSuppliesStatusBits + " , " + profileID + ")";

                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql);
            }
        }

        /// <summary>
        /// Insert a alert into the alert threshold database.
        /// </summary>
        /// <param name="dtOriginalStatusDate">Date that we want to alert on</param>
        /// <param name="intItemID">Item we want to alert on</param>
        /// <param name="int64ChangedStatusBits">Bits we want to trigger off of</param>
        /// <param name="intNotifyProfileID">the profileID of the profile we want to use the alert with</param>
        public void InsertWithNotifyProfileID(DateTime dtOriginalStatusDate, int intType, int intItemID, long int64ChangedStatusBits, long int64ChangedSuppliesStatusBits, int intNotifyProfileID)
        {
            string strSql = "insert into alertThreshold ";
            strSql += "( at_originalStatusDate, at_type, at_itemID, at_changedStatusBits, at_changedSuppliesStatusBits, at_notifyProfileID)";
            strSql += " values ";
            strSql += " (";
            strSql += "'" + formatCanonicalDate(dtOriginalStatusDate) + "',";
            strSql += intType + ",";
            strSql += intItemID + ",";
            strSql += int64ChangedStatusBits + ",";
            strSql += int64ChangedSuppliesStatusBits + ",";
            strSql += intNotifyProfileID;
            strSql += ")";


            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql);
        }

		/// <summary>
		/// Update the value of the email processed to the value assigned
		/// </summary>
		/// <param name="intAlertThresholdID">The Threshold ID to update.</param>
		/// <param name="boolEmailProcessed">The new value to set the Email Processed to.</param>
		public void UpdateEmailProcessed(long intAlertThresholdID, bool boolEmailProcessed)
        {
            int nProcessFlag = 0;

            if (boolEmailProcessed)
            {
                nProcessFlag = 1;
            }

            string strSql = string.Format("update alertThreshold set at_emailProcessed = {0} where at_alertThresholdID = {1} ", nProcessFlag, intAlertThresholdID);

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql);
        }

		/// <summary>
		/// Update the value of the popup processed to the value assigned
		/// </summary>
		/// <param name="intAlertThresholdID">The Threshold ID to update.</param>
		/// <param name="boolPopupProcessed">The new value to set the Popup Processed to.</param>
		public void UpdatePopupProcessed(long intAlertThresholdID, bool boolPopupProcessed)
        {
            int nProcessFlag = 0;

            if (boolPopupProcessed)
            {
                nProcessFlag = 1;
            }

            string strSql = string.Format("update alertThreshold set at_popupProcessed = {0} where at_alertThresholdID = {1} ", nProcessFlag, intAlertThresholdID);

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql);
        }

        /// <summary>
        /// Trigger flow which updates the alert thresholds with a new status bits and supplies bits
        /// This function will be called while past connected jobs still are still running the alert
        /// and an alert for the same item is coming thru.
        /// </summary>
        /// <param name="intType">Type of the alert item.</param>
        /// <param name="intItemID">Item id of the alert.</param>
        /// <param name="int64DeviceNewStatusBits">New StatusBits.</param>
        /// <param name="int64DeviceNewSuppliesStatusBits">New Supplies Status Bits.</param>
        public void UpdateHelpDeskIncidentsToAddNote(int intType, int intItemID, long int64DeviceNewStatusBits, long int64DeviceNewSuppliesStatusBits)
        {

            string strSql = "SELECT at_alertThresholdID FROM alertThreshold ";
            strSql += "WHERE ( ";
            strSql += " at_type = " + intType + " AND ";
            strSql += " at_itemID = " + intItemID;
            strSql += " )";


            using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSql))
            {
                while (reader.Read())
                {
                    long alertThresholdID = Convert.ToInt64(reader["at_alertThresholdID"]);
                    strSql = "SELECT * FROM alertThresholdIncident ";
                    strSql += " WHERE ";
                    strSql += " ati_alertThresholdID = " + alertThresholdID;
                    // A second reader is opened for each threshold while the outer reader is still
                    // open.
                    using (IDataReader alertreader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSql))
                    {
                        while (alertreader.Read())
                        {
                            long StatusBits = Convert.ToInt64(alertreader["ati_helpDeskIncidentStatusBits"]);
                            long SuppliesStatusBits = Convert.ToInt64(alertreader["ati_helpDeskIncidentSuppliesStatusBits"]);
                            long alertThresholdIncidentID = Convert.ToInt64(alertreader["ati_alertThresholdIncidentID"]);
                            // An incident is flagged only when a bit it already holds is cleared
                            // in the new device bits; bits that are only added do not count. For
                            // example, old 6 and new 2 gives (6 ^ 2) & 6 = 4, so it is flagged,
                            // while old 2 and new 6 gives (2 ^ 6) & 2 = 0, so it is not. The
                            // status word and the supplies word are tested independently, and
                            // either one is enough.
                            if (((StatusBits ^ int64DeviceNewStatusBits) & StatusBits) > 0
                                || ((SuppliesStatusBits ^ int64DeviceNewSuppliesStatusBits) & SuppliesStatusBits) > 0)
                            {
                                strSql = "UPDATE alertThresholdIncident SET ";
                                strSql += "ati_deviceNewStatusBits = " + int64DeviceNewStatusBits + ", ";
                                strSql += "ati_deviceNewSuppliesStatusBits  = " + int64DeviceNewSuppliesStatusBits + ", ";
                                strSql += "ati_doIncidentUpdate = 1 ";
                                strSql += " WHERE ";
                                strSql += " ati_alertThresholdIncidentID = " + alertThresholdIncidentID;
                                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql);
                            }
                        }
                    }
                }
            }
        }

        public void UpdateHelpDeskIncidentToAddNote( int PrinterID, int ProfileID, long newPrinterStatus, long newPrinterSuppliesStatus )
      {
			string strSql = "select at_alertThresholdID from alertThreshold where ";
			strSql += "at_notifyProfileID = " + ProfileID;
			strSql += " and at_itemID = " + PrinterID;

         using( IDataReader reader = XDADbHelper.ExecuteReader( Dsn, CommandType.Text, strSql ) )
			{
				while( reader.Read() )
				{
					long alertThresholdID = Convert.ToInt64( reader["at_alertThresholdID"] );
					strSql = "update alertThresholdIncident ";
					strSql += " set ";
					strSql += "ati_deviceNewStatusBits	=" + newPrinterStatus + ", ";
					strSql += "ati_deviceNewSuppliesStatusBits	=" + newPrinterSuppliesStatus + ", ";
					// Unlike UpdateHelpDeskIncidentsToAddNote, every incident of each matching
					// threshold is flagged, with no bit comparison.
					strSql += " ati_doIncidentUpdate = 1";
					strSql += " where ";
					strSql += "ati_alertThresholdID = " + alertThresholdID;

					XDADbHelper.ExecuteNonQuery( Dsn, CommandType.Text, strSql );
				}
			}
		}

        /// <summary>
        /// Update the value of the HelpDeskProcessed to the value assigned
        /// </summary>
        /// <param name="intAlertThresholdID">The Threshold ID to update.</param>
        /// <param name="boolHelpDeskProcessed">The new value to set the HelpDesk Processed to.</param>
        public void UpdateHelpDeskProcessed(long intAlertThresholdID, bool boolHelpDeskProcessed)
        {
            string strSql = string.Format("update alertThreshold set at_helpDeskProcessed = {0} where at_alertThresholdID = {1} ", boolHelpDeskProcessed ? 1 : 0, intAlertThresholdID);

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql);
        }

        /// <summary>
        /// Update the value of the HelpDeskProcessing to the value assigned
        /// </summary>
        /// <param name="intAlertThresholdID">The Threshold ID to update.</param>
        /// <param name="boolHelpDeskProcessing">The new value to set the HelpDesk Processing to.</param>
        public void UpdateHelpDeskProcessing(long intAlertThresholdID, bool boolHelpDeskProcessing)
        {
            string strSql = null;

            if (boolHelpDeskProcessing)
            {
                strSql = string.Format("update alertThreshold set at_helpDeskProcessing = {0} where at_alertThresholdID = {1} ", 1, intAlertThresholdID);
            }
            else
            {
                strSql = string.Format("update alertThreshold set at_helpDeskProcessing = {0} where at_alertThresholdID = {1} ", 0, intAlertThresholdID);
            }

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql);
        }

		public void DeleteAllEntries()
		{
			// The deletes run child tables first: export rows, then incidents, then thresholds.
			string query0 = "DELETE FROM AlertThresholdIncidentExport ";
			string query1 = "DELETE FROM AlertThresholdIncident ";
			string query2 = "DELETE FROM AlertThreshold ";
			// After the alert tables are emptied, printers of type 1 or 2 with ID 100 or above are
			// set back to unmanaged.
			string query3 = "UPDATE printer SET p_managed = 0 WHERE  (P_TYPE = 1 OR P_TYPE = 2) AND (P_PRINTERID >= 100)";

			XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, query0);
			XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, query1);
			XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, query2);
			XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, query3);

		}

        public void UpdateAlertTriggerDate(long notifyProfileID)
        {
            // The trigger date is taken from local time, not UTC.
            string strSql = string.Format("UPDATE groupNotifyProfiles SET gnp_triggerDate = '{0}' WHERE gnp_profileID = {1}", formatCanonicalDate(DateTime.Now), notifyProfileID);
            
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql);
        }

        public bool GetIsAlertDeleted(long alertThresholdID)
        {
            string strSql = string.Format("SELECT isAlertDeleted FROM alertThresholdIncidentExport WHERE incidentExportAlertID = {0}", alertThresholdID);
            
            object o = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, strSql);

            // A NULL column value is reported as false.
            return (o == null || Convert.IsDBNull(o)) ? false : (bool)o;
        }


        /// <summary>
        /// UpdateOrInsertAlertThresholdIncidentExportRow
        /// </summary>
        /// <param name="printerID"></param>
        /// <param name="groupProfileID"></param>
        /// <param name="alertThresholdID"></param>
        /// <param name="statusBits"></param>
        /// <param name="suppliesStatusBits"></param>
        /// <param name="alertIncidentGUID"></param>
        /// <param name="bIncidentUpdate"></param>
        public void UpdateOrInsertAlertThresholdIncidentExportRow(int printerID, int groupProfileID, long alertThresholdID, long statusBits, long suppliesStatusBits, string alertIncidentGUID, bool bIncidentUpdate, bool isAlertRemovedDoesNotMatchProfile)
        {
            // A row is identified by device, profile and threshold together; only whether a first
            // row exists matters here.
            string strSql = string.Format("SELECT * FROM alertThresholdIncidentExport WHERE deviceID = {0} AND groupNotifyProfileID = {1} AND alertThresholdID = {2}", printerID, groupProfileID, alertThresholdID);
            bool rowExists = false;
            using (IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, strSql))
            {
                if (reader.Read())
                {
                    rowExists = true;
                }
            }

            // An alert threshold record could either say: is no longer valid, or it simply is no longer valid for THIS profile, but maybe valid for some other profile.
            // also, the generated record might have been covering a supplies alert which was part of an alert we used to care about, and now we don't care about it.
            // In any of these cases, we want to mark the record on it's next entry into this function.
            int isAlertRemovedDoesNotMatchProfileInt = -1;     // -1 is unknown
            // The flag is stored as an int: false becomes 0 and true stays -1.
            if (isAlertRemovedDoesNotMatchProfile == false)
                isAlertRemovedDoesNotMatchProfileInt = 0;           // 0 is false

            int bIncidentUpdateAlert = 0;
            if (bIncidentUpdate)
                bIncidentUpdateAlert = 1;

            if (!rowExists)
            {
                // Format argument 0 is not used in the text; the GUID is bound as a parameter
                // instead, and null is sent as an empty string.
                strSql = string.Format(" INSERT INTO alertThresholdIncidentExport (incidentExportAlertGUID, deviceID, alertThresholdID, groupNotifyProfileID, statusBits, suppliesStatusBits, incidentUpdate, markedForCleanup, isAlertRemovedDoesNotMatchProfile)\r\n                                           VALUES (@alertIncidentGUID, {1}, {2}, {3}, {4},{5},{6}, {7}, {8})", alertIncidentGUID, printerID, alertThresholdID, groupProfileID, statusBits, suppliesStatusBits, bIncidentUpdateAlert, 0, isAlertRemovedDoesNotMatchProfileInt);
                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql, new KeyValuePair<string, object>("@alertIncidentGUID", alertIncidentGUID ?? string.Empty));
            }
            else
            {
                // An update always sets incidentUpdate to 1, whatever bIncidentUpdate is. The
                // profile ID written is the same one the WHERE clause matches.
                strSql = string.Format("UPDATE alertThresholdIncidentExport SET statusBits = {0}, suppliesStatusBits = {1}, isAlertRemovedDoesNotMatchProfile = {2}, incidentUpdate ={3}, groupNotifyProfileID = {4} ", statusBits, suppliesStatusBits, isAlertRemovedDoesNotMatchProfileInt, 1, groupProfileID);
                strSql += string.Format("WHERE deviceID = {0} AND groupNotifyProfileID = {1} AND alertThresholdID = {2}", printerID, groupProfileID, alertThresholdID);
                
                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql);
            }

		}

      /// <summary>
      /// SetIsAlertDeletedAndDeleteAlertThreshold
      /// </summary>
      /// <param name="alertThresholdID"></param>
      public void SetIsAlertDeletedAndDeleteAlertThreshold(long alertThresholdID)
      {
			// Mark the export rows of this threshold as deleted before the threshold itself is removed.
			string strSql = string.Format("UPDATE alertThresholdIncidentExport SET isAlertDeleted = 1, alertThresholdID = -1 WHERE alertThresholdID =@alertThresholdID");
			XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql, new KeyValuePair<string, object>("@alertThresholdID", alertThresholdID));

			DeleteAlertThreshold(alertThresholdID);
		}

		/// <summary>
		/// DeleteAlertThreshold
		/// </summary>
		/// <param name="alertThresholdID"></param>
		public void DeleteAlertThreshold(long alertThresholdID)
        {
			string strSql = string.Format("DELETE FROM alertThreshold WHERE (at_alertThresholdID = {0})", alertThresholdID);
			XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, strSql);
   		}

        #endregion Public Methods 

        #endregion Methods 
    }
}
