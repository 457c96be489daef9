using Obrefen.Scheduler;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Scheduler event that polls job accounting data from all device accounting devices.
    /// </summary>
    public class SchedDeviceAccounting : SchedulerEvent
    {
        #region Constructors

        public SchedDeviceAccounting() : base(false)
        {
            WakeUpEvent += new wakeUpDelegate(this.SchedDeviceAccounting_WakeUpEvent);
        } // public SchedDeviceAccounting

        /// <summary>
        /// This constructor registers no wake-up handler, so waking an instance built this way does
        /// nothing.
        /// </summary>
        public SchedDeviceAccounting( IGlobalSettings GS) : base(GS, "DeviceAccountingPoll", false)
        {
        } // public SchedDeviceAccounting

        #endregion

        #region Scheduler Event methods

        // Polls the job accounting data of all device accounting devices
        protected void SchedDeviceAccounting_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            int nDevicesAttempted = 0;
            int nDevicesAnswered = 0;
            // The counts are filled by reference, and success is set by the poll itself.
            new PrinterJobs().GetJobsAllDbaDevices(ref nDevicesAttempted, ref nDevicesAnswered, out success);
            devicesAttempted = nDevicesAttempted;
            devicesAnswered = nDevicesAnswered;
            if (Base.m_traceLevel.TraceVerbose)
                FileLog.AppendLog("SchedDeviceAccounting: devicesAttempted - " + devicesAttempted + ". devicesAnswered - " + devicesAnswered);
        } // wakeUpEvent			

        #endregion
    }
} // Obrefen.CWW.CWWLib
