namespace Obrefen.CWW
{
    using System;
    using System.Web;
    using Obrefen.CWW.CWWLib;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Device page frame: passes title, navigation and traffic switch settings through to the inner
    /// title frame.
    /// </summary>
    public class MasterPageDevices : CWWBaseControl
    {
        protected MasterPageTitleMainFrame mTitle;
        protected PlaceHolder phContentDevices;

        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PlaceHolder Content
        {
            get { return phContentDevices; }
        }

        [Obsolete("Use Title instead")]
        public string titleEnumName
        {
            set { this.Title = value; }
        }
        public string Title
        {
            set { mTitle.Title = value; }
        }
        public string SelectedLeftItem
        {
            set { mTitle.SelectedLeftItem = value; }
        }
        public bool DisableSmartNav
        {
            set
            {

                mTitle.DisableSmartNav = value;
            }
        }
        public string ClientPath
        {
            get
            {
                // Same "ID_innerPath" form as the admin frame, for example "dev_mTitle".
                return string.Format("{0}_{1}", this.ID, mTitle.ClientPath);
            }
        }
        public bool ValidationSummaryVisible
        {
            set
            {
                mTitle.ValidationSummaryVisible = value;
            }
        }
        public string MetaContent
        {
            set { mTitle.MetaContent = value; }
        }
        public string SelectedTopButton
        {
            set { mTitle.SelectedTopButton = value; }
        }
        public bool HideTreeControl
        {
            set { mTitle.HideTreeControl = value; }
        }
        public string TrafficSwitches
        {
            set { mTitle.TrafficSwitches = value; }
        }
        #region Web Form Designer generated code

        /// <summary>
        /// Adds a script reference to common.js to the page header.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // This will add a reference to the common.js to the head of the page since the embedded js of commom.js will only get inserted on the first subpage.
            this.Page.Header.Controls.Add(new LiteralControl("<script type=\"text/javascript\" src=\"../Javascript/common.js\"></script>"));
        }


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
