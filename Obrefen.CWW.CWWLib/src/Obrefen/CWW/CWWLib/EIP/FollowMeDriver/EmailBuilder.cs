using MimeZo.SecurityProvider;
using System;
using System.Globalization;
using System.Net.Mail;
using System.IO;
using System.Web;

namespace Obrefen.CWW.CWWLib.EIP.FollowMeDriver
{
    /// <summary>
    /// Raised by the e-mail builders when a recipient or sender address is rejected. It wraps the
    /// MailMessage exception.
    /// </summary>
    [Serializable]
    public class EmailBuilderException : Exception
    {
        public EmailBuilderException()
            : base()
        { }

        public EmailBuilderException(string message)
            : base(message)
        { }

        public EmailBuilderException(string message, Exception innerException)
            : base(message, innerException)
        { }

	}
    /// <summary>
    /// Builds the driver-setup e-mail as HTML, with the tool link in an anchor and the driver link
    /// in a footnote.
    /// </summary>
    public class HtmlEmailBuilder : EmailBuilder
    {
        private LanguageDictionary langObject;

        public HtmlEmailBuilder ()
        {
            this.langObject = LanguageDictionary.getInstance(GlobalSettings.getInstance());
        }


        /// <summary>
        /// Build an HTML email. A mail body is an Html url located inside an input text field.
        /// </summary>
        /// <param name="emailAddress">An email Address
        /// <param name="from">An email was sent from: from
        /// <param name="exeUrl">An URL to an executable tool
        /// <param name="xMedDriverUrl">An URL to an ObrefenMobileExpress (XDM) driver
        /// <returns>An email message</returns>
        public MailMessage BuildEmail(string emailAddress, string from, string exeUrl, string xMedDriverUrl, string language)
        {   // Build an Email contains a configuration tool
            // The recipient is added before the sender. A bad recipient therefore fails first, and
            // the sender is not checked.
            MailMessage message = new MailMessage();
            
            try
            {
                // MailAddressCollection.Add throws on a null, empty or malformed address. Here
                // that is reported as EmailBuilderException.
                message.To.Add(emailAddress);
            }
            catch (Exception e)
            {
                string message_text = string.Format("Exception occurs when adding {0} address to recipient list.", emailAddress);
                throw new EmailBuilderException(message_text, e);
            }

            try
            {
                message.From = new MailAddress(from);
            }
            catch (Exception e)
            {
                string message_text = string.Format("Exception occurs when adding {0} address to sender list." , from);
                throw new EmailBuilderException(message_text, e);
            }
            
            // Every visible text comes from the language dictionary, so adding a line to the mail
            // needs a matching key in each language.
            string subject = langObject.getString(language, "SDE_INSTALL_MOBILE_DRIVER");
            string mobileExpress = langObject.getString(language, "SDE_OBREFEN_MOBILE_EXPRESS");
            string requestedAutomaticDriverSetup = langObject.getString(language, "SDE_REQUESTED_AUTO_CONFIGURATION");
            string clickHere = langObject.getString(language, "SDE_CLICK_HERE");
            string toBeginInstallation = langObject.getString(language, "SDE_TO_BEGIN_INSTALLATION");
            string mozillaFirefoxUsers = langObject.getString(language, "SDE_MOZILLA_FIREFOX_USERS");
            string It_requires = langObject.getString(language, "SDE_REQUIRES");
            message.Subject = subject;

            // Invariant culture keeps the generated markup independent of the server culture.
            StringWriter stringWriter = new StringWriter(CultureInfo.InvariantCulture);
            stringWriter.WriteLine("<html>");
            stringWriter.WriteLine("<head>");
            GenerateStyle(stringWriter);
            stringWriter.WriteLine("</head>");
            stringWriter.WriteLine("<body>");
            stringWriter.WriteLine("<h2>" + mobileExpress + "</h2>");
            stringWriter.WriteLine("<p>" + requestedAutomaticDriverSetup + "</p>");
            // The localized texts are inserted into the markup without encoding. As in the text
            // builder, each URL line is written only if the URL passes the security check.
            if (SecurityCommon.ValidateRequestData(exeUrl, SecurityCommon.ObjectDataType.Url))
                stringWriter.WriteLine("<p><a href=\"" + HttpUtility.HtmlAttributeEncode(exeUrl) + "\"> " + clickHere +
                                    " </a>" + toBeginInstallation + "<sup>*</sup></p>");
            // Adding Xdm driver
            if (SecurityCommon.ValidateRequestData(xMedDriverUrl, SecurityCommon.ObjectDataType.Url))
                stringWriter.WriteLine("<br/><hr/><span class=\"footer\">(*) " + It_requires + " <a href=\"" + HttpUtility.HtmlAttributeEncode(xMedDriverUrl) + "\">"
                                    + langObject.getString(language,"SDE_OBREFEN_MOBILE_DRIVER")     
                                    + "</a></span>");
            // Adding Firefox notifications
            stringWriter.WriteLine("<br/><span class=\"footer\">(*) " + mozillaFirefoxUsers + "</span>");
            
            stringWriter.WriteLine("</body>");
            stringWriter.WriteLine("</html>");
            message.Body = stringWriter.ToString();
            message.IsBodyHtml = true;

            return message;
        }

