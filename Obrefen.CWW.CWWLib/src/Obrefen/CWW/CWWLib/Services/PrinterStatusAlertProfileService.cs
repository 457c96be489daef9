using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Xml.XPath;
using System.Xml.Xsl;

using System.Diagnostics;
using System.Windows.Forms;

using System.Net.Mail;

using Obrefen.CWW.CWWLib.Data.Comparison;
using Obrefen.CWW.CWWLib.Data.Conversion;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;
using Lists = Obrefen.CWW.CWWLib.Data.Comparison.Lists;

namespace Obrefen.CWW.CWWLib.Services
{
    /// <summary>
    /// Represents the Printer Status Alert Profile Service.
    /// </summary>
    public class PrinterStatusAlertProfileService : Base
    {
        #region Constructor - PrinterStatusAlertProfileService....
        /// <summary>
        /// Called to create printer status alert profile service object, logging Exceptions and Errors.
        /// </summary>
        public PrinterStatusAlertProfileService(string langID)
        {
            // Only the language is set here. The base class's parameterless constructor builds
            // whatever settings the service needs.
            LangID = langID;
        }
        /// <summary>
        /// Called to create printer status alert profile service object, logging Activities, Exceptions and Errors.
        /// </summary>
        /// <param name="globalSettings">
        /// GlobalSettings contains the "minimum data" required to create a service object.
        /// The alternate constructor does not have a globalSettings parameter and thus the service object must create the globalSettings by itself.
        /// </param>
        public PrinterStatusAlertProfileService(GlobalSettings globalSettings, string langID) : base (globalSettings)
        {
            // The caller supplies the global settings, so this instance can also log activities,
            // not only exceptions and errors.
            LangID = langID;
        }
        #endregion

