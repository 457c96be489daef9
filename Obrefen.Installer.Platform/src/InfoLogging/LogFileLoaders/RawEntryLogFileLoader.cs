using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Obrefen.Installer.Platform.InfoLogging.LogFileLoaders
{
    /// <summary>
    /// Reads back the line format written by RawEntryLogger, one entry per line.
    /// </summary>
    public class RawEntryLogFileLoader:ILogFileLoader
    {
        private string FilePath;
        private List<string> lines;
        private int currentline = -1;

        public RawEntryLogFileLoader(string filepath)
        {
            FilePath = filepath;
            bool errOccurred = true;
            // Holds the file's mutex while reading, so writers using LogFileMutex cannot append
            // mid-read. A timeout or read failure throws from the constructor.
            using (LogFileMutex mutex = new LogFileMutex(filepath))
            {
                lines = new List<string>(File.ReadAllLines(filepath));
                errOccurred = false;
            }
            if (errOccurred == true) { throw new Exception("Could not load raw entry log file: " + filepath); }
        }

        /// <summary>
        /// Returns entries in file order and null once the lines run out. Lines that fail to parse
        /// are skipped without notice.
        /// </summary>
        public LogEntry GetNextLogEntry()
        {
            //Made as a loop so that we can skip to the next line if
            //we fail to create a LogEntry object from a line in the
            //log file...
            LogEntry returnVal = null;
            do
            {
                //Increment to next line
                this.currentline++;

                try
                {
                    //No more log entries, let the loop know!
                    if (currentline >= lines.Count) { return null; }

                    string line = lines[currentline];

                    // Takes the first three bracketed fields in order. Everything after the third
                    // ']' is the message, kept as is, including any brackets.
                    int stamp1Start = line.IndexOf('[');
                    int stamp1End = line.IndexOf(']', stamp1Start);
                    string stamp1 = line.Substring(stamp1Start+1, stamp1End-(stamp1Start+1));
                    Obrefen.Installer.Platform.InfoLogging.LogEntry.Type entryType = (Obrefen.Installer.Platform.InfoLogging.LogEntry.Type)Enum.Parse(typeof(Obrefen.Installer.Platform.InfoLogging.LogEntry.Type), stamp1);

                    int stamp2Start = line.IndexOf('[', stamp1End);
                    int stamp2End = line.IndexOf(']', stamp2Start);
                    string stamp2 = line.Substring(stamp2Start+1, stamp2End-(stamp2Start+1));
                    DateTime timestamp = System.DateTime.ParseExact(stamp2, Logging.dateTimeFormat, new System.Globalization.CultureInfo("en-US"));

                    int sourceStart = line.IndexOf('[', stamp2End);
                    int sourceEnd = line.IndexOf(']', sourceStart);
                    string source = line.Substring(sourceStart+1, sourceEnd - (sourceStart + 1));

                    // Verbosity is not stored in the line, so every loaded entry gets the default
                    // of 3.
                    returnVal = new LogEntry(line.Substring(sourceEnd+1), entryType, timestamp, source);
                }
                catch (Exception) { returnVal = null; /*Just so the loop knows again...*/ }

            } while (returnVal == null);
            return returnVal;
        }
    }
}
