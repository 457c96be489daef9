using System;
using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.StringResolver;
using Obrefen.Installer.Platform.Core.Threading;
using Obrefen.Installer.Platform.Core.UI;
using Obrefen.Installer.Platform.Core.UI.Templates;
using Obrefen.Installer.Platform.InfoLogging;
using Resource = Obrefen.Installer.Platform.Core.Properties.Resources;
using System.Threading;

namespace Obrefen.Installer.Platform.Core.UI.DownloadProgress
{
    /// <summary>
    /// Basic download progress form
    /// </summary>
    public partial class DownloadProgressForm_Basic : ObrefenTopBannerForm_Dialog_Small, IDownloadProgressUI
    {
        /// <summary>
        /// Cancelation
        /// </summary>
        public CancellationTokenSource cts = new CancellationTokenSource();
        /// <summary>
        /// Pause
        /// </summary>
        public PauseTokenSource pts = new PauseTokenSource();

        /// <summary>
        /// Set to true by StartUI when the dialog is shown and cleared by FinishUI. While it is
        /// true, FormClosing always refuses to close the form.
        /// </summary>
        public bool RunningProcess;

        /// <summary>
        /// While true, closing skips the cancel prompt. StartUI clears it for non-silent modes, and
        /// FinishUI sets it again before closing so its own Close() is not questioned.
        /// </summary>
        public bool ForceClose = true;

