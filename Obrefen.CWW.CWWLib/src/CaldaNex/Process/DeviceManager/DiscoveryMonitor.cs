using System;
using System.Text;

using CaldaNex.Utilities;

namespace CaldaNex.Process.DeviceManager
{
    /// <summary>
    /// Reads the progress of one discovery method once, at construction; values do not refresh
    /// after that.
    /// </summary>
    public class DiscoveryMonitor
    {
        /// <summary>
        /// Each field here is copied to a matching l-prefixed field below.
        /// </summary>
        private DateTime startTime;		                                    //last discovery process run
        private DateTime endTime;                                           // on going discovery process
        private string strStatus;                                           //status of the on going discovery process
        private int prntFound;                                              //total printers found as of the current discovery process
        private int NewPrntFound;                                           //new printers found as of the current p discovery process
        private int ChgPrntFound;                                           //changed IP printers found
        private int AddrScanned;                                            //total addresses scanned 
        private int prctComp;                                               //the total ip address that has been proccessed

        // last discovery process
        private DateTime lstartTime;		                                //last discovery process run
        private DateTime lendTime;                                           // on going discovery process
        private string lstrStatus;                                           //status of the on going discovery process
        private int lprntFound;                                              //total printers found as of the current discovery process
        private int lNewPrntFound;                                           //new printers found as of the current p discovery process
        private int lChgPrntFound;                                           //changed IP printers found
        private int lAddrScanned;                                            //total addresses scanned 
        private int lprctComp;                                               //the total ip address that has been proccessed

        private bool isRunning = false;
        private bool lisRunning = false;

        #region User Interface Elements

        /// <summary>
        /// The start time of the last (current/ongoing) discovery process.
        /// </summary>
        public DateTime StartTime
        {
            get { return startTime; }
        }

        /// <summary>
        /// The end time of the last (current/ongoing) discovery process.
        /// </summary>
        public DateTime EndTime
        {
            get { return endTime; }
        }

        /// <summary>
        /// The status of the last (current/ongoing) discovery process.
        /// </summary>
        public string Status
        {
            // The raw status is translated into display text; the l-prefixed status is returned
            // raw.
            get { return GetStatusString(strStatus); }
        }

        /// <summary>
        /// Return the number of the printers found so far as of the last/ongoing discovery process.
        /// </summary>
        public int PrintersFound
        {
            get { return prntFound; }
        }

        /// <summary>
        /// Return the number of the new printers found so far as of the last/ongoing discovery process.
        /// </summary>
        public int NewPrintersFound
        {
            get { return NewPrntFound; }
        }

        /// <summary>
        /// Returns the number of the changed printers found so far as of the last/ongoing discovery process.
        /// </summary>
        public int ChangedIPPrintersFound
        {
            get { return ChgPrntFound; }
        }        

        /// <summary>
        /// Return the number of the addresses scanned by the last (current/ongoing) discovery process.
        /// </summary>
        public int AddressesScanned
        {
            get { return AddrScanned; }
        }

        /// <summary>
        /// Returns the progress of the last/ongoing discovery process.
        /// </summary>
        public int PercentComplete
        {
            get { return prctComp; }
        }


        /// <summary>
        /// Returns true if the last discovery process is running, false otherwise.
        /// </summary>
        public bool IsRunning
        {
            get { return isRunning; }
        }

        #endregion

        #region Last Discovery User Interface Elements
        /// <summary>
        /// The start time of the last (current/ongoing) discovery process.
        /// </summary>
        public DateTime lStartTime
        {
            get { return lstartTime; }
        }

        /// <summary>
        /// The end time of the last (current/ongoing) discovery process.
        /// </summary>
        public DateTime lEndTime
        {
            get { return lendTime; }
        }

        /// <summary>
        /// The status of the last (current/ongoing) discovery process.
        /// </summary>
        public string lStatus
        {
            get { return lstrStatus; }
        }

        /// <summary>
        /// Return the number of the printers found so far as of the last/ongoing discovery process.
        /// </summary>
        public int lPrintersFound
        {
            get { return lprntFound; }
        }

        /// <summary>
        /// Return the number of the new printers found so far as of the last/ongoing discovery process.
        /// </summary>
        public int lNewPrintersFound
        {
            get { return lNewPrntFound; }
        }

        /// <summary>
        /// Returns the number of the changed printers found so far as of the last/ongoing discovery process.
        /// </summary>
        public int lChangedIPPrintersFound
        {
            get { return lChgPrntFound; }
        }

        /// <summary>
        /// Return the number of the addresses scanned by the last (current/ongoing) discovery process.
        /// </summary>
        public int lAddressesScanned
        {
            get { return lAddrScanned; }
        }

        /// <summary>
        /// Returns the progress of the last/ongoing discovery process.
        /// </summary>
        public int lPercentComplete
        {
            get { return lprctComp; }
        }


        /// <summary>
        /// Returns true if the last discovery process is running, false otherwise.
        /// </summary>
        public bool lIsRunning
        {
            get { return lisRunning; }
        }

        #endregion

        /// <summary>
        /// The DiscoveryMonitor constructor. Any method calls needed to initialize the DiscoveryMonitor get instantiated here.
        /// </summary>
        public DiscoveryMonitor(int methodPK)
        {                        
            // All values are loaded here, so a new instance is needed to see later progress.
            SetStatus(methodPK);
        }

        /// <summary>
        /// Set the object members for last discovery event
        /// </summary>
        private void SetStatus(int methodPK)
        {            
            // pm is never used after this.
            ProcessManager pm = ProcessManager.Instance();
            DiscoveryProcessComponentXDM disc = DiscoveryProcessComponentFactory.Instance(); 
                // The out arguments write straight into the current-run fields.
                disc.GetProgressDataForMethodID(methodPK,
                    out startTime,
                    out endTime,
                    out strStatus,
                    out prntFound,
                    out NewPrntFound,
                    out ChgPrntFound,
                    out AddrScanned,
                    out isRunning,
                    out prctComp);

                // set last members
            disc.GetProgressDataForMethodID(methodPK,
                out lstartTime,
                out lendTime,
                out lstrStatus,
                out lprntFound,
                out lNewPrntFound,
                out lChgPrntFound,
                out lAddrScanned,
                out lisRunning,
                out lprctComp);
        }      
        private static string GetStatusString(string enumValue)
        {
            string retValue = null;
            // A null status throws here. Matching is case-insensitive, since the value is
            // upper-cased first.
            enumValue = enumValue.ToUpper();

            switch (enumValue)
            {
                case "DISC_ABORT":
                    retValue = LanguageUtil.GetString("SDE_FAILED");
                    break;

                case "SUCCESS":
                    retValue = LanguageUtil.GetString("SDE_COMPLETED");
                    break;

                case "USER_ABORT":
                    retValue = LanguageUtil.GetString("SDE_ABORTED_BY_USER");
                    break;

                case "RUNNING":
                    retValue = LanguageUtil.GetString("SDE_RUNNING");
                    break;

                case "STOPPING":
                    retValue = LanguageUtil.GetString("SDE_STOPPING");
                    break;

                case "QUEUED":
                    retValue = LanguageUtil.GetString("SDE_QUEUED");
                    break; 
                // Any unknown status, including an empty string, is shown as the SDE_NEVER text.
                default:
                    retValue = LanguageUtil.GetString("SDE_NEVER");
                    break;

            }
            return retValue;
        }
    }
}
