using System;

namespace Obrefen.Installer.Platform.InfoLogging
{
    /// <summary>
    /// Extension class for the ILogger interface. This gives useful helper functions for
    /// outputting LogEntry objects given different arguments.
    /// </summary>
    public static class ILoggerExtension
    {
        /// <summary>
        /// Outputs a generic type of log entry
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="output_object"></param>
        /// <param name="timestamp"></param>
        /// <param name="verbosity"></param>
        /// <returns></returns>
        public static bool Output(
            this ILogger logger,
            object output_object,
            DateTime? timestamp = null,
            int verbosity = 3)
        {
            // Any exception from building or passing on the entry is swallowed, so callers learn
            // of failure only through the false return. A null timestamp becomes the local time of
            // this call, not the time the entry is written.
            try
            {
                // Make sure we have a timestamp
                if (timestamp == null) { timestamp = System.DateTime.Now; }

                // Create the log entry based off of what was given
                LogEntry le = new LogEntry(output_object, LogEntry.Type.Standard, timestamp, null, verbosity);

                // Output the log entry
                logger.OutputEntry(le);
                // True only means OutputEntry returned without throwing. The bool it returns is
                // ignored, so a logger that reports false still counts as success here.
                return true; /*Success*/
            }
            catch (Exception) { }
            return false; /*Not sucessfull*/
        }

        /// <summary>
        /// Without this overload a bare int second argument could not compile, since int has no
        /// conversion to DateTime?. With it, Output(x, 2) means verbosity 2, stamped with the
        /// current local time.
        /// </summary>
        public static bool Output(
            this ILogger logger,
            object output_object,
            int verbosity)
        {
            try
            {
                // Create the log entry based off of what was given
                LogEntry le = new LogEntry(output_object, LogEntry.Type.Standard, System.DateTime.Now, null, verbosity);
                // Output the log entry
                logger.OutputEntry(le);
                return true; /*Success*/
            }
            catch (Exception) { }
            return false; /*Not sucessfull*/
        }

        /// <summary>
        /// Same rules as Output, but the entry is marked Header. The default verbosity of 3 matches
        /// LogEntry's own default.
        /// </summary>
        public static bool OutputHeader(
            this ILogger logger,
            object output_object,
            DateTime? timestamp = null,
            int verbosity = 3)
        {
            try
            {
                // Make sure we have a timestamp
                if (timestamp == null) { timestamp = DateTime.Now; }

                // Create the log entry based off of what was given
                LogEntry le = new LogEntry(output_object, LogEntry.Type.Header, timestamp, null, verbosity);

                // Output the log entry
                logger.OutputEntry(le);
                return true; /*Success*/
            }
            catch (Exception) { }
            return false; /*Not sucessfull*/
        }

        /// <summary>
        /// Int-only overload for headers. It exists so a bare int binds as verbosity.
        /// </summary>
        public static bool OutputHeader(
            this ILogger logger,
            object output_object,
            int verbosity)
        {
            try
            {
                // Create the log entry based off of what was given
                LogEntry le = new LogEntry(output_object, LogEntry.Type.Header, DateTime.Now, null, verbosity);
                // Output the log entry
                logger.OutputEntry(le);
                return true; /*Success*/
            }
            catch (Exception) { }
            return false; /*Not sucessfull*/
        }

        /// <summary>
        /// Same rules as Output, with the entry marked Important.
        /// </summary>
        public static bool OutputImportant(
            this ILogger logger,
            object output_object,
            DateTime? timestamp = null,
            int verbosity = 3)
        {
            try
            {
                // Make sure we have a timestamp
                if (timestamp == null) { timestamp = DateTime.Now; }

                // Create the log entry based off of what was given
                LogEntry le = new LogEntry(output_object, LogEntry.Type.Important, timestamp, null, verbosity);

                // Output the log entry
                logger.OutputEntry(le);
                return true; /*Success*/
            }
            catch (Exception) { }
            return false; /*Not sucessfull*/
        }

        public static bool OutputImportant(
            this ILogger logger,
            object output_object,
            int verbosity)
        {
            try
            {
                // Create the log entry based off of what was given
                LogEntry le = new LogEntry(output_object, LogEntry.Type.Important, DateTime.Now, null, verbosity);
                // Output the log entry
                logger.OutputEntry(le);
                return true; /*Success*/
            }
            catch (Exception) { }
            return false; /*Not sucessfull*/
        }

        /// <summary>
        /// Same rules as Output, with the entry marked Warning.
        /// </summary>
        public static bool OutputWarning(
            this ILogger logger,
            object output_object,
            DateTime? timestamp = null,
            int verbosity = 3)
        {
            try
            {
                // Make sure we have a timestamp
                if (timestamp == null) { timestamp = DateTime.Now; }

                // Create the log entry based off of what was given
                LogEntry le = new LogEntry(output_object, LogEntry.Type.Warning, timestamp, null, verbosity);

                // Output the log entry
                logger.OutputEntry(le);
                return true; /*Success*/
            }
            catch (Exception) { }
            return false; /*Not sucessfull*/
        }

        public static bool OutputWarning(
            this ILogger logger,
            object output_object,
            int verbosity)
        {
            try
            {
                // Create the log entry based off of what was given
                LogEntry le = new LogEntry(output_object, LogEntry.Type.Warning, DateTime.Now, null, verbosity);
                // Output the log entry
                logger.OutputEntry(le);
                return true; /*Success*/
            }
            catch (Exception) { }
            return false; /*Not sucessfull*/
        }

        /// <summary>
        /// Same rules as Output, with the entry marked Error. A failure is still reported only as
        /// false, never thrown.
        /// </summary>
        public static bool OutputError(
            this ILogger logger,
            object output_object,
            DateTime? timestamp = null,
            int verbosity = 3)
        {
            try
            {
                // Make sure we have a timestamp
                if (timestamp == null) { timestamp = DateTime.Now; }

                // Create the log entry based off of what was given
                LogEntry le = new LogEntry(output_object, LogEntry.Type.Error, timestamp, null, verbosity);

                // Output the log entry
                logger.OutputEntry(le);
                return true; /*Success*/
            }
            catch (Exception) { }
            return false; /*Not sucessfull*/
        }

        public static bool OutputError(
            this ILogger logger,
            object output_object,
            int verbosity)
        {
            try
            {
                // Create the log entry based off of what was given
                LogEntry le = new LogEntry(output_object, LogEntry.Type.Error, DateTime.Now, null, verbosity);
                // Output the log entry
                logger.OutputEntry(le);
                return true; /*Success*/
            }
            catch (Exception) { }
            return false; /*Not sucessfull*/
        }
    }
}
