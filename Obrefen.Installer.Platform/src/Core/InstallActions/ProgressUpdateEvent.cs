namespace Obrefen.Installer.Platform.Core.InstallActions
{
    /// <summary>
    /// Delegates for the IInstallAction events, each with its own args type.
    /// </summary>
    public delegate void ProgressUpdateEventHandler(object sender, ProgressUpdateEventArgs e);
    public delegate void ProgressDetailsUpdateEventHandler(object sender, ProgressDetailsUpdateEventArgs e);
    public delegate void ActionUIMessageEventHandler(object sender, ActionUIMessageEventArgs e);

    public delegate void CancellableUpdateEventHandler(object sender, CancellableUpdateEventArgs e);

    public delegate void EstimatedRemainingExecutionTimeUpdateEventHandler(object sender, EstimatedRemainingExecutionTimeUpdateEventArgs e);
    public delegate void FilesInUseEventHandler(object sender, FilesInUseEventArgs e);
}
