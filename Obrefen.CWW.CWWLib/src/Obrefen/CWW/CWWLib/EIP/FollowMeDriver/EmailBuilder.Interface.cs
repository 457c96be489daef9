using System;
using System.Net.Mail;

namespace Obrefen.CWW.CWWLib.EIP.FollowMeDriver
{
    /// <summary>
    /// Assembles the mail that carries the tool and driver links.
    /// </summary>
    public interface EmailBuilder
    {
        MailMessage BuildEmail(String emailAddress, String from, String exeUrl, String xMedDriverUrl, string language);
    }
}
