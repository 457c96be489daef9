using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using System.IO;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;
using MimeZo.SecurityProvider;
using Obrefen.Scheduler;

namespace Obrefen.CWW.CWWLib
{
    public partial class ReportWriter : CWWLib.Base
    {
        /// <summary>
        /// Created on first use and then cached, so every later read gets the same instance. LangID
        /// is set only when the object is created, so a later change to LangID does not reach this
        /// object.
        /// </summary>
        private SchedActiveDirectoryCustomerImport ADSchedulerEvent
        {
            get
            {
                if (adSchedulerEvent == null)
                {
                     adSchedulerEvent = new SchedActiveDirectoryCustomerImport(GS);
                     ADSchedulerEvent.LangID = LangID;
                }
                return adSchedulerEvent;
            }
        }
        
        private void WriteHtmlUserMgmtSettings()
        {
            string every = LangObject.getString(LangID, "SDE_EVERY");
            string enabled = LangObject.getString(LangID, "SDE_ENABLED");
            string disabled = LangObject.getString(LangID, "SDE_DISABLED");
            objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 bordercolor=Black border=1 style=\"border: 1px Solid Black; width:940px;\" border-collapse:collapse;>");
            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(this.WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_USER_MANAGEMENT")), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");

            //User Management - Governance
            objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 bordercolor=Black border=1 style=\"border: 1px Solid Black; width:940px;\" border-collapse:collapse;>");
            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(this.WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_AUTO_CUSTOMER_FILE")), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");
            WriteXdmSecuriyHeader("SDE_IMPORT_PROPERTIES");
            Customers customers = new Customers(GS);
            CustomerImportFileSettings custImportSettings = customers.GetCustomerImportFileSettings();
            WriteXdmSecurityDataValue("SDE_IMPORT_DIRECTORY_PATH", custImportSettings.ImportDirectory);
            BradaVia bradaVia = Common.getScheduler(this.GS);
            ScheduledEvent schedEvent = bradaVia.GetEvent("CustomerAutoFileImport");
            if (schedEvent.Disabled)
            {
                WriteXdmSecurityDataValue("SDE_ENABLE_SCHEDULED_IMPORT", disabled);
            }
            else
            {
                WriteXdmSecurityDataValue("SDE_ENABLE_SCHEDULED_IMPORT", enabled);
            }
            if (custImportSettings.CreateNewCustomers)
                WriteXdmSecurityDataValue("SDE_CREATE_NEW_CUSTOMERS", enabled);
            else
                WriteXdmSecurityDataValue("SDE_CREATE_NEW_CUSTOMERS", disabled);
            if (custImportSettings.UpdateExistingCustomers)
                WriteXdmSecurityDataValue("SDE_UPDATE_EXISTING_CUSTOMERS", enabled);
            else
                WriteXdmSecurityDataValue("SDE_UPDATE_EXISTING_CUSTOMERS", disabled);
            EmptyColumn();

