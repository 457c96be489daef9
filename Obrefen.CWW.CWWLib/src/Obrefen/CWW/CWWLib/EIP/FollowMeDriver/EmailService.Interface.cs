using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net.Mail;


namespace Obrefen.CWW.CWWLib.EIP.FollowMeDriver
{
    /// <summary>
    /// Sends the tool for one device address to one recipient.
    /// </summary>
    public interface EmailService
    {
        void DoEmailService(String emailAddress, String ipAddress, String language);
    }
}
