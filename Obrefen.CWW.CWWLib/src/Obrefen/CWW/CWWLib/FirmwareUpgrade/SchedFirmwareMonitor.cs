using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Obrefen.Scheduler;
using MimeZo.Services.API.Client;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    /// <summary>
    /// Scheduled event that runs one firmware policy: it polls the policy's printers, records audit
    /// rows, queues upgrades and emails reports.
    /// </summary>
    public class SchedFirmwareMonitor : SchedulerEvent
    {
        private Polling m_poller = null;

        public SchedFirmwareMonitor()
            : base(false)
        {
            m_poller = new Polling();
            WakeUpEvent += new SchedulerEvent.wakeUpDelegate(SchedFirmwareMonitor_WakeUpEvent);
        }

        public SchedFirmwareMonitor(GlobalSettings GS)
            : base(GS, false)
        {
            m_poller = new Polling();
            WakeUpEvent += new SchedulerEvent.wakeUpDelegate(SchedFirmwareMonitor_WakeUpEvent);
        }

        /// <summary>
        /// The event name matches the one AddToFirmwareMonitorQueue gives, so both refer to the
        /// same scheduled entry for a policy.
        /// </summary>
        public SchedFirmwareMonitor(GlobalSettings GS, int policyId)
            : base(GS, "FirmwareMonitor-" + policyId.ToString(), false)
        {
            m_poller = new Polling();
            WakeUpEvent += new SchedulerEvent.wakeUpDelegate(SchedFirmwareMonitor_WakeUpEvent);
        }

        /// <summary>
        /// The device counters are always reported as zero; only success carries a result.
        /// </summary>
        private void SchedFirmwareMonitor_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            devicesAttempted = 0;
            devicesAnswered = 0;
            success = false;
            Logger.logInfo("Starting PrinterMonitor task " + strParam);
            // Param must hold the policy id, because start parses it with Convert.ToInt32.
            Param = strParam;
            success = start();        
        }

        /// <summary>
        /// Creates or updates the daily schedule for a policy and returns the policy id, or -1 when
        /// the policy is not found or saving fails.
        /// </summary>
        public int AddToFirmwareMonitorQueue(int policyId)
        {
            int model = -1;

            try
            {
                PrinterUpgradeFirmwarePolicyDB fscDb = new PrinterUpgradeFirmwarePolicyDB(Dsn);
                FirmwarePolicy item = fscDb.GetFirmwarePolicyById(policyId);

                if ((policyId > 0) && (item.FirmwarePolicyID == policyId))
                {
                    // Read before Save, because after saving the event always exists and a new
                    // entry could not be told from an existing one.
                    bool eventExists = Exists;

                    model = item.FirmwarePolicyID;
                    EventName = "FirmwareMonitor-" + policyId.ToString();
                    ClassName = "FirmwareUpgrade.SchedFirmwareMonitor";
                    Param = policyId.ToString();
                    Disabled = !item.Enabled;

                    DateTime checkTime;
                    // Next run is today at the policy's start time if that time is still ahead,
                    // otherwise tomorrow. For example, at 14:00 a start time of 09:30 gives
                    // tomorrow 09:30.
                    if (Convert.ToDateTime(DateTime.Now.ToShortDateString()+" " + item.CheckStartTime.ToShortTimeString()) > DateTime.Now)
                    {
                        checkTime = Convert.ToDateTime(DateTime.Now.ToShortDateString() + " " + item.CheckStartTime.ToShortTimeString());
                    }
                    else
                    {
                        checkTime = Convert.ToDateTime(DateTime.Now.AddDays(1).ToShortDateString() + " " + item.CheckStartTime.ToShortTimeString());
                    }
                    DateTime nextSched = checkTime;
                    NextScheduledTime = nextSched;

                    IntervalType = IntervalEnum.RECURRING;
                    // Recurring with interval 1 on top of a daily start time; the unit of the
                    // interval belongs to the scheduler.
                    Interval = 1;

                    if (!Save())
                    {
                        // Turns a failed save into the InvalidOperationException handler so the
                        // method returns -1.
                        throw new InvalidOperationException();
                    }

                    if (eventExists)
                    {
                        // An existing event is updated here as well so that the running scheduler
                        // picks up the policy's enabled flag.
                        getScheduler().SetEventDisabled(EventName, Disabled);
                    }
                }
            }
            catch (System.InvalidCastException cce)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", cce);
                model = -1;
            }
            catch (System.ObjectDisposedException ode)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", ode);
                model = -1;
            }
            catch (System.FormatException fe)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", fe);
                model = -1;
            }
            catch (System.OverflowException oe)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", oe);
                model = -1;
            }
            catch (System.IO.IOException ioe)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", ioe);
                model = -1;
            }
            catch (System.InvalidOperationException ioe)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", ioe);
                model = -1;
            }
            catch (System.Data.SqlClient.SqlException sql)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", sql);
                model = -1;
            }
            catch (System.Configuration.ConfigurationErrorsException ce)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", ce);
                model = -1;
            }
            catch (System.ArgumentException ae)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", ae);
                model = -1;
            }
            catch (System.NotSupportedException nse)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", nse);
                model = -1;
            }
            catch (System.Data.ConstraintException con)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", con);
                model = -1;
            }
            catch (System.Data.NoNullAllowedException nne)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", nne);
                model = -1;
            }
            return model;
        }

        /// <summary>
        /// Runs one policy pass and returns false only when one of the caught exception types is
        /// thrown; a disabled policy does nothing and still returns true.
        /// </summary>
        private bool start()
        {
            Logger.logInfo("FirmwareMonitor Polling Started", Verbosity.INFO, null);
            bool success = true;
            PrinterMonitorCollection printerCollection = null;
            // Both dates are captured before polling, so the audit rows and the enforce start date
            // show when the pass began, not when it ended.
            DateTime policyEnforcementStartDate = DateTime.Now;
            DateTime policyEnforcementEndDate = DateTime.Now;
            try
            {
                int policyId = Convert.ToInt32(Param);
                PrinterUpgradeFirmwarePolicyDB fscDb = new PrinterUpgradeFirmwarePolicyDB(Dsn);
                FirmwarePolicy policy = fscDb.GetFirmwarePolicyById(policyId);
                if (policy.Enabled)
                {   

                    if (policy.BindPolicyWithGroups)
                    {
                        PrinterUpgradePolicyGroupsDB fsDb = new PrinterUpgradePolicyGroupsDB(Dsn);
                        List<int> groups = fsDb.GetByPolicyId(policyId);
                        List<int> printerIds = GetPrinterIdList(policy.ModelSelectString, groups, Dsn);
                        // Audit rows are written before polling as non-compliant with the target
                        // version, so every printer has a row even if polling never reaches it.
                        AddAuditCheckData(policy, printerIds, policyEnforcementEndDate);
                        printerCollection = PrinterMonitorFactory.getPrinterMonitorCollection(policyId, printerIds);
                    }
                    else
                    {
                        List<int> printerIds = fscDb.GetPolicyPrintersByID(policyId);
                        AddAuditCheckData(policy, printerIds, policyEnforcementEndDate);
                        printerCollection = PrinterMonitorFactory.getPrinterMonitorCollection(policyId, printerIds);
                    }

                    // Policy status is written through the first monitor only, so an empty printer
                    // list throws here instead of in the catches.
                    PrinterMonitor monitor = printerCollection[0];
                    monitor.SetPolicyStatus(FirmwareUpgradeEnums.FirmwarePolicyComplianceStatus.MONITOR_STARTED, policy.FirmwarePolicyID);
                    monitor.SetPolicyEnforceStartDate(policyEnforcementStartDate, policy.FirmwarePolicyID);

                    bool autoUpgrade = policy.PolicyType == (int)FirmwareUpgradeEnums.FirmwarePolicyType.MonitorAndUpgrade;
                    int taskId = PrinterMonitorFactoryDataAccess.GetTaskIdFromDB(policyId);
                    PrinterUpgradeStatusDB usDB = new PrinterUpgradeStatusDB(Dsn);
                    // Clears the previous upgrade status rows for this policy's task before
                    // polling fills in new results.
                    usDB.deleteByTaskId(taskId);

                    bool UseDFDMethod = policy.UseDFDMethod;
                    m_poller.PollFirmwareVersion(printerCollection, policy.TargetComplianceVersion, autoUpgrade,
                        (FirmwareUpgradeEnums.FirmwarePolicyMatchType)policy.MatchType, policy.EnableFirmwarePatch, policy.FirmwarePatchVersion);

                if (policy.PolicyType == (int)FirmwareUpgradeEnums.FirmwarePolicyType.MonitorAndUpgrade)
                {
                    Task task = new Task(taskId, true);

                    // Returns the number of printers queued for upgrade; zero means nothing to
                    // upgrade and leads to the monitored branch.
                    int success1 = SetPrintersUpgradeStatus(policyId, policy.EnableVersionRange);
                    if (success1 > 0)
                    {
                        if (UseDFDMethod)
                        {
                            // Distribution results are added after the status rows exist, since
                            // they are built from those rows.
                            AddDeviceFileDistributionResult(taskId, task.GetFileId, task.FileName);
                        }
                        // With upgrades on hold the printers stay queued but no upgrade is
                        // scheduled.
                        if (policy.HoldAutoUpgrade)
                        {
                            monitor.SetPolicyStatus(FirmwareUpgradeEnums.FirmwarePolicyComplianceStatus.MONITORING_UPGRADE_HOLD, policy.FirmwarePolicyID);
                        }
                        else
                        {
                            monitor.SetPolicyStatus(FirmwareUpgradeEnums.FirmwarePolicyComplianceStatus.MONITORING_UPGRADE_IN_PROGRESS, policy.FirmwarePolicyID);
                            StartUpgrade(taskId, policy.FirmwarePolicyID, UseDFDMethod);

                        }
                        monitor.SetPolicyEnforceEndDate(DateTime.Now, policy.FirmwarePolicyID);
                    }
                    else
                    {
                        monitor.SetPolicyStatus(FirmwareUpgradeEnums.FirmwarePolicyComplianceStatus.MONITORED, policy.FirmwarePolicyID);
                        monitor.SetPolicyEnforceEndDate(DateTime.Now, policy.FirmwarePolicyID);

                        // This check always holds inside the MonitorAndUpgrade branch.
                        if(policy.PolicyType == (int)FirmwareUpgradeEnums.FirmwarePolicyType.MonitorAndUpgrade)
                        {
                            FirmwareAuditNotifiction data = fscDb.GetFirmwareAuditNotificateionByPolicyID(policy.FirmwarePolicyID);
                            PrinterUpgradeAuditReportDB auditReportDB = new PrinterUpgradeAuditReportDB(GS.Dsn);
                            if (policy.Enabled == true && data.EmailNotificationEnabled == true)
                            {
                                DataTable dt = auditReportDB.GetPrinterUpgradeFirmwareAuditCheckDataByPolicyIDForMU(policy.FirmwarePolicyID);
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    DataRow[] rows = dt.Select("puac_inCompliance = 0");
                                    // If the notification is set for out-of-compliance devices
                                    // only, the mail goes out only when at least one printer is
                                    // out of compliance; otherwise it always goes out.
                                    if ((data.DevicesAreOutOfCompliance && rows.Length > 0) || !data.DevicesAreOutOfCompliance)
                                    {
                                        Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem convert = new Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem();
                                        FirmwareAuditReport fReport = new FirmwareAuditReport(new List<int>() { taskId }, Convert.ToInt32(ReportType.FirmwareMonitorAndUpgradeReport), convert);
                                        fReport.EmailAuditReport(taskId, FirmwareUpgradeEnums.FirmwarePolicyType.MonitorAndUpgrade, true, convert, data.DevicesAreOutOfCompliance, false, policy.FirmwarePolicyID);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    monitor.SetPolicyStatus(FirmwareUpgradeEnums.FirmwarePolicyComplianceStatus.MONITORED, policy.FirmwarePolicyID);
                    monitor.SetPolicyEnforceEndDate(DateTime.Now, policy.FirmwarePolicyID);
                }

                // Monitor-only policies get their end date set a second time here, just before the
                // audit email.
                if (policy.PolicyType == (int)FirmwareUpgradeEnums.FirmwarePolicyType.Monitor)
                {
                    monitor.SetPolicyEnforceEndDate(DateTime.Now, policy.FirmwarePolicyID);

                    FirmwareAuditNotifiction data = fscDb.GetFirmwareAuditNotificateionByPolicyID(policy.FirmwarePolicyID);

                    if (policy.Enabled == true && data.EmailNotificationEnabled == true)
                    {
                         Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem convert = new Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem();
                         FirmwareAuditReport fReport = new FirmwareAuditReport(new List<int>() { taskId }, Convert.ToInt32(ReportType.FirmwareMonitorOnlyReport), convert);
                         // The monitor report is emailed with task id 0, though the report itself
                         // is built with the real task id.
                         fReport.EmailAuditReport(0, FirmwareUpgradeEnums.FirmwarePolicyType.Monitor, true, convert, data.DevicesAreOutOfCompliance, false, policy.FirmwarePolicyID);

                    }
                }
                }
            }
            catch (System.InvalidCastException cce)
            {
                Logger.logError("Unhandled exception occurred while monitoring printers. ", cce);
                success = false;
            }
            catch (System.ObjectDisposedException ode)
            {
                Logger.logError("Unhandled exception occurred while monitoring printers. ", ode);
                success = false;
            }
            catch (System.FormatException fe)
            {
                Logger.logError("Unhandled exception occurred while monitoring printers. ", fe);
                success = false;
            }
            catch (System.OverflowException oe)
            {
                Logger.logError("Unhandled exception occurred while monitoring printers. ", oe);
                success = false;
            }
            catch (System.IO.IOException ioe)
            {
                Logger.logError("Unhandled exception occurred while monitoring printers. ", ioe);
                success = false;
            }
            catch (System.InvalidOperationException ioe)
            {
                Logger.logError("Unhandled exception occurred while monitoring printers. ", ioe);
                success = false;
            }
            catch (System.Data.SqlClient.SqlException sql)
            {
                Logger.logError("Unhandled exception occurred while monitoring printers. ", sql);
                success = false;
            }
            catch (System.Configuration.ConfigurationErrorsException ce)
            {
                Logger.logError("Unhandled exception occurred while monitoring printers. ", ce);
                success = false;
            }
            catch (System.ArgumentException ae)
            {
                Logger.logError("Unhandled exception occurred while monitoring printers. ", ae);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Saves one audit row per printer, all sharing the same transaction date; an empty list
        /// saves nothing.
        /// </summary>
        private void AddAuditCheckData(FirmwarePolicy policy, List<int> printerIDs, DateTime? transactionDateTime)
        {
            PrinterUpgradeAuditCheckDB db = new PrinterUpgradeAuditCheckDB(Dsn);

            AuditCheck auditData = null;
            foreach (int printerID in printerIDs)
            {
                auditData = new AuditCheck();
                auditData.PrinterId = printerID;
                auditData.PrinterUpgradeFirmwarePolicyId = policy.FirmwarePolicyID;
                auditData.InCompliance = false;
                auditData.DeviceFirmware = policy.TargetComplianceVersion;
                auditData.TransactionDate = transactionDateTime;

                db.Save(auditData);
            }
        }

        /// <summary>
        /// The printer id is read through ToString and Convert.ToInt32, so a null column value
        /// throws.
        /// </summary>
        public static List<int> GetPrinterIdList(string modelName, List<int> groups, string Dsn)
        {
            List<int> printerIds = new List<int>();
            using (IDataReader dr = GetPrinters(modelName, groups, Dsn))
            {
                while (dr.Read())
                {
                    printerIds.Add(Convert.ToInt32(dr["p_printerID"].ToString()));
                }
                dr.Close();
            }
            return printerIds;
        }

        /// <summary>
        /// The caller owns the returned reader; closing it also closes the connection, because of
        /// CommandBehavior.CloseConnection.
        /// </summary>
        public static IDataReader GetPrinters(string modelName, List<int> groups, string Dsn)
        {
            string strGroups = "";
            // If the ALL group is in the list, no ids are sent and the parameter is an empty
            // string. For example, groups 3 and 7 give "3,7".
            if (!groups.Contains((int)PrinterUpgradePolicyGroup.ALL))
            {
                foreach (int group in groups)
                {
                    strGroups = strGroups + group.ToString() + ",";
                }
            }
            if (strGroups.Length > 0)
            {
                strGroups = strGroups.Remove(strGroups.Length - 1, 1);
            }
            try
            {
                // Disposing the command does not close the connection, which stays open for the
                // reader returned from inside the using block.
                using (System.Data.SqlClient.SqlCommand query = new System.Data.SqlClient.SqlCommand())
                {
                    query.Connection = new System.Data.SqlClient.SqlConnection(Dsn);
                    query.CommandText = "[printer_GetPrintersByGroupUpgradeModel]";
                    query.CommandType = CommandType.StoredProcedure;
                    query.Parameters.Add("@groupIds", SqlDbType.NVarChar).Value = strGroups;
                    query.Parameters.Add("@modelString", SqlDbType.NVarChar).Value = modelName;
                    query.Connection.Open();
                    IDataReader ds = query.ExecuteReader(CommandBehavior.CloseConnection);
                    return ds;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Queues the policy's task for upgrade unless it is already active.
        /// </summary>
        private void StartUpgrade(int taskId, int policyId, bool useDFDMethod)
        {
            // Check if upgrade task is still running and put them in upgrade queue
            // if task was stopped or just created
            bool needToStartUpgrade = true;
            PrinterUpgradeTaskDB upgradb = new PrinterUpgradeTaskDB(Dsn);
            FirmwareUpgradeEnums.TaskStatus taskStatus = (FirmwareUpgradeEnums.TaskStatus)upgradb.getStatus(taskId);
            switch (taskStatus)
            {
                case FirmwareUpgradeEnums.TaskStatus.Stopped:
                case FirmwareUpgradeEnums.TaskStatus.Pending:
                    break;
                default:
                    // Error statuses count as finished, so a failed task can be queued again; any
                    // other status is treated as still running.
                    if (!FirmwareUpgradeEnums.IsStatusError(taskStatus))
                    {
                        // No upgrade since an upload is in progress
                        needToStartUpgrade = false;
                    }
                    break;
            }

            if (needToStartUpgrade)
            {
                Task upgradeTask = new Task(taskId, false);
                upgradeTask.RestartOnlyFailed = false;
                upgradeTask.RestartAllPrinters = false;
                upgradeTask.Retries = 0;
                // Resetting retries and marking the task Pending puts it in line to be picked up
                // by getEarliestPendingTask.
                upgradeTask.Status = FirmwareUpgradeEnums.TaskStatus.Pending;

                // Nothing is scheduled while any task is running, or when no pending task exists;
                // the task stays Pending.
                if (!upgradb.isTaskRunning())
                {
                    if (upgradb.getEarliestPendingTask() > 0)
                    {
                        if (!useDFDMethod)
                        {
                            TaskManager task = new TaskManager();
                            if (GS.gs_FirmwareUpgradeWindowEnabled)
                            {
                                // When the upgrade window is on, the start time is pushed into the
                                // window instead of 5 seconds from now.
                                task.NextScheduledTime = GetNextAttemptBasedOnWindow();
                            }
                            else
                            {
                                task.NextScheduledTime = DateTime.Now.AddSeconds(5);
                            }
                            task.IntervalType = IntervalEnum.ONESHOT;
                            task.Save();

                        }
                        else
                        {
                            // The distribution path ignores the upgrade window and always starts 5
                            // seconds from now.
                            SchedDeviceFileDistribution schedUpgrade = new SchedDeviceFileDistribution(GlobalSettings.getInstance(), policyId);
                            schedUpgrade.NextScheduledTime = DateTime.Now.AddSeconds(5);
                            schedUpgrade.IntervalType = IntervalEnum.ONESHOT;
                            schedUpgrade.Save();
                        }
                    }
                }
            }
            else
            {
                Logger.logError("SchedFirmwareMonitor.  StartUpgrade failed");

            }
        }
        /// <summary>
        /// Returns 15 seconds from now if that falls inside the upgrade window, otherwise the next
        /// window start.
        /// </summary>
        public DateTime GetNextAttemptBasedOnWindow()
        {

            DateTime nextAttempt = DateTime.Now.AddSeconds(15);
            DateTime winStart = GS.gs_FirmwareUpgradeWindowStartTime;
            DateTime winEnd = GS.gs_FirmwareUpgradeWindowEndTime;

            // Only the time of day of the stored window times is used; stale dates are moved to
            // today.
            if (winEnd.Date < DateTime.Now.Date)
            {
                winEnd = UpdateDate(GS.gs_FirmwareUpgradeWindowEndTime);
            }

            if (winStart.Date < DateTime.Now.Date)
            {
                winStart = UpdateDate(GS.gs_FirmwareUpgradeWindowStartTime);
            }
            // A start later than the end means the window crosses midnight. For example, 22:00 to
            // 02:00 becomes yesterday 22:00 to today 02:00 before 02:00, otherwise today 22:00 to
            // tomorrow 02:00.
            if (winStart > winEnd)
            {
                if (nextAttempt < winEnd)
                    winStart = winStart.AddDays(-1);
                else
                    winEnd = winEnd.AddDays(1);
            }
            // Past today's window end, the window moves to tomorrow, and its start moves too if it
            // was already passed.
            if ((nextAttempt > winEnd))
            {

                winEnd = winEnd.AddDays(1);
                if (nextAttempt > winStart)
                    winStart = winStart.AddDays(1);

            }
            if ((nextAttempt < winStart))
            {
                nextAttempt = winStart;
            }


            return nextAttempt;
        }

        public DateTime UpdateDate(DateTime winValue)
        {
            // Seconds are dropped, so 21:45:30 on any date becomes today at 21:45:00.
            DateTime strDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, winValue.Hour, winValue.Minute, 0);
            return strDateTime;
        }
        /// <summary>
        /// Adds the printers to upgrade to the task and returns how many there are; zero adds
        /// nothing.
        /// </summary>
        private int SetPrintersUpgradeStatus(int policyId, bool useRange)
        {
            int upgradePrinters = 0;
            PrinterUpgradeStatusDB usDB = new PrinterUpgradeStatusDB(Dsn);
            int taskId = PrinterMonitorFactoryDataAccess.GetTaskIdFromDB(policyId);
            string printersToUpgrade = "";

            if (useRange)
            {
                printersToUpgrade = GetPrintersWithInRange(policyId);
            }
            else
            {
                printersToUpgrade = PrinterMonitorFactoryDataAccess.GetIncompliantPrintersByPolicy(policyId);
            }

            // Counts the comma-separated ids, so "4,9,12" gives 3 printers and an empty string
            // gives 0.
            upgradePrinters = !string.IsNullOrEmpty(printersToUpgrade) ? printersToUpgrade.Split(',').Length : 0;
            if (upgradePrinters > 0)
            {
                usDB.addUpgradePrinters(printersToUpgrade, taskId);

                // Add the post upgrade status for this printer
                DataTable table = usDB.GetDataTableByTaskId(taskId);
                PrinterUpgradeTaskDB taskdb = new PrinterUpgradeTaskDB(Dsn);
                int checkEvery = taskdb.GetCheckEvery(taskId);
                int checkForUpTo = taskdb.GetCheckForUpTo(taskId);
                // Zero means unset, so the defaults are 5 and 15.
                if (checkEvery == 0)
                {
                    checkEvery = 5;
                }
                if (checkForUpTo == 0)
                {
                    checkForUpTo = 15;
                }
                foreach (DataRow dr in table.Rows)
                {
                    // Adds one pending post-upgrade check at each step up to the limit. For
                    // example, every 5 up to 15 gives steps 5, 10 and 15; a limit smaller than the
                    // step gives none.
                    for (int i = checkEvery; i <= checkForUpTo; i += checkEvery)
                    {
                        usDB.AddPrinterUpgradePostStatus((int)dr["pus_id"], i, -1);
                    }
                }
            }
            return upgradePrinters;
        }

        private void AddDeviceFileDistributionResult(int taskId, int fileId, string fileName)
        {
            PrinterUpgradeStatusDB usdb = new PrinterUpgradeStatusDB(Dsn);
            DataTable table = usdb.GetDataTableByTaskId(taskId);
            DeviceFileDistributionResultDB dfdb = new DeviceFileDistributionResultDB(Dsn);

            foreach (DataRow dr in table.Rows)
            {
                dfdb.AddDeviceFileDistributionResult((int)dr["pus_printerID"], (int)dr["pus_id"], fileId, fileName);
            }
        }

        /// <summary>
        /// Keeps the non-compliant printers whose firmware lies within the policy's minimum and
        /// maximum and returns them as a comma-separated id list.
        /// </summary>
        private string GetPrintersWithInRange(int policyID)
        {
            string printers = "";
            string minF = "";
            string maxF = "";

            PrinterUpgradeFirmwarePolicyDB dbPolicy = new PrinterUpgradeFirmwarePolicyDB(Dsn);
            FirmwarePolicy policy = dbPolicy.GetFirmwarePolicyById(policyID);

            PrinterUpgradeAuditCheckDB ac = new PrinterUpgradeAuditCheckDB(Dsn);
            List<int> NonCompliantPrinters = ac.GetNonCompliantPrinters(policyID);

            foreach (int item in NonCompliantPrinters)
            {
                AuditCheck acObj = ac.GetByPolicyIdPrinterId(policyID, item);
                minF = GetFirmwareVersionAdapter((FirmwareUpgradeEnums.FirmwarePolicyRangeMatchType)policy.MinFirmwareType, acObj.DeviceFirmware);
                maxF = GetFirmwareVersionAdapter((FirmwareUpgradeEnums.FirmwarePolicyRangeMatchType)policy.MaxFirmwareType, acObj.DeviceFirmware);

                // The bounds are compared part by part, numerically where both parts are numbers,
                // so "10" sorts after "9".
                if (CompareFirmwareVersions(minF, policy.MinFirmwareValue) >= 0 && CompareFirmwareVersions(maxF, policy.MaxFirmwareValue) <= 0)
                {
                    printers = printers + acObj.PrinterId.ToString() + ",";
                }
            }

            if (printers != "")
                printers = printers.TrimEnd(',');

            return printers;
        }

        private static int CompareFirmwareVersions(string a, string b)
        {
            string[] pa = (a ?? "").Split('.');
            string[] pb = (b ?? "").Split('.');
            for (int i = 0; i < Math.Min(pa.Length, pb.Length); i++)
            {
                long na, nb;
                int c = (long.TryParse(pa[i], out na) && long.TryParse(pb[i], out nb)) ? na.CompareTo(nb) : string.Compare(pa[i], pb[i]);
                if (c != 0)
                    return c;
            }
            return pa.Length.CompareTo(pb.Length);
        }

        private string GetFirmwareVersionAdapter(FirmwareUpgradeEnums.FirmwarePolicyRangeMatchType type, string firmware)
        {
            string attributeValue = "";

            // Any other match type returns an empty string, which falls below any non-empty
            // minimum and so excludes the printer.
            if (type == FirmwareUpgradeEnums.FirmwarePolicyRangeMatchType.SystemSoftwareExactRange)
            {
                attributeValue = Task.GetFirmwareVersion(firmware, FirmwareUpgradeEnums.VersionType.SystemSoftwareSet);
            }
            else if (type == FirmwareUpgradeEnums.FirmwarePolicyRangeMatchType.SystemSoftwareMajorRange)
            {
                attributeValue = Task.GetFirmwareVersion(firmware, FirmwareUpgradeEnums.VersionType.SystemSoftwareMajor);
            }

            return attributeValue;
        }
    }
}
