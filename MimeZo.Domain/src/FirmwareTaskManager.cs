using System;
using System.Collections.Generic;
using System.Linq;

using Obrefen.CWW.CWWLib;
using MimeZo.Models;
using MimeZo.Repository;
using MimeZo.Domain.Interfaces;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;
using MimeZo.ServiceWrapper;
using MimeZo.Logging;
using MimeZo.Internationalization;
using ErrorLog = MimeZo.Logging.ErrorLog;
using FirmwarePolicy = MimeZo.Models.FirmwarePolicy;
using PrinterUpgradeStatus = MimeZo.Models.PrinterUpgradeStatus;
using PrinterUpgradeStatusDB = MimeZo.Repository.PrinterUpgradeStatusDB;

namespace MimeZo.Domain
{
    public class FirmwareTaskManager : IFirmwareTask
    {
        private FirmwareTaskDB _firmwareTaskDB = null;
        private PrinterUpgradeStatusDB _printerUpgradeStatusDB = null;
        private FirmwarePolicyDB _firmwarePolicyDB = null;
        private ScheduleTaskDB _scheduleTaskDB = null;
        private MultiHopUpgradeFileDB _upgradeFileDB = null;

        public FirmwareTaskManager()
        {
            _firmwareTaskDB = new FirmwareTaskDB();
            _printerUpgradeStatusDB = new PrinterUpgradeStatusDB();
            _firmwarePolicyDB = new FirmwarePolicyDB();
            _scheduleTaskDB = new ScheduleTaskDB();
            _upgradeFileDB = new MultiHopUpgradeFileDB();
        }

        public void Save(FirmwareTaskViewModel task)
        {
            _firmwareTaskDB.Save(task.FirmwareTask);
        }

        public FirmwareTaskViewModel GetById(int id)
        {
            return new FirmwareTaskViewModel
            {
                FirmwareTask = _firmwareTaskDB.GetById(id)
            };
        }

        public List<FirmwareTask> GetAllTasks()
        {
            List<FirmwareTask> tasks = _firmwareTaskDB.GetAllTasks();
            foreach (FirmwareTask task in tasks)
            {
                task.TaskStatusText = GetStatusStringEnum((int)task.TaskStatus);
            }
            return tasks;
        }
        public void RestartAll(List<int> taskIds, string user, string address)
        {
            RestartTasks(taskIds, user, address);
        }
        public void RestartOnlyFailed(List<int> taskIds, string user, string address)
        {
            RestartTasks(taskIds, user, address, true);
        }

        private void RestartTasks(List<int> taskIds, string user, string address, bool restartOnlyFailed = false)
        {
            List<int> taskIdsbyDFD = new List<int>();
            List<int> taskIdsbyLegacy = new List<int>();
            foreach (int taskId in taskIds)
            {
                // Tasks are split by upgrade method, since DFD tasks and legacy tasks are
                // restarted through different service calls.
                if (_firmwarePolicyDB.GetUseDFDMethodByTask(taskId))
                {
                    taskIdsbyDFD.Add(taskId);
                }
                else
                {
                    taskIdsbyLegacy.Add(taskId);
                }
            }
            if (taskIdsbyLegacy.Count > 0)
            {
                // Legacy tasks are restarted first; DFD tasks in the same request are restarted below.
                LibCommonServiceProvider.OnRestartUpgrade(taskIdsbyLegacy, restartOnlyFailed, user, checkRemoteUserAddress(address));
            }
            if (taskIdsbyDFD.Count > 0)
            {
                LibCommonServiceProvider.OnRestartDFDUpgrade(taskIdsbyDFD, restartOnlyFailed, user, checkRemoteUserAddress(address));
            }
        }

