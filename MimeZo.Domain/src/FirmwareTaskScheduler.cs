using System;
using System.IO;
using Microsoft.Win32.TaskScheduler;

namespace MimeZo.Domain
{
    /// <summary>
    /// Puts the first runs of a base firmware policy into the Windows Task Scheduler
    /// (FirmwarePolicyManager, when a base policy is saved enabled): a one-time task that starts the
    /// scheduler's task runner GarveVia.exe with the firmware event class and the policy id, the same
    /// "event assembly class param" arguments the scheduler service gives it.
    /// </summary>
    public class FirmwareTaskScheduler
    {
        private const string CwwLibAssembly = "Obrefen.CWW.CWWLib";

        /// <summary>The download run: CWWLib's firmware TaskManager takes up the policy's pending upgrade tasks.</summary>
        public void CreateWTSTaskDownload(DateTime startTime, int policyId)
        {
            CreateTask("Firmware_Download_" + policyId, "Obrefen.CWW.CWWLib.FirmwareUpgrade.TaskManager", policyId, startTime);
        }

        /// <summary>The monitor run: CWWLib's SchedFirmwareMonitor polls the policy's printers.</summary>
        public void CreateWTSTaskMonitor(DateTime startTime, int basePolicyId)
        {
            CreateTask("Firmware_Monitor_" + basePolicyId, "Obrefen.CWW.CWWLib.FirmwareUpgrade.SchedFirmwareMonitor", basePolicyId, startTime);
        }

        private static void CreateTask(string eventName, string className, int policyId, DateTime startTime)
        {
            string garveVia = Path.Combine(Obrefen.CWW.CWWLib.Common.getCWWInstallDirectory(), "bin", "GarveVia.exe");
            using (TaskService service = new TaskService())
            {
                TaskDefinition definition = service.NewTask();
                definition.RegistrationInfo.Description = eventName.Replace('_', ' ');
                definition.Triggers.Add(new TimeTrigger(startTime));
                definition.Actions.Add(new ExecAction(garveVia, string.Join(" ", eventName, CwwLibAssembly, className, policyId.ToString())));
                service.RootFolder.RegisterTaskDefinition(eventName, definition);
            }
        }
    }
}
