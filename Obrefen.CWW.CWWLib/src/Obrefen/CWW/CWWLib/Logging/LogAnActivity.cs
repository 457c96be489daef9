using System;
using System.Collections.Generic;
using System.Linq;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging.EnterpriseLibrary.CustomLogEntries;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Net.Mail;
using System.Xml;


namespace Obrefen.CWW.CWWLib.Logging
{
    // The class/API used to submit Audit Log events.
    public class LogAnActivity : Base
    {
        // Audit log event ID for discovery entries
        private const short DISCOVERY_LOG_EVENT_ID = 200;

        #region Constructors and the Destructor

        /// <summary>
        /// Private constructor to disallow instantiation of this class and force access
        /// to the functions and subclasses as Shared members.
        /// </summary>
        private LogAnActivity()
        {
        }

        #endregion

        public static void LogDiscoveryExclusionsChanges(LogEntrySources source,
            string username,
            List<LogEntryDetailChange> logEntryDetailChanges,
            string sourceIPAddress,
            string description)
        {
            // Exclusion changes are always logged as a Change, at Low priority, under
            // ServerActivity.
            var newLogEntry = new LogEntry()
            {
                Created = DateTime.Now,
                LogEntryCategoryID = LogEntryCategories.ServerActivity,
                LogEntryPriorityID = LogEntryPriorities.Low,
                LogEntrySourceID = source,
                LogEntrySubCategoryID = LogEntrySubCategories.DiscoverySettings,
                LogEntrySubSubCategoryID = LogEntrySubSubCategories.Exclusions,
                LogEntryTypeID = LogEntryTypes.Change,
                Username = username,
                SourceAddress = sourceIPAddress,
                Description = description,
                EventID = DISCOVERY_LOG_EVENT_ID
            };

            // The caller's list is used as given; its order becomes the stored detail order.
            LogAChange(newLogEntry, logEntryDetailChanges);
        }

        /// <summary>
        /// Logs an activity concerning creation of a (Printer) Discovery Method.
        /// </summary>
        public static void LogDiscoveryMethodAdd(string discoveryMethodName, LogEntrySources source,
            string username, List<LogEntryDetailChange> logEntryDetailChanges,
            string SourceIPAddress, string Description)
        {
            // The discovery method name becomes the entry's literal name.
            LogEntry LogEntry = GetDiscoveryMethodLogEntry(LogEntryTypes.Add, discoveryMethodName, source,
                username, SourceIPAddress, Description);

            LogAChange(LogEntry, logEntryDetailChanges);
        }

        /// <summary>
        /// Logs an activity concerning modification of a (Printer) Discovery Method.
        /// </summary>
        public static void LogDiscoveryMethodChanges(string discoveryMethodName, LogEntrySources source,
            string username, List<LogEntryDetailChange> logEntryDetailChanges,
            string SourceIPAddress, string Description)
        {
            LogEntry LogEntry = GetDiscoveryMethodLogEntry(LogEntryTypes.Change, discoveryMethodName, source,
                username, SourceIPAddress, Description);

            LogAChange(LogEntry, logEntryDetailChanges);
        }

        /// <summary>
        /// Logs an activity concerning deletion of a (Printer) Discovery Method.
        /// </summary>
        public static void LogDiscoveryMethodDelete(string discoveryMethodName, LogEntrySources source,
            string username, string SourceIPAddress, string Description)
        {
            LogEntry LogEntry = GetDiscoveryMethodLogEntry(LogEntryTypes.Delete, discoveryMethodName, source,
                username, SourceIPAddress, Description);

            // Deletes pass no details, so the one-argument overload supplies an empty list.
            LogAChange(LogEntry);
        }

        /// <summary>
        /// Logs an activity concerning sending of an email message.
        /// </summary>
        public static void LogEmailMessage(MailMessage emailMessage,
            LogEntrySources source, string username,
            LogEntryCategories logEntryCategory,
            LogEntrySubCategories logEntrySubCategory,
            LogEntrySubSubCategories logEntrySubSubCategory)
        {
            LogEntry newLogEntry = new LogEntry();

            newLogEntry.Created = DateTime.Now;
            newLogEntry.LogEntryCategoryID = logEntryCategory;
            newLogEntry.LogEntryLiteralName = "";
            newLogEntry.LogEntryPriorityID = LogEntryPriorities.Low;
            newLogEntry.LogEntrySourceID = source;
            newLogEntry.LogEntrySubCategoryID = logEntrySubCategory;
            newLogEntry.LogEntrySubSubCategoryID = logEntrySubSubCategory;
            newLogEntry.LogEntryTypeID = LogEntryTypes.Email;
            newLogEntry.Username = username;

            EmailLogEntry emailLogEntry = GetCustomEmailLogEntry(newLogEntry);
            // The GUID is set on the entity that the email entry wraps, after
            // GetCustomEmailLogEntry has attached it.
            emailLogEntry.LogEntry.LogEntryID = System.Guid.NewGuid();

            // A null message still writes the email entry, just without an email detail row.
            if (emailMessage != null)
            {
                Entities.LogEntryDetailEmail detail = new Entities.LogEntryDetailEmail();
                // Several attachments, and below several addresses, are joined into one string
                // separated by ", ".
                detail.AttachmentNames = Data.Conversion.Collections.ToStringOf<Attachment>(emailMessage.Attachments, ", ", new Data.Conversion.Lists.MemberToStringOf<Attachment>(Data.Conversion.Mail.AttachmentToStringForAddress));
                detail.Body = emailMessage.Body;
                // The body type is recorded so the body can be shown as HTML or as plain text.
                if (emailMessage.IsBodyHtml)
                    detail.BodyType = LogEntryDetailEmailBodyTypes.Html;
                else
                    detail.BodyType = LogEntryDetailEmailBodyTypes.PlainText;

                detail.HeaderBlindCarbonCopy = Data.Conversion.Collections.ToStringOf<MailAddress>(emailMessage.Bcc, ", ", new Data.Conversion.Lists.MemberToStringOf<MailAddress>(Data.Conversion.Mail.MailAddressToStringForAddress));
                detail.HeaderCarbonCopy = Data.Conversion.Collections.ToStringOf<MailAddress>(emailMessage.CC, ", ", new Data.Conversion.Lists.MemberToStringOf<MailAddress>(Data.Conversion.Mail.MailAddressToStringForAddress));
                detail.HeaderFrom = emailMessage.From.Address;
                detail.HeaderSubject = emailMessage.Subject;
                detail.HeaderTo = Data.Conversion.Collections.ToStringOf<MailAddress>(emailMessage.To, ", ", new Data.Conversion.Lists.MemberToStringOf<MailAddress>(Data.Conversion.Mail.MailAddressToStringForAddress));

                emailLogEntry.EmailDetails.Add(detail);
            }

            // Email entries do not pass through LogAChange, so its exception handling does not
            // cover them, and an exception from this write reaches the caller.
            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(emailLogEntry);
        }

