using System;

namespace Obrefen.MobilePrint.DCEPlugins
{
    /// <summary>
    /// The severity levels for Log. They are ordered from least to most severe.
    /// </summary>
    [Serializable]
    public enum ELogType
    {
        /// <summary>
        /// Debug is 0 and Critical is 4, as the order of declaration sets.
        /// </summary>
        Debug,
        Info,
        /// <summary>
        /// LogWarn is the convenience method that matches this level.
        /// </summary>
        Warning,
        Error,
        Critical
    }

    /// <summary>
    /// The Logging interface provide access to the main DCE logging engine
    /// Created once when the application loads
    /// </summary>
    public interface ILoggingInterface
    {

        #region convenience methods

        /// <summary>
        /// Log a message at the specified log level 
        /// </summary>
        /// <param name="messageFormat">String in the message format understood by the logger.</param>
        /// <param name="args">Any arguments to insert into the string.</param>
        void LogInfo(string messageFormat, params object[] args);

        /// <summary>
        /// Log a message at the specified log level 
        /// </summary>
        /// /// <param name="messageFormat">String in the message format understood by the logger.</param>
        /// <param name="args">Any arguments to insert into the string.</param>
        void LogDebug(string messageFormat, params object[] args);

        /// <summary>
        /// Log a message at the specified log level 
        /// </summary>
        /// <param name="messageFormat">String in the message format understood by the logger.</param>
        /// <param name="args">Any arguments to insert into the string.</param>
        void LogError(string messageFormat, params object[] args);

        /// <summary>
        /// Log a message at the specified log level 
        /// </summary>
        /// /// <param name="messageFormat">String in the message format understood by the logger.</param>
        /// <param name="args">Any arguments to insert into the string.</param>
        void LogCritical(string messageFormat, params object[] args);

        /// <summary>
        /// Log a message at the specified log level 
        /// </summary>
        /// /// <param name="messageFormat">String in the message format understood by the logger.</param>
        /// <param name="args">Any arguments to insert into the string.</param>
        void LogWarn(string messageFormat, params object[] args);
        #endregion

        /// <summary>
        /// Log a message at the specified log level 
        /// </summary>
        /// <param name="logType"></param>
        /// <param name="logMessage"></param>        
        /// <param name="tags"></param>
        void Log(ELogType logType, String logMessage, params String[] tags);

        /// <summary>
        /// Log a message at the specified log level
        /// </summary>
        /// <param name="logType"></param>
        /// <param name="ex"></param>        
        /// <param name="tags"></param>
        void Log(ELogType logType, System.Exception ex, params String[] tags);

        /// <summary>
        /// Log a message at the specified log level 
        /// </summary>
        /// /// /// <param name="logType"></param>
        /// <param name="logMessage"></param>
        /// <param name="ex"></param>        
        /// <param name="tags"></param>
        void Log(ELogType logType, String logMessage, System.Exception ex, params String[] tags);

        /// <summary>
        /// Log a message at the specified log level 
        /// </summary>
        /// <param name="logType"></param>
        /// <param name="logMessage"></param>
        /// <param name="stackLevel"></param>
        /// <param name="tags"></param>
        void Log(ELogType logType, String logMessage, int stackLevel, params String[] tags);

        /// <summary>
        /// Log a message at the specified log level 
        /// </summary>
        /// <param name="logType"></param>
        /// <param name="ex"></param>
        /// <param name="stackLevel"></param>
        /// <param name="tags"></param>
        void Log(ELogType logType, System.Exception ex, int stackLevel, params String[] tags);

        /// <summary>
        /// Log a message at the specified log level 
        /// </summary>
        /// /// <param name="logType"></param>
        /// <param name="logMessage"></param>
        /// <param name="ex"></param>
        /// <param name="stackLevel"></param>
        /// <param name="tags"></param>
        void Log(ELogType logType, String logMessage, System.Exception ex, int stackLevel, params String[] tags);
    }
}
