using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.UI.Installer.Base;

namespace Obrefen.Installer.Platform.Core.UI.Installer.ReadyToInstall
{
    /// <summary>
    /// Last page before the install runs: tells the user that Next starts the installation.
    /// </summary>
    public class ReadyToInstallControl : WizardPageBase
    {
        public ReadyToInstallControl()
        {
            PageTitle = "SDE_READY_INSTALL";
            NextButtonText = "SDE_INSTALL";
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = "SDE_READY_INSTALL" });
        }
    }
}
