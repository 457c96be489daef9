using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Net;
using System.Net.Mail;

using CaldaNex.Process.CommunicationProxy;
using CaldaNex.Utilities;


using Obrefen.GALDELOR.RemoteDeviceManagement;
using Obrefen.GALDELOR.RemoteDeviceManagement.Incident;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.EIP.FindPrinter;
using Obrefen.CWW.CWWLib.Entities;

using System.Web.Services.Protocols;

using System.ServiceModel;
using Printer2 = Obrefen.DeviceManagement.Data.Devices.Printer2;
using Unity;
using CommandType = Obrefen.GALDELOR.RemoteDeviceManagement.CommandType;

namespace Obrefen.CWW.CWWLib.EIP.Email
{
    #region Email Manager Class 

    public class EmailManager
    {
        #region Public Class Variables/Members

        public const string NoValue = "-";

        #endregion

        #region Public Class Methods

        public static void SendAsyncSubmitError(string emailAddr, string langID)
        {
            // Failures are only logged; SmtpException is caught and this method returns nothing,
            // so callers never learn whether the failure notice itself was sent.
            SendMailError mailError = SendMailError.Unspecified;
            GlobalSettings gs = GlobalSettings.getInstance();
            IMail mail = Common.UnityContainer.Resolve<IMail>();

            mail.LangID = langID;
            mail.FromAddress = gs.gs_smtpFromAddress;

            string subject = gs.LangObject.getString(langID, "SDE_SERVICE_REQUEST_FAILED");
            string body = gs.LangObject.getString(langID, "SDE_UNABLE_PERFORM_SELECTED1");

            try
            {
                mailError =
                    mail.SendMail(emailAddr, subject, body, null, false, false, LogEntryCategories.System, LogEntrySubCategories.AppDevelop, LogEntrySubSubCategories.AppMaintenance, true);
            }
            catch (SmtpException ex)
            {
                ErrorLog.getInstance().logError(ex);
            }
        }

        public static SendMailError SendAsyncSubmitInfo(string emailAddr, string assetAssociationID, string userName, IncidentData incident, string langID)
        {
            SendMailError mailError = SendMailError.Unspecified;
            GlobalSettings gs = GlobalSettings.getInstance();
            IMail mail = Common.UnityContainer.Resolve<IMail>();

            mail.LangID = langID;
            mail.FromAddress = gs.gs_smtpFromAddress;

            string subject = gs.LangObject.getString(langID, "SDE_CONFIRMATION_SERVICE_REQUEST");
            string body = gs.LangObject.getString(langID, "SDE_THANK_SUBMITTING_SERVICE") + "<br/><br/>";

            try
            {
                // Contents are built before sending so that an ArgumentException while building
                // returns Unspecified and no half-built mail goes out.
                body += CreateEmailHtmlContents(assetAssociationID, userName, incident, langID);
            }
            catch (ArgumentException ex)
            {
                ErrorLog.getInstance().logError("Error creating email contents:", ex);
                return mailError;
            }

            try
            {
                // The sixth argument is true here, unlike the plain failure notice, because the
                // body carries the HTML summary from CreateEmailHtmlContents.
                mailError =
                    mail.SendMail(emailAddr, subject, body, null, false, true, LogEntryCategories.System, LogEntrySubCategories.AppDevelop, LogEntrySubSubCategories.AppMaintenance, true);
            }
            catch (SmtpException ex)
            {
                ErrorLog.getInstance().logError(ex);
            }

            return mailError;
        }

        /// <summary>
        /// Sends an email, with the parameters passed, using the language that matches the app.
        /// </summary>
        /// <param name="emailaddr">Recipient email address.</param>
        /// <param name="printerResult">Found printer to supply data.</param>
        public static SendMailError SendPrinterInfo(string emailaddr, FindPrinterResult printerResult)
        {
            return SendPrinterInfo(emailaddr, printerResult, Common.LangID);
        }

