using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Timers;
using CaldaNex.Process;
using CaldaNex.Utilities;
using FirmwareEnums = Obrefen.CWW.CWWLib.Enums.FirmwareEnums;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    /// <summary>
    /// This is a scheduled event named "PrinterPoll". Each wake-up polls upgraded printers that are
    /// in verifying until none remain, records their final results, and then handles reports and
    /// retries.
    /// </summary>
    public class PollingManager : SchedulerEvent
    {
        PollingManagerDataAccess m_pmda = null;

        Polling m_poller = null;

        /// <summary>
        /// PollingManager constructor.
        /// </summary>
        public PollingManager() :
            base(GlobalSettings.getInstance(), "PrinterPoll", false)
        {
            m_pmda = new PollingManagerDataAccess();
            m_poller = new Polling();
            WakeUpEvent += new wakeUpDelegate(PollingManager_WakeUpEvent);
        }

        /// <summary>
        /// WakeUpEvent handler. This event is assigned in the constructor.
        /// </summary>
        private void PollingManager_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            // The shared counters are reset before each run. After start returns, whatever the
            // polling code has added to them is passed back to the scheduler.
            FirmwareUpgradeGlobals.DevicesAnswered = 0;
            FirmwareUpgradeGlobals.DevicesAttempted = 0;
            // The scheduler's success flag is false only when one of the listed exception types
            // was caught during polling.
            success = start();
            devicesAttempted = FirmwareUpgradeGlobals.DevicesAttempted;
            devicesAnswered = FirmwareUpgradeGlobals.DevicesAnswered;
        }

        public void performSingleStatusPoll(PrinterUpgradeCollection collection)
        {
            m_poller.singleStatusPoll(collection);
        }

        public void PollFirmwareVersion(PrinterUpgradeCollection collection, FirmwareUpgradeEnums.FirmwareToSave version)
        {
            m_poller.PollFirmwareVersion(collection, version);
        }

        /// <summary>
        /// Performs the check on upgraded printers.
        /// </summary>
        /// <returns>Bool value to indicate whether data was successfully fully retrieved.</returns>
        private bool start()
        {            
            Logger.logInfo("Firmware Upgrade Polling Started", Verbosity.Info, null);
            
            bool pollingDataUpdated = true;

            // reset work relevant lists
            PrinterUpgradeCollection printersFirmwareUpgradeVerifying = null;
            PrinterUpgradeCollection tasksProcessedAllPrinter = null;
            // Printer which is supposed to be upgraded after completion of this method.
            PrinterUpgradeCollection printerToBeUpgradedList = new PrinterUpgradeCollection();

            Task currTask = null;
 
            // default device status
            FirmwareUpgradeEnums.PrinterUpgradeStatus status = FirmwareUpgradeEnums.PrinterUpgradeStatus.Stopped;

            // Save the Start point for use when generating the firmware upgrade Audit.
            DateTime startOfUgradingProcess = DateTime.Now;
            
            try
            {
                // get upgrades that are in verifying
                printersFirmwareUpgradeVerifying = PrinterUpgradeFactory.getVerifyingPrinterUpgradeCollection();
                if (printersFirmwareUpgradeVerifying.Count > 0)
                {
                    // Only the first verifying printer's task is remembered. The retry scheduling
                    // and post-upgrade numbers after the loop apply to that task alone, even when
                    // printers from other tasks are verifying.
                    currTask = printersFirmwareUpgradeVerifying[0].Parent;
                    // This holds the first snapshot of verifying printers. The audit report is
                    // built from this snapshot, not from the lists reloaded in later passes.
                    tasksProcessedAllPrinter = printersFirmwareUpgradeVerifying;
                }

                Dictionary<Guid, List<PrinterUpgrade>> upgradeTasksSentFromRemote = new Dictionary<Guid, List<PrinterUpgrade>>();

                //loop until there is nothing to check or there was a failure
                while (printersFirmwareUpgradeVerifying.Count > 0)
                {
                    /*
                     * separate printers out into printers ready for a status check at this particular moment in time,
                     */
                    PrinterUpgradeCollection printersToQuery = new PrinterUpgradeCollection();
                    // loop through printerUpgrades
                    foreach (PrinterUpgrade currPU in printersFirmwareUpgradeVerifying)
                    {
                        //get printer status in order to sort
                        //if task is no longer running mark the printer as stopped
                        if ((currPU.Parent.isStopped()) || (currPU.Parent.Status == FirmwareUpgradeEnums.TaskStatus.Pending))
                        {
                            currPU.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Stopped;
                        }
                        //if current printer has not been checked in the amount of time in the frequency variable check it
                        else if (currPU.PollDate < DateTime.Now.Subtract(new TimeSpan(0, currPU.Parent.CheckEvery, 0)))
                        {
                            printersToQuery.Add(currPU);
                        }
                        // Progress and polling percent are recomputed for every verifying printer,
                        // including ones not due this pass, so stopped tasks show up in the
                        // numbers right away.
                        currPU.Parent.setProgressNumbers();
                        currPU.Parent.setPollingPercent();
                    }
                    if (printersToQuery.Count > 0)
                    {
                        // perform status poll against printers to check and then the ones that have communicated to check for firmware changes
                        m_poller.singleStatusPoll(printersToQuery);
                       
                        /* Prepare a subset list for Firmware VersionPolling based on 
                         * "PollCount" and "DeviceCommunicating" status.
                         * */

                        PrinterUpgradeCollection puListForFirmwarePolling = new PrinterUpgradeCollection();
                        //loop through printers that need to be checked
                        foreach (PrinterUpgrade currPU in printersToQuery)
                        {
                            //1. increment attempts and time of poll
                            currPU.PollCount += 1;
                            // PollDate is set after the status poll and before the firmware poll.
                            // The next due time therefore counts from the moment the status answer
                            // was handled, not from when the pass started.
                            currPU.PollDate = DateTime.Now;

                            /* Firmware Version polling used to happen for all printers either the device is communicating with XDM or not.
                            * Now we are adding few more changes, the firmware polling will happen for all communicating printers & for all non-communicating printer 
                            * only when poll count reaches the maximum limit set by configuration XSE. SPR-219009.
                            *  
                            */
                            if (currPU.DeviceCommunicating || (currPU.PollCount >= currPU.PollCountMaximum))
                                puListForFirmwarePolling.Add(currPU);
                        }

                        //2. call final firmware poll for printers that have communicated
                        m_poller.PollFirmwareVersion(puListForFirmwarePolling, FirmwareUpgradeEnums.FirmwareToSave.FinalFirmware);
                    }



                    /* update printer statuses in printersToQuery
                     * */
                    foreach (PrinterUpgrade currPU in printersToQuery)
                    {
                        // update communications/upgrade status, but only if the current printer has just been polled.
                        if (currPU.DeviceCommunicating)
                        {
                            // need to find if any upgrades upgraded this printer
                            PrinterCommunicated(currPU);
                        }
                        else
                        {
                            // The post status is written under this pass's poll key before
                            // PrinterFinalStatus reads it back, so this call has to stay ahead of
                            // that check.
                            PrinterNotCommunicated(currPU);
                        }

                        // This is the same condition that chose printers for the firmware poll.
                        // Only those printers can have a fresh FinalFirmware value to judge.
                        if (currPU.DeviceCommunicating || (currPU.PollCount >= currPU.PollCountMaximum))
                        {
                            //on the last attempt, set the operation status to the final status
                            if (PrinterFinalStatus(currPU))
                            {
                                //add to results table
                                if (AppCapabilities.PlatformFamily != 0)
                                    AddUpgradeResultRecord(currPU, startOfUgradingProcess);

                                // The task is marked Completed, and the remote status is sent,
                                // only from the pass in which the last printer reaches a final
                                // state. Printers that finished in earlier passes of that task are
                                // not added to the remote list here.
                                if (currPU.Parent.isComplete())
                                {
                                    // only need to execute this out once
                                    currPU.Parent.Status = FirmwareUpgradeEnums.TaskStatus.Completed;
                                    currPU.Parent.EndTime = DateTime.Now;

                                    // update command status if the firmware upgrade is initiated by CMS, SPR-213649.
                                    if (!currPU.Parent.RemoteCommandID.Equals(Guid.Empty))
                                    {
                                        // send the device status to CMS
                                        CommandInterpreterDB.SetStatusForDevice(currPU.Parent.RemoteCommandID.ToString(), currPU.PrinterId,
                                                                                                (int)ConvertStatus(currPU.OperationStatus));

                                        // Printers are grouped by remote command ID so that each
                                        // command gets one overall status after the loop ends, not
                                        // one per printer.
                                        if (!upgradeTasksSentFromRemote.ContainsKey(currPU.Parent.RemoteCommandID))
                                        {
                                            List<PrinterUpgrade> pus = new List<PrinterUpgrade>();
                                            pus.Add(currPU);

                                            upgradeTasksSentFromRemote.Add(currPU.Parent.RemoteCommandID, pus);
                                        }
                                        else
                                        {
                                            upgradeTasksSentFromRemote[currPU.Parent.RemoteCommandID].Add(currPU);
                                        }
                                    }
                                }
                            }
                        }
                        currPU.Parent.setProgressNumbers();
                        currPU.Parent.setPollingPercent();
                    }
                    // Waiting one minute between passes keeps this loop from spinning, and the
                    // collection is then reloaded from the factory so that printers finished or
                    // stopped in this pass drop out. The loop ends only when that reload returns
                    // no verifying printers.
                    Thread.Sleep(new TimeSpan(0, 1, 0));
                    printersFirmwareUpgradeVerifying = PrinterUpgradeFactory.getVerifyingPrinterUpgradeCollection();
                }

                //for batch carry over numbers
                if(currTask!=null)
                    currTask.SetPostUpgradeNumbers();
                
                //Generate Audit Report
                if (AppCapabilities.PlatformFamily != 0)
                {
                    if (tasksProcessedAllPrinter != null)
                        SendFirmwareUpgradeAuditReport(tasksProcessedAllPrinter);
                }

                // A remote command counts as Succeeded if at least one of its printers ended
                // Passed or Warning. Otherwise it is Failed. The final command status is then
                // reported back to the server that sent the upgrade.
                foreach (KeyValuePair<Guid, List<PrinterUpgrade>> kvp in upgradeTasksSentFromRemote) 
                {
                    if (kvp.Value.Count > 0) {
                        // someone succeeded
                        if (ContainsAnySuccess(kvp.Value)) {
                            CommandInterpreterDB.UpdateCommandStatus(kvp.Key.ToString(), Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Succeeded);
                        } else {
                            CommandInterpreterDB.UpdateCommandStatus(kvp.Key.ToString(), Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Failed);
                        }

                        // report the command status to the server which sent the upgrade.
                        CommandHandlerUpgradeDevice.ReportCommandStatusToXsm(kvp.Key);
                    }
                }

                /* 
                 * upgrades are all either in a pending or in a stopped state at this point
                 * and the management list is up to date 
                 * 
                 * */

                if (currTask != null && !currTask.isStopped() && currTask.RetryEnabled && getTaskNotSucceededCount(currTask.TaskID) > 0 
                    && !currTask.RestartAllPrinters 
                    && !currTask.RestartOnlyFailed)
                {
                    currTask.ScheduleRetryUpgrades();
                    // if upgrades have no more retries remaining, clear the next attempt
                    if (currTask.Retries > currTask.NumberOfRetriesAllowed)
                    {
                        ClearNextAttempt(currTask.TaskID);
                    }
                    else
                    {
                            AddUpgradeNextAttepmtToRecord(currTask);
                    }
                }
                else if (currTask != null && !currTask.isStopped() && currTask.RetryEnabled && getTaskNotSucceededCount(currTask.TaskID) == 0)
                {
                        ClearNextAttempt(currTask.TaskID);
                }
            }
            catch (ArgumentException e)
            {
                Logger.logError("Unhandled exception occurred while polling upgraded printers. ", e);
                pollingDataUpdated = false;

                if (printersFirmwareUpgradeVerifying != null)
                {
                    foreach (PrinterUpgrade pu in printersFirmwareUpgradeVerifying)
                    {
                        if (pu.Parent.Status == FirmwareUpgradeEnums.TaskStatus.Verifying)
                            pu.Parent.Status = FirmwareUpgradeEnums.TaskStatus.UnhandledError;

                        if (pu.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying)
                            pu.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    }
                }
            }
            catch (NotSupportedException e)
            {
                Logger.logError("Unhandled exception occurred while polling upgraded printers. ", e);
                pollingDataUpdated = false;

                if (printersFirmwareUpgradeVerifying != null)
                {
                    foreach (PrinterUpgrade pu in printersFirmwareUpgradeVerifying)
                    {
                        if (pu.Parent.Status == FirmwareUpgradeEnums.TaskStatus.Verifying)
                            pu.Parent.Status = FirmwareUpgradeEnums.TaskStatus.UnhandledError;

                        if (pu.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying)
                            pu.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    }
                }
            }
            catch (TargetInvocationException e)
            {
                Logger.logError("Unhandled exception occurred while polling upgraded printers. ", e);
                pollingDataUpdated = false;

                if (printersFirmwareUpgradeVerifying != null)
                {
                    foreach (PrinterUpgrade pu in printersFirmwareUpgradeVerifying)
                    {
                        if (pu.Parent.Status == FirmwareUpgradeEnums.TaskStatus.Verifying)
                            pu.Parent.Status = FirmwareUpgradeEnums.TaskStatus.UnhandledError;

                        if (pu.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying)
                            pu.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    }
                }
            }
            catch (MethodAccessException e)
            {
                Logger.logError("Unhandled exception occurred while polling upgraded printers. ", e);
                pollingDataUpdated = false;

                if (printersFirmwareUpgradeVerifying != null)
                {
                    foreach (PrinterUpgrade pu in printersFirmwareUpgradeVerifying)
                    {
                        if (pu.Parent.Status == FirmwareUpgradeEnums.TaskStatus.Verifying)
                            pu.Parent.Status = FirmwareUpgradeEnums.TaskStatus.UnhandledError;

                        if (pu.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying)
                            pu.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    }
                }
            }
            catch (MemberAccessException e)
            {
                Logger.logError("Unhandled exception occurred while polling upgraded printers. ", e);
                pollingDataUpdated = false;

                if (printersFirmwareUpgradeVerifying != null)
                {
                    foreach (PrinterUpgrade pu in printersFirmwareUpgradeVerifying)
                    {
                        if (pu.Parent.Status == FirmwareUpgradeEnums.TaskStatus.Verifying)
                            pu.Parent.Status = FirmwareUpgradeEnums.TaskStatus.UnhandledError;

                        if (pu.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying)
                            pu.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    }
                }
            }
            catch (InvalidComObjectException e)
            {
                Logger.logError("Unhandled exception occurred while polling upgraded printers. ", e);
                pollingDataUpdated = false;

                if (printersFirmwareUpgradeVerifying != null)
                {
                    foreach (PrinterUpgrade pu in printersFirmwareUpgradeVerifying)
                    {
                        if (pu.Parent.Status == FirmwareUpgradeEnums.TaskStatus.Verifying)
                            pu.Parent.Status = FirmwareUpgradeEnums.TaskStatus.UnhandledError;

                        if (pu.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying)
                            pu.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    }
                }
            }
            catch (COMException e)
            {
                Logger.logError("Unhandled exception occurred while polling upgraded printers. ", e);
                pollingDataUpdated = false;

                if (printersFirmwareUpgradeVerifying != null)
                {
                    foreach (PrinterUpgrade pu in printersFirmwareUpgradeVerifying)
                    {
                        if (pu.Parent.Status == FirmwareUpgradeEnums.TaskStatus.Verifying)
                            pu.Parent.Status = FirmwareUpgradeEnums.TaskStatus.UnhandledError;

                        if (pu.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying)
                            pu.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    }
                }
            }
            catch (TypeLoadException e)
            {
                Logger.logError("Unhandled exception occurred while polling upgraded printers. ", e);
                pollingDataUpdated = false;

                if (printersFirmwareUpgradeVerifying != null)
                {
                    foreach (PrinterUpgrade pu in printersFirmwareUpgradeVerifying)
                    {
                        if (pu.Parent.Status == FirmwareUpgradeEnums.TaskStatus.Verifying)
                            pu.Parent.Status = FirmwareUpgradeEnums.TaskStatus.UnhandledError;

                        if (pu.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying)
                            pu.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    }
                }
            }
            catch (FormatException e)
            {
                Logger.logError("Unhandled exception occurred while polling upgraded printers. ", e);
                pollingDataUpdated = false;

                if (printersFirmwareUpgradeVerifying != null)
                {
                    foreach (PrinterUpgrade pu in printersFirmwareUpgradeVerifying)
                    {
                        if (pu.Parent.Status == FirmwareUpgradeEnums.TaskStatus.Verifying)
                            pu.Parent.Status = FirmwareUpgradeEnums.TaskStatus.UnhandledError;

                        if (pu.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying)
                            pu.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException e)
            { 
                Logger.logError("Unhandled exception occurred while polling upgraded printers. ", e);
                pollingDataUpdated = false;

                if (printersFirmwareUpgradeVerifying != null)
                {
                    foreach (PrinterUpgrade pu in printersFirmwareUpgradeVerifying)
                    {
                        if (pu.Parent.Status == FirmwareUpgradeEnums.TaskStatus.Verifying)
                            pu.Parent.Status = FirmwareUpgradeEnums.TaskStatus.UnhandledError;

                        if (pu.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying)
                            pu.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    }
                }
            }
            catch (InvalidOperationException e)
            {
                Logger.logError("Unhandled exception occurred while polling upgraded printers. ", e);
                pollingDataUpdated = false;

                if (printersFirmwareUpgradeVerifying != null)
                {
                    foreach (PrinterUpgrade pu in printersFirmwareUpgradeVerifying)
                    {
                        if (pu.Parent.Status == FirmwareUpgradeEnums.TaskStatus.Verifying)
                            pu.Parent.Status = FirmwareUpgradeEnums.TaskStatus.UnhandledError;

                        if (pu.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying)
                            pu.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    }
                }
            }
            catch (OverflowException e)
            {
                Logger.logError("Unhandled exception occurred while polling upgraded printers. ", e);
                pollingDataUpdated = false;

                if (printersFirmwareUpgradeVerifying != null)
                {
                    foreach (PrinterUpgrade pu in printersFirmwareUpgradeVerifying)
                    {
                        if (pu.Parent.Status == FirmwareUpgradeEnums.TaskStatus.Verifying)
                            pu.Parent.Status = FirmwareUpgradeEnums.TaskStatus.UnhandledError;

                        if (pu.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying)
                            pu.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    }
                }
            }


            return (pollingDataUpdated);
        }

        /// <summary>
        /// Generate Firmware Upgrade Audit Email Message, SPR: 219922
        /// </summary>
        /// <param name="printerUpgradeCollection"></param>
        public void SendFirmwareUpgradeAuditReport(PrinterUpgradeCollection printerUpgradeCollection)
        {
            // Check and send Audit
            int policyId = Convert.ToInt32(printerUpgradeCollection[0].Parent.PolicyId);
            bool isPolicyEnabled = false;
            FirmwareEnums.FirmwarePolicyType firmwarePolicyType = FirmwareEnums.FirmwarePolicyType.Monitor;
            int reportType = (int)(ReportType.FirmwareMonitorOnlyReport);
            FirmwareAuditNotificationCheckReport fref = null;
            PrinterUpgradeAuditReportDB printerFU_DB = new PrinterUpgradeAuditReportDB(GS.Dsn);
            PrinterUpgradeFirmwarePolicyDB pufp_DB = new PrinterUpgradeFirmwarePolicyDB(GS.Dsn);

            using (IDataReader rdr = pufp_DB.GetById(policyId))
            {
                // If the reader returns several rows, the last row wins. If it returns none, the
                // policy stays disabled with type Monitor, and no email is sent.
                while (rdr.Read())
                {
                    isPolicyEnabled = Convert.ToBoolean(rdr["pufp_enabled"].ToString());
                    firmwarePolicyType = (FirmwareEnums.FirmwarePolicyType)(rdr["pufp_policyType"]);
                }
            }
            if (firmwarePolicyType == FirmwareEnums.FirmwarePolicyType.MonitorAndUpgrade)
            {
                FirmwareAuditNotifiction notifiction = pufp_DB.GetFirmwareAuditNotificateionByPolicyID(policyId);
                if (isPolicyEnabled && notifiction.EmailNotificationEnabled)
                {
                    DataTable dtPrinters = printerFU_DB.GetPrinterUpgradeFirmwareAuditCheckDataByPolicyIDForMU(policyId);
                    if (dtPrinters != null && dtPrinters.Rows.Count > 0)
                    {
                        // This filter keeps the rows of devices that are out of compliance. When
                        // the notification is limited to out-of-compliance devices, the email goes
                        // only if at least one such row exists. Otherwise it is sent whenever
                        // there is audit data.
                        DataRow[] devicesOutOfCompliance = dtPrinters.Select("puac_inCompliance = 0");
                        if ((notifiction.DevicesAreOutOfCompliance && devicesOutOfCompliance.Length > 0) ||
                                                        (!notifiction.DevicesAreOutOfCompliance))
                        {
                            // New logic to use CommunicationSystem object to send email.
                            Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem system = new Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem();
                            FirmwareAuditReport report = new FirmwareAuditReport(new List<int>() { printerUpgradeCollection[0].Parent.TaskID }, Convert.ToInt32(ReportType.FirmwareMonitorAndUpgradeReport), system);
                            // The policy-enabled flag is passed as a constant true here, because
                            // isPolicyEnabled was already checked above.
                            report.EmailAuditReport(printerUpgradeCollection[0].Parent.TaskID, FirmwareUpgradeEnums.FirmwarePolicyType.MonitorAndUpgrade, true/*bPolicyEnabled*/, system, notifiction.DevicesAreOutOfCompliance, false/*auditTriggeredByUI*/, policyId);
                        }
                    }
                }
            }
            else if (firmwarePolicyType == FirmwareEnums.FirmwarePolicyType.Monitor)
            {
                reportType = (int)ReportType.FirmwareMonitorOnlyReport;
                if (isPolicyEnabled)
                {
                    // New logic to use CommunicationSystem object to send email.
                    Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem system = new Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem();
                    fref = new FirmwareAuditNotificationCheckReport(new List<int>() { printerUpgradeCollection[0].Parent.TaskID }, reportType, system);

                    DataTable dtAuditNotification = printerFU_DB.GetAuditNotificationByPolicyID(policyId);
                    // Only the first notification row is read. The email is sent only when that
                    // row's email flag is set.
                    if (dtAuditNotification.Rows.Count > 0 &&
                                        Convert.ToBoolean(dtAuditNotification.Rows[0]["puan_emailNotificationEnabled"]))
                    {
                        fref.EmailAuditReport(printerUpgradeCollection[0].Parent.TaskID, isPolicyEnabled, system, false, policyId);
                    }
                }
            }
        }

        private int getTaskNotSucceededCount(int taskId)
        {
            int taskCount = 0;
            PrinterUpgradeStatusDB pusDB = new PrinterUpgradeStatusDB(GS.Dsn);
            taskCount = pusDB.getNotSucceededCount(taskId);
            
            return taskCount;
        }


        /// <summary>
        /// Add new printer upgrade record to the result database for reporting.
        /// </summary>
        /// <param name="printer"></param>
        /// <param name="timeStamp"></param>
        public void AddUpgradeResultRecord(PrinterUpgrade printer, DateTime timeStamp)
        {
            // get upgrade record
            // holds info from printer table to save in printerUpgradeStatus table
            string ipAddr = "";
            string model = "";
            string dnsName = "";
            int manID = -1;
            string location = "";
            string macAddr = "";
            string serNum = "";
            int allowFeat = -1;
            string keyLang = "";

            string queue = "";
            string origLevel = "";
            string finalLevel = "";
            DateTime start = DateTime.Now;
            DateTime end = DateTime.Now;
            string fileName = "";
            string desc = "";
            int status = -1;
            string groups = "";
            int retryCount = -1;

            // A printer ID of 0 or less writes no result row at all.
            if (printer.PrinterId > 0)
            {
                DeviceDB deviceDb = new DeviceDB(GS.Dsn);
                using (IDataReader rdr = deviceDb.getDeviceByPrinterID(printer.PrinterId))
                {
                    if (rdr.Read())
                    {
                        // Null text columns become empty strings, so the stored procedure receives
                        // no nulls, except for the final firmware value.
                        ipAddr = getDBString(rdr, "p_ipAddress") ?? String.Empty;
                        model = getDBString(rdr, "p_model") ?? String.Empty;
                        dnsName = getDBString(rdr, "p_dnsName") ?? String.Empty;
                        manID = getDBInt32(rdr, "p_manufacturerID");
                        location = getDBString(rdr, "p_location") ?? String.Empty;
                        macAddr = getDBString(rdr, "p_macAddress") ?? String.Empty;
                        serNum = getDBString(rdr, "p_serialNumber") ?? String.Empty;
                        allowFeat = getDBInt32(rdr, "p_prtAllowFeatureInstallationFile");
                        keyLang = getDBString(rdr, "p_prtLUIKeyboardLang") ?? String.Empty;
                    }
                }
                queue = getQueueName(printer.PrinterId) ?? String.Empty;

                origLevel = printer.OriginalFirmware;

                {
                    finalLevel = printer.FinalFirmware ?? null;
                }

                status = (int)printer.OperationStatus;

                start = printer.Parent.StartTime;
                // While the task is still running, its EndTime is still MinValue, so the current
                // time is stored as the end.
                end = (printer.Parent.EndTime == DateTime.MinValue) ? DateTime.Now : printer.Parent.EndTime;

                fileName = printer.Parent.FileName;
                // Retries counts earlier retries, so the first attempt is stored as 1.
                retryCount = printer.Parent.Retries + 1;

                GroupDB groupDB = new GroupDB(GS.Dsn);
                List<int> Ids = new List<int>();
                StringBuilder idStr = new StringBuilder();
                Ids = groupDB.GetAllGroupsForPrinterID(printer.PrinterId);
                // Group IDs are joined with commas and the trailing comma is removed. For example,
                // groups 3 and 7 give "3,7", and no groups give an empty string.
                foreach (int groupId in Ids)
                    idStr.AppendFormat("{0},", groupId);
                if (idStr.Length > 0)
                    idStr = idStr.Remove(idStr.Length - 1, 1);
                groups = idStr.ToString();

                PrinterUpgradeFileDB pufDB = new PrinterUpgradeFileDB(GS.Dsn);

                desc = pufDB.getDescriptionByPufID(printer.Parent.GetFileId) ?? String.Empty;

                addResult(timeStamp, ipAddr, groups, model, dnsName, manID, location, macAddr, serNum,
                    allowFeat, keyLang, queue, status, origLevel, finalLevel, start, end, fileName, desc, retryCount);
            }
        }


        /// <summary>
        /// Finds the associated queue with the printer.
        /// </summary>
        /// <returns>The Queue name.  Empty string if none found.</returns>
        private string getQueueName(int printerID)
        {
            string queue = "";

            QueueDB queueDB = new QueueDB(GS.Dsn);
            using (IDataReader rdr = queueDB.getByPrinterID(printerID))
            {
                if (rdr.Read())
                {
                    // Only the first queue row is used. rdr.GetString throws if q_queueName is a
                    // database null.
                    queue = rdr.GetString(rdr.GetOrdinal("q_queueName"));
                }
            }

            return queue;
        }


        /// <summary>
        /// Given a printer's status data, update the printerUpgradeStatus database.
        /// </summary>
        private void addResult(DateTime timeStamp, string ipAddr, string groups, string model, string dnsName, int manID, string location,
                    string macAddr, string serNum, int allowFeat, string keyLang, string queue, int status,
                    string origLevel, string finalLevel, DateTime start, DateTime end, string fileName, string desc, int attempt)
        {
            // Any failure to insert is logged and ignored, so polling continues even when a result
            // row is lost.
            try
            {
                using (SqlConnection cnn = new SqlConnection(GS.Dsn))
                {
                    SqlCommand cmd = new SqlCommand("printerUpgradeResults_Insert", cnn);
                    cmd.Parameters.AddWithValue("@pur_date", timeStamp);
                    cmd.Parameters.AddWithValue("@pur_ipAddress", ipAddr);
                    cmd.Parameters.AddWithValue("@pur_groups", groups);
                    cmd.Parameters.AddWithValue("@pur_model", model);
                    cmd.Parameters.AddWithValue("@pur_dnsName", dnsName);
                    cmd.Parameters.AddWithValue("@pur_manufacturerID", manID);
                    cmd.Parameters.AddWithValue("@pur_location", location);
                    cmd.Parameters.AddWithValue("@pur_macAddress", macAddr);
                    cmd.Parameters.AddWithValue("@pur_serialNumber", serNum);
                    cmd.Parameters.AddWithValue("@pur_allowFeatureInstallationFile", allowFeat);
                    cmd.Parameters.AddWithValue("@pur_LUIKeyboardLang", keyLang);
                    cmd.Parameters.AddWithValue("@pur_queueName", queue);
                    cmd.Parameters.AddWithValue("@pur_operationStatus", status);
                    cmd.Parameters.AddWithValue("@pur_orignalFirmware", origLevel);
                    // A null final firmware is sent as DBNull, because AddWithValue with a null
                    // value leaves the parameter without a value for the stored procedure.
                    if (finalLevel != null)
                        cmd.Parameters.AddWithValue("@pur_finalFirmware", finalLevel);
                    else
                        cmd.Parameters.AddWithValue("@pur_finalFirmware", DBNull.Value);
                    cmd.Parameters.AddWithValue("@pur_startDate", start);
                    cmd.Parameters.AddWithValue("@pur_endDate", end);
                    cmd.Parameters.AddWithValue("@pur_filename", fileName);
                    cmd.Parameters.AddWithValue("@pur_description", desc);
                    cmd.Parameters.AddWithValue("@pur_retryCounts", attempt);
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
            catch (ObjectDisposedException e)
            {
                Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", e);
            }
            catch (ArgumentException e)
            {
                Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", e);
            }
            catch (InvalidOperationException e)
            {
                Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", e);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", e);
            }
            catch (System.Configuration.ConfigurationErrorsException e)
            {
                Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", e);
            }
            catch (InvalidCastException e)
            {
                Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", e);
            }
            catch (IOException e)
            {
                Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", e);
            }
        }


        /// <summary>
        /// Add the next attempt date of the upgrade task to the report records.
        /// </summary>
        public void AddUpgradeNextAttepmtToRecord(Task task)
        {
            DateTime startDate = DateTime.Now;
            DateTime nextAttemptDate = DateTime.Now;

            // get next attempt info
            startDate = task.StartTime;
            // The task's start time is the key the stored procedure uses to find the report rows
            // that need the next attempt time.
            nextAttemptDate = task.NextAttemptDate;

            AddNextAttemptToReport(startDate, nextAttemptDate);
        }


        /// <summary>
        /// Given an upgrade start date, update the report records with the next attempt time.
        /// </summary>
        private void AddNextAttemptToReport(DateTime startDate, DateTime nextAttemptDate)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(GS.Dsn))
                {
                    SqlCommand cmd = new SqlCommand("UpdateReportWithNextAttemptDate", cnn);
                    cmd.Parameters.AddWithValue("@pur_startDate", startDate);
                    cmd.Parameters.AddWithValue("@pur_nextAttemptAt", nextAttemptDate);
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
            catch (ObjectDisposedException e)
            {
                Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", e);
            }
            catch (ArgumentException e)
            {
                Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", e);
            }
            catch (InvalidOperationException e)
            {
                Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", e);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", e);
            }
            catch (System.Configuration.ConfigurationErrorsException e)
            {
                Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", e);
            }
            catch (InvalidCastException e)
            {
                Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", e);
            }
            catch (IOException e)
            {
                Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", e);
            }
        }

        private static bool ContainsAnySuccess(List<PrinterUpgrade> list)
        {
            foreach (PrinterUpgrade p in list)
            {
                // Warning counts as success in the same way ConvertStatus maps it to Succeeded, so
                // a printer with unchanged firmware can still make a remote command succeed.
                if (p.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed
                    || p.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Warning)
                    return true;
            }
            return false;
        }

        //status that would be used in command status for CMS consumption. Make room for third party plugin to use
        private static Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc ConvertStatus(FirmwareUpgradeEnums.PrinterUpgradeStatus status)
        {
            switch (status)
            {
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Warning:
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed:
                    return Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Succeeded;

                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Stopped:
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Aborted:
                    return Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Stopped;

                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed:
                    return Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Failed;

                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Sending:
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying:
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Pending:
                    return Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.InProgress;

                // Any status not listed, including ones added later, is reported to the remote
                // server as Failed.
                default:
                    return Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Failed;
            }
        }
        #region Private Methods for Polling Manager

        private void PrinterCommunicated(PrinterUpgrade printer)
        {
            // The post status is stored under the total minutes polled so far, PollCount times
            // CheckEvery. For example, 4 polls every 10 minutes gives key 40, so each pass gets
            // its own entry.
            printer.UpdatePrinterUpgradePostStatusByCheckEveryTotal(printer.PollCount * printer.Parent.CheckEvery, FirmwareUpgradeEnums.PrinterUpgradePostStatus.Communicated);
        }

        private void PrinterNotCommunicated(PrinterUpgrade printer)
        {
            printer.UpdatePrinterUpgradePostStatusByCheckEveryTotal(printer.PollCount * printer.Parent.CheckEvery, FirmwareUpgradeEnums.PrinterUpgradePostStatus.NoCommuncation);
        }

        /// <summary>
        /// Method to record final status of success and failure and remove printer from polling.
        /// The major reason for this method is to account for carry over from bach to batch
        /// as well as communicated (printer did talk with XDM) and did not get displayed on UI if not 
        /// </summary>
        private bool PrinterFinalStatus(PrinterUpgrade upgrade)
        {
            // True is returned in every path except the one where the firmware is unchanged and
            // the poll limit has not been reached. The caller treats true as "final status
            // reached" and then records results and may complete the task.
            bool stillPolling = true;
            FirmwareUpgradeEnums.PrinterUpgradePostStatus triedStatus = FirmwareUpgradeEnums.PrinterUpgradePostStatus.Unknown;
            // check if the printer tried to communicate             
              triedStatus = upgrade.GetPrinterUpgradePostStatusByCheckEveryTotal(upgrade.PollCount * upgrade.Parent.CheckEvery);

            if (triedStatus == FirmwareUpgradeEnums.PrinterUpgradePostStatus.Communicated)
            {
                // The firmware strings are compared with ==, which is an ordinal string
                // comparison, so any difference in text, case or whitespace counts as a change and
                // leads to Passed.
                if (upgrade.OriginalFirmware == upgrade.FinalFirmware)
                {
                    if (upgrade.PollCount >= upgrade.PollCountMaximum)
                    {
                            // if the printer has communicated and the firmware didn't change
                            // for this manufacturer the unchanged firmware is reported as "Failed"
                         DeviceDB db = new DeviceDB(GS.Dsn);
                         int mfg = db.getManufacturerIDByPrinterID(upgrade.PrinterId);
                         // For this one manufacturer ID, firmware that is still unchanged at the
                         // poll limit is reported as Failed with a GeneralError send status. Every
                         // other manufacturer gets Warning for the same outcome.
                         if (mfg == 20998)
                                {
                                    upgrade.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                                    upgrade.SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError;
                                    ErrorLog.getInstance().logInfo("Printer upgrade did not happen. OriginalFirmware and FinalFirmware are same", 
                                                                    Verbosity.Report, "Printer Upgrade");
                                }
                                else
                                    upgrade.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Warning;

                       }
                    else
                    {
                        stillPolling = false;
                    }
                    // FirmwareDidNotChange is stored under the same poll key whether or not the
                    // limit was reached. It replaces the Communicated entry that was recorded for
                    // this pass.
                    upgrade.UpdatePrinterUpgradePostStatusByCheckEveryTotal(upgrade.PollCount * upgrade.Parent.CheckEvery, FirmwareUpgradeEnums.PrinterUpgradePostStatus.FirmwareDidNotChange);
                }
                else
                {
                    //printer has communicated and the firmware changed,9 times out of 10, this is a success
                    upgrade.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed;
                    // The same printer's entry in the parent task's collection is also set to
                    // Passed. That keeps the task's own view consistent with this instance, which
                    // isComplete and the progress numbers then read. Find returns null if the
                    // parent has no entry with this PrinterId.
                    upgrade.Parent.Collection.Find(p => p.PrinterId == upgrade.PrinterId).OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed;
                }
            }
            else
            {
                // A printer that never communicated reaches this point only on its last poll,
                // because the caller filters on DeviceCommunicating or the poll limit. It is
                // marked Warning, not Failed.
                upgrade.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Warning;
            }

            //got the last status and done, update the timestamp since the upgrade is done
            LastEndTime = DateTime.Now;
            DeviceAudit da = new DeviceAudit(GlobalSettings.getInstance());

            upgrade.Parent.EndTime = LastEndTime;
            // The device audit is saved on every call, including the still-polling case, so one
            // printer can produce several audit entries across passes.
            da.Save(upgrade);

            return stillPolling;
        }

        /// <summary>
        /// Clears NextAttempt on Task of the task ID.
        /// </summary>
        public void ClearNextAttempt(int taskId)
        {
            try 
            {
                // This method uses Dsn, while the other database calls here use GS.Dsn. Any change
                // to the connection strings has to cover both.
                using (SqlConnection cnn = new SqlConnection(Dsn))
                {
                    using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_clearNextAttemptTimeById", cnn))
                    {
                        // The next attempt time is written as DBNull, so the task no longer has a
                        // scheduled retry.
                        cmd.Parameters.AddWithValue("@pt_nextTime", DBNull.Value);
                        cmd.Parameters.AddWithValue("@pt_id", taskId);
                        cmd.CommandTimeout = 30;
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.Connection.Open();
                        cmd.ExecuteNonQuery();
                        cmd.Connection.Close();
                    }
                }
            }
            catch (ObjectDisposedException e)
            {
                Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", e);
            }
            catch (ArgumentException e)
            {
                Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", e);
            }
            catch (InvalidOperationException e)
            {
                Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", e);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", e);
            }
            catch (System.Configuration.ConfigurationErrorsException e)
            {
                Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", e);
            }
            catch (InvalidCastException e)
            {
                Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", e);
            }
            catch (IOException e)
            {
                Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", e);
            }
        }
        #endregion
    }
}
