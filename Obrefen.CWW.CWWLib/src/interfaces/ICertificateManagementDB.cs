using System;
using System.Data;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.interfaces
{
    /// <summary>
    /// Certificate deployment tasks, plus status per printer and per task detail.
    /// </summary>
    internal interface ICertificateManagementDB
    {
        IDataReader GetDeploymentTaskByID(int deploymentTaskID);
        string GetGlobalSettingsValueByName(string settingName);

        IDataReader GetCAbyID(String languageId, Int32 CertificateAuthorityID);
        IDataReader GetPrintersByTaskID(int deploymentTaskID);
        int UpdateProgress(int TaskID, int status, DateTime EndTime);
        /// <summary>
        /// columnName picks the column to write, so only known column names should be passed.
        /// </summary>
        void UpdateCertInstallationStatus(int deploymentTaskDetailID, string columnName, int value);
        // Update Status of TaskDetail for CertificationInstallStatus
        void UpdateCertInstallationStatus(int deploymentTaskDetailID, string columnName, string value);
        // Update the device status in the Printer table for CertificationInstallStatus
        void UpdatePrinterStatus(int printerID, string columnName, string value);

        int GetTaskStatus(int taskId);
        void UpdateStopStatus(int taskId, int status);
        /// <summary>
        /// isEnabled is returned through an out parameter alongside the provider ID.
        /// </summary>
        int GetCertificateProvider(int taskId, out bool isEnabled);
        int GetCertificatePolicyTypeCombainedValue(int taskId);
        void CertificateUpdateStatusAuditDetails(int deploymentTaskDetailID, string columnName, string value);
        bool EmailNotificationEnabled(int taskId);
        /// <summary>
        /// resultTimeID and langID select the result window and the language.
        /// </summary>
        IDataReader GetTaskProgress(int taskID, int resultTimeID, String langID);
        /// <summary>
        /// warningFailureCount is returned even when the result is false.
        /// </summary>
        bool SendOnWarningsError(int taskId, out int warningFailureCount);
        string GetCertificateAuthority(int taskID, out bool isDefault, out int providerID);
        void UpdateCertificateSslId(int deploymentTaskDetailID, int value);
        void UpdateCertificateId(int deploymentTaskDetailID, string certId);
    }
}
