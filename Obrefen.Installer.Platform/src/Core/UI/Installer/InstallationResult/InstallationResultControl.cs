using System;
using System.Linq;
using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.UI.Installer.Base;
using Obrefen.Installer.Platform.Core.UI.Controls;

namespace Obrefen.Installer.Platform.Core.UI.Installer.InstallationResult
{
    public partial class InstallationResultControl : WizardPageBase
    {
        private Obrefen.Installer.Platform.Core.InstallationResult installationResult;

        public string SuccessTitle = "SDE_SETUP_COMPLETE";
        public string ErrorTitle = "SDE_INSTALL_ERROR";
        public string InterruptedTitle = "SDE_SETUP_INTERRUPTED";

        public string SuccessMessage = "SDE_PRODUCTNAME_INSTALLED_SUCCESSFULLY";
        /// <summary>
        /// Same key as SuccessMessage, so a reboot-required result differs only by the restart
        /// warning line.
        /// </summary>
        public string SuccessRebootRequiredMessage = "SDE_PRODUCTNAME_INSTALLED_SUCCESSFULLY";
        public string ErrorMessage = "SDE_INSTALL_ENCOUNTERED_ERROR";
        public string InterruptedMessage = "SDE_INSTALL_INTERRUPTED_BEFORE";

        public bool ShowPostActionCheckbox;

        public override string PageTitle
        {
            get
            {
                // Requires SetInstallationResultWatch to have been called first, because
                // installationResult is read here.
                switch (installationResult.ResultType)
                {
                    case Obrefen.Installer.Platform.Core.InstallationResult.InstallationResultType.Error:
                        return ErrorTitle;
                    case Obrefen.Installer.Platform.Core.InstallationResult.InstallationResultType.SuccessRebootRequired:
                    case Obrefen.Installer.Platform.Core.InstallationResult.InstallationResultType.Success:
                        return SuccessTitle;
                    case Obrefen.Installer.Platform.Core.InstallationResult.InstallationResultType.Interrupted:
                        return InterruptedTitle;
                    default:
                        // Falls back to the inherited title, which the constructor sets to
                        // SDE_SETUP_COMPLETE.
                        return base.PageTitle;
                }
            }
        }

        public InstallationResultControl()
        {
            InitializeComponent();
            // Back and Cancel get empty labels on this final page; only Finish is labelled.
            _BackButtonText = "";
            _CancelButtonText = "";
            // Fields are set directly, so no PropertyChanged notification is raised for these
            // texts.
            _NextButtonText = "SDE_ADT_FINISH";
            this.PageTitle = "SDE_SETUP_COMPLETE";
            RequireCloseConfirmation = false;

            TabStop = false; //Stops User Control from receiving focus

            this.Load += new EventHandler(InstallationResultControl_Load);
        }

        void InstallationResultControl_Load(object sender, EventArgs e)
        {
            // SetInstallationResultWatch must run before this control loads.
            if (installationResult == null)
            {
                throw new Exception("Error: The installation result was never set!");
            }

            // The resolved format string gets the [ProductName] token in place of {0}, then is
            // resolved again so the token passes through the resolver too. It is set for every
            // result; visibility is decided in UpdateControlToResult.
            this.restartValidationLabel.SetMessageAndStatus(
                this.StringResolver.Resolve(string.Format(this.StringResolver.Resolve("SDE_RESTART_MACHINE_REQUIRED1"), "[ProductName]")),
                ValidationLabel.ValidationLabelStatus.Warning
            );
        }

        /// <summary>
        /// Adds a watch to the iterative result fetcher when its InstallationResult result code is updated.
        /// </summary>
        /// <param name="installationResult"></param>
        public void SetInstallationResultWatch(Obrefen.Installer.Platform.Core.InstallationResult installationResult)
        {
            this.installationResult = installationResult;
            // Each call adds another handler, including repeat calls with the same result; a null
            // argument throws before subscribing.
            this.installationResult.ResultTypeUpdateCallbacks += new Action<Obrefen.Installer.Platform.Core.InstallationResult.InstallationResultType>(UpdateControlToResult);
        }

        /// <summary>
        /// Updates the control to the installation result.
        /// </summary>
        /// <param name="installationResultCode">The installation result code.</param>
        private void UpdateControlToResult(Obrefen.Installer.Platform.Core.InstallationResult.InstallationResultType installationResultCode)
        {
            if (this.installationResult.ResultType == Obrefen.Installer.Platform.Core.InstallationResult.InstallationResultType.Interrupted)
            {
                // Result types not listed below leave the label text unchanged.
                this.installationResultLabel.Text = this.StringResolver.Resolve(InterruptedMessage);
            }
            else if (this.installationResult.ResultType == Obrefen.Installer.Platform.Core.InstallationResult.InstallationResultType.Success)
            {
                this.installationResultLabel.Text = this.StringResolver.Resolve(SuccessMessage);
            }
            else if (this.installationResult.ResultType == Obrefen.Installer.Platform.Core.InstallationResult.InstallationResultType.SuccessRebootRequired)
            {
                this.installationResultLabel.Text = this.StringResolver.Resolve(SuccessRebootRequiredMessage);
            }
            else if (this.installationResult.ResultType == Obrefen.Installer.Platform.Core.InstallationResult.InstallationResultType.Error)
            {

                this.installationResultLabel.Text = this.StringResolver.Resolve(ErrorMessage);
            }

            if (this.installationResult.ResultType == Obrefen.Installer.Platform.Core.InstallationResult.InstallationResultType.SuccessRebootRequired)
            {
                // The restart warning is visible only for SuccessRebootRequired.
                this.restartValidationLabel.Show();
            }
            else
            {
                this.restartValidationLabel.Hide();
            }

            if (this.installationResult.ResultType == Obrefen.Installer.Platform.Core.InstallationResult.InstallationResultType.Success ||
               this.installationResult.ResultType == Obrefen.Installer.Platform.Core.InstallationResult.InstallationResultType.SuccessRebootRequired)
            {
                // The launch checkbox can appear only after a successful install, and only when
                // ShowPostActionCheckbox is set.
                if (ShowPostActionCheckbox)
                {
                    postActionCheckbox.Show();
                }
                else
                {
                    this.postActionCheckbox.Hide();
                }
            }
            else
            {
                this.postActionCheckbox.Hide();
            }
        }
    }
}
