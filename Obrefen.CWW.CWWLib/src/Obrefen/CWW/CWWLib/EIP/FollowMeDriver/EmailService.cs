using MimeZo.SecurityProvider;
using System;
using System.Management;
using System.Web;
using System.Configuration;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.IO;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.GARDETRA.XDM.Utils;
using Unity;

namespace Obrefen.CWW.CWWLib.EIP.FollowMeDriver
{
    [Serializable]
    public class XdmConfigurationException : Exception
    {
        public XdmConfigurationException()
            : base()
        { }

        public XdmConfigurationException(string message)
            : base(message)
        { }

        public XdmConfigurationException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
    /// <summary>
    /// This class is used to send email with a configuration tool to user.
    /// </summary>
    public class XMedEmailService : EmailService
    {
        /// <summary>
        /// Used only when the global settings give no driver URL.
        /// </summary>
        private const string XMED_DRIVER_URL = "http://www.support.example/go/results.asp?Xtype=download&prodID=MOBILEEXPRESSDRIVER&Xcntry=USA&Xlang=en_US";
        private const string FROM = "mobiledriver@mail.example";


        
        private string smtpServer;
        private string from;

        private string xdmDriverUrl;

        /// <summary>
        /// The request supplies the physical path for tool output and the host and application path
        /// for the download URL.
        /// </summary>
        private HttpRequest request;
        private XMedConfigurationToolBuilder xmedToolBuilder;
        private EmailAddressValidator validator;
        private EmailBuilder emailBuilder;

        /// <summary>
        /// Get and Set an email Builder
        /// </summary>
        public EmailBuilder EmailBuilder
        {
            get { return emailBuilder; }
            set { emailBuilder = value; }
        }

        /// <summary>
        /// Get and Set an email Address Validator
        /// </summary>
        public EmailAddressValidator Validator
        {
            get { return validator; }
            set { validator = value; }
        }

        /// <summary>
        /// Get and Set a configuration tool builder
        /// </summary>
        public XMedConfigurationToolBuilder XmedToolBuilder
        {
            get { return xmedToolBuilder; }
            set { xmedToolBuilder = value; }
        }

        private GlobalSettings settings = GlobalSettings.getInstance();

        /// <summary>
        /// Xmed Mail Service constructor. The service does not build an email nor a configuration tools. To create a service 
        /// these entities need to be build and placed inside.
        /// </summary>
        /// <param name="request">This parameter is used to user url in configuration tool</param>
        public XMedEmailService(HttpRequest request)
        {
            this.request = request;

            // Defaults: XDM address validation, HTML mail and a ClickOnce tool builder. Each can
            // be replaced through its property before DoEmailService.
            validator = new XdmRegExpEmailAddressValidator();
            emailBuilder = new HtmlEmailBuilder();
            xmedToolBuilder = new ClickOnceXMedConfigurationToolBuilder();



            from = settings.gs_smtpFromAddress;
            if (string.IsNullOrEmpty(from))
            {  // Set a default value
                from = FROM;
            }

            xdmDriverUrl = settings.gs_XmedSmartConfXdmDriverUrl;
            if (string.IsNullOrEmpty(xdmDriverUrl))
            {  // Set a default value
                xdmDriverUrl = XMED_DRIVER_URL;
            }

            // The sender and driver URL have fallbacks, but the SMTP server does not. Construction
            // fails with a language key as the message, not plain text.
            smtpServer = settings.gs_smtpServer;
            if (string.IsNullOrEmpty(smtpServer))
            {  
                //No smtp server, then throw an exception
                throw new XdmConfigurationException("SDE_SMTP_SERVER_NOT");
            }

        }

