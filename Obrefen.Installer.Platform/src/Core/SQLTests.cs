using System;

using System.Security.Principal;
using System.Windows.Forms;


using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    public class SqlServerTests : LoggingClass

    {

        /// <summary>
        /// Static and shared by every caller. When true, the service pack is cut from the version
        /// text shown in the unsupported-version message.
        /// </summary>
        public static bool BypassSqlServicePackMessageInMessageBox = false;
        /// <summary>
        /// Returns the version text for display. With the bypass flag set, "2012 SP1" becomes
        /// "2012": the cut starts one character before "SP" so the separating space goes too.
        /// Without the flag, or with no "SP", the text is returned unchanged.
        /// </summary>
        public static string ParseOutServicePackNumber(string xrxSqlServerVersion)
        {
            logger.Output("[ParseOutServicePackNumber]"); 
            logger.Output("xrxSqlServerVersion: " + xrxSqlServerVersion);
            logger.Output(string.Format("BypassSqlServicePackMessageInMessageBox: {0}", BypassSqlServicePackMessageInMessageBox));

            string xrxSqlServerVersionFinal;
           
                if (BypassSqlServicePackMessageInMessageBox)
                {


                    if (xrxSqlServerVersion.Contains("SP"))
                    {
                        xrxSqlServerVersionFinal = xrxSqlServerVersion.Remove(xrxSqlServerVersion.IndexOf("SP") - 1);
                    }
                    else
                    {
                        xrxSqlServerVersionFinal = xrxSqlServerVersion;
                    }
                    logger.Output("Trimmed XSqlVersion: " + xrxSqlServerVersionFinal);
                }
                else
                {
                    xrxSqlServerVersionFinal = xrxSqlServerVersion;
                    logger.Output("Using default untrimmed XSqlVersion: " + xrxSqlServerVersionFinal);

                }
            
          

            return xrxSqlServerVersionFinal;

        }
        /// <summary>
        /// Checks run in a fixed order and the first failure ends the test, so only one dialog is
        /// ever shown. Returns true only when every enabled check passes and the version is in the
        /// supported list.
        /// </summary>
        public static bool TestServer(SqlServerInfo sqlInfoObject, string SqlVersionSupport, bool clrMustBeEnabled, bool sqlMustBeOnSameDomain= true, bool UserMustBeSA=true,bool SuppressDialogs = false)
        {
            logger.Output("[TestServer]"); 
            logger.Output("SuppressDialogs: " + SuppressDialogs.ToString());
            logger.Output(string.Format("BypassSqlServicePackMessageInMessageBox: {0}", BypassSqlServicePackMessageInMessageBox));
            try
            {
                // The server name is checked first because the later checks read values gathered
                // from that server.
                if (!TestServerName(sqlInfoObject.SqlServer, SuppressDialogs))
                    return false;

                if (UserMustBeSA)
                    if (!(sqlInfoObject.IsUserSA))
                        return SqlDialogs.UserIsNotSaDialog(SuppressDialogs);

                if (clrMustBeEnabled)
                    if (!(sqlInfoObject.ClrEnabled))
                        return SqlDialogs.ClrIsNotEnabledDialog(SuppressDialogs);

                if (!IsXrxSqlVersionSet(sqlInfoObject.XrxSqlServerVersion, SuppressDialogs))
                    return false;

                if (!(sqlInfoObject.ValidConnection))
                    return SqlDialogs.CannotConnectToDbServerDialog(SuppressDialogs);

                if (sqlMustBeOnSameDomain)
                    if (!(IsSqlServerOnSameDomain(sqlInfoObject.SqlDomain, SuppressDialogs)))
                        return false;

                // The supported list is comma-separated, such as "2012 SP2,2014". Empty or blank
                // entries are skipped in the loop below.
                string[] xrxSqlVersionSupport = SqlVersionSupport.Split(',');

                // Only the single character after "SP" is read as the service pack number. "2008
                // R2 SP3" gives 3, and no "SP" gives 0.
                int VersionMinor = sqlInfoObject.XrxSqlServerVersion.IndexOf("SP") >= 0 ? Convert.ToInt32(sqlInfoObject.XrxSqlServerVersion[sqlInfoObject.XrxSqlServerVersion.IndexOf("SP") + 2].ToString()) : 0;

                // The base version is the text before "SP", trimmed, so "2008 R2 SP3" gives "2008
                // R2".
                string Version = sqlInfoObject.XrxSqlServerVersion.IndexOf("SP") >=0 ? sqlInfoObject.XrxSqlServerVersion.Remove(sqlInfoObject.XrxSqlServerVersion.IndexOf("SP")).Trim() : sqlInfoObject.XrxSqlServerVersion;  

                var IsSupported = false;
                foreach (string version in xrxSqlVersionSupport)
                {
                    if (!(string.IsNullOrWhiteSpace(version)))
                    {
                        // SQL Version Check compares only the Version and service pack,
                        // not the build number
                        int VersionMinorCompare = version.IndexOf("SP") >= 0 ? Convert.ToInt32(version[version.IndexOf("SP") + 2].ToString()) : 0;

                        string VersionCompare = version.IndexOf("SP") >= 0 ? version.Remove(version.IndexOf("SP")).Trim() : version;



                        // The base versions must match exactly, and the installed service pack
                        // must be at least the listed one. With "2012 SP2" listed, "2012 SP3"
                        // passes and "2012 SP1" fails. With "2014" listed, any 2014 service pack
                        // passes because the required number is 0.
                        if ((VersionCompare).Trim().Equals(Version.Trim()) && (VersionMinor >= VersionMinorCompare))
                        {
                            IsSupported = true;
                            break;
                        }
                    }
                }

                if (!IsSupported)
                {
                    if (!SuppressDialogs)
                    {
                        // The displayed version goes through ParseOutServicePackNumber, so the
                        // service pack is left out only when the bypass flag is set.
                        SqlDialogs.Error("SDE_APPLICATION_DOES_NOT4", SuppressDialogs, "MS-SQL " + SqlServerTests.ParseOutServicePackNumber(sqlInfoObject.XrxSqlServerVersion));
                    }
                    return false;
                }

              


                return true;
            }
            catch (Exception x)
            {
                // Any exception, including a badly formed version string, is logged and counts as
                // a failed test with no dialog.
                logger.OutputError("[Test]exception: " + x.Message);

                return false;
            }
        }

        // static methods
        public static bool IsSqlServerOnSameDomain(string SqlServerDomain, bool SuppressDialog = false)
        {
            logger.Output("[IsSqlServerOnSameDomain]");
            logger.Output("SqlServerDomain: " + SqlServerDomain);

            string machineDomain = MachineInfo.GetJoinedDomain();

            logger.Output("machineDomain: " + machineDomain);

            // The comparison ignores case, so "CORP" and "corp" count as the same domain.
            if (string.Compare(SqlServerDomain, machineDomain, true) != 0)
            {
                logger.OutputError("Sql Server is not on the same domain as the application server");
                return SqlDialogs.Error("SDE_SQL_SERVER_APPLICATION", SuppressDialog);
            }
            
            logger.Output("Sql Server and application server are on the same domain");

            return true;
        }

        public static bool IsXrxSqlVersionSet(string XrxSqlVersion, bool SuppressDialog = false)
        {
            if (string.IsNullOrEmpty(XrxSqlVersion))
            {
                logger.OutputError("Xrx Sql Server version not detected");
                return SqlDialogs.Error("SDE_VERSION_SQL_DETECTED", SuppressDialog);
            }

            logger.Output("Xrx Sql Server Version: " + XrxSqlVersion);
            return true;
        }

        public static bool TestServerName(string ServerName, bool SuppressDialog = false)
        {

            if (string.IsNullOrEmpty(ServerName))
            {
                logger.OutputError("Sql Server name must be provided");
                return SqlDialogs.Error("SDE_DATABASE_SERVER_NAME1", SuppressDialog);
            }

            logger.Output("ServerName: " + ServerName);
            return true;
        }

        public static bool TestSqlUserName(string SqlUserName, bool SuppressDialog = false)
        {

            if (string.IsNullOrEmpty(SqlUserName))
            {
                logger.OutputError("Sql user name must be provided");
                return SqlDialogs.Error("SDE_USER_NAME_CANNOT1", SuppressDialog);
            }

            logger.Output("SqlUserName: " + SqlUserName);
            return true;
        }

        public static bool TestSqlUserPassword(string SqlUserPassword, bool SuppressDialog = false)
        {

            if (string.IsNullOrEmpty(SqlUserPassword))
            {
                logger.OutputError("Sql user name must be provided");
                return SqlDialogs.Error("SDE_PASSWORD_CANNOT_BE1", SuppressDialog);
            }

            return true;
        }

        /// <summary>
        /// Validates the chosen database name for a fresh install, or warns before an upgrade.
        /// Returns false to stop, or the user's Yes/No answer where a dialog asks.
        /// </summary>
        public static bool TestDatabaseSelection(string DatabaseName, bool UserChoseUpgrade,bool Fixed,bool SilentInstall,  SqlServerInfo sInfo, SelectedDatabase.UpgradeType upgradeResult, bool showUpgradeWarning = true)
        {
           try
           {
               // Only an administrator account gets the name checks. Any other account only gets
               // the message box below.
               if (sInfo.IsUserSA)
               {
                   logger.Output("UserChoseUpgrade: " + UserChoseUpgrade);

                   if (!(UserChoseUpgrade))
                   {
                       if (DatabaseName.Length == 0)
                           return SqlDialogs.Error("SDE_DATABASE_NAME_CANNOT", SilentInstall);

                       logger.Output("DatabaseName:" +  DatabaseName);
                       // The name must not match this pattern through Helpers.RegExpMatch before
                       // the list of existing databases is searched.
                       if (Helpers.RegExpMatch(DatabaseName, @"\w{64}|\W"))
                           return SqlDialogs.Error("SDE_DATABASE_NAME_SHOULD1", SilentInstall);

                       logger.Output("Passed Database name validation");

                       var foundDb = false;

                       foreach(var dbOnMachine in sInfo.DbsOnMachine)
                       {
                           // Names are matched without regard to case, following the database
                           // server's usual name handling.
                           if (String.Compare((string)dbOnMachine, DatabaseName, true) == 0)
                           {
                               foundDb = true;
                               break;
                           }
                           
                       }


                    
                       if (foundDb)
                       {
                           // An existing name is accepted only when the selection is fixed.
                           // Otherwise the user must pick another name.
                           if (!(Fixed))
                               return SqlDialogs.Error("SDE_DATABASE_NAME_SPECIFIED", SilentInstall);

                           // Each case asks the user to confirm, and Yes lets the install
                           // continue. Other upgrade types fall through to return true.
                           switch (upgradeResult)
                           {
                               case (SelectedDatabase.UpgradeType.downgrade):
                                   return SqlDialogs.MessageBox("SDE_FMTSTR_DATABASE_ALREADY", SilentInstall, DatabaseName);
                               case (SelectedDatabase.UpgradeType.samegrade):
                                   return SqlDialogs.MessageBox("SDE_FMTSTR_DATABASE_ALREADY1", SilentInstall, DatabaseName);


                           }
                       }
                       else
                       {
                         logger.Output("Database Not Found in GetDatabases List");
                       }
                   }
                          
                   else
                   {
                       // For an upgrade, the warning is the only check. If it is turned off, the
                       // upgrade passes.
                       if (showUpgradeWarning)
                           return SqlDialogs.MessageBox("SDE_UPGRADE_FMTSTR_DATABASE", SilentInstall, DatabaseName);  
                   }

                   return true;
               }
               else
               {
                   // When silent, this only logs and returns false.
                   return SqlDialogs.MessageBox("This feature is not implemented!", SilentInstall);

               }
           }
           catch(Exception x)
           {
               logger.OutputError("[PerformDBServerInstallUITests]Exception:" + x.ToString());
               // Any exception becomes a generic error and returns false.
               return SqlDialogs.Error("SDE_UNKNOWN_SQL_ERROR",SilentInstall);
           }
        }
    }


    public class SqlDialogs : LoggingClass
    {

        public static bool CannotConnectToDbServerDialog(bool SuppressDialog = false)
        {
            return Error("SDE_DATABASE_SERVER_DOES", SuppressDialog);
        }

        public static bool ClrIsNotEnabledDialog(bool SuppressDialog = false)
        {
            return Error("SDE_APPLICATION_REQUIRES_CLR", SuppressDialog);
        }

        public static bool UserIsNotSaDialog(bool SuppressDialog = false)
        {
            return Error("SDE_DATABASE_SERVER_DOES", SuppressDialog);
        }

        /// <summary>
        /// Always returns false, so a caller can write "return Error(...)" to report a failure. The
        /// message key is localized and then filled with pvParams.
        /// </summary>
        public static bool Error(string pvMessage, bool SuppressDialog, params string[] pvParams)
        {
            string msg;

            msg = String.Format(Internationalization.Core.GetStringFromEnum(pvMessage), pvParams);
            logger.Output("pvMessage: " + msg);

            // The message is still logged when suppressed, so silent runs keep a record of why
            // they failed.
            if (SuppressDialog) //just return false, i dont want to step on the msgbox
            {
                return false;
            }

            Dialogs.DialogError(msg);
            return false;
        }

        /// <summary>
        /// Returns true only when the user answers Yes. In a silent install it logs the text
        /// without resolving it and returns false.
        /// </summary>
        public static bool MessageBox(string pvText, bool SilentInstall, params string[] pvParams)
        {
            if (SilentInstall)
            {
                logger.OutputError(String.Format(pvText, pvParams));
                return false;
            }

            return (Dialogs.DialogResponse(String.Format(UI.UIManager.ApplicationUIStringResolver.Resolve(pvText), pvParams), 
                Obrefen.Installer.Platform.Core.UI.ObrefenMessageBox.ObrefenMessageBoxButtons.YesNo, Properties.Resources.MB_Warning) == DialogResult.Yes);
        }
    }

    ///Obsolete- Use individual methods from SqlCommands class
    [Obsolete("Use individual methods from SqlCommands class")]
    public class SQLTasks : SQLServer
    {
        public bool ForceDelete = false;

        //used for trusted
        [Obsolete("Use individual methods from SqlCommands class")]
        public SQLTasks(string sqlServer):base(sqlServer)  
         {
             Server = sqlServer;
         }

        //usesd for non-trusted
        [Obsolete("Use individual methods from SqlCommands class")]
        public SQLTasks(string sqlServer, string sqlUser, string sqlPassword) : base(sqlServer, sqlUser, sqlPassword)
        {
        }

        /// <summary>
        /// Requires an administrator account and throws otherwise. For a new database, it first
        /// drops any existing one when ForceDelete is set, then creates a blank database. It then
        /// grants the runtime login owner rights.
        /// </summary>
        [Obsolete("Use individual methods from SqlCommands class")]
        public void InstallDatabase(string pvDatabase, string pvAlias, bool pvIsNewDB,bool createNTAccount = true)
        {

            // Interogate fills IsUserSA, IsSqlLocal and MachineDomain, which are read below, so it
            // must run first.
            CreateConnection(true);
            Interogate();

            if (IsUserSA)
            {
                if (ForceDelete && pvIsNewDB)
                {
                    DeleteExistingDatabase(pvDatabase);
                }

                if (pvIsNewDB)
                {
                    CreateBlankDatabase(pvDatabase);
                  
                }

                if (createNTAccount)
                {
                    if (IsSqlLocal == false)
                    {
                        // A remote server sees this machine through its computer account, written
                        // as DOMAIN\MACHINE$.
                        string loginName = MachineDomain + @"\" + System.Environment.MachineName + "$";
                        EstablishRunTimeNTAccount(loginName, pvDatabase, pvAlias + "_XRX_NTMachine");
                    }

                    else
                    {
                        // System account
                        System.Security.Principal.IdentityReference identityRefr = new System.Security.Principal.SecurityIdentifier( System.Security.Principal.WellKnownSidType.NetworkServiceSid, null);
                        // On a local server the Network Service account is used. It is found by
                        // its well-known SID and translated, because the account name depends on
                        // the system language.
                        System.Security.Principal.NTAccount msgtStringResult = (System.Security.Principal.NTAccount)identityRefr.Translate(typeof(System.Security.Principal.NTAccount));
                        string tLoginName = msgtStringResult.Value;

                        EstablishRunTimeNTAccount(tLoginName, pvDatabase, pvAlias + "_XRX_NTAuth");
                    }
                }
            }

            else
            {
                logger.OutputError("Non SA Account Not Allowed");
                throw new Exception("Non SA Account Not Allowed");
            }
        }

        [Obsolete("Use method: SqlCommands.CreateNTRunTimeAccount ")]
        public void EstablishRunTimeNTAccount(string pvLoginName, string pvDbName, string pvAlias)
        {
            logger.Output("[EstablishRunTimeNTAccount]");
            logger.Output("pvLoginName: " + pvLoginName);
            logger.Output("pvDbName: " + pvDbName);
            logger.Output("pvAlias: " + pvAlias);

            // connect to the database


            ExecuteNonQueryCommand(string.Format("USE [{0}]", EscapeSqlIdentifier(pvDbName)));

            // 1.  Check if the LoginName exsists, if not create it.

            logger.Output("Check if log in exsists");

            // If the LoginName Dne, create it.
            object tObjResult = ExecuteSQLScalarCommand(string.Format("SELECT COUNT(*) FROM [MASTER].[DBO].[SYSLOGINS] WHERE LOGINNAME = '{0}'", EscapeSqlLiteral(pvLoginName)));
            logger.Output("tObjResult:" + tObjResult.ToString());

            // The login is created only when none exists. An existing one gets CONNECT SQL again
            // in case that right was removed.
            if (Convert.ToInt32(tObjResult) == 0)
            {
                ExecuteNonQueryCommand(string.Format("CREATE LOGIN [{0}] FROM WINDOWS WITH DEFAULT_DATABASE=[{1}]", EscapeSqlIdentifier(pvLoginName), EscapeSqlIdentifier(pvDbName)));
            }
            else
            {
                // GRANT CONNECT SQL is a server-level permission, so it runs in master. The target
                // database is selected again afterwards for the user mapping below.
                ExecuteNonQueryCommand("USE[Master]");
                ExecuteNonQueryCommand(string.Format("GRANT CONNECT SQL TO [{0}]", EscapeSqlIdentifier(pvLoginName)));
                ExecuteNonQueryCommand(string.Format("USE [{0}]", EscapeSqlIdentifier(pvDbName)));
            }


            // 2. Map the login to the user.

            string tSelect = @"SELECT sys.database_principals.name FROM sys.database_principals " +
                             "LEFT OUTER JOIN sys.syslogins ON sys.database_principals.sid = sys.syslogins.sid " +
                             "where sys.syslogins.name = '{0}'";

            // Looks for a database user already mapped to this login by SID. It returns null when
            // there is none.
            tObjResult = ExecuteSQLScalarCommand(string.Format(tSelect, EscapeSqlLiteral(pvLoginName)));

            if (tObjResult != null)
            {
                logger.Output("tObjResult:" + tObjResult.ToString());
                // A login mapped to dbo already owns the database, so no role is added.
                if (tObjResult.ToString() == "dbo")
                {
                    return;
                }

                logger.Output("Existing User mapped for login found called:" + tObjResult);
                // A user that already exists for this login is given db_owner rather than creating
                // a second user.
                ExecuteNonQueryCommand(string.Format("sp_addrolemember 'db_owner','{0}'", EscapeSqlLiteral((string)(tObjResult))));
                logger.Output("[Success] db_owner role succesfully applied to user:" + tObjResult);

            }
            else
            {

                // Map the alias and LoginName.

                string tUserName = pvAlias;

                tObjResult = ExecuteSQLScalarCommand(string.Format("SELECT count(*) FROM sys.database_principals where name='{0}'", EscapeSqlLiteral(pvAlias)));
                logger.Output("tObjResult:" + tObjResult.ToString());
                // The alias name is taken by another principal, so random names are tried instead.
                if (Convert.ToInt32(tObjResult) >= 1)
                {
                    logger.Output("A alias already exists matching this login but assigned to a different login");

                    for (int i = 0; i < 20; i++)
                    {
                        logger.Output("Try to create user with a diffferent name as the login account");
                        // The name is "ObrefenDBRunAs" plus four hex characters taken from a new
                        // GUID. There are at most 20 tries before the exception below.
                        tUserName = "ObrefenDBRunAs" + (Guid.NewGuid().ToString("").Replace("-", "").Replace("{", "").Substring(1, 4));
                        logger.Output("User alias:" + tUserName);

                        tObjResult = ExecuteSQLScalarCommand(string.Format("SELECT count(*) FROM sys.database_principals where name='{0}'", tUserName));

                        if (Convert.ToInt32(tObjResult) == 0)
                        {
                            ExecuteNonQueryCommand(string.Format("sp_adduser '{0}','{1}'", EscapeSqlLiteral(pvLoginName), tUserName));
                            logger.Output("new alias user '" + tUserName + "' created for login:" + pvLoginName);
                            ExecuteNonQueryCommand(string.Format("sp_addrolemember 'db_owner','{0}'", tUserName));
                            logger.Output("[Success]  db_owner role succesfully applied to user:" + tUserName);
                            return;
                        }

                    }

                    throw new Exception("[EstablishRunTimeUserAccount] Exceeded maximun # of alias attempts!");

                }
                else
                {
                    try
                    {

                        logger.Output("Try to create user with the same name as the login account");
                        ExecuteNonQueryCommand(string.Format("sp_adduser '{0}','{1}'", EscapeSqlLiteral(pvLoginName), EscapeSqlLiteral(pvAlias)));
                        logger.Output("new alias user '" + pvAlias + "' created for login:" + pvLoginName);
                        ExecuteNonQueryCommand(string.Format("sp_addrolemember 'db_owner','{0}'", EscapeSqlLiteral(pvAlias)));
                        logger.Output("[Success]  db_owner role succesfully applied to user:" + pvAlias);
                    }
                    catch (Exception x)
                    {
                        // A failure here is logged and then thrown, so the install does not go on
                        // without the mapping.
                        logger.Output("[CreateNewUserLogin]exception: " + x.Message);
                        throw new Exception("[CreateNewUserLogin]Unable to create login for user: " + pvLoginName);
                    }
                }

            }




        }

        [Obsolete("Use method: SqlCommands.CreateBlankDatabaset ")]
        private void CreateBlankDatabase(string pvDBName)
        {
            logger.Output("[CreateDatabase]");
            logger.Output("pvDBName: " + pvDBName);

            string tDBName = pvDBName;

            // connect to the master database 
            ExecuteNonQueryCommand("USE[Master]");

            // Tries pvDBName, then pvDBName1 up to pvDBName23, which is 24 attempts. Reaching
            // iCount 24 throws.
            for (int iCount = 0; iCount <= 24; iCount++)
            {
                if (iCount == 24)
                {
                    throw new Exception("DBCount limit exceeded in CreateDatabase");
                }
                else
                {
                    try
                    {
                        if (iCount > 0)
                        {
                            tDBName = pvDBName + iCount.ToString();
                        }

                        ExecuteNonQueryCommand(string.Format("CREATE DATABASE  [{0}]", EscapeSqlIdentifier(tDBName)));
                        logger.Output("Successfully created database: " + pvDBName);
                        if (iCount > 0)
                        {
                            // A suffixed database is renamed to the requested name. The rename
                            // keeps the physical files under the suffixed name, so they avoid any
                            // leftover files that caused the earlier attempts to fail.
                            ExecuteNonQueryCommand(string.Format("sp_renamedb '{0}','{1}'", EscapeSqlLiteral(tDBName), EscapeSqlLiteral(pvDBName)));
                        }
                        break;
                    }
                    catch (System.Data.SqlClient.SqlException err)
                    {
                        logger.Output("System.Data.SqlClient.SqlException - err.ErrorCode=" + err.ErrorCode.ToString());
                        logger.Output("System.Data.SqlClient.SqlException - err.Number=" + err.Number.ToString());
                        logger.Output("System.Data.SqlClient.SqlException - err.Message=" + err.Message);

                        // Errors 5170 and 1802 move on to the next suffix. Any number not listed
                        // here stops creation with an exception.
                        if (err.Number == 5170)
                        {
                            // 5170 file path does not exist
                        }
                        else if (err.Number == 1802)
                        {
                            // 1802 Adding this error to continue
                        }
                        else if ((err.Number == 1801))
                        {
                            // 1801  database already exists
                            if (iCount == 0)
                            {
                                // Error 1801 on the first try means a database with the requested
                                // name already exists, so suffixing cannot help.
                                logger.OutputError("Possible Logical Name exists for orignal named db?");
                                throw new Exception("Possible Logical Name exists for orignal named db?");
                            }
                        }
                        else
                        {
                            logger.OutputError("[CreateDatabase] Untrapped error");
                            throw new Exception("[CreateDatabase] Untrapped error");
                        }

                    }

                }
            }

            logger.Output("[CreateBlankDB]success");
        }

        [Obsolete("Use method: SqlCommands.DeleteExistingDatabase")]
        private void DeleteExistingDatabase(string pvOrgDBName)
        {

            // Nothing is dropped unless ForceDelete is set, even if this is called directly.
            if (!ForceDelete)
            {
                return;
            }

            // Activate the Master database 
            ExecuteNonQueryCommand("USE[Master]");

            // The name is lowercased before the search, so it matches only if GetAllDatabases
            // holds lowercase names.
            if (GetAllDatabases().Contains(pvOrgDBName.ToLower()))
            {
                // Taking the database offline with ROLLBACK IMMEDIATE ends open sessions, so the
                // DROP is not blocked by connections.
                ExecuteNonQueryCommand(String.Format("ALTER DATABASE [{0}] SET OFFLINE WITH ROLLBACK IMMEDIATE", EscapeSqlIdentifier(pvOrgDBName)));
                ExecuteNonQueryCommand(string.Format("DROP DATABASE [{0}]", EscapeSqlIdentifier(pvOrgDBName)));
            }
        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted string literal, so O'Brien becomes
        /// O''Brien. Null stays null.
        /// </summary>
        private static string EscapeSqlLiteral(string pvValue)
        {
            return pvValue == null ? null : pvValue.Replace("'", "''");
        }

        /// <summary>
        /// Doubles closing brackets for use inside a [bracketed] identifier, so a]b becomes a]]b.
        /// Null stays null.
        /// </summary>
        private static string EscapeSqlIdentifier(string pvValue)
        {
            return pvValue == null ? null : pvValue.Replace("]", "]]");
        }
    }
}
