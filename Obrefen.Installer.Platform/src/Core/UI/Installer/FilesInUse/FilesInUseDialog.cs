using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Obrefen.Installer.Platform.Core.UI.Installer.Wizard;
using Obrefen.Installer.Platform.Core.UI.Templates;

namespace Obrefen.Installer.Platform.Core.UI.Installer.FilesInUse
{
    public partial class FilesInUseDialog : ObrefenTopBannerForm
    {
        /// <summary>
        /// Have a click on the cancel button ask for close confirmatin
        /// </summary>
        private bool RequireCloseConfirm = true;

        public FilesInUseDialog()
        {
            InitializeComponent();

            this.FormClosing += new FormClosingEventHandler(FilesInUseDialog_FormClosing);
        }

        private void FilesInUseDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While confirmation is required, only a Yes answer lets the dialog close. Any other
            // answer keeps it open.
            if (RequireCloseConfirm && WizardUtilities.RequestWizardCloseConfirmation(this, this) != DialogResult.Yes)
                e.Cancel = true;
        }

        public void SetApplications(List<string> applications)
        {
            // Clearing first makes repeated calls replace the list instead of appending to it.
            applicationsListBox.Items.Clear();
            foreach (string application in applications)
            {
                applicationsListBox.Items.Add(application);
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void retryButton_Click(object sender, EventArgs e)
        {
            // Cleared before Close because FormClosing reads it, so Retry closes without the
            // confirmation prompt.
            RequireCloseConfirm = false;
            Close();
        }
    }
}