        /// <summary>
        /// Execute an email service. This method perform three steps:
        /// 1 Create a configuration tool
        /// 2 Create an email with this tool
        /// 3 Send this email.
        /// </summary>
        /// <param name="emailAddress">An email Address
        /// <param name="ipAddress">An ip Address of a device to configure
        /// <throws>EmailAddressNotValidException</throws>
        /// <throws>EmailNotBuiltException</throws>
        /// <throws>EmailNotSentException</throws>
        public void DoEmailService(string emailAddress, string ipAddress, string language)
        {
            try
            {
                // The certificate path is resolved against the current request's application root,
                // not the request passed to the constructor. The tool cannot be built until a
                // certificate exists.
                string certificatePath = HttpContext.Current.Request.PhysicalApplicationPath + ConfigurationManager.AppSettings["Obrefen.CyriroFollowMeDriver.Certificate.Path"];
                if (!SecurityCommon.ValidatePath(certificatePath, SecurityCommon.PathValidatorDirectories.Cert))
                    throw new DMException("DoEmailService: Invalid path: " + certificatePath);

                if (!File.Exists(certificatePath))
                    throw new XMedConfigurationToolBuilderException("A digital certificate must be created.");

                // An invalid address is rejected before any tool is built, so nothing is generated
                // for it.
                if (validator.IsValidEmailAddress(emailAddress))
                {
                    string exeRelativePath = null;
                    try
                    {
                        exeRelativePath = XmedToolBuilder.BuildExecutableTool(ipAddress, request.PhysicalApplicationPath);
                    }
                    catch (XMedConfigurationToolBuilderException e)
                    {
                        string message = "Error while building executable file of email.";
                        throw new EmailNotBuiltException(message, e);
                    }

                    // The tool path is relative to the application root. BuildHttpUrlToExe joins
                    // it with the host and application path of this request.
                    string exeUrl = BuildHttpUrlToExe(exeRelativePath, request.Url.Authority, request.ApplicationPath);


                    MailMessage message2 = null;
                    try
                    {
                        message2 = emailBuilder.BuildEmail(emailAddress, from, exeUrl, xdmDriverUrl, language);
                    }
                    catch (EmailBuilderException e)
                    {
                        string message = "Error while building email message.";
                        throw new EmailNotBuiltException(message, e);
                    }

                    // Sending goes through the Unity-resolved mail object, not through SmtpClient
                    // with the smtpServer read above.
                    SendMailError err = XMedEmailServiceSendMail.SendEmail(message2, language);

                    if (err != SendMailError.OK)
                    {
                        throw new EmailNotSentException();
                    }
                }
                else
                {
                    string message = string.Format("Provided email: {0} is not valid.", emailAddress);
                    throw new EmailAddressNotValidException(message);
                }

            }
            catch (DMException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
                return;
            }
        }

        /// <summary>
        /// Build an Http url. The relative path of an executable tool is passed as an argument 
        /// and for this path an absolute http url is built
        /// </summary>
        /// <param name="exeRelativePath">An executable tool relative path
        /// <param name="serverUrl">A web server url
        /// <param name="applicationPath">An application path
        /// <returns>An Http url</returns>
        private static string BuildHttpUrlToExe(string exeRelativePath, string serverUrl, string applicationPath)
        {
            StringBuilder urlBuilder = new StringBuilder();
            urlBuilder.Append(@"http://");
            urlBuilder.Append(serverUrl);
            urlBuilder.Append(applicationPath);
            urlBuilder.Append(@"/");
            urlBuilder.Append(exeRelativePath.Replace(@"\", "/"));
            return urlBuilder.ToString();
        }
    }

    /// <summary>
    /// Passes the built message to the application's IMail service, copying the sender onto it
    /// first.
    /// </summary>
    public class XMedEmailServiceSendMail
    {
        public static SendMailError SendEmail(MailMessage message, string language)
        {
            // Make statement look like from the email before sending the mail
            IMail mailObj;
            mailObj = Common.UnityContainer.Resolve<IMail>();
            mailObj.FromAddress = message.From.ToString();
            // Only the recipient, subject and body are passed on. IsBodyHtml and other MailMessage
            // settings are not passed.
            return mailObj.SendMail(message.To.ToString()
                                , message.Subject, message.Body, null, false, true,
                                                                   LogEntryCategories.SDEFOLLOWME,
                                                                   LogEntrySubCategories.EMAIL,
                                                                   LogEntrySubSubCategories.EMAIL,
                                                                   true
                                                                   );
        }
    }
}
