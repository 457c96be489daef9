using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib;
using MimeZo.Models;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Interface for building deployment task
    /// </summary>
    public interface IDeploymentTask
    {
        /// <summary>
        /// Get all deployment tasks
        /// </summary>
        /// <returns></returns>
        IList<DeploymentTask> GetAll();
        /// <summary>
        /// To get certificate task result
        /// </summary>
        /// <param name="TaskId"></param>
        /// <returns></returns>
        IList<TaskResult> GetCertificateTaskResult(int TaskId, int resultTimeID);
        /// <summary>
        /// To get certificate task result for status audit report
        /// </summary>
        /// <param name="TaskId"></param>
        /// <returns></returns>
        IList<TaskResultStatusAudit> GetCertificateTaskResultForStatusAudit(int TaskId, int resultTimeID);
        /// <summary>
        /// To get certificate task result for clean Up report
        /// </summary>
        /// <param name="TaskId"></param>
        /// <returns></returns>
        IList<TaskResultStatusAudit> GetCertificateTaskResultForCleanUp(int TaskId, int resultTimeID);
        /// <summary>
        /// Save deployment task
        /// </summary>
        /// <param name="deploymentTask"></param>
        int SaveDeploymentTask(DeploymentTask deploymentTask);
        /// <summary>
        /// Get deployment task by Id
        /// </summary>
        /// <param name="deploymentTaskId"></param>
        /// <returns></returns>
        DeploymentTask GetDeploymentTaskById(int deploymentTaskId);
        /// <summary>
        /// Check is valid name
        /// </summary>
        /// <param name="taskName"></param>
        /// <param name="taskId"></param>
        /// <returns></returns>
        bool IsValidName(String taskName, int taskId);
        /// <summary>
        /// Delete a deployment task
        /// </summary>
        /// <param name="Ids"></param>
        void DeleteDeploymentTask(string Ids);
        /// <summary>
        /// To Stop a deployment task
        /// </summary>
        /// <param name="Ids"></param>
        void StopDeploymentTask(string Ids);
        /// <summary>
        /// To restart a certificate task
        /// </summary>
        /// <param name="Id"></param>
        void RestartTask(int Id);
        /// <summary>
        /// To get certificate task progress
        /// </summary>
        /// <param name="taskID"></param>
        /// <param name="resultTimeID"></param>
        /// <returns></returns>
        DeploymentTask GetTaskProgress(int taskID, int resultTimeID);
        /// <summary>
        /// To get policy run dates
        /// </summary>
        /// <param name="taskID"></param>
        /// <returns></returns>
        List<KeyValuePair<int, DateTime>> GetRunDatesByTaskID(int taskID);
        /// <summary>
        /// To get cert task result for export
        /// </summary>
        /// <param name="taskID"></param>
        /// <returns></returns>
        string GetCertificateTaskResultForExport(int taskID, int resiltTimeID);
        /// <summary>
        /// To get cert instally time result for Export
        /// </summary>
        /// <param name="taskID"></param>
        /// <param name="resultTimeID"></param>
        /// <returns></returns>
        string GetCertificateAuditnInstallForExport(int taskID, int resultTimeID);
        /// <summary>
        /// To get cert task status
        /// </summary>
        /// <param name="taskID"></param>
        /// <returns></returns>
        int GetCertificateTaskStatus(int taskID);
        /// <summary>
        /// To Get certificate request by task id
        /// </summary>
        /// <param name="taskID"></param>
        /// <param name="certificateProvider"></param>
        /// <returns></returns>
        DeploymentTask GetCertificateRequestByTaskID(int taskID, CertificateProvider certificateProvider = CertificateProvider.InHouse);
        /// <summary>
        /// To get certificate Type
        /// </summary>
        /// <param name="objDT"></param>
        /// <returns></returns>
        CertificateType GetCertificateType(DeploymentTask objDT);
        /// <summary>
        /// To Get certificate policy type
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        CertificatePolicyType GetCertificatePolicyType(int taskId);
        /// <summary>
        /// To get certificate status Result for export
        /// </summary>
        /// <param name="taskID"></param>
        /// <param name="resultTimeID"></param>
        /// <returns></returns>
        string GetCertificateStatusResultForExport(int taskID, int resultTimeID);
        /// <summary>
        /// To get certificate cleanup result for export
        /// </summary>
        /// <param name="taskID"></param>
        /// <param name="resultTimeID"></param>
        /// <returns></returns>
        string GetCertificateCleanupResultForExport(int taskID, int resultTimeID);
        /// <summary>
        /// To update policy status
        /// </summary>
        /// <param name="policyId"></param>
        /// <param name="IsEnabled"></param>
        void UpdateLicencePolicyStatus(int policyId, bool IsEnabled);
        /// <summary>
        /// To get policy by id
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        CertificatePolicyStatistics GetPolicyById(int taskId);

    }
}
