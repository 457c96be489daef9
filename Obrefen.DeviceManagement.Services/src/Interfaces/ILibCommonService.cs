using System.ServiceModel;
using System.Collections.Generic;
using System.Data;

namespace Obrefen.DeviceManagement.Services.Interfaces
{
    /// <summary>
    /// WCF contract grouping shared firmware, password policy, scheduling, language and audit
    /// operations; none declares a fault contract.
    /// </summary>
    [ServiceContract]
    public interface ILibCommonService
    {
        #region common
       [OperationContract]
       string GetDSN();
       
       [OperationContract]
        string LoadString(string strLang, string enumName);
       
       [OperationContract]
        Obrefen.CWW.CWWLib.LanguageData GetLanguageDictionary(string strLang);
       
       [OperationContract]
        string GetString(string strLang, int strID);
       
       /// <summary>
       /// Takes two counts, checkEvery and checkForUpTo, for a task's status polling; their units
       /// are set by the service.
       /// </summary>
       [OperationContract]
        void SetStatusPolling(int taskID, int checkEvery, int checkForUpTo);
       
       [OperationContract]
        void EnforcePolicy(int policyID);
       
       [OperationContract]
        void SetUserName(string userName, int taskId);
       
       [OperationContract]
        void SetCodeword(string password, int taskId);
       
       [OperationContract]
        void SetStatus(int status, int taskId);
       
       [OperationContract]
        void SetStartTime(System.DateTime startTime, int taskId);
       
       /// <summary>
       /// Returns a bool so callers can tell whether the event info was saved.
       /// </summary>
       [OperationContract]
        bool Save_FirmwareUpgradeEventInfo(string param, System.DateTime nextScheduledTime, bool isMonitorWUpgrade);
       
       [OperationContract]
        bool allPrinterUpgradesSucceeded();

       [OperationContract]
        void resetFirmwareUpgradeStatus(int taskId);
       
       /// <summary>
       /// Unlike resetFirmwareUpgradeStatus, this one also takes the status the task should be
       /// reset to.
       /// </summary>
       [OperationContract]
        void resetFirmwareStatusForRetry(int taskId, int taskStatus);
       
       [OperationContract]
        bool Save_AddToFirmwareMonitorQueue(int policyId);
       
       [OperationContract]
        bool DeleteFirmwareMonitorQueue(int policyId);
       
       [OperationContract]
        void CancelUpgradeTask(int taskId);
       
       [OperationContract]
        System.DateTime Get_FirmwareUpgradeEventNextScheduled();
       
       [OperationContract]
        bool RunOnce_FirmwareUpgradeEvent(bool invokeOnRestart);
       
       /// <summary>
       /// Links a task to a remote command through a Guid.
       /// </summary>
       [OperationContract]
        void SetRemoteCommandID(System.Guid remoteCommandId, int taskId);
       
       [OperationContract]
        void SetLogUpgradePrintersDetail(string taskname, int currentStatus, int compStatus, List<string> sdeStrs, string user, string hostname);
       
       /// <summary>
       /// Takes the new and old policy together so the audit entry can show what changed.
       /// </summary>
       [OperationContract]
        void SetLogFirmwareUpgradePolicyDetail(FirmwarePolicyAuditLog policy, FirmwarePolicyAuditLog oldPolicy);

       [OperationContract]
        void SetLogFirmwareUpgradePolicyDeleteDetail(string policyName, int policyType, string actionDescription, string userName, string remoteAddress);
       
       /// <summary>
       /// The order is the new base policy first and the old one second, as with the firmware and
       /// password policy audit logs.
       /// </summary>
       [OperationContract]
        void SetLogBaseFirmwarePolicyUpdateDetail(BaseFirmwarePolicyAuditLog _basePolicy, BaseFirmwarePolicyAuditLog _oldBasePolicy);
       
       /// <summary>
       /// The filter is built from a DataTable plus a language id, so the result can depend on the
       /// language.
       /// </summary>
       [OperationContract]
        string GenerateSQLFilterExpression(DataTable tbl, string LangID);
       
       [OperationContract]
        bool getServiceAssistant();
       
       /// <summary>
       /// Scheduling values come in separate cst_ parameters; cst_interval is a long while
       /// cst_intervalType is an int.
       /// </summary>
       [OperationContract]
        bool AddToSchedulerEvent(int taskId, bool cst_enabled, bool cst_scheduled, System.DateTime ScheduledTime, int cst_intervalType, long cst_interval);
       
       /// <summary>
       /// If restartOnlyFailed is true, the restart is limited to failed upgrades among taskIds;
       /// the user and address are passed along as well.
       /// </summary>
       [OperationContract]
        void OnRestartUpgrade(List<int> taskIds, bool restartOnlyFailed, string user, string address);
       
       [OperationContract]
        bool IsLicensed();
        #endregion

        #region Password Policy OperationContracts
        /// <summary>
        /// As with the firmware policy log, the new policy comes first and the old one second.
        /// </summary>
        [OperationContract]
		void SetLogPasswordPolicyDetail(PasswordPolicyAuditLog policy, PasswordPolicyAuditLog oldPolicy);

		[OperationContract]
		void SetLogPasswordPolicyDeleteDetail(string policyName, string actionDescription, string userName, string remoteAddress);

		[OperationContract]
		void SetLogPasswordPolicyEnforceDetail(string policyName, string actionDescription, string userName, string remoteAddress);

		[OperationContract]
        void SetLogPasswordPolicyStopDetail(string policyName, string actionDescription, string userName, string remoteAddress);
        
        [OperationContract]
		bool Save_AddToPasswordQueue(int passwordPolicyId);

		/// <summary>
		/// btnId is passed on with the policy id, so the service can handle enforcement differently
		/// depending on the button.
		/// </summary>
		[OperationContract]
		void EnforcePwPolicy(int passwordPolicyID, int btnId);

        [OperationContract]
		bool Save_AddToPasswordUpdateQueue(int passwordPolicyId);

        [OperationContract]
        bool DeletePasswordPolicyUpdateQueue(int policyId);

		[OperationContract]
		bool DeletePasswordPolicyAuditQueue(int policyId);

        /// <summary>
        /// Takes a numeric source and stores the new and old values as plain strings.
        /// </summary>
        [OperationContract]
        void LogPolicyChanges(int source, string user,string ipaddress,string Newvalue,string oldvalue, string Description);
		#endregion
    }
}
