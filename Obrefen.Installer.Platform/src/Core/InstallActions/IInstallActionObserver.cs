using System;

namespace Obrefen.Installer.Platform.Core.InstallActions
{
    /// <summary>
    /// One handler for each IInstallAction event, with signatures that match the delegates so they
    /// can be subscribed directly.
    /// </summary>
    public interface IInstallActionObserver
    {
        void OnProgressUpdateObserved(object sender, ProgressUpdateEventArgs e);

        void OnEstimatedRemainingExecutionTimeUpdateObserved(object sender, EstimatedRemainingExecutionTimeUpdateEventArgs e);

        void OnProgressDetailsUpdateObserved(object sender, ProgressDetailsUpdateEventArgs e);

        void OnUIMessageObserved(object sender, ActionUIMessageEventArgs e);

        void OnInternalCancelObserved(object sender, EventArgs e);

        void OnCancellableUpdateObserved(object sender, CancellableUpdateEventArgs e);

        void OnFilesInUseObserved(object sender, FilesInUseEventArgs e);
    }
}
