using System;
using Obrefen.DeviceManagement.Data.MobilePrinting;

namespace Obrefen.CWW.CWWLib
{
    public class SchedSimpleCustomUtility
    {
        /// <summary>
        /// For the mobile-print purge event, stores the scheduler's next run time on the first
        /// mobile-print admin record; other event names do nothing.
        /// </summary>
        public void wakeUp(string strParam, string eventName)
        {
            //Call any executable codes ehre.
            if (eventName == "MobilePrintFilePurgeSchedule")
            {
                var maList = MobilePrintAdmin.ListAll();

                if (maList.Count > 0)
                {
                    MobilePrintAdmin ma = maList[0];
                    
                    DateTime nextrun;

                    // The result flag is ignored, so nextrun is saved even if the lookup failed.
                    bool res = SchedulerEvent.GetNextScheduledRunTime(eventName, out nextrun);

                    ma.NextScheduledTime = nextrun;

                    ma.Save();
                }
            }
        }
    }
}
