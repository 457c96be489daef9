namespace Obrefen.CWW
{
	using System;
	using System.Web;
	using System.Security;
	using System.Security.Principal;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.ComponentModel;
	
	using Obrefen.CWW.CWWLib;
	using Obrefen.Gardetra.WidgetsServerControls;

	/// <summary>
	///		Summary description for MasterPageTabSwitcher.
	/// </summary>
    public partial class MasterPageTabSwitcher : CWWBaseControl
    {
        #region PUBLIC PROPERTIES

        /// <summary>
        /// Content and the other properties pass straight through to the nested title frame mTitle.
        /// </summary>
        [
        PersistenceMode(PersistenceMode.InnerDefaultProperty), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]   
        public PlaceHolder Content 
        {
            get 
            {
                return this.mTitle.Content;
            }
        }
    
        public string Title
        {
            set 
            {
                this.mTitle.Title = value;
            }
            
        }

        public string SelectedLeftItem
        {
            set
            {
                this.mTitle.SelectedLeftItem = value;
            }
        }

        public bool DisableSmartNav
        {
            set 
            {  
                this.mTitle.DisableSmartNav = value;
            }    
        }

		public string ClientPath
		{
			get
			{
				return this.ID + "_" + this.mTitle.ClientPath;
			}
		}

		public bool ValidationSummaryVisible
		{
			set
			{
				this.mTitle.ValidationSummaryVisible = value;
			}
		}

		public string MetaContent
		{
			set
			{  
				this.mTitle.MetaContent = value;
			}
		}

		/// <summary>
		/// Reading this hides the title frame's default title label, so use it only when supplying
		/// custom title markup.
		/// </summary>
		public PlaceHolder TitleContent 
		{
			get{
                return this.mTitle.TitleContent;
			}
		}

        public bool HideNavBar
        {
            set
            {
                mTitle.HideNavBar = value;
            }
        }

        /// <summary>
        /// Maps onto the title frame's HideTreeControl, which in turn sets the main frame's
        /// HideLeftContent.
        /// </summary>
        public bool HideLeftContent
        {
            get
            {
                return mTitle.HideTreeControl;
            }
            set
            {
                mTitle.HideTreeControl = value;
            }
        }

		#endregion
        
        #region METHODS

        #endregion

        #region EVENT HANDLERS

        protected void Page_Load(object sender, EventArgs e)
        {
            // Put user code to initialize the page here
        }

        protected override void OnInit(EventArgs e)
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
