using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.InstallActions;
using Obrefen.Installer.Platform.Core.Properties;
using Obrefen.Installer.Platform.Core.Threading;
using Obrefen.Installer.Platform.Core.UI.Installer.Base;
using Obrefen.Installer.Platform.Core.UI.Installer.FilesInUse;
using Obrefen.Installer.Platform.Core.UI.Installer.Wizard;
using Obrefen.Installer.Platform.Core.UI.Templates;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core.UI.Installer.InstallProgress
{
    /// <summary>
    /// Wizard page for the software installation
    /// </summary>
    public class InstallProgressControl : WizardPageBase, IInstallActionObserver
    {
        #region Variables
        /// <summary>
        /// The REMAINING_ROUND used for round the remain time
        /// </summary>
        public readonly int REMAINING_ROUND = 5;

        /// <summary>
        /// The installation result
        /// </summary>
        private Obrefen.Installer.Platform.Core.InstallationResult _InstallationResult;

        /// <summary>
        /// List of install actions to be performed
        /// </summary>
        private List<IInstallAction> _InstallActions = new List<IInstallAction>();

        /// <summary>
        /// The private variable that determines whether to show details or not
        /// </summary>
        private bool _ShowDetails;

        /// <summary>
        /// The private variable that determines whether to show details button or not
        /// </summary>
        private bool _ShowDetailsButton = true;

        /// <summary>
        /// The private variable that determines whether to show elapsed time or not
        /// </summary>
        private bool _ShowElapsedTime = true;

        /// <summary>
        /// The private variable that determines whether to show remaining time or not
        /// </summary>
        private bool _ShowRemainingTime = true;

        /// <summary>
        /// Indicates whether or not the details textbox has ever been shown
        /// </summary>
        private bool _DetailsHaveBeenShown;

        /// <summary>
        /// The private variable that determines whether overall progress bar is marquee or not
        /// </summary>
        private bool _OverallProgressBarIsMarquee;

        /// <summary>
        /// The private variable that determines whether action progress bar is marquee or not
        /// </summary>
        private bool _ActionProgressBarIsMarquee;

        /// <summary>
        /// The thread that runs the install actions
        /// </summary>
        private Thread _RunInstallActionsThread;

        /// <summary>
        /// Cancellation token source
        /// </summary>
        private CancellationTokenSource _CancellationTokenSource;

        /// <summary>
        /// Pause token source
        /// </summary>
        private PauseTokenSource _PauseTokenSource;

        /// <summary>
        /// Indicates whether or not progress has been completed
        /// </summary>
        private bool _ProgressCompleted;

        /// <summary>
        /// Maps the install action id to the estimated remaining time of execution in seconds
        /// </summary>
        private Dictionary<Guid, long?> _ActionRemainingTimeDictionary;

        /// <summary>
        /// Maps the install action id to the elapsed time start
        /// </summary>
        private Dictionary<Guid, long> _ActionStartTimeDictionary;

        /// <summary>
        /// The timer object for elapsed time
        /// </summary>
        private System.Windows.Forms.Timer _ElapsedTimeTimer;

        /// <summary>
        /// The elapsed time in seconds
        /// </summary>
        private long _ElapsedTimeInSeconds;

        /// <summary>
        /// Maps the install action id to its current progress percentage
        /// </summary>
        private Dictionary<Guid, float> _ActionProgressDictionary;

        /// <summary>
        /// Maps the install action id to its custom progress message to be shown
        /// </summary>
        private Dictionary<Guid, string> _ActionProgressMessage;

        /// <summary>
        /// The current install action identifier
        /// </summary>
        private Guid? _CurrentInstallActionId;

        /// <summary>
        /// Indicates whether it has recieved a progress update event
        /// </summary>
        private bool _RecievedProgressUpdate;
        #endregion

        #region Controls
        private IContainer components;
        private ProgressBar overallProgressBar;
        private ProgressBar actionProgressBar;
        private Label overallProgressLabel;
        private Label installingProductnameLabel;
        private Label actionProgressLabel;
        private Button showDetailsButton;
        private TableLayoutPanel tableLayoutPanel;
        private Label remainingTimeLabel;
        private Label elapsedTimeLabel;
        private Label elapsedTimeValueLabel;
        private Label remainingTimeValueLabel;
        private RichTextBox detailsTextBox;
        private FlowLayoutPanel installingProductnameFlowLayoutPanel;
        private PictureBox spinnerPictureBox;
        #endregion

        #region Constants
        /// <summary>
        /// The EM_ codes are rich edit messages offset from WM_USER. WM_SETREDRAW with wParam 0
        /// stops painting and 1 resumes it.
        /// </summary>
        private const int WM_USER = 0x400;
        private const int SB_VERT = 1;
        private const int WM_SETREDRAW = 11;
        private const int EM_GETEVENTMASK = WM_USER + 59;
        private const int EM_SETEVENTMASK = WM_USER + 69;
        private const int EM_GETSCROLLPOS = WM_USER + 221;
        private const int EM_SETSCROLLPOS = WM_USER + 222;
        #endregion

        #region External Functions
        /// <summary>
        /// This overload passes a POINT by reference, as EM_GETSCROLLPOS and EM_SETSCROLLPOS
        /// require.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int wMsg, int wParam, ref Point lParam);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int wMsg, int wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern bool GetScrollRange(IntPtr hWnd, int nBar, out int lpMinPos, out int lpMaxPos);
        #endregion

        #region Properties
        /// <summary>
        /// Determines whether to show details or not
        /// </summary>
        public bool ShowDetails
        {
            get { return _ShowDetails; }
            set
            {
                _ShowDetails = value;

                // _DetailsHaveBeenShown only ever goes from false to true. It decides whether the
                // log jumps to its newest entries when first shown.
                if (!_DetailsHaveBeenShown)
                {
                    if (value)
                        _DetailsHaveBeenShown = true;
                }

                if (value)
                    detailsTextBox.Show();
                else
                    detailsTextBox.Hide();
            }
        }

        /// <summary>
        /// Determines whether to show details button or not
        /// </summary>
        public bool ShowDetailsButton
        {
            get { return _ShowDetailsButton; }
            set
            {
                _ShowDetailsButton = value;

                if (value)
                    showDetailsButton.Show();
                else
                    showDetailsButton.Hide();
            }
        }

        /// <summary>
        /// Determines whether to show elapsed time or not
        /// </summary>
        public bool ShowElapsedTime
        {
            get { return _ShowElapsedTime; }
            set
            {
                _ShowElapsedTime = value;

                if (value)
                {
                    elapsedTimeLabel.Show();
                    elapsedTimeValueLabel.Show();
                }
                else
                {
                    elapsedTimeLabel.Hide();
                    elapsedTimeValueLabel.Hide();
                }
            }
        }

        /// <summary>
        /// Determines whether to show remaining time or not
        /// </summary>
        public bool ShowRemainingTime
        {
            get { return _ShowRemainingTime; }
            set
            {
                _ShowRemainingTime = value;

                if (value)
                {
                    remainingTimeLabel.Show();
                    remainingTimeValueLabel.Show();
                }
                else
                {
                    remainingTimeLabel.Hide();
                    remainingTimeValueLabel.Hide();
                }
            }
        }

        /// <summary>
        /// Determines whether overall progress bar is marquee or not
        /// </summary>
        public bool OverallProgressBarIsMarquee
        {
            get { return _OverallProgressBarIsMarquee; }
            set
            {
                _OverallProgressBarIsMarquee = value;

                if (value)
                    overallProgressBar.Style = ProgressBarStyle.Marquee;
                else
                    overallProgressBar.Style = ProgressBarStyle.Continuous;
            }
        }

        /// <summary>
        /// Determines whether action progress bar is marquee or not
        /// </summary>
        public bool ActionProgressBarIsMarquee
        {
            get { return _ActionProgressBarIsMarquee; }
            set
            {
                _ActionProgressBarIsMarquee = value;

                if (value)
                    actionProgressBar.Style = ProgressBarStyle.Marquee;
                else
                    actionProgressBar.Style = ProgressBarStyle.Continuous;
            }
        }

        /// <summary>
        /// Indicates the number of install actions to execute
        /// </summary>
        public int InstallActionsCount
        {
            get
            {
                if (_InstallActions == null)
                    return 0;

                return _InstallActions.Count;
            }
        }

        /// <summary>
        /// The estimated total installation time remaining in seconds
        /// 
        /// Computed from the following:
        /// 
        /// (Estimated Remaining Time Of Current Install Action) X Elapsed Time X Product Progress Weight
        /// +
        /// (Estimated Remaning Install Process Time - Estimated Remaining Time Of Current Install Action) X (100% - Product Progress) X Install Process Time Weight
        /// </summary>
        private long? RemainingTimeInSeconds
        {
            // Each action adds two figures, blended by overall progress. The first is the action's
            // reported remaining time, weighted by the unfinished overall fraction. The second is
            // its initial estimate scaled by its own unfinished fraction, weighted by the finished
            // overall fraction. Early on the reported figure dominates; near the end the
            // initial-estimate figure does. Example: overall progress is 40%. The current action
            // reported 100 s, started at elapsed 10 s, and it is now 30 s, so 80 s are left. Its
            // initial estimate of 100 s at 25% progress gives 75 s. The contribution is 80 × 0.6 +
            // 75 × 0.4 = 78 s.
            get
            {
                // Note: the percentages here are stored in the range of 0.0f - 1.0f

                float overallCompletedTimeInPercentage = OverallProgress / 100.00f;
                float overallIncompleteTimeInPercentage = 1.00f - overallCompletedTimeInPercentage;

                long estimatedRemainingTimeInSeconds = 0;

                KeyValuePair<Guid, long?>[] currentADict = _ActionRemainingTimeDictionary.ToArray();  // Create a copy, so that modifying the list in a background thread will not cause "collection modified" exception.
                for (int i = 0; i < currentADict.Length; i++)
                {
                    var action = currentADict[i];
                    // A null here comes from an action with no initial estimate, or one that later
                    // reported null. UpdateProgressUI then shows the unknown text.
                    if (action.Value == null)    // If any install action's estimated remaining time is null
                        return null;      // Return also null

                    try
                    {
                        long actionEstimatedRemainingTimeInSeconds = (long)action.Value;

                        // Get the actual remaining time of the current executing action
                        if (action.Key == _CurrentInstallActionId)
                        {
                            // Elapsed minus start is how long the current action has run in timer
                            // seconds. The timer is stopped while paused, so time spent in dialogs
                            // is not subtracted. This needs the start entry that
                            // InstallAction_OnStart records.
                            actionEstimatedRemainingTimeInSeconds -= _ElapsedTimeInSeconds - _ActionStartTimeDictionary[action.Key];
                        }
                        // Check if action already done
                        else if (Convert.ToInt16(_ActionProgressDictionary[action.Key]) == 100)
                        {
                            // Convert.ToInt16 rounds, so a progress such as 99.6 already counts as
                            // done and drops the reported term.
                            actionEstimatedRemainingTimeInSeconds = 0;
                        }

                        // just a sanity check
                        if (actionEstimatedRemainingTimeInSeconds < 0)
                        {
                            actionEstimatedRemainingTimeInSeconds = 0;
                        }

                        // The keys come from the list as it was in OnSetActive. If the list is
                        // replaced afterwards, FirstOrDefault can return null, the exception lands
                        // in the catch, and that action is dropped from the total.
                        long? progressTimeInSeconds = _InstallActions.Where(ia => ia.Id == action.Key).FirstOrDefault().InitialEstimatedExecutionTimeInSeconds;
                        float? progressTimeInSecondsInPercentage = progressTimeInSeconds != null ? (float?)progressTimeInSeconds : null;
                        float actionIncompleteInPercentage = 1.00f - (_ActionProgressDictionary[action.Key] / 100);
                        // A null initial estimate makes this product null. Convert.ToInt64 of a
                        // null gives 0, so such an action adds only its reported term.
                        long estimatedRemainingTimeInSecondsForThisAction = Convert.ToInt64(progressTimeInSecondsInPercentage * actionIncompleteInPercentage);

                        estimatedRemainingTimeInSeconds +=
                            Convert.ToInt64(
                                (actionEstimatedRemainingTimeInSeconds * overallIncompleteTimeInPercentage) +
                                (estimatedRemainingTimeInSecondsForThisAction * overallCompletedTimeInPercentage)
                                );
                    }
                    catch
                    {
                        // Skip actions whose remaining time cannot be computed
                    }
                }

                return estimatedRemainingTimeInSeconds;
            }
        }

        /// <summary>
        /// The overall progress (0.0f - 100.0f)
        /// </summary>
        private float OverallProgress
        {
            // Each action's progress is weighted by its share of TotalProgressTimeWeight. An
            // action without an estimate gets the average share, TotalProgressTimeWeight / count.
            // Example: estimates of 60, 20 and none give a total of 3 / 2 × 80 = 120, and the
            // third action gets 40. The shares are 0.5, 0.167 and 0.333, which sum to 1, so all
            // actions at 100% give 100. Every action must have an entry in
            // _ActionProgressDictionary, which OnSetActive creates. The result is clamped because
            // ProgressBar.Value throws outside 0 to 100.
            get
            {
                float p = 0;
                int _ = InstallActionsCount;

                // To compute for the overall progress, get the sum of all progress of 
                // install actions using the formula
                //      (current install action progress) * (time weight of current install action / total progress time weight)
                // where
                //      time weight of current install action = ((current install action's estimated progress time) / number of install actions)

                foreach (var ia in _InstallActions)
                {
                    float progress = _ActionProgressDictionary[ia.Id];
                    // The ?? operator binds looser than /, so the fallback is the whole quotient
                    // TotalProgressTimeWeight / InstallActionsCount.
                    float time = ia.InitialEstimatedExecutionTimeInSeconds?? TotalProgressTimeWeight / InstallActionsCount;

                    p += (time / TotalProgressTimeWeight) * progress;
                }

                // respect the limits
                if (p < 0f)
                    p = 0f;
                else if (p > 100f)
                    p = 100f;

                return p;
            }
        }

        /// <summary>
        /// The current install action progress (0.0f - 100.0f)
        /// </summary>
        private float CurrentActionProgress
        {
            get
            {
                // Before the first action starts there is no current id, so 0 is shown. Clamping
                // keeps out-of-range values reported by an action away from ProgressBar.Value,
                // which throws outside 0 to 100.
                if (!_CurrentInstallActionId.HasValue)
                    return 0f;

                var p = _ActionProgressDictionary[_CurrentInstallActionId.Value];

                // respect the limits
                if (p < 0f)
                    p = 0f;
                else if (p > 100f)
                    p = 100f;

                return p;
            }
        }

        /// <summary>
        /// The current install action progress message. Returns null if there is no action in progress.
        /// </summary>
        private string CurrentActionProgressMessage
        {
            get
            {
                if (!_CurrentInstallActionId.HasValue)
                    return null;

                string currentInstallActionProgressMessage = null;
                _ActionProgressMessage.TryGetValue(_CurrentInstallActionId.Value, out currentInstallActionProgressMessage);
                return currentInstallActionProgressMessage;
            }
        }

        /// <summary>
        /// The sum of all install actions' NON-NULL estimated progress time, scaled by
        /// (number of install actions / number of install actions that have an estimated progress time).
        /// </summary>
        private float TotalProgressTimeWeight
        {
            get
            {
                float totalProgressTimeWeight = 0f;

                int installActionsWithEstimatedProgressTime = 0;
                foreach (var ia in _InstallActions)
                {
                    if (ia == null)
                        continue;

                    if (ia.InitialEstimatedExecutionTimeInSeconds != null)
                    {
                        totalProgressTimeWeight += (float)ia.InitialEstimatedExecutionTimeInSeconds;
                        installActionsWithEstimatedProgressTime++;
                    }
                }

                // A set of estimates that are all zero also lands here. Those actions then get
                // weight 0 in OverallProgress, and only actions without an estimate move the bar.
                if (installActionsWithEstimatedProgressTime == 0 || totalProgressTimeWeight == 0f)
                {
                    // If all install actions have no estimated execution time, it means
                    // this is a wizard app. By default, we use "equal sizing weight" for all
                    // install action's progress. So assign 1f as total time weight.
                    // So that if there are say, 3 install actions to execute, 50-50-50 will have the weight of 33.33333%, resulting to the "equal sizing weight" for the progress.
                    return 1f;
                }

                // This is compensating (at least kind of) for install actions that have no estimated progress times set.
                // Recall from calculations in Overall Progress using the formula
                //      (current install action progress) * (time weight of current install action / total progress time weight)
                // 
                // Set is a "multiplier" so that the action that don't have estimated progress time(s) will have equal progress time weight size.
                return ((float)InstallActionsCount / installActionsWithEstimatedProgressTime) * totalProgressTimeWeight;
            }
        }
        #endregion

        #region Construction, Destruction, & Cleanup
        /// <summary>
        /// Default constructor
        /// </summary>
        public InstallProgressControl()
        {
            InitializeComponent();
            PageTitle = "SDE_INSTALLATION_PROGRESS1";

            // Add event handler for when resizing control
            Load += new EventHandler(InstallProgressControl_Load);
            detailsTextBox.Resize += new EventHandler(DetailsTextBox_Resize);
            showDetailsButton.Click += new EventHandler(ShowDetailsButton_Click);

            // Next is relabelled as Cancel and Back and Cancel are blanked. As a result, a Next
            // press before completion reaches CanMoveForward as a cancel request.
            NextButtonText = DefaultCancelButtonText;
            BackButtonText = "";
            CancelButtonText = "";
        }

        /// <summary>
        /// If user resizes the progress textbox, then we need to resize the progress textbox's
        /// scrollbar cursor to the bottom when we add text to the progress textbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DetailsTextBox_Resize(object sender, EventArgs e)
        {
            // This applies the same scroll rule as AddDetail when the box is resized. The lock
            // shares the text box state with AddDetail and the click handler.
            lock (this)
            {
                try
                {
                    Point bottomPoint = new Point(3, detailsTextBox.ClientSize.Height - 3);

                    // the line of the char should be the second to the last text of the text
                    int maxLineIndex = detailsTextBox.Lines.Length - 2;

                    // is the bottom visible control equal to the max line index?
                    bool shouldScroll = detailsTextBox.GetLineFromCharIndex(detailsTextBox.GetCharIndexFromPosition(bottomPoint)) >= maxLineIndex;

                    Point curPos = new Point();

                    // Get current scroll position
                    SendMessage(detailsTextBox.Handle, EM_GETSCROLLPOS, 0, ref curPos);

                    if (ShowDetails)
                        SendMessage(detailsTextBox.Handle, WM_SETREDRAW, 0, IntPtr.Zero);    // stop redrawing

                    // Disable cursor response to mouse
                    var mask = SendMessage(detailsTextBox.Handle, EM_GETEVENTMASK, 0, IntPtr.Zero);
                    detailsTextBox.Select(detailsTextBox.SelectionStart, detailsTextBox.SelectionLength);

                    if (shouldScroll || !_DetailsHaveBeenShown)
                    {
                        int minRange, maxRange;
                        GetScrollRange(detailsTextBox.Handle, SB_VERT, out minRange, out maxRange);
                        curPos = new Point(0, maxRange - detailsTextBox.ClientSize.Height);
                    }

                    // Restore scroll position
                    SendMessage(detailsTextBox.Handle, EM_SETSCROLLPOS, 0, ref curPos);

                    // Resume cursor response to mouse
                    SendMessage(detailsTextBox.Handle, EM_SETEVENTMASK, 0, mask);
                }
                finally
                {
                    if (ShowDetails)
                    {
                        SendMessage(detailsTextBox.Handle, WM_SETREDRAW, 1, IntPtr.Zero);   // start redrawing
                    }

                    if (ShowDetails)
                        detailsTextBox.Invalidate();   // force a paint
                }
            }
        }

        /// <summary>
        /// Override to handle closing the wizard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnWizardClosing(object sender, FormClosingEventArgs e)
        {
            // While this page is current, closing the window is refused and turned into a
            // confirmed cancel request.
            if (WizardUtilities.GetParentWizard(this).CurrentPage == this)
            {
                e.Cancel = true;
                OnRequestCancelInstallActions();
            }
        }

        /// <summary>
        /// Initializes controls to their original state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InstallProgressControl_Load(object sender, EventArgs e)
        {
            // Assigning each property to itself pushes values set before Load, or the defaults,
            // into the controls' visibility and style.
            ShowDetails = ShowDetails;

            if (ShowDetails)
                _DetailsHaveBeenShown = true;

            ShowDetailsButton = ShowDetailsButton;
            ShowElapsedTime = ShowElapsedTime;
            ShowRemainingTime = ShowRemainingTime;
            OverallProgressBarIsMarquee = OverallProgressBarIsMarquee;
            ActionProgressBarIsMarquee = ActionProgressBarIsMarquee;
        }

        /// <summary>
        /// Handles the click event of show details text button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowDetailsButton_Click(object sender, EventArgs e)
        {
            lock (this)
            {
                // Only the first opening scrolls to the bottom; later toggles keep the user's
                // position. On that first click ShowDetails goes from false to true, so the redraw
                // stopped here is always restarted in the finally block.
                bool shouldScrollToBottom = !_DetailsHaveBeenShown;

                if(shouldScrollToBottom)
                    SendMessage(detailsTextBox.Handle, WM_SETREDRAW, 0, IntPtr.Zero);    // stop redrawing

                ShowDetails = !ShowDetails;

                if (shouldScrollToBottom)
                {
                    try
                    {
                        int min, max;
                        GetScrollRange(detailsTextBox.Handle, SB_VERT, out min, out max);

                        // Disable cursor response to mouse
                        var mask = SendMessage(detailsTextBox.Handle, EM_GETEVENTMASK, 0, IntPtr.Zero);

                        Point curPos = new Point(0, max - detailsTextBox.ClientSize.Height);
                        // Restore scroll position
                        SendMessage(detailsTextBox.Handle, EM_SETSCROLLPOS, 0, ref curPos);

                        // Resume cursor response to mouse
                        SendMessage(detailsTextBox.Handle, EM_SETEVENTMASK, 0, mask);
                    }
                    finally
                    {
                        if (ShowDetails)
                        {
                            SendMessage(detailsTextBox.Handle, WM_SETREDRAW, 1, IntPtr.Zero);   // start redrawing    
                        }


                        if (ShowDetails)
                            detailsTextBox.Invalidate();   // force a paint
                    }
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Determines whether it can move to the next page or not
        /// </summary>
        public override bool CanMoveForward
        {
            get
            {
                // Asking this before completion raises the cancel confirmation as a side effect.
                // It returns false until RunInstallActions sets _ProgressCompleted.
                if (_ProgressCompleted)
                    return true;

                // To only cancel if not yet completed...
                OnRequestCancelInstallActions();
                return false;
            }
        }

        /// <summary>
        /// Handles a cancel command. Prompts the user with a cancel confirmation and cancels the install actions thread if he/she accepts.
        /// </summary>
        public void OnRequestCancelInstallActions()
        {
            // Once cancellation has been requested, further requests return at once. This must run
            // after OnSetActive, which creates the token source.
            if (_CancellationTokenSource.IsCancellationRequested)
                return;

            var wizard = WizardUtilities.GetParentWizard(this);

            lock (this)
            {
                // The pause token is set and the elapsed timer stopped while the confirmation is
                // open. Time spent deciding therefore counts toward neither elapsed nor remaining
                // time.
                SetPaused(true);

                if (wizard.CloseConfirmation(ParentForm) == DialogResult.Yes)
                {
                    CancelInstallActions();
                }

                SetPaused(false);
            }
        }

        /// <summary>
        /// Cancels the install actions thread
        /// </summary>
        private void CancelInstallActions()
        {
            // This is also handed to InstallActionsCore as a callback and can run on the worker,
            // so it marshals to the UI thread. It disables Next and close, hides the remaining
            // time and freezes the elapsed time.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { CancelInstallActions(); }));
                return;
            }

            var wizard = WizardUtilities.GetParentWizard(this);

            wizard.SetNextButtonState(false);
            wizard.SetWindowCloseButtonState(false);

            // Send cancelation token
            _CancellationTokenSource.Cancel();

            // Change UI
            installingProductnameLabel.Text = StringResolver.Resolve("SDE_CANCELLING");
            remainingTimeLabel.Visible = false;
            remainingTimeValueLabel.Visible = false;

            // Stop timers
            _ElapsedTimeTimer.Stop();
        }

        /// <summary>
        /// Sets the Install Action to execute
        /// </summary>
        /// <param name="installAction"></param>
        public void SetInstallAction(IInstallAction installAction)
        {
            // The action list must be set before OnSetActive, which builds the per-action maps
            // from it.
            _InstallActions = new List<IInstallAction> { installAction };
        }

        /// <summary>
        /// Sets the Install Actions to execute
        /// </summary>
        /// <param name="installActions"></param>
        public void SetInstallActions(params IInstallAction[] installActions)
        {
            _InstallActions = new List<IInstallAction>(installActions);
        }

        /// <summary>
        /// Sets the Install Actions to execute
        /// </summary>
        /// <param name="installActions"></param>
        public void SetInstallActions(List<IInstallAction> installActions)
        {
            // The caller's list instance is kept, not copied. A null list counts as 0 actions,
            // which OnSetActive rejects.
            _InstallActions = installActions;
        }

        /// <summary>
        /// Sets the installation result
        /// </summary>
        /// <param name="installationResult"></param>
        public void SetInstallationResult(Obrefen.Installer.Platform.Core.InstallationResult installationResult)
        {
            // OnSetActive throws if this was never set. RunInstallActions passes the field by ref,
            // so the instance can be replaced there.
            _InstallationResult = installationResult;
        }

        /// <summary>
        /// Adds a details text in the textbox
        /// </summary>
        /// <param name="detailMessage">The text to add</param>
        public void AddDetail(string detailMessage)
        {
            // Detail updates arrive from the worker. Invoke blocks it until the entry is appended,
            // and each entry gets a 24-hour HH:mm:ss prefix in brackets.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { AddDetail(detailMessage); }));
                return;
            }

            lock (this)
            {
                try
                {
                    // Each entry ends with a newline, so the last element of Lines is empty and
                    // Lines.Length - 2 is the last written line. The log counts as scrolled to the
                    // bottom when the line under the bottom-left client corner is at or past that
                    // line.
                    Point bottomPoint = new Point(3, detailsTextBox.ClientSize.Height - 3);

                    // the line of the char should be the second to the last text of the text
                    int maxLineIndex = detailsTextBox.Lines.Length - 2;

                    // is the bottom visible control equal to the max line index?
                    bool shouldScroll = detailsTextBox.GetLineFromCharIndex(detailsTextBox.GetCharIndexFromPosition(bottomPoint)) >= maxLineIndex;

                    // add the message
                    detailMessage = "[" + DateTime.Now.ToString("HH:mm:ss") + "] " + detailMessage + Environment.NewLine;

                    Point curPos = new Point();

                    // Remember the current selection
                    int selectionStart = detailsTextBox.SelectionStart;
                    int selectionLength = detailsTextBox.SelectionLength;

                    // Get current scroll position
                    SendMessage(detailsTextBox.Handle, EM_GETSCROLLPOS, 0, ref curPos);

                    // Redraw is toggled only while the box is visible. The finally block uses the
                    // same test, and ShowDetails does not change in between, so every stop is
                    // paired with a restart.
                    if (ShowDetails)
                        SendMessage(detailsTextBox.Handle, WM_SETREDRAW, 0, IntPtr.Zero);    // stop redrawing

                    // Disable cursor response to mouse
                    var mask = SendMessage(detailsTextBox.Handle, EM_GETEVENTMASK, 0, IntPtr.Zero);
                    // Assigning Text replaces the whole content. The selection and scroll position
                    // captured above are restored afterwards.
                    detailsTextBox.Text += detailMessage;
                    detailsTextBox.Select(selectionStart, selectionLength);

                    // The log scrolls to the newest entry only if the bottom was already visible
                    // or the box has never been shown. A user reading older lines keeps their
                    // place.
                    if (shouldScroll || !_DetailsHaveBeenShown)
                    {
                        int minRange, maxRange;
                        GetScrollRange(detailsTextBox.Handle, SB_VERT, out minRange, out maxRange);
                        // Scrolling to maxRange minus the client height puts the last line at the
                        // bottom edge.
                        curPos = new Point(0, maxRange - detailsTextBox.ClientSize.Height);
                    }

                    // Restore scroll position
                    SendMessage(detailsTextBox.Handle, EM_SETSCROLLPOS, 0, ref curPos);

                    // Resume cursor response to mouse
                    SendMessage(detailsTextBox.Handle, EM_SETEVENTMASK, 0, mask);
                }
                finally
                {
                    if (ShowDetails)
                    {
                        SendMessage(detailsTextBox.Handle, WM_SETREDRAW, 1, IntPtr.Zero);   // start redrawing
                    }


                    if (ShowDetails)
                        detailsTextBox.Invalidate();   // force a paint
                }
            }
        }

        /// <summary>
        /// Shows a message box with a given parameter.
        /// </summary>
        /// <param name="args"></param>
        private void ShowDialog(ActionUIMessageEventArgs args)
        {
            if (InvokeRequired)
            {
                // BeginInvoke followed by EndInvoke blocks the worker until the dialog closes, so
                // args.Result is set when the observer call returns. The nested call runs on the
                // UI thread and takes the direct path below.
                var result = BeginInvoke(new MethodInvoker(() =>
                {
                    lock (this)
                    {
                        SetPaused(true);
                        ShowDialog(args);
                        SetPaused(false);
                    }
                }));
                EndInvoke(result);
                return;
            }

            string messageString = StringResolver.Resolve(args.Message);

            string captionString = StringResolver.Resolve(Dialogs.DialogCaption);

            Image icon = null;

            // Other message types leave icon null, and the constructor without an icon is used.
            switch (args.MessageType)
            {
                case ActionUIMessageEventArgs.UIMessageType.Error:
                    icon = Resources.MB_Error;
                    break;
                case ActionUIMessageEventArgs.UIMessageType.Warning:
                    icon = Resources.MB_Warning;
                    break;
                case ActionUIMessageEventArgs.UIMessageType.Info:
                    icon = Resources.MB_Info;
                    break;
                case ActionUIMessageEventArgs.UIMessageType.Question:
                    icon = Resources.MB_Question;
                    break;
            }

            // A variable for the buttons
            ObrefenMessageBox.ObrefenMessageBoxButtons obrefenButtons = null;

            // Abort is shown with the cancel text. Every named MessageBoxButtons value maps to a
            // button set here, so obrefenButtons is set before DefaultButton is assigned.
            if (args.MessageButtons == MessageBoxButtons.AbortRetryIgnore)
                obrefenButtons = new ObrefenMessageBox.ObrefenMessageBoxButtons("SDE_CANCEL", DialogResult.Abort, "SDE_RETRY", DialogResult.Retry, "SDE_IGNORE", DialogResult.Ignore);
            if (args.MessageButtons == MessageBoxButtons.OK)
                obrefenButtons = ObrefenMessageBox.ObrefenMessageBoxButtons.Ok;
            if (args.MessageButtons == MessageBoxButtons.OKCancel)
                obrefenButtons = ObrefenMessageBox.ObrefenMessageBoxButtons.OkCancel;
            if (args.MessageButtons == MessageBoxButtons.RetryCancel)
                obrefenButtons = ObrefenMessageBox.ObrefenMessageBoxButtons.RetryCancel;
            if (args.MessageButtons == MessageBoxButtons.YesNo)
                obrefenButtons = ObrefenMessageBox.ObrefenMessageBoxButtons.YesNo;
            if (args.MessageButtons == MessageBoxButtons.YesNoCancel)
                obrefenButtons = ObrefenMessageBox.ObrefenMessageBoxButtons.YesNoCancel;


            // Change the obrefen buttons default button
            obrefenButtons.DefaultButton = args.DefaultButton;

            ObrefenMessageBox obrefenMessageBox;
            if (icon != null) 
                obrefenMessageBox = new ObrefenMessageBox(messageString, captionString,
                  obrefenButtons, icon, FormStartPosition.CenterParent);
            else
                obrefenMessageBox = new ObrefenMessageBox(messageString, captionString,
                  obrefenButtons, FormStartPosition.CenterParent);

            // RightToLeft is copied from the parent form so the dialog matches a mirrored layout.
            obrefenMessageBox.RightToLeft = ParentForm.RightToLeft;
            args.Result = obrefenMessageBox.ShowDialog(ParentForm);
        }

        /// <summary>
        /// Pauses the install thread
        /// </summary>
        /// <param name="paused"></param>
        private void SetPaused(bool paused)
        {
            if (paused)
            {
                _PauseTokenSource.Pause();
                _ElapsedTimeTimer.Stop();
            }
            else
            {
                _PauseTokenSource.Unpause();
                // After cancellation the timer stays stopped, even when a confirmation or dialog
                // closes after CancelInstallActions has run.
                if (!_CancellationTokenSource.IsCancellationRequested)
                {
                    _ElapsedTimeTimer.Start();
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// This validates the setup, resets the per-run state and starts the worker last. The
        /// worker and the observer callbacks read the dictionaries, timer and token sources, so
        /// those must exist first. The dictionaries are rebuilt on each activation, so a revisit
        /// starts from 0%.
        /// </summary>
        public override void OnSetActive()
        {
            // Validate
            if (InstallActionsCount == 0)
            {
                throw new Exception("There must be at least 1 install action!");
            }

            if (_InstallationResult == null)
            {
                throw new Exception("There is no installation result specified!");
            }

            _ProgressCompleted = false;

            // Prepare Labels
            overallProgressBar.RightToLeftLayout = this.RightToLeft == System.Windows.Forms.RightToLeft.Yes;
            actionProgressBar.RightToLeftLayout = this.RightToLeft == System.Windows.Forms.RightToLeft.Yes;

            // With one action the overall bar and its label are hidden, and UpdateProgressUI
            // drives the action bar with the overall progress.
            if (InstallActionsCount == 1)
            {
                // Hide Overall Progress Label
                overallProgressBar.Visible = false;
                overallProgressLabel.Visible = false;
            }

            // Initalize action progress dictionaries
            _ActionRemainingTimeDictionary = new Dictionary<Guid, long?>();
            _ActionStartTimeDictionary = new Dictionary<Guid, long>();
            _ActionProgressDictionary = new Dictionary<Guid, float>();
            _ActionProgressMessage = new Dictionary<Guid, string>();

            foreach (var ia in _InstallActions)
            {
                // Initial estimates seed the remaining-time map;
                // OnEstimatedRemainingExecutionTimeUpdateObserved overwrites them later.
                _ActionRemainingTimeDictionary[ia.Id] = ia.InitialEstimatedExecutionTimeInSeconds;
                _ActionProgressDictionary[ia.Id] = 0f;
            }

            // Create timer
            _ElapsedTimeTimer = new System.Windows.Forms.Timer();
            // A Windows Forms timer raises Tick on the UI thread, so UpdateProgressUI takes its
            // direct path from there.
            _ElapsedTimeTimer.Interval = 1000;      // 1 second interval
            _ElapsedTimeTimer.Enabled = true;
            _ElapsedTimeTimer.Tick += new EventHandler(_ElapsedTimeTimer_Tick);

            // Initialize values
            _ElapsedTimeInSeconds = 0;
            _RecievedProgressUpdate = false;

            // Re-paint the UI
            Invalidate();

            // Create the cancellation and pause tokens
            _CancellationTokenSource = new CancellationTokenSource();
            _PauseTokenSource = new PauseTokenSource();

            // Create thread for running install actions
            _RunInstallActionsThread = new Thread(RunInstallActions);
            _RunInstallActionsThread.Start();
        }

        /// <summary>
        /// Increments elapsed time and updates corresponding time elapsed UI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ElapsedTimeTimer_Tick(object sender, EventArgs e)
        {
            // Elapsed time counts only the ticks while the timer runs, and it is stopped during
            // pauses and after cancel.
            _ElapsedTimeInSeconds++;
            UpdateProgressUI();
        }

        /// <summary>
        /// Runs all install actions in the list
        /// </summary>
        private void RunInstallActions()
        {
            // This runs on the worker thread created in OnSetActive and returns only after
            // InstallActionsCore and the 3-second hold.
            logger.OutputHeader("[InstallProgressControl] RunInstallActions", null, 3);

            // Allow intializing UI
            UpdateProgressUI();

            // Start timer
            _ElapsedTimeTimer.Start();

            // Run em
            InstallActionsCore.RunInstallActions(_InstallActions, ref _InstallationResult, _CancellationTokenSource, _PauseTokenSource, InstallAction_OnStart, CancelInstallActions, DisableCancelButtonAndWindowCloseButton, this);

            // Keep the page shown for a moment before moving on
            Thread.Sleep(3000);

            // This is set before GoNextPage so that CanMoveForward returns true instead of raising
            // the cancel confirmation.
            _ProgressCompleted = true;
            WizardUtilities.GetParentWizard(this).GoNextPage();
        }

        /// <summary>
        /// Implementation of observer's OnInternalCancelObserved. 
        /// 
        /// When observed, perform cancelation routine, by cancelling the installation.
        /// </summary>
        public void OnInternalCancelObserved(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { OnInternalCancelObserved(sender, e); }));
                return;
            }

            CancelInstallActions();
        }

        /// <summary>
        /// Implementation of observer's OnFilesInUseObserved. Shows the files in use dialog.
        /// </summary>
        public void OnFilesInUseObserved(object sender, FilesInUseEventArgs e)
        {
            if (InvokeRequired)
            {
                // This blocks the worker the same way ShowDialog does, so e.Result holds the
                // user's choice when the call returns.
                var result = BeginInvoke(new MethodInvoker(() => {
                    lock (this)
                    {
                        SetPaused(true);
                        OnFilesInUseObserved(sender, e);
                        SetPaused(false);
                    }
                }));
                EndInvoke(result);
                return;
            }

            // Show the FilesInUse Dialog, we pass a message to the constructor which has the message set based on the install action
            CoreForm dialog;

            // The Restart Manager variant is chosen by the event; both dialogs receive the same
            // application list.
            if (e.UseRestartManager)
            {
                dialog = new RMFilesInUseDialog();
                ((RMFilesInUseDialog)dialog).SetApplications(e.Applications);
            }
            else
            {
                dialog = new FilesInUseDialog();
                ((FilesInUseDialog)dialog).SetApplications(e.Applications);
            }
            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.RightToLeft = ParentForm.RightToLeft;
            dialog.UIColorStyle = WinFormsUtilities.GetCoreFormParent(this).UIColorStyle;
            e.Result = dialog.ShowDialog(ParentForm);
        }

        /// <summary>
        /// Updates the progress labels and bar
        /// </summary>
        private void UpdateProgressUI()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { UpdateProgressUI(); }));
                return;
            }

            // The overall figure only moves a bar forward, so a lower reported progress does not
            // make it jump back. The cast truncates, so 99.9 shows as 99. With one action, the
            // action bar carries the overall figure because the overall bar is hidden.
            if (InstallActionsCount == 1)
            {
                // Update single progress bar
                if (OverallProgress > actionProgressBar.Value)
                    actionProgressBar.Value = (int)OverallProgress;
            }
            else
            {
                // Update individual progress bar
                actionProgressBar.Value = (int)CurrentActionProgress;

                // Update overall progress bar
                if (OverallProgress > overallProgressBar.Value)
                    overallProgressBar.Value = (int)OverallProgress;
            }

            if (CurrentActionProgressMessage != null)
            {
                actionProgressLabel.Text = CurrentActionProgressMessage;
            }

            long? estimatedRemainingTime = RemainingTimeInSeconds;

            // Update elapsed time label
            var elapsedTimeHMS = GetHoursMinutesSeconds(_ElapsedTimeInSeconds);
            elapsedTimeValueLabel.Text = new TimeSpan(elapsedTimeHMS.Item1, elapsedTimeHMS.Item2, elapsedTimeHMS.Item3).ToString();

            // Update estimated remaining time label
            if (_ElapsedTimeInSeconds < 5 || !_RecievedProgressUpdate)
            {
                // The estimate stays hidden for the first 5 timer seconds and until any progress
                // update has arrived.
                remainingTimeValueLabel.Text = StringResolver.Resolve("SDE_CALCULATING_TIME");
            }
            else if (estimatedRemainingTime != null)
            {
                // Round to the nearest 5 secs, so that it won't jump around (because of the calculation)
                long roundedRemainingTime = (long)Math.Round((float)((float)estimatedRemainingTime / REMAINING_ROUND)) * REMAINING_ROUND;

                // The value is rounded to a multiple of 5: 78 s shows as 80 s and 12 s as 10 s.
                // Anything under 2.5 s rounds to 0 and is raised to 5, so a running install never
                // shows zero remaining.
                if (roundedRemainingTime < REMAINING_ROUND)
                    roundedRemainingTime = REMAINING_ROUND;

                var remainingTimeHMS = GetHoursMinutesSeconds(roundedRemainingTime);

                remainingTimeValueLabel.Text = new TimeSpan(remainingTimeHMS.Item1, remainingTimeHMS.Item2, remainingTimeHMS.Item3).ToString();
            }
            else
            {
                remainingTimeValueLabel.Text = StringResolver.Resolve("SDE_UNKNOWN");
            }
        }

        /// <summary>
        /// Implementation of observer's OnProgressUpdateObserved. 
        /// 
        /// When observed, recomputes for action progress, UI progress and measures progress of the install action.
        /// </summary>
        public void OnProgressUpdateObserved(object sender, ProgressUpdateEventArgs e)
        {
            // This is set before the sender check, so any update ends the calculating display,
            // even one whose sender is not an install action.
            _RecievedProgressUpdate = true;

            if (!(sender is IInstallAction))
                return;

            var currentAction = sender as IInstallAction;

            _ActionProgressDictionary[currentAction.Id] = e.Progress;

            // An empty text keeps the previous message rather than clearing the label.
            if(!string.IsNullOrEmpty(e.ProgressText))
                _ActionProgressMessage[currentAction.Id] = e.ProgressText;

            UpdateProgressUI();
        }

        /// <summary>
        /// Implementation of observer's OnEstimatedRemainingExecutionTimeUpdateObserved.
        /// </summary>
        public void OnEstimatedRemainingExecutionTimeUpdateObserved(object sender, EstimatedRemainingExecutionTimeUpdateEventArgs e)
        {
            var currentAction = sender as IInstallAction;
            if (currentAction == null)
                return;

            // A null here turns the total estimate into the unknown text until the action reports
            // a number again.
            _ActionRemainingTimeDictionary[currentAction.Id] = e.EstimatedRemainingExecutionTimeInSeconds;
        }

        /// <summary>
        /// Implementation of observer's OnProgressDetailsUpdateObserved. 
        /// 
        /// When observed, add the progress details update to the details textbox.
        /// </summary>
        public void OnProgressDetailsUpdateObserved(object sender, ProgressDetailsUpdateEventArgs e)
        {
            AddDetail(e.ProgressDetailsUpdate);
        }

        /// <summary>
        /// Implementation of observer's OnUIMessageObserved. 
        /// 
        /// When observed, show the message box.
        /// </summary>
        public void OnUIMessageObserved(object sender, ActionUIMessageEventArgs e)
        {
            ShowDialog(e);
        }

        /// <summary>
        /// Implementation of observer's OnCancellableUpdateObserved. 
        /// 
        /// Update the wizard's control to be disabled or enabled.
        /// </summary>
        public void OnCancellableUpdateObserved(object sender, CancellableUpdateEventArgs e)
        {
            // Next, which acts as Cancel here, and the window close button are enabled or disabled
            // together.
            var wizard = WizardUtilities.GetParentWizard(this);
            wizard.SetNextButtonState(e.IsCancellable);
            wizard.SetWindowCloseButtonState(e.IsCancellable);
        }

        /// <summary>
        /// Converts standard seconds to hours, minutes and seconds
        /// </summary>
        /// <param name="seconds"></param>
        /// <returns></returns>
        private Tuple<int, int, int> GetHoursMinutesSeconds(long seconds)
        {
            // Example: 3725 s gives 1 h, 2 min, 5 s.
            int hours = (int)Math.Floor((float)(seconds / 3600f));
            int minutes = Convert.ToInt16(Math.Floor((float)(seconds - (hours * 3600f))) / 60d);
            int secs = (int)(seconds - (hours * 3600) - (minutes * 60));

            return new Tuple<int, int, int>(hours, minutes, secs);
        }

        /// <summary>
        /// Disables the cancellation of installation. Blocks the current thread until cancel button is enabled.
        /// </summary>
        private void DisableCancelButtonAndWindowCloseButton()
        {
            // This blocks the calling thread, polling every 50 ms, until the wizard reports Next
            // disabled. It is handed to InstallActionsCore as a callback.
            var wizard = WizardUtilities.GetParentWizard(this);

            wizard.SetWindowCloseButtonState(false);
            wizard.SetNextButtonState(false);

            // Block thread if cancel button is still enabled
            while (wizard.GetNextButtonState())
            {
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// A lambda function that is supplied as an argument to Install action core.
        /// Sets the current running action , and gets the time when the action started.
        /// </summary>
        /// <param name="installAction"></param>
        private void InstallAction_OnStart(IInstallAction installAction)
        {
            // The start is recorded on the same timer-second clock that RemainingTimeInSeconds
            // subtracts from.
            _CurrentInstallActionId = installAction.Id;
            _ActionStartTimeDictionary[installAction.Id] = _ElapsedTimeInSeconds;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// The details box starts hidden. HideSelection is off so a restored selection stays
        /// visible without focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.overallProgressBar = new ProgressBar();
            this.overallProgressLabel = new Label();
            this.actionProgressLabel = new Label();
            this.actionProgressBar = new ProgressBar();
            this.showDetailsButton = new Button();
            this.installingProductnameLabel = new Label();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.elapsedTimeLabel = new Label();
            this.remainingTimeLabel = new Label();
            this.elapsedTimeValueLabel = new Label();
            this.remainingTimeValueLabel = new Label();
            this.detailsTextBox = new RichTextBox();
            this.installingProductnameFlowLayoutPanel = new FlowLayoutPanel();
            this.spinnerPictureBox = new PictureBox();
            this.tableLayoutPanel.SuspendLayout();
            this.installingProductnameFlowLayoutPanel.SuspendLayout();
            ((ISupportInitialize)(this.spinnerPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // overallProgressBar
            // 
            this.overallProgressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel.SetColumnSpan(this.overallProgressBar, 2);
            this.overallProgressBar.Location = new Point(1, 23);
            this.overallProgressBar.Margin = new Padding(1, 0, 1, 8);
            this.overallProgressBar.Name = "overallProgressBar";
            this.overallProgressBar.Size = new Size(484, 23);
            this.overallProgressBar.Style = ProgressBarStyle.Continuous;
            this.overallProgressBar.TabIndex = 1;
            // 
            // overallProgressLabel
            // 
            this.overallProgressLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel.SetColumnSpan(this.overallProgressLabel, 2);
            this.overallProgressLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.overallProgressLabel.Location = new Point(0, 0);
            this.overallProgressLabel.Margin = new Padding(0);
            this.overallProgressLabel.Name = "overallProgressLabel";
            this.overallProgressLabel.Size = new Size(486, 23);
            this.overallProgressLabel.TabIndex = 0;
            this.overallProgressLabel.Text = "SDE_OVERALL_PROGRESS";
            // 
            // actionProgressLabel
            // 
            this.actionProgressLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel.SetColumnSpan(this.actionProgressLabel, 2);
            this.actionProgressLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.actionProgressLabel.Location = new Point(0, 54);
            this.actionProgressLabel.Margin = new Padding(0);
            this.actionProgressLabel.Name = "actionProgressLabel";
            this.actionProgressLabel.Size = new Size(486, 23);
            this.actionProgressLabel.TabIndex = 2;
            this.actionProgressLabel.Text = "SDE_INSTALLATION_PROGRESS1";
            // 
            // actionProgressBar
            // 
            this.actionProgressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel.SetColumnSpan(this.actionProgressBar, 2);
            this.actionProgressBar.Location = new Point(1, 77);
            this.actionProgressBar.Margin = new Padding(1, 0, 1, 8);
            this.actionProgressBar.Name = "actionProgressBar";
            this.actionProgressBar.Size = new Size(484, 24);
            this.actionProgressBar.Style = ProgressBarStyle.Continuous;
            this.actionProgressBar.TabIndex = 3;
            // 
            // showDetailsButton
            // 
            this.showDetailsButton.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.showDetailsButton, 2);
            this.showDetailsButton.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.showDetailsButton.Location = new Point(0, 156);
            this.showDetailsButton.Margin = new Padding(0, 4, 0, 12);
            this.showDetailsButton.Name = "showDetailsButton";
            this.showDetailsButton.Size = new Size(154, 24);
            this.showDetailsButton.TabIndex = 8;
            this.showDetailsButton.Text = "SDE_SHOW_DETAILS1";
            this.showDetailsButton.UseVisualStyleBackColor = true;
            // 
            // installingProductnameLabel
            // 
            this.installingProductnameLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.installingProductnameLabel.AutoSize = true;
            this.installingProductnameLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.installingProductnameLabel.Location = new Point(30, 0);
            this.installingProductnameLabel.Margin = new Padding(5, 0, 0, 0);
            this.installingProductnameLabel.MinimumSize = new Size(0, 24);
            this.installingProductnameLabel.Name = "installingProductnameLabel";
            this.installingProductnameLabel.Size = new Size(207, 24);
            this.installingProductnameLabel.TabIndex = 0;
            this.installingProductnameLabel.Text = "SDE_INSTALLING_PRODUCTNAME";
            this.installingProductnameLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.elapsedTimeLabel, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.overallProgressLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.actionProgressLabel, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.overallProgressBar, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.actionProgressBar, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.remainingTimeLabel, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.showDetailsButton, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.elapsedTimeValueLabel, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.remainingTimeValueLabel, 1, 5);
            this.tableLayoutPanel.Controls.Add(this.detailsTextBox, 0, 7);
            this.tableLayoutPanel.Location = new Point(0, 36);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 8;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new Size(486, 477);
            this.tableLayoutPanel.TabIndex = 6;
            // 
            // elapsedTimeLabel
            // 
            this.elapsedTimeLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.elapsedTimeLabel.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.elapsedTimeLabel.Location = new Point(0, 109);
            this.elapsedTimeLabel.Margin = new Padding(0);
            this.elapsedTimeLabel.Name = "elapsedTimeLabel";
            this.elapsedTimeLabel.Size = new Size(130, 20);
            this.elapsedTimeLabel.TabIndex = 4;
            this.elapsedTimeLabel.Text = "SDE_ELAPSED_TIME";
            // 
            // remainingTimeLabel
            // 
            this.remainingTimeLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.remainingTimeLabel.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.remainingTimeLabel.Location = new Point(0, 132);
            this.remainingTimeLabel.Margin = new Padding(0);
            this.remainingTimeLabel.Name = "remainingTimeLabel";
            this.remainingTimeLabel.Size = new Size(130, 20);
            this.remainingTimeLabel.TabIndex = 6;
            this.remainingTimeLabel.Text = "SDE_REMAINING_TIME";
            // 
            // elapsedTimeValueLabel
            // 
            this.elapsedTimeValueLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.elapsedTimeValueLabel.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.elapsedTimeValueLabel.Location = new Point(130, 109);
            this.elapsedTimeValueLabel.Margin = new Padding(0);
            this.elapsedTimeValueLabel.Name = "elapsedTimeValueLabel";
            this.elapsedTimeValueLabel.Size = new Size(356, 23);
            this.elapsedTimeValueLabel.TabIndex = 5;
            // 
            // remainingTimeValueLabel
            // 
            this.remainingTimeValueLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.remainingTimeValueLabel.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.remainingTimeValueLabel.Location = new Point(130, 132);
            this.remainingTimeValueLabel.Margin = new Padding(0);
            this.remainingTimeValueLabel.Name = "remainingTimeValueLabel";
            this.remainingTimeValueLabel.Size = new Size(356, 20);
            this.remainingTimeValueLabel.TabIndex = 7;
            // 
            // detailsTextBox
            // 
            this.detailsTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.detailsTextBox.BackColor = Color.White;
            this.detailsTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.tableLayoutPanel.SetColumnSpan(this.detailsTextBox, 2);
            this.detailsTextBox.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.detailsTextBox.HideSelection = false;
            this.detailsTextBox.Location = new Point(1, 192);
            this.detailsTextBox.Margin = new Padding(1, 0, 1, 0);
            this.detailsTextBox.Name = "detailsTextBox";
            this.detailsTextBox.ReadOnly = true;
            this.detailsTextBox.ScrollBars = RichTextBoxScrollBars.ForcedVertical;
            this.detailsTextBox.ShowSelectionMargin = true;
            this.detailsTextBox.Size = new Size(484, 285);
            this.detailsTextBox.TabIndex = 9;
            this.detailsTextBox.Text = "";
            this.detailsTextBox.Visible = false;
            // 
            // installingProductnameFlowLayoutPanel
            // 
            this.installingProductnameFlowLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.installingProductnameFlowLayoutPanel.Controls.Add(this.spinnerPictureBox);
            this.installingProductnameFlowLayoutPanel.Controls.Add(this.installingProductnameLabel);
            this.installingProductnameFlowLayoutPanel.Location = new Point(0, 0);
            this.installingProductnameFlowLayoutPanel.Margin = new Padding(0);
            this.installingProductnameFlowLayoutPanel.Name = "installingProductnameFlowLayoutPanel";
            this.installingProductnameFlowLayoutPanel.Size = new Size(486, 33);
            this.installingProductnameFlowLayoutPanel.TabIndex = 0;
            // 
            // spinnerPictureBox
            // 
            this.spinnerPictureBox.Image = Resources.BusyClockFade32;
            this.spinnerPictureBox.Location = new Point(0, 0);
            this.spinnerPictureBox.Margin = new Padding(0);
            this.spinnerPictureBox.Name = "spinnerPictureBox";
            this.spinnerPictureBox.Size = new Size(25, 25);
            this.spinnerPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.spinnerPictureBox.TabIndex = 2;
            this.spinnerPictureBox.TabStop = false;
            // 
            // InstallProgressControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.installingProductnameFlowLayoutPanel);
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new Padding(0);
            this.Name = "InstallProgressControl";
            this.Size = new Size(486, 513);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.installingProductnameFlowLayoutPanel.ResumeLayout(false);
            this.installingProductnameFlowLayoutPanel.PerformLayout();
            ((ISupportInitialize)(this.spinnerPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
