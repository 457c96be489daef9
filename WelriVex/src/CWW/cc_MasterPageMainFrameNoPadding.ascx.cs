namespace Obrefen.CWW
{
	using System;
	using System.Web;
	using System.Data.SqlClient;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.ComponentModel;
	using System.Web.UI.HtmlControls;
	using System.Web.SessionState;
	using System.Configuration;
	using System.Security;
	using Obrefen.CWW.CWWLib;
	using Obrefen.Gardetra.WidgetsServerControls;
	using MimeZo.SecurityProvider;
	using MimeZo.Logging;
	using MimeZo.Internationalization;
	using ErrorLog = Obrefen.CWW.CWWLib.ErrorLog;
    
	/// <summary>
	///		Summary description for MasterPageMainFrameNoPadding1.
	/// </summary>
	public partial class MasterPageMainFrameNoPadding : CWWBaseControl 
	{
		#region STATE PROPERTIES

		/// <summary>
		/// Hosts the page body in phBodyContentNavBar, so markup nested inside this tag becomes the
		/// page's main content.
		/// </summary>
		[
		PersistenceMode(PersistenceMode.InnerDefaultProperty), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]   
		public PlaceHolder Content 
		{
			get  {  
				return phBodyContentNavBar;
			}
		}

		/// <summary>
		/// Write-only and inverted: setting true turns SmartNav off on the layout control.
		/// </summary>
		public bool DisableSmartNav
		{
			set {  
				ctrlLayout.SmartNav = !value;
			}
		}

		public string MetaContent
		{
			set {  
				metaContent = value;
			}
		}


		public bool HideNavBar
		{
			get 
			{
				return hideNavBar;
			}
			set
			{
				hideNavBar = value;
				
			}
		}
		public bool HideLeftContent
		{
			get 
			{
				return hideLeftContent;
			}
			set
			{
				hideLeftContent = value;
				
			}
		}

		public string SelectedButton
		{
			get  {  
				return m_selectedButton;
			}
			set  {  
				m_selectedButton = value;
			}
		}

		public string ClientPath
		{
			get{
				return this.ID;
			}
		}

		public Unit Width
		{
			set  {  
				this.ctrlLayout.Width = value;  
			}
		}

		string m_selectedButton;
		protected string metaContent ;

		/// <summary>
		/// Takes a comma-separated list of TrafficSwitchEnum names; null or empty leaves any
		/// earlier list in place.
		/// </summary>
		public string TrafficSwitches
		{
			set
			{
				if (value != null && value.Length > 0)
				{
					// Only commas split the list, so spaces around names reach Enum.Parse as they
					// are, and an unknown name throws here when the property is set.
					string[] switches = value.Split(new Char[] {','});
					m_trafficSwitches = new TrafficSwitchEnum[switches.Length];
					for (int i=0; i<switches.Length; i++)
					{
						m_trafficSwitches[i] = (TrafficSwitchEnum) Enum.Parse(typeof(TrafficSwitchEnum), switches[i]);
					}
				}
			}
		}
        private TrafficSwitchEnum[] m_trafficSwitches;

		private bool hideLeftContent = false;
		private bool hideNavBar = false;

        public string Title { get; set; } = "";

        /// <summary>
        /// Product name, then ": " and the localized Title when Title is not empty; Title is a
        /// resource key passed to getString, not display text.
        /// </summary>
        protected string PageTitle
		{
			get
			{
				string titlePart1 = "";
				if (CWWPro)
				{
					titlePart1 = this.getString("SDE_OBREFEN_DEVICE_MANAGER2");
				}
				else
				{
					titlePart1 = this.getString("SDE_CENTREWARE_WEB");
				}
				if (Title != "")
				{
					return titlePart1 + ": " + this.getString(Title);
				}
				else
				{
					return titlePart1;
				}
			}
		}
		#endregion

		#region GENERAL METHODS

		#endregion

		#region EVENT HANDLERS

		/// <summary>
		/// Traffic warnings are built before the try block, so a failure there is not caught by the
		/// logging handler below.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			// Put user code to initialize the page here
			ProcessTrafficSwitches();
            try
            {
                // Save the System.Web.Configuration.HttpCookiesSection in Session for classes to read 
                // Signing In would require that cookies be sent through an SSL connection; if SSL is turned off then the cookie 
                // information on login would not work 
                System.Web.Configuration.HttpCookiesSection cookieSettings = (System.Configuration.ConfigurationManager.GetSection("system.web/httpCookies")) as
                System.Web.Configuration.HttpCookiesSection;
                // Stores whether cookies require SSL so that code with only the session can read
                // the setting.
                if (cookieSettings != null)
                    Session["HttpCookieSSL"] = Obrefen.CWW.CWWLib.SecurityCommon.SaveToSessionContainer(cookieSettings.RequireSSL);

                hdnPlsWait.Value = MimeZo.SecurityProvider.SecurityCommon.DecodeHTML(this.getString("SDE_TO_CANCEL_REQUEST3"));
                string rawURL = Request.RawUrl;
                // The raw URL is stored only when it passes the redirect check; otherwise any
                // earlier session value is kept.
                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(rawURL, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.UNVALIDATED_REDIRECT))
                  Session["RawURL"] = Obrefen.CWW.CWWLib.SecurityCommon.SaveToSessionContainer(rawURL);
            }
			catch(Exception err)
			{
				// Errors are logged at info level and swallowed, so the page still renders without
				// the session values.
				ErrorLog.getInstance().logInfo (err.Message);
			}
		}

		/// <summary>
		/// Adds one warning to messageValidator for each listed switch whose bit is clear in
		/// GS.gs_trafficSwitches.
		/// </summary>
		private void ProcessTrafficSwitches()
		{
			if (m_trafficSwitches == null || m_trafficSwitches.Length == 0)
			{
				return;
			}
			for (int i=0; i<m_trafficSwitches.Length; i++)
			{
				// Each enum value is used as a bit mask, so a zero result means that kind of
				// traffic is turned off.
				if ((GS. gs_trafficSwitches & Convert.ToInt32(m_trafficSwitches[i])) == 0)
				{
					// Marking the validator invalid makes its accumulated ErrorMessage show as the
					// warning.
					messageValidator.IsValid = false;
					string resourceString = "";
					switch (m_trafficSwitches[i])
					{
						case TrafficSwitchEnum.EMAILALERTSDISABLED:
							resourceString = "SDE_ALL_EMAIL_ALERTS";
							break;
						case TrafficSwitchEnum.SCHEDULECOMMDISABLED:
							resourceString = "SDE_XAM_SCHEDULED_COMMUNICATION";
							break;
						case TrafficSwitchEnum.NMSCONFIGDISABLED:
							resourceString = "";
							break;
						case TrafficSwitchEnum.ALERTNOTIFYDISABLED:
							resourceString = "";
							break;
						case TrafficSwitchEnum.DISCOVERYDISABLED:
							resourceString = "SDE_DISCOVERY_CURRENTLY_DISABLED";
							break;
						case TrafficSwitchEnum.HISTORYRETRIEVALDISABLED:
							resourceString = "SDE_HISTORY_RETRIEVAL_CURRENTLY";
							break;
						case TrafficSwitchEnum.DATASYNCHRODISABLED:
							resourceString = "SDE_DATA_SYNCHRONIZATION_CURRENTLY";
							break;
						case TrafficSwitchEnum.STATUSRETRIEVALDISABLED:
							// Some pages do not show Network Traffic in left side.
							resourceString = "SDE_STATUS_RETRIEVAL_CURRENTLY";
							// The network traffic page gets a different resource string from every
							// other page.
							if (this.Page is networkTraffic)
							{
								resourceString = "SDE_STATUS_RETRIEVAL_CURRENTLY1";
							}
							break;
					}
					// Each "%s" in the resource text becomes a link to the network traffic page;
					// messages are appended, so several disabled switches give several warnings.
					messageValidator.ErrorMessage += genErrorText(
						getString(resourceString).Replace("%s","<a rel=\"noopener noreferrer\" href=\"" + Page.ResolveUrl("~/Administration/Network/networkTraffic.aspx") + "\">"
						+getString("SDE_NETWORK_TRAFFIC_DEFAULTS")+"</a>"), IconType.WARNING);
				}
			}
		}


		protected override void OnInit(EventArgs e)
		{
			// The stylesheet link is resolved from the application root so it works at any page
			// depth.
			this._CWWCSS.Href = Page.ResolveUrl("~/css/cww.css");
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