        #region Printer Group Specific Activity Logging

        /// <summary>
        /// Logs an activity concerning creation of a (Printer) Group Status Alert.
        /// </summary>
        public static void LogPrinterGroupStatusAlertAdd(string printerGroupName, string statusAlertProfileName,
            LogEntrySources source, string username, string sourceIPAddress, string description,
            List<LogEntryDetailChange> logEntryDetailChanges)
        {
            // Add and change pass the caller's details straight through, while the delete variant
            // builds its own.
            LogEntry LogEntry = GetPrinterGroupStatusAlertLogEntry(LogEntryTypes.Add, printerGroupName, statusAlertProfileName,
                source, username, sourceIPAddress, description);

            LogAChange(LogEntry, logEntryDetailChanges);
        }

        /// <summary>
        /// Logs an activity concerning modification of a (Printer) Group Status Alert.
        /// </summary>
        public static void LogPrinterGroupStatusAlertChanges(string printerGroupName, string statusAlertProfileName,
            LogEntrySources source, string username, string sourceIPAddress, string description,
            List<LogEntryDetailChange> logEntryDetailChanges)
        {
            LogEntry LogEntry = GetPrinterGroupStatusAlertLogEntry(LogEntryTypes.Change, printerGroupName, statusAlertProfileName,
                source, username, sourceIPAddress, description);

            LogAChange(LogEntry, logEntryDetailChanges);
        }

        /// <summary>
        /// Logs an activity concerning deletion of a (Printer) Group Status Alert.
        /// </summary>
        public static void LogPrinterGroupStatusAlertDelete(string printerGroupName, string statusAlertProfileName,
            LogEntrySources source, string username, string sourceIPAddress, string description)
        {
            LogEntry LogEntry = GetPrinterGroupStatusAlertLogEntry(LogEntryTypes.Delete, printerGroupName, statusAlertProfileName,
                source, username, sourceIPAddress, description);

            // A delete receives no details from the caller, so this method builds the name and
            // action rows itself.
            List<LogEntryDetailChange> LogEntryDetailChanges = new List<LogEntryDetailChange>();

            // Name
            string logEntryDetailChangeName = "SDE_NAME";
            LogEntryDetailChange logEntryDetailChangeEntity = new LogEntryDetailChange(logEntryDetailChangeName);

            // The old value is a resource key format string, with the profile name as its single
            // string part.
            LogEntryDetailChangeOldValue logEntryDetailChangeOldValueEntity =
                new LogEntryDetailChangeOldValue("SDE_FMTSTR", LogEntryFormatStringTypes.ResourceKey);
            logEntryDetailChangeOldValueEntity.ValueParts.Add(
                new LogEntryDetailChangeOldValuePart(statusAlertProfileName, LogEntryValueTypes.String));
            logEntryDetailChangeEntity.OldValues.Add(logEntryDetailChangeOldValueEntity);

            // Inserting at index 0 puts the name row ahead of anything already in the list.
            LogEntryDetailChanges.Insert(0, logEntryDetailChangeEntity);

            // Action
            logEntryDetailChangeName = "SDE_ACTION";
            logEntryDetailChangeEntity = new LogEntryDetailChange(logEntryDetailChangeName);

            // The delete action carries only a resource key and no value parts.
            logEntryDetailChangeOldValueEntity = new LogEntryDetailChangeOldValue("SDE_DELETE", LogEntryFormatStringTypes.ResourceKey);
            logEntryDetailChangeEntity.OldValues.Add(logEntryDetailChangeOldValueEntity);

            // This is also inserted at index 0, so the final order is the action first, then the
            // name. LogAChange then gives them order indices 0 and 1.
            LogEntryDetailChanges.Insert(0, logEntryDetailChangeEntity);

            LogAChange(LogEntry, LogEntryDetailChanges);
        }

        /// <summary>
        /// Logs an activity concerning creation of a (Printer) Group Configuration.
        /// </summary>
        public static void LogPrinterGroupConfigurationAdd(string printerGroupName, LogEntrySources source,
            string username, string sourceIPAddress, string description,
            List<LogEntryDetailChange> logEntryDetailChanges)
        {
            LogEntry LogEntry = GetPrinterGroupConfigurationLogEntry(LogEntryTypes.Add, printerGroupName,
                source, username, sourceIPAddress, description);

            LogAChange(LogEntry, logEntryDetailChanges);
        }

        /// <summary>
        /// Logs an activity concerning modification of a (Printer) Group Configuration.
        /// </summary>
        public static void LogPrinterGroupConfigurationChanges(string printerGroupName, LogEntrySources source,
            string username, string sourceIPAddress, string description,
            List<LogEntryDetailChange> logEntryDetailChanges)
        {
            LogEntry LogEntry = GetPrinterGroupConfigurationLogEntry(LogEntryTypes.Change, printerGroupName,
                source, username, sourceIPAddress, description);

            LogAChange(LogEntry, logEntryDetailChanges);
        }