            //Active Directory - Governance
            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(this.WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_ACTIVE_DIRECTORY_CUSTOMER")), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");
            WriteXdmSecuriyHeader("SDE_ACTIVE_DIRECTORIES");
            objHTMLWriter.WriteLine("<tr>");
            objHTMLWriter.Write(this.WrapStringWithTagsSubheadingBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_INCLUDED_DIRECTORIES"))));
            CustomerImportLdapSettings custImportLdapSettings = customers.GetCustomerImportLdapSettings();            
            for (int i = 0; i < custImportLdapSettings.LdapServers.Count; i++)
            {
                objHTMLWriter.Write(this.WrapStringWithTagsSubheadingBorder(fixSpecialChars(custImportLdapSettings.LdapServers[i].LdapServerName)));
                objHTMLWriter.WriteLine("</tr>");
                // The first server shares its row with the "included directories" label. Each
                // later server opens its own row with a blank first cell so the columns stay lined
                // up. When there are no servers, the label row is left without a closing "</tr>".
                if (i != custImportLdapSettings.LdapServers.Count - 1)
                {
                    objHTMLWriter.WriteLine("<tr>");
                    objHTMLWriter.Write(this.WrapStringWithTagsSubheadingBorder(""));
                }
            }
            EmptyColumn();
            WriteXdmSecuriyHeader("SDE_IMPORT_OPTIONS");

            // Reads the cached scheduler once into a local so every branch below checks the same
            // object.
            SchedActiveDirectoryCustomerImport adScheduler = ADSchedulerEvent;
            // With IntervalEnum.None the import is reported as "never", and no next date or time
            // is written. If an interval type other than the four listed appears, it gets no
            // schedule row but still gets the next date and time rows.
            if (adScheduler.IntervalType != IntervalEnum.None)
            {
                if (adScheduler.IntervalType == IntervalEnum.Hourly)
                    WriteXdmSecurityDataValue("SDE_ENABLE_SCHEDULED_IMPORT", string.Format("{0} {1} {2}", every, adScheduler.Interval.ToString(), LangObject.getString(LangID, "SDE_HOURS")));
                else if (adScheduler.IntervalType == IntervalEnum.Daily)
                    WriteXdmSecurityDataValue("SDE_ENABLE_SCHEDULED_IMPORT", string.Format("{0} {1} {2}", every, adScheduler.Interval.ToString(), LangObject.getString(LangID, "SDE_DAYS")));
                else if (adScheduler.IntervalType == IntervalEnum.Weekly)
                    WriteXdmSecurityDataValue("SDE_ENABLE_SCHEDULED_IMPORT", string.Format("{0} {1} {2}", every, adScheduler.Interval.ToString(), LangObject.getString(LangID, "SDE_WEEKS")));
                else if (adScheduler.IntervalType == IntervalEnum.Monthly)
                    WriteXdmSecurityDataValue("SDE_ENABLE_SCHEDULED_IMPORT", string.Format("{0} {1} {2}", every, adScheduler.Interval.ToString(), LangObject.getString(LangID, "SDE_MONTHS")));
                WriteXdmSecurityDataValue("SDE_NEXT_SCHEDULED_DATE1", adScheduler.NextScheduledTime.ToShortDateString());
                WriteXdmSecurityDataValue("SDE_NEXT_SCHEDULED_TIME", ConvertToHoursMinutes(adScheduler.NextScheduledTime));
            }
            else
            {
                WriteXdmSecurityDataValue("SDE_ENABLE_SCHEDULED_IMPORT", LangObject.getString(LangID, "SDE_NEVER"));
            }
            if (custImportLdapSettings.CreateNewCustomers)
                WriteXdmSecurityDataValue("SDE_CREATE_NEW_CUSTOMERS", enabled);
            else
                WriteXdmSecurityDataValue("SDE_CREATE_NEW_CUSTOMERS", disabled);
            if (custImportLdapSettings.UpdateExistingCustomers)
                WriteXdmSecurityDataValue("SDE_UPDATE_EXISTING_CUSTOMERS", enabled);
            else
                WriteXdmSecurityDataValue("SDE_UPDATE_EXISTING_CUSTOMERS", disabled);
            EmptyColumn();
            // Field mappings are written only when at least one directory server is configured.
            if (custImportLdapSettings.LdapServers.Count > 0)
            {
                WriteXdmSecuriyHeader("SDE_FIELD_MAPPING");
                WriteFieldMappings(custImportLdapSettings);
                EmptyColumn();
            }
            objHTMLWriter.WriteLine("</table>");
            objHTMLWriter.WriteLine("<br/>");
        }

