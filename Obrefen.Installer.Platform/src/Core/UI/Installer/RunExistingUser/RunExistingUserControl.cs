using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.UI.Installer.Base;

namespace Obrefen.Installer.Platform.Core.UI.Installer.RunExistingUser
{
    /// <summary>
    /// Collects an existing account (domain, name, password) to run the product under. The
    /// password is kept only encrypted.
    /// </summary>
    public class RunExistingUserControl : WizardPageBase
    {
        private readonly TextBox domainTextBox;
        private readonly TextBox accountTextBox;
        private readonly TextBox passwordTextBox;

        public RunExistingUserControl()
        {
            PageTitle = "SDE_SPECIFY_RUN_ACCOUNT";
            domainTextBox = new TextBox { Dock = DockStyle.Top, Text = System.Environment.UserDomainName };
            accountTextBox = new TextBox { Dock = DockStyle.Top };
            passwordTextBox = new TextBox { Dock = DockStyle.Top, UseSystemPasswordChar = true };
            Controls.Add(passwordTextBox);
            Controls.Add(accountTextBox);
            Controls.Add(domainTextBox);
        }

        public string RunAsDomain { get { return domainTextBox.Text.Trim(); } set { domainTextBox.Text = value; } }

        public string RunAsAccountName { get { return accountTextBox.Text.Trim(); } set { accountTextBox.Text = value; } }

        public string EncryptedRunAsAccountPassword
        {
            get { return Crypt2.encryptString(passwordTextBox.Text); }
        }

        public override bool CanMoveForward
        {
            get { return RunAsAccountName.Length > 0; }
        }
    }
}
