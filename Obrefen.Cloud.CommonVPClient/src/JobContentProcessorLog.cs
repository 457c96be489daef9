/*
 * Adapts the job content processor's ILogger interface to ClientLogger. Each method formats its
 * text with string.Format and logs it at a fixed level (Debug, Error, Information or Warning)
 * under the single category this instance's constructor set.
 */
using System;
using Obrefen.Workplace.JobContentModifier;

namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// Implement class for logging.
    /// </summary>
    public class JobContentProcessorLog: ILogger
    {
        /// <summary>
        /// log category for this logger.
        /// </summary>
        private string _category = "JobContentProcessor";

        /// <summary>
        /// The private parameterless constructor means callers must name a category; DirectPrint
        /// passes string.Empty.
        /// </summary>
        private JobContentProcessorLog() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="JobContentProcessorLog"/> class.
        /// </summary>
        /// <param name="category">log category.</param>
        public JobContentProcessorLog(string category)
        {
            // Whatever is passed, including null or empty, replaces the field's default.
            _category = category;
        }

        /// <summary>
        /// Output debug log.
        /// </summary>
        /// <param name="format">message format.</param>
        /// <param name="args">message parameters.</param>
        public void LogDebug(string format, params object[] args)
        {
            // A format item with no matching entry in args makes string.Format throw
            // FormatException.
            ClientLogger.Log(string.Format(format, args), _category, ClientLogLevel.Debug, null);
        }

        /// <summary>
        /// Ouput error log.
        /// </summary>
        /// <param name="format">message format.</param>
        /// <param name="args">message parameters.</param>
        public void LogError(string format, params object[] args)
        {
            ClientLogger.Log(string.Format(format, args), _category, ClientLogLevel.Error, null);
        }

        /// <summary>
        /// Ouput error log.
        /// </summary>
        /// <param name="ex">excpeption object.</param>
        /// <param name="format">message format.</param>
        /// <param name="args">message parameters.</param>
        public void LogError(Exception ex, string format, params object[] args)
        {
            // Appends the exception details on two new lines. For the message "Upload failed" and
            // exception text "boom", the entry reads "Upload failed", a line break, "Exception
            // Message: boom,", a line break, then "Exception Stack Trace: " and the stack. A null
            // ex throws NullReferenceException.
            ClientLogger.Log(string.Format(format, args) + string.Format("{0}Exception Message: {1},{2}Exception Stack Trace: {3}", Environment.NewLine, ex.Message, Environment.NewLine, ex.StackTrace), _category, ClientLogLevel.Error, null);
        }

        /// <summary>
        /// Ouput information log.
        /// </summary>
        /// <param name="format">message format.</param>
        /// <param name="args">message parameters.</param>
        public void LogInfo(string format, params object[] args)
        {
            ClientLogger.Log(string.Format(format, args), _category, ClientLogLevel.Information, null);
        }

        /// <summary>
        /// Ouput warning log.
        /// </summary>
        /// <param name="format">message format.</param>
        /// <param name="args">message parameters.</param>
        public void LogWarning(string format, params object[] args)
        {
            ClientLogger.Log(string.Format(format, args), _category, ClientLogLevel.Warning, null);
        }
    }
}
