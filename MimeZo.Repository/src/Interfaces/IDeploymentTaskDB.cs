using MimeZo.Models;
using MimeZo.ServiceWrapper;
using Obrefen.CWW.CWWLib;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for DeploymentTaskDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.DeploymentTaskDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IDeploymentTaskDB
    {
        IDataReader GetAll(string langID);
        IDataReader GetCertificateTaskResult(int cdt_id, int resultTimeID);
        IDataReader GetCertificateTaskResultForStatusAudit(int cdt_id, int resultTimeID, string langId);
        IDataReader GetCertificateTaskResultForForCleanUP(int cdt_id, int resultTimeID, string langId);
        bool IsValidName(string tName, int taskId);
        int SaveDeploymentTask(DeploymentTask deploymentTask);
        void SaveAdminAccess(DeploymentTask deploymentTask);
        void DeleteDeploymentTask(int Id);
        void StopDeploymentTask(int ID);
        void RestartTask(int Id);
        IDataReader GetTaskProgress(int taskID, int resultTimeID, string langID);
        IDataReader GetDeploymentTaskById(int deploymentTask);
        IDataReader GetCertificateRequestByTaskID(int taskID);
        IDataReader GetGroupByTaskId(int taskId);
        IDataReader GetPrinters(List<int> groups);
        DateTime GetDateScheduled(int policyId);
        IDataReader GetCredentialsById(Guid AdminAccessID);
        IDataReader GetRunDatesByTaskID(int taskID);
        DataSet GetCertificateTaskResultForExport(int taskID, int resultTimeID, string langID);
        int GetTaskStatus(int taskId);
        DataSet GetCertificateStatusResultForExport(int taskID, int resultTimeID, bool ConfigureHTTPS, bool Configure8021x, string langID);
        DataSet GetCertificateCleanupResultForExport(int taskID, int resultTimeID, string langID);
        void UpdateLicencePolicyStatus(int policyID, bool IsEnabled, int deploymentPolicyType);
        IDataReader GetPolicyByID(int policyId);
        int GetCertificateProviderId(int certAuthorityId);
    }
}
