using System;
using System.Linq;
using Microsoft.Win32;
using System.IO;
using IWshRuntimeLibrary;
using Obrefen.Installer.Platform.InfoLogging;


namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// Static helpers for creating and removing .lnk and .url shortcuts and for building localhost
    /// site addresses; all state is logged through the inherited logger.
    /// </summary>
    public class Shortcut : LoggingClass
    {
        /// <summary>
        /// Static method that constructs a localhost Url to the virtual directory of an IIS site.
        /// If SSL is detected, an https url is constructed.
        /// </summary>
        /// <param name="SiteId">IIS Site Id</param>
        /// <param name="VDirName">Virtual Directory Name</param>
        /// <returns>SupportLinkPath</returns>
        public static string ConstructIISUrl(string SiteId, string VDirName)
        {
            logger.Output("[ConstructIISUrl]");
            logger.Output("SiteId: " + SiteId);
            logger.Output("VDirName: " + VDirName);
            string SupportLinkPath = string.Empty;
            try
            {
                bool isSSLDetected = false;
                string port = IIS.GetBestPort(SiteId, true, ref isSSLDetected);
                if (isSSLDetected)
                {
                    logger.OutputImportant("SSL was detected");
                    SupportLinkPath = "https://localhost" + Path.VolumeSeparatorChar + port + "/" + VDirName;
                }
                else
                {
                    logger.OutputImportant("SSL was not detected");

                    string sslSuffix = string.Empty;
                    // The port is left out of the http address only when the site's port is
                    // exactly "80". Any other value, including an empty one, appends ":" plus the
                    // port from GetBestPort.
                    if (IIS.GetPortBySiteID(SiteId) != "80")
                    {
                        sslSuffix = Path.VolumeSeparatorChar + port;
                    }

                    SupportLinkPath = "http://localhost" + sslSuffix + "/" + VDirName;
                }
                logger.OutputImportant("Constructed ShortcutURL: " + SupportLinkPath);
            }
            catch (Exception exc)
            {
                logger.OutputError("[ConstructIISUrl]exception: " + exc.Message);
            }
            // An empty string is returned when lookup or construction throws, so callers must
            // treat "" as "no URL".
            return SupportLinkPath;
        }

        /// <summary>
        /// The literal "optional" and the WindowStyle value 99 are markers for "not supplied".
        /// Passing one of them as a real value leaves that shortcut property unset.
        /// </summary>
        public static void Create(string LnkFileName,
                string TargetPath,
                string Args = "optional",
                string Description = "optional",
                string IconLocation = "optional",
                string WorkingDir = "optional",
                string HotKey = "optional",
                int WindowStyle = 99)
        {
            logger.Output("Create");
            logger.Output("LnkFileName: " + LnkFileName);
            logger.Output("TargetPath: " + TargetPath);
            logger.Output("Args: " + Args);
            logger.Output("Description: " + Description);
            logger.Output("IconLocation: " + IconLocation);
            logger.Output("WorkingDir: " + WorkingDir);
            logger.Output("HotKey: " + HotKey);
            logger.Output("WindowStyle: " + WindowStyle.ToString());

            try
            {
                string StartMenuPath = System.IO.Path.GetDirectoryName(LnkFileName);
                logger.Output("StartMenuPath: " + StartMenuPath);

                if (System.IO.File.Exists(LnkFileName))
                {
                    logger.OutputWarning("The .lnk file already exists, delete it");
                    // A failed delete is only logged. Creation carries on, and Save then works
                    // against the existing file.
                    try
                    {
                        System.IO.File.Delete(LnkFileName);
                    }
                    catch (Exception exc)
                    {
                        logger.OutputError("Delete existing shortcut exception: " + exc.Message.ToString());
                    }
                }

                // The directory is created before Save because the shortcut file is written into
                // it.
                if (!System.IO.Directory.Exists(StartMenuPath))
                {
                    logger.Output("Creating directory:  " + StartMenuPath);
                    System.IO.Directory.CreateDirectory(StartMenuPath);
                }

                logger.Output("Assign args and create shortcut");
                WshShell wsh = new WshShell();
                IWshShortcut shortcut = (IWshShortcut)wsh.CreateShortcut(LnkFileName);

                // Note: if these arguments are not assigned to the object,
                // then they are not assigned in the shortcut.
                shortcut.TargetPath = TargetPath;

                if (Args != "optional") shortcut.Arguments = Args;
                if (Description != "optional") shortcut.Description = Description;
                if (IconLocation != "optional") shortcut.IconLocation = IconLocation;
                if (WorkingDir != "optional") shortcut.WorkingDirectory = WorkingDir;
                if (HotKey != "optional") shortcut.Hotkey = HotKey;
                if (WindowStyle != 99) shortcut.WindowStyle = WindowStyle;

                shortcut.Save();
                logger.Output("Shortcut created");
            }
            catch (Exception exc)
            {
                logger.OutputError("Create[Exception]:" + exc.Message);
                // Rethrown after logging, so callers always see creation failures.
                throw;
            }
        }

        public static void Remove(string ShortcutFolder, string LnkName, bool ThrowException=false)
        {
            logger.Output("Remove");
            logger.Output("ShortcutFolder: " + ShortcutFolder);
            logger.Output("LnkName: " + LnkName);
            try
            {
                // GetFiles throws when ShortcutFolder does not exist. That failure is caught below
                // and rethrown only when ThrowException is true.
                string[] files = System.IO.Directory.GetFiles(ShortcutFolder);
                foreach (string file in files)
                {
                    logger.Output("Processing file: " + file);
                    // The file name is compared case-insensitively, so "App.lnk" matches
                    // "app.LNK". Every match is deleted.
                    if (string.Compare(System.IO.Path.GetFileName(file), LnkName, true) == 0)
                    {
                        logger.Output("Delete file: " + LnkName);
                        System.IO.File.Delete(file);
                    }
                }
                if (System.IO.Directory.Exists(ShortcutFolder))
                {
                    // The folder is removed only when no files remain in it or in any subfolder.
                    // The non-recursive Delete still throws if empty subfolders remain.
                    if (System.IO.Directory.EnumerateFiles(ShortcutFolder, "*.*", System.IO.SearchOption.AllDirectories).Count() == 0)
                        System.IO.Directory.Delete(ShortcutFolder);
                }
            }
            catch (Exception exc)
            {
                logger.OutputError("[Remove]exception: " + exc.Message);
                if (ThrowException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Creates a desktop shortcut which links to an URL.
        /// </summary>
        /// <param name="shortcutFolder">Shortcut folder.</param>
        /// <param name="shortcutName">Shortcut name.</param>
        /// <param name="shortcutLink">Shortcut link.</param>
        /// <param name="iconPath">Icon path.</param>
        public static void CreateForUrl(string shortcutFolder, string shortcutName, Uri shortcutLink, string iconPath)
        {
            logger.Output("CreateForUrl");
            logger.Output("shortcutFolder = " + shortcutFolder);
            logger.Output("shortcutName = " + shortcutName);
            logger.Output("shortcutLink = " + shortcutLink?.ToString());
            logger.Output("iconPath = " + iconPath);

            // The ".url" extension is always appended, so shortcutName must not include it.
            string shortcutFileName = shortcutFolder + "\\" + shortcutName + ".url";
            logger.Output("Calculated Shortcut File Path = " + shortcutFileName);

            try
            {
                // Backslashes become forward slashes in IconFile. For example, "C:\App\a.ico"
                // becomes "C:/App/a.ico".
                iconPath = iconPath.Replace('\\', '/');
                logger.Output("Transformed icon path = " + iconPath);

                if (File.Exists(shortcutFileName))
                {
                    logger.Output("Shortcut already exists. Remove it.");
                    // RemoveForUrl may delete the folder if this was its only file. The directory
                    // check that follows therefore has to come after this call so the folder is
                    // recreated.
                    RemoveForUrl(shortcutFolder, shortcutName, throwExceptions: false);
                }

                if (!Directory.Exists(shortcutFolder))
                {
                    Directory.CreateDirectory(shortcutFolder);
                    logger.Output("Shortcut folder successfully created.");
                }
                else
                {
                    logger.Output("Shortcut folder not created, as it already exists.");
                }

                // StreamWriter overwrites any file at this path. The four lines form the
                // [InternetShortcut] section that Windows reads for .url files.
                using (var writer = new StreamWriter(shortcutFileName))
                {
                    writer.WriteLine("[InternetShortcut]");
                    writer.WriteLine("URL=" + shortcutLink.ToString());
                    writer.WriteLine("IconIndex=0");
                    writer.WriteLine("IconFile=" + iconPath);
                }

                logger.Output("Shortcut successfully created.");
            }
            catch (Exception exc)
            {
                logger.OutputError("CreateForUrl[Exception]: " + exc.Message);
                // Rethrown after logging; unlike the remove methods, creation has no option to
                // swallow errors.
                throw;
            }
        }

        /// <summary>
        /// Removes a desktop shortcut which links to an URL.
        /// </summary>
        /// <param name="shortcutFolder">Shortcut folder.</param>
        /// <param name="shortcutName">Shortcut name.</param>
        public static void RemoveForUrl(string shortcutFolder, string shortcutName, bool throwExceptions=false)
        {
            logger.Output("RemoveForUrl");
            logger.Output("shortcutFolder = " + shortcutFolder);
            logger.Output("shortcutName = " + shortcutName);
            logger.Output("throwExceptions = " + throwExceptions.ToString());

            string shortcutFileName = shortcutFolder + "\\" + shortcutName + ".url";
            logger.Output("Calculated Shortcut File Path = " + shortcutFileName);

            try
            {
                // A missing file is not an error. Folder cleanup still runs.
                if (File.Exists(shortcutFileName))
                {
                    File.Delete(shortcutFileName);
                    logger.Output("Shortcut file successfully deleted.");
                }
                else
                {
                    logger.Output("Cannot delete shortcut file: it does not exist.");
                }
               

                if (Directory.Exists(shortcutFolder))
                {
                    // Only files directly in the folder are checked. A folder holding only
                    // subfolders counts as empty, and the non-recursive Delete then throws, which
                    // is caught below.
                    if (!Directory.EnumerateFiles(shortcutFolder).Any())
                    {
                        logger.Output("Shortcut folder contains no files. Deleting the folder.");
                        Directory.Delete(shortcutFolder);
                    }
                    else
                    {
                        logger.Output("Shortcut folder not deleted: it contains files.");
                    }
                }
                // This is logged even when no file existed to delete.
                logger.Output("Shortcut successfully deleted.");
            }
            catch (Exception exc)
            {
                logger.OutputError("RemoveForUrl[Exception]: " + exc.Message);
                // Errors are swallowed by default, so an incomplete removal is visible only in the
                // log.
                if (throwExceptions)
                {
                    throw;
                }
            }
        }
    }
}
