using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Diagnostics;
using System.IO;

namespace Config_Utility.DataAccess
{
    public sealed class Common
    {
        public Common()
        {
        }

        public static string GET_SQL_SERVER_INFO = "SELECT @@Version";

        // globalSettings table names and const
        private const string CWW_TABLE_GLOBAL_SETTINGS = "globalSettings";
        private const string CWW_COLUMN_NAME = "gs_name";
        private const string CWW_COLUMN_VALUE = "gs_value";
        
        // globalSettings names and column names
        private const string CWW_VIRTUAL_DIRECTORY = "gs_virtualDirectory";
        private const string CWW_VERSION = "gs_version";
        private const string CWW_IS_XDM = "gs_PRO";

        public static string GET_CWW_DATABASE_VERSION_MDB = "SELECT gs_value FROM globalSettings WHERE gs_name = 'gs_version'";

        private const string DBO = "dbo";
        

        public static string GET_CWW_PRODUCT_TYPE_MDB = "SELECT gs_value FROM globalSettings WHERE gs_name = 'gs_PRO'";

        public const string USER_NAME = "user id=";
        public const string PASSWORD = "password=";
        public const string DATABASE = "database=";
        public const string SERVER = "server=";
        public const string LOCAL = "(local)";
        public const string INTEGRATED = "Integrated Security=SSPI";
        public const string SIZE_MEASURE = "MB";
        public const string DEFAULT_SQL_PORT = "1433";
        public const string FORWARD_SLASH = "/";
        public const string BACK_SLASH = "\\";
        public const string SEMI_COLON = ";";
        public const string COMMA = ",";
        public const string PERIOD = ".";
        public const string BACKUPFILEEXTENSION = ".bak";
        public const string MDFFILEEXTENSION = ".mdf";
        public const string LOGFILEEXTENSION = "_Log.ldf";


        //This function will return the databases version
        public static string getDatabaseVersion(string dsn, string databaseName)
        {
            string returnValue = null;

            // Brackets around the escaped name let a database name with spaces or a closing
            // bracket be used, so one named a]b becomes [a]]b].
            string cmdToExecute = "SELECT gs_value FROM [" + escapeIdentifier(databaseName) + "].dbo.globalSettings WHERE gs_name = 'gs_version'";
            object result = Common.executeSQL(dsn, cmdToExecute);
            // A null from executeSQL covers both a missing setting and a failed query, and both
            // come back as null.
            if (result != null)
                returnValue = result.ToString();

            return returnValue;
        }

        //This function will return the databases virtualdirectory
        public static string getVirtualDirectory(string dsn, string databaseName)
        {
            string returnValue = null;

            // Same lookup as the version query, but for the virtual directory setting in the named
            // database.
            string cmdToExecute = "SELECT gs_value FROM [" + escapeIdentifier(databaseName) + "].dbo.globalSettings WHERE gs_name = 'gs_virtualDirectory'";
            object result = Common.executeSQL(dsn, cmdToExecute);
            if (result != null)
                returnValue = result.ToString();

            return returnValue;
        }

        //This function will return the databases product verison
        public static string getCWWProductType(string dsn, string databaseName)
        {
            string returnValue = null;

            // Reads the gs_PRO setting, which the CWW_IS_XDM constant also names.
            string cmdToExecute = "SELECT gs_value FROM [" + escapeIdentifier(databaseName) + "].dbo.globalSettings WHERE gs_name = 'gs_PRO'";
            object result = Common.executeSQL(dsn, cmdToExecute);
            if (result != null)
                returnValue = result.ToString();

            return returnValue;
        }


        /// <summary>
        /// Looks up a named global setting in the database the connection string opens, since no
        /// database name is put on the table; the result can be null.
        /// </summary>
        public static Object getGSValue(string dsn, string name)
        {
            // The name is appended as an escaped literal instead of a parameter, so escapeLiteral
            // must stay in the path.
            StringBuilder sqlStmt = new StringBuilder("SELECT gs_value FROM globalSettings WHERE gs_name = ");
            sqlStmt.Append("'" + escapeLiteral(name) + "'");
            return executeSQL(dsn, sqlStmt.ToString());
        }

        /// <summary>
        /// Doubles each closing bracket so the name stays inside one bracketed identifier; null
        /// becomes an empty name.
        /// </summary>
        private static string escapeIdentifier(string identifier)
        {
            return (identifier ?? string.Empty).Replace("]", "]]");
        }

        /// <summary>
        /// Doubles each single quote so the value stays one string literal, so O'Brien becomes
        /// 'O''Brien'; null becomes an empty literal.
        /// </summary>
        private static string escapeLiteral(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }


        /// <summary>
        /// Runs a query and returns the first column of the last row read, or null when no row
        /// comes back or one of the caught exceptions is logged instead of thrown.
        /// </summary>
        public static object executeSQL(string dsn, string cmdToExecute)
        {
            object returnObject = null;
            IDataReader rdr = null;
            SqlConnection cnnFCCXDB1 = null;

            try
            {
                cnnFCCXDB1 = new SqlConnection(dsn);
                SqlCommand cmdMGR1 = new SqlCommand(cmdToExecute, cnnFCCXDB1);
                cmdMGR1.Connection.Open();
                rdr = cmdMGR1.ExecuteReader();

                // Keeps reading to the end, so with several matching rows the last row's value is
                // returned; with no rows the result stays null.
                while (rdr.Read())
                    returnObject = rdr.GetValue(0);
            }
            catch (ArgumentException argEx)
            {
                // Failures are logged as Information entries under this source name and the caller
                // only sees a null result.
                System.Diagnostics.EventLog.WriteEntry("Obrefen Configuration Utility", argEx.Message, EventLogEntryType.Information);
            }
            catch (InvalidCastException castEx)
            {
                EventLog.WriteEntry("Obrefen Configuration Utility", castEx.Message, EventLogEntryType.Information);
            }
            catch (IndexOutOfRangeException iorEx)
            {
                EventLog.WriteEntry("Obrefen Configuration Utility", iorEx.Message, EventLogEntryType.Information);
            }
            catch (ConfigurationErrorsException confEx)
            {
                EventLog.WriteEntry("Obrefen Configuration Utility", confEx.Message, EventLogEntryType.Information);
            }
            catch (SqlException sqlEx)
            {
                EventLog.WriteEntry("Obrefen Configuration Utility", sqlEx.Message, EventLogEntryType.Information);
            }
            catch (ObjectDisposedException objEx)
            {
                EventLog.WriteEntry("Obrefen Configuration Utility", objEx.Message, EventLogEntryType.Information);
            }
            catch (InvalidOperationException invOpEx)
            {
                EventLog.WriteEntry("Obrefen Configuration Utility", invOpEx.Message, EventLogEntryType.Information);
            }
            catch (IOException ioEx)
            {
                EventLog.WriteEntry("Obrefen Configuration Utility", ioEx.Message, EventLogEntryType.Information);
            }
            finally
            {
                // Closes the reader before its connection; both are null-checked because the
                // failure may come before either is created.
                if (rdr != null)
                    rdr.Close();
                if (cnnFCCXDB1 != null)
                    cnnFCCXDB1.Close();
            }

            return returnObject;
        }
    }
}
