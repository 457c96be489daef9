using System;
using System.Threading;
using System.EnterpriseServices;


namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Runs under a COM+ transaction, joining the caller's or starting one, at read-committed
    /// isolation.
    /// </summary>
    [Transaction( TransactionOption.Required, Isolation=TransactionIsolationLevel.ReadCommitted)]
    public class SchedStatusDirectory : SchedulerEvent
    {
        [Obsolete("Don't use SchedStatusDirectory(); use SchedStatusDirectory( GlobalSettings GS ) instead")]
        public SchedStatusDirectory()
        {
            WakeUpEvent += new wakeUpDelegate(SchedStatusDirectory_WakeUpEvent);
        }

        /// <summary>
        /// Directory 3 gives the job name "3-DirectoryStatus".
        /// </summary>
        public SchedStatusDirectory(IGlobalSettings GS, int directoryID) : base(GS, directoryID + "-DirectoryStatus")
        {
        }

        private void SchedStatusDirectory_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            // These defaults are what the caller sees when strParam fails to parse.
            devicesAttempted = 0;
            devicesAnswered = 0;
            success = false;

            Domains dirs = new Domains(GS);
            try
            {
                // strParam must parse as a decimal Int32 directory ID. Otherwise the update is
                // skipped.
                success = dirs.updateDirectoryDevices(Convert.ToInt32(strParam), false, out devicesAttempted, out devicesAnswered);
            }
            catch (ThreadAbortException)
            {
                // Lets a thread abort propagate to the scheduler untouched.
                throw;
            }
            catch (System.FormatException excFormat)
            {
                ErrorLog.getInstance().logError("Error during Directory status poll.", excFormat);
            }
            catch (System.OverflowException excOverFlow)
            {
                ErrorLog.getInstance().logError("Error during Directory status poll.", excOverFlow);
            }
        }
    }
}
