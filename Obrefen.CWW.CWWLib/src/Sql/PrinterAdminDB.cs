/*
 * Reads printer administrator credentials from SQL Server through stored procedures: a current
 * user name and password looked up by printer IP address, and a list of earlier passwords looked
 * up by printer ID. Each method opens its own connection from the Dsn held by the base class, runs
 * one procedure and reads a named column from the results. Apart from that connection string, the
 * calls share no state and need no particular order. Five listed exception types are caught and
 * turned into an empty string or list, so a caller cannot tell a failed lookup from a printer with
 * no stored value.
 */
using System;
using System.IO;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Looks up the admin credentials for a printer. Listed failures are turned into empty results
    /// instead of being thrown.
    /// </summary>
    internal class PrinterAdminDB : BaseDB, IPrinterAdminDB
    {
        /// <summary>
        /// The connection string goes to the base class, and every query reads it back through Dsn.
        /// </summary>
        public PrinterAdminDB(string Dsn)
            : base(Dsn)
        {
        }

        // ------------------------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Get control panel user name for the given IP address
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public string getUserName(string ipAddress)
        {
            // Starts empty so that every return path, including each catch block, yields "" unless
            // a row supplied a non-null AdminName.
            string username = "";
            try
            {
                using (SqlConnection conn = new SqlConnection(Dsn))
                using (SqlCommand cmd = new SqlCommand("PrinterAdmin_GetAdminNameByIP", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The IP is sent as VarChar with no length set, and the procedure does the
                    // matching.
                    cmd.Parameters.Add("@PrinterIP", SqlDbType.VarChar).Value = ipAddress;
                    cmd.Connection.Open();
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // Only the first row is read, and any further rows are ignored. A missing
                        // row and a NULL AdminName both leave the result as "".
                        if (reader.Read() && reader["AdminName"] != DBNull.Value)
                        {
                            username = reader["AdminName"].ToString();
                        }
                    }
                    // Disposing the connection at the end of the using block closes it as well.
                    // This call closes it before that.
                    cmd.Connection.Close();
                }
                return username;
            }
            catch (InvalidOperationException)
            {
                // Exception types not listed in these catch blocks, such as ArgumentException,
                // still reach the caller.
                return username;
            }
            catch (SqlException)
            {
                return username;
            }
            catch (ConfigurationErrorsException)
            {
                return username;
            }
            catch (InvalidCastException)
            {
                return username;
            }
            catch (IOException)
            {
                return username;
            }
        }

        // ------------------------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Get admin password for the given IP address
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public string getCodeWord(string ipAddress)
        {
            // Follows the same pattern as getUserName, but calls a different procedure and reads
            // the AdminPassword column.
            string passwordStr = "";
            try
            {
                using (SqlConnection conn = new SqlConnection(Dsn))
                using (SqlCommand cmd = new SqlCommand("PrinterAdmin_GetPasswordByIP", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@PrinterIP", SqlDbType.VarChar).Value = ipAddress;
                    cmd.Connection.Open();
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // As in getUserName, only the first row counts, and a NULL password yields
                        // "".
                        if (reader.Read() && reader["AdminPassword"] != DBNull.Value)
                        {
                            passwordStr = reader["AdminPassword"].ToString();
                        }
                    }
                    cmd.Connection.Close();
                }
                return passwordStr;
            }
            catch (InvalidOperationException)
            {
                return passwordStr;
            }
            catch (SqlException)
            {
                return passwordStr;
            }
            catch (ConfigurationErrorsException)
            {
                return passwordStr;
            }
            catch (InvalidCastException)
            {
                return passwordStr;
            }
            catch (IOException)
            {
                return passwordStr;
            }
        }

        // --------------------------------------------------------------------------------------------------

        /// <summary>
        /// Get Admin passwords corresponding to a printer ID
        /// </summary>
        /// <param name="printerId">the printerId</param>
        /// <returns>A list of admin passwords</returns>
        public List<string> getPreviousCodeWords(int printerId)
        {
            // Created before the try. If reading fails partway, the passwords already collected
            // are returned. For example, a SqlException after two rows returns those two.
            List<string> adminPasswords = new List<string>();
            try
            {
                using (SqlConnection conn = new SqlConnection(Dsn))
                using (SqlCommand cmd = new SqlCommand("NewCSSecurityAdminAccessHistory_GetPreviousPasswordByPrinterId", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // AddWithValue infers the parameter type from the int argument, unlike the
                    // explicit VarChar used for IP lookups.
                    cmd.Parameters.AddWithValue("@printerID", printerId);
                    cmd.Connection.Open();
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // Rows are added in the order the procedure returns them. Rows with a NULL
                        // AdminPassword are skipped, so three rows with one NULL give a list of
                        // two.
                        while (reader.Read())
                        {
                            if (reader["AdminPassword"] != DBNull.Value)
                            {
                                adminPasswords.Add(reader["AdminPassword"].ToString());
                            }
                        }
                    }
                    cmd.Connection.Close();
                }
            }
            catch (InvalidOperationException) { }
            catch (SqlException) { }
            catch (ConfigurationErrorsException) { }
            catch (InvalidCastException) { }
            catch (IOException) { }
            // Reached both after a normal read and after any of the caught exceptions.
            return adminPasswords;
        }
    }
}
