using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using Obrefen.Installer.Platform.Core.UI;
using Obrefen.Installer.Platform.Core.UI.Templates;
using Obrefen.Installer.Platform.Core.UI.Controls;
using Obrefen.Installer.Platform.Core.UI.Installer.Base;
using Obrefen.Installer.Platform.Core.UI.Templaes;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core.UI.Installer.Wizard
{
    /// <summary>
    /// Core class for Wizard. Used by Installer to house all the WizardPages with their different view states and events.
    /// </summary>
    public partial class Wizard : CoreForm, IWizard
    {
        /// <value>
        /// Property storing the next wizard page.
        /// </value>
        public WizardPageBase NextPage { get; set; }

        /// <value>
        /// Property storing the page to move back on.
        /// </value>
        public WizardPageBase BackPage { get; set; }

        /// <value>
        /// Property methods current wizard page.
        /// </value>
        public WizardPageBase CurrentPage { get; set; }

        /// <value>
        /// Property methods to help retrieve pagecount in collection.
        /// </value>
        public int PageCount
        {
            get
            {
                // Zero until SetPages is called.
                if (_WizardPages == null)
                    return 0;
                return _WizardPages.Count;
            }
        }


        #region Private

        // List of wizard pages associated with the wizard.
        private List<WizardPageBase> _WizardPages;

        // A stack of back pages that are visited. Helps with the handling of back button enablement for branching scenarios.
        private Stack<WizardPageBase> _BackStack = new Stack<WizardPageBase>();

        // PictureBox for SelectedPageDot. Displayed on the side panel of the wizard to differentiated between the current wizard page and rest of pages.
        private PictureBox SelectedPageDot;

        /// <summary>
        /// Keyed by culture LCID; replaced whole by SetReadmeResources.
        /// </summary>
        private Dictionary<int, Tuple<System.Reflection.Assembly, string>> ReadmeResources = new Dictionary<int, Tuple<System.Reflection.Assembly, string>>();

        /// <summary>
        /// Set once the temp folder exists and never cleared, so later clicks reuse the same file.
        /// </summary>
        private string ReadmeFile;
        /// <summary>
        /// Cleared by the Exited handler so the next click starts a new notepad.
        /// </summary>
        private Process ReadmeProcess;

        #endregion


        #region Constants

        const int WM_SETREDRAW = 0x000B;

        const uint SW_RESTORE = 9;
        /// <summary>
        /// System menu command for Close; greying it disables the title-bar close button.
        /// </summary>
        const int SC_CLOSE = 0xF060;

        #endregion

        #region Imports

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

        [DllImport("user32.dll")]
        static extern int ShowWindow(IntPtr hWnd, uint Msg);

        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        /// <summary>
        /// uEnable 0 enables the item and 1 greys it, looked up by command id.
        /// </summary>
        [DllImport("user32")]
        static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);

        #endregion

        #region Constructor

        public Wizard()
        {
            InitializeComponent();

            // Load activates page 0, so SetPages must have been called with at least one page
            // before the form is shown.
            this.Load += Wizard_Load;
            this.FormClosing += Wizard_FormClosing;
            this.wizardButtonPanel.Paint += WizardButtonPanel_Paint;
            this.wizardReadmeButtonPanel.Paint += WizardButtonPanel_Paint;
            this.navigationPanel.Paint += WizardNavigationPanel_Paint;

            this.DoubleBuffered = true;

            // Shown only when SetReadmeResources finds a readme for the UI culture.
            readmeButton.Visible = false;
        }

        /// <summary>
        /// Every page gets OnWizardClosing first, and any page may cancel. Confirmation is asked
        /// only if none did, and OnWizardClose runs only once the close is final. Needs SetPages to
        /// have been called and a current page.
        /// </summary>
        private void Wizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (WizardPageBase wizardPage in _WizardPages)
            {
                wizardPage.OnWizardClosing(sender, e);
            }

            if (!e.Cancel)
            {
                // Checks the current page and see if we need to confirm the close action before proceeding.
                if (CurrentPage.RequireCloseConfirmation)
                {
                    // Any answer other than Yes keeps the window open.
                    if (CloseConfirmation() != System.Windows.Forms.DialogResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                if (!e.Cancel)
                {
                    foreach (WizardPageBase wizardPage in _WizardPages)
                    {
                        wizardPage.OnWizardClose();
                    }
                }
            }
        }

        #endregion


        #region Methods


        // Helper function to simplify OnClose events.
        public DialogResult CloseConfirmation(Form activeWindow = null)
        {
            // Sets the active UI Window for proper theme support.
            IUIInterface activeUIWindow = this as IUIInterface;

            // Theme comes from activeWindow only if it implements IUIInterface, otherwise from the
            // wizard. The dialog owner is activeWindow when given.
            if (activeWindow != null && activeWindow is IUIInterface)
            {
                activeUIWindow = activeWindow as IUIInterface;
            }

            // Shows close confirmation.
            if (activeWindow != null)
            {
                return WizardUtilities.RequestGenericCloseConfirmation(activeUIWindow, activeWindow);
            }
            return WizardUtilities.RequestGenericCloseConfirmation(activeUIWindow, this);
        }


        // Draws the divider for the wizard buttons panels dynamically based on the width of the parent container (form).
        private void WizardButtonPanel_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(new Pen(UIConstants.DividerColor, 1), new Point(0, 0), new Point(((Control)sender).Width, 0));
        }

        // Draws the border for the navigation panel dynamically based on the size of the panel.
        private void WizardNavigationPanel_Paint(object sender, PaintEventArgs e)
        {
            // Width - 1 keeps the right edge inside the panel. With Height the bottom edge falls
            // just outside, so only the top and sides show.
            e.Graphics.DrawRectangle(new Pen(UIConstants.DividerColor, 1), 0, 0, ((Control)sender).Width - 1, ((Control)sender).Height);
        }

        // Initialize the wizard. Define the starting point & the background color for the navigation panel.
        private void Wizard_Load(object sender, EventArgs e)
        {
            // Sets the side banner image based on the current theme setting.
            navigationPanel.BackgroundImage = (Image)UIColorStyleResources.GetSideBannerFromStyle(UIColorStyle, navigationPanel.Size, true);

            // Sets the active page to the first page.
            SetActivePage(0);
        }

        // Sets the wizard pages.
        public void SetPages(List<WizardPageBase> wizardPages)
        {
            // Sets the internal reference
            _WizardPages = wizardPages;

            // Keeps the caller's list itself, so AddWizardPage and RemoveWizardPage also change
            // that list.
            foreach (WizardPageBase wizardPage in wizardPages)
            {
                // Adds the wizard pages to the wizard form as controls.
                wizardPageContent.Controls.Add(wizardPage);

                // Resizes and hides them at the start of the wizard.
                wizardPage.Dock = DockStyle.Fill;
                // All pages start hidden; SetActivePage shows one at a time.
                wizardPage.Hide();
            }

            // Repaints the wizard and resizes the elements in the wizard.
            UpdateWizardPagesControl();
        }

        // Checks if the passed in wizard page exists in the wizard pages collection.
        public bool HasPage(WizardPageBase wizardPage)
        {
            return _WizardPages.Contains(wizardPage);
        }

        // Gets the wizard page control at the passed in index.
        public WizardPageBase GetPageAt(int index)
        {
            return _WizardPages.ElementAt(index);
        }

        // Filters and returns the list of wizard pages casted in the type param: T.
        public List<T> GetPagesOfType<T>() where T : WizardPageBase
        {
            List<T> returnData = new List<T>();

            foreach (WizardPageBase wizardPage in _WizardPages)
            {
                if (wizardPage is T)
                {
                    returnData.Add((T)wizardPage);
                }
            }

            return returnData;
        }

        // Gets the index of the passed in wizard page from the wizard pages collection.
        public int GetPageIndex(WizardPageBase wizardPage)
        {
            return _WizardPages.IndexOf(wizardPage);
        }

        // Takes a passed in wizard page (UserControl) and inserts it into the wizard pages collection at the index specified (pageIndex)
        // This method will add the wizard page control to the wizard form control collection as well and resize it to fit the wizard form content panel.
        public void AddWizardPage(WizardPageBase wizardPage, int pageIndex)
        {
            // pageIndex may be 0..Count. NextPage is only recomputed in SetActivePage, so a page
            // inserted right after the current one is not reached by GoNextPage until a page is
            // activated again.
            _WizardPages.Insert(pageIndex, wizardPage);
            this.wizardPageContent.Controls.Add(wizardPage);

            wizardPage.Dock = DockStyle.Fill;
            UpdateWizardPagesControl();
        }

        // Takes a passed in index and removes it from the wizard pages collection
        // This method will remove the wizard page control from the wizard form control collection as well as remove it from the wizard form content panel.
        public void RemoveWizardPage(int pageIndex)
        {
            // Read before RemoveAt so the control can still be taken out of the content panel.
            WizardPageBase wizardPage = _WizardPages[pageIndex];
            _WizardPages.RemoveAt(pageIndex);
            this.wizardPageContent.Controls.Remove(wizardPage);

            // Takes the removed page's label out of the navigation panel too.
            Control navigationPageLabel = navigationFlowLayoutPanel.Controls.Cast<Control>().Where(c => c.Tag == wizardPage).FirstOrDefault();
            if (navigationPageLabel != null)
            {
                navigationFlowLayoutPanel.Controls.Remove(navigationPageLabel);
                navigationPageLabel.Dispose();
            }

            UpdateWizardPagesControl();
        }

        // Method to help repaint the wizard pages within the control.
        // The intent of this method is to synchronize all the wizard page states within the wizard pages collection. It makes sure
        // controls that were added (AddWizardPage) to the wizard are readjusted within the control collection properly.
        // This method make sure the wizard form navigation pages are repainted and the ones removed (RemoveWizardPage) are synchronized as well.
        private void UpdateWizardPagesControl()
        {
            // Stops the panel painting while labels change. It must be paired with the true
            // message below, or the panel stops repainting.
            SendMessage(navigationFlowLayoutPanel.Handle, WM_SETREDRAW, false, 0);

            foreach (WizardPageBase wizardPage in _WizardPages)
            {
                // Labels are matched to pages by Tag reference, giving one label per page.
                Control designerNavigationPage = navigationFlowLayoutPanel.Controls.Cast<Control>().Where(c => c.Tag == wizardPage).FirstOrDefault();
                // Never pages get no label. OnlyWhenNavigatedTo pages show only while current or
                // on the back stack, so going back past one hides its label again.
                if (wizardPage.ShowPageName == WizardPageBase.ShowPageNameSetting.Never ||
                    (wizardPage.ShowPageName == WizardPageBase.ShowPageNameSetting.OnlyWhenNavigatedTo && wizardPage != CurrentPage && !_BackStack.Contains(wizardPage)))
                {
                    // Hide it
                    if (designerNavigationPage != null)
                    {
                        ((Label)designerNavigationPage).Hide();
                    }
                }
                else
                {
                    Label navigationPageLabel = null;
                    if (designerNavigationPage != null)
                    {
                        navigationPageLabel = (Label)designerNavigationPage;
                    }
                    else
                    {
                        // Width is panel width minus horizontal padding, e.g. 200 - 15 = 185 with
                        // the designer values. AutoSize then fits the text, never narrower than
                        // 120.
                        navigationPageLabel = new Label();
                        navigationPageLabel.Size = new Size(navigationFlowLayoutPanel.Width - (navigationFlowLayoutPanel.Padding.Left + navigationFlowLayoutPanel.Padding.Right), 22);
                        navigationPageLabel.MinimumSize = new Size(120, 0);
                        navigationPageLabel.AutoSize = true;
                        navigationPageLabel.Padding = new Padding(0, 4, 0, 4);
                        navigationPageLabel.Tag = wizardPage;

                        navigationPageLabel.ForeColor = Color.White;

                        // The back color of the label is transparent in both Default and Custom modes (we do not set a background color on the navigation panel in custom mode).
                        navigationPageLabel.BackColor = Color.Transparent;

                        navigationPageLabel.TextAlign = ContentAlignment.MiddleLeft;
                        navigationFlowLayoutPanel.Controls.Add(navigationPageLabel);
                    }

                    navigationPageLabel.Text = wizardPage.StringResolver.Resolve(wizardPage.PageName);

                    if (wizardPage == CurrentPage)
                    {
                        navigationPageLabel.Font = new Font(UIConstants.RegularFont, FontStyle.Bold);
                    }
                    else
                    {
                        navigationPageLabel.Font = new Font(UIConstants.RegularFont, FontStyle.Regular);
                    }

                    navigationPageLabel.Show();
                    // Reorders labels by page index so a page inserted later appears in its place,
                    // not at the end.
                    navigationFlowLayoutPanel.Controls.SetChildIndex(navigationPageLabel, GetPageIndex(wizardPage));
                }
            }

            // Draws the dot on the left of the current step in the navigation panel.
            if (SelectedPageDot == null)
            {
                // Creates the selected page dot and sets to initialize.
                int SelectedPageDotSize = 7;

                // 7x7 bitmap with a 6x6 ellipse so the edge pixels are not clipped. It is created
                // once and reused for every update.
                Bitmap bitmap = new Bitmap(SelectedPageDotSize, SelectedPageDotSize);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    using (Brush brush = new SolidBrush(Color.White))
                    {
                        graphics.FillEllipse(brush, 0, 0, SelectedPageDotSize - 1, SelectedPageDotSize - 1);
                    }
                }

                SelectedPageDot = new PictureBox();

                SelectedPageDot.BackColor = Color.Transparent;
                SelectedPageDot.Image = bitmap;

                // Parented to navigationPanel, not to the flow panel, so its position is in
                // navigationPanel coordinates. That is why top adds the flow panel's Y.
                SelectedPageDot.Parent = this.navigationPanel;
                SelectedPageDot.Size = new Size(SelectedPageDotSize, SelectedPageDotSize);

                SelectedPageDot.BringToFront();
            }

            // Checks to see if the selected page dot exists and set its location.
            if (navigationFlowLayoutPanel.Controls != null)
            {
                // The dot follows the current page's label and is hidden when that page has no
                // label.
                Label navigationPageLabel = navigationFlowLayoutPanel.Controls.Cast<Control>().Where(c => c.Tag == CurrentPage).FirstOrDefault() as Label;
                if (navigationPageLabel != null)
                {
                    int right;

                    if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                    {
                        // Right-to-left puts the dot 16 px inside the flow panel's right edge;
                        // left-to-right puts it 10 px left of the label.
                        right = navigationFlowLayoutPanel.Right - 16;
                    }
                    else
                    {
                        right = navigationPageLabel.Location.X - 10;
                    }

                    // Set at the vertical middle of the current page label.
                    int top = navigationPageLabel.Location.Y - 2 + (navigationPageLabel.Height / 2) + navigationFlowLayoutPanel.Location.Y;

                    // Example: a 22 px label at Y 0 in a flow panel at Y 15 gives top = 0 - 2 + 11
                    // + 15 = 24. Only the location is applied; the dot keeps its 7x7 size.
                    Rectangle rect = new Rectangle(new Point(right, top), new Size(navigationPageLabel.Height/4, navigationPageLabel.Height/4));

                    SelectedPageDot.Location = rect.Location;
                    SelectedPageDot.Show();
                }
                else
                {
                    SelectedPageDot.Hide();
                }
            }
            else
            {
                SelectedPageDot.Hide();
            }

            // Re-enabling redraw does not repaint by itself, hence the Refresh.
            SendMessage(navigationFlowLayoutPanel.Handle, WM_SETREDRAW, true, 0);
            navigationFlowLayoutPanel.Refresh();
        }

        // Overridden method from IWizard interface. Directly sets active page while passing in the wizard page collection index.
        public void SetActivePage(int index)
        {
            SetActivePage(_WizardPages[index]);
        }

        // Sets a active page for the wizard form. Makes sure that the page passed in is set accordingly with the correct page
        // configurations such as, back, next, cancel buttons etc.
        public void SetActivePage(WizardPageBase wizardPage)
        {
            // Makes sure the next button of the wizard is hidden/shown based on the configuration of the current page.
            if (!string.IsNullOrEmpty(wizardPage.NextButtonText))
            {
                // A control allows one binding per property, so the old Text binding must go
                // before a new one is added.
                this.nextButton.DataBindings.Clear();

                // Bound to the page, so a later change to NextButtonText can update the button if
                // the page raises change notification.
                Binding nextButtonDataBinding = new Binding("Text", wizardPage, "NextButtonText");
                // Format runs on every push to the button, so the button always shows the resolved
                // text, not the raw value.
                nextButtonDataBinding.Format += (sender, args) => {
                    // Resolves the string set by the wizard page.
                    args.Value = wizardPage.StringResolver.Resolve(args.Value.ToString());
                };

                this.nextButton.DataBindings.Add(nextButtonDataBinding);

                this.nextButton.Show();
            }
            else
            {
                // Empty text hides the button outright.
                this.nextButton.Hide();
            }

            // Makes sure the back button of the wizard is hidden/shown based on the configuration of the current page.
            if (!string.IsNullOrEmpty(wizardPage.BackButtonText))
            {
                this.backButton.DataBindings.Clear();

                Binding backButtonDataBinding = new Binding("Text", wizardPage, "BackButtonText");
                backButtonDataBinding.Format += (sender, args) => {
                    // Resolves the string set by the wizard page.
                    args.Value = wizardPage.StringResolver.Resolve(args.Value.ToString());
                };

                this.backButton.DataBindings.Add(backButtonDataBinding);

                this.backButton.Show();
            }
            else
            {
                this.backButton.Hide();
            }

            // Makes sure the cancel button of the wizard is hidden/shown based on the configuration of the current page.
            if (!string.IsNullOrEmpty(wizardPage.CancelButtonText))
            {
                this.cancelButton.DataBindings.Clear();

                Binding cancelButtonDataBinding = new Binding("Text", wizardPage, "CancelButtonText");
                cancelButtonDataBinding.Format += (sender, args) => {
                    // Resolves the string set by the wizard page.
                    args.Value = wizardPage.StringResolver.Resolve(args.Value.ToString());
                };

                this.cancelButton.DataBindings.Add(cancelButtonDataBinding);

                this.cancelButton.Show();
            }
            else
            {
                this.cancelButton.Hide();
            }

            // Sets the wizard page title and subtitle based on the configuration of the current page.
            if (!string.IsNullOrEmpty(wizardPage.PageTitle))
            {
                // Titles use the wizard's resolver, while buttons use the page's.
                this.wizardPageTitle.titleLabel.Text = this.StringResolver.Resolve(wizardPage.PageTitle);
                this.wizardPageTitle.titleLabel.Show();
                this.wizardPageTitle.titleLabel.Refresh();
            }
            else
            {
                this.wizardPageTitle.titleLabel.Hide();
            }

            if (!string.IsNullOrEmpty(wizardPage.PageSubTitle))
            {
                this.wizardPageTitle.subtitleLabel.Text = this.StringResolver.Resolve(wizardPage.PageSubTitle);
                this.wizardPageTitle.subtitleLabel.Show();
                this.wizardPageTitle.subtitleLabel.Refresh();
            }
            else
            {
                this.wizardPageTitle.subtitleLabel.Hide();
            }

            // Before we proceed with moving to the next page. Make sure the current page is hidden. If this is the first page, CurrentPage will be null.
            if (CurrentPage != null)
            {
                // Hide the old page before showing the new one. This is null only on first
                // activation.
                CurrentPage.Hide();
            }

            // Then move on to the next page.
            wizardPage.BringToFront();
            wizardPage.Show();

            // Makes sure the state of the UI is properly set on the wizard buttons.
            SetNextButtonState(true);
            // Buttons are re-enabled before OnSetActive so that any state the page sets there
            // wins.
            SetBackButtonState(true);
            SetCancelButtonState(true);

            // Makes sure the close window X button is enabled.
            SetWindowCloseButtonState(true);

            // Reset the pages.
            CurrentPage = wizardPage;
            // NextPage and BackPage are reset here and recomputed below. They are set before
            // OnSetActive, so a page can overwrite either one there for branching.
            NextPage = null;
            BackPage = null;

            // Sets up NextPage and BackPage.
            int currentPageIndex = GetPageIndex(CurrentPage);

            // Example: with 5 pages and the current page at index 4, nextPageIndex is 5, which is
            // not below 5, so NextPage stays null and GoNextPage closes the wizard.
            int nextPageIndex = currentPageIndex + 1;
            if (nextPageIndex < _WizardPages.Count)
            {
                NextPage = _WizardPages[nextPageIndex];
            }

            // Based on the back stack. Finds the back page to move back on.
            if (_BackStack != null && _BackStack.Count > 0)
            {
                // Back goes to the page we actually came from, not to index - 1.
                BackPage = _BackStack.Peek();
            }

            // Hides the back button if at the start of wizard. 
            if (currentPageIndex == 0)
            {
                // Index 0 hides the back button even when BackButtonText is set and the back stack
                // is not empty.
                this.backButton.Hide();
            }

            // Calls the current wizard page's OnSetActive() and OnActivated events.
            // The intent here is for the wizard pages to manage and take care of the actions they need to. For example,
            // changing the back, next, cancel button context or cancel the processing of the page etc.
            CurrentPage.OnSetActive();

            // OnActivated is an optional delegate.
            if (CurrentPage.OnActivated != null)
                CurrentPage.OnActivated();

            // Invalidates the current control to repaint it.
            wizardPage.Invalidate();

            // Synchronizes specific indexes in the wizard page control collection. The intent here is to
            // make sure the wizard pages are in their proper sequencing when the form is being updated/refreshed.
            UpdateWizardPagesControl();

            // Focus goes to the page if it takes tab focus, else to the first visible, enabled
            // button in the order readme, back, next, cancel.
            if (CurrentPage.TabStop)
            {
                CurrentPage.Focus();
            }
            else if (readmeButton.Visible && readmeButton.Enabled)
            {
                readmeButton.Focus();
            }
            else if (backButton.Visible && backButton.Enabled)
            {
                backButton.Focus();
            }
            else if (nextButton.Visible && nextButton.Enabled)
            {
                nextButton.Focus();
            }
            else
            {
                cancelButton.Focus();
            }
        }

        // The next method is overridden from the IWizard interface. In this method, we look to see if we can move to the next page
        // by checking the CanMoveForward boolean which determines if we are allowed to move to the next wizard page.
        // If yes, we move to the next page by setting the active page to the NextPage.
        public void GoNextPage()
        {
            // Invoke is synchronous: a worker thread calling this waits until the UI thread has
            // finished the page change.
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    GoNextPage();
                }));
                return;
            }

            // When the page forbids moving, nothing runs, not even OnMoveForward.
            if (CurrentPage.CanMoveForward)
            {
                if (CurrentPage.OnMoveForward != null)
                {
                    // Runs before NextPage is read, so the page can set NextPage here to branch,
                    // or set it to null to end the wizard.
                    CurrentPage.OnMoveForward();
                }

                if (NextPage == null)
                {
                    // Close passes through FormClosing, which may ask for confirmation or cancel.
                    Close();
                    return;
                }

                // Pushed before SetActivePage so the new page finds the current one as its
                // BackPage.
                _BackStack.Push(CurrentPage);
                SetActivePage(NextPage);
            }
        }

        // Just like the GoNextPage(), this method will determine if we can move back to a previous wizard page.
        // This method, determines if we have any back stack history and moves to that page.
        public void GoBackPage()
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    GoBackPage();
                }));
                return;
            }

            if (CurrentPage.CanMoveBackward)
            {
                if (CurrentPage.OnMoveBackward != null)
                {
                    CurrentPage.OnMoveBackward();
                }

                // OnMoveBackward has already run, but with no back page there is nowhere to go.
                if (BackPage == null)
                {
                    return;
                }

                // Only keep pages in _BackStack which have each other pages as history.
                if (_BackStack.Contains(BackPage))
                {
                    // Pops up to and including BackPage, so history stays consistent when a page
                    // jumps back further than one step. E.g. stack A,B,C with C on top and
                    // BackPage B pops C and then B, leaving A as the new BackPage. When BackPage
                    // is not on the stack, the stack is left as it is.
                    WizardPageBase page = _BackStack.Pop();

                    while (page != BackPage)
                    {
                        page = _BackStack.Pop();
                    }
                }

                SetActivePage(BackPage);
            }
        }


        // Form buttons onclick event handlers. The following code below is simply calling the interface methods.
        private void nextButton_Click(object sender, EventArgs e)
        {
            GoNextPage();
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            GoBackPage();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Same closing path as the window's close button, including confirmation.
            this.Close();
        }


        private void readmeButton_Click(object sender, EventArgs e)
        {
            if (ReadmeFile == null)
            {
                try
                {
                    // A fresh GUID folder under temp is used for each extraction.
                    string readmeDirectory = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + System.IO.Path.DirectorySeparatorChar.ToString());
                    if (System.IO.Directory.Exists(readmeDirectory))
                    {
                        try
                        {
                            System.IO.Directory.Delete(readmeDirectory, true);
                        }
                        catch
                        {
                        }
                    }

                    System.IO.Directory.CreateDirectory(readmeDirectory);

                    ReadmeFile = System.IO.Path.Combine(readmeDirectory, "ReadMe.txt");
                    logger.Output("[Wizard] Extracting readme to " + ReadmeFile);

                    // Find the readme resource for the current culture.
                    Tuple<System.Reflection.Assembly, string> readme = ReadmeResources[UICultureInfo.LCID];
                    string readmeText;
                    // Missing culture keys or resource names throw, and the catch below handles
                    // them. The button is only shown when the key existed in SetReadmeResources.
                    using (System.IO.Stream resourceStream = readme.Item1.GetManifestResourceStream(readme.Item2))
                    {
                        using (System.IO.StreamReader readmeStream = new System.IO.StreamReader(resourceStream))
                        {
                            readmeText = readmeStream.ReadToEnd();
                        }
                    }
                    System.IO.File.WriteAllText(ReadmeFile, readmeText);
                }
                catch (Exception ex)
                {
                    // Failure is only logged; notepad is still started below with whatever
                    // ReadmeFile holds.
                    logger.OutputError("[Wizard] Could not extract readme resource: " + ex.Message);
                }
            }

            bool startNew = false;
            // Try to focus on existing
            if (ReadmeProcess != null)
            {
                try
                {
                    // Reading MainWindowHandle throws once the process has exited, which leads to
                    // starting a new one.
                    ShowWindow(ReadmeProcess.MainWindowHandle, SW_RESTORE);
                    SetForegroundWindow(ReadmeProcess.MainWindowHandle);
                }
                catch (Exception ex)
                {
                    logger.OutputError("[Wizard] Could not focus existing readme process: " + ex.Message);
                    startNew = true;
                }
            }
            else
            {
                startNew = true;
            }

            if (startNew)
            {
                // Open notepad
                logger.Output("[Wizard] Starting readme process: " + ReadmeFile);
                ReadmeProcess = new Process();
                ReadmeProcess.StartInfo.FileName = "notepad.exe";
                ReadmeProcess.StartInfo.Arguments = ReadmeFile;
                ReadmeProcess.Exited += ReadmeProcess_Exited;
                // Without this, Exited never fires and ReadmeProcess would never be cleared. With
                // no SynchronizingObject, Exited is raised on a thread-pool thread.
                ReadmeProcess.EnableRaisingEvents = true;
                ReadmeProcess.Start();
            }
        }

        private void ReadmeProcess_Exited(object sender, System.EventArgs e)
        {
            ReadmeProcess = null;
        }

        public void SetReadmeResources(Dictionary<int, Tuple<System.Reflection.Assembly, string>> readmeResources)
        {
            ReadmeResources = readmeResources;

            // Visibility is decided once, for the culture current at this call.
            if (ReadmeResources.ContainsKey(UICultureInfo.LCID))
            {
                readmeButton.Visible = true;
            }
            else
            {
                readmeButton.Visible = false;
            }
        }


        // Gets the enabled value of the next button.
        public bool GetNextButtonState()
        {
            return nextButton.Enabled;
        }

        // Sets the next button state to enabled or disabled.
        public void SetNextButtonState(bool enabled)
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    SetNextButtonState(enabled);
                }));
                return;
            }

            nextButton.Enabled = enabled;
        }

        // Gets the enabled value of the previous button.
        public bool GetBackButtonState()
        {
            return backButton.Enabled;
        }

        // Sets the previous button state to enabled or disabled.
        public void SetBackButtonState(bool enabled)
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    SetBackButtonState(enabled);
                }));
                return;
            }

            backButton.Enabled = enabled;
        }

        // Gets the enabled value of the cancel button.
        public bool GetCancelButtonState()
        {
            return cancelButton.Enabled;
        }

        // Sets the cancel button state to enabled or disabled.
        public void SetCancelButtonState(bool enabled)
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    SetCancelButtonState(enabled);
                }));
                return;
            }

            cancelButton.Enabled = enabled;
        }


        // Sets the window close button state enabled or disabled. This helps prevent a user from forcefully closing the wizard window.
        public void SetWindowCloseButtonState(bool enabled)
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    SetWindowCloseButtonState(enabled);
                }));
                return;
            }

            // Reading Handle creates the window handle if it does not exist yet.
            IntPtr sysMenu = GetSystemMenu(this.Handle, false);
            // Affects only the title-bar close command; the cancel button and Close() still close
            // the form.
            EnableMenuItem(sysMenu, SC_CLOSE, (uint)(enabled ? 0 : 1));
        }

        #endregion

        #region Methods not in Designer

        // Overridden the dispose method to gracefully dispose of all the unused resources assocated with this control.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


    }
}
