using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using Obrefen.DeviceManagement.Business.Devices;
using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.DeviceManagement.Services.ErrorHandling
{
    /// <summary>The fault detail the services send when an operation fails.</summary>
    [DataContract]
    public class CustomFaultException
    {
        [DataMember]
        public ErrorType ErrorType { get; set; }

        [DataMember]
        public string Message { get; set; }
    }

    /// <summary>Turns an operation's failure into the CustomFaultException fault its contract declares.</summary>
    public static class ErrorManager
    {
        /// <summary>
        /// Throws the fault for the exception: a broken business rule is a Business error, a
        /// device-management failure an Application error, anything else a System error.
        /// </summary>
        public static void ThrowFaultError(Exception ex)
        {
            ErrorType errorType = ex is BusinessException ? ErrorType.Business
                : ex is DMException ? ErrorType.Application
                : ErrorType.System;
            CustomFaultException detail = new CustomFaultException { ErrorType = errorType, Message = ex.Message };
            throw new FaultException<CustomFaultException>(detail, new FaultReason(ex.Message));
        }
    }
}
