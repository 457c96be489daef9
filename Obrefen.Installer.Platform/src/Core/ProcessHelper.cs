using System;
using System.Diagnostics;
using System.Management;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// Process helpers: the parent of this process, and stopping processes with logging.
    /// </summary>
    public class ProcessHelper : LoggingClass
    {
        public static System.Diagnostics.Process GetParentProcess()
        {
            System.Diagnostics.Process current = System.Diagnostics.Process.GetCurrentProcess();
            try
            {
                using (ManagementObject mo = new ManagementObject("win32_process.handle='" + current.Id + "'"))
                {
                    mo.Get();
                    return System.Diagnostics.Process.GetProcessById(Convert.ToInt32(mo["ParentProcessId"]));
                }
            }
            catch (Exception)
            {
                // No WMI process table (or the parent has exited): this process stands for itself.
                return current;
            }
        }

        /// <summary>Kills every process with the name, waiting up to the timeout for each to end.</summary>
        public static void KillWithLogging(string processName, int timeoutMilliseconds)
        {
            foreach (System.Diagnostics.Process p in System.Diagnostics.Process.GetProcessesByName(processName))
            {
                try
                {
                    logger.Output("Killing process " + p.ProcessName + " (" + p.Id + ")");
                    p.Kill();
                    if (!p.WaitForExit(timeoutMilliseconds)) logger.OutputWarning("Process " + p.Id + " did not exit in time");
                }
                catch (Exception ex)
                {
                    logger.OutputError("Failed to kill process " + p.Id + ": " + ex.Message);
                }
            }
        }
    }
}
