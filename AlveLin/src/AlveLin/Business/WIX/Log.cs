using System.ServiceProcess;

using Obrefen.Installer.Platform.InfoLogging;
using AlveLin.Interfaces;

namespace AlveLin.Business.WIX
{
    /// <summary>
    /// This class provides methods to diagnose information by sending output to a Web page.
    /// </summary>
    public class Log : HTMLLogger, ILog
    {
        // An instance of class HTMLLogger.
        private HTMLLogger log;

        /// <summary>
        /// Gets or sets an integer specifiying how verbose the log should be.
        /// </summary>
        public int VerboseLevel { get; set; }

        /// <summary>
        /// Gets or sets the name of the log file.
        /// </summary>
        public string LogFileName
        {
            get { return log.logFile; }
            set { log.logFile = value; }
        }

        /// <summary>
        /// Gets or sets a flag that, if true, enables logging.
        /// </summary>
        public bool EnableLog { get; set; }

        /// <summary>
        /// Creates an instance of class Log.
        /// </summary>
        public Log()
        {
            // Each Log wraps its own HTMLLogger, and the file name properties act on that inner
            // instance, not on the inherited base.
            log = new HTMLLogger();
            // Every message is sent with this level, so all three write methods log at 4 unless
            // the level is changed.
            this.VerboseLevel = 4;
        }

        /// <summary>
        /// Gets output messages and saves them to a log file.
        /// </summary>
        /// <param name="message">The output message.</param>
        public void WriteLog(string message)
        {
            log.Output(message, VerboseLevel);
        }

        /// <summary>
        /// Gets warning-level output messages and saves them to a log file.
        /// </summary>
        /// <param name="message">The warning-level output message.</param>
        public void WriteLogWarning(string message)
        {
            log.OutputWarning(message, VerboseLevel);
        }

        /// <summary>
        /// Gets error-level output messages and saves them to a log file.
        /// </summary>
        /// <param name="message">The error-level output message.</param>
        public void WriteLogError(string message)
        {
            log.OutputError(message, VerboseLevel);
        }
    }
}