        /// <summary>
        /// Logs an activity concerning deletion of a (Printer) Group Configuration.
        /// </summary>
        public static void LogPrinterGroupConfigurationDelete(string printerGroupName, LogEntrySources source,
            string username, string sourceIPAddress, string description)
        {
            LogEntry LogEntry = GetPrinterGroupConfigurationLogEntry(LogEntryTypes.Delete, printerGroupName,
                source, username, sourceIPAddress, description);

            // This is a delete with no detail rows, written through the empty-list overload.
            LogAChange(LogEntry);
        }

        #endregion

        #region Add methods

        /// <summary>
        /// Logs an activity concerning modification of Network Usage Configuration Entries.
        /// </summary>
        public static void LogNetworkUsageConfigurationChanges(LogEntrySources source, string username,
            List<LogEntryDetailChange> logEntryDetailChanges, string SourceIPAddress, string Description, short EventID)
        {

            LogEntry newLogEntry = new LogEntry();

            newLogEntry.Created = DateTime.Now;
            newLogEntry.LogEntryCategoryID = LogEntryCategories.ServerActivity;
            newLogEntry.LogEntryPriorityID = LogEntryPriorities.Low;
            newLogEntry.LogEntrySourceID = source;
            newLogEntry.LogEntrySubCategoryID = LogEntrySubCategories.ServerSettings;
            newLogEntry.LogEntrySubSubCategoryID = LogEntrySubSubCategories.NetworkUsageSettings;
            newLogEntry.LogEntryTypeID = LogEntryTypes.Change;
            newLogEntry.Username = username;
            newLogEntry.SourceAddress = SourceIPAddress;
            newLogEntry.Description = Description;
            newLogEntry.EventID = EventID;

            LogAChange(newLogEntry, logEntryDetailChanges);
        }

        /// <summary>
        /// Logs an activity concerning modification of Obrefen Services Manager Configuration Entries.
        /// </summary>
        public static void LogObrefenServicesManagerChanges(LogEntrySources source, string username,
            List<LogEntryDetailChange> logEntryDetailChanges, string SourceIPAddress, string Description, short EventID)
        {

            LogEntry newLogEntry = new LogEntry();

            newLogEntry.Created = DateTime.Now;
            newLogEntry.LogEntryCategoryID = LogEntryCategories.ServerActivity;
            newLogEntry.LogEntryPriorityID = LogEntryPriorities.Low;
            newLogEntry.LogEntrySourceID = source;
            newLogEntry.LogEntrySubCategoryID = LogEntrySubCategories.ObrefenServicesManager;
            newLogEntry.LogEntrySubSubCategoryID = LogEntrySubSubCategories.ObrefenServicesManager;
            newLogEntry.LogEntryTypeID = LogEntryTypes.Change;
            newLogEntry.Username = username;
            newLogEntry.SourceAddress = SourceIPAddress;
            newLogEntry.Description = Description;
            newLogEntry.EventID = EventID;

            LogAChange(newLogEntry, logEntryDetailChanges);
        }

        /// <summary>
        /// Logs an activity concerning modification of Policy Entries.
        /// </summary>
        public static void LogPolicyChanges(LogEntrySources source, string username,
            List<LogEntryDetailChange> logEntryDetailChanges, string SourceIPAddress, string Description, short EventID, bool isUpdate)
        {

            var newLogEntry = new LogEntry();

            newLogEntry.Created = DateTime.Now;
            newLogEntry.LogEntryCategoryID = LogEntryCategories.Security;
            newLogEntry.LogEntryPriorityID = LogEntryPriorities.Low;
            newLogEntry.LogEntrySourceID = source;
            newLogEntry.LogEntrySubCategoryID = LogEntrySubCategories.InitialPolicies;
            // The flag sets both the sub-sub-category and the type, so an update is PolicyUpdated
            // and Update, and a create is PolicyCreated and Create.
            if (isUpdate == true)
            {
                newLogEntry.LogEntrySubSubCategoryID = LogEntrySubSubCategories.PolicyUpdated;
                newLogEntry.LogEntryTypeID = LogEntryTypes.Update;
            }
            else
            {
                newLogEntry.LogEntrySubSubCategoryID = LogEntrySubSubCategories.PolicyCreated;
                newLogEntry.LogEntryTypeID = LogEntryTypes.Create;
            }
            newLogEntry.Username = username;
            newLogEntry.SourceAddress = SourceIPAddress;
            newLogEntry.Description = Description;
            newLogEntry.EventID = EventID;

            LogAChange(newLogEntry, logEntryDetailChanges);
        }

        /// <summary>
        /// Logs an activity concerning modification of Email And External Server Configuration Entries.
        /// </summary>
        public static void LogEmailAndExternalServerChanges(LogEntrySources source, string username,
            List<LogEntryDetailChange> logEntryDetailChanges, string SourceIPAddress, string Description, short EventID)
        {

            LogEntry newLogEntry = new LogEntry();

            newLogEntry.Created = DateTime.Now;
            newLogEntry.LogEntryCategoryID = LogEntryCategories.ServerActivity;
            newLogEntry.LogEntryPriorityID = LogEntryPriorities.Low;
            newLogEntry.LogEntrySourceID = source;
            newLogEntry.LogEntrySubCategoryID = LogEntrySubCategories.ServerSettings;
            newLogEntry.LogEntrySubSubCategoryID = LogEntrySubSubCategories.EmailandExternalServerSettings;
            newLogEntry.LogEntryTypeID = LogEntryTypes.Change;
            newLogEntry.Username = username;
            newLogEntry.SourceAddress = SourceIPAddress;
            newLogEntry.Description = Description;
            newLogEntry.EventID = EventID;

            LogAChange(newLogEntry, logEntryDetailChanges);
        }

