using System;
using System.Windows.Forms;

namespace Obrefen.Installer.Platform.Core.InstallActions
{
    /// <summary>
    /// Asks the UI to show a message box with these buttons, icon and default button.
    /// </summary>
    public class ActionUIMessageEventArgs : EventArgs
    {
        public string MessageText { get; set; }
        public MessageBoxButtons MessageButtons { get; set; }
        public MessageBoxIcon MessageIcon { get; set; }
        public MessageBoxDefaultButton MessageDefaultButton { get; set; }
    }

}
