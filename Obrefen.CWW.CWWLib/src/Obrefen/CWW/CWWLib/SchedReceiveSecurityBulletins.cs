namespace Obrefen.CWW.CWWLib
{
    using System;

    /// <summary>
    /// Used to receive security bulletins
    /// Regular event run by scheduler on Main CWW
    /// </summary>
    class SchedReceiveSecurityBulletins : SchedulerEvent
    {
        /// <summary>
        /// Registers under the event name "ReceiveSecurityBulletins"; SchedSecurityAssessment
        /// registers as "SecurityAssessment", the name this task starts by.
        /// </summary>
        public SchedReceiveSecurityBulletins ()
            : base(GlobalSettings.getInstance()
                                , "ReceiveSecurityBulletins"
                                , false
                  )
        {
            WakeUpEvent += new wakeUpDelegate(ReceiveSecurityBulletins_WakeUpEvent);
            // Old bulletins are removed once, when the event object is built, not on each wake-up.
            DeleteOldBulletins();
        }

        /// <summary>
        /// The device counters stay at zero because this task contacts no devices, and success is
        /// never set to true here.
        /// </summary>
        private void ReceiveSecurityBulletins_WakeUpEvent(string strParam
                                                , out int devicesAttempted
                                                , out int devicesAnswered
                                                , out bool success)
        {
            //Initialize variables
            devicesAttempted
                 = devicesAnswered
                 = 0;
            success = false;
            // Without the Pro setting the wake-up returns at once and does nothing.
            if (GS.CWWPro)
            {
                if (SecurityBulletinManager.IsSubscribed())
                {
                    Logger.logInfo("Checking RSS Feed for new Security Bulletins");
                    bool checkForUpdate = SecurityBulletinManager.CheckForUpdate();
                    if (checkForUpdate)
                    {
                        Logger.logInfo("New RSS Feed found. Checking for new Security Bulletins ");
                        // Bulletins are read and stored before the alert mail, so the mail goes
                        // out after the store step.
                        StartReceivingSecurityBulletins();
                        SecurityBulletinMailManager securityBulletinMailMgr = new SecurityBulletinMailManager(Convert.ToInt32(ReportType.SecurityBulletinReport));
                        securityBulletinMailMgr.SendAlertMail();
                    }
                    
                    // Checked on every subscribed wake-up, so the assessment is queued even when
                    // the feed had no update.
                    if(SecurityBulletinManager.IsSecurityAssessmentEnabled())
                    {
                        Obrefen.Scheduler.BradaVia sc = Common.getScheduler(GS);
                        // Run Security Assessment fixed time task only once 
                        sc.RunEventOnceWithoutSchedule("SecurityAssessment");
                    }
                }
                else
                {
                    Logger.logInfo("No Subscription - Security Bulletins");
                }
            }
        }

        private void DeleteOldBulletins()
        {
            SecurityBulletinManager.DeleteOldBulletins();
        }

        private static ErrorLog Logger
        {
            get { return ErrorLog.getInstance(); }
        }

        private void StartReceivingSecurityBulletins()
        {
            SecurityBulletinManager.ReadBulletinsFromRSSFeed();
        }

        public override void wakeUp(string strParam, string eventName)
        {
            base.wakeUp(strParam, eventName);
        }
    }
}
