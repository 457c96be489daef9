using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.UI.Installer.Base;
using Obrefen.Installer.Platform.Core.UI.Installer.InstallDirectory;
using Obrefen.Installer.Platform.Core.UI.Installer.Wizard;

namespace Obrefen.Installer.Platform.Core.UI.Installer.SqlExpressDestination {
    public partial class SqlExpressDestinationControl : InstallDirectoryControl {
        public SqlExpressDestinationControl()
        {
            InitializeComponent();

            PageTitle = "SDE_SQL_EXPRESS_DESTINATION";
            PageSubTitle = "SDE_CLICK_NEXT_INSTALL2";
            this.installProductNameToLabel.Text = "SDE_INSTALL_SQL_EXPRESS";
            this.OnMoveForward += SetNextForm;
        }

        /// <summary>
        /// Same next-page rule as the database page, applied after this page moves forward. When no
        /// other page is returned, the wizard's next page is left unchanged.
        /// </summary>
        void SetNextForm() {
            var wiz = WizardUtilities.GetParentWizard(this);
            if (wiz != null) {
                WizardPageBase wizardPage = null;

                wizardPage = WizardUtilities.GetNextPageNotOfType<SqlExpressDestinationControl>(wiz);
                if (wizardPage != null) {
                    wiz.NextPage = wizardPage;
                }
            }
        }
    }
}
