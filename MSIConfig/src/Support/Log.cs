using System;
using System.IO;
using Microsoft.Win32;

namespace Support
{
    // Provides logging functionality.  Enable/Disable logging in the registry.  Relative log file names are written to a LogFiles folder under the common program files folder.
    public class Log
    {
        /// <summary>
        /// Shared instance used by every Output call in the library. The path constructor replaces
        /// it, so whichever log was built last receives all later output.
        /// </summary>
        public static Log CurrentLog = new Log();

        // The full path and filename where the log data was redirected.
        // This may need to be created if it does not already exist.
        public string Filename;														// The full path and filename where the log data was redirected.  This may need to be created if it does not already exist.
        /// <summary>
        /// Class and method name of the caller recorded by the most recent Output call. It is
        /// reused as the tag in OutputWithOutLineFeed.
        /// </summary>
        public string FID;
        /// <summary>
        /// Full path actually opened by CreateLogFile. It is left unset while logging is disabled.
        /// </summary>
        public string PathFileName;

        private int LogLineCount = 1;
        private StreamWriter SWLogFile;
        private bool registryDefined = false;										// Keeps track of whether we are using a fully qualified directory
        private int LogPadding = 0;													// Amount of characters to indent for nesting level
        private string currentLine = "";											// Creates a line of data intill a linefeed string is passed into the log.
        private bool logEnabled = false;											// Default to no logging to reduce performance hit
        private int InitialFrameCount = 0;											// The nested level of functions this instance was created.		
        /// <summary>
        /// Compared with the caller's stack depth on each Output call to decide whether to change
        /// the indent.
        /// </summary>
        private int LastStackFrameCount = 0;										// The last framecount value passed into output, used to determine whether to add or subtract padding for nested levels (LogIndent and LogOutdent respectively)
        // *****************************************************************************

        // Default Constructor.
        public Log()
        {
            try
            {
                // The registry subkey is named after this type's full name, so a subclass reads
                // its own key.
                string tClassName = this.GetType().FullName;

                string tLogEnabled;
                string tLogFilename;

                // reading registry
                // HKEY_LOCAL_MACHINE\SOFTWARE\<vendor>\[class full name]\LogEnabled and LogFileName
                tLogEnabled = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Obrefen\\" + tClassName).GetValue("LogEnabled").ToString();
                // Only "yes", in any letter case, turns logging on. Any other value, a missing key
                // or a missing value leaves logging off.
                if (tLogEnabled.ToLower() == "yes")
                {
                    logEnabled = true;
                    // When LogFileName is missing, the log falls back to the module name plus
                    // ".log". That relative name later resolves under the common LogFiles folder.
                    try
                    {
                        tLogFilename = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Obrefen\\" + tClassName).GetValue("LogFileName").ToString();
                    }
                    catch
                    {
                        // logfile name
                        tLogFilename = this.GetType().Module.Name + ".log";
                    }
                    Filename = tLogFilename;
                }
                else
                {
                    logEnabled = false;
                }
            }
            catch
            {
                // Any registry failure, such as a missing key that makes OpenSubKey return null,
                // quietly disables logging. It does not throw.
                logEnabled = false;
            }
            // This runs even when logging is disabled, because CreateLogFile returns at once in
            // that case.
            CreateLogFile();
        }

        // Overloaded Constructor.    This is here so that we can set the logging location other than in the registry.
        // pvFilePath is either the filename or the filename and path.  A filename alone goes to the LogFiles folder under common program files.
        public Log(string pvFilePath)
        {
            // An explicit path always enables logging, whatever the registry says.
            logEnabled = true;
            Filename = pvFilePath;
            CreateLogFile();			// Because we are specifiying where to log, we know logging is turned on, to conserve performance.
            // Replaces the shared log, so Output calls from Data, Installer, Utility and
            // MSIDatabase all go to this file from now on.
            CurrentLog = this;
        }
        // ********************************************************************************************

        public bool LogEnabled()
        {

            return logEnabled;

        }

        public void CreateLogFile()
        {
            // When logging is off, no stream is opened, and Close and Output must also return
            // early. Otherwise they would use a null writer.
            if (!logEnabled) { return; }

            string tPath;
            if (!Path.IsPathRooted(Filename))
            {

                tPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles) + "\\Obrefen\\LogFiles";
                try
                {
                    // Any failure here is ignored. If the folder is still missing, the FileStream
                    // below throws instead.
                    Directory.CreateDirectory(tPath);
                }
                catch
                {
                }

                PathFileName = tPath + "\\" + Filename;
            }
            else
            {
                PathFileName = Filename;
            }

