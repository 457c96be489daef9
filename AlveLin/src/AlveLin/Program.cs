using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Obrefen.Installer.Platform.Parameters;
using Obrefen.Installer.Platform.Parameters.SerializableTypes;
using System.ServiceProcess;
using BRAVEBEX;

namespace AlveLin
{
    using AlveLin.Business.WIX;
    
    /// <summary>
    /// Entry point of the post-install step: reads parameters, builds the task list and runs the
    /// tasks in order, stopping at the first failure.
    /// </summary>
    public class Program
    {
        public const string XDM_REGKEY = @"SOFTWARE\Obrefen\CentreWare Web\";
        public const string INSTALLTYPE_REGKEY = @"SOFTWARE\Obrefen\CentreWare Web\InstallType";
        public const string INSTALLDIR_REGKEY = @"SOFTWARE\Obrefen\CentreWare Web\InstallDir";
        
        public enum InstallType
        {
            /// <summary>
            /// Values start at 1 and are compared by order in Initialize, so new members must keep
            /// that order.
            /// </summary>
            MMCOnly = 1,
            WebOnly,
            MMC_AND_CWW,
            JTAOnly
        }

        private static List<InstallTask> installTasks = new List<InstallTask>();
        static AlveLin.Business.WIX.Log log = new AlveLin.Business.WIX.Log();
        private static BRAVEBEXParamters inputParams = null;
        private static InstallType installType = InstallType.WebOnly;
        private static bool IsXDM = true;

        [MTAThread]
        private static int Main(string[] args)
        {
            inputParams = new BRAVEBEXParamters();
            inputParams.operationType = OperationType.Install;
            try
            {

                Program _program = new Program();
                int intReturnValue = 0;

                if (!_program.Initialize(args))
                {
                    return 1;
                }

                log.WriteLog("AlveLin Post Install Started.");
                // Tasks run in list order; returning 1 on failure lets the caller roll back.
                foreach (InstallTask task in installTasks)
                {
                    log.WriteLog("Performing task " + task.GetType().ToString());
                    if (!task.PerformTask())
                    {
                        log.WriteLog(string.Format("Task {0} failed, requesting rollback.", task.GetType().ToString()));
                        intReturnValue = 1;
                        return intReturnValue;
                    }
                }
            }
            catch (Exception ex)
            {
                log.WriteLogError(ex.ToString());

                if (inputParams.DisplayException)
                {
                    MessageBox.Show(ex.ToString());
                }
                if (inputParams.ThrowException)
                {
                    // The return value of Main sets the exit code anyway, so this assignment does
                    // not change the result.
                    Environment.ExitCode = 1;
                }
                return 1;
            }
            log.WriteLog("AlveLin Post Install Finished Successfully.");
            return 0;
        }

