namespace Obrefen.CWW 
{
    using System;
    using System.Web;
    using Obrefen.Gardetra.WidgetsServerControls;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Frame with a collapsible title area above the body content; forwards navigation settings to
    /// the inner title frame.
    /// </summary>
    public class MasterPageCollapseTitleMainFrame : CWWBaseControl
    {
        protected MasterPageTitleMainFrame mTitleFrame;
        protected Subsection ssPageTitle;
        protected Table Table1;
        protected ValidationSummary validSummary;
        protected PlaceHolder phCTitleContent;
        protected PlaceHolder phCBodyContent;

        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PlaceHolder Content
        {
            get { return phCBodyContent; }
        }

        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PlaceHolder TitleContent
        {
            get { return phCTitleContent; }
        }
        
        protected void Page_Load(object sender, System.EventArgs e)
        {

        }
        
        /// <summary>
        /// Sets the title both on the visible subsection header and on the inner frame, which uses
        /// it for the page title.
        /// </summary>
        public string Title
        {
            get { return ssPageTitle.Text; }
            set 
            {
                ssPageTitle.Text = value;
                mTitleFrame.Title = value;
            }
        }

        public string SelectedLeftItem
        {
            get { return mTitleFrame.SelectedLeftItem; }
            set { mTitleFrame.SelectedLeftItem = value; }
        }
        public string SelectedLeftNodeData
        {
            get { return mTitleFrame.SelectedLeftNodeData; }
            set { mTitleFrame.SelectedLeftNodeData = value; }
        }

        public bool DisableSmartNav
        {
            set
            {

                mTitleFrame.DisableSmartNav = value;
            }
        }
        /// <summary>
        /// Unlike the other frames, returns this control's full ClientID rather than building an
        /// ID-based path.
        /// </summary>
        public string ClientPath
        {
            get { return this.ClientID; }
        }
        public bool ValidationSummaryVisible
        {
            get { return validSummary.Visible; }
            set { validSummary.Visible = value; }
        }
        public string MetaContent
        {
            set { mTitleFrame.MetaContent = value; }
        }
        public string SelectedTopButton
        {
            get { return mTitleFrame.SelectedTopButton; }
            set { mTitleFrame.SelectedTopButton = value; }
        }
        public bool HideTreeControl
        {
            set { mTitleFrame.HideTreeControl = value; }
        }
        public string TrafficSwitches
        {
            set { mTitleFrame.TrafficSwitches = value; }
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