        /// <summary>
        /// Returns the saved Printer Status Alert Profile settings for the specified alert profile ID.
        /// </summary>
        /// <param name="alertProfileID">The alert profile ID.</param>
        /// <returns>PrinterStatusAlertProfile object.</returns>
        public PrinterStatusAlertProfile GetByAlertProfileID(Int32 alertProfileID)
        {
            // If no row matches the ID, this default profile is returned with only its detailed
            // conditions looked up. That lookup is keyed by an empty Guid.
            PrinterStatusAlertProfile printerStatusAlertSettings = new PrinterStatusAlertProfile();

            // read the database and populate the PrinterStatusAlertSettings object...
            NotifyProfilesDB notifyProfilesDataEntity = new NotifyProfilesDB(Dsn);
            using (System.Data.IDataReader notifyProfilesDataReader = notifyProfilesDataEntity.getGroupNotifyProfilesByProfileID(alertProfileID))
            {
                // Only the first row is read. A profile ID is expected to identify a single row.
                if (notifyProfilesDataReader.Read())
                {
                    // The Guid links this profile to its detailed alert filters. A blank or null
                    // value leaves AlertProfileGuid at Guid.Empty.
                    string alertProfileGuidString = getDBString(notifyProfilesDataReader, "gnp_alertFilterGuid");
                    if (alertProfileGuidString != null && alertProfileGuidString.Length > 0)
                    {
                        try
                        {
                            // Only InvalidOperationException and InvalidCastException are caught
                            // here. Any other exception from parsing the Guid leaves this method.
                            printerStatusAlertSettings.AlertProfileGuid = new Guid(alertProfileGuidString);
                        }
                        catch (InvalidOperationException ex)
                        { ErrorLog.getInstance().logInfo(ex.Message); }
                        catch (InvalidCastException ex)
                        { ErrorLog.getInstance().logInfo(ex.Message); }
                    }

                    printerStatusAlertSettings.ID = alertProfileID;

                    printerStatusAlertSettings.EmailBodyCustomText = (string)notifyProfilesDataReader["gnp_customBodyText"];
                    printerStatusAlertSettings.EmailBodyType = GetEmailBodyType((EmailCustomNoteType)notifyProfilesDataReader["gnp_customNoteType"]);
                    printerStatusAlertSettings.EmailSendEnabled = (bool)notifyProfilesDataReader["gnp_emailEnabled"];
                    printerStatusAlertSettings.EmailSubjectCustomText = (string)notifyProfilesDataReader["gnp_customSubjectText"];
                    // The column stores a "disabled" flag, so it is inverted here. Save inverts it
                    // back when writing.
                    printerStatusAlertSettings.Enabled = !(bool)notifyProfilesDataReader["gnp_disableProfile"];
                    printerStatusAlertSettings.Name = (string)notifyProfilesDataReader["gnp_displayName"];
                    printerStatusAlertSettings.PrinterGroupID = (Int32)notifyProfilesDataReader["gnp_groupID"];

                    // Only the bits from ServiceReq through SnmpAccessDenied are turned into list
                    // entries. Bits outside that range in the stored mask are not loaded.
                    printerStatusAlertSettings.StatusAlertConditions = Bits.GetListFromBitmaskOf<PrinterStatusIDType>((PrinterStatusIDType)getDBInt64(notifyProfilesDataReader, "gnp_statusMask"), PrinterStatusIDType.ServiceReq, PrinterStatusIDType.SnmpAccessDenied);
                    // Supply bits are limited the same way, to the range CyanTonerOut through
                    // ImageDiskError.
                    printerStatusAlertSettings.SupplyAlertConditions = Bits.GetListFromBitmaskOf<ExtendedSuppliesStatus>((ExtendedSuppliesStatus)getDBInt64(notifyProfilesDataReader, "gnp_suppliesStatusMask"), ExtendedSuppliesStatus.CyanTonerOut, ExtendedSuppliesStatus.ImageDiskError);

                    // Threshold
                    printerStatusAlertSettings.ThresholdLeading.Value = (Int32)notifyProfilesDataReader["gnp_thresholdValue"];
                    // The stored units are the units the user chose. The stored value is in
                    // minutes, as the conversion below and TimeSpanUnitsToMinutes in Save show.
                    printerStatusAlertSettings.ThresholdLeading.Units = (TimeSpanUnits)notifyProfilesDataReader["gnp_thresholdUnits"];
                    printerStatusAlertSettings.ThresholdTrailing.Value = (Int32)notifyProfilesDataReader["gnp_trailingEdgeThresholdValue"];
                    printerStatusAlertSettings.ThresholdTrailing.Units = (TimeSpanUnits)notifyProfilesDataReader["gnp_trailingEdgeThresholdUnits"];

                    // This converts the stored minutes back into the chosen units, so the value
                    // shown matches what was entered. For example, 120 minutes with units Hours is
                    // shown as 2.
                    printerStatusAlertSettings.ThresholdLeading.Value = Common.TimeSpanUnitsFromMinutes(printerStatusAlertSettings.ThresholdLeading.Value, printerStatusAlertSettings.ThresholdLeading.Units);
                    // The trailing edge threshold follows the same minutes-to-units rule as the
                    // leading one.
                    printerStatusAlertSettings.ThresholdTrailing.Value = Common.TimeSpanUnitsFromMinutes(printerStatusAlertSettings.ThresholdTrailing.Value, printerStatusAlertSettings.ThresholdTrailing.Units);

                    // If this read fails with either caught exception, a warning is logged and the
                    // operator keeps the profile's default.
                    try
                    {
                        printerStatusAlertSettings.StatusSupplyAndDetailedAlertOperator = (AlertFilterBusiness.AlertFilterOperator)(Int32)notifyProfilesDataReader["gnp_alertFilterOperator"];
                    }
                    catch (InvalidOperationException exInvalidOperationException)
                    {
                        ErrorLog.getInstance().logWarning("Error with data in DB, (AlertFilterBusiness.AlertFilterOperator)(int)dataReader[\"gnp_alertFilterOperator\"]; ex=" + exInvalidOperationException.ToString());
                    }
                    catch (System.Data.SqlClient.SqlException exSqlException)
                    {
                        ErrorLog.getInstance().logWarning("Error with data in DB, (AlertFilterBusiness.AlertFilterOperator)(int)dataReader[\"gnp_alertFilterOperator\"]; ex=" + exSqlException.ToString());
                    }

                    // Printer Fields
                    try
                    {
                        // A null or empty column gives no property names. Empty entries are skipped.
                        string[] propertyNames = (getDBString(notifyProfilesDataReader, "gnp_selectedColumns") ?? String.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string propertyName in propertyNames)
                        {
                            printerStatusAlertSettings.PrinterProperties.Add(propertyName);
                        }
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        // A failure here goes to the Windows event log, not to ErrorLog. The
                        // properties added so far stay in the list.
                        try
                        {
                            System.Diagnostics.EventLog.WriteEntry(ex.Source, ex.Message, System.Diagnostics.EventLogEntryType.Information);
                        }
                        catch (System.Security.SecurityException)
                        {
                            System.Diagnostics.Trace.TraceError(ex.Message);
                        }
                    }

                    // Email - Recipients
                    try
                    {
                        // Recipients are stored as one comma-separated string, the same format
                        // Save writes.
                        string[] recipients = getDBString(notifyProfilesDataReader, "gnp_emailAddresses").Split(',');
                        foreach (string recipient in recipients)
                        {
                            // Split never returns null elements, so this check always passes. An
                            // empty or malformed entry makes MailAddress throw ArgumentException.
                            // That exception ends the loop, so any later addresses are not added.
                            if (recipient != null)
                                printerStatusAlertSettings.EmailRecipients.Add(new MailAddress(recipient));
                        }
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                    catch (ArgumentException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }

                    // Email - Subject
                    if (!((bool)notifyProfilesDataReader["gnp_automaticSubject"]))
                    {
                        // The column is true for an automatic subject. False therefore means the
                        // user supplied a custom subject.
                        printerStatusAlertSettings.EmailSubjectType = EmailSubjectTypes.Custom;
                    }
                    else
                    {
                        printerStatusAlertSettings.EmailSubjectType = EmailSubjectTypes.Default;
                    }
                }
            }

            // from the database fill up the DetailedAlertConditions list...
            AlertFilterDB alertFilterDataEntity = new AlertFilterDB(Dsn);
            // Detailed conditions live in their own table, keyed by the profile Guid as a string,
            // not by the numeric ID.
            printerStatusAlertSettings.DetailedAlertConditions = alertFilterDataEntity.GetAlertFiltersByProfileID(printerStatusAlertSettings.AlertProfileGuid.ToString());

            return printerStatusAlertSettings;
        }

        /// <summary>
        /// Builds the localized list of changed settings for the activity log. A null oldValues
        /// means the profile is being added: every setting is then reported, with an empty old
        /// value.
        /// </summary>
        public List<LogEntryDetailChange> GetChangeDetails(PrinterStatusAlertProfile oldValues, PrinterStatusAlertProfile newValues)
        {
            // Only the new side may be missing. Every comparison below reads newValues.
            if (newValues == null)
            {
                throw new System.ArgumentNullException("newValues", "Cannot be null - not supported.");
            }

            List<LogEntryDetailChange> changeDetailsForSettings = new List<LogEntryDetailChange>();

            // Setting Name - "Enabled" or "Disable"
            if ((oldValues == null) ||
                (oldValues.Enabled != newValues.Enabled))
            {
                // The enabled state is grouped under the profile identity, beside the name entry
                // that is inserted at the front later.
                changeDetailsForSettings.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_PROFILE_IDENTITY",
                    "SDE_ENABLED",
                    (oldValues == null ? String.Empty : GetSettingEnabledLocalizationEnum(oldValues.Enabled)),
                    GetSettingEnabledLocalizationEnum(newValues.Enabled)));
            }
            
