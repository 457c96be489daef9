using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Management;
using System.ServiceProcess;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    public class Services : LoggingClass
    {

        #region Service Functions        

        static public bool StopService(string ServiceName, int WaitTimeInSeconds)
        {
            logger.Output("[StopService]");
            logger.Output("ServiceName: " + ServiceName);
            logger.Output("WaitTimeInSeconds: " + WaitTimeInSeconds.ToString());
            try
            {

                ServiceController sc = new ServiceController();

                sc.ServiceName = ServiceName;

                try
                {
                    logger.Output("Current Service State: " + sc.Status.ToString());
                }
                catch (Exception ex)
                {
                    logger.OutputWarning("Current Service State [exception]: " + ex.Message);
                }


                try
                {
                    logger.Output("Stopping Service:" + ServiceName);
                    // A failed stop request, for example on a service that is already stopped, is
                    // only logged; the status check after the wait decides the result.
                    sc.Stop();

                }
                catch (Exception exf)
                {
                    logger.OutputWarning("StopService[Exception-Stop1]:" + exf.Message);
                }

                logger.Output("Waiting for the service to Stop");

                try
                {
                    // WaitForStatus throws on timeout; that is ignored because the status is
                    // checked directly below.
                    sc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(WaitTimeInSeconds));
                }
                catch { }

                // Returns false when the stop did not finish within WaitTimeInSeconds, even if the
                // stop request itself succeeded.
                if (sc.Status != ServiceControllerStatus.Stopped)
                {
                    logger.Output("Service is still running");

                    logger.Output("StopService[false-2]");
                    return false;
                }

                logger.Output("StopService[true-1]");
                return true;
            }
            catch (Exception ex)
            {
                logger.OutputWarning("StopService[Exception-Stop2]:" + ex.Message);
            }

            logger.Output("StopService[false-3]");

            return false;

        }

        /// <summary>
        /// Reading Status throws for a service name that does not exist, so a readable status is
        /// taken to mean the service is installed. Any exception gives false.
        /// </summary>
        static public bool IsServiceInstalled(string ServiceName)
        {
            logger.Output("ServiceName: " + ServiceName);
            bool Status = false;
            try
            {
                using (ServiceController sc = new ServiceController(ServiceName))
                {
                    // might throw an error
                    var x = sc.Status;
                    logger.Output("status: " + x.ToString());
                    Status = true;
                }
            }
            catch( InvalidOperationException err)
            {
                logger.OutputError("InvalidOperationException: " + err.Message);
            }
            catch (Exception err)
            {
                logger.OutputError("Exception: " + err.Message);
            }

            return Status;
        }

        /// <summary>
        /// Unlike the other helpers this one does not catch, so a missing service throws to the
        /// caller.
        /// </summary>
        static public ServiceControllerStatus GetServiceStatus(string ServiceName)
        {
            logger.Output("[GetServiceStatus]");

            logger.Output("For service: " + ServiceName);

            using (ServiceController svc = new ServiceController(ServiceName))
            {
                var x = svc.Status;
                logger.Output("Service Status: " + svc.Status.ToString());
                return svc.Status;
            }
        }

        static public bool StartService(string ServiceName, bool wait, int retries, bool throwExceptionOnFailure, int timeOut)
        {
            logger.Output("[StartService]");

            logger.Output("serviceName: " + ServiceName);
            logger.Output("wait: " + wait.ToString());
            logger.Output("retries: " + retries.ToString());
            logger.Output("throwExceptionOnFailure: " + throwExceptionOnFailure.ToString());
            logger.Output("timeOut: " + timeOut.ToString());

            try
            {
                ServiceController sc = new ServiceController();

                sc.ServiceName = ServiceName;

                try
                {
                    logger.Output("Starting Service:" + ServiceName);
                    // A paused service cannot be started, only continued, so it is resumed
                    // instead.
                    if (sc.Status == ServiceControllerStatus.Paused)
                        sc.Continue();
                    else
                        sc.Start();

                    // Without wait the call reports success as soon as the start or continue
                    // request is accepted, before the service is actually running.
                    if (wait == false)
                    {
                        logger.Output("StartService[true-1]");
                        return true;
                    }
                }
                catch (Exception e)
                {
                    // Start throws when the service is already running; that case counts as
                    // success instead of failure.
                    if (sc.Status == ServiceControllerStatus.Running)
                    {
                        logger.Output("StartService[true-2]");
                        return true;
                    }

                    logger.Output("Starting Service Exception:" + e.Message);

                    if (throwExceptionOnFailure == true)
                        throw e;

                    logger.Output("StartService[false-3]");
                    return false;
                }


                // Runs retries + 1 passes, so retries = 0 still waits once; retries = 2 gives
                // three waits of up to timeOut seconds each, plus a stop wait per pass, so the
                // worst case is about 6 * timeOut seconds.
                for (int i = 0; i < retries + 1; i++)
                {

                    logger.Output("Waiting for the service to Run");

                    try
                    {
                        sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(timeOut));
                    }
                    catch { }
                    if (sc.Status == ServiceControllerStatus.Running)
                    {
                        logger.Output("StartService(after WaitForStatus)[true-4]");
                        return true;
                    }

                    logger.Output("Service not running");


                    // A service that did not reach Running within the wait is stopped and started
                    // again; the next pass then waits for Running once more.
                    try
                    {
                        logger.Output("Try Stopping It");

                        sc.Stop();
                    }
                    catch (Exception e)
                    {
                        logger.Output("Service Stop Exception:" + e.Message);
                    }

                    logger.Output("Waiting for the service to Stop");

                    try
                    {
                        sc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(timeOut));
                    }
                    catch { }

                    try
                    {
                        logger.Output("Try restarting Service:" + ServiceName);

                        sc.Start();
                        logger.Output("Restarted service running");
                    }
                    catch (Exception e)
                    {
                        logger.OutputWarning("StartService[Exception]:" + e.Message);
                    }



                }

                // Reached only when every pass ended without Running. The throw is caught by the
                // outer handler below, which logs and throws a new exception with the same
                // message.
                if (throwExceptionOnFailure == true)
                {
                    logger.OutputError("StartService[User-Exception]");
                    throw new Exception("StartService:Service Start Exception");
                }

                logger.Output("StartService[false-5]");
                return false;


            }
            catch (Exception e)
            {
                logger.OutputWarning("StartService[Exception]:" + e.Message);
                if (throwExceptionOnFailure == true)
                {
                    logger.OutputError("StartService[User-Exception]");
                    throw new Exception("StartService:Service Start Exception");
                }

                logger.Output("StartService[false-6]");
                return false;
            }

        }

        static public bool SetRecoveryToRestartService(string ServiceName, string CommandToRun)
        {

            return SetRecoveryToRestartService(ServiceName, CommandToRun, 10);

        }
        /// <summary>
        /// Runs through cmd.exe, so the default arguments start with /c. The default sets three
        /// restart actions with no delay and a reset period of zero. A non-blank CommandToRun
        /// replaces the whole argument string, so it must include /c itself.
        /// </summary>
        static public bool SetRecoveryToRestartService(string ServiceName, string CommandToRun, int TimeoutSeconds)
        {
            logger.Output("[SetRecoveryToRestartService]");
            logger.Output("ServiceName: " + ServiceName);
            logger.Output("TimeoutSeconds: " + TimeoutSeconds.ToString());

            if (!string.IsNullOrEmpty(CommandToRun))
                logger.Output("CommandToRun: " + CommandToRun);


            bool returnedValue = false;

            // Checked first so that no command is run against a service that does not exist.
            if (IsServiceInstalled(ServiceName) == false)
            {
                logger.OutputError("Unable to find service: " + ServiceName + ". Don't bother trying to set recovery");
                return returnedValue;
            }


            System.Diagnostics.Stopwatch timer = null;
            try
            {

                string arguments = "";

                // A blank or whitespace-only CommandToRun falls back to the default sc failure
                // command.
                if (string.IsNullOrEmpty(CommandToRun) || string.IsNullOrWhiteSpace(CommandToRun))
                    arguments = string.Format(" /c sc failure \"{0}\" reset= 0 actions= restart/0/restart/0/restart/0", ServiceName);
                else
                    arguments = CommandToRun;

                logger.Output("arguments: " + arguments);

                logger.Output("Initialting stopwatch");

                timer = System.Diagnostics.Stopwatch.StartNew();

                Core.CommandLine.RunDOSCommand("cmd.exe", arguments, "", TimeoutSeconds, true);


                timer.Stop();

                returnedValue = true;
            }
            catch (Exception Ex)
            {
                try
                {
                    timer.Stop();
                }
                catch { }
                logger.OutputError("[SetRecoveryToRestartService]exception: " + Ex.Message);
            }

            // Guarded because timer is null when the try failed before it was created.
            try
            {
                logger.Output("Elapsed time (in seconds): " + timer.Elapsed.TotalSeconds.ToString());
            }
            catch { }

            return returnedValue;
        }
        /// <summary>
        /// PVType chooses the installer action and is matched without regard to case. Any other
        /// value throws, as does a null PVType. All failures are logged and thrown again to the
        /// caller.
        /// </summary>
        static public bool InstallService(string PVFile, string PVType)
        {
            logger.Output("[InstallService]");
            logger.Output("PVFile:" + PVFile);
            logger.Output("PVType: " + PVType.ToString());
            System.Collections.IDictionary savedState = new System.Collections.Hashtable();

            try
            {

                // Pass a single blank argument. If no argument is given,
                // the installer assumes an argument of /?, and shows
                // command-line help.

                string[] cmdline =
                    {
                          " "
                    };

                AssemblyInstaller inst =
                     new AssemblyInstaller();
                inst.Path = PVFile;
                inst.CommandLine = cmdline;
                // A new context is used for each run. savedState always starts empty, so rollback,
                // commit and uninstall do not receive state saved by an earlier install call.
                inst.UseNewContext = true;

                savedState.Clear();

                switch (PVType.ToLower())
                {
                    case "install":
                        inst.Install(savedState);
                        break;
                    case "rollback":
                        inst.Rollback(savedState);
                        break;
                    case "commit":
                        inst.Commit(savedState);
                        break;
                    case "uninstall":
                        inst.Uninstall(savedState);
                        break;
                    default:
                        throw new Exception("Incorrect Installer PVType specified");
                };


                logger.Output("InstallService[true]");

                return true;
            }
            catch (Exception Ex)
            {
                logger.OutputError("InstallService[Exception]:" + Ex.Message);
                throw Ex;
            }
        }
        #endregion
        #region Service Registry
        #region SetServicesAutoStart
        static public bool SetServiceAutoStart(string ServiceName)
        {
            logger.Output("[SetServiceAutoStart]");
            logger.Output("ServiceName: " + ServiceName);

            

            try
            {
                // sc needs the space after "start=", so the value is passed as a separate token.
                // The service name is not quoted, so a name containing spaces splits into several
                // arguments.
                Core.CommandLine.RunDOSCommand("sc", "config" + " " + ServiceName + " " + "start=" + " " + "auto", "", 25, true);

                logger.OutputImportant("Service " + ServiceName + " has been set to automatically start");

                return true;
            }
            catch (Exception ex)
            {
                logger.OutputError("[SetServiceAutoStart]ex" + ex.Message.ToString());

            }

            return false;
        }
        #endregion
        #region SetServicesDisplayName
        static public bool SetServiceDisplayName(string ServiceName, string DisplayName)
        {
            logger.Output("SetServiceDisplayName");
            logger.Output("ServiceName: " + ServiceName);
            logger.Output("DisplayName: " + DisplayName);

            

            try
            {
                // The display name is quoted so names with spaces stay one argument; the service
                // name is not quoted.
                Core.CommandLine.RunDOSCommand("sc", "config" + " " + ServiceName + " " + "displayName=" + " " + "\"" + DisplayName + "\"", "", 25, true);
                logger.OutputImportant("Display name for service " + ServiceName + " has been set to: " + DisplayName);


                return true;
            }
            catch (Exception ex)
            {
                logger.OutputError("[SetServiceDisplayName]ex" + ex.Message.ToString());


            }

            return false;
        }

        /// <summary>
        /// Throws on a blank service or account name, on a nonzero return code from the WMI Change
        /// call, and on any WMI failure; each one is logged first.
        /// </summary>
        public static void SetLogOnAccount(string serviceName, string accountName, string password)
        {
            logger.Output("[SetServiceLogOnAccount]");
            if (string.IsNullOrWhiteSpace(serviceName))
            {
                logger.OutputError("Service name not provided, but is required.");
                throw new ArgumentNullException("serviceName", "Service name required but not specified.");
            }

            if (string.IsNullOrWhiteSpace(accountName))
            {
                logger.OutputError("Account name not provided, but is required.");
                throw new ArgumentNullException("accountName", "Account name required but not specified.");
            }
            logger.Output("serviceName = " + serviceName);
            logger.Output("accountName = " + accountName);
            logger.Output(string.Format("Password Specified = {0}", !string.IsNullOrWhiteSpace(password)));
            // A blank password is sent as an empty string, not null.
            if (string.IsNullOrWhiteSpace(password))
            {
                logger.OutputWarning("LogOn Account password not specified - only valid for Managed Service Accounts");
                password = string.Empty;
            }

            try
            {
                // The name is put between single quotes in the WMI path, so a name containing a
                // single quote breaks the path.
                string servicePath = @"Win32_Service.Name='" + serviceName + "'";
                using (ManagementObject service = new ManagementObject(new ManagementPath(servicePath)))
                {
                    logger.Output("Service object successfully obtained.");

                    // Change takes eleven parameters. Nulls leave those settings unchanged, and
                    // only the seventh and eighth, the start account and its password, are set
                    // here.
                    uint returnCode = (uint)service.InvokeMethod("Change", new object[] { null, null, null, null, null, null, accountName, password, null, null, null });
                    if (returnCode == 0U)
                    {
                        logger.Output("Service account information changed successfully");
                    }
                    else
                    {
                        logger.OutputError(string.Format("Failed to set '{0}' service logon account to '{1}': Service Change invoke returned error code '{2}'", serviceName, accountName, returnCode));
                        throw new InvalidOperationException(string.Format("Set Service LogOn Account via WMI returned non-success code '{0}'", returnCode));
                    }
                }
            }
            catch (Exception ex)
            {
                logger.OutputError(string.Format("Failed to set '{0}' service logon account to '{1}' [exception] {2}", serviceName, accountName, ex));
                throw;
            }
        }

        /// <summary>
        /// Same as SetLogOnAccount, but it returns false instead of throwing, including on invalid
        /// arguments.
        /// </summary>
        public static bool TrySetLogOnAccount(string serviceName, string accountName, string password)
        {
            try
            {
                SetLogOnAccount(serviceName, accountName, password);
                return true;
            }
            catch { return false; }
        }
        #endregion
        #endregion

    }
}
