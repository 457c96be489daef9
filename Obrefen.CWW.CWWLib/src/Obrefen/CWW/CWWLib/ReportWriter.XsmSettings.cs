using System;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Services;

namespace Obrefen.CWW.CWWLib
{
    public partial class ReportWriter : Base
    {
        ///' <summary>
        ///' Write HTML XSM Settings Report
        ///' </summary>
        ///' <remarks></remarks>
        private void WriteHtmlXsmSettings()
        {
            // Set the column widths
            objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 bordercolor=Black border=1 style=\"border: 1px Solid Black; width:940px;\" border-collapse:collapse;>");

            // Title rows pass the localized text through fixSpecialChars before it is wrapped and
            // written. Each title row is opened and closed here, so the cell written by
            // WrapStringWithTagsBackgroundFill must stay between the two tags.
            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_ASSET_MANAGER")), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");
            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            // Asset Manager Registration
            objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_REGISTRATION")),
                true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");

            // Settings are read once here, and every section below renders from this one snapshot.
            // That keeps the report consistent even if the settings change while it is being
            // written.
            var XsmSettingsService = new XsmSettingsService(GS);
            var Settings = XsmSettingsService.Get();

            string strStatus;
            // A method of None always reports Disabled, whatever registration status GS holds.
            // Every other method, including any added later, goes through the inner status switch.
            switch (Settings.Registration.CommunicationMethod)
            {
                case XsmSettingsRegistrationCommunicationMethod.None:
                    {
                        strStatus = LangObject.getString(LangID, "SDE_DISABLED");
                        break;
                    }
                default:
                    {
                        // Only reached when a communication method is configured. The status comes
                        // from GS.gs_amRegistrationStatus cast to AMRegistrationStatus, not from
                        // the settings object. Any value outside the named cases falls to the
                        // default and shows as not available.
                        switch ((AMRegistrationStatus)(GS.gs_amRegistrationStatus))
                        {
                            case AMRegistrationStatus.NOT_REGISTERED:
                                {
                                    strStatus = LangObject.getString(LangID, "SDE_NOT_REGISTERED");
                                    break;
                                }

                            case AMRegistrationStatus.REGISTERED:
                                {
                                    strStatus = LangObject.getString(LangID, "SDE_REGISTERED");
                                    break;
                                }

                            case AMRegistrationStatus.REGISTRATION_PENDING:
                                {
                                    strStatus = LangObject.getString(LangID, "SDE_PENDING_REGISTRATION");
                                    break;
                                }

                            case AMRegistrationStatus.DUPLICATE_REGISTRATION:
                                {
                                    strStatus = LangObject.getString(LangID, "SDE_XDM_ALREADY_REGISTERED");
                                    break;
                                }

                            case AMRegistrationStatus.Rejected:
                                {
                                    strStatus = LangObject.getString(LangID, "SDE_OBREFEN_SERVICES_MANAGER3");
                                    break;
                                }

                            default:
                                {
                                    strStatus = LangObject.getString(LangID, "SDE_NOT_AVAILABLE1");
                                    break;
                                }
                        }

                        break;
                    }
            }

            // WriteXdmSecurityDataValue takes a resource key for the label and an
            // already-localized value, so the value must be looked up first.
            WriteXdmSecurityDataValue("SDE_STATUS", strStatus);

            string strTmp = LangObject.getString(LangID, "SDE_NONE");
            // Only FileCabinet and None are mapped. Any other method keeps the SDE_NONE text
            // assigned just above, so the initial value is the fallback and must stay.
            switch (Settings.Registration.CommunicationMethod)
            {
                case XsmSettingsRegistrationCommunicationMethod.FileCabinet:
                    {
                        strTmp = LangObject.getString(LangID, "SDE_WEB_SERVICE_CALL");
                        break;
                    }

                case XsmSettingsRegistrationCommunicationMethod.None:
                    {
                        strTmp = LangObject.getString(LangID, "SDE_NONE");
                        break;
                    }
            }

            WriteXdmSecurityDataValue("SDE_COMMUNICATION_METHOD", strTmp);

            // WebServiceUri may be absent. Reading AbsoluteUri without the check would throw, so a
            // missing URI shows as None instead.
            if (Settings.Registration.WebServiceUri is object)
                WriteXdmSecurityDataValue("SDE_URL", Settings.Registration.WebServiceUri.AbsoluteUri);
            else
                WriteXdmSecurityDataValue("SDE_URL", LangObject.getString(LangID, "SDE_NONE"));

            // The account ID is printed whatever the registration state, so it appears even when
            // registration is disabled.
            WriteXdmSecurityDataValue("SDE_ACCOUNT_ID", Settings.Registration.WebServiceAccountID.ToString());

            // Asset Data Synchronization
            WriteXdmSecuriyHeader("SDE_SYNC_OPTIONS");

