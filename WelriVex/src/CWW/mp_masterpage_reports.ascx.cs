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
	///		Summary description for MasterPageReports.
	/// </summary>
	public partial class MasterPageReports : CWWBaseControl
	{
        #region PUBLIC PROPERTIES

        /// <summary>
        /// Page content goes into phContentReports inside the title frame m.
        /// </summary>
        [
        PersistenceMode(PersistenceMode.InnerDefaultProperty), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]   
        public PlaceHolder Content 
        {
            get {
                   return phContentReports;
                }
        }
    
        public string Title
        {
            set 
            {
                this.m.Title = value;
            }
            
        }

        public string SelectedLeftItem
        {
            set
            {
                this.m.SelectedLeftItem = value;
            }
        }

        public bool DisableSmartNav
        {
            set {  
                this.m.DisableSmartNav = value;
            }    
        }

		/// <summary>
		/// Combines this control's ID with the inner frame's path, giving an underscore-joined
		/// chain of IDs down the nesting.
		/// </summary>
		public string ClientPath
		{
			get{
				return this.ID + "_" + this.m.ClientPath;
			}
		}

		/// <summary>
		/// This sets the visibility of the inner frame's validation summary.
		/// </summary>
		public bool ValidationSummaryVisible
		{
			set{
				this.m.ValidationSummaryVisible = value;
			}
		}

		public string MetaContent
		{
			set
			{  
				m.MetaContent = value;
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
