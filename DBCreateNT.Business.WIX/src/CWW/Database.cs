using DBCreateNT.Interfaces.WIX;
using System.Data.SqlClient;

namespace DBCreateNT.Business.WIX.CWW
{
    using System;
    using System.Data.SqlTypes;
    using System.IO;
    using System.Net;
    using System.Net.NetworkInformation;
    using Obrefen.Installer.Platform.InfoLogging;
	using System.Security;

    /// <summary>
    /// Installer-side database helper. Every method runs plain SQL over a connection the caller
    /// supplies, and each method writes its own trace through LogOutput.
    /// </summary>
    public class Database
    {
        public const string CwwDefaultDatabaseName = "TalriraDBCWW";

        public const int COMMAND_TIMEOUT = 300;

        /// <summary>
        /// Static, so the logger from the last constructed instance applies to all instances. When
        /// it is null, LogOutput writes nothing.
        /// </summary>
        private static HTMLLogger Logger { get; set; }

        public Database()
        {
        }

        public Database(HTMLLogger logger)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true only when a dbo user table with this name exists in the connection's
        /// current database. The listed SQL and IO exceptions are logged and reported as false,
        /// which means "not found", so a failed check looks the same as a missing table.
        /// </summary>
        public bool TableExists(string connectionString, string tableName, SqlConnection dbConn)
        {
            LogOutput("tableName=" + tableName);
            bool returnValue = true;
            string strReadQuery = "";
            try
            {
                strReadQuery = "select * from dbo.sysobjects where id = object_id(@objectName) and OBJECTPROPERTY(id, N'IsUserTable') = 1";
                using (SqlCommand cmd = new SqlCommand(strReadQuery, dbConn))
                {
                    cmd.CommandTimeout = COMMAND_TIMEOUT;
                    // object_id takes a two-part quoted name, giving for example
                    // "[dbo].[globalSettings]".
                    cmd.Parameters.AddWithValue("@objectName", "[dbo].[" + tableName + "]");

                    // The reader is disposed here, so a later command on the same connection does
                    // not find it still open.
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (!reader.Read())
                        {
                            returnValue = false;
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                LogOutput("Benign SQL Exception (just keep swimming):" + ex.Message, true);
                returnValue = false;
            }
            catch (InvalidCastException ex)
            {
                LogOutput("Benign System Exception (just keep swimming):" + ex.Message, true);
                returnValue = false;
            }
            catch (InvalidOperationException ex)
            {
                LogOutput("Benign System Exception (just keep swimming):" + ex.Message, true);
                returnValue = false;
            }
            catch (IOException ex)
            {
                LogOutput("Benign System Exception (just keep swimming):" + ex.Message, true);
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Create a connection string that connects to the master DB.
        /// </summary>
        /// <param name="dbConnStr">the current connection string to be used for updating</param>
        /// <returns></returns>
        public string CreateMasterDBConnStr(string dbConnStr)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(dbConnStr);
            builder.InitialCatalog = "master";
            return builder.ConnectionString;
        }

        /// <summary>
        /// Create a connection string with a new database name (used when creating an empty non-existent temp copy of the app db)
        /// </summary>
        /// <param name="appParams">install params (dbname and/or connstr)</param>
        /// <param name="dbConn">the current connection string to be used for updating</param>
        /// <returns></returns>
        public string ConnectionStringWithNewDatabaseName(IInstallParameters appParams, SqlConnection dbConn)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(dbConn.ConnectionString);
            builder.InitialCatalog = appParams.DatabaseName;
            return builder.ConnectionString;
        }

        /// <summary>
        /// Attach a detached database with the name databaseName to the server in the connection string
        /// </summary>
        /// <param name="serverName">name of server to attach to</param>
        /// <param name="databaseName">name of database to attach</param>
        /// <param name="dbConnStr">connection info</param>
        /// <returns>false if db needs to be created (ie. does not exist)</returns>
        public bool AttachDetachedDatabase(string serverName, string databaseName, string dbConnStr)
        {
            LogOutput("[AttachDetachedDatabase]");
            LogOutput("databaseName=" + databaseName);

            using (var dbConn = new SqlConnection(CreateMasterDBConnStr(dbConnStr)))
            {
                if (dbConn.State != System.Data.ConnectionState.Open)
                {
                    dbConn.Open();
                }

                // Returning true without attaching allows this method to be called again after a
                // successful install.
                if (DBExists(dbConn, databaseName))
                {
                    LogOutput("DB exists, no reason to attach.");
                    return true;
                }

                // Determine where master.mdf is so that we know where to put the attached database
                string masterWhereIsFile = "";
                string selectClause = "select filename from sysaltfiles where name = 'master'";
                using (SqlCommand SqlCommand = new SqlCommand(selectClause, dbConn))
                {
                    SqlCommand.CommandTimeout = COMMAND_TIMEOUT;
                    using (var SqlReader = SqlCommand.ExecuteReader())
                    {
                        if (SqlReader.Read())
                        {
                            masterWhereIsFile = SqlReader.GetString(0);
                            masterWhereIsFile = masterWhereIsFile.Trim();
                            // A single trailing NUL character is removed before GetDirectoryName,
                            // since it would otherwise remain part of the path string.
                            if (masterWhereIsFile.EndsWith("\0"))
                            {
                                masterWhereIsFile = masterWhereIsFile.Substring(0, masterWhereIsFile.Length - 1);
                            }
                            // The new .mdf goes in the same directory as master's data file. For
                            // example, C:\Data\master.mdf gives C:\Data\<databaseName>.mdf.
                            masterWhereIsFile = System.IO.Path.GetDirectoryName(masterWhereIsFile);
                        }
                    }

                    // masterWhereIsFile is still empty if sysaltfiles returned no row for master.
                    if (masterWhereIsFile.Length == 0)
                    {
                        LogOutput("Could not get the path to the master db.");
                        return false;
                    }

                    var dataFilePath = Path.Combine(masterWhereIsFile, databaseName + ".mdf");

                    // Log file is done automatically
                    try
                    {
                        // Everything inside the brackets is escaped, so a name like a]b becomes
                        // [a]]b]. Single quotes in the path are doubled so they cannot end the
                        // FILENAME literal. The log file is left for SQL Server to find or
                        // rebuild.
                        selectClause = "CREATE DATABASE [" + EscapeIdentifier(databaseName) + "] ON (FILENAME = '" + dataFilePath.Replace("'", "''") + "')FOR ATTACH";
                        using (SqlCommand sqlCommand = new SqlCommand(selectClause, dbConn))
                        {
                            sqlCommand.CommandTimeout = COMMAND_TIMEOUT;

                            // execute "CREATE DATABASE"
                            sqlCommand.ExecuteNonQuery();
                        }
                    }
                    catch (SqlException sqlEx)
                    {
                        LogOutput("Info: Could not attach db, it does not exist. Exact error is: " + sqlEx.Message, true);
                        LogOutput("Attempting db attach with Integrated authentication.", true);
                        try
                        {
                            // The retry opens a new connection from the same connection string
                            // built for master, then runs the CREATE DATABASE text saved in
                            // selectClause.
                            using (var integratedAuthConn = new SqlConnection(CreateMasterDBConnStr(dbConnStr)))
                            {
                                integratedAuthConn.Open();

                                using (SqlCommand sqlCommand = new SqlCommand(selectClause, integratedAuthConn))
                                {
                                    sqlCommand.CommandTimeout = COMMAND_TIMEOUT;
                                    sqlCommand.ExecuteNonQuery();
                                    LogOutput("Successfully attached db with Integrated authentication.");
                                }

                            }
                        }
                        catch (SqlException sqlIAEx)
                        {
                            LogOutput("Failed db attach with Integrated authentication: " + sqlIAEx.Message, true);
                            if (ServerIsLocal(serverName))
                            {
                                if (System.IO.File.Exists(dataFilePath))
                                {
                                    // We don't want to create an empty copy of the TALRIRA database on top of the exising version.
                                    LogOutput("SQL Server is local server and file exists, throwing exception.", true);
                                    // An exception is thrown here instead of returning false,
                                    // because a false return would let the caller create an empty
                                    // database that overwrites the existing .mdf.
                                    throw new ApplicationException(string.Format("Database {0} exists, but could not attach: {1}", databaseName, sqlIAEx.Message));
                                }
                                else
                                {
                                    // This is an upgrade from a version of the product that was installed
                                    // with a different method
                                    LogOutput("SQL Server is local server and file does not exist. Installation shall proceed without the pre-existing db.", true);
                                    // The return value false tells the caller the database must be
                                    // created.
                                    return false;
                                }

                            }
                            else
                            {
                                // In this scenario the database may be remote, but might really be local on semi-awkward DNS.
                                // We want to know if the actual account that SQL is running as can't access the files.
                                // If we get that permission error, this is a pretty clear indication that it's local but
                                // remotely referenced.  If the SQL permissions get messed up, though, it might seem local
                                // but remote, but we just won't see the permission errors.
                                if (sqlEx.Number == 5120 && sqlEx.Message.Contains("Access"))
                                {
                                    // We don't want to create an empty copy of the TALRIRA database on top of the exising version.
                                    LogOutput("SQL Server is remote server and received a permission exception, throwing exception.", true);
									throw new ApplicationException(string.Format("Database {0} exists, but could not attach: {1}", databaseName, sqlEx.Message));
								}
								else
                                {
                                    LogOutput("SQL Server is remote server. Installation shall proceed without the pre-existing db.", true);
                                    return false;
                                }
                            }

                        }

                    }
                    LogOutput("Info: db is now attached.");
                }
                return true;
     
            }
        }

        /// <summary>
        /// Compares serverName in passed as a parameter with the actual server name the machine is on.
        /// </summary>
        /// <param name="serverName">(local) or machinename</param>
        /// <returns></returns>
        private bool ServerIsLocal(string serverName)
        {
            if (serverName.Contains(@"\"))
            {
                serverName = serverName.Substring(0, serverName.IndexOf(@"\"));
            }
            else if (serverName.Contains(","))
            {
                // server name can also be something like...  SQLSERVERNAME,1444
                serverName = serverName.Substring(0, serverName.IndexOf(","));
            }

            if ("(local)".Equals(serverName, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            if (string.Equals(serverName, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            IPAddress serverIPAddress;
            if (IPAddress.TryParse(serverName, out serverIPAddress))
            {
                IPHostEntry ipHost = Dns.GetHostEntry(Environment.MachineName);
                if (ipHost != null && ipHost.AddressList.Length > 0)
                {
                    string hostAddress = ipHost.AddressList[0].ToString();
                    if (serverIPAddress.ToString().Equals(hostAddress))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        
        private bool DBExists(SqlConnection conn, string databaseName)
        {
            LogOutput("[DBExists]");
            LogOutput("databaseName=" + databaseName);

            string strReadQuery = "SELECT name FROM master.dbo.sysdatabases WHERE name = @databaseName";
            using (SqlCommand sqlCommand = new SqlCommand(strReadQuery, conn))
            {
                sqlCommand.CommandTimeout = COMMAND_TIMEOUT;
                // A null name is sent as an empty string, which never matches a database, so the
                // result is false.
                sqlCommand.Parameters.AddWithValue("@databaseName", databaseName ?? string.Empty);
                using (SqlDataReader Reader = sqlCommand.ExecuteReader())
                {
                    if (Reader.Read())
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Every settings method switches to the target database with USE first. Azure SQL does not
        /// support USE, so there the connection must already be opened on that database.
        /// </summary>
        public void ResetUpdates(IInstallParameters appParams, SqlConnection dbConn)
        {
            LogOutput("ResetUpdates()");
            using (SqlCommand cmd = new SqlCommand("", dbConn))
            {
                cmd.CommandTimeout = 90;
                if (!appParams.SqlOnAzure)
                {
                    cmd.CommandText = string.Format("USE [{0}]", EscapeIdentifier(appParams.DatabaseName));
                    cmd.ExecuteNonQuery();
                }

                cmd.CommandText = "Select * From globalSettings Where gs_name='DeviceSupportUpdate'";
                if (cmd.ExecuteScalar() != null)
                {
                    cmd.CommandText = "DELETE FROM globalSettings WHERE gs_name ='DeviceSupportUpdate'";
                    cmd.ExecuteNonQuery();
                }
            }

            LogOutput("Deleted DeviceSupportUpdate row successfully");
        }

        /// <summary>
        /// gs_pro and gs_adr are mutually exclusive. Whichever edition is detected inserts its flag
        /// if absent and deletes the other one. Running it again changes nothing.
        /// </summary>
        public void SetXDM(IInstallParameters appParams, SqlConnection dbConn)
        {
            LogOutput("SetXDM()");

            bool xdm = IsXdmInstall(appParams);
            LogOutput("xdm=" + xdm);

            if (dbConn.State != System.Data.ConnectionState.Open)
            {
                dbConn.Open();
            }

            using (SqlCommand cmd = new SqlCommand("", dbConn))
            {
                cmd.CommandTimeout = 90;
                if (!appParams.SqlOnAzure)
                {
                    cmd.CommandText = string.Format("USE [{0}]", EscapeIdentifier(appParams.DatabaseName));
                    cmd.ExecuteNonQuery();
                }

                if (xdm)
                {
                    cmd.CommandText = "SELECT * FROM globalSettings WHERE gs_name='gs_pro'";
                    if (cmd.ExecuteScalar() == null)
                    {
                        cmd.CommandText = "INSERT INTO globalSettings(gs_name, gs_value, gs_type, gs_restorable) VALUES ('gs_pro', 'True', 'Boolean', 1)";
                        cmd.ExecuteNonQuery();
                    }

                    cmd.CommandText = "DELETE FROM globalSettings WHERE gs_name ='gs_adr'";
                    cmd.ExecuteNonQuery();

                }
                else
                {
                    cmd.CommandText = "DELETE FROM globalSettings WHERE gs_name ='gs_pro'";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "SELECT * FROM globalSettings WHERE gs_name='gs_adr'";
                    if (cmd.ExecuteScalar() == null)
                    {
                        cmd.CommandText = "INSERT INTO globalSettings(gs_name, gs_value, gs_type, gs_restorable) VALUES ('gs_adr', 'True', 'Boolean', 1)";
                        cmd.ExecuteNonQuery();
                    }
                }
            }

            LogOutput("Set gs_pro and gs_adr successfully");
        }

        /// <summary>
        /// sp is sent as a stored procedure name, not as SQL text. The call runs against whatever
        /// database the connection is currently using.
        /// </summary>
        public void ExecuteSP(SqlConnection dbConn, string sp)
        {
            LogOutput("ExecuteSP()");
            using (SqlCommand cmd = new SqlCommand("", dbConn))
            {
                cmd.CommandTimeout = 90;
                cmd.CommandText = sp;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.ExecuteNonQuery();
            }

            LogOutput(sp + " executed successfully");
        }

        public void ExecuteSPForPredefinedConfigPolicy(IInstallParameters appParams, SqlConnection dbConn)
        {
            LogOutput("ExecuteSPForPredefinedConfigPolicy()");
            using (SqlCommand cmd = new SqlCommand("", dbConn))
            {
                cmd.CommandTimeout = 90;
                cmd.CommandText = "PredefinedConfigurationPolicy";
                // Each predefined-policy procedure takes the product language as @LangID. If
                // ProductLanguage is null, the parameter is sent with no value and the call may
                // fail for a missing argument.
                cmd.Parameters.Add("@LangID", System.Data.SqlDbType.NVarChar).Value = appParams.ProductLanguage;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.ExecuteNonQuery();
            }

            LogOutput("PredefinedConfigurationPolicy executed successfully");
        }

        public void ExecuteSPForPredefinedPasswordPolicy(IInstallParameters appParams, SqlConnection dbConn)
        {
            LogOutput("ExecuteSPForPredefinedPasswordPolicy()");
            using (SqlCommand cmd = new SqlCommand("", dbConn))
            {
                cmd.CommandTimeout = 90;
                cmd.CommandText = "PredefinedPasswordPolicy";
                cmd.Parameters.Add("@LangID", System.Data.SqlDbType.NVarChar).Value = appParams.ProductLanguage;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.ExecuteNonQuery();
            }

            LogOutput("PredefinedPasswordPolicy executed successfully");
        }

        public void ExecuteSPForPredefinedFirmwarePolicy(IInstallParameters appParams, SqlConnection dbConn)
        {
            LogOutput("ExecuteSPForPredefinedFirmwarePolicy()");
            using (SqlCommand cmd = new SqlCommand("", dbConn))
            {
                cmd.CommandTimeout = 90;
                cmd.CommandText = "PredefinedFirmwarePolicy";
                cmd.Parameters.Add("@LangID", System.Data.SqlDbType.NVarChar).Value = appParams.ProductLanguage;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.ExecuteNonQuery();
            }

            LogOutput("PredefinedFirmwarePolicy executed successfully");
        }

        public void ExecuteSPForPredefinedEIPPhase2Upgrade(IInstallParameters appParams, SqlConnection dbConn)
        {
            LogOutput("ExecuteSPForPredefinedEIPPhase2Upgrade()");
            using (SqlCommand cmd = new SqlCommand("", dbConn))
            {
                cmd.CommandTimeout = 90;
                cmd.CommandText = "PredefinedEIPPhase2Upgrade";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.ExecuteNonQuery();
            }

            LogOutput("PredefinedEIPPhase2Upgrade executed successfully");
        }

        public void SetTrueIfAndroidEnabled(IInstallParameters appParams, SqlConnection dbConn)
        {
            LogOutput("Set gs_IsAndroidEnabled");

            using (SqlCommand cmd = new SqlCommand("", dbConn))
            {
                cmd.CommandTimeout = 90;

                if (!appParams.SqlOnAzure)
                {
                    cmd.CommandText = string.Format("USE [{0}]", EscapeIdentifier(appParams.DatabaseName));
                    cmd.ExecuteNonQuery();
                }

                cmd.CommandText = "Select * From globalSettings Where gs_name='gs_IsAndroidEnabled'";
                if (cmd.ExecuteScalar() == null)
                {
                    // The boolean is written as "True" or "False" through bool.ToString, and
                    // setting types elsewhere use the same spelling.
                    cmd.CommandText = "INSERT INTO globalSettings(gs_name, gs_value, gs_type, gs_restorable) VALUES ('gs_IsAndroidEnabled','" + appParams.IsAndroidEnabled.ToString() + "', 'Boolean', 1)";
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    cmd.CommandText = "UPDATE globalSettings SET gs_value='" + appParams.IsAndroidEnabled.ToString() + "' WHERE gs_name = 'gs_IsAndroidEnabled'";
                    cmd.ExecuteNonQuery();
                }
            }

            LogOutput("Set gs_IsAndroidEnabled successfully");
        }

        public void SetVisibilityFalseIfCWW(IInstallParameters appParams, SqlConnection dbConn)
        {
            if (!IsXdmInstall(appParams))
            {
                using (SqlCommand cmd = new SqlCommand("", dbConn))
                {
                    cmd.CommandTimeout = 90;

                    if (!appParams.SqlOnAzure)
                    {
                        cmd.CommandText = string.Format("USE [{0}]", EscapeIdentifier(appParams.DatabaseName));
                        cmd.ExecuteNonQuery();
                    }

                    // Only for non-XDM installs: the listed menu items are marked as unsupported.
                    // The IDs must match rows in ConfigSetMenu.
                    cmd.CommandText = "UPDATE [ConfigSetMenu] set XDMSupported = 0 WHERE MenuItemId in(12,19,63,86,8)";
                    cmd.ExecuteNonQuery();
                }
            }

            LogOutput("Set MenuVisibility successfully");
        }

        public void SetCertMgtProvider(IInstallParameters appParams, SqlConnection dbConn)
        {
            LogOutput("Set gs_Certprovider Wix");

            using (SqlCommand cmd = new SqlCommand("", dbConn))
            {
                if (dbConn.State != System.Data.ConnectionState.Open)
                {
                    dbConn.Open();
                }

                LogOutput("sqlConn.State=" + dbConn.State.ToString());

                cmd.CommandTimeout = 90;

                if (!appParams.SqlOnAzure)
                {
                    cmd.CommandText = string.Format("USE [{0}]", EscapeIdentifier(appParams.DatabaseName));
                    cmd.ExecuteNonQuery();
                }

                // The mapping is 0 by default, 1 for Venafi_UUM and 2 for MSNDES, matched
                // case-insensitively. The number is stored without quotes, although gs_type is
                // 'Boolean'.
                int provider = 0;
                if (!string.IsNullOrEmpty(appParams.CertMgt) && appParams.CertMgt.Equals("Venafi_UUM", StringComparison.InvariantCultureIgnoreCase))
                {
                    provider = 1;
                }
                else if (!string.IsNullOrEmpty(appParams.CertMgt) && appParams.CertMgt.Equals("MSNDES", StringComparison.InvariantCultureIgnoreCase))
                {
                    provider = 2;
                }

                cmd.CommandText = "Select * From globalSettings Where gs_name='gs_Certprovider'";
                if (cmd.ExecuteScalar() == null)
                {
                    LogOutput("INSERT gs_Certprovider");
                    cmd.CommandText = "INSERT INTO globalSettings(gs_name, gs_value, gs_type, gs_restorable) VALUES ('gs_Certprovider'," + provider.ToString() + ", 'Boolean', 1)";
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    LogOutput("UPDATE gs_Certprovider");
                    cmd.CommandText = "UPDATE globalSettings SET gs_value=" + provider.ToString() + " WHERE gs_name = 'gs_Certprovider'";
                    cmd.ExecuteNonQuery();
                }
            }

            LogOutput("Set gs_Certprovider successfully");
        }

        /// <summary>
        /// gs_generateNewLicenseIdentifier is always left as 'True' by this method, whether the row
        /// already existed or not.
        /// </summary>
        public void SetNewLicenseIdentifier(IInstallParameters appParams, SqlConnection dbConn)
        {
            LogOutput("Set gs_generateNewLicenseIdentifier");

            using (SqlCommand cmd = new SqlCommand("", dbConn))
            {
                if (dbConn.State != System.Data.ConnectionState.Open)
                {
                    dbConn.Open();
                }

                cmd.CommandTimeout = 90;

                if (!appParams.SqlOnAzure)
                {
                    cmd.CommandText = string.Format("USE [{0}]", EscapeIdentifier(appParams.DatabaseName));
                    cmd.ExecuteNonQuery();
                }

                cmd.CommandText = "SELECT 1 FROM dbo.globalSettings where gs_name = 'gs_generateNewLicenseIdentifier'";
                if (cmd.ExecuteScalar() == null)
                {
                    LogOutput("INSERT gs_generateNewLicenseIdentifier");
                    cmd.CommandText = "INSERT INTO dbo.globalSettings(gs_name, gs_value, gs_type, gs_restorable) VALUES ('gs_generateNewLicenseIdentifier','True','Boolean', 1)";
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    LogOutput("UPDATE gs_generateNewLicenseIdentifier");
                    cmd.CommandText = "UPDATE globalSettings SET gs_value='True' WHERE gs_name = 'gs_generateNewLicenseIdentifier'";
                    cmd.ExecuteNonQuery();
                }
            }

            LogOutput("Set gs_generateNewLicenseIdentifier successfully");
        }

        public void SetXDMAutoUpgradeFlag(IInstallParameters appParams, SqlConnection dbConn)
        {
            LogOutput("Set gs_AutoUpgradeFeatureEnabled");

            using (SqlCommand cmd = new SqlCommand("", dbConn))
            {
                cmd.CommandTimeout = 90;

                if (!appParams.SqlOnAzure)
                {
                    cmd.CommandText = string.Format("USE [{0}]", EscapeIdentifier(appParams.DatabaseName));
                    cmd.ExecuteNonQuery();
                }

                cmd.CommandText = "Select * From globalSettings Where gs_name='gs_AutoUpgradeFeatureEnabled'";
                if (cmd.ExecuteScalar() == null)
                {
                    cmd.CommandText = "INSERT INTO globalSettings(gs_name, gs_value, gs_type, gs_restorable) VALUES ('gs_AutoUpgradeFeatureEnabled','" + appParams.AllowAutoUpgrade.ToString() + "', 'Boolean', 1)";
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    cmd.CommandText = "UPDATE globalSettings SET gs_value='" + appParams.AllowAutoUpgrade.ToString() + "' WHERE gs_name = 'gs_AutoUpgradeFeatureEnabled'";
                    cmd.ExecuteNonQuery();
                }
            }

            LogOutput("Set gs_AutoUpgradeFeatureEnabled successfully");
        }

        public void SetVersion(IInstallParameters appParams, SqlConnection dbConn)
        {
            LogOutput("[SetVersion]");
            LogOutput("version=" + appParams.ProductVersion);

            using (SqlCommand cmd = new SqlCommand("", dbConn))
            {
                cmd.CommandTimeout = COMMAND_TIMEOUT;

                if (!appParams.SqlOnAzure)
                {
                    cmd.CommandText = string.Format("USE [{0}]", EscapeIdentifier(appParams.DatabaseName));
                    cmd.ExecuteNonQuery();
                }

                cmd.CommandText = "SELECT * FROM globalSettings WHERE gs_name='gs_version'";
                if (cmd.ExecuteScalar() == null)
                {
                    cmd.CommandText = "INSERT INTO globalSettings(gs_name, gs_value, gs_type, gs_restorable) " +
                            "VALUES ('gs_version', @version, 'String', 1)";
                    // A separate parameter is added in each branch, so @version is defined once
                    // per command. A null version is stored as an empty string.
                    cmd.Parameters.AddWithValue("@version", appParams.ProductVersion ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    cmd.CommandText = "UPDATE [globalSettings] SET gs_value = @version WHERE gs_name = 'gs_version'";
                    cmd.Parameters.AddWithValue("@version", appParams.ProductVersion ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
            }
            LogOutput("Set gs_version successfully");
        }

        /// <summary>
        /// The edition is decided only by an exact, case-insensitive match on the product name. Any
        /// other name counts as CWW. A null ProductName throws.
        /// </summary>
        public bool IsXdmInstall(IInstallParameters appParams)
        {
            LogOutput("Starting IsXdmInstall");

            string appName = appParams.ProductName;
            LogOutput("appName=" + appName);

            return appName.Equals("Obrefen Device Manager", StringComparison.InvariantCultureIgnoreCase);
        }

        public void SchedulePostInstallEvent(SqlConnection dbConn)
        {
            LogOutput("[SchedulePostInstallEvent]");

            // No USE is sent, so the connection must already be on the product database. If no
            // 'PostInstall' row exists, nothing changes.
            using (SqlCommand cmd = new SqlCommand("UPDATE [event] set e_interval = 1 WHERE e_eventName = 'PostInstall'", dbConn))
            {
                cmd.CommandTimeout = COMMAND_TIMEOUT;
                cmd.ExecuteNonQuery();
            }

            LogOutput("Scheduled PostInstall Event successfully");
        }

        public void AlterDatabasePropertiesPageVerify(IInstallParameters appParams, SqlConnection dbConn)
        {
            LogOutput("[AlterDatabasePropertiesPageVerify]");
            if (dbConn.State != System.Data.ConnectionState.Open)
            {
                dbConn.Open();
            }

            // The database name is taken from the parameters even on Azure. The call needs ALTER
            // rights on that database.
            using (SqlCommand cmd = new SqlCommand(string.Format("ALTER DATABASE [{0}] SET PAGE_VERIFY CHECKSUM", EscapeIdentifier(appParams.DatabaseName)), dbConn))
            {
                cmd.CommandTimeout = COMMAND_TIMEOUT;
                cmd.ExecuteNonQuery();
            }

            LogOutput("Set PAGE_VERIFY to CHECKSUM successfully");
        }

        public void SetProxy(IInstallParameters appParams, SqlConnection dbConn)
        {
            using (SqlCommand cmd = new SqlCommand("", dbConn))
            {
                cmd.CommandTimeout = COMMAND_TIMEOUT;

                try
                {
                    LogOutput("[SetProxy] Begin");

                    string httpProxyServer = string.Empty;
                    string http_ProxyPort = string.Empty;
                    string httpsProxyServer = string.Empty;
                    string https_ProxyPort = string.Empty;
                    // Mode "2" is the default, used when the database holds no gs_proxyMode value.
                    // When the values come from the user's default proxy, mode "3" is written
                    // instead.
                    string gs_proxyMode = "2";
                    bool bypassProxyOnLocal = false;
                    bool previousPropertyFound = false;
                    bool readFromExplorerProxySetting = false;

                    if (!appParams.SqlOnAzure)
                    {
                        cmd.CommandText = string.Format("USE [{0}]", EscapeIdentifier(appParams.DatabaseName));
                        cmd.ExecuteNonQuery();
                    }

                    LogOutput("Setup of Proxy Server: Attempting to get current proxy settings from the database");

                    /***********************************************
                    * For Backward Compatibility
                    **********************************************/
                    cmd.CommandText = "select gs_value from [globalSettings] WHERE gs_name = 'gs_proxyServerHttp'";
                    object returnValue = cmd.ExecuteScalar();
                    if (returnValue != null && returnValue is string && ((string)returnValue).Length > 0)
                    {
                        previousPropertyFound = true;
                        // Only values containing a colon are parsed, for example "proxy:8080"
                        // gives host "proxy" and port "8080". A value without a colon still counts
                        // as found, but leaves host and port empty.
                        if (((string)returnValue).Contains(":"))
                        {
                            var proxyXY = new WebProxy((string)returnValue);
                            httpProxyServer = proxyXY.Address.Host;
                            http_ProxyPort = proxyXY.Address.Port.ToString();
                        }
                    }
                    else
                    {
                        LogOutput("Upgrading from older style proxy settings.  Could not find or no value for gs_proxyServerHttp");
                    }

                    /***********************************************
                    * For Backward Compatibility
                    **********************************************/
                    cmd.CommandText = "select gs_value from [globalSettings] WHERE gs_name = 'gs_proxyServerHttps'";
                    returnValue = cmd.ExecuteScalar();
                    if (returnValue != null && returnValue is string && ((string)returnValue).Length > 0)
                    {
                        previousPropertyFound = true;
                        if (((string)returnValue).Contains(":"))
                        {
                            var proxyXY = new WebProxy((string)returnValue);
                            httpsProxyServer = proxyXY.Address.Host;
                            https_ProxyPort = proxyXY.Address.Port.ToString();
                        }
                    }
                    else
                    {
                        LogOutput("Upgrading from older style proxy settings.  Could not find or no value for gs_proxyServerHttps");
                    }


                    /***********************************************
                    * For Backward Compatibility
                    **********************************************/
                    cmd.CommandText = "select gs_value from [globalSettings] WHERE gs_name = 'gs_proxyMode'";

                    returnValue = cmd.ExecuteScalar();
                    if (returnValue != null && returnValue is string && ((string)returnValue).Length > 0)
                    {
                        gs_proxyMode = (string)returnValue;
                    }
                    else
                    {
                        LogOutput("Upgrading from older style proxy settings.  Could not find or no value for gs_proxyMode");
                    }


                    /***********************************************
                    * If no settings are found then try to at least get
                    * the current user's proxy settings
                    **********************************************/
                    if (previousPropertyFound == false)
                    {
						LogOutput("Setup of Proxy Server: Attempting to get current user's proxy settings");

						var userProxyInfo = WebProxy.GetDefaultProxy();

                        if (userProxyInfo != null && userProxyInfo.Address != null)
                        {
                            httpProxyServer = userProxyInfo.Address.Host;
                            http_ProxyPort = userProxyInfo.Address.Port.ToString();
                            httpsProxyServer = httpProxyServer;
                            https_ProxyPort = http_ProxyPort;
                            bypassProxyOnLocal = userProxyInfo.BypassProxyOnLocal;
                            gs_proxyMode = "3";
                            readFromExplorerProxySetting = true;
                        }
                    }

                    // If no host was found, nothing is written and existing settings stay as they
                    // are.
                    if (httpProxyServer.Length > 0 || httpsProxyServer.Length > 0)
                    {
						UpdateGS(dbConn, "gs_proxyServerHttp", httpProxyServer, "String");
                        UpdateGS(dbConn, "gs_proxyPortHttp", http_ProxyPort.ToString(), "String");
                        UpdateGS(dbConn, "gs_proxyServerHttps", httpsProxyServer, "String");
                        UpdateGS(dbConn, "gs_proxyPortHttps", https_ProxyPort.ToString(), "String");
                        UpdateGS(dbConn, "gs_proxyMode", gs_proxyMode, "Int32");
                        if (readFromExplorerProxySetting)
                        {
                            UpdateGS(dbConn, "gs_proxyServerBypassForLocalAddresses", bypassProxyOnLocal.ToString(), "Boolean");
                        }
                        LogOutput("Setup of Proxy Server: Changes made");
                    }
                    else
                    {
                        LogOutput("Setup of Proxy Server: No changes made");
                    }
                }
                catch (SqlException ex)
                {
                    LogOutput("Setup of Proxy Server failed: " + ex.Message, true);
                }
                catch (InvalidCastException ex)
                {
                    LogOutput("Setup of Proxy Server failed: " + ex.Message, true);
                }
                catch (InvalidOperationException ex)
                {
                    LogOutput("Setup of Proxy Server failed: " + ex.Message, true);
                }
                catch (IOException ex)
                {
                    LogOutput("Setup of Proxy Server failed: " + ex.Message, true);
                }
                finally
                {
                    LogOutput("[SetProxy] End");
                }
            }
        }

        /// <summary>
        /// Updates the setting if the row exists, otherwise inserts it. gsType is used only on
        /// insert, so an existing row keeps its old type. A result other than exactly one row, for
        /// example duplicate names, is only logged.
        /// </summary>
        private void UpdateGS(SqlConnection dbConn, string gsName, string gsValue, string gsType)
        {
            var sqlCommand = new SqlCommand(@"UPDATE globalSettings SET gs_value = @gsValue WHERE (gs_name = @gsName)", dbConn);
            sqlCommand.CommandTimeout = 900;
            sqlCommand.Parameters.AddWithValue("@gsValue", gsValue ?? string.Empty);
            sqlCommand.Parameters.AddWithValue("@gsName", gsName ?? string.Empty);
            var rowsAffected = sqlCommand.ExecuteNonQuery();
            if (rowsAffected == 0)
            {
                sqlCommand = new SqlCommand(@"INSERT INTO globalSettings(gs_name, gs_value, gs_type, gs_restorable)
							VALUES (@gsName, @gsValue, @gsType, 1)", dbConn);
                sqlCommand.CommandTimeout = 900;
                sqlCommand.Parameters.AddWithValue("@gsName", gsName ?? string.Empty);
                sqlCommand.Parameters.AddWithValue("@gsValue", gsValue ?? string.Empty);
                sqlCommand.Parameters.AddWithValue("@gsType", gsType ?? string.Empty);
                rowsAffected = sqlCommand.ExecuteNonQuery();
            }
            if (rowsAffected != 1)
            {
                LogOutput($"WARNING: UpdateGS updated {rowsAffected} rows: name='{gsName}', value='{gsValue}'");
            }
        }

        /// <summary>
        /// The library is loaded by reflection from binPath, and a parameterless
        /// UpdateGroupFilterExpressionTable is called on it. langID, appParams and dbConn are not
        /// passed. Every listed loading or invocation error is logged, not thrown.
        /// </summary>
        public void CallCWWLibUpdateGroupFilterExpressionTable(string binPath, string langID, IInstallParameters appParams, SqlConnection dbConn)
        {
            try
            {
                LogOutput("CallCWWLibUpdateGroupFilterExpressionTable()");
                Object proxy = System.Reflection.Assembly.LoadFrom(Path.Combine(binPath, "Obrefen.CWW.CWWLib.dll")).CreateInstance("Obrefen.CWW.CWWLib.groupFilterUtil");
                proxy.GetType().GetMethod("UpdateGroupFilterExpressionTable", Type.EmptyTypes).Invoke(proxy, null);
                LogOutput("CallCWWLibUpdateGroupFilterExpressionTable() success");
            }
            catch (FileNotFoundException ex)
            {
                LogOutput("CallCWWLibUpdateGroupFilterExpressionTable() exception ex=" + ex.ToString(), true);
            }
            catch (FileLoadException ex)
            {
                LogOutput("CallCWWLibUpdateGroupFilterExpressionTable() exception ex=" + ex.ToString(), true);
            }
            catch (BadImageFormatException ex)
            {
                LogOutput("CallCWWLibUpdateGroupFilterExpressionTable() exception ex=" + ex.ToString(), true);
            }
            catch (SecurityException ex)
            {
                LogOutput("CallCWWLibUpdateGroupFilterExpressionTable() exception ex=" + ex.ToString(), true);
            }
            catch (ArgumentException ex)
            {
                LogOutput("CallCWWLibUpdateGroupFilterExpressionTable() exception ex=" + ex.ToString(), true);
            }
            catch (PathTooLongException ex)
            {
                LogOutput("CallCWWLibUpdateGroupFilterExpressionTable() exception ex=" + ex.ToString(), true);
            }
            catch (MissingMethodException ex)
            {
                LogOutput("CallCWWLibUpdateGroupFilterExpressionTable() exception ex=" + ex.ToString(), true);
            }
            catch (System.Reflection.TargetException ex)
            {
                LogOutput("CallCWWLibUpdateGroupFilterExpressionTable() exception ex=" + ex.ToString(), true);
            }
            catch (System.Reflection.TargetParameterCountException ex)
            {
                LogOutput("CallCWWLibUpdateGroupFilterExpressionTable() exception ex=" + ex.ToString(), true);
            }
            catch (InvalidOperationException ex)
            {
                LogOutput("CallCWWLibUpdateGroupFilterExpressionTable() exception ex=" + ex.ToString(), true);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                LogOutput("CallCWWLibUpdateGroupFilterExpressionTable() exception ex=" + ex.ToString(), true);
            }
            catch (System.Reflection.AmbiguousMatchException ex)
            {
                LogOutput("CallCWWLibUpdateGroupFilterExpressionTable() exception ex=" + ex.ToString(), true);
            }
            catch (NotSupportedException ex)
            {
                LogOutput("CallCWWLibUpdateGroupFilterExpressionTable() exception ex=" + ex.ToString(), true);
            }
        }


        #region Helper methods
        private void LogOutput(string message, bool isError = false)
        {
            if (Logger != null)
            {
                if (isError)
                {
                    Logger.OutputError(message);
                }
                else
                {
                    Logger.Output(message);
                }
            }
        }

        /// <summary>
        /// Doubles each ']' so the name stays valid inside [...] quoting, for example "a]b" becomes
        /// "a]]b". Null passes through unchanged.
        /// </summary>
        private static string EscapeIdentifier(string name)
        {
            return name == null ? null : name.Replace("]", "]]");
        }

        #endregion Helper methods
    }
}
