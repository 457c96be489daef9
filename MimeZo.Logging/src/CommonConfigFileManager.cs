using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.IO;

namespace MimeZo.Logging
{
    /// <summary>
    /// This class is responsible for unifying the RTS.config and other contractor's config files.
    /// Relating : CR 86.
    /// Since : IWS Endure
    /// </summary>
    public class CommonConfigFileManager
    {
        /// <summary>
        /// Cached after the first successful load, so the file is searched and opened at most once
        /// per process. The check below takes no lock, so two threads can both load it on first
        /// use.
        /// </summary>
        private static System.Configuration.Configuration _config;

        /// <summary>
        /// Get configuration.
        /// </summary>
        /// <returns>Configuration</returns>
        public static System.Configuration.Configuration GetConfiguration()
        {
            if (_config == null)
            {
                try
                {
                    ExeConfigurationFileMap configMap = new ExeConfigurationFileMap();

                    // Searches the folder of this assembly and every subfolder; if several copies
                    // exist, the first one Directory.GetFiles returns is used.
                    List<string> configFiles = new List<string>(Directory.GetFiles(new FileInfo(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath).Directory.FullName, "Obrefen.CWW.CWWLib.Common.dll.config", SearchOption.AllDirectories));

                    if (configFiles.Count > 0)
                    {
                        configMap.ExeConfigFilename = configFiles[0];
                        _config = ConfigurationManager.OpenMappedExeConfiguration(configMap, ConfigurationUserLevel.None);
                    }
                    else
                    {
                        throw new ApplicationException("Unable to find Obrefen.CWW.CWWLib.Common.dll.config file");
                    }                 
                }
                catch (ApplicationException ae)
                {
                  // Called from inside ErrorLog.getInstance, which holds its lock; the same thread
                  // re-enters it and gets back the instance still being set up.
                  ErrorLog.getInstance().logWarning(ae.Message);
                  throw new ApplicationException("Unable to find Obrefen.CWW.CWWLib.Common.dll.config file" + ae.ToString());
                }
            }
            return _config;
        }

    }
}
