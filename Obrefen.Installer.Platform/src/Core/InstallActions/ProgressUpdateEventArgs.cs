using System;

namespace Obrefen.Installer.Platform.Core.InstallActions
{
    /// <summary>
    /// Two progress levels: the whole install and the current action, with optional step counts.
    /// </summary>
    public class ProgressUpdateEventArgs : EventArgs
    {
        public double TotalPercentage { get; set; }
        public double ActionPercentage { get; set; }
        public int? CurrentStep { get; set; }
        public int? TotalSteps { get; set; }
    }
}
