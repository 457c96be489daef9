using Microsoft.Win32;
using System;
using System.IO;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    public class Apache : LoggingClass
    {
        #region Classmembers and properties

        private string _ServiceName = null;
        private string _TomcatVersion = null;

        public static string TOMCAT_VERSION_85 = "Apache Tomcat 8.5";

        #endregion Classmembers and properties

        #region Constructors

        /// <summary>
        /// Hidden so that every instance carries a version and service name for the registry
        /// lookup.
        /// </summary>
        private Apache()
        {
        }

        public Apache(string tomcatVersion, string serviceName)
        {
            _ServiceName = serviceName;
            _TomcatVersion = tomcatVersion;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Parse uninstall from registry.
        /// </summary>
        /// <param name="uninstallExe">string variable to receive the uninstall program.</param>
        /// <param name="args">string variable to receive the arguments to pass during silent uninstallation.</param>
        public virtual void ParseSilentUninstallStringOject(ref string
uninstallExe, ref string args)
        {
            object uninstall = GetTomcatUninstallString();
            if (uninstall == null)
            {
                uninstallExe = String.Empty;
                args = String.Empty;
                return;
            }

            // Expects the uninstall string to hold "-ServiceName"; if it is absent, IndexOf
            // returns -1 and Substring throws. Callers such as GetApacheInstalldir catch this.
            int serviceIndex = uninstall.ToString().IndexOf("-ServiceName");
            // Drops the character just before "-ServiceName", normally the separating space.
            uninstallExe = uninstall.ToString().Substring(0, serviceIndex - 1);
            // /S is added in front to request a silent uninstall, and the service name argument is
            // kept.
            args = "/S" + " " + uninstall.ToString().Substring(serviceIndex);

            logger.Output("Parsed uninstall exe: " + uninstallExe);
            logger.Output("parsed args: " + args);
        }

        /// <summary>
        /// Get Apache Context.xml.
        /// </summary>
        public virtual string GetApacheContextXml()
        {
            logger.Output("[GetApacheContextXml]");
            // Relative path under the install folder; if that folder is empty the result is a bare
            // relative path.
            string apacheContextXmlPath = Path.Combine(GetApacheInstalldir(), @"webapps\manager\META-INF\context.xml");
            logger.Output("Context xml file: " + apacheContextXmlPath);
            return apacheContextXmlPath;
        }

        /// <summary>
        /// Get Apache Tomcat install path.
        /// </summary>
        public virtual string GetApacheInstalldir()
        {
            logger.Output("[GetApacheInstalldir]");
            string path = String.Empty;
            try
            {
                string uninstallExe = string.Empty;
                string args = string.Empty;
                ParseSilentUninstallStringOject(ref uninstallExe, ref args);
                logger.Output("uninstallExe: " + uninstallExe);
                if (string.IsNullOrEmpty(uninstallExe))
                {
                    logger.OutputError("Unable to get uninstall exe path");
                }
                else
                {
                    // Quotes around the executable are removed first, since GetDirectoryName would
                    // otherwise keep the leading quote.
                    path = Path.GetDirectoryName(uninstallExe.Trim('"'));
                }
            }
            catch (Exception ex)
            {
                logger.OutputError("[GetApacheInstalldir]exception: " + ex.Message.ToString());
            }
            logger.Output("Apache INSTALLDIR: " + path);
            return path;
        }

        /// <summary>
        /// Get Apache Tomcat Version.
        /// </summary>
        public virtual object GetTomcatDisplayVersion()
        {
            return TomcatGetSubKeyValue("DisplayVersion");
        }

        /// <summary>
        /// Get Apache Tomcat UninstallString.
        /// </summary>
        /// <returns></returns>
        public virtual object GetTomcatUninstallString()
        {
            return TomcatGetSubKeyValue("UninstallString");
        }

        /// <summary>
        /// Get subkey value Apache Tomcat registry.
        /// </summary>
        /// <returns></returns>
        public object TomcatGetSubKeyValue(string KeyName)
        {
            logger.Output("TomcatGetSubKeyValue");
            logger.Output("KeyName: " + KeyName);
            object val = null;

            RegistryKey key = GetTomcatKey();
            if (key == null)
            {
                return val;
            }

            // A missing value returns null rather than throwing.
            val = key.GetValue(KeyName, null);
            if (val == null)
            {
                return val;
            }

            logger.Output("val: " + val?.ToString());
            return val;
        }

        /// <summary>
        /// Check if Apache Tomcat is installed.
        /// </summary>
        /// <returns></returns>
        public virtual bool IsApacheTomcatInstalled()
        {
            return (GetTomcatKey() != null);
        }

        /// <summary>
        /// Get Tomcat registry.
        /// </summary>
        /// <returns></returns>
        public virtual RegistryKey GetTomcatKey()
        {
            logger.Output("[GetTomcatKey]");
            try
            {
                RegistryKey key =
                    Registry.GetKey(Microsoft.Win32.RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", false, false, false);
                if (key == null)
                {
                    return null;
                }
                // Matching uses a substring, so the first uninstall entry whose name contains
                // "<version> <service>" wins, for example "Apache Tomcat 8.5 Tomcat8". The order
                // of registry enumeration decides between several matches.
                string ServiceNameToFind = _TomcatVersion + " " + _ServiceName;
                logger.Output("ServiceNameToFind: " + ServiceNameToFind);
                foreach (string sKeyName in key.GetSubKeyNames())
                {
                    if (sKeyName.Contains(ServiceNameToFind))
                    {
                        logger.Output("Tomcat is installed");
                        // The key is reopened by its full path; the parent key is not closed here.
                        return Registry.GetKey(Microsoft.Win32.RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall" + @"\" + sKeyName, false, false, false);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.OutputError("[GetTomcatKey]exception: " + ex.Message.ToString());
            }
            return null;
        }

        #endregion Methods
    }
}
