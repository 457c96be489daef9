using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.UI.Installer.Base;
using Obrefen.Installer.Platform.Core.UI.Installer.RunExistingUser;
using Obrefen.Installer.Platform.Core.UI.Installer.RunNewUser;
using Obrefen.Installer.Platform.Core.UI.Installer.Wizard;

namespace Obrefen.Installer.Platform.Core.UI.Installer.ChooseRunAccount
{
    /// <summary>
    /// Choice between creating a new run-as account and using an existing one; the wizard then
    /// goes on to the matching page.
    /// </summary>
    public class ChooseRunAccountControl : WizardPageBase
    {
        private readonly RadioButton newUserRadio;
        private readonly RadioButton existingUserRadio;

        public ChooseRunAccountControl()
        {
            PageTitle = "SDE_CHOOSE_RUN_ACCOUNT";
            newUserRadio = new RadioButton { Dock = DockStyle.Top, Text = "SDE_CREATE_NEW_USER", Checked = true };
            existingUserRadio = new RadioButton { Dock = DockStyle.Top, Text = "SDE_USE_EXISTING_USER" };
            Controls.Add(existingUserRadio);
            Controls.Add(newUserRadio);
            OnMoveForward += SetNextForm;
        }

        public bool CreateNewUser
        {
            get { return newUserRadio.Checked; }
            set { newUserRadio.Checked = value; existingUserRadio.Checked = !value; }
        }

        private void SetNextForm()
        {
            IWizard wizard = WizardUtilities.GetParentWizard(this);
            if (wizard == null) return;
            WizardPageBase next = CreateNewUser
                ? (WizardPageBase)WizardUtilities.GetNextPageOfType<RunNewUserControl>(wizard)
                : WizardUtilities.GetNextPageOfType<RunExistingUserControl>(wizard);
            if (next != null) wizard.NextPage = next;
        }
    }
}
