using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.Security;
using Obrefen.Installer.Platform.Core.UI.Controls;
using Obrefen.Installer.Platform.Core.UI.Installer.Base;
using Obrefen.Installer.Platform.Core.UI.Installer.RunExistingUser;
using Obrefen.Installer.Platform.Core.UI.Installer.Wizard;

namespace Obrefen.Installer.Platform.Core.UI.Installer.RunNewUser
{
    /// <summary>
    /// A wizard page that collects and checks the password for a new local run-as account. It
    /// validates in the background as the user types and again in full before moving on.
    /// </summary>
    public class RunNewUserControl : WizardPageBase
    {
        /// <summary>
        /// Set by TestPasswords only when validation succeeds.
        /// </summary>
        public string EncryptedPassword;
        public string RunAsDomain;
        public string RunAsAccountName;
        public string DefaultRunAsAccountPassword;
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

        Thread PasswordTestThread = null;
        Thread ConfirmPasswordTestThread = null;
        bool PasswordTextUpdated = false;
        const int WM_SETREDRAW = 11;
        public RunNewUserControl()
        {
            InitializeComponent();
            PageTitle = "SDE_SPECIFY_RUN_PASSWORD";
            PageSubTitle = "SDE_SETUP_WIZARD_WILL";

            passwordTextbox.TextChanged += PasswordTextbox_TextChanged;
            confirmPasswordTextbox.TextChanged += ConfirmPasswordTextbox_TextChanged;
            passwordTextbox.LostFocus += PasswordTextbox_LostFocus;

            OnMoveForward += new Action(SetNextForm);
            OnMoveBackward += new Action(OnBackForm);

            // Painting is suspended while a validation label changes size, so its margin is reset
            // before anything is drawn. ValidationLabelInvalidated turns redraw back on.
            passwordValidationLabel.UpdateStart += (o) =>
            {
                SendMessage(this.Handle, WM_SETREDRAW, false, 0);
            };
            passwordValidationLabel.UpdateComplete += ValidationLabelInvalidated;
            passwordConfirmValidationLabel.UpdateStart += (o) =>
            {
                SendMessage(this.Handle, WM_SETREDRAW, false, 0);
            };
            passwordConfirmValidationLabel.UpdateComplete += ValidationLabelInvalidated;
        }
        private void ValidationLabelInvalidated(object sender)
        {
            Control label = (sender == passwordValidationLabel) ? passwordLabel : confirmPasswordLabel;
            Control password = (sender == passwordValidationLabel) ? passwordTextbox : confirmPasswordTextbox;
            int txtHeight = ((ValidationLabel)sender).GetValidationLabelTextHeight();
            // The validation label spans the label row and the textbox row, so its text is centred
            // against both. With passwordLabel height 35, padding 20/0 and a 20-high textbox with
            // margins of 3, the difference is 26 and the threshold is 35 - 20 + 26 = 41.
            int PasswordAndConfirmDifference = password.Height + password.Margin.Top + password.Margin.Bottom;
            Padding padding = ((ValidationLabel)sender).Margin;
            if (txtHeight < (label.Height - (label.Padding.Top + label.Padding.Bottom) + PasswordAndConfirmDifference))
            {
                // For a 15-high text, the top margin is 35 + (13 - 7) = 41. Integer division drops
                // the halves.
                padding.Top = label.Height + ((PasswordAndConfirmDifference / 2) - txtHeight / 2);
            }
            else
            {
                // For a 50-high text, the top margin is (70 + 26 - 50) / 2 = 23.
                padding.Top = (label.Height * 2 + PasswordAndConfirmDifference - txtHeight) / 2;
            }
            ((ValidationLabel)sender).Margin = padding;
            // Painting was suspended by the UpdateStart handler. Turning redraw back on does not
            // repaint by itself, so Refresh follows.
            SendMessage(this.Handle, WM_SETREDRAW, true, 0);
            this.Refresh();

        }
        public override void OnSetActive()
        {
            // Handlers are detached while the defaults are written into the boxes, so filling them
            // does not start background tests. They are attached again at the end of this method.
            passwordTextbox.TextChanged -= PasswordTextbox_TextChanged;
            confirmPasswordTextbox.TextChanged -= ConfirmPasswordTextbox_TextChanged;
            passwordTextbox.LostFocus -= PasswordTextbox_LostFocus;
            // With this false, an empty password on entry keeps its label hidden until the user
            // types.
            PasswordTextUpdated = false;
            passwordValidationLabel.Visible = false;
            passwordConfirmValidationLabel.Visible = false;

            // SetRunAsAccountName must be called before the page is shown.
            if (string.IsNullOrEmpty(RunAsAccountName))
            {
                throw new Exception("Error: RunAsAccountName is not specified!");
            }

            userAccountIdValueLabel.Text = RunAsAccountName;

            IWizard wizard = WizardUtilities.GetParentWizard(this);

            // An empty password is passed only to find out whether the account exists. A result of
            // -1 means it does, and 1 means the password was not accepted.
            if (Accounts.ValidateNewUser(RunAsAccountName, "") == -1)   // cannot update  if the account exists
            {
                overallValidationLabel.Visible = true;
                overallValidationLabel.SetMessageAndStatus(string.Format(StringResolver.Resolve("SDE_USER_FMTSTR_ALREADY1"), RunAsAccountName), ValidationLabel.ValidationLabelStatus.Error);
                passwordTextbox.Enabled = false;
                confirmPasswordTextbox.Enabled = false;
                wizard.SetNextButtonState(false);
            }
            else
            {
                overallValidationLabel.Visible = false;
                passwordTextbox.Enabled = true;
                confirmPasswordTextbox.Enabled = true;

                wizard.SetNextButtonState(true);

                passwordTextbox.Text = DefaultRunAsAccountPassword;
                confirmPasswordTextbox.Text = DefaultRunAsAccountPassword;
                if (!string.IsNullOrEmpty(passwordTextbox.Text)) TestPassword(passwordTextbox, passwordValidationLabel, false);
                if (!string.IsNullOrEmpty(confirmPasswordTextbox.Text)) TestPassword(confirmPasswordTextbox, passwordConfirmValidationLabel, false, passwordTextbox.Text);
            }

            passwordTextbox.TextChanged += PasswordTextbox_TextChanged;
            confirmPasswordTextbox.TextChanged += ConfirmPasswordTextbox_TextChanged;
            passwordTextbox.LostFocus += PasswordTextbox_LostFocus;
        }
        /// <summary>
        /// Runs the full check each time. On success it also sets EncryptedPassword and
        /// RunAsDomain.
        /// </summary>
        public override bool CanMoveForward
        {
            get { return TestPasswords(); }
        }