        /// <summary>
        /// Logs an activity concerning modification of Upgrade Printer Entries.
        /// </summary>
        public static void LogUpgradePrinters(LogEntrySources source, string username,
            List<LogEntryDetailChange> logEntryDetailChanges, string SourceIPAddress,
            string Description, short EventID, string LiteralName, LogEntryTypes LogEntryType)
        {

            LogEntry newLogEntry = new LogEntry();

            newLogEntry.Created = DateTime.Now;
            newLogEntry.LogEntryCategoryID = LogEntryCategories.Upgrade;
            newLogEntry.LogEntryPriorityID = LogEntryPriorities.Low;
            newLogEntry.LogEntrySourceID = source;
            newLogEntry.LogEntrySubCategoryID = LogEntrySubCategories.UpgradeTasks;
            newLogEntry.LogEntrySubSubCategoryID = LogEntrySubSubCategories.UpgradePrinters;
            // The caller chooses the entry type here, unlike the fixed Change used by the settings
            // methods.
            newLogEntry.LogEntryTypeID = LogEntryType;
            newLogEntry.Username = username;
            newLogEntry.SourceAddress = SourceIPAddress;
            newLogEntry.Description = Description;
            newLogEntry.EventID = EventID;
            newLogEntry.LogEntryLiteralName = LiteralName;

            LogAChange(newLogEntry, logEntryDetailChanges);

        }

        /// <summary>
        /// Logs an activity concerning modification of Printer Clones Entries.
        /// </summary>
        public static void LogPrinterClone(LogEntrySources source, string username,
            List<LogEntryDetailChange> logEntryDetailChanges, string SourceIPAddress,
            string Description, short EventID, string LiteralName, LogEntryTypes LogEntryType)
        {

            LogEntry newLogEntry = new LogEntry();

            newLogEntry.Created = DateTime.Now;
            newLogEntry.LogEntryCategoryID = LogEntryCategories.DeviceSettingsChanges;
            newLogEntry.LogEntryPriorityID = LogEntryPriorities.Low;
            newLogEntry.LogEntrySourceID = source;
            newLogEntry.LogEntrySubCategoryID = LogEntrySubCategories.ClonePrinter;
            newLogEntry.LogEntrySubSubCategoryID = LogEntrySubSubCategories.Printers;
            newLogEntry.LogEntryTypeID = LogEntryType;
            newLogEntry.Username = username;
            newLogEntry.SourceAddress = SourceIPAddress;
            newLogEntry.Description = Description;
            newLogEntry.EventID = EventID;
            newLogEntry.LogEntryLiteralName = LiteralName;

            LogAChange(newLogEntry, logEntryDetailChanges);
        }

        /// <summary>
        /// Logs an activity concerning modification of Firmware Policy and Firmware Revision Policy Entries.
        /// </summary>
        public static void LogFirmwarePolicy(LogEntrySources source, string username, List<LogEntryDetailChange> logEntryDetailChanges, string SourceIPAddress,
            string Description, short EventID, string LiteralName, LogEntryTypes LogEntryType,
            LogEntrySubSubCategories subSubCategory)
        {

            LogEntry newLogEntry = new LogEntry();

            newLogEntry.Created = DateTime.Now;
            newLogEntry.LogEntryCategoryID = LogEntryCategories.Upgrade;
            newLogEntry.LogEntryPriorityID = LogEntryPriorities.Low;
            newLogEntry.LogEntrySourceID = source;
            newLogEntry.LogEntrySubCategoryID = LogEntrySubCategories.UpgradeTasks;
            // The caller's sub-sub-category tells firmware policy entries apart from firmware
            // revision policy entries.
            newLogEntry.LogEntrySubSubCategoryID = subSubCategory;
            newLogEntry.LogEntryTypeID = LogEntryType;
            newLogEntry.Username = username;
            newLogEntry.SourceAddress = SourceIPAddress;
            newLogEntry.Description = Description;
            newLogEntry.EventID = EventID;
            newLogEntry.LogEntryLiteralName = LiteralName;

            LogAChange(newLogEntry, logEntryDetailChanges);
        }

        /// <summary>
        /// Logs an activity concerning modification of Password Policy Entries.
        /// </summary>
        public static void LogPasswordPolicy(LogEntrySources source, string username,
            List<LogEntryDetailChange> logEntryDetailChanges, string SourceIPAddress,
            string Description, short EventID, string LiteralName, LogEntryTypes LogEntryType, LogEntrySubSubCategories subSubCategory)
        {

            LogEntry newLogEntry = new LogEntry();

            newLogEntry.Created = DateTime.Now;
            newLogEntry.LogEntryCategoryID = LogEntryCategories.Security;
            newLogEntry.LogEntryPriorityID = LogEntryPriorities.Low;
            newLogEntry.LogEntrySourceID = source;
            newLogEntry.LogEntrySubCategoryID = LogEntrySubCategories.DiscoveredPolicies;
            newLogEntry.LogEntrySubSubCategoryID = subSubCategory;
            newLogEntry.LogEntryTypeID = LogEntryType;
            newLogEntry.Username = username;
            newLogEntry.SourceAddress = SourceIPAddress;
            newLogEntry.Description = Description;
            newLogEntry.EventID = EventID;
            newLogEntry.LogEntryLiteralName = LiteralName;

            LogAChange(newLogEntry, logEntryDetailChanges);

        }

        /// <summary>
        /// Logs an activity concerning modification of Printers Entries.
        /// </summary>
        public static void LogPrinters(LogEntrySources source, string username, List<LogEntryDetailChange> logEntryDetailChanges,
            string SourceIPAddress, string Description, short EventID, string LiteralName, LogEntryTypes LogEntryType,
            LogEntrySubCategories logEntrySubCategoryID, LogEntrySubSubCategories logEntrySubSubCategoryID)
        {

            LogEntry newLogEntry = new LogEntry();

            newLogEntry.Created = DateTime.Now;
            newLogEntry.LogEntryCategoryID = LogEntryCategories.ServerActivity;
            newLogEntry.LogEntryPriorityID = LogEntryPriorities.Low;
            newLogEntry.LogEntrySourceID = source;
            // Both sub-category levels come from the caller; only the category and priority are
            // fixed.
            newLogEntry.LogEntrySubCategoryID = logEntrySubCategoryID;
            newLogEntry.LogEntrySubSubCategoryID = logEntrySubSubCategoryID;
            newLogEntry.LogEntryTypeID = LogEntryType;
            newLogEntry.Username = username;
            newLogEntry.SourceAddress = SourceIPAddress;
            newLogEntry.Description = Description;
            newLogEntry.EventID = EventID;
            newLogEntry.LogEntryLiteralName = LiteralName;

            LogAChange(newLogEntry, logEntryDetailChanges);
        }