        public void StopTasks(List<int> taskIds, string user, string address)
        {
            // The error message strings in this method are looked up but never returned or logged,
            // so callers see no difference between success and rejection.
            if (taskIds.Count == 0)
            {
                string errMessage = StringLocalizer.getString("SDE_NO_UPGRADE_TASKS1");
                return;
            }
            foreach (int taskId in taskIds)
            {
                FirmwareTask task = _firmwareTaskDB.GetById(taskId);
                FirmwareEnums.FirmwareTaskStatus status = task.TaskStatus;
                // A completed task cannot be stopped, so it is skipped and the tasks after it in
                // the list are still processed.
                if (status == FirmwareEnums.FirmwareTaskStatus.COMPLETED)
                {
                    string errMessage = StringLocalizer.getString("SDE_CANNOT_STOP_COMPLETED");
                    continue;
                }
                if (status == FirmwareEnums.FirmwareTaskStatus.IN_PROGRESS || status == FirmwareEnums.FirmwareTaskStatus.CREATED ||
                    status == FirmwareEnums.FirmwareTaskStatus.PENDING)
                {
                    LibCommonServiceProvider.CancelUpgradeTask(taskId);
                    // Only tasks without a remote command ID reset their firmware policy status.
                    if (task.RemoteCommandID == Guid.Empty)
                    {
                        if (task.PrinterUpgradeFirmwarePolicyId.HasValue)
                        {
                            int policyId = task.PrinterUpgradeFirmwarePolicyId.Value;
                            FirmwarePolicy policy = _firmwarePolicyDB.GetById(policyId);
                            UpdatePolicyStatus(policyId, policy);
                        }
                    }
                    var taskName = task.TaskName;
                    List<string> parameters = new List<string>();
                    // The first three entries are resource keys passed as-is; only the fourth is
                    // localized here.
                    parameters.Add("SDE_RUNNING");
                    parameters.Add("SDE_PENDING");
                    parameters.Add("SDE_STOPPED1");
                    parameters.Add(StringLocalizer.getString("SDE_PRINTER_UPGRADE_TASK"));
                    int logLevel = 1; /* Info-level */
                    LibCommonServiceProvider.SetLogUpgradePrintersDetail(taskName, (int)status, logLevel, parameters, user, checkRemoteUserAddress(address));
                }
                else
                {
                    string errMessage = StringLocalizer.getString("SDE_CANNOT_STOP_ERROR");
                    continue;
                }
            }
        }

        #region Private Methods
        /* Resets the policy status if it is in error state */
        private void UpdatePolicyStatus(int policyId, FirmwarePolicy policy)
        {
            // Only a policy in error state with a real policy type is moved to STOP; any other
            // policy is left unchanged.
            if (policy != null && policy.PolicyType != FirmwareEnums.FirmwarePolicyType.NONE && policy.PolicyStatus == FirmwareEnums.FirmwarePolicyStatus.IN_ERROR)
            {
                policy.PolicyStatus = FirmwareEnums.FirmwarePolicyStatus.STOP;
                _firmwarePolicyDB.SetData(policyId, policy);
            }
        }

        private string GetStatusStringEnum(int status)
        {
            // Status values outside 0 to 9 fall back to the CREATED description.
            string description = EnumerationHelper.Description(FirmwareEnums.FirmwareTaskStatus.CREATED);
            switch (status)
            {
                case 0:
                    description = EnumerationHelper.Description(FirmwareEnums.FirmwareTaskStatus.CREATED);
                    break;
                case 1:
                    description = EnumerationHelper.Description(FirmwareEnums.FirmwareTaskStatus.PENDING);
                    break;
                case 2:
                    description = EnumerationHelper.Description(FirmwareEnums.FirmwareTaskStatus.IN_PROGRESS);
                    break;
                case 3:
                    description = EnumerationHelper.Description(FirmwareEnums.FirmwareTaskStatus.COMPLETED);
                    break;
                case 4:
                    description = EnumerationHelper.Description(FirmwareEnums.FirmwareTaskStatus.LOGGED);
                    break;
                case 5:
                    description = EnumerationHelper.Description(FirmwareEnums.FirmwareTaskStatus.LOG_EXPORTED);
                    break;
                case 6:
                    description = EnumerationHelper.Description(FirmwareEnums.FirmwareTaskStatus.LOG_REPORT_EMAILED);
                    break;
                case 7:
                    description = EnumerationHelper.Description(FirmwareEnums.FirmwareTaskStatus.LOG_GENERATED);
                    break;
                case 8:
                    description = EnumerationHelper.Description(FirmwareEnums.FirmwareTaskStatus.LOG_COMPONENTS_DELETED);
                    break;
                case 9:
                    description = EnumerationHelper.Description(FirmwareEnums.FirmwareTaskStatus.LOG_FAULT);
                    break;
            }
            return description;
        }

        private string checkRemoteUserAddress(string add)
        {
            string a = add;
            // Reports the IPv6 loopback address as "localhost" in the logs.
            if (a == "::1")
            {
                a = "localhost";
            }
            return a;
        }
        #endregion

        #region FirmwareUpgrade Result

