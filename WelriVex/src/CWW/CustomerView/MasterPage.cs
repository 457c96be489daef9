namespace Obrefen.CWW.CustomerView
{
	using System;
	using System.ComponentModel;
	using System.Text;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;

	using Obrefen.CWW.CWWLib;
	using Obrefen.Gardetra.WidgetsServerControls;

	/// <summary>
	///		Summary description for MasterPage.
	/// </summary>
    public class MasterPage : CWWBaseControl
    {
		protected HtmlLink _CWWCSS;
		protected HtmlGenericControl body;
		protected HtmlForm MasterForm;
		protected PageLayout ctrlLayout;
		protected PageLayout_Body ctrlLayoutBody;
		protected CustomValidator messageValidator;
		protected Table MainTable1;
		protected StyledLabel styledlabelTitle;
		protected Subsection ssPageTitle;
		protected Table Table1;
		protected ValidationSummary validSummary;
		protected PlaceHolder phContentTitle;
		protected Table MainBodyContentID;
		protected PlaceHolder phBodyContent;
		protected string metaContent;

		protected string _strTitle = "";

		//this property sets the tag for inserting into the content placeholder for title
		[PersistenceMode(PersistenceMode.InnerDefaultProperty), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public System.Web.UI.WebControls.PlaceHolder TitleContent
		{
			// Reading this property hides the default title label so page-supplied title content
			// replaces it.
			get
			{
				styledlabelTitle.Visible = false;
				return phContentTitle;
			}
		}

		//this property sets the tag for inserting into the content placeholder for content
		[PersistenceMode(PersistenceMode.InnerDefaultProperty), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public System.Web.UI.WebControls.PlaceHolder Content
		{
			get
			{
				return phBodyContent;
			}
		}

		public bool DisableSmartNav
		{
			set
			{
				// The setter is inverted: true turns smart navigation off.
				ctrlLayout.SmartNav = !value;
			}
		}

		public string ClientPath
		{
			get
			{
				return this.ID;
			}
		}

		public string MetaContent
		{
			set
			{
				metaContent = value;
			}
		}

		public Unit Width
		{
			set
			{
				ctrlLayout.Width = value;
			}
		}

		/// <summary>
		/// Product name, then ": " and the page title looked up again as a string key when one is
		/// set.
		/// </summary>
		protected string PageTitle
		{
			get
			{
				string strTitle = "";

				if (CWWPro)
				{
					strTitle = getString("SDE_OBREFEN_DEVICE_MANAGER2");
				}
				else
				{
					strTitle = getString("SDE_CENTREWARE_WEB");
				}

				// If the title textbox has a value, then add this as a caption
				if (this.Title != "")
				{
					strTitle += ": " + getString(this.Title);
				}

				return strTitle;
			}
		}

		/// <summary>
		/// The setter writes only the subsection text; the getter returns _strTitle, which this
		/// class never assigns besides its "" start.
		/// </summary>
		public string Title
		{
			set
			{
				ssPageTitle.Text = value;
			}

			get
			{
				return _strTitle;
			}
		}

		public string onload
		{
			get
			{
				return body.Attributes["onload"];
			}
			set
			{
				// Attributes.Add replaces any earlier value, so only the last handler set is kept.
				body.Attributes.Add("onload", value);
			}
		}

		public string onresize
		{
			get
			{
				return body.Attributes["onresize"];
			}
			set
			{
				body.Attributes.Add("onresize", value);
			}
		}

		/* SetCopyrightUrl()
		 * This function checks the locale for the copyright URL;
		 * every locale uses the default.
		 */
		private void SetCopyrightUrl()
		{
			string strLocale = LangID;
			switch(strLocale)
			{
				case "de":		//German
				case "es":		//Spanish
				case "fr":		//French
				case "it":		//Italian
				case "ja":		//Japanese
				case "pt":		//Portuguese
				default:		//English, Chinese and Korean are default
					break;
			}
		}//end of SetCopyrightUrl() method
	    

		/* Page_Load()
		 * This event method performs the event of initializing the
		 * controls when the page is loaded.
		 */
		protected void Page_Load(object sender, System.EventArgs e)
		{
			SetCopyrightUrl();
			string strVersion = GS.gs_version.Trim();
			string strSuiteVersion;

			if (GS.CWWPro)
			{
				strSuiteVersion = GS.gs_suiteVersion.Trim();
			}
			else
			{
				// Non-Pro builds show major.minor only, e.g. "4.2.7" becomes "4.2"; a version with
				// no dot throws here.
				strVersion = strVersion.Split('.')[0] + "." + strVersion.Split('.')[1];
			}

			StringBuilder strScript = new StringBuilder();
			strScript.AppendLine("<script language=\"javascript\">");
			strScript.AppendLine(" $(document).ready(decodeInputValues);");
			strScript.AppendLine(" </script>");
			System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(string), "JavacriptdecodeInputValues", strScript.ToString(), false);
		}

		#region Web Form Designer generated code
	    
		/// <summary>
		/// Raises Init event in the Page Lifecycle. 
		///  Use this event to make changes to the
		///  DOM that must happen before anything else.
		/// </summary>
		/// <param name="e">not used</param>
		protected override void OnInit(EventArgs e)
		{
			// Stylesheet path resolved from the app root so it works from pages in any folder.
			_CWWCSS.Href = Page.ResolveUrl("~/css/cww.css");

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
	}    // end of public class MasterPage
}    // end of Obrefen.CWW.CustomerView namespace
