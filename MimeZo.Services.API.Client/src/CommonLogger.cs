/*
 * Turns an exception into one text block of its message, inner message and stack trace, adding
 * each part only when present. It sends the block to the logging service as an Error entry of type
 * "eventviewer", and a failed send surfaces as an exception from LogErrors.
 */
using System;

namespace MimeZo.Services.API.Client
{
    public class CommonLogger
    {
        public static void LogErrors(string exceptionMessage, Exception ex)
        {
            if (!string.IsNullOrEmpty(ex.Message))
                exceptionMessage = exceptionMessage + "Exception Message" + ex.Message + "\n";
            if (ex.InnerException != null)
                exceptionMessage = exceptionMessage + "Exception Inner Message " + ex.InnerException.Message + "\n";
            if (ex.StackTrace != null)
                exceptionMessage = exceptionMessage + "Exception StackTrace " + ex.StackTrace.ToString() + "\n";
            LoggingServiceClient.LogMessageAsync("Error", "Obrefen CentreWare Web", exceptionMessage, 0, "", "eventviewer");
        }
    }
}
