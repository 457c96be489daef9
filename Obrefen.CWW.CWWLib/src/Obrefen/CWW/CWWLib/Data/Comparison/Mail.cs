using System.Net.Mail;

namespace Obrefen.CWW.CWWLib.Data.Comparison
{
    public class Mail
    {
        /// <summary>
        /// Compares two MailAddress objects by their address
        /// </summary>
        public static int MailAddressComparerForAddress(MailAddress mailAddress1, MailAddress mailAddress2)
        {
            // Null sorts before any address, and two nulls compare equal. The address strings use
            // culture-sensitive CompareTo, so ordering can vary with the current culture.
            if (mailAddress1 == null && mailAddress2 == null)
            {
                return 0;
            }
            else if (mailAddress1 == null)
            {
                return -1;
            }
            else if (mailAddress2 == null)
            {
                return 1;
            }
            else return mailAddress1.Address.CompareTo(mailAddress2.Address);
        }
    }
}
