using System;
using System.Security.Principal;
using System.Threading;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core.Prerequisites
{
    public class User : LoggingClass
    {
        public static bool IsUserAdmin()
        {
            logger.Output("[IsUserAdmin]", null, LogLevel.Verbose);
            try
            {
                // The principal policy must be set before Thread.CurrentPrincipal is read;
                // otherwise the current principal is not a WindowsPrincipal and the cast throws.
                Thread.GetDomain().SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
                // Under UAC a member of Administrators in a non-elevated process is not in this
                // role, so this reports whether the process runs elevated.
                bool is_admin = ((System.Security.Principal.WindowsPrincipal)Thread.CurrentPrincipal)
                    .IsInRole(WindowsBuiltInRole.Administrator);
                logger.Output("IsUserAdmin[success]" + is_admin.ToString(), null, LogLevel.Verbose);
                return is_admin;
            }
            catch (Exception e)
            {
                // Any failure in the role check counts as not an administrator.
                logger.OutputWarning("IsUserAdmin(Exception)" + e.Message, null, LogLevel.Verbose);
            }
            logger.Output("IsUserAdmin[success]false", null, LogLevel.Verbose);
            return false;
        }

        public static bool RequireUserIsAdmin(bool DisplayError, System.Windows.Forms.IWin32Window parentWindow = null)
        {
            logger.Output("[AdminRequiredPreqCheck]", null, LogLevel.Verbose);
            logger.Output("DisplayError: " + DisplayError.ToString(), null, LogLevel.Verbose);

            if (!IsUserAdmin())
            {
                // Only one channel reports the failure: the dialog when DisplayError is true,
                // otherwise the error log.
                if (DisplayError)
                {
                    Dialogs.DialogError(Internationalization.Core.GetStringFromEnum("SDE_MUST_BE_MEMBER"), parentWindow);
                }
                else
                {
                    logger.OutputError("User Must be an Administrator in order to install this product", null, LogLevel.Verbose);
                } //if (DisplayError)
                return false;
            }

            logger.Output("User is an Admininstrator", null, LogLevel.Verbose);
            return true;
        }//RequireUserIsAdmin
    }
}
