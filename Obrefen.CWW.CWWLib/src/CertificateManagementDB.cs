using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Facade that forwards every call to an implementation chosen by BaseDB, so callers depend
    /// only on ICertificateManagementDB and not on which database engine is behind it.
    /// </summary>
    public class CertificateManagementDB : BaseDB, ICertificateManagementDB
    {
        ICertificateManagementDB certMgmtDB;
        public CertificateManagementDB(string Dsn)
            : base(Dsn)
        {
            // One of the two engine-specific classes is picked here; the "as" cast leaves
            // certMgmtDB null if the created object does not implement the interface, and every
            // member below would then throw NullReferenceException.
            certMgmtDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.CertificateManagementDB), typeof(Obrefen.CWW.CWWLib.SqlCe.CertificateManagementDB), null) as ICertificateManagementDB;

        }
        public IDataReader GetDeploymentTaskByID(int deploymentTaskID)
        {
            return certMgmtDB.GetDeploymentTaskByID(deploymentTaskID);
        }
        public string GetGlobalSettingsValueByName(string settingName)
        {
            return certMgmtDB.GetGlobalSettingsValueByName(settingName);
        }

        public IDataReader GetPrintersByTaskID(int deploymentTaskID)
        {
            return certMgmtDB.GetPrintersByTaskID(deploymentTaskID);
        }
        public IDataReader GetCAbyID(string languageId, int CertificateAuthorityID)
        {
            return certMgmtDB.GetCAbyID(languageId, CertificateAuthorityID);
        }
        public int UpdateProgress(int TaskID, int status, DateTime EndTime)
        {
            return certMgmtDB.UpdateProgress(TaskID, status, EndTime);
        }
        /// <summary>
        /// The column to update is passed by name, so the caller must supply a column the
        /// underlying implementation accepts; the int and string overloads differ only in the
        /// value's type.
        /// </summary>
        public void UpdateCertInstallationStatus(int deploymentTaskDetailID, string columnName, int value)
        {
            certMgmtDB.UpdateCertInstallationStatus(deploymentTaskDetailID, columnName, value);
        }
        public void UpdateCertInstallationStatus(int deploymentTaskDetailID, string columnName, string value)
        {
            certMgmtDB.UpdateCertInstallationStatus(deploymentTaskDetailID, columnName, value);
        }
        public void UpdatePrinterStatus(int printerID, string columnName, string value)
        {
            certMgmtDB.UpdatePrinterStatus(printerID, columnName, value);
        }
        public int GetTaskStatus(int TaskId)
        {
            return certMgmtDB.GetTaskStatus(TaskId);
        }
        public void UpdateStopStatus(int taskId, int status)
        {
            certMgmtDB.UpdateStopStatus(taskId,status);
        }
        /// <summary>
        /// isEnabled is always assigned by the implementation, because out parameters must be set
        /// before it returns.
        /// </summary>
        public int GetCertificateProvider(int taskId, out bool isEnabled)
        {
            return certMgmtDB.GetCertificateProvider(taskId, out isEnabled);
        }
        public int GetCertificatePolicyTypeCombainedValue(int taskId)
        {
            return certMgmtDB.GetCertificatePolicyTypeCombainedValue(taskId);
        }
        public void CertificateUpdateStatusAuditDetails(int deploymentTaskDetailID, string columnName, string value)
        {
            certMgmtDB.CertificateUpdateStatusAuditDetails(deploymentTaskDetailID, columnName, value);
        }
        public bool EmailNotificationEnabled(int taskId)
        {
            return certMgmtDB.EmailNotificationEnabled(taskId);
        }
        /// <summary>
        /// The returned reader holds an open connection until the caller disposes it.
        /// </summary>
        public IDataReader GetTaskProgress(int taskID, int resultTimeID, string langID)
        {
            return certMgmtDB.GetTaskProgress(taskID, resultTimeID, langID);
        }
        public bool SendOnWarningsError(int taskId, out int warningFailureCount)
        {
            return certMgmtDB.SendOnWarningsError(taskId, out warningFailureCount);
        }
        public string GetCertificateAuthority(int taskID, out bool isDefault, out int providerID)
        {
            return certMgmtDB.GetCertificateAuthority(taskID, out isDefault, out providerID);
        }
        public void UpdateCertificateSslId(int deploymentTaskDetailID, int value)
        {
            certMgmtDB.UpdateCertificateSslId(deploymentTaskDetailID, value);
        }
        public void UpdateCertificateId(int deploymentTaskDetailID, string certId)
        {
            certMgmtDB.UpdateCertificateId(deploymentTaskDetailID, certId);
        }
    }

}
