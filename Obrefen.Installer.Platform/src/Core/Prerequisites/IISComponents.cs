using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Windows.Forms;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core.Prerequisites
{
    /// <summary>
    /// Checks that the IIS management and compatibility components this installer depends on are
    /// present, reading each flag under the InetStp Components key.
    /// </summary>
    public class InstallerIIS: LoggingClass
    {
        /// <summary>
        /// Returns true only when every component is present; with ShowErrorMessage the user also
        /// sees an error dialog. Any exception is logged and reported as false without a dialog.
        /// </summary>
        public static bool DetectRequiredComponents(Boolean ShowErrorMessage, IWin32Window parentWindow = null)
        {
			logger.Output("[DetectRequiredComponents]");
            logger.Output("ShowErrorMessage: " + ShowErrorMessage.ToString());
            Boolean result = false;

            try
            {
                // The && chain stops at the first missing component, so later checks are not
                // logged once one fails. All seven must read exactly "1".
                if (IISComponents.RequireIIS6ManagementConsole() &&
                    IISComponents.RequireIISManagementConsole() &&
                    IISComponents.RequireManagementService() &&
                    IISComponents.RequireMetabaseCompatibility() &&
                    IISComponents.RequireScriptingTools() &&
                    IISComponents.RequireScriptTools() &&
                    IISComponents.RequireWMICompatibility()) 
                    {
                    result = true;
                    logger.Output("Installer IIS prerequisites met");
                }
                else
                {
                    logger.OutputError("Installer IIS prerequisites are not installed");
                    if (ShowErrorMessage == true)
                    {
                        Dialogs.DialogCaption = Internationalization.Core.GetStringFromEnum("SDE_OBREFEN_SETUP_WIZARD1");
                        // The format string takes the component group name; " Web Management
                        // Tools." is appended untranslated after the localized text.
                        Dialogs.DialogError(string.Format(Internationalization.Core.GetStringFromEnum("SDE_FOLLOWING_FMTSTR_COMPONENTS"), "Web Server (IIS)") + " Web Management Tools" + ".", parentWindow);
                    }
                }
            }
            catch (Exception e)
            {
                logger.OutputError("[DetectRequiredComponents]exception: " + e.Message);
            }


            return result;
        }
    }

    /// <summary>
    /// Lets a registry value under the InstallerTeam key switch off a check.
    /// </summary>
    public class Bypass : LoggingClass
    {
        public static string InstallerTeamLocation = "SOFTWARE\\Obrefen\\InstallerTeam";

        /// <summary>
        /// True only when the named value exists, is not empty and equals Value, ignoring case. A
        /// missing value or a read error gives false, because ToString on a null read throws and
        /// the empty catch swallows it.
        /// </summary>
        public static Boolean IsBypassEnabled(String ValueKeyName, String Value)
        {
            try
            {
                String value = Registry.ReadValue(RegistryHive.LocalMachine, InstallerTeamLocation, ValueKeyName, false).ToString();
                // A null Value throws here as well and so also counts as no bypass.
                if ((!String.IsNullOrEmpty(value)) && (value.ToLower() == Value.ToLower()))
                {
                    logger.Output("Bypassing is enabled");
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }
    }

    /// <summary>
    /// Each Require method reports whether one IIS optional component flag is set to "1" in the
    /// InetStp Components key.
    /// </summary>
    public class IISComponents : LoggingClass
    {
		public static bool RequireIISManagementConsole()
        {
			return DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "LegacySnapin", "1");

        }
        public static bool RequireScriptTools()
        {
            return DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "LegacyScripts", "1");
        }
        public static bool RequireManagementService()
        {
            return DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "AdminService", "1");
        }

        public static bool RequireWMICompatibility()
        {
            return DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "WMICompatibility", "1");
        }

        public static bool RequireMetabaseCompatibility()
        {
            return DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "ADSICompatibility", "1");
        }

        public static bool RequireIIS6ManagementConsole()
        {
            return DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "ManagementConsole", "1");
        }

        public static bool RequireScriptingTools()
        {
            return DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "ManagementScriptingTools", "1");
        }

        /// <summary>
        /// Both flags must be set; the second read is skipped when the first fails.
        /// </summary>
        public static bool RequireProcessActionService()
        {
            return  DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "ProcessModel", "1") &&
                   DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "WASConfigurationAPI", "1");
        }

        public static bool RequireDigestAuthentication()
        {
            return DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "DigestAuthentication", "1");
        }

        public static bool RequireWindowsAuthentication()
        {
            return DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "WindowsAuthentication", "1");
        }

        public static bool RequireHostableWebCore()
        {
            return DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "HostableWebCore", "1");
        }

        /// <summary>
        /// Returns true only when the value exists and its string form equals expectedValue
        /// exactly, so a DWORD 1 matches "1" but "01" or "true" does not. Missing values and read
        /// errors give false; errors are logged as warnings, not thrown.
        /// </summary>
        private static bool DetectRegistrySetting(string keyPath, string valueName, String expectedValue)
        {
            logger.Output("[DetectRegistrySetting]");
            logger.Output("keyPath: " + keyPath);
            logger.Output("valueName: " + valueName);
            logger.Output("expectedValue: " + expectedValue);
			
            bool result = false;
			
			try
            {
    			// The last argument is true only on a 32-bit OS, so the view read depends on the
    			// OS bitness rather than on this process.
    			object keyValue = Registry.ReadValue(RegistryHive.LocalMachine, keyPath, valueName, !MachineInfo.Is64Bit());
				if (keyValue == null) {
					logger.Output("key not found: " + valueName);
				}
				else {
                	logger.Output("keyValue" + keyValue.ToString());
					if (keyValue.ToString() == expectedValue) {
						logger.Output("key/expected value Found");
						result = true;
					}
				}
            }
            catch (Exception e)
            {
                logger.OutputWarning("DetectRegistrySetting[exception]: " + e.Message.ToString());

            }
            // This line is logged on every path, including failure, so it marks only that the
            // method ended.
            logger.Output("[DetectRegistrySetting]success");
            return result;
        }
    }

    /// <summary>
    /// Finds installed office programs by probing the InstallRoot key for each version and program
    /// pair.
    /// </summary>
    public class MSOffice
    {
        /// <summary>
        /// Office_97 starts at 1; the number-to-version mapping lives in
        /// GetInstalledOfficePrograms, not in these values.
        /// </summary>
        public enum Version
        {
            Office_97 = 1,
            Office_98,
            Office_2000,
            Office_XP,
            Office_2003,
            Office_2007,
            Office_2010,
            Office_2013,
            Office_2016
        }
        public enum ProgramType
        {
            Microsoft_Access = 0,
            Microsoft_Excel,
            Microsoft_Groove,
            Microsoft_InfoPath,
            Microsoft_Lync,
            Microsoft_OneNote,
            Microsoft_Outlook,
            Microsoft_PowerPoint,
            Microsoft_Publisher,
            Microsoft_Visio,
            Microsoft_Word
        }

        public class OfficeProgram
        {
            public ProgramType ProgramType;
            public Version Version;
            /// <summary>
            /// Holds "32" or "64" for the registry view the program was found in, not a registry
            /// path.
            /// </summary>
            public String Registry;
            public OfficeProgram(ProgramType program_type, Version version, String registry)
            {
                ProgramType = program_type;
                Version = version;
                Registry = registry;
            }
        }

        /// <summary>
        /// Probes every Version and ProgramType pair. One program can appear twice, once for each
        /// view, on a 64-bit OS. Returns an empty list when nothing is found.
        /// </summary>
        public static List<OfficeProgram> GetInstalledOfficePrograms()
        {
            List<OfficeProgram> installedPrograms = new List<OfficeProgram>();

            foreach (Version version in Enum.GetValues(typeof(Version)))
            {
                String versionNumber = null;
                // Adding a Version member without a number here makes the whole search throw
                // below.
                if (version == Version.Office_97)
                {
                    versionNumber = "7.0";
                }
                else if (version == Version.Office_98)
                {
                    versionNumber = "8.0";
                }
                else if (version == Version.Office_2000)
                {
                    versionNumber = "9.0";
                }
                else if (version == Version.Office_XP)
                {
                    versionNumber = "10.0";
                }
                else if (version == Version.Office_2003)
                {
                    versionNumber = "11.0";
                }
                else if (version == Version.Office_2007)
                {
                    versionNumber = "12.0";
                }
                else if (version == Version.Office_2010)
                {
                    // 14.0 follows 12.0 directly; no 13.0 number is probed.
                    versionNumber = "14.0";
                }
                else if (version == Version.Office_2013)
                {
                    versionNumber = "15.0";
                }
                else if (version == Version.Office_2016)
                {
                    versionNumber = "16.0";
                }
                if (versionNumber == null)
                {
                    throw new Exception("Searching for unknown version of office: " + version.ToString());
                }
                foreach (ProgramType programType in Enum.GetValues(typeof(ProgramType)))
                {
                    String programName = null;
                    if (programType == ProgramType.Microsoft_Access)
                    {
                        programName = "Access";
                    }
                    else if (programType == ProgramType.Microsoft_Excel)
                    {
                        programName = "Excel";
                    }
                    else if (programType == ProgramType.Microsoft_Groove)
                    {
                        programName = "Groove";
                    }
                    else if (programType == ProgramType.Microsoft_InfoPath)
                    {
                        programName = "InfoPath";
                    }
                    else if (programType == ProgramType.Microsoft_Lync)
                    {
                        programName = "Lync";
                    }
                    else if (programType == ProgramType.Microsoft_OneNote)
                    {
                        programName = "OneNote";
                    }
                    else if (programType == ProgramType.Microsoft_Outlook)
                    {
                        programName = "Outlook";
                    }
                    else if (programType == ProgramType.Microsoft_PowerPoint)
                    {
                        programName = "PowerPoint";
                    }
                    else if (programType == ProgramType.Microsoft_Publisher)
                    {
                        programName = "Publisher";
                    }
                    else if (programType == ProgramType.Microsoft_Visio)
                    {
                        programName = "Visio";
                    }
                    else if (programType == ProgramType.Microsoft_Word)
                    {
                        programName = "Word";
                    }

                    if (programName == null)
                    {
                        // This message prints the version, not the program type, so it does not
                        // name the unknown program.
                        throw new Exception("Searching for unknown type of office program: " + version.ToString());
                    }

                    String installLocation = "SOFTWARE\\Microsoft\\Office\\" + versionNumber + "\\" + programName + "\\InstallRoot";
                    String programPath = (String) Registry.ReadValue(
                        RegistryHive.LocalMachine,
                        installLocation,
                        "Path",
                        true
                    );
                    // A program counts as installed only when InstallRoot has a non-empty Path.
                    if (programPath != String.Empty && programPath != null)
                    {
                        installedPrograms.Add(new OfficeProgram(programType, version, "32"));
                    }
                    if (MachineInfo.Is64Bit())
                    {
                        // Same path as the 32-bit probe; only the view argument, false here,
                        // differs.
                        String installLocation64 = "SOFTWARE\\Microsoft\\Office\\" + versionNumber + "\\" + programName + "\\InstallRoot";
                        String programPath64 = (String)Registry.ReadValue(
                            RegistryHive.LocalMachine,
                            installLocation64,
                            "Path",
                            false
                        );
                        if (programPath64 != String.Empty && programPath64 != null)
                        {
                            installedPrograms.Add(new OfficeProgram(programType, version, "64"));
                        }
                    }
                }
            }

            return installedPrograms;
        }
    }
}