        /// <summary>
        /// Splits the stored mappings into two maps. Built-in fields are keyed by CustomerField,
        /// and custom fields are keyed by their field name. Custom field names must be unique,
        /// because Dictionary.Add throws on a duplicate key and that exception is not caught here.
        /// </summary>
        private void WriteFieldMappings(CustomerImportLdapSettings custImportSettings)
        {
            Dictionary<CustomerField, string> map = null;
            Dictionary<string, string> customFieldMap = new Dictionary<string, string>();
            map = new Dictionary<CustomerField, string>();

            Customers customers = new Customers(GS);
            List<CustomerImportMapping> mapping = null;
            mapping = customers.GetCustomerImportMappings();
            foreach (CustomerImportMapping customerImportMapping in mapping)
            {
                if (customerImportMapping.IsCustomField)
                {
                    customFieldMap.Add(customerImportMapping.CustomerFieldName, customerImportMapping.LdapFieldName);
                }
                else
                {
                    try
                    {
                        // Stored names may carry the fully qualified enum prefix. It is removed so
                        // that Enum.Parse, which ignores case here, gets only the member name. For
                        // example, "Obrefen.CWW.CWWLib.CustomerField.LastName" becomes "LastName".
                        string fieldStr = customerImportMapping.CustomerFieldName.Replace("Obrefen.CWW.CWWLib.CustomerField.", string.Empty);
                        CustomerField field = (CustomerField)Enum.Parse(typeof(CustomerField), fieldStr, true);
                        map.Add(field, customerImportMapping.LdapFieldName);
                    }
                    catch(IOException e)                    {
                        ErrorLog.getInstance().logInfo(e.Message);
                    }
                    catch(OverflowException e)
                    {
                        ErrorLog.getInstance().logInfo(e.Message);
                    }
                    catch(ArgumentOutOfRangeException e)
                    {
                        ErrorLog.getInstance().logInfo(e.Message);
                    }
                    catch(ArgumentException e)
                    {
                        ErrorLog.getInstance().logInfo(e.Message);
                    }
                    catch(NotSupportedException e)
                    {
                        ErrorLog.getInstance().logInfo(e.Message);
                    }
                }
            }


            WriteXdmSecuriyHeader(LangObject.getString(LangID, "SDE_IDENTIFICATION"));
            WriteHtmlFieldMappings(LangObject.getString(LangID, "SDE_ENABLED"), map, CustomerField.IsEnabled);
            WriteHtmlFieldMappings(LangObject.getString(LangID, "SDE_LAST_NAME"), map, CustomerField.LastName);
            WriteHtmlFieldMappings(LangObject.getString(LangID, "SDE_FIRST_NAME"), map, CustomerField.FirstName);
            // Which rows appear depends on the import destination. UserName, Description, contact
            // details and chargeback codes appear only for ImportToXsm. ChargebackPin and
            // FileStore appear only for ImportToXdm.
            if (Customers.GetImportDestination(GS) == CustomerImportDestination.ImportToXsm)
                WriteHtmlFieldMappings(LangObject.getString(LangID, "SDE_USER_NAME"), map, CustomerField.UserName);
            WriteHtmlFieldMappings(LangObject.getString(LangID, "SDE_NETWORK_USER_NAME"), map, CustomerField.NetworkUserName);
            WriteHtmlFieldMappings(LangObject.getString(LangID, "SDE_ACCOUNTING_USER_NAME"), map, CustomerField.AccountingUserName);
            if (Customers.GetImportDestination(GS) == CustomerImportDestination.ImportToXsm)
                WriteHtmlFieldMappings(LangObject.getString(LangID, "SDE_DESCRIPTION"), map, CustomerField.Description);
            if (Customers.GetImportDestination(GS) == CustomerImportDestination.ImportToXdm)
            {
                WriteHtmlFieldMappings(LangObject.getString(LangID, "SDE_CHARGEBACK_PIN"), map, CustomerField.ChargebackPin);
                WriteHtmlFieldMappings(LangObject.getString(LangID, "SDE_FILE_STORE"), map, CustomerField.FileStore);
            }
            if (Customers.GetImportDestination(GS) == CustomerImportDestination.ImportToXsm)
            {
                WriteXdmSecuriyHeader(LangObject.getString(LangID, "SDE_CONTACT_INFORMATION"));
                WriteHtmlFieldMappings(LangObject.getString(LangID, "SDE_EMAIL_ADDRESS6"), map, CustomerField.Email);
                WriteHtmlFieldMappings(LangObject.getString(LangID, "SDE_PHONE_NUMBER"), map, CustomerField.PhonePrimary);
                WriteHtmlFieldMappings(LangObject.getString(LangID, "SDE_CELL_PHONE"), map, CustomerField.PhoneMobile);
                WriteHtmlFieldMappings(LangObject.getString(LangID, "SDE_PAGER_NUMBER"), map, CustomerField.PhonePager);
                WriteHtmlFieldMappings(LangObject.getString(LangID, "SDE_FAX_NUMBER"), map, CustomerField.PhoneFax);
                WriteXdmSecuriyHeader(LangObject.getString(LangID, "SDE_MAILING_ADDRESS"));
                WriteHtmlFieldMappings(LangObject.getString(LangID, "SDE_STREET_ADDRESS"), map, CustomerField.StreetAddress1);
                WriteHtmlFieldMappings(LangObject.getString(LangID, "SDE_CITY"), map, CustomerField.City);
                WriteHtmlFieldMappings(LangObject.getString(LangID, "SDE_STATE_PROVINCE"), map, CustomerField.State);
                WriteHtmlFieldMappings(LangObject.getString(LangID, "SDE_ZIP_POSTAL_CODE"), map, CustomerField.PostalCode);
                WriteHtmlFieldMappings(LangObject.getString(LangID, "SDE_COUNTRY"), map, CustomerField.Country);

                WriteXdmSecuriyHeader(LangObject.getString(LangID, "SDE_DEFAULT_CHARGEBACK_CODE"));
                Dictionary<Guid, string> chargeBackCodeFieldNames = customers.GetCustomerChargebackCodeFields(LangID);
                Dictionary<string, string> customFieldMapCodes = new Dictionary<string, string>();
                // The chargeback code field names are looked up in the custom field map, so a code
                // is shown as mapped only when its name matches a custom field name exactly.
                // customFieldMapCodes throws if two codes have the same display name.
                foreach (string customFieldCodes in chargeBackCodeFieldNames.Values)
                {                    
                    customFieldMapCodes.Add(customFieldCodes, customFieldCodes);
                    WriteHtmlFieldMappings(customFieldCodes, customFieldMap);
                }
            }

            WriteXdmSecuriyHeader(LangObject.getString(LangID, "SDE_PREPEND_DOMAIN_NAME"));

            if (Customers.GetImportDestination(GS) == CustomerImportDestination.ImportToXsm)
            {
                string userNamePrependSetting = "";
                if (custImportSettings.PrependDomainNameToUserName)
                    userNamePrependSetting = LangObject.getString(LangID, "SDE_ENABLED");
                else
                    userNamePrependSetting = LangObject.getString(LangID, "SDE_DISABLED");
                WriteXdmSecurityDataValue(LangObject.getString(LangID, "SDE_USER_NAME"), userNamePrependSetting);
            }

            string networkUserNamePrependSetting = "";
            string accountingUserNamePrependSetting = "";
            if (custImportSettings.PrependDomainNameToNetworkUserName)
                networkUserNamePrependSetting = LangObject.getString(LangID, "SDE_ENABLED");
            else
                networkUserNamePrependSetting = LangObject.getString(LangID, "SDE_DISABLED");
            if (custImportSettings.PrependDomainNameToAccountingUserName)
                accountingUserNamePrependSetting = LangObject.getString(LangID, "SDE_ENABLED");
            else
                accountingUserNamePrependSetting = LangObject.getString(LangID, "SDE_DISABLED");
            WriteXdmSecurityDataValue(LangObject.getString(LangID, "SDE_NETWORK_USER_NAME"), networkUserNamePrependSetting);
            WriteXdmSecurityDataValue(LangObject.getString(LangID, "SDE_ACCOUNTING_USER_NAME"), accountingUserNamePrependSetting);
            
        }
        /// <summary>
        /// Writes "-" when a field has no mapping or is mapped to null.
        /// </summary>
        private void WriteHtmlFieldMappings(string enumText, Dictionary<CustomerField, string> map, CustomerField field)
        {
            if (map.ContainsKey(field) && map[field] != null)
                WriteXdmSecurityDataValue(enumText, map[field].ToString());
            else
                WriteXdmSecurityDataValue(enumText, "-");
        }
        /// <summary>
        /// Writes "-" when the name is missing or is mapped to null or an empty string.
        /// </summary>
        private void WriteHtmlFieldMappings(string strField, Dictionary<string, string> map)
        {
            if (map.ContainsKey(strField) && !string.IsNullOrEmpty(map[strField]))
                WriteXdmSecurityDataValue(strField, map[strField].ToString());
            else
                WriteXdmSecurityDataValue(strField, "-");
        }
        private void WriteHtmlJobAccountingSettings()
        {
            string every = LangObject.getString(LangID, "SDE_EVERY");
            string enabled = LangObject.getString(LangID, "SDE_ENABLED");
            string disabled = LangObject.getString(LangID, "SDE_DISABLED");

            //Job Accounting
            objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 bordercolor=Black border=1 style=\"border: 1px Solid Black; width:940px;\" border-collapse:collapse;>");
            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(this.WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_JOB_ACCOUNTING")), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");

