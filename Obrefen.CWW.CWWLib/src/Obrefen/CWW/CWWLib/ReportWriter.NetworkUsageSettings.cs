using System;
using System.Management;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Services;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.Scheduler;

namespace Obrefen.CWW.CWWLib
{
    public partial class ReportWriter : Base
    {
        /// <summary>
        /// Writes the network usage part of the configuration report as table rows, reading saved
        /// settings from GS, the scheduler and the settings services. The section ends by closing
        /// the table, so it has to be the last writer into that table.
        /// </summary>
        private void WriteHtmlNetWorkUsageConfigSettings()
        {
            //Start Network Usage Config Report Building   
            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(WrapStringHeaderWithTagsColumnSpan(fixSpecialChars(_LangObject.getString(_LangID, "SDE_NETWORK_TRAFFIC_DEFAULTS")), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");
            WriteHeaderWithColumnspan("SDE_APPLICATION_WIDE_NETWORK");
            int nTemp = GS.gs_trafficSwitches;
            string strTemp = "";

            // "All" shows Enabled only when every one of the low twelve bits is set. For example
            // 0x0FFF gives Enabled and 0x0FFE gives Disabled, even though the individual rows
            // below each test a single bit.
            if ((nTemp & 0x0000fff) == 0x0000fff)
                strTemp = LangObject.getString(LangID, "SDE_ENABLED");
            else
                strTemp = LangObject.getString(LangID, "SDE_DISABLED");

            WriteDataValueWithSpan("SDE_ALL", strTemp);

            if ((nTemp & 0x00000001) > 0)
                strTemp = LangObject.getString(LangID, "SDE_ENABLED");
            else
                strTemp = LangObject.getString(LangID, "SDE_DISABLED");

            WriteDataValueWithSpan("SDE_STATUS_RETRIEVAL", strTemp);

            if ((nTemp & 0x00000004) > 0)
                strTemp = LangObject.getString(LangID, "SDE_ENABLED");
            else
                strTemp = LangObject.getString(LangID, "SDE_DISABLED");

            WriteDataValueWithSpan("SDE_HISTORY_RETRIEVAL", strTemp);

            if ((nTemp & 0x00000008) > 0)
                strTemp = LangObject.getString(LangID, "SDE_ENABLED");
            else
                strTemp = LangObject.getString(LangID, "SDE_DISABLED");

            WriteDataValueWithSpan("SDE_DISCOVERY", strTemp);

            if ((nTemp & 0x00000010) > 0)
                strTemp = LangObject.getString(LangID, "SDE_ENABLED");
            else
                strTemp = LangObject.getString(LangID, "SDE_DISABLED");

            WriteDataValueWithSpan("SDE_ASSET_MANAGER", strTemp);

            if ((nTemp & 0x00000020) > 0)
                strTemp = LangObject.getString(LangID, "SDE_ENABLED");
            else
                strTemp = LangObject.getString(LangID, "SDE_DISABLED");

            WriteDataValueWithSpan("SDE_STATUS_EMAIL_ALERTS", strTemp);

            // The rows are printed in report order, not in bit order, so bit 0x100 (job tracking
            // alerts) comes before bit 0x80 (data synchronization).
            if ((nTemp & 0x00000100) > 0)
                strTemp = LangObject.getString(LangID, "SDE_ENABLED");
            else
                strTemp = LangObject.getString(LangID, "SDE_DISABLED");

            WriteDataValueWithSpan("SDE_JOB_TRACKING_ALERTS", strTemp);

            if ((nTemp & 0x00000080) > 0)
                strTemp = LangObject.getString(LangID, "SDE_ENABLED");
            else
                strTemp = LangObject.getString(LangID, "SDE_DISABLED");

            WriteDataValueWithSpan("SDE_DATA_SYNCHRONIZATION", strTemp);

            if ((nTemp & 0x00000200) > 0)
                strTemp = LangObject.getString(LangID, "SDE_ENABLED");
            else
                strTemp = LangObject.getString(LangID, "SDE_DISABLED");

            WriteDataValueWithSpan("SDE_EXTENDED_DATA_RETRIEVAL", strTemp);

            if ((nTemp & 0x00000400) > 0)
                strTemp = LangObject.getString(LangID, "SDE_ENABLED");
            else
                strTemp = LangObject.getString(LangID, "SDE_DISABLED");

            WriteDataValueWithSpan("SDE_EXTENDED_SECURITY_DATA", strTemp);
            EmptyColumn();
            WriteHeaderWithColumnspan("SDE_JOB_ACCOUNTING_OPTIONAL");
            // Optional job accounting fields use their own bit field, one bit per field from 0x1
            // to 0x8.
            int nAccount = GS.gs_jobAccountingOptionalProperties;
            string strAccount = "";

            if ((nAccount & 0x00000001) > 0)
                strAccount = LangObject.getString(LangID, "SDE_ENABLED");
            else
                strAccount = LangObject.getString(LangID, "SDE_DISABLED");

            WriteDataValueWithSpan("SDE_DOCUMENT_NAME", strAccount);

            if ((nAccount & 0x00000002) > 0)
                strAccount = LangObject.getString(LangID, "SDE_ENABLED");
            else
                strAccount = LangObject.getString(LangID, "SDE_DISABLED");

            WriteDataValueWithSpan("SDE_DOCUMENT_OWNER", strAccount);

            if ((nAccount & 0x00000004) > 0)
                strAccount = LangObject.getString(LangID, "SDE_ENABLED");
            else
                strAccount = LangObject.getString(LangID, "SDE_DISABLED");

            WriteDataValueWithSpan("SDE_CLIENT_MACHINE_NAME", strAccount);

            if ((nAccount & 0x00000008) > 0)
                strAccount = LangObject.getString(LangID, "SDE_ENABLED");
            else
                strAccount = LangObject.getString(LangID, "SDE_DISABLED");

            WriteDataValueWithSpan("SDE_PRINT_SERVER_NAME", strAccount);
            EmptyColumn();

            //OPERATION HOURS START//
            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(WrapStringHeaderWithTagsColumnSpan(fixSpecialChars(_LangObject.getString(_LangID, "SDE_OPERATION_HOURS_STATUS")), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");

            // The stored integer is cast to the enum without any check. A value matching none of
            // the three cases leaves OpHours empty, but the row is still written.
            OperationLimitType gs_operationLimitType = (OperationLimitType)GS.gs_operationLimitType;
            string OpHours = "";
            switch (gs_operationLimitType)
            {
                case OperationLimitType.NoRestriction:
                    OpHours = LangObject.getString(LangID, "SDE_NO_RESTRICTION_24");
                    break;
                case OperationLimitType.SameDaily:
                    OpHours = LangObject.getString(LangID, "SDE_HOURS_OPERATION_SAME");
                    break;
                case OperationLimitType.SpecifiedPerWeekday:
                    OpHours = LangObject.getString(LangID, "SDE_HOURS_OPERATION_SPECIFIED");
                    break;
            }
            WriteDataValueWithSpan("SDE_STATUS_RETRIEVAL_ALERTS", OpHours);

            // The same daily window prints the raw DateTime.ToString() values. The per-weekday
            // rows below use the "HH : MM" format instead.
            if (gs_operationLimitType == OperationLimitType.SameDaily)
            {
                WriteXdmSecurityDataValue("SDE_START_TIME", GS.gs_operationStartTime.ToString());
                WriteXdmSecurityDataValue("SDE_END_TIME", GS.gs_operationEndTime.ToString());
            }
            // A weekday row is written only when that day's limit flag is set, so days without a
            // limit are left out of the report.
            if (gs_operationLimitType == OperationLimitType.SpecifiedPerWeekday)
            {
                //Monday
                if (GS.gs_operationLimitMonday)
                    WriteHtmlOperationHoursPerWeekDay("SDE_MONDAY", ConvertToHoursMinutes(GS.gs_operationStartTimeMonday), ConvertToHoursMinutes(GS.gs_operationEndTimeMonday));
                //Tuesday
                if (GS.gs_operationLimitTuesday)
                    WriteHtmlOperationHoursPerWeekDay("SDE_TUESDAY", ConvertToHoursMinutes(GS.gs_operationStartTimeTuesday), ConvertToHoursMinutes(GS.gs_operationEndTimeTuesday));
                //Wednesday
                if (GS.gs_operationLimitWednesday)
                    WriteHtmlOperationHoursPerWeekDay("SDE_WEDNESDAY", ConvertToHoursMinutes(GS.gs_operationStartTimeWednesday), ConvertToHoursMinutes(GS.gs_operationEndTimeWednesday));
                //Thursday
                if (GS.gs_operationLimitThursday)
                    WriteHtmlOperationHoursPerWeekDay("SDE_THURSDAY", ConvertToHoursMinutes(GS.gs_operationStartTimeThursday), ConvertToHoursMinutes(GS.gs_operationEndTimeThursday));
                //Friday 
                if (GS.gs_operationLimitFriday)
                    WriteHtmlOperationHoursPerWeekDay("SDE_FRIDAY", ConvertToHoursMinutes(GS.gs_operationStartTimeFriday), ConvertToHoursMinutes(GS.gs_operationEndTimeFriday));
                //Saturday
                if (GS.gs_operationLimitSaturday)
                    WriteHtmlOperationHoursPerWeekDay("SDE_SATURDAY", ConvertToHoursMinutes(GS.gs_operationStartTimeSaturday), ConvertToHoursMinutes(GS.gs_operationEndTimeSaturday));
                //Sunday
                if (GS.gs_operationLimitSunday)
                    WriteHtmlOperationHoursPerWeekDay("SDE_SUNDAY", ConvertToHoursMinutes(GS.gs_operationStartTimeSunday), ConvertToHoursMinutes(GS.gs_operationEndTimeSunday));

            }
            //OPERATION HOURS END//.                                                       

            EmptyColumn();
            WriteXdmSecuriyHeader("SDE_COMMUNICATION_SETTINGS");

            SnmpSettingsTimeoutRetriesService objSnmpSettingsTimeoutRetriesService = new SnmpSettingsTimeoutRetriesService(GS);
            Obrefen.CWW.CWWLib.Entities.SnmpSettingsTimeoutRetries timeoutRetries = objSnmpSettingsTimeoutRetriesService.GetBySystemDefault();
            // Appends the localized seconds label to the timeout, for example 30 becomes "30
            // <seconds>".
            WriteXdmSecurityDataValue("SDE_TIMEOUT_PER_PRINTER", string.Format("{0} {1}", Convert.ToString(timeoutRetries.Timeout), LangObject.getString(LangID, "SDE_SECONDS1")));
            WriteXdmSecurityDataValue("SDE_RETRIES", Convert.ToString(timeoutRetries.Retries));

            WriteHeaderWithColumnspan("SDE_STATUS_RETRIEVAL_SYSTEM");

            string strSchduleIntervalDescription = LangObject.getString(LangID, "SDE_NEVER");

            int pollingSettings = GS.gs_pollingSettings;
            enumUserSelection eUserSelection = enumUserSelection.UseSysDefault;

            string ixaAlert = "Status";

            IntervalEnum pInterval = IntervalEnum.None;
            BradaVia objScheduler = getScheduler();
            string strStatusSetting = "";

            // Either bit 0x400 or bit 0x10 makes status retrieval count as full. Otherwise it is
            // shown as basic.
            if ((pollingSettings & 0x00000400) > 0 || (pollingSettings & 0x00000010) > 0)
            {
                strStatusSetting = LangObject.getString(LangID, "SDE_FULL_STATUS");
            }
            else
            {
                strStatusSetting = LangObject.getString(LangID, "SDE_BASIC_STATUS");
            }
            if (objScheduler != null)
            {
                // These are starting values only. GetScheduleForEvent fills pInterval, pInterval1
                // and tnext through ref.
                long pInterval1 = 60;
                DateTime tnext = DateTime.Now;

                // If no schedule is found for the "Status" event, no row is written under this
                // header.
                if (objScheduler.GetScheduleForEvent(ixaAlert, ref pInterval, ref pInterval1, ref tnext))
                {
                    if (pInterval == IntervalEnum.None)
                    {
                        strSchduleIntervalDescription = string.Format(LangObject.getString(LangID, "SDE_NEVER"));
                        WriteDataValueWithSpan("SDE_SYSTEM_DEFAULT", strSchduleIntervalDescription);
                    }
                    else
                    {
                        // pInterval1 is printed as a number of minutes, for example 15 gives the
                        // localized "every 15 minutes".
                        strSchduleIntervalDescription = string.Format(LangObject.getString(LangID, "SDE_EVERY_FMTSTR_MINUTES"), pInterval1.ToString());
                        WriteDataValueWithSpan("SDE_SYSTEM_DEFAULT", strSchduleIntervalDescription);
                        // The status setting row appears only when a polling interval exists.
                        WriteDataValueWithSpan("SDE_STATUS_SETTING", strStatusSetting);
                    }
                }
            }
            EmptyColumn();
            NetworkUsageSettingsService nusService = new NetworkUsageSettingsService(GS);
            Obrefen.CWW.CWWLib.Entities.NetworkUsageSettings objNetworkUsage = nusService.Get();

            WriteHeaderWithColumnspan("SDE_EXTENDED_DATA_RETRIEVAL1");
            // Only the Never interval type gets a special label. Every other type is shown as a
            // minute count.
            if (objNetworkUsage.PrinterExtendedDataSchedule.IntervalType == Entities.ScheduleIntervalTypes.Never)
                WriteDataValueWithSpan("SDE_SYSTEM_DEFAULT", LangObject.getString(LangID, "SDE_NEVER"));
            else
                WriteDataValueWithSpan("SDE_SYSTEM_DEFAULT", string.Format("{0} {1} {2}", LangObject.getString(LangID, "SDE_EVERY"), objNetworkUsage.PrinterExtendedDataSchedule.IntervalValue.ToString(), LangObject.getString(LangID, "SDE_MINUTES")));
            EmptyColumn();

            //Start Extended Security Data Settings
            BradaVia objSecurityScheduler = getScheduler();
            // These starting values stay in place for the test below whenever the scheduler lookup
            // does not run or does not overwrite them.
            IntervalEnum sInterval = IntervalEnum.OneDay;
            long sInterval1 = 0;
            DateTime snext = DateTime.Now;
            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            WriteHeaderWithColumnspan("SDE_EXTENDED_SECURITY_RETRIEVAL");
            if (objScheduler != null)
            {
                bool YesSettings = objSecurityScheduler.GetScheduleForEvent("PrinterExtendedSecurityData", ref sInterval, ref sInterval1, ref snext);
            }

            string securityInt = "";
            string securityFreq = "";
            string securityDate = "";
            string securityTime = "";
            // Only Hours, Days, Weeks and Months produce an interval text. Any other non-None
            // value writes an empty "Every" row, followed by the date and time rows.
            if (sInterval != IntervalEnum.None)
            {
                if (sInterval == IntervalEnum.Hours) securityInt = string.Format("{0} {1}", sInterval1.ToString(), LangObject.getString(LangID, "SDE_HOURS"));
                if (sInterval == IntervalEnum.Days) securityInt = string.Format("{0} {1}", sInterval1.ToString(), LangObject.getString(LangID, "SDE_DAYS"));
                if (sInterval == IntervalEnum.Weeks) securityInt = string.Format("{0} {1}", sInterval1.ToString(), LangObject.getString(LangID, "SDE_WEEKS"));
                if (sInterval == IntervalEnum.Months) securityInt = string.Format("{0} {1}", sInterval1.ToString(), LangObject.getString(LangID, "SDE_MONTHS"));

                WriteDataValueWithSpan("SDE_EVERY", securityInt);

                // The date uses the short date format of the current culture. The time uses the
                // "HH : MM" helper.
                securityDate = snext.ToShortDateString();
                securityTime = ConvertToHoursMinutes(snext);
                WriteDataValueWithSpan("SDE_NEXT_SCHEDULED_DATE1", securityDate);
                
                WriteDataValueWithSpan("SDE_NEXT_SCHEDULED_TIME", securityTime);

                if ((GS.gs_historySettings & 0x00000001) > 0)
                {
                    securityFreq = LangObject.getString(LangID, "SDE_ENABLED");
                }
                else
                {
                    securityFreq = LangObject.getString(LangID, "SDE_DISABLED");
                }
            }
            else
            {
                WriteDataValueWithSpan("SDE_SYSTEM_DEFAULT", LangObject.getString(LangID, "SDE_NEVER"));
            }
            //End Extended Security Data Settings.

            EmptyColumn();
            WriteHeaderWithColumnspan("SDE_MANUFACTURER_APPLICABILITY");
            IDiscovery objDiscovery = Common.getDiscovery();
            string strDiscoveryApplicability = "";
            // This reads the system default manufacturer filter from the discovery component, not
            // any per-printer setting.
            if (objDiscovery.GetSystemDefaultObrefenPrintersOnly())
                strDiscoveryApplicability = LangObject.getString(LangID, "SDE_ONLY_OBREFEN_NETWORK");
            else
                strDiscoveryApplicability = LangObject.getString(LangID, "SDE_ALL_NETWORK_PRINTERS");
            WriteDataValueWithSpan("SDE_APPLICABILITY", strDiscoveryApplicability);

            EmptyColumn();
            WriteHeaderWithColumnspan("SDE_DNS_NAME");
            if (GS.gs_useDNS)
                WriteDataValueWithSpan("SDE_LOOKUP_DNS_NAMES", LangObject.getString(LangID, "SDE_ENABLED"));
            else
                WriteDataValueWithSpan("SDE_LOOKUP_DNS_NAMES", LangObject.getString(LangID, "SDE_DISABLED"));


            EmptyColumn();
            objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
            objHTMLWriter.Write(WrapStringHeaderWithTagsColumnSpan(fixSpecialChars(_LangObject.getString(_LangID, "SDE_HISTORICAL_DATA")), true, "#DDDDDD"));
            objHTMLWriter.WriteLine("</tr>");
            //Start Final Counters Settings.

            WriteHeaderWithColumnspan("SDE_HISTORY_RETRIEVAL");
            // sInterval, sInterval1 and snext still hold the extended security results here. They
            // change only if the History lookup writes to them.
            if (objScheduler != null)
            {

                bool YesSettings = objSecurityScheduler.GetScheduleForEvent("History", ref sInterval, ref sInterval1, ref snext);
            }

            // The text variables are cleared so nothing from the extended security rows is reused
            // in the history rows.
            securityInt = "";
            securityFreq = "";
            securityDate = "";
            securityTime = "";
            if (sInterval != IntervalEnum.None)
            {
                if (sInterval == IntervalEnum.Hours) securityInt = string.Format("{0} {1}", sInterval1.ToString(), LangObject.getString(LangID, "SDE_HOURS"));
                if (sInterval == IntervalEnum.Days) securityInt = string.Format("{0} {1}", sInterval1.ToString(), LangObject.getString(LangID, "SDE_DAYS"));
                if (sInterval == IntervalEnum.Weeks) securityInt = string.Format("{0} {1}", sInterval1.ToString(), LangObject.getString(LangID, "SDE_WEEKS"));
                if (sInterval == IntervalEnum.Months) securityInt = string.Format("{0} {1}", sInterval1.ToString(), LangObject.getString(LangID, "SDE_MONTHS"));

                WriteDataValueWithSpan("SDE_EVERY", securityInt);

                securityDate = snext.ToShortDateString();
                securityTime = ConvertToHoursMinutes(snext);
                WriteDataValueWithSpan("SDE_NEXT_SCHEDULED_DATE1", securityDate);
                WriteDataValueWithSpan("SDE_NEXT_SCHEDULED_TIME", securityTime); 
                // Bit 0x1 of gs_historySettings controls usage counter collection and bit 0x2
                // controls alert history collection.
                if ((GS.gs_historySettings & 0x00000001) > 0)
                {
                    securityFreq = LangObject.getString(LangID, "SDE_ENABLED");
                }
                else
                {
                    securityFreq = LangObject.getString(LangID, "SDE_DISABLED");
                }

                WriteDataValueWithSpan("SDE_COLLECT_USAGE_COUNTER", securityFreq);
                string alertHistory = "";

                if ((GS.gs_historySettings & 0x00000002) > 0)
                {
                    alertHistory = LangObject.getString(LangID, "SDE_ENABLED");
                }
                else
                {
                    alertHistory = LangObject.getString(LangID, "SDE_DISABLED");
                }

                WriteDataValueWithSpan("SDE_COLLECT_ALERT_HISTORY", alertHistory);

            }
            else
            {
                WriteDataValueWithSpan("SDE_RETRIEVAL", LangObject.getString(LangID, "SDE_NEVER"));
            }
            EmptyColumn();

            WriteHeaderWithColumnspan("SDE_RETAIN_HISTORICAL_DATA");
            // A retention of 0 means history is kept forever.
            if (GS.gs_historyRetain == 0)
                WriteDataValueWithSpan("SDE_RETAIN_HISTORICAL_DATA", LangObject.getString(LangID, "SDE_FOREVER"));
            else
            {
                // Only Days, Weeks, Months and Years write a row. Any other interval type leaves
                // this header with no value row.
                HistoryRetainIntervalType htIntervalType = (HistoryRetainIntervalType)GS.gs_historyRetainIntervalType;

                if (htIntervalType == HistoryRetainIntervalType.Days)
                {
                    // Example: an interval of 6 with type Days reads "<for> 6 <days>".
                    WriteDataValueWithSpan("SDE_RETAIN_HISTORICAL_DATA", string.Format("{0} {1} {2}", LangObject.getString(LangID, "SDE_FOR"), GS.gs_historyRetainInterval.ToString(), LangObject.getString(LangID, "SDE_DAYS")));
                }

                if (htIntervalType == HistoryRetainIntervalType.Months)
                {
                    WriteDataValueWithSpan("SDE_RETAIN_HISTORICAL_DATA", string.Format("{0} {1} {2}", LangObject.getString(LangID, "SDE_FOR"), GS.gs_historyRetainInterval.ToString(), LangObject.getString(LangID, "SDE_MONTHS")));
                }
                if (htIntervalType == HistoryRetainIntervalType.Weeks)
                {
                    WriteDataValueWithSpan("SDE_RETAIN_HISTORICAL_DATA", string.Format("{0} {1} {2}", LangObject.getString(LangID, "SDE_FOR"), GS.gs_historyRetainInterval.ToString(), LangObject.getString(LangID, "SDE_WEEKS")));
                }
                if (htIntervalType == HistoryRetainIntervalType.Years)
                {
                    WriteDataValueWithSpan("SDE_RETAIN_HISTORICAL_DATA", string.Format("{0} {1} {2}", LangObject.getString(LangID, "SDE_FOR"), GS.gs_historyRetainInterval.ToString(), LangObject.getString(LangID, "SDE_YEARS")));
                }
            }
            EmptyColumn();
            //Finish Final Counters Settings.

            objHTMLWriter.WriteLine("</table>");
            //Here Ends this Unit Building.
            objHTMLWriter.WriteLine("<br/>");
        }
        #region private methods
        /// <summary>
        /// Formats a time as two-digit hours and minutes separated by " : ". For example 9:05 gives
        /// "09 : 05", and 14:30 gives "14 : 30". The date part is ignored.
        /// </summary>
        private string ConvertToHoursMinutes(DateTime dt)
        {
            string timestr = "";
            if (dt.ToString() != "")
            {
                timestr = dt.Hour.ToString("00") + " : " + dt.Minute.ToString("00");
            }
            return timestr;
        }
        #endregion
    }
}
