using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Permissions;

namespace Obrefen.CWW.Discovery
{
    public class MeeterLog
    {
        /// <summary>
        /// Every path below sits in the same folder that CreateDirectory builds. Static field
        /// initializers run before the static constructor body, so these paths are ready when
        /// CreateDirectory and createFile use them.
        /// </summary>
        static string path = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obrefen", "AutoUpgrade"), "MeterLog.txt");
        static string path1 = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obrefen", "AutoUpgrade"), "CompleteMeterData.txt");

        static string path2 = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obrefen", "AutoUpgrade"), "CompletePollingData.txt");

        static string path4 = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obrefen", "AutoUpgrade"), "MeterLogWithoutException.txt");

        static string path5 = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obrefen", "AutoUpgrade"), "SNMPLog.txt");

        static string path6 = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obrefen", "AutoUpgrade"), "Log.txt");

        /// <summary>
        /// Runs once per AppDomain, before the first use of any member. The folder is created first
        /// because createFile appends into it.
        /// </summary>
        static MeeterLog()
        {
            CreateDirectory();
            createFile();
        }

        /// <summary>
        /// Grants the account full control with object and container inheritance, so files and
        /// subfolders created later under the folder get the rule too. Only argument, security and
        /// path-length errors are caught and logged; any other exception reaches the caller.
        /// </summary>
        public static void AddDirectorySecurity(string FileName, string Account)
        {
            try
            {


                DirectoryInfo dInfo = new DirectoryInfo(FileName);
                DirectorySecurity dSecurity = dInfo.GetAccessControl();
                // Rights are added on top of the existing ACL, not in place of it.
                dSecurity.AddAccessRule(new FileSystemAccessRule(Account, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                dInfo.SetAccessControl(dSecurity);
            }
            catch (System.ArgumentException ex)
            {
                AppendLog("Error on AddDirectorySecurity: " + ex.ToString(), 1);
            }
            catch (System.Security.SecurityException ex)
            {
                AppendLog("Error on AddDirectorySecurity: " + ex.ToString(), 1);
            }
            catch (System.IO.PathTooLongException ex)
            {
                AppendLog("Error on AddDirectorySecurity: " + ex.ToString(), 1);
            }
        }

        /// <summary>
        /// Returns true both when the folder is created and when it already exists. Returns false
        /// only when one of the four caught exceptions occurs.
        /// </summary>
        public static bool CreateDirectory()
        {
            try
            {
                string directoryPath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obrefen", "AutoUpgrade"));

                // The access rule is applied only when the folder is first created, so an existing
                // folder keeps its current ACL.
                if (false == Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                    AddDirectorySecurity(directoryPath, "NETWORK SERVICE");
                    return true;
                }
            }
            catch (IOException ex)
            {
                AppendLog("error creating directory: " + ex.ToString(), 1);
                return false;
            }
            catch (UnauthorizedAccessException ex)
            {
                AppendLog("error creating directory: " + ex.ToString(), 1);
                return false;
            }
            catch (ArgumentException ex)
            {
                AppendLog("error creating directory: " + ex.ToString(), 1);
                return false;
            }
            catch (NotSupportedException ex)
            {
                AppendLog("error creating directory: " + ex.ToString(), 1);
                return false;
            }


            return true;
        }
        
        /// <summary>
        /// Each call opens the file, appends one time-stamped line and closes it again, so nothing
        /// stays buffered between calls.
        /// </summary>
        public static void AppendLog(string logText, int Type = 1)
        {
            if (Type == 1)
            {
                using (StreamWriter w = File.AppendText(path))
                {
                    w.WriteLine(Appendtime(logText));
                }
            }
            else if (Type == 2)
            {
                using (StreamWriter w = File.AppendText(path2))
                {
                    w.WriteLine(Appendtime(logText));
                }
            }
            else if (Type == 4)
            {
                using (StreamWriter w = File.AppendText(path4))
                {
                    w.WriteLine(Appendtime(logText));
                }
            }
            else if (Type == 5)
            {
                using (StreamWriter w = File.AppendText(path5))
                {
                    w.WriteLine(Appendtime(logText));
                }
            }
            else if (Type == 6)
            {
                using (StreamWriter w = File.AppendText(path6))
                {
                    w.WriteLine(Appendtime(logText));
                }
            }
            else
            {
                using (StreamWriter w = File.AppendText(path1))
                {
                    w.WriteLine(Appendtime(logText));
                }
            }
        }

        /// <summary>
        /// File.AppendText creates a missing file, so this also makes the three main logs exist.
        /// The blank line and star row mark where each process start begins in the log.
        /// </summary>
        private static void createFile()
        {

            using (StreamWriter w = File.AppendText(path))
            {
                w.WriteLine("");
                w.WriteLine("*************************************************************************************************************");
            }


            using (StreamWriter w = File.AppendText(path1))
            {
                w.WriteLine("");
                w.WriteLine("*************************************************************************************************************");
            }

            using (StreamWriter w = File.AppendText(path2))
            {
                w.WriteLine("");
                w.WriteLine("*************************************************************************************************************");
            }

        }

        /// <summary>
        /// Uses local time in the current culture's default format, for example "[3/4/2024 10:05:00
        /// AM]  text" under en-US.
        /// </summary>
        private static string Appendtime(string logText)
        {
            return "[" + DateTime.Now.ToString() + "]  " + logText;
        }



    }
}
