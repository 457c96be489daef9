using System;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using Obrefen.Installer.Platform.Core.UI.Controls;
using Obrefen.Installer.Platform.Core.UI.Installer.Base;
using Obrefen.Installer.Platform.InfoLogging;
using Obrefen.Installer.Platform.Core.UI.Installer.Wizard;

namespace Obrefen.Installer.Platform.Core.UI.Installer.InstallDirectory
{
    public partial class InstallDirectoryControl : WizardPageBase
    {
        /// <summary>
        /// Costomizable free space required
        /// </summary>
        public ulong FREE_SPACE_REQUIRED = 100000000; // Initialized installer to require 100mb of free space
        /// <summary>
        /// Most recent validation thread; null until the first text change. Each new thread waits
        /// on the one stored here.
        /// </summary>
        private Thread TestThread;

        /// <summary>
        /// Show displaying the space available.
        /// </summary>
        public bool ShowSpaceAvailable
        {
            get
            {
                return spaceAvailableLabel.Visible;
            }

            set
            {
                if (value == true)
                    spaceAvailableLabel.Show();
                else
                    spaceAvailableLabel.Hide();
            }
        }

        /// <summary>
        /// Show displaying the space required.
        /// </summary>
        public bool ShowSpaceRequired
        {
            get
            {
                return spaceRequiredLabel.Visible;
            }

            set
            {
                if (value == true)
                    spaceRequiredLabel.Show();
                else
                    spaceRequiredLabel.Hide();
            }
        }

        private FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

        public InstallDirectoryControl()
        {
            InitializeComponent();

            PageTitle = "SDE_DESTINATION_FOLDER";
            PageSubTitle = "SDE_CLICK_NEXT_INSTALL3";

            this.changeInstalldirButton.Click += new System.EventHandler(this.ChangeInstalldirButton_Click);
            this.installdirTextbox.TextChanged += new EventHandler(InstalldirTextbox_TextChanged);
        }

        private void InstalldirTextbox_TextChanged(object sender, EventArgs e)
        {
            // Each edit starts a thread that first joins the previous one, so validations run one
            // at a time in typing order and the last result shown matches the latest text.
            Thread newThread = new Thread(o =>
            {
                if (o != null)
                {
                    Thread oldThread = o as Thread;
                    if (oldThread != null)
                        oldThread.Join();
                }

                ValidationTest();
                SetSpaceText();
            });
            // The old thread is passed in before the field is overwritten. Reading TestThread
            // inside the lambda could return this same thread, which would then wait on itself
            // forever.
            newThread.Start(TestThread);
            TestThread = newThread;
        }

        /// <summary>
        /// Browse for a new install directory, update the displayed text if one is selected.
        /// </summary>
        protected virtual void ChangeInstalldirButton_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = INSTALLDIR;
            folderBrowserDialog.ShowDialog(WinFormsUtilities.GetCoreFormParent(this));
            // Trimming and then appending leaves exactly one trailing separator, e.g. "C:\Apps\\"
            // becomes "C:\Apps\". A changed path raises TextChanged, which starts validation.
            INSTALLDIR = folderBrowserDialog.SelectedPath.Trim(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Accessor property allowing programmers easy access to the chosen installation directory.
        /// </summary>
        public virtual string INSTALLDIR
        {
            get
            {
                return DirectoryChecks.FormatInstallDirectory(installdirTextbox.Text);
            }

            set
            {
                installdirTextbox.Text = value;
            }
        }

        /// <summary>
        /// Some additional check that must be performed before the next button can be enabled.
        /// </summary>
        public override bool CanMoveForward
        {
            get
            {
                return NextTest();
            }
        }

        /// <summary>
        /// Test called before enabling next button
        /// </summary>
        private bool NextTest()
        {
            return DirectoryChecks.CheckHardDiskDrive(installdirTextbox.Text, FREE_SPACE_REQUIRED, false);
        }

        /// <summary>
        /// Tests that can be performed while the text box is changing.
        /// </summary>
        protected virtual void ValidationTest()
        {
            string errorMessage = GetErrorMessage();
            // A null message means every check passed, so the success text is shown with success
            // status.
            SetValidationErrorLabelText(errorMessage ?? StringResolver.Resolve("SDE_INSTALLATION_DIRECTORY_VALID"), (errorMessage == null));
        }

        private string GetErrorMessage()
        {
            // Any exception from the drive checks is reported as an unknown error instead of
            // escaping the worker thread.
            try
            {
                if (MachineInfo.IsRootDriveSelected(installdirTextbox.Text))
                    return StringResolver.Resolve("SDE_INSTALLATION_CANNOT_BE");
                if (!MachineInfo.IsDriveNTFS(installdirTextbox.Text))
                    return StringResolver.Resolve("SDE_DRIVE_SELECTED_MUST");
                if (!MachineInfo.IsCorrectDriveType(installdirTextbox.Text))
                    return StringResolver.Resolve("SDE_INSTALLATION_NETWORK_CDROM");
                ulong remainingSpace = MachineInfo.GetFreeSpace(installdirTextbox.Text);
                logger.Output("FreeSpace on machine, in bytes: " + remainingSpace, null, LoggingLevel.Debug);
                // Equal is not enough: with 100000000 required, exactly 100000000 bytes free still
                // fails.
                if (remainingSpace <= FREE_SPACE_REQUIRED)
                {
                    return string.Format(StringResolver.Resolve("SDE_DRIVE_HAVE_SELECTED1"),
                                         Helpers.ConvertBytesToStringRepresentation(FREE_SPACE_REQUIRED));
                }
            }
            catch
            {
                return StringResolver.Resolve("SDE_UNKNOWN_ERROR_OCCURRED");
            }

            return null;
        }

        #region Control safe updating of UI elements

        private void SetValidationErrorLabelText(string message, bool ok)
        {
            if (InvokeRequired)
            {
                // Invoke blocks the worker until the UI thread has applied the update, so a
                // chained validation cannot overtake this one.
                Invoke(new MethodInvoker(() => SetValidationErrorLabelText(message, ok)));
            }
            else
            {
                installdirValidation.SetMessageAndStatus(message, ok ? ValidationLabel.ValidationLabelStatus.Ok : ValidationLabel.ValidationLabelStatus.Error);
                Invalidate();
            }
        }

        /// <summary>
        /// Sets the wizard space text, this should be called after the drive selection test to ensure that the drive is valid.
        /// </summary>
        private void SetSpaceText()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(SetSpaceText));
            }
            else
            {
                spaceRequiredLabel.Text = StringResolver.Resolve("SDE_SPACE_REQUIRED_FMTSTR");
                // The resolved resource is a format string, and the byte count is its only
                // argument.
                spaceRequiredLabel.Text = String.Format(spaceRequiredLabel.Text, Helpers.ConvertBytesToStringRepresentation(FREE_SPACE_REQUIRED));
                try
                {
                    spaceAvailableLabel.Text = StringResolver.Resolve("SDE_SPACE_AVAILABLE_FMTSTR");
                    spaceAvailableLabel.Text = String.Format(spaceAvailableLabel.Text, Helpers.ConvertBytesToStringRepresentation(MachineInfo.GetFreeSpace(installdirTextbox.Text)));
                }
                catch
                {
                    // If free space cannot be read, the label is blanked so neither the
                    // unformatted resource nor an old figure remains.
                    spaceAvailableLabel.Text = "";
                }

                Invalidate();
            }
        }
        #endregion

        public override void OnSetActive()
        {
            // Runs on the UI thread directly. The space labels are refreshed only by text changes.
            ValidationTest();
        }
    }
}
