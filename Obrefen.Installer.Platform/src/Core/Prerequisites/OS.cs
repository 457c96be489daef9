using System;
using Obrefen.Installer.Platform;
using Obrefen.Installer.Platform.InfoLogging;
using System.Windows.Forms;
using System.ServiceProcess;

namespace Obrefen.Installer.Platform.Core.Prerequisites
{
    public class OS : LoggingClass
    {
        /// <summary>
        /// If parsing throws, the error is logged and true is returned, so the OS condition is not
        /// enforced.
        /// </summary>
        public static bool RequireBootstrapperOSConditionString(string bootstrapperOSConditionString, Boolean DisplayError, IWin32Window parentWindow = null)
        {
            logger.Output("[RequireBootstrapperOSConditionString]");
            try
            {
                if (Bootstrapper.Parser.ParseOSCondition(bootstrapperOSConditionString) == false)
                {
                    if (DisplayError == true)
                    {
                        Dialogs.DialogError(Internationalization.Core.GetStringFromEnum("SDE_SYSTEM_CONFIGURATION_NOT1"), parentWindow);
                    }

                    return false;
                }
            }
            catch (System.Exception e)
            {
                logger.OutputError("RequireBootstrapperOSConditionString(Exception)" + e.Message);
            }
            return true;
        }

        /// <summary>
        /// An error while detecting the domain-controller role is logged and the check passes.
        /// </summary>
        public static bool RequireNotDomainController(bool DisplayError, IWin32Window parentWindow = null)
        {
            logger.Output("[IsDomainControllerPrereq]");
            try {
                if (MachineInfo.IsDomainController())
                {
                    if (DisplayError)
                        Dialogs.DialogError(Internationalization.Core.GetStringFromEnum("SDE_APPLICATION_CANNOT_BE1"), parentWindow);

                    return (false);
                }
            }
            catch (System.Exception e)
            {
                logger.OutputError("IsDomainController(Exception)" + e.Message);
            }
            return true;
        }
        public static bool RequireRunningWMIService(bool DisplayError, IWin32Window parentWindow = null)
        {
            logger.Output("[RequireRunningWMIService]");
			logger.Output("DisplayError: " + DisplayError.ToString());
			
            Boolean result = false;
            // A missing service is told apart from one that is not running in the log only; the
            // user sees the same message.
            if (Services.IsServiceInstalled("winmgmt") == false)
            {
                logger.OutputError("WMI Service is not installed");
                if (DisplayError)
                    Dialogs.DialogError(Internationalization.Core.GetStringFromEnum("SDE_WMI_PROVIDER_NOT"), parentWindow);
            }
            else
            {
				try
				{
					if (Services.GetServiceStatus("winmgmt") != ServiceControllerStatus.Running)
					
						{
							logger.OutputError("WMI Service is not running");
							if (DisplayError)
								Dialogs.DialogError(Internationalization.Core.GetStringFromEnum("SDE_WMI_PROVIDER_NOT"), parentWindow);
						}
					else
						{
							logger.Output("WMI Service is running: return true");
							return (true);
						}

				}
				catch(System.Exception e)
				{
                    logger.OutputError("RequireRunningWMIService(Exception)" + e.Message);

					if (DisplayError)
					Dialogs.DialogError(Internationalization.Core.GetStringFromEnum("SDE_WMI_PROVIDER_NOT"), parentWindow);
				}
            }
            return result;
        }


