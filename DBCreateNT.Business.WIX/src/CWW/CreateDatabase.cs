using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using DBCreateNT.Business.Common;
using DBCreateNT.Interfaces.WIX;
using System.Data.SqlClient;
using Obrefen.Installer.Platform.InfoLogging;

namespace DBCreateNT.Business.WIX.CWW
{
    public class CreateDatabase      
    {
        /// <summary>
        /// Run in this order: options first, then user-defined types, then tables that may use
        /// those types.
        /// </summary>
        private static readonly string[] SqlScriptsToExecute = {                                                       
                                                                "SetDatabaseOptions.sql",
                                                                "CreateUserDefinedTypes.sql",
                                                                "createTables.sql"                                                                        
                                                              };
        /// <summary>
        /// Same order as the on-premises list, with only the options script swapped for an Azure
        /// SQL version.
        /// </summary>
        private static readonly string[] SqlScriptsToExecuteOnAzureSQL = {
                                                                 "SetDatabaseOptionsOnAzure.sql",
                                                                 "CreateUserDefinedTypes.sql",
                                                                 "createTables.sql"
                                                               };
        /// <summary>
        /// this method will create the Cww database
        /// </summary>
        /// <param name="appParams"></param>
        /// <param name="dbConn"></param>
        public static bool CreateCwwDatabase(IInstallParameters appParams, SqlConnection dbConn)
        {
            var cwwDB = new Database(appParams.Logger);
            appParams.Logger.Output("[CreateDatabase]");
            appParams.Logger.Output("server=" + appParams.SqlServerName);
            appParams.Logger.Output("databaseName=" + appParams.DatabaseName);
            appParams.Logger.Output("installDir=" + appParams.InstallDir);

            // retVal is never set to true, so this method returns false on success; failures are
            // reported only by the rethrown exception.
            var retVal = false;

            try
            {
                if (!appParams.SqlOnAzure)
                {
                    // On-premises only: users are forced off and the database is attached before
                    // the scripts run, and single-user mode is left only after every script has
                    // succeeded. If a script throws, TakeOutOfSingleUser is never reached.
                    var kickOffUsers = new KickOffUsers(appParams.Logger);
                    kickOffUsers.KickAllDBUsersOff(dbConn, appParams.DatabaseName);
                    cwwDB.AttachDetachedDatabase(appParams.SqlServerName,
                                                 appParams.DatabaseName,
                                                 DbUtil.getConnectionString(appParams, true));
                    DbUtil.ExecuteSqlScripts(appParams, dbConn, SqlScriptsToExecute);
                    kickOffUsers.TakeOutOfSingleUser(dbConn, appParams.DatabaseName);
                }
                else
                {
                    appParams.Logger.Output("[CreateCwwDatabase] : Azure");
                    // Azure SQL skips the attach and single-user steps, so the scripts run
                    // directly against the existing database on dbConn.
                    DbUtil.ExecuteSqlScripts(appParams, dbConn, SqlScriptsToExecuteOnAzureSQL);
                }
            }
            catch (SqlException ex)
            {
                appParams.Logger.OutputError(ex.ToString());
                appParams.Logger.OutputError("Error creating database, error=" + ex.ToString());
                // Every catch logs the exception twice and rethrows it, so the installer sees the
                // same exception type that was thrown.
                throw ex;
            }
            catch (InvalidCastException ex)
            {
                appParams.Logger.OutputError(ex.ToString());
                appParams.Logger.OutputError("Error creating database, error=" + ex.ToString());
                throw ex;
            }
            catch (IOException ex)
            {
                appParams.Logger.OutputError(ex.ToString());
                appParams.Logger.OutputError("Error creating database, error=" + ex.ToString());
                throw ex;
            }
            catch (InvalidOperationException ex)
            {
                appParams.Logger.OutputError(ex.ToString());
                appParams.Logger.OutputError("Error creating database, error=" + ex.ToString());
                throw ex;
            }
            catch (ArgumentException ex)
            {
                appParams.Logger.OutputError(ex.ToString());
                appParams.Logger.OutputError("Error creating database, error=" + ex.ToString());
                throw ex;
            }

            return retVal;
        }

