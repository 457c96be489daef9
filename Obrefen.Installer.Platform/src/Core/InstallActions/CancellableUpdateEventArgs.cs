using System;

namespace Obrefen.Installer.Platform.Core.InstallActions
{
    /// <summary>
    /// Tells the UI whether cancel can be offered now.
    /// </summary>
    public class CancellableUpdateEventArgs : EventArgs
    {
        public bool IsCancellable { get; set; }
    }
}
