/*
 * Sets up Azure resources by running AzureRM templates from AzureCommands, one new powershell
 * process per call. ExecutePowerShellCommand writes the command to the process's standard input
 * and collects standard output and error as line arrays. It returns the exit code, or 99 on an
 * exception. The get* methods return output lines, or error lines with Success false when no
 * output came back. The check* methods parse those lines through ResourceGroup, SQLServerService
 * and SQLDatabaseService, and the create* methods run a create command only when no matching item
 * is found. Create runs a full sequence of its own: execution policy, login, subscription listing,
 * then database creation.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    public class AzureDatabase : LoggingClass
    {
        public static bool ExceptionOccurred;

        /// <summary>
        /// Returns true only when the final database command exits with 0. A failed login returns
        /// false before any database command is sent.
        /// </summary>
        public bool Create(string Username, string Password, string Subscriptionname, string TenantId, string ResourceGroupName, string Location, string SqlServerService, string DatabaseName, string FirewallRuleName, string StartIpAddress, string EndIpAddress)
        {
            logger.OutputImportant("Username: " + Username, callingMethod: 3);
            logger.OutputImportant("ResourceGroupName: " + ResourceGroupName, callingMethod: 3);
            logger.OutputImportant("SqlServerService: " + SqlServerService, callingMethod: 3);
            logger.OutputImportant("DatabaseName: " + DatabaseName, callingMethod: 3);
            logger.OutputImportant("FirewallRuleName: ", callingMethod: 3);

            // Defaults use IsNullOrEmpty, so a whitespace-only value is kept as given and is not
            // replaced.
            if (string.IsNullOrEmpty(DatabaseName))
            {
                logger.Output("No DatabaseName provided, assign default value of 'xdmdb'", callingMethod: 3);
                DatabaseName = "xdmdb";
            }

            if (string.IsNullOrEmpty(ResourceGroupName))
            {
                logger.Output("No ResourceGroupName provided, assign default value of 'xrxslqgroup'", callingMethod: 3);
                ResourceGroupName = "xrxslqgroup";
            }

            if (string.IsNullOrEmpty(Location))
            {
                logger.Output("Location not provided, default to 'EastUS'", callingMethod: 3);
                Location = "EastUS";
            }

            if (string.IsNullOrEmpty(FirewallRuleName))
            {
                logger.Output("FirewallRuleName not provided, using 'xrxfirewallrule'", callingMethod: 3);
                FirewallRuleName = "xrxfirewallrule";
            }

            if (string.IsNullOrEmpty(StartIpAddress))
            {
                logger.Output("StartIpAddress not provided, using '0.0.0.0'", callingMethod: 3);
                StartIpAddress = "0.0.0.0";
            }

            if (string.IsNullOrEmpty(EndIpAddress))
            {
                logger.Output("EndIpAddress not provided, using '255.255.255.255'", callingMethod: 3);
                EndIpAddress = "255.255.255.255";
            }

            if (string.IsNullOrEmpty(SqlServerService))
            {
                logger.Output("SqlServerService not provided, using 'xdmsqlserver", callingMethod: 3);
                SqlServerService = "xdmsqlserver";
            }

            string command = string.Empty;

            string[] outputStd;
            string[] outputErr;

            logger.Output("set execution policy", callingMethod: 3);
            ExecutePowerShellCommand(AzureCommands.SetExecutionPolicy, out outputStd, out outputErr);

            logger.Output("Import module AzureRM", callingMethod: 3);
            ExecutePowerShellCommand("Import module AzureRM", out outputStd, out outputErr);

            // The tenant-specific login template is chosen only when a TenantId is supplied.
            if (string.IsNullOrEmpty(TenantId))
            {
                logger.Output("No tenantId for login for logine", callingMethod: 3);
                command = string.Format(AzureCommands.LoginNoTenantid, EscapeArgument(Username), EscapeArgument(Password));
            }
            else
            {
                logger.Output("Login with tenantid", callingMethod: 3);
                command = string.Format(AzureCommands.LoginWithTenantId, EscapeArgument(TenantId), EscapeArgument(Username), EscapeArgument(Password));
            }

            // Any non-zero code fails the login, including 99 from an exception inside
            // ExecutePowerShellCommand.
            if (ExecutePowerShellCommand(command, out outputStd, out outputErr) != 0)
            {
                logger.OutputError("Login failed", callingMethod: 3);
                if (outputErr != null)
                {
                    // The error lines are handed to AzureCleansers.StringArrayToLog; outputErr is
                    // null when the process wrote nothing to standard error.
                    AzureCleansers.StringArrayToLog(outputErr);
                }
                return false;
            }
            logger.OutputImportant("Returned output from login", callingMethod: 3);

            if (outputStd != null)
            {
                AzureCleansers.StringArrayToLog(outputStd);
            }

            ExecutePowerShellCommand("Get-AzureRmSubscription", out outputStd, out outputErr);

            logger.OutputError("Subscription information below", callingMethod: 3);

            if (outputStd != null)
            {
                foreach (var item in outputStd)
                {
                    logger.OutputError(item, callingMethod: 3);
                }
            }

            // The database is created directly, with no existence check, unlike createSQLDatabase.
            command = string.Format(AzureCommands.NewSqlDatabase, EscapeArgument(ResourceGroupName), EscapeArgument(SqlServerService), EscapeArgument(DatabaseName), "S0");

            int createExitCode = ExecutePowerShellCommand(command, out outputStd, out outputErr);
            logger.Output("returned output from creating database", callingMethod: 3);

            if (outputStd != null)
            {
                AzureCleansers.StringArrayToLog(outputStd);
            }
            // Only the database command's exit code decides the result; earlier steps after the
            // login are not checked.
            return createExitCode == 0;
        }

        // getResourceGroups ()            : Get a list of available Azure resource groups
        public string[] getResourceGroups(out bool Success)
        {
            // Success reflects only whether standard output was captured, not the exit code.
            Success = true;
            string[] output, err;
            ExecutePowerShellCommand(AzureCommands.ResourceGroups, out output, out err);

            if (output == null)
            {
                Success = false;
                // The error lines are returned in place of data, and they may themselves be null
                // if the process wrote nothing.
                return err;
            }
            
            return output;
        }

        // getSQLDatabases (servername, resourceGroupName) : Get a list of available Azure SQL databases
        public string[] getSQLDatabases(string Servername, string ResourceGroupName, out bool Success)
        {
            Success = true;
            string[] output, err;
            // Both values are escaped because the template quotes each of them.
            ExecutePowerShellCommand(string.Format(AzureCommands.SQLDatabases, EscapeArgument(Servername), EscapeArgument(ResourceGroupName)), out output, out err);

            if (output == null)
            {
                Success = false;
                return err;
            }

            return output;
        }
    
        /// <summary>
        /// Lists the SQL servers of one resource group, with the same output/error convention as
        /// getResourceGroups.
        /// </summary>
        public string[] getServer(string ResourceGroupName, out bool Success)
        {
            string[] output, err;
            ExecutePowerShellCommand(string.Format(AzureCommands.SQLServer, EscapeArgument(ResourceGroupName)), out output, out err);

            Success = true;

            if (output == null)
            {
                Success = false;
                return err;
            }

            return output;
        }

        /// <summary>
        /// Lists SQL servers across the current context, with no resource group filter.
        /// </summary>
        public string[] getServers(out bool Success)
        {
            string[] output, err;

            // string.Format with no arguments returns the template unchanged.
            ExecutePowerShellCommand(string.Format(AzureCommands.SQLServers), out output, out err);

            Success = true;

            if (output == null)
            {
                Success = false;
                return err;
            }

            return output;
        }

        /// <summary>
        /// Returns "" when there is no output or no "Location" key. Otherwise it returns the value
        /// that AzureCleansers.StrArrayToDictionary maps to that key.
        /// </summary>
        public static string GetLocationByResourceGroup(string ResourceGroup)
        {
            string[] output, err;
            ExecutePowerShellCommand(string.Format(AzureCommands.GetResourceGroup, EscapeArgument(ResourceGroup)), out output, out err);
            if (output == null) return "";
            var dict = AzureCleansers.StrArrayToDictionary(output);
            if (dict.ContainsKey("Location")) return dict["Location"];
            return "";
        }
        // getSubscriptions () : Get a list of available Azure subscriptions
        public string[] getSubscriptions(out bool Success)
        {
            Success = true;
            string[] output, err;
            ExecutePowerShellCommand(AzureCommands.AzureSubs, out output, out err);

            if (output == null)
            {
                Success = false;
                return err;
            }

            return output;
        }

        /// <summary>
        /// Returns true without creating anything when a group with that exact name is already
        /// listed. Otherwise the result depends only on the create command's exit code.
        /// </summary>
        public bool createResourceGroup(string name, string location)
        {
            bool successResponse = true;

            // This listing sets successResponse, which is what is returned when the group already
            // exists; its parsed items are not kept.
            ResourceGroup.Get(getResourceGroups(out successResponse));

            // Check if group name already exists
            if (checkResourceGroup(name))
            {
                return successResponse;
            }

            string[] output, error;
            
            if (ExecutePowerShellCommand(string.Format(AzureCommands.NewResourceGroup, EscapeArgument(name), EscapeArgument(location)), out output, out error) != 0)
            {
                successResponse = false;
            }
            else
            {
                successResponse = true;
            }

            return successResponse;
        }

        /// <summary>
        /// Equals compares exactly and with case, so "MyGroup" does not match "mygroup". On a match
        /// it returns the listing's Success flag; otherwise it returns false.
        /// </summary>
        public bool checkResourceGroup(string resourceGroupName)
        {
            bool success = true;
            foreach (ResourceGroup item in ResourceGroup.Get(getResourceGroups(out success)))
            {
                if (item.ResourceGroupName.Equals(resourceGroupName))
                {
                    logger.OutputImportant("Resource Group Already Present", callingMethod: 3);
                    return success;
                }

            }
            return false;
        }

        /// <summary>
        /// Returns true only when a server with that exact name exists and its
        /// SqlAdministratorLogin equals userName exactly. A missing server and a mismatched login
        /// both give false.
        /// </summary>
        public bool checkServer(string serverName, string resourceGroupName, string userName)
        {
            bool success = true;
            foreach (SQLServerService item in SQLServerService.Get(getServer(resourceGroupName, out success)))
            {
                if (item.ServerName.Equals(serverName))
                {
                    logger.OutputImportant("Server '" + serverName + "' exists within resource group: '" + resourceGroupName + "'", callingMethod: 3);
                    // Only the login name is compared; the password is not verified here.
                    if (item.SqlAdministratorLogin.Equals(userName))
                    {
                        logger.Output("Credentials Verified: Using Existing Server", callingMethod: 3);
                        return success;
                    }
                    logger.OutputError("Incorrect Credentials: Credentials Must Match Administrator", callingMethod: 3);
                    success = false;
                    return success;
                }
            }
            return false;
        }

        /* Returns true if the server already exists or was created, false if creation fails */
        public bool createServer(string resourceGroupName, string serverName, string location, string userName, string password, out bool newServer)
        {
            bool successResponse = true;

            // Because checkServer returns false both when the server is absent and when its login
            // differs, the create command is issued in both cases.
            if (checkServer(serverName, resourceGroupName, userName))
            {
                newServer = false;
                return successResponse;
            }

            string[] output, err;
            if (ExecutePowerShellCommand(string.Format(AzureCommands.NewSqlServerService, EscapeArgument(resourceGroupName), 
                EscapeArgument(serverName), EscapeArgument(location), EscapeArgument(userName), EscapeArgument(password)), out output, out err) != 0)
            {
                logger.OutputError("Server Creation Failed: " + output?.ToString(), callingMethod: 3);
                successResponse = false;
                newServer = false;
            }
            else
            {
                logger.Output("Server Creation Success", callingMethod: 3);
                successResponse = true;
                newServer = true;
            }

            return successResponse;
        }

        /// <summary>
        /// Runs the firewall command with no existence check and reports success purely from the
        /// exit code.
        /// </summary>
        public bool createFirewallRule(string resourceGroupName, string serverName, string firewallName, string beginIP, string endIP)
        {
            string[] sqlOutput, sqlError;

            var exitCode = ExecutePowerShellCommand(string.Format(AzureCommands.FirewallRule, EscapeArgument(resourceGroupName), EscapeArgument(serverName),
                    EscapeArgument(firewallName), EscapeArgument(beginIP), EscapeArgument(endIP)), out sqlOutput, out sqlError);

            bool successResponse = true;

            if (exitCode != 0 )
            {
                successResponse = false;
            }
            else
            {
                successResponse = true;
            }

            return successResponse;
        }

        /// <summary>
        /// Returns early when a database of exactly that name is listed on the server. Otherwise it
        /// creates one with the given service objective.
        /// </summary>
        public bool createSQLDatabase(string resourceGroupName, string serverName, string DBName, string soName)
        {
            bool successResponse = true;
            
            // Check if SQL database exists on the service
            foreach (SQLDatabaseService dbService in SQLDatabaseService.Get(getSQLDatabases(serverName, resourceGroupName, out successResponse)))
            {
                // Comparison is exact and case-sensitive, like the other check methods.
                if (dbService.DatabaseName.Equals(DBName))
                {
                    logger.OutputImportant("Database Already Exists: " + DBName, callingMethod: 3);
                    return successResponse;
                }
            }

            string[] databaseOutput, databaseError;

            if (ExecutePowerShellCommand(string.Format(AzureCommands.NewSqlDatabase, EscapeArgument(resourceGroupName),
                EscapeArgument(serverName), EscapeArgument(DBName), EscapeArgument(soName)), out databaseOutput, out databaseError) != 0)
            {
                successResponse = false;
            }
            else
            {
                successResponse = true;
            }

            return successResponse;
        }

        // SignIn : Attempt to signin to Azure
        public string[] signIn(string subName, string userName, string password, out bool success)
        {
            string[] Output, Error;

            // The password travels only in the command text written to standard input.
            int exitCode = ExecutePowerShellCommand(string.Format(AzureCommands.LoginWithSubscription, EscapeArgument(subName), EscapeArgument(userName), EscapeArgument(password)), out Output, out Error, showCommand: false);
            // Logs the template with the literal "PASSWORD PRESENT" in place of the password and
            // with the values unescaped.
            logger.Output(string.Format(AzureCommands.LoginWithSubscription, subName, userName, "PASSWORD PRESENT"), callingMethod: 3);

            success = true;
            // On failure the error lines are returned in place of output, and they may be null.
            if (exitCode != 0)
            {
                success = false;
                return Error;
            }

            success = true;
            return Output;
        }

        // Escapes a value for use inside a double-quoted PowerShell string
        private static string EscapeArgument(string value)
        {
            // A null or empty value is returned as is; string.Format then renders null as empty,
            // giving "" in the command.
            if (string.IsNullOrEmpty(value)) return value;
            // Backticks are doubled first so that the backticks added by the later replacements
            // are not escaped again. Example: a"b$c becomes a`"b`$c. Escaping $ stops variable
            // expansion inside double quotes, and the curly quotes are escaped because PowerShell
            // treats them as double quotes.
            return value.Replace("`", "``")
                .Replace("\"", "`\"")
                .Replace("\u201C", "`\u201C")
                .Replace("\u201D", "`\u201D")
                .Replace("\u201E", "`\u201E")
                .Replace("$", "`$")
                .Replace("\r", "`r")
                .Replace("\n", "`n");
        }

        /// <summary>
        /// Returns the process exit code, or 99 when any exception occurs, including the one thrown
        /// when throwErrorOnException is set. Output arrays are null when nothing was captured.
        /// </summary>
        public static int ExecutePowerShellCommand(string command, out string[] stdOutArray, out string[] errOutArray, bool throwErrorOnException = false, string runDir = "", bool showCommand = true)
        {
            logger.OutputHeader("ExecutePowerShellCommand", callingMethod: 3);
            logger.Output("runDir: " + runDir, callingMethod: 3);

            var stdOutString = string.Empty;
            var errOutString = string.Empty;

            // Set before the try so the out parameters are assigned on every path, including the
            // exception path.
            stdOutArray = null;
            errOutArray = null;

            try
            {
                var exitCode = 0;

                // powershell is resolved through PATH. An empty runDir leaves WorkingDirectory
                // empty, so the process starts in the current directory.
                var startInfo = new ProcessStartInfo("powershell")
                {
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    UseShellExecute = false,
                    WorkingDirectory = runDir,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden
                };

                startInfo.EnvironmentVariables.Keys.ToString();

                using (Process p = Process.Start(startInfo))
                {
                    // Disposing the writer closes standard input, which lets powershell reach end
                    // of input after the two lines and exit.
                    using (StreamWriter sw = p.StandardInput)
                    {
                        if (sw.BaseStream.CanWrite)
                        {
                            sw.WriteLine(string.Format(AzureCommands.setBufferSize, "600", "3000"));
                            sw.WriteLine(command);
                        }
                    }

                    // Standard error is read asynchronously while standard output is read
                    // synchronously, so a full error pipe cannot block the process while this
                    // thread waits on standard output.
                    var errOutTask = p.StandardError.ReadToEndAsync();
                    stdOutString = p.StandardOutput.ReadToEnd();
                    errOutString = errOutTask.Result;

                    // Both streams are already fully read here, so waiting cannot stall on an
                    // undrained pipe.
                    p.WaitForExit();
                    exitCode = p.ExitCode;
                    logger.Output("Process exited with code: " + p.ExitCode.ToString(), callingMethod: 3);
                }
                if (!string.IsNullOrEmpty(stdOutString))
                {
                    logger.OutputImportant("Logging Standard output", callingMethod: 3);

                    // Lines are split on "\r\n" and blank lines dropped. The first four lines and
                    // the last line are then removed. With fewer than five lines, RemoveAt throws,
                    // the catch below runs and 99 is returned.
                    var stdOutStringArray = stdOutString.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    stdOutStringArray.RemoveAt(0);
                    stdOutStringArray.RemoveAt(0);
                    stdOutStringArray.RemoveAt(0);
                    stdOutStringArray.RemoveAt(0);
                    stdOutStringArray.RemoveAt(stdOutStringArray.Count - 1);

                    stdOutArray = stdOutStringArray.ToArray();
                }

                if (!string.IsNullOrEmpty(errOutString))
                {
                    logger.OutputError("Logging Errors output", callingMethod: 3);
                    // Error text is split the same way but kept whole.
                    errOutArray = errOutString.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                }

                // The single & evaluates both operands. The thrown exception is caught below, so
                // the caller sees 99 rather than the real exit code.
                if (exitCode != 0 & throwErrorOnException) throw new Exception("A non zero exit code returned");

                return exitCode;
            }
            catch (Exception)
            {
                // The exception itself is not logged or rethrown; only this message is written.
                logger.OutputError("[ExecutePowerShellCommand]exception", callingMethod: 3);
            }

            // Reached only through the catch, so 99 marks a failure to run or read the process
            // rather than a code from powershell.
            return 99;
        }
    }

}
