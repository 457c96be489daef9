using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Configuration;
using System.IO;
using System.Data;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Net.Http;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    public class DeviceFileDistributionPollingManager : SchedulerEvent
    {
        private PollingManagerDataAccess m_pmda = null;
        private DeviceFileDistributionPolling m_poller = null;

        public DeviceFileDistributionPollingManager()
            : base(GlobalSettings.getInstance(), "DeviceFileDistributionPrinterPoll", false)
        {
            m_pmda = new PollingManagerDataAccess();
            m_poller = new DeviceFileDistributionPolling();

            // Each scheduler wake-up runs one full polling pass through this handler.
            WakeUpEvent += new wakeUpDelegate(DeviceFileDistributionPollingManager_WakeUpEvent);
        }

        /// <summary>
        /// Handles the scheduler wake-up event by running one polling pass.
        /// </summary>
        private void DeviceFileDistributionPollingManager_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            // The shared counters are reset before each pass, so the reported numbers cover only
            // this run.
            FirmwareUpgradeGlobals.DevicesAnswered = 0;
            FirmwareUpgradeGlobals.DevicesAttempted = 0;

            success = start();

            devicesAttempted = FirmwareUpgradeGlobals.DevicesAttempted;
            devicesAnswered = FirmwareUpgradeGlobals.DevicesAnswered;
        }

        private Boolean start()
        {
            Logger.logInfo("Device File Distribution Polling Started", Verbosity.Low);
            Boolean returnStatus = true;

            Task task = null;
            RemoteServicesDeviceCollection remoteServicesDeviceCollection = null; 
            DateTime startTime = DateTime.Now;
            StringBuilder sbPrintersStatus = new StringBuilder();
            bool isEnforeSWInstallStatus = false;
            try
            {
                Dictionary<Guid, List<RemoteServicesDevice>> commandStatusDictionary = new Dictionary<Guid, List<RemoteServicesDevice>>();
                remoteServicesDeviceCollection = DeviceFileDistributionFactory.getRemoteServicesDeviceCollection(FirmwareUpgradeEnums.PrinterUpgradeStatus.ResultPending);
                if (remoteServicesDeviceCollection.Count > 0)
                {
                    // The task is taken from the first ResultPending device only. The download
                    // loop, the retry step and SetPostUpgradeNumbers act on this task alone, while
                    // the Verifying stages below act on each device's own Parent. When nothing is
                    // ResultPending, task stays null and those task-level steps are skipped for
                    // this pass.
                    task = remoteServicesDeviceCollection[0].Parent;
                    task.setPollingPercent();
                    task.setProgressNumbers();
                }              

                //Poll latest info fr0m/to printer
                if (task != null)
                {

                    foreach (RemoteServicesDevice remoteServicesDevice in remoteServicesDeviceCollection)
                    {
                        if (!task.isStopped())
                        {
                            if (!string.IsNullOrEmpty(remoteServicesDevice.IPAddress))
                            {
                                // Check download status
                                DeviceFileDistributionClient devClient = new DeviceFileDistributionClient(GS, remoteServicesDevice.DFDResultId);
                                int SWDownloadStatus = 0;                
                                SWDownloadStatus = devClient.InvokeGetSWDownloadHistoryRestMethod(remoteServicesDevice);
                                // Any download status other than 1 moves the device to Verifying
                                // and its task to Running, so the install check below can pick it
                                // up. A status of 1 leaves the device ResultPending, and it is
                                // checked again on the next wake-up.
                                if (SWDownloadStatus != 1)
                                {
                                    remoteServicesDevice.SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Completed;
                                    remoteServicesDevice.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying;
                                    remoteServicesDevice.Parent.Status = FirmwareUpgradeEnums.TaskStatus.Running;
                                    isEnforeSWInstallStatus = true;
                                    // status is not completed. So enforce and move it to next queue

                                    Logger.logInfo("GetSWDownloadHistory status is not completed. So enforce and move it to next queue");
                                }
                                
                                task.setPollingPercent();
                                task.setProgressNumbers();
                                sbPrintersStatus.Append(remoteServicesDevice.SerialNumber + ": " + GetSendStatus(remoteServicesDevice.SendStatus));
                                sbPrintersStatus.AppendLine();
                            
                            }
                        }
                    }

                    // Firmware versions are polled for the whole ResultPending collection here,
                    // including devices skipped above because their task was stopped or they had
                    // no IP address.
                    m_poller.PollFirmwareVersion(remoteServicesDeviceCollection, FirmwareUpgradeEnums.FirmwareToSave.FinalFirmware);
                   
                    Logging(task.PolicyName, task.FileName, sbPrintersStatus.ToString()); 
                }

                // This reads every Verifying device, not only those of task, so devices from other
                // tasks are finished in the same pass.
                remoteServicesDeviceCollection = DeviceFileDistributionFactory.getRemoteServicesDeviceCollection(FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying);
                RemoteServicesDeviceCollection pollInstallResultCollection = new RemoteServicesDeviceCollection();
                foreach (RemoteServicesDevice remoteServicesDevice in remoteServicesDeviceCollection)
                {
                    // A device whose task is stopped or back to Pending is marked Stopped but
                    // still added to the install poll. It is not dropped from the collection.
                    if (remoteServicesDevice.Parent.isStopped() || remoteServicesDevice.Parent.Status == FirmwareUpgradeEnums.TaskStatus.Pending)
                    {
                        remoteServicesDevice.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Stopped;
                    }
                    pollInstallResultCollection.Add(remoteServicesDevice);
                    remoteServicesDevice.Parent.setProgressNumbers();
                    remoteServicesDevice.Parent.setPollingPercent();
                }

                if(pollInstallResultCollection.Count > 0)
                {
                    foreach (RemoteServicesDevice remoteServicesDevice in pollInstallResultCollection)
                    {

                        // PollCount rises once per pass. PollCount * CheckEvery is the key under
                        // which post-status is stored and read back (PrinterCommunicated,
                        // PrinterFinalStatus), so this increment must happen before those calls.
                        remoteServicesDevice.PollCount++;
                        remoteServicesDevice.PollDate = DateTime.Now;
                        // A new single-device collection is built each time, so
                        // PollFirmwareVersion gets only this device, and only if it answered the
                        // install query.
                        RemoteServicesDeviceCollection pollResultCollection = new RemoteServicesDeviceCollection();
                        DeviceFileDistributionClient devClient = new DeviceFileDistributionClient(GS, remoteServicesDevice.DFDResultId);
                        int installResult = devClient.InvokeGetSWInstallHistoryRestMethod(remoteServicesDevice);
                        Logger.logInfo("Install Response staus:" + installResult);
                     
                        if (remoteServicesDevice.DeviceCommunicating)
                            pollResultCollection.Add(remoteServicesDevice);
                        m_poller.PollFirmwareVersion(pollResultCollection, FirmwareUpgradeEnums.FirmwareToSave.FinalFirmware);
                    }
                }

                // The Verifying set is read again so the final-status step sees the state left by
                // the install history and firmware polls above.
                pollInstallResultCollection = DeviceFileDistributionFactory.getRemoteServicesDeviceCollection(FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying);
                foreach (RemoteServicesDevice remoteServicesDevice in pollInstallResultCollection)
                {
                    // Post-status is recorded for every device under the current PollCount *
                    // CheckEvery key, whether or not it answered.
                    if (remoteServicesDevice.DeviceCommunicating)
                        PrinterCommunicated(remoteServicesDevice);
                    else
                        PrinterNotCommunicated(remoteServicesDevice);

                    if (remoteServicesDevice.DeviceCommunicating)
                    {
                        // PrinterFinalStatus returns false only when the device answered, firmware
                        // is unchanged and PollCount is still below PollCountMaximum. Such a
                        // device stays Verifying and is polled again next pass.
                        if (PrinterFinalStatus(remoteServicesDevice))
                        {
                            DeviceFileDistributionClient devClient = new DeviceFileDistributionClient(GS, remoteServicesDevice.DFDResultId);
                            devClient.InvokeGetSWInstallHistoryRestMethod(remoteServicesDevice);
                            // Result rows are written only when PlatformFamily is non-zero.
                            if(Common.AppCapabilities.PlatformFamily != 0)
                                AddUpgradeResultRecord(remoteServicesDevice, startTime);

                            // The remote command status is set, and the device collected for the
                            // per-command summary, only once the device's whole task is complete.
                            if (remoteServicesDevice.Parent.isComplete())
                            {
                                remoteServicesDevice.Parent.Status = FirmwareUpgradeEnums.TaskStatus.Completed;
                                remoteServicesDevice.Parent.EndTime = DateTime.Now;

                                // Guid.Empty means the task was not started by a remote command,
                                // so there is nothing to report.
                                if (!remoteServicesDevice.Parent.RemoteCommandID.Equals(Guid.Empty))
                                {
                                    CaldaNex.Process.CommandInterpreterDB.SetStatusForDevice(remoteServicesDevice.Parent.RemoteCommandID.ToString(), remoteServicesDevice.PrinterId, (int)ConvertStatus(remoteServicesDevice.OperationStatus));
                                    if (!commandStatusDictionary.ContainsKey(remoteServicesDevice.Parent.RemoteCommandID))
                                    {
                                        List<RemoteServicesDevice> deviceList = new List<RemoteServicesDevice>();
                                        deviceList.Add(remoteServicesDevice);
                                        commandStatusDictionary.Add(remoteServicesDevice.Parent.RemoteCommandID, deviceList);
                                    }
                                    else
                                    {
                                        commandStatusDictionary[remoteServicesDevice.Parent.RemoteCommandID].Add(remoteServicesDevice);
                                    }
                                }
                            }
                        }
                    }

                    remoteServicesDevice.Parent.setProgressNumbers();
                    remoteServicesDevice.Parent.setPollingPercent();
                }
                //Process for retries
                if (task != null)
                {
                    // AllRemoteServicesDevicesFailed returns true for a task with no devices, so
                    // an empty task is also marked Error here.
                    if (this.AllRemoteServicesDevicesFailed(task.TaskID))
                    {
                        task.Status = FirmwareUpgradeEnums.TaskStatus.Error;
                        if(!task.RemoteCommandID.Equals(Guid.Empty))
                            CaldaNex.Process.CommandInterpreterDB.UpdateCommandStatus(task.RemoteCommandID.ToString(), Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Failure);
                        // Automatic retry is scheduled only when retry is enabled and neither
                        // restart option is set.
                        if (task.RetryEnabled && !(task.RestartOnlyFailed || task.RestartAllPrinters))
                        {
                            task.ScheduleRetryUpgrades();
                            // The next-attempt date goes to the report only while Retries is
                            // within NumberOfRetriesAllowed. For example, with 3 retries allowed,
                            // it is recorded for Retries 0 to 3.
                            if (task.Retries <= task.NumberOfRetriesAllowed)
                            {
                                AddUpgradeNextAttemptToRecord(task);
                            }
                        }
                    }
                }

                if (task != null)
                    task.SetPostUpgradeNumbers();

                // Each remote command gets one summary status: Success if any of its collected
                // devices Passed or got a Warning, otherwise Failure. It is then reported onward.
                foreach (KeyValuePair<Guid, List<RemoteServicesDevice>> item in commandStatusDictionary)
                {
                    if (item.Value.Count > 0)
                    {
                        if (ContainsAnySuccess(item.Value))
                            CaldaNex.Process.CommandInterpreterDB.UpdateCommandStatus(item.Key.ToString(), Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Success);
                        else
                            CaldaNex.Process.CommandInterpreterDB.UpdateCommandStatus(item.Key.ToString(), Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Failure);

                        CaldaNex.Process.CommandHandlerUpgradeDevice.ReportCommandStatusToXsm(item.Key);  
                    }
                } 
            }
            catch (ArgumentException ex)
            {
                returnStatus = false;
                HandleException(remoteServicesDeviceCollection, ex);
            }
            catch (HttpRequestException ex)
            {
                returnStatus = false;
                HandleException(remoteServicesDeviceCollection, ex);
            }
            catch (NotSupportedException ex)
            {
                returnStatus = false;
                HandleException(remoteServicesDeviceCollection, ex);
            }
            catch (TargetInvocationException ex)  
            {  
                returnStatus = false;
                HandleException(remoteServicesDeviceCollection, ex);
            }  
            catch (MethodAccessException ex)  
            {  
                returnStatus = false;
                HandleException(remoteServicesDeviceCollection, ex);
            }  
            catch (MemberAccessException ex)  
            {  
                returnStatus = false;
                HandleException(remoteServicesDeviceCollection, ex);
            }  
            catch (InvalidComObjectException ex)  
            {  
                returnStatus = false;
                HandleException(remoteServicesDeviceCollection, ex);
            }  
            catch (COMException ex)  
            {  
                returnStatus = false;
                HandleException(remoteServicesDeviceCollection, ex);
            }  
            catch (TypeLoadException ex)
            {
                returnStatus = false;
                HandleException(remoteServicesDeviceCollection, ex);
            }
            catch (FormatException ex) 
            { 
                returnStatus = false;
                HandleException(remoteServicesDeviceCollection, ex); 
            }  
            catch (SqlException ex)  
            {
                returnStatus = false;
                HandleException(remoteServicesDeviceCollection, ex);
            }  
            catch (InvalidOperationException ex)  
            {
                returnStatus = false;
                HandleException(remoteServicesDeviceCollection, ex);
            }  
            catch (OverflowException ex)  
            {
                returnStatus = false;
                HandleException(remoteServicesDeviceCollection, ex); 
            }  

            return returnStatus;

        }
        /// <summary>
        /// Returns an empty string for send statuses not listed here.
        /// </summary>
        private string GetSendStatus(FirmwareUpgradeEnums.PrinterUpgradeSendStatus status)
        {
            string returnVal = string.Empty;
            switch (status)
            {
                case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.CommunicationsError: returnVal = LangObject.getString(LangID, "SDE_COMMUNICATION_ERROR"); break;
                case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Pending: returnVal = LangObject.getString(LangID, "SDE_PENDING"); break;
                case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Completed: returnVal = LangObject.getString(LangID, "SDE_COMPLETED"); break;
                case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.FileIOError: returnVal = LangObject.getString(LangID, "SDE_FILE_IO_ERROR2"); break;
                case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError:
                    // GeneralError text starts with an HTML line break and is built from two
                    // localized strings.
                    returnVal = "<br>" + LangObject.getString(LangID, "SDE_CANNOT_COMMUNICATE_PRINTER1") ;
                    returnVal += LangObject.getString(LangID, "SDE_SERVERS_EVENT_LOG");
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.LoginFailed: returnVal = LangObject.getString(LangID, "SDE_LOGIN_FAILED"); break;
                case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Refused: returnVal = LangObject.getString(LangID, "SDE_REFUSED"); break;
                case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Sending: returnVal = LangObject.getString(LangID, "SDE_SENDING2"); break;
                case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SocketConnectionError: returnVal = LangObject.getString(LangID, "SDE_SOCKET_CONNECTION_ERROR"); break;
            }
            return returnVal;
        }
        
        /// <summary>
        /// Writes one activity-log entry per pass for the task. deviceList holds one "serial:
        /// status" line per device visited in the download loop.
        /// </summary>
        private void Logging(string policyName, string fileName, string deviceList)
        {
            List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange> detailsChangedProperties = null;
            string detailText = "SDE_SOFTWARE_POLICY_EXECUTED";
            detailsChangedProperties = new List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange>();
            string tempSending = string.Format(getString("SDE_SENDING_FMTSTR_DEVICES"), fileName);
            detailsChangedProperties.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues(tempSending, string.Empty, deviceList));
            Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogFirmwarePolicy(Obrefen.CWW.CWWLib.Entities.LogEntrySources.WEBTOOL,"", detailsChangedProperties, GS.gs_localServerIPAddress, detailText, 2400/*category*/, policyName
                , Obrefen.CWW.CWWLib.Entities.LogEntryTypes.SystemEvent, Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.SoftwarePolicy);
        }

        /// <summary>
        /// Only Verifying states are changed: a Verifying task becomes UnhandledError and a
        /// Verifying device becomes Failed. Other states are left as they are. A null collection is
        /// only logged.
        /// </summary>
        private void HandleException(RemoteServicesDeviceCollection collection, Object ex)
        {
            this.Logger.logError("Unhandled exception occurred while polling upgraded printers. ", ex);
            if (collection != null)
            {
                foreach (RemoteServicesDevice deviceResult in collection)
                {
                    if (deviceResult.Parent.Status == FirmwareUpgradeEnums.TaskStatus.Verifying)
                        deviceResult.Parent.Status = FirmwareUpgradeEnums.TaskStatus.UnhandledError;
                    if (deviceResult.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying)
                        deviceResult.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                }
            }
        }

        /// <summary>
        /// Returns true when no device of the task has a status other than Failed, which includes a
        /// task with no devices at all.
        /// </summary>
        private bool AllRemoteServicesDevicesFailed(int taskId)
        {
            bool returnValue = true;
            RemoteServicesDeviceCollection remoteServicesDeviceCollection = DeviceFileDistributionFactory.getRemoteServicesDeviceCollection(taskId);
            IEnumerator<RemoteServicesDevice> enumerator = remoteServicesDeviceCollection.GetEnumerator();
            while (enumerator.MoveNext())
            {
                RemoteServicesDevice remoteServicesDevice = enumerator.Current;
                if (remoteServicesDevice.OperationStatus != FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed)
                {
                    returnValue = false;
                    break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Both dates are overwritten from the task, so the DateTime.Now initial values are never
        /// used.
        /// </summary>
        public void AddUpgradeNextAttemptToRecord(Task task)
        {
            DateTime startDate = DateTime.Now;
            DateTime nextAttemptDate = DateTime.Now;

            startDate = task.StartTime;
            nextAttemptDate = task.NextAttemptDate;
            AddNextAttemptToReport(startDate, nextAttemptDate);
        }

        /// <summary>
        /// Errors are logged and swallowed, so a failed report update does not stop the polling
        /// pass.
        /// </summary>
        private void AddNextAttemptToReport(DateTime startDate, DateTime nextAttemptDate)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(GS.Dsn))
                {
                    SqlCommand addCommand = new SqlCommand("UpdateReportWithNextAttemptDate", connection);

                    addCommand.Parameters.AddWithValue("@pur_startDate", startDate);
                    addCommand.Parameters.AddWithValue("@pur_nextAttemptAt", nextAttemptDate);

                    // The timeout is in seconds.
                    addCommand.CommandTimeout = 30;
                    addCommand.CommandType = CommandType.StoredProcedure;
                    addCommand.Connection.Open();
                    addCommand.ExecuteNonQuery();
                    addCommand.Connection.Close();
                }
            }
            catch (ObjectDisposedException dex)
            {
                this.Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", dex);
            }
            catch (ArgumentException aex)
            {
                this.Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", aex);
            }
            catch (InvalidOperationException ioex)
            {
                this.Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", ioex);
            }
            catch (SqlException sqlex)
            {
                this.Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", sqlex);
            }
            catch (ConfigurationErrorsException ceex)
            {
                this.Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", ceex);
            }
            catch (InvalidCastException icex)
            {
                this.Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", icex);
            }
            catch (IOException ioex)
            {
                this.Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", ioex);
            }
        }

        private void PrinterCommunicated(RemoteServicesDevice printer)
        {
            // The post-status is stored under PollCount * CheckEvery. For example, the 2nd poll
            // with CheckEvery 30 is stored under 60.
            printer.UpdatePrinterUpgradePostStatusByCheckEveryTotal(printer.PollCount * printer.Parent.CheckEvery, FirmwareUpgradeEnums.PrinterUpgradePostStatus.Communicated);
        }

        private void PrinterNotCommunicated(RemoteServicesDevice printer)
        {
            printer.UpdatePrinterUpgradePostStatusByCheckEveryTotal(printer.PollCount * printer.Parent.CheckEvery, FirmwareUpgradeEnums.PrinterUpgradePostStatus.NoCommuncation);
        }

        /// <summary>
        /// check if ContainsAnySuccess
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private static bool ContainsAnySuccess(List<RemoteServicesDevice> list)
        {
            foreach (RemoteServicesDevice device in list)
            {
                if (device.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed || device.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Warning)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Nothing is written when PrinterId is 0 or less. If the device row is missing, the int
        /// fields stay -1 and the string fields stay empty. Errors are logged and not rethrown.
        /// </summary>
        public void AddUpgradeResultRecord(RemoteServicesDevice printer, DateTime timeStamp)
        {
            try
            {
                string ipAddr = string.Empty;
                string groups = string.Empty;
                string model = string.Empty;
                string dnsName = string.Empty;
                int manID = -1;
                string location = string.Empty;
                string macAddr = string.Empty;
                string serNum = string.Empty;
                int allowFeat = -1;
                string keyLang = string.Empty;
                string queue = string.Empty;
                int status = -1;
                string origLevel = string.Empty;
                string finalLevel = string.Empty;
                DateTime start = DateTime.Now;
                DateTime end = DateTime.Now;
                string fileName = string.Empty;
                string desc = string.Empty;
                int attempt = -1;

                if (printer.PrinterId > 0)
                {
                    DeviceDB deviceDB = new DeviceDB(GS.Dsn);
                    using (IDataReader rdr = deviceDB.getDeviceByPrinterID(printer.PrinterId))
                    {
                        if (rdr.Read())
                        {
                            ipAddr = getDBString(rdr, "p_ipAddress") ?? string.Empty;
                            model = getDBString(rdr, "p_model") ?? string.Empty;
                            dnsName = getDBString(rdr, "p_dnsName") ?? string.Empty;
                            manID = getDBInt32(rdr, "p_manufacturerID");
                            location = getDBString(rdr, "p_location") ?? string.Empty;
                            macAddr = getDBString(rdr, "p_macAddress") ?? string.Empty;
                            serNum = getDBString(rdr, "p_serialNumber") ?? string.Empty;
                            allowFeat = getDBInt32(rdr, "p_prtAllowFeatureInstallationFile");
                            keyLang = getDBString(rdr, "p_prtLUIKeyboardLang") ?? string.Empty;
                        }
                    }

                    queue = getQueueName(printer.PrinterId) ?? string.Empty;
                 
                    origLevel = printer.OriginalFirmware;
                    // FinalFirmware may be null here; addResult then sends DBNull for it.
                    finalLevel = printer.FinalFirmware ?? null;
                    start = printer.Parent.StartTime;
                    // DateTime.MinValue means the task has no end time yet, so the current time is
                    // recorded instead.
                    end = (printer.Parent.EndTime == DateTime.MinValue) ? DateTime.Now : printer.Parent.EndTime;
                    fileName = printer.Parent.FileName;

                    // The task's file name falls back to a lookup by task ID when it is empty.
                    if (string.IsNullOrEmpty(fileName))
                    {
                        PrinterUpgradeTaskDB pud = new PrinterUpgradeTaskDB(GS.Dsn);
                        fileName = pud.getFileNameByTaskId(printer.Parent.TaskID);
                    }
                    this.Logger.logInfo("AddUpgradeResultRecord fileName:" + fileName);
                    status = (int)printer.OperationStatus;
                    // Retries counts earlier retries, so the first run is attempt 1. For example,
                    // Retries 2 gives attempt 3.
                    attempt = printer.Parent.Retries + 1;


                    GroupDB groupdb = new GroupDB(GS.Dsn);
                    List<int> groupids = new List<int>();
                    StringBuilder groupidconcat = new StringBuilder();
                    groupids = groupdb.GetAllGroupsForPrinterID(printer.PrinterId);
                    foreach (int grpid in groupids)
                        groupidconcat.AppendFormat("{0},", grpid);

                    // Drops the trailing comma. For example, groups 3 and 7 give "3,7," and then
                    // "3,7". With no groups the result is an empty string.
                    if (groupidconcat.Length > 0)
                        groupidconcat = groupidconcat.Remove(groupidconcat.Length - 1, 1);
                    groups = groupidconcat.ToString();

                    PrinterUpgradeFileDB pufd = new PrinterUpgradeFileDB(GS.Dsn);
                    desc = pufd.getDescriptionByPufID(printer.Parent.GetFileId) ?? string.Empty;

                    addResult(timeStamp,ipAddr,groups, model, dnsName, manID, location, macAddr, serNum, allowFeat, keyLang, queue, status, origLevel, finalLevel, start, end, fileName, desc, attempt);
                }
            }
            catch (ObjectDisposedException dex)
            {
                this.Logger.logError("Unhandled exception occurred in AddUpgradeResultRecord method. ", dex);
            }
            catch (ArgumentException aex)
            {
                this.Logger.logError("Unhandled exception occurred in AddUpgradeResultRecord method. ", aex);
            }
            catch (InvalidOperationException ioex)
            {
                this.Logger.logError("Unhandled exception occurred in AddUpgradeResultRecord method. ", ioex);
            }
            catch (SqlException sqlex)
            {
                this.Logger.logError("Unhandled exception occurred in AddUpgradeResultRecord method. ", sqlex);
            }
            catch (ConfigurationErrorsException ceex)
            {
                this.Logger.logError("Unhandled exception occurred in AddUpgradeResultRecord method. ", ceex);
            }
            catch (InvalidCastException icex)
            {
                this.Logger.logError("Unhandled exception occurred in AddUpgradeResultRecord method. ", icex);
            }
            catch (IOException ioex)
            {
                this.Logger.logError("Unhandled exception occurred in AddUpgradeResultRecord method. ", ioex);
            }
        }

        /// <summary>
        /// Returns an empty string when the printer has no queue row.
        /// </summary>
        private string getQueueName(int printerID)
        {
            string retVal = string.Empty;

            QueueDB queueDB = new QueueDB(GS.Dsn);

            using (IDataReader rdr = queueDB.getByPrinterID(printerID))
            {
                if (rdr.Read())
                {
                    retVal = rdr.GetString(rdr.GetOrdinal("q_queueName"));
                }
            }
            return retVal;
        }

        /// <summary>
        /// convert a PrinterUpgradeStatus to CommandStatusDesc
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        private static Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc ConvertStatus(FirmwareUpgradeEnums.PrinterUpgradeStatus status)
        {
            switch (status)
            {
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed:
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Warning:
                    return Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Success;

                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Stopped:
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Aborted:
                    return Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Cancel;

                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed:
                    return Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Failure;

                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Pending:
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Sending:
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying:
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.ResultPending:
                    return Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.InProcess;

                default:
                    return Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Failure;
            }
        }

        /// <summary>
        /// Decides a device's final outcome from the stored post-status and a firmware comparison.
        /// Returns false only to keep polling a communicating device whose firmware has not changed
        /// yet and whose poll limit has not been reached.
        /// </summary>
        private bool PrinterFinalStatus(RemoteServicesDevice upgrade)
        {
            bool returnValue = true;
            FirmwareUpgradeEnums.PrinterUpgradePostStatus printerPostStatus = FirmwareUpgradeEnums.PrinterUpgradePostStatus.Unknown;
            // The key matches the one written in the pass loop. For example, PollCount 4 with
            // CheckEvery 15 reads the entry stored under 60.
            printerPostStatus = upgrade.GetPrinterUpgradePostStatusByCheckEveryTotal(upgrade.PollCount * upgrade.Parent.CheckEvery);

            if (printerPostStatus == FirmwareUpgradeEnums.PrinterUpgradePostStatus.Communicated)
            {
                if (upgrade.OriginalFirmware == upgrade.FinalFirmware)
                {
                    // At the poll limit, unchanged firmware is final. For this manufacturer ID it
                    // counts as Failed with GeneralError; for any other it is a Warning.
                    if (upgrade.PollCount >= upgrade.PollCountMaximum)
                    {
                        DeviceDB deviceDB = new DeviceDB(GS.Dsn);
                        int manufacturerID = deviceDB.getManufacturerIDByPrinterID(upgrade.PrinterId);
                        if (manufacturerID == 20998)
                        {
                            upgrade.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                            upgrade.SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError;
                            ErrorLog.getInstance().logInfo("Printer upgrade did not happen. OriginalFirmware and FinalFirmware are same", Verbosity.None, "Printer Upgrade");
                        }
                        else
                        {
                            upgrade.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Warning;
                        }
                    }
                    else
                    {
                        returnValue = false;
                    }
                    // FirmwareDidNotChange overwrites Communicated under the same key, whether or
                    // not the limit was reached.
                    upgrade.UpdatePrinterUpgradePostStatusByCheckEveryTotal(upgrade.PollCount * upgrade.Parent.CheckEvery, FirmwareUpgradeEnums.PrinterUpgradePostStatus.FirmwareDidNotChange);
                }
                else
                {
                    upgrade.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed;
                    // The matching entry in the parent's own collection is also set to Passed, so
                    // task-level checks that read Parent.Collection see the same outcome.
                    upgrade.Parent.Collection.Find(p => p.PrinterId == upgrade.PrinterId).OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed;
                }
            }
            else
            {
                // When the device did not communicate, any firmware difference still counts as
                // Passed. An unchanged version gives only a Warning, never a Failure.
                if (upgrade.OriginalFirmware != upgrade.FinalFirmware)
                {
                    upgrade.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed;
                    upgrade.Parent.Collection.Find(p => p.PrinterId == upgrade.PrinterId).OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed;
                }
                else
                {
                    upgrade.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Warning;
                }
            }

            // The task's EndTime is moved to now and the device is audited on every call,
            // including calls that return false.
            LastEndTime = DateTime.Now;
            DeviceAudit da = new DeviceAudit(GlobalSettings.getInstance());

            upgrade.Parent.EndTime = LastEndTime;
            da.Save(upgrade);

            return returnValue;
        }

        /// <summary>
        /// Writes one result row through a stored procedure. Errors are logged and swallowed.
        /// </summary>
        private void addResult(DateTime timeStamp, string ipAddr, string groups, string model, string dnsName, int manID, string location, string macAddr, string serNum, int allowFeat, string keyLang, string queue, int status, string origLevel, string finalLevel, DateTime start, DateTime end, string fileName, string desc, int attempt)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(GS.Dsn))
                {
                    SqlCommand addCommand = new SqlCommand("printerUpgradeResults_Insert", connection);

                    addCommand.Parameters.AddWithValue("@pur_date", timeStamp);
                    addCommand.Parameters.AddWithValue("@pur_ipAddress", ipAddr);
                    addCommand.Parameters.AddWithValue("@pur_groups", groups);
                    addCommand.Parameters.AddWithValue("@pur_model", model);
                    addCommand.Parameters.AddWithValue("@pur_dnsName", dnsName);
                    addCommand.Parameters.AddWithValue("@pur_manufacturerID", manID);
                    addCommand.Parameters.AddWithValue("@pur_location", location);
                    addCommand.Parameters.AddWithValue("@pur_macAddress", macAddr);
                    addCommand.Parameters.AddWithValue("@pur_serialNumber", serNum);
                    addCommand.Parameters.AddWithValue("@pur_allowFeatureInstallationFile", allowFeat);
                    addCommand.Parameters.AddWithValue("@pur_LUIKeyboardLang", keyLang);
                    addCommand.Parameters.AddWithValue("@pur_queueName", queue);
                    addCommand.Parameters.AddWithValue("@pur_operationStatus", status);
                    addCommand.Parameters.AddWithValue("@pur_orignalFirmware", origLevel);
                    // A null final firmware is sent as DBNull, because AddWithValue does not turn
                    // a null reference into a database null.
                    if (finalLevel != null)
                        addCommand.Parameters.AddWithValue("@pur_finalFirmware", finalLevel);
                    else
                        addCommand.Parameters.AddWithValue("@pur_finalFirmware", DBNull.Value);
                    addCommand.Parameters.AddWithValue("@pur_startDate", start);
                    addCommand.Parameters.AddWithValue("@pur_endDate", end);
                    addCommand.Parameters.AddWithValue("@pur_filename", fileName);
                    addCommand.Parameters.AddWithValue("@pur_description", desc);
                    addCommand.Parameters.AddWithValue("@pur_retryCounts", attempt);

                    addCommand.CommandTimeout = 30;
                    addCommand.CommandType = CommandType.StoredProcedure;
                    addCommand.Connection.Open();
                    addCommand.ExecuteNonQuery();
                    addCommand.Connection.Close();
                }
            }
            catch (ObjectDisposedException dex)
            {
                this.Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", dex);
            }
            catch (ArgumentException aex)
            {
                this.Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", aex);
            }
            catch (InvalidOperationException ioex)
            {
                this.Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", ioex);
            }
            catch (SqlException sqlex)
            {
                this.Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", sqlex);
            }
            catch (ConfigurationErrorsException ceex)
            {
                this.Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", ceex);
            }
            catch (InvalidCastException icex)
            {
                this.Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", icex);
            }
            catch (IOException ioex)
            {
                this.Logger.logError("Unhandled exception occurred while updating printerUpgradeStatus record. ", ioex);
            }
        }
    }
}
