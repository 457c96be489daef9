using System;

namespace Obrefen.Installer.Platform.Core.InstallActions
{
    /// <summary>
    /// Remaining time in whole seconds.
    /// </summary>
    public class EstimatedRemainingExecutionTimeUpdateEventArgs : EventArgs
    {
        public long EstimatedRemainingExecutionTimeInSeconds { get; set; }
    }
}