        /// <summary>
        /// Passes when the msmq_Core value exists under MSMQ Setup, whatever its content.
        /// </summary>
        public static bool RequireMessageQueuingServer(bool DisplayError, IWin32Window parentWindow = null)
        {
            logger.Output("[RequireMessageQueuingServer]");
			logger.Output("DisplayError: " + DisplayError.ToString());
			
            bool foundKey = false;
            try
            {
                // The view flag is true only on a 32-bit OS, matching DetectRegistrySetting.
                Microsoft.Win32.RegistryKey key = Registry.GetKey(Microsoft.Win32.RegistryHive.LocalMachine, "SOFTWARE\\Microsoft\\MSMQ\\Setup", !MachineInfo.Is64Bit(), false);
                if (key == null)
                {
                    logger.OutputError("RegKey not found: SOFTWARE\\Microsoft\\MSMQ\\Setup");
                }
                else
                {
                    Object valueKey = key.GetValue("msmq_Core", null);
                    if (valueKey == null)
                    {
                        logger.OutputError("Unable to find value key: msmq_Core");
                    }
                    else
                    {
                        logger.Output("msmq_Core value: " + valueKey.ToString());
						foundKey = true; 
                    }
                }

                if (foundKey == false)
                {
                    if (DisplayError)
                    {
                        Dialogs.DialogError(string.Format(Internationalization.Core.GetStringFromEnum("SDE_FMTSTR_REQUIRED_INSTALL"), "Message Queueing Server"), parentWindow);
                    }
                }
                logger.Output("[RequireMessageQueuingServer]end");
            }
            catch (Exception e)
            {
                logger.OutputError("[RequireMessageQueuingServer]exception: " + e.Message);
            }
            return foundKey;
        }

		public static bool RequireMSDTCToStart(bool DisplayError, IWin32Window parentWindow = null)
        {
			logger.Output("[RequireMSDTCToStart]");
			
			try
            {
				// Tries to start MSDTC and treats a successful start as the prerequisite being
				// met.
				if (Services.StartService("MSDTC", true, 0, false, 10))
	                {
						logger.Output("MSDTC Service was able to start");
						return(true);
					}
					
				if (DisplayError)
					Dialogs.DialogError(Internationalization.Core.GetStringFromEnum("SDE_MICROSOFT_DTC_SERVICE"), parentWindow);
					
				logger.OutputError("Unable to start MSDTC Service");
			}
			catch (Exception e)
			{
                logger.OutputError("[RequireMSDTCToStart]exception: " + e.Message);
			}
			
			return(false); 
		}
		
		public static bool RequireW3SVCToStart(bool DisplayError, IWin32Window parentWindow = null)
        {
			logger.Output("[RequireW3SVCToStart]");
			
			try
            {
				if (Services.StartService("W3SVC", true, 0, false, 10))
	                {
						logger.Output("W3SVC Service was able to start");
						return(true);
					}
					
				if (DisplayError)
					Dialogs.DialogError(Internationalization.Core.GetStringFromEnum("SDE_MICROSOFT_WWW_SERVICE"), parentWindow);
					
				logger.OutputError("Unable to start W3SVC Service");
			}
			catch (Exception e)
			{
                logger.OutputError("[RequireW3SVCToStart]exception: " + e.Message);
			}
			
			return(false); 
		}

		/// <summary>
		/// Compares the FullInstallVer value under DataAccess with VersionRequired, both turned
		/// into numbers by Helpers.VersionToLong.
		/// </summary>
		public static bool RequireMDACVersion(string VersionRequired, bool DisplayError, IWin32Window parentWindow = null)
        {
            try
            {
				logger.Output("[RequireMDACVersion]");
				logger.Output("VersionRequired: " + VersionRequired);
				
				// Stays -1 when the key or value is missing, so any required version fails the
				// check.
				Int64 MDACversion = -1;
				try
				{
					MDACversion = Helpers.VersionToLong(Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\DataAccess").GetValue("FullInstallVer").ToString());
				} 
	                catch (System.Exception e)
	                {
	                    logger.OutputWarning("GetMDACVersion[Exception]: " + e.Message);
	                }
				logger.Output("MDACversionDetected: " + MDACversion.ToString());
				
				// Unlike the registry read, an error parsing VersionRequired reaches the outer
				// catch and is rethrown to the caller.
				Int64 MDACversionRequired = Helpers.VersionToLong(VersionRequired);
				logger.Output("MDACversionNeeded: " + MDACversionRequired.ToString());
				if (MDACversion < MDACversionRequired)
				{
					logger.OutputError("MDACVersionRequired[success]false");
					
					if (DisplayError)
						Dialogs.DialogError(string.Format(Internationalization.Core.GetStringFromEnum ("SDE_MDAC_FMTSTR_HIGHER"), VersionRequired), parentWindow);
					
					return(false); 
				}
				
				logger.Output("RequireMDACVersion[success]true");
            }
			catch (System.Exception e)
			{
                logger.OutputError("RequireMDACVersion[Exception]:" + e.Message);
				throw;
			}
            return true;
        }
    }

}
