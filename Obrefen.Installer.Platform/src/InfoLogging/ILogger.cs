using System.Collections.Generic;

namespace Obrefen.Installer.Platform.InfoLogging
{
    /// <summary>
    /// The ILogger interface was implemented by all those classes
    /// that are to function as loggers for the system.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Used to retrieve the parameters the current logger is requiring, and
        /// the acceptable values, if any. 
        /// </summary>
        /// <returns>
        /// A key value pairing of all parameters required by this logger.
        /// </returns>
        Dictionary<string, string> GetParameters();
        
        /// <summary>
        /// Used to log a given log entry to the logger.
        /// </summary>
        /// <param name="logEntry">The LogEntry to output.</param>
        /// <returns>
        /// True if the logging was successful, otherwise false.
        /// </returns>
        bool OutputEntry(LogEntry logEntry);
    }
}
