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

	using MimeZo.SecurityProvider;

	using Obrefen.CWW.CWWLib;

	/// <summary>
	///		Summary description for MasterPageTitle.
	/// </summary>
	public partial class MasterPageTitleMainFrameCS : CWWBaseControl
	{
		#region MEMBERS
		protected string m_selectedLeftItem = "";
		protected string m_selectedLeftNodeData = "";
		protected string m_leftFrameSrc = "~/Devices/treeControlF.aspx";
		#endregion

		#region EVENTHANDLERS
		protected void Page_Load(object sender, EventArgs e)
		{
			SetupPage();
		}
		/// <summary>
		/// Same as the main title frame, but the Tab value is not encoded, there is no "nextdm" tab
		/// and Devices keeps only four item names.
		/// </summary>
		private void SetupPage()
		{
			// Adds a script reference to common.js to the page header.
			Page.Header.Controls.Add(new LiteralControl("<script type=\"text/javascript\" src=\"../Javascript/common.js\"></script>"));

			// With no top button set, "Tab" picks it; unknown or missing values fall back to
			// Devices.
			if (SelectedTopButton == null || SelectedTopButton.Length == 0 )
			{
				string sTab ="";
				if (Request.QueryString["Tab"] != null)
				{
					sTab = Request.QueryString["Tab"];
				}

				if (sTab.Equals("wizards"))
				{
					SelectedTopButton = "Wizards";
				}
				else if (sTab.Equals("administration"))
				{
					SelectedTopButton = "Admin";
				}
				else
				{
					SelectedTopButton = "Devices";
				}
			}

			switch (SelectedTopButton)
			{
				case "Reports":
				{
					m_leftFrameSrc = Page.ResolveUrl ("~/AccessControl/Reports/ReportUser/reportsLeftMenuF.aspx");
					break;
				}
				case "Wizards":
				{
					m_leftFrameSrc = Page.ResolveUrl ("~/Wizards/wizardsLeftMenuF.aspx");
					break;
				}

				case "Admin":
				{
					m_leftFrameSrc = Page.ResolveUrl ("~/Administration/adminLeftMenuF.aspx");
					break;
				}
				default :
				{
					m_leftFrameSrc = Page.ResolveUrl ("~/Devices/treeControlF.aspx");
					break;
				}
			}
			
			
			if (SelectedTopButton == "Wizards")
			{
				// A Wizards item from "action" is used only when none is set and the value does
				// not contain "script" in any case.
				if (Request.QueryString["action"] != null && SelectedLeftItem.Length == 0 )
				{
                    if (!Request.QueryString["action"].ToLower().Contains("script"))
                    {
                        SelectedLeftItem = SanitizerCenter.EncoderHtmlEncode(Request.QueryString["action"]);
                    }
				}
			}
			else if (SelectedTopButton == "Devices")
			{
				// Under Devices only printer, queue, computer and ConfigSets are kept;
				// ConfigSetTasks and FileRepository are cleared here.
				if(SelectedLeftItem != "printer" && SelectedLeftItem != "queue" && SelectedLeftItem != "computer" && SelectedLeftItem != "ConfigSets")
				{
					SelectedLeftItem = "";
				}
			}
			
			// Node data set by the page wins; otherwise it is built as prefix plus ID, e.g.
			// "computer" with ComputersGroupID 3 gives "computer3".
			if ( SelectedLeftNodeData == null || SelectedLeftNodeData.Length == 0)
			{
				if ( SelectedLeftItem == "printer")
				{
					SelectedLeftNodeData = "group" + GroupID;
				}
				else if ( SelectedLeftItem == "queue" )
				{
					// A queue node prefers the server ID over the directory ID, and stays empty
					// when both are null.
					if ( ServerID != null )
					{
						SelectedLeftNodeData =  "server" + ServerID;
					}
					else if ( DirectoryID != null )
					{
						SelectedLeftNodeData =  "directory" + DirectoryID;
					}
				}
				else if ( SelectedLeftItem == "computer")
				{
					SelectedLeftNodeData = "computer" + ComputersGroupID;
				}
				else if(SelectedLeftItem == "ConfigSets")
				{
					SelectedLeftNodeData = ConfigSetTypeID;
				}
			}
		}

		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e); 
		}
		#endregion

		#region CODE GENERATED METHODS
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion

		#region PROPERTIES

		[
		PersistenceMode(PersistenceMode.InnerDefaultProperty), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]   
		public PlaceHolder TitleContent 
		{
			// Getting this hides the default title label so that custom title markup replaces it.
			get 
			{
				styledlabelTitle.Visible = false;
				return phContentTitle;
			}
		}

		[
		PersistenceMode(PersistenceMode.InnerDefaultProperty), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]   
		public PlaceHolder Content
		{
			get 
			{
				return phBodyContent;
			}
		}
		/// <summary>
		/// Shown in the label and passed to the no-padding frame, which looks it up as a resource
		/// key for the page title.
		/// </summary>
		public string Title
		{
			set 
			{
				this.styledlabelTitle.Text= value;

				this.mFr.Title = value;
			}
            
			get 
			{
				return this.styledlabelTitle.Text;
                
			}
		}

		public string SelectedLeftItem
		{
			get
			{
				return this.m_selectedLeftItem;
			}

			set
			{
				this.m_selectedLeftItem = value;
			}
		}

		public string SelectedLeftNodeData
		{
			get
			{
				return this.m_selectedLeftNodeData;
			}

			set
			{
				this.m_selectedLeftNodeData = value;
			}
		}

		public string LeftFrameSrc
		{
			get
			{
				return this.m_leftFrameSrc;
			}
		}

		public bool DisableSmartNav
		{
			set 
			{  
				this.mFr.DisableSmartNav = value;
			}    
		}

		public string ClientPath
		{
			get
			{
				return this.ID + "_" + this.mFr.ClientPath;
			}
		}

		public bool ValidationSummaryVisible
		{
			set
			{
				this.Validationsummary1.Visible = value;
			}

			get
			{
				return this.Validationsummary1.Visible;
			}

		}

		public string MetaContent
		{
			set
			{  
				this.mFr.MetaContent = value;
			}
		}


		public string SelectedTopButton
		{
			get
			{  
				return this.mFr.SelectedButton;
			}
			set
			{  
				this.mFr.SelectedButton = value;
			}
		}

		public bool HideTreeControl
		{
			get
			{  
				return this.mFr.HideLeftContent;
			}
			set
			{
				this.mFr.HideLeftContent= value;
			}
		}

		public bool HideNavBar
		{
			set
			{
				this.mFr.HideNavBar = value;
			}
		}

		public Unit Width
		{
			set
			{
				this.mFr.Width = value;
			}

		}



		public string TrafficSwitches
		{
			set
			{
				this.mFr.TrafficSwitches = value;
			}
		}


		/// <summary>
		/// True whenever "reloadLeft" is present in the query string, whatever its value.
		/// </summary>
		public bool ReloadLeftFrame
		{
			get
			{
				if (Page.Request.QueryString["reloadLeft"] != null)
				{
					return (true);
				}
				else
				{
					return (false);
				}
			}
		}   
		#endregion
	}
}
