using System;

namespace AlveLin.Interfaces
{
    /// <summary>
    /// This interface provides methods to diagnose information by sending output to a Web page.
    /// </summary>
    public interface ILog
    {
        /// <summary>
        /// Gets or sets the name of the log file.
        /// </summary>
        String LogFileName { get; set; }

        /// <summary>
        /// Gets or sets a flag that, if true, enables logging.
        /// </summary>
        bool EnableLog { get; set; }

        /// <summary>
        /// Gets output messages and saves them to a log file.
        /// </summary>
        /// <param name="message">The output message.</param>
        void WriteLog(String message);

        /// <summary>
        /// Gets warning-level output messages and saves them to a log file.
        /// </summary>
        /// <param name="message">The warning-level output message.</param>
        void WriteLogWarning(String message);

        /// <summary>
        /// Gets error-level output messages and saves them to a log file.
        /// </summary>
        /// <param name="message">The error-level output message.</param>
        void WriteLogError(String message);
    }
}
