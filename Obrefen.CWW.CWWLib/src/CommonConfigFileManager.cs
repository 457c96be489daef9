using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Configuration;
using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.CWW.CWWLib
{
    public class CommonConfigFileManager
    {
        private static Configuration _config = null;

        /// <summary>
        /// Loads the shared configuration once and caches it in a static field for the life of the
        /// process. Concurrent first calls are not serialized, so two threads may each open the
        /// file.
        /// </summary>
        public static Configuration GetConfiguration()
        {
            if (_config == null)
            {
                try
                {
                    ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
                    // Searches the folder of this assembly and all its subfolders.
                    // Assembly.CodeBase is a file URI, so it goes through Uri.LocalPath to get a
                    // plain path.
                    List<string> files = new List<string>(Directory.GetFiles(new FileInfo(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath).Directory.FullName, "Obrefen.CWW.CWWLib.Common.dll.config", SearchOption.AllDirectories));

                    if (files.Count > 0)
                    {
                        // When several copies exist, the first one Directory.GetFiles returns is
                        // used, and that order is not guaranteed.
                        fileMap.ExeConfigFilename = files[0];
                        _config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                    }
                    else
                    {
                        // The operator sees a dialog, the message is logged, and the exception
                        // propagates. The handler below catches it, so the dialog and log entry
                        // appear twice.
                        MessageBox.Show("Unable to find 'Obrefen.CWW.CWWLib.Common.dll.config' file.\r\n\r\nFind this file and copy it to the same folder as 'SDK test tool.exe'.\r\nBy default, this is the '\\WelriVex\\bin' folder.", "SDK test tool", MessageBoxButtons.OK);
                        ErrorLog.getInstance().logWarning("Unable to find 'Obrefen.CWW.CWWLib.Common.dll.config' file.\r\n\r\nFind this file and copy it to the same folder as 'SDK test tool.exe'.\r\nBy default, this is the '\\WelriVex\\bin' folder.");
                        throw new DMException("Unable to find 'Obrefen.CWW.CWWLib.Common.dll.config' file.\r\n\r\nFind this file and copy it to the same folder as 'SDK test tool.exe'.\r\nBy default, this is the '\\WelriVex\\bin' folder.");
                    }
                }
                catch (DMException ex)
                {
                    // Only DMException is handled; IO or configuration errors from the search or
                    // open pass through unchanged and skip the dialog. _config stays null, so the
                    // next call retries.
                    String loggingMessage = "Exception finding 'Obrefen.CWW.CWWLib.Common.dll.config' file" + ex + "\r\n\r\nFind this file and copy it to the same folder as 'SDK test tool.exe'.\r\nBy default, this is the '\\WelriVex\\bin' folder.";
                    MessageBox.Show(loggingMessage, "SDK test tool", MessageBoxButtons.OK);
                    ErrorLog.getInstance().logWarning(loggingMessage);
                    throw new DMException(loggingMessage);
                }
            }

            return _config;
        }
    }
}
