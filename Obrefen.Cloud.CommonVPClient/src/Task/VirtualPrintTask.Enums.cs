using System;
using Obrefen;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Job print path enumeration.
    /// </summary>
    public enum JobPrintPath
    {
        /// <summary>
        /// Not set: the job did not go through a print path.
        /// </summary>
        Unknown,
        /// <summary>
        /// Driver-less direct print.
        /// </summary>
        DirectPrint,
        /// <summary>
        /// Driver-less agent-less print via cloud.
        /// </summary>
        AgentlessPrint,
        /// <summary>
        /// Document upload print using driver.
        /// </summary>
        DocumentUpload,
    }

    /// <summary>
    /// Virual print task states.
    /// </summary>
    public enum VirtualPrintTaskState
    {
        /// <summary>
        /// Not run state.
        /// </summary>
        Ready,
        /// <summary>
        /// Running state.
        /// </summary>
        Running,
        /// <summary>
        /// Completed state.
        /// </summary>
        Completed,
    }

    /// <summary>
    /// Job submission status related to virtual print report.
    /// </summary>
    public enum JobSubmissionStatusType
    {
        /// <summary>
        /// Succeed.
        /// </summary>
        Succeed = 0,
        /// <summary>
        /// Authentication Error.
        /// </summary>
        AuthenticationError = 1,
        /// <summary>
        /// Network Error.
        /// </summary>
        NetworkError = 2,
        /// <summary>
        /// Cloud Error.
        /// </summary>
        CloudError = 3,
        /// <summary>
        /// Other.
        /// </summary>
        Unknown = 4,
        /// <summary>
        /// Offline ,CloudError
        /// </summary>
        OfflineCloud = 5,
        /// <summary>
        /// Offline ,WEB
        /// </summary>
        OfflineWeb = 6,
        /// <summary>
        /// Zero length file to print.
        /// </summary>
        ZeroLengthDocument = 7,
        /// <summary>
        /// Authentication Error.
        /// </summary>
        AuthenticationErrorForHomeWorker = 8,
        /// <summary>
        /// Network Error.
        /// </summary>
        NetworkErrorForHomeWorker = 9,
        /// <summary>
        ///  Cloud Error.
        /// </summary>
        CloudErrorForHomeWorker = 10,
        /// <summary>
        /// Succeed.
        /// </summary>
        SuccessForHomeWorker = 11,

        /// <summary>
        /// Offline ,CloudError
        /// </summary>
        OfflineCloudForHomeWorker = 12,

        /// <summary>
        /// Offline ,WEB
        /// </summary>
        OfflineWebForHomeWorker = 13,
        /// <summary>
        /// Canceled HomeWorker Job.
        /// </summary>
        CanceledHomeWorker = 14,

        /// <summary>
        /// LPO file limit exceeded error
        /// </summary>
        LPOFileSizeLimitError = 15,

        /// <summary>
        /// There was an automatic print failure.
        /// </summary>
        DirectPrintError = 16

    }

    /// <summary>
    /// Workflow branch.
    /// </summary>
    public enum SubmitWorkflow
    {
        /// <summary>
        /// Refer to jobReceiptMetaData.version section in jobDesription.xml file.
        /// </summary>
        Unknown,
        /// <summary>
        /// Upload.
        /// </summary>
        Upload,
        /// <summary>
        /// Upload Processed for Direct printing.
        /// </summary>
        DirectPrint,
        /// <summary>
        /// Offline Cloud.
        /// </summary>
        OfflineCloud,
        /// <summary>
        /// Offline Web.
        /// </summary>
        OfflineWeb,
        /// <summary>
        /// Offline Expired.
        /// </summary>
        OfflineExpired,
        /// <summary>
        /// Offline Sync Action.
        /// </summary>
        OfflineSyncAction,
        /// <summary>
        /// Upload.
        /// </summary>
        UploadJobDetailsForHomeWorker,
        /// <summary>
        /// Offline Cloud.
        /// </summary>
        OfflineCloudForHomeWorker,
        /// <summary>
        /// Offline Web.
        /// </summary>
        OfflineWebForHomeWorker,
        /// <summary>
        /// Offline Expired.
        /// </summary>
        OfflineExpiredForHomeWorker,
        /// <summary>
        /// Offline Sync Action.
        /// </summary>
        OfflineSyncActionForHomeWorker,
        /// <summary>
        /// Cancled Homework Job.
            /// </summary>
        CanceledHomeWorkerJob
    }
}