            // Only the FileCabinet method shows the customers and chargeback codes row and its
            // EmptyColumn. The SDE_SYNC_OPTIONS header above is written for every method, so other
            // methods show that header with no rows under it.
            if (Settings.Registration.CommunicationMethod == XsmSettingsRegistrationCommunicationMethod.FileCabinet)
            {
                // Any source other than SynchronizeFromObrefen is reported as do not synchronize.
                if (Settings.DataSync.CustomersAndChargebackCodesSource == XsmSettingsDataSyncCustomersAndChargebackCodesSources.SynchronizeFromObrefen)
                {
                    // From Obrefen Device Manager
                    WriteXdmSecurityDataValue("SDE_CUSTOMERS_CHARGEBACK_CODES",
                               LangObject.getString(LangID, "SDE_SYNCHRONIZE_FROM_XAM"));
                }
                else
                {
                    // Do not synchronize Chargeback Codes & Customers
                    WriteXdmSecurityDataValue("SDE_CUSTOMERS_CHARGEBACK_CODES",
                                LangObject.getString(LangID, "SDE_DO_NOT_SYNCHRONIZE"));
                }

                EmptyColumn();
            }

            // Device Management Remote Commands
            WriteXdmSecuriyHeader("SDE_REMOTE_COMMANDS");

            // strTmp is reused for each remote command row. Every if/else below assigns it in both
            // branches, so no value carries over from the previous command.
            strTmp = LangObject.getString(LangID, "SDE_DISABLED");
            if (Settings.RemoteAccess.CommandDiscoveriesEnabled)
            {
                // Discoveries
                strTmp = LangObject.getString(LangID, "SDE_ENABLED");
            }
            else
            {
                strTmp = LangObject.getString(LangID, "SDE_DISABLED");
            }

            // Discoveries
            WriteXdmSecurityDataValue("SDE_DISCOVERIES", strTmp);

            if (Settings.RemoteAccess.CommandDeviceExportEnabled)
            {
                strTmp = LangObject.getString(LangID, "SDE_ENABLED");
            }
            else
            {
                strTmp = LangObject.getString(LangID, "SDE_DISABLED");
            }

            // Device Export
            WriteXdmSecurityDataValue("SDE_DEVICE_EXPORT1", strTmp);

            if (Settings.RemoteAccess.CommandNetworkSettingsEnabled)
            {
                strTmp = LangObject.getString(LangID, "SDE_ENABLED");
            }
            else
            {
                strTmp = LangObject.getString(LangID, "SDE_DISABLED");
            }

            // Network Settings
            WriteXdmSecurityDataValue("SDE_NETWORK_SETTINGS", strTmp);

            if (Settings.RemoteAccess.CommandUpgradeDeviceEnabled)
            {
                strTmp = LangObject.getString(LangID, "SDE_ENABLED");
            }
            else
            {
                strTmp = LangObject.getString(LangID, "SDE_DISABLED");
            }

            // Upgrade Device
            WriteXdmSecurityDataValue("SDE_UPGRADE_DEVICE", strTmp);

            if (Settings.RemoteAccess.CommandGetDeviceStatusEnabled)
            {
                strTmp = LangObject.getString(LangID, "SDE_ENABLED");
            }
            else
            {
                strTmp = LangObject.getString(LangID, "SDE_DISABLED");
            }

            // Get Device Status
            WriteXdmSecurityDataValue("SDE_GET_DEVICE_STATUS", strTmp);

            if (Settings.RemoteAccess.CommandRebootDeviceEnabled)
            {
                strTmp = LangObject.getString(LangID, "SDE_ENABLED");
            }
            else
            {
                strTmp = LangObject.getString(LangID, "SDE_DISABLED");
            }

            // Reboot Device
            WriteXdmSecurityDataValue("SDE_REBOOT_DEVICE", strTmp);

            if (Settings.RemoteAccess.CommandTroubleshootDeviceEnabled)
            {
                strTmp = LangObject.getString(LangID, "SDE_ENABLED");
            }
            else
            {
                strTmp = LangObject.getString(LangID, "SDE_DISABLED");
            }

            // Troubleshoot Device
            WriteXdmSecurityDataValue("SDE_TROUBLESHOOT_DEVICE", strTmp);

            if (Settings.RemoteAccess.CommandPrintTestPageEnabled)
            {
                strTmp = LangObject.getString(LangID, "SDE_ENABLED");
            }
            else
            {
                strTmp = LangObject.getString(LangID, "SDE_DISABLED");
            }

            // Print Test Page
            WriteXdmSecurityDataValue("SDE_PRINT_TEST_PAGE3", strTmp);

            if (Settings.RemoteAccess.CommandStartStopManagingDeviceEnabled)
            {
                strTmp = LangObject.getString(LangID, "SDE_ENABLED");
            }
            else
            {
                strTmp = LangObject.getString(LangID, "SDE_DISABLED");
            }

            // Start/Stop Managing
            WriteXdmSecurityDataValue("SDE_START_STOP_MANAGING", strTmp);

            if (Settings.RemoteAccess.CommandDeleteDeviceEnabled)
            {
                strTmp = LangObject.getString(LangID, "SDE_ENABLED");
            }
            else
            {
                strTmp = LangObject.getString(LangID, "SDE_DISABLED");
            }

            // Delete Device
            WriteXdmSecurityDataValue("SDE_DELETE_DEVICE", strTmp);

            EmptyColumn();

            // The header and the value row both use the SDE_DATA_SOURCE key, so the same text
            // appears twice.
            WriteXdmSecuriyHeader("SDE_DATA_SOURCE"); // Data Source