        /// <summary>
        /// Logs an activity concerning modification of Customer Entries.
        /// </summary>
        public static void LogCustomers(LogEntrySources source, string username, List<LogEntryDetailChange> logEntryDetailChanges,
            string SourceIPAddress, string Description, short EventID, string LiteralName, LogEntryTypes LogEntryType,
            LogEntrySubSubCategories logEntrySubSubCategoryID)
        {

            LogEntry newLogEntry = new LogEntry();

            newLogEntry.Created = DateTime.Now;
            newLogEntry.LogEntryCategoryID = LogEntryCategories.ServerActivity;
            newLogEntry.LogEntryPriorityID = LogEntryPriorities.Low;
            newLogEntry.LogEntrySourceID = source;
            newLogEntry.LogEntrySubCategoryID = LogEntrySubCategories.DataAdmin;
            newLogEntry.LogEntrySubSubCategoryID = logEntrySubSubCategoryID;
            newLogEntry.LogEntryTypeID = LogEntryType;
            newLogEntry.Username = username;
            newLogEntry.SourceAddress = SourceIPAddress;
            newLogEntry.Description = Description;
            newLogEntry.EventID = EventID;
            newLogEntry.LogEntryLiteralName = LiteralName;

            LogAChange(newLogEntry, logEntryDetailChanges);

        }

        /// <summary>
        /// Logs an activity concerning modification of Device-Based Job Accounting Entries.
        /// </summary>
        public static void LogDeviceBasedJobAccountingChanges(LogEntrySources source, string username,
            List<LogEntryDetailChange> logEntryDetailChanges, string SourceIPAddress, string Description, short EventID)
        {

            LogEntry newLogEntry = new LogEntry();

            newLogEntry.Created = DateTime.Now;
            newLogEntry.LogEntryCategoryID = LogEntryCategories.ServerActivity;
            newLogEntry.LogEntryPriorityID = LogEntryPriorities.Low;
            newLogEntry.LogEntrySourceID = source;
            newLogEntry.LogEntrySubCategoryID = LogEntrySubCategories.DeviceBasedJobAccounting;
            // No sub-sub-category is set for device-based job accounting entries.
            newLogEntry.LogEntryTypeID = LogEntryTypes.Change;
            newLogEntry.Username = username;
            newLogEntry.SourceAddress = SourceIPAddress;
            newLogEntry.Description = Description;
            newLogEntry.EventID = EventID;

            LogAChange(newLogEntry, logEntryDetailChanges);
        }

        /// <summary>
        /// Logs an activity concerning modification of McAfee Embedded Control Entries.
        /// </summary>
        public static void LogMcAfeeEmbeddedControlChanges(LogEntrySources source, string username,
            List<LogEntryDetailChange> logEntryDetailChanges, string SourceIPAddress, string Description, short EventID)
        {

            LogEntry newLogEntry = new LogEntry();

            newLogEntry.Created = DateTime.Now;
            newLogEntry.LogEntryCategoryID = LogEntryCategories.ServerActivity;
            newLogEntry.LogEntryPriorityID = LogEntryPriorities.Low;
            newLogEntry.LogEntrySourceID = source;
            newLogEntry.LogEntrySubCategoryID = LogEntrySubCategories.MCafeeEmbeddedControl;
            newLogEntry.LogEntryTypeID = LogEntryTypes.Change;
            newLogEntry.Username = username;
            newLogEntry.SourceAddress = SourceIPAddress;
            newLogEntry.Description = Description;
            newLogEntry.EventID = EventID;

            LogAChange(newLogEntry, logEntryDetailChanges);
        }

        /// <summary>
        /// Logs an activity concerning modification of different Reports printer attributes
        /// </summary>
        public static void LogReportConfigurationChanges(LogEntrySources source, string reportType,
            string username, List<LogEntryDetailChange> logEntryDetailChanges,
            string sourceIPAddress, string description)
        {

            LogEntry newLogEntry = new LogEntry();

            newLogEntry.Created = DateTime.Now;
            newLogEntry.LogEntryCategoryID = LogEntryCategories.Reports;
            newLogEntry.LogEntryPriorityID = LogEntryPriorities.Low;
            // The report type is stored as the literal name. No sub-category is set here.
            newLogEntry.LogEntryLiteralName = reportType;
            newLogEntry.LogEntrySourceID = source;
            newLogEntry.LogEntryTypeID = LogEntryTypes.Change;
            newLogEntry.Username = username;
            newLogEntry.SourceAddress = sourceIPAddress;
            newLogEntry.Description = description;
            // Report entries always use this fixed event ID; callers cannot choose another.
            newLogEntry.EventID = 2700;

            LogAChange(newLogEntry, logEntryDetailChanges);
        }

        /// <summary>
        /// Logs an activity concerning modification of Designated Linked Printers Configuration Tasks.
        /// </summary>
        public static void LogConfigurationTaskChanges(bool isNewTask, LogEntrySources source,
            string username, string taskName, List<LogEntryDetailChange> logEntryDetailChanges,
            string SourceIPAddress, string Description)
        {

            LogEntry newLogEntry = new LogEntry();

            newLogEntry.Created = DateTime.Now;
            newLogEntry.LogEntryCategoryID = LogEntryCategories.Configuration;
            newLogEntry.LogEntryPriorityID = LogEntryPriorities.Low;
            newLogEntry.LogEntrySubCategoryID = LogEntrySubCategories.ConfigurationTasks;
            // A new task is logged as Add, and any other task as Change. The event ID is fixed at
            // 2100.
            if (isNewTask == true)
            {
                newLogEntry.LogEntryTypeID = LogEntryTypes.Add;
            }
            else
            {
                newLogEntry.LogEntryTypeID = LogEntryTypes.Change;
            }
            newLogEntry.LogEntrySourceID = source;
            newLogEntry.LogEntryLiteralName = taskName;
            newLogEntry.Username = username;
            newLogEntry.SourceAddress = SourceIPAddress;
            newLogEntry.Description = Description;
            newLogEntry.EventID = 2100;

            LogAChange(newLogEntry, logEntryDetailChanges);

        }

