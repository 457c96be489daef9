using System;
using Obrefen.Installer.Platform;
using Obrefen.Installer.Platform.InfoLogging;
using System.Diagnostics;

namespace Obrefen.Installer.Platform.Core.Prerequisites
{
    /// <summary>
    /// Queries the dotnet CLI for the shared framework host version.
    /// </summary>
    public class NETCore : LoggingClass
    {
        /// <summary>
        /// Returns null when dotnet cannot be started, prints no host section or prints an
        /// unparsable version.
        /// </summary>
        public static Version GetLatestInstalledNETCoreVersion()
        {
            try
            {
                String result = null;
                ProcessStartInfo start = new ProcessStartInfo();
                start.FileName = "dotnet";
                start.Arguments = "--info";
                start.CreateNoWindow = true;
                start.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                start.RedirectStandardOutput = true;
                start.UseShellExecute = false;
                using (Process process = Process.Start(start))
                {
                    using (System.IO.StreamReader reader = process.StandardOutput)
                    {
                        // The output is read to the end before the process is disposed, so the
                        // redirected pipe is drained.
                        result = reader.ReadToEnd();
                    }
                }
                if (!String.IsNullOrEmpty(result))
                {
                    int index = result.IndexOf("Microsoft .NET Core Shared Framework Host");
                    int versionIndex = index >= 0 ? result.IndexOf("Version", index) : -1;
                    int endOfVersionLine = versionIndex >= 0 ? result.IndexOf("\n", versionIndex) : -1;
                    if (index >= 0 && versionIndex >= 0 && endOfVersionLine >= 0)
                    {
                        // 7 skips the word "Version". For a line "Version  : 2.1.0", colons are
                        // removed and trimming leaves "2.1.0".
                        Version version = new Version(result.Substring(versionIndex + 7, endOfVersionLine - (versionIndex + 7)).Replace(":", "").Trim());
                        logger.Output("[GetLatestInstalledNETCoreVersion]: latest version found is " + version.ToString());
                        return version;
                    }
                }
                logger.OutputImportant("[GetLatestInstalledNETCoreVersion]: no version of .NET Core Shared Framework Host found");
                return null;
            }
            catch (Exception e)
            {
                logger.OutputError("[GetLatestInstalledNETCoreVersion]: " + e.Message);
                return null;
            }
        }
    }
}
