using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using System.Globalization;

namespace Obrefen.Installer.Platform.InfoLogging.LogFileLoaders
{
    /// <summary>
    /// Turns a Windows Installer text log into entries. MSI lines carry only a time of day, so the
    /// date is carried forward from earlier lines.
    /// </summary>
    public class MSILogFileLoader : ILogFileLoader
    {
        private string FilePath;
        private List<string> lines;
        private DateTime LastTimestamp;
        private bool usingCreationTime;
        private int currentline = -1;

        public MSILogFileLoader(string filepath)
        {
            FilePath = filepath;
            bool errOccurred = true;
            using (LogFileMutex mutex = new LogFileMutex(filepath))
            {
                lines = new List<string>(File.ReadAllLines(filepath));
                // The file's creation time seeds the clock until a "===" header or an "MSI (" time
                // replaces it.
                LastTimestamp = File.GetCreationTime(filepath);
                usingCreationTime = true;
                errOccurred = false;
            }
            if(errOccurred == true) { throw new Exception("Could not load msi log file: " + filepath); }
        }

        public LogEntry GetNextLogEntry()
        {
            //Made as a loop so that we can skip to the next line if
            //we fail to create a LogEntry object from a line in the
            //MSILog file...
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

                    #region Determine Log Entry Type
                    LogEntry.Type entryType;
                    // Order matters: a line with both "error:" and "warning" is an Error. An
                    // "action end" line with return value 3, the installer's failure code, is also
                    // an Error.
                    if (line.ToLower().Contains("error:")) { entryType = LogEntry.Type.Error; }
                    else if (line.ToLower().Contains("warning")) { entryType = LogEntry.Type.Warning; }
                    else if (line.StartsWith("===")) { entryType = LogEntry.Type.Important; }
                    else if (line.ToLower().StartsWith("action end") && line.ToLower().Contains("return value 3")) { entryType = LogEntry.Type.Error; }
                    else { entryType = LogEntry.Type.Standard; }
                    #endregion

                    #region Determine Timestamp
                    try
                    {
                        //If the line starts with "Action Ended:" then skip to the next line...
                        //Shenanigans! No time stamps for action...
                        if (line.ToLower().StartsWith("action ended"))
                        {
                            int previousLine = currentline;
                            DateTime? nextTimestamp;
                            do { nextTimestamp = GetNextLogEntry().Timestamp; } while (nextTimestamp == null);
                            LastTimestamp = nextTimestamp.Value;
                            currentline = previousLine;    //Make sure we don't get thrown off by our little shenanigans...
                        }
                        //If the line starts with === then it just gave the time at the start...
                        else if (line.StartsWith("==="))
                        {
                            // For a header such as "=== Logging started: D  T ===", the text after
                            // the first colon has runs of spaces collapsed. Its first two words
                            // are parsed as date and time in the installed UI culture.
                            int colon = line.IndexOf(':');
                            string stamp = line.Substring(colon + 1);
                            //Just a tidbit, not actually required for this...
                            Regex r = new System.Text.RegularExpressions.Regex(@"\s\s+");
                            stamp = r.Replace(stamp, " ").Trim();
                            string[] stampsplit = stamp.Split(' ');
                            string date = stampsplit[0].Trim();
                            string time = stampsplit[1].Trim();
                            //US UICulture stamps are common so we'll give it a chance to resolve...
                            DateTime dateTime = System.DateTime.Parse(date + " " + time, System.Globalization.CultureInfo.InstalledUICulture);
                            // The first header replaces the creation time outright. Later headers
                            // may only move the clock forward.
                            if (usingCreationTime) { LastTimestamp = dateTime; }
                            else if (dateTime > LastTimestamp) { LastTimestamp = dateTime; }
                            usingCreationTime = false;
                        }
                        //There are time stamps here to be read...
                        else if (line.StartsWith("MSI ("))
                        {
                            // Reads "[13:45:07:123]" from a line such as "MSI (s) (1C:2C)
                            // [13:45:07:123]: ...". The four colon-separated fields are hour,
                            // minute, second and milliseconds.
                            int install_start = line.IndexOf('[');
                            int install_end = line.IndexOf(']', install_start);
                            string[] installSplit = line.Substring(install_start + 1, install_end - (install_start + 1)).Split(':');
                            Int16 hour = Convert.ToInt16(installSplit[0].Trim());
                            Int16 minute = Convert.ToInt16(installSplit[1].Trim());
                            Int16 second = Convert.ToInt16(installSplit[2].Trim());
                            Int16 ms = Convert.ToInt16(installSplit[3].Trim());
                            //Use the date as the last point of reference...
                            DateTime dateTime = LastTimestamp.Date;
                            //First set it up with minutes and hours
                            dateTime = dateTime.Add(new TimeSpan(0, hour, minute, second, ms));
                            //Then if the time stamp is earlier than the last timestamp through it into tomorrow.
                            //Will loop until it is correct. We will trust that the MSI Log always stays chronological
                            while (dateTime < LastTimestamp) { dateTime = dateTime.AddDays(1.0); }

                            LastTimestamp = dateTime;
                            usingCreationTime = false;
                        }
                    }
                    catch { }
                    // Lines that give no readable time inherit the last known one.
                    DateTime entryTime = LastTimestamp;
                    #endregion

                    #region Determine Message
                    string message = "";
                    try
                    {
                        if (line.ToLower().StartsWith("msi ("))
                        {
                            int msgStart = line.IndexOf(']');
                            // Skips the "]: " after the time bracket, so "...123]: Doing X" gives
                            // "Doing X".
                            message = line.Substring(msgStart + 3);
                        }
                        else if (line.ToLower().StartsWith("sfxca"))
                        {
                            int colon = line.IndexOf(':');
                            // Skips ": " after the first colon of an SFXCA line.
                            message = line.Substring(colon + 2);
                        }
                        else { message = line; }
                    }
                    catch { }
                    #endregion

                    #region Determine Source
                    string source = "";
                    try
                    {
                        if (line.ToLower().StartsWith("msi ("))
                        {
                            // The source is the text up to the second ')', for example "MSI (s)
                            // (1C:2C)".
                            int open = line.IndexOf(')');
                            int close = line.IndexOf(')', open + 1);
                            source = line.Substring(0, close + 1);
                        }
                        else if (line.ToLower().StartsWith("sfxca"))
                        {
                            source = "SFXCA";
                        }
                        else { source = "MSI"; }
                    }
                    catch { }
                    #endregion

                    returnVal = new LogEntry(message, entryType, entryTime, source);
                }
                catch (Exception) { returnVal = null; /*Just so the loop knows again...*/ }
            } while (returnVal == null);
            return returnVal;
        }
    }
}