            string strString;
            // An unrecognised source is shown as do not synchronize, the same as DoNotSynchronize.
            switch (Settings.DataSync.PrinterPropertySource)
            {
                case XsmSettingsDataSyncPrinterPropertySources.DoNotSynchronize: // Do Not Synchronize
                    {
                        strString = LangObject.getString(LangID, "SDE_DO_NOT_SYNCHRONIZE");
                        break;
                    }

                case XsmSettingsDataSyncPrinterPropertySources.SynchronizeFromObrefen: // Synchronize from Obrefen Device Manager
                    {
                        strString = LangObject.getString(LangID, "SDE_SYNCHRONIZE_FROM_XAM");
                        break;
                    }

                case XsmSettingsDataSyncPrinterPropertySources.SynchronizeFromPrinter: // Synchronize from Printer
                    {
                        strString = LangObject.getString(LangID, "SDE_SYNCHRONIZE_FROM_PRINTER");
                        break;
                    }
                default:
                    {
                        strString = LangObject.getString(LangID, "SDE_DO_NOT_SYNCHRONIZE");
                        break;
                    }
            }

            WriteXdmSecurityDataValue("SDE_DATA_SOURCE", strString);

            string AssetMgr_LCNRSettings_WRITELOCATIONPRINTER;
            string AssetMgr_AMSettings_WRITEASSETNUMBER;
            string AssetMgr_AMSettings_WRITELOCATIONPRINTERQUEUE;

            // All three write-back strings are resolved here whatever the source. Which of them
            // are printed depends on PrinterPropertySource below.
            if (Settings.DataSync.CopyPrinterLocationToPrinter)
            {
                AssetMgr_LCNRSettings_WRITELOCATIONPRINTER = LangObject.getString(LangID, "SDE_ENABLED");
            }
            else
            {
                AssetMgr_LCNRSettings_WRITELOCATIONPRINTER = LangObject.getString(LangID, "SDE_DISABLED");
            }

            if (Settings.DataSync.CopyPrinterAssetNumberToPrinter)
            {
                AssetMgr_AMSettings_WRITEASSETNUMBER = LangObject.getString(LangID, "SDE_ENABLED");
            }
            else
            {
                AssetMgr_AMSettings_WRITEASSETNUMBER = LangObject.getString(LangID, "SDE_DISABLED");
            }

            if (Settings.DataSync.CopyPrinterLocationToPrinterQueue)
            {
                AssetMgr_AMSettings_WRITELOCATIONPRINTERQUEUE = LangObject.getString(LangID, "SDE_ENABLED");
            }
            else
            {
                AssetMgr_AMSettings_WRITELOCATIONPRINTERQUEUE = LangObject.getString(LangID, "SDE_DISABLED");
            }

            // Synchronizing from Obrefen shows all three write-back rows.
            if (Settings.DataSync.PrinterPropertySource ==
                        XsmSettingsDataSyncPrinterPropertySources.SynchronizeFromObrefen)
            {
                WriteXdmSecurityDataValue("SDE_WRITE_LOCATION_PRINTER",
                                        AssetMgr_LCNRSettings_WRITELOCATIONPRINTER);
                WriteXdmSecurityDataValue("SDE_WRITE_ASSET_NUMBER",
                                        AssetMgr_AMSettings_WRITEASSETNUMBER);
                WriteXdmSecurityDataValue("SDE_WRITE_LOCATION_PRINTER1",
                                        AssetMgr_AMSettings_WRITELOCATIONPRINTERQUEUE);

            }

            // Synchronizing from the printer shows only the printer queue location row.
            // DoNotSynchronize and unknown sources show none of the three.
            if (Settings.DataSync.PrinterPropertySource ==
                                XsmSettingsDataSyncPrinterPropertySources.SynchronizeFromPrinter)
            {
                WriteXdmSecurityDataValue("SDE_WRITE_LOCATION_PRINTER1",
                                        AssetMgr_AMSettings_WRITELOCATIONPRINTERQUEUE);
            }

            EmptyColumn();

            // The corporation security section appears only for the FileCabinet method.
            if (Settings.Registration.CommunicationMethod == XsmSettingsRegistrationCommunicationMethod.FileCabinet)
            {
                WriteXdmSecuriyHeader("SDE_CORPORATION_SECURITY_MODE"); // Corporation Security

                string strFMDL_CORP_MODE = LangObject.getString(LangID, "SDE_NORMAL_RECOMMENDED");

                // Any mode other than Normal is shown as Locked-down, so a new mode value would be
                // labelled that way.
                if (Settings.DataSync.SecurityMode == XsmSettingsDataSyncSecurityModes.Normal)
                {
                    // Normal (Recommended)
                    strFMDL_CORP_MODE = LangObject.getString(LangID, "SDE_NORMAL_RECOMMENDED");
                }
                else
                {
                    // Locked-down
                    strFMDL_CORP_MODE = LangObject.getString(LangID, "SDE_LOCKED_DOWN");
                }

                WriteXdmSecurityDataValue("SDE_MODE", strFMDL_CORP_MODE);
                EmptyColumn();
            }