            //Queue based accounting
            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(this.WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_QUEUE_BASED_ACCOUNTING3")), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");
            WriteXdmSecuriyHeader("SDE_OVERFLOW_RULES");
            CWWLib.JTAJobRules jtaJobRules = new JTAJobRules(GS);
            CWWLib.JTAJobRules.MaxValueRule maxValRule = jtaJobRules.GetMaxValueRule(CWWLib.JTAJobRules.RuleObject.PageCount);
            // An overflow rule is listed only when it is enabled. Disabled rules leave no row at
            // all.
            if (maxValRule.Enable)
            {
                WriteXdmSecurityDataValue("SDE_WHEN_PAGE_COUNT", maxValRule.MaxValue.ToString());
                WriteXdmSecurityDataValue("SDE_SET_VALUE_TO", maxValRule.NewValue.ToString());
            }

            maxValRule = jtaJobRules.GetMaxValueRule(CWWLib.JTAJobRules.RuleObject.CopyCount);
            if (maxValRule.Enable)
            {
                WriteXdmSecurityDataValue("SDE_WHEN_COPIES_PRINTED", maxValRule.MaxValue.ToString());
                WriteXdmSecurityDataValue("SDE_SET_VALUE_TO", maxValRule.NewValue.ToString());
            }
            WriteXdmSecuriyHeader("SDE_JOB_ACCOUNTING_PREFERENCES");

