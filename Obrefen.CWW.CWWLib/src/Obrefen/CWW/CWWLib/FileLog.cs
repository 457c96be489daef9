using System;
using System.IO;
using System.Web;
using MimeZo.SecurityProvider;
namespace Obrefen.CWW.CWWLib
{
    public class FileLog
    {
        public const string localLogFileName = "Log.txt";

        static string pathString;

        /// <summary>
        /// Runs once, the first time FileLog is used. If the directory setup fails, the error is
        /// only logged and the static constructor still completes.
        /// </summary>
        static FileLog()
        {
            pathString = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),                                            // C:\ProgramData
                                          "Obrefen", "AutoUpgrade");

            CreateDirectory();
            CreateFile();
        }

        private static void CreateDirectory()
        {
            Base bObj = new Base();

            try
            {
                // The path check happens before any directory is created, so a rejected path never
                // gets created and lands in the catch below.
                if (!SecurityCommon.ValidatePath(pathString, SecurityCommon.PathValidatorDirectories.AutoUpgradePath))
                {
                    throw new System.ArgumentException("ObrefenDeviceManager: Invalid path " + pathString);

                }
                if (!Directory.Exists(pathString))                                 // Check whether the directories exists or not 
                    Directory.CreateDirectory(pathString);
            }



            catch (Exception e)
            {
                bObj.Logger.logError("ObrefenDeviceManager - CreateDirectory()", e);
            }
        }

        private static void CreateFile()
        {
            Base bObj = new Base();

            try
            {
                string pathString = Path.Combine(FileLog.pathString, localLogFileName);       // Create the log file path

                // Create the log file if not exist
                using (StreamWriter sw = File.AppendText(pathString))
                {
                    sw.WriteLine("");
                    sw.WriteLine("*************************************************************************************************************");
                }
            }
            catch (Exception e)
            {
                bObj.Logger.logError("ObrefenDeviceManager - CreateDirectory()", e);
            }
        }

        /// <summary>
        /// Not wrapped in a try block, so if the directory could not be created, an IO exception
        /// reaches the caller.
        /// </summary>
        public static void AppendLog(string logText)
        {

            string pathString = Path.Combine(FileLog.pathString, localLogFileName);       // Create the log file path
            using (StreamWriter sw = File.AppendText(pathString))
            {
                sw.WriteLine(Appendtime(logText));
            }
        }
        private static string Appendtime(string logText)
        {
            // Uses local time in the current culture format, so the timestamp layout changes from
            // one machine to another.
            return "[" + DateTime.Now.ToString() + "]  " + logText;

        }

    }
}
