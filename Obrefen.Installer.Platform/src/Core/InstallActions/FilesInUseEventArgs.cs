using System;

namespace Obrefen.Installer.Platform.Core.InstallActions
{
    /// <summary>
    /// Lists files that block the step; Action carries the response chosen for them.
    /// </summary>
    public class FilesInUseEventArgs : EventArgs
    {
        public string[] FilesInUseList { get; set; }
        public ActionUIMessageAction Action { get; set; }
    }
}
