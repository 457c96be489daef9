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
    /// One service instance is created per call and calls may run concurrently, so the class keeps
    /// no state between requests.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public class CWWSoftwareLevelReportingService : ICWWSoftwareLevelReportingService
    {
        public ReportSoftwareLevelResponse ReportSoftwareLevel(ReportSoftwareLevelRequest request)
        {
            try
            {
                ReportSoftwareLevelRequestManager reportSoftwareLevelRequestManager = new ReportSoftwareLevelRequestManager(request);
                reportSoftwareLevelRequestManager.UpdateAndroidSoftwareLevel();
                ReportSoftwareLevelResponse OutputData = new ReportSoftwareLevelResponse(new VoidResponseType());
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.Accepted;
                return OutputData;

            }
            catch (Exception ex)
            {
                var exceptionMsg = ex.Message;
                var exceptionType = ExceptionTypes.InternalSeverException;
                // The business layer signals known failures by throwing a plain exception whose
                // message is an ExceptionTypes name; any message that does not parse as one falls
                // back to InternalSeverException.
                if (!Enum.TryParse(exceptionMsg, out exceptionType))
                {
                    exceptionType = ExceptionTypes.InternalSeverException;
                }
                ExceptionLoggingHandler<ReportSoftwareLevelRequest> errorLogger = new ExceptionLoggingHandler<ReportSoftwareLevelRequest>();
                // The status is set to 500 before branching, so even the
                // MissingDataInCustomerDatabase path that returns normally answers with 500.
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                string exceptionDescription = ExceptionTypeToStringMap.GetExceptionString(exceptionType);

                // Known failures are logged without the exception, so no stack trace is written
                // for them.
                if (exceptionType == ExceptionTypes.InvalidUpgradeDeviceType)
                {
                    errorLogger.LogError(exceptionDescription, request);
                    throw new FaultException<InvalidUpgradeDeviceType>(new InvalidUpgradeDeviceType());
                }
                else if (exceptionType == ExceptionTypes.MissingDataInCustomerDatabase)
                {
                    errorLogger.LogError(exceptionDescription, request);
                    // Missing customer data is not surfaced as a fault; the caller gets an empty
                    // void response.
                    return new ReportSoftwareLevelResponse(new VoidResponseType()); ;
                }
                errorLogger.LogError(exceptionDescription, request, ex);
                throw new FaultException<InternalServerError>(new InternalServerError());
            }
        }
    }
}
