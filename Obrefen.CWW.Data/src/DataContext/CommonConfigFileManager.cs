using System.Configuration;
using System.IO;
using System.Collections.Generic;
using System.Reflection;

namespace Obrefen.CWW.Data.DataContext
{
    /// <summary>
    /// Loads the shared common config and caches it for the process after the first successful
    /// load.
    /// </summary>
    public class CommonConfigFileManager
    {
        static Configuration _config;

        public static Configuration GetConfiguration()
        {
            if (_config == null)
            {
                try
                {
                    ExeConfigurationFileMap exemap = new ExeConfigurationFileMap();
                    // Searches the assembly's folder and all its subfolders, and uses the first
                    // match that GetFiles returns.
                    List<string> files = new List<string>(Directory.GetFiles(new System.IO.FileInfo(new System.Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).LocalPath).Directory.FullName, "Obrefen.CWW.CWWLib.Common.dll.config", SearchOption.AllDirectories));
                    if (files.Count > 0)
                    {
                        exemap.ExeConfigFilename = files[0];

                        _config = ConfigurationManager.OpenMappedExeConfiguration(exemap, ConfigurationUserLevel.None);
                    }
                    else
                    {
                        throw new System.Exception("Unable to find Obrefen.CWW.CWWLib.Common.dll.config file");
                    }
                }
                catch (System.Exception ex)
                {
                  // Every failure, including the file-not-found case above, is rethrown as one
                  // exception that has the inner details appended to the message text.
                  throw new System.Exception("Unable to find Obrefen.CWW.CWWLib.Common.dll.config file" + ex.ToString());
                }
            }

            return _config;
        }
    }
}