        public FirmwareTaskResults GetTaskById(int id)
        {
            try
            {
                return _firmwareTaskDB.GetTaskResult(id);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public IList<ChartStatus> GetChartStatusList(int taskId)
        {
            List<PrinterUpgradeStatus> result = _printerUpgradeStatusDB.GetPrintersUpgradeStatus(taskId); 
            int count = result.Count();
            string color = "";
            string statusType = "";
            List<ChartStatus> StatusList = new List<ChartStatus>();
            try
            {
                if (count != 0)
                {
                    foreach (FirmwareEnums.PrinterUpgradeStatus item in Enum.GetValues(typeof(FirmwareEnums.PrinterUpgradeStatus)))
                    {
                        // Decimal division keeps the fraction, for example 1 of 3 printers gives
                        // 33.333..., so the rounding error can be measured.
                        Decimal SubTotal = ((decimal)(result.Where(stat => stat.OperationStatus == item).Count()) * 100) / count;
                        switch (item)
                        {
                            case FirmwareEnums.PrinterUpgradeStatus.PENDING_VERIFY:
                                color = "#C2EBEA"; /*Teal Color lightest*/
                                statusType = StringLocalizer.getString("SDE_RESULT_PENDING");
                                break;
                            case FirmwareEnums.PrinterUpgradeStatus.PENDING:
                                color = "#C2EBEA"; /*Teal Color lightest*/
                                statusType = StringLocalizer.getString("SDE_PENDING");
                                break;
                            case FirmwareEnums.PrinterUpgradeStatus.SENDING:
                                color = "#85D7D6"; /*Teal Color Light*/
                                statusType = StringLocalizer.getString("SDE_SENDING2");
                                break;
                            case FirmwareEnums.PrinterUpgradeStatus.VERIFYING:
                                color = "#34BCBA"; /*Teal Color*/
                                statusType = StringLocalizer.getString("SDE_VERIFYING");
                                break;
                            case FirmwareEnums.PrinterUpgradeStatus.IDLE:
                                color = "#6DAF3D"; /*Green*/
                                statusType = StringLocalizer.getString("SDE_PASSED");
                                break;
                            case FirmwareEnums.PrinterUpgradeStatus.ERROR:
                                color = "#D92231"; /*Red */
                                statusType = StringLocalizer.getString("SDE_FAILED");
                                break;
                            case FirmwareEnums.PrinterUpgradeStatus.STOPPED:
                                color = "#E7656F"; /*Red Light*/
                                statusType = StringLocalizer.getString("SDE_STOPPED1");
                                break;
                            case FirmwareEnums.PrinterUpgradeStatus.BUSY:
                                color = "#F1A7AD"; /*Red Lighter*/
                                statusType = StringLocalizer.getString("SDE_WARNING");
                                break;
                            case FirmwareEnums.PrinterUpgradeStatus.CANCELLED:
                                color = "#F5BDC1"; /*Red Lightest*/
                                statusType = StringLocalizer.getString("SDE_ABORTED");
                                break;
                        }
                        // Error is how far the value moved when rounded; entries with the largest
                        // Error are adjusted first below.
                        StatusList.Add(new ChartStatus { Percent = Convert.ToInt32(SubTotal), StatusType = statusType, Color = color, Error = Math.Abs((decimal.Round(SubTotal) - SubTotal)) });
                    }
                    double Total = StatusList.Sum(tot => tot.Percent);
                    int count1 = 0;
                    double counter = 0;
                    // OrderByDescending is lazy and re-sorts the same ChartStatus objects on each
                    // ElementAt, so edits to Percent are made on the objects in StatusList.
                    var toArray = StatusList.OrderByDescending(result1 => result1.Error);
                    // Moves one entry at a time by 1 point until the total is 100. For example 3
                    // printers with one each in three statuses give 33+33+33 = 99, so the entry
                    // with the largest Error becomes 34. At most one pass is made over the list.
                    while (Total != 100 && count1 < StatusList.Count)
                    {
                        if (Total > 100)
                        {
                            counter = toArray.ElementAt(count1).Percent - 1;
                            toArray.ElementAt(count1).Percent = counter;
                        }
                        else if (Total < 100)
                        {
                            counter = toArray.ElementAt(count1).Percent + 1;
                            toArray.ElementAt(count1).Percent = counter;
                        }
                        count1++;
                        Total = toArray.Sum(tot => tot.Percent);
                    }
                    // The returned list is ordered by rounding error, not in enum order.
                    StatusList = toArray.ToList();
                }
            }
            catch (DivideByZeroException ex)
            {
                ErrorLog.getInstance().logError("Cannot divide by zero", ex);
            }
            return StatusList;
        }

        public int GetPrinterListCount(int taskId, out int numFailed, out int numWarning)
        {
            List<PrinterUpgradeStatus> result = new List<PrinterUpgradeStatus>();
            result = _printerUpgradeStatusDB.GetPrintersUpgradeStatus(taskId);
            numFailed = result.Where(pus => pus.OperationStatus == FirmwareEnums.PrinterUpgradeStatus.ERROR).Count();
            numWarning = result.Where(pus => pus.OperationStatus == FirmwareEnums.PrinterUpgradeStatus.BUSY).Count();
            return result.Count();
        }

        public void GetUpdatedResult(int taskId)
        {
            // Runs one polling pass right away so device file distribution results are refreshed;
            // taskId is not used.
            SchedulerEvent _passiveTask = new DeviceFileDistributionPollingManager();
            _passiveTask.RunOnce(true);
        }
        #endregion
    }
}