        private void PasswordTextbox_TextChanged(object sender, EventArgs e)
        {
            PasswordTextUpdated = true;
            Cursor.Current = Cursors.Arrow;
            Cursor.Show();
            Thread PasswordLoadThread = new Thread((o) =>
            {
                if (o != null)
                {
                    Thread PasswordThreadToken = o as Thread;
                    if (PasswordThreadToken != null)
                    {
                        PasswordThreadToken.Join();
                    }
                }
                TestPassword(passwordTextbox, passwordValidationLabel, false);
                TestPassword(confirmPasswordTextbox, passwordConfirmValidationLabel, false, passwordTextbox.Text);
            });
            // Each test thread first joins the one before it, so checks run in keystroke order.
            // The old thread must be passed to Start before the field is overwritten; passing the
            // new thread would make it join itself and never finish.
            PasswordLoadThread.Start(PasswordTestThread);
            PasswordTestThread = PasswordLoadThread;
        }
        private void PasswordTextbox_LostFocus(object sender, EventArgs e)
        {
            // Focus loss starts a test only when no message is showing yet. It passes true so a
            // rejected password is reported.
            if (!passwordValidationLabel.Visible)
            {
                Cursor.Current = Cursors.Arrow;
                Cursor.Show();
                Thread PasswordLoadThread = new Thread((o) =>
                {
                    if (o != null)
                    {
                        Thread PasswordThreadToken = o as Thread;
                        if (PasswordThreadToken != null)
                        {
                            PasswordThreadToken.Join();
                        }
                    }
                    TestPassword(passwordTextbox, passwordValidationLabel, true);

                });
                PasswordLoadThread.Start(PasswordTestThread);
                PasswordTestThread = PasswordLoadThread;
            }
        }
        private void ConfirmPasswordTextbox_TextChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Arrow;
            Cursor.Show();
            Thread ConfirmPasswordLoadThread = new Thread((o) =>
            {
                if (o != null)
                {
                    // The tuple carries the sender and the previous confirm-test thread. Only a
                    // change made in the confirm box itself reveals its label, so a test started
                    // from elsewhere updates the message without showing it.
                    Tuple<object, Thread> InputData = o as Tuple<object, Thread>;
                    if (InputData.Item2 != null)
                    {
                        InputData.Item2.Join();
                    }
                    TestPassword(confirmPasswordTextbox, passwordConfirmValidationLabel, false, passwordTextbox.Text);
                    if (InputData.Item1 == confirmPasswordTextbox)
                    {
                        SetConfirmPasswordValidationLabelVisibility(true);
                    }
                }
            });
            ConfirmPasswordLoadThread.Start(new Tuple<object, Thread>(sender, ConfirmPasswordTestThread));
            ConfirmPasswordTestThread = ConfirmPasswordLoadThread;
        }
        public void SetRunAsAccountName(string runAsAccountName)
        {
            RunAsAccountName = runAsAccountName;
        }
        public void SetDefaultRunAsAccountPassword(string defaultRunAsAccountPassword)
        {
            DefaultRunAsAccountPassword = defaultRunAsAccountPassword;
        }
        /// <summary>
        /// When _otherPassword is given, this only checks that the box is non-empty and matches it.
        /// The space and account checks run only without it. Returns true and clears the message
        /// with Ok status when every check passes.
        /// </summary>
        public bool TestPassword(TextBox _passwordTextBox, ValidationLabel _passwordErrorLabel, bool focusedChanged, string _otherPassword = null)
        {
            bool result = true;
            // When true, the message is set but passwordValidationLabel is not made visible.
            bool passwordTextField = false;

            if (_passwordTextBox.Text.Length == 0)
            {
                if (!PasswordTextUpdated)
                {
                    passwordTextField = true;
                }
                _passwordErrorLabel.SetMessageAndStatus(StringResolver.Resolve("SDE_PASSWORD_CANNOT_BE1"), ValidationLabel.ValidationLabelStatus.Error);
                result = false;
            }
            else if (_otherPassword != null && _otherPassword != _passwordTextBox.Text)
            {
                _passwordErrorLabel.SetMessageAndStatus(StringResolver.Resolve("SDE_PASSWORD_CONFIRM_PASSWORD"), ValidationLabel.ValidationLabelStatus.Error);
                result = false;
            }
            else if (_otherPassword == null && _passwordTextBox.Text.IndexOfAny(" ".ToCharArray()) >= 0)
            {
                _passwordErrorLabel.SetMessageAndStatus(StringResolver.Resolve("SDE_PASSWORD_CANNOT_CONTAIN"), ValidationLabel.ValidationLabelStatus.Error);
                result = false;
            }
            else if (_otherPassword == null)
            {
                int methodValidateStatus = Accounts.ValidateNewUser(RunAsAccountName, _passwordTextBox.Text.Trim());
                if (methodValidateStatus == 1)
                {
                    // A rejected password stays silent while typing, unless the label is already
                    // showing. It is reported once focus leaves the box.
                    if (!focusedChanged && !_passwordErrorLabel.Visible)
                    {
                        passwordTextField = true;
                    }
                    else
                    {
                        _passwordErrorLabel.SetMessageAndStatus(StringResolver.Resolve("SDE_PASSWORD_SUPPLIED_DOES1"), ValidationLabel.ValidationLabelStatus.Error);
                    }
                    result = false;
                }
                if (methodValidateStatus == -1)
                {
                    _passwordErrorLabel.SetMessageAndStatus(string.Format(StringResolver.Resolve("SDE_USER_FMTSTR_ALREADY1"), RunAsAccountName), ValidationLabel.ValidationLabelStatus.Error);
                    result = false;
                }
            }
            // Only the password label is shown here. Callers reveal the confirm label themselves.
            if (_passwordErrorLabel == passwordValidationLabel && !passwordTextField)
            {
                SetPasswordValidationLabelVisibility(true);
            }
            if (result)
            {
                _passwordErrorLabel.SetMessageAndStatus("", ValidationLabel.ValidationLabelStatus.Ok);
            }
            return result;
        }
        /// <summary>
        /// Test threads call this, so the change is marshalled onto the UI thread. The call blocks
        /// until it is done.
        /// </summary>
        public void SetPasswordValidationLabelVisibility(bool visible)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    SetPasswordValidationLabelVisibility(visible);
                }));
                return;
            }

            passwordValidationLabel.Visible = visible;
        }
        public void SetConfirmPasswordValidationLabelVisibility(bool visible)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    SetConfirmPasswordValidationLabelVisibility(visible);
                }));
                return;
            }

            passwordConfirmValidationLabel.Visible = visible;
        }
        /// <summary>
        /// The checks run in a fixed order: existing account, empty, mismatch, spaces, then
        /// rejected password. The first failure shows a message box and returns false.
        /// </summary>
        public bool TestPasswords()
        {
            // The wait cursor covers only the account call, and it is restored before any message
            // box appears.
            Cursor cursor = Cursor;
            Cursor = Cursors.WaitCursor;
            int methodValidateStatus = Accounts.ValidateNewUser(RunAsAccountName, passwordTextbox.Text.Trim());
            Cursor = cursor;
            if (methodValidateStatus == -1)
            {
                //We add a check to see if the user name exists here.
                ObrefenMessageBox.ShowMessageBox(string.Format(StringResolver.Resolve("SDE_USER_FMTSTR_ALREADY1"), RunAsAccountName),
                                               StringResolver.Resolve("SDE_OBREFEN_SETUP_WIZARD1"),
                                               ObrefenMessageBox.ObrefenMessageBoxButtons.Ok,
                                               Properties.Resources.MB_Error,
                                               FormStartPosition.CenterParent,
                                               this);
                return false;
            }
            if (passwordTextbox.Text.Length == 0)
            {
                ObrefenMessageBox.ShowMessageBox(StringResolver.Resolve("SDE_PASSWORD_CANNOT_BE1"),
                                               StringResolver.Resolve("SDE_OBREFEN_SETUP_WIZARD1"),
                                               ObrefenMessageBox.ObrefenMessageBoxButtons.Ok,
                                               Properties.Resources.MB_Error,
                                               FormStartPosition.CenterParent,
                                               this);
                return false;
            }
            if (confirmPasswordTextbox.Text != passwordTextbox.Text)
            {
                ObrefenMessageBox.ShowMessageBox(StringResolver.Resolve("SDE_PASSWORD_CONFIRM_PASSWORD"),
                                               StringResolver.Resolve("SDE_OBREFEN_SETUP_WIZARD1"),
                                               ObrefenMessageBox.ObrefenMessageBoxButtons.Ok,
                                               Properties.Resources.MB_Error,
                                               FormStartPosition.CenterParent,
                                               this);
                return false;
            }
            if (passwordTextbox.Text.IndexOfAny(" ".ToCharArray()) >= 0)
            {
                ObrefenMessageBox.ShowMessageBox(StringResolver.Resolve("SDE_PASSWORD_CANNOT_CONTAIN"),
                                               StringResolver.Resolve("SDE_OBREFEN_SETUP_WIZARD1"),
                                               ObrefenMessageBox.ObrefenMessageBoxButtons.Ok,
                                               Properties.Resources.MB_Error,
                                               FormStartPosition.CenterParent,
                                               this);
                return false;
            }
            if (methodValidateStatus == 1)
            {
                ObrefenMessageBox.ShowMessageBox(StringResolver.Resolve("SDE_PASSWORD_SUPPLIED_DOES1"),
                                               StringResolver.Resolve("SDE_OBREFEN_SETUP_WIZARD1"),
                                               ObrefenMessageBox.ObrefenMessageBoxButtons.Ok,
                                               Properties.Resources.MB_Error,
                                               FormStartPosition.CenterParent,
                                               this);
                return false;
            }
            // These are set only when every check has passed. RunAsDomain is the machine name
            // because the account is local.
            EncryptedPassword = Crypt2.encryptString(passwordTextbox.Text.Trim());
            RunAsDomain = System.Environment.MachineName;
            return true;
        }
        private void OnBackForm()
        {

        }
        /// <summary>
        /// The next page is chosen so that it is never a RunExistingUserControl.
        /// </summary>
        private void SetNextForm()
        {
            IWizard wizard = WizardUtilities.GetParentWizard(this);

            if (wizard != null)
            {
                WizardPageBase runExistingUserControl = WizardUtilities.GetNextPageNotOfType<RunExistingUserControl>(wizard);

                if (runExistingUserControl != null)
                {
                    wizard.NextPage = runExistingUserControl;
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.userAccountLabel = new System.Windows.Forms.Label();
            this.userAccountIdValueLabel = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.confirmPasswordLabel = new System.Windows.Forms.Label();
            this.passwordTextbox = new System.Windows.Forms.TextBox();
            this.confirmPasswordTextbox = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.userAccountFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.passwordValidationLabel = new Obrefen.Installer.Platform.Core.UI.Controls.ValidationLabel();
            this.passwordConfirmValidationLabel = new Obrefen.Installer.Platform.Core.UI.Controls.ValidationLabel();
            this.overallValidationLabel = new Obrefen.Installer.Platform.Core.UI.Controls.ValidationLabel();
            this.tableLayoutPanel.SuspendLayout();
            this.userAccountFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // userAccountLabel
            // 
            this.userAccountLabel.AutoSize = true;
            this.userAccountLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userAccountLabel.Location = new System.Drawing.Point(0, 0);
            this.userAccountLabel.Margin = new System.Windows.Forms.Padding(0);
            this.userAccountLabel.Name = "userAccountLabel";
            this.userAccountLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.userAccountLabel.Size = new System.Drawing.Size(146, 20);
            this.userAccountLabel.TabIndex = 0;
            this.userAccountLabel.Text = "SDE_USER_ACCOUNT1";
            // 
            // userAccountIdValueLabel
            // 
            this.userAccountIdValueLabel.AutoSize = true;
            this.userAccountIdValueLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userAccountIdValueLabel.Location = new System.Drawing.Point(146, 0);
            this.userAccountIdValueLabel.Margin = new System.Windows.Forms.Padding(0);
            this.userAccountIdValueLabel.Name = "userAccountIdValueLabel";
            this.userAccountIdValueLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.userAccountIdValueLabel.Size = new System.Drawing.Size(91, 20);
            this.userAccountIdValueLabel.TabIndex = 1;
            this.userAccountIdValueLabel.Text = "account user id";
            // 
            // passwordLabel
            // 
            this.passwordLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.passwordLabel.Location = new System.Drawing.Point(0, 20);
            this.passwordLabel.Margin = new System.Windows.Forms.Padding(0);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.passwordLabel.Size = new System.Drawing.Size(114, 35);
            this.passwordLabel.TabIndex = 2;
            this.passwordLabel.Text = "SDE_PASSWORD4";
            this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // confirmPasswordLabel
            // 
            this.confirmPasswordLabel.AutoSize = true;
            this.confirmPasswordLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.confirmPasswordLabel.Location = new System.Drawing.Point(0, 81);
            this.confirmPasswordLabel.Margin = new System.Windows.Forms.Padding(0);
            this.confirmPasswordLabel.Name = "confirmPasswordLabel";
            this.confirmPasswordLabel.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.confirmPasswordLabel.Size = new System.Drawing.Size(176, 30);
            this.confirmPasswordLabel.TabIndex = 5;
            this.confirmPasswordLabel.Text = "SDE_CONFIRM_PASSWORD1";
            // 
            // passwordTextbox
            // 
            this.passwordTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.passwordTextbox.Location = new System.Drawing.Point(3, 58);
            this.passwordTextbox.Name = "passwordTextbox";
            this.passwordTextbox.Size = new System.Drawing.Size(201, 20);
            this.passwordTextbox.TabIndex = 3;
            this.passwordTextbox.UseSystemPasswordChar = true;
            // 
            // confirmPasswordTextbox
            // 
            this.confirmPasswordTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.confirmPasswordTextbox.Location = new System.Drawing.Point(3, 114);
            this.confirmPasswordTextbox.Name = "confirmPasswordTextbox";
            this.confirmPasswordTextbox.Size = new System.Drawing.Size(201, 20);
            this.confirmPasswordTextbox.TabIndex = 6;
            this.confirmPasswordTextbox.UseSystemPasswordChar = true;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel.Controls.Add(this.passwordTextbox, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.passwordLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.userAccountFlowLayoutPanel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.confirmPasswordLabel, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.confirmPasswordTextbox, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.passwordValidationLabel, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.passwordConfirmValidationLabel, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.overallValidationLabel, 0, 6);
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 7;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(461, 350);
            this.tableLayoutPanel.TabIndex = 10;
            // 
            // userAccountFlowLayoutPanel
            // 
            this.userAccountFlowLayoutPanel.AutoSize = true;
            this.userAccountFlowLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel.SetColumnSpan(this.userAccountFlowLayoutPanel, 2);
            this.userAccountFlowLayoutPanel.Controls.Add(this.userAccountLabel);
            this.userAccountFlowLayoutPanel.Controls.Add(this.userAccountIdValueLabel);
            this.userAccountFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.userAccountFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.userAccountFlowLayoutPanel.Name = "userAccountFlowLayoutPanel";
            this.userAccountFlowLayoutPanel.Size = new System.Drawing.Size(237, 20);
            this.userAccountFlowLayoutPanel.TabIndex = 6;
            // 
            // passwordValidationLabel
            // 
            this.passwordValidationLabel.AutoSize = true;
            this.passwordValidationLabel.BackColor = System.Drawing.SystemColors.Control;
            this.passwordValidationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passwordValidationLabel.Location = new System.Drawing.Point(210, 23);
            this.passwordValidationLabel.Name = "passwordValidationLabel";
            this.tableLayoutPanel.SetRowSpan(this.passwordValidationLabel, 2);
            this.passwordValidationLabel.Size = new System.Drawing.Size(248, 55);
            this.passwordValidationLabel.TabIndex = 4;
            this.passwordValidationLabel.TabStop = false;
            // 
            // passwordConfirmValidationLabel
            // 
            this.passwordConfirmValidationLabel.AutoSize = true;
            this.passwordConfirmValidationLabel.BackColor = System.Drawing.SystemColors.Control;
            this.passwordConfirmValidationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passwordConfirmValidationLabel.Location = new System.Drawing.Point(210, 84);
            this.passwordConfirmValidationLabel.Name = "passwordConfirmValidationLabel";
            this.tableLayoutPanel.SetRowSpan(this.passwordConfirmValidationLabel, 2);
            this.passwordConfirmValidationLabel.Size = new System.Drawing.Size(248, 50);
            this.passwordConfirmValidationLabel.TabIndex = 7;
            this.passwordConfirmValidationLabel.TabStop = false;
            // 
            // overallValidationLabel
            // 
            this.overallValidationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.overallValidationLabel.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel.SetColumnSpan(this.overallValidationLabel, 2);
            this.overallValidationLabel.Location = new System.Drawing.Point(0, 157);
            this.overallValidationLabel.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.overallValidationLabel.Name = "overallValidationLabel";
            this.overallValidationLabel.Size = new System.Drawing.Size(461, 72);
            this.overallValidationLabel.TabIndex = 8;
            this.overallValidationLabel.TabStop = false;
            // 
            // RunNewUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "RunNewUserControl";
            this.Size = new System.Drawing.Size(461, 350);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.userAccountFlowLayoutPanel.ResumeLayout(false);
            this.userAccountFlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Label userAccountLabel;
        private Label userAccountIdValueLabel;
        private Label passwordLabel;
        private Label confirmPasswordLabel;
        private TextBox passwordTextbox;
        private TextBox confirmPasswordTextbox;
        private TableLayoutPanel tableLayoutPanel;
        private FlowLayoutPanel userAccountFlowLayoutPanel;
        private ValidationLabel passwordValidationLabel;
        private ValidationLabel passwordConfirmValidationLabel;
        private ValidationLabel overallValidationLabel;
    }
}
