using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Obrefen.Logging.Core;
using System.Threading;
using Obrefen.MobilePrint.DCEPlugins;
using System.Reflection;

namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// Writes entries through the shared logger, dropping any whose level is above the configured
    /// LogLevel app setting.
    /// </summary>
    public class ClientLogger : ILoggingInterface
    {
        private const string CAT_DEV_INSTALL = "DeviceInstallation";
        private const string LOG_LEVEL_SETTING_KEY = "LogLevel";

        public const string TaskDispatcher = "TaskDispatcher";
        public const string DirectPrint = "DirectPrint";

        private readonly string LogSource;
        private readonly string LogCategory;

        public ClientLogger()
        {            
        }

        public ClientLogger(string logSource, string logCategory)
        {
            this.LogSource = logSource;
            this.LogCategory = logCategory;
        }

        /// <summary>
        /// Reads the setting on every call, so a change to the config value is seen without
        /// caching. A missing, non-numeric or greater-than-5 value falls back to Error.
        /// </summary>
        public static ClientLogLevel CurrentLogLevel
        {
            get
            {
                string strLogLevel = System.Configuration.ConfigurationManager.AppSettings[LOG_LEVEL_SETTING_KEY];

                int nValue;
                bool success = int.TryParse(strLogLevel, out nValue);
                // Only the upper bound is checked, so a negative number is cast through unchanged.
                if (success && nValue <= 5)
                    return (ClientLogLevel)nValue;
                return ClientLogLevel.Error;
            }
        }

        /// <summary>
        /// Messages longer than this many characters are cut to exactly this length.
        /// </summary>
        private static int LogEntrySize = 30720;

        private static object _exceptionLogLock = new object();

        /// <summary>
        /// With no args the message is not passed through string.Format, so stray braces in plain
        /// text are kept as they are. If formatting throws, the unformatted message is returned and
        /// the failure goes to the fallback file.
        /// </summary>
        private static string FormatMessage(string origMsg, params object[] args)
        {
            string newMsg = origMsg;

            if (!string.IsNullOrEmpty(origMsg))
            {
                try
                {
                    if (null != args && args.Length > 0) // If any args are present use them
                    {
                        newMsg = string.Format(origMsg, args);
                    }

                    // Truncate the log message so we don't overflow the log file
                    if (!string.IsNullOrEmpty(newMsg) && newMsg.Length > LogEntrySize)
                        newMsg = newMsg.Substring(0, LogEntrySize);
                }
                catch (Exception exc)
                {
                    // Catch all exceptions if log contains braces and may fail at the format time.
                    HandleLogException(exc);
                }
            }

            return newMsg;

        }

        public static void LogPrefix(string prefix, string entry, string source, ClientLogLevel logLevel = ClientLogLevel.Information, string category = null)
        {
            // Goes through FormatMessage so braces in the entry itself are not read as format
            // items. For example, prefix "Sync" and entry "done" give "[Sync]: done".
            string logMessage = FormatMessage("[{0}]: {1}", prefix, entry);
            Log(logMessage, source, logLevel, category);
        }

        public static void LogInfo(string entry, string source = null, string category = null)
        {
            Log(entry, source, ClientLogLevel.Information, category);
        }
        public static void LogWarning(string entry, string source = null, string category = null)
        {
            Log(entry, source, ClientLogLevel.Warning, category);
        }
        public static void LogError(string entry, string source = null, string category = null)
        {
            Log(entry, source, ClientLogLevel.Error, category);
        }

        public static void LogDeviceInstall(string taskName, string message)
        {
            LogPrefix(taskName ?? "", message, null, ClientLogLevel.Information, CAT_DEV_INSTALL);
        }

        public static void LogDeviceInstallError(
            string taskName, Exception exception, string message)
        {
            LogExceptionWithPrefix(taskName ?? "", exception, message, category: CAT_DEV_INSTALL);
        }

        public static void LogTask(string message)
        {
            LogPrefix(LoggerPrefixes.ScheduleTask.ToString(), message, null, ClientLogLevel.Information);
        }

        public static void LogInfoWithPrefix(LoggerPrefixes prefix, string message)
        {
            LogPrefix(prefix.ToString(), message, null, ClientLogLevel.Information);
        }

        public static void LogExceptionWithPrefix(LoggerPrefixes prefix, Exception exception, string message, string category = null)
        {

            LogExceptionWithPrefix(prefix.ToString(), exception, message, category);
        }

        /// <summary>
        /// Always logs at Error level, using the prefix as the source.
        /// </summary>
        public static void LogExceptionWithPrefix(string prefix, Exception exception, string message, string category = null)
        {
            StringBuilder strBuilder = new StringBuilder();

            strBuilder.AppendLine("[" + prefix + "]::" + message);

            // also if there is exception, add the exception details
            if (exception != null)
            {
                strBuilder.AppendLine("Exception:");
                strBuilder.AppendLine(exception.ToString());
            }
                        
            LogError(strBuilder.ToString(), prefix.ToString(), category);
        }

        public static void Log(string entry, string source = null, ClientLogLevel logLevel = ClientLogLevel.Information, string category = null)
        {
            try
            {

                // A lower ClientLogLevel value means more severe, so an entry passes when its
                // level is at or below the configured one. For example, a Warning entry passes
                // with the default Error setting only if Warning is numerically no greater than
                // Error.
                if (CurrentLogLevel >= logLevel)
                {
                    if (string.IsNullOrEmpty(category))
                        category = "General";                    

                    // Called without args, so this only truncates; instance calls have already
                    // been formatted once.
                    string logMessage = FormatMessage(entry);

                    LogSeverity level = GetLevel(logLevel);

                    // An empty exception and empty properties are passed for every entry.
                    Obrefen.Logging.Core.Logger.Log(level, source, category, new Dictionary<string, string>(), new Exception(""), logMessage);
                }
            }
            catch(Exception ex)
            {
                // Logging must never throw to callers, so any failure is diverted to the fallback
                // file.
                HandleLogException(ex);
            }
        }

        /// <summary>
        /// Writes to Logs\logexception.log beside the entry assembly's folder. Any error here is
        /// swallowed, including a null entry assembly.
        /// </summary>
        private static void HandleLogException(Exception ex)
        {
            const int LOG_FILE_MAX_SIZE = 1024 * 1024; //max log file will not be greater than 1Mb
            string assemblyFileLocation = null;
            string logFile = null;
            try
            {
                assemblyFileLocation = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                logFile = Path.GetFullPath(System.IO.Path.Combine(assemblyFileLocation, "..\\Logs\\logexception.log"));

                string sDateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff(Zz)");

                string content = string.Format("[{0}] {1} {2}", sDateTime, ex, Environment.NewLine);

                // Uses TryEnter without a timeout, so a failure is dropped rather than waiting
                // when another thread is writing.
                if (System.Threading.Monitor.TryEnter(_exceptionLogLock))
                {
                    try
                    {
                        var logFileInfo = new FileInfo(logFile);
                        if (logFileInfo != null)
                        {
                            // Once the file passes 1 MB it is deleted and restarted with this
                            // entry, so it stays near that size.
                            if (logFileInfo.Exists && logFileInfo.Length > LOG_FILE_MAX_SIZE)
                                logFileInfo.Delete();
                        }
                        File.AppendAllText(logFile, content);
                    }
                    finally
                    {
                        Monitor.Exit(_exceptionLogLock);
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Levels not listed here, such as Debug, are logged as Information severity.
        /// </summary>
        private static LogSeverity GetLevel(ClientLogLevel logLevel)
        {
            switch (logLevel)
            {
                case ClientLogLevel.Warning:
                    return LogSeverity.Warning;
                case ClientLogLevel.Error:
                    return LogSeverity.Error;
                case ClientLogLevel.Trace:
                    return LogSeverity.Verbose;
                default:
                    return LogSeverity.Information;
            }
        }

        /// <summary>
        /// Formats with args here; the static Log then only truncates.
        /// </summary>
        public void Log(ClientLogLevel level, string messageFormat, params object[] args)
        {
            ClientLogger.Log(ClientLogger.FormatMessage(messageFormat, args), this.LogSource, level, this.LogCategory);
        }

        #region ILoggingInterface members

        /// <summary>
        /// Critical has no separate level and is logged as Error.
        /// </summary>
        public void LogCritical(string messageFormat, params object[] args)
        {
            this.Log(ClientLogLevel.Error, messageFormat, args);
        }

        public void LogDebug(string messageFormat, params object[] args)
        {
            this.Log(ClientLogLevel.Debug, messageFormat, args);
        }

        public void LogError(string messageFormat, params object[] args)
        {
            this.Log(ClientLogLevel.Error, messageFormat, args);
        }

        public void LogInfo(string messageFormat, params object[] args)
        {
            this.Log(ClientLogLevel.Information, messageFormat, args);
        }

        public void LogWarn(string messageFormat, params object[] args)
        {
            this.Log(ClientLogLevel.Warning, messageFormat, args);
        }

        public void Log(ELogType logType, String logMessage, params String[] tags)
        {
            this.Log(logType, logMessage, null, 0, tags);
        }

        public void Log(ELogType logType, System.Exception ex, params String[] tags)
        {
            this.Log(logType, null, ex, 0, tags);
        }

        public void Log(ELogType logType, String logMessage, System.Exception ex, params String[] tags)
        {
            this.Log(logType, logMessage, ex, 0, tags);
        }

        public void Log(ELogType logType, String logMessage, int stackLevel, params String[] tags)
        {
            this.Log(logType, logMessage, null, stackLevel, tags);
        }

        public void Log(ELogType logType, System.Exception ex, int stackLevel, params String[] tags)
        {
            this.Log(logType, null, ex, stackLevel, tags);
        }

        /// <summary>
        /// Critical is logged as Error; the exception, if any, follows the message; tags are not kept.
        /// </summary>
        public void Log(ELogType logType, String logMessage, System.Exception ex, int stackLevel, params String[] tags)
        {
            ClientLogLevel level = logType == ELogType.Debug ? ClientLogLevel.Debug
                : logType == ELogType.Info ? ClientLogLevel.Information
                : logType == ELogType.Warning ? ClientLogLevel.Warning
                : ClientLogLevel.Error;
            string entry = ex == null ? logMessage : (string.IsNullOrEmpty(logMessage) ? ex.ToString() : logMessage + " " + ex);
            ClientLogger.Log(entry, this.LogSource, level, this.LogCategory);
        }

        #endregion ILoggingInterface members
    }
}