        /// <summary>
        /// Sends an email, with the parameters passed, in language specified by languageID
        /// </summary>
        /// <param name="emailaddr">Recipient email address.</param>
        /// <param name="printerResult">Found printer to supply data.</param>
        public static SendMailError SendPrinterInfo(string emailaddr, FindPrinterResult printerResult, string languageID)
        {
            SendMailError mailError = SendMailError.Unspecified;

            // This builds a fresh GlobalSettings for the dictionary instead of the shared
            // getInstance() used for sending below.
            LanguageDictionary langDictionary = LanguageDictionary.getInstance(new GlobalSettings());

            string toAddress = emailaddr;
            // The subject stays in English and is not looked up in languageID, unlike every body
            // line.
            string subject = "Printer Install";
            StringBuilder bodyBuilder = new StringBuilder();
            bodyBuilder.AppendLine(langDictionary.getString(languageID, "SDE_DETAILS_FOUND_PRINTER"));
            bodyBuilder.AppendLine("-----------------------------------");
            // The timestamp uses the server's local clock and a fixed pattern, for example
            // 05-Mar-2024 14:30, not the recipient's culture.
            bodyBuilder.AppendLine(DateTime.Now.ToString("dd-MMM-yyyy HH:mm"));
            bodyBuilder.AppendLine();
            bodyBuilder.AppendLine(langDictionary.getString(languageID, "SDE_MODEL") + ": " + printerResult.Model);
            string capabilityList = "";
            if (printerResult.Capabilities != null)
            {
                // Each capability is itself a language key, so an entry such as "SDE_COLOR" is
                // shown translated; the trailing comma is trimmed on the next line.
                foreach (string cap in printerResult.Capabilities)
                    capabilityList += langDictionary.getString(languageID, cap) + ",";
            }
            // If Capabilities is null or empty, the line shows the label followed by nothing.
            bodyBuilder.AppendLine(langDictionary.getString(languageID, "SDE_CAPABILITIES_2") + ": " + capabilityList.TrimEnd(','));
            bodyBuilder.AppendLine(langDictionary.getString(languageID, "SDE_Location") + ": " + printerResult.Location);
            bodyBuilder.AppendLine();
            bodyBuilder.AppendLine(langDictionary.getString(languageID, "SDE_TO_INSTALL_PRINTER"));
            bodyBuilder.AppendLine();
            bodyBuilder.AppendLine(printerResult.InstallUrl);
            //Send the email
            GlobalSettings gs = GlobalSettings.getInstance();
            // An empty array, not null, is passed as the CC list to this SendMail overload.
            string[] cclist = { };
            IMail mail = Common.UnityContainer.Resolve<IMail>();
            mail.LangID = languageID;
            mail.FromAddress = gs.gs_smtpFromAddress;
            try
            {
                mailError = mail.SendMail(toAddress, subject, bodyBuilder.ToString(), cclist, false, LogEntryCategories.System,
                    LogEntrySubCategories.AppDevelop, LogEntrySubSubCategories.Info);
            }
            catch (SmtpException ex)
            {
                ErrorLog.getInstance().logError(ex);
            }
            return mailError;
        }

        /// <summary>
        /// Picks the correct selection based on the current selection and the values in the template
        /// </summary>
        /// <param name="selectedValue">The value currently selected</param>
        /// <param name="templateValues">List of template values</param>
        /// <param name="enumStrings">The list of language keys</param>
        /// <param name="LangObject">Language dictionary object</param>
        /// <param name="printBrowserLanguage">The users current language</param>
        public static string GetTranslatedSelection(string selectedValue, string[] templateValues,
                                              string[] enumStrings, LanguageDictionary LangObject, string printBrowserLanguage)
        {
            //Default to the first value in case all else fails
            string selection = LangObject.getString(printBrowserLanguage, enumStrings[0]);
            // A match is tried only when both arrays line up index for index; if their lengths
            // differ, the first key's translation is always returned.
            if (templateValues.Length == enumStrings.Length)
            {
                for (int i = 0; i < enumStrings.Length; i++)
                {
                    // selectedValue must be non-null, and the comparison is exact and
                    // case-sensitive.
                    if (selectedValue.Equals(templateValues[i]))
                    {
                        selection = LangObject.getString(printBrowserLanguage, enumStrings[i]);
                        break;
                    }
                }
            }
            return selection;
        }