        /// <summary>
        /// Logs an activity concerning modification of Designated Print Drivers Sets Entries.
        /// </summary>
        public static void LogConfigurationSetChanges(bool isNewSet, LogEntrySources source, string username, string setID,
            List<LogEntryDetailChange> logEntryDetailChanges, string SourceIPAddress, LogEntryTypes LogEntryType, string Description)
        {
            LogEntry newLogEntry = new LogEntry();

            newLogEntry.Created = DateTime.Now;
            newLogEntry.LogEntryCategoryID = LogEntryCategories.ServerActivity;
            newLogEntry.LogEntryPriorityID = LogEntryPriorities.Low;
            newLogEntry.LogEntrySubCategoryID = LogEntrySubCategories.InitialPolicies;
            newLogEntry.LogEntrySubSubCategoryID = LogEntrySubSubCategories.ConfigurationSets;
            // A new set is logged as Add, and an existing one as Change.
            if (isNewSet == true)
            {
                newLogEntry.LogEntryTypeID = LogEntryTypes.Add;
            }
            else
            {
                newLogEntry.LogEntryTypeID = LogEntryTypes.Change;
            }
            newLogEntry.LogEntrySourceID = source;
            newLogEntry.LogEntryLiteralName = setID;
            newLogEntry.Username = username;
            newLogEntry.SourceAddress = SourceIPAddress;
            newLogEntry.Description = Description;
            // Configuration set entries always use event ID 1900.
            newLogEntry.EventID = 1900;

            LogAChange(newLogEntry, logEntryDetailChanges);

        }

        /// <summary>
        /// Logs an activity concerning modification of Auto Discovery settings Entries.
        /// </summary>
        public static void LogAutoDiscovery(LogEntrySources source, string username,
            List<LogEntryDetailChange> logEntryDetailChanges, string SourceIPAddress, string Description,
            short EventID, string LiteralName, LogEntryTypes LogEntryType, LogEntrySubSubCategories subSubCategory)
        {
            LogEntry newLogEntry = new LogEntry();

            newLogEntry.Created = DateTime.Now;
            // Auto discovery entries are logged under the Discovery category, unlike the discovery
            // settings methods above, which use ServerActivity.
            newLogEntry.LogEntryCategoryID = LogEntryCategories.Discovery;
            newLogEntry.LogEntryPriorityID = LogEntryPriorities.Low;
            newLogEntry.LogEntrySourceID = source;
            newLogEntry.LogEntrySubCategoryID = LogEntrySubCategories.AutoDiscoverySettings;
            newLogEntry.LogEntrySubSubCategoryID = subSubCategory;
            newLogEntry.LogEntryTypeID = LogEntryType;
            newLogEntry.Username = username;
            newLogEntry.SourceAddress = SourceIPAddress;
            newLogEntry.Description = Description;
            newLogEntry.EventID = EventID;
            newLogEntry.LogEntryLiteralName = LiteralName;

            LogAChange(newLogEntry, logEntryDetailChanges);

        }

        #endregion

        #region Utility methods

        /// <summary>
        /// Populates and returns an change log entry with some default values.
        /// </summary>
        private static ChangeLogEntry GetCustomChangeLogEntry(LogEntry logEntry)
        {
            ChangeLogEntry customLogEntry = new ChangeLogEntry();

            // Enterprise Library routes entries by category, so a listener must be configured for
            // "Activity" for these entries to be stored.
            customLogEntry.Categories.Add("Activity");
            customLogEntry.LogEntry = logEntry.Entity;
            // The list starts empty, and LogAChange fills it in detail order.
            customLogEntry.ChangeDetails = new List<Entities.LogEntryDetailChange>();

            return customLogEntry;

        }

        /// <summary>
        /// Populates and returns an email log entry with some default values.
        /// </summary>
        private static EmailLogEntry GetCustomEmailLogEntry(LogEntry logEntry)
        {
            EmailLogEntry customLogEntry = new EmailLogEntry();

            // This uses the same "Activity" category as change entries, so both kinds go to the
            // same listeners.
            customLogEntry.Categories.Add("Activity");
            customLogEntry.LogEntry = logEntry.Entity;
            customLogEntry.EmailDetails = new List<Entities.LogEntryDetailEmail>();

            return customLogEntry;
        }

        /// <summary>
        /// Populates and returns a discovery method log entry with some default values.
        /// </summary>
        private static LogEntry GetDiscoveryMethodLogEntry(LogEntryTypes logEntryType, string discoveryMethodName,
            LogEntrySources source, string username, string SourceIPAddress, string Description)
        {
            LogEntry logEntry = new LogEntry();

            logEntry.Created = DateTime.Now;
            logEntry.LogEntryCategoryID = LogEntryCategories.ServerActivity;
            logEntry.LogEntryLiteralName = discoveryMethodName;
            logEntry.LogEntryPriorityID = LogEntryPriorities.Low;
            logEntry.LogEntrySourceID = source;
            logEntry.LogEntrySubCategoryID = LogEntrySubCategories.DiscoverySettings;
            logEntry.LogEntrySubSubCategoryID = LogEntrySubSubCategories.Printer;
            logEntry.LogEntryTypeID = logEntryType;
            logEntry.Username = username;
            logEntry.SourceAddress = SourceIPAddress;
            logEntry.Description = Description;
            logEntry.EventID = DISCOVERY_LOG_EVENT_ID;

            return logEntry;
        }

