using System;
using System.Collections.Generic;
using System.Security.AccessControl;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using Microsoft.IdentityModel.Clients.ActiveDirectory;
using Obrefen.Cloud.CommonVPClient.Authentication;
using Obrefen.Cloud.CommonVPClient.Properties;
using Obrefen.Cloud.CommonVPClient.XmlFile;
using System.Runtime.CompilerServices;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Base for print tasks. Start marks the task Running and calls OnStart. The subclass reports
    /// progress through RaiseChangedEvent and the outcome through RaiseCompletedEvent. The last
    /// args of each kind stay readable after the event has fired.
    /// </summary>
    public abstract class VirtualPrintTask : IDisposable
    {
        /// <summary>
        /// Fixed for the life of the instance and used in Name, so log lines from two tasks of the
        /// same type can be told apart.
        /// </summary>
        private Guid _identifier = Guid.NewGuid();
        protected string _authenticationToken;
        private const string PROGRESS_FILE_NAME = "loading-blue.gif";

        /// <summary>
        /// ChildTasks hands out this list itself, not a copy, so items a caller adds stay on this
        /// instance.
        /// </summary>
        private readonly ICollection<VirtualPrintTask> _childTasks = new List<VirtualPrintTask>();
        protected TaskEventArgs _lastCompletedEventArgs;
        protected TaskEventArgs _lastChangedEventArgs;
        private Guid? _accountId = null;

        /// <summary>
        /// Creates a new virtual print task.
        /// </summary>
        public VirtualPrintTask()
        {
        }

        /// <summary>
        /// Starts the task.
        /// </summary>
        /// <param name="authenticationToken">Authentication token that identifies
        /// the current user making the request (if authentication is required).</param>
        public void Start(string authenticationToken)
        {
            if (!IgnoreStartCompleteLogMessage)
            {
                ClientLogger.Log($"Starting Task {Name}.", ClientLogger.TaskDispatcher, ClientLogLevel.Information);
            }

            // The state is Running before OnStart runs, so any event OnStart raises, even
            // synchronously, finds the task already running.
            State = VirtualPrintTaskState.Running;
            OnStart(authenticationToken);
        }

        /// <summary>
        /// Tells the calling object that the request has completed successfully.
        /// The caller is responsible for collecting the resulting data and cleaning
        /// up any resources as appropriate.
        /// </summary>
        protected void RaiseSuccessEvent(TimeSpan? waitTime = null)
        {
            // Thread.Sleep blocks the calling thread for the whole wait before completion is
            // raised. Null means complete at once.
            if (waitTime != null)
            {
                Thread.Sleep((TimeSpan)waitTime);
            }

            RaiseCompletedEvent(new TaskEventArgs(true));
        }

        /// <summary>
        /// Tells the calling object that the request has completed.
        /// The caller is responsible for collecting the resulting data and cleaning
        /// up any resources as appropriate.
        /// </summary>
        /// <param name="taskEventArgs">Task event arguments which include whether or not the printing succeeded.</param>
        protected void RaiseCompletedEvent(TaskEventArgs taskEventArgs)
        {
            if (!IgnoreStartCompleteLogMessage)
            {
                ClientLogger.Log($"Completing Task {Name}.", ClientLogger.TaskDispatcher, ClientLogLevel.Information);
            }

            // Stored before handlers run, so a handler that reads LastCompletedEventArgs gets
            // these args. With no subscriber the args are still kept.
            _lastCompletedEventArgs = taskEventArgs;
            if (CompletedEvent != null)
            {
                CompletedEvent(this, taskEventArgs);
            }
        }

        /// <summary>
        /// Suppresses only the start and completion log lines. Events are raised either way.
        /// </summary>
        protected bool IgnoreStartCompleteLogMessage { get; set; } = false;

        /// <summary>
        /// Gets the last task event arguments that were raised.
        /// </summary>
        public TaskEventArgs LastChangedEventArgs
        {
            get { return _lastChangedEventArgs; }
        }

        /// <summary>
        /// Gets the last task event arguments that were raised.
        /// </summary>
        public TaskEventArgs LastCompletedEventArgs
        {
            get { return _lastCompletedEventArgs; }
        }

        /// <summary>
        /// Tells the calling object that the request has progressed.
        /// </summary>
        /// <param name="taskEventArgs">Task event arguments describing the progress.</param>
        protected void RaiseChangedEvent(TaskEventArgs taskEventArgs)
        {
            // Stored before handlers run, for the same reason as the completed args.
            _lastChangedEventArgs = taskEventArgs;
            if (ChangedEvent != null)
            {
                ChangedEvent(this, taskEventArgs);
            }
        }

        /// <summary>
        /// Tells the calling object that the task has completed.
        /// </summary>
        /// <param name="send">Reference to the task that sent the message.</param>
        /// <param name="taskEventArgs">Task event arguments which include whether or not the task succeeded.</param>
        public delegate void TaskCompletedEventHandler(VirtualPrintTask send,
            TaskEventArgs taskEventArgs);

        /// <summary>
        /// Raised when the task has completed.  The caller is responsible for
        /// collecting the resulting data and performing any additional cleanup.
        /// </summary>
        public event TaskCompletedEventHandler CompletedEvent;

        /// <summary>
        /// Tells the calling object that the request has progressed to a new stage. 
        /// </summary>
        /// <param name="sender">Reference to the object that sent the message.</param>
        /// <param name="taskEventArgs">Task event arguments which include whether or not the printing succeeded.</param>
        public delegate void TaskProgressChangedEventHandler(VirtualPrintTask sender,
            TaskEventArgs taskEventArgs);

        /// <summary>
        /// Raised when the task has progressed.
        /// </summary>
        public event TaskProgressChangedEventHandler ChangedEvent;

        protected abstract void OnStart(string authenticationToken);

        protected VirtualPrintTaskState State { get; set; }

        /// <summary>
        /// Returns the execution state of this task.
        /// </summary>
        public virtual VirtualPrintTaskState GetState()
        {
            return State;
        }

        public virtual void SetReady()
        {
            State = VirtualPrintTaskState.Ready;
        }

        /// <summary>
        /// Each subclass decides what to release.
        /// </summary>
        public abstract void Dispose();

        /// <summary>
        /// Gets the name of this virtual print task.
        /// </summary>
        public virtual string Name
        {
            get
            {
                // Type name plus instance Guid. A subclass named PrintTask gives "PrintTask-"
                // followed by the Guid.
                return $"{GetType().Name}-{_identifier}";
            }
        }

        /// <summary>
        /// This method checked if the genesis access token is valid, renew token if not
        /// </summary>
        protected virtual bool IsTokenValid()
        {
            // If the token is no longer valid, try one renewal. On success the field is replaced
            // and listeners get the new token in UserState so they can keep it. On failure the old
            // token stays and false is returned.
            AuthenticationToken token = new AuthenticationToken(_authenticationToken);
            var ret = token.IsValid();
            if (!ret)
            {
                string newToken = RenewGenesisToken(_authenticationToken);
                if (!string.IsNullOrEmpty(newToken))
                {
                    _authenticationToken = newToken;
                    ret = true;

                    RaiseChangedEvent(new TaskEventArgs()
                    {
                        UserState = newToken,
                        Succeed = true,
                    });
                }
            }
            return ret;
        }

        /// <summary>
        /// SAML renewal is tried first, then OAuth with the current token, and the first non-empty
        /// result wins. The result can be empty or, when the SAML result was null and OAuth then
        /// throws, null. Callers must treat both as failure. Exceptions are logged, never thrown.
        /// </summary>
        public static string RenewGenesisToken(string currentToken)
        {
            string token = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(currentToken))
                {
                    return string.Empty;
                }

                SamlTokenAutoRenewer renewer = new SamlTokenAutoRenewer(LocalUser.GetAuthenticationServiceUrl(), LocalUser.GetVirtualPrintApplicationId());
                token = renewer.Renew();
                if (!string.IsNullOrEmpty(token))
                {
                    ClientLogger.Log("Genesis Token is renewed successfully with SAML", ClientLogger.TaskDispatcher, ClientLogLevel.Information);
                    return token;
                }

                // .Result blocks this thread until the renewal finishes. A failure arrives as an
                // AggregateException and is caught below.
                token = GenesisAadHelper.RenewAccessToken(currentToken).Result;
                if (!string.IsNullOrEmpty(token))
                {
                    ClientLogger.Log("Genesis Token is renewed successfully with OAuth", ClientLogger.TaskDispatcher, ClientLogLevel.Information);
                    return token;
                }
            }
            catch (Exception ex)
            {
                ClientLogger.Log($"RenewGenesisToken:{ex}", ClientLogger.TaskDispatcher, ClientLogLevel.Error);
            }

            return token;
        }

        public virtual bool IsAuthenticationRequired
        {
            get
            {
                return true;
            }
        }

        public virtual bool EnqueueTaskAfterAuthentication(TaskEventArgs authTaskEventArgs)
        {
            // A follow-up task is queued only after authentication succeeded.
            if (authTaskEventArgs.Succeed)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public virtual ICollection<VirtualPrintTask> ChildTasks
        {
            get { return _childTasks; }
        }


        /// <summary>
        /// Copies progress image to task path.
        /// </summary>
        /// <param name="taskPath">Task path</param>
        protected void CopyProgressImageToTaskPath(string taskPath)
        {
            try
            {
                // The source comes from the Resources folder under the application base directory,
                // and an existing copy is overwritten. Any failure, such as a missing source or
                // task folder, is swallowed so the task goes on without the image.
                string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", PROGRESS_FILE_NAME);
                string destination = Path.Combine(taskPath, PROGRESS_FILE_NAME);
                File.Copy(source, destination, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Converts from JobSubmissionStatus to TaskEventArgs
        /// </summary>
        /// <param name="jobStatus">jobStatus</param>
        /// <returns>TaskEventArgs</returns>
        protected TaskEventArgs ReportJobStatus(JobSubmissionStatus jobStatus)
        {
            // Returns null when jobStatus is null, for home-worker statuses other than the
            // authentication error, for offline statuses when offline devices exist, and for
            // statuses not listed. Callers must handle null.
            TaskEventArgs args = null;
            if (jobStatus != null)
            {
                switch (jobStatus.Status)
                {
                    case JobSubmissionStatusType.Succeed:
                        // Message choice: an unknown print path uses SUBMITTED1. Otherwise, no
                        // express code uses SUBMITTED2 and an express code uses SUBMITTED3 with
                        // the code. UserState holds the token the service returned, or the current
                        // one if none came back.
                        args = new TaskEventArgs
                        {
                            Succeed = true,
                            StatusMessage = jobStatus.JobPrintPath == JobPrintPath.Unknown ?
                                string.Format(Strings.SDE_DOCUMENT_FMTSTR_SUBMITTED1, jobStatus.DocumentDisplayName) :
                                string.IsNullOrEmpty(jobStatus.ExpressCode) ?
                                string.Format(Strings.SDE_DOCUMENT_FMTSTR_SUBMITTED2, jobStatus.DocumentDisplayName) :
                                string.Format(Strings.SDE_DOCUMENT_FMTSTR_SUBMITTED3, jobStatus.DocumentDisplayName, jobStatus.ExpressCode),
                            UserState = string.IsNullOrEmpty(jobStatus.UpdatedToken) ? _authenticationToken : jobStatus.UpdatedToken,
                            AdditionalInfoLines = jobStatus.AdditionalInfoLines,
                        };
                        break;
                    case JobSubmissionStatusType.NetworkError:
                        args = new TaskEventArgs
                        {
                            Succeed = false,
                            StatusMessage = string.Format(Strings.SDE_DOCUMENT_FMTSTR_FAILED, jobStatus.DocumentDisplayName, Strings.SDE_UNABLE_CONNECT_OBREFEN3),
                        };
                        break;
                    case JobSubmissionStatusType.CloudError:
                    case JobSubmissionStatusType.Unknown:
                        args = new TaskEventArgs
                        {
                            Succeed = false,
                            StatusMessage = string.Format(Strings.SDE_DOCUMENT_FMTSTR_FAILED, jobStatus.DocumentDisplayName, jobStatus.ErrorMessage),
                        };
                        break;
                    case JobSubmissionStatusType.AuthenticationError:
                        args = new TaskEventArgs
                        {
                            Succeed = false,
                            StatusMessage = string.Format(Strings.SDE_DOCUMENT_FMTSTR_FAILED, jobStatus.DocumentDisplayName, Strings.SDE_OBREFEN_MOBILE_PRINT),
                            IsAuthenticationError = true
                        };
                        break;
                    case JobSubmissionStatusType.OfflineCloud:
                        // Offline args are built only when no offline devices exist. UserState
                        // carries the whole jobStatus for the receiver.
                        if (!jobStatus.HasOfflineDevices)
                        {
                            args = new OfflineTaskEventAgrs
                            {
                                Succeed = false,
                                StatusMessage = Strings.SDE_UNABLE_CONNECT_OBREFEN3,
                                UserState = jobStatus,
                                AdditionalInfoLines = new List<string>(new string[] { string.Format(Strings.SDE_FMTSTR_WILL_CONTINUE, Strings.SDE_OBREFEN_WORKPLACE_CLOUD8) })
                            };
                        }
                        break;
                    case JobSubmissionStatusType.OfflineWeb:
                        if (!jobStatus.HasOfflineDevices)
                        {
                            args = new OfflineTaskEventAgrs
                            {
                                Succeed = false,
                                StatusMessage = Strings.SDE_CONNECTION_NOT_AVAILABLE,
                                UserState = jobStatus,
                                AdditionalInfoLines = new List<string>(new string[] { string.Format(Strings.SDE_FMTSTR_WILL_CONTINUE, Strings.SDE_OBREFEN_WORKPLACE_CLOUD8) })
                            };
                        }
                        break;
                    case JobSubmissionStatusType.ZeroLengthDocument:
                        args = new TaskEventArgs
                        {
                            Succeed = false,
                            StatusMessage = $"{Strings.SDE_ERROR_DURING_CONVERTING}: {jobStatus.DocumentDisplayName}",
                        };
                        break;
                    case JobSubmissionStatusType.NetworkErrorForHomeWorker:
                    case JobSubmissionStatusType.CloudErrorForHomeWorker:
                    case JobSubmissionStatusType.SuccessForHomeWorker:
                    case JobSubmissionStatusType.OfflineCloudForHomeWorker:
                    case JobSubmissionStatusType.OfflineWebForHomeWorker:
                    case JobSubmissionStatusType.CanceledHomeWorker:
                        args = null;
                        break;
                    // Flags the authentication error without a status message.
                    case JobSubmissionStatusType.AuthenticationErrorForHomeWorker:
                        args = new TaskEventArgs
                        {
                            Succeed = false,
                            IsAuthenticationError = true
                        };
                        break;
                    case JobSubmissionStatusType.LPOFileSizeLimitError:
                        args = new TaskEventArgs
                        {
                            Succeed = false,
                            StatusMessage = $"{Strings.SDE_FILE_SIZE_EXCEEDS}{jobStatus.DocumentDisplayName}",
                        };
                        break;
                    case JobSubmissionStatusType.DirectPrintError:
                        args = new TaskEventArgs
                        {
                            Succeed = false,
                            StatusMessage = string.Format(Strings.SDE_PRINT_JOB_FAILED_1),
                        };
                        break;
                    default:
                        break;
                }
            }

            return args;
        }

        /// <summary>
        /// Never throws. Any exception is logged and reported as a General error with Auto mode, so
        /// the caller always gets a result.
        /// </summary>
        public static DirectPrintResult SendJobToPrinter(PrintSettings printSettings)
        {
            DevicePrintMode devicePrintMode = DevicePrintMode.Auto;
            PrintDirectError printDirectErr = PrintDirectError.General;
            try
            {
                printDirectErr = DirectPrint.SendJobToPrinter(printSettings, out devicePrintMode);
            }
            catch (Exception e)
            {
                ClientLogger.Log($"SendJobToPrinter failed:{e}", ClientLogger.DirectPrint, ClientLogLevel.Error);
                devicePrintMode = DevicePrintMode.Auto;
                printDirectErr = PrintDirectError.General;
            }

            return new DirectPrintResult()
            {
                PrintErr = printDirectErr,
                PrintMode = devicePrintMode
            };
        }

        /// <summary>
        /// The first id found is cached, so a later token change does not alter it. When neither
        /// the token nor the settings file yields an id, nothing is cached and the next call looks
        /// again.
        /// </summary>
        protected bool TryGetAccountId(out Guid foundAccountId)
        {
            if (!_accountId.HasValue)
            {
                AuthenticationToken authToken = new AuthenticationToken(_authenticationToken);
                _accountId = authToken.GetHomeAccount();

                if (!_accountId.HasValue)
                {
                    // Token holds no home account id, so fall back to the stored account settings
                    string xmpcSettingsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "obrefen", "xmpc");
                    var storeAccountId = new ConfigureFile(xmpcSettingsPath);
                    var xmpcSettings = storeAccountId.Read();
                    if (xmpcSettings != null)
                    {
                        _accountId = xmpcSettings.AccountId;
                    }
                }
            }

            foundAccountId = _accountId.HasValue ? (Guid)_accountId : Guid.Empty;
            // An empty Guid counts as not found. If the token returned Guid.Empty it is cached, so
            // this instance keeps returning false.
            return !foundAccountId.Equals(Guid.Empty);
        }
    }

}
