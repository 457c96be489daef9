using System;
using System.Linq;
using Obrefen.Installer.Platform.Core;
using Microsoft.Win32;
using System.ServiceProcess;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using Obrefen.Installer.Platform.Core.Prerequisites;
using static Obrefen.Installer.Platform.Core.Internationalization;
using System.IO;
using System.Management;
using System.Reflection;
using Obrefen.Installer.Platform.InfoLogging; 

namespace Controller
{
    public class Prerequisites : LoggingClass
    {
        public static InstallerAction.Result Run(bool SilentInstall, string ProductName, string UpgradeCode)
        {
            ILoggerExtension.Output(logger, "[Run]");

            // When this bypass is set, every check is skipped, including the URL Rewrite and
            // conflicting product checks, and the named pipe service is not touched.
            if (Bypass.IsBypassEnabled("7733FCEAE6F5414992EDEA9DAD8333A1", "true"))
            {
                ILoggerExtension.OutputImportant(logger, "Prereqs are bypassed");
                return InstallerAction.Result.Success; 

            }

            bool bAllTestsPass = true;

            try
            {   // Determine if IIS URL Rewrite module is installed.
                // The three product checks return at once, but the checks after them only clear
                // bAllTestsPass. That way every remaining failure is reported before Run returns.
                if (!MSI.IsProductInstalled("{91CB5063-159B-4075-BAC3-B832DD2DAEA9}"))
                {
                    if (SilentInstall == false)
                    {
                        Dialogs.DialogError(string.Format(Program.LocalStrings.GetTranslation("SDE_FMTSTR_REQUIRED_INSTALL"), "IIS URL Rewrite Module"),
                        Program.ProcessParentWindow);
                    }
                    // IIS_URL_REWRITE Guid is 91CB5063-159B-4075-BAC3-B832DD2DAEA9
                    return InstallerAction.Result.Failure;
                }

                // See if an existing version of this installer is installed
                if (MSI.IsProductInstalled(UpgradeCode))
                {
                    ILoggerExtension.OutputError(Program.Log, "Existing version of CWW found on machine");
                    if (SilentInstall == false)
                    {
                        Dialogs.DialogError(string.Format(Program.LocalStrings.GetTranslation("SDE_EXISTING_VERSION_FMTSTR"), ProductName),
                        Program.ProcessParentWindow);
                    }
                    return InstallerAction.Result.Failure;
                }

                if (MSI.IsProductInstalled("{823955AE-E37C-4267-A39A-AE931EEC631E}"))
                {
                    ILoggerExtension.OutputError(Program.Log, "Obrefen Device Agent found on machine");
                    if (SilentInstall == false)
                    {
                        Dialogs.DialogError(string.Format(Program.LocalStrings.GetTranslation("SDE_FMTSTR_INSTALLED_PLEASE"), "Obrefen Device Agent", ProductName),
                        Program.ProcessParentWindow);
                    }
                    return InstallerAction.Result.Failure;
                }

                // confirm user is an administrator
                if (!User.RequireUserIsAdmin(!SilentInstall, Program.ProcessParentWindow))
                    bAllTestsPass = false;

                // confirm system is NOT a domain controller
                if (!OS.RequireNotDomainController(!SilentInstall, Program.ProcessParentWindow))
                    bAllTestsPass = false;


                // confirm system has at least 2 GB of RAM
                if (!Bypass.IsBypassEnabled("DisableRAMReq", "true"))
                {
                    int ramSizeMB = 0;
                    // The value is named in KB but is only ever used divided by 1000, which yields
                    // 2048.
                    int minSizeKB = 2000 * 1024;

                    try
                    {
                        ManagementClass mc = new ManagementClass("Win32_OperatingSystem");
                        ManagementObjectCollection.ManagementObjectEnumerator enumerator =
                            mc.GetInstances().GetEnumerator();

                        enumerator.MoveNext();
                        // Reads only the first instance, since Win32_OperatingSystem has one per
                        // machine. TotalVisibleMemorySize is in KB and is divided by 1000, not
                        // 1024, so 4,194,304 KB becomes 4194 here. If the query throws, ramSizeMB
                        // stays 0 and the check below fails.
                        ramSizeMB = Convert.ToInt32(enumerator.Current.Properties["TotalVisibleMemorySize"].Value.ToString()) / 1000;

                    }
                    catch (Exception ex)
                    {
                        ILoggerExtension.OutputError(logger, ex);
                    }

                    // The threshold is 2000 * 1024 / 1000 = 2048. A machine reporting 2,048,000 KB
                    // gives 2048 and passes, while 2,047,999 KB gives 2047 and fails. A silent
                    // install never fails on memory, because the dialog and the failure flag are
                    // both inside the !SilentInstall branch.
                    if (ramSizeMB < (minSizeKB / 1000) && !SilentInstall)
                    {
                        Dialogs.DialogError(string.Format(Core.GetStringFromEnum("SDE_SYSTEM_MUST_HAVE"), (minSizeKB / 1000)),
                            Program.ProcessParentWindow);

                        bAllTestsPass = false;
                    }
                }


                // Verify that MSDTC is running
                if (!OS.RequireMSDTCToStart(!SilentInstall, Program.ProcessParentWindow))
                    bAllTestsPass = false;

                if (!OS.RequireW3SVCToStart(!SilentInstall, Program.ProcessParentWindow))
                    bAllTestsPass = false;


                // Check MDAC version is 2.80.0
                if (!Prerequisites.MDACVersionRequired("2.80.0", SilentInstall))
                    bAllTestsPass = false;


                // The local variable shadows the type name. From here on, ComponentDetection
                // refers to the instance.
                ComponentDetection ComponentDetection = new ComponentDetection(SilentInstall, MachineInfo.Is64Bit());

                if (!ComponentDetection.DetectRequiredComponents())
                    bAllTestsPass = false;

                // Disable Net.Pipe Network Connections
                ILoggerExtension.Output(logger, "Stopped Named Pipe Activation: " + Controller.Prerequisites.NamedPipeActivationStop(false));

                string name = Path.GetFullPath(Environment.SystemDirectory.ToString());
                char directorySeparatorChar = System.IO.Path.DirectorySeparatorChar;
                string msxmlpath = name + directorySeparatorChar.ToString() + "msxml6.dll";



                ILoggerExtension.Output(logger, "msxmlpath: " + msxmlpath);

                // A missing msxml6.dll shows a dialog but leaves bAllTestsPass unchanged, so it
                // never causes Failure.
                if (!System.IO.File.Exists(msxmlpath))
                {
                    ILoggerExtension.OutputError(logger, "msxml16.dll does not exist");
                    if (SilentInstall == false)
                    {
                        Dialogs.DialogError(
                            string.Format(Program.LocalStrings.GetTranslation("SDE_IF_INSTALLING_FMTSTR"), ProductName, ProductName),
                            Program.ProcessParentWindow);
                    }
                }
            }
            catch (Exception ex)
            {
                ILoggerExtension.OutputError(logger, "[Run]exception: " + ex.Message);
                return InstallerAction.Result.Failure;
            }

            return bAllTestsPass ? InstallerAction.Result.Success : InstallerAction.Result.Failure;
        }


