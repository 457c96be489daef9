using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CommandType = System.Data.CommandType;
using System.Xml.Linq;
using System.Linq;

namespace Obrefen.CWW.CWWLib.Sql
{

    internal class JobDB : BaseDB, IJobDB
    {
        #region constants

        /// <summary>
        /// One hour; applied to every command here so long reports and bulk updates are not cut off
        /// at the default 30 seconds.
        /// </summary>
        private const int DBTimeout = 3600; // in sec

        #endregion constants

        /// <summary>
        /// Don't use default constructor. Instead, use JobDB( string Dsn ).
        /// </summary>
        [System.Obsolete("Don't use JobDB(); use JobDB( string Dsn ) instead")]
        public JobDB()
        { }
        public JobDB(string Dsn)
            : base(Dsn)
        { }

        public long addJob(Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job job)
        {

            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                conn.Open();
                // The key returned by the insert is written back onto the caller's job object, so
                // the same instance carries its database key after this call.
                job.JobPK = addJobObject(job, conn, null);
                conn.Close();
                return job.JobPK;
            }
        }

        public void addJobArchive(JobDataType job)
        {

            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                conn.Open();

                addJobObjectArchive(job, conn, null);

                conn.Close();

            }
        }

        private void addJobObjectArchive(JobDataType job, SqlConnection conn, SqlTransaction transaction)
        {
            // The caller owns the connection and optional transaction; this method neither opens
            // nor closes them.
            SqlCommand cmd = new SqlCommand("job_InsertArchive", conn);
            cmd.Transaction = transaction;

            cmd.Parameters.AddWithValue("@j_jobID", job.JobID);
            cmd.Parameters.AddWithValue("@j_jobPK", job.JobPK);
            cmd.Parameters.AddWithValue("@j_ownerUser", job.NetworkUserName ?? string.Empty);
            // Archived jobs carry no device details, so the device columns are stored as empty
            // strings rather than NULL.
            cmd.Parameters.AddWithValue("@j_deviceIP", "");
            cmd.Parameters.AddWithValue("@j_deviceMACAddress", "");
            cmd.Parameters.AddWithValue("@j_deviceDnsName", "");
            cmd.Parameters.AddWithValue("@j_deviceSerialNumber", "");
            cmd.Parameters.AddWithValue("@j_deviceModel", "");
            cmd.Parameters.AddWithValue("@j_queueName", job.QueueName);
            cmd.Parameters.AddWithValue("@j_portName", job.PortName);
            cmd.Parameters.AddWithValue("@j_printServerName", job.PrintServerName);
            cmd.Parameters.AddWithValue("@j_clientMachineName", job.ClientMachineName);
            cmd.Parameters.AddWithValue("@j_jobCompletionTime", job.JobCompletionTime);
            cmd.Parameters.AddWithValue("@j_jobSubmissionTime", job.JobSubmissionTime);
            cmd.Parameters.AddWithValue("@j_documentName", job.DocumentName);
            cmd.Parameters.AddWithValue("@j_contentSize", job.ContentSize);
            cmd.Parameters.AddWithValue("@j_pageCount", job.PageCount);
            cmd.Parameters.AddWithValue("@j_bwPageCount", job.BWPageCount);
            cmd.Parameters.AddWithValue("@j_colorPageCount", job.ColorPageCount);
            cmd.Parameters.AddWithValue("@j_copiesPrinted", job.CopiesPrinted);
            cmd.Parameters.AddWithValue("@j_mediaType", job.MediaType);
            cmd.Parameters.AddWithValue("@j_mediaSize", job.MediaSize);
            cmd.Parameters.AddWithValue("@j_colorPrint", job.IsColor);
            cmd.Parameters.AddWithValue("@j_duplexPrint", job.DuplexPrint);
            cmd.Parameters.AddWithValue("@j_jobType", (byte)job.JobType);
            cmd.Parameters.AddWithValue("@j_jobAcctSource", job.JobSource);

            cmd.Parameters.AddWithValue("@j_devJobCompletionTime", job.DeviceJobCompletionTime);
            cmd.Parameters.AddWithValue("@j_userID", job.AccountingUserName);
            cmd.Parameters.AddWithValue("@j_userAccountID", job.BillingUnit);
            cmd.Parameters.AddWithValue("@j_uniqueID", job.UniqueID);
            // Archive rows get document type 0 and no overflow, whatever the source job held.
            cmd.Parameters.AddWithValue("@j_documentTypeID", 0);
            cmd.Parameters.AddWithValue("@j_printServerMacAddress", job.PrintServerMacAddress);
            cmd.Parameters.AddWithValue("@j_overflowOccured", false);
            cmd.Parameters.AddWithValue("@j_jobUniqueID", job.JobUniqueID);
            cmd.Parameters.AddWithValue("@j_nUp", job.NUp);
            cmd.Parameters.AddWithValue("@j_inputTrayIndex", job.InputTrayIndex);
            // The three prices are written together or not at all: without a total price, black
            // and colour prices are stored as NULL too.
            if (job.ChargebackPrice.HasValue)
            {
                cmd.Parameters.AddWithValue("@j_chargebackPrice", job.ChargebackPrice);
                cmd.Parameters.AddWithValue("@j_chargebackPriceBlack", job.ChargebackPriceBlack);
                cmd.Parameters.AddWithValue("@j_chargebackPriceColor", job.ChargebackPriceColor);
            }
            else
            {
                cmd.Parameters.AddWithValue("@j_chargebackPrice", DBNull.Value);
                cmd.Parameters.AddWithValue("@j_chargebackPriceBlack", DBNull.Value);
                cmd.Parameters.AddWithValue("@j_chargebackPriceColor", DBNull.Value);
            }
            cmd.Parameters.AddWithValue("@j_colorMode", job.ColorMode);
            // Use NULL, when JobTypeSelection was not set.
            if (job.JobTypeSelection != null)
            {
                cmd.Parameters.AddWithValue("@j_jobTypeSelection", job.JobTypeSelection);
            }
            else
            {
                cmd.Parameters.AddWithValue("@j_jobTypeSelection", DBNull.Value);
            }
            // Use NULL, when PdlType was not set.
            if (job.PdlType != null)
            {
                cmd.Parameters.AddWithValue("@j_pdlType", job.PdlType);
            }
            else
            {
                cmd.Parameters.AddWithValue("@j_pdlType", DBNull.Value);
            }
            cmd.CommandTimeout = DBTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.ExecuteNonQuery();
        }

        private long addJobObject(Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job job, SqlConnection conn, SqlTransaction transaction)
        {
            SqlCommand cmd = new SqlCommand("job_Insert", conn);
            cmd.Transaction = transaction;

            cmd.Parameters.AddWithValue("@j_jobID", job.intJobID);
            cmd.Parameters.AddWithValue("@j_ownerUser", job.strUser);
            cmd.Parameters.AddWithValue("@j_deviceIP", job.strDeviceIP);
            cmd.Parameters.AddWithValue("@j_deviceMACAddress", job.strDeviceMacAddress);
            cmd.Parameters.AddWithValue("@j_deviceDnsName", job.strDeviceDnsName);
            cmd.Parameters.AddWithValue("@j_deviceSerialNumber", job.strDeviceSerialNumber);
            cmd.Parameters.AddWithValue("@j_deviceModel", job.strDeviceModel);
            cmd.Parameters.AddWithValue("@j_queueName", job.strQueueName);
            cmd.Parameters.AddWithValue("@j_portName", job.strPortName);
            cmd.Parameters.AddWithValue("@j_printServerName", job.strPrintSvrName);
            cmd.Parameters.AddWithValue("@j_clientMachineName", job.strClientMachineName);
            cmd.Parameters.AddWithValue("@j_jobCompletionTime", job.datCompletionTime);
            cmd.Parameters.AddWithValue("@j_jobSubmissionTime", job.datSubmissionTime);
            cmd.Parameters.AddWithValue("@j_documentName", job.strDocumentName);
            cmd.Parameters.AddWithValue("@j_contentSize", job.intContentSize);
            cmd.Parameters.AddWithValue("@j_pageCount", job.intPageCount);
            cmd.Parameters.AddWithValue("@j_bwPageCount", job.intBWPageCount);
            cmd.Parameters.AddWithValue("@j_colorPageCount", job.intColorPageCount);
            cmd.Parameters.AddWithValue("@j_copiesPrinted", job.intCopies);
            cmd.Parameters.AddWithValue("@j_mediaType", job.strMediaType);
            cmd.Parameters.AddWithValue("@j_mediaSize", job.strMediaSize);
            cmd.Parameters.AddWithValue("@j_colorPrint", job.blnColorPrint);
            cmd.Parameters.AddWithValue("@j_duplexPrint", job.blnDuplexPrint);
            cmd.Parameters.AddWithValue("@j_jobType", (byte)job.JobType);
            cmd.Parameters.AddWithValue("@j_jobAcctSource", job.strAcctSource);

            cmd.Parameters.AddWithValue("@j_devJobCompletionTime", job.datDeviceCompletionTime);
            cmd.Parameters.AddWithValue("@j_userID", job.strUserID);
            cmd.Parameters.AddWithValue("@j_userAccountID", job.strUserAccountID);
            cmd.Parameters.AddWithValue("@j_uniqueID", job.uniqueID);
            cmd.Parameters.AddWithValue("@j_documentTypeID", job.documentTypeID);
            cmd.Parameters.AddWithValue("@j_printServerMacAddress", job.strPrintSvrMacAddress);
            cmd.Parameters.AddWithValue("@j_overflowOccured", job.blnOverflowOccured);
            cmd.Parameters.AddWithValue("@j_jobUniqueID", job.jobUniqueID);
            cmd.Parameters.AddWithValue("@j_nUp", job.intNUp);
            cmd.Parameters.AddWithValue("@j_inputTrayIndex", job.strInputTrayIndex);
            if (job.ChargebackPrice.HasValue)
            {
                cmd.Parameters.AddWithValue("@j_chargebackPrice", job.ChargebackPrice);
                cmd.Parameters.AddWithValue("@j_chargebackPriceBlack", job.ChargebackPriceBlack);
                cmd.Parameters.AddWithValue("@j_chargebackPriceColor", job.ChargebackPriceColor);
            }
            else
            {
                cmd.Parameters.AddWithValue("@j_chargebackPrice", DBNull.Value);
                cmd.Parameters.AddWithValue("@j_chargebackPriceBlack", DBNull.Value);
                cmd.Parameters.AddWithValue("@j_chargebackPriceColor", DBNull.Value);
            }
            cmd.Parameters.AddWithValue("@j_colorMode", job.ColorMode);
            // Unlike the archive insert, these strings are passed as is, so a null value here
            // reaches the procedure without a DBNull substitute.
            cmd.Parameters.AddWithValue("@j_jobTypeSelection", job.strJobTypeSelection);
            cmd.Parameters.AddWithValue("@j_pdlType", job.strPdlType);

            SqlParameter outparam = new SqlParameter();
            outparam.Direction = ParameterDirection.Output;
            outparam.ParameterName = "@j_newID";
            outparam.SqlDbType = SqlDbType.BigInt;
            outparam.Value = 0;
            cmd.Parameters.Add(outparam);

            cmd.CommandTimeout = DBTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.ExecuteNonQuery();

            // The stored procedure fills @j_newID with the new row key; parsing its string form
            // throws if the procedure leaves it NULL, so a failed insert surfaces as an exception
            // rather than a zero key.
            return long.Parse(outparam.Value.ToString());
        }

        public DateTime getOldestCompletionTime()
        {

            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("job_GetOldestCompletionTime", conn);

                SqlParameter outparam = new SqlParameter();
                outparam.Direction = ParameterDirection.Output;
                outparam.ParameterName = "@j_completionTime";
                outparam.SqlDbType = SqlDbType.DateTime;
                outparam.Value = 0;
                cmd.Parameters.Add(outparam);

                cmd.CommandTimeout = DBTimeout;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
                // The output parameter is seeded with 0 only to give it a value before execution;
                // the procedure's result replaces it.
                if (outparam.Value is DBNull)
                {
                    // An empty job table gives a NULL output value; the current time is returned
                    // then, so a date range starting from the oldest job collapses to an empty
                    // span instead of failing.
                    return DateTime.Now;
                }
                else
                {
                    // The value round-trips through its string form, so parsing depends on the
                    // current culture matching the one that formatted it.
                    return DateTime.Parse(outparam.Value.ToString());
                }
            }
        }

        // --- Get IDataReaders ---------------------------------------------------------
        public IDataReader getUsersForReport(string reportColumns, DateTime from, DateTime to, bool bAllRecords)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd = new SqlCommand("spGetUserSummary", conn);

            {
                // Only the date range is passed; reportColumns and bAllRecords do not change the
                // command.
                cmd.Parameters.Add("@from", from);
                cmd.Parameters.Add("@to", to);
            }

            cmd.CommandTimeout = DBTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            // CloseConnection hands the connection's lifetime to the reader: the caller must
            // dispose the returned reader, or the connection stays open.
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader getBasicJobStats(DateTime from, DateTime to, bool bAllRecords, Job.JobTypes jobType)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd = null;
            // The "All" procedures take no date parameters, so from and to are used only when a
            // range is requested.
            if (bAllRecords)
            {
                cmd = new SqlCommand("job_GetJobBasicStatsAll", conn);
            }
            else
            {
                cmd = new SqlCommand("job_GetJobBasicStats", conn);
                cmd.Parameters.Add("@from", from);
                cmd.Parameters.Add("@to", to);
            }
            // The job type is passed as a byte to match the (byte) cast used when jobs are
            // inserted.
            cmd.Parameters.Add("@jobtype", (byte)jobType);
            cmd.CommandTimeout = DBTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
        public IDataReader getJobsByTimespanPrinterID(DateTime from, DateTime to, int printerID)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd = new SqlCommand("job_GetByTimespanPrinterID", conn)
            {
                Parameters =
                {                    
                    {"@from",from},
                    {"@to",to},                    
                    {"@printerID",printerID}
                },
                CommandTimeout = DBTimeout,
                CommandType = CommandType.StoredProcedure
            };
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader getDuplexPageCount(DateTime from, DateTime to, bool bAllRecords, Job.JobTypes jobType)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd = null;
            if (bAllRecords)
            {
                cmd = new SqlCommand("job_GetDuplexPagesAll", conn);
            }
            else
            {
                cmd = new SqlCommand("job_GetDuplexPages", conn);
                cmd.Parameters.Add("@from", from);
                cmd.Parameters.Add("@to", to);
            }
            cmd.Parameters.Add("@jobtype", (byte)jobType);
            cmd.CommandTimeout = DBTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader getColorPageCount(DateTime from, DateTime to, bool bAllRecords, Job.JobTypes jobType)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd = null;
            if (bAllRecords)
            {
                cmd = new SqlCommand("job_GetColorPagesAll", conn);
            }
            else
            {
                cmd = new SqlCommand("job_GetColorPages", conn);
                cmd.Parameters.Add("@from", from);
                cmd.Parameters.Add("@to", to);
            }
            cmd.Parameters.Add("@jobtype", (byte)jobType);
            cmd.CommandTimeout = DBTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader getPageVolumeByPrintServer(DateTime from, DateTime to, bool bAllRecords)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd = null;
            if (bAllRecords)
            {
                cmd = new SqlCommand("job_GetPageVolumeByPrintServerAll", conn);
            }
            else
            {
                cmd = new SqlCommand("job_GetPageVolumeByPrintServer", conn);
                cmd.Parameters.Add("@from", from);
                cmd.Parameters.Add("@to", to);
            }
            cmd.CommandTimeout = DBTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader getPageVolumeByQueue(DateTime from, DateTime to, bool bAllRecords)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd = null;
            if (bAllRecords)
            {
                cmd = new SqlCommand("job_GetPageVolumeByQueueAll", conn);
            }
            else
            {
                cmd = new SqlCommand("job_GetPageVolumeByQueue", conn);
                cmd.Parameters.Add("@from", from);
                cmd.Parameters.Add("@to", to);
            }
            cmd.CommandTimeout = DBTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader getPageVolumeByUser(DateTime from, DateTime to, bool bAllRecords, Job.JobTypes jobType)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd = null;
            if (bAllRecords)
            {
                cmd = new SqlCommand("job_GetPageVolumeByUserAll", conn);
            }
            else
            {
                cmd = new SqlCommand("job_GetPageVolumeByUser", conn);
                cmd.Parameters.Add("@from", from);
                cmd.Parameters.Add("@to", to);
            }
            cmd.Parameters.Add("@jobtype", (byte)jobType);
            cmd.CommandTimeout = DBTimeout;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public long getTotalPageVolumeForPrinter(DateTime from, DateTime to, bool bAllRecords, int printerID)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                // bAllRecords is not read here; the date range is always passed.
                SqlCommand cmd = new SqlCommand("job_GetTotalPagesForPrinter", conn)
                { Parameters = { { "@from", from }, { "@to", to }, { "@printerID", printerID } } };

                SqlParameter outparam = new SqlParameter();
                outparam.Direction = ParameterDirection.Output;
                outparam.ParameterName = "@totalPages";
                outparam.SqlDbType = SqlDbType.BigInt;
                outparam.Value = 0;
                cmd.Parameters.Add(outparam);

                cmd.CommandTimeout = DBTimeout;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
                // No matching jobs gives a NULL sum, reported as zero pages.
                if (outparam.Value is DBNull)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt64(outparam.Value);
                }
            }
        }

        public long getTotalPageVolumeForQueue(DateTime from, DateTime to, bool bAllRecords, string queueName)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                // As for the printer total, the range is always applied and bAllRecords is not
                // read.
                SqlCommand cmd = new SqlCommand("job_GetTotalPagesForQueue", conn)
                { Parameters = { { "@from", from }, { "@to", to }, { "@queueName", queueName } } };

                SqlParameter outparam = new SqlParameter();
                outparam.Direction = ParameterDirection.Output;
                outparam.ParameterName = "@totalPages";
                outparam.SqlDbType = SqlDbType.BigInt;
                outparam.Value = 0;
                cmd.Parameters.Add(outparam);

                cmd.CommandTimeout = DBTimeout;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
                if (outparam.Value is DBNull)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt64(outparam.Value);
                }
            }
        }

        public bool deletejobsByDate(DateTime completionDateTime)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("job_DeleteJobsByDate", conn)
                    {
                        Parameters =
                        {                            
                            {"@j_jobCompletionTime", completionDateTime}
                        },
                        CommandTimeout = 2 * DBTimeout,
                        CommandType = CommandType.StoredProcedure
                    };
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
            // True is returned whenever the command completes; the number of deleted rows is not
            // checked, and errors surface as exceptions.
            return true;
        }

        public bool deleteAllJobs()
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("job_DeleteAll", conn)
                {
                    CommandTimeout = 2 * DBTimeout,
                    CommandType = CommandType.StoredProcedure
                };
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
            return true;
        }

        public bool deleteByPK(string jobUniqueID)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("job_DeleteByPK", conn)
                    {
                        Parameters =
                        {                            
                            {"@j_jobUniqueID", jobUniqueID}
                        },
                        CommandTimeout = DBTimeout,
                        CommandType = CommandType.StoredProcedure
                    };

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();

            }
            return true;
        }

        /// <summary> 
        ///    Get Jobs which are newly added the job table( jobTable )
        /// </summary> 
        public DataSet GetNewJobs()
        {
            DataSet res = new DataSet();
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand selectCMD = new SqlCommand("job_GetNewJobs", conn);

                selectCMD.CommandTimeout = DBTimeout;
                selectCMD.CommandType = CommandType.StoredProcedure;
                conn.Open();
                SqlDataAdapter adapter = new SqlDataAdapter(selectCMD);
                // Fill opens and closes the connection itself if needed; it was opened above and
                // is closed when the using block ends.
                adapter.Fill(res);
                return res;
            }
        }

        ///  <summary> 
        /// Sets c_deviceCreated flag to 1 - ready for export, to indicate that you
        /// have built the device in the DeviceDb.
        /// Only use this method if the uniqueID does NOT need to be updated.
        /// Otherwise, use the overload that takes a PrinterID!
        /// </summary> 
        public void MarkDeviceCreated(string jobUniqueID)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand updateCMD = new SqlCommand("job_markDeviceCreated", conn)
                    {
                        Parameters =
                        {                            
                            {"@jobUniqueID", jobUniqueID}                           
                        },
                        CommandTimeout = DBTimeout,
                        CommandType = CommandType.StoredProcedure
                    };
                
                conn.Open();
                updateCMD.ExecuteNonQuery();
            }
        }
        /// <summary> 
        /// Sets c_deviceCreated flag to 1 - ready for export, to indicate that you have built 
        /// the device in the DeviceDb.
        /// </summary>
        /// <param name="jobUniqueID"></param>
        /// <param name="printerID"></param>
        public void MarkDeviceCreated(string jobUniqueID,Guid uniqueID, int printerID)
        {
            // A printer ID below 1 means no device row exists to take the new unique ID, so only
            // the flag is set and the passed Guid is ignored.
            if (printerID < 1)
            {
                MarkDeviceCreated(jobUniqueID);
                return;
            }
           
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                // This procedure sets the device-created flag and replaces j_uniqueID in one call,
                // keeping both changes on the same row together.
                SqlCommand updateCMD  = new SqlCommand("job_markDeviceCreatedUpdateUniqueID", conn)
                    {
                        Parameters =
                        {                            
                            {"@jobUniqueID",jobUniqueID},
                            {"@j_uniqueID", uniqueID}
                        },
                        CommandTimeout = DBTimeout,
                        CommandType = CommandType.StoredProcedure
                    };
                conn.Open();                
                updateCMD.ExecuteNonQuery();
            }
        }
        public void UpdateDocumentType(string jobUniqueID, int documentType)
        {
            // Rows are matched by the job unique ID; no matching row updates nothing and raises no
            // error.
            string cmdTextUpdate = "update job set j_documentTypeID = @documentType where j_jobUniqueID = @jobUniqueID";
            List<SqlParameter> paramList = new List<SqlParameter>();
            paramList.Add(new SqlParameter("@documentType", documentType));
            paramList.Add(new SqlParameter("@jobUniqueID", jobUniqueID));
            SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, cmdTextUpdate.ToString(), paramList);
        }

        public void UpdateUniqueID(long jobPK, Guid uniqueID)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmdUpdate = new SqlCommand("job_UpdateUniqueID", conn)
                {
                    Parameters =
                        {                            
                            {"@j_jobPK", jobPK},
                            {"@j_uniqueID", uniqueID}
                        },
                    CommandTimeout = DBTimeout,
                    CommandType = CommandType.StoredProcedure
                };

                conn.Open();
                cmdUpdate.ExecuteNonQuery();
            }
        }

        public void UpdateUniqueID(Guid oldUniqueID, Guid newUniqueID)
        {
            // Every job that shares the old unique ID is moved to the new one in one statement.
            string cmdText = "update job set j_uniqueID = @newUniqueID where j_uniqueID = @oldUniqueID";

            using (SqlConnection conn = new SqlConnection(Dsn))
            {

                SqlCommand cmdUpdate = new SqlCommand(cmdText, conn)
                    {
                        Parameters =
                        {
                            {"@newUniqueID", newUniqueID},
                            {"@oldUniqueID", oldUniqueID}
                        },
                        CommandTimeout = DBTimeout,
                        CommandType = CommandType.Text
                    };
                
                cmdUpdate.Connection.Open();
                cmdUpdate.ExecuteNonQuery();
            }
        }

        public void UpdatePageCounts(string jobUniqueID, int blackPages, int colorPages)
        {
            // The colour flag follows the page split: any colour page marks the whole job as
            // colour. Example: 10 black and 2 colour pages store colorPrint 1 and pageCount 12.
            string colorPrint = colorPages > 0 ? "1" : "0";
            string cmdText = "update job set j_colorPrint = @colorPrint, j_colorPageCount = @colorPageCount" +
            " , j_bwPageCount = @bwPageCount, j_pageCount = @pageCount WHERE j_jobUniqueID = @jobUniqueID";
            List<SqlParameter> paramList = new List<SqlParameter>();
            paramList.Add(new SqlParameter("@colorPrint", colorPrint));
            paramList.Add(new SqlParameter("@colorPageCount", colorPages));
            paramList.Add(new SqlParameter("@bwPageCount", blackPages));
            // The total is always recomputed as black plus colour, so the three counters stay
            // consistent on every update made here.
            paramList.Add(new SqlParameter("@pageCount", blackPages + colorPages));
            paramList.Add(new SqlParameter("@jobUniqueID", jobUniqueID));
            SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, cmdText.ToString(), paramList);
        }

        public void setAllRowsExportedToZeroOnNewThread()
        {
            // Runs on a foreground thread the caller cannot join or observe; a failure there is
            // not reported back, and the process waits for it on shutdown.
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                try
                {
                    setAllRowsExportedToZero();
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.TraceError(ex.ToString());
                }
            }));
            t.Start();
        }


        public void setAllRowsExportedToZero()
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                // Clears the export flag on every job row, so all jobs become due for export
                // again.
                SqlCommand cmdUpdate = new SqlCommand("update job set j_exportedXAM = 0", conn)
                    {
                        CommandTimeout = DBTimeout,
                        CommandType = CommandType.Text
                    };
                cmdUpdate.Connection.Open();
                cmdUpdate.ExecuteNonQuery();
            }
        }

        /// <summary> 
        /// Returns the PK of the job row inserted last, or -1 if there is none.
        /// </summary> 
        public long GetLastJobPK()
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("job_GetLastJobPK", conn)
                    {
                        CommandTimeout = DBTimeout,
                        CommandType = CommandType.StoredProcedure
                    };
                cmd.Connection.Open();
                object obj = cmd.ExecuteScalar();
                cmd.Connection.Close();
                
                // Only a boxed long counts as a key; a NULL or empty result, or a key of any other
                // numeric type, yields -1, which callers can treat as "no job rows".
                return obj is long ? (long)obj : -1;
            }
        }

        public DateTime getRecentJobCompletionTime(string deviceIP)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("Job_GetRecentJobCompletionTimeByDeviceIP", conn)
                {
                    CommandTimeout = DBTimeout,
                    CommandType = CommandType.StoredProcedure,
                    Parameters =
                    {
                        {"@device_ip", deviceIP}
                    }
                };

                cmd.Connection.Open();
                object completionTimeResult = cmd.ExecuteScalar();
                // DateTime.MinValue stands for "no job for this device IP".
                System.DateTime lastJobCompletionTime = DateTime.MinValue;
                // ExecuteScalar returns null for no rows, but a NULL column value comes back as
                // DBNull, which Convert.ToDateTime does not accept.
                if (completionTimeResult != null)
                    lastJobCompletionTime = System.Convert.ToDateTime(completionTimeResult);
                return lastJobCompletionTime;
            }
        }
        public long getRowCount()
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                // Counts rows of both the live and the archived job tables together.
                SqlCommand selectCMD = new SqlCommand("select count (1) from (select * from job union all select * from jobarchive) as alljobs", conn)
                {
                    CommandTimeout = DBTimeout,
                    CommandType = CommandType.Text
                };

                selectCMD.Connection.Open();
                // The count is read through its string form so any integer result type converts to
                // long.
                return Int64.Parse(selectCMD.ExecuteScalar().ToString());
            }
        }

        public int GetRecordCountToExportToXsm(bool isManaged)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand selectCMD = new SqlCommand("job_GetRowCountForExportByManagedFlag", conn)
                {
                    CommandTimeout = DBTimeout,
                    CommandType = CommandType.StoredProcedure
                };
                selectCMD.Parameters.AddWithValue("@Managed", isManaged);

                selectCMD.Connection.Open();
                // The procedure must return an int count; any other type makes this cast throw.
                return (int)selectCMD.ExecuteScalar();
            }
        }

        public void MarkExportedRecords(List<long> jobKeys)
        {
            // The keys travel as one XML string of the form <JobKeys><k>17</k><k>18</k></JobKeys>,
            // so a whole batch is sent in a single round trip; an empty list sends an empty
            // JobKeys element.
            XElement keys = new XElement("JobKeys", from jobKey in jobKeys
                                                    select new XElement("k", jobKey));

            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand updateCMD = new SqlCommand("job_MarkExportedRecords", conn)
                    {
                        CommandTimeout = DBTimeout,
                        CommandType = CommandType.StoredProcedure
                    };
                // The procedure reads the key list from this XML text, so element names JobKeys
                // and k must match what it parses.
                updateCMD.Parameters.AddWithValue("@JobPrimaryKeys", keys.ToString());

                updateCMD.Connection.Open();
                updateCMD.ExecuteNonQuery();
            }

        }

        public void ArchiveRecords(List<long> jobKeys)
        {
            // Same XML key format as for marking exported records; the stored procedure decides
            // how the rows move into the archive.
            XElement keys = new XElement("JobKeys", from jobKey in jobKeys
                                                    select new XElement("k", jobKey));

            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand updateCMD = new SqlCommand("job_ArchiveRecords", conn)
                    {
                        CommandTimeout = DBTimeout,
                        CommandType = CommandType.StoredProcedure
                    };
                updateCMD.Parameters.AddWithValue("@JobPrimaryKeys", keys.ToString());

                updateCMD.Connection.Open();
                updateCMD.ExecuteNonQuery();
            }

        }


        public void DeleteJobsByPKs(List<string> jobKeys)
        {

            // These keys are job unique IDs held as strings, not the numeric primary keys used by
            // the export and archive batches.
            XElement keys = new XElement("JobKeys", from jobKey in jobKeys
                                                    select new XElement("k", jobKey));

            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand updateCMD = new SqlCommand("job_DeleteByPKs", conn)
                    {
                        CommandTimeout = DBTimeout,
                        CommandType = CommandType.StoredProcedure
                    };
                updateCMD.Parameters.AddWithValue("@JobPrimaryKeys", keys.ToString());

                updateCMD.Connection.Open();
                updateCMD.ExecuteNonQuery();
            }
        }
    }
}
