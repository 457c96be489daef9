namespace MimeZo.Domain
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Security.Cryptography;

    using Obrefen.CWW.CWWLib;
    using Obrefen.DeviceManagement.Services.Interfaces;
    using MimeZo.Domain.Interfaces;
    using MimeZo.Internationalization;
    using MimeZo.Logging;
    using MimeZo.Models;
    using MimeZo.Repository;
    using MimeZo.ServiceWrapper;
    using Obrefen.GARDETRA.XDM.Utils;
    using ErrorLog = MimeZo.Logging.ErrorLog;
    using FirmwarePolicy = MimeZo.Models.FirmwarePolicy;
    using PrinterUpgradeStatus = MimeZo.Models.PrinterUpgradeStatus;
    using PolicyGroups = MimeZo.Models.PolicyGroups;
    using AuditCheck = MimeZo.Models.AuditCheck;
    using PrinterUpgradeStatusDB = MimeZo.Repository.PrinterUpgradeStatusDB;
    using DeviceFileDistributionResultDB = MimeZo.Repository.DeviceFileDistributionResultDB;

    /// <summary>
    /// Coordinates policy rows, their child tables and the scheduler queues for firmware policies.
    /// </summary>
    public class FirmwarePolicyManager : IFirmwarePolicy
    {
        /// <summary>
        /// Instance of Firmware Policy table.
        /// </summary>
        private FirmwarePolicyDB _firmwarePolicyDB;
        
        /// <summary>
        /// Instance of Policy audit check table.
        /// </summary>
        private AuditCheckDB _auditCheckDB;
     
        /// <summary>
        /// Instance of Policy groups table.
        /// </summary>
        private PolicyGroupsDB _policyGroupsDB;
    
        /// <summary>
        /// Instance of Multihop Upgrade file table.
        /// </summary>
        private MultiHopUpgradeFileDB _upgradeFileDB;
   
        /// <summary>
        /// Instance of Assign table
        /// </summary>
        private AssignDB _assignDB;
      
        /// <summary>
        /// Instance of Firmware task table
        /// </summary>
        private FirmwareTaskDB _firmwareTaskDB;
       
        /// <summary>
        /// Instance of schedule task table
        /// </summary>
        private ScheduleTaskDB _scheduleTaskDB;

        private AuditNotificationDB _auditNotificationDB;

        private PrinterUpgradeStatusDB _printerUpgradeStatusDB;
        private DeviceFileDistributionResultDB _dfdResultDB;

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwarePolicyManager" /> class.
        /// </summary>
        public FirmwarePolicyManager()
        {
            _firmwarePolicyDB = new FirmwarePolicyDB();
            _auditCheckDB = new AuditCheckDB();
            _policyGroupsDB = new PolicyGroupsDB();
            _upgradeFileDB = new MultiHopUpgradeFileDB();
            _assignDB = new AssignDB();
            _firmwareTaskDB = new FirmwareTaskDB();
            _scheduleTaskDB = new ScheduleTaskDB();
            _printerUpgradeStatusDB = new PrinterUpgradeStatusDB();
            _dfdResultDB = new DeviceFileDistributionResultDB();
            _auditNotificationDB = new AuditNotificationDB();
        }
        #endregion 

        #region Public methods

        /// <summary>
        /// Method to delete firmware policy
        /// </summary>
        /// <param name="policyIds">List of policy Ids</param>
        public void Delete(List<int> policyIds, string user, string address)
        {
            try
            {
                foreach (int policyId in policyIds)
                {
                    FirmwarePolicy policy = _firmwarePolicyDB.GetById(policyId);
                    // Child rows and queue entries are removed before the policy row itself. The
                    // policy is read first so its name and type are still available for the log.
                    this.DeletePolicyChildObjects(policyId, true);
                    _firmwarePolicyDB.Delete(policyId);
                    LibCommonServiceProvider.SetLogFirmwareUpgradePolicyDeleteDetail(policy.PolicyName, (int)policy.PolicyType, "SDE_FIRMWARE_VERSION_POLICY3", user, this.CheckRemoteUserAddress(address));
                }
            }
            catch (Exception exception)
            {
                ErrorLog.getInstance().logError(exception);
                throw exception;
            }
        }

        /// <summary>
        /// Sets running, monitoring or released policies to Stopped, cancelling their active
        /// upgrade task first.
        /// </summary>
        public void StopFirmwarePolicy(List<int> policyIds, string user, string address)
        {
            try
            {
                if (policyIds.Count != 0)
                {
                    foreach (int policyId in policyIds)
                    {
                        FirmwarePolicy policy = _firmwarePolicyDB.GetById(policyId);
                        if (policy != null)
                        {
                            if (policy.PolicyStatus == FirmwareEnums.FirmwarePolicyStatus.Running ||
                                policy.PolicyStatus == FirmwareEnums.FirmwarePolicyStatus.Monitoring ||
                                policy.PolicyStatus == FirmwareEnums.FirmwarePolicyStatus.Released)
                            {
                                FirmwareTask task = _firmwarePolicyDB.GetTaskByPolicyId(policyId);
                                int taskId = task.FirmwareTaskID;
                                // Only normal policies cancel their task. Base policies are just
                                // marked Stopped.
                                if (taskId > 0 && policy.DefaultPolicyType == FirmwareEnums.DefaultPolicyType.Normal)
                                {
                                    FirmwareEnums.FirmwareTaskStatus status = task.TaskStatus;
                                    // Only tasks that are running, not started or on hold are
                                    // cancelled and logged. Other task states go straight to the
                                    // status change.
                                    if (status == FirmwareEnums.FirmwareTaskStatus.Running || status == FirmwareEnums.FirmwareTaskStatus.NotStarted || status == FirmwareEnums.FirmwareTaskStatus.Hold)
                                    {
                                        LibCommonServiceProvider.CancelUpgradeTask(taskId);
                                        string name = task.TaskName;
                                        List<string> updatedto = new List<string>();
                                        updatedto.Add("SDE_RUNNING");
                                        updatedto.Add("SDE_PENDING");
                                        updatedto.Add("SDE_STOPPED1");
                                        updatedto.Add(StringLocalizer.getString("SDE_PRINTER_UPGRADE_TASK"));
                                        int generated = 1;
                                        LibCommonServiceProvider.SetLogUpgradePrintersDetail(name, (int)status, generated, updatedto, user, this.CheckRemoteUserAddress(address));
                                    }
                                }
                                policy.PolicyStatus = FirmwareEnums.FirmwarePolicyStatus.Stopped;
                                _firmwarePolicyDB.SetData(policyId, policy);
                                LibCommonServiceProvider.SetLogFirmwareUpgradePolicyStopDetail(policy.PolicyName, (int)policy.PolicyType, "SDE_FIRMWARE_VERSION_POLICY4", user, this.CheckRemoteUserAddress(address));
                            }
                            else
                            {
                                string err = StringLocalizer.getString("SDE_CANNOT_STOP_IDLE");
                                continue;
                            }
                        }
                    }
                }
                else
                {
                    string erro = StringLocalizer.getString("SDE_NO_FIRMWARE_POLICIES");
                }
            }
            catch (Exception exception)
            {
                ErrorLog.getInstance().logError(exception);
                throw exception;
            }
        }

        /// <summary>
        /// Removes the rows tied to a policy. The monitor and DFD queue entries are removed only
        /// when deleteMonitor is true.
        /// </summary>
        private void DeletePolicyChildObjects(int policyId, bool deleteMonitor)
        {
            try
            {
                // The task id is read before the firmware task rows are deleted, because the
                // upgrade file rows are removed by task id.
                int taskId = _firmwareTaskDB.GetTaskIdByPolicyId(policyId);
                _policyGroupsDB.DeleteByPolicyId(policyId);
                _assignDB.DeleteByPolicyId(policyId);
                _upgradeFileDB.DeleteByTaskId(taskId);
                _auditCheckDB.DeleteByPolicyId(policyId);
                _auditNotificationDB.DeleteByPolicyId(policyId);
                _firmwareTaskDB.DeleteByPolicyId(policyId);
                if (deleteMonitor)
                {
                    LibCommonServiceProvider.DeleteFirmwareMonitorQueue(policyId);
                    LibCommonServiceProvider.DeleteDeviceFileDistributionQueue(policyId);
                }
            }
            catch (Exception exception)
            {
                ErrorLog.getInstance().logError(exception);
                throw exception;
            }
        }
        /// <summary>
        /// Method to save firmware policy
        /// </summary>
        /// <param name="policy">Object containing all values</param>
        public void Save(FirmwarePolicyViewModel policy, string userName, string remoteAddress, string selectedPrinters)
        {
            try
            {
                this.SavePolicy(policy, true, userName, remoteAddress, false, selectedPrinters);
            }
            catch (Exception exception)
            {
                ErrorLog.getInstance().logError(exception);
                throw exception;
            }
        }

        /// <summary>
        /// Method to update Firmware policy
        /// </summary>
        /// <param name="policy">Object containing all values</param>
        public void Update(FirmwarePolicyViewModel policy, string userName, string remoteAddress, string selectedPrinters)
        {
            try
            {
                this.SavePolicy(policy, false, userName, remoteAddress, false, selectedPrinters);
            }
            catch (Exception exception)
            {
                ErrorLog.getInstance().logError(exception);
                throw exception;
            }
        }

        private static FPMRandom mFPMRandom = new FPMRandom();

        /// <summary>
        /// Method to save or update firmware policy
        /// </summary>
        /// <param name="policy">Object containing all values</param>
        /// <param name="createNew">whether this is new policy or not</param>
        /// <param name="isCopied">whther this is a copy operation</param>
		///  <param name="selectedPrinters">added to identify the selected printers</param>
        private void SavePolicy(FirmwarePolicyViewModel policy, bool createNew, string userName, string remoteAddress, bool isCopied, string selectedPrinters)
        {
            try
            {
                string groupIds = string.Empty;
                string printerIds = string.Empty;
                int taskID = 0;
                int policyId = 0;
                bool isPolicyDataChanged = false;
                bool isOnlyDateChanged = true;
                FirmwarePolicyViewModel oldPolicy = new FirmwarePolicyViewModel();

                if (createNew)
                {
                    string sharingToken = this.GenerateSharingToken();
                    // The token is stored only in encrypted form. GetDFDTokenValidated encrypts a
                    // caller's token before comparing, so both places must keep using the same
                    // Crypt.encryptString call.
                    policy.FirmwarePolicy.DFDSharingToken = Crypt.encryptString(sharingToken);
                    policyId = this._firmwarePolicyDB.Save(policy.FirmwarePolicy);
                }
                else
                {
                    policyId = policy.FirmwarePolicy.FirmwarePolicyID;
                    taskID = policy.FirmwarePolicy.Schedule.TaskId;
                    FirmwarePolicy existingPolicy = this._firmwarePolicyDB.GetById(policyId);
                    // The old view model is read before UpdateFirmwarePolicy and SetData overwrite
                    // the row. Both the change check and the audit log depend on seeing the stored
                    // values.
                    oldPolicy = this.GetById(policyId);
                    oldPolicy.Printers = this.GetPrinterListByPolicyId(policyId);
                    // Only a move from a Monitor or MonitorWithUpgrade policy to WinningUpgrade
                    // clears the monitor and DFD queues. Other data changes keep those queue
                    // entries.
                    bool isMonitorUpdatedToWU = false;

                    // Check whether Monitor policy is updated to WU policy
                    if (existingPolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.Monitor ||
                        existingPolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.MonitorWithUpgrade)
                    {
                        if (policy.FirmwarePolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.WinningUpgrade)
                        {
                            isMonitorUpdatedToWU = true;
                        }
                    }

                    this.UpdateFirmwarePolicy(existingPolicy, policy);
                    _firmwarePolicyDB.SetData(policyId, existingPolicy);

                    // Check whether policy data is changed...
                    isPolicyDataChanged = this.IsPolicyDataChanged(oldPolicy, policy, out isOnlyDateChanged) && !isOnlyDateChanged;

                    // Delete all the child objects if policy data is changed...
                    if (isPolicyDataChanged)
                    {
                        // The stored policy row is kept and only its children are rebuilt below,
                        // because createNew or isPolicyDataChanged gates every re-insert.
                        this.DeletePolicyChildObjects(policyId, isMonitorUpdatedToWU);
                    }
                }

                // Saving the audit notification...
                AuditNotification newAuditNotification = new AuditNotification()
                {
                    PrinterUpgradeFirmwarePolicyId = policyId,
                    EmailNotificationEnabled = policy.FirmwarePolicy.AuditNotification.EmailNotificationEnabled,
                    DevicesAreOutOfCompliance = policy.FirmwarePolicy.AuditNotification.DevicesAreOutOfCompliance,
                    EmailAddresses = policy.FirmwarePolicy.AuditNotification.EmailAddresses,
                    AutomaticSubject = policy.FirmwarePolicy.AuditNotification.AutomaticSubject,
                    CustomSubject = policy.FirmwarePolicy.AuditNotification.CustomSubject,
                    CustomBodyType = policy.FirmwarePolicy.AuditNotification.CustomBodyType,
                    CustomBodyText = policy.FirmwarePolicy.AuditNotification.CustomBodyText,
                    ResultAsAttachment = policy.FirmwarePolicy.AuditNotification.ResultAsAttachment,
                    AttachmentFormat = policy.FirmwarePolicy.AuditNotification.AttachmentFormat
                };
                this._auditNotificationDB.Save(newAuditNotification);

                List<int> selectedGroups = new List<int>();
                foreach (int item in policy.PolicyGroupsList)
                {
                    groupIds = groupIds + item.ToString() + ",";
                    selectedGroups.Add(item);
                    // The single | evaluates both operands, which gives the same result as || for
                    // these bools.
                    if (createNew | isPolicyDataChanged)
                    {
                        PolicyGroups policyGroup = new PolicyGroups();
                        policyGroup.GroupId = item;
                        policyGroup.PrinterUpgradeFirmwarePolicyId = policyId;
                        _policyGroupsDB.Save(policyGroup);
                    }
                }

                if (!string.IsNullOrEmpty(groupIds))
                {
                    // Drops the trailing comma, for example "3,7," becomes "3,7". An empty group
                    // list leaves an empty string.
                    groupIds = groupIds.Remove(groupIds.Length - 1, 1);
                }

                // Printers are resolved from the model filter and the selected groups. This list
                // is used only when the policy is bound to groups, plus for WinningUpgrade status
                // rows.
                IList<Printer> printerList = _assignDB.GetPrinters(policy.FirmwarePolicy.ModelSelectExact, policy.FirmwarePolicy.ModelSelectString, selectedGroups, policyId);

                if (policy.FirmwarePolicy.BindPolicyWithGroups)
                {
                    foreach (Printer item in printerList)
                    {
                        printerIds = printerIds + item.PrinterId.ToString() + ",";
                        if (createNew | isPolicyDataChanged)
                        {
                            _assignDB.SaveSelectedPrinters(policyId, item.PrinterId);
                        }
                    }
                }
                else
                {
                    // Unbound policies take printers from the comma-separated selectedPrinters.
                    // Each entry must parse as an int. Unlike the group-bound path, an audit check
                    // row is written per printer.
                    if (!string.IsNullOrEmpty(selectedPrinters))
                    {
                        string[] printers = selectedPrinters.Split(',');
                       
                        foreach (string id in printers)
                        {
                            printerIds = printerIds + id.ToString() + ",";
                            if (createNew | isPolicyDataChanged)
                            {
                                _assignDB.SaveSelectedPrinters(policyId , Convert.ToInt32(id));

                                AuditCheck checkObj = new AuditCheck();
                                checkObj.PrinterId = Convert.ToInt32(id);
                                checkObj.PrinterUpgradeFirmwarePolicyId = policyId;
                                _auditCheckDB.Save(checkObj);
                            }
                        }
                    }
                    
                }

                if (!string.IsNullOrEmpty(printerIds))
                {
                    printerIds = printerIds.Remove(printerIds.Length - 1, 1);
                }

                // Insert in the firmwaremonitorqueue only when monitor or monitor with upgrade...
                if (policy.FirmwarePolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.MonitorWithUpgrade ||
                    policy.FirmwarePolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.Monitor)
                {
                    // Monitor queue entries are added only for a new or changed monitor policy. An
                    // unchanged Monitor policy is re-queued in the later branch.
                    if (createNew | isPolicyDataChanged)
                    {
                        LibCommonServiceProvider.Save_AddToFirmwareMonitorQueue(policyId);
                    }
                }

                // Insert the task artefacts only in the below scenarios.
                // 1. New WU policy
                // 2. WU policy without any change
                // So no need to create/update task artefacts when existing policy's data/printers are updated.
                // No need to create/update task artefacts when monitor policy is updated.
                if (policy.FirmwarePolicy.PolicyType != FirmwareEnums.FirmwarePolicyType.Monitor && (createNew | isPolicyDataChanged))
                {
                    // Save policy files...
                    int generatedTaskID = 0;

                    // Non-Monitor policies need at least one entry in PolicyFileList. The first
                    // file supplies the task's file id and the DFD result file.
                    int fileId = policy.PolicyFileList[0].FileId;

                    FirmwareEnums.FirmwareTaskStatus taskStatus;

                    // A disabled policy always starts on Hold. An enabled MonitorWithUpgrade also
                    // starts on Hold. Only an enabled policy of another type starts as NotStarted.
                    if (!policy.FirmwarePolicy.Enabled)
                    {
                        taskStatus = FirmwareEnums.FirmwareTaskStatus.Hold;
                    }
                    else
                    {
                        if (policy.FirmwarePolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.MonitorWithUpgrade)
                        {
                            taskStatus = FirmwareEnums.FirmwareTaskStatus.Hold;
                        }
                        else
                        {
                            taskStatus = FirmwareEnums.FirmwareTaskStatus.NotStarted;
                        }
                    }

                    FirmwareTask task = new FirmwareTask
                    {
                        TaskName = policy.FirmwarePolicy.PolicyName + "_Task",
                        FileId = fileId,
                        StartDate = this.GetTaskScheduleTime((int)policy.FirmwarePolicy.PolicyType, policy.FirmwarePolicy.Schedule, policy.FirmwarePolicy),
                        TaskStatus = taskStatus,
                        TaskStatusText = StringLocalizer.getString("SDE_PENDING"),
                        PrinterUpgradeFirmwarePolicyId = policyId
                    };

                    // The generated task id links the upgrade files, the schedule, the printer
                    // status rows and the queue entries that follow.
                    generatedTaskID = this._firmwareTaskDB.Save(task);
                    // The task name is written back so the audit log below records it.
                    policy.FirmwarePolicy.Schedule.TaskName = task.TaskName;
                  
                    foreach (MultiHopFiles item in policy.PolicyFileList)
                    {
                        item.TaskId = generatedTaskID;
                        _upgradeFileDB.Save(item);
                    }

                    ScheduleTask newSchedule = new ScheduleTask
                    {
                        TaskId = generatedTaskID,
                        CheckEvery = policy.FirmwarePolicy.Schedule.CheckEvery,
                        CheckForUpTo = policy.FirmwarePolicy.Schedule.CheckForUpTo,
                        RetryEnabled = policy.FirmwarePolicy.Schedule.RetryEnabled,
                        NoOfRetries = string.IsNullOrEmpty(Convert.ToString(policy.FirmwarePolicy.Schedule.NoOfRetries)) ? 0 : policy.FirmwarePolicy.Schedule.NoOfRetries,
                        RetryWindowEnabled = policy.FirmwarePolicy.Schedule.RetryWindowEnabled,
                        HoursBetweenRetries = policy.FirmwarePolicy.Schedule.HoursBetweenRetries,
                        RetryWindowStartTime = policy.FirmwarePolicy.Schedule.RetryWindowStartTime,
                        RetryWindowEndTime = policy.FirmwarePolicy.Schedule.RetryWindowEndTime
                    };
                    
                    // A MonitorWithUpgrade policy with retry enabled is limited to one retry. The
                    // view model is changed as well so the audit log records 1.
                    if (policy.FirmwarePolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.MonitorWithUpgrade && policy.FirmwarePolicy.Schedule.RetryEnabled)
                    {
                        policy.FirmwarePolicy.Schedule.NoOfRetries = 1;
                        newSchedule.NoOfRetries = 1;
                    }

                    _scheduleTaskDB.Save(newSchedule);

                    if (policy.FirmwarePolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.WinningUpgrade)
                    {
                        // Map PUS (printerUgradeStatus) table entries with printers and post status entries...
                        if (policy.FirmwarePolicy.BindPolicyWithGroups)
                        {
                            foreach (Printer item in printerList)
                            {
                                _printerUpgradeStatusDB.AddUpgradePrinters(item.PrinterId, generatedTaskID);
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(selectedPrinters))
                            {
                                string[] printers = selectedPrinters.Split(',');
                              
                                foreach (string id in printers)
                                {
                                    _printerUpgradeStatusDB.AddUpgradePrinters(Convert.ToInt32(id), generatedTaskID);
                                }
                            }
                        }

                        // Read back after the AddUpgradePrinters calls above, so it holds one row
                        // per assigned printer. The pus_id column is expected to be an int.
                        DataTable upgradeStatusIds = _printerUpgradeStatusDB.GetDataTableByTaskId(generatedTaskID);

                        foreach (DataRow row in upgradeStatusIds.Rows)
                        {
                            // Post-status slots are created at each multiple of CheckEvery up to
                            // and including CheckForUpTo, each starting at -1. For example,
                            // CheckEvery 15 and CheckForUpTo 60 give slots 15, 30, 45 and 60, four
                            // rows per printer. CheckEvery must be above zero for the loop to
                            // advance.
                            for (int time = newSchedule.CheckEvery; time <= newSchedule.CheckForUpTo; time = time + newSchedule.CheckEvery)
                            {
                                _printerUpgradeStatusDB.AddPrinterUpgradePostStatus((int)row["pus_id"], time, -1);
                            }
                        }
                        
                        if (policy.FirmwarePolicy.UseDFDMethod)
                        {
                            // The result rows are built from the printer status rows added just
                            // above, so this call must follow AddUpgradePrinters.
                            this.AddDeviceFileDistributionResult(generatedTaskID, policy.PolicyFileList[0].FileId, policy.PolicyFileList[0].FileName);    
                            this.AddToDeviceFileDistributionQueue(generatedTaskID, policyId, policy.FirmwarePolicy);    
                        }
                        else
                        {
                            this.AddToUpgradeQueue(generatedTaskID, task.TaskName, policy.FirmwarePolicy, policy.FirmwarePolicy.Schedule.UpgradeNow, false);
                        }
                    }
                    else if (policy.FirmwarePolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.MonitorWithUpgrade)
                    {
                        if (policy.FirmwarePolicy.UseDFDMethod)
                        {
                            this.AddDeviceFileDistributionResult(generatedTaskID, policy.PolicyFileList[0].FileId, policy.PolicyFileList[0].FileName);
                            this.AddToDeviceFileDistributionQueue(generatedTaskID, policyId, policy.FirmwarePolicy);    
                        }
                        else
                        {
                            this.AddToUpgradeQueue(generatedTaskID, task.TaskName, policy.FirmwarePolicy, policy.FirmwarePolicy.Schedule.UpgradeNow, true);
                        }
                    }
                }
                else if (!isPolicyDataChanged)
                {
                    // Reached for an existing policy with no effective change, including date-only
                    // edits. The task keeps its id, and only its time and status are refreshed.
                    taskID = policy.FirmwarePolicy.Schedule.TaskId;

                    FirmwareEnums.FirmwareTaskStatus taskStatus;

                    if (!policy.FirmwarePolicy.Enabled)
                    {
                        taskStatus = FirmwareEnums.FirmwareTaskStatus.Hold;
                    }
                    else
                    {
                        if (policy.FirmwarePolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.MonitorWithUpgrade)
                        {
                            taskStatus = FirmwareEnums.FirmwareTaskStatus.Hold;
                        }
                        else
                        {
                            taskStatus = FirmwareEnums.FirmwareTaskStatus.NotStarted;
                        }
                    }
                    
                    if (policy.FirmwarePolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.Monitor)
                    {
                        // Update monitor queue...
                        LibCommonServiceProvider.Save_AddToFirmwareMonitorQueue(policyId);
                    }
                    else if (policy.FirmwarePolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.WinningUpgrade || policy.FirmwarePolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.MonitorWithUpgrade)
                    {
                        DateTime scheduleStartTime = this.GetTaskScheduleTime((int)policy.FirmwarePolicy.PolicyType, policy.FirmwarePolicy.Schedule, policy.FirmwarePolicy);
                        // The task id used for re-queuing comes from the database update, not from
                        // the view model.
                        taskID = _firmwareTaskDB.UpdateScheduledTime(scheduleStartTime, (int)taskStatus, policyId);

                        if (policy.FirmwarePolicy.UseDFDMethod)
                        {
                            // On the unchanged path only the DFD queue entry is refreshed. No new
                            // distribution result rows are written.
                            this.AddToDeviceFileDistributionQueue(taskID, policyId, policy.FirmwarePolicy);    
                        }
                        else
                        {
                            if (policy.FirmwarePolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.MonitorWithUpgrade)
                            {
                                this.AddToUpgradeQueue(taskID, policy.FirmwarePolicy.Schedule.TaskName, policy.FirmwarePolicy, policy.FirmwarePolicy.Schedule.UpgradeNow, true);
                            }
                            else
                            {
                                this.AddToUpgradeQueue(taskID, policy.FirmwarePolicy.Schedule.TaskName, policy.FirmwarePolicy, policy.FirmwarePolicy.Schedule.UpgradeNow, false);
                            }
                        }
                    }
                }

                // configure hub and spoke
                if (policy.FirmwarePolicy.PolicyType != FirmwareEnums.FirmwarePolicyType.Monitor && policy.FirmwarePolicy.UseHubandSpokeMode)
                {
                    this.ConfigureHubAndSpoke(policyId);
                }
                // The audit record is written last, so it reflects values adjusted above, such as
                // the task name and the forced retry count.
                this.SetAuditData(policy, oldPolicy, createNew, userName, remoteAddress, groupIds, printerIds, isCopied);
            }
            catch (Exception exception)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_EXCEPTION_WHILE_SAVING"), exception);
                throw exception;
            }
        }

        /// <summary>
        /// Rewrites the single base policy and its assignments, queues its tasks when enabled and
        /// logs old against new values.
        /// </summary>
        public void SaveBasePolicy(BasePolicy _basePolicy, string userName, string remoteAddress)
        {
            try
            {
                string groupIds = string.Empty;
                string modelFamilyNames = string.Empty;
                string printerIds = string.Empty;
                int policyId = _basePolicy.BasePolicyID;
                List<int> assignedModelFamilies = new List<int>();
                // The old policy and model families are read before any row is replaced, for the
                // audit comparison.
                FirmwarePolicyViewModel oldPolicy = GetById(policyId);
                assignedModelFamilies = this._assignDB.GetModelFamiliesByPolicyId(policyId);

                
                FirmwarePolicy policy = new FirmwarePolicy();
                this.UpdateBaseFirmwarePolicy(policy, _basePolicy, userName);
                this._firmwarePolicyDB.SetData(policyId, policy);

                // Deleting existing records for the group and the designated model family list.
                this._policyGroupsDB.DeleteByPolicyId(policyId);
                this._assignDB.DeleteByPolicyId(policyId);
                this._assignDB.DeleteModelFamilyByPolicyId(policyId);

                List<int> selectedGroups = new List<int>();

                foreach (int item in _basePolicy.PolicyGroupsList)
                {
                    groupIds = groupIds + item.ToString() + ",";
                    selectedGroups.Add(item);
                    PolicyGroups policyGroup = new PolicyGroups();
                    policyGroup.GroupId = item;
                    policyGroup.PrinterUpgradeFirmwarePolicyId = policyId;
                    this._policyGroupsDB.Save(policyGroup);
                }

                if (!string.IsNullOrEmpty(groupIds))
                {
                    groupIds = groupIds.Remove(groupIds.Length - 1, 1);
                }

                foreach (int modelFamily in _basePolicy.ModelFamilyList)
                {
                    modelFamilyNames = modelFamilyNames + modelFamily.ToString() + ",";
                    this._assignDB.SavePolicyModelFamilies(policyId, modelFamily);
                }

                if (!string.IsNullOrEmpty(modelFamilyNames))
                {
                    modelFamilyNames = modelFamilyNames.Remove(modelFamilyNames.Length - 1, 1);
                }

                // Printers are resolved from the model families within the selected groups and
                // reassigned in full.
                IList<Printer> printerList = this._assignDB.GetPrintersByModelFamily(_basePolicy.ModelFamilyList, selectedGroups);

                foreach (Printer item in printerList)
                {
                    printerIds = printerIds + item.PrinterId.ToString() + ",";
                    this._assignDB.SaveSelectedPrinters(policyId, item.PrinterId);
                }

                if (!string.IsNullOrEmpty(printerIds))
                {
                    printerIds = printerIds.Remove(printerIds.Length - 1, 1);
                }

                // Queue the download and monitor events...
                if (_basePolicy.Enabled)
                {
                    FirmwareTaskScheduler tps = new FirmwareTaskScheduler();
                    // The download task is queued one minute from now, and the monitor task at the
                    // policy's check start time.
                    tps.CreateWTSTaskDownload(DateTime.Now.AddMinutes(1), policyId);
                    tps.CreateWTSTaskMonitor(_basePolicy.CheckStartTime, _basePolicy.BasePolicyID);
                }

                BaseFirmwarePolicyAuditLog newPolicy = new BaseFirmwarePolicyAuditLog();
                newPolicy.PolicyEnabled = _basePolicy.Enabled;
                newPolicy.ScheduleDateTime = _basePolicy.CheckStartTime;
                newPolicy.AssignedGroups = this._firmwarePolicyDB.GetCommaSeparatedGroupNames(groupIds);
                newPolicy.SelectedModelFamilies = this._firmwarePolicyDB.GetCommaSeparatedModelFamilyNames(modelFamilyNames);
                newPolicy.UserName = userName;
                newPolicy.RemoteAddress = remoteAddress;
                newPolicy.ActionDescription = "SDE_FIRMWARE_VERSION_POLICY1";
       
                BaseFirmwarePolicyAuditLog oldPolicyDetail = new BaseFirmwarePolicyAuditLog();

                string oldgroupIds = string.Empty;
                string oldmodelFamilyNames = string.Empty;

                foreach (int item in oldPolicy.PolicyGroupsList)
                {
                    oldgroupIds = oldgroupIds + item.ToString() + ",";
                }

                if (!string.IsNullOrEmpty(oldgroupIds))
                {
                    oldgroupIds = oldgroupIds.Remove(oldgroupIds.Length - 1, 1);
                }

                foreach (int item in assignedModelFamilies)
                {
                    oldmodelFamilyNames = oldmodelFamilyNames + item.ToString() + ",";
                }

                if (!string.IsNullOrEmpty(oldmodelFamilyNames))
                {
                    oldmodelFamilyNames = oldmodelFamilyNames.Remove(oldmodelFamilyNames.Length - 1, 1);
                }

                oldPolicyDetail.PolicyEnabled = oldPolicy.FirmwarePolicy.Enabled;
                oldPolicyDetail.ScheduleDateTime = oldPolicy.FirmwarePolicy.CheckStartTime;
                oldPolicyDetail.AssignedGroups = this._firmwarePolicyDB.GetCommaSeparatedGroupNames(oldgroupIds);
                oldPolicyDetail.SelectedModelFamilies = this._firmwarePolicyDB.GetCommaSeparatedModelFamilyNames(oldmodelFamilyNames);

                LibCommonServiceProvider.SetLogBaseFirmwarePolicyUpdateDetail(newPolicy, oldPolicyDetail);
            }

            catch (Exception exception)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_EXCEPTION_WHILE_SAVING"), exception);
                throw exception;
            }
        }

        public int GetDeviceCountByModelFamily(List<int> modelFamilyList, List<int> policyGroupsList)
        {
            int count = 0;
            count = _assignDB.GetPrintersByModelFamily(modelFamilyList, policyGroupsList).Count;
            return count;
        }
        /// <summary>
        /// To update base firmware policy from ui
        /// </summary>
        /// <param name="fwPolicy">FirmwarePolicy domain object</param>
        /// <param name="_basePolicy">BasePolicy viewmodel object</param>
        private void UpdateBaseFirmwarePolicy(FirmwarePolicy fwPolicy, BasePolicy _basePolicy, string userName)
        {
            fwPolicy.PolicyStatus = FirmwareEnums.FirmwarePolicyStatus.Idle;
            fwPolicy.PolicyName = _basePolicy.PolicyName;
            fwPolicy.Enabled = _basePolicy.Enabled;
            // A base policy is always MonitorWithUpgrade, bound to groups, with DFD and
            // hub-and-spoke off and no sharing token.
            fwPolicy.PolicyType = FirmwareEnums.FirmwarePolicyType.MonitorWithUpgrade;
            fwPolicy.MatchType = FirmwareEnums.FirmwarePolicyMatchType.EqualTo;
            fwPolicy.TargetComplianceVersion = "";
            fwPolicy.BindPolicyWithGroups = true;
            fwPolicy.LastUpdateDate = DateTime.Now;
            fwPolicy.LastUpdateUser = userName;
            fwPolicy.HoldAutoUpgrade = false;
            fwPolicy.CheckStartTime = _basePolicy.CheckStartTime;
            fwPolicy.Description = "";
            fwPolicy.ManufacturerId = 253;
            fwPolicy.ModelSelectExact = false;
            fwPolicy.ModelSelectString = "";
            fwPolicy.EnableVersionRange = false;
            fwPolicy.DisplayInDashboard = true;
            fwPolicy.UseDFDMethod = false;
            fwPolicy.UseHubandSpokeMode = false;
            fwPolicy.DefaultPolicyType = FirmwareEnums.DefaultPolicyType.BasePolicy;
            fwPolicy.CreatedDate = _basePolicy.CreatedDate;
            fwPolicy.InstallTime = DateTime.Now;
            fwPolicy.DFDSharingToken = string.Empty;
        }

        private string GenerateSharingToken()
        {
            // The token is two independent 8-character codes joined by a colon, 17 characters in
            // all, for example in the shape XXXXXXXX:XXXXXXXX.
            string sharingToken = GenerateRandomCode("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789", 8);
            string token = GenerateRandomCode("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789", 8);
            return sharingToken + ":" + token;
        }

        private static string GenerateRandomCode(string alphabet, int length)
        {
            char[] result = new char[length];
            byte[] buffer = new byte[1];
            // Rejection sampling keeps every character equally likely. With a 36-character
            // alphabet, 256 % 36 = 4, so limit is 252. Byte values 252 to 255 are thrown away and
            // drawn again. That leaves 252 / 36 = 7 byte values for each character, so no
            // character is favoured by the modulo.
            int limit = 256 - (256 % alphabet.Length);
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                int i = 0;
                while (i < length)
                {
                    rng.GetBytes(buffer);
                    // A rejected byte does not advance i, so the loop may take more than length
                    // draws. It always fills exactly length characters.
                    if (buffer[0] < limit)
                    {
                        result[i++] = alphabet[buffer[0] % alphabet.Length];
                    }
                }
            }
            return new string(result);
        }

        /// <summary>
        /// Returns whether anything differs. isOnlyDateChanged stays true when the only differences
        /// are in start dates.
        /// </summary>
        private bool IsPolicyDataChanged(FirmwarePolicyViewModel oldPolicyData, FirmwarePolicyViewModel newPolicyData, out bool isOnlyDateChanged)
        {
            bool isChanged = false;
            // isOnlyDateChanged starts true and is cleared by any non-date difference. If nothing
            // differs, it stays true.
            isOnlyDateChanged = true;
            
            if (newPolicyData.FirmwarePolicy.ModelSelectExact != oldPolicyData.FirmwarePolicy.ModelSelectExact)
            {
                isChanged = true;
                isOnlyDateChanged = false;
            }

            if (Convert.ToString(newPolicyData.FirmwarePolicy.ModelSelectString) != Convert.ToString(oldPolicyData.FirmwarePolicy.ModelSelectString))
            {
                isChanged = true;
                isOnlyDateChanged = false;
            }

            // When the type differs, no type-specific fields are compared, because any type change
            // already counts as a full change.
            if (newPolicyData.FirmwarePolicy.PolicyType != oldPolicyData.FirmwarePolicy.PolicyType)
            {
                isChanged = true;
                isOnlyDateChanged = false;
            }
            else if (newPolicyData.FirmwarePolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.Monitor)
            {
                if (newPolicyData.FirmwarePolicy.MatchType != oldPolicyData.FirmwarePolicy.MatchType)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (Convert.ToString(newPolicyData.FirmwarePolicy.TargetComplianceVersion) != Convert.ToString(oldPolicyData.FirmwarePolicy.TargetComplianceVersion))
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                // A CheckStartTime change alone marks a change but keeps isOnlyDateChanged true.
                if (newPolicyData.FirmwarePolicy.CheckStartTime != oldPolicyData.FirmwarePolicy.CheckStartTime)
                {
                    isChanged = true;
                }
                if (newPolicyData.FirmwarePolicy.EnableFirmwarePatch != oldPolicyData.FirmwarePolicy.EnableFirmwarePatch)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.FirmwarePatchVersion != oldPolicyData.FirmwarePolicy.FirmwarePatchVersion)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
            }
            else if (newPolicyData.FirmwarePolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.WinningUpgrade)
            {
                if (newPolicyData.FirmwarePolicy.FileId != oldPolicyData.FirmwarePolicy.FileId)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.UseDFDMethod != oldPolicyData.FirmwarePolicy.UseDFDMethod)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.UseHubandSpokeMode != oldPolicyData.FirmwarePolicy.UseHubandSpokeMode)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.AdvancedScheduling != oldPolicyData.FirmwarePolicy.AdvancedScheduling)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.RandomizeDownloadCheckInUnits != oldPolicyData.FirmwarePolicy.RandomizeDownloadCheckInUnits)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.InstallCheckFrequency != oldPolicyData.FirmwarePolicy.InstallCheckFrequency)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.InstallFrequencyInterval != oldPolicyData.FirmwarePolicy.InstallFrequencyInterval)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.InstallTime != oldPolicyData.FirmwarePolicy.InstallTime)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.RepeatInstall != oldPolicyData.FirmwarePolicy.RepeatInstall)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.Schedule.UpgradeNow != oldPolicyData.FirmwarePolicy.Schedule.UpgradeNow)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                // A ScheduleTimeInDate change alone likewise keeps isOnlyDateChanged true.
                if (newPolicyData.FirmwarePolicy.Schedule.ScheduleTimeInDate != oldPolicyData.FirmwarePolicy.Schedule.ScheduleTimeInDate)
                {
                    isChanged = true;
                }
                if (newPolicyData.FirmwarePolicy.Schedule.CheckEvery != oldPolicyData.FirmwarePolicy.Schedule.CheckEvery)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.Schedule.CheckForUpTo != oldPolicyData.FirmwarePolicy.Schedule.CheckForUpTo)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.Schedule.RetryEnabled != oldPolicyData.FirmwarePolicy.Schedule.RetryEnabled)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.Schedule.NoOfRetries != oldPolicyData.FirmwarePolicy.Schedule.NoOfRetries)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.Schedule.HoursBetweenRetries != oldPolicyData.FirmwarePolicy.Schedule.HoursBetweenRetries)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.Schedule.RetryWindowEnabled != oldPolicyData.FirmwarePolicy.Schedule.RetryWindowEnabled)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.Schedule.RetryWindowStartTime != oldPolicyData.FirmwarePolicy.Schedule.RetryWindowStartTime)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.Schedule.RetryWindowEndTime != oldPolicyData.FirmwarePolicy.Schedule.RetryWindowEndTime)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
            }
            else if (newPolicyData.FirmwarePolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.MonitorWithUpgrade)
            {
                if (newPolicyData.FirmwarePolicy.FileId != oldPolicyData.FirmwarePolicy.FileId)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.UseDFDMethod != oldPolicyData.FirmwarePolicy.UseDFDMethod)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.UseHubandSpokeMode != oldPolicyData.FirmwarePolicy.UseHubandSpokeMode)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.AdvancedScheduling != oldPolicyData.FirmwarePolicy.AdvancedScheduling)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.RandomizeDownloadCheckInUnits != oldPolicyData.FirmwarePolicy.RandomizeDownloadCheckInUnits)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.InstallCheckFrequency != oldPolicyData.FirmwarePolicy.InstallCheckFrequency)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.InstallFrequencyInterval != oldPolicyData.FirmwarePolicy.InstallFrequencyInterval)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.InstallTime != oldPolicyData.FirmwarePolicy.InstallTime)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.RepeatInstall != oldPolicyData.FirmwarePolicy.RepeatInstall)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.MatchType != oldPolicyData.FirmwarePolicy.MatchType)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (Convert.ToString(newPolicyData.FirmwarePolicy.TargetComplianceVersion) != Convert.ToString(oldPolicyData.FirmwarePolicy.TargetComplianceVersion))
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.EnableVersionRange != oldPolicyData.FirmwarePolicy.EnableVersionRange)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (Convert.ToString(newPolicyData.FirmwarePolicy.MinFirmwareValue) != Convert.ToString(oldPolicyData.FirmwarePolicy.MinFirmwareValue))
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (Convert.ToString(newPolicyData.FirmwarePolicy.MaxFirmwareValue) != Convert.ToString(oldPolicyData.FirmwarePolicy.MaxFirmwareValue))
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.MinRangeMatchType != oldPolicyData.FirmwarePolicy.MinRangeMatchType)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.MaxRangeMatchType != oldPolicyData.FirmwarePolicy.MaxRangeMatchType)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.CheckStartTime != oldPolicyData.FirmwarePolicy.CheckStartTime)
                {
                    isChanged = true;
                }
                if (newPolicyData.FirmwarePolicy.HoldAutoUpgrade != oldPolicyData.FirmwarePolicy.HoldAutoUpgrade)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.Schedule.CheckEvery != oldPolicyData.FirmwarePolicy.Schedule.CheckEvery)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.Schedule.CheckForUpTo != oldPolicyData.FirmwarePolicy.Schedule.CheckForUpTo)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.Schedule.RetryEnabled != oldPolicyData.FirmwarePolicy.Schedule.RetryEnabled)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.Schedule.NoOfRetries != oldPolicyData.FirmwarePolicy.Schedule.NoOfRetries)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.Schedule.HoursBetweenRetries != oldPolicyData.FirmwarePolicy.Schedule.HoursBetweenRetries)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.Schedule.RetryWindowEnabled != oldPolicyData.FirmwarePolicy.Schedule.RetryWindowEnabled)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.Schedule.RetryWindowStartTime != oldPolicyData.FirmwarePolicy.Schedule.RetryWindowStartTime)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.Schedule.RetryWindowEndTime != oldPolicyData.FirmwarePolicy.Schedule.RetryWindowEndTime)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.EnableFirmwarePatch != oldPolicyData.FirmwarePolicy.EnableFirmwarePatch)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
                if (newPolicyData.FirmwarePolicy.FirmwarePatchVersion != oldPolicyData.FirmwarePolicy.FirmwarePatchVersion)
                {
                    isChanged = true;
                    isOnlyDateChanged = false;
                }
            
            }

            // Except compares sets, so order and duplicates are ignored. For example, [1,2] and
            // [2,1] count as unchanged.
            List<int> newGroups = newPolicyData.PolicyGroupsList.Except(oldPolicyData.PolicyGroupsList).ToList();
            List<int> deletedGroups = oldPolicyData.PolicyGroupsList.Except(newPolicyData.PolicyGroupsList).ToList();
            if (newGroups.Any() || deletedGroups.Any())
            {
                isChanged = true;
                isOnlyDateChanged = false;
            }
            
            if (newPolicyData.FirmwarePolicy.BindPolicyWithGroups != oldPolicyData.FirmwarePolicy.BindPolicyWithGroups)
            {
                isChanged = true;
                isOnlyDateChanged = false;
            }

            // Only printers flagged as selected take part in the comparison.
            List<int> newPrinters = newPolicyData.Printers.Where(x => x.IsPrinterSelected).Select(s => s.PrinterId).ToList<int>();
            List<int> oldPrinters = oldPolicyData.Printers.Where(x => x.IsPrinterSelected).Select(s => s.PrinterId).ToList<int>();
            List<int> newSelectedPrinters = newPrinters.Except(oldPrinters).ToList();
            List<int> deletedPrinters = oldPrinters.Except(newPrinters).ToList();
            if (newSelectedPrinters.Any() || deletedPrinters.Any())
            {
                isChanged = true;
                isOnlyDateChanged = false;
            }
            return isChanged;
        }

        private void AddToDeviceFileDistributionQueue(int taskId, int policyId, FirmwarePolicy policy)
        {
            try
            {
                // Intialize the data required for code and username generation...
                LibCommonServiceProvider.SetUserName(string.Empty, taskId);
                LibCommonServiceProvider.SetCodeword(string.Empty, taskId);

                // Initalize the data required for device status polling...
                LibCommonServiceProvider.SetStatusPolling(taskId, policy.Schedule.CheckEvery, policy.Schedule.CheckForUpTo);

                // The remote command id is reset to an empty GUID for the task.
                LibCommonServiceProvider.SetRemoteCommandID(Guid.Empty, taskId);

                LibCommonServiceProvider.AddToDeviceFileDistributionQueue(policyId);         
            }
            catch (Exception exception)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_EXCEPTION_OCCURRED_TASK"), exception);
                throw exception;
            }
        }

        private void AddDeviceFileDistributionResult(int taskId, int fileId, string fileName)
        {
            // One distribution result row is written per printer status row of the task.
            List<PrinterUpgradeStatus> upade = _printerUpgradeStatusDB.GetPrintersUpgradeStatus(taskId);
            foreach (PrinterUpgradeStatus s in upade)
            {
                _dfdResultDB.AddDeviceFileDistributionResult(s.PrinterID, s.ID, fileId, fileName);    
            }
			
        }

        /// <summary>
        /// Method to set the audit data for getting commited when writing to thestorage i.e., DB and log file
        /// </summary>
        /// <param name="policy">object containing all values</param>
        /// <param name="oldPolicy">object containing the previous values</param>
        /// <param name="createNew">whether this is a new policy</param>
        /// <param name="userName">user in the session</param>
        /// <param name="remoteAddress">remote address from which the call is being made</param>
        /// <param name="groupIds">groupids assigned for the policy</param>
        /// <param name="printerIds">printers assigned for the policy</param>
        /// <param name="isCopied">Indicates whether the policy is being copied</param>
        private void SetAuditData(FirmwarePolicyViewModel policy, FirmwarePolicyViewModel oldPolicy, bool createNew, string userName, string remoteAddress, string groupIds, string printerIds, bool isCopied)
        {
            try
            {
                FirmwarePolicyAuditLog newPolicy = new FirmwarePolicyAuditLog();
                FirmwarePolicyAuditLog oldPolicyDetail = new FirmwarePolicyAuditLog();
                newPolicy.PolicyName = policy.FirmwarePolicy.PolicyName;
                newPolicy.PolicyEnabled = policy.FirmwarePolicy.Enabled;
                newPolicy.PolicyStatusText = this.GetStatusStringEnum((int)policy.FirmwarePolicy.PolicyStatus);
                newPolicy.PolicyType = (int)policy.FirmwarePolicy.PolicyType;
                newPolicy.PolicyTypeText = policy.FirmwarePolicy.PolicyTypeText;
                newPolicy.Description = policy.FirmwarePolicy.Description;
                newPolicy.ModelSelectExact = policy.FirmwarePolicy.ModelSelectExact;
                newPolicy.ModelSelectString = policy.FirmwarePolicy.ModelSelectString;
                newPolicy.BindPolicyWithGroups = policy.FirmwarePolicy.BindPolicyWithGroups;
                if (policy.FirmwarePolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.Monitor)
                {
                    newPolicy.MonitorStartTime = policy.FirmwarePolicy.CheckStartTime;
                    newPolicy.MatchTypeText = policy.FirmwarePolicy.MatchTypeText;
                    newPolicy.TargetComplianceVersion = policy.FirmwarePolicy.TargetComplianceVersion;
                }
                else if (policy.FirmwarePolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.WinningUpgrade)
                {
                    newPolicy.TaskName = policy.FirmwarePolicy.Schedule.TaskName;
                    newPolicy.TaskStatusText = policy.FirmwarePolicy.Schedule.TaskStatus;
                    newPolicy.UpgradeNow = policy.FirmwarePolicy.Schedule.UpgradeNow;
                    newPolicy.ScheduleDateTime = policy.FirmwarePolicy.Schedule.ScheduleTimeInDate;
                    newPolicy.PollInterval = policy.FirmwarePolicy.Schedule.CheckEvery;
                    newPolicy.PollDuration = policy.FirmwarePolicy.Schedule.CheckForUpTo;
                    newPolicy.FileName = policy.FirmwarePolicy.FileName;
                    newPolicy.UseDFDMethod = policy.FirmwarePolicy.UseDFDMethod;
                    newPolicy.UseHubandSpokeMode = policy.FirmwarePolicy.UseHubandSpokeMode;
                    newPolicy.AdvancedScheduling = policy.FirmwarePolicy.AdvancedScheduling;
                    newPolicy.RandomizeDownloadCheckIn = policy.FirmwarePolicy.RandomizeDownloadCheckInUnits;
                    newPolicy.InstallCheckFrequency = StringLocalizer.getString(EnumerationHelper.Description<FirmwareEnums.InstallFrequency>((FirmwareEnums.InstallFrequency)policy.FirmwarePolicy.InstallCheckFrequency));
                    newPolicy.InstallFrequencyInterval = policy.FirmwarePolicy.InstallFrequencyInterval;
                    newPolicy.InstallTime = policy.FirmwarePolicy.InstallTime;
                    newPolicy.RepeatInstall = policy.FirmwarePolicy.RepeatInstall;
                }
                else if (policy.FirmwarePolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.MonitorWithUpgrade)
                {
                    newPolicy.MatchTypeText = policy.FirmwarePolicy.MatchTypeText;
                    newPolicy.TargetComplianceVersion = policy.FirmwarePolicy.TargetComplianceVersion;
                    newPolicy.TaskName = policy.FirmwarePolicy.Schedule.TaskName;
                    newPolicy.TaskStatusText = policy.FirmwarePolicy.Schedule.TaskStatus;
                    newPolicy.ScheduleDateTime = policy.FirmwarePolicy.Schedule.ScheduleTimeInDate;
                    newPolicy.PollInterval = policy.FirmwarePolicy.Schedule.CheckEvery;
                    newPolicy.PollDuration = policy.FirmwarePolicy.Schedule.CheckForUpTo;
                    newPolicy.FileName = policy.FirmwarePolicy.FileName;
                    newPolicy.HoldAutoUpgrade = policy.FirmwarePolicy.HoldAutoUpgrade;
                    newPolicy.UseDFDMethod = policy.FirmwarePolicy.UseDFDMethod;
                    newPolicy.UseHubandSpokeMode = policy.FirmwarePolicy.UseHubandSpokeMode;
                    newPolicy.AdvancedScheduling = policy.FirmwarePolicy.AdvancedScheduling;
                    newPolicy.RandomizeDownloadCheckIn = policy.FirmwarePolicy.RandomizeDownloadCheckInUnits;
                    newPolicy.InstallCheckFrequency = StringLocalizer.getString(EnumerationHelper.Description<FirmwareEnums.InstallFrequency>((FirmwareEnums.InstallFrequency)policy.FirmwarePolicy.InstallCheckFrequency));
                    newPolicy.InstallFrequencyInterval = policy.FirmwarePolicy.InstallFrequencyInterval;
                    newPolicy.InstallTime = policy.FirmwarePolicy.InstallTime;
                    newPolicy.RepeatInstall = policy.FirmwarePolicy.RepeatInstall;
                }

                if (policy.FirmwarePolicy.PolicyType != FirmwareEnums.FirmwarePolicyType.Monitor)
                {
                    newPolicy.RetryEnabled = policy.FirmwarePolicy.Schedule.RetryEnabled;
                    newPolicy.NoOfRetries = policy.FirmwarePolicy.Schedule.NoOfRetries;
                    newPolicy.HoursBetweenRetries = policy.FirmwarePolicy.Schedule.HoursBetweenRetries;
                    newPolicy.RetryWindowEnabled = policy.FirmwarePolicy.Schedule.RetryWindowEnabled;
                    newPolicy.RetryWindowStartTime = policy.FirmwarePolicy.Schedule.RetryWindowStartTime;
                    newPolicy.RetryWindowEndTime = policy.FirmwarePolicy.Schedule.RetryWindowEndTime;
                }

                newPolicy.UserName = userName;
                newPolicy.RemoteAddress = this.CheckRemoteUserAddress(remoteAddress);
                newPolicy.AssignedGroups = this._firmwarePolicyDB.GetCommaSeparatedGroupNames(groupIds);
                newPolicy.SelectedPrinters = this._firmwarePolicyDB.GetCommaSeparatedPrinterIPs(printerIds);

                // If the operation is new add or save the policy, create a string to record the appropriate event in the log file...
                if (createNew && !isCopied)
                {
                    newPolicy.IsNewPolicy = true;
                    newPolicy.ActionDescription = "SDE_FIRMWARE_VERSION_POLICY";
                }
                else if (createNew & isCopied)
                {
                    newPolicy.IsNewPolicy = true;
                    newPolicy.ActionDescription = "SDE_FIRMWARE_VERSION_POLICY2";
                }
                else
                {
                    newPolicy.IsNewPolicy = false;
                    newPolicy.ActionDescription = "SDE_FIRMWARE_VERSION_POLICY1";
                }

                if (!createNew)
                {
                    string oldgroupIds = string.Empty;
                    string oldprinterIds = string.Empty;

                    foreach (int item in oldPolicy.PolicyGroupsList)
                    {
                        oldgroupIds = oldgroupIds + item.ToString() + ",";
                    }

                    if (!string.IsNullOrEmpty(oldgroupIds))
                    {
                        oldgroupIds = oldgroupIds.Remove(oldgroupIds.Length - 1, 1);
                    }

                    foreach (Printer item in oldPolicy.Printers)
                    {
                        if (item.IsPrinterSelected)
                        {
                            oldprinterIds = oldprinterIds + item.PrinterId.ToString() + ",";
                        }
                    }

                    if (!string.IsNullOrEmpty(oldprinterIds))
                    {
                        oldprinterIds = oldprinterIds.Remove(oldprinterIds.Length - 1, 1);
                    }

                    oldPolicyDetail.PolicyName = oldPolicy.FirmwarePolicy.PolicyName;
                    oldPolicyDetail.PolicyEnabled = oldPolicy.FirmwarePolicy.Enabled;
                    oldPolicyDetail.PolicyStatusText = this.GetStatusStringEnum((int)oldPolicy.FirmwarePolicy.PolicyStatus);
                    oldPolicyDetail.PolicyType = (int)oldPolicy.FirmwarePolicy.PolicyType;
                    oldPolicyDetail.PolicyTypeText = oldPolicy.FirmwarePolicy.PolicyTypeText;
                    oldPolicyDetail.Description = oldPolicy.FirmwarePolicy.Description;
                    oldPolicyDetail.ModelSelectExact = oldPolicy.FirmwarePolicy.ModelSelectExact;
                    oldPolicyDetail.ModelSelectString = oldPolicy.FirmwarePolicy.ModelSelectString;
                    oldPolicyDetail.BindPolicyWithGroups = oldPolicy.FirmwarePolicy.BindPolicyWithGroups;
                    if (oldPolicy.FirmwarePolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.Monitor)
                    {
                        oldPolicyDetail.MonitorStartTime = oldPolicy.FirmwarePolicy.CheckStartTime;
                        oldPolicyDetail.MatchTypeText = oldPolicy.FirmwarePolicy.MatchTypeText;
                        oldPolicyDetail.TargetComplianceVersion = oldPolicy.FirmwarePolicy.TargetComplianceVersion;
                    }
                    else if (oldPolicy.FirmwarePolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.WinningUpgrade)
                    {
                        oldPolicyDetail.TaskName = oldPolicy.FirmwarePolicy.Schedule.TaskName;
                        oldPolicyDetail.TaskStatusText = oldPolicy.FirmwarePolicy.Schedule.TaskStatus;
                        oldPolicyDetail.UpgradeNow = oldPolicy.FirmwarePolicy.Schedule.UpgradeNow;
                        oldPolicyDetail.ScheduleDateTime = oldPolicy.FirmwarePolicy.Schedule.ScheduleTimeInDate;
                        oldPolicyDetail.PollInterval = oldPolicy.FirmwarePolicy.Schedule.CheckEvery;
                        oldPolicyDetail.PollDuration = oldPolicy.FirmwarePolicy.Schedule.CheckForUpTo;
                        oldPolicyDetail.FileName = oldPolicy.FirmwarePolicy.FileName;
                        oldPolicyDetail.UseDFDMethod = oldPolicy.FirmwarePolicy.UseDFDMethod;
                        oldPolicyDetail.UseHubandSpokeMode = oldPolicy.FirmwarePolicy.UseHubandSpokeMode;
                        oldPolicyDetail.AdvancedScheduling = oldPolicy.FirmwarePolicy.AdvancedScheduling;
                        oldPolicyDetail.RandomizeDownloadCheckIn = oldPolicy.FirmwarePolicy.RandomizeDownloadCheckInUnits;
                        oldPolicyDetail.InstallCheckFrequency = StringLocalizer.getString(EnumerationHelper.Description<FirmwareEnums.InstallFrequency>((FirmwareEnums.InstallFrequency)oldPolicy.FirmwarePolicy.InstallCheckFrequency));
                        oldPolicyDetail.InstallFrequencyInterval = oldPolicy.FirmwarePolicy.InstallFrequencyInterval;
                        oldPolicyDetail.InstallTime = oldPolicy.FirmwarePolicy.InstallTime;
                        oldPolicyDetail.RepeatInstall = oldPolicy.FirmwarePolicy.RepeatInstall;
                    }
                    else if (oldPolicy.FirmwarePolicy.PolicyType == FirmwareEnums.FirmwarePolicyType.MonitorWithUpgrade)
                    {
                        oldPolicyDetail.MatchTypeText = oldPolicy.FirmwarePolicy.MatchTypeText;
                        oldPolicyDetail.TargetComplianceVersion = oldPolicy.FirmwarePolicy.TargetComplianceVersion;
                        oldPolicyDetail.TaskName = oldPolicy.FirmwarePolicy.Schedule.TaskName;
                        oldPolicyDetail.TaskStatusText = oldPolicy.FirmwarePolicy.Schedule.TaskStatus;
                        oldPolicyDetail.ScheduleDateTime = oldPolicy.FirmwarePolicy.Schedule.ScheduleTimeInDate;
                        oldPolicyDetail.PollInterval = oldPolicy.FirmwarePolicy.Schedule.CheckEvery;
                        oldPolicyDetail.PollDuration = oldPolicy.FirmwarePolicy.Schedule.CheckForUpTo;
                        oldPolicyDetail.FileName = oldPolicy.FirmwarePolicy.FileName;
                        oldPolicyDetail.HoldAutoUpgrade = oldPolicy.FirmwarePolicy.HoldAutoUpgrade;
                        oldPolicyDetail.UseDFDMethod = oldPolicy.FirmwarePolicy.UseDFDMethod;
                        oldPolicyDetail.UseHubandSpokeMode = oldPolicy.FirmwarePolicy.UseHubandSpokeMode;
                        oldPolicyDetail.AdvancedScheduling = oldPolicy.FirmwarePolicy.AdvancedScheduling;
                        oldPolicyDetail.RandomizeDownloadCheckIn = oldPolicy.FirmwarePolicy.RandomizeDownloadCheckInUnits;
                        oldPolicyDetail.InstallCheckFrequency = StringLocalizer.getString(EnumerationHelper.Description<FirmwareEnums.InstallFrequency>((FirmwareEnums.InstallFrequency)oldPolicy.FirmwarePolicy.InstallCheckFrequency));
                        oldPolicyDetail.InstallFrequencyInterval = oldPolicy.FirmwarePolicy.InstallFrequencyInterval;
                        oldPolicyDetail.InstallTime = oldPolicy.FirmwarePolicy.InstallTime;
                        oldPolicyDetail.RepeatInstall = oldPolicy.FirmwarePolicy.RepeatInstall;
                    }

                    if (oldPolicy.FirmwarePolicy.PolicyType != FirmwareEnums.FirmwarePolicyType.Monitor)
                    {
                        oldPolicyDetail.RetryEnabled = oldPolicy.FirmwarePolicy.Schedule.RetryEnabled;
                        oldPolicyDetail.NoOfRetries = oldPolicy.FirmwarePolicy.Schedule.NoOfRetries;
                        oldPolicyDetail.HoursBetweenRetries = oldPolicy.FirmwarePolicy.Schedule.HoursBetweenRetries;
                        oldPolicyDetail.RetryWindowEnabled = oldPolicy.FirmwarePolicy.Schedule.RetryWindowEnabled;
                        oldPolicyDetail.RetryWindowStartTime = oldPolicy.FirmwarePolicy.Schedule.RetryWindowStartTime;
                        oldPolicyDetail.RetryWindowEndTime = oldPolicy.FirmwarePolicy.Schedule.RetryWindowEndTime;
                    }

                    oldPolicyDetail.UserName = userName;
                    oldPolicyDetail.RemoteAddress = this.CheckRemoteUserAddress(remoteAddress);
                    oldPolicyDetail.AssignedGroups = this._firmwarePolicyDB.GetCommaSeparatedGroupNames(oldgroupIds);
                    oldPolicyDetail.SelectedPrinters = this._firmwarePolicyDB.GetCommaSeparatedPrinterIPs(oldprinterIds);
                }
                // log the audit data into the log file & storage i.e., DB...
                LibCommonServiceProvider.SetLogFirmwareUpgradePolicyDetail(newPolicy, oldPolicyDetail);
            }
            catch (Exception exception)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_EXCEPTION_WHILE_SAVING1"), exception);
                throw;
            }
        }

        /// <summary>
        /// Method to add task details to upgrade queue
        /// </summary>
        /// <param name="taskId">Task id</param>
        /// <param name="taskName">Task Name</param>
        /// <param name="upgradeNow">if the upgrade is to be run immediately</param>
        /// <param name="policy">Firmware Policy</param>
        private void AddToUpgradeQueue(int taskId, string taskName, FirmwarePolicy policy, bool upgradeNow, bool isMonitorWUpgrade)
        {
            try
            {

                // Intialize the data required for code and username generation...
                LibCommonServiceProvider.SetUserName(string.Empty, taskId);
                LibCommonServiceProvider.SetCodeword(string.Empty, taskId);

                // Initalize the data required for device status polling...
                LibCommonServiceProvider.SetStatusPolling(taskId, policy.Schedule.CheckEvery, policy.Schedule.CheckForUpTo);

                LibCommonServiceProvider.SetRemoteCommandID(Guid.Empty, taskId);
                
                // Instert fwupgradeevent queue entry...
                DateTime scheduleStartTime = this.GetTaskScheduleTime((int)policy.PolicyType, policy.Schedule, policy);

                DateTime nextScheduled = LibCommonServiceProvider.Get_FirmwareUpgradeEventNextScheduled();

                if (!upgradeNow)
                {
                    // Set time to the earliest start time for the task...
                    if ((nextScheduled < DateTime.Now) || (scheduleStartTime < nextScheduled))
                    {
                        nextScheduled = scheduleStartTime;
                    }
                }
                else
                {
                    // Set to date/time now... 
                    nextScheduled = DateTime.Now;
                }

                // A failed save is only logged, not thrown. In that case the immediate run is
                // skipped as well.
                if (!LibCommonServiceProvider.Save_FirmwareUpgradeEventInfo(taskName, nextScheduled, isMonitorWUpgrade))
                {
                    ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_SAVE_FIRMWAREUPGRADEEVENTINFO_SERVICE_OPERATIO"));
                }
                else
                {
                    // Run now if required...
                    if (!isMonitorWUpgrade & upgradeNow)
                    {
                        LibCommonServiceProvider.RunOnce_FirmwareUpgradeEvent(true);
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_EXCEPTION_OCCURRED_TASK"), exception);
                throw exception;
            }
        }

        /// <summary>
        /// Method to get the task schedule time
        /// </summary>
        /// <param name="policyType">policy Type</param>
        /// <param name="schedule">Schedule</param>
        /// <param name="fwPolicy">Firmware Policy</param>
        /// <returns>start time for the task</returns>
        private DateTime GetTaskScheduleTime(int policyType, ScheduleTask schedule, FirmwarePolicy fwPolicy)
        {
            // Any policy type other than 0, 1 or 2 gets the current time.
            DateTime scheduledStartTime = DateTime.Now;

            switch (policyType)
            {
                case 0:
                case 2:
                    // Cases 0 and 2 use only the time of day from CheckStartTime. The start is
                    // today when that time is still ahead, otherwise tomorrow. For example, at
                    // 14:00 a check time of 09:30 gives tomorrow 09:30, and a check time of 16:00
                    // gives today 16:00. The text built from short date and time strings is parsed
                    // back under the same current culture, and seconds are dropped.
                    string currentTime = DateTime.Now.ToShortDateString() + " " + fwPolicy.CheckStartTime.ToShortTimeString();

                    if (Convert.ToDateTime(currentTime) > DateTime.Now)
                    {
                        currentTime = DateTime.Now.ToShortDateString() + " " + fwPolicy.CheckStartTime.ToShortTimeString();
                        scheduledStartTime = Convert.ToDateTime(currentTime);
                    }
                    else
                    {
                        string date = DateTime.Now.AddDays(1.0).ToShortDateString();
                        currentTime = date + " " + fwPolicy.CheckStartTime.ToShortTimeString();
                        scheduledStartTime = Convert.ToDateTime(currentTime);
                    }

                    break;
                case 1:
                    // WinningUpgrade Policy...
                    if (!schedule.UpgradeNow)
                    {
                        // With UpgradeNow set, the start stays at the current time.
                        scheduledStartTime = schedule.ScheduleTimeInDate;
                    }

                    break;
            }

            return scheduledStartTime;
        }

        /// <summary>
        /// Method to update Firmware policy
        /// </summary>
        /// <param name="fwPolicy">existing Firmware policy in db</param>
        /// <param name="viewModel">viewmodel from which the values are taken</param>
        private void UpdateFirmwarePolicy(FirmwarePolicy fwPolicy, FirmwarePolicyViewModel viewModel)
        {
            fwPolicy.PolicyStatus = viewModel.FirmwarePolicy.PolicyStatus;
            fwPolicy.PolicyName = viewModel.FirmwarePolicy.PolicyName;
            fwPolicy.Enabled = viewModel.FirmwarePolicy.Enabled;
            fwPolicy.PolicyType = viewModel.FirmwarePolicy.PolicyType;
            fwPolicy.MatchType = viewModel.FirmwarePolicy.MatchType;
            fwPolicy.TargetComplianceVersion = viewModel.FirmwarePolicy.TargetComplianceVersion;
            fwPolicy.CreatedDate = viewModel.FirmwarePolicy.CreatedDate;
            fwPolicy.BindPolicyWithGroups = viewModel.FirmwarePolicy.BindPolicyWithGroups;
            fwPolicy.LastUpdateDate = viewModel.FirmwarePolicy.LastUpdateDate;
            fwPolicy.LastUpdateUser = viewModel.FirmwarePolicy.LastUpdateUser;
            fwPolicy.HoldAutoUpgrade = viewModel.FirmwarePolicy.HoldAutoUpgrade;
            fwPolicy.CheckStartTime = viewModel.FirmwarePolicy.CheckStartTime;
            fwPolicy.Description = viewModel.FirmwarePolicy.Description;
            fwPolicy.ManufacturerId = viewModel.FirmwarePolicy.ManufacturerId;
            fwPolicy.ModelSelectExact = viewModel.FirmwarePolicy.ModelSelectExact;
            fwPolicy.ModelSelectString = viewModel.FirmwarePolicy.ModelSelectString;
            fwPolicy.EnableVersionRange = viewModel.FirmwarePolicy.EnableVersionRange;
            fwPolicy.DisplayInDashboard = viewModel.FirmwarePolicy.DisplayInDashboard;
            fwPolicy.MinRangeMatchType = viewModel.FirmwarePolicy.MinRangeMatchType;
            fwPolicy.MaxRangeMatchType = viewModel.FirmwarePolicy.MaxRangeMatchType;
            fwPolicy.MinFirmwareValue = viewModel.FirmwarePolicy.MinFirmwareValue;
            fwPolicy.MaxFirmwareValue = viewModel.FirmwarePolicy.MaxFirmwareValue;
            fwPolicy.UseDFDMethod = viewModel.FirmwarePolicy.UseDFDMethod;
            fwPolicy.UseHubandSpokeMode = viewModel.FirmwarePolicy.UseHubandSpokeMode;
            // The schedule object is taken over from the view model as is.
            fwPolicy.Schedule = viewModel.FirmwarePolicy.Schedule;
            // A token is generated only when the stored policy has none and DFD is being switched
            // on. An existing token is kept across updates, so devices already holding it stay
            // valid.
            if (string.IsNullOrEmpty(fwPolicy.DFDSharingToken) && fwPolicy.UseDFDMethod)
            {
                string sharingToken = this.GenerateSharingToken();
                fwPolicy.DFDSharingToken = Crypt.encryptString(sharingToken);
            }
            fwPolicy.AdvancedScheduling = viewModel.FirmwarePolicy.AdvancedScheduling;
            fwPolicy.RandomizeDownloadCheckInUnits = viewModel.FirmwarePolicy.RandomizeDownloadCheckInUnits;
            fwPolicy.InstallCheckFrequency = viewModel.FirmwarePolicy.InstallCheckFrequency;
            // The interval is copied only when the frequency is SetInstallFrequency. For any other
            // frequency the stored interval is left as it was, not cleared.
            if ((int)FirmwareEnums.InstallFrequency.SetInstallFrequency == fwPolicy.InstallCheckFrequency)
            {
                fwPolicy.InstallFrequencyInterval = viewModel.FirmwarePolicy.InstallFrequencyInterval;
            }
            fwPolicy.InstallTime = viewModel.FirmwarePolicy.InstallTime;
            fwPolicy.RepeatInstall = viewModel.FirmwarePolicy.RepeatInstall;
            fwPolicy.EnableFirmwarePatch = viewModel.FirmwarePolicy.EnableFirmwarePatch;
            fwPolicy.FirmwarePatchVersion = viewModel.FirmwarePolicy.FirmwarePatchVersion;
        }

        /// <summary>
        /// Gets the printer models
        /// </summary>
        /// <param name="manufacturerId">manufacturer id</param>
        /// <returns>returns List of printer models</returns>
        public List<string> GetPrinterModelsDisplay(int manufacturerId)
        {
            return _firmwarePolicyDB.GetPrinterModels(manufacturerId);
        }

        /// <summary>
        /// Method to copy firmware policy
        /// </summary>
        /// <param name="policyId">Policy id</param>
        public void Copy(int policyId, string userName, string remoteAddress)
        {
            try
            {
                FirmwarePolicyViewModel viewModel = this.GetById(policyId);
                // The timestamp in the name keeps repeated copies of the same policy distinct.
                viewModel.FirmwarePolicy.PolicyName = "Copy of " + viewModel.FirmwarePolicy.PolicyName + " " + DateTime.Now.ToString();
                // Id 0 makes IsValidName check the name against all existing policies, and marks
                // the copy as new.
                viewModel.FirmwarePolicy.FirmwarePolicyID = 0;
                // Copies start disabled, so their upgrade task is created on Hold.
                viewModel.FirmwarePolicy.Enabled = false;
                viewModel.FirmwarePolicy.CreatedDate = DateTime.Now;
                viewModel.FirmwarePolicy.LastUpdateDate = DateTime.Now;
                viewModel.FirmwarePolicy.PolicyStatus = FirmwareEnums.FirmwarePolicyStatus.Idle;
                // The printer selection is read from the assignment table and passed on as a
                // comma-separated list, the same form SavePolicy expects from the UI.
                viewModel.Printers = this.GetPrinterListByPolicyId(policyId);

                string printerIds = string.Empty;
                foreach (Printer item in viewModel.Printers)
                {
                    if (item.IsPrinterSelected)
                    {
                        printerIds = printerIds + item.PrinterId.ToString() + ",";
                    }
                }

                if (!string.IsNullOrEmpty(printerIds))
                {
                    printerIds = printerIds.Remove(printerIds.Length - 1, 1);
                }

                if (this.IsValidName(viewModel.FirmwarePolicy.PolicyName, viewModel.FirmwarePolicy.FirmwarePolicyID))
                {
                    this.SavePolicy(viewModel, true, userName, remoteAddress, true, printerIds);
                }
                else
                {
                    throw new Exception(StringLocalizer.getString("SDE_POLICY_NAME_ALREADY"));
                }

            }
            catch (Exception exception)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_EXCEPTION_OCCURRED_COPYING"), exception);
                throw exception;
            }
        }

        private List<Printer> GetPrinterListByPolicyId(int policyId)
        {
            List<Printer> printer = new List<Printer>();
            List<int> printerList = _assignDB.GetSelectedPrintersByPolicyId(policyId);

            foreach (int item in printerList)
            {
                Printer printerObj = new Printer();
                printerObj.PrinterId = item;
                printerObj.IsPrinterSelected = true;
                printer.Add(printerObj);
            }

            return printer;
        }

        /// <summary>
        /// Method to get firmware  policy by id
        /// </summary>
        /// <param name="id">Policy id</param>
        /// <returns>returns object with all the values</returns>
        public FirmwarePolicyViewModel GetById(int id)
        {
            FirmwarePolicyViewModel viewModel = new FirmwarePolicyViewModel();
            viewModel.FirmwarePolicy = _firmwarePolicyDB.GetById(id);
            viewModel.FirmwarePolicy.Schedule = _scheduleTaskDB.GetByPolicyId(id);
            viewModel.FirmwarePolicy.AuditNotification = _auditNotificationDB.GetByPolicyId(id);
            viewModel.PolicyAuditCheckList = _auditCheckDB.GetByPolicyId(id);
            viewModel.PolicyGroupsList = _policyGroupsDB.GetGroupListByPolicyId(id);
            viewModel.PolicyFileList = _upgradeFileDB.GetByPolicyId(id);
            
            // File details on the policy come from the first file only. With no files they keep
            // their defaults.
            if (viewModel.PolicyFileList.Count > 0)
            {
                viewModel.FirmwarePolicy.FileId = viewModel.PolicyFileList[0].FileId;
                viewModel.FirmwarePolicy.FileName = viewModel.PolicyFileList[0].FileName;
                viewModel.FirmwarePolicy.IsFileQualified = viewModel.PolicyFileList[0].IsFileQualified;
            }

            return viewModel;
        }

                /// <summary>
        /// Method to get all firmware policies
        /// </summary>
        /// <returns>returns list of firmware policies</returns>
        public List<FirmwarePolicy> GetAllPolicies()
        {
            List<FirmwarePolicy> firmwarePolices = _firmwarePolicyDB.GetAllPolicies();

            // Check if DFD feature is enabled and remove the Default policy from list if not...
            bool isDFDFeatureEnabled = DMFeatureToggle.Instance.GetFeatureToggleStatus(Obrefen.CWW.CWWLib.Common.getDSN(), DMFeatureToggle.Feature.DirectFileDistribution, GlobalSettings.Instance.CWWPro ? 1 : 0);
            if (!isDFDFeatureEnabled)
            {
                for (int i = 0; i < firmwarePolices.Count; i++)
                {
                    if (firmwarePolices[i].DefaultPolicyType == FirmwareEnums.DefaultPolicyType.BasePolicy)
                    {
                        firmwarePolices.RemoveAt(i);
                        break;
                    }
                }
            }

            foreach (FirmwarePolicy policy in firmwarePolices)
            {
                policy.PolicyStatusIcon = this.GetStatusIcon((int)policy.PolicyStatus);
                policy.PolicyStatusText = this.GetStatusStringEnum((int)policy.PolicyStatus);
            }

            return firmwarePolices;
        }

        private string CheckRemoteUserAddress(string add)
        {
            string remoteAddress = add;
            // The IPv6 loopback address is logged as localhost.
            if (remoteAddress == "::1")
            {
                remoteAddress = "localhost";
            }
            return remoteAddress;
        }
        /// <summary>
        /// Release Upgrade Method
        /// </summary>
        /// <param name="policyIds">List of ids</param>
        public void ReleaseUpgrade(List<int> policyIds, string user, string address)
        {
            try
            {
                List<int> policyIdSelected = new List<int>();
                List<int> dfdPolicyIdSelected = new List<int>();
                foreach (int policyId in policyIds)
                {
                    FirmwarePolicy policy = _firmwarePolicyDB.GetById(policyId);
                    policy.Schedule = _scheduleTaskDB.GetByPolicyId(policyId);
                    FirmwareTask tasks = _firmwarePolicyDB.GetTaskByPolicyId(policyId);
                    // The lists collect task ids, not policy ids. DFD tasks are restarted through
                    // a separate call.
                    if (policy.UseDFDMethod)
                    {
                        dfdPolicyIdSelected.Add(tasks.FirmwareTaskID);
                    }
                    else
                    {
                        policyIdSelected.Add(tasks.FirmwareTaskID);
                    }
                    // Each policy is marked Released before any restart call is made.
                    _firmwarePolicyDB.SetPolicyStatus((int)FirmwareEnums.FirmwarePolicyStatus.Released, policyId);
                }
                if (policyIdSelected.Count > 0)
                {
                    LibCommonServiceProvider.OnRestartUpgrade(policyIdSelected, false, user, CheckRemoteUserAddress(address));
                }
                if (dfdPolicyIdSelected.Count > 0)
                {
                    LibCommonServiceProvider.OnRestartDFDUpgrade(dfdPolicyIdSelected, false, user, CheckRemoteUserAddress(address));
                }
            }
            catch (Exception exception)
            {
                ErrorLog.getInstance().logError(StringLocalizer.getString("SDE_EXCEPTION_OCCURRED_RELEASING"), exception);

                throw exception;
            }
        }

        /// <summary>
        /// Method to check whether the name is valid or not
        /// </summary>
        /// <param name="policyName">Policy name</param>
        /// <param name="policyId">Policy id</param>
        /// <returns>whether the policy has valid name</returns>
        public bool IsValidName(string policyName, int policyId)
        {
            return _firmwarePolicyDB.IsValidName(policyName, policyId);
        }

        /// <summary>
        /// Method to get the status icon
        /// </summary>
        /// <param name="status">status value</param>
        /// <returns>returns icon of relevant status</returns>
        private string GetStatusIcon(int status)
        {
            // Unknown status values fall back to the success icon.
            string icon = "PolicResult_Success";
            switch (status)
            {
                case (int)FirmwareEnums.FirmwarePolicyStatus.Idle:
                    icon = "PolicResult_Success";
                    break;
                case (int)FirmwareEnums.FirmwarePolicyStatus.Monitoring:
                    icon = "PolicResult_monitoring";
                    break;
                case (int)FirmwareEnums.FirmwarePolicyStatus.Running:
                    icon = "PolicResult_Running";
                    break;
                case (int)FirmwareEnums.FirmwarePolicyStatus.Hold:
                    icon = "PolicResult_hold";
                    break;
                case (int)FirmwareEnums.FirmwarePolicyStatus.Released:
                    // Released shares the running icon.
                    icon = "PolicResult_Running";
                    break;
                case (int)FirmwareEnums.FirmwarePolicyStatus.Stopped:
                    icon = "PolicResult_Failure";
                    break;
            }

            return icon;
        }


                /// <summary>
        ///  Gets the current status in string
        /// </summary>
        /// <param name="status">status value</param>
        /// <returns>returns string value for relevant status</returns>
        private string GetStatusStringEnum(int status)
        {
            // Unknown status values fall back to the idle text.
            string statusCode = StringLocalizer.getString("SDE_IDLE");

            switch (status)
            {
                case (int)FirmwareEnums.FirmwarePolicyStatus.Idle:
                    statusCode = StringLocalizer.getString("SDE_IDLE");
                    break;
                case (int)FirmwareEnums.FirmwarePolicyStatus.Monitoring:
                    statusCode = StringLocalizer.getString("SDE_MONITORING");
                    break;
                case (int)FirmwareEnums.FirmwarePolicyStatus.Running:
                    statusCode = StringLocalizer.getString("SDE_RUNNING");
                    break;
                case (int)FirmwareEnums.FirmwarePolicyStatus.Hold:
                    statusCode = StringLocalizer.getString("SDE_HOLD");
                    break;
                case (int)FirmwareEnums.FirmwarePolicyStatus.Released:
                    statusCode = StringLocalizer.getString("SDE_RELEASED");
                    break;
                case (int)FirmwareEnums.FirmwarePolicyStatus.Stopped:
                    statusCode = StringLocalizer.getString("SDE_STOPPED1");
                    break;
            }

            return statusCode;
        }

        /// <summary>
        /// Method to get printer model supports DFD
        /// </summary>
        /// <param name="modelName">printer model name</param>
        /// <returns>whether the model supports DFD</returns>
        public bool GetPrinterModelSupportsDFD(string modelName)
        {
            return this._firmwarePolicyDB.GetPrinterModelSupportsDFD(modelName);
        }

        /// <summary>
        /// Methos to get DFD token validated
        /// </summary>
        /// <param name="sharingToken">sharing token</param>
        /// <param name="policyId">policy id matching the token</param> 
        /// <returns>whether the token is valid</returns>
        public bool GetDFDTokenValidated(string sharingToken, out int policyId)
        {
            // The incoming token is encrypted the same way it was when stored, and the lookup
            // compares encrypted forms. A token stored any other way than through
            // Crypt.encryptString will never validate here.
            sharingToken = Crypt.encryptString(sharingToken);
            return this._firmwarePolicyDB.GetDFDTokenValidated(sharingToken, out policyId);
        }

        /// <summary>
        /// Gets the manufacturers names
        /// </summary>
        /// <returns>list of manufacturers</returns>
        public IList<ListItem> GetManufacturersForUpgrade()
        {
            return this._firmwarePolicyDB.GetManufacturersForUpgrade();
        }

        /// <summary>
        /// For each subnet, splits its printers into batches with one hub and the rest as spokes.
        /// </summary>
        private void ConfigureHubAndSpoke(int policyId)
        {
            DataTable printerListTable = _assignDB.GetPrinterCountbySubnets(policyId);
            int deviceLimitPerSpoke = GlobalSettings.getInstance().gs_MaxNumberOfSpokesPerHub;
            if (printerListTable.Rows.Count > 0)
            {
                for (int i = 0; i < printerListTable.Rows.Count; i++)
                {
                    DataRow eachRow = printerListTable.Rows[i];
                    // A subnet holding a single printer has no spokes. That printer is only marked
                    // as a hub, and p_printerIds then holds just one id.
                    if ((int)eachRow["p_printerCount"] == 1)
                    {

                        this.SetHub(policyId, Convert.ToInt32(eachRow["p_printerIds"]));

                    }
                    else if ((int)eachRow["p_printerCount"] > 1)
                    {

                        // Sort the printerslist from the database
                        List<int> sortedDeviceIDList = new List<int>(
                                          (from ids in Convert.ToString(eachRow["p_printerIds"]).Split(',') select
                                               int.Parse(ids)).ToArray());

                        // create sub lists based on the device limit
                        IEnumerable<List<int>> batchList = this.GroupElements<int>(sortedDeviceIDList, deviceLimitPerSpoke + 1);

                        // selecting the existing hubs
                        List<int> existinghubList = _assignDB.GetExistingHubs(policyId, Convert.ToString(eachRow["p_printerIds"]));

                        // for each batch list, select a hub and configure the spokes
                        foreach (List<int> ids in batchList)
                        {
                            // select the existing hub if it is the first device in bacth else select online device with lower ip address as Hub
                            if (existinghubList.Count > 0)
                            {
                                // Each existing hub serves exactly one batch and is then removed
                                // from the list. With more batches than existing hubs, the
                                // remaining batches pick a hub through SelectHub.
                                this.SetHub(policyId, existinghubList[0]);
                                foreach (int id in ids)
                                {
                                    // The hub itself is skipped so it is never written as a spoke
                                    // of itself.
                                    if (Convert.ToInt32(id) != existinghubList[0])
                                    {
                                        this.SetSpoke(policyId, Convert.ToInt32(id), existinghubList[0]);
                                    }
                                }
                                existinghubList.Remove(existinghubList[0]);
                            }
                            else
                            {
                                int hubDeviceID = this.SelectHub(policyId, ids);
                                foreach (int id in ids)
                                {
                                    if (Convert.ToInt32(id) != hubDeviceID)
                                    {
                                        this.SetSpoke(policyId, Convert.ToInt32(id), hubDeviceID);
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Method to first online device based on the sorted device id list
        /// </summary>
        /// <param name="policyId">policyId</param>
        /// <param name="deviceIdList">deviceIdList - sorted on the basis of IP address from database</param>
        /// <returns>hubDeviceId</returns>
        private int SelectHub(int policyId, List<int> deviceIdList)
        {
            int hubDeviceId = 0;
            // Devices are tried in list order, and the first one that is communicating becomes the
            // hub and is written immediately.
            foreach (int id in deviceIdList)
            {
                if (this.DeviceCommunicating(id))
                {
                    hubDeviceId = id;
                    this.SetHub(policyId, id);
                    break;
                }
            }
            return hubDeviceId;
        }

        /// <summary>
        /// method to check device communicating (online)
        /// </summary>
        /// <param name="printerId">printer id</param>
        /// <returns>true if printer is communicating</returns>
        private bool DeviceCommunicating(int printerId)
        {
            bool isDeviceCommunicating = true;
            // The device is treated as not communicating when status bit 0x0004000000 is set. Any
            // other bit pattern counts as online.
            if ((_assignDB.GetDeviceStatusByPrinterID(printerId) & 0x0004000000L) == 0x0004000000L)
            {
                isDeviceCommunicating = false;
            }
            return isDeviceCommunicating;
        }

        /// <summary>
        /// Method to set hub
        /// </summary>
        /// <param name="policyId">PolicyId</param>
        /// <param name="deviceId">deviceId</param>
        private void SetHub(int policyId, int deviceId)
        {
            _assignDB.SetHubandSpokes(policyId, deviceId, true, 0);
        }

        /// <summary>
        /// Method to set spoke
        /// </summary>
        /// <param name="policyId">PolicyId</param>
        /// <param name="deviceId">deviceId</param>
        /// <param name="hubDeviceId">hubDeviceId</param>
        private void SetSpoke(int policyId, int deviceId, int hubDeviceId)
        {
            _assignDB.SetHubandSpokes(policyId, deviceId, false, hubDeviceId);
        }

        /// <summary>
        /// Method to seprate number of list into batch of list based on device limit per spoke. For Each list, hub to be selected and other devices act as spoke for the hub device
        /// </summary>
        /// <typeparam name="T">T</typeparam>
        /// <param name="fullList">fullList</param>
        /// <param name="batchSize">batchSize - pageSize</param>
        /// <returns>IEnumerable - list type</returns>
        private IEnumerable<List<T>> GroupElements<T>(List<T> fullList, int batchSize)
        {
            int total = 0;
            while (total < fullList.Count)
            {
                // Skip/Take slices the list in order. With 12 items and batch size 5, this yields
                // items 0–4, 5–9 and 10–11. The last batch may be smaller. An empty list yields no
                // batches.
                yield return fullList.Skip(total).Take(batchSize).ToList();
                total += batchSize;
            }
        }

        public void UpdateFirmwarePolicyStatus(int policyID, bool IsEnabled)
        {
            _firmwarePolicyDB.UpdateFirmwarePolicyStatus(policyID, IsEnabled);
        }
        #endregion
    }
}
