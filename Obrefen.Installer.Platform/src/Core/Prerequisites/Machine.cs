using Obrefen.Installer.Platform;
using Obrefen.Installer.Platform.InfoLogging;
using System.Windows.Forms;

namespace Obrefen.Installer.Platform.Core.Prerequisites
{
    /// <summary>
    /// Memory and OS checks; each returns false on failure or error and shows a dialog only when
    /// asked.
    /// </summary>
    public class Machine: LoggingClass
    {
        /// <summary>
        /// The required size is in KB. The dialog divides by 1000, so 4000000 KB shows as 4000
        /// though it is not a power-of-two conversion.
        /// </summary>
        public static bool RequireRAM(long RequiredRAMInKB, bool DisplayError, IWin32Window parentWindow = null)
        {
            logger.Output("[RequireRAM]");
            logger.Output("RequiredRAMInKB: " + RequiredRAMInKB.ToString());
            try
            {
                if (MachineInfo.GetRAM() >= RequiredRAMInKB)
                {
                    logger.Output("Enough RAM to proceed");
                    return true;
                }
                
                if (DisplayError){
                    Dialogs.DialogError(string.Format(Internationalization.Core.GetStringFromEnum("SDE_SYSTEM_MUST_HAVE"), (RequiredRAMInKB/1000).ToString()), parentWindow);
                }
                else {
                    // The failure is logged only when no dialog is shown.
                    logger.OutputError("Not enough RAM on the machine to proceed");
                }

            }
            catch (System.Exception e)
            {
                logger.OutputError("RequireRAM(Exception)" + e.Message);
            }
            return false;
        }
		public static bool RequireServer64Bit(bool DisplayError, IWin32Window parentWindow = null)
		{
            logger.Output("[RequireServer64Bit]");
            try {
				// Both a 64-bit OS and a server edition are required; a failure on either shows
				// the same message.
				if (MachineInfo.Is64Bit() && MachineInfo.OSIsAServer())
				{
					logger.Output("[RequireServer64Bit]success");
					return(true); 
				}
				if (DisplayError)
					Dialogs.DialogError(string.Format(Internationalization.Core.GetStringFromEnum("SDE_INSTALLATIONS_ONLY_ALLOWED")), parentWindow);
				else		
                    logger.OutputError("Either not a server or a 64 bit OS");

			}
			catch (System.Exception e)
			{
				logger.OutputError("RequireServer64Bit(Exception)" + e.Message);
			}
			return(false); 
		}
    }
}