            if (GS.gs_trackAllQueues)
                WriteXdmSecurityDataValue("SDE_QUEUE_TRACKING", LangObject.getString(LangID, "SDE_TRACK_ALL_QUEUES"));
            else
                WriteXdmSecurityDataValue("SDE_QUEUE_TRACKING", LangObject.getString(LangID, "SDE_TRACK_SELECTED_MANAGED"));

            WriteXdmSecuriyHeader("SDE_EXCLUDED_PRINT_DRIVERS");
            agentDriverExcludeDB driverExcludeDB = new agentDriverExcludeDB(GS.Dsn);
            StringCollection driverCollection = driverExcludeDB.getExcludedDrivers();

            objHTMLWriter.WriteLine("<tr>");
            objHTMLWriter.Write(this.WrapStringWithTagsSubheadingBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_CURRENTLY_EXCLUDED_DRIVERS"))));
            // This uses the same row layout as the directory list: the label cell goes with the
            // first driver, and later drivers get a blank leading cell.
            for (int i = 0; i < driverCollection.Count; i++)
            {
                objHTMLWriter.Write(this.WrapStringWithTagsSubheadingBorder(fixSpecialChars(driverCollection[i].ToString())));
                objHTMLWriter.WriteLine("</tr>");
                if (i != driverCollection.Count - 1)
                {
                    objHTMLWriter.WriteLine("<tr>");
                    objHTMLWriter.Write(this.WrapStringWithTagsSubheadingBorder(""));
                }
            }
            EmptyColumn();

            // Device based accounting
            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(this.WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_DEVICE_BASED_ACCOUNTING")), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");
            WriteXdmSecuriyHeader("SDE_DATA_RETRIEVAL");

            SchedDeviceAccounting accounting = new SchedDeviceAccounting(GS);
            if (accounting.IntervalType != IntervalEnum.None)
            {
                // The device accounting interval is always labelled in hours, whatever its
                // IntervalType.
                WriteXdmSecurityDataValue("SDE_SCHEDULE", string.Format("{0} {1} {2}", every, accounting.Interval.ToString(), LangObject.getString(LangID, "SDE_HOURS")));
                WriteXdmSecurityDataValue("SDE_NEXT_SCHEDULED_DATE1", accounting.NextScheduledTime.ToShortDateString());
                WriteXdmSecurityDataValue("SDE_NEXT_SCHEDULED_TIME", ConvertToHoursMinutes(accounting.NextScheduledTime));
            }
            else
            {
                WriteXdmSecurityDataValue("SDE_SCHEDULE", LangObject.getString(LangID, "SDE_NEVER"));
            }
            EmptyColumn();

            WriteXdmSecuriyHeader("SDE_EMAIL_ALERTS1");

            objHTMLWriter.WriteLine("<tr>");
            objHTMLWriter.Write(this.WrapStringWithTagsSubheadingBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_CURRENT_RECIPIENTS"))));
            
            String emailAddresses = "";
            if (!string.IsNullOrEmpty(GS.gs_JBAEmailAlertRecipients))
            {
                emailAddresses = GS.gs_JBAEmailAlertRecipients.Trim();
            }
            else
            {
                // When there are no recipients, the row is finished here with a "does not exist"
                // cell. emailAddresses stays empty, so the list below is skipped.
                objHTMLWriter.Write(this.WrapStringWithTagsSubheadingBorder(fixSpecialChars(LangObject.getString(LangID, "SDE_DOES_NOT_EXIST"))));
                objHTMLWriter.WriteLine("</tr>");
            }

            if (!string.IsNullOrEmpty(emailAddresses))
            {
                // DBNull.Value.ToString() returns an empty string, so after the IsNullOrEmpty
                // check above this comparison is always true.
                if (emailAddresses != DBNull.Value.ToString())
                {
                    // Entries are split only on commas and are not trimmed, so "a, b" prints " b"
                    // with its leading space. Splitting "a,,b" gives an empty entry, which prints
                    // as an empty cell.
                    string[] email = emailAddresses.Split(',');

                    for (int i = 0; i < email.Length; i++)
                    {
                        objHTMLWriter.Write(this.WrapStringWithTagsSubheadingBorder(fixSpecialChars(email[i].ToString())));
                        objHTMLWriter.WriteLine("</tr>");

                        // The list is split again on every pass, but this gives the same length as
                        // email.Length. The last address gets no new "<tr>" and blank cell, so
                        // every row is closed exactly once.
                        if (i != emailAddresses.Split(',').Length - 1)
                        {
                            objHTMLWriter.WriteLine("<tr>");
                            objHTMLWriter.Write(this.WrapStringWithTagsSubheadingBorder(""));
                        }
                    }
                    objHTMLWriter.Write("</tr>");
                }
            }

            //Auto job file - XDE
            EmptyColumn();
            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(this.WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_AUTO_JOB_FILE")), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");
            WriteXdmSecuriyHeader("SDE_IMPORT_PROPERTIES");
            if (!string.IsNullOrEmpty(GS.gs_JobImportDirectory))
                WriteXdmSecurityDataValue("SDE_IMPORT_DIRECTORY_PATH", GS.gs_JobImportDirectory);
            else
                WriteXdmSecurityDataValue("SDE_IMPORT_DIRECTORY_PATH", LangObject.getString(LangID, "SDE_DOES_NOT_EXIST"));
            if (GS.gs_JobAccountingAutoImportEnabled)
                WriteXdmSecurityDataValue("SDE_ENABLE_SCHEDULED_IMPORT", enabled);
            else
                WriteXdmSecurityDataValue("SDE_ENABLE_SCHEDULED_IMPORT", disabled);
            EmptyColumn();

            objHTMLWriter.WriteLine("</table>");
            objHTMLWriter.WriteLine("<br/>");
        }

        private void WriteHtmlOperationHoursPerWeekDay(String subHeaderEnum, String startTime, String endTime)
        {
            this.objHTMLWriter.WriteLine("<tr>");
            this.objHTMLWriter.Write(this.WrapStringWithTagsSubheadingBorder(fixSpecialChars(this._LangObject.getString(this._LangID, subHeaderEnum))));
            this.objHTMLWriter.Write(this.WrapStringWithTagsColSpan(startTime));
            this.objHTMLWriter.Write(this.WrapStringWithTagsColSpan(endTime));
            this.objHTMLWriter.WriteLine("</tr>");
        }

        private void WriteHtmlLicensingSettings()
        {
            string every = LangObject.getString(LangID, "SDE_EVERY");
            string enabled = LangObject.getString(LangID, "SDE_ENABLED");
            string disabled = LangObject.getString(LangID, "SDE_DISABLED");

            //LICENSING
            objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 bordercolor=Black border=1 style=\"border: 1px Solid Black; width:940px;\" border-collapse:collapse;>");
            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(this.WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_LICENSING")), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");
            WriteXdmSecuriyHeader("SDE_CURRENT_LICENSE");
            License license = new License(GS);
            // When a value is empty, an empty expiration-date row is written in its place, so a
            // blank licence can show several empty expiration rows.
            if (!string.IsNullOrEmpty(license.OldLockCode))
                WriteXdmSecurityDataValue("SDE_LICENSE_IDENTIFIER", license.OldLockCode);
            else
                WriteXdmSecurityDataValue("SDE_EXPIRATION_DATE", "");
            if (!string.IsNullOrEmpty(license.LicenseKey))
                WriteXdmSecurityDataValue("SDE_LICENSE_KEY", license.LicenseKey);
            else
                WriteXdmSecurityDataValue("SDE_EXPIRATION_DATE", "");
            if (!string.IsNullOrEmpty(license.LicenseStatus(LangID)))
                WriteXdmSecurityDataValue("SDE_EXPIRATION_DATE", license.LicenseStatus(LangID).Replace("<br>", ""));
            else
                WriteXdmSecurityDataValue("SDE_EXPIRATION_DATE", "");
            objHTMLWriter.WriteLine("</table>");
        }