        /// <summary>
        /// Publishes the dacpac with SqlPackage.exe, creating the database or bringing an existing
        /// one in line with the package.
        /// </summary>
        public static bool CreateCwwDatabaseSQLPackage(IInstallParameters appParams, SqlConnection dbConn)
        {
            // 1. Purpose of SQLPackage is to create/update the database

            appParams.Logger.Output("[CreateDatabase]");
            appParams.Logger.Output("server=" + appParams.SqlServerName);
            appParams.Logger.Output("databaseName=" + appParams.DatabaseName);
            appParams.Logger.Output("installDir=" + appParams.InstallDir);

            // As in CreateCwwDatabase, a normal finish returns false and errors surface only as
            // exceptions.
            var retVal = false;

            try
            {
                // The dacpac and SqlPackage.exe are both expected in
                // InstallDir\InstallerSupport\database.
                string scriptsDir = System.IO.Path.Combine(System.IO.Path.Combine(appParams.InstallDir, "InstallerSupport"), "database");

                appParams.Logger.Output("scriptsDir=" + scriptsDir);
                string sourceDacPacFlesNameNFullPath = Path.Combine(scriptsDir, "XDMCWWDatabase.dacpac");

                string sqlPackageExecutableFullPath = Path.Combine(scriptsDir, "SqlPackage.exe");

                StringBuilder arguments = new StringBuilder();
                arguments.AppendFormat("/Action:Publish");
                // 2. Add source dacpac.
                arguments.AppendFormat(" /SourceFile:\"{0}\"", sourceDacPacFlesNameNFullPath);
                // 3. Add target server and DB
                if (appParams.UseSqlAuthentication)
                {
                    arguments.AppendFormat(" /TargetServerName:\"{0}\"", EscapeArgument(appParams.SqlServerName));
                    arguments.AppendFormat(" /TargetDatabaseName:\"{0}\"", EscapeArgument(appParams.DatabaseName));
                    arguments.AppendFormat(" /TargetUser:\"{0}\"", EscapeArgument(appParams.SqlUser));
                    arguments.AppendFormat(" /TargetPassword:\"{0}\"", EscapeArgument(appParams.SqlCodeWord));
                }
                else
                {
                    // With integrated authentication the live connection's string is passed whole,
                    // so SqlPackage targets the same server and database that dbConn was opened
                    // on.
                    arguments.AppendFormat(" /TargetConnectionString:\"{0}\"", EscapeArgument(dbConn.ConnectionString));
                }
                

                // 4. Add property
                arguments.AppendFormat(" /p:BlockOnPossibleDataLoss=False");
                // DropObjectsNotInSource removes target objects that are absent from the dacpac;
                // the DoNotDropObjectTypes list below is what keeps security, storage and broker
                // objects out of that drop.
                arguments.AppendFormat(" /p:DropObjectsNotInSource=True");

                // Only the Azure target needs AllowIncompatiblePlatform; on-premises publishes
                // leave it unset.
                if (appParams.SqlOnAzure)
                {   // To use on-premises SQL configuration.json while updating on Azure SQL server,
                    // this setting ignores such incompatibilities. Otherwise, SQLPackage.exe will crash.
                    arguments.AppendFormat(" /p:AllowIncompatiblePlatform=True");
                }

                // 5. Do Not Drop follow object types
                arguments.AppendFormat(" /p:DoNotDropObjectTypes=Permissions;Users;Logins;RoleMembership;Credentials;DatabaseScopedCredentials;DatabaseRoles;ApplicationRoles;SymmetricKeys;AsymmetricKeys;ColumnMasterKeys;ColumnEncryptionKeys;DatabaseAuditSpecifications;SecurityPolicies;Certificates;FullTextCatalogs;FullTextStoplists;SearchPropertyLists;PartitionFunctions;PartitionSchemes;BrokerPriorities;Contracts;Queues;RemoteServiceBindings;Services;Routes;MessageTypes;Synonyms;ExternalDataSources;ExternalFileFormats;ExternalTables;FileTables;Signatures;XmlSchemaCollections;");

                appParams.Logger.Output("DB Deploy Started");

                ProcessStartInfo process = new ProcessStartInfo();
                // The trailing backslash keeps the value a directory path; relative paths handed
                // to SqlPackage.exe resolve against this directory.
                process.WorkingDirectory = string.Format(@"{0}\", scriptsDir);	// Need path to the .dacpac if in a different dir. Otherwise, file not found.
                process.CreateNoWindow = false;
                process.UseShellExecute = false;
                process.FileName = sqlPackageExecutableFullPath;
                process.WindowStyle = ProcessWindowStyle.Hidden;           // We work with redirected results, so do not show window.
                process.RedirectStandardOutput = true;
                process.RedirectStandardError = true;

                process.Arguments = arguments.ToString();                  // arguments string

                appParams.Logger.Output("Command: SqlPackage.exe");
                try
                {
                    // Process.Start throws Win32Exception when SqlPackage.exe is missing or cannot
                    // be launched, which is caught and rethrown below.
                    using (Process proc = Process.Start(process))               // Write log
                    {
                        // Standard error is read in the background while standard output is read
                        // to the end, so neither redirected pipe can fill and block both sides.
                        var errorReadTask = proc.StandardError.ReadToEndAsync();
                        using (StreamReader outputStreamReader = proc.StandardOutput)
                        {
                            string outputString = outputStreamReader.ReadToEnd();
                            // Output is split only on "\r\n"; a lone "\n" stays within one logged
                            // line, and a trailing newline produces a final empty log entry.
                            var arrayLog = outputString.Split(new[] { "\r\n" }, StringSplitOptions.None);
                            foreach (var log in arrayLog)
                                appParams.Logger.Output(log);
                            appParams.Logger.Output("SQLPackage StandardOutput log complete.");
                        }

                        using (StreamReader errorStreamReader = proc.StandardError)
                        {
                            string errorString = errorReadTask.GetAwaiter().GetResult();
                            // Standard error is logged only when it has content, and its presence
                            // alone raises no exception; failure is detected through the exit code
                            // check below.
                            if (errorString.Length > 0)
                            {
                                var arrayLog = errorString.Split(new[] { "\r\n" }, StringSplitOptions.None);
                                foreach(var log in arrayLog)
                                    appParams.Logger.OutputError(log);

                                appParams.Logger.OutputError("SQLPackage StandardError log complete.");
                            }
                        }

                        proc.WaitForExit();
                        if (proc.ExitCode != 0)
                            throw new InvalidOperationException("SqlPackage.exe exited with code " + proc.ExitCode);
                    }
                }
                catch (Win32Exception ex)
                {
                    appParams.Logger.OutputError(ex.ToString());
                    appParams.Logger.OutputError("Error creating database, error=" + ex.ToString());
                    throw ex;
                }
                catch (ObjectDisposedException ex)
                {
                    appParams.Logger.OutputError(ex.ToString());
                    appParams.Logger.OutputError("Error creating database, error=" + ex.ToString());
                    throw ex;
                }
                catch (InvalidOperationException ex)
                {
                    appParams.Logger.OutputError(ex.ToString());
                    appParams.Logger.OutputError("Error creating database, error=" + ex.ToString());
                    throw ex;
                }
            }
            catch (SqlException ex)
            {
                appParams.Logger.OutputError(ex.ToString());
                appParams.Logger.OutputError("Error creating database, error=" + ex.ToString());
                throw ex;
            }
            catch (InvalidCastException ex)
            {
                appParams.Logger.OutputError(ex.ToString());
                appParams.Logger.OutputError("Error creating database, error=" + ex.ToString());
                throw ex;
            }
            catch (PathTooLongException ex)
            {
                appParams.Logger.OutputError(ex.ToString());
                appParams.Logger.OutputError("Error creating database, error=" + ex.ToString());
                throw ex;
            }
            catch (DirectoryNotFoundException ex)
            {
                appParams.Logger.OutputError(ex.ToString());
                appParams.Logger.OutputError("Error creating database, error=" + ex.ToString());
                throw ex;
            }
            catch (UnauthorizedAccessException ex)
            {
                appParams.Logger.OutputError(ex.ToString());
                appParams.Logger.OutputError("Error creating database, error=" + ex.ToString());
                throw ex;
            }
            catch (FileNotFoundException ex)
            {
                appParams.Logger.OutputError(ex.ToString());
                appParams.Logger.OutputError("Error creating database, error=" + ex.ToString());
                throw ex;
            }
            catch (NotSupportedException ex)
            {
                appParams.Logger.OutputError(ex.ToString());
                appParams.Logger.OutputError("Error creating database, error=" + ex.ToString());
                throw ex;
            }
            catch (IOException ex)
            {
                appParams.Logger.OutputError(ex.ToString());
                appParams.Logger.OutputError("Error creating database, error=" + ex.ToString());
                throw ex;
            }
            catch (InvalidOperationException ex)
            {
                appParams.Logger.OutputError(ex.ToString());
                appParams.Logger.OutputError("Error creating database, error=" + ex.ToString());
                throw ex;
            }
            catch (ArgumentException ex)
            {
                appParams.Logger.OutputError(ex.ToString());
                appParams.Logger.OutputError("Error creating database, error=" + ex.ToString());
                throw ex;
            }

            return retVal;
        }

        // Escapes a value placed inside a double-quoted command line argument.
        private static string EscapeArgument(string value)
        {
            // Null or empty input is returned as is, so a missing value becomes an empty quoted
            // argument ("").
            if (string.IsNullOrEmpty(value))
                return value;
            // Each run of backslashes before a quote is doubled and the quote gets its own
            // backslash, so the value cannot close the surrounding quotes early. Example: a\"b
            // becomes a\\\"b.
            var escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            // Trailing backslashes are doubled because the caller appends a closing quote right
            // after the value; a single trailing \ would escape that quote. Example: C:\dir\
            // becomes C:\dir\\.
            return Regex.Replace(escaped, @"(\\+)$", @"$1$1");
        }
    }
}
