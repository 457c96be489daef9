/*
 * Scheduler event that, when XPSAS tracking is enabled in global settings, reads tracking data
 * from the database and encrypts it. It submits the encrypted data to the auto-update server's
 * TrackPolicy, then writes a summary to the info log. The parameterless constructor registers
 * WakeUpEventHandler on WakeUpEvent; the constructor taking settings passes the event name to the
 * base class and registers nothing itself.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Obrefen.CWW.CWWLib.XPSAStracking
{
    public class SchedXPSAStracking : SchedulerEvent
    {
        public const string SchedXPSAStrackingEventName = "XPSAStracking";

        public SchedXPSAStracking()
        : base(false)
        {
            EventName = SchedXPSAStrackingEventName;
            WakeUpEvent += new wakeUpDelegate(WakeUpEventHandler);
        }


        public SchedXPSAStracking(IGlobalSettings GS)
            : base(GS, SchedXPSAStrackingEventName, false)
        {
            
        }

        /// <summary>
        /// The device counters are always 0 because no devices are polled; success is true only
        /// when tracking is enabled and the data was sent without an exception.
        /// </summary>
        public void WakeUpEventHandler(string strParam, out int devicesAttempted,
         out int devicesAnswered, out bool success)
        {
            // The wake up event will tolerate any exceptions
            // trying to do its thing.  The main try will
            // make sure no exceptions are thrown out of this routine.
            // The caller can expect that even if one of the try's  fails to do its job based 
            // on invalid data or database access failure, the WakeUp routine will still
            // return just like any other event


            try
            {
                // Initialize our return values
                devicesAttempted = 0;
                devicesAnswered = 0;
                success = false;

                // With tracking disabled the handler returns with success false and logs nothing.
                if (GS.gs_xpsasTrackingEnabled)
                {
                    StringBuilder sbLog = new StringBuilder();
                    sbLog.AppendLine("XPSAS tracking strated at:" + DateTime.Now.ToString());
                    XPSAStrackingDB xpsasTrackingDB = new XPSAStrackingDB(GS.Dsn);
                    string xpsasData = xpsasTrackingDB.GetXPSASDATA(GS.Dsn);
                    string xpsasDataEncrypted = Crypt.encryptString(xpsasData);
                    sbLog.AppendLine("XPSAS tracking data collected at:" + DateTime.Now.ToString());
                    sbLog.AppendLine("XPSAS tracking data to export:" + xpsasData);
                    AutoUpdate _autoUpdate = new AutoUpdate(GS.gs_AutoUpdateServerUrl);
                    List<string> listXPSAStracking = new List<string>();
                    listXPSAStracking.Add(xpsasDataEncrypted);
                    // The encrypted data goes as the single entry of a list, and the server's
                    // reply is recorded in the log but not otherwise checked.
                    string result = _autoUpdate.TrackPolicy(listXPSAStracking);
                    sbLog.AppendLine("AU returns: " + result);
                    sbLog.AppendLine("XPSAS tracking completed.");
                    success = true;
                    ErrorLog.getInstance().logInfo(sbLog.ToString());
                }
            }
            catch (Exception eX)
            {
                // Unexpected but can't rule out of total failure in the code above.
                // Set the following and return to the scheduler
                // as though we succeeded this event posted
                devicesAttempted = 0;
                // The out values must be assigned again here because the compiler cannot assume
                // the try block set them before it threw.
                devicesAnswered = 0;
                success = false;
                // Failures are logged at info level with the full exception text and not rethrown.
                ErrorLog.getInstance().logInfo("XPSAS tracking: " + eX.ToString());
            }

        }

    }

}
