using System;
using System.Diagnostics;
namespace Obrefen.Cloud.CommonVPClient.Business
{
    public static class IPPLoopbackExemptManager
    {
        /// <summary>
        /// Read once at type load; applies to each wait, so a timed-out command can wait up to
        /// twice this.
        /// </summary>
        private static readonly int _ippWaitTimeout = GetConfiguredTimeout();
        public static string GetPackageFamilyName(string appName)
        {
            if (string.IsNullOrWhiteSpace(appName))
            {
                ClientLogger.Log("GetPackageFamilyName called with null or empty appName", "DeviceIPPManager", ClientLogLevel.Warning, "IPPInstallation");
                return "";
            }
            // Quotes are escaped because the name goes inside a single-quoted PowerShell string;
            // -like still treats * and ? as wildcards.
            string safeAppName = EscapePowerShellSingleQuoted(appName);
            // Returns "" when nothing matches or the command fails; several matches come back as
            // multiple lines.
            return ExecuteCommand("powershell.exe", $"-NoProfile -Command \"(Get-AppxPackage -AllUsers | Where-Object {{$_.Name -like '{safeAppName}'}}).PackageFamilyName\"").Trim();
        }

        public static bool IsLoopbackExempt(string packageFamilyName)
        {
            if (string.IsNullOrWhiteSpace(packageFamilyName))
            {
                ClientLogger.Log("IsLoopbackExempt called with null or empty packageFamilyName", "DeviceIPPManager", ClientLogLevel.Warning, "IPPInstallation");
                return false;
            }
            string output = ExecuteCommand("CheckNetIsolation.exe", "LoopbackExempt -s");
            // Plain substring search of the tool output, so a name contained in another exempt
            // name also counts as exempt.
            return output.IndexOf(packageFamilyName, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public static void AddLoopbackExemption(string packageFamilyName)
        {
            if (string.IsNullOrWhiteSpace(packageFamilyName))
            {
                ClientLogger.Log("AddLoopbackExemption called with null or empty packageFamilyName", "DeviceIPPManager", ClientLogLevel.Warning, "IPPInstallation");
                return;
            }
            // Double quotes are removed because the name is wrapped in double quotes on the
            // command line.
            string safeFamilyName = packageFamilyName.Replace("\"", string.Empty);
            ExecuteCommand("CheckNetIsolation.exe", $"LoopbackExempt -a -n=\"{safeFamilyName}\"");
        }

        private static string EscapePowerShellSingleQuoted(string value)
        {
            // PowerShell also treats these typographic single quotes as quote characters, so each
            // is doubled like the ASCII one.
            return value
                .Replace("\"", string.Empty)
                .Replace("'", "''")
                .Replace("\u2018", "\u2018\u2018")
                .Replace("\u2019", "\u2019\u2019")
                .Replace("\u201A", "\u201A\u201A")
                .Replace("\u201B", "\u201B\u201B");
        }

        /// <summary>
        /// Returns stdout, or "" on start failure, timeout or exception; a non-zero exit code is
        /// logged but its output still returned.
        /// </summary>
        public static string ExecuteCommand(string fileName, string arguments)
        {
            var processStartInfo = new ProcessStartInfo
            {
                FileName = fileName,
                Arguments = arguments,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true,
                ErrorDialog = false
            };
            try
            {
                using (var process = new Process())
                {
                    process.StartInfo = processStartInfo;
                    bool started = process.Start();
                    if (!started)
                    {
                        ClientLogger.Log($"The IPPLoopback process to execute the command arguments {arguments} failed to start", "DeviceIPPManager", ClientLogLevel.Error, "IPPInstallation");

                        return "";
                    }
                    // Both streams are read concurrently while waiting, so neither can fill up
                    // and the timeout still applies.
                    var outputTask = process.StandardOutput.ReadToEndAsync();
                    var errorTask = process.StandardError.ReadToEndAsync();
                    bool exited = process.WaitForExit(_ippWaitTimeout);
                    if (!exited && !process.HasExited)
                    {
                        ClientLogger.Log($"The IPPLoopback process to execute the command arguments {arguments} timed out", "DeviceIPPManager", ClientLogLevel.Warning, "IPPInstallation");

                        try
                        {
                            process.Kill();
                            process.WaitForExit(_ippWaitTimeout);
                        }
                        catch (Exception killEx)
                        {
                            ClientLogger.LogExceptionWithPrefix(LoggerPrefixes.AutoInstallDevice, killEx, "IPPInstallation", null);
                        }
                        return "";
                    }
                    string output = outputTask.Result;
                    string error = errorTask.Result;
                    ClientLogger.Log($"The IPPLoopback process to execute the command arguments {arguments} exited with code {process.ExitCode}", "DeviceIPPManager", ClientLogLevel.Information, "IPPInstallation");
                    if (!string.IsNullOrWhiteSpace(error))
                    {
                        ClientLogger.Log("Process Error for Loopback: " + error, "DeviceIPPManager", ClientLogLevel.Error, "IPPInstallation");
                    }
                    if (!string.IsNullOrWhiteSpace(output))
                    {
                        ClientLogger.Log("Process Output for Loopback: " + output, "DeviceIPPManager", ClientLogLevel.Information, "IPPInstallation");
                    }
                    if (process.ExitCode != 0)
                    {
                        ClientLogger.Log($"Loopback process exited with code {process.ExitCode}", "DeviceIPPManager", ClientLogLevel.Warning, "IPPInstallation");
                    }
                    return output;
                }
            }
            catch (Exception ex)
            {
                ClientLogger.Log("Error executing command '" + fileName + " " + arguments + "': " + ex.Message, "DeviceIPPManager", ClientLogLevel.Error, "IPPInstallation");

                ClientLogger.LogExceptionWithPrefix(LoggerPrefixes.AutoInstallDevice, ex, "IPPInstallation", null);
                return "";
            }
        }

        /// <summary>
        /// Falls back to 60000 ms when the setting is missing, non-numeric, zero or negative.
        /// </summary>
        private static int GetConfiguredTimeout()
        {
            var configuredTimeout = System.Configuration.ConfigurationManager.AppSettings.Get("IPPLoopbackTimeout");
            if (int.TryParse(configuredTimeout, out int timeoutMs) && timeoutMs > 0)
            {
                return timeoutMs;
            }
            return 60000;
        }
    }
}
