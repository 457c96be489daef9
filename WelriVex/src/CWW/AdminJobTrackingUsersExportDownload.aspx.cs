/*
 * Builds a CSV of users and their chargeback codes in memory while the page renders, then sends it
 * as the download CustomerExport.csv. Render reads the query string: template=true writes only a
 * header, and otherwise GetUsers returns either all users or those whose IDs are taken once from
 * session. CreateHeaderRow sets the columns, and each user row comes from one of two formatters,
 * picked by the same pro-install and mobile-print check so that rows match the header.
 * FormatDataValue and FormatChargebackCodes turn single values into cell text. Each exported user
 * gets its own audit entry, and one action log entry is written per request before the stream is
 * downloaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;
using MimeZo.SecurityProvider;
using MimeZo.Internationalization;
using System.IO;
using Obrefen.DeviceManagement.Business.MobilePrinting;
using Obrefen.DeviceManagement.Business.UserAccounts;
using Obrefen.DeviceManagement.Data.Users;
using Obrefen.DeviceManagement.Entities.UserAccounts;
using User = Obrefen.DeviceManagement.Entities.UserAccounts.User;
using AssignedCustomerChargeback = Obrefen.DeviceManagement.Entities.UserAccounts.AssignedCustomerChargeback;
using CustomerChargebackEntry = Obrefen.DeviceManagement.Entities.UserAccounts.CustomerChargebackEntry;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;

namespace Obrefen.CWW
{
    /// <summary>
    /// Writes users and their chargeback codes as a CSV file download, with one audit log entry per
    /// exported user.
    /// </summary>
    public class AdminJobTrackingUsersExportDownload : CWWBasePage
    {
        /// <summary>
        /// Render is overridden without calling the base method and never uses writer, so the page
        /// writes no markup of its own and the CSV built here is the whole response.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            // Encoding.UTF8 makes the writer put a byte order mark at the start of the file. The
            // download starts inside the using block while memStream is still open, because
            // disposing the writer also closes the memory stream.
            using (MemoryStream memStream = new MemoryStream())
            using (StreamWriter sw = new StreamWriter(memStream, System.Text.Encoding.UTF8))
            {

                // AutoFlush keeps the memory stream up to date with each line, so the stream holds
                // every row when it is handed to DownloadStream.
                sw.AutoFlush = true;

                // The destination decides both the header columns in CreateHeaderRow and whether
                // includeCustomerKey can be true.
                CustomerImportDestination importTo = Customers.GetImportDestination(GS);

                bool isTemplate = false;
                // TryParse leaves false on a missing or invalid value; template=true exports only
                // the header row.
                bool.TryParse(Request.QueryString["template"], out isTemplate);

                if (isTemplate)
                {
                    // A template has no user list, so false is passed for the customer key flag.
                    sw.WriteLine(CreateHeaderRow(importTo, false));
                }
                else
                {
                    bool includeAll = false;
                    // Same parsing rule as template: only a value bool.TryParse accepts as true
                    // turns this on, so all=yes or all=1 leaves it false.
                    bool.TryParse(Request.QueryString["all"], out includeAll);

                    string selectedUserListCSV = string.Empty;
                    if (Session["SelectedUserIDList"] != null)
                    {
                        selectedUserListCSV = Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<string>(Session["SelectedUserIDList"]);
                        // The selection is used once; removing it means a repeated download
                        // without all=true gives an empty file.
                        Session.Contents.Remove("SelectedUserIDList");
                    }

                    // The session selection was removed above even when all=true, so after this
                    // request it is gone either way.
                    IList<User> users = GetUsers(includeAll, selectedUserListCSV);

                    // The flat-file header never lists a customer key column, so this flag does
                    // not change it.
                    bool includeCustomerKey = users != null && users.Count > 0 && importTo == CustomerImportDestination.FlatFile;
                    sw.WriteLine(CreateHeaderRow(importTo, includeCustomerKey));

                    foreach (User user in users)
                    {
                        // A new list for each user, so each audit entry holds only that user's
                        // five fields.
                        List<LogEntryDetailChange> changeList = new List<LogEntryDetailChange>();

                        // Nulls become empty strings for the log. IsEnabled goes in as "True" or
                        // "False", while the CSV row writes it as 1 or 0.
                        var oldData = user.IsEnabled.ToString();
                        var newData = user.FirstName ?? string.Empty;
                        var newlastname = user.LastName ?? string.Empty;
                        var networkname = user.NetworkUserName ?? string.Empty;
                        var accountname = user.AccountingUserName ?? string.Empty;

                        // This check must match the one in CreateHeaderRow, so the data row has
                        // the mobile print column exactly when the header does.
                        if (GS.CWWPro && MobilePrintManager.GetAdminSettings().IsMobilePrintEnabled)
                        {
                            // Values are written as plain text, not HTML-encoded.
                            sw.WriteLine(FormatDataRow(user));
                        }
                        else
                        {
                            sw.WriteLine(FormatDataRowMobileprintnotenables(user));
                        }

                        // Each change has an empty old value and the exported value as the new
                        // value; an enabled user gives ("", "True") for SDE_ENABLED.
                        changeList.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ENABLED", string.Empty, oldData));
                        changeList.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_FIRST_NAME", string.Empty, newData));
                        changeList.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_LAST_NAME", string.Empty, newlastname));
                        changeList.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_NETWORK_USER_NAME", string.Empty, networkname));
                        changeList.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ACCOUNTING_USER_NAME", string.Empty, accountname));
                        // One audit entry per exported user, so exporting 50 users writes 50
                        // entries plus the single action log entry below.
                        LogAnActivity.LogCustomers(LogEntrySources.AdministrativeInterface, getRemoteUserID(), changeList, getRemoteUserAddress(), "SDE_CUSTOMER_EXPORTED", 1000, string.Empty, LogEntryTypes.Export, LogEntrySubSubCategories.ActionCustomerExported);
                    }
                }
                sw.Flush();
                // Written once per request, for template downloads as well as exports, whatever
                // the number of users.
                ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_USERS_CHARGEBACK_CODES", "SDE_CUSTOMERS_EXPORTED", this.getRemoteUserID(), DateTime.Now, this.getRemoteUserAddress());

                FileDownload dl = new FileDownload(GS);
                // Template and export downloads get the same fixed file name.
                dl.DownloadStream(Response, memStream, "CustomerExport.csv");
            }
        }

        /// <summary>
        /// Columns depend on the destination; the flat-file order must match FormatDataRow, e.g. 11
        /// columns with mobile print and 10 without. Any other destination gives an empty header.
        /// </summary>
        private string CreateHeaderRow(CustomerImportDestination importTo, bool includeCustomerKeyField)
        {
            List<CustomerField> headerFields = new List<CustomerField>();

            if (importTo == CustomerImportDestination.FlatFile)
            {
                headerFields.Add(CustomerField.IsEnabled);
                headerFields.Add(CustomerField.FirstName);
                headerFields.Add(CustomerField.LastName);
                headerFields.Add(CustomerField.NetworkUserName);
                headerFields.Add(CustomerField.AccountingUserName);
                headerFields.Add(CustomerField.Email);
                headerFields.Add(CustomerField.FileStore);
                // GS.CWWPro is checked first, so the mobile print admin settings are only read on
                // pro installs.
                if (GS.CWWPro && MobilePrintManager.GetAdminSettings().IsMobilePrintEnabled)
                {
                    headerFields.Add(CustomerField.MobileEnabled);
                }
                headerFields.Add(CustomerField.Uid);
                headerFields.Add(CustomerField.DefaultChargebackCode);
                headerFields.Add(CustomerField.GroupName);
            }
            else if (importTo == CustomerImportDestination.Network)
            {
                // The network layout lists CustomerKey in every case and has 22 columns, against
                // the flat-file layout's 10 or 11.
                headerFields.Add(CustomerField.IsEnabled);
                headerFields.Add(CustomerField.FirstName);
                headerFields.Add(CustomerField.LastName);
                headerFields.Add(CustomerField.UserName);
                headerFields.Add(CustomerField.NetworkUserName);
                headerFields.Add(CustomerField.AccountingUserName);
                headerFields.Add(CustomerField.Department);
                headerFields.Add(CustomerField.Email);
                headerFields.Add(CustomerField.PhonePrimary);
                headerFields.Add(CustomerField.PhoneFax);
                headerFields.Add(CustomerField.StreetAddress1);
                headerFields.Add(CustomerField.City);
                headerFields.Add(CustomerField.State);
                headerFields.Add(CustomerField.PostalCode);
                headerFields.Add(CustomerField.Country);
                headerFields.Add(CustomerField.CostCenter);
                headerFields.Add(CustomerField.CustomerID);
                headerFields.Add(CustomerField.BillingCode);
                headerFields.Add(CustomerField.Title);
                headerFields.Add(CustomerField.Uid);
                headerFields.Add(CustomerField.CustomerKey);
                headerFields.Add(CustomerField.DefaultChargebackCode);
            }

            StringBuilder headerRow = new StringBuilder();
            foreach (CustomerField field in headerFields)
            {
                // Each column title is the localized attribute text of the enum member, found by
                // the enum's assembly-qualified name and member name, in the page language LangID.
                headerRow.AppendFormat("{0},", CwwEnumHelper.GetCwwEnumFieldAttributeString(typeof(CustomerField).AssemblyQualifiedName, field.ToString(), LangID, GS));
            }
            // Each field is written with a trailing comma, so the last one is trimmed: "A,B,C,"
            // becomes "A,B,C".
            return headerRow.ToString().TrimEnd(new char[] { ',' });
        }

        private string FormatDataRow(User user)
        {
            // Eleven columns in flat-file header order, with the mobile print flag at index 7.
            // Booleans become "1" or "0", UserID uses the default Guid format, and the chargeback
            // text is written without FormatDataValue.
            return string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10}",
                user.IsEnabled ? "1" : "0",
                FormatDataValue(user.FirstName),
                FormatDataValue(user.LastName),
                FormatDataValue(user.NetworkUserName),
                FormatDataValue(user.AccountingUserName),
                FormatDataValue(user.Email),
                FormatDataValue(user.FileStore),
                user.MobilePrintUser.Enabled ? "1" : "0",
                user.UserID,
                FormatChargebackCodes(user),
                FormatDataValue(user.GroupName));
        }
        private string FormatDataRowMobileprintnotenables(User user)
        {
            // Same as FormatDataRow without the mobile print column, so there are ten columns and
            // UserID moves to index 7.
            return string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",
                user.IsEnabled ? "1" : "0",
                FormatDataValue(user.FirstName),
                FormatDataValue(user.LastName),
                FormatDataValue(user.NetworkUserName),
                FormatDataValue(user.AccountingUserName),
                FormatDataValue(user.Email),
                FormatDataValue(user.FileStore),
                user.UserID,
                FormatChargebackCodes(user),
                FormatDataValue(user.GroupName));
        }

        private string FormatDataValue(string val)
        {
            // A null value gives an empty cell; a user with no email gives two adjacent commas, as
            // in "...,Bob,,store,...".
            if (val == null)
            {
                return string.Empty;
            }

            // Only values containing commas are quoted; embedded quotes are not doubled.
            if (val.IndexOf(',') > -1)
            {
                // A value with a comma, such as Smith, Jr., is wrapped in double quotes so it
                // stays in one cell.
                return string.Format("\"{0}\"", val);
            }
            else
            {
                return val;
            }
        }

        private string FormatChargebackCodes(User user)
        {
            // An unrestricted user exports "*" in place of a list of codes.
            if (!user.IsChargebackEntryRestricted)
            {
                return "*";
            }

            // The separators come from the customer import file settings, which are read again for
            // each restricted user rather than once per export.
            CustomerImportFileSettings settings = new Customers(GS).GetCustomerImportFileSettings();

            StringBuilder loadedChargebacks = new StringBuilder();

            foreach (AssignedCustomerChargeback cb in user.ChargebackList)
            {
                CustomerChargebackEntry cbe = cb.CustomerChargebackEntry;
                // Each entry is Name, PIN separator, PIN, code separator; the final code separator
                // is cut off after the loop, e.g. "X:1;Y:2;" becomes "X:1;Y:2".
                loadedChargebacks.AppendFormat("{0}{1}{2}{3}",
                    cbe.Name,
                    settings.ChargebackPinSeparator,
                    cbe.ChargebackPIN,
                    settings.MultipleChargebackCodeSeparator);
            }

            string retVal = loadedChargebacks.ToString();

            // Only one trailing separator is cut. An empty ChargebackList gives "", which the
            // check leaves as it is.
            if (retVal.EndsWith(settings.MultipleChargebackCodeSeparator))
            {
                retVal = retVal.Substring(0, retVal.Length - settings.MultipleChargebackCodeSeparator.Length);
            }

            return retVal;
        }

        private IList<User> GetUsers(bool includeAll, string selectedUserListCSV)
        {
            List<User> users = new List<User>();
            if (includeAll)
            {
                // With all=true the session selection is ignored.
                return UserManager.GetAllUsers();
            }

            // A null or empty selection returns the empty list, so the export holds only the
            // header row.
            if (string.IsNullOrEmpty(selectedUserListCSV))
            {
                return users;
            }

            // RemoveEmptyEntries drops blank entries; "a,,b," yields two IDs.
            string[] selectedUsers = selectedUserListCSV.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (string userIdString in selectedUsers)
            {
                try
                {
                    // explicit conversion to throw exceptions
                    Guid userId = new Guid(userIdString);
                    // Empty Guids are skipped rather than looked up.
                    if (userId == Guid.Empty)
                    {
                        continue;
                    }
                    users.Add(UserManager.GetUserByUserID(userId));
                }
                catch (ArgumentException exception)
                {
                    // All four catches log the same message and skip that ID, so one bad entry
                    // does not stop the export; exceptions of other types leave Render. new Guid
                    // throws FormatException for a string such as "abc".
                    Logger.logError("AdminJobTrackingUsersExportDownload: Invalid userID found during export. Could not be converted to Guid.", exception);
                }
                catch (NotSupportedException exception)
                {
                    Logger.logError("AdminJobTrackingUsersExportDownload: Invalid userID found during export. Could not be converted to Guid.", exception);
                }
                catch (FormatException exception)
                {
                    Logger.logError("AdminJobTrackingUsersExportDownload: Invalid userID found during export. Could not be converted to Guid.", exception);
                }
                catch (OverflowException exception)
                {
                    Logger.logError("AdminJobTrackingUsersExportDownload: Invalid userID found during export. Could not be converted to Guid.", exception);
                }
            }

            // Users follow the order of IDs in the session list, and an ID listed twice is looked
            // up and exported twice.
            return users;
        }

    }
}
