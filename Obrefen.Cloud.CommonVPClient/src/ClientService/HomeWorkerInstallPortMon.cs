/*
 * Runs PMInstallationScript.exe from the application base directory with a restricted set of
 * arguments. The three fixed commands pass through unchanged. Any other string is treated as a
 * file path and becomes list "<path>" when its parent directory exists. Otherwise an exception is
 * thrown before any process starts. The process runs hidden with both output streams captured, and
 * its exit code, stderr and stdout are logged before the exit code is returned.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Principal;
using Microsoft.Win32;
using Obrefen.Cloud.CommonVPClient.Utils;
using System.ServiceProcess;

namespace Obrefen.Cloud.CommonVPClient.ClientService
{
    class HomeWorkerInstallPortMon
    {
        /// <summary>
        /// Runs the HomeWorker port monitor script with the given arguments.
        /// </summary>
        /// <param name="args">install|install checkV4|uninstall, or a path whose directory is listed</param>
        /// <returns>The exit code of the script</returns>
        internal static int RunHomeWorkerScript(string args)
        {
            String hwPortMonScriptExe = GetHWPortMonScriptExe();
            String sanitizedArgs = SanitizeForProcess(args);

            ClientLogger.Log($"RunHomeWorkerScript starting: {hwPortMonScriptExe} {sanitizedArgs}", "HomeWorkerInstallPortMon", ClientLogLevel.Information);

            ProcessStartInfo startInfo = new ProcessStartInfo(hwPortMonScriptExe, sanitizedArgs);
            startInfo.CreateNoWindow = true;
            startInfo.ErrorDialog = false;
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardError = true;
            startInfo.RedirectStandardOutput = true;

            Process process = Process.Start(startInfo);
            // Both streams are read asynchronously before WaitForExit. A script that fills one
            // pipe buffer therefore keeps running instead of blocking while this thread waits.
            var stdErrTask = process.StandardError.ReadToEndAsync();
            var stdOutTask = process.StandardOutput.ReadToEndAsync();
            process.WaitForExit();

            var stdErr = string.Empty;
            try
            {
                // Result rethrows a faulted read as an AggregateException. It is logged, and
                // stderr stays empty.
                stdErr = stdErrTask.Result;
            }
            catch (Exception ex)
            {
                ClientLogger.Log($"RunHomeWorkerScript getting stdErr excep {ex.Message}", "HomeWorkerInstallPortMon", ClientLogLevel.Information);
            }

            var stdOut = string.Empty;
            try
            {
                stdOut = stdOutTask.Result;
            }
            catch (Exception ex)
            {
                ClientLogger.Log($"RunHomeWorkerScript getting stdOut excep {ex.Message}", "HomeWorkerInstallPortMon", ClientLogLevel.Information);
            }

            var msg = $"RunHomeWorkerScript [HomeWorkerPortMonitor: {hwPortMonScriptExe} {sanitizedArgs}, ExitCode:{process.ExitCode}]{Environment.NewLine}stderr: {stdErr}{Environment.NewLine}stdout: {stdOut}{Environment.NewLine}";
            ClientLogger.Log($"RunHomeWorkerScript {msg}", "HomeWorkerInstallPortMon", ClientLogLevel.Information);

            return process.ExitCode;
        }

        private static string SanitizeForProcess(string arguments)
        {
            //We need to translate the arguments since we moved from taking in a directory
            ReadOnlyCollection<string> publicCommands = new ReadOnlyCollection<string>(
                new string[]
                {
                    "install checkV4",
                    "install",
                    "uninstall",
                });

            // Matching is exact and case-sensitive, so "Install" or "install " is not a command
            // and falls through to path handling.
            if(publicCommands.IndexOf(arguments) > -1)
            {
                return arguments; //No need to modify these
            }

            // Only the parent directory is checked. For "C:\\data\\state.json" the check is on
            // "C:\\data", and the script receives list "C:\\data\\state.json" with the full
            // original string quoted.
            FileInfo info = new FileInfo(arguments);
            if( info.Directory.Exists )
            {
                return $"list \"{arguments}\""; //Arguments are for a directory, so change that to list <directory>
            }

            // Thrown before the process is started, so no script runs for an unknown command whose
            // directory is absent.
            throw new Exception($"Directory {info.Directory.FullName} does not exist.");
        }

        private static String GetHWPortMonScriptExe()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PMInstallationScript.exe");
        }
    }
}
