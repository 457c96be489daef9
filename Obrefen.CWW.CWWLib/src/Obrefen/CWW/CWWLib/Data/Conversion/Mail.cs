namespace Obrefen.CWW.CWWLib.Data.Conversion
{
    using System.Net.Mail;

    /// <summary>
    /// Conversions of mail objects to strings
    /// </summary>
    public class Mail
    {
        public static string AttachmentToStringForAddress(Attachment attachment)
        {
            // A missing attachment or name gives empty text instead of null.
            if (attachment == null || attachment.Name == null)
                return string.Empty;
            return attachment.Name;
        }

        public static string MailAddressToStringForAddress(MailAddress mailAddress)
        {
            // A missing address gives empty text instead of null.
            if (mailAddress == null || mailAddress.Address == null)
                return string.Empty;
            return mailAddress.Address;
        }
    }
}
