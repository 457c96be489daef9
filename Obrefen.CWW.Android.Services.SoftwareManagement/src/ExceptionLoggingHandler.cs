using System;
using Obrefen.CWW.Android.Services.Entities;


namespace Obrefen.CWW.Android.Services.SoftwareManagement
{
    /// <summary>
    /// The type parameter named request is the request type whose data is attached to each log
    /// entry.
    /// </summary>
    public class ExceptionLoggingHandler<request>
    {
        /// <summary>
        /// A null exception falls back to the plain description, so callers may pass null here.
        /// </summary>
        public void LogError(string errorDescription, request requestdata, Exception internalError)
        {
            EventLogger<request> eventLogger = null;
            if (internalError != null)
            {
                // Only the stack trace is appended, not the exception message; for mapped failures
                // the message is already the type name behind the description.
                eventLogger = new EventLogger<request>(requestdata, errorDescription + "\n Error Details:" + internalError.StackTrace);
            }
            else
            {
                eventLogger = new EventLogger<request>(requestdata, errorDescription);
            }
            eventLogger.LogError();
        }

        public void LogError(string errorDescription, request requestdata)
        {
            var eventLogger = new EventLogger<request>(requestdata, errorDescription);
            eventLogger.LogError();
        }

        /// <summary>
        /// Same as LogError with an exception, but at warning level; its separator has two spaces
        /// after the newline where LogError has one.
        /// </summary>
        public void LogWarning(string errorDescription, request requestdata, Exception internalError)
        {
            EventLogger<request> eventLogger = null;
            if (internalError != null)
            {
                eventLogger = new EventLogger<request>(requestdata, errorDescription + "\n  Error Details:" + internalError.StackTrace);
            }
            else
            {
                eventLogger = new EventLogger<request>(requestdata, errorDescription);
            }
            eventLogger.LogWarning();
        }

        public void LogWarning(string errorDescription, request requestdata)
        {
            var eventLogger = new EventLogger<request>(requestdata, errorDescription);
            eventLogger.LogWarning();
        }
    }
}
