using Obrefen.Workplace.PrintUtil;
using System;

namespace Obrefen.Workplace.PrintUtil
{
    /// <summary>
    /// PrintUtilLogger
    /// </summary>
    public static class PrintUtilLogger
    {
        /// <summary>
        /// To hold the logger instance
        /// </summary>
        private static IPrintUtilLogger _iLogger;

        /// <summary>
        /// Sets the logger.
        /// </summary>
        /// <param name="iLogger">The i logger.</param>
        public static void SetLogger(IPrintUtilLogger iLogger)
        {
            // One logger per process. Every Log setter and every MicrosoftPackageProcessor
            // constructor overwrites it.
            _iLogger = iLogger;
        }

        /// <summary>
        /// Logs the debug informations.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        public static void LogDebug(string format, params string[] args)
        {
            // Every method here silently drops messages while no logger is set, so logging never
            // throws for lack of a logger.
            if(_iLogger != null)
            {
                _iLogger.LogDebug(format, args);
            }
        }

        /// <summary>
        /// Logs the information.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        public static void LogInfo(string format, params object[] args)
        {
            if (_iLogger != null)
            {
                _iLogger.LogInfo(format, args);
            }
        }

        /// <summary>
        /// Logs the warning informations.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        public static void LogWarning(string format, params object[] args)
        {
            if (_iLogger != null)
            {
                _iLogger.LogWarning(format, args);
            }
        }

        /// <summary>
        /// Logs the error informations.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        public static void LogError(string format, params object[] args)
        {
            if (_iLogger != null)
            {
                _iLogger.LogError(format, args);
            }
        }

        /// <summary>
        /// Passes the exception and message through without format arguments.
        /// </summary>
        public static void LogError(Exception ex, string msg)
        {
            if (_iLogger != null)
            {
                _iLogger.LogError(ex, msg);
            }
        }

        /// <summary>
        /// Logs the exceptions.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <param name="messageFormat">The message format.</param>
        /// <param name="args">The arguments.</param>
        public static void LogException(Exception ex, string messageFormat, params object[] args)
        {
            // This forwards to the logger's LogError; there is no separate exception level.
            if (_iLogger != null)
            {
                _iLogger.LogError(ex, messageFormat, args);
            }
        }
    }    
}