        /// <summary>
        /// Returns false when the installed version is below pvVersion. A missing key or value
        /// leaves the detected version at -1, which sorts below any version that VersionToLong
        /// returns as non-negative, so it fails. Exceptions from parsing pvVersion are logged and
        /// rethrown.
        /// </summary>
        public static bool MDACVersionRequired(string pvVersion, bool SilentInstall)
        {
            
            try
            {
                ILoggerExtension.Output(logger, "[MDACVersionRequired]");
                ILoggerExtension.Output(logger, "pvVersion: " + pvVersion);

                long MDACversionDetected = -1;    // MDAC version on machine

                try
                {
                    // get version of this machine
                    MDACversionDetected = Helpers.VersionToLong(Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\DataAccess").GetValue("FullInstallVer").ToString());
                }
                catch (Exception ex)
                {
                    ILoggerExtension.OutputWarning(logger, "GetMDACVersion[Exception]: " + ex.Message);
                }

                ILoggerExtension.Output(logger, "MDACversionDetected: " + MDACversionDetected.ToString());

                var MDACversionNeeded = Helpers.VersionToLong(pvVersion);
                ILoggerExtension.Output(logger, "MDACversionNeeded: " + MDACversionNeeded.ToString());

                if (MDACversionDetected < MDACversionNeeded)
                {
                    ILoggerExtension.OutputError(logger, "MDACVersionRequired[success]false");
                    if (!SilentInstall)
                    {
                        Dialogs.DialogError(string.Format(Program.LocalStrings.GetTranslation("SDE_MDAC_FMTSTR_HIGHER"), pvVersion), Program.ProcessParentWindow);
                    }
                    return false;
                }

                ILoggerExtension.Output(logger, "MDACVersionRequired[success]true");
                return true;
            }

            catch (Exception ex)
            {
                ILoggerExtension.OutputError(logger, "MDACVersionRequired[Exception]=" + ex.Message);
                throw;
            }

        }

        /// <summary>
        /// Returns true when the service is absent or has been stopped and disabled. It also
        /// returns true when the start mode is already Disabled or anything other than Automatic or
        /// Manual, in which case nothing is changed. It returns false when the start mode cannot be
        /// read or WMI throws.
        /// </summary>
        public static bool NamedPipeActivationStop(bool ShowMessage) 
        {
            
            ILoggerExtension.Output(logger, "[NamedPipeActivationStop]");
            ILoggerExtension.Output(logger, "ShowMessage: " + ShowMessage.ToString());

            try
            {
                var ServiceName = "NetPipeActivator";
                ILoggerExtension.Output(logger, "[NamedPipeActivationStop] Check for NetPipeActivator service");
                if (!DoesServiceExist(ServiceName))
                {
                    ILoggerExtension.Output(logger, "NetPipeActivator service does not exist");
                    return true;
                }

                string strStartUpType = GetStartUpType(ServiceName);

                // GetStartUpType returns an empty string both on a WMI error and when no instance
                // matched.
                if (String.IsNullOrEmpty(strStartUpType))
                {
                    if (ShowMessage)
                    {
                        Dialogs.DialogError(
                            string.Format(Program.LocalStrings.GetTranslation("SDE_ALREADY_NEWER_VERSION1"), "Net.Pipe Listener Adapter"),
                            Program.ProcessParentWindow);
                    }
                    else
                    {
                        ILoggerExtension.Output(logger, "Unable to get startup type on Net.Pipe Listener Adapter");
                    }

                    return false;
                }

                ILoggerExtension.Output(logger, "Determined StartUpType: " + strStartUpType);

                // WMI reports StartMode values such as "Auto" rather than "Automatic", so both
                // spellings are matched along with Manual.
                if ((string.Equals(strStartUpType, "Automatic", StringComparison.OrdinalIgnoreCase)) ||
                    (string.Equals(strStartUpType, "Auto", StringComparison.OrdinalIgnoreCase)) ||
                    (string.Equals(strStartUpType, "manual", StringComparison.OrdinalIgnoreCase)))
                {
                    // The Service exists.  Stop the service and disable auto-start.
                    using (ManagementObject selectedObject = new ManagementObject(string.Format("Win32_Service.Name=\"{0}\"", "NetPipeActivator")))
                    {
                        // The service is stopped before its start mode is set to Disabled.
                        Services.StopService(ServiceName, 30);

                        //  change service's start key to disabled
                        selectedObject.InvokeMethod("ChangeStartMode", new object[] { "Disabled" });
                        ILoggerExtension.Output(logger, "Invoked ChangeStartMode with Disable");
                    }
                }
                ILoggerExtension.Output(logger, "[NamedPipeActivationRequired] success!");
                return true;
            }
            catch (Exception ex)
            {
                ILoggerExtension.Output(logger, "[NamedPipeActivationStop] Exception: " + ex.Message);
                ILoggerExtension.Output(logger, "[NamedPipeActivationStop] failure");

                if (ShowMessage)
                {
                    Dialogs.DialogError(string.Format
                        (Program.LocalStrings.GetTranslation("SDE_FOLLOWING_FMTSTR_COMPONENTS"), "WCF Services Named Pipe Activation"),
                        Program.ProcessParentWindow);
                }

                return false;
            }
        }

        /// <summary>
        /// The startUpType argument is only logged. The service name and the mode Automatic are
        /// fixed.
        /// </summary>
        public static bool SetStartUpType(string startUpType)
        {
            ILoggerExtension.Output(logger, "[SetStartUpType]");
            ILoggerExtension.Output(logger, "startUpType: " + startUpType);
            try
            {
                using (ManagementObject selectedObject = new ManagementObject(string.Format("Win32_Service.Name=\"{0}\"", "NetPipeActivator")))
                {
                    //  change service's start key to automatic
                    selectedObject.InvokeMethod("ChangeStartMode", new object[] { "Automatic" });
                    ILoggerExtension.Output(logger, "ChangeStartMode invoked");
                    return true;
                }
            }
            catch (Exception ex)
            {
                ILoggerExtension.OutputError(logger, "[SetStartUpType]exception: " + ex.Message.ToString());
            }
            return false;
        }

        public static string GetStartUpType(string serviceName)
        {
            ILoggerExtension.Output(logger, "[GetStartUpType]");
            ILoggerExtension.Output(logger, "ServiceName: " + serviceName);
            string startUpType = string.Empty;
            try
            {
                // Backslashes and double quotes are escaped so the name cannot break out of the
                // quoted string in the WQL WHERE clause.
                string escapedName = (serviceName ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"");
                using (ManagementObjectSearcher objSearcher = new System.Management.ManagementObjectSearcher("root\\CIMV2", string.Format("SELECT StartMode FROM Win32_Service WHERE Name=\"{0}\"", escapedName),
                    new EnumerationOptions(null, TimeSpan.MaxValue, 1, true, false, true, true, false, true, true)))
                {
                    // If several rows come back, the last one wins. If none do, startUpType stays
                    // empty.
                    foreach (ManagementObject mObj in objSearcher.Get())
                    {
                        startUpType = Convert.ToString(mObj.GetPropertyValue("StartMode"));
                        if (startUpType != null)
                        {
                            ILoggerExtension.Output(logger, "StartMode value: " + startUpType);
                        }
                        else
                        {
                            ILoggerExtension.Output(logger, "StartMode value: null");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ILoggerExtension.OutputError(logger, "[GetStartUpType]exception: " + ex.Message);
            }
            return startUpType;
        }


        public static bool DoesServiceExist(string serviceName)
        {
            // The comparison is ordinal and case-sensitive, so the name must match the registered
            // service name exactly.
            if (ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == serviceName) != null)
                return true;
            return false;
        }


    }
}
