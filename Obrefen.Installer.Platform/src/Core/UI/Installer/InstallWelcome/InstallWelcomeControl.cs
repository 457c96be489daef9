using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.UI.Installer.Base;

namespace Obrefen.Installer.Platform.Core.UI.Installer.InstallWelcome
{
    /// <summary>
    /// First wizard page: a welcome text; nothing to enter.
    /// </summary>
    public class InstallWelcomeControl : WizardPageBase
    {
        private readonly Label welcomeLabel;

        public InstallWelcomeControl()
        {
            PageTitle = "SDE_WELCOME";
            PageSubTitle = "SDE_WELCOME_SETUP_WIZARD";
            welcomeLabel = new Label { Dock = DockStyle.Fill, Text = "SDE_WELCOME_SETUP_WIZARD" };
            Controls.Add(welcomeLabel);
        }

        public override void OnSetActive()
        {
            base.OnSetActive();
            welcomeLabel.Text = StringResolver == null ? PageSubTitle : StringResolver.Resolve(PageSubTitle);
        }
    }
}
