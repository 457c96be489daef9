using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;


namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Printer alert history: inserts, deletes, range reads, and export tracking with the
    /// ExportedXAM flag.
    /// </summary>
    internal class HistoricalAlertsDB : BaseDB, IHistoricalAlertsDB
    {
        public HistoricalAlertsDB(string Dsn)
			: base( Dsn )
        {
        }

        /// <summary>
        /// Returns the new alert history ID. Returns 0 when the insert hits a duplicate key (error
        /// 2627).
        /// </summary>
        public int addPrinterAlertHistory(
            int intPrinterID,
            System.UInt64 intAlertTime,
            int intAlertIndex,
            int intAlertSeverityLevel,
            int intAlertCode,
            int intSubUnit,
            int intSubUnitIndex,
            int intSubUnitLocation,
            int intTrainingLevel,
            string strAlertDescription,
            System.DateTime dtAlertDate,
            System.DateTime dtPollDate)
        {
            var cn = new SqlConnection(Dsn);
            var cmd = new SqlCommand("printerAlertHistory_InsertUnique", cn);
            cmd.Parameters.Add("@pah_printerID", intPrinterID);
            // Narrowed to long to fit a bigint. Values above long.MaxValue wrap to negative: 2^63
            // becomes -2^63.
            cmd.Parameters.Add("@pah_time", (long)intAlertTime);
            cmd.Parameters.Add("@pah_index", intAlertIndex);
            cmd.Parameters.Add("@pah_severityLevel", intAlertSeverityLevel);
            cmd.Parameters.Add("@pah_code", intAlertCode);
            cmd.Parameters.Add("@pah_subUnit", intSubUnit);
            cmd.Parameters.Add("@pah_subUnitIndex", intSubUnitIndex);
            cmd.Parameters.Add("@pah_subUnitLocation", intSubUnitLocation);
            cmd.Parameters.Add("@pah_trainingLevel", intTrainingLevel);
            cmd.Parameters.Add("@pah_description", (SqlString)strAlertDescription);
            cmd.Parameters.Add("@pah_alertDate", Utility.GetDBValidSqlDateTime(dtAlertDate));
            cmd.Parameters.Add("@pah_pollDate", Utility.GetDBValidSqlDateTime(dtPollDate));

            SqlParameter outParam = new SqlParameter();
            outParam.Direction = ParameterDirection.Output;
            outParam.ParameterName = "@pah_alertHistoryID";
            outParam.SqlDbType = SqlDbType.Int;
            outParam.Value = 0;
            cmd.Parameters.Add(outParam);

            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;
            
            // This connection is not in a using block, so the finally block is what closes it on
            // both success and failure.
            try
            {
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException se)
            {
                // 2627 is SQL Server's unique-key violation, so a row that already exists is
                // reported as 0 instead of an error.
                if (se.Errors[0].Number == 2627)
                {
                    //Duplicate record
                    outParam.Value = 0;
                }
                else
                {
                    throw se;
                }
            }
            finally
            {
                cmd.Connection.Close();
            }
            return System.Convert.ToInt32(outParam.Value);
        }

        public bool deletePrinterAlertHistoryByDate(System.DateTime pollDateTime)
        {
            using (var cn = new SqlConnection(Dsn))
            {
                using (var cmd = new SqlCommand("printerAlertHistory_DeleteByDate", cn))
                {
                    cmd.Parameters.Add("@pah_pollDate", Utility.GetDBValidSqlDateTime(pollDateTime));

                    // Bulk deletes get an hour-long timeout because they can touch the whole
                    // history table.
                    cmd.CommandTimeout = 3600;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
            return true;
        }

        public bool deletePrinterAlertHistoryAll()
        {
            using (var cn = new SqlConnection(Dsn))
            {
                using (var cmd = new SqlCommand("printerAlertHistory_DeleteAll", cn))
                {
                    cmd.CommandTimeout = 3600;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Reads one printer's alerts between the two dates. The caller must close the returned
        /// reader.
        /// </summary>
        public IDataReader getPrinterAlertHistoryRangeByPrinterID(int intPrinterID, System.DateTime dtStartDate, System.DateTime dtEndDate)
        {
            var cn = new SqlConnection(Dsn);
            var cmd = new SqlCommand("printerAlertHistory_GetRangeByPrinterID", cn);

            cmd.Parameters.Add("@pah_printerID", intPrinterID);
            cmd.Parameters.Add("@startDate", Utility.GetDBValidSqlDateTime(dtStartDate));
            cmd.Parameters.Add("@endDate", Utility.GetDBValidSqlDateTime(dtEndDate));
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Returns up to howMany unexported alerts for managed or unmanaged printers. Rows stay in
        /// this result until MarkEntriesAsExported sets their flag.
        /// </summary>
        public IDataReader GetEntriesForExport(int howMany, bool managedDevices)
        {
            var cn = new SqlConnection(Dsn);
            string sql = "SELECT top " + howMany + " PRT.p_uniqueID, PAH.* " +
                "FROM printerAlertHistory PAH " +
                "INNER JOIN printer PRT ON (PAH.pah_printerID = PRT.p_printerID) " +
                "WHERE (PAH.ExportedXAM = 0) AND (PRT.p_managed = @IsManaged)";
            var cmd = new SqlCommand("sp_executesql", cn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@stmt", sql);
            cmd.Parameters.AddWithValue("@params", "@IsManaged int");
            cmd.Parameters.AddWithValue("@IsManaged", managedDevices);

            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// One command is reused with one round trip per ID, and the IDs are not in a shared
        /// transaction. A failure partway leaves the earlier IDs marked. An empty list makes no
        /// updates, and a repeated ID just sets the flag again.
        /// </summary>
        public void MarkEntriesAsExported(List<int> entryIDs)
        {
            using (var cn = new SqlConnection(Dsn))
            {
                using (var cmd = new SqlCommand(
                    "UPDATE printerAlertHistory SET ExportedXAM = 1 " +
                    "WHERE (pah_alertHistoryID = @EntryID)", cn))
                {
                    cmd.Connection.Open();

                    // Added once before the loop so that only its value changes on each pass.
                    cmd.Parameters.Add("@EntryID", SqlDbType.Int);

                    for (int indx = 0; indx < entryIDs.Count; indx++)
                    {
                        cmd.Parameters[0].Value = entryIDs[indx];
                        cmd.ExecuteNonQuery();
                    }

                    cmd.Connection.Close();
                }
            }
        }
        #region historicalAlerts

        ///<summary>Adds a new record to DB.</summary>
        ///<returns>Returns an existing or newly created recordId.</returns>
        public int addAlertsHistory(
            string strMACAddress,
            int intAlertTime,
            int intAlertIndex,
            int intAlertSeverityLevel,
            int intAlertCode,
            int intSubUnit,
            int intSubUnitIndex,
            int intSubUnitLocation,
            int intTrainingLevel,
            string strAlertDescription,
            System.DateTime datPollDate)
        {
            // Same duplicate handling as addPrinterAlertHistory: error 2627 gives 0 instead of an
            // exception.
            var cn = new SqlConnection(Dsn);
            var cmd = new SqlCommand("spAddHistoricalAlerts", cn);
            cmd.Parameters.Add("@MACAddress", strMACAddress);
            cmd.Parameters.Add("@alertTime", intAlertTime);
            cmd.Parameters.Add("@alertIndex", intAlertIndex);
            cmd.Parameters.Add("@alertseverityLevel", intAlertSeverityLevel);
            cmd.Parameters.Add("@alertCode", intAlertCode);
            cmd.Parameters.Add("@subUnit", intSubUnit);
            cmd.Parameters.Add("@subUnitIndex", intSubUnitIndex);
            cmd.Parameters.Add("@subUnitLocation", intSubUnitLocation);
            cmd.Parameters.Add("@trainingLevel", intTrainingLevel);
            cmd.Parameters.Add("@alertDescription", (SqlString)strAlertDescription);
            cmd.Parameters.Add("@pollDate", Utility.GetDBValidSqlDateTime(datPollDate) );

            SqlParameter outParam = new SqlParameter();
            outParam.Direction = ParameterDirection.Output;
            outParam.ParameterName = "@recordID";
            outParam.SqlDbType = SqlDbType.Int;
            outParam.Value = 0;
            cmd.Parameters.Add(outParam);

            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;

            try
            {
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException se)
            {
                if (se.Errors[0].Number == 2627)
                {
                    //Duplicate record
                    outParam.Value = 0;
                }
                else
                {
                    throw se;
                }
            }
            finally
            {
                cmd.Connection.Close();
            }
            return System.Convert.ToInt32(outParam.Value);
        }

        /// <summary>
        /// Takes no date. Whatever rows are deleted is decided entirely by the procedure.
        /// </summary>
        public bool deleteHistoricalAlertsByDate()
        {
            using (var cn = new SqlConnection(Dsn))
            {
                using (var cmd = new SqlCommand("spDeleteHistoricalAlertsByDate", cn))
                {
                    cmd.CommandTimeout = 3600;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Reads alerts for one MAC address between the two dates. The caller must close the
        /// returned reader.
        /// </summary>
        public IDataReader getHistoricalAlertsRangeByMACAddress(string MACAddress, System.DateTime startDate, System.DateTime endDate)
        {
            var cn = new SqlConnection(Dsn);
            var cmd = new SqlCommand("spGetHistoricalAlertsRangeByMACAddress", cn);

            cmd.Parameters.Add("@MACAddress", MACAddress);
            cmd.Parameters.Add("@startDate", Utility.GetDBValidSqlDateTime(startDate));
            cmd.Parameters.Add("@endDate", Utility.GetDBValidSqlDateTime(endDate));
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
        #endregion//historicalAlerts
    }
}
