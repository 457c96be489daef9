using System;

namespace Obrefen.Installer.Platform.Core.InstallActions
{
    /// <summary>
    /// Free status text shown below the progress bar.
    /// </summary>
    public class ProgressDetailsUpdateEventArgs : EventArgs
    {
        public string StatusText { get; set; }
    }
}