        /// <summary>
        /// Gets the Printer install URL from the device being used as reported by the XDM service
        /// </summary>
        /// <param name="printerUUID">UUID of the printer</param>
        /// <returns>The value returned in the installUrl from the first returnStatus returned or null.</returns>
        public static string GetPrinterInstallUrl(string printerUUID)
        {
            string retInstallURL = null;
            try
            {
                //build device command
                GetPrinterInstallUrlCommandType GetDeviceInstallURLCommand = new GetPrinterInstallUrlCommandType();
                // A new Guid gives each command its own id.
                GetDeviceInstallURLCommand.id = Guid.NewGuid().ToString();
                GetDeviceInstallURLCommand.version = "1.0";

                //Add the command to a command Package
                CommandPkgType GetDeviceInstallURLCommandPkg = new CommandPkgType();
                GetDeviceInstallURLCommandPkg.command = new CommandType[] { GetDeviceInstallURLCommand };

                //Add command parameters
                GetDeviceInstallURLCommand.commandParameters = new GetPrinterInstallUrlParamType();
                GetDeviceInstallURLCommand.commandParameters.printerUUID = printerUUID;

                //send command to XDM service.
                byte[] xmlDeviceData = System.Text.Encoding.UTF8.GetBytes(XMLSerializerUtils.SerializeObject(GetDeviceInstallURLCommandPkg));
                // Only the first buffer is used; no result or an empty result array returns null.
                byte[][] returnBuffers = CommunicationManager.Instance().PollForData("GALDELOR_XDM_AssetQuery", xmlDeviceData, true);
                if (returnBuffers == null || returnBuffers.Length == 0) return retInstallURL;
                //process return buffers.
                retInstallURL = ProcessGetDeviceInstallUrlResults(returnBuffers[0]);
            }
            catch (ArgumentException argexp)  //Command has no command parameters
            {
                ErrorLog.getInstance().logError(argexp);
            }
            catch (SoapException soapexp)
            {
                ErrorLog.getInstance().logError(soapexp);
            }
            catch (OverflowException oexp)
            {
                ErrorLog.getInstance().logError(oexp);
            }

            return retInstallURL;
        }

        /// <summary>
        /// Process the return buffer from the printer install URL command.
        /// </summary>
        /// <param name="returnData">The data returned from the sendCommand function</param>
        /// <returns>The install URL from the first status returned, or null.</returns>
        public static string ProcessGetDeviceInstallUrlResults(byte[] returnData)
        {
            if (returnData != null && returnData.Length > 0)
            {
                string returnXml = Encoding.UTF8.GetString(returnData);
                CommandReturnPkgType returnPackage = (CommandReturnPkgType)XMLSerializerUtils.DeserializeObject(returnXml, typeof(CommandReturnPkgType));
                // statusReturn is assumed non-null once the package deserializes, and the first
                // entry is cast directly, so a different status type throws InvalidCastException.
                if (returnPackage != null && returnPackage.statusReturn.Length > 0)
                {
                    GetPrinterInstallUrlReturnType retType = (GetPrinterInstallUrlReturnType)returnPackage.statusReturn[0];
                    if (retType.commandParameters != null)
                        return retType.commandParameters.installUrl;
                }

            }
            return null;
        }

        /// <summary>
        /// Sends an email, with the parameters passed, using the language that matches the app.
        /// </summary>
        /// <param name="emailAddr">Recipient email address.</param>      
        public static SendMailError SendIncidentInfo(string emailAddr, string assetAssociationID, string userName, IncidentData incident)
        {
            // A trailing semicolon from a joined address list is removed before sending; null
            // emailAddr throws here.
            emailAddr = emailAddr.TrimEnd(';');

            return SendIncidentInfo(emailAddr, assetAssociationID, userName, incident, Common.LangID);
        }

        /// <summary>
        /// Sends an incident summary email in the language specified by languageID.
        /// </summary>
        /// <param name="emailAddr">Recipient email address.</param>
        /// <param name="assetAssociationID"></param>
        /// <param name="userName"></param>
        /// <param name="incident"></param>
        /// <returns></returns>
        public static SendMailError SendIncidentInfo(string emailAddr, string assetAssociationID, string userName, IncidentData incident, string languageID)
        {
            SendMailError mailError = SendMailError.Unspecified;
            GlobalSettings gs = GlobalSettings.getInstance();
            IMail mail = Common.UnityContainer.Resolve<IMail>();

            mail.LangID = languageID;
            mail.FromAddress = gs.gs_smtpFromAddress;

            string subject = gs.LangObject.getString(languageID, "SDE_INCIDENT_SUMMARY");
            string body = "";
            try
            {
                body = CreateEmailHtmlContents(assetAssociationID, userName, incident, languageID);
            }
            catch (ArgumentException ex)
            {
                // Any failure to build the HTML ends here without sending, and Unspecified is
                // returned.
                ErrorLog.getInstance().logError("Error creating email contents:", ex);
                
                return SendMailError.Unspecified;
            }
            catch (FormatException ex)
            {
                ErrorLog.getInstance().logError("Error creating email contents:", ex);
                
                return SendMailError.Unspecified;
            }

            try
            {
                // Unlike SendAsyncSubmitInfo, the body here is the HTML summary alone, with no
                // thank-you preamble.
                mailError =
                    mail.SendMail(emailAddr, subject, body, null, false, true, LogEntryCategories.System,
                    LogEntrySubCategories.AppDevelop, LogEntrySubSubCategories.AppMaintenance, true);
            }
            catch (SmtpException ex)
            {
                ErrorLog.getInstance().logError(ex);
            }

            return mailError;              
        }
        #endregion

