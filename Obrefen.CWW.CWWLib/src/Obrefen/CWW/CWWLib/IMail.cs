using System.Diagnostics;
using System.Security;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Description: This interface has the members required for sending mails.
    /// </summary>
    public interface IMail : IBase
    {
        /// <summary>
        /// attachmentsSize is an out parameter, so it must be assigned on every path even when the
        /// method returns false.
        /// </summary>
        bool attachmentsCanBeSent(string[] attachments, out double attachmentsSize);

        string Encoding
        {
            get;
            set;
        }

        EventLogEntryType EntryType
        {
            get;
            set;
        }

        string FromAddress
        {
            get;
            set;
        }

        /// <summary>
        /// The password is held as a SecureString; turning it into a plain string to authenticate
        /// against the SMTP server leaves an unprotected copy in memory.
        /// </summary>
        SecureString Password
        {
            get;
            set;
        }

        SendMailError SendMail(string toField, string subject, string body, string[] attachments, bool needAttachments, LogEntryCategories category, LogEntrySubCategories subCategory, LogEntrySubSubCategories subSubCategory);

        /// <summary>
        /// The optional sendResultAsAttachment is fixed into the caller at compile time, so
        /// changing its default only reaches callers once they are rebuilt.
        /// </summary>
        SendMailError SendMail(string toField, string subject, string body, string[] attachments, bool needAttachments, bool isHtml, LogEntryCategories category, LogEntrySubCategories subCategory, LogEntrySubSubCategories subSubCategory, bool sendResultAsAttachment = true);

        string SmtpServer
        {
            get;
            set;
        }

        /// <summary>
        /// SMTP ports lie between 1 and 65535, but an int accepts zero and negative values without
        /// complaint.
        /// </summary>
        int SmtpServerPort
        {
            get;
            set;
        }

        string UserName
        {
            get;
            set;
        }
    }
}