            // StatusAlertConditions & SupplyAlertConditions
            if ((oldValues == null) ||
                !Lists.ListsAreEqualOf<PrinterStatusIDType>(oldValues.StatusAlertConditions, newValues.StatusAlertConditions) ||
                !Lists.ListsAreEqualOf<ExtendedSuppliesStatus>(oldValues.SupplyAlertConditions, newValues.SupplyAlertConditions))
            {
                // Status and supply conditions are reported as one combined entry. A change in
                // either list triggers it.
                changeDetailsForSettings.Add(GetChangeDetailsStatusAndSuppliesAlertConditions((oldValues == null ? null : oldValues.StatusAlertConditions), (oldValues == null ? null : oldValues.SupplyAlertConditions), newValues.StatusAlertConditions, newValues.SupplyAlertConditions));
            }

            // StatusSupplyAndDetailedAlertOperator
            if ((oldValues == null) ||
                (oldValues.StatusSupplyAndDetailedAlertOperator != newValues.StatusSupplyAndDetailedAlertOperator))
            {
                changeDetailsForSettings.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_ALERT_RELATIONSHIP",
                    (oldValues == null ? String.Empty : GetAlertOperatorLocalizationEnum(oldValues.StatusSupplyAndDetailedAlertOperator)),
                    GetAlertOperatorLocalizationEnum(newValues.StatusSupplyAndDetailedAlertOperator)));
            }

            // DetailedAlertConditions
            if ((oldValues == null) ||
                !Lists.ListsAreEqualOf<AlertFilter>(oldValues.DetailedAlertConditions, newValues.DetailedAlertConditions, new Lists.ListMemberComparerOf<AlertFilter>(AlertFilter.Comparer)))
            {
                // Detailed conditions are compared with AlertFilter.Comparer, not by reference.
                // Reloaded but otherwise equal filters therefore produce no entry.
                changeDetailsForSettings.Add(GetChangeDetailsDetailedAlertConditions(((oldValues == null) ? null : oldValues.DetailedAlertConditions), newValues.DetailedAlertConditions));
            }

            // Threshold
            if ((oldValues == null) ||
                !oldValues.ThresholdLeading.Equals(newValues.ThresholdLeading))
            {
                // The threshold is compared as a value together with its units. The log entry
                // shows the number in the chosen units, not in minutes.
                changeDetailsForSettings.Add(GetChangeDetailsTimeThreshold("SDE_LEADING_THRESHOLD", (oldValues == null ? null : oldValues.ThresholdLeading), newValues.ThresholdLeading));
            }

            if ((oldValues == null) ||
                !oldValues.ThresholdTrailing.Equals(newValues.ThresholdTrailing))
            {
                changeDetailsForSettings.Add(GetChangeDetailsTimeThreshold("SDE_TRAILING_THRESHOLD", (oldValues == null ? null : oldValues.ThresholdTrailing), newValues.ThresholdTrailing));
            }

            // PrinterProperties
            if ((oldValues == null) ||
                !Lists.ListsAreEqualOf<String>(oldValues.PrinterProperties, newValues.PrinterProperties))
            {
                changeDetailsForSettings.Add(GetChangeDetailsPrinterProperties(((oldValues == null) ? null : oldValues.PrinterProperties), newValues.PrinterProperties));
            }

            // SendEmailAlert
            if ((oldValues == null) || (oldValues.EmailSendEnabled != newValues.EmailSendEnabled))
            {
                changeDetailsForSettings.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_EMAIL_ALERTS",
                    "SDE_SEND_EMAIL_ALERT",
                    (oldValues == null ? String.Empty : GetSettingEnabledLocalizationEnum(oldValues.EmailSendEnabled)),
                    GetSettingEnabledLocalizationEnum(newValues.EmailSendEnabled)));
            }

            // Email - Recipients
            if ((oldValues == null) ||
                !Lists.ListsAreEqualOf<MailAddress>(oldValues.EmailRecipients, newValues.EmailRecipients, new Lists.ListMemberComparerOf<MailAddress>(Data.Comparison.Mail.MailAddressComparerForAddress)))
            {
                // Recipients are compared by address only, through
                // Mail.MailAddressComparerForAddress. A change only in display name is not logged.
                StringBuilder oldEmailRecipientsString = new StringBuilder();
                StringBuilder newEmailRecipientsString = new StringBuilder();
                
                if (oldValues != null)
                {
                    foreach (MailAddress emailRecipient in oldValues.EmailRecipients)
                    {
                        // Here the separator is ", " for readability. Save uses "," for storage.
                        oldEmailRecipientsString.AppendFormat("{0}, ", emailRecipient.Address);
                    }
                    if (oldEmailRecipientsString.Length > 0)
                    {
                        // This removes the trailing ", ". For example, "a@x, b@y, " becomes "a@x,
                        // b@y".
                        oldEmailRecipientsString.Length = oldEmailRecipientsString.Length - 2;
                    }
                }

                foreach (MailAddress emailRecipient in newValues.EmailRecipients)
                {
                    newEmailRecipientsString.AppendFormat("{0}, ", emailRecipient.Address);
                }
                if (newEmailRecipientsString.Length > 0)
                {
                    newEmailRecipientsString.Length = newEmailRecipientsString.Length - 2;
                }
                changeDetailsForSettings.Add(LogEntryDetailChange.CreateForStringLiteralValues(
                    "SDE_EMAIL_ALERTS",
                    "SDE_EMAIL_RECIPIENTS",
                    oldEmailRecipientsString.ToString(),
                    newEmailRecipientsString.ToString()));
            }

            // Email - Subject
            if ((oldValues == null) ||
                (oldValues.EmailSubjectType != newValues.EmailSubjectType))
            {
                changeDetailsForSettings.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_EMAIL_ALERTS", 
                    "SDE_SUBJECT_TYPE", 
                    (oldValues == null ? String.Empty : GetEmailSubjectTypeLocalizationEnum(oldValues.EmailSubjectType)),
                    GetEmailSubjectTypeLocalizationEnum(newValues.EmailSubjectType)));
            }
            // Custom subject text is logged even when the subject type is automatic. The text is
            // stored either way.
            if ((oldValues == null) || (oldValues.EmailSubjectCustomText != newValues.EmailSubjectCustomText))
            {
                changeDetailsForSettings.Add(LogEntryDetailChange.CreateForStringLiteralValues(
                    "SDE_EMAIL_ALERTS", 
                    "SDE_SUBJECT_TEXT", 
                    (oldValues == null ? String.Empty : oldValues.EmailSubjectCustomText),
                    newValues.EmailSubjectCustomText));
            }

            // Email - Body
            if ((oldValues == null) ||
                (oldValues.EmailBodyType != newValues.EmailBodyType))
            {
                changeDetailsForSettings.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_EMAIL_ALERTS",
                    "SDE_BODY_TYPE",
                    (oldValues == null ? String.Empty : GetEmailBodyTypeLocalizationEnum(oldValues.EmailBodyType)),
                    GetEmailBodyTypeLocalizationEnum(newValues.EmailBodyType)));
            }
            if ((oldValues == null) || (oldValues.EmailBodyCustomText != newValues.EmailBodyCustomText))
            {
                changeDetailsForSettings.Add(LogEntryDetailChange.CreateForStringLiteralValues(
                    "SDE_EMAIL_ALERTS",
                    "SDE_ADDITIONAL_BODY_TEXT",
                    (oldValues == null ? String.Empty : oldValues.EmailBodyCustomText),
                    newValues.EmailBodyCustomText));
            }

            // Name
            if ((oldValues == null) || (oldValues.Name != newValues.Name))
            {
                // The name entry is inserted at index 0 after all other checks, so it always comes
                // first in the log.
                changeDetailsForSettings.Insert(0, LogEntryDetailChange.CreateForStringLiteralValues("SDE_PROFILE_IDENTITY", "SDE_NAME", (oldValues == null ? String.Empty : oldValues.Name), newValues.Name));
            }
            else if (changeDetailsForSettings.Count > 0)
            {
                // The name did not change but other settings did. The unchanged name is still
                // added at the front so the log entry identifies which profile was edited. When
                // nothing changed, the list stays empty.
                changeDetailsForSettings.Insert(0, LogEntryDetailChange.CreateForStringLiteralValues("SDE_PROFILE_IDENTITY", "SDE_NAME", oldValues.Name, newValues.Name));
            }

            return changeDetailsForSettings;
        }

        /// <summary>
        /// Records the creation of a profile. The change details are built with no old values, so
        /// every setting appears as new.
        /// </summary>
        public void LogAdd(
            Int32 printerGroupID,
            LogEntrySources source,
            String username,
            String sourceIPAddress,
            String description,
            PrinterStatusAlertProfile printerStatusAlertProfile
            )
        {
            if (printerStatusAlertProfile == null)
            {
                throw new System.ArgumentNullException("printerStatusAlertProfile", "Cannot be null - not supported.");
            }

            // The group name is resolved in this service's language for the log text.
            LogAnActivity.LogPrinterGroupStatusAlertAdd(
                Common.getGroupName(LangObject, LangID, printerGroupID, true, GS),
                printerStatusAlertProfile.Name,
                source,
                username,
                sourceIPAddress,
                description,
                GetChangeDetails(null, printerStatusAlertProfile)
                );
        }

        /// <summary>
        /// Records edits to a profile. A null oldValues is passed through and treated like an add.
        /// </summary>
        public void LogChanges(
            Int32 printerGroupID,
            LogEntrySources source,
            String username,
            String sourceIPAddress,
            String description,
            PrinterStatusAlertProfile oldValues,
            PrinterStatusAlertProfile newValues
            )
        {
            if (newValues == null)
            {
                throw new System.ArgumentNullException("newValues", "Cannot be null - not supported.");
            }

            // Nothing is written when no setting differs, so saving an unchanged profile leaves no
            // log entry.
            List<LogEntryDetailChange> changeDetails = GetChangeDetails(oldValues, newValues);

            // Log this Printer Status Alert Profile add or change, if anything actually changed...
            if (changeDetails.Count > 0)
            {
                LogAnActivity.LogPrinterGroupStatusAlertChanges(
                    Common.getGroupName(LangObject, LangID, printerGroupID, true, GS),
                    (oldValues == null ? newValues.Name : oldValues.Name),
                    source,
                    username,
                    sourceIPAddress,
                    description,
                    changeDetails);
            }
        }

        //
        // If the Printer Status Alert Profile ID is less than 0, the object will be assumed new and will be
        // added to the DB and the resulting ID assigned to it.  If the ID is 0 or greater, the object will be
        // assumed to exist in the DB already and will be updated.
        //
        public void Save(PrinterStatusAlertProfile printerStatusAlertProfile)
        {
            // The parameter name reported in the exception differs from the actual parameter name.
            if (printerStatusAlertProfile == null)
            {
                throw new System.ArgumentNullException("printerStatusAlertProfileSettings", "Cannot be null.");
            }

            // Recipients are joined with "," and no spaces, matching the Split(',') used when
            // loading.
            StringBuilder serializedEmailRecipients = new StringBuilder();
            foreach (MailAddress emailRecipient in printerStatusAlertProfile.EmailRecipients)
            {
                serializedEmailRecipients.AppendFormat("{0},", emailRecipient.Address);
            }
            if (serializedEmailRecipients.Length > 0)
            {
                // This drops the trailing comma. For example, "a@x,b@y," becomes "a@x,b@y".
                serializedEmailRecipients.Length = serializedEmailRecipients.Length - 1;
            }

            StringBuilder serializedPrinterProperties = new StringBuilder();
            foreach (string propertyName in printerStatusAlertProfile.PrinterProperties)
            {
                // Property names are joined with "," so GetByAlertProfileID can split them back.
                serializedPrinterProperties.AppendFormat("{0},", propertyName);
            }
            if (serializedPrinterProperties.Length > 0)
            {
                serializedPrinterProperties.Length = serializedPrinterProperties.Length - 1;
            }

            // A Guid must exist before the filters are stamped below, because filters are linked
            // to the profile only by this Guid string.
            if (printerStatusAlertProfile.AlertProfileGuid == Guid.Empty)
            {
                printerStatusAlertProfile.AlertProfileGuid = Guid.NewGuid();
            }

            foreach (AlertFilter alertFilter in printerStatusAlertProfile.DetailedAlertConditions)
            {
                // Every filter is given the profile's Guid, so filters copied from another profile
                // are relinked to this one.
                alertFilter.ProfileID = printerStatusAlertProfile.AlertProfileGuid.ToString();
            }

            NotifyProfilesDB notifyProfilesDataEntity = new NotifyProfilesDB(Dsn);
            // A negative ID marks a profile not yet in the database. Zero or greater is treated as
            // an existing row and updated.
            bool isNewProfile = printerStatusAlertProfile.ID < 0;
            if (isNewProfile)
            {
                // The insert returns the new database ID. That ID replaces the negative
                // placeholder on the passed object.
                printerStatusAlertProfile.ID = notifyProfilesDataEntity.addNotifyProfiles(
                    printerStatusAlertProfile.Name,
                    printerStatusAlertProfile.PrinterGroupID,
                    (Int64)Bits.GetBitmaskFromListOf<PrinterStatusIDType>(printerStatusAlertProfile.StatusAlertConditions),
                    (Int64)Bits.GetBitmaskFromListOf<ExtendedSuppliesStatus>(printerStatusAlertProfile.SupplyAlertConditions),
                    serializedEmailRecipients.ToString(),
                    LangID,
                    serializedPrinterProperties.ToString(),
                    (printerStatusAlertProfile.StatusSupplyAndDetailedAlertOperator == AlertFilterBusiness.AlertFilterOperator.OR ? true : false),
                    (printerStatusAlertProfile.EmailSubjectType == EmailSubjectTypes.Default ? true : false),
                    printerStatusAlertProfile.EmailSubjectCustomText,
                    (Int32)GetEmailCustomNoteType(printerStatusAlertProfile.EmailBodyType),
                    printerStatusAlertProfile.EmailBodyCustomText,
                    (printerStatusAlertProfile.Enabled ? false : true),
                    String.Empty,
                    Common.TimeSpanUnitsToMinutes(printerStatusAlertProfile.ThresholdLeading.Value, printerStatusAlertProfile.ThresholdLeading.Units),
                    (Int32)printerStatusAlertProfile.ThresholdLeading.Units,
                    Common.TimeSpanUnitsToMinutes(printerStatusAlertProfile.ThresholdTrailing.Value, printerStatusAlertProfile.ThresholdTrailing.Units),
                    (Int32)printerStatusAlertProfile.ThresholdTrailing.Units,
                    printerStatusAlertProfile.EmailSendEnabled,
                    false,
                    0,
                    0,
                    0,
                    -1,
                    printerStatusAlertProfile.AlertProfileGuid.ToString(),
                    (Int32)printerStatusAlertProfile.StatusSupplyAndDetailedAlertOperator
                );
            }
            else
            {
                // The update path omits the trailing arguments given on insert, including the Guid
                // and operator. Those are written by UpdateNotifyProfile further down.
                notifyProfilesDataEntity.updateNotifyProfilesNoCategories(
                    printerStatusAlertProfile.ID,
                    printerStatusAlertProfile.Name,
                    printerStatusAlertProfile.PrinterGroupID,
                    (Int64)Bits.GetBitmaskFromListOf<PrinterStatusIDType>(printerStatusAlertProfile.StatusAlertConditions),
                    (Int64)Bits.GetBitmaskFromListOf<ExtendedSuppliesStatus>(printerStatusAlertProfile.SupplyAlertConditions),
                    serializedEmailRecipients.ToString(),
                    LangID,
                    serializedPrinterProperties.ToString(),
                    (printerStatusAlertProfile.StatusSupplyAndDetailedAlertOperator == AlertFilterBusiness.AlertFilterOperator.OR ? true : false),
                    (printerStatusAlertProfile.EmailSubjectType == EmailSubjectTypes.Default ? true : false),
                    printerStatusAlertProfile.EmailSubjectCustomText,
                    (Int32)GetEmailCustomNoteType(printerStatusAlertProfile.EmailBodyType),
                    printerStatusAlertProfile.EmailBodyCustomText,
                    (printerStatusAlertProfile.Enabled ? false : true),
                    String.Empty,
                    Common.TimeSpanUnitsToMinutes(printerStatusAlertProfile.ThresholdLeading.Value, printerStatusAlertProfile.ThresholdLeading.Units),
                    (Int32)printerStatusAlertProfile.ThresholdLeading.Units,
                    Common.TimeSpanUnitsToMinutes(printerStatusAlertProfile.ThresholdTrailing.Value, printerStatusAlertProfile.ThresholdTrailing.Units),
                    (Int32)printerStatusAlertProfile.ThresholdTrailing.Units,
                    printerStatusAlertProfile.EmailSendEnabled,
                    false
                );
            }

            CaldaNex.Process.XDMAlertProfile alertProfileProcess = new CaldaNex.Process.XDMAlertProfile();
            // Filters are processed after the profile row is written, using the final ID.
            alertProfileProcess.ProcessAlertFilters(printerStatusAlertProfile.ID, printerStatusAlertProfile.DetailedAlertConditions);

            // This test uses whether the profile was new before the insert above assigned its ID.
            if (isNewProfile)
            {
                // send email alerts if needed for new profiles...
                AlertThresholdTrigger notifyEmailAlert = new AlertThresholdTrigger();
                // Recipients of a new profile may be notified right away about its group.
                notifyEmailAlert.notifyEmailsForNewGroupProfile(printerStatusAlertProfile.ID, printerStatusAlertProfile.PrinterGroupID);
            }
            else
            {
                // For alert profile level, set alert check time as less than key time -1.
                notifyProfilesDataEntity.UpdateNotifyProfile(printerStatusAlertProfile.ID, printerStatusAlertProfile.AlertProfileGuid.ToString(), -1,(Int32)printerStatusAlertProfile.StatusSupplyAndDetailedAlertOperator);
            }
        }

        #region Helpers....
        #region GetX....
        #region GetDetailedAlertConditions....
        /// <summary>
        /// Returns a Data Table populated with the specified detailed alert conditions of a Printer Status Device Alert Profile.
        /// </summary>
        /// <param name="detailedAlertConditions"></param>
        /// <returns></returns>
        public static DataTable GetDetailedAlertConditions(List<AlertFilter> detailedAlertConditions)
        {
            // Builds a display table of the filters. The *DISPLAY columns start empty and are
            // filled by TransmogrifyToDisplayVals, which GetChangeDetailsDetailedAlertConditions
            // relies on for its localization columns.
            AlertFilterBusiness alertFilterBusiness = new AlertFilterBusiness();
            DataTable dataTableForDetailedAlertConditions = alertFilterBusiness.CreateAlertFilterDataTable();

            // A null list gives an empty table that still has all its columns.
            if (detailedAlertConditions != null)
            {
                foreach (AlertFilter alertFilter in detailedAlertConditions)
                {
                    DataRow dataRow = dataTableForDetailedAlertConditions.NewRow();
                    dataRow["rowID"] = alertFilter.RowID;
                    dataRow["rowOperatorIndex"] = alertFilter.RowOperatorIndex;
                    dataRow["rowOperatorDISPLAY"] = String.Empty;
                    dataRow["leftParens"] = alertFilter.LeftParens;
                    dataRow["leftParensDISPLAY"] = String.Empty;
                    dataRow["variableIndex"] = alertFilter.VariableIndex;
                    dataRow["variableDISPLAY"] = String.Empty;
                    dataRow["conditionControlIndex"] = alertFilter.ConditionControlIndex;
                    dataRow["conditionControlSelectedIndex"] = alertFilter.ConditionControlSelectedIndex;
                    dataRow["conditionDISPLAY"] = String.Empty;
                    dataRow["value"] = alertFilter.FilterValue;
                    dataRow["valueDISPLAY"] = String.Empty;
                    dataRow["rightParens"] = alertFilter.RightParens;
                    dataRow["rightParensDISPLAY"] = String.Empty;
                    dataTableForDetailedAlertConditions.Rows.Add(dataRow);
                }
            }
            alertFilterBusiness.TransmogrifyToDisplayVals(ref dataTableForDetailedAlertConditions);

            return dataTableForDetailedAlertConditions;
        }
        #endregion
        #endregion

        #region GetX.....
        /// <summary>
        /// Any operator other than OR is shown as AND.
        /// </summary>
        private string GetAlertOperatorLocalizationEnum(AlertFilterBusiness.AlertFilterOperator alertOperator)
        {
            switch (alertOperator)
            {
                case AlertFilterBusiness.AlertFilterOperator.OR: return "SDE_OR";
                default: return "SDE_AND";
            }
        }

        /// <summary>
        /// Builds one log entry with each filter row rendered as a formatted line. Old rows are
        /// included only when an old list exists.
        /// </summary>
        private LogEntryDetailChange GetChangeDetailsDetailedAlertConditions(List<AlertFilter> oldDetailedAlertConditions, List<AlertFilter> newDetailedAlertConditions)
        {
            if (newDetailedAlertConditions == null)
            {
                throw new System.ArgumentNullException("newDetailedAlertConditions", "Cannot be null - not supported.");
            }

            LogEntryDetailChange changeDetailsForDetailedAlertConditions = new LogEntryDetailChange("SDE_DETAILED_DEVICE_ALERTS");

            DataTable dataTableForDetailedAlertConditions = null;
            if (oldDetailedAlertConditions != null)
            {
                // populate the "OldValues"....
                dataTableForDetailedAlertConditions = GetDetailedAlertConditions(oldDetailedAlertConditions);
                foreach (DataRow dataRow in dataTableForDetailedAlertConditions.Rows)
                {
                    // The format places the row operator, then the left parentheses joined to the
                    // variable, then the condition, then the value joined to the right
                    // parentheses.
                    LogEntryDetailChangeOldValue changeDetailsOldValue = new LogEntryDetailChangeOldValue("{0} {1}{2} {3} {4}{5}", LogEntryFormatStringTypes.StringFormatted);

                    changeDetailsOldValue.ValueParts.Add(new LogEntryDetailChangeOldValuePart((string)dataRow["rowOperatorLocalizationEnum"], LogEntryValueTypes.StringLocalizationEnum));
                    changeDetailsOldValue.ValueParts.Add(new LogEntryDetailChangeOldValuePart((string)dataRow["leftParensDISPLAY"], LogEntryValueTypes.StringLiteral));
                    changeDetailsOldValue.ValueParts.Add(new LogEntryDetailChangeOldValuePart((string)dataRow["variableLocalizationEnum"], LogEntryValueTypes.StringLocalizationEnum));
                    changeDetailsOldValue.ValueParts.Add(new LogEntryDetailChangeOldValuePart((string)dataRow["conditionLocalizationEnum"], LogEntryValueTypes.StringLocalizationEnum));
                    // A value with no localization key is shown literally. Otherwise the key is a
                    // formatted group of parameters.
                    if (String.IsNullOrEmpty((string)dataRow["valueLocalizationEnum"]))
                    {
                        changeDetailsOldValue.ValueParts.Add(new LogEntryDetailChangeOldValuePart((string)dataRow["valueDISPLAY"], LogEntryValueTypes.StringLiteral));
                    }
                    else
                    {
                        changeDetailsOldValue.ValueParts.Add(new LogEntryDetailChangeOldValuePart((string)dataRow["valueLocalizationEnum"], LogEntryValueTypes.StringFormattedGroupOfParameters));
                    }
                    changeDetailsOldValue.ValueParts.Add(new LogEntryDetailChangeOldValuePart((string)dataRow["rightParensDISPLAY"], LogEntryValueTypes.StringLiteral));

                    changeDetailsForDetailedAlertConditions.OldValues.Add(changeDetailsOldValue);
                }
            }

            // populate the "NewValues"....
            dataTableForDetailedAlertConditions = GetDetailedAlertConditions(newDetailedAlertConditions);
            foreach (DataRow dataRow in dataTableForDetailedAlertConditions.Rows)
            {
                LogEntryDetailChangeNewValue changeDetailsNewValue = new LogEntryDetailChangeNewValue("{0} {1}{2} {3} {4}{5}", LogEntryFormatStringTypes.StringFormatted);

                changeDetailsNewValue.ValueParts.Add(new LogEntryDetailChangeNewValuePart((string)dataRow["rowOperatorLocalizationEnum"], LogEntryValueTypes.StringLocalizationEnum));
                changeDetailsNewValue.ValueParts.Add(new LogEntryDetailChangeNewValuePart((string)dataRow["leftParensDISPLAY"], LogEntryValueTypes.StringLiteral));
                changeDetailsNewValue.ValueParts.Add(new LogEntryDetailChangeNewValuePart((string)dataRow["variableLocalizationEnum"], LogEntryValueTypes.StringLocalizationEnum));
                changeDetailsNewValue.ValueParts.Add(new LogEntryDetailChangeNewValuePart((string)dataRow["conditionLocalizationEnum"], LogEntryValueTypes.StringLocalizationEnum));
                if (String.IsNullOrEmpty((string)dataRow["valueLocalizationEnum"]))
                {
                    changeDetailsNewValue.ValueParts.Add(new LogEntryDetailChangeNewValuePart((string)dataRow["valueDISPLAY"], LogEntryValueTypes.StringLiteral));
                }
                else
                {
                    changeDetailsNewValue.ValueParts.Add(new LogEntryDetailChangeNewValuePart((string)dataRow["valueLocalizationEnum"], LogEntryValueTypes.StringFormattedGroupOfParameters));
                }
                changeDetailsNewValue.ValueParts.Add(new LogEntryDetailChangeNewValuePart((string)dataRow["rightParensDISPLAY"], LogEntryValueTypes.StringLiteral));

                changeDetailsForDetailedAlertConditions.NewValues.Add(changeDetailsNewValue);
            }

            return changeDetailsForDetailedAlertConditions;
        }

        /// <summary>
        /// Property names are shown through their localization keys. A name missing from the table
        /// gives null, and calling ToString on it throws NullReferenceException.
        /// </summary>
        private LogEntryDetailChange GetChangeDetailsPrinterProperties(List<string> oldPrinterProperties, List<string> newPrinterProperties)
        {
            if (newPrinterProperties == null)
            {
                // The old list may be null or empty when a profile is being added.
                throw new System.ArgumentNullException("newPrinterProperties", "Cannot be null - not supported.");
            }

            NotifyProfiles notifyProfiles = new NotifyProfiles();
            Hashtable allDataFieldLocalizationEnums = notifyProfiles.Construct_AllDataFieldLocalizationEnums();
            List<string> oldPrinterPropertiesAsLocalizationEnums = new List<string>();
            List<string> newPrinterPropertiesAsLocalizationEnums = new List<string>();

            if (oldPrinterProperties != null && oldPrinterProperties.Count > 0)
            {
                foreach (string propertyName in oldPrinterProperties)
                {
                    oldPrinterPropertiesAsLocalizationEnums.Add(allDataFieldLocalizationEnums[propertyName].ToString());
                }
            }

            foreach (string propertyName in newPrinterProperties)
            {
                newPrinterPropertiesAsLocalizationEnums.Add(allDataFieldLocalizationEnums[propertyName].ToString());
            }

            return LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_PRINTER_FIELDS", oldPrinterPropertiesAsLocalizationEnums, newPrinterPropertiesAsLocalizationEnums);
        }

        /// <summary>
        /// Converts both condition lists back into masks so NotifyProfiles can supply the
        /// localization key of each event. Only the keys of the status dictionary are collected,
        /// for both old and new.
        /// </summary>
        private LogEntryDetailChange GetChangeDetailsStatusAndSuppliesAlertConditions(List<PrinterStatusIDType> oldStatusAlertConditions, List<ExtendedSuppliesStatus> oldSupplyAlertConditions, List<PrinterStatusIDType> newStatusAlertConditions, List<ExtendedSuppliesStatus> newSupplyAlertConditions)
        {
            if (newStatusAlertConditions == null)
            {
                throw new System.ArgumentNullException("newStatusAlertConditions", "Cannot be null - not supported.");
            }

            if (newSupplyAlertConditions == null)
            {
                throw new System.ArgumentNullException("newSupplyAlertConditions", "Cannot be null - not supported.");
            }

            List<string>        oldDisplayableEventNamesAsLocalizationEnums = new List<string>();
            List<string>        newDisplayableEventNamesAsLocalizationEnums = new List<string>();

            Dictionary<string, string> statusAlertLocalizationEnums = new Dictionary<string,string>();
            Dictionary<string, string> suppliesAlertLocalizationEnums = new Dictionary<string,string>();

            NotifyProfiles notifyProfiles = new NotifyProfiles();

            // A zero mask stands for "no old conditions" when a profile is being added.
            PrinterStatusIDType printerStatusIDMask = (PrinterStatusIDType)0;
            ExtendedStatusMasks extendedStatusMasks = new ExtendedStatusMasks();

            if (oldStatusAlertConditions != null)
            {
                printerStatusIDMask = Bits.GetBitmaskFromListOf<PrinterStatusIDType>(oldStatusAlertConditions);
            }
            if (oldSupplyAlertConditions != null)
            {
                extendedStatusMasks.SuppliesMask = Bits.GetBitmaskFromListOf<ExtendedSuppliesStatus>(oldSupplyAlertConditions);
            }

            notifyProfiles.getAlertFieldLocalizationEnums(printerStatusIDMask, extendedStatusMasks, out statusAlertLocalizationEnums, out suppliesAlertLocalizationEnums);
            foreach (KeyValuePair<string, string> keyValuePair in statusAlertLocalizationEnums)
            {
                oldDisplayableEventNamesAsLocalizationEnums.Add(keyValuePair.Key);
            }
            
            //
            // This is done AFTER the old to reuse the object declared as ExtendedStatusMasks.
            //
            extendedStatusMasks.SuppliesMask = Bits.GetBitmaskFromListOf<ExtendedSuppliesStatus>(newSupplyAlertConditions);
            notifyProfiles.getAlertFieldLocalizationEnums(Bits.GetBitmaskFromListOf<PrinterStatusIDType>(newStatusAlertConditions), extendedStatusMasks, out statusAlertLocalizationEnums, out suppliesAlertLocalizationEnums);
            foreach (KeyValuePair<string, string> keyValuePair in statusAlertLocalizationEnums)
            {
                newDisplayableEventNamesAsLocalizationEnums.Add(keyValuePair.Key);
            }

            return LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DEVICE_ALERTS_SEND", oldDisplayableEventNamesAsLocalizationEnums, newDisplayableEventNamesAsLocalizationEnums);
        }

        /// <summary>
        /// Shows a threshold as its number in the chosen units, with a localized format for those
        /// units. The old side is empty when there is no old threshold.
        /// </summary>
        private LogEntryDetailChange GetChangeDetailsTimeThreshold(string propertyNameLocalizationEnum, TimeThreshold oldTimeThreshold, TimeThreshold newTimeThreshold)
        {
            if (newTimeThreshold == null)
            {
                throw new System.ArgumentNullException("newTimeThreshold", "Cannot be null - not supported.");
            }

            List<string> oldDiaplayableValues = new List<string>();
            if (oldTimeThreshold != null)
            {
                oldDiaplayableValues.Add(oldTimeThreshold.Value.ToString());
            }

            List<string> newDisplayableValues = new List<string>();
            newDisplayableValues.Add(newTimeThreshold.Value.ToString());

            return LogEntryDetailChange.CreateForStringFormattedValues(
                "SDE_ALERT_THRESHOLD",
                propertyNameLocalizationEnum,
                (oldTimeThreshold == null ? String.Empty : GetTimeThresholdLocalizationEnum(oldTimeThreshold.Units)),
                oldDiaplayableValues,
                GetTimeThresholdLocalizationEnum(newTimeThreshold.Units),
                newDisplayableValues);
        }

        /// <summary>
        /// Maps the stored note type to the body type used in the UI. Unknown values fall back to
        /// Standard. GetEmailCustomNoteType is the inverse mapping, used by Save.
        /// </summary>
        public EmailBodyTypes GetEmailBodyType(EmailCustomNoteType emailCustomNoteType)
        {
            switch (emailCustomNoteType)
            {
                case EmailCustomNoteType.Front: return EmailBodyTypes.StandardPlusCustomAtBeginning;
                case EmailCustomNoteType.Back: return EmailBodyTypes.StandardPlusCustomAtEnd;
                case EmailCustomNoteType.Replace: return EmailBodyTypes.Custom;
                default: return EmailBodyTypes.Standard;
            }
        }

        private string GetEmailBodyTypeLocalizationEnum(EmailBodyTypes emailBodyType)
        {
            switch (emailBodyType)
            {
                case EmailBodyTypes.StandardPlusCustomAtBeginning: return "SDE_FRONT_STANDARD_MESSAGE";
                case EmailBodyTypes.StandardPlusCustomAtEnd: return "SDE_BACK_STANDARD_MESSAGE";
                case EmailBodyTypes.Custom: return "SDE_REPLACE_STANDARD_MESSAGE";
                default: return "SDE_NONE_STANDARD_MESSAGE";
            }
        }

        public EmailCustomNoteType GetEmailCustomNoteType(EmailBodyTypes emailBodyType)
        {
            switch (emailBodyType)
            {
                case EmailBodyTypes.StandardPlusCustomAtBeginning: return EmailCustomNoteType.Front;
                case EmailBodyTypes.StandardPlusCustomAtEnd: return EmailCustomNoteType.Back;
                case EmailBodyTypes.Custom: return EmailCustomNoteType.Replace;
                default: return EmailCustomNoteType.None;
            }
        }

        private string GetEmailSubjectTypeLocalizationEnum(EmailSubjectTypes emailSubjectType)
        {
            switch (emailSubjectType)
            {
                case EmailSubjectTypes.Custom: return "SDE_CUSTOM";
                case EmailSubjectTypes.Default: return "SDE_AUTOMATIC";
                default: return "SDE_NONE";
            }
        }

        private string GetSettingEnabledLocalizationEnum(bool settingEnabledValue)
        {
            if (settingEnabledValue == true)
                return "SDE_ENABLED";
            return "SDE_DISABLED";
        }

        /// <summary>
        /// Any units value not listed, including Years itself, maps to the years format.
        /// </summary>
        private string GetTimeThresholdLocalizationEnum(TimeSpanUnits timeSpanUnits)
        {
            switch (timeSpanUnits)
            {
                case TimeSpanUnits.Days: return "SDE_FMTSTR_DAYS1";
                case TimeSpanUnits.Hours: return "SDE_FMTSTR_HOURS";
                case TimeSpanUnits.Minutes: return "SDE_FMTSTR_MINUTES";
                case TimeSpanUnits.Months: return "SDE_FMTSTR_MONTHS";
                case TimeSpanUnits.Seconds: return "SDE_FMTSTR_SECONDS";
                case TimeSpanUnits.Weeks: return "SDE_FMTSTR_WEEKS";
                default: return "SDE_FMTSTR_YEARS";
            }
        }
        #endregion
        #endregion
    }

}
