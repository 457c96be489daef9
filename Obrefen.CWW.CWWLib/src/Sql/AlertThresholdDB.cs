using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.GARDETRA.XDM.Utils;
using System.Text;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// All the methods for Alert Threshold within CWWLib
	/// </summary>
	internal class AlertThresholdDB : BaseDB, IAlertThresholdDB
	{
        /// <summary>
        /// Dsn is the connection string handed to BaseDB. Every method here opens its own
        /// connection from it, so no two calls share a connection or a transaction.
        /// </summary>
        public AlertThresholdDB(string Dsn)
            : base(Dsn)
        {
        }

		#region Table methods

/* Warning: any changes to this method body could possibly disrupt the proper functioning of the DM */
public void UpdateAlertThresholdTrailingEdgeStatusDate(long alertThresholdID, Nullable<DateTime> trailingEdgeStatusDate) 
{
    // The using block disposes the connection even when ExecuteNonQuery throws, so an exception
    // leaves no connection open.
    using(SqlConnection cnn = new SqlConnection(this.Dsn))
    {
        SqlCommand cmd = new SqlCommand("AlertThreshold_UpdateTrailingEdgeStatusDate", cnn);

        cmd.Parameters.Add("@alertThresholdID", alertThresholdID);
        // When no date is given, the parameter is left out entirely rather than sent as DBNull, so
        // the stored procedure sees it as not supplied.
        if(trailingEdgeStatusDate.HasValue == true)
            cmd.Parameters.Add("@trailingEdgeStatusDate", formatCanonicalDate(trailingEdgeStatusDate.Value));

        cmd.CommandTimeout = WORKLOAD_STANDARD_TIMEOUT;
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Connection.Open();
        cmd.ExecuteNonQuery();
        cmd.Connection.Close();

    }
}

/* Warning: any changes to this method body could possibly disrupt the proper functioning of the DM */
public void UpdateAlertThreshold(long alertThresholdID, long newPrinterStatus, long newPrinterSuppliesStatus, bool emailProcessed, bool emailUpdate)
{
    using(SqlConnection cnn = new SqlConnection(this.Dsn))
    {
        // The collection initializer calls Add(name, value), so each SQL type is inferred from the
        // CLR type: long maps to BigInt and bool maps to Bit.
        SqlCommand cmd = new SqlCommand("AlertThreshold_Update", cnn) {
                Parameters = {
                    {"@alertThresholdID", alertThresholdID},
                    {"@newPrinterStatus", newPrinterStatus},
                    {"@newPrinterSuppliesStatus", newPrinterSuppliesStatus},
                    {"@emailProcessed", emailProcessed},
                    {"@emailUpdate", emailUpdate}
                },
                CommandTimeout = WORKLOAD_STANDARD_TIMEOUT,
                CommandType = CommandType.StoredProcedure
            };

        cmd.Connection.Open();
        cmd.ExecuteNonQuery();
        cmd.Connection.Close();

    }
}

/* Warning: any changes to this method body could possibly disrupt the proper functioning of the DM */
public Int64 GetAlertThresholdIncidentIdByPrinterIdAndProfileId(Int32 printerID, Int32 notifyProfileID)
{
     string sql = "SELECT ati_alertThresholdIncidentID " +
		" FROM alertThresholdIncident INNER JOIN" +
		" alertThreshold ON ati_alertThresholdID = at_alertThresholdID" +
		" WHERE (at_itemID = @at_itemID) AND (at_notifyProfileID = @at_notifyProfileID)";
    // ExecuteScalar returns only the first column of the first row. If several incidents match the
    // printer and profile, only one ID comes back, and which one is not fixed because the query
    // has no ORDER BY.
    return this.getDBInt64(SqlHelper.ExecuteScalar(this.Dsn, CommandType.Text,sql
			, new SqlParameter("@at_itemID", printerID)
			, new SqlParameter("@at_notifyProfileID", notifyProfileID)
			));
}

/* Warning: any changes to this method body could possibly disrupt the proper functioning of the DM */
public Int64 GetAlertThresholdIdByPrinterIdAndProfileId(Int32 printerID, Int32 notifyProfileID)
{
     // Same lookup without the join. It returns the first threshold row for this printer and
     // profile pair.
     string sql = "SELECT at_alertThresholdID" +
                    " FROM alertThreshold" +
                    " WHERE (at_itemID = @at_itemID) AND (at_notifyProfileID = @at_notifyProfileID)";
    return this.getDBInt64(SqlHelper.ExecuteScalar(this.Dsn, CommandType.Text,sql
			, new SqlParameter("@at_itemID", printerID)
			, new SqlParameter("@at_notifyProfileID", notifyProfileID)
			));
}

/* Warning: any changes to this method body could possibly disrupt the proper functioning of the DM */
public void UpdateAlertThresholdIncident(long alertThresholdIncidentID, long helpDeskIncidentStatusBits, long helpDeskIncidentSuppliesStatusBits, long deviceNewStatusBits, long deviceNewSuppliesStatusBits, bool doIncidentUpdate) 
{
    // The six values go to AlertThresholdIncident_Update by name, so their order in the
    // initializer does not matter.
    using (SqlConnection cnn = new SqlConnection(this.Dsn))
    {
        SqlCommand cmd = new SqlCommand("AlertThresholdIncident_Update", cnn) {
            Parameters = {
                {"@alertThresholdIncidentID", alertThresholdIncidentID},
                {"@helpDeskIncidentStatusBits", helpDeskIncidentStatusBits},
                {"@helpDeskIncidentSuppliesStatusBits", helpDeskIncidentSuppliesStatusBits},
                {"@deviceNewStatusBits", deviceNewStatusBits},
                {"@deviceNewSuppliesStatusBits", deviceNewSuppliesStatusBits},
                {"@doIncidentUpdate", doIncidentUpdate}
            },
            CommandTimeout = WORKLOAD_STANDARD_TIMEOUT,
            CommandType = CommandType.StoredProcedure
        };

        cmd.Connection.Open();
        cmd.ExecuteNonQuery();
        cmd.Connection.Close();

    }
}

/// <summary>
/// Returns true only when at least one threshold row exists for the printer and profile. Both out
/// values stay -1 when nothing is found.
/// </summary>
public bool GetAlertThresholdItemSuppliesAndStatusBits(Int32 printerID, Int32 profileID, out long alertThresholdItemStatusBits, out long alertThresholdItemSuppliesBits)
{
    // -1 is the "not found" value, so callers can tell a missing row apart from a row whose bits
    // are all zero.
    alertThresholdItemStatusBits = -1;
    alertThresholdItemSuppliesBits = -1;

    bool bIncidentFoundForProfile = false;

    // The reader owns its connection through CommandBehavior.CloseConnection, so disposing it here
    // also closes the connection.
    using (IDataReader reader = this.GetByItemIdAndProfileId(printerID, profileID))
    {

        // If several rows match, each one overwrites the values, and the last row read wins.
        while (reader.Read())
        {
            alertThresholdItemStatusBits = this.getDBInt64(reader, "at_changedStatusBits");
            alertThresholdItemSuppliesBits = this.getDBInt64(reader, "at_changedSuppliesStatusBits");
            bIncidentFoundForProfile = true;
        }
    }

    return bIncidentFoundForProfile;
}

/// <summary>
/// The caller must dispose the returned reader. The connection is not in a using block and is
/// closed only when the reader closes.
/// </summary>
public IDataReader GetByItemIdAndProfileId(Int32 printerID, Int32 notifyProfileID)
{
    SqlConnection cnn = new SqlConnection(this.Dsn);
    SqlCommand cmd = new SqlCommand("SELECT * FROM alertThreshold WHERE at_itemID = @printerID and at_notifyProfileID = @notifyProfileID", cnn);
    cmd.Parameters.AddWithValue("@printerID", printerID);
    cmd.Parameters.AddWithValue("@notifyProfileID", notifyProfileID);
    // A fixed 60-second timeout, not one of the WORKLOAD constants.
    cmd.CommandTimeout = 60;
    cmd.CommandType = CommandType.Text;
    cmd.Connection.Open();
    return cmd.ExecuteReader(CommandBehavior.CloseConnection);
}

/* Warning: any changes to this method body could possibly disrupt the proper functioning of the DM */
public void DeleteAlertThresholdIncidentByID(long alertThresholdIncidentID) 
{
    using(SqlConnection cnn = new SqlConnection(this.Dsn))
    {
        SqlCommand cmd = new SqlCommand("AlertThresholdIncident_DeleteByID", cnn) {
                Parameters = {
                    {"@alertThresholdIncidentID", alertThresholdIncidentID}
                },
                CommandTimeout = WORKLOAD_STANDARD_TIMEOUT,
                CommandType = CommandType.StoredProcedure
            };

        cmd.Connection.Open();
        cmd.ExecuteNonQuery();
        cmd.Connection.Close();

    }
}

/* Warning: any changes to this method body could possibly disrupt the proper functioning of the DM */
public IDataReader GetAlertThresholdByIdWithGroupNotifyProfile(long alertThresholdId)
{
    // The connection outlives this method. It closes when the caller disposes the returned reader.
    SqlConnection cnn = new SqlConnection(this.Dsn);
    SqlCommand cmd = new SqlCommand("AlertThreshold_GetByIdWithGroupNotifyProfile", cnn) {
            Parameters = {
                {"@alertThresholdID", alertThresholdId}
            },
            CommandTimeout = WORKLOAD_HEAVY_DUTY_TIMEOUT,
            CommandType = CommandType.StoredProcedure
        };

    cmd.Connection.Open();
    return cmd.ExecuteReader(CommandBehavior.CloseConnection);
}

/* Warning: any changes to this method body could possibly disrupt the proper functioning of the DM */
public IDataReader GetAlertThresholdBits(int printerID, long notifyProfileId)
{
    // Because of the inner join, a threshold row whose profile is missing from groupNotifyProfiles
    // is not returned.
    SqlConnection cnn = new SqlConnection(this.Dsn);
    SqlCommand cmd = new SqlCommand("SELECT * FROM alertThreshold INNER JOIN groupNotifyProfiles ON alertThreshold.at_notifyProfileID = groupNotifyProfiles.gnp_profileID WHERE (groupNotifyProfiles.gnp_profileID = @notifyProfileId AND at_itemID = @printerID)", cnn) {
            Parameters = {
                {"@notifyProfileId", notifyProfileId },
                {"@printerID", printerID}
            },
            CommandTimeout = WORKLOAD_HEAVY_DUTY_TIMEOUT,
            CommandType = CommandType.Text
        };

    cmd.Connection.Open();
    return cmd.ExecuteReader(CommandBehavior.CloseConnection);
}

/* Warning: any changes to this method body could possibly disrupt the proper functioning of the DM */
public IDataReader GetAlertThresholdItemsBasedOnZeroSuppliesAndStatusBits(long alertThresholdID)
{
    // The caller must dispose the returned reader to release the connection.
    SqlConnection cnn = new SqlConnection(this.Dsn);
    SqlCommand cmd = new SqlCommand("AlertThreshold_GetBasedOnZeroSuppliesAndStatusBits", cnn) {
            Parameters = {
                {"@at_alertThresholdID", alertThresholdID}
            },
            CommandTimeout = WORKLOAD_HEAVY_DUTY_TIMEOUT,
            CommandType = CommandType.StoredProcedure
        };

    cmd.Connection.Open();
    return cmd.ExecuteReader(CommandBehavior.CloseConnection);
}

/* Warning: any changes to this method body could possibly disrupt the proper functioning of the DM */
public IDataReader GetAlertThresholdIncidentsBasedOnZeroSuppliesAndStatusBits()
{
    // Takes no parameters and scans all incidents, which is why it uses the heavy-duty timeout.
    SqlConnection cnn = new SqlConnection(this.Dsn);
    SqlCommand cmd = new SqlCommand("AlertThresholdIncident_GetBasedOnZeroSuppliesAndStatusBits", cnn) {
            CommandTimeout = WORKLOAD_HEAVY_DUTY_TIMEOUT,
            CommandType = CommandType.StoredProcedure
        };

    cmd.Connection.Open();
    return cmd.ExecuteReader(CommandBehavior.CloseConnection);
}

		///<summary>
		/// alertThreshold_GetWorkToDo
		///</summary>
        public IDataReader GetWorkToDo(DateTime dtNow, int intType)
		{
            // The caller must dispose the returned reader. It is the only thing that closes this
            // connection.
            SqlConnection cnn = new SqlConnection(this.Dsn);
            SqlCommand cmd = new SqlCommand("alertThreshold_GetWorkToDo", cnn) {
                    Parameters = {
                        {"@dtNow", (SqlDateTime)dtNow},
                        {"@at_type", intType}
                    },
                    CommandTimeout = WORKLOAD_HEAVY_DUTY_TIMEOUT,
                    CommandType = CommandType.StoredProcedure
                };

            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		///<summary>
		/// alertThreshold_DeleteInvalid
		///</summary>
        public void DeleteInvalid(DateTime dtNow) 
		{
            using(SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                using(SqlCommand cmd = new SqlCommand("alertThreshold_DeleteInvalid", cnn))
                {
                    // The same SqlDateTime range rule applies: dates before 1753 throw before the
                    // command runs.
                    cmd.Parameters.Add("@dtNow", (SqlDateTime)dtNow);
                    cmd.CommandTimeout = WORKLOAD_HEAVY_DUTY_TIMEOUT;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
		}

		///<summary>
		/// alertThreshold_Delete
		///</summary>
        public void Delete(long lngAlertThresholdID) 
		{
            using(SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                using(SqlCommand cmd = new SqlCommand("alertThreshold_Delete", cnn))
                {
                    cmd.Parameters.Add("@at_alertThresholdID", lngAlertThresholdID);
                    cmd.CommandTimeout = WORKLOAD_STANDARD_TIMEOUT;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
		}

		///<summary>
		/// alertThreshold_DeleteAll
		///</summary>
        public void DeleteAll() 
		{
            using(SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                using(SqlCommand cmd = new SqlCommand("alertThreshold_DeleteAll", cnn))
                {
                    cmd.CommandTimeout = WORKLOAD_STANDARD_TIMEOUT;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
		}

		///<summary>
		/// alertThreshold_DeleteByDate
		///</summary>
        public void DeleteByDate(DateTime dt) 
		{
            using(SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                using(SqlCommand cmd = new SqlCommand("alertThreshold_DeleteByDate", cnn))
                {
                    // Rows are chosen by comparing against this date inside the stored procedure.
                    // The same SqlDateTime range limit applies.
                    cmd.Parameters.Add("@dt", (SqlDateTime)dt);
                    cmd.CommandTimeout = WORKLOAD_STANDARD_TIMEOUT;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
		}

		///<summary>
		/// alertThreshold_InsertForDevice
		///</summary>
        public void InsertForDevice(DateTime dtOriginalStatusDate, int intPrinterID, long lngChangedStatusBits, long lngChangedSuppliesStatusBits, int profileID)
		{
            // This SqlHelper overload discovers the procedure's parameters and assigns the values
            // by position. The argument order must match the procedure's parameter order, not the
            // parameter names.
            SqlHelper.ExecuteNonQuery(Dsn, "alertThreshold_InsertForDevice", dtOriginalStatusDate, intPrinterID, lngChangedStatusBits, lngChangedSuppliesStatusBits, profileID);
		}
    
		///<summary>
		/// alertThreshold_Insert
		///</summary>
        public void Insert(DateTime dtOriginalStatusDate, int intType, int intItemID, long int64ChangedStatusBits) 
		{
            using(SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                using(SqlCommand cmd = new SqlCommand("alertThreshold_Insert", cnn))
                {
                    // The date is passed as a plain DateTime, so out-of-range values fail only
                    // when the command executes.
                    cmd.Parameters.Add("@at_originalStatusDate", dtOriginalStatusDate);
                    cmd.Parameters.Add("@at_type", intType);
                    cmd.Parameters.Add("@at_itemID", intItemID);
                    cmd.Parameters.Add("@at_changedStatusBits", int64ChangedStatusBits);
                    cmd.CommandTimeout = WORKLOAD_STANDARD_TIMEOUT;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

		///<summary>
		/// alertThreshold_InsertWithNotifyProfileID
		///</summary>
        public void InsertWithNotifyProfileID(DateTime dtOriginalStatusDate, int intType, int intItemID, long int64ChangedStatusBits, long int64ChangedSuppliesStatusBits, int intNotifyProfileID) 
		{
            using(SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                using(SqlCommand cmd = new SqlCommand("alertThreshold_InsertWithNotifyProfileID", cnn))
                {
                    cmd.Parameters.Add("@at_originalStatusDate", dtOriginalStatusDate);
                    cmd.Parameters.Add("@at_type", intType);
                    cmd.Parameters.Add("@at_itemID", intItemID);
                    cmd.Parameters.Add("@at_changedStatusBits", int64ChangedStatusBits);
                    cmd.Parameters.Add("@at_changedSuppliesStatusBits", int64ChangedSuppliesStatusBits);
                    cmd.Parameters.Add("@at_notifyProfileID", intNotifyProfileID);
                    cmd.CommandTimeout = WORKLOAD_STANDARD_TIMEOUT;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }
		///<summary>
		/// alertThreshold_UpdateHelpDeskIncidentsToAddNote
		///</summary>
        public void UpdateHelpDeskIncidentsToAddNote(int intType, int intItemID, long int64DeviceNewStatusBits, long int64DeviceNewSuppliesStatusBits) 
		{
            using(SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                using(SqlCommand cmd = new SqlCommand("alertThreshold_UpdateHelpDeskIncidentsToAddNote", cnn))
                {
                    cmd.Parameters.Add("@at_type", intType);
                    cmd.Parameters.Add("@at_itemID", intItemID);
                    cmd.Parameters.Add("@ati_deviceNewStatusBits", int64DeviceNewStatusBits);
                    cmd.Parameters.Add("@ati_deviceNewSuppliesStatusBits", int64DeviceNewSuppliesStatusBits);
                    cmd.CommandTimeout = WORKLOAD_STANDARD_TIMEOUT;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        ///<summary>
        /// alertThreshold_UpdateHelpDeskIncidentToAddNote
        ///</summary>
        public void UpdateHelpDeskIncidentToAddNote(Int32 PrinterID, Int32 ProfileID, long newPrinterStatus, long newPrinterSuppliesStatus)
        {
            // The values are positional and go in the order status, supplies, profile, printer.
            // This differs from the method's own argument order and must match the procedure's
            // parameter order.
            SqlHelper.ExecuteNonQuery(this.Dsn, "alertThresholdIncident_UpdateHelpDeskIncidentToAddNote", newPrinterStatus, newPrinterSuppliesStatus, ProfileID, PrinterID);
        }

		///<summary>
		/// alertThreshold_UpdateEmailProcessed
		///</summary>
        public void UpdateEmailProcessed(long intAlertThresholdID, bool boolEmailProcessed) 
		{
            using(SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                using(SqlCommand cmd = new SqlCommand("alertThreshold_UpdateEmailProcessed", cnn))
                {
                    cmd.Parameters.Add("@at_alertThresholdID", intAlertThresholdID);
                    cmd.Parameters.Add("@at_emailProcessed", boolEmailProcessed);
                    cmd.CommandTimeout = WORKLOAD_STANDARD_TIMEOUT;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
		}

		///<summary>
		/// alertThreshold_UpdatePopupProcessed
		///</summary>
        public void UpdatePopupProcessed(long intAlertThresholdID, bool boolPopupProcessed) 
		{
            // Always throws, and never touches the database.
            throw new DMException("The method or operation is not implemented.");
		}

		///<summary>
		/// alertThreshold_UpdateHelpDeskProcessed
		///</summary>
        public void UpdateHelpDeskProcessed(long intAlertThresholdID, bool boolHelpDeskProcessed) 
		{
            using(SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                using(SqlCommand cmd = new SqlCommand("alertThreshold_UpdateHelpDeskProcessed", cnn))
                {
                    cmd.Parameters.Add("@at_alertThresholdID", intAlertThresholdID);
                    cmd.Parameters.Add("@at_helpDeskProcessed", boolHelpDeskProcessed);
                    cmd.CommandTimeout = WORKLOAD_STANDARD_TIMEOUT;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
		}

		///<summary>
		/// alertThreshold_UpdateHelpDeskProcessing
		///</summary>
        public void UpdateHelpDeskProcessing(long intAlertThresholdID, bool boolHelpDeskProcessing) 
		{
            using(SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                using(SqlCommand cmd = new SqlCommand("alertThreshold_UpdateHelpDeskProcessing", cnn))
                {
                    cmd.Parameters.Add("@at_alertThresholdID", intAlertThresholdID);
                    cmd.Parameters.Add("@at_helpDeskProcessing", boolHelpDeskProcessing);
                    cmd.CommandTimeout = WORKLOAD_STANDARD_TIMEOUT;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
		}

		#region Incident_

		///<summary>
		/// alertThresholdIncident_Insert
		///</summary>
        public long Incident_Insert(long lngAlertThresholdID, long int64HelpDeskIncidentStatusBits, long int64HelpDeskIncidentSuppliesStatusBits, string strHelpDeskIncidentID, string strHelpDeskIncidentLangID) 
		{
            using(SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                using(SqlCommand cmd = new SqlCommand("alertThresholdIncident_Insert", cnn))
                {
                    cmd.Parameters.Add("@ati_alertThresholdID", lngAlertThresholdID);
                    cmd.Parameters.Add("@ati_helpDeskIncidentStatusBits", int64HelpDeskIncidentStatusBits);
                    cmd.Parameters.Add("@ati_helpDeskIncidentSuppliesStatusBits", int64HelpDeskIncidentSuppliesStatusBits);
                    cmd.Parameters.Add("@ati_helpDeskIncidentID", strHelpDeskIncidentID);
                    cmd.Parameters.Add("@ati_helpDeskIncidentLangID", strHelpDeskIncidentLangID);

                    // Output parameter that receives the new incident's ID from the procedure.
                    SqlParameter param = new SqlParameter();

                    param.Direction = ParameterDirection.Output;
                    param.ParameterName = "@ati_alertThresholdIncidentID";
                    param.SqlDbType = SqlDbType.BigInt;
                    // BigInt is a fixed-size type, so Size has no effect on what is returned.
                    param.Size = 24;

                    cmd.Parameters.Add(param);

                    cmd.CommandTimeout = WORKLOAD_STANDARD_TIMEOUT;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();

                    // The value is read back through ToString. If the procedure leaves the output
                    // as DBNull, ToString gives an empty string and Int64.Parse throws
                    // FormatException.
                    return Int64.Parse(param.Value.ToString());
                }
            }
		}

		///<summary>
		/// alertThresholdIncident_GetHelpDeskIncidentsToAddNote
		///</summary>
        public IDataReader Incident_GetHelpDeskIncidentsToAddNote()
		{
            SqlConnection cnn = new SqlConnection(this.Dsn);
            SqlCommand cmd = new SqlCommand("alertThresholdIncident_GetHelpDeskIncidentsToAddNote", cnn) {
                    CommandTimeout = WORKLOAD_STANDARD_TIMEOUT,
                    CommandType = CommandType.StoredProcedure
                };

            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		///<summary>
		/// alertThresholdIncident_UpdateHelpDeskIncidentAddNote
		///</summary>
        public void Incident_UpdateHelpDeskIncidentAddNote(long lngAlertThresholdIncidentID, long int64HelpDeskIncidentStatusBits, long int64HelpDeskIncidentSuppliesStatusBits) 
		{
            using(SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                using(SqlCommand cmd = new SqlCommand("alertThresholdIncident_UpdateHelpDeskIncidentAddNote", cnn))
                {
                    cmd.Parameters.Add("@ati_alertThresholdIncidentID", lngAlertThresholdIncidentID);
                    cmd.Parameters.Add("@ati_helpDeskIncidentStatusBits", int64HelpDeskIncidentStatusBits);
                    cmd.Parameters.Add("@ati_helpDeskIncidentSuppliesStatusBits", int64HelpDeskIncidentSuppliesStatusBits);
                    // A fixed 60-second timeout, not WORKLOAD_STANDARD_TIMEOUT.
                    cmd.CommandTimeout = 60;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
		}

 
        /// <summary>
        /// alertThresholdIncident_GetTriggeredAlertStatusBits
        /// </summary>
        /// <param name="PrinterID"></param>
        /// <param name="ProfileID"></param>
        /// <param name="bIncidentExists"></param>
        /// <returns></returns>
        public long GetTriggeredAlertStatusBits(Int32 PrinterID, Int32 ProfileID, out bool bIncidentExists)
        {
            // The arguments are positional for parameter discovery: profile first, then printer.
            object obj = SqlHelper.ExecuteScalar(Dsn, "alertThresholdIncident_GetTriggeredAlertStatusBits", ProfileID, PrinterID);

            // null means no row and DBNull means a row with a null column. Both cases report "no
            // incident" and return 0.
            if (obj == null || obj is DBNull) { bIncidentExists = false; return 0; }

            bIncidentExists = true;
            // Unboxing to long works only if the column is bigint. Any other numeric type throws
            // InvalidCastException.
            return (long)obj;
        }


        /// <summary>
        /// alertThresholdIncident_GetTriggeredAlertSuppliesStatusBits
        /// </summary>
        /// <param name="PrinterID"></param>
        /// <param name="ProfileID"></param>
        /// <param name="bIncidentExists"></param>
        /// <returns></returns>
        public long GetTriggeredAlertSuppliesStatusBits(Int32 PrinterID, Int32 ProfileID, out bool bIncidentExists)
        {
            // Profile comes before printer here too, matching the procedure's parameter order.
            object obj = SqlHelper.ExecuteScalar(Dsn, "alertThresholdIncident_GetTriggeredAlertSuppliesStatusBits", ProfileID, PrinterID);
            
            // As above, a missing row and a null value are treated the same way: not found, and 0.
            if( obj == null || obj is DBNull) { bIncidentExists = false; return 0; }

            bIncidentExists = true;
            return (long) obj;
        }
		#endregion

        public IDataReader Get(int profileID)
        {
            // profileID is an int, so the concatenated text contains only digits. The caller must
            // dispose the reader.
            return SqlHelper.ExecuteReader(this.Dsn, CommandType.Text, "select * from groupNotifyProfiles where gnp_profileID=" + profileID);
        }

        #region alertThresholdIncidentExport
        ///<summary>
        /// alertThreshold_GetAlertsToExport
        ///</summary>
        public IDataReader alertThresholdIncidentExport_GetAlertsToExport()
        {
            // Export rows whose profile has been removed are deleted before reading. The inner
            // join below would hide them anyway, but without this step they would stay in the
            // table forever.
            string strCheckForInvalidAlerts = "delete from alertThresholdIncidentExport Where not groupNotifyProfileID in (select gnp_ProfileID from groupNotifyProfiles)";
            SqlUtils.ExecuteSQLNonQuery(this.Dsn, CommandType.Text, strCheckForInvalidAlerts);

            // Returns at most 500 unexported rows per call, with no ORDER BY, so the batch order
            // is not fixed. Rows marked for cleanup are skipped, so marking a batch lets the next
            // call return the following rows.
            string sql = "SELECT TOP 500 * FROM alertThresholdIncidentExport "
                       + " INNER JOIN groupNotifyProfiles ON alertThresholdIncidentExport.groupNotifyProfileID = groupNotifyProfiles.gnp_profileID "
                       + " WHERE alertThresholdIncidentExport.markedForCleanup = 0";
            return SqlUtils.GetSQLDataReader(this.Dsn, CommandType.Text, sql);
        }

        ///<summary>
        /// alertThresholdIncidentExport_Insert
        ///</summary>
        public long alertThresholdIncidentExport_Insert(long lngAlertThresholdID, int lngGroupNotifyProfileID, string strIncidentExportAlertGUID, int lngDeviceID, long statusBits, long suppliesStatusBits, bool bIncidentUpdate)
        {
            long lngAlertThresholdIncidentExportID = 0;
            int intMarkedForCleanup = 0;

            string sql = "INSERT INTO alertThresholdIncidentExport "
		                 + " (incidentExportAlertGUID, deviceID, alertThresholdID, groupNotifyProfileID, statusBits, suppliesStatusBits, incidentUpdate, markedForCleanup) "
                         + " VALUES (@incidentExportAlertGUID, @deviceID, @alertThresholdID, @groupNotifyProfileID, @statusBits, @suppliesStatusBits, @incidentUpdate, @markedForCleanup) ";

            List<SqlParameter> sqlParams = new List<SqlParameter>();

            sqlParams.Add(new SqlParameter("@incidentExportAlertGUID", strIncidentExportAlertGUID));
            // deviceID is sent as a string, just as the upsert below quotes it.
            sqlParams.Add(new SqlParameter("@deviceID", lngDeviceID.ToString()));
            sqlParams.Add(new SqlParameter("@alertThresholdID", lngAlertThresholdID));
            sqlParams.Add(new SqlParameter("@groupNotifyProfileID", lngGroupNotifyProfileID));
            sqlParams.Add(new SqlParameter("@statusBits", statusBits));
            sqlParams.Add(new SqlParameter("@suppliesStatusBits", suppliesStatusBits));
            // true is written as -1 and false as 0, the same encoding the upsert uses for its
            // flags.
            sqlParams.Add(new SqlParameter("@incidentUpdate", (bIncidentUpdate == true ? -1 : 0)));
            // New rows always start unmarked, so they appear in the next export read.
            sqlParams.Add(new SqlParameter("@markedForCleanup", intMarkedForCleanup));

            SqlUtils.ExecuteSQLNonQuery(this.Dsn, CommandType.Text, sql, sqlParams);

            return lngAlertThresholdIncidentExportID;
        }

        ///<summary>
        /// alertThresholdIncidentExport_DeleteExportedRecords
        ///</summary>
        public long alertThresholdIncidentExport_DeleteExportedRecords()
        {
            long lngRows = 0;

            // Deletes every row already marked as exported. Rows that are still pending are left
            // alone.
            string sql = "DELETE FROM alertThresholdIncidentExport" +
                         " WHERE markedForCleanup = 1";

            SqlUtils.ExecuteSQLNonQuery(this.Dsn, CommandType.Text, sql);

            return lngRows;
        }
        ///<summary>
        /// alertThresholdIncidentExport_DeleteIqnoreExportRecords
        ///</summary>
        public long alertThresholdIncidentExport_DeleteIqnoreExportRecords()
        {
            long lngRows = 0;

            // Deletes rows flagged by alertThresholdIncidentExport_IgnoreExport. Those rows are
            // removed whether or not they were exported.
            string sql = "DELETE FROM alertThresholdIncidentExport" +
                         " WHERE IgnoreExport = 1";

            SqlUtils.ExecuteSQLNonQuery(this.Dsn, CommandType.Text, sql);

            return lngRows;
        }
        ///<summary>
        /// alertThresholdIncidentExport_MarkAsExported
        ///</summary>
        public long alertThresholdIncidentExport_MarkAsExported(long lngIncidentExportAlertID)
        {
            long lngRows = 0;
            // Marking a row sets markedForCleanup = 1. This hides it from the export read and
            // queues it for alertThresholdIncidentExport_DeleteExportedRecords.
            string sql = " UPDATE alertThresholdIncidentExport"
                         + " SET markedForCleanup = 1"
                         + " WHERE incidentExportAlertID =@incidentExportAlertID ";

            List<SqlParameter> sqlParams = new List<SqlParameter>();
            // The ID is sent as a string, and SQL Server converts it when comparing with
            // incidentExportAlertID.
            sqlParams.Add(new SqlParameter("@incidentExportAlertID", Convert.ToString(lngIncidentExportAlertID)));

            SqlUtils.ExecuteSQLNonQuery(this.Dsn, CommandType.Text, sql, sqlParams);

            return lngRows;
        }

        public long alertThresholdIncidentExport_IgnoreExport(long lngIncidentExportAlertID)
        {
            long lngRows = 0;
            // The row stays visible to the export read until the ignore cleanup deletes it,
            // because that read filters only on markedForCleanup.
            string sql = " UPDATE alertThresholdIncidentExport"
                         + " SET IgnoreExport = 1"
                         + " WHERE incidentExportAlertID =@incidentExportAlertID ";

            List<SqlParameter> sqlParams = new List<SqlParameter>();
            sqlParams.Add(new SqlParameter("@incidentExportAlertID", Convert.ToString(lngIncidentExportAlertID)));

            SqlUtils.ExecuteSQLNonQuery(this.Dsn, CommandType.Text, sql, sqlParams);

            return lngRows;
        }
        #endregion alertThresholdIncidentExport

        ///<summary>
        /// alertThreshold_DeleteAllEntries
        ///</summary>
        public void DeleteAllEntries()
        {
            // Deletes run child table first: export rows, then incidents, then thresholds, so the
            // incident and export rows that point at a threshold are removed before the threshold
            // itself.
            string sqlAlertThresholdIncidentExport = "DELETE FROM AlertThresholdIncidentExport ";
            string sqlAlertThresholdIncident = "DELETE FROM AlertThresholdIncident ";
            string sqlAlertThreshold = "DELETE FROM AlertThreshold ";
            // Afterwards, printers of type 1 or 2 with an ID of 100 or more are set to unmanaged.
            // Lower IDs and other types keep their setting.
            string sqlPrinterStatus = "UPDATE printer SET p_managed = 0 WHERE  (P_TYPE = 1 OR P_TYPE = 2) AND (P_PRINTERID >= 100)";

            // Each statement is a separate call with no shared transaction. If one fails, the
            // deletes before it stay committed.
            SqlHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlAlertThresholdIncidentExport);
            SqlHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlAlertThresholdIncident);
            SqlHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlAlertThreshold);
            SqlHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlPrinterStatus);
        }

        ///<summary>
        /// groupNotifyProfiles_UpdateAlertTriggerDate
        ///</summary>
        public void UpdateAlertTriggerDate(long notifyProfileID)
        {
            string sql = " UPDATE groupNotifyProfiles"
                             + " SET gnp_triggerDate = @gnp_triggerDate"
                             + " WHERE gnp_profileID = @gnp_profileID ";

            List<SqlParameter> sqlParams = new List<SqlParameter>();

            // Stamps the local server time (DateTime.Now), formatted by formatCanonicalDate.
            sqlParams.Add(new SqlParameter("@gnp_triggerDate", formatCanonicalDate(DateTime.Now)));
            sqlParams.Add(new SqlParameter("@gnp_profileID", notifyProfileID));

            SqlUtils.ExecuteSQLNonQuery(this.Dsn, CommandType.Text, sql, sqlParams);
        }

        /// <summary>
        /// alertThresholdIncidentExport_GetDeleteFlag
        /// </summary>
        public bool GetIsAlertDeleted(long alertThresholdID)
        {
            // The argument is matched against incidentExportAlertID, not against alertThresholdID.
            string strCheckSql = string.Format("SELECT isAlertDeleted FROM alertThresholdIncidentExport WHERE incidentExportAlertID = {0}", alertThresholdID);

            object oResult = SqlHelper.ExecuteScalar(this.Dsn, CommandType.Text, strCheckSql);

            // When no row matches, oResult is null and the method returns false.
            return oResult != null && (bool)oResult;
        }

        /// <summary>
        ///alertThresholdIncidentExport_UpdateOrInsertRow 
        /// </summary>
        /// <param name="printerID"></param>
        /// <param name="groupProfileID"></param>
        /// <param name="alertThresholdID"></param>
        /// <param name="statusBits"></param>
        /// <param name="suppliesStatusBits"></param>
        /// <param name="alertIncidentGUID"></param>
        public void UpdateOrInsertAlertThresholdIncidentExportRow(Int32 printerID, Int32 groupProfileID, long alertThresholdID, long statusBits, long suppliesStatusBits, string alertIncidentGUID, bool bIncidentUpdate, bool isAlertRemovedDoesNotMatchProfile) //AlertThresholdIncidentExport_UpdateOrInsertRow
        { 
            // A single batch updates the row for this printer, profile and threshold if it exists,
            // and inserts it otherwise.
            StringBuilder sqlString = new StringBuilder();
            sqlString.Append("IF EXISTS (SELECT * FROM alertThresholdIncidentExport WHERE deviceID = " );
            sqlString.Append(printerID.ToString());
            sqlString.Append(" AND groupNotifyProfileID = ");
            sqlString.Append(groupProfileID.ToString());
            sqlString.Append(" AND alertThresholdID = ");
            sqlString.Append(alertThresholdID.ToString());
            sqlString.Append(") BEGIN ");
            
            // On update, incidentUpdate is always set to 1 whatever bIncidentUpdate is, and the
            // GUID is left unchanged.
            sqlString.Append( "UPDATE alertThresholdIncidentExport SET statusBits = " + statusBits.ToString() );
            sqlString.Append( ", suppliesStatusBits = " + suppliesStatusBits.ToString() );
            sqlString.Append( ", isAlertRemovedDoesNotMatchProfile = ");
            sqlString.Append(isAlertRemovedDoesNotMatchProfile ? "-1" : "0");
            sqlString.Append(", incidentUpdate = 1");
            // during the merge, an entry can exist here, but the group profile has changed, so we need to make sure that it's properly updated

            sqlString.Append( ", groupNotifyProfileID = " + groupProfileID.ToString() );
            // The update's WHERE clause repeats the IF EXISTS keys, so it touches exactly the rows
            // that test found.
            sqlString.Append( " WHERE deviceID = " + printerID.ToString() );
            sqlString.Append( " AND groupNotifyProfileID = " + groupProfileID.ToString() );
            sqlString.Append( " AND alertThresholdID = " + alertThresholdID.ToString() );            
            sqlString.Append( " END ELSE BEGIN" );
            sqlString.Append( " INSERT INTO alertThresholdIncidentExport " );
            sqlString.Append("(incidentExportAlertGUID, deviceID, alertThresholdID, groupNotifyProfileID, statusBits, suppliesStatusBits, incidentUpdate, markedForCleanup, isAlertRemovedDoesNotMatchProfile) ");
            // The GUID is the only value passed as a parameter. Every other value is written into
            // the text. deviceID is quoted, just as the string parameter is in the plain insert.
            sqlString.Append( "VALUES (@incidentExportAlertGUID, '" );
            sqlString.Append( printerID.ToString() + "', " );
            sqlString.Append( alertThresholdID.ToString() + ", " );
            sqlString.Append( groupProfileID.ToString() + ", " );
            sqlString.Append( statusBits.ToString() + "," );
            sqlString.Append( suppliesStatusBits.ToString() + "," );
            // On insert, bIncidentUpdate is written as -1 or 0, and markedForCleanup starts at 0.
            sqlString.Append( bIncidentUpdate ? "-1" : "0" );
            sqlString.Append( ", 0, " );
            sqlString.Append(isAlertRemovedDoesNotMatchProfile ? "-1" : "0");
            sqlString.Append(") END");

            // A null GUID becomes an empty string, because a parameter whose Value is null is
            // treated as not supplied and the batch would fail.
            SqlHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlString.ToString(), new SqlParameter("@incidentExportAlertGUID", (object)alertIncidentGUID ?? string.Empty)); 
        }

        public void SetIsAlertDeletedAndDeleteAlertThreshold(long alertThresholdID)
        {
            // Both statements run in one batch. Export rows are first flagged as deleted and
            // detached by setting alertThresholdID to -1, so they remain after the threshold row
            // is deleted. There is no explicit transaction around the two statements.
            string sql = string.Format("UPDATE alertThresholdIncidentExport SET isAlertDeleted = 1, alertThresholdID = -1 WHERE alertThresholdID = @alertThresholdID DELETE FROM alertThreshold WHERE (at_alertThresholdID = @alertThresholdID)");
            SqlHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sql, new SqlParameter("@alertThresholdID", alertThresholdID));
        }

        public void DeleteAlertThreshold(long alertThresholdID)
        {
            // alertThresholdID is a long, so the formatted text contains only a number.
            string sql = string.Format("DELETE FROM alertThreshold WHERE (at_alertThresholdID = {0})", alertThresholdID);
            SqlHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sql);
        }
        public bool AreThereIncidents(long alertThresholdID)
        {
            bool bExists = false;
            string sql = string.Format("SELECT ati_alertThresholdID FROM alertThresholdIncident WHERE {0} = ati_alertThresholdID", alertThresholdID);
            using (IDataReader reader = SqlHelper.ExecuteReader(this.Dsn, CommandType.Text, sql))
            {
                // Stops at the first row: existence is all that matters here.
                while (reader.Read()) { bExists = true; break; }
            }
            return bExists;
        }
        #endregion
    }
}