        private bool GetParams()
        {
            log.WriteLog(" GetParams() started");
            try
            {
                // A job-tracking-only run takes its install folder from the registry and leaves
                // the port unset, so the stamped URL has no port number.
                if (installType == InstallType.JTAOnly)
                {
                    inputParams = new BRAVEBEXParamters();
                    inputParams.xdm = true;
                    inputParams.InstallDir = GetInstallDir();
                    inputParams.operationType = OperationType.Install;
                    inputParams.LogFileLocation = @"JTASLog.html";
                }
                else
                {
                    string Guid = string.Empty;

                    if (IsXDM)
                        Guid = "{6C94B4B0-D286-495E-AE99-15EC13AC3F23}";
                    else
                        Guid = "{9EA45A3F-9341-4D1B-8A40-A1CAB3AF68C5}";

                    // The parameters are removed from the registry as they are read, so a second
                    // run cannot read them again.
                    XmlParametersDictionary xrxParameters = InstallRegistry.GetAndRemoveXmlParametersDictionary(Guid, "xdminstall");

                    inputParams = new BRAVEBEXParamters();
                    inputParams.xdm = Convert.ToBoolean((xrxParameters["XDM"]).ToString());
                    inputParams.servername = (xrxParameters["SQLSERVER"]).ToString();
                    inputParams.InstallDir = (xrxParameters["INSTALLDIR"]).ToString();
                    inputParams.version = (xrxParameters["ProductVersion"]).ToString();
                    inputParams.LogFileLocation = (xrxParameters["LOG"]).ToString();
                    inputParams.IWS_WWWPORT = (xrxParameters["PortNumber"]).ToString();
                    inputParams.ThrowException = Convert.ToBoolean((xrxParameters["ThrowException"]).ToString());
                    inputParams.DisplayException = Convert.ToBoolean((xrxParameters["DisplayException"]).ToString());

                    // An unknown or missing OperationType keeps the default of Install.
                    if (xrxParameters.ContainsKey("OperationType"))
                    {
                        if ((xrxParameters["OperationType"]).ToString() == "Create")
                        {
                            inputParams.operationType = OperationType.Create;
                        }
                        else if ((xrxParameters["OperationType"]).ToString() == "Upgrade")
                        {
                            inputParams.operationType = OperationType.Upgrade;
                        }
                        else if ((xrxParameters["OperationType"]).ToString() == "CheckExists")
                        {
                            inputParams.operationType = OperationType.CheckExists;
                        }
                        else if ((xrxParameters["OperationType"]).ToString() == "Remove")
                        {
                            inputParams.operationType = OperationType.Remove;
                        }
                        else if ((xrxParameters["OperationType"]).ToString() == "Install")
                        {
                            inputParams.operationType = OperationType.Install;
                        }
                    }
                }
                // Appends a trailing backslash because every path in the tasks is built by plain
                // concatenation onto InstallDir.
                if (null != inputParams && false == inputParams.InstallDir.EndsWith(@"\"))
                {
                    inputParams.InstallDir = inputParams.installdir.ToString() + @"\";
                }
            }
            catch (ArgumentNullException)
            {
                return false;
            }
            catch (ObjectDisposedException)
            {
                return false;
            }
            catch (System.Security.SecurityException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
            catch (FormatException)
            {
                return false;
            }
            return true;
        }

        public bool Initialize(string[] args)
        {
            if (args != null)
            {
                foreach (string value in args)
                {
                    // Argument checks are case-insensitive; any argument containing "cww" selects
                    // the other parameter key.
                    if (string.Compare(value, "jtaonly", true) == 0)
                    {
                        installType = InstallType.JTAOnly;
                    }

                    if (value.ToLower().Contains("cww"))
                    {
                        IsXDM = false;
                    }

                }
            }

            if (!GetParams())
            {
                return false;
            }


            if (inputParams.LogFileLocation.Length > 0)
            {
                log.LogFileName = inputParams.LogFileLocation;
            }

            log.WriteLog("Version = " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());

            if (installType != InstallType.JTAOnly)
            {
                installType = GetInstallType();
            }
            
            // Depends on enum order: WebOnly, MMC_AND_CWW and JTAOnly add user groups and the web
            // server setup, while MMCOnly only gets registry permissions.
            if (installType >= InstallType.WebOnly)
            {
                installTasks.Add(new GroupUsers(inputParams));
                installTasks.Add(new ConfigureIIS(inputParams));
            }
            installTasks.Add(new SetRegistryPermission(inputParams));
            return true;
        }

        public InstallType GetInstallType()
        {
            // Falls back to MMC_AND_CWW when the registry value is not a number or is out of
            // range.
            int retval = (int)InstallType.MMC_AND_CWW; //Default value

            try
            {
                retval = Convert.ToInt32(GetStringValueFromRegistry(Program.INSTALLTYPE_REGKEY, retval.ToString()));
            }
            catch (System.FormatException E)
            {
                string ErrorInfo = E.Message;
            }
            catch (OverflowException E)
            {
                string ErrorInfo = E.Message;
            }
            return (InstallType)retval;
        }

        public string GetInstallDir()
        {
            // The default for a missing value is the install type name, not a folder path.
            return GetStringValueFromRegistry(Program.INSTALLDIR_REGKEY, installType.ToString());
        }

        /// <summary>
        /// Splits the path at the last backslash into key and value name; the key is opened
        /// read-only under LocalMachine. Returns an empty string if the key is missing.
        /// </summary>
        public string GetStringValueFromRegistry(string registryLocation, string defaultValue)
        {
            string strRegValue = "";

            // chop off last part from string
            string strLocation = registryLocation.Substring(0, registryLocation.LastIndexOf(@"\"));

            // get last part of string
            string strEntry = @registryLocation.Substring(registryLocation.LastIndexOf(@"\") + 1);

            try
            {
                RegistryKey key = Registry.LocalMachine;
                key = key.OpenSubKey(strLocation, false);
                if (key != null)
                {
                    object regvalue = key.GetValue(strEntry, defaultValue);
                    if (regvalue != null)
                    {
                        strRegValue = Convert.ToString(regvalue);
                    }
                }
            }
            catch (System.ArgumentNullException E)
            {
                strRegValue = defaultValue;
                string ErrorInfo = E.Message;
            }
            catch (ObjectDisposedException E)
            {
                strRegValue = defaultValue;
                string ErrorInfo = E.Message;
            }
            catch (System.Security.SecurityException E)
            {
                strRegValue = defaultValue;
                string ErrorInfo = E.Message;
            }
            catch (UnauthorizedAccessException E)
            {
                strRegValue = defaultValue;
                string ErrorInfo = E.Message;
            }
            catch (IOException E)
            {
                strRegValue = defaultValue;
                string ErrorInfo = E.Message;
            }

            return strRegValue;
        }
    }
}
