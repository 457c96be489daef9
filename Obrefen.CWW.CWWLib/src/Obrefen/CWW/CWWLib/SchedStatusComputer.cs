using System;
using System.Net.Http;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Obrefen.DotNetLib;
using Obrefen.CWW.XrxDiscoveryConst;
using System.EnterpriseServices;
using System.Xml.XPath;


namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Runs under a COM+ transaction, joining the caller's or starting one, at read-committed
    /// isolation.
    /// </summary>
    [Transaction( TransactionOption.Required, Isolation=TransactionIsolationLevel.ReadCommitted)]
    public class SchedStatusComputer : SchedulerEvent
    {
        [Obsolete("Don't use SchedStatusComputer(); use SchedStatusComputer( GlobalSettings GS ) instead")]
        public SchedStatusComputer()
        {
            WakeUpEvent += new wakeUpDelegate(SchedStatusComputer_WakeUpEvent);
        }

        /// <summary>
        /// The base receives a job name built from the ID, so computer 7 gives "7-ComputerStatus".
        /// </summary>
        public SchedStatusComputer(GlobalSettings GS, int computerID) : base(GS, computerID + "-ComputerStatus")
        {
        }

        private void SchedStatusComputer_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            // Outputs are set before the try so the caller gets zeros and failure when a parse
            // error is caught.
            devicesAttempted = 0;
            devicesAnswered = 0;
            success = false;
            string strErr = "";

            Queue q = new Queue(GS);
            try
            {
                // strParam must parse as a decimal Int32 computer ID. Otherwise the call is not
                // made and the job reports failure.
                success = q.updateServerQueues(Convert.ToInt32(strParam), false, false, out strErr, out devicesAttempted, out devicesAnswered, -1, E_DiscoveryType.ComputerStatus);
            }
            catch (ThreadAbortException)
            {
                // Lets a thread abort propagate to the scheduler untouched.
                throw;
            }
            catch (System.FormatException excFormat)
            {
                // Only parse errors are logged here; any other exception propagates.
                ErrorLog.getInstance().logError("Error during Computer status poll.", excFormat);
            }
            catch (System.OverflowException excOverFlow)
            {
                ErrorLog.getInstance().logError("Error during Computer status poll.", excOverFlow);
            }
        }
    }
}
