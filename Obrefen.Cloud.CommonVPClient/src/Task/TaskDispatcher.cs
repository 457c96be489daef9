using System;
using System.Collections.Generic;
using System.Threading;
using Obrefen.Cloud.CommonVPClient.ServiceClient;
using Obrefen.Cloud.CommonVPClient.XmlFile;
using System.Linq;
using Obrefen.Cloud.CommonVPClient.Properties;
using Obrefen.Logging.Core;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Runs queued print-client tasks one at a time on a background loop, fed by timers, UI actions
    /// and task completions. A task stays at the head of the queue until its completion handler
    /// dequeues it.
    /// </summary>
    public class TaskDispatcher : IDisposable
    {
        #region Events
        public delegate void AuthenticationCompletedEventHandler(object sender, string authenticationToken);
        public delegate void TaskStatusEventHandler(Object sender, TaskEventArgs args);
        public delegate void UpdateTokenEventHandler(string authenticationToken);
        public event AuthenticationCompletedEventHandler AuthenticationCompletedEvent;
        public event UpdateTokenEventHandler UpdateTokenEvent;
        public event TaskStatusEventHandler TaskStatusEvent;
        #endregion

        /// <summary>
        /// Captured at construction, so the dispatcher must be created on the UI thread for Send
        /// and Post to reach the form; without a context these calls would fail.
        /// </summary>
        private SynchronizationContext _uiContext;

        private Timer _jobPollTimer;
        private Timer _driverUpdateTimer;
        private Timer _syncUserDevicesTimer;
        private Timer _driverConfigUpdateTimer;
        private Timer _clientInfoTimer;
        private Timer _syncContentClassificationSettingsTimer;
        private Timer _runContentClassificationTimer;

        private readonly Queue<VirtualPrintTask> _taskQueue = new Queue<VirtualPrintTask>();
        private readonly TaskDispatcherParam _taskDispatcherParam;
        private bool _started;

        public TaskDispatcher(TaskDispatcherParam taskDispatcherParam)
        {
            _uiContext = SynchronizationContext.Current;
            ClientLogger.LogTask("Begin initializing TaskDispatcher....");
            _taskDispatcherParam = taskDispatcherParam;

            // Both sync timers fire 10 seconds after construction and then repeat at an interval
            // given in minutes. For example, 30 minutes gives 1,800,000 ms.
            _syncUserDevicesTimer = new Timer(SyncUserDevicesTimer_Poll, null, (int)TimeSpan.FromSeconds(10).TotalMilliseconds, (int)TimeSpan.FromMinutes(_taskDispatcherParam.SyncUserDevicesInterval).TotalMilliseconds);
            _syncContentClassificationSettingsTimer = new Timer(SyncContentClassificationSettingsTimer_Poll, null, (int)TimeSpan.FromSeconds(10).TotalMilliseconds, (int)TimeSpan.FromMinutes(_taskDispatcherParam.SyncContentClassificationSettingsInterval).TotalMilliseconds);
            // The job poll interval is in seconds, while the driver and client-info intervals are
            // TimeSpans. The casts to int overflow for intervals above about 24.8 days.
            _jobPollTimer = new Timer(Timer_Poll, null, (int)TimeSpan.FromSeconds(15).TotalMilliseconds, (int)TimeSpan.FromSeconds(_taskDispatcherParam.JobPollInterval).TotalMilliseconds);

            _driverUpdateTimer = new Timer(DriverUpdateTimer_Poll, null, (int)TimeSpan.FromSeconds(15).TotalMilliseconds, (int)_taskDispatcherParam.DriverUpdateInterval.TotalMilliseconds);
            // The first run waits one full interval, in hours. For example, 12 hours gives
            // 43,200,000 ms before the first config refresh.
            _driverConfigUpdateTimer = new Timer(ScheduleDriverConfigurationFile, null, (int)TimeSpan.FromHours(_taskDispatcherParam.DriverConfigurationUpdateInterval).TotalMilliseconds, (int)TimeSpan.FromHours(_taskDispatcherParam.DriverConfigurationUpdateInterval).TotalMilliseconds);
            _clientInfoTimer = new Timer(ScheduleClientInformation, null, (int)TimeSpan.FromSeconds(15).TotalMilliseconds, (int)_taskDispatcherParam.ClientInfoInterval.TotalMilliseconds);
            
            // the timer for the Content Classification run operation - the first iteration after 15 seconds
            _runContentClassificationTimer = new Timer(RunContentClassificationTimer_Poll, null, (int)TimeSpan.FromSeconds(15).TotalMilliseconds, (int)TimeSpan.FromMinutes(_taskDispatcherParam.RunContentClassificationInterval).TotalMilliseconds);

            ClientLogger.LogTask(
                string.Format("TimerSettings::[DeviceUpdate={0}] [clientInfoUpdate={1}]",
                _taskDispatcherParam.DriverUpdateInterval,
                _taskDispatcherParam.ClientInfoInterval));
            ClientLogger.LogTask("Done initialized TaskDispatcher.");
        }
        public void RefreshAuthenticationToken(string authenticationToken)
        {
            // A token is only written when it differs from the stored one.
            if (_taskDispatcherParam.AuthenticationToken != authenticationToken)
                _taskDispatcherParam.AuthenticationToken = authenticationToken;
        }

        public string GetAuthenticationToken()
        {
            return _taskDispatcherParam.AuthenticationToken;
        }

        /// <summary>
        /// Calls when SyncContentClassificationSettingsTimer event fires
        /// </summary>
        /// <param name="state"></param>
        private void SyncContentClassificationSettingsTimer_Poll(object state)
        {
            ScheduleContentClassificationSettingsSyncTask();
        }

        /// <summary>
        /// Calls when RunContentClassificationTimer event fires
        /// </summary>
        /// <param name="state"></param>
        private void RunContentClassificationTimer_Poll(object state)
        {
            // Only add new task of this type to the _taskQueue when a task of
            // the same type does not exist in the _taskQueue.
            if (!IsTaskAlreadyInQueue<ContentClassificationGSTask>())
                ScheduleContentClassificationTask();
        }

        /// <summary>
        /// Check if a task is already in the _taskQueue
        /// </summary>
        /// <typeparam name="T">Type of task</typeparam>
        /// <returns>true if task is already in _taskQueue</returns>
        private bool IsTaskAlreadyInQueue<T>()
        {
            // Timer callbacks run on thread-pool threads, so the queue is scanned under the same
            // lock that EnqueueTask and DequeueTask use.
            lock(_taskQueue)
            {
                foreach (var t in _taskQueue)
                    if (t is T) return true;
            }

            return false;
        }

        /// <summary>
        /// A poll only adds work when the queue is empty and no authentication is in progress, so
        /// install and poll tasks never pile up behind a slow or blocked task. The install task is
        /// queued ahead of the poller.
        /// </summary>
        private void Timer_Poll(object state)
        {
            // The count is read outside the lock, so this check is a best-effort test rather than
            // an exact one.
            if (_taskQueue.Count == 0 && !IsAuthenticationTaskRunning())
            {
                JobPollerTask jobPollerTask;

                SchedulePrinterInstallationTask();
                jobPollerTask = new JobPollerTask(this, _taskDispatcherParam.CloudServiceUrl, _taskDispatcherParam.JobPath, _taskDispatcherParam.DirectPrintEnabled);
                EnqueueTask(jobPollerTask);
            }
        }

        private void DriverUpdateTimer_Poll(object state)
        {
            SchedulePrinterDownloadTask();
            var retainedJobCleanupTask = new RetainedJobCleanupTask(_taskDispatcherParam.CloudServiceUrl, _taskDispatcherParam.RetainedJobDirectoryPath);
            EnqueueTask(retainedJobCleanupTask);
            var certificateUpdateTask = new CertificateUpdateTask(_taskDispatcherParam.CloudServiceUrl, _taskDispatcherParam.CertificatePath);
            EnqueueTask(certificateUpdateTask);
        }
        public void ScheduleClientInformation(object state)
        {
            ClientInfoUpdateTask clientInfoTask = new ClientInfoUpdateTask(_taskDispatcherParam.CloudServiceUrl);
            EnqueueTask(clientInfoTask);
        }

        public void ScheduleInstallDeviceByDefinitionTask(PrinterInstallByDefinitionTask task)
        {
            EnqueueTask(task);
        }

        public void ScheduleInstallIPPDeviceTask(IPPPrinterInstallTask task)
        {
            EnqueueTask(task);
        }

        public void SchedulePrinterDownloadTask()
        {
            EnqueueTask(new PrinterDownloadTask(this));
        }

        public void ScheduleDriverConfigurationFile(object state)
        {
            ScheduleDriverConfigurationFile();
        }

        private void ScheduleDriverConfigurationFile()
        {
            var task = new DriverConfigurationUpdateTask(_taskDispatcherParam.CloudServiceUrl);
            EnqueueTask(task);
        }

        public void ScheduleContentClassificationSettingsSyncTask()
        {
            var syncTask = new ContentClassificationSettingsSyncTask(_taskDispatcherParam.CloudServiceUrl);
            EnqueueTask(syncTask);
        }

        /// <summary>
        /// Adds a ContentClassificationGSTask task to _taskQueue 
        /// to run content classification
        /// </summary>
        private void ScheduleContentClassificationTask()
        {
            var task = new ContentClassificationGSTask(_taskDispatcherParam.CloudServiceUrl);
            EnqueueTask(task);
        }



        /// <summary>
        /// Gets the tasks to run after a print has been completed.
        /// </summary>
        /// <returns></returns>
        public List<VirtualPrintTask> GetAfterPrintTasks()
        {
            // These tasks are handed back to the caller and are not enqueued here.
            var tasks = new List<VirtualPrintTask>();
            tasks.Add(new RetainedJobCleanupTask(_taskDispatcherParam.CloudServiceUrl, _taskDispatcherParam.RetainedJobDirectoryPath));
            tasks.Add(new ContentClassificationGSTask(_taskDispatcherParam.CloudServiceUrl));
            return tasks;
        }

        private void SyncUserDevicesTimer_Poll(object state)
        {
            ScheduleSyncUserDevicesTask();
        }

        /// <summary>
        /// TaskDispatcher StartAsync
        /// </summary>
        public void StartAsync()
        {
            // The dispatch loop runs on a one-shot timer callback and holds that thread until Stop
            // clears the flag. The timer object is not kept, so the loop is not tied to Dispose.
            _started = true;
            new Timer(Start, null, 0, Timeout.Infinite);
        }

        /// <summary>
        /// TaskDispatcher Stop.
        /// </summary>
        public void Stop()
        {
            _started = false;
        }

        /// <summary>
        /// This is main entry point for TaskDispatcher.
        /// </summary>
        /// <param name="state"></param>
        private void Start(object state)
        {
            // Each pass only peeks at the head task. The task leaves the queue only when its
            // CompletedEvent calls DequeueTask, so a task that never completes blocks every later
            // task.
            while (_started)
            {
                try
                {
                    VirtualPrintTask task = GetNextTask();
                    if (null != task)
                    {
                        // Locking the task keeps the state check and Start together against other
                        // threads that also lock the task.
                        lock (task)
                        {
                            // If IsAuthenticationRequired is true, check whether the Authentication task is currently running
                            if (!task.IsAuthenticationRequired || !IsAuthenticationTaskRunning())
                            {
                                VirtualPrintTaskState currentState = task.GetState();
                                // A head task that is already running is left alone on each pass,
                                // which gives the one-at-a-time behaviour.
                                if (currentState == VirtualPrintTaskState.Ready)
                                {
                                    ClientLogger.Log(string.Format("Starting Task {0}.", task.Name), "TaskDispatcher", ClientLogLevel.Information, "Dispatcher");
                                    UpdateTokenIfNewer();
                                    // Handlers are removed before they are added so a task that is
                                    // restarted never fires its events twice.
                                    task.CompletedEvent -= task_CompletedEvent;
                                    task.ChangedEvent -= task_ChangedEvent;
                                    task.ChangedEvent += task_ChangedEvent;
                                    task.CompletedEvent += task_CompletedEvent;
                                    task.Start(_taskDispatcherParam.AuthenticationToken);
                                }
                                else
                                {
                                    ClientLogger.Log(string.Format("Task {0} state is {1}...", task.Name, currentState), "TaskDispatcher", ClientLogLevel.Warning, "Dispatcher");
                                }
                            }
                            else
                            {
                                ClientLogger.Log("AuthenticationTask is still running...", "TaskDispatcher", ClientLogLevel.Warning, "Dispatcher");
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    ClientLogger.Log(string.Format("TaskDispatch failed:{0}", e), "TaskDispatcher", ClientLogLevel.Error, "Dispatcher");
                }

                // The loop wakes once per JobPollInterval seconds, so at most one task starts per
                // interval.
                Thread.Sleep(TimeSpan.FromSeconds(_taskDispatcherParam.JobPollInterval));
            }
        }

        public void ShowOfflineDialog(object taskData)
        {
            // Send blocks this worker until the UI thread has finished the dialog callback.
            _uiContext.Send(_taskDispatcherParam.ShowOfflineDialog, taskData);
        }

        private void UpdateTokenIfNewer()
        {
            VPUserSettings userSettings = LocalUser.GetUserSettings();
            if (userSettings != null)
            {
                AuthenticationToken currentToken = new AuthenticationToken(_taskDispatcherParam.AuthenticationToken);
                AuthenticationToken serializedToken = new AuthenticationToken(userSettings.AuthenticationToken);

                // Only a stored token that compares newer replaces the in-memory one, through
                // UpdateTokenEvent. That event has no null check, so a subscriber must exist
                // before any task starts.
                if (serializedToken.CompareTo(currentToken) > 0)
                {
                    UpdateTokenEvent(userSettings.AuthenticationToken);
                }
            }
        }

        #region Event handlers

        private void task_CompletedEvent(VirtualPrintTask sender, TaskEventArgs taskEventArgs)
        {
            if (sender != null)
            {
                string taskEventArgsLog = taskEventArgs != null ? $"taskEventArgs Succeed: {taskEventArgs.Succeed}, IsAuthenticationError: {taskEventArgs.IsAuthenticationError}, StatusMessage: {taskEventArgs.StatusMessage} " : string.Empty;
                ClientLogger.Log($"task_CompletedEvent Task [{sender.Name}], {taskEventArgsLog}.", "TaskDispatcher", ClientLogLevel.Information, "Dispatcher");
            }

            // An authentication task is never in the queue, so this branch does not dequeue.
            // Instead it re-queues the tasks that were waiting on the token.
            if (sender is AuthenticationTask)
            {
                // UserState carries the new token string when authentication succeeds.
                if (taskEventArgs.Succeed)
                {
                    _taskDispatcherParam.AuthenticationToken = taskEventArgs.UserState.ToString();
                    if (!string.IsNullOrEmpty(_taskDispatcherParam.AuthenticationToken))
                    {
                        AuthenticationToken authToken = new AuthenticationToken(_taskDispatcherParam.AuthenticationToken);
                        ClientLogger.Log($"task_CompletedEvent Genesis Token expires on: {authToken.GetExpirationDate()} (Z)", "TaskDispatcher", ClientLogLevel.Information, "Dispatcher");

                        foreach (VirtualPrintTask task in sender.ChildTasks)
                        {
                            task.SetReady();
                            EnqueueTask(task);
                        }

                        ScheduleDriverConfigurationFile();
                        var certificateUpdateTask = new CertificateUpdateTask(_taskDispatcherParam.CloudServiceUrl, _taskDispatcherParam.CertificatePath);
                        EnqueueTask(certificateUpdateTask);
                    }
                    if (AuthenticationCompletedEvent != null)
                    {
                        AuthenticationCompletedEvent(this, taskEventArgs.UserState.ToString());
                    }
                }
                else
                {
                    // On failure or cancel, each waiting task decides for itself whether it goes
                    // back into the queue.
                    foreach (VirtualPrintTask task in sender.ChildTasks)
                    {
                        if (task.EnqueueTaskAfterAuthentication(taskEventArgs) == true)
                        {
                            task.SetReady();
                            EnqueueTask(task);
                        }
                    }
                    ClientLogger.Log("Authentication UI cancelled.", "TaskDispatcher", ClientLogLevel.Information, "Dispatcher");
                }

                // The authentication task is a shared instance, so its waiting list is cleared so
                // the next run starts empty.
                sender.ChildTasks.Clear();
            }
            else
            {
                try
                {
                    // A task that failed for lack of a token is passed to the authentication task
                    // as a child task and queued again once a token arrives. The authentication
                    // task starts on its own thread so this handler does not block.
                    if (sender != null && sender.LastCompletedEventArgs != null && sender.LastCompletedEventArgs.IsAuthenticationError)
                    {
                        ClientLogger.LogInfo("Task [" + sender.Name + "] failed because it requires a valid user token.  Queueing AuthenticationTask to get token", "TaskDispatcher", null);
                        Timer timer = new Timer(StartAuthenticationTask, sender, 0, Timeout.Infinite);
                    }
                    else if (sender is JobPrintTask && taskEventArgs != null)
                    {
                        if (TaskStatusEvent != null)
                        {
                            TaskStatusEvent(this, taskEventArgs);
                        }

                        foreach (VirtualPrintTask task in sender.ChildTasks)
                        {
                            task.SetReady();
                            EnqueueTask(task);
                        }
                    }
                    else if (sender is PrinterInstallTask && taskEventArgs != null)
                    {
                        InstallResult installResult = taskEventArgs.UserState as InstallResult;
                        if (installResult != null && installResult.Success == true)
                        {
                            ScheduleSyncUserDevicesTask();
                            ScheduleDriverConfigurationFile();
                            var certificateUpdateTask = new CertificateUpdateTask(_taskDispatcherParam.CloudServiceUrl, _taskDispatcherParam.CertificatePath);
                            EnqueueTask(certificateUpdateTask);
                        }
                    }
                    else if (sender is UserSyncTask)
                    {
                        ScheduleDriverConfigurationFile();
                    }
                }
                finally
                {
                    // The head of the queue is dequeued, even if the steps above throw, so the
                    // loop can move on. An offline task started outside the queue leaves it alone
                    // (DequeueTask checks that).
                    DequeueTask(sender);
                }
            }
        }

        private void task_ChangedEvent(VirtualPrintTask sender, TaskEventArgs taskEventArgs)
        {
            if (TaskStatusEvent != null)
            {
                TaskStatusEvent(this, taskEventArgs);
            }

            OfflineTaskEventAgrs offlineTaskEventAgrs = taskEventArgs as OfflineTaskEventAgrs;
            // Job updates whose UserState holds a different token pass that token on to
            // AuthenticationCompletedEvent. That event has no null check here, so a subscriber
            // must exist.
            if (offlineTaskEventAgrs == null && taskEventArgs != null && taskEventArgs.UserState != null && string.Compare(_taskDispatcherParam.AuthenticationToken, taskEventArgs.UserState.ToString()) != 0)
            {
                // Token changed from previous Job token, update miniserver instance with new token.
                AuthenticationCompletedEvent(this, taskEventArgs.UserState.ToString());
            }
        }
        #endregion
        #region Toast Action Handler

        public void Toast_ActionHandler(object state, VPOfflineTaskBase offlineTask)
        {
        }
        #endregion

        private VirtualPrintTask GetNextTask()
        {
            VirtualPrintTask task = null;

            lock (_taskQueue)
            {
                if (_taskQueue.Count > 0)
                {
                    task = _taskQueue.Peek();
                }
            }

            return task;
        }

        private void DequeueTask(VirtualPrintTask task)
        {
            lock (_taskQueue)
            {
                if (0 < _taskQueue.Count)
                {
                    // An offline task may have been started outside the queue; the queue is left
                    // alone unless that task is at its head. Checked under the same lock as the
                    // Dequeue below, so the head cannot change in between.
                    if (task is VPOfflineTaskBase && _taskQueue.Peek() != task)
                        return;

                    VirtualPrintTask taskFront = _taskQueue.Dequeue();
                    string taskNameTodequeue = task?.Name ?? string.Empty;
                    // The dispatcher assumes the completing task is at the head of the queue. On a
                    // mismatch it still dequeues and disposes the head, and logs a warning.
                    if (taskFront.Name != taskNameTodequeue)
                    {
                        ClientLogger.Log(
                            string.Format("Dequeuing Task [{0}] does not match incoming task [{1}].",
                            taskFront.Name,
                            taskNameTodequeue),
                            "TaskDispatcher",
                            ClientLogLevel.Warning,
                            "Dispatcher");
                    }
                    else
                    {
                        ClientLogger.Log(string.Format("Dequeuing Task [{0}].", taskFront.Name), "TaskDispatcher", ClientLogLevel.Information, "Dispatcher");
                    }
                    // A task that failed for lack of a token is not disposed: it is queued again
                    // once the authentication task gets one.
                    if (taskFront != task || task.LastCompletedEventArgs == null || !task.LastCompletedEventArgs.IsAuthenticationError)
                        taskFront.Dispose();
                }
            }
        }

        private void EnqueueTask(VirtualPrintTask task)
        {
            lock (_taskQueue)
            {
                ClientLogger.Log(string.Format("Enqueuing Task {0}.", task.Name), "TaskDispatcher", ClientLogLevel.Information, "Dispatcher");
                _taskQueue.Enqueue(task);
            }
        }

        public void SchedulePrinterInstallationTask()
        {
            VirtualPrintTask printInstallTask = new PrinterInstallTask(this, _taskDispatcherParam.CloudServiceUrl, _taskDispatcherParam.TaskPath);
            EnqueueTask(printInstallTask);
        }

        public void ScheduleDefaultDeviceInstallTask()
        {
            VirtualPrintTask printDefaultInstallTask = new DefaultDeviceInstallTask(_taskDispatcherParam.CloudServiceUrl, _taskDispatcherParam.TaskPath);
            EnqueueTask(printDefaultInstallTask);
        }
        public void ScheduleSyncUserDevicesTask()
        {
            VirtualPrintTask printUserSyncTask = new UserSyncTask(_taskDispatcherParam.CloudServiceUrl,  _taskDispatcherParam.TaskPath);
            EnqueueTask(printUserSyncTask);
        }


        /// <summary>
        /// Starts the authentication task when it is not already running.
        /// </summary>
        public void ScheduleAuthenticationTask()
        {
            StartAuthenticationTask(null);
        }

        /// <summary>
        /// Clears authentication token such that user has to reauthenticate next time when Virtual Printing is used.
        /// </summary>
        public void ClearAuthenticationToken()
        {
            try
            {
                LogoutTask logoutTask = LogoutTask.GetInstance(_taskDispatcherParam.AuthenticationForm);
                logoutTask.Start(_taskDispatcherParam.AuthenticationToken);
            }
            catch (Exception e)
            {
                Logger.LogExceptionSource("UserLogout", e, "Failed to complete logout task. {0}", e.Message);
            }
            finally
            {
                _taskDispatcherParam.AuthenticationToken = null;
            }
        }

        private bool IsAuthenticationTaskRunning()
        {
            AuthenticationTask task = AuthenticationTask.GetInstance(_taskDispatcherParam.AuthenticationForm);
            // Any state other than Ready, such as running or completed, counts as authentication
            // in progress.
            return task.GetState() != VirtualPrintTaskState.Ready;
        }

        /// <summary>
        /// Starts the authentication task when it is ready. The given task, if any, is added to the authentication task's child tasks.
        /// </summary>
        /// <param name="state"></param>
        private void StartAuthenticationTask(object state)
        {
            AuthenticationTask task = AuthenticationTask.GetInstance(_taskDispatcherParam.AuthenticationForm);
            VirtualPrintTaskState currentState = task.GetState();
            VirtualPrintTask printTask = state as VirtualPrintTask;
            if (null != printTask)
            {
                task.ChildTasks.Add(printTask);
            }

            // When authentication is already running, the given task, if any, is attached as a
            // child and nothing else is started.
            if (currentState == VirtualPrintTaskState.Ready)
            {
                ClientLogger.Log("Authentication task has been started...", "TaskDispatcher", ClientLogLevel.Information, "Dispatcher");

                task.CompletedEvent -= task_CompletedEvent;
                task.CompletedEvent += task_CompletedEvent;
                // Post runs the authentication UI on the UI thread without blocking the timer
                // thread.
                _uiContext.Post(task.StartAuthenticationTask, _taskDispatcherParam.AuthenticationToken);
            }
        }

        public void StartOfflineTask(VPOfflineTaskBase task)
        {
            VirtualPrintTaskState currentState = task.GetState();
            if (currentState == VirtualPrintTaskState.Ready)
            {
                ClientLogger.Log("VPOfflineTask task has been started...", "TaskDispatcher", ClientLogLevel.Information, "Dispatcher");
                task.CompletedEvent -= task_CompletedEvent;
                task.CompletedEvent += task_CompletedEvent;
                _uiContext.Post(task.StartOfflineTask, _taskDispatcherParam.AuthenticationToken);
            }
            else
            {
                ClientLogger.Log(string.Format("VPOfflineTask task is {0}. Only handling one.", currentState), "TaskDispatcher", ClientLogLevel.Information, "Dispatcher");
            }
        }

        #region ClientSettings

        public void ScheduleMyProfileTask()
        {
            VirtualPrintTask myProfileTask = new MyProfileTask(_taskDispatcherParam.MyProfileCloudWebUrl, _taskDispatcherParam.TaskPath, _taskDispatcherParam.ResourceManager.GetString("MyProfile"));
            EnqueueTask(myProfileTask);
        }
        #endregion

        #region Get Print

        public void ScheduleGetPrintTask()
        {
            VirtualPrintTask getPrintTask = new GetPrinterTask(_taskDispatcherParam.GetPrinterCloudWebUrl, _taskDispatcherParam.TaskPath, _taskDispatcherParam.ResourceManager.GetString("VirtualPrint"));
            EnqueueTask(getPrintTask);
        }
        #endregion

        #region MyAnalytics

        public void ScheduleMyAnalyticsTask()
        {
            VirtualPrintTask myAnalyticsTask = new MyAnalyticsTask(_taskDispatcherParam.GetMyAnalyticsCloudWebUrl, _taskDispatcherParam.TaskPath, _taskDispatcherParam.ResourceManager.GetString("MyAnalytics"));
            EnqueueTask(myAnalyticsTask);
        }
        #endregion
        /// <summary>
        /// Disposes the timers.
        /// </summary>
        public void Dispose()
        {
            _jobPollTimer.Dispose();
            _driverUpdateTimer.Dispose();
            _syncUserDevicesTimer.Dispose();
            _driverConfigUpdateTimer.Dispose();
            _clientInfoTimer.Dispose();
            _syncContentClassificationSettingsTimer.Dispose();
            _runContentClassificationTimer.Dispose();
        }

        internal void ScheduleVirtualPrintTask(VirtualPrintTask virtualPrintTask)
        {
            this.EnqueueTask(virtualPrintTask);
        }

        internal SynchronizationContext GetUIContext()
        {
            return _uiContext;
        }
    }
}
