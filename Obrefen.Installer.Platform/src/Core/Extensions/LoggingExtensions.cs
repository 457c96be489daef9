using System;
using System.Linq;
using Obrefen.Installer.Platform;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core.Extensions
{
    /// <summary>
    /// Static entry points that start and tear down logging using the product names held in the
    /// build settings.
    /// </summary>
    public static class LoggingExtensions
    {
        /// <summary>
        /// Sets up logging from the product's build settings
        /// </summary>
        public static bool UseDefaultLogging()
        {
            // Cleanup is registered only when the logger was set up; a false result skips it and
            // is passed back to the caller.
            if (!SetLogFromCommandLine())
            {
                return false;
            }

            CleanUpLoggingOnExit();

            return true;
        }

        /// <summary>
        /// Parses the commandline passed in to determine the logging settings
        /// </summary>
        public static bool SetLogFromCommandLine()
        {
            // All three names come from build properties, so the no-argument overload depends on
            // those properties being defined at build time.
            var productName = Build.GetBuildProperty("XIP_ProductName");
            var productShortName = Build.GetBuildProperty("XIP_ProductShortName");
            var productVersion = Build.GetBuildProperty("XIP_ProductVersion");

            return SetLogFromCommandLine(productName, productShortName, productVersion);
        }

        /// <summary>
        /// Parses the commandline passed in to determine the logging settings
        /// </summary>
        public static bool SetLogFromCommandLine(string productName, string productShortName, string productVersion)
        {
            // The switches are found by plain substring search of the whole raw command line, so
            // any argument that merely contains "/bootstrapped" or "/prereqcheck" also sets the
            // flag.
            return Logging.SetDefaultLogger(Environment.CommandLine.Contains("/bootstrapped"), Environment.CommandLine.Contains("/prereqcheck"), CommandLine.Parse(Environment.CommandLine), productName, productShortName, productVersion);
        }


        // Perform any cleanup from logging on exit
        public static void CleanUpLoggingOnExit()
        {
            // Both names are read again from the build properties, not from whatever was passed to
            // the three-argument overload.
            var productShortName = Build.GetBuildProperty("XIP_ProductShortName");
            var productName = Build.GetBuildProperty("XIP_ProductName");
            Logging.CleanUpOnExit(productName, productShortName);
        }
    }
}
