using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Management;

using Obrefen.Installer.Platform.Core.Extensions;
using Obrefen.Installer.Platform.Core.Features;
using Obrefen.Installer.Platform.Core.Prerequisites;
using Obrefen.Installer.Platform.Core.UI.Controls;
using Obrefen.Installer.Platform.Core.UI.Installer.Base;
using Obrefen.Installer.Platform.Core.UI.Installer.Wizard;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core.UI.Installer.EnableFeatures
{
    /// <summary>
    /// Wizard page that enables the requested Windows features on a BackgroundWorker and fills one
    /// row per feature (name, status text, icon) as results come in. Next depends on the outcome
    /// and on AllowSkip.
    /// </summary>
    public class EnableFeaturesControl : WizardPageBase
    {
        #region Parameters

        //User configurable parameters

        public int FeatureTimeOut = 120;
        public int WaitBetweenCalls = 10;

        /// <summary>
        /// Height in pixels of one feature row. Also used as the scroll margin and as the unit for
        /// the list height cap.
        /// </summary>
        private const int ErrorControlOffset = 30;

        //End of User configurable parameters
        #endregion Parameters
        #region Private state
        private bool Activated = false;
        public string CommaSepFeatures;
        //was the last operation a success
        private bool ExitSuccess = false;

        // Enable feature
        private BackgroundWorker BackWorker = null;
        /// <summary>
        /// Cleared by FeatureUpdate when any feature fails, and set back to true at the start of
        /// each run so a retry starts clean.
        /// </summary>
        private bool BackgroundWorkerAllFeaturesEnabled = true;

        //Features to be enabled
        public string[] IISFeatures = null;

        public bool AllowSkip;

        /// <summary>
        /// Set by a 3010 result and never cleared in this class, so after a retry it still blocks
        /// Next unless AllowSkip is set.
        /// </summary>
        private bool RebootRequired;
        /// <summary>
        /// Lists features that we installed successfully.
        /// </summary>
        private string SuccessfullyInstalledFeatures = string.Empty;

        public Action OnEnableFeaturesStart;
        public Action OnEnableFeaturesFinish;

        #endregion Private state

        #region Form and Control Events

        public EnableFeaturesControl()
        {
            InitializeComponent();

            this.PageTitle = "SDE_WINDOWS_FEATURES";
            this.PageSubTitle = "SDE_FOLLOWING_FEATURES_REQUIRED";
            this.TabStop = false;

            this.enableButton.Click += new EventHandler(this.EnableButton_Click);
        }

        private bool NextButtonEnabled
        {
            get
            {
                return this.GetParentWizard().GetNextButtonState();
            }
            set
            {
                this.GetParentWizard().SetNextButtonState(value);
            }
        }

        private bool BackButtonEnabled
        {
            get
            {
                return this.GetParentWizard().GetBackButtonState();
            }
            set
            {
                this.GetParentWizard().SetBackButtonState(value);
            }
        }



        public override void OnSetActive()
        {
            // The worker and the rows are built only on the first activation. CommaSepFeatures
            // must be set before then, because TrimEnd on null throws. Trailing commas are
            // trimmed, so "A,B," gives two rows.
            if (!Activated)
            {
                if (AllowSkip)
                {
                    // Next reads as skip until a run succeeds with no reboot pending. The
                    // completion handler then restores the default text.
                    NextButtonText = "SDE_SKIP";
                }

                
                BackWorker = new BackgroundWorker();
                BackWorker.DoWork += new DoWorkEventHandler(BackWorker_DoWork);
                BackWorker.ProgressChanged += new ProgressChangedEventHandler(BackWorker_ProgressChanged);
                BackWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackWorker_RunWorkerCompleted);
                BackWorker.WorkerSupportsCancellation = true;
                BackWorker.WorkerReportsProgress = true;

                //set the features asked to be installed
                IISFeatures = (CommaSepFeatures.TrimEnd(',')).Split(',');
                foreach (String f in IISFeatures)
                {
                    logger.OutputImportant("Feature to Enable: " + f);
                }

                // Add features and statuses in TableLayout control
                tableLayoutPanelFeatures.Controls.Clear();
                tableLayoutPanelFeatures.RowStyles.Clear();
                // The list shows at most eight rows and scrolls past that. For example, 3 features
                // give 90 px and 12 give 240 px.
                tableLayoutPanelFeatures.Size = new Size(tableLayoutPanelFeatures.Size.Width, Math.Min(IISFeatures.Length * ErrorControlOffset, 8*ErrorControlOffset));
                tableLayoutPanelFeatures.RowCount = IISFeatures.Length;
                // Reserves room for the vertical scrollbar on the side where it appears for the
                // current reading direction.
                tableLayoutPanelFeatures.Padding = RightToLeft == RightToLeft.No
                    ? new Padding(0, 3, SystemInformation.VerticalScrollBarWidth, 0)
                    : new Padding(SystemInformation.VerticalScrollBarWidth, 3, 0, 0);

                for (int i = 0; i < IISFeatures.Length; i++)
                {
                    tableLayoutPanelFeatures.RowStyles.Add(new RowStyle(SizeType.Absolute, ErrorControlOffset));
                    tableLayoutPanelFeatures.Controls.Add(
                        new Label
                        {
                            BackColor = Color.White,
                            Text = WindowsFeatureNames.GetWindowsFeatureDisplayName(IISFeatures[i], UICultureInfo.LCID),
                            Anchor = AnchorStyles.Left,
                            TextAlign = ContentAlignment.MiddleLeft,
                            AutoSize = true,
                        }, 0, i);
                    tableLayoutPanelFeatures.Controls.Add(
                        new Label
                        {
                            BackColor = Color.White,
                            Anchor = AnchorStyles.Left,
                            TextAlign = ContentAlignment.MiddleCenter,
                            AutoSize = true,
                            Visible = false
                        }, 1, i);
                    tableLayoutPanelFeatures.Controls.Add(
                        new PictureBox
                        {
                            Size = new Bitmap(16, 16).Size,
                            Image = global::Obrefen.Installer.Platform.Core.Properties.Resources.BusyClockFade16,
                            SizeMode = PictureBoxSizeMode.AutoSize,
                            Anchor = AnchorStyles.None,
                            Visible = false
                        }, 2, i);
                }
                if (RightToLeft == RightToLeft.Yes)
                {
                    var stateSize = TextRenderer.MeasureText(labelState.Text, labelState.Font);
                    // Controls[2] is row 0's icon, because each row adds its three controls in
                    // order: name, status, icon.
                    var tf = tableLayoutPanelFeatures.Controls[2].Location;// gives the location position of Element 'Controls[2]'
                    // In right-to-left layout the state header is placed left of the icon cell by
                    // the icon width plus the header text width. The name header takes the state
                    // header's old place.
                    var fx = tf.X - (tableLayoutPanelFeatures.Controls[2].Size.Width + stateSize.Width);
                    tf = labelState.Location;
                    var sOldLocation = new Point(tf.X, tf.Y);
                    tf = labelFeatureName.Location;
                    var sFeature = new Point(fx, tf.Y);
                    labelFeatureName.Location = sOldLocation;
                    labelState.Location = sFeature;
                }

                tableLayoutPanelFeatures.AutoScroll = true;
                tableLayoutPanelFeatures.SetAutoScrollMargin(0, ErrorControlOffset);
                ResumeLayout(false);
                controlTable.ColumnStyles[0].SizeType = SizeType.Absolute;
                // Makes the name header column as wide as the list's name column so the headers
                // line up with the rows.
                controlTable.ColumnStyles[0].Width = tableLayoutPanelFeatures.GetColumnWidths()[0];

                validationLabel.SetMessageAndStatus(
                    StringResolver.Resolve("SDE_ROLES_FEATURES_LISTED"),
                    ValidationLabel.ValidationLabelStatus.None);
            }

            // Checked on every activation, including a return via Back. Without skip, Next needs a
            // finished run with no reboot pending.
            if (!(AllowSkip))
            {
                if (ExitSuccess && !(RebootRequired))
                {
                    NextButtonEnabled = true;
                }
                else
                {
                    NextButtonEnabled = false;
                }
            }
            else
            {
                NextButtonEnabled = true;
            }

            Activated = true;
        }

        private void EnableButton_Click(object sender, EventArgs e)
        {
            RunEnablement();
        }

        #endregion Form and Control Events

        #region Im outta here
        public void RunEnablement()
        {
            
            // Scrolls back to the top so row 0, which is processed first, is in view.
            tableLayoutPanelFeatures.AutoScrollPosition = new Point(tableLayoutPanelFeatures.AutoScrollPosition.X, 0);

            // Reset all label status
            validationLabel.Visible = false;
            enableButton.Visible = false;

            BackButtonEnabled = false;
            NextButtonEnabled = false;

            // Polls on the calling thread every 50 ms until the wizard reports Back as disabled,
            // so the worker starts only once Back is off.
            while (GetParentWizard().GetBackButtonState())
            {
                Thread.Sleep(50);
            }

            foreach (Control control in tableLayoutPanelFeatures.Controls)
            {
                // Only row 0 shows its status and icon at first. Later rows are revealed one at a
                // time as progress arrives.
                if (tableLayoutPanelFeatures.GetRow(control) > 0 && tableLayoutPanelFeatures.GetColumn(control) > 0)
                {
                    control.Visible = false;
                }
                else
                {
                    control.Visible = true;
                }

                if (tableLayoutPanelFeatures.GetColumn(control) == 1)
                {
                    control.Text = StringResolver.Resolve("SDE_ENABLING");
                    if (tableLayoutPanelFeatures.GetRow(control) == 0)
                    {
                        control.Font = new Font(
                            control.Font.Name,
                            control.Font.Size,
                            FontStyle.Bold);
                    }
                }
                if (tableLayoutPanelFeatures.GetColumn(control) == 2)
                {
                    ((PictureBox)control).Image
                        = global::Obrefen.Installer.Platform.Core.Properties.Resources.BusyClockFade16;
                }
            }
            // Throws if a run is still active. The Enable/Retry button is hidden until the run
            // completes.
            BackWorker.RunWorkerAsync();
        }

        #endregion Im outta here

        #region Worker methods

        /// <summary>
        /// Update control status according to feature enablement
        /// </summary>
        private void BackWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var status = ((ValidationLabel.ValidationLabelStatus)e.UserState);
            // ProgressPercentage holds the row index from FeatureUpdate, not a percentage, so it
            // must be a valid index into IISFeatures.
            logger.Output("Processing Feature: : " + IISFeatures[e.ProgressPercentage]);
            logger.Output("e.ProgressPercent: " + e.ProgressPercentage);
            logger.Output("Task return status: " + status);

            var labelStatus = (Label)tableLayoutPanelFeatures.GetControlFromPosition(1, e.ProgressPercentage);
            var errorX = (PictureBox)tableLayoutPanelFeatures.GetControlFromPosition(2, e.ProgressPercentage);
            if (status == ValidationLabel.ValidationLabelStatus.Ok || status == ValidationLabel.ValidationLabelStatus.Warning)
            {
                labelStatus.Font = new Font(
                    labelStatus.Font.Name,
                    labelStatus.Font.Size,
                    FontStyle.Regular);
                labelStatus.Text = StringResolver.Resolve("SDE_ENABLED");
                // A 3010 result shows as enabled, but with the yield icon instead of the success
                // icon.
                errorX.Image = status == ValidationLabel.ValidationLabelStatus.Ok
                    ? global::Obrefen.Installer.Platform.Core.Properties.Resources.SuccessX
                    : global::Obrefen.Installer.Platform.Core.Properties.Resources.YieldX;
            }
            else
            {
                labelStatus.Font = new Font(
                        labelStatus.Font.Name,
                        labelStatus.Font.Size,
                        FontStyle.Bold | FontStyle.Italic);
                labelStatus.Text = StringResolver.Resolve("SDE_ERROR");
                errorX.Image = global::Obrefen.Installer.Platform.Core.Properties.Resources.ErrorX;
            }
            errorX.Update();
            labelStatus.Update();
            // Reveals the next row as the one now in progress. This relies on results arriving in
            // index order. The last row only scrolls into view.
            if (e.ProgressPercentage < IISFeatures.Length - 1)
            {
                var nextControl = (Label)tableLayoutPanelFeatures.GetControlFromPosition(0, e.ProgressPercentage + 1);
                var nextProgress = (Label)tableLayoutPanelFeatures.GetControlAt(1, e.ProgressPercentage + 1);
                var nextError = (PictureBox)tableLayoutPanelFeatures.GetControlAt(2, e.ProgressPercentage + 1);
                nextControl.Enabled = true;
                nextError.Visible = true;
                nextProgress.Enabled = true;
                nextProgress.Visible = true;
                nextProgress.Font = new Font(nextProgress.Font.Name,
                    nextProgress.Font.Size,
                    FontStyle.Bold);
                nextControl.Update();
                nextError.Update();
                nextProgress.Update();
                tableLayoutPanelFeatures.Update();
                tableLayoutPanelFeatures.ScrollControlIntoView(
                    tableLayoutPanelFeatures.GetControlFromPosition(2, e.ProgressPercentage + 1));
            }
            else
            {
                tableLayoutPanelFeatures.Update();
                tableLayoutPanelFeatures.ScrollControlIntoView(
                    tableLayoutPanelFeatures.GetControlFromPosition(2, e.ProgressPercentage));
            }
        }

        private void BackWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            BackButtonEnabled = true;

            // Retry is offered after a cancel, an exception, or any feature failure. ExitSuccess
            // is forced false so the next activation keeps Next off.
            if (e.Cancelled || e.Error != null || !ExitSuccess)
            {
                ExitSuccess = false;
                enableButton.Visible = true;
                enableButton.Text = StringResolver.Resolve("SDE_RETRY");
            }

            // display what happens.
            validationLabel.Visible = true;
            // Next is enabled only on full success with no reboot pending, or in any outcome when
            // skip is allowed.
            var EnableNext = false;
            if (e.Cancelled)
            {
                ActivateMessageControl("SDE_CANCELLED", false);
                if (AllowSkip)
                {
                    EnableNext = true;
                }
            }
            else if (e.Error != null)
            {
                ActivateMessageControl("SDE_ERROR_OCCURED_SEE", false);
                if (AllowSkip)
                {
                    EnableNext = true;
                }
            }
            else if (ExitSuccess)
            {
                logger.Output("Exit Success");
                if (!(RebootRequired))
                {
                    logger.Output("No Reboot Required");
                    ActivateMessageControl("SDE_ALL_REQUIRED_ROLES", true);
                    // Replaces the skip text now that nothing remains to skip.
                    NextButtonText = DefaultNextButtonText;
                    EnableNext = true;
                }
                else
                {
                    logger.Output("Reboot Required");
                    ActivateMessageControl(
                        string.Format(StringResolver.Resolve("SDE_REBOOT_REQUIRED_INSTALL"), "[ProductName]"), false);
                    if (AllowSkip)
                    {
                        EnableNext = true;
                    }
                }
            }
            else
            {
                ActivateMessageControl("SDE_PROBLEM_ENABLING_ROLES1", false);
                if (AllowSkip)
                {
                    EnableNext = true;
                }
            }

            NextButtonEnabled = EnableNext;

            Refresh();
            // Raised on the thread that completes the worker, after the buttons and message are
            // updated.
            if(OnEnableFeaturesFinish != null)
            {
                OnEnableFeaturesFinish();
            }

        }

        /// <summary>
        /// Do all the full monty - calls the lower framework routines to get the job done
        /// </summary>
        private void BackWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, so a handler must not touch controls directly.
            if(OnEnableFeaturesStart != null)
            {
                OnEnableFeaturesStart();
            }
            BackgroundWorkerAllFeaturesEnabled = true;
            WindowsFeaturesUsingDism.EnableFeatures(new List<string>(IISFeatures), FeatureUpdate);
            // True only if no callback in this run reported a code other than success or 3010.
            ExitSuccess = BackgroundWorkerAllFeaturesEnabled;

        }




        /// <summary>
        /// Maps a result code to a row status, records successes, and hands the row update to
        /// ProgressChanged through ReportProgress. This method changes no control itself.
        /// </summary>
        internal void FeatureUpdate(string featureName, long errorCode, int featureIndex)
        {

            logger.OutputImportant("DismResult: " + errorCode);

            ValidationLabel.ValidationLabelStatus status;
            if(errorCode == TaskStatus.Success)
            {
                logger.Output("Feature installed successfully: " + featureName);
                status = ValidationLabel.ValidationLabelStatus.Ok;
                //if feature is already added in the installed features list, do not re-add
                if (("," + SuccessfullyInstalledFeatures).IndexOf("," + featureName + ",") < 0)
                {
                    SuccessfullyInstalledFeatures = SuccessfullyInstalledFeatures + featureName + ",";
                }
            }
            else if(errorCode == TaskStatus.RebootNeeded)
            {
                // A feature that needs a reboot counts as installed and not as a failure. It only
                // sets RebootRequired.
                logger.Output("Exit Code 3010 returned on feature: " + featureName);
                RebootRequired = true;
                status = ValidationLabel.ValidationLabelStatus.Warning;
                
                if (("," + SuccessfullyInstalledFeatures).IndexOf("," + featureName + ",") < 0)
                {
                    SuccessfullyInstalledFeatures = SuccessfullyInstalledFeatures + featureName + ",";
                }
            }
            else
            {
                // Any code other than success or 3010 marks the whole run as failed.
                logger.OutputError("Feature NOT installed successfully: " + featureName);
                BackgroundWorkerAllFeaturesEnabled = false;
                status = ValidationLabel.ValidationLabelStatus.Error;
            }

            BackWorker.ReportProgress(featureIndex, status);

        }

        public string GetInstalledRollsAndFeatures()
        {
            // Drops the trailing separator, so "A,B," becomes "A,B". Returns an empty string if
            // nothing was installed.
            return SuccessfullyInstalledFeatures.TrimEnd(',');
        }

        private void ActivateMessageControl(string untranslatedEnum, bool Ok)
        {
            validationLabel.SetMessageAndStatus(StringResolver.Resolve(untranslatedEnum), Ok ? ValidationLabel.ValidationLabelStatus.Ok : ValidationLabel.ValidationLabelStatus.Warning);
        }

        #endregion Worker methods


        /// <summary>
        /// Make sure the background thread is destroyed.
        /// </summary>
        public override void OnWizardClosing(object sender, FormClosingEventArgs e)
        {
            if (BackWorker != null)
            {
                // CancelAsync only sets CancellationPending. It neither stops the worker nor waits
                // for it.
                BackWorker.CancelAsync();
            }
        }

        private void InitializeComponent()
        {
            this.labelFeatureName = new System.Windows.Forms.Label();
            this.tableLayoutPanelFeatures = new System.Windows.Forms.TableLayoutPanel();
            this.labelState = new System.Windows.Forms.Label();
            this.controlTable = new System.Windows.Forms.TableLayoutPanel();
            this.borderPanel = new System.Windows.Forms.Panel();
            this.buttonResultTable = new System.Windows.Forms.TableLayoutPanel();
            this.enableButton = new System.Windows.Forms.Button();
            this.validationLabel = new Obrefen.Installer.Platform.Core.UI.Controls.ValidationLabel();
            this.controlTable.SuspendLayout();
            this.borderPanel.SuspendLayout();
            this.buttonResultTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelFeatureName
            // 
            this.labelFeatureName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFeatureName.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelFeatureName.Location = new System.Drawing.Point(0, 0);
            this.labelFeatureName.Margin = new System.Windows.Forms.Padding(0);
            this.labelFeatureName.Name = "labelFeatureName";
            this.labelFeatureName.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.labelFeatureName.Size = new System.Drawing.Size(300, 20);
            this.labelFeatureName.TabIndex = 0;
            this.labelFeatureName.Text = "SDE_FEATURE_NAME";
            this.labelFeatureName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanelFeatures
            // 
            this.tableLayoutPanelFeatures.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanelFeatures.AutoScroll = true;
            this.tableLayoutPanelFeatures.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanelFeatures.ColumnCount = 3;
            this.tableLayoutPanelFeatures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFeatures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanelFeatures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelFeatures.Font = new System.Drawing.Font("Arial", 9F);
            this.tableLayoutPanelFeatures.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelFeatures.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelFeatures.Name = "tableLayoutPanelFeatures";
            this.tableLayoutPanelFeatures.RowCount = 2;
            this.tableLayoutPanelFeatures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.95238F));
            this.tableLayoutPanelFeatures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.04762F));
            this.tableLayoutPanelFeatures.Size = new System.Drawing.Size(502, 436);
            this.tableLayoutPanelFeatures.TabIndex = 0;
            // 
            // labelState
            // 
            this.labelState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelState.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelState.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelState.Location = new System.Drawing.Point(300, 0);
            this.labelState.Margin = new System.Windows.Forms.Padding(0);
            this.labelState.Name = "labelState";
            this.labelState.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.labelState.Size = new System.Drawing.Size(212, 20);
            this.labelState.TabIndex = 1;
            this.labelState.Text = "SDE_STATE";
            this.labelState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // controlTable
            // 
            this.controlTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.controlTable.ColumnCount = 2;
            this.controlTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.controlTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.controlTable.Controls.Add(this.labelFeatureName, 0, 0);
            this.controlTable.Controls.Add(this.labelState, 1, 0);
            this.controlTable.Controls.Add(this.borderPanel, 0, 1);
            this.controlTable.Controls.Add(this.buttonResultTable, 0, 3);
            this.controlTable.Location = new System.Drawing.Point(0, 0);
            this.controlTable.Margin = new System.Windows.Forms.Padding(0);
            this.controlTable.Name = "controlTable";
            this.controlTable.RowCount = 4;
            this.controlTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.controlTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.controlTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.controlTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.controlTable.Size = new System.Drawing.Size(512, 522);
            this.controlTable.TabIndex = 17;
            // 
            // borderPanel
            // 
            this.borderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.borderPanel.AutoSize = true;
            this.borderPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.controlTable.SetColumnSpan(this.borderPanel, 2);
            this.borderPanel.Controls.Add(this.tableLayoutPanelFeatures);
            this.borderPanel.Location = new System.Drawing.Point(3, 26);
            this.borderPanel.Name = "borderPanel";
            this.borderPanel.Size = new System.Drawing.Size(506, 440);
            this.borderPanel.TabIndex = 17;
            // 
            // buttonResultTable
            // 
            this.buttonResultTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.buttonResultTable.AutoSize = true;
            this.buttonResultTable.ColumnCount = 2;
            this.controlTable.SetColumnSpan(this.buttonResultTable, 2);
            this.buttonResultTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buttonResultTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonResultTable.Controls.Add(this.enableButton, 0, 0);
            this.buttonResultTable.Controls.Add(this.validationLabel, 1, 0);
            this.buttonResultTable.Location = new System.Drawing.Point(3, 492);
            this.buttonResultTable.Name = "buttonResultTable";
            this.buttonResultTable.RowCount = 1;
            this.buttonResultTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonResultTable.Size = new System.Drawing.Size(506, 24);
            this.buttonResultTable.TabIndex = 18;
            // 
            // enableButton
            // 
            this.enableButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.enableButton.Font = new System.Drawing.Font("Arial", 9F);
            this.enableButton.Location = new System.Drawing.Point(0, 0);
            this.enableButton.Margin = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.enableButton.Name = "enableButton";
            this.enableButton.Size = new System.Drawing.Size(98, 24);
            this.enableButton.TabIndex = 0;
            this.enableButton.Text = "SDE_ENABLE";
            this.enableButton.UseVisualStyleBackColor = true;
            // 
            // validationLabel
            // 
            this.validationLabel.AutoSize = true;
            this.validationLabel.BackColor = System.Drawing.SystemColors.Control;
            this.validationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.validationLabel.Location = new System.Drawing.Point(113, 0);
            this.validationLabel.Margin = new System.Windows.Forms.Padding(0);
            this.validationLabel.MinimumSize = new System.Drawing.Size(0, 24);
            this.validationLabel.Name = "validationLabel";
            this.validationLabel.Size = new System.Drawing.Size(393, 24);
            this.validationLabel.TabIndex = 0;
            this.validationLabel.TabStop = false;
            // 
            // EnableFeaturesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.controlTable);
            this.Name = "EnableFeaturesControl";
            this.Size = new System.Drawing.Size(512, 522);
            this.controlTable.ResumeLayout(false);
            this.controlTable.PerformLayout();
            this.borderPanel.ResumeLayout(false);
            this.buttonResultTable.ResumeLayout(false);
            this.buttonResultTable.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFeatures;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.TableLayoutPanel controlTable;
        private System.Windows.Forms.Panel borderPanel;
        private System.Windows.Forms.TableLayoutPanel buttonResultTable;
        private System.Windows.Forms.Button enableButton;
        private Obrefen.Installer.Platform.Core.UI.Controls.ValidationLabel validationLabel;
        public System.Windows.Forms.Label labelFeatureName;
    }

    /// <summary>
    /// Result codes FeatureUpdate compares against. Any other code counts as a failure.
    /// </summary>
    public class TaskStatus
    {
        public static int Success = 0;
        public static int RebootNeeded = 3010;
    }
}
