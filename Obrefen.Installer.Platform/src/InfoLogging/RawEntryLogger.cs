using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace Obrefen.Installer.Platform.InfoLogging
{
    [Serializable]
    [XmlRoot("RawEntryLogger")]
    public class RawEntryLogger : ILogger
    {
        [XmlAttribute]
        string LogFile;
        /// <summary>
        /// Entries whose verbosity is above this value are skipped but still count as output. The
        /// value 5 lets levels 1 to 5 through.
        /// </summary>
        int Verbosity = 5;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logFile"></param>
        public RawEntryLogger(string logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logFile">The log file that the entries will be output to</param>
        public RawEntryLogger(string logFile, int verbosity)
        {
            // Only this constructor checks the range. The one-argument constructor keeps 5.
            if (verbosity < 1 || verbosity > 5) { throw new Exception("Verbosity must be between 1 and 5"); }
            LogFile = logFile;
            Verbosity = verbosity;
        }

        /// <summary>
        /// Gets a list of the parameters for this logger. This list of
        /// parameters is used in ILoggerFactory to create a logger of this type
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetParameters()
        {
            return new Dictionary<string,string>(){
                {"LoggerType", "RawEntryLogger"},
                {"LogFile", LogFile}
            };
        }

        /// <summary>
        /// Outputs a LogEntry to this object's respective log file.
        /// </summary>
        /// <param name="logEntry">The LogEntry object to be output</param>
        /// <returns>True - output was sucessfull, False - output failed</returns>
        public bool OutputEntry(LogEntry logEntry)
        {
            try
            {
                // Check if verbosity is allowing for this entry to be output
                if (logEntry.Verbosity > this.Verbosity)
                { return true; }    // Output completed, just didn't get logged due to verbosity

                // The named mutex makes appends take turns with any other process or logger using
                // the same path. If the mutex is not acquired in time, the constructor throws and
                // this method returns false.
                using (LogFileMutex mutex = new LogFileMutex(this.LogFile))
                {
                    StreamWriter sw = new StreamWriter(this.LogFile, true);
                    try
                    {
                        sw.AutoFlush = true;

                        //Make sure we have a timestamp
                        if (logEntry.Timestamp == null) { logEntry.Timestamp = System.DateTime.Now; }
                        // The defaults are written into the caller's LogEntry, so the caller sees the
                        // filled-in Timestamp and Source afterwards.
                        if (string.IsNullOrEmpty(logEntry.Source)) { logEntry.Source = "RawEntryLogger"; }

                        //Now try to write it...
                        string text = "[" + logEntry.EntryType.ToString() + "][" + logEntry.Timestamp.Value.ToString(Logging.dateTimeFormat) + "][" + logEntry.Source + "]" + logEntry.LogObject.ToString();
                        // The line layout is [Type][MM/dd/yyyy HH:mm:ss.fff][Source]message, which
                        // RawEntryLogFileLoader parses back. A Source containing ']' would be split
                        // wrongly on reading. A null LogObject throws here and gives false.
                        sw.WriteLine(text);

                        // Each cleanup step is guarded on its own, so one failure neither skips the
                        // rest nor turns a written line into a false return.
                        try { sw.Flush(); }
                        catch { }
                        try { sw.Close(); }
                        catch { }
                        try { sw.Dispose(); }
                        catch { }
                        try { sw = null; }
                        catch { }
                    }
                    finally
                    {
                        if (sw != null) { sw.Dispose(); }
                    }
                }
                return true; /*Success*/
            }
            catch (Exception) { }
            return false; /*Output failed*/
        }
    }
}
