using System.Collections.Generic;
using MimeZo.Domain.Interfaces;
using MimeZo.Models;
using MimeZo.Repository;
using MimeZo.Internationalization;
using System;

namespace MimeZo.Domain
{
    public class DeploymentTaskManager : Interfaces.IDeploymentTask
    {
        DeploymentTaskDB _DeploymentTask;
        public DeploymentTaskManager()
        {
            _DeploymentTask = new DeploymentTaskDB();
        }
        public IList<MimeZo.Models.DeploymentTask> GetAll()
        {
            return _DeploymentTask.GetAll(StringLocalizer.getLanguageID());
        }

        public IList<MimeZo.Models.TaskResult> GetCertificateTaskResult(int taskId, int resultTimeID)
        {
            return _DeploymentTask.GetCertificateTaskResult(taskId, resultTimeID);
        }

        public IList<MimeZo.Models.TaskResultStatusAudit> GetCertificateTaskResultForStatusAudit(int taskId, int resultTimeID)
        {
            return _DeploymentTask.GetCertificateTaskResultForStatusAudit(taskId,resultTimeID,StringLocalizer.getLanguageID());
        }

        public IList<MimeZo.Models.TaskResultStatusAudit> GetCertificateTaskResultForCleanUp(int taskId, int resultTimeID)
        {
            return _DeploymentTask.GetCertificateTaskResultForCleanUp(taskId, resultTimeID,StringLocalizer.getLanguageID());
        }

        /// <summary>
        /// Encrypts both admin secrets on the caller's own object before saving, so after this call
        /// the passed object holds the encrypted values. AdminAccess must not be null.
        /// </summary>
        public int SaveDeploymentTask(MimeZo.Models.DeploymentTask deploymentTask)
        {
            deploymentTask.AdminAccess.AdminCodeword = MimeZo.Domain.Crypt.encryptString(deploymentTask.AdminAccess.AdminCodeword);
            deploymentTask.AdminAccess.CurrentAdminPW = MimeZo.Domain.Crypt.encryptString(deploymentTask.AdminAccess.CurrentAdminPW);
            return _DeploymentTask.SaveDeploymentTask(deploymentTask);
        }

        public bool IsValidName(string taskName, int taskId)
        {
            return _DeploymentTask.IsValidName(taskName, taskId);
        }

        public void DeleteDeploymentTask(string Ids)
        {
            _DeploymentTask.DeleteDeploymentTask(Ids);
        }

        public void StopDeploymentTask(string Ids)
        {
            _DeploymentTask.StopDeploymentTask(Ids);
        }

        public void RestartTask(int Id)
        {
            _DeploymentTask.RestartTask(Id);
        }

        public  DeploymentTask GetTaskProgress(int taskID, int resultTimeID)
        {
            return _DeploymentTask.GetTaskProgress(taskID, resultTimeID, StringLocalizer.getLanguageID());
        }

        /// <summary>
        /// Reverses the encryption applied in SaveDeploymentTask, so callers receive the secrets in
        /// plain form. The repository must return a task with AdminAccess set.
        /// </summary>
        public DeploymentTask GetDeploymentTaskById(int taskID)
        {
            Models.DeploymentTask dt = new Models.DeploymentTask();

            dt = _DeploymentTask.GetDeploymentTaskById(taskID);
            dt.AdminAccess.AdminCodeword = MimeZo.Domain.Crypt.decryptString(dt.AdminAccess.AdminCodeword);
            dt.AdminAccess.CurrentAdminPW = MimeZo.Domain.Crypt.decryptString(dt.AdminAccess.CurrentAdminPW);
            return dt;
        }

        public DeploymentTask GetCertificateRequestByTaskID(int taskID, Obrefen.CWW.CWWLib.CertificateProvider certificateProvider = Obrefen.CWW.CWWLib.CertificateProvider.None)
        {
            DeploymentTask dt = new DeploymentTask();
            return _DeploymentTask.GetCertificateRequestByTaskID(taskID, certificateProvider);
        }


        public List<KeyValuePair<int,DateTime>> GetRunDatesByTaskID(int taskID)
        {
            return _DeploymentTask.GetRunDatesByTaskID(taskID);
        }

        public string GetCertificateTaskResultForExport(int taskID, int resultTimeID)
        {
            return _DeploymentTask.GetCertificateTaskResultForExport(taskID, resultTimeID, StringLocalizer.getLanguageID());
        }

        public string GetCertificateAuditnInstallForExport(int taskID, int resultTimeID)
        {
            return _DeploymentTask.GetCertificateAuditnInstallForExport(taskID, resultTimeID, StringLocalizer.getLanguageID());
        }

        public int GetCertificateTaskStatus(int taskID)
        {
            return _DeploymentTask.GetTaskStatus(taskID);
        }

        public CertificateType GetCertificateType(DeploymentTask objDT)
        {
            return _DeploymentTask.GetTypeString(objDT);
        }

        public CertificatePolicyType GetCertificatePolicyType(int taskID)
        {
            return _DeploymentTask.GetCertificatePolicyType(taskID);
        }

        public string GetCertificateStatusResultForExport(int taskID, int resultTimeID)
        {
            return _DeploymentTask.GetCertificateStatusResultForExport(taskID, resultTimeID, StringLocalizer.getLanguageID());
        }

        public string GetCertificateCleanupResultForExport(int taskID, int resultTimeID)
        {
            return _DeploymentTask.GetCertificateCleanupResultForExport(taskID, resultTimeID, StringLocalizer.getLanguageID());
        }

        public void UpdateLicencePolicyStatus(int policyID, bool IsEnabled)
        {
            _DeploymentTask.UpdateLicencePolicyStatus(policyID, IsEnabled);
        }

        public CertificatePolicyStatistics GetPolicyById(int taskId)
        {
            return _DeploymentTask.GetPolicyById(taskId);
        }
    }
}
