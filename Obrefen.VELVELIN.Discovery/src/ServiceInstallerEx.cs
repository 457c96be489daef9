using System.Collections.Generic;
using System.Configuration.Install;
using System.Diagnostics;
using System.ServiceProcess;

namespace Obrefen.Services
{
    /// <summary>What the service control manager does when the service fails.</summary>
    public enum RecoverAction
    {
        None = 0,
        Restart = 1,
        Reboot = 2,
        RunCommand = 3
    }

    /// <summary>One recovery step: the action and the delay before it, in milliseconds.</summary>
    public class FailureAction
    {
        public FailureAction(RecoverAction type, int delay)
        {
            Type = type;
            Delay = delay;
        }

        public RecoverAction Type { get; set; }
        public int Delay { get; set; }
    }

    /// <summary>
    /// Service installer that also sets the service's recovery actions; they are applied once the
    /// installation is committed.
    /// </summary>
    public class ServiceInstallerEx : ServiceInstaller
    {
        /// <summary>Seconds without failure after which the failure count is reset.</summary>
        public int FailCountResetTime { get; set; }

        public List<FailureAction> FailureActions { get; } = new List<FailureAction>();

        protected override void OnCommitted(System.Collections.IDictionary savedState)
        {
            base.OnCommitted(savedState);
            if (FailureActions.Count == 0)
                return;

            string[] names = { "\"\"", "restart", "reboot", "run" };
            List<string> actions = new List<string>();
            foreach (FailureAction action in FailureActions)
                actions.Add(names[(int)action.Type] + "/" + action.Delay);

            // sc.exe failure <service> reset= <seconds> actions= <action>/<delay>/...
            using (Process sc = Process.Start(new ProcessStartInfo("sc.exe",
                string.Format("failure \"{0}\" reset= {1} actions= {2}", ServiceName, FailCountResetTime, string.Join("/", actions)))
                { UseShellExecute = false, CreateNoWindow = true }))
            {
                sc.WaitForExit();
            }
        }
    }
}
