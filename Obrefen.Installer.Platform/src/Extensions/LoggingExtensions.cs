using System;
using System.Linq;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core.Extensions
{
    public static class LoggingExtensions
    {
        /// <summary>
        /// Cleanup on exit is registered only when the logger was set up successfully; a false
        /// result skips it.
        /// </summary>
        public static bool UseDefaultLogging()
        {
            if (SetLogFromCommandLine() == false)
            {
                return false;
            }

            CleanUpLoggingOnExit();

            return true;
        }

        public static bool SetLogFromCommandLine()
        {
            // The product name, short name and version come from build properties, so all callers
            // log under the same product identity.
            return SetLogFromCommandLine(Build.GetBuildProperty("XIP_ProductName"), Build.GetBuildProperty("XIP_ProductShortName"), Build.GetBuildProperty("XIP_ProductVersion"));
        }

        public static bool SetLogFromCommandLine(string productName, string productShortName, string productVersion)
        {
            // The two flags are plain substring checks on the raw command line, so "/bootstrapped"
            // anywhere in it, even inside another argument's value, sets the flag.
            return Logging.SetDefaultLogger(Environment.CommandLine.Contains("/bootstrapped"),
                                            Environment.CommandLine.Contains("/prereqcheck"),
                                            CommandLine.Parse(Environment.CommandLine),
                                            productName, productShortName, productVersion);
        }

        public static void CleanUpLoggingOnExit()
        {
            Logging.CleanUpOnExit(Build.GetBuildProperty("XIP_ProductName"), Build.GetBuildProperty("XIP_ProductShortName"));
        }
    }
}