        /// <summary>
        /// Populates and returns a printer group configuration log entry with some default values.
        /// </summary>
        private static LogEntry GetPrinterGroupConfigurationLogEntry(LogEntryTypes logEntryType, string groupName,
            LogEntrySources source,
            string username, string sourceIPAddress, string description)
        {
            LogEntry logEntry = new LogEntry();

            logEntry.Created = DateTime.Now;
            logEntry.LogEntryLiteralName = groupName;
            logEntry.LogEntryCategoryID = LogEntryCategories.Configuration;
            logEntry.LogEntryPriorityID = LogEntryPriorities.Low;
            logEntry.LogEntrySourceID = source;
            logEntry.LogEntrySubCategoryID = LogEntrySubCategories.GroupConfigurations;
            logEntry.LogEntryTypeID = logEntryType;
            logEntry.Username = username;
            logEntry.SourceAddress = sourceIPAddress;
            logEntry.Description = description;
            // All printer group configuration entries, whether add, change or delete, share event
            // ID 1500.
            logEntry.EventID = 1500;

            return logEntry;
        }

        /// <summary>
        /// Populates and returns a printer group status alert log entry with some default values.
        /// </summary>
        private static LogEntry GetPrinterGroupStatusAlertLogEntry(LogEntryTypes logEntryType, string groupName,
            string statusAlertProfileName, LogEntrySources source, string username, string sourceIPAddress,
            string description)
        {
            LogEntry logEntry = new LogEntry();

            logEntry.Created = DateTime.Now;
            logEntry.LogEntryLiteralName = statusAlertProfileName;
            logEntry.LogEntryLiteralName = groupName;
            logEntry.LogEntryCategoryID = LogEntryCategories.Configuration;
            logEntry.LogEntryPriorityID = LogEntryPriorities.Low;
            logEntry.LogEntrySourceID = source;
            logEntry.LogEntrySubCategoryID = LogEntrySubCategories.StatusAlertProfiles;
            logEntry.SourceAddress = sourceIPAddress;
            logEntry.Description = description;
            logEntry.LogEntryTypeID = logEntryType;
            logEntry.Username = username;
            // All printer group status alert entries share event ID 1600, whatever their type.
            logEntry.EventID = 1600;

            return logEntry;
        }

        /// <summary>
        /// Shared method for all the audit log methods in this class.
        /// </summary>
        private static void LogAChange(LogEntry logEntry)
        {
            // An empty list rather than null, so the XML copy is still built when the setting is
            // on.
            List<LogEntryDetailChange> logEntryDetailChanges = new List<LogEntryDetailChange>();
            LogAChange(logEntry, logEntryDetailChanges);
        }

        /// <summary>
        /// Shared method for all the audit log methods in this class.
        /// </summary>
        private static void LogAChange(LogEntry logEntry,
            List<LogEntryDetailChange> logEntryDetailChanges)
        {
            // Only these four exception types are caught and sent to ErrorLog, so an audit failure
            // of these kinds never reaches the caller. Any other exception from building or
            // writing the entry still propagates.
            try
            {

                ChangeLogEntry customLogEntry = GetCustomChangeLogEntry(logEntry);
                // Every write gets a fresh GUID, so logging the same LogEntry twice produces two
                // distinct audit rows.
                customLogEntry.LogEntry.LogEntryID = System.Guid.NewGuid();

                // A null list still writes the entry, but with no change details and no XML copy.
                // An empty list, as the one-argument overload passes, still builds the XML copy
                // when event viewer logging is on, with an empty Detail element.
                if (logEntryDetailChanges != null)
                {
                    // The setting is read again on every call, so switching event viewer auditing
                    // on or off affects the next entry written.
                    var globalSettings = new GlobalSettings();
                    if (globalSettings.gs_EventViewerAuditLogging == true)
                    {
                        XmlDocument xmlDoc = new XmlDocument();

                        XmlElement xmlDocDocumentElement = xmlDoc.DocumentElement;

                        XmlNode xmlLogEntry = xmlDoc.CreateElement("LogEntry");
                        // LogEntry becomes the document root, and every later element hangs
                        // beneath it, because an XmlDocument accepts only one root element.
                        xmlDoc.AppendChild(xmlLogEntry);

                        XmlNode xmlID = xmlDoc.CreateElement("ID");
                        xmlID.InnerText = Convert.ToString(logEntry.LogEntryID);
                        xmlLogEntry.AppendChild(xmlID);

                        xmlID = xmlDoc.CreateElement("Created");
                        // This is the time the XML is built, not the entry's Created value.
                        // Convert.ToString formats it in the current culture.
                        xmlID.InnerText = Convert.ToString(DateTime.Now);
                        xmlLogEntry.AppendChild(xmlID);

                        xmlID = xmlDoc.CreateElement("UserName");
                        xmlID.InnerText = Convert.ToString(logEntry.Username);
                        xmlLogEntry.AppendChild(xmlID);

                        xmlID = xmlDoc.CreateElement("SourceAddress");
                        xmlID.InnerText = Convert.ToString(logEntry.SourceAddress);
                        xmlLogEntry.AppendChild(xmlID);

                        xmlID = xmlDoc.CreateElement("Category");
                        xmlID.InnerText = Convert.ToString(logEntry.LogEntryCategoryLocalized);
                        xmlLogEntry.AppendChild(xmlID);

                        xmlID = xmlDoc.CreateElement("SubCategory");
                        xmlID.InnerText = Convert.ToString(logEntry.LogEntrySubCategoryLocalized);
                        xmlLogEntry.AppendChild(xmlID);

                        xmlID = xmlDoc.CreateElement("SubSubCategory");
                        xmlID.InnerText = Convert.ToString(logEntry.LogEntrySubSubCategoryLocalized);
                        xmlLogEntry.AppendChild(xmlID);

                        xmlID = xmlDoc.CreateElement("LiteralName");
                        xmlID.InnerText = Convert.ToString(logEntry.LogEntryLiteralName);
                        xmlLogEntry.AppendChild(xmlID);

                        xmlID = xmlDoc.CreateElement("Priority");
                        xmlID.InnerText = Convert.ToString(logEntry.LogEntryPriorityLocalized);
                        xmlLogEntry.AppendChild(xmlID);

                        xmlID = xmlDoc.CreateElement("Type");
                        xmlID.InnerText = Convert.ToString(logEntry.LogEntryTypeLocalized);
                        xmlLogEntry.AppendChild(xmlID);

                        xmlID = xmlDoc.CreateElement("Description");
                        xmlID.InnerText = Convert.ToString(logEntry.DescriptionLocalized);
                        xmlLogEntry.AppendChild(xmlID);

                        // Every change becomes one Item under Detail, with Name as an attribute
                        // and the old and new values as comma-separated text.
                        XmlNode xmlLogEntrys = xmlDoc.CreateElement("Detail");
                        xmlLogEntry.AppendChild(xmlLogEntrys);


                        // Each detail's OrderIndex is its position in the caller's list, so the
                        // list order is the stored order. For example, three changes get 0, 1 and
                        // 2.
                        for (int intVariable = 0; intVariable < logEntryDetailChanges.Count; intVariable++)
                        {
                            XmlNode xmlIndvDetail = xmlDoc.CreateElement("Item");
                            xmlLogEntrys.AppendChild(xmlIndvDetail);

                            XmlAttribute xmlAttrib = xmlDoc.CreateAttribute("Name");
                            xmlAttrib.Value = logEntryDetailChanges[intVariable].NameLocalized;
                            xmlIndvDetail.Attributes.Append(xmlAttrib);

                            XmlNode xmlIndvDetailInner = xmlDoc.CreateElement("OldValue");
                            xmlIndvDetailInner.InnerText = logEntryDetailChanges[intVariable].OldValuesLocalizedAsCommaSeparatedString;
                            xmlIndvDetail.AppendChild(xmlIndvDetailInner);

                            XmlNode xmlIndvDetailInner2 = xmlDoc.CreateElement("NewValue");
                            xmlIndvDetailInner2.InnerText = logEntryDetailChanges[intVariable].NewValuesLocalizedAsCommaSeparatedString;
                            xmlIndvDetail.AppendChild(xmlIndvDetailInner2);

                            // Inner indices are set before the entity is added, so the stored
                            // detail carries its full ordering.
                            SetOrderIndexForNamesOldValuesNewValues(logEntryDetailChanges[intVariable]);
                            logEntryDetailChanges[intVariable].Entity.OrderIndex = intVariable;
                            customLogEntry.ChangeDetails.Add(logEntryDetailChanges[intVariable].Entity);
                        }
                        customLogEntry.XmlLogEntry = xmlDoc;
                    }
                    else
                    {
                        // This numbers details exactly as the XML branch does, so the stored
                        // change details are the same whether or not the event viewer setting is
                        // on.
                        for (int intVariable = 0; intVariable < logEntryDetailChanges.Count; intVariable++)
                        {
                            SetOrderIndexForNamesOldValuesNewValues(logEntryDetailChanges[intVariable]);
                            logEntryDetailChanges[intVariable].Entity.OrderIndex = intVariable;
                            customLogEntry.ChangeDetails.Add(logEntryDetailChanges[intVariable].Entity);
                        }
                    }
                }


                // This runs even when no detail list was given, so a bare entry is still recorded.
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(customLogEntry);
            }
            catch (ArgumentNullException ArgsEx)
            {
                string Error = ArgsEx.ToString();
                ErrorLog.getInstance().logError("Exception while Auditlog log an activity. Details: " + Error);
            }
            catch (ArgumentOutOfRangeException ArgsEx)
            {
                string Error = ArgsEx.ToString();
                ErrorLog.getInstance().logError("Exception while Auditlog log an activity. Details: " + Error);
            }
            catch (InvalidOperationException ArgsEx)
            {
                string Error = ArgsEx.ToString();
                ErrorLog.getInstance().logError("Exception while Auditlog log an activity. Details: " + Error);
            }
            catch (System.Configuration.ConfigurationErrorsException CfgError)
            {
                string errorDetails = CfgError.ToString();
                ErrorLog.getInstance().logError("Exception while Auditlog log an activity. Details: " + errorDetails);
            }

        }

