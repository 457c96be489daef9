using System;
using System.Collections.Generic;
using System.Data;
using Obrefen.DeviceManagement.Services;
using Obrefen.CWW.CWWLib;
using System.Text;
using Obrefen.DeviceManagement.Services.Interfaces;

namespace MimeZo.ServiceWrapper
{
    /// <summary>
    /// Facade over LibCommonService: every member opens its own LibCommonService, forwards one call
    /// and disposes it before returning, so no service state or connection outlives a single call.
    /// Two calls made one after the other run on separate instances and share nothing, so a
    /// sequence of calls here is not atomic as a unit.
    /// </summary>
    public class LibCommonServiceProvider
    {
        /// <summary>
        /// Created once by the static field initializer; the class holds no fields besides this
        /// one, so the shared instance carries no per-caller state.
        /// </summary>
        private static readonly LibCommonServiceProvider instance = new LibCommonServiceProvider();

        /// <summary>
        /// Static, so callers need not go through Instance; the service is disposed before the
        /// caller gets the returned string.
        /// </summary>
        public static string GetDSN()
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                return libcommonservice.GetDSN();
            }
        }

        /// <summary>
        /// Only LoadString and EnforcePolicy are instance members; every other member is static and
        /// can be called on the type directly.
        /// </summary>
        public static LibCommonServiceProvider Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The using block disposes the service even if LoadString throws, and the exception still
        /// reaches the caller.
        /// </summary>
        public string LoadString(string strLang, string enumName)
        {

            using (LibCommonService libcommonservice = new LibCommonService())
            {
                return libcommonservice.LoadString(strLang, enumName);
            }


        }

        /// <summary>
        /// The LanguageData object is handed back after the service that produced it is disposed,
        /// so it must not depend on that service staying open.
        /// </summary>
        public static LanguageData GetLanguageDictionary(string Lang)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                return libcommonservice.GetLanguageDictionary(Lang);
            }
        }

        public static string GetString(string strLang, int strID)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                return libcommonservice.GetString(strLang, strID);
            }
        }

        /// <summary>
        /// Instance counterpart of the static EnforcePasswordPolicy; each call still opens a fresh
        /// service.
        /// </summary>
        public void EnforcePolicy(int policyID)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                libcommonservice.EnforcePolicy(policyID);
            }
        }

        /// <summary>
        /// The two intervals are passed through unchanged; their units and ranges are whatever
        /// LibCommonService.SetStatusPolling expects.
        /// </summary>
        public static void SetStatusPolling(int taskID, int checkEvery, int checkForUpTo)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                libcommonservice.SetStatusPolling(taskID, checkEvery, checkForUpTo);
            }
        }

        public static void SetUserName(string userName, int taskId)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                libcommonservice.SetUserName(userName, taskId);
            }
        }

        /// <summary>
        /// The value is forwarded as is, with nothing checked or altered here.
        /// </summary>
        public static void SetCodeword(string PW, int taskId)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                libcommonservice.SetCodeword(PW, taskId);
            }
        }

        public static void SetStatus(int status, int taskId)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                libcommonservice.SetStatus(status, taskId);
            }
        }

        public static void SetStartTime(DateTime startTime, int taskId)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                libcommonservice.SetStartTime(startTime, taskId);
            }
        }

        /// <summary>
        /// Returns the service's result directly; a false return is not turned into an exception
        /// here.
        /// </summary>
        public static bool Save_FirmwareUpgradeEventInfo(string param, DateTime nextScheduledTime, bool isMonitorWUpgrade)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                return libcommonservice.Save_FirmwareUpgradeEventInfo(param, nextScheduledTime, isMonitorWUpgrade);
            }
        }

        public static bool allPrinterUpgradesSucceeded()
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                return libcommonservice.allPrinterUpgradesSucceeded();
            }
        }

        public static void resetFirmwareUpgradeStatus(int taskId)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                libcommonservice.resetFirmwareUpgradeStatus(taskId);
            }
        }

        /// <summary>
        /// Unlike resetFirmwareUpgradeStatus, this passes a task status along with the task id.
        /// </summary>
        public static void resetFirmwareStatusForRetry(int taskId, int taskStatus)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                libcommonservice.resetFirmwareStatusForRetry(taskId, taskStatus);
            }
        }

        public static bool Save_AddToFirmwareMonitorQueue(int policyId)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                return libcommonservice.Save_AddToFirmwareMonitorQueue(policyId);
            }
        }

        public static bool DeleteFirmwareMonitorQueue(int policyId)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                return libcommonservice.DeleteFirmwareMonitorQueue(policyId);
            }
        }

        public static void CancelUpgradeTask(int taskId)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                libcommonservice.CancelUpgradeTask(taskId);
            }
        }

        /// <summary>
        /// The scheduled time is read on a new service instance, separate from any instance used by
        /// an earlier Save_FirmwareUpgradeEventInfo call.
        /// </summary>
        public static DateTime Get_FirmwareUpgradeEventNextScheduled()
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                return libcommonservice.Get_FirmwareUpgradeEventNextScheduled();
            }
        }

        public static bool RunOnce_FirmwareUpgradeEvent(bool invokeOnRestart)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                return libcommonservice.RunOnce_FirmwareUpgradeEvent(invokeOnRestart);
            }
        }

        public static void SetRemoteCommandID(Guid remoteCommandId, int taskId)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                libcommonservice.SetRemoteCommandID(remoteCommandId, taskId);
            }
        }

        /// <summary>
        /// The list is passed by reference; the wrapper neither copies it nor checks it for null or
        /// empty.
        /// </summary>
        public static void SetLogUpgradePrintersDetail(string taskname, int currentStatus, int compStatus, List<string> sdeStrs, string user, string address)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                libcommonservice.SetLogUpgradePrintersDetail(taskname, currentStatus, compStatus, sdeStrs, user, address);
            }
        }

        /// <summary>
        /// The DataTable is passed by reference to the service and is not copied here.
        /// </summary>
        public static string GenerateSQLFilterExpression(DataTable tbl, string langid)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                return libcommonservice.GenerateSQLFilterExpression(tbl, langid);
            }
        }

        public static bool getServiceAssistant()
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                return libcommonservice.getServiceAssistant();
            }
        }
        /// <summary>
        /// Each flag and interval goes straight to the service; cst_interval is a long while other
        /// interval parameters in this class are int.
        /// </summary>
        public static bool AddToSchedulerEvent(int taskId, bool cst_enabled, bool cst_scheduled, DateTime ScheduledTime, int cst_intervalType, long cst_interval)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                return libcommonservice.AddToSchedulerEvent(taskId, cst_enabled, cst_scheduled, ScheduledTime, cst_intervalType, cst_interval);
            }
        }

        /// <summary>
        /// Only the service decides which tasks restart when restartOnlyFailed is set; the list is
        /// forwarded as given.
        /// </summary>
        public static void OnRestartUpgrade(List<int> taskIds, bool restartOnlyFailed, string user, string address)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                libcommonservice.OnRestartUpgrade(taskIds, restartOnlyFailed, user, address);
            }
        }

        /// <summary>
        /// Same shape as OnRestartUpgrade but calls the service's OnRestartDFDUpgrade with
        /// dfdTaskIds.
        /// </summary>
        public static void OnRestartDFDUpgrade(List<int> dfdTaskIds, bool restartOnlyFailed, string user, string address)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                libcommonservice.OnRestartDFDUpgrade(dfdTaskIds, restartOnlyFailed, user, address);
            }
        }

        /// <summary>
        /// Both the new and the old policy objects are forwarded; which one may be null is decided
        /// by the service.
        /// </summary>
        public static void SetLogFirmwareUpgradePolicyDetail(FirmwarePolicyAuditLog policy, FirmwarePolicyAuditLog oldPolicy)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                libcommonservice.SetLogFirmwareUpgradePolicyDetail(policy, oldPolicy);
            }
        }

        public static void SetLogFirmwareUpgradePolicyDeleteDetail(string policyName, int policyType, string actionDescription, string userName, string remoteAddress)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                libcommonservice.SetLogFirmwareUpgradePolicyDeleteDetail(policyName, policyType, actionDescription, userName, remoteAddress);
            }
        }

        public static void SetLogFirmwareUpgradePolicyStopDetail(string policyName, int policyType, string actionDescription, string userName, string remoteAddress)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                libcommonservice.SetLogFirmwareUpgradePolicyStopDetail(policyName, policyType, actionDescription, userName, remoteAddress);
            }
        }

        public static bool IsLicensed()
        {
            using (LibCommonService libCommonService = new LibCommonService())
            {
                return libCommonService.IsLicensed();
            }
        }

        public static void SetLogPasswordPolicyDetail(PasswordPolicyAuditLog policy, PasswordPolicyAuditLog oldPolicy)
        {
            using (LibCommonService libCommonService = new LibCommonService())
            {
                libCommonService.SetLogPasswordPolicyDetail(policy, oldPolicy);
            }
        }

        public static void SetLogPasswordPolicyDeleteDetail(string policyName, string actionDescription, string userName, string remoteAddress)
        {
            using (LibCommonService libCommonService = new LibCommonService())
            {
                libCommonService.SetLogPasswordPolicyDeleteDetail(policyName, actionDescription, userName, remoteAddress);
            }
        }

        public static void SetLogPasswordPolicyEnforceDetail(string policyName, string actionDescription, string userName, string remoteAddress)
        {
            using (LibCommonService libCommonService = new LibCommonService())
            {
                libCommonService.SetLogPasswordPolicyEnforceDetail(policyName, actionDescription, userName, remoteAddress);
            }
        }

        public static void SetLogPasswordPolicyStopDetail(string policyName, string actionDescription, string userName, string remoteAddress)
        {
            using (LibCommonService libCommonService = new LibCommonService())
            {
                libCommonService.SetLogPasswordPolicyStopDetail(policyName, actionDescription, userName, remoteAddress);
            }
                
        }

        /// <summary>
        /// Adds to the password queue; Save_AddToPasswordUpdateQueue targets a separate update
        /// queue.
        /// </summary>
        public static bool Save_AddToPasswordQueue(int pwPolicyId)
        {
            using (LibCommonService libCommonService = new LibCommonService())
            {
                return libCommonService.Save_AddToPasswordQueue(pwPolicyId);
            }
        }

        /// <summary>
        /// Calls the service method EnforcePwPolicy, whose name differs from this wrapper's;
        /// buttonIds is forwarded unchanged.
        /// </summary>
        public static void EnforcePasswordPolicy(int pwPolicyID, int buttonIds)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                libcommonservice.EnforcePwPolicy(pwPolicyID, buttonIds);
            }
        }

        public static bool Save_AddToPasswordUpdateQueue(int pwPolicyId)
        {
            using (LibCommonService libCommonService = new LibCommonService())
            {
                return libCommonService.Save_AddToPasswordUpdateQueue(pwPolicyId);
            }
        }

        public static bool DeletePasswordPolicyUpdateQueue(int policyId)
        {
            using (LibCommonService libCommonService = new LibCommonService())
            {
                return libCommonService.DeletePasswordPolicyUpdateQueue(policyId);
            }
        }

        public static bool DeletePasswordPolicyAuditQueue(int policyId)
        {
            using (LibCommonService libCommonService = new LibCommonService())
            {
                return libCommonService.DeletePasswordPolicyAuditQueue(policyId);
            }
        }

        public static void LogPolicyChanges(int source, string user, string ipaddress, string Newvalue, string oldvalue, string Description)
        {
            using (LibCommonService libCommonService = new LibCommonService())
            {
                libCommonService.LogPolicyChanges(source, user, ipaddress, Newvalue, oldvalue, Description);
            }
        }

        /// <summary>
        /// Each queue operation here runs on its own disposed service, so adding and then deleting
        /// uses two separate instances.
        /// </summary>
        public static bool AddToDeviceFileDistributionQueue(int policyId)
        {
            using (LibCommonService libCommonService = new LibCommonService())
            {
                return libCommonService.AddToDeviceFileDistributionQueue(policyId);
            }
        }
        public static bool DeleteDeviceFileDistributionQueue(int policyId)
        {
            using (LibCommonService libCommonService = new LibCommonService())
            {
                return libCommonService.DeleteDeviceFileDistributionQueue(policyId);
            }
        }
        /// <summary>
        /// Unlike AddToSchedulerEvent, this returns nothing, so a failure can only surface as an
        /// exception.
        /// </summary>
        public static void AddCertTaskToSchedulerEvent(int taskId, DateTime ScheduledTime, int runInterval)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                libcommonservice.AddCertTaskToSchedulerEvent(taskId, ScheduledTime, runInterval);
            }
        }

        /// <summary>
        /// This returns void, while the other queue-add methods in this class return bool.
        /// </summary>
        public static void AddToSecurityPolicyQueue(int policyId, bool enabled, DateTime nextScheduledTime, int runIntervalType, int interval)
        {
            using (LibCommonService libCommonService = new LibCommonService())
            {
                libCommonService.AddToSecurityPolicyQueue(policyId, enabled, nextScheduledTime, runIntervalType, interval);
            }
        }

        public static bool DeleteCertDeploymentTaskQueue(int taskId)
        {
            using (LibCommonService libCommonService = new LibCommonService())
            {
                return libCommonService.DeleteCertDeploymentTaskQueue(taskId);
            }
        }

        /// <summary>
        /// Calls GetCertDeploymentTaskEventByID despite its own name, so it looks up a certificate
        /// deployment task event. The out value is assigned inside the service call before the
        /// service is disposed.
        /// </summary>
        public static bool GetNextScheduledTimeByEventID(int taskId, out DateTime dtNextScheduledTime)
        {
            using (LibCommonService libCommonService = new LibCommonService())
            {
                return libCommonService.GetCertDeploymentTaskEventByID(taskId, out dtNextScheduledTime);
            }
        }

        public static void SetLogBaseFirmwarePolicyUpdateDetail(BaseFirmwarePolicyAuditLog _basePolicy, BaseFirmwarePolicyAuditLog _oldBasePolicy)
        {
            using (LibCommonService libcommonservice = new LibCommonService())
            {
                libcommonservice.SetLogBaseFirmwarePolicyUpdateDetail(_basePolicy, _oldBasePolicy);
            }
        }

        /// <summary>
        /// The result is returned as given by the service.
        /// </summary>
        public static bool DeleteSecurityMonitoringTaskQueue(int taskId)
        {
            using (LibCommonService libCommonService = new LibCommonService())
            {
                return libCommonService.DeleteSecurityMonitoringTaskQueue(taskId);
            }
        }
    }

}