            // Append mode keeps earlier runs in the file. FileShare.ReadWrite lets other
            // processes, or a second Log on the same file, open it at the same time.
            FileStream tFSLogFile = new System.IO.FileStream(PathFileName, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
            SWLogFile = new StreamWriter(tFSLogFile);
            // AutoFlush means every line reaches disk at once, so the log survives a crash at the
            // cost of speed.
            SWLogFile.AutoFlush = true;

            SWLogFile.WriteLine("*************************************************************************************************************************************************************************************************");
            SWLogFile.WriteLine("*  START OF LOG *********************************************************************************************************************************************************************************");
            SWLogFile.WriteLine("*************************************************************************************************************************************************************************************************");
            SWLogFile.WriteLine("|| " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString());
            SWLogFile.WriteLine("|| Assembly.FullName = " + this.GetType().Assembly.FullName);
            SWLogFile.WriteLine("|| Assembly.FullName = " + this.GetType().Module.Name);
            SWLogFile.WriteLine("|| OSVersion: " + Environment.OSVersion.Version.ToString());
            SWLogFile.WriteLine("|| CommandLine: " + Environment.CommandLine.ToString());
            SWLogFile.WriteLine("|| CurrentDirectory: " + Environment.CurrentDirectory.ToString());
            SWLogFile.WriteLine("|| .net Version: " + Environment.Version.ToString());
            SWLogFile.WriteLine("********************* Stack Trace  *****************************");
            // The stack trace written here shows who created the log.
            SWLogFile.WriteLine(Environment.StackTrace.ToString());
            SWLogFile.WriteLine("********************* End Of Stack Trace  **********************");
            SWLogFile.WriteLine(">");
            SWLogFile.WriteLine(">");
        }

        public void LogIndent()
        {
            LogPadding++;
        }

        public void Close()
        {
            if (!logEnabled) { return; }

            SWLogFile.WriteLine("**************************************************************************************************************************************************************************");
            SWLogFile.WriteLine("************************************  End Of Log   *********************************************************");
            SWLogFile.WriteLine("************************************************************************************************************");
            SWLogFile.WriteLine("");
            SWLogFile.WriteLine("");
            SWLogFile.WriteLine("");
            SWLogFile.Close();
        }

        public void LogOutdent()
        {
            // The padding is clamped at zero, so extra outdents never make it negative.
            LogPadding = System.Math.Max(LogPadding = LogPadding - 1, 0);
        }

        // This function writes the passed in string to the logfile.  It prepends and appends some informational markers.
        // It expects to get a string free of '\n' outside of the end of the line markers.   
        public void Output(string pvString)
        {
            if (!logEnabled) { return; }

            // Skip one frame to ignore Output itself, so the count reflects the caller's depth.
            System.Diagnostics.StackTrace tStackTrace = new System.Diagnostics.StackTrace(1, false);
            int tStackFrameCount = tStackTrace.FrameCount;

            // A deeper caller outdents and a shallower caller indents. For example, depth 7 after
            // depth 5 lowers LogPadding by one.
            if (tStackFrameCount > LastStackFrameCount)
                LogOutdent();

            if (tStackFrameCount < LastStackFrameCount)
                LogIndent();

            LastStackFrameCount = tStackFrameCount;

            tStackTrace = new System.Diagnostics.StackTrace(1, false);
            System.Diagnostics.StackFrame tStackFrame = tStackTrace.GetFrame(0);
            FID = tStackFrame.GetMethod().DeclaringType.Name + "." + tStackFrame.GetMethod().Name.ToString();

            // The padding is clamped to 0..60, but the padding string below is only 50 characters
            // long. Padding above 50 makes Substring throw, and the catch block then drops the
            // line.
            int tLogPadding = System.Math.Min(60, System.Math.Max(0, LogPadding));

            try
            {
                // Example: line 42 at 09:05:07.3 gives "[000042][09:05:07:0003] ".
                String tLogID = "[" + LogLineCount.ToString("000000") + "][" + DateTime.Now.Hour.ToString("00") + ":" +
                    DateTime.Now.Minute.ToString("00") + ":" + DateTime.Now.Second.ToString("00") + ":" + DateTime.Now.Millisecond.ToString("0000") + "] ";

                string tSpace = ("                                                  ").Substring(0, tLogPadding);

                string tWhat = tSpace + "[" + FID + "]";

                // The caller tag is padded to 65 columns so messages line up. The message is
                // trimmed, so a trailing newline does not add blank lines.
                SWLogFile.WriteLine(tLogID + tWhat.PadRight(65) + pvString.Trim());
                SWLogFile.Flush();
                LogLineCount++;
            }
            catch
            {
            }

        }

        // Same as output, but doesn't append '> [FID]
        // Strips off line feeds until end of line feed is passed in.
        public void OutputWithOutLineFeed(string pvString)
        {
            if (!logEnabled) return;

            // Text without a trailing newline is only buffered in currentLine. Text that ends with
            // a newline is written together with the buffered text, and the buffer is then
            // cleared.
            if (pvString.EndsWith(Environment.NewLine))
            {

                try
                {
                    // The padding here is not clamped, so a LogPadding above 50 throws. The catch
                    // block then drops the line.
                    string tPadding = "                                                  ".Substring(0, LogPadding);
                    String tLogID = "[" + LogLineCount.ToString("000000") + "]" + DateTime.Now.Minute.ToString("00") + ":" +
                        DateTime.Now.Second.ToString("00") + ":" + DateTime.Now.Millisecond.ToString("0000") + "] " + tPadding + (currentLine + pvString).Trim();
                    SWLogFile.Write(tLogID.PadLeft(100) + "[" + FID + "]");
                    SWLogFile.Flush();
                    LogLineCount++;
                    currentLine = "";
                }
                catch
                {
                    currentLine = "";
                }

            }
            else
            {
                currentLine += pvString;
            }
        }
    }
}
