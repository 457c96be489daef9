using Obrefen.CWW.CWWLib.Entities;
using System;
using System.Text;
using Unity;

namespace Obrefen.CWW.CWWLib.AutoUpgrade
{
    /// <summary>
    /// Notifies the administrator that a new version is going to be installed.
    /// </summary>
    public class AutoUpgradeEmail : Base
    {
        AutoUpgradeLogging autoUpgradeLogging = new AutoUpgradeLogging();
        /// <summary>
        /// interval is turned into text with Convert.ToString, so it appears in the message with
        /// the current culture's number format.
        /// </summary>
        public void SendEmail(double interval, string newVersion)
        {
            try
            {
                // With no administrator address configured, nothing is sent and nothing is logged.
                if (!string.IsNullOrWhiteSpace(GS.gs_adminEmail))
                {
                    IMail mailSend = Common.UnityContainer.Resolve<IMail>();
                    StringBuilder email = new StringBuilder(getString("SDE_PLEASE_DO_NOT"));
                    email.Append("<br/>");
                    email.Append(string.Format(getString("SDE_NEW_VERSION_OBREFEN"), newVersion));
                    email.Append("<br/>");
                    email.Append(string.Format(getString("SDE_OBREFEN_DEVICE_MANAGER27"), GS.gs_localServerDNSName, Convert.ToString(interval)));
                    email.Append("<br/>");
                    email.Append(getString("SDE_SCHEDULED_POLICIES_DISCOVERY"));
                    email.Append("<br/>");
                    email.Append("<br/>");
                    email.Append(getString("SDE_PLEASE_CONTACT_SUPPORT"));
                    // The result code from SendMail is only logged here; a failed send does not
                    // raise an exception to the caller.
                    SendMailError error = mailSend.SendMail(GS.gs_adminEmail, getString("SDE_OBREFEN_DEVICE_MANAGER26"), email.ToString(), null, false, true, LogEntryCategories.UpgradeCenter, LogEntrySubCategories.Notifications, LogEntrySubSubCategories.NoSubSubCategory, true);
                    // LogAllInfo only buffers this line. It reaches the log when a later final or
                    // exception entry flushes the buffer.
                    autoUpgradeLogging.LogAllInfo("SendEmail() status " + error);
                }
            }
            catch (ArgumentException ex)
            {
                autoUpgradeLogging.LogAllException("SendEmail()", ex);
            }
            catch (FormatException ex)
            {
                autoUpgradeLogging.LogAllException("SendEmail()", ex);
            }
            catch (InvalidOperationException ex)
            {
                autoUpgradeLogging.LogAllException("SendEmail()", ex);
            }
        }
    }

}
