namespace Obrefen.CWW.CWWLib
{
    using System;
    using System.Collections;
    using Obrefen.DeviceManager;
    using System.Data;
    using Obrefen.CWW.Discovery;
    using System.Configuration;
    using System.Diagnostics;
    using System.Net;
    using System.Data.SqlTypes;
    using Obrefen.GALDELOR.RemoteDeviceManagement;
    using System.Collections.Generic;
    using System.EnterpriseServices;
    using System.Runtime.Remoting.Messaging;
    using Obrefen.Security.Cryptography;
    using Microsoft.Practices.Unity;
    using Unity;
    using PrinterObject = Obrefen.DeviceManager.Interface.PrinterObject;
    using MeterRead = Obrefen.DeviceManager.Interface.MeterRead;
    using MeterNames = Obrefen.DeviceManager.Interface.MeterNames;

    public partial class Device : Base
    {

        /// <summary>
        /// Updates one printer's rows from the readings in alPrinterInfo, which may hold objects of
        /// any type in any order. It returns true only when the printer status, the fax or scanner
        /// status, or the supplies mask differs from what was stored before.
        /// </summary>
        public bool updatePrinterNetworkInfo(int printerID, ArrayList alPrinterInfo, TableUpdater tuPrinter, TableUpdater tuPrinterServices, TableUpdater tuPrinter2, bool updateIPMAC, PluginMeter pluginMeter, ref int numAnswered)
        {
            // One timestamp is taken here and used for the last-comm fields, the alert rows and
            // the status history, so every row written by this call carries the same time.
            DateTime dtDateChanged = System.DateTime.Now;
            bool fChange = false;
            bool HasSupplyLevelChanged = false;
            bool subdeviceChange = false;
            bool alertsChanged = false;
            bool supplyStatusChanged = false;
            // meterPluginEnabled is read but never used below. The plugin merge depends only on
            // pluginMeter being non-null.
            bool meterPluginEnabled = Common.isMeterReadPluginEnabled(this.GS);
            bool gotAlerts = false;
            bool gotMarkerSuppliesTable = false;

            // When the caller passes a TableUpdater, the rows come from its batch and are not
            // saved here. Otherwise a RecordUpdater is created, and it is saved near the end of
            // the method.
            DataRow printerRow = null;
            RecordUpdater pUpdater = null;
            if (tuPrinter != null)
            {
                printerRow = tuPrinter.Row(printerID);
            }
            else
            {
                pUpdater = new RecordUpdater(printerID, "printer", this.Dsn, "p_printerID");
                printerRow = pUpdater.Row;
            }
            RecordUpdater psUpdater = null;
            DataRow psRow = null;
            if (tuPrinterServices != null)
            {
                psRow = tuPrinterServices.Row(printerID);
            }
            else
            {
                psUpdater = new RecordUpdater(printerID, "PrinterServices", this.Dsn, "ps_PrinterID");

                psRow = psUpdater.Row;
            }
            RecordUpdater p2Updater = null;
            DataRow p2Row = null;
            if (tuPrinter2 != null)
            {
                p2Row = tuPrinter2.Row(printerID);
            }
            else
            {
                p2Updater = new RecordUpdater(printerID, "printer2", this.Dsn, "p2_printerID");
                p2Row = p2Updater.Row;
            }

            // Returns before anything is written if any of the three rows is missing or there are
            // no readings. The caller then sees "no change".
            if (printerRow == null || psRow == null || alPrinterInfo == null || p2Row == null)
            {
                return false;
            }

            SuppliesDB suppliesDB = new SuppliesDB(this.GS.Dsn);
            FinisherSuppliesDB finisherSuppliesDB = new FinisherSuppliesDB(this.GS.Dsn);
            PaperTrayLevelDB paperTrayLevelDB = new PaperTrayLevelDB(this.GS.Dsn);
            PrinterOutputLevelDB printerOutputLevelDB = new PrinterOutputLevelDB(this.GS.Dsn);
            XcmHrDetailTableDB xcmHrDetailTableDB = new XcmHrDetailTableDB(this.GS.Dsn);
            PrinterServicesDB printerServicesDB = new PrinterServicesDB(this.GS.Dsn);

#region SNMP variables
            BasicStatus basicStatus;
            BasicVolumeAndUsage bvu;
            PowerUsageDetails powerUsage;
            DetailedVolumeAndUsage dvu;
            PriorityVolumeAndUsage priority;
            DiscoveryInfo di = null;
            PrinterAlertTable pat;

            SysDescriptionTable sdt;
            SysUpTime sut;
            XcmHrDevDetailTable xdt;
            FaxAndScannerDescriptionAndPhoneNUmber fspNumbers;
            FaxAndScannerStatus faxAndScannerStatus;
            MarkerSuppliesTable markerSuppliesTable = default(MarkerSuppliesTable);
            FinisherSuppliesTable finisherSuppliesTable = default(FinisherSuppliesTable);
            PrinterInputTable printerInputTable = default(PrinterInputTable);
            PrinterOutputTable printerOutputTable = default(PrinterOutputTable);
#endregion SNMP variables
            // These are the stored values from before this call. They are the baseline for the
            // change tests, the status history and the alert trigger at the end.
            long currentPrinterStatusID = Common.getDBInt64(printerRow, "p_statusID");
            long faxStatusIDLong = Common.getDBInt64(printerRow, "p_faxStatusID");
            long scannerStatusIDLong = Common.getDBInt64(printerRow, "p_scannerStatusID");
            long originalSuppliesStatusMask = Common.getDBInt64(p2Row, "p2_suppliesStatusMask");
            long suppliesStatusMask = originalSuppliesStatusMask;
            PrinterStatusIDType printerStatusID = (PrinterStatusIDType)currentPrinterStatusID;
            // Stays 0 unless a FaxAndScannerStatus reading arrives. The stored fax and scanner
            // status is written only when subdeviceChange is set.
            SubdeviceStatusIDType faxStatusID2 = (SubdeviceStatusIDType)0;
            SubdeviceStatusIDType scannerStatusID2 = (SubdeviceStatusIDType)0;
            PrinterType printerType = (PrinterType)(((int)printerRow["p_type"]));
            // This is set only from a BasicVolumeAndUsage that is newer than the stored reading.
            // If it stays 0, the duplex percentage is written as 0.
            long pageCount = 0;

            long duplexPageCount = Common.getDBInt64(printerRow, "p_pageCountDuplex");
            int colorCapable = Common.getDBInt32(printerRow, "p_colorCapable");

            eMarkerCounterUnit pageCountUnit = (eMarkerCounterUnit)Common.getDBInt32(printerRow, "p_pageCountUnit");
            eDevDetailUnit duplexPageCountUnit = (eDevDetailUnit)Common.getDBInt32(printerRow, "p_pageCountDuplexUnit");

            bool BWPowerUsageChanged = false;

            bool gotLightLevelAlert = false;
            bool forceExit = false;

            // forceExit stops processing the remaining readings once the device's IP address is
            // found to have changed.
            for (int ii = 0; ii < alPrinterInfo.Count && forceExit == false; ii++)
            {
                // Readings are dispatched by the runtime type name, not by type. A renamed or
                // subclassed reading type would fall through to default and be ignored silently.
                switch (alPrinterInfo[ii].GetType().Name)
                {
                    case "DiscoveryInfo":
                        {
                            di = (DiscoveryInfo)alPrinterInfo[ii];

                            // When updateIPMAC is set, this reading only refreshes the IP and MAC
                            // fields. Reachability and last-comm are not evaluated for it.
                            if (updateIPMAC)
                            {
                                printerRow["p_ipAddress"] = di.IPAddress;
                                printerRow["p_macAddress"] = di.MACAddr;

                                // A null IP address marks the device NoResponse. This replaces any
                                // earlier status bits.
                                if (di.IPAddress == null)
                                {
                                    printerStatusID = PrinterStatusIDType.NoResponse;
                                    fChange = true;
                                }
                                break;
                            }
                            printerRow["p_lastCommAttempt"] = dtDateChanged;

                            switch (di.Status)
                            {
                                // If the device answers but cannot be queried, a network printer
                                // with ICMP ping enabled is flagged SnmpAccessDenied, and the
                                // UpAndRunning and NoResponse bits are cleared.
                                case CTalriraDevStatus.DISCOVERY_FAILURE:
                                case CTalriraDevStatus.NOT_QUALIFIED_DEVICE:
                                case CTalriraDevStatus.DEVICE_CWW_STANDBY:
                                case CTalriraDevStatus.DEVICE_NO_LICENSE:
                                case CTalriraDevStatus.DEVICE_GUD_MISSING:
                                case CTalriraDevStatus.DEVICE_VERSION:
                                case CTalriraDevStatus.DEVICE_SNMP_SETTING:
                                    // The setting is missing in config gives
                                    // Convert.ToBoolean(null) = false, so the flag is not set.
                                    bool IcmpPingEnabled = System.Convert.ToBoolean(ConfigurationManager.AppSettings["ICMPPingEnabled"]);
                                    if (printerType == PrinterType.Network && IcmpPingEnabled == true)
                                    {
                                        printerStatusID |= (PrinterStatusIDType)PrinterStatusIDType.SnmpAccessDenied;
                                        // XOR clears the bit only because it was tested as set
                                        // just before. Without the test, XOR would turn the bit
                                        // on.
                                        if ((printerStatusID & PrinterStatusIDType.UpAndRunning) != 0)
                                        {
                                            printerStatusID ^= PrinterStatusIDType.UpAndRunning;
                                        }
                                        if ((printerStatusID & PrinterStatusIDType.NoResponse) != 0)
                                        {
                                            printerStatusID ^= PrinterStatusIDType.NoResponse;
                                        }
                                        fChange = true;
                                    }
                                    break;
                                case CTalriraDevStatus.DISCOVERY_SUCCESSFUL:
                                    printerRow["p_lastComm"] = dtDateChanged;
                                    numAnswered++;
                                    break;
                                // The stored IP is cleared and processing stops, so readings taken
                                // from the old address are not applied to this record.
                                case CTalriraDevStatus.DEVICE_IP_ADDRESS_CHANGED:
                                    clearIPAddress(printerID, pUpdater);
                                    printerStatusID = PrinterStatusIDType.NoResponse;
                                    forceExit = true;
                                    break;

                                // Any other discovery outcome on a network printer adds NoResponse
                                // and drops UpAndRunning. Other bits already set are kept.
                                default:
                                    if (printerType == PrinterType.Network)
                                    {
                                        printerStatusID |= PrinterStatusIDType.NoResponse;
                                        if ((printerStatusID & PrinterStatusIDType.UpAndRunning) != 0)
                                        {
                                            printerStatusID ^= PrinterStatusIDType.UpAndRunning;
                                        }
                                        fChange = true;
                                    }
                                    break;
                            }
                            break;
                        }
                    case "BasicStatus":
                        {
                            basicStatus = (BasicStatus)alPrinterInfo[ii];
                            string sysObjectID = null;
                            try
                            {
                                DeviceDB deviceDB = new DeviceDB(this.GS.Dsn);
                                using (IDataReader deviceSysObjectIDDataReader = deviceDB.GetSysObjectIDByPrinterID(printerID))
                                {
                                    // If the reader returns several rows, the last one wins. If it
                                    // returns none, sysObjectID stays null.
                                    while (deviceSysObjectIDDataReader.Read())
                                    {
                                        sysObjectID = deviceSysObjectIDDataReader.GetString(0);
                                    }
                                    deviceSysObjectIDDataReader.Close();
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrorLog.getInstance().logWarning("updatePrinterNetworkInfo failed getting sysobjectid for printerid " + printerID.ToStringNullSafe() + ": " + ex.ToString() + "\n" + ex.StackTrace.ToString());
                            }
                            // Replaces the whole status value, including any bits set by an
                            // earlier DiscoveryInfo in this list, so the order of readings
                            // matters.
                            printerStatusID = calculatePrinterStatusID(basicStatus.hrDeviceStatus, basicStatus.hrPrinterStatus, (int)basicStatus.hrPrinterDetectedErrorState, sysObjectID);
                            break;
                        }
                    case "BasicVolumeAndUsage":
                        {
                            bvu = (BasicVolumeAndUsage)alPrinterInfo[ii];
                            // A zero or negative life count is treated as no reading.
                            if (bvu.prtMarkerLifeCount > 0)
                            {
                                // Only a reading newer than the stored basic-read date is applied.
                                // This keeps an older or repeated poll from rolling the counters
                                // back.
                                if (Common.getDBDateTime(printerRow, "p_basicMeterReadDate") < bvu.DateRetrieved)
                                {
                                    printerRow["p_pageCount"] = bvu.prtMarkerLifeCount;
                                    printerRow["p_pageCountUnit"] = bvu.prtMarkerCounterUnit;
                                    printerRow["p_basicMeterReadDate"] = bvu.DateRetrieved;
                                    pageCount = bvu.prtMarkerLifeCount;
                                    pageCountUnit = bvu.prtMarkerCounterUnit;
                                    psRow["ps_MetersLastReadDate"] = dtDateChanged;

                                    // -1 marks a meter the device did not report. The stored value
                                    // is kept in that case.
                                    if (bvu.TotalImpressions > -1)
                                    {
                                        printerRow["p_totalImpressionsCount"] = bvu.TotalImpressions;
                                        printerRow["p_totalImpressionsCountUnit"] = bvu.TotalImpressionsUnit;
                                    }

                                    p2Row["p2_ImpressionsBelowSet"] = bvu.ImpressionsBelowAndEqualToSetNumberN;
                                    p2Row["p2_ImpressionsBelowSetUnits"] = bvu.ImpressionsBelowAndEqualToSetNumberNUnits;
                                    p2Row["p2_ImpressionsBelowSetDescription"] = bvu.ImpressionsBelowAndEqualToSetNumberNDescription;

                                    supplyStatusChanged = true;
                                    BWPowerUsageChanged = true;
                                }
                            }

                            break;
                        }
                    case "PowerUsageDetails":
                        {
                            powerUsage = (PowerUsageDetails)alPrinterInfo[ii];

                            // The month meters are overwritten when the device reports one, or
                            // when nothing was stored yet (-1 or null). A -1 from the device never
                            // replaces real stored data.
                            if ((Common.getDBInt64NegativeIfNull(printerRow, "p_PowerUsageCurrentMonthMeter") == -1) || powerUsage.CurrentMonthMeter != -1) 
                            {
                               
                                printerRow["p_PowerUsageCurrentMonthMeter"] = powerUsage.CurrentMonthMeter;
                                printerRow["p_PowerUsagePreviousMonthMeter"] = powerUsage.PreviousMonthMeter;
                                printerRow["p_PowerUsageLifetime"] = powerUsage.LifeTimeMeter;
                                printerRow["p_PowerUsageCurrentMonth"] = powerUsage.PollDate.Month;
                                printerRow["p_PowerUsageCurrentYear"] = powerUsage.PollDate.Year;
                                // AddMonths(-1) handles the year boundary. For a poll date of
                                // January 2024, this stores month 12 of year 2023.
                                printerRow["p_PowerUsagePreviousMonth"] = powerUsage.PollDate.AddMonths(-1).Month;
                                printerRow["p_PowerUsagePreviousMonthYear"] = powerUsage.PollDate.AddMonths(-1).Year;
                                printerRow["p_PowerUsageLifeTimePollDate"] = powerUsage.PollDate;
                                printerRow["p_PowerUsageCurrentMonthPollDate"] = powerUsage.PollDate;
                                printerRow["p_PowerUsageCurrentStatePollDate"] = powerUsage.PollDate;
                                printerRow["p_PowerUsagePreviousMonthPollDate"] = powerUsage.PollDate;
                                printerRow["p_PowerUsagePreviousStatePollDate"] = powerUsage.PollDate;
                            }

                            // Uses the same keep-unless-reported rule as the meters above, applied
                            // to the power-state time log.
                            if((Common.getDBInt64NegativeIfNull(printerRow, "p_PowerUsageCurrentMonthMark") == -1) ||  powerUsage.PowerStateLog.MarkTimeInSocondsCurrentMonth != -1)
                            {
                                printerRow["p_PowerUsageCurrentMonthMark"] = powerUsage.PowerStateLog.MarkTimeInSocondsCurrentMonth;
                                printerRow["p_PowerUsageCurrentMonthScanMark"] = powerUsage.PowerStateLog.MarkAndScanTimeInSocondsCurrentMonth;
                                printerRow["p_PowerUsageCurrentMonthScan"] = powerUsage.PowerStateLog.ScanTimeInSocondsCurrentMonth;
                                printerRow["p_PowerUsageCurrentMonthIdle"] = powerUsage.PowerStateLog.IdleTimeInSocondsCurrentMonth;
                                printerRow["p_PowerUsageCurrentMonthLowPower"] = powerUsage.PowerStateLog.LowPowerTimeInSocondsCurrentMonth;
                                printerRow["p_PowerUsageCurrentMonthSleep"] = powerUsage.PowerStateLog.SleepTimeInSocondsCurrentMonth;

                                printerRow["p_PowerUsagePreviousMonthMark"] = powerUsage.PowerStateLog.MarkTimeInSocondsPreviousMonth;
                                printerRow["p_PowerUsagePreviousMonthScanMark"] = powerUsage.PowerStateLog.MarkAndScanTimeInSocondsPreviousMonth;
                                printerRow["p_PowerUsagePreviousMonthScan"] = powerUsage.PowerStateLog.ScanTimeInSocondsPreviousMonth;
                                printerRow["p_PowerUsagePreviousMonthIdle"] = powerUsage.PowerStateLog.IdleTimeInSocondsPreviousMonth;
                                printerRow["p_PowerUsagePreviousMonthLowPower"] = powerUsage.PowerStateLog.LowPowerInSocondsPreviousMonth;
                                printerRow["p_PowerUsagePreviousMonthSleep"] = powerUsage.PowerStateLog.SleepTimeInSocondsPreviousMonth;
                            }
                            // Only the first timeout is checked for -1 to decide whether all of
                            // them are written. Indexing [0] throws if TimeOuts is empty.
                            if ((Common.getDBInt64NegativeIfNull(printerRow, "p_PowerUsageTimeOut1Value") == -1) || powerUsage.TimeOuts[0].Value != -1)
                            {
                                int timeOutCounter = 1;
                                foreach (TimeOut timeOut in powerUsage.TimeOuts)
                                {
                                    string labelName = string.Format("p_PowerUsageTimeOut{0}Text", timeOutCounter);
                                    string valueName = string.Format("p_PowerUsageTimeOut{0}Value", timeOutCounter);

                                    printerRow[labelName] = timeOut.Label;
                                    printerRow[valueName] = timeOut.Value;
                                    timeOutCounter++;
                                    // Only columns 1 to 5 exist, so any timeouts after the fifth
                                    // are dropped.
                                    if (timeOutCounter > 5)
                                    {
                                        break;
                                    }
                                }

                                printerRow["p_PowerUsageTimeoutPollDate"] = powerUsage.PollDate;
                            }
                            break;
                        }
                    case "PriorityVolumeAndUsage":
                        {
                            priority = (PriorityVolumeAndUsage)alPrinterInfo[ii];

                            // Compared against the basic-read date and never updates it, so the
                            // result depends on whether BasicVolumeAndUsage came earlier in the
                            // list.
                            if (Common.getDBDateTime(printerRow, "p_basicMeterReadDate") < priority.DateRetrieved)
                            {
                                if (priority.TotalMarkedMonoImages > -1)
                                {
                                    printerRow["p_pageCountMono"] = priority.TotalMarkedMonoImages;
                                    printerRow["p_pageCountMonoUnit"] = (int)priority.TotalMarkedMonoImagesUnit;
                                }

                                if (priority.TotalMarkedColorImages > -1)
                                {
                                    printerRow["p_pageCountColor"] = priority.TotalMarkedColorImages;
                                    printerRow["p_pageCountColorUnit"] = (int)priority.TotalMarkedColorImagesUnit;
                                }
                            }
                            break;
                        }
                    case "DetailedVolumeAndUsage":
                        {
                            dvu = (DetailedVolumeAndUsage)alPrinterInfo[ii];

                            // The detailed counters use their own read date in printer2, separate
                            // from the basic one. Older detailed reads are ignored.
                            if (Common.getDBDateTime(p2Row, "p2_DetailedMeterReadDate") < dvu.DateRetrieved)
                            {
                                p2Row["p2_DetailedMeterReadDate"] = dvu.DateRetrieved;

                                if (dvu.TotalMarkedMonoImages > -1)
                                {
                                    printerRow["p_pageCountMono"] = dvu.TotalMarkedMonoImages;
                                    printerRow["p_pageCountMonoUnit"] = (int)dvu.TotalMarkedMonoImagesUnit;
                                }


                                if (dvu.TotalMarkedColorImages > -1)
                                {
                                    printerRow["p_pageCountColor"] = dvu.TotalMarkedColorImages;
                                    printerRow["p_pageCountColorUnit"] = (int)dvu.TotalMarkedColorImagesUnit;
                                }
                                // The duplex count is written even when it is -1. The block below
                                // then replaces -1 with a sum built from the per-type duplex
                                // meters.
                                printerRow["p_pageCountDuplex"] = dvu.TotalMarkedDuplexImages;
                                printerRow["p_pageCountDuplexUnit"] = (int)dvu.TotalMarkedDuplexImagesUnit;
                                duplexPageCount = dvu.TotalMarkedDuplexImages;
                                duplexPageCountUnit = dvu.TotalMarkedDuplexImagesUnit;
                                printerRow["p_powerOnCount"] = dvu.PowerOnPageCount;
                                printerRow["p_copyCount"] = dvu.ComputedTotalCopies;
                                printerRow["p_copyCountUnit"] = (int)dvu.ComputedTotalCopiesUnit;
                                printerRow["p_copyCountMono"] = dvu.TotalMarkedCopies_Mono;
                                printerRow["p_copyCountMonoUnit"] = (int)dvu.TotalMarkedCopies_MonoUnit;
                                printerRow["p_copyCountColor"] = dvu.TotalMarkedCopies_Color;
                                printerRow["p_copyCountColorUnit"] = (int)dvu.TotalMarkedCopies_ColorUnit;
                                printerRow["p_copyCountDuplex"] = dvu.ComputedTotalDuplexCopies;
                                printerRow["p_copyCountDuplexUnit"] = (int)dvu.ComputedTotalDuplexCopiesUnit;
                                printerRow["p_printCount"] = dvu.ComputedTotalPrints;
                                printerRow["p_printCountUnit"] = (int)dvu.ComputedTotalPrintsUnit;
                                printerRow["p_printCountMono"] = dvu.TotalMarkedPrints_Mono;
                                printerRow["p_printCountMonoUnit"] = (int)dvu.TotalMarkedPrints_MonoUnit;
                                printerRow["p_printCountColor"] = dvu.TotalMarkedPrints_Color;
                                printerRow["p_printCountColorUnit"] = (int)dvu.TotalMarkedPrints_ColorUnit;
                                printerRow["p_printCountDuplex"] = dvu.ComputedTotalDuplexPrints;
                                printerRow["p_printCountDuplexUnit"] = (int)dvu.ComputedTotalDuplexPrintsUnit;
                                printerRow["p_scanCount"] = dvu.ImagesSent;
                                printerRow["p_scanCountUnit"] = (int)dvu.ImagesSentUnit;
                                printerRow["p_scanToFileCount"] = dvu.ScansToFile;
                                printerRow["p_scanToFileCountUnit"] = (int)dvu.ScansToFileUnit;
                                printerRow["p_scanToEmailCount"] = dvu.ScansToEmail;
                                printerRow["p_scanToEmailCountUnit"] = (int)dvu.ScansToEmailUnit;
                                printerRow["p_scanToFaxCount"] = dvu.FaxImageXferToNet;
                                printerRow["p_scanToFaxCountUnit"] = (int)dvu.FaxImageXferToNetUnit;
                                printerRow["p_scanToIFaxCount"] = dvu.TotalInternetFaxImageXferToNet;
                                printerRow["p_scanToIFaxCountUnit"] = (int)dvu.TotalInternetFaxImageXferToNetUnit;
                                printerRow["p_faxCount"] = dvu.ComputedTotalFaxes;
                                printerRow["p_faxCountUnit"] = (int)dvu.ComputedTotalFaxesUnit;
                                printerRow["p_faxSentCount"] = dvu.AnalogFaxPagesSent;
                                printerRow["p_faxSentCountUnit"] = (int)dvu.AnalogFaxPagesSentUnit;

                                if (dvu.TotalImpressions > -1)
                                {
                                    printerRow["p_totalImpressionsCount"] = dvu.TotalImpressions;
                                    printerRow["p_totalImpressionsCountUnit"] = dvu.TotalImpressionsUnit;
                                }
                                // Setting this flag makes the duplex percentage get recomputed
                                // after the loop.
                                supplyStatusChanged = true;

                                p2Row["p2_largePageCountMono"] = dvu.TotalMarkedLargeMonoImages;
                                p2Row["p2_largePageCountMonoUnit"] = (int)dvu.TotalMarkedLargeMonoImagesUnit;
                                p2Row["p2_largePageCountColor"] = dvu.TotalMarkedLargeColorImages;
                                p2Row["p2_largePageCountColorUnit"] = (int)dvu.TotalMarkedLargeColorImagesUnit;
                                p2Row["p2_largePrintCountMono"] = dvu.TotalMarkedLargePrints_Mono;
                                p2Row["p2_largePrintCountMonoUnit"] =
                                    (int)dvu.TotalMarkedLargePrints_MonoUnit;
                                p2Row["p2_largePrintCountColor"] = dvu.TotalMarkedLargePrints_Color;
                                p2Row["p2_largePrintCountColorUnit"] = (int)dvu.TotalMarkedLargePrints_ColorUnit;
                                p2Row["p2_largeCopyCountMono"] = dvu.TotalMarkedLargeCopies_Mono;
                                p2Row["p2_largeCopyCountMonoUnit"] = (int)dvu.TotalMarkedLargeCopies_MonoUnit;
                                p2Row["p2_largeCopyCountColor"] = dvu.TotalMarkedLargeCopies_Color;
                                p2Row["p2_largeCopyCountColorUnit"] = (int)dvu.TotalMarkedLargeCopies_ColorUnit;
                                p2Row["p2_largePageCount"] = dvu.TotalMarkedLargeTotalImages;
                                p2Row["p2_largePageCountUnit"] = (int)dvu.TotalMarkedLargeTotalImagesUnit;
                                p2Row["p2_largeAnalogFaxCount"] = dvu.EmbeddedFaxLargeSheets;
                                p2Row["p2_largeAnalogFaxCountUnit"] = (int)dvu.EmbeddedFaxLargeSheetsUnit;
                                // These (int) casts truncate any value above int.MaxValue.
                                p2Row["p2_SheetCount"] = (int)dvu.Sheets;
                                p2Row["p2_SheetCountUnit"] = (int)dvu.SheetsUnit;
                                p2Row["p2_FaxImpressions"] = (int)dvu.FaxImpressions;
                                p2Row["p2_FaxImpressionsUnit"] = (int)dvu.FaxImpressionsUnit;
                                p2Row["p2_FaxImagesReceived"] = (int)dvu.FaxImagesReceived;
                                p2Row["p2_FaxImagesReceivedUnit"] = (int)dvu.FaxImagesReceivedUnit;
                                p2Row["p2_EmbeddedFaxImpressions"] = (int)dvu.EmbeddedFaxImpressions;
                                p2Row["p2_EmbeddedFaxImpressionsUnit"] = (int)dvu.EmbeddedFaxImpressionsUnit;

                                if (dvu.EmbeddedFax2SidedSheets > -1)
                                {
                                    p2Row["p2_EmbeddedFax2SidedSheets"] = (int)dvu.EmbeddedFax2SidedSheets;
                                    p2Row["p2_EmbeddedFax2SidedSheetsUnit"] = (int)dvu.EmbeddedFax2SidedSheetsUnit;
                                }

                                p2Row["p2_EmbeddedFaxImagesReceived"] = (int)dvu.EmbeddedFaxImagesReceived;
                                p2Row["p2_EmbeddedFaxImagesReceivedUnit"] = (int)dvu.EmbeddedFaxImagesReceivedUnit;
                                p2Row["p2_InternetFaxImpressions"] = (int)dvu.InternetFaxImpressions;
                                p2Row["p2_InternetFaxImpressionsUnit"] = (int)dvu.InternetFaxImpressionsUnit;
                                p2Row["p2_InternetFaxImagesReceived"] = (int)dvu.InternetFaxImagesReceived;
                                p2Row["p2_InternetFaxImagesReceivedUnit"] = (int)dvu.InternetFaxImagesReceivedUnit;
                                p2Row["p2_ServerFaxImpressions"] = (int)dvu.ServerFaxImpressions;
                                p2Row["p2_ServerFaxImpressionsUnit"] = (int)dvu.ServerFaxImpressionsUnit;
                                p2Row["p2_ServerFaxImagesReceived"] = (int)dvu.ServerFaxImagesReceived;
                                p2Row["p2_ServerFaxImagesReceivedUnit"] = (int)dvu.ServerFaxImagesReceivedUnit;
                                p2Row["p2_ScannedImagesStored"] = (int)dvu.ScannedImagesStored;
                                p2Row["p2_ScannedImagesStoredUnit"] = (int)dvu.ScannedImagesStoredUnit;
                                p2Row["p2_Meter1"] = dvu.Meter1;
                                p2Row["p2_Meter1Unit"] = (int)dvu.Meter1Unit;
                                p2Row["p2_Meter2"] = dvu.Meter2;
                                p2Row["p2_Meter2Unit"] = (int)dvu.Meter2Unit;
                                p2Row["p2_Meter3"] = dvu.Meter3;
                                p2Row["p2_Meter3Unit"] = (int)dvu.Meter3Unit;
                                p2Row["p2_Meter4"] = dvu.Meter4;
                                p2Row["p2_Meter4Unit"] = (int)dvu.Meter4Unit;

                                p2Row["p2_ThreeTieredBlackPlusColorLevel1Meter"] = dvu.ThreeTieredBlackPlusColorLevel1Impressions;
                                p2Row["p2_ThreeTieredBlackPlusColorLevel1MeterUnit"] = (int)dvu.ThreeTieredBlackPlusColorLevel1ImpressionsUnit;
                                p2Row["p2_ThreeTieredColorLevel2Meter"] = dvu.ThreeTieredColorLevel2Impressions;
                                p2Row["p2_ThreeTieredColorLevel2MeterUnit"] = (int)dvu.ThreeTieredColorLevel2ImpressionsUnit;
                                p2Row["p2_ThreeTieredColorLevel3Meter"] = dvu.ThreeTieredColorLevel3Impressions;
                                p2Row["p2_ThreeTieredColorLevel3MeterUnit"] = (int)dvu.ThreeTieredColorLevel3ImpressionsUnit;
                                p2Row["p2_ThreeTieredLevel1Meter"] = dvu.ThreeTieredLevel1Impression;
                                p2Row["p2_ThreeTieredLevel1MeterUnit"] = (int)dvu.ThreeTieredLevel1ImpressionUnit;
                                p2Row["p2_ThreeTieredLevel2Meter"] = dvu.ThreeTieredLevel2Impression;
                                p2Row["p2_ThreeTieredLevel2MeterUnit"] = (int)dvu.ThreeTieredLevel2ImpressionUnit;
                                p2Row["p2_ThreeTieredLevel3Meter"] = dvu.ThreeTieredLevel3Impression;
                                p2Row["p2_ThreeTieredLevel3MeterUnit"] = (int)dvu.ThreeTieredLevel3ImpressionUnit;

                                //See if you can build the duplex page count from some of the meters below
                                if (dvu.TotalMarkedDuplexImages == -1)
                                {
                                    // Each part uses the new reading if it is non-negative, and
                                    // otherwise the value stored earlier (as far as
                                    // GetNonnegativeValue allows). Parts still at -1 are left out
                                    // of the sum.
                                    long accMeter = 0;
                                    long accMono = -1;
                                    long accColor = -1;
                                    long accPrint = -1;
                                    long accPrintColor = -1;
                                    long accEmbeddedFax = -1;
                                    // The (long) casts throw if these printer2 columns are DBNull.
                                    accMono = GetNonnegativeValue(dvu.CopiesMonoDuplexCount, (long)p2Row["p2_CopiesMonoDuplexCount"]);
                                    accColor = GetNonnegativeValue(dvu.CopiesColorDuplexCount, (long)p2Row["p2_CopiesColorDuplexCount"]);
                                    accPrint = GetNonnegativeValue(dvu.PrintsMonoDuplexCount, (long)p2Row["p2_PrintsMonoDuplexCount"]);
                                    accPrintColor = GetNonnegativeValue(dvu.PrintsColorDuplexCount, (long)p2Row["p2_PrintsColorDuplexCount"]);
                                    accEmbeddedFax = GetNonnegativeValue(dvu.EmbeddedFax2SidedSheets, (long)p2Row["p2_EmbeddedFax2SidedSheets"]);

                                    if (accMono >= 0)
                                    {
                                        accMeter += accMono;
                                    }
                                    if (accColor >= 0)
                                    {
                                        accMeter += accColor;
                                    }
                                    if (accPrint >= 0)
                                    {
                                        accMeter += accPrint;
                                    }
                                    if (accPrintColor >= 0)
                                    {
                                        accMeter += accPrintColor;
                                    }
                                    if (accEmbeddedFax >= 0)
                                    {
                                        accMeter += accEmbeddedFax;
                                    }

                                    // If every part is -1, the total stays -1 (unknown) rather
                                    // than 0. For example, parts of 10, -1, 5, -1 and -1 give 15.
                                    if ((accMono == -1) && (accColor == -1) && (accPrint == -1) && (accPrintColor == -1) && (accEmbeddedFax == -1))
                                    {
                                        accMeter = -1;
                                    }

                                    printerRow["p_pageCountDuplex"] = accMeter;
                                    duplexPageCount = Convert.ToInt64(accMeter);

                                    // A sum above -2 means at least one of the two parts is known
                                    // (-1 + -1 = -2). The unit is then taken from that family. If
                                    // both families are known, the print unit set next wins.
                                    if ((accMono + accColor) > -2)
                                    {
                                        if (dvu.ComputedTotalDuplexCopiesUnit != eDevDetailUnit.None)
                                        {
                                            printerRow["p_pageCountDuplexUnit"] = (int)dvu.ComputedTotalDuplexCopiesUnit;
                                            duplexPageCountUnit = dvu.ComputedTotalDuplexCopiesUnit;
                                        }
                                    }

                                    if ((accPrint + accPrintColor) > -2)
                                    {
                                        if (dvu.ComputedTotalDuplexPrintsUnit != eDevDetailUnit.None)
                                        {
                                            printerRow["p_pageCountDuplexUnit"] = (int)dvu.ComputedTotalDuplexPrintsUnit;
                                            duplexPageCountUnit = dvu.ComputedTotalDuplexPrintsUnit;
                                        }
                                    }

                                    if (accEmbeddedFax >= 0)
                                    {
                                        if ((dvu.TotalMarkedDuplexImagesUnit == eDevDetailUnit.None) && (accMeter == -1))
                                        {
                                            printerRow["p_pageCountDuplexUnit"] = eDevDetailUnit.None;
                                            duplexPageCountUnit = eDevDetailUnit.None;
                                        }
                                    }
                                }

                                // The per-type duplex meters are stored only after the sum above
                                // is built, so that sum could fall back to the values from the
                                // previous poll.
                                if (dvu.CopiesMonoDuplexCount > -1)
                                {
                                    p2Row["p2_CopiesMonoDuplexCount"] = (int)dvu.CopiesMonoDuplexCount;
                                    p2Row["p2_CopiesMonoDuplexCountUnit"] = (int)dvu.CopiesMonoDuplexCountUnit;
                                }
                                if (dvu.CopiesColorDuplexCount > -1)
                                {
                                    p2Row["p2_CopiesColorDuplexCount"] = (int)dvu.CopiesColorDuplexCount;
                                    p2Row["p2_CopiesColorDuplexCountUnit"] = (int)dvu.CopiesColorDuplexCountUnit;
                                }
                                if (dvu.PrintsMonoDuplexCount > -1)
                                {
                                    p2Row["p2_PrintsMonoDuplexCount"] = (int)dvu.PrintsMonoDuplexCount;
                                    p2Row["p2_PrintsMonoDuplexCountUnit"] = (int)dvu.PrintsMonoDuplexCountUnit;
                                }
                                if (dvu.PrintsColorDuplexCount > -1)
                                {
                                    p2Row["p2_PrintsColorDuplexCount"] = (int)dvu.PrintsColorDuplexCount;
                                    p2Row["p2_PrintsColorDuplexCountUnit"] = (int)dvu.PrintsColorDuplexCountUnit;
                                }
                                p2Row["p2_smallImpressionsMono"] = (int)dvu.BlackSmallImpressions;
                                p2Row["p2_smallImpressionsMonoUnit"] = (int)dvu.BlackSmallImpressionsUnit;
                                p2Row["p2_smallImpressionsColor"] = (int)dvu.ColorSmallImpressions;
                                p2Row["p2_smallImpressionsColorUnit"] = (int)dvu.ColorSmallImpressionsUnit;
                                p2Row["p2_smallImpressions"] = (int)dvu.SmallImpressions;
                                p2Row["p2_smallImpressionsUnit"] = (int)dvu.SmallImpressionsUnit;
                                p2Row["p2_BlackImpressions2"] = (int)dvu.BlackImpressions2;
                                p2Row["p2_BlackImpressions2Unit"] = (int)dvu.BlackImpressions2Unit;
                                p2Row["p2_ColorImpressions2"] = (int)dvu.ColorImpressions2;
                                p2Row["p2_ColorImpressions2Unit"] = (int)dvu.ColorImpressions2Unit;
                                p2Row["p2_TotalImpressions2"] = (int)dvu.TotalImpressions2;
                                p2Row["p2_TotalImpressions2Unit"] = (int)dvu.TotalImpressions2Unit;

                                p2Row["p2_TotalOtherImpressions"] = (int)dvu.TotalOtherImpressions;
                                p2Row["p2_TotalOtherImpressionsUnit"] = (int)dvu.TotalOtherImpressionsUnit;

                                p2Row["p2_ColorFaxImpressions"] = (int)dvu.ColorFaxImpressions;
                                p2Row["p2_ColorFaxImpressionsUnit"] = (int)dvu.ColorFaxImpressionsUnit;
                                p2Row["p2_BlackFaxImpressions"] = (int)dvu.BlackFaxImpressions;
                                p2Row["p2_BlackFaxImpressionsUnit"] = (int)dvu.BlackFaxImpressionsUnit;

                                p2Row["p2_a4equivalentImpressions"] = dvu.A4EquivalentImpressions;
                                p2Row["p2_a4equivalentImpressionsUnit"] = (int)dvu.A4EquivalentImpressionsUnit;

                                p2Row["p2_blacka4equivalentImpressions"] = dvu.A4EquivalentImpressionsMono;
                                p2Row["p2_blacka4equivalentImpressionsUnit"] = (int)dvu.A4EquivalentImpressionsMonoUnit;
                                p2Row["p2_colora4equivalentImpressions"] = dvu.A4EquivalentImpressionsColor;
                                p2Row["p2_colora4equivalentImpressionsUnit"] = (int)dvu.A4EquivalentImpressionsColorUnit;
                                p2Row["p2_displayLowTonerWarningsMsg"] = (int)dvu.DisplayLowTonerWarningsMsg;

                                p2Row["p2_singleImpressions"] = dvu.SingleImpressions;
                                p2Row["p2_singleImpressionsUnit"] = (int)dvu.SingleImpressionsUnit;
                                p2Row["p2_blackSingleImpressions"] = dvu.SingleImpressionsMono;
                                p2Row["p2_blackSingleImpressionsUnit"] = (int)dvu.SingleImpressionsMonoUnit;
                                p2Row["p2_colorSingleImpressions"] = dvu.SingleImpressionsColor;
                                p2Row["p2_colorSingleImpressionsUnit"] = (int)dvu.SingleImpressionsColorUnit;

                                p2Row["p2_ExtraLongImpressionsCount"] = dvu.ExtraLongImpressions;
                                p2Row["p2_ExtraLongImpressionsUnit"] = (int)dvu.ExtraLongImpressionsUnit;
                                p2Row["p2_ColorExtraLongImpressionsCount"] = dvu.ColorExtraLongImpressions;
                                p2Row["p2_ColorExtraLongImpressionsUnit"] = (int)dvu.ColorExtraLongImpressionsUnit;
                                p2Row["p2_BlackExtraLongImpressionsCount"] = dvu.BlackExtraLongImpressions;
                                p2Row["p2_BlackExtraLongImpressionsUnit"] = (int)dvu.BlackExtraLongImpressionsUnit;
                                p2Row["p2_ExtraLongSheets"] = dvu.ExtraLongSheets;
                                p2Row["p2_ExtraLongSheetsUnit"] = (int)dvu.ExtraLongSheetsUnit;
                                p2Row["p2_BlackExtraLongSheets"] = dvu.BlackExtraLongSheets;
                                p2Row["p2_BlackExtraLongSheetsUnit"] = (int)dvu.BlackExtraLongSheetsUnit;
                                p2Row["p2_ColorExtraLongSheets"] = dvu.ColorExtraLongSheets;
                                p2Row["p2_ColorExtraLongSheetsUnit"] = (int)dvu.ColorExtraLongSheetsUnit;
                                p2Row["p2_BlackPrintedExtraLongSheets"] = dvu.BlackPrintedExtraLongSheets;
                                p2Row["p2_BlackPrintedExtraLongSheetsUnit"] = (int)dvu.BlackPrintedExtraLongSheetsUnit;
                                p2Row["p2_ColorPrintedExtraLongSheets"] = dvu.ColorPrintedExtraLongSheets;
                                p2Row["p2_ColorPrintedExtraLongSheetsUnit"] = (int)dvu.ColorPrintedExtraLongSheetsUnit;

                                p2Row["p2_3xA4LongImpressions"] = dvu.T3xA4LongImpressions;
                                p2Row["p2_3xA4LongImpressionsUnit"] = (int)dvu.T3xA4LongImpressionsUnit;
                                p2Row["p2_Black3xA4LongImpressions"] = dvu.Black3xA4LongImpressions;
                                p2Row["p2_Black3xA4LongImpressionsUnit"] = (int)dvu.Black3xA4LongImpressionsUnit;
                                p2Row["p2_Color3xA4LongImpressions"] = dvu.Color3xA4LongImpressions;
                                p2Row["p2_Color3xA4LongImpressionsUnit"] = (int)dvu.Color3xA4LongImpressionsUnit;

                                p2Row["p2_ServicePlanMode"] = (int)dvu.ServicePlanMode;
                                p2Row["p2_LowSupplyWarning"] = (int)dvu.LowSupplyWarning;
                                BWPowerUsageChanged = true;
                            }
                            break;
                        }
                    case "PrinterAlertTable":
                        {
                            // Set even when the table is empty. The supplies mask and the
                            // TechDispatchReq carry-over below depend on it.
                            gotAlerts = true;
                            pat = (PrinterAlertTable)alPrinterInfo[ii];
                            DeviceAlertsDB dab = new DeviceAlertsDB(this.GS.Dsn);
                            HistoricalAlertsDB hab = new HistoricalAlertsDB(this.GS.Dsn);

                            // The alert set is captured as XML before and after the rebuild.
                            // alertsChanged is set only if the two strings differ.
                            string oldXml = dab.getDeviceAlertsDataSetByPrinterID(printerID).GetXml();

                            PrinterAlertsPreviousDB papd = new PrinterAlertsPreviousDB(this.GS.Dsn);

                            // Moves the current alerts into the "previous" table first. The live
                            // table is then rebuilt only from this reading.
                            papd.MoveAlertsFromPrinterAlert(printerID);

                            SqlDateTime occurredDate = SqlDateTime.MinValue;

                            foreach (PrinterAlertEntry alert in pat.PrinterAlerts)
                            {
                                // SQL datetime cannot hold dates outside its range, so an
                                // out-of-range device date is replaced with the current time. Info
                                // logging is capped by m_infoLogCounter.
                                if (alert.prtAlertDateTime < SqlDateTime.MinValue.Value || alert.prtAlertDateTime >= SqlDateTime.MaxValue.Value)
                                {
                                    if (++m_infoLogCounter < MAX_INFO_LOG_MESSAGES)
                                    {
                                        ErrorLog.getInstance().logInfo(
                                            String.Format("Obrefen CWW retrieved Bad AlertDate from PrinterID = {0} Date = {1}",
                                                printerID.ToString(), alert.prtAlertDateTime.ToLongDateString()));
                                    }
                                    occurredDate = (SqlDateTime)DateTime.Now;
                                }
                                else
                                {
                                    occurredDate = alert.prtAlertDateTime;
                                }

                                // Alerts without a description are skipped entirely: they are not
                                // stored, not added to history and not checked for light level.
                                if (alert.prtAlertDescription != null)
                                {
                                    try
                                    {
                                        // An insert failure is logged at most up to the cap and
                                        // the loop continues, so one bad alert does not lose the
                                        // rest.
                                        dab.addDeviceAlerts(printerID,
                                            alert.prtAlertTimeTicks,
                                            alert.prtAlertIndex,
                                            alert.prtAlertSeverityLevel,
                                            alert.prtAlertCode,
                                            alert.prtAlertGroup,
                                            alert.prtAlertGroupIndex,
                                            alert.prtAlertLocation,
                                            alert.prtAlertTrainingLevel,
                                            Truncate(alert.prtAlertDescription, 255),
                                            occurredDate.Value,
                                           dtDateChanged);
                                    }
                                    catch (Exception ex)
                                    {
                                        if (++m_infoLogCounter < MAX_INFO_LOG_MESSAGES)
                                        {
                                            ErrorLog.getInstance().logInfo("Obrefen addDeviceAlerts exception=" + ex.ToString());
                                        }
                                    }

                                    if (AppCapabilities.StoreDeviceAlertHistory)
                                    {
                                        hab.addPrinterAlertHistory(printerID,
                                            alert.prtAlertTimeTicks,
                                            alert.prtAlertIndex,
                                            alert.prtAlertSeverityLevel,
                                            alert.prtAlertCode,
                                            alert.prtAlertGroup,
                                            alert.prtAlertGroupIndex,
                                            0,	//CoverageCode
                                            alert.prtAlertTrainingLevel,
                                            alert.prtAlertDescription,
                                            occurredDate.Value,
                                            dtDateChanged);
                                    }

                                    if (this.CWWPro)
                                    {
                                        // Training level 5 on a Pro install forces TechDispatchReq
                                        // onto the status after the loop.
                                        if (alert.prtAlertTrainingLevel == 5)
                                        {
                                            gotLightLevelAlert = true;
                                        }
                                    }
                                }
                            }

                            string newxml = dab.getDeviceAlertsDataSetByPrinterID(printerID).GetXml();

                            if (oldXml != newxml)
                            {
                                alertsChanged = true;
                            }
                            break;
                        }
                    case "SysDescriptionTable":
                        {
                            sdt = (SysDescriptionTable)alPrinterInfo[ii];
                            // Name, location and contact are written only when the object ID came
                            // back, which is taken as a sign the system group was read.
                            if (sdt.sysObjectID != null)
                            {
                                printerRow["p_printerName"] = sdt.sysName;
                                printerRow["p_location"] = sdt.sysLocation;
                                printerRow["p_sysContact"] = sdt.sysContact;
                            }
                            break;
                        }
                    case "SysUpTime":
                        {
                            sut = (SysUpTime)alPrinterInfo[ii];
                            if (sut.formattedSysUpTime != null)
                            {
                                printerRow["p_sysUpTime"] = sut.formattedSysUpTime;
                            }
                            break;
                        }
                    case "XcmHrDevDetailTable":
                        {
                            xdt = (XcmHrDevDetailTable)alPrinterInfo[ii];
                            for (int i = 0; i < xdt.XcmHrDevDetailEntries.Count; i++)
                            {
                                XcmHrDevDetailEntry entry = (XcmHrDevDetailEntry)xdt.XcmHrDevDetailEntries[i];
                                // Only type 250 entries are used. Within them, only indexes 5001
                                // to 5004 map to coverage columns, and the rest are ignored.
                                if (entry.prtXcmHrDevDetailType == 250)
                                {
                                    switch (entry.prtXcmHrDevDetailIndex)
                                    {
                                        case 5001: //Cyan
                                            p2Row["p2_AreaCoveragePercentageCyan"] = entry.prtXcmHrDevDetailLevel;
                                            break;
                                        case 5002: //Magenta
                                            p2Row["p2_AreaCoveragePercentageMagenta"] = entry.prtXcmHrDevDetailLevel;
                                            break;
                                        case 5003: //Yellow
                                            p2Row["p2_AreaCoveragePercentageYellow"] = entry.prtXcmHrDevDetailLevel;
                                            break;
                                        case 5004: //Black
                                            p2Row["p2_AreaCoveragePercentageBlack"] = entry.prtXcmHrDevDetailLevel;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            break;
                        }
                    case "XcmHrDetailTable":
                        {
                            // Cartridge counts are read from what is already stored in the
                            // database, not from this reading. An entry matching several colour
                            // words updates each of them.
                            List<PrinterResourceDetailType> list = new List<PrinterResourceDetailType>();
                            using (IDataReader reader = xcmHrDetailTableDB.GetInkStickUsageByPrinterID(printerID))
                            {
                                while (reader.Read())
                                {
                                    PrinterResourceDetailType item = new PrinterResourceDetailType();
                                    item.detailType = Common.getDBInt32(reader, "xcm_HrDetailType");
                                    item.integerValue = Common.getDBInt32(reader, "xcm_HrDetailInteger");
                                    item.stringValue = Common.getDBStringEmpty(reader, "s_prtMarkerColorantValue");
                                    item.description = Common.getDBStringEmpty(reader, "xcm_HrDetailDescription");
                                    item.unit = Common.getDBInt32(reader, "xcm_HrDetailUnit");
                                    list.Add(item);
                                }
                            }
                            foreach (PrinterResourceDetailType pr in list)
                            {
                                if ((pr.detailType == 20) && ((pr.description.ToLower().Contains("black")) || (pr.stringValue.ToLower().Contains("black"))))
                                {
                                    p2Row["p2_CartridgesUsedBlackCount"] = pr.integerValue;
                                    p2Row["p2_CartridgesUsedBlackUnits"] = pr.unit;
                                }
                                if ((pr.detailType == 20) && ((pr.description.ToLower().Contains("cyan")) || (pr.stringValue.ToLower().Contains("cyan"))))
                                {
                                    p2Row["p2_CartridgesUsedCyanCount"] = pr.integerValue;
                                    p2Row["p2_CartridgesUsedCyanUnits"] = pr.unit;
                                }
                                if ((pr.detailType == 20) && ((pr.description.ToLower().Contains("magenta")) || (pr.stringValue.ToLower().Contains("magenta"))))
                                {
                                    p2Row["p2_CartridgesUsedMagentaCount"] = pr.integerValue;
                                    p2Row["p2_CartridgesUsedMagentaUnits"] = pr.unit;
                                }
                                if ((pr.detailType == 20) && ((pr.description.ToLower().Contains("yellow")) || (pr.stringValue.ToLower().Contains("yellow"))))
                                {
                                    p2Row["p2_CartridgesUsedYellowCount"] = pr.integerValue;
                                    p2Row["p2_CartridgesUsedYellowUnits"] = pr.unit;
                                }
                            }
                            break;
                        }
                    case "PrinterOutputTable":
                        {
                            if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                            {
                                printerOutputTable = (PrinterOutputTable)alPrinterInfo[ii];
                                // Stored tray, output and finisher rows are kept when the device
                                // is marked NoResponse, because an empty table from a silent
                                // device would otherwise wipe them. This check sees only the
                                // status set so far in the loop.
                                if (printerStatusID != PrinterStatusIDType.NoResponse)
                                {
                                    // Output levels are replaced wholesale: all rows for the
                                    // printer are deleted, then each entry is inserted.
                                    printerOutputLevelDB.DeleteByPrinterID(printerID);
                                    foreach (PrinterOutputEntry entry in printerOutputTable.OutputEntries)
                                    {
                                        printerOutputLevelDB.InsertByPrinterID(printerID, DateTime.Now, false, (int)entry.PaperLevel, entry.prtOutputCapacityUnit, entry.prtOutputMaxCapacity, entry.prtOutputRemainingCapacity, entry.prtOutputDescription);
                                    }
                                }
                            }
                        }
                        break;
                    case "PrinterInputTable":
                        {
                            if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                            {
                                printerInputTable = (PrinterInputTable)alPrinterInfo[ii];
                                if (printerStatusID != PrinterStatusIDType.NoResponse)
                                {
                                    paperTrayLevelDB.DeleteByPrinterID(printerID);
                                    foreach (PrinterInputEntry entry in printerInputTable.InputEntries)
                                    {
                                        // A missing size array stores 0 for both dimensions. A
                                        // non-null array must have at least two elements.
                                        paperTrayLevelDB.InsertByPrinterID(printerID, DateTime.Now, false, entry.prtInputName,
                                            entry.prtInputDescription, entry.customPaperLoaded != null ? entry.customPaperLoaded[0] : 0, entry.customPaperLoaded != null ? entry.customPaperLoaded[1] : 0,
                                            entry.originalPaperSize != null ? entry.originalPaperSize[0] : 0, entry.originalPaperSize != null ? entry.originalPaperSize[1] : 0, (int)entry.PaperTypeLoaded,
                                            entry.prtInputMediaType, (int)entry.prtMediaUnit, entry.prtInputMaxCapacity, entry.prtInputCapacityUnit, (int)entry.PaperLevel, entry.prtInputCurrentLevel);
                                    }
                                }
                            }
                        }
                        break;
                    case "FinisherSuppliesTable":
                        {
                            if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                            {
                                finisherSuppliesTable = (FinisherSuppliesTable)alPrinterInfo[ii];
                                if (printerStatusID != PrinterStatusIDType.NoResponse)
                                {
                                    finisherSuppliesDB.DeleteByPrinterID(printerID);
                                    foreach (FinishingDeviceSupplyEntry entry in finisherSuppliesTable.finSuppliesTable)
                                    {
                                        finisherSuppliesDB.InsertByPrinterID(printerID, DateTime.Now, false, (int)entry.finisherSuppliesClass, (int)entry.finisherSuppliesType, entry.finisherSuppliesDescription,
                                            (int)entry.finisherSuppliesSupplyUnit, entry.finisherSuppliesMaxCapacity, entry.finisherSuppliesSuppliesLevel);
                                    }
                                }
                            }
                        }
                        break;
                    case "MarkerSuppliesTable":
                        {
                            markerSuppliesTable = (MarkerSuppliesTable)alPrinterInfo[ii];
                            int results = 0;
                            // Supplies are stored only while the device is not NoResponse. The
                            // mask below is recalculated only if at least one supply row was
                            // stored.
                            if (printerStatusID != PrinterStatusIDType.NoResponse)
                            {
                                results = StoreSuppliesInformationInDB(printerID, xcmHrDetailTableDB, suppliesDB, this.GS, markerSuppliesTable);
                                if (results > 0)
                                {
                                    printerServicesDB.UpdateMarkersLastReadByPrinterID(printerID, DateTime.Now);
                                    gotMarkerSuppliesTable = true;
                                }
                            }

                            // Runs after StoreSuppliesInformationInDB, so the cartridge counts
                            // reflect the supplies just saved.
                            List<PrinterResourceDetailType> list = new List<PrinterResourceDetailType>();
                            using (IDataReader reader = xcmHrDetailTableDB.GetInkStickUsageByPrinterID(printerID))
                            {
                                while (reader.Read())
                                {
                                    PrinterResourceDetailType item = new PrinterResourceDetailType();
                                    item.detailType = Common.getDBInt32(reader, "xcm_HrDetailType");
                                    item.integerValue = Common.getDBInt32(reader, "xcm_HrDetailInteger");
                                    item.stringValue = Common.getDBStringEmpty(reader, "s_prtMarkerColorantValue");
                                    item.description = Common.getDBStringEmpty(reader, "xcm_HrDetailDescription");
                                    item.unit = Common.getDBInt32(reader, "xcm_HrDetailUnit");
                                    list.Add(item);
                                }
                            }
                            foreach (PrinterResourceDetailType pr in list)
                            {
                                if ((pr.detailType == 20) && ((pr.description.ToLower().Contains("black")) || (pr.stringValue.ToLower().Contains("black"))))
                                {
                                    p2Row["p2_CartridgesUsedBlackCount"] = pr.integerValue;
                                    p2Row["p2_CartridgesUsedBlackUnits"] = pr.unit;
                                }
                                if ((pr.detailType == 20) && ((pr.description.ToLower().Contains("cyan")) || (pr.stringValue.ToLower().Contains("cyan"))))
                                {
                                    p2Row["p2_CartridgesUsedCyanCount"] = pr.integerValue;
                                    p2Row["p2_CartridgesUsedCyanUnits"] = pr.unit;
                                }
                                if ((pr.detailType == 20) && ((pr.description.ToLower().Contains("magenta")) || (pr.stringValue.ToLower().Contains("magenta"))))
                                {
                                    p2Row["p2_CartridgesUsedMagentaCount"] = pr.integerValue;
                                    p2Row["p2_CartridgesUsedMagentaUnits"] = pr.unit;
                                }
                                if ((pr.detailType == 20) && ((pr.description.ToLower().Contains("yellow")) || (pr.stringValue.ToLower().Contains("yellow"))))
                                {
                                    p2Row["p2_CartridgesUsedYellowCount"] = pr.integerValue;
                                    p2Row["p2_CartridgesUsedYellowUnits"] = pr.unit;
                                }
                            }

                            break;
                        }
                    case "GateWayAndSunNetMask":
                        {
                            GateWayAndSunNetMask gateWayAndSunIP = (GateWayAndSunNetMask)alPrinterInfo[ii];
                            printerRow["p_ipGateway"] = gateWayAndSunIP.GateWayAddress;
                            printerRow["p_subnetMask"] = gateWayAndSunIP.subNetMask;
                            break;
                        }
                    case "ColorRatedPPM":
                        {
                            ColorRatedPPM ppm = (ColorRatedPPM)alPrinterInfo[ii];
                            printerRow["p_colorPPM"] = ppm.colorPPM;
                            break;
                        }
                    case "FaxAndScannerStatus":
                        {
                            faxAndScannerStatus = (FaxAndScannerStatus)alPrinterInfo[ii];
                            faxStatusID2 = calculateSubdeviceStatusID((int)faxAndScannerStatus.faxStatus);
                            scannerStatusID2 = calculateSubdeviceStatusID((int)faxAndScannerStatus.scannerStatus);
                            subdeviceChange = true;
                            break;
                        }
                    case "FaxAndScannerDescriptionAndPhoneNUmber":
                        {
                            fspNumbers = (FaxAndScannerDescriptionAndPhoneNUmber)alPrinterInfo[ii];
                            printerRow["p_faxDescr"] = fspNumbers.faxDescription;
                            printerRow["p_faxPhoneNumber"] = fspNumbers.faxPhoneNumber;
                            printerRow["p_faxPhoneNumber2"] = fspNumbers.faxPhoneNumber2;
                            printerRow["p_scannerDescr"] = fspNumbers.scannerDesciption;
                            break;
                        }
                    case "PrinterLocalizationTable":
                        {
                            PrinterLocalizationTable plt = (PrinterLocalizationTable)alPrinterInfo[ii];
                            if ((plt.LocalizationEntries != null) && (plt.LocalizationEntries.Count > 0))
                            {
                                string lang = null;
                                string country = null;
                                for (int i = 0; i < plt.LocalizationEntries.Count; i++)
                                {
                                    PrinterLocalizationEntry ple = (PrinterLocalizationEntry)plt.LocalizationEntries[i];
                                    if (ple.prtLocalizationIndex == plt.prtConsoleLocalization)
                                    {
                                        // Codes longer than two characters are stored as null
                                        // rather than truncated.
                                        printerRow["p_prtConsoleLang"] = ((ple.prtLocalizationLanguage != null) && (ple.prtLocalizationLanguage.Length <= 2)) ? ple.prtLocalizationLanguage : null;
                                        printerRow["p_prtConsoleCountry"] = ((ple.prtLocalizationCountry != null) && (ple.prtLocalizationCountry.Length <= 2)) ? ple.prtLocalizationCountry : null;
                                    }
                                    if (ple.prtLocalizationIndex == plt.prtGeneralCurrentLocalization)
                                    {
                                        printerRow["p_prtMibLang"] = ((ple.prtLocalizationLanguage != null) && (ple.prtLocalizationLanguage.Length <= 2)) ? ple.prtLocalizationLanguage : null;
                                        printerRow["p_prtMibCountry"] = ((ple.prtLocalizationCountry != null) && (ple.prtLocalizationCountry.Length <= 2)) ? ple.prtLocalizationCountry : null;
                                    }
                                }
                            }
                            break;
                        }
                    case "PrinterServiceTable":
                        {
                            SuppliesActivation.SuppliesActivation sa = new SuppliesActivation.SuppliesActivation(this.GS);
                            sa.UpdateDB(printerID, (PrinterServiceTable)alPrinterInfo[ii]);
                            break;
                        }
                    default:
                        break;
                }
            }

            // The supplies mask is recomputed only when both supplies and alerts arrived in this
            // poll. Otherwise the stored mask is kept.
            if (gotMarkerSuppliesTable && gotAlerts)
            {
                bool falseCapacity;
                suppliesStatusMask = (long)ExtendedStatusMasks.getExtendedStatusMask(printerID, markerSuppliesTable, printerStatusID, out falseCapacity);

                if (m_traceLevel.TraceVerbose && falseCapacity)
                {
                    LogNetworkInfo("updatePrinterNetworkInfo InvalidZeroLevel detected, sum of prtMarkerSupppliesLevel is zero, yet NoToner=false and LowToner=false",
                        currentPrinterStatusID, printerStatusID, originalSuppliesStatusMask, suppliesStatusMask, printerID, printerRow, markerSuppliesTable);
                }

                // Non-Pro installs keep only the bits allowed by NOTPROMASK, so Pro-only bits
                // never reach the stored mask or change detection.
                if (this.CWWPro == false)
                {
                    suppliesStatusMask &= (long)ExtendedStatusMasks.NOTPROMASK;
                }

                if (originalSuppliesStatusMask != suppliesStatusMask)
                {
                    HasSupplyLevelChanged = true;
                    p2Row["p2_suppliesStatusMask"] = suppliesStatusMask;

                    if (m_traceLevel.TraceVerbose)
                    {
                        if ((originalSuppliesStatusMask == 0) && suppliesStatusMask > 0)
                        {
                            LogNetworkInfo("updatePrinterNetworkInfo first rising edge of supplies data",
                                currentPrinterStatusID, printerStatusID, originalSuppliesStatusMask, suppliesStatusMask, printerID, printerRow,
                                markerSuppliesTable);
                        }
                        else if ((originalSuppliesStatusMask > 0) && (suppliesStatusMask == 0))
                        {
                            LogNetworkInfo("updatePrinterNetworkInfo final falling edge of supplies data",
                                currentPrinterStatusID, printerStatusID, originalSuppliesStatusMask, suppliesStatusMask, printerID, printerRow,
                                markerSuppliesTable);
                        }
                        else
                        {
                            LogNetworkInfo("updatePrinterNetworkInfo changing bits of supplies data",
                                currentPrinterStatusID, printerStatusID, originalSuppliesStatusMask, suppliesStatusMask, printerID, printerRow,
                                markerSuppliesTable);
                        }
                    }
                }
            }

            if (supplyStatusChanged)
            {
               
            // Worked example: 400 duplex sheets over 1000 impressions gives 40%, doubled to 80%
            // because each sheet is two impressions. The reverse unit mix halves the result
            // instead. The cast to int truncates.
            if ((pageCount > 0) && (duplexPageCount > 0))
                {
                    float percent = duplexPageCount * 100f / pageCount;
                    if ((duplexPageCountUnit == eDevDetailUnit.sheets) && (pageCountUnit == eMarkerCounterUnit.impressions))
                    {
                        percent = percent * 2;
                    }
                    else if ((duplexPageCountUnit == eDevDetailUnit.impressions) && (pageCountUnit == eMarkerCounterUnit.sheets))
                    {
                        percent = percent / 2;
                    }
                    printerRow["p_duplexPct"] = (int)percent;
                }
                else
                {
                    printerRow["p_duplexPct"] = 0;
                }
            }

            // Plugin meter reads overwrite the SNMP counters just set, and this happens only when
            // a basic or detailed reading was applied. They are not checked for -1 or for age.
            if (BWPowerUsageChanged && pluginMeter != null)
            {
                PrinterObject printerObject = default(PrinterObject);
                printerObject.IPAddress = printerRow["p_ipAddress"].ToString();
                printerObject.MACAddress = printerRow["p_macAddress"].ToString();
                printerObject.PrinterID = printerID.ToString();
                if (di != null)
                {
                    printerObject.SysObjectID = di.SysObjID;
                }
                // A null result means the plugin had nothing for this device, and the SNMP values
                // stay.
                MeterRead[] meterReads = pluginMeter.getMeterReads(printerObject, DateTime.Now);
                if (meterReads != null)
                {
                    foreach (MeterRead meterRead in meterReads)
                    {
                        switch (meterRead.MeterName)
                        {
                            case MeterNames.MonoCopies:
                                printerRow["p_copyCountMono"] = meterRead.MeterValue;
                                printerRow["p_copyCountMonoUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.LargeMonoCopies:
                                p2Row["p2_largeCopyCountMono"] = meterRead.MeterValue;
                                p2Row["p2_largeCopyCountMonoUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.MonoImages:
                                printerRow["p_pageCountMono"] = meterRead.MeterValue;
                                printerRow["p_pageCountMonoUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.LargeMonoImages:
                                p2Row["p2_largePageCountMono"] = meterRead.MeterValue;
                                p2Row["p2_largePageCountMonoUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.MonoPrints:
                                printerRow["p_printCountMono"] = meterRead.MeterValue;
                                printerRow["p_printCountMonoUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.LargeMonoPrints:
                                p2Row["p2_largePrintCountMono"] = meterRead.MeterValue;
                                p2Row["p2_largePrintCountMonoUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.ColorCopies:
                                printerRow["p_copyCountColor"] = meterRead.MeterValue;
                                printerRow["p_copyCountColorUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.LargeColorCopies:
                                p2Row["p2_largeCopyCountColor"] = meterRead.MeterValue;
                                p2Row["p2_largeCopyCountColorUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.ColorImages:
                                printerRow["p_pageCountColor"] = meterRead.MeterValue;
                                printerRow["p_pageCountColorUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.LargeColorImages:
                                p2Row["p2_largePageCountColor"] = meterRead.MeterValue;
                                p2Row["p2_largePageCountColorUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.ColorPrints:
                                printerRow["p_printCountColor"] = meterRead.MeterValue;
                                printerRow["p_printCountColorUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.LargeColorPrints:
                                p2Row["p2_largePrintCountColor"] = meterRead.MeterValue;
                                p2Row["p2_largePrintCountColorUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.TotalCopies:
                                printerRow["p_copyCount"] = meterRead.MeterValue;
                                printerRow["p_copyCountUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.DuplexCopies:
                                printerRow["p_copyCountDuplex"] = meterRead.MeterValue;
                                printerRow["p_copyCountDuplexUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.ScanToEmail:
                                printerRow["p_scanToEmailCount"] = meterRead.MeterValue;
                                printerRow["p_scanToEmailCountUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.FaxSent:
                                printerRow["p_faxSentCount"] = meterRead.MeterValue;
                                printerRow["p_faxSentCountUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.FaxReceived:
                                printerRow["p_faxRecvCount"] = meterRead.MeterValue;
                                printerRow["p_faxRecvCountUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.LargeFax:
                                p2Row["p2_largeAnalogFaxCount"] = meterRead.MeterValue;
                                p2Row["p2_largeAnalogFaxCountUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.TotalFaxes:
                                printerRow["p_faxCount"] = meterRead.MeterValue;
                                printerRow["p_faxCountUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.InternetFaxSent:
                                printerRow["p_scanToIFaxCount"] = meterRead.MeterValue;
                                printerRow["p_scanToIFaxCountUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.ImagesSent:
                                printerRow["p_scanCount"] = meterRead.MeterValue;
                                printerRow["p_scanCountUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.LargeTotalImages:
                                p2Row["p2_largePageCount"] = meterRead.MeterValue;
                                p2Row["p2_largePageCountUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.ScanToFile:
                                printerRow["p_scanToFileCount"] = meterRead.MeterValue;
                                printerRow["p_scanToFileCountUnit"] = meterRead.MeterUnit;
                                break;
                            // PageCount and TotalImages both write p_pageCount. When both are
                            // present, the later one in the array wins.
                            case MeterNames.PageCount:
                                printerRow["p_pageCount"] = meterRead.MeterValue;
                                printerRow["p_pageCountUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.TotalImages:
                                printerRow["p_pageCount"] = meterRead.MeterValue;
                                printerRow["p_pageCountUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.TotalPrints:
                                printerRow["p_printCount"] = meterRead.MeterValue;
                                printerRow["p_printCountUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.DuplexPrints:
                                printerRow["p_printCountDuplex"] = meterRead.MeterValue;
                                printerRow["p_printCountDuplexUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.ScanToFax:
                                printerRow["p_scanToFaxCount"] = meterRead.MeterValue;
                                printerRow["p_scanToFaxCountUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.TotalImpressions:
                                printerRow["p_totalImpressionsCount"] = meterRead.MeterValue;
                                printerRow["p_totalImpressionsCountUnit"] = meterRead.MeterUnit;
                                break;
                            case MeterNames.DuplexImages:
                                printerRow["p_pageCountDuplex"] = meterRead.MeterValue;
                                printerRow["p_pageCountDuplexUnit"] = meterRead.MeterUnit;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            // Without an alert table this poll, an existing TechDispatchReq is kept, so the flag
            // clears only when an alert table arrives without a level-5 alert.
            if (!gotAlerts && ((currentPrinterStatusID & (long)PrinterStatusIDType.TechDispatchReq) > 0))
            {
                gotLightLevelAlert = true;
            }

            if (gotLightLevelAlert)
            {
                printerStatusID = printerStatusID | PrinterStatusIDType.TechDispatchReq;
            }

            // A computed status of 0 is not written here. This keeps a known status from being
            // wiped out by an empty result.
            if (((long)printerStatusID != currentPrinterStatusID) && ((long)printerStatusID != 0))
            {
                printerRow["p_statusID"] = (long)printerStatusID;
                fChange = true;
            }
            if (fChange)
            {
                string icon = "";
                int statusStringID = 0;

                // This write runs for any fChange, including a 0 status set elsewhere. The icon
                // and status string are always derived from the final status.
                printerRow["p_statusID"] = (long)printerStatusID;
                getIconAndStatusStringID(printerType, printerStatusID, ref statusStringID, ref icon);
                printerRow["p_icon"] = icon;
                printerRow["p_statusStringID"] = statusStringID;
                
            }
            if (subdeviceChange)
            {
                string icon = "";
                int statusStringID = 0;

                printerRow["p_faxStatusID"] = (long)faxStatusID2;
                // The subdevice icon also depends on the printer status, so it is computed after
                // the final printerStatusID is known.
                getSubdeviceIconAndStatusStringID(printerType, printerStatusID, faxStatusID2, ref statusStringID, ref icon);
                printerRow["p_faxIcon"] = icon;
                printerRow["p_faxstatusStringID"] = statusStringID;

            }
            if (subdeviceChange)
            {
                string icon = "";
                int statusStringID = 0;

                printerRow["p_scannerStatusID"] = (long)scannerStatusID2;
                getSubdeviceIconAndStatusStringID(printerType, printerStatusID, scannerStatusID2, ref statusStringID, ref icon);
                printerRow["p_scannerIcon"] = icon;
                printerRow["p_scannerStatusStringID"] = statusStringID;

            }

            // These are saved only when this method created the updaters. Rows from
            // caller-supplied TableUpdaters are left for the caller to save.
            if (pUpdater != null) pUpdater.Update("p_printerID");
            if (psUpdater != null) psUpdater.Update("ps_PrinterID");
            if (p2Updater != null) p2Updater.Update("p2_printerID");

#region statushistory
            if (AppCapabilities.StoreDeviceStatusHistory)
            {
                // History is written only when the status value actually changed or the supplies
                // mask changed. A set fChange with an unchanged status adds no entry.
                if (((fChange || forceExit) && ((long)printerStatusID != currentPrinterStatusID)) || HasSupplyLevelChanged)
                {
                    PrinterStatusHistory psh = new PrinterStatusHistory(this.GS);
                    ExtendedStatusMasks esm = new ExtendedStatusMasks();
                    esm.SuppliesMask = (ExtendedSuppliesStatus)suppliesStatusMask;
                    psh.addPrinterStatusHistory(printerID, (long)printerStatusID, esm, dtDateChanged);
                }
            }
#endregion statushistory


            // Alert trigger failures are logged and swallowed, so a trigger error cannot undo the
            // saved update or change the return value.
            if (fChange || forceExit || alertsChanged || HasSupplyLevelChanged)
            {
                AlertThresholdTrigger alertThresholdTrigger = new AlertThresholdTrigger(GS);
                try
                {
                    bool std = false;
                    // p_managed may be DBNull, in which case it is treated as false.
                    if (printerRow["p_managed"] is bool)
                    {
                        std = (bool)printerRow["p_managed"];
                    }
                    alertThresholdTrigger.insertAlertTriggerForDevice(printerID, std, currentPrinterStatusID, (long)printerStatusID, alertsChanged, originalSuppliesStatusMask, suppliesStatusMask);
                }
                catch (Exception exception)
                {
                    ErrorLog.getInstance().logWarning("insertAlertTriggerForDevice failed with " + exception.ToString() + "\n" + exception.StackTrace.ToString());
                }
            }

			// fChange alone does not count as a change. The status must actually differ from the
			// stored one.
			bool changed = (fChange && (currentPrinterStatusID != (long)printerStatusID));
			bool changedFax = subdeviceChange && (faxStatusIDLong != (long)faxStatusID2);
			bool changedScan = subdeviceChange && (scannerStatusIDLong != (long)scannerStatusID2);

            return (changed || changedFax || changedScan || HasSupplyLevelChanged);
        }
    } // Device
} // Obrefen.CWW.CWWLib
