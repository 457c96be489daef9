using System;
using System.Web;
using System.Data.SqlClient;

namespace MimeZo.SecurityProvider
{
    public class CommonDB
    {
        #region "Data validation"
        /// <summary>
        /// Each overload either returns true or throws ArgumentException with the raw input in its
        /// message; false is never returned.
        /// </summary>
        public static bool ValidateDatabaseValue(out int intData, string strData)
        {
            if (int.TryParse(strData, out intData))
            {
                return true;
            }
            else
            {
                throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", strData));
            }
        }
        public static bool ValidateDatabaseValue(out Guid guidData, string strData)
        {
            if (Guid.TryParse(strData, out guidData))
            {
                return true;
            }
            else
            {
                throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", strData));
            }
        }
        public static bool ValidateDatabaseValue(out DateTime dateData, string strData)
        {
            // Uses the current thread culture, so the same text can parse differently on servers
            // with other cultures.
            if (DateTime.TryParse(strData, out dateData))
            {
                return true;
            }
            else
            {
                throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", strData));
            }
        }
        public static bool ValidateDatabaseValue(out bool boolData, string strData)
        {
            if (bool.TryParse(strData, out boolData))
            {
                return true;
            }
            else
            {
                throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", strData));
            }
        }

        public static bool ValidateDatabaseValue(out byte byteData, string strData)
        {
            if (byte.TryParse(strData, out byteData))
            {
                return true;
            }
            else
            {
                throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", strData));
            }
        }
        public static bool ValidateDatabaseValue(out double doubleData, string strData)
        {
            // Clone gives a writable copy, so the shared culture's format is never changed in
            // place.
            System.Globalization.NumberFormatInfo format = (System.Globalization.NumberFormatInfo)System.Globalization.CultureInfo.InstalledUICulture.NumberFormat.Clone();
            format.NumberDecimalSeparator = ".";
            // Number allows sign, whitespace, group separators and a decimal point but no
            // exponent, so "1e3" is rejected.
            System.Globalization.NumberStyles number
               = System.Globalization.NumberStyles.Number;
            if (double.TryParse(strData, number, format, out doubleData))
            {
                return true;
            }
            else
            {
                throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", strData));
            }
        }
        /// <summary>
        /// No check is made here; null stays null and any other object becomes its string form.
        /// </summary>
        public static bool ValidateDatabaseValue(out string outstrData, object data)
        {
            if (data != null)
            {
                outstrData = Convert.ToString(data);
            }
            else
            {
                outstrData = null;
            }
            return true;
        }

        public static bool ValidateDatabaseValue(string data, DataValidationType type)
        {
            bool validated = false;
            // Null or empty input always passes, whatever the type.
            if (string.IsNullOrEmpty(data))
            {
                validated = true;
            }
            else
            {
                if (type == DataValidationType.Dsn)
                {
                    validated = System.Text.RegularExpressions.Regex.IsMatch(data, @"^[a-zA-Z0-9 -_.;=]+$");
                }
                // Types other than Dsn leave validated false, so any non-empty value throws, with
                // the value masked in the message.
                if (!validated)
                {
                    throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", "****"));
                }
            }
            return validated;
        }
        #endregion

        public static void FormatString(out string formatedString, string actualFormat, bool validateSQL = true, params string[] args)
        {
            // Throws FormatException when actualFormat refers to an index beyond the supplied
            // args.
            formatedString = string.Format(actualFormat, args);
        }

        public static string Escape(string HTML)
        {
            if (HTML == null)
                return null;
            // Escapes quotes, backslashes and control characters but adds no surrounding quotes.
            return System.Web.HttpUtility.JavaScriptStringEncode(HTML);
        }
    }
}
