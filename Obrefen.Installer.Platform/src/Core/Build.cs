using System;
using System.Configuration;

namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// Build-time product settings (XIP_ProductName, XIP_ProductVersion, XIP_LanguageCodes ...),
    /// read from the appSettings of the running program's configuration file.
    /// </summary>
    public static class Build
    {
        public static string GetBuildProperty(string name)
        {
            string value = ConfigurationManager.AppSettings[name];
            if (value == null)
                throw new ConfigurationErrorsException("Build property '" + name + "' is not set in the program's appSettings.");
            return value;
        }
    }
}
