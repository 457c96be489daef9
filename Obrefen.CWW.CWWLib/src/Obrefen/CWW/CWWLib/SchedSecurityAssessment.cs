namespace Obrefen.CWW.CWWLib
{
    using System.Data.SqlServerCe;

    /// <summary>
    /// SchedSecurityAssessment : Regular event run by user-defined event scheduler
    /// Must have constructor and wakeup() function override
    /// </summary>
    class SchedSecurityAssessment : SchedulerEvent
    {
        /// <summary>
        /// Registers under "SecurityAssessment", the name that SchedReceiveSecurityBulletins passes
        /// to RunEventOnceWithoutSchedule.
        /// </summary>
        public SchedSecurityAssessment()
            : base(GlobalSettings.getInstance()
                                , "SecurityAssessment"
                                , false
                  )
        {
            WakeUpEvent += new wakeUpDelegate(SecurityAssessment_WakeUpEvent);
        }

        public override void wakeUp
        (
            string strParam,
            string eventName
        )
        {
            base.wakeUp(strParam, eventName);
        }

        /// <summary>
        /// No device counts are gathered here, so both stay at zero and success stays false whether
        /// or not the assessment runs.
        /// </summary>
        private void SecurityAssessment_WakeUpEvent(string strParam
                                          , out int devicesAttempted
                                          , out int devicesAnswered
                                          , out bool success                                         )
        {
            //Initialize variables
            devicesAttempted = devicesAnswered = 0;
            success = false;

            // Without the Pro setting no assessment is started.
            if (GS.CWWPro)
            {
                SecurityAssessmentManager sasm = new SecurityAssessmentManager();
                sasm.StartSecurityAssessment();
            }
        }
    }
}
