using System;
using System.Collections;
using System.Reflection;
using System.Security.Principal;
using System.Management;
using System.ServiceProcess;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Web.Administration;
using System.Configuration.Install;
using Obrefen.Installer.Platform.InfoLogging;
using Obrefen.Installer.Platform.Core;

namespace Obrefen.Installer.Platform.Core
{
    [Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
    public class SQLServer : LoggingClass
    {
        private SqlConnection sQLConnection = null;//Don't want to make a new connection all the time;

        [Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
        public SqlConnection SQLConnection
        {
            // The connection is kept in an instance field, so each SQLServer instance has its own. It
            // is remade only when it is missing or not Open. In that case ConnectionValid is
            // refreshed, and the getter returns null when the connection could not be opened.
            get
            {
                // On the first use CreateConnection sets ConnectionValid itself, so the check
                // below sees the outcome either way.
                if (sQLConnection == null)
                    CreateConnection();
                else
                    if (sQLConnection.State != ConnectionState.Open)
                        ConnectionValid = CreateConnection();
                if (!ConnectionValid)
                    return null;
                return sQLConnection;
            }
        }

        public bool IsSQLSameDomain;
        public bool IsSqlLocal;
        public bool IsDotNetEnabled;
        public bool IsUserSA;

        /// <summary>
        /// Validity of the connection
        /// </summary>
        public bool ConnectionValid;
        private bool _UseSQLAuthentication;
        /// <summary>
        /// Flag to indicate whether an SQL connection will be made with SQL Authentication. False indicates NT Authentication.
        /// </summary>
        public bool SqlAuthentication
        {
            get { return _UseSQLAuthentication; }
        }

        /// <summary>
        /// Server for the SQL Server
        /// </summary>
        public string Server = ".";
        /// <summary>
        /// Domain of the ADM site
        /// </summary>
        public string MachineDomain = string.Empty;
        /// <summary>
        /// Always master, required field
        /// </summary>
        public string Database = "Master";
        /// <summary>
        /// The Full Version as returned by SQL
        /// </summary>
        public string FullVersion = string.Empty;
        /// <summary>
        /// The simplified version : 2000, 2005, etc
        /// </summary>
        public string SQLMainVersion = string.Empty;
        /// <summary>
        /// Supported versions of SQL Server for the installs
        /// </summary>
        public string SQLMainVersionSupport = "2010,2012";
        /// <summary>
        /// The Domain of the SQL Server
        /// </summary>
        public string SQLServerDomain = string.Empty;
        /// <summary>
        /// The Machine name of the SQL Server
        /// </summary>
        public string SQLMachineName = string.Empty;
        /// <summary>
        /// The UserName used in SQL Authentication
        /// </summary>
        public string UserName = string.Empty;
        /// <summary>
        /// The Password used in SQL Authentication
        /// </summary>
        public string Password = string.Empty;
        [Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
        public SQLServer() { }

        [Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
        public SQLServer(string pvServer)
        {
            Server = pvServer;
        }
        [Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
        public SQLServer(string pvServer, string pvUserName, string pvPassword)
        {
            Server = pvServer;
            UserName = pvUserName;
            Password = pvPassword;
            _UseSQLAuthentication = true;
        }
        [Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
        public bool CreateConnection() { return CreateConnection(false); }
        [Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
        public bool CreateConnection(bool pvThrowException)
        {
            Logging.Output("[CreateConnection]");
            // ConnectionValid is reset before the attempt, so a failed connect leaves it false
            // even if an earlier one worked.
            ConnectionValid = false;
            try
            {
                SqlConnectionStringBuilder myConnection = new SqlConnectionStringBuilder();
                myConnection.DataSource = Server;
                myConnection.CurrentLanguage = "English";
                myConnection.InitialCatalog = Database;
                // With pooling off, Close really closes the physical connection instead of
                // returning it to a pool.
                myConnection.Pooling = false;
                if (_UseSQLAuthentication)
                {
                    logger.OutputImportant("Using SQL Authentication");
                    myConnection.UserID = UserName;
                    myConnection.Password = Password;
                }
                else
                {
                    logger.OutputImportant("Using NT Authentication");
                    myConnection.IntegratedSecurity = true;
                }
                // This replaces this instance's connection. The earlier
                // connection object is not closed here.
                sQLConnection = new SqlConnection();
                sQLConnection.ConnectionString = myConnection.ConnectionString;
                sQLConnection.Open();
                Logging.Output("Opened");
                ConnectionValid = true;
            }
            catch (SqlException SQLException)
            {
                Logging.OutputError("[CreateConnection] SqlException" + SQLException.Message);
                // When pvThrowException is false, errors are only logged and the method returns
                // false.
                if (pvThrowException) throw;
            }
            catch (Exception e)
            {
                Logging.OutputError("[CreateConnection] Exception" + e.Message);
                if (pvThrowException) throw;
            }
            // This line is also reached after a logged failure, so the return value, not this
            // message, shows whether the connect worked.
            Logging.Output("[CreateConnection]-Sucess");
            return ConnectionValid;
        }
        [Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
        public void CloseConnection()
        {
            if (sQLConnection == null) return;
            if (sQLConnection.State != ConnectionState.Closed)
                sQLConnection.Close();
        }
        [Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
        public ArrayList GetAllDatabases()
        {
            ArrayList allDatabases = new ArrayList();
            SqlCommand myCommand = new SqlCommand("sp_helpdb", SQLConnection);
            logger.Output("Executing sp_helpdb");
            using (IDataReader myReader = myCommand.ExecuteReader())
            {

                while (myReader.Read())
                {
                    allDatabases.Add(((string)myReader["name"]).ToLower());
                }
            }
            return allDatabases;

        }
        [Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
        public ArrayList GetBlankDatabases(ArrayList pvAllDatabases)
        {
            ArrayList result = new ArrayList();
            for (int i = 0; i < pvAllDatabases.Count; i++)
            {
                // Objects of type user table (U), view (V) or stored procedure (P) are counted, so
                // a database counts as blank only when it holds none of them. Closing brackets are
                // doubled so a name such as a]b stays inside the [..] quoting, giving [a]]b].
                if ((int)ExecuteSQLScalarCommand(string.Format("SELECT count(*) FROM [{0}].[dbo].[sysobjects] where (xtype='U' OR xtype='V' OR xtype='P');", pvAllDatabases[i].ToString().Replace("]", "]]"))) == 0)
                {
                    // These checks run only after the count query, so model and master are still
                    // queried before being skipped. Names are compared in lower case, so a list
                    // from GetAllDatabases matches as it is.
                    if (pvAllDatabases[i].ToString().ToLower() == "model")
                        continue;
                    if (pvAllDatabases[i].ToString().ToLower() == "master")
                        continue;
                    if (pvAllDatabases[i].ToString().ToLower() == "tempdb")
                        continue;
                    result.Add(pvAllDatabases[i].ToString().ToLower());
                }
            }
            return result;
        }
        [Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
        public void Interogate()
        {
            logger.Output("[Interogate]");

            //Get SQL Version
            logger.Output("Get SQL Version");
            FullVersion = (string)ExecuteSQLScalarCommand("SELECT SERVERPROPERTY('ProductVersion')");
            logger.Output("Got SQL Version:" + FullVersion);

            SQLMainVersion = "";
            {
                // Each match assigns SQLMainVersion in turn, so where two prefixes match, the
                // later block decides. A build matching no prefix leaves SQLMainVersion empty.
                if (FullVersion.Replace(" ", "").StartsWith("8."))
                {
                    SQLMainVersion = "2000";
                }
                if (FullVersion.Replace(" ", "").StartsWith("9."))
                {
                    SQLMainVersion = "2005";
                }
                if (FullVersion.Replace(" ", "").StartsWith("10."))
                {
                    // Each check runs from the highest service pack down, so the first threshold
                    // reached wins. A build of 10.0.5500 fails the SP4 test and passes the SP3
                    // test, giving "2008 SP3".
                    if (FullVersion.VersionToLong() >= "10.0.6000.29".VersionToLong())
                        SQLMainVersion = "2008 SP4";
                    else
                        if (FullVersion.VersionToLong() >= "10.0.5500".VersionToLong())
                        SQLMainVersion = "2008 SP3";
                    else
                            if (FullVersion.VersionToLong() >= "10.0.4000".VersionToLong())
                        SQLMainVersion = "2008 SP2";
                    else
                                if (FullVersion.VersionToLong() >= "10.0.2531".VersionToLong())
                        SQLMainVersion = "2008 SP1";
                    else
                        SQLMainVersion = "2008";
                }
                // A "10.50..." build also starts with "10.", so the block above has already set a
                // 2008 label. This block runs later and overwrites it, so it must stay after the
                // "10." block.
                if (FullVersion.Replace(" ", "").StartsWith("10.5"))
                {
                    if (FullVersion.VersionToLong() >= "10.50.6000.34".VersionToLong())
                        SQLMainVersion = "2008R2 SP3";
                    else
                        if (FullVersion.VersionToLong() >= "10.50.4000".VersionToLong())
                        SQLMainVersion = "2008R2 SP2";
                    else
                            if (FullVersion.VersionToLong() >= "10.50.2500".VersionToLong())
                        SQLMainVersion = "2008R2 SP1";
                    else
                        SQLMainVersion = "2008R2";
                }
                if (FullVersion.Replace(" ", "").StartsWith("11.0"))
                {
                    if (FullVersion.VersionToLong() >= "11.0.7001".VersionToLong())
                        SQLMainVersion = "2012 SP4";
                    else
                        if (FullVersion.VersionToLong() >= "11.0.6020".VersionToLong())
                        SQLMainVersion = "2012 SP3";
                    else
                            if (FullVersion.VersionToLong() >= "11.0.5058".VersionToLong())
                        SQLMainVersion = "2012 SP2";
                    else
                                if (FullVersion.VersionToLong() >= "11.0.3000".VersionToLong())
                        SQLMainVersion = "2012 SP1";
                    else
                        SQLMainVersion = "2012";
                }
                if (FullVersion.Replace(" ", "").StartsWith("12.0"))
                {
                    if (FullVersion.VersionToLong() >= "12.0.5000".VersionToLong())
                        SQLMainVersion = "2014 SP2";
                    else
                        if (FullVersion.VersionToLong() >= "12.0.4100.1".VersionToLong())
                        SQLMainVersion = "2014 SP1";
                    else
                        SQLMainVersion = "2014";
                }
                if (FullVersion.Replace(" ", "").StartsWith("13.0"))
                {
                    if (FullVersion.VersionToLong() >= "13.0.4001".VersionToLong())
                        SQLMainVersion = "2016 SP1";
                    else
                        SQLMainVersion = "2016";
                }
                if (FullVersion.Replace(" ", "").StartsWith("14.0"))
                {
                    SQLMainVersion = "2017";
                }
            }
            logger.Output("SQLMainVerison: " + SQLMainVersion);

            // The CLR check is skipped for "2000", so IsDotNetEnabled keeps its earlier value in
            // that case.
            if (SQLMainVersion != "2000")
            {
                //Check if the local setting for CLR is set as Advanced features are ok????????
                logger.Output("Get CLR State");
                // sp_configure returns a row with the setting, and its run_value column holds the
                // value in effect. Only a value of exactly 1 counts as enabled.
                bool clrEnabled = (int)ExecuteSQLScalarCommand("sp_configure 'clr enabled'", "run_value") == 1;
                IsDotNetEnabled = clrEnabled;
                logger.Output("IsDotNetEnabled=" + IsDotNetEnabled.ToString());
            }

            //Is the SQL account sysadmin????????????
            logger.Output("Get Admin State");
            IsUserSA = IsUserAnSA();
            logger.Output("IsUserSA=" + IsUserSA.ToString());

            //is the server local and do the domains mathc????????
            logger.Output("Determine If Local Server");
            SQLMachineName = (string)ExecuteSQLScalarCommand("SELECT SERVERPROPERTY('machinename');");
            string locMachine = System.Environment.MachineName;
            logger.Output("SQLMachineName: " + SQLMachineName);
            logger.Output("locMachine: " + locMachine);
            // The names are compared without regard to case, so "sqlbox" and "SQLBOX" count as the
            // same machine.
            IsSqlLocal = SQLMachineName.ToString().ToUpper() == locMachine.ToUpper();

            logger.Output("IsSqlLocal=" + IsSqlLocal.ToString());

            //find out the SQL domain for the SQL Authentication and Mixed mode but different clients
            logger.Output("Determine Domain");
            // When the result has several rows, the config_value of the last row read is used. It
            // is null when no rows come back.
            SQLServerDomain = (string)ExecuteSQLScalarCommand(@"xp_loginconfig  'default domain'", "config_value");
            logger.Output("SQLServerDomain=" + SQLServerDomain);
            MachineDomain = MachineInfo.GetJoinedDomain();
            logger.Output("MachineDomain=" + MachineDomain);
            // A null or empty SQL domain never counts as a match. Otherwise the two domains are
            // compared without regard to case.
            if (SQLServerDomain == null)
                IsSQLSameDomain = false;
            else
                if (SQLServerDomain == "")
                IsSQLSameDomain = false;
            else
                    if (SQLServerDomain.ToLower() == MachineDomain.ToLower())
                IsSQLSameDomain = true;
            else
                IsSQLSameDomain = false;
            logger.Output("SQLSameDomain=" + IsSQLSameDomain.ToString());

        }
        [Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
        public bool IsUserAnSA()
        {
            try
            {
                // A call that does not throw means the login is treated as sysadmin. Any
                // exception, of whatever cause, is treated as not sysadmin.
                ExecuteSQLScalarCommand("xp_logininfo");
                logger.Output("User evaluates to an SA");
                return true;
            }
            catch { }

            logger.OutputError("User does not evaluate to an SA");
            return false;
        }


        [Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
        public object ExecuteSQLScalarCommand(string pvCommand)
        {
            logger.Output("[ExecuteSQLCommand]pvCommand=" + pvCommand);

            using (SqlCommand myCommand = new SqlCommand(pvCommand, SQLConnection))
            {
                myCommand.CommandType = CommandType.Text;
                return myCommand.ExecuteScalar();
            }
        }
        [Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
        public object ExecuteSQLScalarCommand(string pvCommand, string pvField)
        {
            // All rows are read and the field of the last one wins. When there are no rows, the
            // result is null.
            object result = null;
            using (SqlCommand myCommand = new SqlCommand(pvCommand, SQLConnection))
            {
                using (IDataReader myReader = myCommand.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        result = myReader[pvField];
                    }
                }
            }
            return result;
        }
        [Obsolete("Use individual methods from SqlCommands, SqlServerTests and ObrefenSql")]
        public object ExecuteNonQueryCommand(string Command)
        {
            logger.Output("[ExecuteNonQueryCommand]");
            logger.Output("Command: " + Command);
            using (SqlCommand myCommand = new SqlCommand(Command, SQLConnection))
            {
                myCommand.CommandType = CommandType.Text;
                int result = myCommand.ExecuteNonQuery();
                logger.Output("Result: " + result);
                return result;
            }
        }


    }

    public class SqlServerInfo : LoggingClass
    {
        public string SqlServer;
        public readonly string SqlDomain;
        public readonly bool ClrEnabled;
        public readonly bool IsUserSA;
        public readonly bool AzureSqlService;
        public readonly string XrxSqlServerVersion;
        public readonly string MSSqlServerVersion;
        public readonly bool ValidConnection;
        public readonly ArrayList DbsOnMachine;
        public readonly int CurrentEngineEdition;

        public SqlServerInfo(string sqlServer)
        {
            SqlServer = sqlServer;
            try
            {
                // Opens connection for processing and closes it immediately as an NT Authentication Attempt
                using (SqlConnection passedInSqlConn = ObrefenSql.ConnectionStrings.NtAuth(SqlServer, "master"))
                {
                    MSSqlServerVersion = SqlCommands.GetSqlServerVersion(SqlServer, passedInSqlConn);
                    XrxSqlServerVersion = ObrefenSql.GetVersion(MSSqlServerVersion);
                    CurrentEngineEdition = SqlCommands.GetSqlEngineEdition(passedInSqlConn);
                    SqlDomain = SqlCommands.GetSqlDomain(passedInSqlConn);
                    ClrEnabled = SqlCommands.GetClrState(passedInSqlConn) == 1;
                    IsUserSA = SqlCommands.IsUserSA(passedInSqlConn);
                    DbsOnMachine = SqlCommands.GetAllDatabases(passedInSqlConn);
                    // NT login always sets AzureSqlService to false, and it never checks the
                    // engine edition for the Azure case.
                    AzureSqlService = false;
                    ValidConnection = true;

                    passedInSqlConn.Close();
                }
            }
            catch (Exception e)
            {
                ValidConnection = false;
                logger.OutputError("[SqlServerInfo-NT Connection]exception: " + e.Message);
            }
        }

        public SqlServerInfo(string sqlServer, string sqlUserName, string sqlPassword)
        {
            SqlServer = sqlServer;
            try
            {
                // Opens connection for processing and closes it immediately as a SQL Authentication connection Attempt
                using (SqlConnection passedInSqlConn = ObrefenSql.ConnectionStrings.SqlAuth(SqlServer, "master", sqlUserName, sqlPassword))
                {
                    MSSqlServerVersion = SqlCommands.GetSqlServerVersion(SqlServer, passedInSqlConn);
                    XrxSqlServerVersion = ObrefenSql.GetVersion(MSSqlServerVersion);
                    CurrentEngineEdition = SqlCommands.GetSqlEngineEdition(passedInSqlConn);
                    DbsOnMachine = SqlCommands.GetAllDatabases(passedInSqlConn);
                    // Engine edition 5 is treated as the Azure SQL service. There the domain is
                    // fixed to "AZURE", CLR is reported off, and the admin check uses
                    // IsUserSaAzure instead.
                    if (CurrentEngineEdition == 5)
                    {
                        SqlDomain = "AZURE";
                        ClrEnabled = false;
                        IsUserSA = SqlCommands.IsUserSaAzure(passedInSqlConn);
                        AzureSqlService = true;
                    }
                    else
                    {
                        SqlDomain = SqlCommands.GetSqlDomain(passedInSqlConn);
                        ClrEnabled = SqlCommands.GetClrState(passedInSqlConn) == 1;
                        IsUserSA = SqlCommands.IsUserSA(passedInSqlConn);
                        AzureSqlService = false;
                    }
                    ValidConnection = true;

                    passedInSqlConn.Close();
                }
            }
            catch (Exception err)
            {
                ValidConnection = false;
                logger.OutputError("[SqlServerInfo-Sql Authentication]exception: " + err.Message);
            }
        }

        /// <summary>
        /// Method to populate the class with existing Sql Server Configuration.
        /// </summary>
        /// <param name="sqlServer">Sql Server to check info against.</param>
        /// <param name="passedInSqlConn">Sql Connection which has already been established.</param>
        public SqlServerInfo(string sqlServer, SqlConnection passedInSqlConn)
        {
            try
            {
                SqlServer = sqlServer;
                // A connection passed in already open is used as is. It is not closed here, so the
                // caller keeps ownership of it.
                if (passedInSqlConn.State != ConnectionState.Open)
                    passedInSqlConn.Open();
                MSSqlServerVersion = SqlCommands.GetSqlServerVersion(SqlServer, passedInSqlConn);
                XrxSqlServerVersion = ObrefenSql.GetVersion(MSSqlServerVersion);
                CurrentEngineEdition = SqlCommands.GetSqlEngineEdition(passedInSqlConn);
                DbsOnMachine = SqlCommands.GetAllDatabases(passedInSqlConn);
                if (CurrentEngineEdition == 5)
                {
                    SqlDomain = "AZURE";
                    ClrEnabled = false;
                    IsUserSA = SqlCommands.IsUserSaAzure(passedInSqlConn);
                    AzureSqlService = true;
                }
                else
                {
                    SqlDomain = SqlCommands.GetSqlDomain(passedInSqlConn);
                    ClrEnabled = SqlCommands.GetClrState(passedInSqlConn) == 1;
                    IsUserSA = SqlCommands.IsUserSA(passedInSqlConn);
                    AzureSqlService = false;
                }
                ValidConnection = true;
            }
            catch (Exception e)
            {
                ValidConnection = false;
                logger.OutputError("[SqlServerInfo-PassedInConnectionString]exception: " + e.Message);
            }
        }

        /// <summary>
        /// Method to populate the class with existing Sql Server Configuration.
        /// </summary>
        /// <param name="sqlServer">Sql Server to check info against.</param>
        /// <param name="UserIsAdminSqlStatement">Sql Command to use to find out if user is an admin.</param>
        /// <param name="CompareResult">Result to compare against - Expecting bool.</param>
        public SqlServerInfo(string sqlServer, string UserIsAdminSqlStatement, object CompareResult, string sqlUserName, string sqlPassword)
        {
            try
            {
                using (SqlConnection passedInSqlConn = ObrefenSql.ConnectionStrings.SqlAuth(sqlServer, "master", sqlUserName, sqlPassword))
                {
                    SqlServer = sqlServer;
                    MSSqlServerVersion = SqlCommands.GetSqlServerVersion(SqlServer, passedInSqlConn);
                    XrxSqlServerVersion = ObrefenSql.GetVersion(MSSqlServerVersion);
                    CurrentEngineEdition = SqlCommands.GetSqlEngineEdition(passedInSqlConn);
                    DbsOnMachine = SqlCommands.GetAllDatabases(passedInSqlConn);
                    if (CurrentEngineEdition == 5)
                    {
                        SqlDomain = "AZURE";
                        ClrEnabled = false;
                        // The result is compared to CompareResult with Equals, so both values must
                        // have the same boxed type to match. An int 1 does not equal a bool true.
                        IsUserSA = SqlCommands.ExecuteSQLScalarCommand(UserIsAdminSqlStatement, passedInSqlConn).Equals(CompareResult);
                        AzureSqlService = true;
                    }
                    else
                    {
                        SqlDomain = SqlCommands.GetSqlDomain(passedInSqlConn);
                        ClrEnabled = SqlCommands.GetClrState(passedInSqlConn) == 1;
                        IsUserSA = SqlCommands.ExecuteSQLScalarCommand(UserIsAdminSqlStatement, passedInSqlConn).Equals(CompareResult);
                        AzureSqlService = false;
                    }
                    ValidConnection = true;
                }
            }
            catch (Exception e)
            {
                ValidConnection = false;
                logger.OutputError("[SqlServerInfo-PassedInConnectionString]exception: " + e.Message);
            }
        }

        /// <summary>
        /// Logs the details of an instantiation of this class to the installation log.
        /// </summary>
        public void LogInfo()
        {
            logger.Output("[LogInfo]");
            try
            {
                // Only public instance fields are listed. When a value is null, ToString throws
                // and the inner catch skips that field.
                foreach (FieldInfo item in this.GetType().GetFields())
                {
                    if (item == null) continue;
                    try { logger.Output(item.Name + ": " + (item.GetValue(this).ToString())); }
                    catch { }
                }

            }
            catch (Exception e)
            {
                logger.OutputError("[LogInfo]exception: " + e.Message);
            }
        }

        /// <summary>
        /// Make sure that the SqlServerInfo class cannot be instantiated unless it is instantiated with a sql server name.
        /// </summary>
        private SqlServerInfo() { }


    }
}