        /// <summary>
        /// Writes the inline stylesheet inside &lt;head&gt;. Mail clients commonly ignore linked
        /// stylesheets, so the rules are written into the message.
        /// </summary>
        static private void GenerateStyle(TextWriter tw)
        {
            tw.WriteLine("<style type=\"text/css\">");
                tw.WriteLine("li {\n" +
                             "font-family:Verdana, Arial, Helvetica, sans-serif;\n" +
                             "font-size:12px;}");
            tw.WriteLine("ul {\n" + 
                         "list-style-type:none}");
            tw.WriteLine("h2 {\n" +
                         "background-color:#e0e6f2;\n" +
                         "font-family:Verdana;\n" +
                         "font-size:14px;\n" +
                         "font-weight:bold;\n" +
                         "color:#0666c8}");
            tw.WriteLine(".footer {\n" +
                         "font-family:Verdana;\n" +
                         "font-size:10px;font-style:italic}");
            tw.WriteLine("p {\n" +
                         "margin:2px;}");
            tw.WriteLine("</style>");
        }
    }
    /// <summary>
    /// Builds the same message as plain text. Each URL line is written only if the URL passes the
    /// security check.
    /// </summary>
    public class TextEmailBuilder : EmailBuilder
    {
        private LanguageDictionary langObject;

        public TextEmailBuilder()
        {
            this.langObject = LanguageDictionary.getInstance(GlobalSettings.getInstance());
        }



        /// <summary>
        /// Build an text email. An mial body is a text url included in an email.
        /// </summary>
        /// <param name="emailAddress">An email Address
        /// <param name="from">An email was sent from: from
        /// <param name="exeUrl">An URL to an executable tool
        /// <param name="xMedDriverUrl">An URL to an ObrefenMobileExpress (XDM) driver
        /// <returns>An email message</returns>
        public MailMessage BuildEmail(string emailAddress, string from, string exeUrl, string xMedDriverUrl, string language)
        {   // Build an Email contains a configuration tool
            MailMessage message = new MailMessage();
            
            try
            {
                message.To.Add(emailAddress);
            }
            catch (Exception e)
            {
                string message_text = string.Format("Exception occurs when adding {0} address to recipient list.", emailAddress);
                throw new EmailBuilderException(message_text, e);
            }

            try
            {
                message.From = new MailAddress(from);
            }
            catch (Exception e)
            {
                string message_text = string.Format("Exception occurs when adding {0} address to sender list." , from);
                throw new EmailBuilderException(message_text, e);
            }
            
            string subject = langObject.getString(language, "SDE_INSTALL_MOBILE_DRIVER");
            string mobileExpress = langObject.getString(language, "SDE_OBREFEN_MOBILE_EXPRESS");
            string requestedAutomaticDriverSetup = langObject.getString(language, "SDE_REQUESTED_AUTO_CONFIGURATION");
            string clickHere = langObject.getString(language, "SDE_CLICK_HERE");
            string toBeginInstallation = langObject.getString(language, "SDE_TO_BEGIN_INSTALLATION");
            string mozillaFirefoxUsers = langObject.getString(language, "SDE_MOZILLA_FIREFOX_USERS");
            string It_requires = langObject.getString(language, "SDE_REQUIRES");
            message.Subject = subject;

            StringWriter stringWriter = new StringWriter(CultureInfo.InvariantCulture);

            stringWriter.WriteLine(mobileExpress);
            stringWriter.WriteLine();
            stringWriter.WriteLine(requestedAutomaticDriverSetup);
            // If the tool URL fails validation, its whole line is left out, and the message still
            // goes out without a link.
            if (SecurityCommon.ValidateRequestData(exeUrl, SecurityCommon.ObjectDataType.Url))
                stringWriter.WriteLine(clickHere + ": " + exeUrl + " " + toBeginInstallation + ".");
            // Adding Xdm driver
            if (SecurityCommon.ValidateRequestData(xMedDriverUrl, SecurityCommon.ObjectDataType.Url))
                stringWriter.WriteLine(It_requires + " " + langObject.getString(language,"SDE_OBREFEN_MOBILE_DRIVER") + " : " + xMedDriverUrl);
            stringWriter.WriteLine(mozillaFirefoxUsers);
            message.Body = stringWriter.ToString();
            // Plain text, so the URLs appear literally for the mail client to link.
            message.IsBodyHtml = false;
            return message;
        }




    }


    [Serializable]
    public class EmailNotBuiltException : Exception
    {
        public EmailNotBuiltException()
            : base()
        { }

        public EmailNotBuiltException(string message)
            : base(message)
        { }

        public EmailNotBuiltException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
    [Serializable]
    public class EmailNotSentException : Exception
    {
        public EmailNotSentException()
            : base()
        { }

        public EmailNotSentException(string message)
            : base(message)
        { }

        public EmailNotSentException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
    [Serializable]
    public class EmailAddressNotValidException : Exception
    {
        public EmailAddressNotValidException()
            : base()
        { }

        public EmailAddressNotValidException(string message)
            : base(message)
        { }

        public EmailAddressNotValidException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }


    public class RegExpEmailAddressValidator : EmailAddressValidator
    {
        private const string REG_EXP = @"(\w+)@(\w+)\.(\w+)";

        /// <summary>
        /// Verify if a given email address is valid
        /// </summary>
        /// <param name="emailAddress">An email Address
        /// <returns>True if an email is valid, false if not</returns>
        public bool IsValidEmailAddress(string emailAddress)
        {
            // Null is rejected here, because Regex.IsMatch would throw ArgumentNullException.
            if (emailAddress == null)
            {
                return false;
            }
            return System.Text.RegularExpressions.Regex.IsMatch(emailAddress, REG_EXP, System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);
        }
    }
    /// <summary>
    /// Delegates the check to the application's shared address validation.
    /// </summary>
    public class XdmRegExpEmailAddressValidator : EmailAddressValidator
    {

        public bool IsValidEmailAddress(string emailAddress)
        {
            return Common.ValidateEMailAddress(emailAddress);
        }
    }
}
