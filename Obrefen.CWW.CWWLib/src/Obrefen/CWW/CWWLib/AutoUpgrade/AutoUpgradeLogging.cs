using System;
using System.Configuration;
using System.IO;
using MimeZo.SecurityProvider;


namespace Obrefen.CWW.CWWLib.AutoUpgrade
{
    /// <summary>
    /// Buffers auto upgrade messages and writes them to the application logger as a single entry.
    /// </summary>
    class AutoUpgradeLogging: Base
    {
        /// <summary>
        /// The buffer is static, so it is shared by every instance across all upgrade classes, and
        /// entries from all of them are combined into one flush.
        /// </summary>
        static string strLog = string.Empty;

        /// <summary>
        /// Without finalLog the text is only buffered. Passing true writes the whole buffer as one
        /// log entry and then clears it.
        /// </summary>
        public void LogAllInfo(string description, bool finalLog = false)
        {
            if (finalLog)
            {
                strLog = strLog + description + "\n";
                LogInfo(strLog);
                strLog = string.Empty;
            }
            else
            {
                strLog = strLog + description + "\n";
            }
            

        }

        /// <summary>
        /// Logs the exception right away, then flushes the buffered messages together with a marker
        /// saying which method failed.
        /// </summary>
        public void LogAllException(string description, Exception ex)
        {
            try
            {
                Logger.logError("Auto upgrade- " + description, ex);
                LogAllInfo("Exception occured." + description, true);
            }
            catch (ConfigurationErrorsException exe)
            {
                Logger.logError("Auto upgrade - LogAllException()", exe);
            }
            catch (IOException exe)
            {
                Logger.logError("Auto upgrade - LogAllException()", exe);
            }
            catch (UnauthorizedAccessException exe)
            {
                Logger.logError("Auto upgrade - LogAllException()", exe);
            }
            catch (NotSupportedException exe)
            {
                Logger.logError("Auto upgrade - LogAllException()", exe);
            }
            catch (ArgumentException exe)
            {
                Logger.logError("Auto upgrade - LogAllException()", exe);
            }
        }

        /// <summary>
        /// Errors raised by the logger itself are sent back to the logger's error method instead of
        /// being passed to the caller.
        /// </summary>
        public void LogInfo(string info)
        {
            try
            {
                Logger.logInfo("Auto upgrade- " + info);
            }
            catch (ConfigurationErrorsException ex)
            {
                Logger.logError("Auto upgrade - LogAllInfo()", ex);
            }
            catch (IOException ex)
            {
                Logger.logError("Auto upgrade - LogAllInfo()", ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                Logger.logError("Auto upgrade - LogAllInfo()", ex);
            }
            catch (NotSupportedException ex)
            {
                Logger.logError("Auto upgrade - LogAllInfo()", ex);
            }
            catch (ArgumentException ex)
            {
                Logger.logError("Auto upgrade - LogAllInfo()", ex);
            }
        }

    }

    /// <summary>
    /// Plain-text upgrade log kept under the common application data folder in Obrefen\AutoUpgrade.
    /// </summary>
    public class FileLog
    {
        public const string localLogFileName = "Obrefen Device Manager Upgrade Center.txt";
        private static string pathString;
        /// <summary>
        /// This runs on first use of the class. Each process start therefore adds a blank line and
        /// a row of asterisks, which marks where a new session begins.
        /// </summary>
        static FileLog ()
        {
            pathString = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obrefen", "AutoUpgrade");
            CreateDirectory();
            CreateFile();
        }
        private static void CreateDirectory()
        {
            Base b = new Base();
            try
            {

                // If the path fails validation, a plain Exception is thrown, and none of the
                // handlers below catch it. It propagates out of the static constructor and leaves
                // FileLog unusable in this process.
                if (SecurityCommon.ValidatePath(pathString, SecurityCommon.PathValidatorDirectories.AutoUpgrade))
                {
                    if (!Directory.Exists(pathString))
                        Directory.CreateDirectory(pathString);
                }
                else
                {
                    throw new Exception("AutoUpgrade: Invalid path " + pathString);
                }
            }
            catch (ConfigurationErrorsException ex)
            {
                b.Logger.logError("Auto upgrade - CreateDirectory()", ex);
            }
            catch (IOException ex)
            {
                b.Logger.logError("Auto upgrade - CreateDirectory()", ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                b.Logger.logError("Auto upgrade - CreateDirectory()", ex);
            }
            catch (NotSupportedException ex)
            {
                b.Logger.logError("Auto upgrade - CreateDirectory()", ex);
            }
            catch (ArgumentException ex)
            {
                b.Logger.logError("Auto upgrade - CreateDirectory()", ex);
            }
        }
        private static void CreateFile()
        {
            Base b = new Base();
            try
            {
                string file = Path.Combine(pathString, localLogFileName);
                using (StreamWriter sw = File.AppendText(file))
                {
                    sw.WriteLine("");
                    sw.WriteLine("*************************************************************************************************************");
                }
            }
            catch (ConfigurationErrorsException ex)
            {
                b.Logger.logError("Auto upgrade - CreateFile()", ex);
            }
            catch (IOException ex)
            {
                b.Logger.logError("Auto upgrade - CreateFile()", ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                b.Logger.logError("Auto upgrade - CreateFile()", ex);
            }
            catch (NotSupportedException ex)
            {
                b.Logger.logError("Auto upgrade - CreateFile()", ex);
            }
            catch (ArgumentException ex)
            {
                b.Logger.logError("Auto upgrade - CreateFile()", ex);
            }
        }

        /// <summary>
        /// AppendLog has no exception handling, so I/O or permission errors go to the caller. The
        /// file is opened and closed again on every call.
        /// </summary>
        public static void AppendLog(string logText)
        {
            string file = Path.Combine(pathString, localLogFileName);
            using (StreamWriter sw = File.AppendText(file))
            {
                sw.WriteLine(Appendtime(logText));
            }
        }

        private static string Appendtime(string logText)
        {
            // The timestamp is local time in the current culture's default format, for example
            // "[3/14/2024 9:05:00 AM]  message".
            return "[" + DateTime.Now.ToString() + "]  " + logText;
        }
    }
}