        /// <summary>
        /// Names, old values and new values are each numbered from zero on their own, and value
        /// parts are numbered within their own value. For example, two old values holding 3 and 1
        /// parts get indices 0 and 1, with parts 0, 1, 2 and 0. Names, OldValues and NewValues may
        /// be null, but each value's ValueParts is indexed without a null check.
        /// </summary>
        private static void SetOrderIndexForNamesOldValuesNewValues(LogEntryDetailChange logEntryDetailChange)
        {
            if (logEntryDetailChange.Names != null)
            {
                for (int intCounter = 0; intCounter < logEntryDetailChange.Names.Count; intCounter++)
                {
                    // Lets set the order for the Names items
                    logEntryDetailChange.Names[intCounter].OrderIndex = intCounter;
                }
            }


            if (logEntryDetailChange.OldValues != null)
            {
                for (int intCounter = 0; intCounter < logEntryDetailChange.OldValues.Count; intCounter++)
                {
                    // Lets set the order for the OldValues items
                    logEntryDetailChange.OldValues[intCounter].OrderIndex = intCounter;

                    // Primary ValueParts for OldValues:
                    for (int intCounter2 = 0; intCounter2 < logEntryDetailChange.OldValues[intCounter].ValueParts.Count; intCounter2++)
                    {
                        // Lets set the order for the OldValues value parts
                        logEntryDetailChange.OldValues[intCounter].ValueParts[intCounter2].OrderIndex = intCounter2;
                    }

                }
            }


            if (logEntryDetailChange.NewValues != null)
            {
                for (int intCounter = 0; intCounter < logEntryDetailChange.NewValues.Count; intCounter++)
                {
                    // Lets set the order for the NewValues items
                    logEntryDetailChange.NewValues[intCounter].OrderIndex = intCounter;

                    // The numbering restarts at zero for each new value, matching the old-values
                    // loop above.
                    for (int intCounter2 = 0; intCounter2 < logEntryDetailChange.NewValues[intCounter].ValueParts.Count; intCounter2++)
                    {
                        // Lets set the order for the NewValues value parts
                        logEntryDetailChange.NewValues[intCounter].ValueParts[intCounter2].OrderIndex = intCounter2;
                    }
                }
            }

        }

        #endregion

    }
}
