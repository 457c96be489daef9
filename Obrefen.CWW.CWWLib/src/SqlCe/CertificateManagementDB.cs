using System;
using System.Data;
using Obrefen.CWW.CWWLib.interfaces;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Certificate deployment storage is not available here. Members inside the region throw a
    /// plain Exception, while those after it throw NotImplementedException.
    /// </summary>
    class CertificateManagementDB : BaseDB, Obrefen.CWW.CWWLib.interfaces.ICertificateManagementDB
    {
        public CertificateManagementDB(string Dsn)
            : base(Dsn)
        {
        }

        #region ICertificateManagementDB Members

        public IDataReader GetDeploymentTaskByID(int deploymentTaskID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string GetGlobalSettingsValueByName(string settingName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetPrintersByTaskID(int deploymentTaskID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetCAbyID(string languageId, int CertificateAuthorityID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int UpdateProgress(int TaskID, int status, DateTime EndTime)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdateCertInstallationStatus(int deploymentTaskDetailID, string columnName, int value)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdateCertInstallationStatus(int deploymentTaskDetailID, string columnName, string value)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdatePrinterStatus(int printerID, string columnName, string value)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int GetTaskStatus(int TaskId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdateStopStatus(int taskId, int status)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Throws before setting isEnabled, so callers never get the out value.
        /// </summary>
        public int GetCertificateProvider(int taskId, out bool isEnabled)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
        public int GetCertificatePolicyTypeCombainedValue(int taskId)
        {
            throw new NotImplementedException();
        }

        public void CertificateUpdateStatusAuditDetails(int deploymentTaskDetailID, string columnName, string value)
        {
            throw new NotImplementedException();
        }


        public bool EmailNotificationEnabled(int taskId)
        {
            throw new NotImplementedException();
        }


        public IDataReader GetTaskProgress(int taskID, int resultTimeID, string langID)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Throws before setting warningFailureCount.
        /// </summary>
        public bool SendOnWarningsError(int taskId, out int warningFailureCount)
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// Throws before setting isDefault and providerID.
        /// </summary>
        public string GetCertificateAuthority(int taskID, out bool isDefault, out int providerID)
        {
            throw new NotImplementedException();
        }

        public void UpdateCertificateSslId(int deploymentTaskDetailID, int value)
        {
            throw new NotImplementedException();
        }

        public void UpdateCertificateId(int deploymentTaskDetailID, string certId)
        {
            throw new NotImplementedException();
        }
    }
}
