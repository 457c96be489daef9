using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Data;
using System.ServiceProcess;
using System.Data.SqlClient;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    public class SchedDeviceFileDistribution : SchedulerEvent
    {
        private DeviceFileDistributionPolling m_dfdPoller = null;

        public SchedDeviceFileDistribution() : base(false) 
        {
            m_dfdPoller = new DeviceFileDistributionPolling();
            WakeUpEvent += new wakeUpDelegate(SchedDeviceFileDistribution_WakeUpEvent);
        }

        public SchedDeviceFileDistribution(GlobalSettings GS) : base(GS, false)
        {
            m_dfdPoller = new DeviceFileDistributionPolling();
            WakeUpEvent += new wakeUpDelegate(SchedDeviceFileDistribution_WakeUpEvent);
        }


        /// <summary>
        /// This constructor is use to create the Scheduled Device File  Distribution event
        /// </summary>
        /// <param name="GS"></param>
        /// <param name="policyId"></param>
        public SchedDeviceFileDistribution(GlobalSettings GS, int policyId)
            : base(GS, "DeviceFileDistribution-" + policyId, false) // false is for checking event status tell every scheduled events use getIsBlackOutHours
        {
            m_dfdPoller = new DeviceFileDistributionPolling();
            WakeUpEvent += new wakeUpDelegate(SchedDeviceFileDistribution_WakeUpEvent);
        }

        public SchedDeviceFileDistribution(bool blackouteffects, bool unittestOverride)
            : base(blackouteffects, unittestOverride)
        {
            // With the unit-test override, no poller is created and no wake-up handler is
            // attached. Any real run would then fail at the first poller call.
            if (!unittestOverride)
            {
                m_dfdPoller = new DeviceFileDistributionPolling();
                WakeUpEvent += new wakeUpDelegate(SchedDeviceFileDistribution_WakeUpEvent);
            }
        }

        private void SchedDeviceFileDistribution_WakeUpEvent(String strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            devicesAttempted = 0;
            devicesAnswered = 0;
            success = false;
            Logger.logInfo("Starting Device File Distribution task " + strParam);
            // start() reads the policy id from Param, so Param must be set before the call.
            Param = strParam;
            success = start();
        }

        /// <summary>
        /// Creates or updates the scheduler event for one policy and returns the policy id, or -1
        /// when nothing was saved or an error was logged. The caught exceptions are logged and
        /// never rethrown.
        /// </summary>
        public int AddToDeviceFileDistributionQueue(int policyId)
        {
            int newEvent = -1;
            try
            {
                PrinterUpgradeFirmwarePolicyDB policyDB = new PrinterUpgradeFirmwarePolicyDB(Dsn);
                FirmwarePolicy policy = policyDB.GetFirmwarePolicyById(policyId);
                // Ids of zero or below add nothing, and the method returns -1. The policy is
                // fetched before this check, so a lookup with a bad id still goes to the database
                // first.
                if (policyId > 0)
                {
                    // Runs only when the lookup returned the requested policy. On any other result
                    // nothing is saved, and -1 is returned.
                    if (policy.FirmwarePolicyID == policyId)
                    {
                        // Exists is read before Save() runs, so this captures the state from
                        // before the save. The flag is then used to reapply Disabled on the
                        // scheduler once the save has succeeded.
                        bool eventExistedAlready = Exists;

                        // set the firmware policy id to Newly added event
                        newEvent = policy.FirmwarePolicyID;

                        // This events contents
                        EventName = "DeviceFileDistribution-" + policyId;//EventName
                        ClassName = "FirmwareUpgrade.SchedDeviceFileDistribution"; //ClassName
                        Param = policyId.ToString();
                        Disabled = !policy.Enabled;

                        if (policy.PolicyType == (int)FirmwareUpgradeEnums.FirmwarePolicyType.MonitorAndUpgrade)
                        {
                            // The check start time is applied to today's date. If that moment has
                            // already passed, or is exactly now, the event is scheduled for the
                            // same time tomorrow. Example: at 14:00 with a check time of 09:30,
                            // the next run is tomorrow at 09:30.
                            DateTime SetStartTime = Convert.ToDateTime(DateTime.Now.ToShortDateString() + " " + policy.CheckStartTime.ToShortTimeString())
                                    > DateTime.Now
                                    ? Convert.ToDateTime(DateTime.Now.ToShortDateString() + " " + policy.CheckStartTime.ToShortTimeString())
                                    : Convert.ToDateTime(DateTime.Now.AddDays(1).ToShortDateString() + " " + policy.CheckStartTime.ToShortTimeString());
                            NextScheduledTime = SetStartTime;
                        }
                        else
                        {
                            NextScheduledTime = policy.ScheduleTime;
                        }

                        // Set interval variables
                        if (policy.PolicyType == (int)FirmwareUpgradeEnums.FirmwarePolicyType.MonitorAndUpgrade
                        || !policy.Enabled)
                        {
                            // Monitor-and-upgrade policies and disabled policies get no repeat
                            // interval. Other enabled policies repeat every Interval minutes,
                            // which is one minute.
                            IntervalType = Scheduler.IntervalEnum.Undefined;
                        }
                        else
                        {
                            IntervalType = Scheduler.IntervalEnum.Minute;
                        }

                        // how many times should the event occur?
                        Interval = 1;

                        // save the event to the queue
                        if (!this.Save())
                        {
                            // execute this code only if the save function fails and throws to save the event
                            throw new InvalidOperationException("CWWLib.SchedDeviceFileDistribution.AddToDeviceFileDistributionQueue failed");
                        }

                        // if the event already existed already then re-enable the event
                        // This is needed in cases where the user setup the schedule for day 1/2 and removed it from schedule
                        // and re-add the schedule from day 3.
                        if (eventExistedAlready)
                        {
                            // ENABLE
                            getScheduler().SetEventDisabled(EventName, Disabled);
                        } // END
                    }
                }
            }
            catch (InvalidCastException dt_ex)
            {
                Logger.logError("Unhandled exception occurred while adding Device File Distribution to queue. ", dt_ex);
                newEvent = -1;
            }
            catch (ObjectDisposedException od_ex)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", od_ex);
                newEvent = -1;
            }
            catch (FormatException f_ex)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", f_ex);
                newEvent = -1;
            }
            catch (OverflowException o_ex)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", o_ex);
                newEvent = -1;
            }
            catch (IOException i_ex)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", i_ex);
                newEvent = -1;
            }
            catch (InvalidOperationException io_ex)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", io_ex);
                newEvent = -1;
            }
            catch (SqlException sql_ex)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", sql_ex);
                newEvent = -1;
            }
            catch (System.Configuration.ConfigurationErrorsException ce_ex)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", ce_ex);
                newEvent = -1;
            }
            catch (ArgumentException ase_ex)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", ase_ex);
                newEvent = -1;
            }
            catch (NotSupportedException ne_ex)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", ne_ex);
                newEvent = -1;
            }
            catch (ConstraintException cse_ex)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", cse_ex);
                newEvent = -1;
            }
            catch (NoNullAllowedException nnae_ex)
            {
                Logger.logError("Unhandled exception occurred while adding FirmwareMonitor to queue. ", nnae_ex);
                newEvent = -1;
            }
            return newEvent;
        }

        /// <summary>
        /// This method is called when all conditions have been met that the operations should start.
        /// </summary>
        /// <returns>bool is returned as to whether or not the operation executed or not</returns>
        private bool start()
        {


            Logger.logInfo("Device File Distribution Process Started");
            bool policiesExecuted = true; // by default we assume that the policies are executed
            RemoteServicesDeviceCollection collection = null; // get a list of firmware devices that need to be upgraded            
            DateTime runDate = DateTime.Now;
            bool isAnyPrinterUpgraded = false;

            try
            {
                // Param holds the policy id as set by AddToDeviceFileDistributionQueue. A
                // non-numeric value throws FormatException, which is logged, and the method
                // returns false.
                int policyId = Convert.ToInt32(Param);
                PrinterUpgradeFirmwarePolicyDB policyDB = new PrinterUpgradeFirmwarePolicyDB(Dsn);
                FirmwarePolicy policy = policyDB.GetFirmwarePolicyById(policyId);
                PrinterUpgradeTaskDB taskDB = new PrinterUpgradeTaskDB(Dsn);

                if (policy.Enabled) // skip if this policy is disabled
                {
                    // get task id
                    int taskId = PrinterMonitorFactoryDataAccess.GetTaskIdFromDB(policyId);
                    // build the task object for updating task when printers start polling
                    Task task = new Task(taskId, true);

                    // update the policy run status
                    policyDB.SetPolicyStatus(1, policy.FirmwarePolicyID);

                    // Update the policy run date
                    policyDB.SetPolicyEnforceStartDate(runDate, policy.FirmwarePolicyID);
                    policyDB.SetPolicyTransactionDate(runDate, policy.FirmwarePolicyID);

                    // configure hub & spokes if has enable
                    if (policy.UseHubandSpokeMode)
                    {
                        ConfigureHubAndSpoke(policyId);
                    }

                    // For a fresh run, meaning not restart-only-failed and no retries yet, all
                    // historical results are cleared. For a first run in restart-only-failed mode,
                    // only the distribution result data is reset. Retries keep their earlier
                    // results.
                    if (!taskDB.getRestartOnlyFailed(taskId) && (taskDB.getRetryCount(taskId) <= 0))
                    {
                        taskDB.ResetHistoricalResultsData(taskId);
                    }
                    else if (taskDB.getRetryCount(taskId) <= 0)
                    {
                        taskDB.ResetDeviceFileDistributionResultData(taskId, true);
                    }

                    // update status to Running
                    task.Status = FirmwareUpgradeEnums.TaskStatus.Running;

                    // Update start time on each task run.
                    task.StartTime = DateTime.Now;

                    // OriginalStartDate is written only on a first run, when Retries is 0 or
                    // below, so retries keep the first start date. It applies only when
                    // PlatformFamily is nonzero.
                    if (ApplicationEntitlement.getInstance().PlatformFamily != 0)
                    {
                        //If not a new task, do not set this
                        if (task.Retries <= 0)
                            task.OriginalStartDate = task.StartTime;
                    }
                    
                    // get the updated settings
                    collection = DeviceFileDistributionFactory.getRemoteServicesDeviceCollection(taskId);

                    // On a restart or a retry that does not restart every printer, printers
                    // already marked Passed are dropped. This keeps them from being sent the files
                    // again.
                    if (task.RestartOnlyFailed || (task.RetryEnabled && task.Retries > 0 && !task.RestartAllPrinters))
                    {
                        RemoveSuccesfullyUpgradedDFDPrinters(collection); // remove the printers that were updated already                
                    }

                    // after removing the office printers collection will have all the printers that needs to be upgraded on the devices
                    // poll the firmware version for all the printers in single go.
                    m_dfdPoller.PollFirmwareVersion(collection, FirmwareUpgradeEnums.FirmwareToSave.OriginalFirmware);                    
                    // let the printers percentage to 100%
                    task.setProgressNumbers();
                    task.setPollingPercent();

                    foreach (RemoteServicesDevice device in collection)
                    {
                        if (device.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Pending)
                        {
                            //check for stop flag, and skip if on
                            if (task.isStopped())
                                continue;

                            // skip if no ip address
                            if (!string.IsNullOrEmpty(device.IPAddress))
                            {
                                // update the device status to verifying
                                device.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying;

                                // invoke dfd calls.
                                DeviceFileDistributionClient client = new DeviceFileDistributionClient(GS, device.DFDResultId);
                                // Each device gets its own client, tied to that device's DFD
                                // result row.
                                bool status = client.InvokeRemoteServicesRestMethods(device);

                                if (status)
                                {

                                    isAnyPrinterUpgraded = true;
                                    device.PollDate = DateTime.Now;
                                    device.PollCount = 0;
                                    // update the firmware policy
                                    policyDB.SetPolicyStatus(0, policy.FirmwarePolicyID);
                                }


                                task.setPollingPercent();
                                task.setProgressNumbers();
                            }
                        } // end
                    } // end foreach

                    // After completing the invocation of printers, update the 
                    // 1. task to Results Pending
                    // 2. policy to WaitingOnDevice
                    if (isAnyPrinterUpgraded)
                    {
                        task.Status = FirmwareUpgradeEnums.TaskStatus.ResultsPending;                        
                    }
                    else
                    {
                        task.Status = FirmwareUpgradeEnums.TaskStatus.Error;
                        // also update the policy status
                        policyDB.SetPolicyStatus(0, policy.FirmwarePolicyID);
                        // update the policy enforce end date.
                        policyDB.SetPolicyEnforceEndDate(DateTime.Now, policy.FirmwarePolicyID);


                        // This compares against the literal 1 rather than the enum. Policy type 1
                        // sends the notification-check report, and MonitorAndUpgrade sends the
                        // full audit report.
                        if (policy.PolicyType == 1)
                        {
                            SendFirmwareUpgradeAuditReport(policyId, taskId);
                        }
                        else if (policy.PolicyType == (int)FirmwareUpgradeEnums.FirmwarePolicyType.MonitorAndUpgrade)
                        {
                            FirmwareAuditNotifiction policyAuditSetting = policyDB.GetFirmwareAuditNotificateionByPolicyID(policy.FirmwarePolicyID);
                            PrinterUpgradeAuditReportDB pUpgradeAuditNotificationDb = new PrinterUpgradeAuditReportDB(GS.Dsn);
                            if (policy.Enabled && policyAuditSetting.EmailNotificationEnabled)
                            {
                                DataTable dtAuditChkData = pUpgradeAuditNotificationDb.GetPrinterUpgradeFirmwareAuditCheckDataByPolicyIDForMU(policy.FirmwarePolicyID);
                                if (dtAuditChkData != null && dtAuditChkData.Rows.Count > 0)
                                {

                                    DataRow[] dataSelect = dtAuditChkData.Select("puac_inCompliance = 0");

                                    // When notification is limited to out-of-compliance devices,
                                    // the email goes out only if at least one audit row has
                                    // puac_inCompliance = 0. Otherwise it goes out whenever audit
                                    // rows exist.
                                    if ((policyAuditSetting.DevicesAreOutOfCompliance && dataSelect.Length != 0) || !policyAuditSetting.DevicesAreOutOfCompliance)
                                    {
                                        CommunicationSystem cSys = new CommunicationSystem();
                                        FirmwareAuditReport fAuditReport = new FirmwareAuditReport(new List<int>() { taskId }, Convert.ToInt32(ReportType.FirmwareMonitorAndUpgradeReport), cSys);
                                        fAuditReport.EmailAuditReport(taskId, FirmwareUpgradeEnums.FirmwarePolicyType.MonitorAndUpgrade, true, cSys, policyAuditSetting.DevicesAreOutOfCompliance, false, policy.FirmwarePolicyID);
                                    }
                                }
                            }
                        }
                    }
                } // end
            }
            catch (System.Xml.XmlException xml_ex)
            {
                Logger.logError("Unhandled exception occurred while printer upgrade via DFD process. ", xml_ex);
                policiesExecuted = false;
                // log the exception 
            }
            catch (InvalidCastException dt_ex)
            {
                Logger.logError("Unhandled exception occurred while printer upgrade via DFD process. ", dt_ex);
                policiesExecuted = false;
                // log the exception 
            }
            catch (ObjectDisposedException od_ex)
            {
                Logger.logError("Unhandled exception occurred while printer upgrade via DFD process. ", od_ex);
                policiesExecuted = false;
                // log the exception 
            }
            catch (FormatException f_ex)
            {
                Logger.logError("Unhandled exception occurred while printer upgrade via DFD process. ", f_ex);
                policiesExecuted = false;
                // log the exception 
            }
            catch (OverflowException o_ex)
            {
                Logger.logError("Unhandled exception occurred while printer upgrade via DFD process. ", o_ex);
                policiesExecuted = false;
                // log the exception 
            }
            catch (IOException i_ex)
            {
                Logger.logError("Unhandled exception occurred while printer upgrade via DFD process. ", i_ex);
                policiesExecuted = false;
                // log the exception 
            }
            catch (InvalidOperationException io_ex)
            {
                Logger.logError("Unhandled exception occurred while printer upgrade via DFD process. ", io_ex);
                policiesExecuted = false;
                // log the exception 
            }
            catch (SqlException sql_ex)
            {
                Logger.logError("Unhandled exception occurred while printer upgrade via DFD process. ", sql_ex);
                policiesExecuted = false;
                // log the exception 
            }
            catch (System.Configuration.ConfigurationErrorsException ce_ex)
            {
                Logger.logError("Unhandled exception occurred while printer upgrade via DFD process. ", ce_ex);
                policiesExecuted = false;
                // log the exception 
            }
            catch (ArgumentException ase_ex)
            {
                Logger.logError("Unhandled exception occurred while printer upgrade via DFD process. ", ase_ex);
                policiesExecuted = false;
                // log the exception 
            }
            catch (System.Security.Cryptography.CryptographicException ce_ex)
            {
                Logger.logError("Unhandled exception occurred while printer upgrade via DFD process. ", ce_ex);
                policiesExecuted = false;
                // log the exception 
            }
  

            catch (System.Web.Services.Protocols.SoapException Soap_ex)
            {
                Logger.logError("Unhandled exception occurred while printer upgrade via DFD process. ", Soap_ex);
                policiesExecuted = false;
                // log the exception 
            }

            // Returns false only when one of the exception types listed above was caught. A
            // disabled policy, or a run where no printer was upgraded, still returns true.
            return policiesExecuted;
        }

        private void SendFirmwareUpgradeAuditReport(int policyID, int taskId)
        {
            bool policyEnabled = false;
            // The report id is fixed at 25 and passed directly to the notification-check report.
            int reportID = 25;


            PrinterUpgradeAuditReportDB pFirmwareAuditDB = new PrinterUpgradeAuditReportDB(GS.Dsn);
            PrinterUpgradeFirmwarePolicyDB policyDB = new PrinterUpgradeFirmwarePolicyDB(GS.Dsn);
            IDataReader reader = policyDB.GetById(policyID);
            // When the reader returns several rows, the last row's pufp_enabled wins. When it
            // returns none, the policy is treated as disabled and no email is sent.
            while (reader.Read())
            {
                policyEnabled = Convert.ToBoolean(reader["pufp_enabled"].ToString());
            }
            if (policyEnabled)
            {

                CommunicationSystem cSys = new CommunicationSystem();


                FirmwareAuditNotificationCheckReport report = new FirmwareAuditNotificationCheckReport(new List<int>() { taskId },
                  reportID, cSys);


                DataTable policyAuditSetting = pFirmwareAuditDB.GetAuditNotificationByPolicyID(policyID);

                // Sends the email only if an audit notification row exists and its first row has
                // email notification enabled.
                if (policyAuditSetting.Rows.Count > 0
                    && Convert.ToBoolean(policyAuditSetting.Rows[0]["puan_emailNotificationEnabled"]))
                {
                    report.EmailAuditReport(taskId, true, cSys, false, policyID);
                }
            }
        }

        /// <summary>
        /// Remove all printers that had been sucesssfully upgrade.  Used when restarting only failed tasks
        /// </summary>
        private void RemoveSuccesfullyUpgradedDFDPrinters(RemoteServicesDeviceCollection collection)
        {
            int removeCnt;
            this.RemoveSuccesfullyUpgradedDFDPrintersWCount(collection, out removeCnt);
        }

        private void RemoveSuccesfullyUpgradedDFDPrintersWCount(RemoteServicesDeviceCollection collection, out int removeCnt)
        {
            removeCnt = 0;
            // Walks backwards so RemoveAt(i) never shifts an item that has not been checked yet; a
            // forward walk would skip the item after each removal.
            for (int i = collection.Count - 1; i >= 0; --i)
                if (collection[i].OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed)
                {
                    collection.RemoveAt(i);
                    removeCnt++;
                }
        }



        // the below method is used for end to end testing
        public static List<int> GetPrinterIdList(string modelName, List<int> groups, string Dsn)
        {
            List<int> list = new List<int>();
            using (IDataReader reader = GetPrinters(modelName, groups, Dsn))
            {
                while (reader.Read())
                {
                    list.Add(Convert.ToInt32(reader["p_printerID"].ToString()));
                }
                reader.Close();
            }
            return list;
        }

        /// <summary>
        /// Gets the printers of the given model in the given groups.
        /// </summary>
        /// <param name="groups"></param>
        /// <param name="modelName"></param>
        /// <returns></returns>
        public static IDataReader GetPrinters(string modelName, List<int> groups, string Dsn)
        {
            string sGroupIds = "";
            // When the group list includes the all-queues id, no ids are passed, and an empty
            // @groupIds is sent. Otherwise the ids are joined with commas, and the trailing comma
            // is removed. Example: groups 3 and 7 become "3,7".
            if (!groups.Contains((int)PrinterUpgradePolicyGroup.ALL))
                foreach (int grp in groups)
                    sGroupIds += grp.ToString() + ",";
            if (!String.IsNullOrEmpty(sGroupIds))
                sGroupIds = sGroupIds.Remove(sGroupIds.Length - 1, 1);

            string sql = "[printer_GetPrintersByGroupUpgradeModel]"; // This name is same as StoredProceudre in DataBase
            try
            {

                // The command is disposed when this block exits, but its connection is not. The
                // returned reader keeps the connection open until the caller closes the reader.
                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.Connection = new SqlConnection(Dsn);
                    cmd.CommandText = sql;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@groupIds", SqlDbType.NVarChar).Value = sGroupIds;
                    cmd.Parameters.Add("@modelString", SqlDbType.NVarChar).Value = modelName;
                    cmd.Connection.Open();
                    IDataReader reader = cmd.ExecuteReader();
                    return reader;
                }

            }
            catch (Exception ex)
            {

                // Rethrowing with "throw ex" resets the stack trace to this line.
                throw ex;
            }
        }

        /// <summary>
        /// Check the the hub and Spoke is configured for device or not.
        ///   if not it will configure that one
        ///   A. Get the Devices that are not configured into any policies.
        ///   
        /// </summary>
        /// <param name="policyId"></param>
        private void ConfigureHubAndSpoke(int policyId)
        {

            PrinterUpgradeFirmwarePolicyDB pUpgradeDB = new PrinterUpgradeFirmwarePolicyDB(Dsn);
            DataTable HubAndSpokeIdList = pUpgradeDB.GetPrinterCountbySubnets(policyId);
            int MaxSpoke = GlobalSettings.getInstance().gs_MaxNumberOfSpokesPerHub;
            if (HubAndSpokeIdList.Rows.Count > 0)
            {
                for (int i = 0; i < HubAndSpokeIdList.Rows.Count; i++)
                {
                    DataRow row = HubAndSpokeIdList.Rows[i];
                    // Rows come one per subnet, with p_printerCount and a comma-separated
                    // p_printerIds. A subnet with a single printer is made a hub directly. A
                    // subnet with a count of 0 is skipped.
                    if ((int)row["p_printerCount"] == 1)
                    {
                        //IF only one printer, configure as Hub if it is not configured yet.
                        //This would occur if same subnet after conversion of hostnames to ip addresses 
                        // had different hostnames.
                        SetHub(policyId, Convert.ToInt32(row["p_printerIds"]));
                    }
                    else if ((int)row["p_printerCount"] > 1)
                    {
                        //More than one printer then check for Hub or Spoke.
                        List<int> printerIDList = new List<int>(Convert.ToString(row["p_printerIds"])
                            .Split(',').Select(int.Parse).ToArray());
                        // Each chunk holds one hub plus up to MaxSpoke spokes, hence MaxSpoke + 1.
                        // With MaxSpoke 4 and 11 printers, the chunks are 5, 5 and 1 printers, and
                        // each chunk gets its own hub.
                        var chunkedList = GroupElements<int>(printerIDList, MaxSpoke + 1);
                        List<int> existingHubs = pUpgradeDB.GetExistingHubs(policyId, Convert.ToString(row["p_printerIds"]));
                        foreach (List<int> deviceIdList in chunkedList)
                        {
                            // Hubs already recorded for this subnet are reused first, one per
                            // chunk, in the order GetExistingHubs returned them. Once they run
                            // out, the remaining chunks pick a new hub through SelectHub.
                            if (existingHubs.Count > 0)
                            {
                                SetHub(policyId, existingHubs[0]);
                                foreach (int deviceId in deviceIdList)
                                {
                                    if (Convert.ToInt32(deviceId) != existingHubs[0])
                                    {
                                        SetSpoke(policyId, Convert.ToInt32(deviceId), existingHubs[0]);
                                    }
                                }
                                // Removing the used hub lets the next chunk take the next existing
                                // hub instead of piling every chunk onto the same one.
                                existingHubs.Remove(existingHubs[0]);
                            }
                            else
                            {
                                // If no device in the chunk is communicating, hubDeviceId stays 0.
                                // Every device in the chunk is then saved as a spoke of hub 0, and
                                // no hub is set.
                                int hubDeviceId = SelectHub(policyId, deviceIdList);
                                foreach (int deviceId in deviceIdList)
                                {
                                    if (Convert.ToInt32(deviceId) != hubDeviceId)
                                    {
                                        SetSpoke(policyId, Convert.ToInt32(deviceId), hubDeviceId);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private int SelectHub(int policyId, List<int> deviceIdList)
        {
            int hubDeviceId = 0;
            //select device from a subnet and configure it as a hub.
            foreach (int deviceId in deviceIdList)
            {
                if (DeviceCommunicating(deviceId))
                {
                    hubDeviceId = deviceId;
                    SetHub(policyId, deviceId);
                    break;
                }
            }
            return hubDeviceId;
        }

        private bool DeviceCommunicating(int printerId)
        {
            bool isDeviceCommunicating = true;
            PrinterUpgradeFirmwarePolicyDB pUpgradeDB = new PrinterUpgradeFirmwarePolicyDB(Dsn);
            long deviceStatus = pUpgradeDB.GetDeviceStatusByPrinterID(printerId);
            PrinterStatusIDType stat = (PrinterStatusIDType)deviceStatus;
            // The status is a flag set, so only the NoResponse bit is masked out. Any other bits
            // that are set do not stop a device from counting as communicating.
            PrinterStatusIDType statusNetstat = (stat & PrinterStatusIDType.NoResponse);
            if (statusNetstat == PrinterStatusIDType.NoResponse) // Device is not communicating, No response in device.
            {
                isDeviceCommunicating = false;
            }
            return isDeviceCommunicating;
        }

        private void SetHub(int policyId, int deviceId)
        {
            PrinterUpgradeFirmwarePolicyDB pUpgradeDB = new PrinterUpgradeFirmwarePolicyDB(Dsn);
            pUpgradeDB.SetHubandSpokes(policyId, deviceId, true, 0);
        }

        private void SetSpoke(int policyId, int deviceId, int hubDeviceId)
        {
            PrinterUpgradeFirmwarePolicyDB pUpgradeDB = new PrinterUpgradeFirmwarePolicyDB(Dsn);
            pUpgradeDB.SetHubandSpokes(policyId, deviceId, false, hubDeviceId);
        }

        /// <summary>
        /// Chuncks a Collection for more manageable parallel processing. Modify a collection into a number of
        /// smaller collections used for parallel threads.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="fullList"></param>
        /// <param name="batchSize"></param>
        /// <returns></returns>
        private IEnumerable<List<T>> GroupElements<T>(List<T> fullList, int batchSize)
        {

            int total = 0;

            // This is lazy, and each step copies one batch of batchSize items. A batchSize of zero
            // or less would never move total forward, so it must be positive. The default MaxSpoke
            // of 0 or more gives a batch size of at least 1.
            while (total < fullList.Count)
            {
                yield return fullList.Skip(total).Take(batchSize).ToList();
                total += batchSize;
            }

        }



    }
}
