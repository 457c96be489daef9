using Obrefen.CWW.CWWLib;

using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.Utilities;
using System;
using System.Collections.Generic;



namespace CaldaNex.Process
{
    /// <summary>
    /// Writes optional XML export logs under a folder per day, and removes day folders older than
    /// seven days on every path lookup.
    /// </summary>
    public class DataExportLogging
    {
        /// <summary>
        /// Does nothing when the export setting is off or the list is null or empty; I/O and access
        /// errors are logged, not thrown.
        /// </summary>
        public static void LogDeviceDataExport(List<DeviceDataContainer>  item )
        {
            try
            {
                if (!GetExportLoggingBit()) return;
                if (item == null || item.Count == 0) return;
             
                // Computing the path also creates today's folder and prunes old ones, even if the
                // validation below then fails.
                var path = getDataExportPath()+ ".xml";
                if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(path, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.DataExport))
                    throw new System.IO.IOException("LogDeviceDataExport: Attempt to write to unsafe path: " + path);
                System.Xml.Serialization.XmlSerializer writer = new System.Xml.Serialization.XmlSerializer(typeof(List<DeviceDataContainer>));
                // The writer is not in a using block, so if Serialize throws, the file handle
                // stays open until finalization.
                System.IO.TextWriter file = new System.IO.StreamWriter(path);
                writer.Serialize(file, item);
                file.Close();
            }
            catch (System.UnauthorizedAccessException e)
            {
                ErrorLog.getInstance().logError(e);
            }
            catch (System.ArgumentException ex)
            {
                ErrorLog.getInstance().logError(ex);
            }
            catch (System.IO.DirectoryNotFoundException exx)
            {
                ErrorLog.getInstance().logError(exx);
            }
            catch (System.IO.PathTooLongException exxx)
            {
                ErrorLog.getInstance().logError( exxx);
            }
            catch (System.IO.IOException ex)
            {
                ErrorLog.getInstance().logError( ex);
            }
            catch (System.Security.SecurityException ex) 
            {
                ErrorLog.getInstance().logError(ex);
            }
        }
        /// <summary>
        /// The counter is padded to two digits: 7 gives "_07.xml" and 123 gives "_123.xml".
        /// </summary>
        public static void LogPrinterDataExport(string path, String content, int counter)
        {
            try
            {
                path =path + "_"+ (counter.ToString().Length == 1 ? "0" + counter.ToString() : counter.ToString()) + ".xml";
                witeToFile(path, content);

            }

            catch (System.ObjectDisposedException ex)
            {
                ErrorLog.getInstance().logError(ex);
            }
            
            catch (System.NotSupportedException exx)
            {
                ErrorLog.getInstance().logError(exx);
            }
           
            catch (System.IO.IOException ex)
            {
                ErrorLog.getInstance().logError(ex);
            }
        }
        /// <summary>
        /// Builds &lt;base&gt;\&lt;yyyyMMdd&gt;\&lt;HHmmss&gt; with no extension; returns an empty
        /// string when one of the two caught exceptions occurs.
        /// </summary>
        public static String getDataExportPath()
        {
            string ret;
            try
            {
                DateTime dt = System.DateTime.Now;
                string cwwInstallDir = "";
                string path = "";
                cwwInstallDir = Common.getCWWInstallDirectory();
                if (string.IsNullOrEmpty(cwwInstallDir))
                {
                    // Without an install directory, every "bin" in the base directory path is
                    // replaced, not only the last segment.
                    path = System.AppDomain.CurrentDomain.BaseDirectory.Replace("bin", "Data\\Export Logs");
                }
                else
                {
                    // Trailing slashes are trimmed so the format below does not produce a doubled
                    // separator.
                    cwwInstallDir = cwwInstallDir.TrimEnd(new char[] { '/', '\\' });
                    path = string.Format("{0}\\data\\Export Logs\\", cwwInstallDir);
                }

                string folderName = getFolderName(dt);

                string fileName = getFileName(dt);

                string folderPath = path + folderName;

                // Pruning runs before creation, so today's new folder is never a candidate for
                // deletion here.
                deleteSufFolders(path, dt.AddDays(-7));

                createFolder(folderPath);
                ret = folderPath + "\\" + fileName;
            }
            catch (System.AppDomainUnloadedException ex )
            {
                ErrorLog.getInstance().logError(ex);
                ret = string.Empty;
            }
            catch (System.ArgumentException ex)
            {
                ErrorLog.getInstance().logError( ex);
                ret = string.Empty;
            }

            return ret;
        }
        /// <summary>
        /// True only when "gs_exportLogging" is present and parses as a bool; a missing or
        /// malformed value means off.
        /// </summary>
        public static bool GetExportLoggingBit()
        {
            try
            {

                if (AppGlobalSettingsUtils.GetValueForKey("gs_exportLogging") != null)
                {
                    return bool.Parse((string)AppGlobalSettingsUtils.GetValueForKey("gs_exportLogging"));
                }
                else return false;
            }
            catch (System.ArgumentNullException)
            {
                return false;
            }
            catch (System.FormatException)
            {
                return false;
            }
            catch (System.ArgumentException)
            {
                return false;
            }
            catch (System.InvalidCastException)
            {
                return false;
            }
            catch (System.InvalidOperationException)
            {
                return false;
            }
            catch (System.NotSupportedException)
            {
                return false;
            }
        }
        private static void witeToFile(string path, String content)
        {
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(path))
            {
                sw.Write(content);
            }
        }
        /// <summary>
        /// Any failure, including a rejected path, is logged at info level and not rethrown, so
        /// callers carry on with a folder that may not exist.
        /// </summary>
        private static void createFolder(string path)
        {
            try
            {
                if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(path, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.DataExport))
                    throw new Exception("createFolder: Attempt to create unsafe path: " + path);
                System.IO.DirectoryInfo DirInfo = new System.IO.DirectoryInfo(path);
                if (!DirInfo.Exists)
                {
                    DirInfo.Create();
                }
            }
            catch (Exception excp) when (excp is System.Data.SqlClient.SqlException || excp is ArgumentException || excp is ArgumentNullException || excp is InvalidOperationException ||
                excp is NullReferenceException || excp is ArgumentOutOfRangeException || excp != null)
            {
                ErrorLog.getInstance().logInfo(excp.Message);
            }
        }

        /// <summary>
        /// Zero-padded date, e.g. 5 March 2024 gives "20240305".
        /// </summary>
        private static String getFolderName(System.DateTime dt)
        {
            return dt.Year.ToString()
                + (dt.Month.ToString().Length == 1 ? "0" + dt.Month.ToString() : dt.Month.ToString())
                + (dt.Day.ToString().Length == 1 ? "0" + dt.Day.ToString() : dt.Day.ToString());
        }

        /// <summary>
        /// Zero-padded 24-hour time, e.g. 9:04:07 gives "090407"; two exports within the same
        /// second target the same file.
        /// </summary>
        private static String getFileName(System.DateTime dt)
        {
            return (dt.Hour.ToString().Length == 1 ? "0" + dt.Hour.ToString() : dt.Hour.ToString())
                         + (dt.Minute.ToString().Length == 1 ? "0" + dt.Minute.ToString() : dt.Minute.ToString())
                         + (dt.Second.ToString().Length == 1 ? "0" + dt.Second.ToString() : dt.Second.ToString());
        }
        /// <summary>
        /// Deletes each subfolder, with its contents, whose creation time is earlier than dt; the
        /// age comes from the file system, not from the folder name.
        /// </summary>
        private static void deleteSufFolders(string path, System.DateTime dt)
        {
            try
            {
                if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(path, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.DataExport))
                    throw new Exception("deleteSufFolders: Attempt to create unsafe path: " + path);
                System.IO.DirectoryInfo DirInfo = new System.IO.DirectoryInfo(path);
                System.IO.DirectoryInfo[] DirInfoSubs = DirInfo.GetDirectories();

                foreach (System.IO.DirectoryInfo di in DirInfoSubs)
                {
                    // Creation time in local time is compared with dt, which also comes from
                    // DateTime.Now.
                    if (di.CreationTime < dt)
                        di.Delete(true);
                }
            }

            catch (Exception excp)
            {
                ErrorLog.getInstance().logInfo(excp.Message);
            }
        }
    }

}
