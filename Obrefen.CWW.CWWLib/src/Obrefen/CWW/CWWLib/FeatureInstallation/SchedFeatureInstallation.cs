using System;
using Obrefen.CWW.CWWLib.softwarelicensing;
using Obrefen.Net.Address;
using Obrefen.Scheduler;

namespace Obrefen.CWW.CWWLib.FeatureInstallation
{
    public class SchedFeatureInstallation : SchedulerEvent
    {
        private FeatureInstallationSettingsDB m_fInstallationDB = null;

        public SchedFeatureInstallation()
            : base((IGlobalSettings)GlobalSettings.getInstance(), "FeatureInstallation", false)
        {
            base.WakeUpEvent += new wakeUpDelegate(this.FeatureInstallation_WakeUpEvent); 
        }

        /// <summary>
        /// strParam carries the feature-installation task id. The counts are reported as 0 and
        /// success as false on every run.
        /// </summary>
        private void FeatureInstallation_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            devicesAttempted = 0;
            devicesAnswered = 0;
            success = false;

            startFeatureInstallation(strParam);
        }

        /// <summary>
        /// The task status is written after start() returns, so it reflects the value start() left,
        /// which is Running.
        /// </summary>
        private void startFeatureInstallation(string fsTaskID)
        {
            FeatureInstallationTask tempTask = new FeatureInstallationTask(fsTaskID);
            tempTask.start();
            this.m_fInstallationDB = new FeatureInstallationSettingsDB(base.GS.Dsn);
            this.m_fInstallationDB.setStatus(Convert.ToInt32(fsTaskID), tempTask.TaskStatus);
        }

        public override void wakeUp(string strParam, string eventName)
        {
            base.wakeUp(strParam, eventName);
        }
    }
}
