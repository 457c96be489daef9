using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core.Prerequisites
{
    public class SQL : LoggingClass
    {
        /// <summary>
        /// This function calls another function with parameters to check if SQL Server Integration Services 2012 is present.
        /// </summary>
        /// <param name="DisplayError">true, if Error message shoud be displayed.</param>
        /// <param name="parentWindow">Parent window to show the error message onto.  Can be null.</param>
        /// <returns>True if SQL Server is installed, false otherwise</returns>
        public static bool RequireSSIS2012(bool DisplayError, IWin32Window parentWindow = null)
        {
            return RequireSSISVersion(DisplayError, "MsdtsServer110", "SQL Server Integration Services 2012", parentWindow);
        }

        /// <summary>
        /// This function calls another function with parameters to check if SQL Server Integration Services 2016 is present.
        /// </summary>
        /// <param name="DisplayError">true, if Error message shoud be displayed.</param>
        /// <param name="parentWindow">Parent window to show the error message onto.  Can be null.</param>
        /// <returns>True if SQL Server is installed, false otherwise</returns>
        public static bool RequireSSIS2016(bool DisplayError, IWin32Window parentWindow = null)
        {
            return RequireSSISVersion(DisplayError, "MsdtsServer130", "SQL Server Integration Services 2016", parentWindow);
        }

        /// <summary>
        /// This function calls another function with parameters to check if SQL Server Integration Services 2019 is present.
        /// </summary>
        /// <param name="DisplayError">true, if Error message shoud be displayed.</param>
        /// <param name="parentWindow">Parent window to show the error message onto.  Can be null.</param>
        /// <returns>True if SQL Server is installed, false otherwise</returns>
        public static bool RequireSSIS2019(bool DisplayError, IWin32Window parentWindow = null)
        {
            return RequireSSISVersion(DisplayError, "MsdtsServer150", "SQL Server Integration Services 2019", parentWindow);
        }

        /// <summary>
        /// This function checks to see if the SSIS version is installed.	
        /// </summary>
        /// <param name="DisplayError">true, if Error message shoud be displayed.</param>
        /// <param name="ServiceName">Service Name: Reference the registry path - Start Menu: Microsoft SQL Server -> SQL Server Version -> Services Name</param>
        /// <param name="NameOfSSISRequired">Service Name: Replace with the display name - Start Menu: Microsoft SQL Server -> SQL Server Version -> Services Display Name</param>
        /// <param name="parentWindow">Parent window to show the error message onto.  Can be null.</param>
        /// <returns>True if SQL Server is installed, false otherwise</returns>
        public static bool RequireSSISVersion(bool DisplayError, string ServiceName, string NameOfSSISRequired, IWin32Window parentWindow = null)
        {
            bool success = true;

            // Presence is judged only by the service name being installed; the display name is
            // used just for the message text.
            if (!Services.IsServiceInstalled(ServiceName))
            {
                success = false;
                if (DisplayError)
                {
                    // The localized format string takes the display name as its first argument;
                    // with DisplayError false the failure is silent and only the return value
                    // reports it.
                    Dialogs.DialogError(string.Format(Internationalization.Core.GetStringFromEnum("SDE_FMTSTR_REQUIRED_INSTALL"), NameOfSSISRequired), parentWindow);
                } //if (DisplayError)
            } //if (!Services.IsServiceInstalled(ServiceName))

            return success;
        }

        /// <summary>
        /// This function is used to get the file location of "DeploymentWizardPath"  which can be loaded from the registry.
        /// https://docs.microsoft.com/en-us/sql/integration-services/import-export-data/deployment-wizard?view=sql-server-2017
        /// 
        /// Example Return Location:
        ///    C:\Program Files (x86)\Microsoft SQL Server\150\DTS\Binn\ISDeploymentWizard.exe
        /// 
        /// </summary>
        /// <returns>List of the deployment wizard executable paths found</returns>
        public static List<string> GetIsdeploymentWizardExePath()
        {
            logger.Output("[GetIsdeploymentWizardExePath]", null, LogLevel.Verbose);

            List<string> arrExePaths = new List<string>();

            try
            {
                // Each version's registry key is read only when its service is installed, so a
                // leftover setup key from a removed version adds no path.
                if (RequireSSIS2012(false))
                {
                    //Registry: "SSIS_2012"
                    using (RegistryKey myKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Microsoft SQL Server\\110\\SSIS\\Setup\\DeploymentWizardPath", false))
                    {
                        if (myKey != null)
                        {
                            // GetValue(null) reads the key's default value, which holds the wizard
                            // path; a missing default value gives null and the version is skipped.
                            object objExePath = myKey.GetValue(null);
                            if (objExePath != null)
                            {
                                // Paths are added in the order 2012, 2016, 2019, so callers that
                                // take the first entry get the oldest installed version.
                                arrExePaths.Add(objExePath.ToString());
                                logger.Output("Found exe: " + objExePath.ToString(), null, LogLevel.Verbose);
                            }
                        }
                    } //using (RegistryKey myKey...
                } //if (RequireSSIS2012(false))

                if (RequireSSIS2016(false))
                {
                    //Registry: "SSIS_2016"
                    using (RegistryKey myKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Microsoft SQL Server\\130\\SSIS\\Setup\\DeploymentWizardPath", false))
                    {
                        if (myKey != null)
                        {
                            object objExePath = myKey.GetValue(null);
                            if (objExePath != null)
                            {
                                arrExePaths.Add(objExePath.ToString());
                                logger.Output("Found exe: " + objExePath.ToString(), null, LogLevel.Verbose);
                            }
                        }
                    } //using (RegistryKey myKey...
                } //if (RequireSSIS2016(false))

                if (RequireSSIS2019(false))
                {
                    //Registry: "SSIS_2019"
                    using (RegistryKey myKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Microsoft SQL Server\\150\\SSIS\\Setup\\DeploymentWizardPath", false))
                    {
                        if (myKey != null)
                        {
                            object objExePath = myKey.GetValue(null);
                            if (objExePath != null)
                            {
                                arrExePaths.Add(objExePath.ToString());
                                logger.Output("Found exe: " + objExePath.ToString(), null, LogLevel.Verbose);
                            }
                        }
                    } //using (RegistryKey myKey...
                } //if (RequireSSIS2019(false))
            }
            catch (Exception e)
            {
                // Any failure ends the search and returns whatever paths were already collected,
                // possibly none; the caller never sees the exception.
                logger.OutputError("[GetIsdeploymentWizardExePath]exception: " + e.Message, null, LogLevel.Verbose);
            }

            // Never null: an empty list means no installed version had a readable wizard path.
            return arrExePaths;
        }
    }
}
