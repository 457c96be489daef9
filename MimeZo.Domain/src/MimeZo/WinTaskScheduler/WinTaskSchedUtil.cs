using System;
using MimeZo.Logging;

// NOTE: Reference to the Task Scheduler library is set, with "Embed Interop Types" = false.

namespace MimeZo.WinTaskScheduler
{
    //---------------------------------------------------
    //
    // Windows Task Scheduler wrapper class.
    // 
    // By default all folder and task registrations are done at the application level, 
    // so Company and Application names are required for registrations to work.
    // If not, you will need to adjust these methods accordingly.
    // 
    // I am using the TaskService 2.0 Library here.
    //
    //---------------------------------------------------

    #region "WinTaskSchedUtil class"

    public class WinTaskSchedUtil
    {
        // task scheduler constants not available in .Net

        public const string WTS_ROOT_FOLDER = (@"\");

        /// <summary>
        /// Passed where the scheduler API takes a flags argument it does not use.
        /// </summary>
        public const int FLAGS_UNUSED = 0;

        /// <summary>
        /// ISO-8601 local time with no offset, which is how the scheduler reads a start boundary in
        /// local time.
        /// </summary>
        public const string TRIGGER_DT_FORMAT_STR = (@"yyyy'-'MM'-'dd'T'HH':'mm':'ss");

        public const string EMPTY_USER_ID = "";

        public const string EMPTY_CODE_WD = "";

        public const string SERVICE_ACCT = "NETWORK SERVICE";

        public const string SERVICE_ACCT_FULL = "NT AUTHORITY\\NETWORK SERVICE";

        #region "HRESULT constants"

        public const UInt32 S_OK = 0x00000000;

        public const UInt32 SCHED_E_SERVICE_NOT_RUNNING = 0x80041315;  // -2147216619

        public const UInt32 SCHED_S_BATCH_LOGON_PROBLEM = 0x0004131C;  // 267036

        public const UInt32 SCHED_S_SOME_TRIGGERS_FAILED = 0x0004131B;  // 267035

        public const UInt32 SCHED_E_SERVICE_NOT_AVAILABLE = 0x80041322;  // -2147216606

        public const UInt32 E_POINTER = 0x80004003;  // -2147467261

        public const UInt32 E_ACCESS_DENIED = 0x80070005;  // -2147024891

        public const UInt32 E_OUTOFMEMORY = 0x8007000E;  // -2147024882

        public const UInt32 E_INVALIDARG = 0x80070057;  // -2147024809

        public const UInt32 ERROR_NOT_SUPPORTED = 0x00000032;  // 50

        public const UInt32 ERROR_BAD_NETPATH = 0x00000035;  // 53

        #endregion // HRESULT constants

        #region "Properties"

        /// <summary>
        /// Holds the outcome of the last Connect call. Only S_OK counts as success.
        /// </summary>
        public uint Result { get; private set; }

        public bool IsSuccess { get { return (Result == S_OK); } }

        public bool IsError { get { return (!IsSuccess); } }

        public string CompanyName { get; private set; } = string.Empty;

        public string ApplicationName { get; private set; } = string.Empty;

        public string Author { get; set; } = string.Empty;

        public string CompanyFolderName { get; private set; } = string.Empty;

        public string ApplicationFolderName { get; private set; } = string.Empty;

        /// <summary>
        /// Created together with the wrapper. Connect attaches it to the local scheduler with all
        /// default arguments.
        /// </summary>
        public TaskScheduler.TaskSchedulerClass TaskService { get; } = new TaskScheduler.TaskSchedulerClass();

        public TaskScheduler.ITaskFolder RootFolder { get; private set; }

        public TaskScheduler.ITaskFolder AppFolder { get; private set; }

        public string UserId { get; set; } = string.Empty;

        public string CodeWd { get; set; } = string.Empty;

        public TaskScheduler.ITaskDefinition TaskDefinition { get; private set; }

        public TaskScheduler.IDailyTrigger Trigger { get; private set; }

        public TaskScheduler.IExecAction ExecAction { get; private set; }

        #endregion  // Properties

        #region "Constructors"

        public WinTaskSchedUtil(string theCompanyName = "", string theApplicationName = "", string theAuthor = "")
        {
            // Clear our state before we get started next.
            Clear();

            CompanyName = theCompanyName;

            ApplicationName = theApplicationName;

            Author = theAuthor;

            // Setup initial stuff next.
            BuildApplicationFolderName();
        }

        #endregion

        #region "Public"

        /// <summary>
        /// Safe to call repeatedly, because an existing connection is reused. If the connection
        /// attempt does not take, Result is left at SCHED_E_SERVICE_NOT_AVAILABLE.
        /// </summary>
        public UInt32 Connect()
        {
            Result = SCHED_E_SERVICE_NOT_AVAILABLE;

            if (!TaskService.Connected)
            {
                TaskService.Connect(Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                if (TaskService.Connected)
                {
                    Result = S_OK;
                }
            }
            else
            {
                Result = S_OK;
            }
            return Result;
        }

        public string ResultStr()
        {
            string theResultStrBuf = "Unknown";

            switch (Result)
            {
                case S_OK:
                    theResultStrBuf = "OK";
                    break;
                case SCHED_E_SERVICE_NOT_RUNNING:
                    theResultStrBuf = "Task Scheduler service not running";
                    break;
                case SCHED_S_BATCH_LOGON_PROBLEM:
                    theResultStrBuf = "Batch logon problem";
                    break;
                case SCHED_S_SOME_TRIGGERS_FAILED:
                    theResultStrBuf = "Some triggers failed";
                    break;
                case SCHED_E_SERVICE_NOT_AVAILABLE:
                    theResultStrBuf = "Service not available";
                    break;
                case E_POINTER:
                    theResultStrBuf = "Invalid pointer";
                    break;
                case E_ACCESS_DENIED:
                    theResultStrBuf = "Access denied";
                    break;
                case E_OUTOFMEMORY:
                    theResultStrBuf = "Out of memory";
                    break;
                case E_INVALIDARG:
                    theResultStrBuf = "Invalid argument";
                    break;
                case ERROR_NOT_SUPPORTED:
                    theResultStrBuf = "Not supported";
                    break;
                case ERROR_BAD_NETPATH:
                    theResultStrBuf = "Bad network path";
                    break;
            }

            return theResultStrBuf;
        }

        /// <summary>
        /// Returns null when there is no connection or the folder is missing. Only not-found
        /// exceptions are caught; any other exception propagates to the caller.
        /// </summary>
        public TaskScheduler.ITaskFolder GetFolder(string theFolderName)
        {
            TaskScheduler.ITaskFolder folder = null;

            if (Connect() != S_OK)
                return null;

            try
            {
                folder = TaskService.GetFolder(theFolderName);
                return folder;
            }
            catch (System.IO.DirectoryNotFoundException ex)
            {
                ErrorLog.getInstance().logError("GetFolder", ex);
            }
            catch (System.IO.FileNotFoundException ex)
            {
                ErrorLog.getInstance().logError("GetFolder", ex);
            }

            return null;
        }

        public bool GetRootFolder()
        {
            if (Connect() != S_OK)
            {
                return false;
            }

            // The folder is cached after the first successful lookup, and later calls do not look
            // it up again. Clear is the only place that resets it.
            if (RootFolder == null)
            {
                RootFolder = GetFolder(WTS_ROOT_FOLDER);
            }

            return (RootFolder != null);
        }

        public bool GetAppFolder()
        {
            if (Connect() != S_OK)
            {
                return false;
            }

            if (AppFolder == null)
            {
                AppFolder = GetFolder(ApplicationFolderName);
            }

            return (AppFolder != null);
        }

        /// <summary>
        /// An empty name means the application folder path built in the constructor.
        /// </summary>
        public bool CreateFolder(string theFolderName = "")
        {
            if (Connect() != S_OK)
            {
                return false;
            }

            if (!GetRootFolder())
            {
                return false;
            }

            try
            {
                RootFolder.CreateFolder(theFolderName.Length > 0 ? theFolderName : ApplicationFolderName, Type.Missing);
                return true;
            }
            catch (System.ArgumentException ex)
            {
                ErrorLog.getInstance().logError("CreateFolder", ex);
            }
            return false;
        }

        public bool DeleteFolder(string theFolderName = "")
        {
            if (Connect() != S_OK)
            {
                return false;
            }

            if (!GetRootFolder())
            {
                return false;
            }

            try
            {
                RootFolder.DeleteFolder(theFolderName.Length > 0 ? theFolderName : ApplicationFolderName, FLAGS_UNUSED);
                return true;
            }
            catch (System.ArgumentException ex)
            {
                ErrorLog.getInstance().logError("DeleteFolder", ex);
            }
            return false;
        }

        public bool FolderExists(string theFolderName = "")
        {
            if (Connect() != S_OK)
            {
                return false;
            }

            if (!GetRootFolder())
            {
                return false;
            }

            try
            {
                RootFolder.GetFolder(theFolderName.Length > 0 ? theFolderName : ApplicationFolderName);
                return true;
            }
            catch (System.IO.DirectoryNotFoundException ex)
            {
                ErrorLog.getInstance().logError("FolderExists", ex);
            }
            catch (System.IO.FileNotFoundException ex)
            {
                ErrorLog.getInstance().logError("FolderExists", ex);
            }

            return false;
        }

        public bool CreateTask(string theTaskName, string theAppEXEFileName, string theAppParams, DateTime theTaskStartTime, bool startEnabled = true, bool autoDeleteWhenDone = false, string theTaskDescription = "", WTSTaskLogon theTaskLogon = WTSTaskLogon.None)
        {
            if (Connect() != S_OK)
            {
                return false;
            }

            // Tasks are always registered under the application folder, so that folder has to
            // exist already; this method never creates it.
            if (!GetAppFolder())
            {
                return false;
            }

            // Builds a fresh definition each time. The properties for the last definition, trigger
            // and action are overwritten.
            TaskDefinition = TaskService.NewTask(0);

            if (theTaskLogon == WTSTaskLogon.ServiceAcct)
            {
                // Running user.
                TaskDefinition.Principal.Id = SERVICE_ACCT;

                TaskDefinition.Principal.UserId = SERVICE_ACCT_FULL;
                TaskDefinition.Principal.RunLevel = TaskScheduler._TASK_RUNLEVEL.TASK_RUNLEVEL_HIGHEST;
            }

            // Start enabled right away or not.
            TaskDefinition.Settings.Enabled = startEnabled;

            // We are using the V2.1.
            TaskDefinition.Settings.Compatibility = TaskScheduler._TASK_COMPATIBILITY.TASK_COMPATIBILITY_V2_1;

            // For tasks that need to be run once and then removed.
            if (autoDeleteWhenDone)
            {
                // Removes the task one second after it expires. This only takes effect once the
                // trigger has an end boundary or the task otherwise expires.
                TaskDefinition.Settings.DeleteExpiredTaskAfter = "PT1S";
            }

            // Description fields.
            TaskDefinition.RegistrationInfo.Author = Author;
            TaskDefinition.RegistrationInfo.Description = theTaskDescription;
            TaskDefinition.RegistrationInfo.Date = DateTime.Now.ToString(TRIGGER_DT_FORMAT_STR);

            // Trigger attributes; every day.
            Trigger = (TaskScheduler.IDailyTrigger)TaskDefinition.Triggers.Create(TaskScheduler._TASK_TRIGGER_TYPE2.TASK_TRIGGER_DAILY);
            // Repeats every day, starting at the given local start time.
            Trigger.DaysInterval = 1;
            Trigger.StartBoundary = theTaskStartTime.ToString(TRIGGER_DT_FORMAT_STR);
            Trigger.Enabled = true;

            // Set the execution action to our desired app.
            ExecAction = (TaskScheduler.IExecAction)TaskDefinition.Actions.Create(TaskScheduler._TASK_ACTION_TYPE.TASK_ACTION_EXEC);
            ExecAction.Path = theAppEXEFileName;
            ExecAction.Arguments = theAppParams;

            // Register our task now.

            // What type of logon are we doing?
            TaskScheduler._TASK_LOGON_TYPE theLogonType = TaskScheduler._TASK_LOGON_TYPE.TASK_LOGON_NONE;

            if (theTaskLogon == WTSTaskLogon.Interactive)
            {
                // Interactive logon needs both a user id and a code word. If either is empty,
                // registration falls back to TASK_LOGON_NONE and sends no credentials.
                if (UserId.Length > 0 && CodeWd.Length > 0)
                {
                    theLogonType = TaskScheduler._TASK_LOGON_TYPE.TASK_LOGON_INTERACTIVE_TOKEN;
                }
            }
            else if (theTaskLogon == WTSTaskLogon.ServiceAcct)
            {
                theLogonType = TaskScheduler._TASK_LOGON_TYPE.TASK_LOGON_SERVICE_ACCOUNT;
            }

            // Create-or-update replaces any task of the same name in the application folder.
            // Credentials go only with an interactive-token logon.
            AppFolder.RegisterTaskDefinition(
            theTaskName,
            TaskDefinition,
            (int)TaskScheduler._TASK_CREATION.TASK_CREATE_OR_UPDATE,
            theLogonType == TaskScheduler._TASK_LOGON_TYPE.TASK_LOGON_INTERACTIVE_TOKEN ? UserId : EMPTY_USER_ID,
            theLogonType == TaskScheduler._TASK_LOGON_TYPE.TASK_LOGON_INTERACTIVE_TOKEN ? CodeWd : EMPTY_CODE_WD,
            theLogonType,
            null);

            return true;
        }

        public bool DeleteTask(string theTaskName)
        {
            if (Connect() != S_OK)
            {
                return false;
            }

            if (!GetAppFolder())
            {
                return false;
            }

            // The existence check turns a missing task into false, so the delete does not fail.
            if (!TaskExists(theTaskName))
            {
                return false;
            }

            try
            {
                AppFolder.DeleteTask(theTaskName, FLAGS_UNUSED);
                return true;
            }
            catch (System.ArgumentException ex)
            {
                ErrorLog.getInstance().logError("DeleteTask", ex);
            }

            return false;
        }

        public bool TaskExists(string theTaskName)
        {
            if (Connect() != S_OK)
            {
                return false;
            }

            if (!GetAppFolder())
            {
                return false;
            }

            try
            {
                // The lookup is used only for its exception. A missing task raises
                // ArgumentException here.
                AppFolder.GetTask(theTaskName);  // Won't return...just to test if it exists.
                return true;
            }
            catch (System.ArgumentException ex)
            {
                ErrorLog.getInstance().logError("TaskExists", ex);
            }
            return false;
        }

        public bool IsTaskEnabled(string theTaskName)
        {
            if (Connect() != S_OK)
            {
                return false;
            }

            if (!GetAppFolder())
            {
                return false;
            }

            if (!TaskExists(theTaskName))
            {
                return false;
            }

            try
            {
                TaskScheduler.IRegisteredTask theRegTask = AppFolder.GetTask(theTaskName);
                return theRegTask.Enabled;
            }
            catch (System.ArgumentException ex)
            {
                ErrorLog.getInstance().logError("IsTaskEnabled", ex);
            }
            return false;
        }

        public bool EnableTask(string theTaskName)
        {
            return EnableOrDisableTask(theTaskName, true);
        }

        public bool DisableTask(string theTaskName)
        {
            return EnableOrDisableTask(theTaskName, false);
        }
        #endregion // Public
        #region "Private"

        private void Clear()
        {
            Result = 0;
            RootFolder = null;
            AppFolder = null;
            TaskDefinition = null;
            Trigger = null;
            ExecAction = null;
        }

        /// <summary>
        /// Builds "\Company" and then "\Company\Application". With no company name the path stays
        /// at the root "\", and an application name on its own is ignored.
        /// </summary>
        private void BuildApplicationFolderName()
        {
            ApplicationFolderName = WTS_ROOT_FOLDER;

            // Task Scheduler convention uses folders for the vendor name (i.e. Microsoft) and then, within it, sub-folders for the application name.
            // This is also how we are setup by default.  If your application does not use this convention, then adjust this method accordingly.

            if (CompanyName.Length > 0)
            {
                ApplicationFolderName += CompanyName;
                CompanyFolderName = ApplicationFolderName;
                if (ApplicationName.Length > 0)
                {
                    ApplicationFolderName = ApplicationFolderName + @"\" + ApplicationName;
                }
            }
        }

        private bool EnableOrDisableTask(string theTaskName, bool theEnabledBool)
        {
            if (Connect() != S_OK)
            {
                return false;
            }

            if (!GetAppFolder())
            {
                return false;
            }

            if (!TaskExists(theTaskName))
            {
                return false;
            }

            TaskScheduler.IRegisteredTask theRegTask = AppFolder.GetTask(theTaskName);

            if (theRegTask != null)
            {
                // Sets both the live enabled flag and the definition setting. The definition is
                // then re-registered so the change is stored.
                theRegTask.Enabled = theEnabledBool;
                TaskScheduler.ITaskDefinition theDefinition = theRegTask.Definition;
                theDefinition.Settings.Enabled = theEnabledBool;
                AppFolder.RegisterTaskDefinition(theTaskName, theDefinition, (int)TaskScheduler._TASK_CREATION.TASK_CREATE_OR_UPDATE, theDefinition.Principal.UserId, null, theDefinition.Principal.LogonType, null);
                return true;
            }
            return false;
        }
        #endregion // Private
    }

    #endregion // WinTaskSchedUtil class
}
