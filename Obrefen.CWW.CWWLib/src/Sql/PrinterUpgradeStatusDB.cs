using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// CWW2 ADO.NET helper class to access the printerUpgradeStatus database table.
    /// </summary>
    class PrinterUpgradeStatusDB : BaseDB, IPrinterUpgradeStatusDB
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrinterUpgradeStatusDB"/> class.
        /// </summary>
        [Obsolete("Don't use PrinterUpgradeStatusDB( GS.Dsn ); use PrinterUpgradeStatusDB( string Dsn ) instead")]
        public PrinterUpgradeStatusDB()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PrinterUpgradeStatusDB"/> class.
        /// </summary>
        /// <param name="Dsn">Get database connection string.</param>
        public PrinterUpgradeStatusDB(string Dsn) :base(Dsn)
        { }
        
        /// <summary>
        /// Add printers to be upgraded before the upgrade operation start.
        /// </summary>
        /// <param name="printerList">the add printer list.</param>
        /// <param name="taskId">the task ID</param>
        public void addUpgradePrinters(string printerList, int taskId)
        {
            // Splitting on commas passes every piece to the database as it is, so "3, 5" sends "
            // 5" with its leading space. An empty string still gives one empty element, and a null
            // list throws before any connection is made.
            string[] printers = printerList.Split(',');
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                // Each printer gets its own stored procedure call, and there is no transaction
                // around the loop. If a call fails partway through, the printers before it stay
                // inserted and the rest are never added.
                foreach (string printer in printers)
                {
                    // The connection is opened and closed once per printer on the same
                    // SqlConnection object. Each Close must happen before the next Open, or the
                    // Open throws because the connection is already open.
                    SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_addUpgradePrinter", myConnection);
                    myCmd.Parameters.AddWithValue("@pus_ptid", taskId);
                    myCmd.Parameters.AddWithValue("@pus_printerID", printer);
                    // Every newly added printer starts with operation status 0. Readers such as
                    // getAllPrinterUpgradesByOpStatus depend on that starting value.
                    myCmd.Parameters.AddWithValue("@pus_operationStatus", 0);
                    myCmd.CommandTimeout = 90;
                    myCmd.CommandType = CommandType.StoredProcedure;
                    myCmd.Connection.Open();
                    myCmd.ExecuteNonQuery();
                    myCmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Add the PrinterUpgradePostStatus record.
        /// </summary>
        public void AddPrinterUpgradePostStatus(int printerUpgradeStatusID, int checkEveryTotal, int status)
        {
            using (SqlConnection dbConnection = new SqlConnection(Dsn))
            {
                // This plain insert does not check for an existing row with the same
                // PrinterUpgradeStatusID and CheckEveryTotal, so calling it twice stores two rows
                // for that pair.
                SqlCommand cmd = new SqlCommand("insert into PrinterUpgradePostStatus (PrinterUpgradeStatusID, CheckEveryTotal, Status) values (@PrinterUpgradeStatusID, @CheckEveryTotal, @Status)", dbConnection);
                cmd.Parameters.AddWithValue("@PrinterUpgradeStatusID", printerUpgradeStatusID);
                cmd.Parameters.AddWithValue("@CheckEveryTotal", checkEveryTotal);
                cmd.Parameters.AddWithValue("@Status", status);
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.Text;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Returns the Status of the post-status row for one printerUpgradeStatus ID and one
        /// CheckEveryTotal, or -1 when no such row exists.
        /// </summary>
        public int GetPrinterUpgradePostStatusByCheckEveryTotal(int printerStatusUpgradeID, int checkEveryTotal)
        {
            // -1 is the "no row found" result, so callers cannot tell it apart from a stored
            // Status of -1.
            int status = -1;
            using (SqlConnection dbConnection = new SqlConnection(Dsn))
            {
                // The query has no ORDER BY, so if duplicate rows exist for the pair, which one is
                // read first is not fixed.
                SqlCommand cmd = new SqlCommand("select Status from PrinterUpgradePostStatus where PrinterUpgradeStatusID = @PrinterUpgradeStatusID and CheckEveryTotal = @CheckEveryTotal", dbConnection);
                cmd.Parameters.AddWithValue("@PrinterUpgradeStatusID", printerStatusUpgradeID);
                cmd.Parameters.AddWithValue("@CheckEveryTotal", checkEveryTotal);
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.Text;
                cmd.Connection.Open();
                using (IDataReader dbReader = cmd.ExecuteReader())
                {
                    // Only the first row is read, unlike the getters below that loop and keep the
                    // last row.
                    if (dbReader.Read())
                    {
                        status = getDBInt32(dbReader, "Status");
                    }
                }
                cmd.Connection.Close();
            }
            return status;
        }

        /// <summary>
        /// Updates only an existing row. When no row matches the pair, nothing is inserted and the
        /// call still completes without error.
        /// </summary>
        public void UpdatePrinterUpgradePostStatusByCheckEveryTotal(int printerStatusUpgradeID, int checkEveryTotal, int status)
        {
            using (SqlConnection dbConnection = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("update PrinterUpgradePostStatus set Status = @Status where PrinterUpgradeStatusID = @PrinterUpgradeStatusID and CheckEveryTotal = @CheckEveryTotal", dbConnection);
                cmd.Parameters.AddWithValue("@Status", status);
                cmd.Parameters.AddWithValue("@PrinterUpgradeStatusID", printerStatusUpgradeID);
                cmd.Parameters.AddWithValue("@CheckEveryTotal", checkEveryTotal);
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.Text;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Set the printer operation status flag.
        /// </summary>
        /// <param name="status">the operation status to set.</param>
        /// <param name="pusId">the printerUpgradeStatus ID.</param>
        public void setOperationStatus(int status, int pusId)
        {
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_setOperationStatus", myConnection);
                myCmd.Parameters.AddWithValue("@pus_id", pusId);
                myCmd.Parameters.AddWithValue("@pus_operationStatus", status);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();
                myCmd.ExecuteNonQuery();
                myCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Get the printer operation status.
        /// </summary>
        /// <param name="pusId">the printerUpgradeStatus ID.</param>
        /// <returns>the operation status.</returns>
        public int getOperationStatus(int pusId)
        {
            // Stays -1 when the procedure returns no row.
            int result = -1;
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_GetOperationStatusById", myConnection);
                myCmd.Parameters.AddWithValue("@pus_id", pusId);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                using (IDataReader myReader = myCmd.ExecuteReader())
                {
                    // The loop keeps overwriting the value, so when several rows come back the
                    // last one wins. When no rows come back, the -1 default is returned.
                    while (myReader.Read())
                    {
                        // GetInt32 throws if the column is NULL, so a NULL status surfaces as an
                        // exception, not as -1.
                        result = myReader.GetInt32(0);
                    }
                }

                myCmd.Connection.Close();
                // Returning inside the using block still disposes the connection on the way out.
                return result;
            }
        }

        /// <summary>
        /// Set the printer pre-check status, for example, if the printer is skipped or not in an supported model.
        /// </summary>
        /// <param name="status">the operation status.</param>
        /// <param name="pusId">the printerUpgradeStatus ID.</param>
        public void setPreStatus(int status, int pusId)
        {
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_setPreStatus", myConnection);
                myCmd.Parameters.AddWithValue("@pus_id", pusId);
                myCmd.Parameters.AddWithValue("@pus_preStatus", status);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();
                myCmd.ExecuteNonQuery();
                myCmd.Connection.Close();
            }
        }
        
        /// <summary>
        /// Set the printer firmware send status.
        /// </summary>
        /// <param name="status">the send status to set.</param>
        /// <param name="pusId">the printerUpgradeStatus ID.</param>
        public void setSendStatus(int status, int pusId)
        {
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_setSendStatusById", myConnection);
                myCmd.Parameters.AddWithValue("@pus_id", pusId);
                myCmd.Parameters.AddWithValue("@pus_sendStatus", status);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();
                myCmd.ExecuteNonQuery();
                myCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Get all information of a specific upgrading task based on the task id.
        /// </summary>
        /// <param name="taskId">the task ID.</param>
        /// <returns>the task information.</returns>
        public DataTable getDataTableByTaskId(int taskId)
        {
            // The table is named after the task, for example task 42 gives "Task42".
            DataTable dataTable = new DataTable("Task" + taskId.ToString());
            // Inner joins drop any status row whose printer or task row is missing, so the result
            // can hold fewer printers than getPrinterIdsByTaskId returns for the same task.
            using (SqlDataAdapter dataCommand = new SqlDataAdapter("select printerUpgradeStatus.*, p_model, p_ipAddress, pt_name, pt_retryCounts, pt_nextAttemptAt from printerUpgradeStatus inner join printer on pus_printerID = p_printerID inner join printerUpgradeTasks on pus_ptid = pt_id where pus_ptid = " + taskId, Dsn))
            {
                // Fill opens and closes its own connection from the connection string, because no
                // open connection is supplied.
                dataCommand.Fill(dataTable);
                return dataTable;
            }
        }

        /// <summary>
        /// Returns every post-status check for one printerUpgradeStatus ID in ascending
        /// CheckEveryTotal order. The DataSet holds one table, which is empty when no checks exist.
        /// </summary>
        public DataSet getDataSetByPrinterUpgradeStatusId(int printerUpgradeStatusID)
        {
            DataSet result = new DataSet();
            // The join to printerUpgradeStatus means checks whose parent status row is gone are
            // not returned.
            using (SqlDataAdapter dataCommand = new SqlDataAdapter("select PrinterUpgradePostStatus.* from PrinterUpgradePostStatus inner join printerUpgradeStatus on pus_id = PrinterUpgradePostStatus.PrinterUpgradeStatusID where pus_id = @printerUpgradeStatusID order by PrinterUpgradePostStatus.PrinterUpgradeStatusID, PrinterUpgradePostStatus.CheckEveryTotal", Dsn))
            {
                dataCommand.SelectCommand.Parameters.AddWithValue("@printerUpgradeStatusID", printerUpgradeStatusID);
                dataCommand.Fill(result);
            }
            return result;
        }

        /// <summary>
        /// Returns only the post-status row with the highest CheckEveryTotal, together with the
        /// parent's operation status.
        /// </summary>
        public DataSet getFinalPrinterUpgradeStatusId(int printerUpgradeStatusID)
        {
            DataSet result = new DataSet();
            // Sorting CheckEveryTotal descending with TOP (1) picks the latest check. For checks
            // 1, 2 and 3, the row for 3 is returned. With no checks the table is empty, so the
            // operation status is not returned either.
            using (SqlDataAdapter dataCommand = new SqlDataAdapter("select top (1) PrinterUpgradePostStatus.*, pus_operationStatus from PrinterUpgradePostStatus inner join printerUpgradeStatus on pus_id = PrinterUpgradePostStatus.PrinterUpgradeStatusID where pus_id = @printerUpgradeStatusID order by PrinterUpgradePostStatus.PrinterUpgradeStatusID, PrinterUpgradePostStatus.CheckEveryTotal DESC", Dsn))
            {
                dataCommand.SelectCommand.Parameters.AddWithValue("@printerUpgradeStatusID", printerUpgradeStatusID);
                dataCommand.Fill(result);
            }
            return result;
        }

        /// <summary>
        /// Get printer Ids based on upgrading task id.
        /// </summary>
        /// <param name="taskId">the task ID.</param>
        /// <returns>a list of printer IDs.</returns>
        public List<int> getPrinterIdsByTaskId(int taskId)
        {
            // An empty list means the task has no printers, or the procedure matched nothing.
            List<int> printerIds = new List<int>();
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_GetPrinterIDsByTaskId", myConnection);
                myCmd.Parameters.AddWithValue("@pus_ptid", taskId);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                using (IDataReader myReader = myCmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        printerIds.Add(myReader.GetInt32(0));
                    }
                }

                myCmd.Connection.Close();
                return printerIds;
            }
        }

        /// <summary>
        /// Get upgrade type based on the printer ID and its manufacturer ID.
        /// </summary>
        /// <param name="printerId">the printer ID</param>
        /// <param name="manufacturerID">the manufacturer ID</param>
        /// <param name="taskId">the upgrade task ID</param>
        /// <returns>upgrade type.</returns>
        public int getUpgradeTypeByPrinterId(int printerId, int manufacturerID, int taskId)
        {
            // Stays -1 when no upgrade type is found for the printer, manufacturer and task.
            int upgradeType = -1;
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_GetUpgradeType", myConnection);
                myCmd.Parameters.AddWithValue("@p_printerId", printerId);
                myCmd.Parameters.AddWithValue("@manufacturerID", manufacturerID);
                myCmd.Parameters.AddWithValue("@taskId", taskId);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                using (IDataReader myReader = myCmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        upgradeType = myReader.GetInt32(0);
                    }
                }

                myCmd.Connection.Close();
                return upgradeType;
            }
        }

        /// <summary>
        /// Get printerUpgradeStatus id based on printer ID and its associated task ID.
        /// </summary>
        /// <param name="printerId">the printer ID</param>
        /// <param name="taskId">the task ID</param>
        /// <returns>the printerUpgradeStatus ID.</returns>
        public int getPrinterUpgradeStatusId(int printerId, int taskId)
        {
            // Stays -1 when the printer is not part of the task.
            int printerUpgradeStatusID = -1;
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_GetStatusId", myConnection);
                myCmd.Parameters.AddWithValue("@pus_printerId", printerId);
                myCmd.Parameters.AddWithValue("@pus_ptid", taskId);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                using (IDataReader myReader = myCmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        // If a printer appears more than once in a task, the ID from the last row
                        // read is returned.
                        printerUpgradeStatusID = myReader.GetInt32(0);
                    }
                }

                myCmd.Connection.Close();
                return printerUpgradeStatusID;
            }
        }

        /// <summary>
        /// Get the firmware send status.
        /// </summary>
        /// <param name="pus_id">the printerUpgradeStatus ID.</param>
        /// <returns>firmware send status.</returns>
        public int getSendStatus(int pus_id)
        {
            int sendStatus = -1;
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_GetSendStatus", myConnection);
                myCmd.Parameters.AddWithValue("@pus_id", pus_id);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                using (IDataReader myReader = myCmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        sendStatus = myReader.GetInt32(0);
                    }
                }

                myCmd.Connection.Close();
                return sendStatus;
            }
        }

        /// <summary>
        /// Returns the count from printerUpgradeStatus_GetNotSucceededCount for a task, or -1 when
        /// the procedure returns no row. The local variable reuses the name sendStatus but holds
        /// this count.
        /// </summary>
        public int getNotSucceededCount(int pus_ptId)
        {
            // -1 here means no row came back. It is not a count of zero.
            int sendStatus = -1;
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_GetNotSucceededCount", myConnection);
                myCmd.Parameters.AddWithValue("@pus_ptid", pus_ptId);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                using (IDataReader myReader = myCmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        sendStatus = myReader.GetInt32(0);
                    }
                }

                myCmd.Connection.Close();
                return sendStatus;
            }
        }

        /// <summary>
        /// Get the number of polls that were attempted.
        /// </summary>
        /// <param name="pus_id">the printerUpgradeStatus ID.</param>
        /// <returns>the number of polls.</returns>
        public int getPollCount(int pus_id)
        {
            // -1 means no row was returned, which differs from a stored count of 0.
            int pollCount = -1;
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_GetPollCount", myConnection);
                myCmd.Parameters.AddWithValue("@pus_id", pus_id);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                using (IDataReader myReader = myCmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        pollCount = myReader.GetInt32(0);
                    }
                }
                myCmd.Connection.Close();
                return pollCount;
            }
        }

        /// <summary>
        /// Get the number of attempts to check a printer's firmware version.
        /// </summary>
        /// <param name="pus_id">the printerUpgradeStatus ID.</param>
        /// <returns>number of attempts.</returns>
        public int getAttempts(int pus_id)
        {
            int attempts = -1;
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_GetAttempts", myConnection);
                myCmd.Parameters.AddWithValue("@pus_id", pus_id);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                using (IDataReader myReader = myCmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        attempts = myReader.GetInt32(0);
                    }
                }
                myCmd.Connection.Close();
                return attempts;
            }
        }

        /// <summary>
        /// Get the printerUpgradeStatus poll date time.
        /// </summary>
        /// <param name="pus_id">the printerUpgradeStatus ID.</param>
        /// <returns>the DateTime object.</returns>
        public DateTime getPollDate(int pus_id)
        {
            // Defaults to DateTime.MinValue, which is what callers get when no row is returned.
            DateTime pollDate = new DateTime();
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_GetPollDate", myConnection);
                myCmd.Parameters.AddWithValue("@pus_id", pus_id);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                using (IDataReader myReader = myCmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        // GetDateTime throws when the poll date column is NULL.
                        pollDate = myReader.GetDateTime(0);
                    }
                }
                myCmd.Connection.Close();
                return pollDate;
            }
        }

        /// <summary>
        /// Get the original firmware.
        /// </summary>
        /// <param name="pus_id">the PrinterUpgradeStatus id</param>
        /// <returns>The original firmware version.</returns>
        public string getOriginalFirmware(int pus_id)
        {
            // An empty string means no row was found.
            string firmware = "";
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_GetOriginalFirmware", myConnection);
                myCmd.Parameters.AddWithValue("@pus_id", pus_id);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                using (IDataReader myReader = myCmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        // GetString throws on a NULL firmware value, unlike getFinalFirmware,
                        // which maps NULL to null.
                        firmware = myReader.GetString(0);
                    }
                }
                myCmd.Connection.Close();
            }
            return firmware;
        }

        /// <summary>
        /// Get the final firmware
        /// </summary>
        /// <param name="pus_id">the PrinterUpgradeStatus id</param>
        /// <returns>return the printer's final firmware</returns>
        public string getFinalFirmware(int pus_id)
        {
            // Three results are possible: "" when no row is found, null when the row exists but
            // its firmware is NULL, and otherwise the stored string.
            string firmware = "";
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                using (SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_GetFinalFirmware", myConnection))
                {
                    myCmd.Parameters.AddWithValue("@pus_id", pus_id);
                    myCmd.CommandTimeout = 90;
                    myCmd.CommandType = CommandType.StoredProcedure;
                    myCmd.Connection.Open();

                    using (IDataReader myReader = myCmd.ExecuteReader())
                    {
                        while (myReader.Read())
                        {
                            // Checking IsDBNull first keeps a NULL column from throwing in
                            // GetString.
                            firmware = myReader.IsDBNull(0) ? null : myReader.GetString(0);
                        }
                    }

                    myCmd.Connection.Close();
                }

                return firmware;
            }
        }

        /// <summary>
        /// Update the time that the printer firmware version was pinged.
        /// </summary>
        /// <param name="time">the poll time.</param>
        /// <param name="pus_id">the PrinterUpgradeStatus ID</param>
        public void setPollDate(DateTime time, int pus_id)
        {
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_setPollDate", myConnection);
                myCmd.Parameters.AddWithValue("@pus_pollDate", time);
                myCmd.Parameters.AddWithValue("@pus_id", pus_id);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                myCmd.ExecuteNonQuery();
                myCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Update the number polls for polling the printer firmware version.
        /// </summary>
        /// <param name="count">the number of polls </param>
        /// <param name="pus_id">the PrinterUpgradeStatus ID</param>
        public void setPollCount(int count, int pus_id)
        {
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_setPollCount", myConnection);
                myCmd.Parameters.AddWithValue("@pus_id", pus_id);
                myCmd.Parameters.AddWithValue("@pus_pollCount", count);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                myCmd.ExecuteNonQuery();
                myCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Update the number of attempts for polling the printer firmware version.
        /// </summary>
        /// <param name="attempt">the number of attempts.</param>
        /// <param name="pus_id">the PrinterUpgradeStatus ID</param>
        public void setAttempts(int attempt, int pus_id)
        {
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_setAttempts", myConnection);
                myCmd.Parameters.AddWithValue("@pus_attempt", attempt);
                myCmd.Parameters.AddWithValue("@pus_id", pus_id);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                myCmd.ExecuteNonQuery();
                myCmd.Connection.Close();
            }
        }
        
        /// <summary>
        /// Get and write the original firmware to the db.
        /// </summary>
        /// <param name="pus_id">the printerUpgradeStatus ID</param>
        /// <returns>the firmware</returns>
        public string setOriginalFirmware(int pus_id)
        {
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_SetOriginalFirmware", myConnection);
                myCmd.Parameters.AddWithValue("@pus_id", pus_id);
                // The output parameter is sized at 255 NVarChar characters, so a longer value
                // written by the procedure is cut to that length.
                SqlParameter firmware = new SqlParameter("@firmware", SqlDbType.NVarChar, 255);
                firmware.Direction = ParameterDirection.Output;
                myCmd.Parameters.Add(firmware);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                // Output parameter values are filled in only after the procedure has run, so
                // firmware.Value is read after ExecuteNonQuery.
                myCmd.ExecuteNonQuery();
                myCmd.Connection.Close();
                // If the procedure leaves the output as NULL, DBNull.ToString gives an empty
                // string, so callers see "" instead of null.
                return firmware.Value.ToString();
            }
        }

        /// <summary>
        /// Get and write the current firmware to DB
        /// </summary>
        /// <param name="pus_id">the printerUpgradeStatus ID</param>
        /// <returns>the latest firmware string</returns>
        public string setFinalFirmware(int pus_id)
        {
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_SetFinalFirmware", myConnection);
                myCmd.Parameters.AddWithValue("@pus_id", pus_id);
                SqlParameter firmware = new SqlParameter("@firmware", SqlDbType.NVarChar, 255);
                firmware.Direction = ParameterDirection.Output;
                myCmd.Parameters.Add(firmware);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                myCmd.ExecuteNonQuery();
                myCmd.Connection.Close();
                // If the output is NULL, this returns "" rather than null, which differs from
                // getFinalFirmware's null.
                return firmware.Value.ToString();
            }
        }

        /// <summary>
        /// Get all printerUpgradeStatus in verifying stage
        /// </summary>
        /// <returns>return printerUpgradeStatus in verifying stage</returns>
        public List<int> getAllVerifyingPrinterUpgrades()
        {
            // Operation status 2 is the value this class uses to select printers in the verifying
            // stage.
            return getAllPrinterUpgradesByOpStatus(2);
        }

        /// <summary>
        /// Returns the printerUpgradeStatus IDs for any operation status. The procedure name
        /// mentions verifying, but the status it filters on comes from the argument.
        /// </summary>
        public List<int> getAllPrinterUpgradesByOpStatus(int operationStatus)
        {
            List<int> pusIds = new List<int>();
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_GetAllVerifyingPrinterUpgrades", myConnection);
                myCmd.Parameters.AddWithValue("@pus_operationStatus", operationStatus);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();
                using (IDataReader myReader = myCmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        // GetInt32 throws on a NULL ID, so the result holds only non-null IDs when
                        // it returns at all.
                        pusIds.Add(myReader.GetInt32(0));
                    }
                }

                myCmd.Connection.Close();
            }
            return pusIds;
        }

        /// <summary>
        /// Get printer Id by pus id
        /// </summary>
        /// <returns>the printer Id</returns>
        public int getPrinterId(int pus_id)
        {
            // Stays -1 when the printerUpgradeStatus ID is unknown.
            int printerId = -1;
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_GetPrinterId", myConnection);
                myCmd.Parameters.AddWithValue("@pus_id", pus_id);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                using (IDataReader myReader = myCmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        printerId = myReader.GetInt32(0);
                    }
                }

                myCmd.Connection.Close();
            }
            return printerId;
        }

        /// <summary>
        /// Get task ID by pus id
        /// </summary>
        /// <returns>the task ID</returns>
        public int getTaskId(int pus_id)
        {
            // Stays -1 when the printerUpgradeStatus ID is unknown.
            int taskId = -1;
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_GetTaskId", myConnection);
                myCmd.Parameters.AddWithValue("@pus_id", pus_id);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                using (IDataReader myReader = myCmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        taskId = myReader.GetInt32(0);
                    }
                }

                myCmd.Connection.Close();
            }
            return taskId;
        }

        public int getTotalUpgrades(int taskId)
        {
            // -1 means the procedure returned no row, not that the task has zero upgrades.
            int totalUpgrades = -1;
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_GetTotalUpgrades", myConnection);
                myCmd.Parameters.AddWithValue("@pus_ptid", taskId);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                using (IDataReader myReader = myCmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        totalUpgrades = myReader.GetInt32(0);
                    }
                }
                myCmd.Connection.Close();
            }
            return totalUpgrades;
        }

        /// <summary>
        /// Returns the hop order of a multi-step upgrade, or -1 when no row is found.
        /// </summary>
        public int getPrinterHop(int pusId)
        {
            int hopOrder = -1;
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_GetHopOrder", myConnection);
                myCmd.Parameters.AddWithValue("@pus_id", pusId);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                using (IDataReader myReader = myCmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        hopOrder = myReader.GetInt32(0);
                    }
                }
                myCmd.Connection.Close();
            }
            return hopOrder;
        }

        /// <summary>
        /// Stores the hop order of a multi-step upgrade for one printerUpgradeStatus row.
        /// </summary>
        public void setPrinterHop(int pusId, int hopOrder)
        {
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                using (SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_SetHopOrder", myConnection))
                {
                    myCmd.Parameters.AddWithValue("@pus_id", pusId);
                    // The procedure takes the hop order under the parameter name @pus_fileOrder,
                    // so this name has to match the procedure and not the C# argument.
                    myCmd.Parameters.AddWithValue("@pus_fileOrder", hopOrder);
                    // This call allows 60 seconds, while most calls in this class allow 90.
                    myCmd.CommandTimeout = 60;
                    myCmd.CommandType = CommandType.StoredProcedure;
                    myCmd.Connection.Open();

                    myCmd.ExecuteNonQuery();
                    myCmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Reads the current firmware for one hop of one printer's upgrade. It returns "" when no
        /// row exists and null when the stored value is NULL.
        /// </summary>
        public string getCurrentFirmware(int pus_id, int hopId)
        {
            string firmware = "";
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                using (SqlCommand myCmd = new SqlCommand("PrinterUpgradeMultiHopStatus_GetCurrentFirmware", myConnection))
                {
                    myCmd.Parameters.AddWithValue("@pumhs_pusID", pus_id);
                    myCmd.Parameters.AddWithValue("@pumhs_hopID", hopId);
                    myCmd.CommandTimeout = 90;
                    myCmd.CommandType = CommandType.StoredProcedure;
                    myCmd.Connection.Open();

                    using (IDataReader myReader = myCmd.ExecuteReader())
                    {
                        while (myReader.Read())
                        {
                            firmware = myReader.IsDBNull(0) ? null : myReader.GetString(0);
                        }
                    }
                    myCmd.Connection.Close();
                }
                return firmware;
            }
        }

        /// <summary>
        /// Takes no firmware value, so whatever value is written is decided by the procedure from
        /// the two IDs.
        /// </summary>
        public void setCurrentFirmware(int pus_id, int hopId)
        {
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("PrinterUpgradeMultiHopStatus_SetCurrentFirmware", myConnection);
                myCmd.Parameters.AddWithValue("@pumhs_pusID", pus_id);
                myCmd.Parameters.AddWithValue("@pumhs_hopID", hopId);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                myCmd.ExecuteNonQuery();
                myCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Reads the target firmware for one hop. It returns "" when no row exists and null when
        /// the stored value is NULL.
        /// </summary>
        public string getNewFirmware(int pus_id, int hopId)
        {
            string firmware = "";
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                using (SqlCommand myCmd = new SqlCommand("PrinterUpgradeMultiHopStatus_GetNewFirmware", myConnection))
                {
                    myCmd.Parameters.AddWithValue("@pumhs_pusID", pus_id);
                    myCmd.Parameters.AddWithValue("@pumhs_hopID", hopId);
                    myCmd.CommandTimeout = 90;
                    myCmd.CommandType = CommandType.StoredProcedure;
                    myCmd.Connection.Open();

                    using (IDataReader myReader = myCmd.ExecuteReader())
                    {
                        while (myReader.Read())
                        {
                            firmware = myReader.IsDBNull(0) ? null : myReader.GetString(0);
                        }
                    }
                    myCmd.Connection.Close();
                }
                return firmware;
            }
        }

        public void setNewFirmware(int pus_id, int hopId)
        {
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("PrinterUpgradeMultiHopStatus_SetNewFirmware", myConnection);
                myCmd.Parameters.AddWithValue("@pumhs_pusID", pus_id);
                myCmd.Parameters.AddWithValue("@pumhs_hopID", hopId);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                myCmd.ExecuteNonQuery();
                myCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Returns the pre-check status for one hop, or -1 when no hop row exists.
        /// </summary>
        public int getHopPreStatus(int pus_id, int hopId)
        {
            int preStatus = -1;
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("PrinterUpgradeMultiHopStatus_getPreStatus", myConnection);
                myCmd.Parameters.AddWithValue("@pumhs_pusID", pus_id);
                myCmd.Parameters.AddWithValue("@pumhs_hopID", hopId);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                using (IDataReader myReader = myCmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        // GetInt32 throws if the hop's pre-status is NULL.
                        preStatus = myReader.GetInt32(0);
                    }
                }
                myCmd.Connection.Close();
            }
            return preStatus;
        }

        public void setHopPreStatus(int pus_id, int hopId, int preStatus)
        {
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("PrinterUpgradeMultiHopStatus_setPreStatus", myConnection);
                myCmd.Parameters.AddWithValue("@pumhs_pusID", pus_id);
                myCmd.Parameters.AddWithValue("@pumhs_hopID", hopId);
                myCmd.Parameters.AddWithValue("@pumhs_preStatus", preStatus);
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.CommandTimeout = 60;
                myCmd.Connection.Open();

                myCmd.ExecuteNonQuery();
                myCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Returns the send status for one hop, or -1 when no hop row exists.
        /// </summary>
        public int getHopSendStatus(int pus_id, int hopId)
        {
            int sendStatus = -1;
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("PrinterUpgradeMultiHopStatus_getSendStatus", myConnection);
                myCmd.Parameters.AddWithValue("@pumhs_pusID", pus_id);
                myCmd.Parameters.AddWithValue("@pumhs_hopID", hopId);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                using (IDataReader myReader = myCmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        sendStatus = myReader.GetInt32(0);
                    }
                }
                myCmd.Connection.Close();
            }
            return sendStatus;
        }

        public void setHopSendStatus(int pus_id, int hopId, int sendStatus)
        {
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("PrinterUpgradeMultiHopStatus_setSendStatus", myConnection);
                myCmd.Parameters.AddWithValue("@pumhs_pusID", pus_id);
                myCmd.Parameters.AddWithValue("@pumhs_hopID", hopId);
                myCmd.Parameters.AddWithValue("@pumhs_sendStatus", sendStatus);
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.CommandTimeout = 60;
                myCmd.Connection.Open();

                myCmd.ExecuteNonQuery();
                myCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Returns the overall status for one hop, or -1 when no hop row exists.
        /// </summary>
        public int getHopStatus(int pus_id, int hopId)
        {
            int status = -1;
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("PrinterUpgradeMultiHopStatus_getStatus", myConnection);
                myCmd.Parameters.AddWithValue("@pumhs_pusID", pus_id);
                myCmd.Parameters.AddWithValue("@pumhs_hopID", hopId);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                using (IDataReader myReader = myCmd.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        status = myReader.GetInt32(0);
                    }
                }
                myCmd.Connection.Close();
            }
            return status;
        }

        public void setHopStatus(int pus_id, int hopId, int status)
        {
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("PrinterUpgradeMultiHopStatus_setStatus", myConnection);
                myCmd.Parameters.AddWithValue("@pumhs_pusID", pus_id);
                myCmd.Parameters.AddWithValue("@pumhs_hopID", hopId);
                myCmd.Parameters.AddWithValue("@pumhs_status", status);
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.CommandTimeout = 60;
                myCmd.Connection.Open();

                myCmd.ExecuteNonQuery();
                myCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Removes rows by task through printerUpgradeStatus_DeleteByTaskId. Which related rows are
        /// also removed depends on that procedure.
        /// </summary>
        public void deleteByTaskId(int taskId)
        {
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_DeleteByTaskId", myConnection);
                // The procedure expects the name @pusTaskId, unlike the @pus_ptid used elsewhere
                // for the same task ID.
                myCmd.Parameters.AddWithValue("@pusTaskId", taskId);
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.CommandTimeout = 60;
                myCmd.Connection.Open();

                myCmd.ExecuteNonQuery();
                myCmd.Connection.Close();
            }
        }

        /// <summary>
        /// This differs from getDataTableByTaskId only in letter case and data source. It reads
        /// through printerUpgradeStatus_GetUpgradeStatus, so its columns follow that procedure
        /// rather than the inline join.
        /// </summary>
        public DataTable GetDataTableByTaskId(int taskId)
        {
            DataTable dataTable = new DataTable("Task" + taskId.ToString());
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("printerUpgradeStatus_GetUpgradeStatus", myConnection);
                myCmd.Parameters.AddWithValue("@pus_ptid", taskId);
                myCmd.CommandTimeout = 90;
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.Connection.Open();

                // The adapter is given a connection that is already open. Fill leaves an open
                // connection open, so the explicit Close below is what closes it before disposal.
                SqlDataAdapter dataCommand = new SqlDataAdapter(myCmd);
                dataCommand.Fill(dataTable);
                myCmd.Connection.Close();
            }

            return dataTable;
        }

        /// <summary>
        /// Set the current firmware from the original firmware.
        /// </summary>
        /// <param name="pus_id">the printerUpgradeStatus ID</param>
        public void setCurrentFirmwareByOriginal(int pus_id)
        {
            // Works on every hop row of the printerUpgradeStatus ID, because no hop ID is passed.
            using (SqlConnection myConnection = new SqlConnection(Dsn))
            {
                SqlCommand myCmd = new SqlCommand("PrinterUpgradeMultiHopStatus_SetCurrentFirmwareByOriginal", myConnection);
                myCmd.Parameters.AddWithValue("@pumhs_pusID", pus_id);
                myCmd.CommandType = CommandType.StoredProcedure;
                myCmd.CommandTimeout = 60;
                myCmd.Connection.Open();

                myCmd.ExecuteNonQuery();
                myCmd.Connection.Close();
            }
        }
    }
}
