using Obrefen.CWW.CWWLib.PasswordPolicy;
using static Obrefen.CWW.CWWLib.Utility;

namespace Obrefen.CWW.CWWLib.PrinterClone
{
    /// <summary>
    /// Scheduled job registered under the name "PrinterClonePoll"; each wake-up runs the handler
    /// below and reports device counts back to the scheduler.
    /// </summary>
    public class SchedPrinterClonePolling : SchedulerEvent
    {
        PrinterClonePolling m_poller = null;
        public SchedPrinterClonePolling()
                    : base(GlobalSettings.getInstance(), "PrinterClonePoll", false)
        {
            WakeUpEvent += new wakeUpDelegate(SchedPrinterClonePolling_WakeUpEvent);

        }
        private bool start()
        {
            Logger.logInfo("Printer Clone Polling Started", Verbosity.INFO, null);
            return true;
        }

        /// <summary>
        /// Resets the shared counters before reading them, so the counts reported are only those
        /// gathered during this wake-up.
        /// </summary>
        private void SchedPrinterClonePolling_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            PrinterCloneGlobals.DevicesAnswered = 0;
            PrinterCloneGlobals.DevicesAttempted = 0;
            success = start();
            devicesAttempted = PrinterCloneGlobals.DevicesAttempted;
            devicesAnswered = PrinterCloneGlobals.DevicesAnswered;
            // The result of start() is overwritten, so the scheduler always sees a successful run.
            success = true;
        }

        public void PollCloneInstallStatus()
        {
            // m_poller is set to null when declared and never assigned in this class, so this call
            // depends on it being set elsewhere first.
            m_poller.PollCloneInstallStatus();
            
        }
    }
}