        /// <summary>
        /// The argument is a language key, not display text. Callers that pass a string already
        /// looked up with getString depend on getString accepting translated text as a key.
        /// </summary>
        private void WriteXdmSecuriyHeader(string headerValue)
        {
            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(this.WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, headerValue)), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");
        }

        private void WriteHeaderWithColumnspan(string headerValue)
        {
            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top width=940 colspan=4>");
            objHTMLWriter.Write(this.WrapStringHeaderWithTagsColumnSpan(fixSpecialChars(_LangObject.getString(_LangID, headerValue)), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");
        }

        /// <summary>
        /// Both cells are escaped, and the label is looked up as a language key.
        /// </summary>
        private void WriteXdmSecurityDataValue(string subHeaderEnum, string dataValue)
        {
            objHTMLWriter.WriteLine("<tr>");
            objHTMLWriter.Write(this.WrapStringWithTagsSubheadingBorder(fixSpecialChars(_LangObject.getString(_LangID, subHeaderEnum))));
            objHTMLWriter.Write(this.WrapStringWithTagsSubheadingBorder(fixSpecialChars(dataValue)));
            objHTMLWriter.WriteLine("</tr>");
        }

        private void WriteDataValueWithSpan(string subHeaderEnum, string dataValue)
        {
            objHTMLWriter.WriteLine("<tr>");
            objHTMLWriter.Write(this.WrapStringWithColumnSpanOne(fixSpecialChars(_LangObject.getString(_LangID, subHeaderEnum))));
            // Unlike the label, dataValue is written without escaping, so callers must pass HTML
            // that is already safe.
            objHTMLWriter.Write(this.WrapStringWithColumnSpanThree(dataValue));
            objHTMLWriter.WriteLine("</tr>");
        }

        /// <summary>
        /// Reduces an integer result to four states: Failed, Passed, Warning and Unknown. Several
        /// raw states share one outcome.
        /// </summary>
        CSTRResult CSTR_Convert(int resultInt)
        {
            switch (resultInt)
            {
                case (int)CSTRResult.Failed:
                    // CSTRResult.Passed and CSTRResult.PassedWithGuestAllowed both report as
                    // Passed, so a guest-allowed pass is shown the same way as a full pass.
                    return CSTRResult.Failed;
                case (int)CSTRResult.Passed:
                case (int)CSTRResult.PassedWithGuestAllowed:
                    return CSTRResult.Passed;
                case (int)CSTRResult.Warning:
                // StorageConfigurationNeeded is shown as a Warning rather than as a state of its
                // own.
                case (int)CSTRResult.StorageConfigurationNeeded:
                    return CSTRResult.Warning;
                case (int)CSTRResult.Unknown:
                // Any integer that matches no listed member falls through to Unknown, so an
                // out-of-range value from the database never throws here.
                default:
                    return CSTRResult.Unknown;
            }
        }

        public ReportError WriteHtmlSecurityAudit(string fileName, SecurityEmailReport reportObj)
        {
            if ((fileName == null) || (fileName.Length == 0))
            {
                // An empty name is rejected in the same way as null.
                throw new System.ArgumentNullException("fileName must be specified");
            }
            // The output is written only to a path that passes the temp-directory check.
            if (!SecurityCommon.ValidatePath(fileName, SecurityCommon.PathValidatorDirectories.Temp))
                throw new System.Exception("WriteHtmlSecurityAudit: Attempt to write to unsafe path: " + fileName);

            // Empty cells in this report render as a non-breaking space.
            nullString = "&nbsp";
            ReportDB rptdb;
            DataTable Audit_Engine_Dt;

            // If the file cannot be opened, the error is logged and CouldNotOverwriteFile is
            // returned, so nothing is written.
            try
            {
                Encoding languageEncoding = GetEncodingForLang(_LangID, Encoding.Unicode);
                this.objHTMLWriter = new StreamWriter(fileName, false, languageEncoding);
            }
            catch (System.IO.IOException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
                return ReportError.CouldNotOverwriteFile;
            }
            catch (ArgumentOutOfRangeException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
                return ReportError.CouldNotOverwriteFile;
            }
            catch (ArgumentException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
                return ReportError.CouldNotOverwriteFile;
            }
            catch (NotSupportedException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
                return ReportError.CouldNotOverwriteFile;
            }
            WriteHTMLHeader();
            objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 bordercolor=Black border=1 style=\"border: 1px Solid Black; width:100%\"; border-collapse:collapse;>");

            rptdb = new ReportDB(GS.Dsn);

            WriteSecuriyPolicyDetails(reportObj.PolicyName);

            // The new DataTable is replaced straight away by the query result.
            Audit_Engine_Dt = new DataTable();
            Audit_Engine_Dt = rptdb.GetSecurityEmailReport(reportObj.PolicyID);
            // An empty result prints a "no data" message instead of a table.
            if (Audit_Engine_Dt.Rows.Count > 0)
                WriteSecurityAuditData(Audit_Engine_Dt);
            else
                objHTMLWriter.WriteLine(@"<br><span class=""title"">" + _LangObject.getString(_LangID, "SDE_NO_DATA_FOUND") + "<br>");
            objHTMLWriter.WriteLine("</table>");
            objHTMLWriter.WriteLine("</body></html>");
            // Closing flushes the file. An exception thrown before this point leaves the writer
            // open.
            objHTMLWriter.Close();
            return ReportError.OK;
        }

        private void WriteSecuriyPolicyDetails(string policyName)
        {
            objHTMLWriter.WriteLine("<table width=\"100%\">");
            objHTMLWriter.WriteLine("<tr>");
            objHTMLWriter.Write(this.WrapStringWithRightAlign(fixSpecialChars(_LangObject.getString(_LangID, "SDE_SECURITY_MONITORING_POLICY")) + ":", true));
            objHTMLWriter.Write(this.WrapStringWithLeftAlign(fixSpecialChars(policyName)));
            objHTMLWriter.WriteLine("</tr>");
            objHTMLWriter.WriteLine("<tr height=\"30px\"><td></td></tr>");
            objHTMLWriter.WriteLine("</table>");

        }
    }
}
