using System;
using System.Text.RegularExpressions;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using MimeZo.SecurityProvider;
using Obrefen.CWW.DiscoveryDb.Entities;
using MimeZo.Services.API.Client;
using Constants = MimeZo.Services.API.Client.Constants;
namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    /// <summary>
    /// Summary description for Task.
    /// </summary>
    public class Task : FirmwareUpgradeBase
    {

        #region Member Variables
        /// <summary>
        /// Cached printer list for this task. The constructor with makeChildren false leaves it
        /// null, and the Collection getter then loads it on first use.
        /// </summary>
        private PrinterUpgradeCollection m_upgradeCollection;

        private TaskDataAccess m_tda = null;
        private int m_taskId = -1;
        private string m_fileName = null;
        private string m_fullPathAndFile = null;
        private string m_userName = null;
        private string m_codeword = null;
        private string m_createdByUserName = null;
        GlobalSettings GS = GlobalSettings.getInstance();
        
        public PrinterUpgradeFirmwarePolicyDB m_pufpDb = null;
		private PrinterAdminDB paDB = null;
        #endregion
        #region Constructors

        /// <summary>
        /// Constructs the object and prepares it to be populated from user input
        /// </summary>
        public Task()
        {
            m_tda = new TaskDataAccess();
            m_upgradeCollection = new PrinterUpgradeCollection();
            logSource = Constants.LogSource.FIRMWARE_UPGRADE_SEND;          
        }

        /// <summary>
        /// Constructs the object and populates it with data from the database.
        /// This constructor should be used when needing to reference data about an existing task.
        /// </summary>
        /// <param name="taskId"></param> is the primary key for this task
        /// <param name="makeChildren"></param> is a boolean operator to determine if the child objects should be populated or not.
        public Task(int taskId, bool makeChildren)
        {
            // The task id has to be stored before any child objects are built, because the factory
            // and every data-access call afterwards are keyed on it.
            m_taskId = taskId;
            m_tda = new TaskDataAccess(taskId);
            m_pufpDb = new PrinterUpgradeFirmwarePolicyDB(Dsn);
            paDB = new PrinterAdminDB(Dsn);

            // When makeChildren is false, the file, path, user name, codeword and creator stay
            // null, so PathAndFileName, UserName and Codeword return null for such an instance.
            if (makeChildren)
            {
                m_upgradeCollection = PrinterUpgradeFactory.getPrinterUpgradeCollection(taskId, this);             
                m_fileName = m_tda.getUpgradeFile();
                m_fullPathAndFile = m_tda.getPathPlusFileName();
                m_userName = m_tda.getUserName();
                m_codeword = m_tda.getPassword();
                m_createdByUserName = m_tda.GetCreatedByUser();
            }
            // Assign log source
            logSource = Constants.LogSource.FIRMWARE_UPGRADE_SEND;         
        }
        #endregion

        #region Methods

        /// <summary>
        /// Specifies whether all the printers in this task have finished their firmware upgrade
        /// </summary>
        /// <returns>True if complete, false otherwise</returns>
        public bool isComplete()
        {
            bool allFinished = true;
            // This reads a fresh collection instead of the cached Collection, so statuses written
            // by the worker threads are seen.
            PrinterUpgradeCollection pColl = PrinterUpgradeFactory.getPrinterUpgradeCollection(m_taskId, this);
            IEnumerator<PrinterUpgrade> iterator = pColl.GetEnumerator();
            while (iterator.MoveNext())
            {
                PrinterUpgrade p = iterator.Current;
                // A printer counts as unfinished while its status is ResultPending, Pending,
                // Sending or Verifying. An empty task counts as complete.
                if (!(p.OperationStatus != FirmwareUpgradeEnums.PrinterUpgradeStatus.ResultPending &&
                    p.OperationStatus != FirmwareUpgradeEnums.PrinterUpgradeStatus.Pending
                    && p.OperationStatus != FirmwareUpgradeEnums.PrinterUpgradeStatus.Sending)
                    || p.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying)
                {
                    allFinished = false;
                    break;
                }
            }
            return allFinished;
        }

        /// <summary>
        /// Specifies if the task has been stopped by the user or not.
        /// </summary>
        /// <returns>True if the task was stopped, false otherwise</returns>
        public bool isStopped()
        {
            bool ret = false;         
            if (m_tda.getTaskStatus() == FirmwareUpgradeEnums.TaskStatus.Stopped)
            {
                ret = true;
            }
            return ret;
        }      
        #endregion

        #region Properties

        public bool IsRemoteCommand
        {
            get
            {
                // Checks to see if the remote command id is not a new Guid value
                if (RemoteCommandID != Guid.Empty)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Gets / Sets the task status
        /// </summary>
        public FirmwareUpgradeEnums.TaskStatus Status
        {
            get
            {
                return m_tda.getTaskStatus();
            }
            set
            {
                // The old status is read before the new one is written. Leaving Running is what
                // sets the policy status back to 0, the opposite of the 1 set in start().
                if (Status == FirmwareUpgradeEnums.TaskStatus.Running && value != FirmwareUpgradeEnums.TaskStatus.Running)
                {
                    //PlatformFamily to be checked specifically for CWW
                    if (ApplicationEntitlement.getInstance().PlatformFamily != FamilyType.SSM)
                    {
                        if (PolicyId != null) { m_pufpDb.SetPolicyStatus(0, (int)PolicyId); }
                    }
                }

                // Completed is stored only when every printer Passed. Otherwise it is stored as
                // CompletedErrors, so an error or warning on any printer turns the result into
                // CompletedErrors.
                if (value == (FirmwareUpgradeEnums.TaskStatus.Completed) && !allPrinterUpgradesSucceeded())
                        value = FirmwareUpgradeEnums.TaskStatus.CompletedErrors;


                m_tda.setTaskStatus(value);
                // EndTime is stamped only for error statuses and Stopped. This runs after the
                // status write, which means CompletedErrors, if it is an error status, also gets
                // an EndTime.
                if (FirmwareUpgradeEnums.IsStatusError(value) || value == FirmwareUpgradeEnums.TaskStatus.Stopped)
                {
                    EndTime = DateTime.Now;


                }
                if (value == FirmwareUpgradeEnums.TaskStatus.Pending)
                {
                    // && binds tighter than ||, so this reads (RetryEnabled && Retries > 0 &&
                    // !RestartAllPrinters) || RestartOnlyFailed. RestartOnlyFailed alone is enough
                    // to choose the retry reset.
                    if (RetryEnabled && Retries > 0 && !RestartAllPrinters || RestartOnlyFailed)
                    {
                        m_tda.resetStatusForRetry();
                    }
                    else
                    {
                        m_tda.resetStatus();
                    }
                }
            }
        }


        /// <summary>
        /// Gets / Sets the Policy
        /// Returns a PolicyId only if a FW_Policy_ID is written into FW_upgrade_task table
        /// Otherwise,NULL is returned.
        /// PolicyId = 0,is valid, which means there is a policy which is started manually by user.
        /// PolicyId = null(Could be a HTTP upgrade), Policy not started, going to send'Upgrade Now'
        /// PolicyId = 1,2,3,..., from the DB - Policy is set for auto distribution
        /// </summary>
        public int? PolicyId
        {
            get
            {
                return m_tda.getPolicyIdByTaskId();
            }
        }

        /// <summary>
        /// Gets the number of seconds between polls that the upgrades are checked
        /// </summary>
        public int CheckEvery
        {
            get { return m_tda.GetCheckEvery(); }
        }

        /// <summary>
        /// Gets the number of seconds to wait to check for a status change from the printer
        /// </summary>
        public int CheckForUpTo
        {
            get { return m_tda.GetCheckForUpTo(); }
        }

        /// <summary>
        /// Gets the filename of the file being upgraded
        /// </summary>
        public string FileName
        {
            get { return m_fileName; }
        }

        /// <summary>
        /// Get the file Id of the file 
        /// </summary>
        public int GetFileId
        {
            get { return m_tda.getUpgradeFileId(); }
        }

        /// <summary>
        /// Gets the PrinterUpgrade collection that this current task has encapsulated.
        /// These are all of the printers that are being attempted for upgrade
        /// </summary>
        /// <returns>A PrinterUpgradeCollection object</returns>
        public PrinterUpgradeCollection Collection
        {
            get
            {
                //Update to get all data
                if (m_upgradeCollection == null)
                {
                    m_upgradeCollection = PrinterUpgradeFactory.getPrinterUpgradeCollection(m_taskId, this);
                }
                return m_upgradeCollection;
            }
            set
            {
                // An assignment is silently ignored while the task is Running. The cached
                // collection then stays as it was.
                if (Status != FirmwareUpgradeEnums.TaskStatus.Running)
                {
                    m_upgradeCollection = value;
                }
            }
        }
        /// <summary>
        /// Gets the path to the firmware upgrade file on the local computers file system
        /// </summary>
        public string PathAndFileName
        {
            get { return m_fullPathAndFile; }
        }

        /// <summary>
        /// Gets / sets the percentage that this task is completed.  This is computed by a Polling Service.
        /// </summary>
        /// <returns>Integer value representing the % that this task has been completed</returns>
        public int PercentDone
        {
            get
            {
                return m_tda.PercentDone;
            }
            set
            {
                m_tda.PercentDone = value;
            }
        }
        public DateTime StartTime
        {
            get
            {
                return m_tda.StartTime;
            }
            set
            {
                m_tda.StartTime = value;
            }
        }

        public DateTime EndTime
        {
            get
            {
                return m_tda.EndTime;
            }
            set
            {
                m_tda.EndTime = value;
            }
        }

        public string UserName
        {
            get
            {
                return m_userName;
            }
        }
        public string Codeword
        {
            get
            {
                return m_codeword;
            }
        }

        /// <summary>
        /// Gets the number of upgrades in this Task
        /// </summary>
        /// <returns>Integer value representing the number of upgrades in this Task</returns>
        public int TotalUpgrades
        {
            get
            {
                return this.Collection.Count;
            }
        }

        /// <summary>
        /// Gets the Task ID
        /// </summary>
        /// <returns>Integer representing unique Task ID in the DB</returns>
        public int TaskID
        {
            get
            {
                return m_taskId;
            }
        }

        /// <summary>
        /// Gets the name that the user wants to call this task
        /// </summary>
        /// <returns>String representing the users task name</returns> 
        public string TaskName
        {
            get
            {
                return m_tda.TaskName;
            }
        }

        /// <summary>
        /// Gets/Sets the original start time of this task.  This value should be set when the task is submitted to be scheduled.
        /// </summary>
        public DateTime OriginalStartDate
        {
            get { return m_tda.OriginalStartTime; }
            set { m_tda.OriginalStartTime = value; }
        }

        public Guid RemoteCommandID
        {
            get { return m_tda.GetRemoteCommmandID(); }
        }

        public string CreatedByUserName
        {
            get
            {
                return m_createdByUserName;
            }
            set
            {
                m_createdByUserName = value;
            }
        }

        /// <summary>
        /// Gets / Sets the number of times this task has been attempted
        /// </summary>
        public int Retries
        {
            get { return m_tda.RetryCount; }
            set { m_tda.RetryCount = value; }
        }

        /// <summary>
        /// Gets / Sets the next attempt date for this task
        /// </summary>
        public DateTime NextAttemptDate
        {
            get { return m_tda.NextScheduledAttempt; }
            set { m_tda.NextScheduledAttempt = value; }
        }

        /// <summary>
        /// Gets whether retrys are enabled or not
        /// </summary>
        public bool RetryEnabled
        {
            get { return m_tda.RetryEnabled; }
        }

        /// <summary>
        /// Gets the number of retrys allowed for this task
        /// </summary>
        public int NumberOfRetriesAllowed
        {
            get { return m_tda.NumberOfRetrysAllowed; }
        }

        /// <summary>
        /// Gets the number of hours between retrys for this task
        /// </summary>
        public int HoursBetweenRetries
        {
            get { return m_tda.HoursBetweenRetries; }
        }

        /// <summary>
        /// Gets whether or not the retry window is enabled for this task
        /// </summary>
        public bool RetryWindowEnabled
        {
            get { return m_tda.RetryWindowEnabled; }
        }

        /// <summary>
        /// Gets/Sets the retry window start time that is used to specify the beginning of when upgrades are allowed
        /// </summary>
        public DateTime RetryWindowStartTime
        {
            get { return m_tda.RetryWindowStartTime; }
            set { m_tda.RetryWindowStartTime = value; }
        }

        /// <summary>
        /// Gets/Sets the retry window end time that is used to specify the ending of when upgrades are allowed
        /// </summary>
        public DateTime RetryWindowEndTime
        {
            get { return m_tda.RetryWindowEndTime; }
            set { m_tda.RetryWindowEndTime = value; }
        }

        /// <summary>
        /// Gets / Sets if this job will restart only on failed printers
        /// </summary>
        public bool RestartOnlyFailed
        {
            get { return m_tda.RestartFailedOnly; }
            set { m_tda.RestartFailedOnly = value; }
        }

        /// <summary>
        /// Gets / Sets if this job will restart all printers
        /// </summary>
        public bool RestartAllPrinters
        {
            get { return m_tda.RestartAllPrinters; }
            set { m_tda.RestartAllPrinters = value; }
        }

        public DateTime TaskScheduledTime
        {
            set { m_tda.TaskScheduledTime = value; }
        }

        public string PolicyName
        {
            // This casts PolicyId to int, so it throws InvalidOperationException when the task has
            // no policy.
            get { return m_pufpDb.GetFirmwarePolicyNameById((int)PolicyId); }
        }


        #endregion

        /// <summary>
        /// Sets the number of printers that are in pass / failed / or warning states
        /// </summary>
        public void setProgressNumbers()
        {
            try
            {
                // Any of the listed exceptions is logged and swallowed, and in that case the
                // progress numbers are left unwritten. Other exception types propagate.
                IEnumerator<PrinterUpgrade> iterator = this.Collection.GetEnumerator();
                int passed = 0, failed = 0, warn = 0;
                while (iterator.MoveNext())
                {
                    PrinterUpgrade p = iterator.Current;
                    switch (p.OperationStatus)
                    {
                        case FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed:
                            passed++;
                            break;
                        case FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed:
                            failed++;
                            break;
                        case FirmwareUpgradeEnums.PrinterUpgradeStatus.Warning:
                            warn++;
                            break;
                        default:
                            // Statuses other than Passed, Failed and Warning are not counted in
                            // any bucket.
                            continue;
                    }
                }
                m_tda.setProgressNumbers(passed, failed, warn);
            }
            catch (ObjectDisposedException e)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred in setProgressNumbers: " + e.ToString());
            }
            catch (InvalidOperationException e)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred in setProgressNumbers: " + e.ToString());
            }
            catch (IndexOutOfRangeException e)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred in setProgressNumbers: " + e.ToString());
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred in setProgressNumbers: " + e.ToString());
            }
            catch (System.Configuration.ConfigurationErrorsException e)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred in setProgressNumbers: " + e.ToString());
            }
            catch (InvalidCastException e)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred in setProgressNumbers: " + e.ToString());
            }
            catch (System.IO.IOException e)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred in setProgressNumbers: " + e.ToString());
            }
        }

        /// <summary>
        /// Checks to see if each of the printers in this task are in the status 'Verifying'
        /// </summary>
        /// <returns>True or false</returns>
        public bool isVerifying()
        {
            // The result is true only when every printer is Verifying or Failed. An empty task
            // also returns true.
            bool verifying = true;
            PrinterUpgradeCollection pColl = PrinterUpgradeFactory.getPrinterUpgradeCollection(m_taskId, this);
            IEnumerator<PrinterUpgrade> iterator = pColl.GetEnumerator();
            while (iterator.MoveNext())
            {
                PrinterUpgrade p = iterator.Current;
                if (p.OperationStatus != FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying &&
                    p.OperationStatus!= FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed)
                {
                    verifying = false;
                    break;
                }
            }
            return verifying;
        }

        /// <summary>
        /// Checks to see if each of the printers in this task are in the status 'Failed'
        /// </summary>
        /// <returns>True or false</returns>
        public bool allPrinterUpgradesFailed()
        {
            // An empty collection returns true, and start() then sets the task to Error.
            bool allFailed = true;
            PrinterUpgradeCollection pColl = Collection;
            IEnumerator<PrinterUpgrade> iterator = pColl.GetEnumerator();
            while (iterator.MoveNext())
            {
                PrinterUpgrade p = iterator.Current;
                if (p.OperationStatus != FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed)
                {
                    allFailed = false;
                    break;
                }
            }
            return allFailed;
        }
        public bool allPrinterUpgradesSucceeded()
        {
            // Null entries are skipped rather than counted as failures. An empty or null
            // collection returns true.
            bool allSucceeded = true;
            PrinterUpgradeCollection pColl = Collection;
            if (pColl != null)
            {
                IEnumerator<PrinterUpgrade> iterator = pColl.GetEnumerator();
                if (iterator != null)
                {
                    while (iterator.MoveNext())
                    {
                        PrinterUpgrade p = iterator.Current;
                        if (p != null)
                        {
                            if (p.OperationStatus != FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed)
                            {
                                allSucceeded = false;
                                break;
                            }
                        }
                    }
                }
            }
            return allSucceeded;
        }

        /// <summary>
        /// Starts the job and if connection is made, then upgrade file is sent off to the printer
        /// This method also kicks off any polling to determine when the status of the upgrade is changed.
        /// </summary>
        public void start()
        {
            //PlatformFamily to be checked specifically for CWW
            if (ApplicationEntitlement.getInstance().PlatformFamily != FamilyType.SSM)
            {
                // Policy status 1 is set here and cleared back to 0 by the Status setter once the
                // task leaves Running.
                if (PolicyId != null)
                {
                    m_pufpDb.SetPolicyStatus(1, (int)PolicyId);
                    VerboseLogger.logVerboseInfo($"Task -> start - SetPolicyStatus Completed for the PolicyId - {PolicyId} " , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
                }
            }

            bool oneIsVerify = false;
            IEnumerator<PrinterUpgrade> iterator = PrinterUpgradeFactory.getPrinterUpgradeCollection(m_taskId, this).GetEnumerator();
            VerboseLogger.logVerboseInfo($"Task -> start - getPrinterUpgradeCollection Completed for the TaskId - {m_taskId} " , Constants.LogSource.FIRMWARE_UPGRADE_SEND);

            PollingManager tpm;
            while (iterator.MoveNext())
            {
                PrinterUpgrade p = iterator.Current;
                // A Stopped printer is moved on to Verifying, so its earlier send is checked
                // rather than sent again. A Failed printer is reset to Pending with 0 attempts so
                // that it is sent again.
                if (p.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Stopped)
                {         
					p.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying;
                    if (this.isVerifying())
                    {
                        p.Parent.Status = FirmwareUpgradeEnums.TaskStatus.Verifying;
                    }
                    oneIsVerify = true;
                }
                else if (p.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed)
                {
                    p.Attempts = 0;

                    p.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Pending;
                }               
            }

            // A single polling pass is run so that printers just moved to Verifying get checked
            // before new sends start.
            if (oneIsVerify)
            {
                PollingManager pm = new PollingManager();
                pm.RunOnce(true);
                VerboseLogger.logVerboseInfo($"Task -> start - Kick off Polling event Completed for the TaskId - {m_taskId} " , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
            }

            // The list is reloaded so it reflects the status changes written above. This goes
            // through the Collection setter, which ignores the assignment while the task is
            // Running.
            Collection = PrinterUpgradeFactory.getPrinterUpgradeCollection(m_taskId, this);
            VerboseLogger.logVerboseInfo($"Task -> start - re-fetch getPrinterUpgradeCollection Completed for the TaskId - {m_taskId} " , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
            // Precedence makes this RestartOnlyFailed || ((RetryEnabled && Retries > 0) &&
            // !RestartAllPrinters). Printers that Passed are dropped, so a retry resends only to
            // the rest.
            if (RestartOnlyFailed || (RetryEnabled && (Retries > 0)) && !RestartAllPrinters)
            {
                RemoveSuccesfullyUpgradedPrinters(Collection);
                VerboseLogger.logVerboseInfo($"Task -> start - RemoveSuccesfullyUpgradedPrinters Completed " , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
            }

            tpm = new PollingManager();
            VerboseLogger.logVerboseInfo($"Task -> start - Starting performSingleStatusPoll " , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
            tpm.performSingleStatusPoll((Collection));
            VerboseLogger.logVerboseInfo($"Task -> start - Completed performSingleStatusPoll " , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
            // This is the same condition as above. On a retry the current firmware is saved as the
            // retry firmware and every remaining printer is forced to Pending. On a first run the
            // original firmware is saved instead.
            if (RestartOnlyFailed || (RetryEnabled && (Retries > 0)) && !RestartAllPrinters)
            {
                VerboseLogger.logVerboseInfo($"Task -> start - Starting PollFirmwareVersion if Restartonly Failed " , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
                tpm.PollFirmwareVersion(this.Collection, FirmwareUpgradeEnums.FirmwareToSave.SetFirmwareForRetry);
                this.SetPrintersToPending(Collection);
                VerboseLogger.logVerboseInfo($"Task -> start -> Completed PollFirmwareVersion and SetPrintersToPending if Restart only failed " , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
            }
            else
            {
                VerboseLogger.logVerboseInfo($"Task -> start - Starting PollFirmwareVersion Not if Restartonly Failed " , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
                tpm.PollFirmwareVersion(this.Collection, FirmwareUpgradeEnums.FirmwareToSave.OriginalFirmware);
                VerboseLogger.logVerboseInfo($"Task -> start - Completed PollFirmwareVersion Not if Restartonly Failed " , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
            }
            setProgressNumbers();
            VerboseLogger.logVerboseInfo($"Task -> start - Completed setProgressNumbers " , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
            if (!this.isStopped())
            {
                // GS.gs_FirmwareUpgradeMaxThreads is the batch size, meaning the number of sends
                // queued before the loop waits.
                int threadsAvailable = GS.gs_FirmwareUpgradeMaxThreads;
                int completedThreads = 0;
                

                bool pollingStarted = false;
                foreach (PrinterUpgrade upgrade in this.Collection)
                {

                    if (upgrade.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Pending)
                    {
                        if (!this.isStopped())
                        {
                            if ((upgrade.IPAddress != null) && (upgrade.IPAddress.Length > 0))
                            {
                                if (upgrade.DeviceCommunicating)
                                {
                                    // Once a full batch is queued, this starts a poll and then
                                    // checks every 10 seconds until no printer is Sending. The
                                    // counter is reset before the next batch. For example, with a
                                    // batch size of 4, the 5th printer waits for the first four to
                                    // finish.
                                    if (completedThreads >= threadsAvailable)
                                    {
                                        PollingManager batchPm = new PollingManager();
                                        batchPm.RunOnce(true);
                                        pollingStarted = true;
                                        bool done = false;
                                        while (!done)
                                        {
                                            System.Threading.Thread.Sleep(10000);
                                            this.setPollingPercent();
                                            this.setProgressNumbers();
                                            int statusCount = 0;
                                            foreach (PrinterUpgrade p in this.Collection)
                                            {
                                                if (p.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Sending)
                                                    statusCount++;
                                            }
                                            if (statusCount == 0)
                                                done = true;
                                        }
                                        completedThreads = 0;
                                    }

                                    // These statuses are set before the work item is queued, so
                                    // the batch wait loop already sees this printer as Sending.
                                    upgrade.PreStatus = FirmwareUpgradeEnums.PrinterUpgradePreStatus.Ready;
                                    upgrade.SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Sending;
                                    upgrade.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Sending;
                                    upgrade.PollDate = DateTime.Now;
                                    upgrade.PollCount = 0;
                                    // For a local task the credentials are looked up per device by
                                    // IP address. For a remote command, every device uses the
                                    // task's own user name and codeword.
                                    if (RemoteCommandID.Equals(Guid.Empty))
                                    {
                                        upgrade.DeviceUserName = paDB.getUserName(upgrade.IPAddress);
                                        upgrade.DeviceCodeWord = Crypt.decryptString(paDB.getCodeWord(upgrade.IPAddress));
                                    }
                                    else
                                    {
                                        upgrade.DeviceUserName = upgrade.Parent.UserName;
                                        upgrade.DeviceCodeWord = upgrade.Parent.Codeword;
                                    }

                                    VerboseLogger.logVerboseInfo($"Task -> start - Starting sending file to the Printer for - {upgrade.IPAddress} " , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
                                    UpgradePrinterThread upt = new UpgradePrinterThread(upgrade);
                                    // The batch counter is passed as the work item state. Its
                                    // value is taken before the increment that follows.
                                    System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(upt.ThreadPoolCallback), completedThreads);
                                    completedThreads++;
                                    setProgressNumbers();
                                    VerboseLogger.logVerboseInfo($"Task -> start - Completed setProgressNumbers for the Printer  - {upgrade.IPAddress} " , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
                                    if (!isStopped())
                                    {
                                        if (this.isVerifying())
                                        {
                                            Status = FirmwareUpgradeEnums.TaskStatus.Verifying;
                                            VerboseLogger.logVerboseInfo($"Task -> start - Status is set to Verifying for the Printer  - {upgrade.IPAddress} " , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
                                        }
                                    }
                                    setPollingPercent();
                                    VerboseLogger.logVerboseInfo($"Task -> start - Completed setPollingPercent for the Printer  - {upgrade.IPAddress} " , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
                                }
                                else
                                {
                                    // A device that is not communicating is failed without a send.
                                    // Outside SSM the outcome is also written to the result
                                    // history.
                                    upgrade.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;

                                    upgrade.PreStatus = FirmwareUpgradeEnums.PrinterUpgradePreStatus.Failed;
                                    upgrade.SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.CommunicationsError;
                                    ErrorLog.getInstance().logInfo("Firmware Upgrade has failed .Unable to communicate with the device " + upgrade.IPAddress, Verbosity.HIGH, "Printer Upgrade");
                                    VerboseLogger.logVerboseInfo($"Task -> start - Firmware Upgrade has failed .Unable to communicate with the device {upgrade.IPAddress}" , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
                                    setPollingPercent();
                                    setProgressNumbers();
                                    if (AppCapabilities.PlatformFamily != FamilyType.SSM)
                                        tpm.AddUpgradeResultRecord(upgrade, DateTime.Now);
                                }
                            }
                            else
                            {
                                // An empty or null IP address is recorded as a socket connection
                                // error.
                                upgrade.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                                upgrade.PreStatus = FirmwareUpgradeEnums.PrinterUpgradePreStatus.Failed;
                                upgrade.SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SocketConnectionError;
                                ErrorLog.getInstance().logInfo("Firmware Upgrade has failed due to the absence of IP address", Verbosity.HIGH, "Printer Upgrade");
                                VerboseLogger.logVerboseInfo($"Task -> start - Firmware Upgrade has Failed  due to the absence of IP address" , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
                                setPollingPercent();
                                setProgressNumbers();
                                if (AppCapabilities.PlatformFamily != FamilyType.SSM)
                                     tpm.AddUpgradeResultRecord(upgrade, DateTime.Now);
                            }
                        }
                    }
                    // The loop retries every second on the three caught exception types until
                    // RemoteCommandID can be read or the task is stopped.
                    bool processed = false;
                    while (!processed && !isStopped())
                    {
                        try
                        {
                            bool run = RemoteCommandID.Equals(Guid.Empty);
                            processed = true;
                        }
                        catch (ArgumentException) { System.Threading.Thread.Sleep(1000); }
                        catch (FormatException) { System.Threading.Thread.Sleep(1000); }
                        catch (InvalidOperationException) { System.Threading.Thread.Sleep(1000); }

                    }
                    // For a remote command, each printer's send status is reported as soon as it
                    // has been handled. This applies to non-Pending printers too.
                    if (!RemoteCommandID.Equals(Guid.Empty))
                    {
                        CaldaNex.Process.CommandInterpreterDB.SetStatusForDevice(RemoteCommandID.ToString(), upgrade.PrinterId, (int)ConvertStatus(upgrade.SendStatus));
                        VerboseLogger.logVerboseInfo($"Task -> start - Completed  SetStatusForDevice with Printer ID - {upgrade.PrinterId} & RemoteCommand ID - {RemoteCommandID.ToString()} & Send Status - {upgrade.SendStatus}" , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
                    }
                }
                setPollingPercent();
                setProgressNumbers();
                // On XDMCWW a final poll is started here only when everything fit into one batch.
                // With more printers than the batch size, polling was already started in the batch
                // wait.
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW && (Collection.Count <= threadsAvailable))
                {
                    PollingManager finalPm = new PollingManager();
                    finalPm.RunOnce(true);
                    pollingStarted = true;
                }
                bool outputVerifyMessage = false, fullyDone = false;
                // The method waits in 10-second steps until every printer is Verifying, Failed,
                // Passed or Warning.
                // Once the task is stopped, every printer counts as done, so the loop ends on its
                // next pass.
                while (!fullyDone)
                {
                    System.Threading.Thread.Sleep(10000);
                    int percentDone = 0;
                    foreach (PrinterUpgrade upgrade in this.Collection)
                    {
                        if (upgrade.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying ||
                            upgrade.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed
                            || upgrade.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed
                            || upgrade.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Warning
                            || isStopped())
                        {
                            percentDone++;
                            // SetStatusForDevice is called on every pass for each finished
                            // printer, including when RemoteCommandID is Guid.Empty.
                            CaldaNex.Process.CommandInterpreterDB.SetStatusForDevice(RemoteCommandID.ToString(), upgrade.PrinterId, (int)ConvertStatus(upgrade.SendStatus));
                            VerboseLogger.logVerboseInfo($"Task -> start - Completed  SetStatusForDevice with Printer ID - {upgrade.PrinterId} , RemoteCommand ID - {RemoteCommandID.ToString()} , Send Status - {upgrade.SendStatus} , Operation Status - {upgrade.OperationStatus} & isStopped - {isStopped()} " , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
                        }
                        if (!outputVerifyMessage && upgrade.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying)
                        {
                            outputVerifyMessage = true;
                            CaldaNex.Process.CommandInterpreterDB.SetStatusForDevice(RemoteCommandID.ToString(), upgrade.PrinterId, (int)ConvertStatus(upgrade.SendStatus));
                            VerboseLogger.logVerboseInfo($"Task -> start - Completed  SetStatusForDevice with Printer ID - {upgrade.PrinterId} , RemoteCommand ID - {RemoteCommandID.ToString()} , Send Status - {upgrade.SendStatus} , Operation Status - {upgrade.OperationStatus} " , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
                        }
                    }
                    if (percentDone >= Collection.Count)
                        fullyDone = true;

                }
                // This starts a poll only if any printer reached Verifying and no poll ran earlier
                // in this method.
                if (outputVerifyMessage && !pollingStarted)
                {
                    PollingManager verifyPm = new PollingManager();
                    verifyPm.RunOnce(true);
                    pollingStarted = true;

                }
                if (allPrinterUpgradesFailed() == true)
                {
                    VerboseLogger.logVerboseInfo($"Task -> start - Entered  allPrinterUpgradesFailed " , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
                    Status = FirmwareUpgradeEnums.TaskStatus.Error;

                    if (!RemoteCommandID.Equals(Guid.Empty))
                        CaldaNex.Process.CommandInterpreterDB.UpdateCommandStatus(RemoteCommandID.ToString(), Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Rejected);

                    // Automatic retries are scheduled only when neither restart option is set.
                    // ScheduleRetryUpgrades increments Retries first, so the check below sees the
                    // new count.
                    if (RetryEnabled && !RestartOnlyFailed && !RestartAllPrinters)
                    {
                        ScheduleRetryUpgrades();
                        if (Retries <= NumberOfRetriesAllowed)
                        {
                            tpm.AddUpgradeNextAttepmtToRecord(this);
                        }
                        else
                        {
                            tpm.ClearNextAttempt(TaskID);
                        }
                    }
                }

                if (!RemoteCommandID.Equals(Guid.Empty))
                {
                    CaldaNex.Process.CommandHandlerUpgradeDevice.ReportCommandStatusToXsm(RemoteCommandID);
                    VerboseLogger.logVerboseInfo($"Task -> start - Completed  ReportCommandStatusToXsm for Remote CommandID - {RemoteCommandID} " , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
                    // For a remote command, the upgrade file is deleted once the command has been
                    // reported. The path must validate against the platform's allowed directory,
                    // or the method throws.
                    if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                    {
                        if (SecurityCommon.ValidatePath(PathAndFileName, SecurityCommon.PathValidatorDirectories.CONFIGPLIGINDATADIRECTORY))
                        {
                            if (System.IO.File.Exists(PathAndFileName))
                            {
                                System.IO.File.Delete(PathAndFileName);
                            }
                            VerboseLogger.logVerboseInfo($"Task -> start - Completed  ValidatePath  for DSC" , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
                        }
                        else
                            throw (new Exception("Task.cs: start: Invalid path " + this.PathAndFileName));
                    }
                    else
                    {
                        if (SecurityCommon.ValidatePath(PathAndFileName, SecurityCommon.PathValidatorDirectories.CWWRESOURCES))
                        {
                            if (System.IO.File.Exists(PathAndFileName))
                            {
                                System.IO.File.Delete(PathAndFileName);
                            }
                            VerboseLogger.logVerboseInfo($"Task -> start - Completed  ValidatePath  for Non DSC" , Constants.LogSource.FIRMWARE_UPGRADE_SEND);
                        }

                        else
                            throw (new Exception("Task.cs: start: Invalid path " + this.PathAndFileName));
                    }
                }
            }
        }

        /// <summary>
        /// Send statuses with no mapping, including any success value, are reported as
        /// StillInProgress.
        /// </summary>
        public static Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc ConvertStatus(FirmwareUpgradeEnums.PrinterUpgradeSendStatus status)
        {
            switch (status)
            {
                case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.SocketConnectionError:
                case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.CommunicationsError:
                    return Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.ServiceCommunicationEstablishedButServiceNotResponding;
                case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.FileIOError:
                    return Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.FileDoesNotExist;
                case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError:
                    return Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.InternalCWWSystemError;
                case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.LoginFailed:
                    return Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.LoginFailed;
                case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Pending:
                case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Sending:
                    return Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.StillInProgress;
                case FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Refused:
                    return Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.NonAuthoritativeDevice;
                default:
                    break;
            }
            return Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.StillInProgress;
        }

        /// <summary>
        /// This is the send phase's share of the total percentage. The printers that have left the
        /// send phase are divided by the total, and the result is scaled by 100/(maxPollCount + 1).
        /// maxPollCount ends up as the last printer's PollCountMaximum. For example, 2 of 4 done
        /// with a maximum of 3 gives 2/4*100/4 = 12.5.
        /// </summary>
        private double GetFileSendPercentDone()
        {
            double percentCompleted = 0;
            int pollingCompleted = 0;
            int maxPollCount = this.TotalUpgrades;

            foreach (PrinterUpgrade p in this.Collection)
            {
                maxPollCount = p.PollCountMaximum;
                if (p.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying
                    || p.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed
                    || p.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed
                    || p.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Warning)
                {
                    pollingCompleted++;
                }
            }
            // With no printers, TotalUpgrades is 0 and this divides 0 by 0 in floating point.
            percentCompleted = ((double)pollingCompleted / (double)TotalUpgrades);
            percentCompleted = percentCompleted * 100;
            percentCompleted /= (maxPollCount + 1);
            return percentCompleted;

        }

        /// <summary>
        /// Calculates and sets the percentage done in the Task as the upgrades are performed
        /// </summary>
        public void setPollingPercent()
        {
            // Send and post-status shares add up to 100 when every printer has finished sending
            // and has maxPollCount counted post-status rows. For example, with 4 printers and a
            // maximum of 3: 25 from sending plus 12/4/4*100 = 75.
            PercentDone = (int)(Math.Round((GetFileSendPercentDone() + GetPostStatusPercentDone())));
            // The final counts are written only when the rounded total is exactly 100.
            if (PercentDone == 100)
                SetPostUpgradeNumbers();
        }
        public void SetPostUpgradeNumbers()
        {
            int passed = 0;
            int failed = 0;
            int noFirmwareChange = 0;
            int maxPollCount = this.TotalUpgrades;
            foreach (PrinterUpgrade p in this.Collection)
            {
                maxPollCount = p.PollCountMaximum;
                DataTable dt = p.GetFinalPrinterUpgradePostStatuses();
                foreach (DataRow row in dt.Rows)
                {
                    var verStatus = (FirmwareUpgradeEnums.PrinterUpgradePostStatus)row["Status"];
                    var opStatus = (FirmwareUpgradeEnums.PrinterUpgradeStatus)row["pus_OperationStatus"];
                    // Status value 0 and NoCommuncation both count as passed. Unknown counts as
                    // passed when the row's operation status is Passed or Warning, and as failed
                    // when the printer's current status is Failed.
                    if ((int)verStatus == 0 || verStatus == FirmwareUpgradeEnums.PrinterUpgradePostStatus.NoCommuncation)
                    {
                        passed++;
                    }
                    if (verStatus == FirmwareUpgradeEnums.PrinterUpgradePostStatus.Unknown &&
                       (opStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed ||
                       opStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Warning))
                    {
                        passed++; //change from not passed to passed
                    }
                    if (verStatus == FirmwareUpgradeEnums.PrinterUpgradePostStatus.FirmwareDidNotChange)
                    {
                        noFirmwareChange++;
                    }
                    if (verStatus == FirmwareUpgradeEnums.PrinterUpgradePostStatus.Unknown &&
                        p.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed)
                    {
                        failed++;
                    }
                }
            }

            // The third counter holds the no-firmware-change count, which goes into the same slot
            // that setProgressNumbers uses for warnings.
            m_tda.setProgressNumbers(passed, failed, noFirmwareChange);
        }
        /// <summary>
        /// The rows are counted the same way as in SetPostUpgradeNumbers, but from all post-status
        /// rows and using the printer's current status. The sum is divided by TotalUpgrades and by
        /// (maxPollCount + 1), then multiplied by 100.
        /// </summary>
        private double GetPostStatusPercentDone()
        {
            double percentCompleted = 0;
            int pollingCompleted = 0;
            int pollingNotVerified = 0;
            int pollingNoFirmwareChange = 0;
            int maxPollCount = this.TotalUpgrades;

            foreach (PrinterUpgrade p in this.Collection)
            {
                maxPollCount = p.PollCountMaximum;
                DataTable dt = p.GetPrinterUpgradePostStatuses();
                foreach (DataRow row in dt.Rows)
                {
                    var status = (FirmwareUpgradeEnums.PrinterUpgradePostStatus)row["Status"];
                    if ((int)status == 0 || status == FirmwareUpgradeEnums.PrinterUpgradePostStatus.NoCommuncation)
                    {
                        pollingCompleted++;
                    }
                    if (status == FirmwareUpgradeEnums.PrinterUpgradePostStatus.Unknown &&
                       (p.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed ||
                       p.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Warning))
                    {
                        pollingCompleted++;
                    }
                    if (status == FirmwareUpgradeEnums.PrinterUpgradePostStatus.FirmwareDidNotChange)
                    {
                        pollingNoFirmwareChange++;
                    }
                    if (status == FirmwareUpgradeEnums.PrinterUpgradePostStatus.Unknown &&
                        p.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed)
                    {
                        pollingNotVerified++;
                    }
                }
            }

            percentCompleted = pollingCompleted + pollingNotVerified + pollingNoFirmwareChange;
            percentCompleted /= TotalUpgrades;
            percentCompleted /= (maxPollCount + 1);
            percentCompleted = percentCompleted * 100;

            return percentCompleted;
        }

        /// <summary>
        /// This runs only for remote commands. The file is removed from disk first and then the
        /// file record is deleted by the file id of this task. Any of the listed failures is logged
        /// as a warning and the remaining steps are skipped.
        /// </summary>
        public void DeleteFileIfRemote()
        {
            if (RemoteCommandID != Guid.Empty)
            {
                try
                {
                    string path = PathAndFileName;

                    System.IO.File.Delete(path);

                    PrinterUpgradeTaskDB taskDb = new PrinterUpgradeTaskDB(Dsn);
                    int fileId = taskDb.getFileIdByTaskId(m_taskId);

                    // Delete the file record from the database

                    PrinterUpgradeFileDB pufDb = new PrinterUpgradeFileDB(GS.Dsn);
                    pufDb.deleteFileById(fileId);
                }
                catch (Exception e) when (e is System.Data.SqlClient.SqlException || e is ArgumentException ||
                    e is System.IO.IOException || e is UnauthorizedAccessException || e is NotSupportedException ||
                    e is System.Reflection.TargetInvocationException || e is MethodAccessException ||
                    e is System.Runtime.InteropServices.InvalidComObjectException || e is MissingMethodException ||
                    e is System.Runtime.InteropServices.COMException || e is TypeLoadException)
                {
                    this.Logger.logWarning(string.Format("Failed to delete remote device upgrade file '{0}'. ", PathAndFileName), e);
                }
            }
        }
        public void IncreaseCompletedTaskAttempts()
        {
            int count = Retries;
            count++;
            Retries = count;
        }
        /// <summary>
        /// This moves a window end or start dated before today onto today, keeping its hour and
        /// minute. A window that crosses midnight gets its end on the next day. An attempt before
        /// the window is pushed to the window start. For example, with a 22:00–02:00 window and a
        /// next attempt at 14:00, the end becomes 02:00 tomorrow and the attempt moves to 22:00
        /// today.
        /// </summary>
        public void GetNextAttemptBasedOnWindow()
        {
            // This will replace the dates with the current date and keep the times specified from the user
            if (RetryWindowEndTime.Date < DateTime.Now.Date)
                RetryWindowEndTime = UpdateDate(RetryWindowEndTime);
            if (RetryWindowStartTime.Date < DateTime.Now.Date)
                RetryWindowStartTime = UpdateDate(RetryWindowStartTime);

            if (RetryWindowStartTime > RetryWindowEndTime)
                RetryWindowEndTime = RetryWindowEndTime.AddDays(1);
            // An attempt after the window's end moves the window forward one day. The start moves
            // too if the attempt is also past it.
            if (NextAttemptDate > RetryWindowEndTime)
            {
                RetryWindowEndTime = RetryWindowEndTime.AddDays(1);
                if (NextAttemptDate > RetryWindowStartTime)
                    RetryWindowStartTime = RetryWindowStartTime.AddDays(1);
            }
            if (NextAttemptDate < RetryWindowStartTime)
                NextAttemptDate = RetryWindowStartTime;


        }
        public DateTime UpdateDate(DateTime winValue)
        {
            // Seconds and milliseconds are dropped. Only the hour and minute of winValue are kept.
            DateTime dateHolder = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, winValue.Hour, winValue.Minute, 0);
            return dateHolder;
        }
        public void RemoveSuccesfullyUpgradedPrinters(PrinterUpgradeCollection Collection)
        {
            int removeCnt = 0;

            RemoveSuccesfullyUpgradedPrintersWCount(Collection, out removeCnt);
        }
        void RemoveSuccesfullyUpgradedPrintersWCount(PrinterUpgradeCollection Collection, out int removeCnt)
        {
            removeCnt = 0;

            // The loop walks backwards so that RemoveAt does not shift items that have not yet
            // been checked.
            for (int collectionIndex = Collection.Count - 1; collectionIndex >= 0; collectionIndex--)
            {
                if (Collection[collectionIndex].OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed)
                {
                    Collection.RemoveAt(collectionIndex);
                    removeCnt = removeCnt + 1;
                }
            }
        }
        void SetPrintersToPending(PrinterUpgradeCollection Collection)
        {
            foreach (PrinterUpgrade printer in Collection)
            {
                printer.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Pending;
            }
        }
        /// <summary>
        /// This returns the number of Passed printers and also removes them from the given
        /// collection.
        /// </summary>
        public int GetSuccessfullyUpgradedPrinterCount(PrinterUpgradeCollection Collection)
        {
            int retVal = 0;
            RemoveSuccesfullyUpgradedPrintersWCount(Collection, out retVal);
            return retVal;
        }
        public void IncreaseAttemptPrinters(PrinterUpgradeCollection Collection)
        {
            foreach (PrinterUpgrade printer in Collection)
            {
                printer.Attempts += 1;
            }
        }
        /// <summary>
        /// Schedules an upgrade in the retry queue for any upgrades that have failed.
        /// </summary>
        public void ScheduleRetryUpgrades()
        {
            // The count is incremented before the limit check. With 3 retries allowed, retries are
            // scheduled while the count is 1, 2 or 3, and not at 4.
            IncreaseCompletedTaskAttempts();

            if (Retries <= NumberOfRetriesAllowed)
            {
                this.NextAttemptDate = DateTime.Now.AddHours(HoursBetweenRetries);
                if (this.RetryWindowEnabled)
                    this.GetNextAttemptBasedOnWindow();
                TaskManager sob = new TaskManager();
                // Setting Pending goes through the Status setter, which resets the printer
                // statuses before the retry is queued.
                this.Status = FirmwareUpgradeEnums.TaskStatus.Pending;
                sob.AddRetryToUpgradeQueue(this.TaskName, this.NextAttemptDate, Obrefen.Scheduler.IntervalEnum.Once);
            }
        }

        /// <summary>
        /// Parses out the firmware version from fullFirmware based on verType and returns it
        /// </summary>
        /// <param name="fullFirmware">SSの 062.170.009.32210, SNNの062.170.009.29810, IIT:NCの 062.170.000.29710,疑り系システムの 56.17.0</param>
        /// <param name="verType">Patch or SS Set API.  Patch equals OS (System Software) + NC (Network Controller)</param>
        /// <returns>System Software / Network Controller / System Software Major Version</returns>
        public static String GetFirmwareVersion(String fullFirmware, FirmwareUpgradeEnums.VersionType verType)
        {
            String retFW = "";

            #region Regex
            String rgxSSPatch =
                              @"\b(SS\s\d{3}\.\d{3}\.\d{3}\.\d{5})|\b(System\sSoftware\s\d{3}\.\d{3}\.\d{3}\.\d{5})|\b(System\s\d{2}\.\d{1,2}\.\d{1,2})";
            String rgxSSPatchNC =
                              @"(NC\s\d{3}\.\d{3}\.\d{5}\S*\,)|(Network\sController\s\d{3}\.\d{3}\.\d{5}\S*\,)|(Controller\s\d{1}\.\d{2}\.\d{1},)";
            String rgxSSPatchRemoveBuild =
                              @"\b\d{3}";

            #endregion
            if (verType == FirmwareUpgradeEnums.VersionType.Patch)
            {
                retFW = FilterFirmwareVerion(fullFirmware, rgxSSPatchNC, true);
            }
            else if (verType == FirmwareUpgradeEnums.VersionType.SystemSoftwareSet)
            {
                retFW = FilterFirmwareVerion(fullFirmware, rgxSSPatch, true);
            }
            else if (verType == FirmwareUpgradeEnums.VersionType.VersionFromSelectedFileName)
            {
                retFW = FilterFirmwareVerion(fullFirmware, rgxSSPatch, true);
                retFW = ReplaceFirmwareVersion(retFW, @"\.");
            }
            else if (verType == FirmwareUpgradeEnums.VersionType.SystemSoftwareMajor)
            {
                retFW = FilterFirmwareVerion(fullFirmware, rgxSSPatch, true);
                // \b\d{3} keeps the first three-digit group. Per the documented example, "SS
                // 062.170.009.32210" becomes "062.170.009.32210" and then "062".
                // VersionFromSelectedFileName instead removes the dots, giving "06217000932210".
                retFW = FilterFirmwareVerion(retFW, rgxSSPatchRemoveBuild, false);
            }
            return retFW;
        }


        /// <summary>
        /// Returns a regex match based on expr to firmwareVer.  
        /// If where is true, removes extraneous text from the match
        /// </summary>
        /// <param name="firmwareVer"></param>
        /// <param name="expr"></param>
        /// <param name="remove"></param>
        /// <returns></returns>
        private static String FilterFirmwareVerion(String firmwareVer, String expr, Boolean remove)
        {
            String retStr = "";

                // With no match, this returns an empty string, and every later step also returns
                // an empty string.
                retStr = Regex.Match(firmwareVer, expr).ToString();
            if (remove)
            {
                // This removes each word followed by whitespace, such as "SS " or "Network
                // Controller ", and every comma, which leaves only the numbers.
                retStr = Regex.Replace(retStr, @"(?i)[a-z]+\s+|\,", "");
            }

            return retStr;
        }

        /// <summary>
        /// Removes every match of expr from firmwareVer.
        /// </summary>
        /// <param name="firmwareVer"></param>
        /// <param name="expr"></param>
        /// <returns></returns>
        private static String ReplaceFirmwareVersion(String firmwareVer, String expr)
        {
            String retStr = "";

            retStr = Regex.Replace(firmwareVer, expr, "");

            return retStr;
        }


        /// <summary>
        /// Verifies whether firmware printer upgrade group changes
        /// </summary>
        /// <param name="policyId">Policy ID</param>
        public bool VerifyFPPrinterUpgradeGroupChanges(int policyId, FirmwarePolicy firmwarePolicy)
        {
            PrinterUpgradePolicyGroupsDB pupDb = new PrinterUpgradePolicyGroupsDB(Dsn);
            List<int> policyGroupIds = pupDb.GetByPolicyId(policyId);
            
            
            //Get pinter list by policy group ids from DB
            string modelString = firmwarePolicy.ModelSelectString;
            List<int> printerIdsFromGroups = SchedDeviceFileDistribution.GetPrinterIdList(modelString, policyGroupIds, Dsn);


            //Get list of printer ids from existing task
            PrinterUpgradeFirmwarePolicyDB pupfpDb = new PrinterUpgradeFirmwarePolicyDB(Dsn);
            List<int> policyPrinters = pupfpDb.GetPolicyPrintersByID(policyId);

            // Intersect is distinct, so duplicate ids reduce Count1. A smaller Count1 means a
            // group printer is missing from the policy, and differing counts mean printers were
            // added or removed.
            int Count1 = printerIdsFromGroups.Intersect(policyPrinters).Count();

            //Compare the lists, if they've changed, rebuild the task printer list
            // If we find any new printers, if we found any that have been removed..
           
            if ((Count1 != printerIdsFromGroups.Count) || 
                (printerIdsFromGroups.Count != policyPrinters.Count))
            {
                //Removed actives upgrades that havent finished processing.
                PrinterUpgradeStatusDB puDb = new PrinterUpgradeStatusDB(Dsn);
                // All status rows for this task are deleted, including for unchanged printers, and
                // are then rebuilt from the group list.
                puDb.deleteByTaskId(m_taskId);

                //Build list of printers from the printer ids
                string printerIdString = String.Join(",", printerIdsFromGroups);

                //Populate Printer upgrade task table.
                puDb.addUpgradePrinters(printerIdString, m_taskId);

                //Populate post status for the new printers from the group list only
                int checkEvery;
                int checkForUpTo;
                // A DFD policy always uses 5 and 15. Any other policy takes the task values, and a
                // zero value falls back to the same defaults.
                if (!firmwarePolicy.UseDFDMethod)
                {
                    PrinterUpgradeTaskDB pufpDb = new PrinterUpgradeTaskDB(Dsn);
                    checkEvery = pufpDb.GetCheckEvery(m_taskId);
                    checkForUpTo = pufpDb.GetCheckForUpTo(m_taskId);
                }
                else
                {
                    checkEvery = 5; //default check every
                    checkForUpTo = 15; //default checkForUpTo
                }
                DataTable eachPrinter = puDb.getDataTableByTaskId(m_taskId);

                //to fix minimum number of time                  
                if (checkEvery == 0)
                {
                    checkEvery = 5; //default check every
                }
                if (checkForUpTo == 0)
                {
                    checkForUpTo = 15; //default checkForUpTo
                }

                foreach (DataRow item in eachPrinter.Rows)
                {
                    //insert 
                    int pusId = (int)item["pus_id"];
                    // One pending post-status row with status -1 is added at each check point from
                    // checkEvery up to checkForUpTo. For example, 5 and 15 give rows at 5, 10 and
                    // 15.
                    for (int x = checkEvery; x <= checkForUpTo; x = x + checkEvery)
                    {
                        puDb.AddPrinterUpgradePostStatus(pusId, x, -1);
                    }
                }                
                return true;
            }
            else
                return false;
        }

    }
}