        /// <summary>
        /// These hold string IDs, not display text. They go through StringResolver.Resolve just
        /// before a box is shown.
        /// </summary>
        public string DownloadErrorCaption = "SDE_DOWNLOAD_ERROR";
        public string CancelDownloadCaption = "SDE_CANCEL_DOWNLOAD1";
        public string CancelDownloadMessage = "SDE_CONFIRM_CANCEL_DOWNLOAD1";

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public DownloadProgressForm_Basic()
        {
            InitializeComponent();

            this.FormClosing += new FormClosingEventHandler(this.FormDownloadBasic_FormClosing);
            this.Load += new EventHandler(DownloadProgressForm_Basic_Load);
            this.cancelButton.Click += new EventHandler(cancelButton_Click);
        }

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadProgressForm_Basic_Load(object sender, EventArgs e)
        {
            // Basic mode removes the title-bar buttons and disables Cancel, so the user has no way
            // to stop the download from this form.
            if (this.UIMode == UIMode.Basic)
            {
                this.ControlBox = false;
                cancelButton.Enabled = false;
            }
            else
            {
                this.ControlBox = true;
                cancelButton.Enabled = true;
            }

            downloadProgressBar.Value = downloadProgressBar.Minimum;

            // New token sources on every Load, so a form shown again starts neither cancelled nor
            // paused. isCanceled and isPaused read whichever sources are current.
            cts = new CancellationTokenSource();
            pts = new PauseTokenSource();

            if (downloadProgressBar.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
            {
                this.downloadProgressBar.RightToLeftLayout = true;
            }
        }
        #endregion

        private void FormDownloadBasic_FormClosing(object sender, FormClosingEventArgs e)
        {

            //user enforced - cancel logic
            if (!ForceClose)
            {
                // The user is asked first. While a download is running, the close is refused
                // whatever the answer, and FinishUI closes the form once the download ends.
                bool userCancel = this.Cancel();
                //RunningProcess is cleared when the download finishes
                if (!RunningProcess)
                    e.Cancel = userCancel;
                else
                    e.Cancel = true;
            }
        }
        #region IUIInterface Methods

        /// <summary>
        /// Flags are reset before Close() so FormClosing lets the close through without a prompt.
        /// Send blocks the caller until the form has closed on the UI thread.
        /// </summary>
        public virtual bool FinishUI()
        {
            logger.Output("[DownloadFinish] Close the dialog", null, 3);
            try
            {
                RunningProcess = false;
                ForceClose = true;
                UIManager.ApplicationUIContext.Send(d =>
                {
                    this.Close();
                }, null);
                return true;
            }
            catch (Exception e)
            {
                logger.OutputError(e.Message, null, 3);
                return false;
            }
        }

        /// <summary>
        /// Silent mode shows nothing but still returns true. With a parent the dialog centres on
        /// it; otherwise it centres on the screen.
        /// </summary>
        public virtual bool StartUI(IWin32Window Parent)
        {
            logger.Output("[DownloadStart] UI Mode: " + UIMode, null, 3);
            try
            {
                if (Parent != null)
                    StartPosition = FormStartPosition.CenterParent;
                else
                    StartPosition = FormStartPosition.CenterScreen;

                if (this.UIMode != UIMode.Silent)
                {
                    RunningProcess = true;
                    ForceClose = false;
                    logger.Output("[DownloadStart] Show the dialog", null, 3);

                    // Post, not Send, because ShowDialog blocks until the form closes. StartUI
                    // returns before the dialog is visible.
                    UIManager.ApplicationUIContext.Post(d =>
                    {
                        this.ShowDialog(Parent);
                    }, null);
                }
                return true;
            }
            catch (Exception e)
            {
                logger.OutputError(e.Message, null, 3);
                return false;
            }
        }

        public virtual bool UpdateUI(DownloadStatus status)
        {
            try
            {
                UIManager.ApplicationUIContext.Post(d =>
                {
                    // Maps the byte fraction onto the bar's range. Example: Minimum 0, Maximum
                    // 100, 512 of 2048 bytes gives 0.25, which floors to 25. An unknown or zero
                    // TotalBytes leaves the bar as it is, and the fraction is kept within 0..1, as
                    // the try below covers only the posting, not this delegate on the UI thread.
                    int progressValuePercentage = this.downloadProgressBar.Maximum - this.downloadProgressBar.Minimum;
                    if (status.TotalBytes <= 0)
                        return;
                    double bytesDownloadedPercentage = Math.Min(1.0, Math.Max(0.0, Convert.ToDouble(status.BytesDownloaded) / Convert.ToDouble(status.TotalBytes)));
                    int newValue = Convert.ToInt32(Math.Floor((progressValuePercentage * bytesDownloadedPercentage) + this.downloadProgressBar.Minimum));
                    this.downloadProgressBar.Value = newValue;
                }, null);

                return true;
            }
            catch (Exception e)
            {
                logger.OutputError(e.Message, null, 3);
                return false;
            }
        }

        public virtual bool ShowError(string ErrorMessage)
        {
            try
            {
                // Errors are shown only in Full, Reduced and undefined modes. Other modes return
                // true without showing anything.
                if (this.UIMode == UIMode.Full || this.UIMode == UIMode._undefined || this.UIMode == UIMode.Reduced)
                {
                    try
                    {
                        //suspend download
                        pts.Pause();

                        // The download stays paused while the modal error box is open. The finally
                        // block unpauses even after cancelling, so the worker is not left paused.
                        string title = StringResolver.Resolve(DownloadErrorCaption);

                        UIManager.ApplicationUIContext.Send(d =>
                        {
                            ObrefenMessageBox.ShowMessageBox(ErrorMessage, title, ObrefenMessageBox.ObrefenMessageBoxButtons.Ok, Resource.MB_Error, this != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen, this);
                        }, null);

                        //cancel download
                        cts.Cancel();
                        // The token is cancelled before this point. Send makes sure Cancel is
                        // disabled before ShowError returns.
                        UIManager.ApplicationUIContext.Send(d =>
                        {
                            cancelButton.Enabled = false;
                        }, null);

                    }
                    catch (Exception e)
                    {
                        logger.OutputError(e.Message, null, 3);
                    }
                    finally
                    {
                        //resume
                        pts.Unpause();
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                logger.OutputError(e.Message, null, 3);
                return false;
            }
        }


        #endregion

        #region User Change Events
        void cancelButton_Click(object sender, EventArgs e)
        {
            logger.Output("[FormDownloadBasic] Cancel button click", null, 3);
            this.Cancel();
        }

        /// <summary>
        /// Returns true only when the user answers Yes. It returns false without asking if
        /// cancellation was already requested or the mode is not Full, Reduced or undefined. Any
        /// failure counts as No.
        /// </summary>
        private bool Cancel()
        {
            bool userCancel = false;

            if (this.UIMode == UIMode.Full || this.UIMode == UIMode._undefined || this.UIMode == UIMode.Reduced)
            {
                if (!cts.IsCancellationRequested)
                {
                    try
                    {
                        //suspend download
                        pts.Pause();

                        DialogResult userResult = DialogResult.No;

                        //set up result
                        string dialogMessage = StringResolver.Resolve(CancelDownloadMessage);
                        string dialogTitle = StringResolver.Resolve(CancelDownloadCaption);

                        //should always be in the right thread, but not always
                        if (SynchronizationContext.Current == UIManager.ApplicationUIContext)
                        {
                            // Already on the UI context, so the box is shown directly. From
                            // another thread, Send blocks until the user answers.
                            userResult = ObrefenMessageBox.ShowMessageBox(dialogMessage, dialogTitle, ObrefenMessageBox.ObrefenMessageBoxButtons.YesNo, this != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen, this);
                        }
                        else //send backup
                        {
                            UIManager.ApplicationUIContext.Send(d =>
                            {
                                userResult = ObrefenMessageBox.ShowMessageBox(dialogMessage, dialogTitle, ObrefenMessageBox.ObrefenMessageBoxButtons.YesNo, this != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen, this);
                            }, null);
                        }

                        // The token is cancelled first, then Cancel is disabled so the question
                        // cannot be asked twice.
                        if (userResult == DialogResult.Yes)
                        {
                            //cancellation is a "Yes"
                            this.cts.Cancel();
                            cancelButton.Enabled = false;
                            userCancel = true;
                        }
                        else
                        {
                            //cancellation is "No"
                            userCancel = false;
                        }
                    }
                    catch (Exception e)
                    {
                        logger.OutputError(e.Message, null, 3);
                        userCancel = false;
                    }
                    finally
                    {
                        //resume
                        pts.Unpause();
                    }
                }
            }


            return userCancel;
        }

        /// <summary>
        /// Indicates if the download has been cancelled.
        /// </summary>
        public bool isCanceled
        {
            get
            {
                // Reads the current source, which Load replaces.
                return this.cts.IsCancellationRequested;
            }
        }

        /// <summary>
        /// Indicates if the download has been paused.
        /// </summary>
        public bool isPaused
        {
            get
            {
                return this.pts.IsPaused;
            }
        }
        #endregion       
    }


}
