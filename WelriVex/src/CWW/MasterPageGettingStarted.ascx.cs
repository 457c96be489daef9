namespace Obrefen.CWW
{
    using System;
    using System.Web;
    using Obrefen.CWW.CWWLib;
    using Obrefen.Gardetra.WidgetsServerControls;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Frame for the getting-started wizard steps: titles the step, shows skip, continue and cancel
    /// buttons, and carries the query string from step to step.
    /// </summary>
    public class MasterPageGettingStarted : Obrefen.CWW.CWWBaseControl
    {
        protected MasterPageTitleMainFrame mTSW;
        protected PlaceHolder phContentGStarted;
        protected gettingStartedHide gettingStartedHide;
        protected StyledButton btnSkip;
        protected StyledButton btnContinue;
        protected StyledButton btnCancel;

        /// <summary>
        /// A public delegate field rather than an event; a handler can set CancelNavigation to stop
        /// the default continue behaviour.
        /// </summary>
        public GettingStartedWizardEventHandler ContinueClick;

        public PlaceHolder Content
        {
            get { return phContentGStarted; }
        }

        private string m_title = "";
        public string Title
        {
            set { m_title = value; mTSW.Title = value; }
        }

        private string m_nextPage;
        public string NextPage
        {
            get { return m_nextPage; }
            set { m_nextPage = value; }
        }

        private bool m_finishedPage;
        public bool FinishedPage
        {
            set { m_finishedPage = value; }
        }
        
        private bool m_showHideDialogue;
        public bool ShowHideDialogue
        {
            set { m_showHideDialogue = value; }
        }
        
        public bool CheckHideDialogue
        {
            get { return this.gettingStartedHide.Checked; }
            set { this.gettingStartedHide.Checked = value; }
        }
        
        
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // m_title holds a resource key; the shown title is the localized "getting started"
            // text followed by the localized step name.
            mTSW.Title = string.Format("{0}: {1}", LangObject.getString(this.LangID, "SDE_GETTING_STARTED"), this.LangObject.getString(this.LangID, m_title));

            // With no "tab" query value the wizard runs on its own, so navigation bar and tree are
            // hidden; cancel then returns home instead of to the wizard list.
            if (Request.QueryString["tab"] == null)
            {
                mTSW.HideNavBar = true;
                mTSW.HideTreeControl = true;
            }

            // On the last page, continue acts as finish, which ends the wizard just like cancel
            // does, and cancel is rewired to start over.
            if (m_finishedPage)
            {
                btnContinue.Text = "SDE_FINISH";
                btnCancel.Text = "SDE_START_OVER";
                btnCancel.Click -= new EventHandler(btnCancel_Click);
                btnCancel.Click += new EventHandler(this.btnStartOver_Click);
            }
            // Skip is hidden on the first step and on the finished page.
            if (this.Page is gettingStarted1 || m_finishedPage)
            {
                btnSkip.Visible = false;
            }

            if (m_showHideDialogue)
            {
                gettingStartedHide.Visible = true;
            }
            mTSW.SelectedLeftItem = "gettingstarted";
        }

        protected void btnContinue_Click(object sender, System.EventArgs args)
        {
            // Subscribers run first; if any of them cancels navigation, nothing is applied or
            // redirected.
            if (RaiseEventAndCancelNavigation(this.ContinueClick)) { return; }
  
            if (m_finishedPage)
            {
                this.btnCancel_Click(sender, args);
                return;
            }
            if (this.Page.IsValid)
            {
                ((Obrefen.CWW.CWWBasePage)(this.Page)).Apply();
                string destination = this.NextPage;
                string query = Request.QueryString.ToString();
                // Appends the current query string to the next page, using "&" when NextPage
                // already has a query; for example "step2.aspx?a=1" plus "tab=x" gives
                // "step2.aspx?a=1&tab=x".
                if (query != "")
                {
                    if (destination.IndexOf('?') > -1)
                    {
                        destination = destination + "&" + query;
                    }
                    else
                    {
                        destination = destination + "?" + query;
                    }
                }
                Response.Redirect(destination);
            }
        }

        public event GettingStartedWizardEventHandler SkipClick;

        protected void btnSkip_Click(object sender, System.EventArgs args)
        {
            if (RaiseEventAndCancelNavigation(this.SkipClick)) { return; }
            
            // Unlike continue, always adds "?" and does not apply the page.
            Response.Redirect(m_nextPage + "?" + Request.QueryString.ToString());
        }

        /// <summary>
        /// Returns true only if a handler exists and sets CancelNavigation; with no handler,
        /// navigation goes ahead.
        /// </summary>
        private bool RaiseEventAndCancelNavigation(GettingStartedWizardEventHandler eventHandler) {
            if (eventHandler != null)
            {
                GettingStartedWizardEventArgs args = new GettingStartedWizardEventArgs();
                eventHandler(this, args);
                return args.CancelNavigation;
            }
            return false;
        }


        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Saves the "hide getting started" choice before leaving.
            this.gettingStartedHide.OnApply();
            string destination = "~/Wizards/wizards.aspx";
            if (Request.QueryString["tab"] == null)
            {
                destination = "~/home.aspx";
            }
            Response.Redirect(this.Page.ResolveUrl(destination));
        }

        protected void btnStartOver_Click(object sender, System.EventArgs e)
        {
            Response.Redirect(this.Page.ResolveUrl("~/Wizards/GettingStarted/gettingStarted1.aspx?" + Request.QueryString.ToString()));
        }

        //keyhandler for continue button
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // Emits SetContinueFocus so client script can move focus to the continue button; the
            // fixed key means it is registered only once per page.
            string script_text = string.Format(@"<script type=""text/javascript""> function SetContinueFocus() {{ {0} }} </script>", btnContinue.JavaScript_setFocus());
            Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "SetContinueFocus", script_text);
        }

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }

        #endregion      
    }
}
