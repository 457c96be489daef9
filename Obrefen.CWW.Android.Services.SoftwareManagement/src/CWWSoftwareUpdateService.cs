using System;
using System.CodeDom.Compiler;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Web;
using Obrefen.CWW.Android.Services.Business;
using Obrefen.CWW.Android.Services.Entities;

namespace Obrefen.CWW.Android.Services.SoftwareManagement
{
    /// <summary>
    /// One instance per call with concurrent calls allowed, so no member may carry state across
    /// requests.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public class CWWSoftwareUpdateService : ICWWSoftwareUpdateService
    {
        public GetUpdateStatusResponse GetUpdateStatus(GetUpdateStatusRequest request)
        {
            try
            {
                GetUpdateStatusManager updateStatusRequest = new GetUpdateStatusManager(request);
                GetUpdateStatusResponseType GetUpdateStatusResponseOutput = new GetUpdateStatusResponseType();
                SoftwareAvailabilityStatusDetailsType swAvailablityStatusType = new SoftwareAvailabilityStatusDetailsType();
                swAvailablityStatusType.SWPackageName = updateStatusRequest.GetSoftwarePackageName();
                // A null, empty or whitespace package name means no update is offered; any other
                // name is reported as Available.
                swAvailablityStatusType.AvailablityStatus = string.IsNullOrWhiteSpace(swAvailablityStatusType.SWPackageName) ? SoftwareAvailabilityStatusType.Unavailable.ToString() : SoftwareAvailabilityStatusType.Available.ToString();
                GetUpdateStatusResponseOutput.SoftwareAvailabilityStatusDetails = swAvailablityStatusType;
                GetUpdateStatusResponse OutputData = new GetUpdateStatusResponse();
                OutputData.GetUpdateStatusResponse1 = GetUpdateStatusResponseOutput;
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.OK;
                return OutputData;

            }
            catch (Exception ex)
            {
                var exceptionMsg = ex.Message;
                var exceptionType = ExceptionTypes.InternalSeverException;
                // Business code reports known failures as an exception whose message is an
                // ExceptionTypes name; anything else becomes InternalSeverException, and that
                // branch logs the stack trace.
                if (!Enum.TryParse(exceptionMsg, out exceptionType))
                {
                    exceptionType = ExceptionTypes.InternalSeverException;
                }
                ExceptionLoggingHandler<GetUpdateStatusRequest> errorLogger = new ExceptionLoggingHandler<GetUpdateStatusRequest>();
                // Set before the switch, so the 500 status also applies when missing customer data
                // returns an empty response instead of a fault.
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                string exceptionDescription = ExceptionTypeToStringMap.GetExceptionString(exceptionType);

                switch (exceptionType)
                {
                    case ExceptionTypes.InvalidUpgradeDeviceType:
                        errorLogger.LogError(exceptionDescription, request);
                        throw new FaultException<InvalidUpgradeDeviceType>(new InvalidUpgradeDeviceType());
                    case ExceptionTypes.MissingDataInCustomerDatabase:
                        errorLogger.LogError(exceptionDescription, request);
                        // The returned response has no GetUpdateStatusResponse1, so the caller
                        // sees neither Available nor Unavailable.
                        return new GetUpdateStatusResponse(); ;
                    default:
                        errorLogger.LogError(exceptionDescription, request, ex);
                        throw new FaultException<InternalServerError>(new InternalServerError());
                }
            }
        }

        public GetSoftwarePackageResponse GetSoftwarePackage(GetSoftwarePackageRequest request)
        {
            try
            {
                var getSoftwarePackageRequest = new GetSoftwarePackageManager(request);

                var outputData = new GetSoftwarePackageResponse();
                // The manager sets this flag through ref when the download counts as the device's
                // initial package; it only drives the information log below.
                var swDownloadedForDevice = false;

                outputData.GetSoftwarePackageResponse1 = getSoftwarePackageRequest.GetSoftwarePackage(ref swDownloadedForDevice);
                if (swDownloadedForDevice)
                    new EventLogger<GetSoftwarePackageRequest>(request, $"Initial Software Package Downloaded").LogInformation();
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.OK;
                return outputData;
            }
            catch (Exception ex)
            {
                var exceptionMsg = ex.Message;
                var exceptionType = ExceptionTypes.InternalSeverException;
                if (!Enum.TryParse(exceptionMsg, out exceptionType))
                {
                    exceptionType = ExceptionTypes.InternalSeverException;
                }
                var errorLogger = new ExceptionLoggingHandler<GetSoftwarePackageRequest>();
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                string exceptionDescription = ExceptionTypeToStringMap.GetExceptionString(exceptionType);

                switch (exceptionType)
                {
                    case ExceptionTypes.InvalidUpgradeDeviceType:
                        errorLogger.LogError(exceptionDescription, request);
                        throw new FaultException<InvalidUpgradeDeviceType>(new InvalidUpgradeDeviceType());
                    case ExceptionTypes.MissingDataInCustomerDatabase:
                        errorLogger.LogError(exceptionDescription, request);
                        // Missing customer data yields an empty package response with status 500
                        // rather than a fault.
                        return new GetSoftwarePackageResponse();
                    case ExceptionTypes.NoSuchSoftwarePackage:
                        errorLogger.LogError(exceptionDescription, request);
                        throw new FaultException<NoSuchSoftwarePackage>(new NoSuchSoftwarePackage());
                    default:
                        errorLogger.LogError(exceptionDescription, request, ex);
                        throw new FaultException<InternalServerError>(new InternalServerError());
                }
            }
        }

        public ReportSoftwareUpdateStatusResponse ReportSoftwareUpdateStatus(ReportSoftwareUpdateStatusRequest request)
        {
            try
            {
                // Validation runs first, so an unparseable, InProgress or ReadyToSchedule status
                // throws before the manager records anything.
                LogInvalidRequestData(request);
                new ReportSoftwareUpdateStatusManager().ReportSoftwareUpdate(request);
                // No status code is set on success, so the WCF default applies.
                return new ReportSoftwareUpdateStatusResponse();
            }
            catch (Exception ex)
            {
                var exceptionMsg = ex.Message;
                var exceptionType = ExceptionTypes.InternalSeverException;
                if (!Enum.TryParse(exceptionMsg, out exceptionType))
                {
                    exceptionType = ExceptionTypes.InternalSeverException;
                }
                var errorLogger = new ExceptionLoggingHandler<ReportSoftwareUpdateStatusRequest>();
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                string exceptionDescription = ExceptionTypeToStringMap.GetExceptionString(exceptionType);

                switch (exceptionType)
                {
                    // The case order in this switch does not matter, since each value maps to
                    // exactly one branch.
                    case ExceptionTypes.MissingDataInCustomerDatabase:
                        errorLogger.LogError(exceptionDescription, request);
                        return new ReportSoftwareUpdateStatusResponse();
                    case ExceptionTypes.NoSuchSoftwarePackage:
                        errorLogger.LogError(exceptionDescription, request);
                        throw new FaultException<NoSuchSoftwarePackage>(new NoSuchSoftwarePackage());
                    case ExceptionTypes.InvalidUpgradeDeviceType:
                        errorLogger.LogError(exceptionDescription, request);
                        throw new FaultException<InvalidUpgradeDeviceType>(new InvalidUpgradeDeviceType());
                    case ExceptionTypes.InvalidDeviceUpgradeStatus:
                        errorLogger.LogError(exceptionDescription, request);
                        throw new FaultException<InvalidDeviceUpgradeStatus>(new InvalidDeviceUpgradeStatus());
                    default:
                        errorLogger.LogError(exceptionDescription, request, ex);
                        throw new FaultException<InternalServerError>(new InternalServerError());
                }
            }
        }

        /// <summary>
        /// Throws InvalidDeviceUpgradeStatus for a status that does not parse or is InProgress or
        /// ReadyToSchedule; other inconsistencies only log warnings and let the report proceed.
        /// </summary>
        public void LogInvalidRequestData(ReportSoftwareUpdateStatusRequest request)
        {
            DeviceUpgradeStatus upgradeStatus;
            // Parsing ignores case; a numeric string also parses, even one matching no named
            // value, and then passes every check below.
            if (!Enum.TryParse(request.ReportSoftwareUpdateStatusRequest1.UpgradeStatus.DeviceUpgradeStatus, true, out upgradeStatus))
            {
                throw new Exception(ExceptionTypes.InvalidDeviceUpgradeStatus.ToString());
            }
            // Only final outcomes may be reported here; the intermediate states are rejected.
            if ((upgradeStatus == DeviceUpgradeStatus.InProgress) || (upgradeStatus == DeviceUpgradeStatus.ReadyToSchedule))
            {
                throw new Exception(ExceptionTypes.InvalidDeviceUpgradeStatus.ToString());
            }
            if ((upgradeStatus == DeviceUpgradeStatus.Failed) || (upgradeStatus == DeviceUpgradeStatus.Cancelled))
            {
                if (string.IsNullOrWhiteSpace(request.ReportSoftwareUpdateStatusRequest1.UpgradeStatus.DeviceUpgradeFailureReason))
                {
                    new EventLogger<ReportSoftwareUpdateStatusRequest>(request, $"Failure Reason is Empty").LogWarning();
                }
                // A failed or cancelled update should not report a new level; a level that is
                // present is only warned about.
                if (request.ReportSoftwareUpdateStatusRequest1.ReportedSoftwareLevel != null && !string.IsNullOrWhiteSpace(request.ReportSoftwareUpdateStatusRequest1.ReportedSoftwareLevel.SoftwareLevel))
                {
                    new EventLogger<ReportSoftwareUpdateStatusRequest>(request, $"Software Level Not Expected").LogWarning();
                }
            }
            else if ((upgradeStatus == DeviceUpgradeStatus.Completed))
            {
                // A completed update is expected to carry its new level, and a missing level
                // object is treated the same as an empty one.
                if ((request.ReportSoftwareUpdateStatusRequest1.ReportedSoftwareLevel == null) || (string.IsNullOrWhiteSpace(request.ReportSoftwareUpdateStatusRequest1.ReportedSoftwareLevel.SoftwareLevel)))
                {
                    new EventLogger<ReportSoftwareUpdateStatusRequest>(request, $"Software Level is Empty").LogWarning();
                }
                if (!string.IsNullOrWhiteSpace(request.ReportSoftwareUpdateStatusRequest1.UpgradeStatus.DeviceUpgradeFailureReason))
                {
                    new EventLogger<ReportSoftwareUpdateStatusRequest>(request, $"Failure Reason is Not Expected").LogWarning();
                }
            }
        }

        /// <summary>
        /// Same rules as the other overload except that the reported software level is not checked,
        /// since the initial report carries none.
        /// </summary>
        public void LogInvalidRequestData(ReportInitialSoftwareUpdateStatusRequest request)
        {
            DeviceUpgradeStatus upgradeStatus;
            if (!Enum.TryParse(request.ReportInitialSoftwareUpdateStatusRequest1.UpgradeStatus.DeviceUpgradeStatus, true, out upgradeStatus))
            {
                throw new Exception(ExceptionTypes.InvalidDeviceUpgradeStatus.ToString());
            }
            if ((upgradeStatus == DeviceUpgradeStatus.InProgress) || (upgradeStatus == DeviceUpgradeStatus.ReadyToSchedule))
            {
                throw new Exception(ExceptionTypes.InvalidDeviceUpgradeStatus.ToString());
            }
            if ((upgradeStatus == DeviceUpgradeStatus.Failed) || (upgradeStatus == DeviceUpgradeStatus.Cancelled))
            {
                if (string.IsNullOrWhiteSpace(request.ReportInitialSoftwareUpdateStatusRequest1.UpgradeStatus.DeviceUpgradeFailureReason))
                {
                    new EventLogger<ReportInitialSoftwareUpdateStatusRequest>(request, $"Failure Reason is Empty").LogWarning();
                }
            }
            else if ((upgradeStatus == DeviceUpgradeStatus.Completed))
            {
                if (!string.IsNullOrWhiteSpace(request.ReportInitialSoftwareUpdateStatusRequest1.UpgradeStatus.DeviceUpgradeFailureReason))
                {
                    new EventLogger<ReportInitialSoftwareUpdateStatusRequest>(request, $"Failure Reason is Not Expected").LogWarning();
                }
            }
        }

        public ReportSoftwareUpdateStatusResponse ReportInitialSoftwareUpdateStatus(ReportInitialSoftwareUpdateStatusRequest request)
        {
            try
            {
                // Validation must run before processing so a rejected status is never passed on to
                // the manager.
                LogInvalidRequestData(request);

                new ReportInitialSoftwareUpdateStatusManager().ProcessInitialUpdateStatusRequest(request);
                // The logged status is the raw request text, not the parsed value, so its case is
                // as sent by the device.
                new EventLogger<ReportInitialSoftwareUpdateStatusRequest>(request, $"{"Initial Software Update Status:"} : {request.ReportInitialSoftwareUpdateStatusRequest1.UpgradeStatus.DeviceUpgradeStatus}").LogInformation();
                return new ReportSoftwareUpdateStatusResponse();
            }
            catch (Exception ex)
            {
                var exceptionMsg = ex.Message;
                var exceptionType = ExceptionTypes.InternalSeverException;
                if (!Enum.TryParse(exceptionMsg, out exceptionType))
                {
                    exceptionType = ExceptionTypes.InternalSeverException;
                }
                var errorLogger = new ExceptionLoggingHandler<ReportInitialSoftwareUpdateStatusRequest>();
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                string exceptionDescription = ExceptionTypeToStringMap.GetExceptionString(exceptionType);

                switch (exceptionType)
                {
                    case ExceptionTypes.InvalidUpgradeDeviceType:
                        errorLogger.LogError(exceptionDescription, request);
                        throw new FaultException<InvalidUpgradeDeviceType>(new InvalidUpgradeDeviceType());
                    case ExceptionTypes.NoSuchSoftwarePackage:
                        errorLogger.LogError(exceptionDescription, request);
                        throw new FaultException<NoSuchSoftwarePackage>(new NoSuchSoftwarePackage());
                    case ExceptionTypes.InvalidDeviceUpgradeStatus:
                        errorLogger.LogError(exceptionDescription, request);
                        throw new FaultException<InvalidDeviceUpgradeStatus>(new InvalidDeviceUpgradeStatus());
                    default:
                        errorLogger.LogError(exceptionDescription, request, ex);
                        throw new FaultException<InternalServerError>(new InternalServerError());
                }
            }
        }

        public GetInitialUpdateStatusResponse GetInitialUpdateStatus(GetInitialUpdateStatusRequest request)
        {
            try
            {
                GetInitialUpdateStatusManager updateStatusRequest = new GetInitialUpdateStatusManager(request);
                GetUpdateStatusResponseType GetUpdateStatusResponseOutput = new GetUpdateStatusResponseType();
                SoftwareAvailabilityStatusDetailsType swAvailablityStatusType = new SoftwareAvailabilityStatusDetailsType();
                swAvailablityStatusType.SWPackageName = updateStatusRequest.GetInitialSoftwarePackageName();
                // Same availability rule as GetUpdateStatus: a blank package name means
                // Unavailable.
                swAvailablityStatusType.AvailablityStatus = string.IsNullOrWhiteSpace(swAvailablityStatusType.SWPackageName) ? SoftwareAvailabilityStatusType.Unavailable.ToString() : SoftwareAvailabilityStatusType.Available.ToString();
                GetUpdateStatusResponseOutput.SoftwareAvailabilityStatusDetails = swAvailablityStatusType;
                GetInitialUpdateStatusResponse OutputData = new GetInitialUpdateStatusResponse();
                OutputData.GetUpdateStatusResponse = GetUpdateStatusResponseOutput;
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.OK;
                return OutputData;

            }
            catch (Exception ex)
            {
                var exceptionMsg = ex.Message;
                var exceptionType = ExceptionTypes.InternalSeverException;
                if (!Enum.TryParse(exceptionMsg, out exceptionType))
                {
                    exceptionType = ExceptionTypes.InternalSeverException;
                }
                ExceptionLoggingHandler<GetInitialUpdateStatusRequest> errorLogger = new ExceptionLoggingHandler<GetInitialUpdateStatusRequest>();
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                string exceptionDescription = ExceptionTypeToStringMap.GetExceptionString(exceptionType);

                // Only InvalidUpgradeDeviceType gets its own fault here; missing customer data and
                // every other failure become InternalServerError with the stack trace logged.
                if (exceptionType == ExceptionTypes.InvalidUpgradeDeviceType)
                {
                    errorLogger.LogError(exceptionDescription, request);
                    throw new FaultException<InvalidUpgradeDeviceType>(new InvalidUpgradeDeviceType());
                }
                errorLogger.LogError(exceptionDescription, request, ex);
                throw new FaultException<InternalServerError>(new InternalServerError());
            }
        }

        public GetSoftwarePackageChunkCountResponse GetSoftwarePackageChunkCount(GetSoftwarePackageChunkCountRequest request)
        {
            try
            {
                var getSoftwarePackageChunkCountRequest = new GetSoftwarePackageChunkCountRequestManager(request);
                var outputData = new GetSoftwarePackageChunkCountResponse();

                outputData.GetSoftwarePackageChunkCountResponse1 = getSoftwarePackageChunkCountRequest.GetSoftwarePackageChunkCountResponse();
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.OK;
                return outputData;
            }
            catch (Exception ex)
            {
                var exceptionMsg = ex.Message;
                var exceptionType = ExceptionTypes.InternalSeverException;
                if (!Enum.TryParse(exceptionMsg, out exceptionType))
                {
                    exceptionType = ExceptionTypes.InternalSeverException;
                }
                var errorLogger = new ExceptionLoggingHandler<GetSoftwarePackageChunkCountRequest>();
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                string exceptionDescription = ExceptionTypeToStringMap.GetExceptionString(exceptionType);

                switch (exceptionType)
                {
                    // Missing customer data returns an empty chunk-count response with status 500
                    // instead of a fault.
                    case ExceptionTypes.MissingDataInCustomerDatabase:
                        errorLogger.LogError(exceptionDescription, request);
                        return new GetSoftwarePackageChunkCountResponse(); ;
                    case ExceptionTypes.NoSuchSoftwarePackage:
                        errorLogger.LogError(exceptionDescription, request);
                        throw new FaultException<NoSuchSoftwarePackage>(new NoSuchSoftwarePackage());
                    default:
                        errorLogger.LogError(exceptionDescription, request, ex);
                        throw new FaultException<InternalServerError>(new InternalServerError());
                }
            }
        }

        public GetSoftwarePackageChunkResponse GetSoftwarePackageChunk(GetSoftwarePackageChunkRequest request)
        {
            try
            {
                // Set through ref by the manager when the chunk completes the initial package
                // download for the device.
                var swDownloadedForDevice = false;
                var getSoftwarePackageRequest = new GetSoftwarePackageChunkRequestManager(request);

                var outputData = new GetSoftwarePackageChunkResponse();
                outputData.GetSoftwarePackageChunkResponse1 = getSoftwarePackageRequest.GetSoftwarePackageChunk(ref swDownloadedForDevice);
                if (swDownloadedForDevice)
                    new EventLogger<GetSoftwarePackageChunkRequest>(request, $"Initial Software Package Downloaded").LogInformation();

                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.OK;
                return outputData;
            }
            catch (Exception ex)
            {
                var exceptionMsg = ex.Message;
                var exceptionType = ExceptionTypes.InternalSeverException;
                if (!Enum.TryParse(exceptionMsg, out exceptionType))
                {
                    exceptionType = ExceptionTypes.InternalSeverException;
                }
                var errorLogger = new ExceptionLoggingHandler<GetSoftwarePackageChunkRequest>();
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                string exceptionDescription = ExceptionTypeToStringMap.GetExceptionString(exceptionType);

                switch (exceptionType)
                {
                    case ExceptionTypes.MissingDataInCustomerDatabase:
                        errorLogger.LogError(exceptionDescription, request);
                        return new GetSoftwarePackageChunkResponse();
                    case ExceptionTypes.NoSuchSoftwarePackage:
                        errorLogger.LogError(exceptionDescription, request);
                        throw new FaultException<NoSuchSoftwarePackage>(new NoSuchSoftwarePackage());
                    // An invalid chunk ID is logged under its own description but reaches the
                    // caller as the generic InternalServerError fault.
                    case ExceptionTypes.InvalidChunkID:
                        errorLogger.LogError(exceptionDescription, request);
                        throw new FaultException<InternalServerError>(new InternalServerError());
                    default:
                        errorLogger.LogError(exceptionDescription, request, ex);
                        throw new FaultException<InternalServerError>(new InternalServerError());
                }
            }
        }
    }
}
