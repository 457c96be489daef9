using System;
using System.Security.Principal;
using System.Windows.Forms;
using Obrefen.Installer.Platform.InfoLogging;
using System.Threading;

namespace Obrefen.Installer.Platform.Core.Prerequisites
{
	public class Standard : LoggingClass
	{
        /// <summary>
        /// Any exception from checkFunc is logged and gives false, and no dialog is shown in that
        /// case.
        /// </summary>
        public static bool RequireGenericProductInstalled(Func<bool> checkFunc, String productName, bool DisplayError, IWin32Window parentWindow = null)
        {
            try
            {
                if (checkFunc.Invoke())
                {
                    logger.Output(productName + " is installed");
                    return (true);
                }
                else
                {
                    logger.OutputError(productName + " is not installed");

                    if (DisplayError)
                    {
                        Dialogs.DialogError(String.Format(Internationalization.Core.GetStringFromEnum("SDE_FMTSTR_REQUIRED_INSTALL"), productName), parentWindow);
                    }

                    return (false);
                }
            }
            catch (Exception ex)
            {
                logger.OutputError(ex.Message);
            }
            return (false);
        }
        /// <summary>
        /// Returns false when another setup holds the same named mutex. The caller must keep
        /// installerMutex alive for the whole run, because releasing or collecting it lets a second
        /// setup start.
        /// </summary>
        public static bool RequireInstallerNotRunning(string productShortName, out Mutex installerMutex, bool DisplayError, IWin32Window parentWindow = null)
        {
            const string BLOCK_SRC_LOC = "mutex_obrefen_setupexe_";
            bool newMutexCreated = false;

            // Check to see if the setup exe is already running
            string testMutex = BLOCK_SRC_LOC + productShortName;
            logger.Output("Check to see if the setup exe is already running with mutex: " + testMutex);
			
            // initiallyOwned is true, so the mutex is owned by this thread only when
            // newMutexCreated comes back true.
            installerMutex = new Mutex(true, testMutex, out newMutexCreated);

            if (newMutexCreated == false)
            {
                logger.Output("Error: setup exe is already running");

                if (DisplayError)
                {
                    Dialogs.DialogError(Internationalization.Core.GetStringFromEnum("SDE_ANOTHER_INSTANCE_APPLICATION"), parentWindow);
                }
            }
            else
            {
                logger.Output("Setup exe is not already running");
            }

            return newMutexCreated;
        }
	}
}