        #region Private Class Methods

        /// <summary>
        /// Gets the HTML contents for the incident summary email.
        /// </summary>
        /// <param name="assetAssociationID"></param>
        /// <param name="userName"></param>
        /// <param name="incident"></param>
        /// <param name="languageID"></param>
        /// <returns></returns>
        private static string CreateEmailHtmlContents(string assetAssociationID, string userName, IncidentData incident, string languageID)
        {
            GlobalSettings gs = GlobalSettings.getInstance();
            string langID = languageID;
            LanguageDictionary lang = gs.LangObject;
  
            // Each row spans the label column plus three value columns, so Col2a takes 25% and
            // Col2b takes 75% of the table width.
            string formatForMultiLineText = "<tr width=\"100%\"><td class=\"Col2a\">{0}:</td><td class=\"Col2b\" colspan=\"3\">{1}</td></tr>";
            StringBuilder message = new StringBuilder();

            message.Append(@"<html><head><title>Incident Summary</title>
            <style>
                body { font-family:Tahoma,Arial,Sans-serif; font-size:10pt; width:100%; }
                .Heading1 { font-size:1.6em; font-weight:bold; text-align:center; }
                .Heading2 { font-size:1em; text-align:center; }
                .SectionHeading { font-weight:bold; border-bottom:2px solid black; }
                .TableContainer { margin:15px; }
                .TableClass { width:100%; }
                .Col4a { width:25%; font-weight:bold; vertical-align:top; }
                .Col4b { width:25%; vertical-align:top; }
                .Col2a { width:25%; font-weight:bold; vertical-align:top; }
                .Col2b { width:75%; vertical-align:top; }
            </style></head><body>");
            
            //Title
            message.AppendFormat("<div class=\"Heading1\">{0}: {1}</div>", lang.getString(langID, "SDE_INCIDENT"), WebUtility.HtmlEncode(incident.Number));
            message.AppendFormat("<div class=\"Heading2\">{0}</div>", DateTime.Now.ToString("g"));
            // This closing tag has no matching opening table; it is emitted before the first
            // section.
            message.Append("</table></div>");

            //Printer Info
            DeviceDB db = new DeviceDB(gs.Dsn);
            // The association ID is resolved to a printer ID, which then loads both printer views
            // from the database.
            int printerID = db.GetPrinterIDByAssociationID(assetAssociationID);
            Printer printer = new Printer(printerID);
            Printer2 printer2 = new Printer2(printerID);

            message.AppendFormat("<div class=\"SectionHeading\">{0}</div>", lang.getString(langID, "SDE_PRINTER"));
            message.Append("<div class=\"TableContainer\"><table class=\"TableClass\" cellspacing=\"0\" cellpadding=\"0\">");
            // Values are HTML-encoded after ReplaceEmpty so that missing data still shows a
            // placeholder cell.
            message.AppendFormat(formatForMultiLineText, lang.getString(langID, "SDE_MODEL"), WebUtility.HtmlEncode(printer.p_model.ReplaceEmpty()));
            message.AppendFormat(formatForMultiLineText, lang.getString(langID, "SDE_SERIAL_NUMBER"), WebUtility.HtmlEncode(printer.p_serialNumber.ReplaceEmpty()));
            message.AppendFormat(formatForMultiLineText, lang.getString(langID, "SDE_ASSET_NUMBER"), WebUtility.HtmlEncode(printer.p_obrefenAssetNumber.ReplaceEmpty()));
            // The location is reordered first and encoded after, so any backslashes are gone
            // before encoding.
            message.AppendFormat(formatForMultiLineText, lang.getString(langID, "SDE_LOCATION"), WebUtility.HtmlEncode(FormatDeviceLocation(printer.p_location)));

            message.Append("</table></div>");

            //Incident Details
            message.AppendFormat("<div class=\"SectionHeading\">{0}</div>", lang.getString(langID, "SDE_INCIDENT"));
            string customer = "";
            if (!String.IsNullOrEmpty(incident.Description))
            {
                // When the description starts with the localized "submitted by" prefix, the
                // customer name is taken from the text after it; with the " - " split below,
                // "Submitted by Ann - jam" gives "Ann".
                if (incident.Description.StartsWith(lang.getString(langID, "SDE_SUBMITTED_BY")))
                {
                    customer = incident.Description.Replace(lang.getString(langID, "SDE_SUBMITTED_BY"), String.Empty);
                }

                // If the prefix did not match, customer is still empty here, so this split does
                // nothing.
                if (customer.Contains(" - "))
                {
                    string[] words = customer.Split(new string[] { " - " }, StringSplitOptions.None);
                    customer = words[0];
                }
            }

            message.Append("<div class=\"TableContainer\"><table class=\"TableClass\" cellspacing=\"0\" cellpadding=\"0\">");
            message.AppendFormat(formatForMultiLineText, lang.getString(langID, "SDE_INCIDENT_NUMBER"), WebUtility.HtmlEncode(incident.Number.ReplaceEmpty()));
            // The name parsed from the description wins over incident.Customer when one was found.
            message.AppendFormat(formatForMultiLineText, lang.getString(langID, "SDE_CUSTOMER"), WebUtility.HtmlEncode(String.IsNullOrEmpty(customer) ? incident.Customer.ReplaceEmpty() : customer));
            message.AppendFormat(formatForMultiLineText, lang.getString(langID, "SDE_SUMMARY"), WebUtility.HtmlEncode(incident.Summary.ReplaceEmpty()));
            message.AppendFormat(formatForMultiLineText, lang.getString(langID, "SDE_DESCRIPTION"), WebUtility.HtmlEncode(incident.Description.ReplaceEmpty()));
            message.AppendFormat(formatForMultiLineText, lang.getString(langID, "SDE_DATE_OCCURRED"), WebUtility.HtmlEncode(incident.DateOccurred.ToString("G").ReplaceEmpty()));
            // The status is not encoded; it comes from the language table or from the enum name.
            message.AppendFormat(formatForMultiLineText, lang.getString(langID, "SDE_STATUS"), StatusTranslated(incident.Status, languageID));
            message.AppendFormat(formatForMultiLineText, lang.getString(langID, "SDE_CANCELLATION_REQUESTED"), (incident.CancellationRequested ? lang.getString(langID, "SDE_YES") : lang.getString(langID, "SDE_NO")));
            message.Append("</table></div>");

            message.Append("</body></html>");

            return message.ToString();
        }

        /// <summary>
        /// Gets the CWW localized string for the IncidentStatusType enum.
        /// </summary>
        /// <param name="status"></param>
        /// <param name="languageID"></param>
        /// <returns></returns>
        private static string StatusTranslated(IncidentStatusTypes status, string languageID)
        {
            GlobalSettings gs = GlobalSettings.getInstance();
            string langID = languageID;
            LanguageDictionary lang = gs.LangObject;

            switch (status)
            {
                case IncidentStatusTypes.New:
                    return lang.getString(langID, "SDE_NEW");

                case IncidentStatusTypes.InProgress:
                    return lang.getString(langID, "SDE_IN_PROGRESS");

                case IncidentStatusTypes.Completed:
                    return lang.getString(langID, "SDE_COMPLETED");

                case IncidentStatusTypes.Cancelled:
                    return lang.getString(langID, "SDE_CANCELLED");

                case IncidentStatusTypes.OnHold:
                    return lang.getString(langID, "SDE_ON_HOLD");

                // An unmapped status falls back to its enum name in English.
                default:
                    return status.ToString();
            }
        }

        /// <summary>
        /// Formats a backslash separated location path in reverse order, joined by " / ".
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        private static string FormatDeviceLocation(string location)
        {
            // A null or empty location gives the empty-value placeholder.
            if (String.IsNullOrEmpty(location))
                return location.ReplaceEmpty();
            else
            {
                string[] tokens = location.Split("\\".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                // A path made only of backslashes also ends up as the placeholder.
                if (tokens.Length == 0)
                    return String.Empty.ReplaceEmpty();

                List<string> list = new List<string>(tokens);
                // The path is reversed so the most specific part comes first; for example
                // "Site\Floor2\Room5" becomes "Room5 / Floor2 / Site".
                list.Reverse();

                return String.Join(" / ", list.ToArray());
            }
        }
        #endregion
    }

    #endregion
}
