namespace Obrefen.CWW.CWWLib.Sql
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Provides easy access to the EasyScanJobs Table. 
    /// </summary>
    internal class EasyScanJobsDB : BaseDB, IEasyScanJobsDB
    {
        /// <summary>
        /// Constructor gets passed the DSN
        /// </summary>
        public EasyScanJobsDB(string Dsn)
            : base(Dsn) { }


        /// <summary>
        /// Adds EasyScanJob data to DataBase
        /// </summary>
        public void AddJobData(string userFK, string printerFK, string jobID, string scanLocation, string scanOptions, string printBrowserLanguage)
        {
            SqlConnection connection = new SqlConnection(Dsn);
            SqlCommand command = new SqlCommand("INSERT INTO [dbo].[EasyScanJobs] (user_fk, printer_fk, job_id, scan_location, scan_options, printbrowser_lang) " +
                "VALUES (@UserFK, @PrinterFK, @JobID, @ScanLocation, @ScanOptions, @PrintBrowserLanguage)", connection);
            try
            {
                command.CommandTimeout = 90;
                command.CommandType = CommandType.Text;
                command.Connection.Open();

                // new Guid throws FormatException on a malformed ID, which none of the catch
                // blocks handle, though the finally still closes the connection.
                command.Parameters.Add("@UserFK", SqlDbType.UniqueIdentifier).Value = new Guid(userFK);
                command.Parameters.Add("@PrinterFK", SqlDbType.UniqueIdentifier).Value = new Guid(printerFK);
                command.Parameters.Add("@JobID", SqlDbType.NVarChar).Value = jobID;
                // Each backslash in the location is doubled before storing, so a path like a\b is
                // saved as a\\b.
                command.Parameters.Add("@ScanLocation", SqlDbType.NVarChar).Value = scanLocation.Replace(@"\", @"\\");
                command.Parameters.Add("@ScanOptions", SqlDbType.NVarChar).Value = scanOptions;
                command.Parameters.Add("@PrintBrowserLanguage", SqlDbType.NVarChar).Value = printBrowserLanguage;

                // The reader is never read or closed; the finally block closes and disposes the
                // connection instead.
                SqlDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (SqlException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            catch (InvalidCastException ice)
            {
                ErrorLog.getInstance().logInfo(ice.Message);
            }
            catch (System.IO.IOException ioe)
            {
                ErrorLog.getInstance().logInfo(ioe.Message);
            }
            catch (InvalidOperationException ioe)
            {
                ErrorLog.getInstance().logInfo(ioe.Message);
            }
            finally
            {
                // The connection is always non-null here; this block runs on success and on every
                // caught or uncaught exception.
                if (connection != null)
                {
                    if (connection.State != ConnectionState.Closed)
                    {
                        connection.Close();
                    }
                    connection.Dispose();
                }
            }
        }

        /// <summary>
        /// Removes EasyScanJob data from the database
        /// </summary>
        public void RemoveJobData(string userFK, string printerFK, string jobID)
        {
            SqlConnection connection = new SqlConnection(Dsn);
            SqlCommand command = new SqlCommand("DELETE FROM EasyScanJobs WHERE user_fk=@UserFK AND printer_fk=@PrinterFK and job_id=@JobID", connection);
            try
            {
                command.CommandTimeout = 90;
                command.CommandType = CommandType.Text;
                command.Connection.Open();

                command.Parameters.Add("@UserFK", SqlDbType.UniqueIdentifier).Value = new Guid(userFK);
                command.Parameters.Add("@PrinterFK", SqlDbType.UniqueIdentifier).Value = new Guid(printerFK);
                command.Parameters.Add("@JobID", SqlDbType.NVarChar).Value = jobID;

                // Deleting a job that does not exist affects no rows and raises no error.
                SqlDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (SqlException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            catch (InvalidCastException ice)
            {
                ErrorLog.getInstance().logInfo(ice.Message);
            }
            catch (System.IO.IOException ioe)
            {
                ErrorLog.getInstance().logInfo(ioe.Message);
            }
            catch (InvalidOperationException ioe)
            {
                ErrorLog.getInstance().logInfo(ioe.Message);
            }
            finally
            {
                if (connection != null)
                {
                    if (connection.State != ConnectionState.Closed)
                    {
                        connection.Close();
                    }
                    connection.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the data contained in the EasyScanJobs table
        /// </summary>
        /// <returns></returns>
        public IDataReader GetAllJobs()
        {
            // The caller owns the returned reader; closing it closes the connection through
            // CommandBehavior.CloseConnection, and not closing it leaves the connection open.
            SqlConnection connection = new SqlConnection(Dsn);
            SqlCommand command = new SqlCommand("SELECT * FROM [dbo].[EasyScanJobs]", connection);
            command.CommandTimeout = 90;
            command.CommandType = CommandType.Text;
            command.Connection.Open();

            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }
    }
}
