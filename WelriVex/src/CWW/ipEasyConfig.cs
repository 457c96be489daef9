namespace Obrefen.CWW
{
	using System;
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.CWWLib.Logging;

	/// <summary>
	///		Summary description for DiscoveryMethods_IPEasy.
	/// </summary>
	public class ipEasyConfig : CWWBasePage
	{
        /// <summary>
        /// Page that sets up easy IP subnet scanning. The hop limit is edited by
        /// uc_discovery_hops1, which works on the master page's named method.
        /// </summary>
        protected MasterDiscoveryEdit MasterPage;
        protected uc_discovery_hops uc_discovery_hops1;
        protected System.Web.UI.WebControls.Table noteTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel note2_literal;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel note3_literal;

        private Obrefen.CWW.Discovery.IDiscovery objDisc;

        private const string AUDIT_LOG_DESCRIPTION_NEW = "Discovery Method Added";
        private const string AUDIT_LOG_DESCRIPTION_EDIT = "Discovery Method Changed";

        /// <summary>
        /// Saves the page and leaves it. When the edited method is the default IP easy method,
        /// gs_quickConfigMode is set to 2 before the audit log entry is written.
        /// </summary>
        protected void save_button_click(object sender, System.EventArgs e)
        {
            // Disable Smart Navigation and page state persistence for this
            // page. This prevents ASP.NET from trying to focus
            // a control outside of the Update Panel when the page is
            // partially refreshed.
            this.MasterPage.DisableSmartNav = true;

            if (this.Page.IsValid)
            {
                // Toggle read-only mode
                base.Apply();
                DiscoveryUI discoUI = new DiscoveryUI(this.GS);
                if (this.MasterPage.NamedMethod.MethodKey == discoUI.DefaultIPEasyMethodKey)
                {
                    this.GS.gs_quickConfigMode = 2;
                }

                // Log the changes to the discovery method, if any
                if (Request.QueryString["newMethod"] == "1")
                {
                    // This is a new discovery method that is being saved for the first time....
                    MasterPage.NamedMethod.CreateListOfPropertyChangesForNewDiscoveryMethod();
                    // Every save made while newMethod=1 is in the query string is logged as an
                    // addition. Otherwise an entry is written only when the method lists property
                    // changes.
                    LogAnActivity.LogDiscoveryMethodAdd(MasterPage.NamedMethod.Name,
                        CWWLib.Entities.LogEntrySources.Admin, getRemoteUserID(),
                        MasterPage.NamedMethod.ListOfPropertyChanges, getRemoteUserAddress(), 
                        AUDIT_LOG_DESCRIPTION_NEW);
                }
                else if (MasterPage.NamedMethod.ListOfPropertyChanges.Count > 0)
                {
                    // This is an existing method being updated....
                    LogAnActivity.LogDiscoveryMethodChanges(MasterPage.NamedMethod.NameOriginal,
                        CWWLib.Entities.LogEntrySources.Admin, getRemoteUserID(),
                        MasterPage.NamedMethod.ListOfPropertyChanges, getRemoteUserAddress(), 
                        AUDIT_LOG_DESCRIPTION_EDIT);
                }

                this.MasterPage.ReturnURL();
            }        
        }

        /// <summary>
        /// Same steps as save_button_click, but the page stays open afterwards.
        /// </summary>
        protected void apply_button_click(object sender, System.EventArgs e)
        {
            // Disable Smart Navigation and page state persistence for this
            // page. This prevents ASP.NET from trying to focus
            // a control outside of the Update Panel when the page is
            // partially refreshed.
            this.MasterPage.DisableSmartNav = true;

            if (this.Page.IsValid)
            {
                // Toggle read-only mode
                base.Apply();
                DiscoveryUI discoUI = new DiscoveryUI(this.GS);
                if (this.MasterPage.NamedMethod.MethodKey == discoUI.DefaultIPEasyMethodKey)
                {
                    this.GS.gs_quickConfigMode = 2;
                }

                // Log the changes to the discovery method, if any
                if (Request.QueryString["newMethod"] == "1")
                {
                    // This is a new discovery method that is being saved for the first time....
                    MasterPage.NamedMethod.CreateListOfPropertyChangesForNewDiscoveryMethod();
                    LogAnActivity.LogDiscoveryMethodAdd(MasterPage.NamedMethod.Name,
                        CWWLib.Entities.LogEntrySources.Admin, getRemoteUserID(),
                        MasterPage.NamedMethod.ListOfPropertyChanges, getRemoteUserAddress(), 
                        AUDIT_LOG_DESCRIPTION_NEW);
                }
                else if (MasterPage.NamedMethod.ListOfPropertyChanges.Count > 0)
                {
                    // This is an existing method being updated....
                    LogAnActivity.LogDiscoveryMethodChanges(MasterPage.NamedMethod.NameOriginal,
                        CWWLib.Entities.LogEntrySources.Admin, getRemoteUserID(),
                        MasterPage.NamedMethod.ListOfPropertyChanges, getRemoteUserAddress(), 
                        AUDIT_LOG_DESCRIPTION_EDIT);
                }
            }
        }

        /// <summary>
        /// Page_Init is wired in the constructor, so InitializeComponent runs during Init, before
        /// Page_Load.
        /// </summary>
        public ipEasyConfig()
        {
            this.Page.Init += new EventHandler(this.Page_Init);
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Get an instance of the discovery object
            this.objDisc = Obrefen.CWW.Discovery.CxrxDiscovery.GetCxrxDiscovery(false);

            // Check for and handle error conditions that prevent the page
            // from loading properly
            this.checkDiscoveryService(ref this.objDisc);
      
            // Connect event handlers to the master page and allow
            // master page to manage buttons
            this.MasterPage.SaveClick += new System.EventHandler(save_button_click);
            this.MasterPage.ApplyButtonVisibility = true;
            this.MasterPage.ApplyClick += new System.EventHandler(apply_button_click);

            // Update the discovery method on the UC
            this.uc_discovery_hops1.NamedMethod = this.MasterPage.NamedMethod;
            
            // Labels and notes are set only on the first request. On postback they come back from
            // view state.
            if (!IsPostBack)
            {
                Setup_Page();
            }
        }

        private void Setup_Page()
        {
            // Fill in the top note
            this.MasterPage.TopNote = string.Format("{0}<br><br>{1}", 
                LangObject.getString(LangID, "SDE_IP_EASY_DISCOVERY1"), 
                LangObject.getString(LangID, "SDE_BEFORE_RUNNING_DISCOVERY")
                ); 

            // Fill in the UC labels
            this.uc_discovery_hops1.SectionTitle = "SDE_METHOD_SCANNING_SUBNETS";
            // These are language string keys, not display text. The user control looks them up.
            this.uc_discovery_hops1.LimitTitle = "SDE_LIMIT_SUBNET_SCAN";
            this.uc_discovery_hops1.LimitUnitsTitle = "SDE_HOPS";
            this.uc_discovery_hops1.AllTitle = "SDE_ALL_SUBNETS_WITHIN";

            // Fix up the 2 other notes at the bottom of the dialog... 
            string strLinkSNMP = "<a href=\"" + this.Page.ResolveUrl("~/Administration/Discovery/snmpConfig.aspx") + "\" rel=\"noopener noreferrer\">" + LangObject.getString(LangID, "SDE_SNMP") + "</a>";
            string strNote2 = LangObject.getString(LangID, "SDE_ROUTER_SNMP_GET1");
            string strNote3 = LangObject.getString(LangID, "SDE_ADDRESSES_SUBNETS_WHICH");
            // %s in each note is replaced by an HTML link to the related configuration page. The
            // link text comes from the language strings.
            this.note2_literal.Text = strNote2.Replace("%s", strLinkSNMP);
            this.note3_literal.Text = strNote3.Replace("%s", 
                "<a href=\"" + this.Page.ResolveUrl("~/Administration/Discovery/ipExcludeConfig.aspx") + "\" rel=\"noopener noreferrer\">" + LangObject.getString(LangID, "SDE_IP_EXCLUDE") + "</a>");
        }

		protected void Page_Init(object sender, EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
		}

		#region Web Form Designer generated code
		private void InitializeComponent()
		{    
		}
		#endregion
    }
}
