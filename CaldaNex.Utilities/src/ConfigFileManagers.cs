// Written from their caller (DBUtils): the configuration file managers were not among the files.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;

namespace CaldaNex.Utilities
{
    /// <summary>
    /// The CWW configuration file, Obrefen.CWW.CWWLib.Common.dll.config, found in this assembly's
    /// folder or below it (as CWWLib's CommonConfigFileManager finds it).
    /// </summary>
    public class ConfigFileManagerCWW
    {
        private const string ConfigFileName = "Obrefen.CWW.CWWLib.Common.dll.config";
        private static Configuration _config = null;

        public static Configuration GetConfiguration()
        {
            if (_config == null)
            {
                string folder = new FileInfo(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath).Directory.FullName;
                List<string> files = new List<string>(Directory.GetFiles(folder, ConfigFileName, SearchOption.AllDirectories));
                if (files.Count == 0)
                    throw new IOException("Unable to find '" + ConfigFileName + "' under " + folder + ".");
                ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
                fileMap.ExeConfigFilename = files[0];
                _config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
            }
            return _config;
        }
    }

    /// <summary>
    /// The discovery host's configuration: the configuration of the program that runs this
    /// code (its entry assembly), which holds the sqlCeConnectionString of a DSC installation.
    /// </summary>
    public class ConfigFileManagerDiscovery
    {
        private static Configuration _config = null;

        public static Configuration GetConfiguration()
        {
            if (_config == null)
            {
                Assembly entry = Assembly.GetEntryAssembly();
                _config = entry != null
                    ? ConfigurationManager.OpenExeConfiguration(entry.Location)
                    : ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            }
            return _config;
        }
    }
}
