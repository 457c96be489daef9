using System;
using System.Threading;
using Obrefen.Installer.Platform.Core.Threading;

namespace Obrefen.Installer.Platform.Core.InstallActions
{
    /// <summary>
    /// A single install step. Ids and names identify it, and SuccessRequired marks a step whose
    /// failure should stop the install.
    /// </summary>
    public interface IInstallAction
    {
        Guid Id { get; set; }

        string Name { get; set; }

        bool SuccessRequired { get; set; }

        /// <summary>
        /// Takes both tokens so the step can stop or pause when asked.
        /// </summary>
        InstallationResult DoAction(CancellationToken cancellationToken, PauseToken pauseToken);
        /// <summary>
        /// Undoes the effects of DoAction when rolling back.
        /// </summary>
        void UndoAction();

        event ProgressUpdateEventHandler OnProgressUpdate;

        /// <summary>
        /// Allows a smart elapsed time to be displayed to users as value to compare with elapsed time
        /// </summary>
        long? InitialEstimatedExecutionTimeInSeconds { get; }
        event EstimatedRemainingExecutionTimeUpdateEventHandler OnEstimatedRemainingExecutionTimeUpdate;


        event ProgressDetailsUpdateEventHandler OnProgressDetailsUpdate;
        event ActionUIMessageEventHandler OnUIMessage;
        /// <summary>
        /// Raised when the step cancels on its own rather than through the token.
        /// </summary>
        event EventHandler OnInternalCancel;
        event CancellableUpdateEventHandler OnCancellableUpdate;
        event FilesInUseEventHandler OnFilesInUse;


    }
}
