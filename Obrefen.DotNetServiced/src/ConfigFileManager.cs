using System;
using System.Collections.Generic;
using System.IO;
using System.Configuration;
using System.Reflection;


namespace Obrefen.DotNetServiced
{
    /// <summary>
    /// Provides access to the configuration file of this assembly
    /// </summary>
    public class ConfigFileManager
    {
        #region Member Variables

        //cache the configuration so that we dont have to keep retrieving it from disk
        private static Configuration _config = null;

        #endregion


        #region Public Methods

        /// <summary>
        /// returns configuration object representing the configuration file "Obrefen.DotNetServiced.dll.config"
        /// </summary>
        /// <returns></returns>
        public static Configuration GetConfiguration()
        {
            // The configuration is loaded once per process and cached in a static field, so edits
            // to the config file on disk are not seen until the process restarts. There is no
            // lock, so two threads arriving together may both load it; the last assignment wins.
            if (_config == null)
            {
                try
                {

                    //Map to the file
                    ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
                    Assembly executingAssembly = Assembly.GetExecutingAssembly();
                    // The search starts in the folder holding this assembly and recurses into
                    // every subfolder, so a copy of the config file in any subfolder can be found.
                    // When several copies match, the first path returned is used.
                    List<string> files = new List<string>(Directory.GetFiles(new FileInfo(new Uri(executingAssembly.CodeBase).LocalPath).Directory.FullName, "Obrefen.DotNetServiced.dll.config", SearchOption.AllDirectories));
                    if (files.Count > 0)
                    {
                        fileMap.ExeConfigFilename = files[0];
                        _config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                    }
                    else
                    {
                        // This IOException is thrown inside the try block, so it is caught by the
                        // IOException handler below. It comes back out wrapped a second time, with
                        // the prefix text in front.
                        throw new IOException("unable to find Obrefen.DotNetServiced.dll.config file");
                    }

                }
                catch (System.NotSupportedException nse)
                {
                    // Every handler rethrows as IOException with the inner exception's text
                    // appended. Callers therefore only need to catch IOException, but the original
                    // exception type is lost.
                    throw new IOException("GetConfiguration() in ConfigFileManager.cs in Obrefen.DotNetServiced.dll file" + nse.ToString());

                }
                catch (System.UriFormatException unfe)
                {
                    throw new IOException("GetConfiguration() in ConfigFileManager.cs in Obrefen.DotNetServiced.dll file" + unfe.ToString());

                }
                catch (System.Security.SecurityException se)
                {
                    throw new IOException("GetConfiguration() in ConfigFileManager.cs in Obrefen.DotNetServiced.dll file" + se.ToString());

                }
                catch (System.IO.IOException ioe)
                {
                    throw new IOException("GetConfiguration() in ConfigFileManager.cs in Obrefen.DotNetServiced.dll file" + ioe.ToString());

                }
                catch (System.ArgumentException ae)
                {
                    throw new IOException("GetConfiguration() in ConfigFileManager.cs in Obrefen.DotNetServiced.dll file" + ae.ToString());

                }
                catch (System.UnauthorizedAccessException uae)
                {
                    throw new IOException("GetConfiguration() in ConfigFileManager.cs in Obrefen.DotNetServiced.dll file" + uae.ToString());

                }
                catch (System.Configuration.ConfigurationErrorsException cee)
                {
                    throw new IOException("GetConfiguration() in ConfigFileManager.cs in Obrefen.DotNetServiced.dll file" + cee.ToString());

                }
            }
            // This line is reached only when _config is non-null, because every failure path above
            // throws.
            return _config;
        }

        /// <summary>
        /// Returns value for RunInComPlus AppSettings
        /// </summary>
        public static bool IsComponentInComPlus
        {
            get
            {
                // The setting has no fallback value. If the RunInComPlus key is missing, indexing
                // the settings returns null and reading Value throws. If the value is not "true"
                // or "false" (case-insensitive), Convert.ToBoolean throws a FormatException.
                bool setting = false;

                // Reads the cached configuration, so this can throw IOException the first time it
                // is called.
                Configuration xConfig = GetConfiguration();
                AppSettingsSection settings = xConfig.AppSettings;

                //Loading AppSettings variable
                setting = Convert.ToBoolean(settings.Settings["RunInComPlus"].Value);

                return setting;
            }
        }
        #endregion Public Methods

    }
}
