using System;
using Obrefen.Installer.Platform.InfoLogging;
using Obrefen.Installer.Platform.Core.Threading;

namespace Obrefen.Installer.Platform.Core.InstallActions
{
    /// <summary>
    /// Wraps delegates as an install action. The Call methods let the delegate raise this action's
    /// events.
    /// </summary>
    public class LambdaInstallAction
        : LoggingClass, IInstallAction
    {
        public event ProgressUpdateEventHandler OnProgressUpdate;
        public void CallProgressUpdate(ProgressUpdateEventArgs e)
        {
            if (OnProgressUpdate != null)
            {
                OnProgressUpdate(this, e);
            }
        }

        /// <summary>
        /// Must be set before DoAction runs. A null delegate throws, and the runner treats that as
        /// Error.
        /// </summary>
        public Func<IInstallAction, InstallationResult> LamdaDoAction;

        public event EstimatedRemainingExecutionTimeUpdateEventHandler OnEstimatedRemainingExecutionTimeUpdate;
        public void CallEstimatedRemainingExecutionTimeUpdate(EstimatedRemainingExecutionTimeUpdateEventArgs e)
        {
            if (OnEstimatedRemainingExecutionTimeUpdate != null)
            {
                OnEstimatedRemainingExecutionTimeUpdate(this, e);
            }
        }

        public event ProgressDetailsUpdateEventHandler OnProgressDetailsUpdate;
        public void CallProgressDetailsUpdate(ProgressDetailsUpdateEventArgs e)
        {
            if (OnProgressDetailsUpdate != null)
            {
                OnProgressDetailsUpdate(this, e);
            }
        }

        public event ActionUIMessageEventHandler OnUIMessage;
        public void CallUIMessage(ActionUIMessageEventArgs e)
        {
            if (OnUIMessage != null)
            {
                OnUIMessage(this, e);
            }
        }

        public event EventHandler OnInternalCancel;
        public void CallInternalCancel(EventArgs e)
        {
            if (OnInternalCancel != null)
            {
               OnInternalCancel(this, e);
            }
        }

        public event CancellableUpdateEventHandler OnCancellableUpdate;
        public void CallCancellableUpdate(CancellableUpdateEventArgs e)
        {
            if (OnCancellableUpdate != null)
            {
                OnCancellableUpdate(this, e);
            }
        }

        public event FilesInUseEventHandler OnFilesInUse;
        public void CallFilesInUse(FilesInUseEventArgs e)
        {
            if (OnFilesInUse != null)
            {
                OnFilesInUse(this, e);
            }
        }

        public Guid Id { get; set; } = Guid.NewGuid();
        public String Name { get; set; }

        /// <summary>
        /// Defaults to true, but the constructor always overwrites it.
        /// </summary>
        public bool SuccessRequired { get; set; } = true;

        public long? InitialEstimatedExecutionTimeInSeconds { get; set; }

        /// <summary>
        /// May not be null if this action can be rolled back, because UndoAction calls it without a
        /// check.
        /// </summary>
        public Action<IInstallAction> LamdaUndoAction;

        public LambdaInstallAction(String name, Func<IInstallAction, InstallationResult> doAction, Action<IInstallAction> undoAction, bool successRequired, long? initialEstimatedExecutionTimeInSeconds)
        {
            this.Name = name;
            this.LamdaDoAction = doAction;
            this.LamdaUndoAction = undoAction;
            this.SuccessRequired = successRequired;
            this.InitialEstimatedExecutionTimeInSeconds = initialEstimatedExecutionTimeInSeconds;
        }

        public InstallationResult DoAction(System.Threading.CancellationToken cancellationToken, PauseToken pauseToken)
        {
            logger.OutputHeader("[LamdaInstallAction] (" + Name + ") Do Start");
            // The cancellation and pause tokens are not passed on, so the delegate cannot see
            // them.
            InstallationResult result = this.LamdaDoAction(this);
            logger.OutputImportant("[LamdaInstallAction] (" + Name + ") Do Finish");
            return result;
        }

        public void UndoAction()
        {
            logger.OutputHeader("[LamdaInstallAction] (" + Name + ") Undo Start");
            this.LamdaUndoAction(this);
            logger.OutputImportant("[LamdaInstallAction] (" + Name + ") Undo Finish");
        }
    }
}
