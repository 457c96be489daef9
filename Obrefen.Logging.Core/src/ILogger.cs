using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Obrefen.Logging.Core
{
    /// <summary>
    /// Every severity level has the same family of overloads: a plain message, a format string with
    /// arguments, a Category variant, a Source variant, and Pii variants. The Pii variants take a
    /// finished message rather than a format string, plus the exact parts of that message to hide.
    /// Log and LogPii are the general forms that take severity, source, category, extended
    /// properties and an exception together. LogActivity and LogActivityPii accept the activity id
    /// either as a string or as a Guid. A new level-specific method needs its plain, format,
    /// Category, Source and Pii variants added for all five levels to keep the set uniform.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Enables PII Scrubbing, disabled by default.
        /// If PII is detection, exceptions could be logged.
        /// </summary>
        bool SecurePiiEnabled { get; set; }

        /// <summary>
        /// (optional) Provided salt for hashing PII. If not provided PII will be redacted before logging.
        /// </summary>
        string SaltForHashingPii { get; set; }
        
        /// <summary>
        /// Regular expression patterns, as strings, used to find PII that the caller has not
        /// listed. In PiiScrubber a null list means the built-in email, IPv4 and MAC address
        /// detection is used. Any non-null list, even an empty one, replaces those built-ins
        /// entirely, so an empty list finds nothing by pattern. Blank patterns are skipped. A
        /// pattern that fails to parse or times out is skipped on its own, and the remaining
        /// patterns still run.
        /// </summary>
        IEnumerable<string> RegexForPii { get; set; }

        /// <summary>
        /// Use to output critical information that requires the user's immediate attention.
        /// </summary>
        /// <param name="message">The message to include in the log entry</param>
        void LogCritical(string message);

        /// <summary>
        /// Use to output critical information that requires the user's immediate attention.
        /// </summary>
        /// <param name="messageFormat">Writes out the text representation of the specified object, followed by the current line terminator</param>
        /// <param name="formatArgs">An object to format and output</param>
        void LogCritical(string messageFormat, params object[] formatArgs);

        /// <summary>
        /// Use to output critical information that requires the user's immediate attention.
        /// </summary>
        /// <param name="category">The category for the message.</param>
        /// <param name="messageFormat">Writes out the text representation of the specified object, followed by the current line terminator</param>
        /// <param name="formatArgs">An object to format and output</param>
        void LogCriticalCategory(string category, string messageFormat, params object[] formatArgs);

        /// <summary>
        /// Use to output critical information that requires the user's immediate attention.
        /// PII will be hashed and salted. If it can't be scrubbed for any reason, message will be dropped.
        /// </summary>
        /// <param name="message">The message to include in the log entry</param>
        /// <param name="pii">List of part from message to hash and salt for logging</param>
        void LogCriticalPii(string message, IEnumerable<string> pii);

        /// <summary>
        /// Use to output critical information that requires the user's immediate attention.
        /// </summary>
        /// <param name="source">Suggested usage: The method name that is triggering the log.</param>
        /// <param name="messageFormat">Writes out the text representation of the specified object, followed by the current line terminator</param>
        /// <param name="formatArgs">An object to format and output</param>
        void LogCriticalSource(string source, string messageFormat, params object[] formatArgs);

        /// <summary>
        /// Use to output critical information that requires the user's immediate attention.
        /// PII will be hashed and salted. If it can't be scrubbed for any reason, message will be dropped.
        /// </summary>
        /// <param name="source">Suggested usage: The method name that is triggering the log.</param>
        /// <param name="message">The message to include in the log entry</param>
        /// <param name="pii">List of part from message to hash and salt for logging</param>
        void LogCriticalSourcePii(string source, string message, IEnumerable<string> pii);

        /// <summary>
        /// Use to output significant errors, or when the application encounters unexpected but manageable circumstances.
        /// </summary>
        /// <param name="message">The message to include in the log entry</param>
        void LogError(string message);

        /// <summary>
        /// Use to output significant errors, or when the application encounters unexpected but manageable circumstances.
        /// </summary>
        /// <param name="messageFormat">Writes out the text representation of the specified object, followed by the current line terminator</param>
        /// <param name="formatArgs">An object to format and output</param>
        void LogError(string messageFormat, params object[] formatArgs);

        /// <summary>
        /// Use to output significant errors, or when the application encounters unexpected but manageable circumstances.
        /// </summary>
        /// <param name="category">The category for the message.</param>
        /// <param name="messageFormat">Writes out the text representation of the specified object, followed by the current line terminator</param>
        /// <param name="formatArgs">An object to format and output</param>
        void LogErrorCategory(string category, string messageFormat, params object[] formatArgs);

        /// <summary>
        /// Use to output significant errors, or when the application encounters unexpected but manageable circumstances.
        /// PII will be hashed and salted. If it can't be scrubbed for any reason, message will be dropped.
        /// </summary>
        /// <param name="message">The message to include in the log entry</param>
        /// <param name="pii">List of part from message to hash and salt for logging</param>
        void LogErrorPii(string message, IEnumerable<string> pii);

        /// <summary>
        /// Use to output significant errors, or when the application encounters unexpected but manageable circumstances.
        /// </summary>
        /// <param name="source">Suggested usage: The method name that is triggering the log.</param>
        /// <param name="messageFormat">Writes out the text representation of the specified object, followed by the current line terminator</param>
        /// <param name="formatArgs">An object to format and output</param>
        void LogErrorSource(string source, string messageFormat, params object[] formatArgs);

        /// <summary>
        /// Use to output significant errors, or when the application encounters unexpected but manageable circumstances.
        /// PII will be hashed and salted. If it can't be scrubbed for any reason, message will be dropped.
        /// </summary>
        /// <param name="source">Suggested usage: The method name that is triggering the log.</param>
        /// <param name="message">The message to include in the log entry</param>
        /// <param name="pii">List of part from message to hash and salt for logging</param>
        void LogErrorSourcePii(string source, string message, IEnumerable<string> pii);

        /// <summary>
        /// Use to output significant errors, or when the application encounters unexpected but manageable circumstances.
        /// </summary>
        /// <param name="exception">Exception to log</param>
        void LogException(Exception exception);

        /// <summary>
        /// Use to output significant errors, or when the application encounters unexpected but manageable circumstances.
        /// </summary>
        /// <param name="exception">Exception to log</param>
        /// <param name="message">The message to include in the log entry</param>
        void LogException(Exception exception, string message);

        /// <summary>
        /// Use to output significant errors, or when the application encounters unexpected but manageable circumstances.
        /// </summary>
        /// <param name="exception">Exception to log</param>
        /// <param name="messageFormat">Writes out the text representation of the specified object, followed by the current line terminator</param>
        /// <param name="formatArgs">An object to format and output</param>
        void LogException(Exception exception, string messageFormat, params object[] formatArgs);

        /// <summary>
        /// Use to output significant errors, or when the application encounters unexpected but manageable circumstances.
        /// </summary>
        /// <param name="category">The category for the message.</param>
        /// <param name="exception">Exception to log</param>
        /// <param name="messageFormat">Writes out the text representation of the specified object, followed by the current line terminator</param>
        /// <param name="formatArgs">An object to format and output</param>
        void LogExceptionCategory(string category, Exception exception, string messageFormat, params object[] formatArgs);

        /// <summary>
        /// Use to output significant errors, or when the application encounters unexpected but manageable circumstances.
        /// PII will be hashed and salted. If it can't be scrubbed for any reason, message and possibly exception will be dropped.
        /// </summary>
        /// <param name="exception">Exception to log</param>
        /// <param name="message">The message to include in the log entry</param>
        /// <param name="pii">List of part from message to hash and salt for logging</param>
        void LogExceptionPii(Exception exception, string message, IEnumerable<string> pii);

        /// <summary>
        /// Use to output significant errors, or when the application encounters unexpected but manageable circumstances.
        /// </summary>
        /// <param name="source">Suggested usage: The method name that is triggering the log.</param>
        /// <param name="exception">Exception to log</param>
        /// <param name="messageFormat">Writes out the text representation of the specified object, followed by the current line terminator</param>
        /// <param name="formatArgs">An object to format and output</param>
        void LogExceptionSource(string source, Exception exception, string messageFormat, params object[] formatArgs);

        /// <summary>
        /// Use to output significant errors, or when the application encounters unexpected but manageable circumstances.
        /// PII will be hashed and salted. If it can't be scrubbed for any reason, message and possibly exception will be dropped.
        /// </summary>
        /// <param name="source">Suggested usage: The method name that is triggering the log.</param>
        /// <param name="exception">Exception to log</param>
        /// <param name="message">The message to include in the log entry</param>
        /// <param name="pii">List of part from message to hash and salt for logging</param>
        void LogExceptionSourcePii(string source, Exception exception, string message, IEnumerable<string> pii);

        /// <summary>
        /// Use to output significant user-triggered actions.
        /// </summary>
        /// <param name="message">The message to include in the log entry</param>
        void LogInfo(string message);

        /// <summary>
        /// Use to output significant user-triggered actions.
        /// </summary>
        /// <param name="messageFormat">Writes out the text representation of the specified object, followed by the current line terminator</param>
        /// <param name="formatArgs">An object to format and output</param>
        void LogInfo(string messageFormat, params object[] formatArgs);

        /// <summary>
        /// Use to output significant user-triggered actions.
        /// </summary>
        /// <param name="category">The category for the message.</param>
        /// <param name="messageFormat">Writes out the text representation of the specified object, followed by the current line terminator</param>
        /// <param name="formatArgs">An object to format and output</param>
        void LogInfoCategory(string category, string messageFormat, params object[] formatArgs);

        /// <summary>
        /// Use to output significant user-triggered actions.
        /// PII will be hashed and salted. If it can't be scrubbed for any reason, message will be dropped.
        /// </summary>
        /// <param name="message">The message to include in the log entry</param>
        /// <param name="pii">List of part from message to hash and salt for logging</param>
        void LogInfoPii(string message, IEnumerable<string> pii);

        /// <summary>
        /// Use to output significant user-triggered actions.
        /// </summary>
        /// <param name="source">Suggested usage: The method name that is triggering the log.</param>
        /// <param name="messageFormat">Writes out the text representation of the specified object, followed by the current line terminator</param>
        /// <param name="formatArgs">An object to format and output</param>
        void LogInfoSource(string source, string messageFormat, params object[] formatArgs);

        /// <summary>
        /// Use to output significant user-triggered actions.
        /// PII will be hashed and salted. If it can't be scrubbed for any reason, message will be dropped.
        /// </summary>
        /// <param name="source">Suggested usage: The method name that is triggering the log.</param>
        /// <param name="message">The message to include in the log entry</param>
        /// <param name="pii">List of part from message to hash and salt for logging</param>
        void LogInfoSourcePii(string source, string message, IEnumerable<string> pii);

        /// <summary>
        /// Use to output extensive information for diagnostics/debugging purposes.
        /// </summary>
        /// <param name="message">The message to include in the log entry</param>
        void LogVerbose(string message);

        /// <summary>
        /// Use to output extensive information for diagnostics/debugging purposes.
        /// </summary>
        /// <param name="messageFormat">Writes out the text representation of the specified object, followed by the current line terminator</param>
        /// <param name="formatArgs">An object to format and output</param>
        void LogVerbose(string messageFormat, params object[] formatArgs);

        /// <summary>
        /// Use to output extensive information for diagnostics/debugging purposes.
        /// </summary>
        /// <param name="category">The category for the message.</param>
        /// <param name="messageFormat">Writes out the text representation of the specified object, followed by the current line terminator</param>
        /// <param name="formatArgs">An object to format and output</param>
        void LogVerboseCategory(string category, string messageFormat, params object[] formatArgs);

        /// <summary>
        /// Use to output extensive information for diagnostics/debugging purposes.
        /// PII will be hashed and salted. If it can't be scrubbed for any reason, message will be dropped.
        /// </summary>
        /// <param name="message">The message to include in the log entry</param>
        /// <param name="pii">List of part from message to hash and salt for logging</param>
        void LogVerbosePii(string message, IEnumerable<string> pii);

        /// <summary>
        /// Use to output extensive information for diagnostics/debugging purposes.
        /// </summary>
        /// <param name="source">Suggested usage: The method name that is triggering the log.</param>
        /// <param name="messageFormat">Writes out the text representation of the specified object, followed by the current line terminator</param>
        /// <param name="formatArgs">An object to format and output</param>
        void LogVerboseSource(string source, string messageFormat, params object[] formatArgs);

        /// <summary>
        /// Use to output extensive information for diagnostics/debugging purposes.
        /// PII will be hashed and salted. If it can't be scrubbed for any reason, message will be dropped.
        /// </summary>
        /// <param name="source">Suggested usage: The method name that is triggering the log.</param>
        /// <param name="message">The message to include in the log entry</param>
        /// <param name="pii">List of part from message to hash and salt for logging</param>
        void LogVerboseSourcePii(string source, string message, IEnumerable<string> pii);

        /// <summary>
        /// Use when the current flow of the application is unexpected and the application stopped running but has the opportunity to continue running.
        /// </summary>
        /// <param name="message">The message to include in the log entry</param>
        void LogWarning(string message);

        /// <summary>
        /// Use when the current flow of the application is unexpected and the application stopped running but has the opportunity to continue running.
        /// </summary>
        /// <param name="messageFormat">Writes out the text representation of the specified object, followed by the current line terminator</param>
        /// <param name="formatArgs">An object to format and output</param>
        void LogWarning(string messageFormat, params object[] formatArgs);

        /// <summary>
        /// Use when the current flow of the application is unexpected and the application stopped running but has the opportunity to continue running.
        /// </summary>
        /// <param name="category">The category for the message.</param>
        /// <param name="messageFormat">Writes out the text representation of the specified object, followed by the current line terminator</param>
        /// <param name="formatArgs">An object to format and output</param>
        void LogWarningCategory(string category, string messageFormat, params object[] formatArgs);

        /// <summary>
        /// Use when the current flow of the application is unexpected and the application stopped running but has the opportunity to continue running.
        /// PII will be hashed and salted. If it can't be scrubbed for any reason, message will be dropped.
        /// </summary>
        /// <param name="message">The message to include in the log entry</param>
        /// <param name="pii">List of part from message to hash and salt for logging</param>
        void LogWarningPii(string message, IEnumerable<string> pii);

        /// <summary>
        /// Use when the current flow of the application is unexpected and the application stopped running but has the opportunity to continue running.
        /// </summary>
        /// <param name="source">Suggested usage: The method name that is triggering the log.</param>
        /// <param name="messageFormat">Writes out the text representation of the specified object, followed by the current line terminator</param>
        /// <param name="formatArgs">An object to format and output</param>
        void LogWarningSource(string source, string messageFormat, params object[] formatArgs);

        /// <summary>
        /// Use when the current flow of the application is unexpected and the application stopped running but has the opportunity to continue running.
        /// PII will be hashed and salted. If it can't be scrubbed for any reason, message will be dropped.
        /// </summary>
        /// <param name="source">Suggested usage: The method name that is triggering the log.</param>
        /// <param name="message">The message to include in the log entry</param>
        /// <param name="pii">List of part from message to hash and salt for logging</param>
        void LogWarningSourcePii(string source, string message, IEnumerable<string> pii);

        /// <summary>
        /// Writes out a log entry.
        /// </summary>
        /// <param name="severity">Significance of a log message. Suggested value: LogSeverity.Information</param>
        /// <param name="source">Suggested usage: The method name that is triggering the log.</param>
        /// <param name="category">The category for the message.</param>
        /// <param name="extendedProperties">Adds key value pair data to the logs</param>
        /// <param name="exception">Exception to log</param>
        /// <param name="message">The message to include in the log entry</param>
        /// <param name="pii">List of part from message to hash and salt for logging</param>
        void LogPii(LogSeverity severity, string source, string category, IReadOnlyCollection<KeyValuePair<string, string>> extendedProperties, Exception exception, string message, IEnumerable<string> pii);

        /// <summary>
        /// Writes out a log entry.
        /// PII will be hashed and salted. If it can't be scrubbed for any reason, message and possibly exception will be dropped.
        /// </summary>
        /// <param name="severity">Significance of a log message. Suggested value: LogSeverity.Information</param>
        /// <param name="source">Suggested usage: The method name that is triggering the log.</param>
        /// <param name="category">The category for the message.</param>
        /// <param name="extendedProperties">Adds key value pair data to the logs</param>
        /// <param name="exception">Exception to log</param>
        /// <param name="messageFormat">Writes out the text representation of the specified object, followed by the current line terminator</param>
        /// <param name="formatArgs">An object to format and output</param>
        void Log(LogSeverity severity, string source, string category, IReadOnlyCollection<KeyValuePair<string, string>> extendedProperties, Exception exception, string messageFormat, params object[] formatArgs);

        /// <summary>
        /// Use to correlate logging through Activity Id
        /// </summary>
        /// <param name="severity">Significance of a log message. Suggested value: LogSeverity.Information</param>
        /// <param name="activityId">Used to locate the related logs</param>
        /// <param name="messageFormat">Writes out the text representation of the specified object, followed by the current line terminator</param>
        /// <param name="formatArgs">An object to format and output</param>
        void LogActivity(LogSeverity severity, string activityId, string messageFormat, params object[] formatArgs);

        /// <summary>
        /// Use to correlate logging through activity Id
        /// </summary>
        /// <param name="severity">Significance of a log message. Suggested value: LogSeverity.Information</param>
        /// <param name="activityId">Used to locate the related logs</param>
        /// <param name="messageFormat">Writes out the text representation of the specified object, followed by the current line terminator</param>
        /// <param name="formatArgs">An object to format and output</param>
        void LogActivity(LogSeverity severity, Guid activityId, string messageFormat, params object[] formatArgs);
        /// <summary>
        /// Use to correlate logging through Activity Id
        /// </summary>
        /// <param name="severity">Significance of a log message. Suggested value: LogSeverity.Information</param>
        /// <param name="activityId">Used to locate the related logs</param>
        /// <param name="message">The message to include in the log entry</param>
        /// <param name="pii">List of part from message to hash and salt for logging</param>
        void LogActivityPii(LogSeverity severity, string activityId, string message, IEnumerable<string> pii);

        /// <summary>
        /// Use to correlate logging through activity Id
        /// </summary>
        /// <param name="severity">Significance of a log message. Suggested value: LogSeverity.Information</param>
        /// <param name="activityId">Used to locate the related logs</param>
        /// <param name="message">The message to include in the log entry</param>
        /// <param name="pii">List of part from message to hash and salt for logging</param>
        void LogActivityPii(LogSeverity severity, Guid activityId, string message, IEnumerable<string> pii);
    }

    /// <summary>
    /// Values follow declaration order, from Verbose = 0 up to Critical = 4, so a larger value
    /// means a more severe entry. Comparisons such as severity &gt;= LogSeverity.Warning depend on
    /// this order. Inserting or reordering members renumbers them, so any level saved as a number
    /// would then read back as a different level. default(LogSeverity) is Verbose, so an unset
    /// field reads as the least severe level.
    /// </summary>
    public enum LogSeverity
    {
        /// <summary>
        /// 0: extensive diagnostic or debugging output.
        /// </summary>
        Verbose,
        /// <summary>
        /// 1: significant user-triggered actions.
        /// </summary>
        Information,
        /// <summary>
        /// 2: unexpected flow the application can continue from.
        /// </summary>
        Warning,
        /// <summary>
        /// 3: significant errors and unexpected but manageable circumstances.
        /// </summary>
        Error,
        /// <summary>
        /// 4: needs the user's immediate attention.
        /// </summary>
        Critical
    }
}