            // The Schedule title row is always written. With method None and source
            // DoNotSynchronize, no schedule subsections follow it.
            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_SCHEDULE")),
                true, "#DDDDDD")); // Schedule
            objHTMLWriter.WriteLine("</tr>");

            string strScheduleString = "";

            if (Settings.Registration.CommunicationMethod == XsmSettingsRegistrationCommunicationMethod.FileCabinet)
            {
                // Sub-headings join three parts with single spaces, for example "General : Remote
                // commands from", with the colon standing alone between the words.
                strScheduleString = string.Format("{0} {1} {2}", LangObject.getString(LangID, "SDE_GENERAL"), ":",
                    LangObject.getString(LangID, "SDE_REMOTE_COMMANDS_FROM"));
                objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
                objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(strScheduleString),
                    true, "#DDDDDD"));
                objHTMLWriter.WriteLine("</tr>");

                // SDE_NEVER_CHECK_COMMANDS is the starting value. Every branch below replaces it.
                strTmp = LangObject.getString(LangID, "SDE_NEVER_CHECK_COMMANDS");

                // Instant and Never have their own text. Every other schedule type is reported as
                // polling.
                if (Settings.RemoteAccess.CommandSchedule.ScheduleType == ScheduleTypes.Instant)
                {
                    strTmp = LangObject.getString(LangID, "SDE_INSTANT_COMMANDS_RECOMMENDED");
                }
                else if (Settings.RemoteAccess.CommandSchedule.ScheduleType == ScheduleTypes.Never)
                {
                    strTmp = LangObject.getString(LangID, "SDE_NEVER_CHECK_COMMANDS");
                }
                else
                {
                    strTmp = LangObject.getString(LangID, "SDE_POLL_COMMANDS");
                }

                WriteXdmSecurityDataValue("SDE_REMOTE_COMMANDS_FROM", strTmp);

                // A minute count appears only for the Interval type. Instant, Never and any other
                // type show Disabled, for example "Every 15 Minutes" for Interval with value 15.
                if (Settings.RemoteAccess.CommandSchedule.ScheduleType == ScheduleTypes.Interval)
                {
                    WriteXdmSecurityDataValue("SDE_CHECK_COMMANDS", string.Format("{0} {1} {2}", LangObject.getString(LangID, "SDE_EVERY"),
                        Settings.RemoteAccess.CommandSchedule.IntervalValue, LangObject.getString(LangID, "SDE_MINUTES")));
                }
                else
                {
                    WriteXdmSecurityDataValue("SDE_CHECK_COMMANDS", LangObject.getString(LangID, "SDE_DISABLED"));
                }

                EmptyColumn();

                // Status reporting is shown only for FileCabinet. Its schedule is read from
                // DataSync, not from RemoteAccess.
                strScheduleString = string.Format("{0} {1} {2}", LangObject.getString(LangID, "SDE_GENERAL"), ":", LangObject.getString(LangID, "SDE_REPORT_APPLICATION_STATUS3"));
                objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
                objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(strScheduleString),
                    true, "#DDDDDD"));
                objHTMLWriter.WriteLine("</tr>");

                // Any type other than Never is printed as "Every N Minutes". IntervalType is not
                // consulted, so the unit is always minutes here.
                if (Settings.DataSync.ReportApplicationStatusSchedule.ScheduleType == ScheduleTypes.Never)
                {
                    WriteXdmSecurityDataValue("SDE_REPORT_APPLICATION_STATUS2", LangObject.getString(LangID, "SDE_NEVER_REPORT_STATUS"));
                }
                else
                {
                    WriteXdmSecurityDataValue("SDE_REPORT_APPLICATION_STATUS2", string.Format("{0} {1} {2}", LangObject.getString(LangID, "SDE_EVERY"),
                        Settings.DataSync.ReportApplicationStatusSchedule.IntervalValue, LangObject.getString(LangID, "SDE_MINUTES")));
                }

                EmptyColumn();
            }


            // The not-scheduled text is the fallback for Never and for interval types with no
            // branch below, such as Minutely. Those keep this text while the date and time rows
            // are still written.
            string strAssetMgr_LCNRSettings_DATASYNCHDURATIONINTERVAL_VALUE = LangObject.getString(LangID, "SDE_NOT_SCHEDULED");

            // Synchronize From Printer or Obrefen Device Manager
            if (Settings.DataSync.PrinterPropertySource != XsmSettingsDataSyncPrinterPropertySources.DoNotSynchronize)
            {
                strScheduleString = string.Format("{0} {1} {2}", LangObject.getString(LangID, "SDE_GENERAL"), ":", LangObject.getString(LangID,
                    "SDE_SYNCHRONIZATION_SCHEDULE"));
                objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
                objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(strScheduleString),
                    true, "#DDDDDD"));
                objHTMLWriter.WriteLine("</tr>");

                if (Settings.DataSync.DataSyncSchedule.ScheduleType == ScheduleTypes.Never)
                {
                    WriteXdmSecurityDataValue("SDE_SYNCHRONIZATION_SCHEDULE", strAssetMgr_LCNRSettings_DATASYNCHDURATIONINTERVAL_VALUE);
                }
                else
                {
                    // The else-if chain picks one unit: daily becomes days, hourly becomes hours,
                    // weekly becomes weeks and monthly becomes months. For example, Daily with
                    // value 3 reads "Every 3 Days".
                    if (Settings.DataSync.DataSyncSchedule.IntervalType == ScheduleIntervalTypes.Daily)
                        strAssetMgr_LCNRSettings_DATASYNCHDURATIONINTERVAL_VALUE = string.Format("{0} {1} {2}",
                            LangObject.getString(LangID, "SDE_EVERY"),
                            Settings.DataSync.DataSyncSchedule.IntervalValue,
                            LangObject.getString(LangID, "SDE_DAYS"));
                    else if (Settings.DataSync.DataSyncSchedule.IntervalType == ScheduleIntervalTypes.Hourly)
                        strAssetMgr_LCNRSettings_DATASYNCHDURATIONINTERVAL_VALUE = string.Format("{0} {1} {2}",
                            LangObject.getString(LangID, "SDE_EVERY"),
                            Settings.DataSync.DataSyncSchedule.IntervalValue,
                            LangObject.getString(LangID, "SDE_HOURS"));
                    else if (Settings.DataSync.DataSyncSchedule.IntervalType == ScheduleIntervalTypes.Weekly)
                        strAssetMgr_LCNRSettings_DATASYNCHDURATIONINTERVAL_VALUE = string.Format("{0} {1} {2}",
                            LangObject.getString(LangID, "SDE_EVERY"),
                            Settings.DataSync.DataSyncSchedule.IntervalValue,
                            LangObject.getString(LangID, "SDE_WEEKS"));
                    else if (Settings.DataSync.DataSyncSchedule.IntervalType == ScheduleIntervalTypes.Monthly)
                        strAssetMgr_LCNRSettings_DATASYNCHDURATIONINTERVAL_VALUE = string.Format("{0} {1} {2}",
                            LangObject.getString(LangID, "SDE_EVERY"),
                            Settings.DataSync.DataSyncSchedule.IntervalValue,
                            LangObject.getString(LangID, "SDE_MONTHS"));
                    WriteXdmSecurityDataValue("SDE_SYNCHRONIZATION_SCHEDULE", strAssetMgr_LCNRSettings_DATASYNCHDURATIONINTERVAL_VALUE);

                    // ToShortDateString follows the current thread culture, so the date format
                    // depends on the server's culture, not on LangID.
                    WriteXdmSecurityDataValue("SDE_NEXT_SCHEDULED_DATE1", Settings.DataSync.DataSyncSchedule.NextScheduledDateTime.ToShortDateString());
                    // The next run time is shown only when the schedule is not Never.
                    WriteXdmSecurityDataValue("SDE_NEXT_SCHEDULED_TIME", ConvertToHoursMinutes(Settings.DataSync.DataSyncSchedule.NextScheduledDateTime));
                }

                EmptyColumn();
            }


            // Section Thirteen Printer Schedules
            if (Settings.Registration.CommunicationMethod != XsmSettingsRegistrationCommunicationMethod.None)
            {
                strScheduleString = string.Format("{0} {1} {2}", LangObject.getString(LangID, "SDE_GENERAL"), ":", LangObject.getString(LangID,
                    "SDE_PROCESS_REMOTE_WEB"));
                objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
                objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(strScheduleString),
                    true, "#DDDDDD"));
                objHTMLWriter.WriteLine("</tr>");

                // WebRequestsEnabled is shown under its own "General : ..." sub-heading.
                if (Settings.RemoteAccess.WebRequestsEnabled)
                {
                    WriteXdmSecurityDataValue("SDE_PROCESS_REMOTE_WEB", LangObject.getString(LangID, "SDE_ENABLED"));
                }
                else
                {
                    WriteXdmSecurityDataValue("SDE_PROCESS_REMOTE_WEB", LangObject.getString(LangID, "SDE_DISABLED"));
                }

                EmptyColumn();

                // Obrefen Scheduled Tasks
                objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
                // Automatically Checked Managed Devices
                objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(LangObject.getString(LangID,
                    "SDE_MANAGED_DEVICES")), true, "#DDDDDD"));
                objHTMLWriter.WriteLine("</tr>");

                // These locals are reused for four schedules in turn: managed status, managed
                // export, unmanaged status and unmanaged export. Each block reassigns them before
                // use, so their order must be kept.
                string AssetMgr_LCNRSettings_DAILY_SCHEDULEDHFFULLSTATUSRETRIEVALINTERVAL_INTERVAL =
                    Settings.DataSync.ManagedPrintersStatusRetrievalSettings.Schedule.IntervalValue.ToString();
                string AssetMgr_LCNRSettings_DAILY_SCHEDULEDHFFULLSTATUSRETRIEVALINTERVAL_INTERVALTYPE =
                    Settings.DataSync.ManagedPrintersStatusRetrievalSettings.Schedule.IntervalType.ToString();
                WriteXdmSecuriyHeader("SDE_MANAGED_DEVICE_STATUS"); // Printer Status Schedule

                // A schedule that is not Never still needs Hourly or Minutely to produce a
                // retrieval row. Other interval types leave the row out entirely.
                if (Settings.DataSync.ManagedPrintersStatusRetrievalSettings.Schedule.ScheduleType == ScheduleTypes.Never)
                {
                    // Never
                    WriteXdmSecurityDataValue("SDE_RETRIEVAL", LangObject.getString(LangID, "SDE_NEVER"));
                }
                else
                {

                    if (Settings.DataSync.ManagedPrintersStatusRetrievalSettings.Schedule.IntervalType == ScheduleIntervalTypes.Hourly)
                    {
                        // Every x Hours
                        WriteXdmSecurityDataValue("SDE_RETRIEVAL", string.Format("{0} {1} {2}",
                            LangObject.getString(LangID, "SDE_EVERY"), AssetMgr_LCNRSettings_DAILY_SCHEDULEDHFFULLSTATUSRETRIEVALINTERVAL_INTERVAL,
                            LangObject.getString(LangID, "SDE_HOURS")));
                    }
                    // This is a separate if, not an else-if. The interval types are exclusive, so
                    // at most one retrieval row is written.
                    if (Settings.DataSync.ManagedPrintersStatusRetrievalSettings.Schedule.IntervalType == ScheduleIntervalTypes.Minutely)
                    {
                        // Every x Minutes
                        WriteXdmSecurityDataValue("SDE_RETRIEVAL", string.Format("{0} {1} {2}",
                            LangObject.getString(LangID, "SDE_EVERY"), AssetMgr_LCNRSettings_DAILY_SCHEDULEDHFFULLSTATUSRETRIEVALINTERVAL_INTERVAL,
                            LangObject.getString(LangID, "SDE_MINUTES")));
                    }
                }
                // This header is written even when no managed status row was emitted above.
                WriteXdmSecuriyHeader("SDE_MANAGED_DEVICE_DATA");

                AssetMgr_LCNRSettings_DAILY_SCHEDULEDHFFULLSTATUSRETRIEVALINTERVAL_INTERVAL =
                    Settings.DataSync.ManagedPrintersExportSettings.Schedule.IntervalValue.ToString();

                AssetMgr_LCNRSettings_DAILY_SCHEDULEDHFFULLSTATUSRETRIEVALINTERVAL_INTERVALTYPE =
                    Settings.DataSync.ManagedPrintersExportSettings.Schedule.IntervalType.ToString();

                // The specific-time string is also reused later, in the unmanaged weekly and daily
                // export text.
                string AssetMgr_LCNRSettings_DAILY_SCHEDULEDHFFULLSTATUSRETRIEVALINTERVAL_SPECIFICTIME = "";

                if ((Settings.DataSync.ManagedPrintersExportSettings.Schedule.ScheduleType == ScheduleTypes.Never))
                {
                    // Never
                    WriteXdmSecurityDataValue("SDE_EXPORT_INTERVAL", LangObject.getString(LangID, "SDE_NEVER"));
                }
                else
                {
                    // Daily export shows the clock time of NextScheduledDateTime and ignores the
                    // interval value. For example, 07:35 reads "Daily at 07:35 " with a trailing
                    // space from the format.
                    if ((Settings.DataSync.ManagedPrintersExportSettings.Schedule.IntervalType == ScheduleIntervalTypes.Daily))
                    {
                        AssetMgr_LCNRSettings_DAILY_SCHEDULEDHFFULLSTATUSRETRIEVALINTERVAL_SPECIFICTIME =
                            ConvertToHoursMinutes(Settings.DataSync.ManagedPrintersExportSettings.Schedule.NextScheduledDateTime);

                        WriteXdmSecurityDataValue("SDE_EXPORT_INTERVAL", string.Format("{0} {1} ",
                        LangObject.getString(LangID, "SDE_DAILY_AT"), AssetMgr_LCNRSettings_DAILY_SCHEDULEDHFFULLSTATUSRETRIEVALINTERVAL_SPECIFICTIME));
                    }
                    // Hourly export shows the interval count instead. Interval types other than
                    // Daily and Hourly produce no export row.
                    if (Settings.DataSync.ManagedPrintersExportSettings.Schedule.IntervalType == ScheduleIntervalTypes.Hourly)
                    {
                        // Every x Hours
                        WriteXdmSecurityDataValue("SDE_EXPORT_INTERVAL", string.Format("{0} {1} {2}",
                            LangObject.getString(LangID, "SDE_EVERY"),
                            AssetMgr_LCNRSettings_DAILY_SCHEDULEDHFFULLSTATUSRETRIEVALINTERVAL_INTERVAL.ToString(),
                            LangObject.getString(LangID, "SDE_HOURS")));

                    }
                }

                // These three flags are printed even when the export schedule is Never.
                if (Settings.DataSync.ManagedPrintersExportSettings.JobDataExportEnabled)
                {
                    WriteXdmSecurityDataValue("SDE_JOB_ACCOUNTING_DATA2", LangObject.getString(LangID, "SDE_ENABLED"));
                }
                else
                {
                    WriteXdmSecurityDataValue("SDE_JOB_ACCOUNTING_DATA2", LangObject.getString(LangID, "SDE_DISABLED"));
                }

                if (Settings.DataSync.ManagedPrintersExportSettings.PowerUsageExportEnabled)
                {
                    WriteXdmSecurityDataValue("SDE_POWER_USAGE_DATA", LangObject.getString(LangID, "SDE_ENABLED"));
                }
                else
                {
                    WriteXdmSecurityDataValue("SDE_POWER_USAGE_DATA", LangObject.getString(LangID, "SDE_DISABLED"));
                }

                if (Settings.DataSync.ManagedPrintersExportSettings.StatusAndAlertHistoryExportEnabled)
                {
                    WriteXdmSecurityDataValue("SDE_PRINTER_STATUS_ALERT", LangObject.getString(LangID, "SDE_ENABLED"));
                }
                else
                {
                    WriteXdmSecurityDataValue("SDE_PRINTER_STATUS_ALERT", LangObject.getString(LangID, "SDE_DISABLED"));
                }
                // The managed and unmanaged groups reuse the same label keys, such as
                // SDE_EXPORT_INTERVAL and SDE_JOB_ACCOUNTING_DATA2. Only the title rows tell them
                // apart.
                EmptyColumn();

                // LOCATION NON REGISTERED DEVICES
                objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");

                // Unmanaged Device Information
                objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID,
                    "SDE_UNMANAGED_DEVICES")), true, "#DDDDDD"));
                objHTMLWriter.WriteLine("</tr>");

                objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
                // Unmanaged Device Status Schedule
                objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID,
                    "SDE_UNMANAGED_DEVICE_STATUS")), true, "#DDDDDD"));
                objHTMLWriter.WriteLine("</tr>");
                AssetMgr_LCNRSettings_DAILY_SCHEDULEDHFFULLSTATUSRETRIEVALINTERVAL_INTERVAL =
                    Settings.DataSync.UnmanagedPrintersStatusRetrievalSettings.Schedule.IntervalValue.ToString();
                AssetMgr_LCNRSettings_DAILY_SCHEDULEDHFFULLSTATUSRETRIEVALINTERVAL_INTERVALTYPE =
                    Settings.DataSync.UnmanagedPrintersStatusRetrievalSettings.Schedule.IntervalType.ToString();

                // Only Never and Interval are handled. Any other schedule type writes no retrieval
                // row and no basic or full status rows.
                if ((Settings.DataSync.UnmanagedPrintersStatusRetrievalSettings.Schedule.ScheduleType == ScheduleTypes.Never))
                {
                    //Never
                    WriteXdmSecurityDataValue("SDE_RETRIEVAL", LangObject.getString(LangID, "SDE_NEVER"));
                }
                if ((Settings.DataSync.UnmanagedPrintersStatusRetrievalSettings.Schedule.ScheduleType == ScheduleTypes.Interval))
                {
                    // Within Interval, only Hourly and Daily produce a retrieval row. Other units
                    // write nothing, but the basic and full rows below still appear.
                    if ((Settings.DataSync.UnmanagedPrintersStatusRetrievalSettings.Schedule.IntervalType == ScheduleIntervalTypes.Hourly))
                    {
                        // Every x Hours
                        WriteXdmSecurityDataValue("SDE_RETRIEVAL", string.Format("{0} {1} {2}",
                            LangObject.getString(LangID, "SDE_EVERY"),
                            AssetMgr_LCNRSettings_DAILY_SCHEDULEDHFFULLSTATUSRETRIEVALINTERVAL_INTERVAL.ToString(),
                            LangObject.getString(LangID, "SDE_HOURS")));
                    }

                    if ((Settings.DataSync.UnmanagedPrintersStatusRetrievalSettings.Schedule.IntervalType == ScheduleIntervalTypes.Daily))
                    {
                        // Every x Days
                        WriteXdmSecurityDataValue("SDE_RETRIEVAL", string.Format("{0} {1} {2}",
                            LangObject.getString(LangID, "SDE_EVERY"),
                            AssetMgr_LCNRSettings_DAILY_SCHEDULEDHFFULLSTATUSRETRIEVALINTERVAL_INTERVAL.ToString(),
                            LangObject.getString(LangID, "SDE_DAYS")));

                    }

                    // The basic and full rows are decided independently. A retrieval type that is
                    // neither Basic nor Full shows both as Disabled.
                    if ((Settings.DataSync.UnmanagedPrintersStatusRetrievalSettings.PrinterStatusRetrievalType == PrinterStatusRetrievalTypes.Basic))
                    {
                        WriteXdmSecurityDataValue("SDE_BASIC_STATUS", LangObject.getString(LangID, "SDE_ENABLED"));
                    }
                    else
                    {
                        WriteXdmSecurityDataValue("SDE_BASIC_STATUS", LangObject.getString(LangID, "SDE_DISABLED"));
                    }
                    if ((Settings.DataSync.UnmanagedPrintersStatusRetrievalSettings.PrinterStatusRetrievalType == PrinterStatusRetrievalTypes.Full))
                    {
                        WriteXdmSecurityDataValue("SDE_FULL_STATUS", LangObject.getString(LangID, "SDE_ENABLED"));
                    }
                    else
                    {
                        WriteXdmSecurityDataValue("SDE_FULL_STATUS", LangObject.getString(LangID, "SDE_DISABLED"));
                    }
                }

                // Location Non Registered Data Settings
                objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
                // Unmanaged Device Data Retrieval and Export
                objHTMLWriter.Write(WrapStringWithTagsBackgroundFill(fixSpecialChars(_LangObject.getString(_LangID, "SDE_UNMANAGED_DEVICE_DATA")),
                    true, "#DDDDDD"));
                objHTMLWriter.WriteLine("</tr>");

                AssetMgr_LCNRSettings_DAILY_SCHEDULEDHFFULLSTATUSRETRIEVALINTERVAL_INTERVAL =
                    Settings.DataSync.UnmanagedPrintersExportSettings.Schedule.IntervalValue.ToString();
                AssetMgr_LCNRSettings_DAILY_SCHEDULEDHFFULLSTATUSRETRIEVALINTERVAL_INTERVALTYPE =
                    Settings.DataSync.UnmanagedPrintersExportSettings.Schedule.IntervalType.ToString();

                // Like the managed export, Never is reported as Never. Otherwise only Weekly and
                // Daily produce an export row.
                if ((Settings.DataSync.UnmanagedPrintersExportSettings.Schedule.ScheduleType == ScheduleTypes.Never))
                {
                    //Never
                    WriteXdmSecurityDataValue("SDE_EXPORT_INTERVAL", LangObject.getString(LangID, "SDE_NEVER"));
                }
                else
                {
                    // The weekday comes from DayOfWeek.ToString(), so it is the English enum name
                    // whatever LangID is. Every part is joined with a space. For example, Tuesday
                    // at 7:05 gives "<weekly> , Tuesday <at> 07 : 05", with a 24-hour, zero-padded
                    // hour and minute.
                    if ((Settings.DataSync.UnmanagedPrintersExportSettings.Schedule.IntervalType == ScheduleIntervalTypes.Weekly))
                    {

                        // Weekly on TUESDAY at 7:35 AM
                        AssetMgr_LCNRSettings_DAILY_SCHEDULEDHFFULLSTATUSRETRIEVALINTERVAL_SPECIFICTIME = string.Format("{0} {1} {2} {3} {4} {5} {6}",
                            LangObject.getString(LangID, "SDE_WEEKLY1"),
                            " ,",
                            Settings.DataSync.UnmanagedPrintersExportSettings.Schedule.NextScheduledDateTime.DayOfWeek.ToString(),
                            LangObject.getString(LangID, "SDE_AT"),
                            Settings.DataSync.UnmanagedPrintersExportSettings.Schedule.NextScheduledDateTime.Hour.ToString("00"),
                            ":",
                            Settings.DataSync.UnmanagedPrintersExportSettings.Schedule.NextScheduledDateTime.Minute.ToString("00"));
                        WriteXdmSecurityDataValue("SDE_EXPORT_INTERVAL",
                            AssetMgr_LCNRSettings_DAILY_SCHEDULEDHFFULLSTATUSRETRIEVALINTERVAL_SPECIFICTIME);
                    }

                    if ((Settings.DataSync.UnmanagedPrintersExportSettings.Schedule.IntervalType == ScheduleIntervalTypes.Daily))
                    {
                        // Same pieces as weekly without the weekday. For example, 18:30 gives
                        // "<daily> <at> 18 : 30".
                        AssetMgr_LCNRSettings_DAILY_SCHEDULEDHFFULLSTATUSRETRIEVALINTERVAL_SPECIFICTIME = string.Format("{0} {1} {2} {3} {4}",
                            LangObject.getString(LangID, "SDE_DAILY"),
                            LangObject.getString(LangID, "SDE_AT"),
                            Settings.DataSync.UnmanagedPrintersExportSettings.Schedule.NextScheduledDateTime.Hour.ToString("00"),
                            ":",
                            Settings.DataSync.UnmanagedPrintersExportSettings.Schedule.NextScheduledDateTime.Minute.ToString("00"));
                        WriteXdmSecurityDataValue("SDE_EXPORT_INTERVAL",
                           AssetMgr_LCNRSettings_DAILY_SCHEDULEDHFFULLSTATUSRETRIEVALINTERVAL_SPECIFICTIME);
                    }
                }

                // These flags are printed whatever the export schedule, as in the managed group.
                if (Settings.DataSync.UnmanagedPrintersExportSettings.JobDataExportEnabled)
                {
                    WriteXdmSecurityDataValue("SDE_JOB_ACCOUNTING_DATA2", LangObject.getString(LangID, "SDE_ENABLED"));
                }
                else
                {
                    WriteXdmSecurityDataValue("SDE_JOB_ACCOUNTING_DATA2", LangObject.getString(LangID, "SDE_DISABLED"));
                }

                if (Settings.DataSync.UnmanagedPrintersExportSettings.PowerUsageExportEnabled)
                {
                    WriteXdmSecurityDataValue("SDE_POWER_USAGE_DATA", LangObject.getString(LangID, "SDE_ENABLED"));
                }
                else
                {
                    WriteXdmSecurityDataValue("SDE_POWER_USAGE_DATA", LangObject.getString(LangID, "SDE_DISABLED"));
                }

                if (Settings.DataSync.UnmanagedPrintersExportSettings.StatusAndAlertHistoryExportEnabled)
                {
                    WriteXdmSecurityDataValue("SDE_PRINTER_STATUS_ALERT", LangObject.getString(LangID, "SDE_ENABLED"));
                }
                else
                {
                    WriteXdmSecurityDataValue("SDE_PRINTER_STATUS_ALERT", LangObject.getString(LangID, "SDE_DISABLED"));
                }

                // Both states have their own localized wording instead of Enabled or Disabled.
                if (Settings.DataSync.UnmanagedPrintersExportSettings.DeleteNonNetworkPrintersEnabled)
                {
                    WriteXdmSecurityDataValue("SDE_NONNETWORKED_PRINTERS", LangObject.getString(LangID, "SDE_DELETE_NONNETWORKED_PRINTING"));
                }
                else
                {
                    WriteXdmSecurityDataValue("SDE_NONNETWORKED_PRINTERS", LangObject.getString(LangID, "SDE_LEAVE_NONNETWORKED_PRINTING"));
                }
                EmptyColumn();
            }
            // The table is closed on every path, because all the conditional sections above only
            // add rows inside it.
            objHTMLWriter.WriteLine("</table>");
            objHTMLWriter.WriteLine("<br/>");
        }
    }
}
