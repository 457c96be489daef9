using System;
using System.Windows.Forms;
using System.Security.Principal;
using Obrefen.Installer.Platform.InfoLogging;

using Microsoft.Win32;

namespace Obrefen.Installer.Platform.Core.Prerequisites
{
	public class ServerRoles : LoggingClass
	{
        /// <summary>
        /// Returns true only when the 3.5 key exists and its SP value is at least 1. Without
        /// SilentInstall, a failed check also shows an error dialog.
        /// </summary>
        public static bool RequireNETFramework351(bool SilentInstall, IWin32Window parentWindow = null)
        {
            logger.Output("[RequireNETFramework351]");
            logger.Output("SilentInstall: " + SilentInstall.ToString());

            bool installed = false;

            try
            {
                RegistryKey regKey = Registry.GetKey(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.5", false, false, false);

                if (regKey == null)
                {
                    logger.Output("No key for 3.5 found");
                }
                else
                {
                    // A missing SP value converts to 0 and counts as not installed. A value that
                    // cannot be converted throws, and the catch below treats it the same way.
                    if (Convert.ToInt16(regKey.GetValue("SP")) < 1)
                    {
                        logger.OutputError("SP <= 0");
                    }
                    else
                    {
                        logger.Output("SP is 1 or greater");
                        installed = true;
                    }
                }

            }
            catch (Exception exx)
            {
                logger.OutputError("[RequireNETFramework351]exception: " + exx.Message.ToString());
            }

            // The dialog comes after the try, so it also appears when the registry read threw.
            if ((SilentInstall == false) && (installed == false))
            {
                Dialogs.DialogCaption = Internationalization.Core.GetStringFromEnum("SDE_OBREFEN_SETUP_WIZARD1");
                Dialogs.DialogError(String.Format(Internationalization.Core.GetStringFromEnum("SDE_FOLLOWING_SERVER_ROLE"), "Application Server"), parentWindow);
            }

            return installed;
        }
    }
}
