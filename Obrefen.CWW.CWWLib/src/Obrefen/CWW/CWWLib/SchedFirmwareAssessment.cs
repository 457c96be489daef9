namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Scheduler job that runs the firmware assessment on each wake-up.
    /// </summary>
    public class SchedFirmwareAssessment : SchedulerEvent
    {
        public SchedFirmwareAssessment() : base(GlobalSettings.getInstance(), "FirmwareAssessment", false)
        {
            WakeUpEvent += new SchedulerEvent.wakeUpDelegate(SchedFirmwareAssessment_WakeUpEvent);
        }

        void SchedFirmwareAssessment_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            devicesAttempted = devicesAnswered = 0;
            // Device counters stay zero and success stays false on every run, including runs where
            // the assessment completes.
            success = false;

            // Non-short-circuit &. Both flags are read, and the assessment runs only when both are
            // true.
            if (GS.gs_FirmwareAssessmentEnabled & GS.CWWPro)
                InvokeREMService();
        }

        /// <summary>
        /// Calling the REM Service
        /// </summary>
        private void InvokeREMService()
        {

            FirmwareAssessmentManager fManager = new FirmwareAssessmentManager();
            fManager.InvokeREMService();
            
        }

    }
}
