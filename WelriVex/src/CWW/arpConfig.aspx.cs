using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.Discovery.ComputerDiscovery;
using Obrefen.CWW.SolvaNex;

namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for arpConfig.
    /// </summary>
    public class arpConfig : CWWBasePage
    {
        #region Page Items
        protected MasterDiscoveryEdit MasterPage;
        protected uc_discovery_hops uc_discovery_hops1;
        protected System.Web.UI.WebControls.Table noteTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel note2_literal;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel note4_literal;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel note5_literal;
        protected System.Web.UI.HtmlControls.HtmlInputHidden saveValue;
        #endregion

        #region data members
        private IDiscovery objDisc;
        private const string AUDIT_LOG_DESCRIPTION_NEW = "Discovery Method Added";
        private const string AUDIT_LOG_DESCRIPTION_EDIT = "Discovery Method Changed";   
        #endregion

        #region Constructor
        public arpConfig()
        {
            this.Page.Init += new System.EventHandler(Page_Init);
        }
        #endregion 

        protected void Page_Init(object sender, EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
        protected void Page_Load(object sender, System.EventArgs e)
        {
            objDisc = CxrxDiscovery.GetCxrxDiscovery(false); // check discovery service status
            checkDiscoveryService(ref objDisc);
            MasterPage.SaveClick += new System.EventHandler(this.save_button_click);
            MasterPage.ApplyButtonVisibility = true;
            this.MasterPage.ApplyClick += new System.EventHandler(this.apply_button_click);
            // This is set on every request, postbacks included, so the hops control always edits
            // the same named method object as the master page.
            uc_discovery_hops1.NamedMethod = this.MasterPage.NamedMethod;

            // discovery data is retrieved  by name , we need to acquire this name for lookup purposes
            // this name is what I use to link the controls of this page to the data returned by our discovery library
            
            if (!IsPostBack) 
            {
                Setup_Page();
            }
        }

        protected void save_button_click(Object sender, EventArgs e)
        {
            MasterPage.DisableSmartNav = true;
            if (this.Page.IsValid)
            {
                this.Apply();
                // A method counts as new only if the query string has newMethod=1 and the hidden
                // field is still "F". After the first add it is set to "Y", which keeps a second
                // Save or Apply from logging another add.
                if (Request.QueryString["newMethod"] == "1" && saveValue.Value == "F")
                {
                    MasterPage.NamedMethod.CreateListOfPropertyChangesForNewDiscoveryMethod();
                    LogAnActivity.LogDiscoveryMethodAdd(MasterPage.NamedMethod.Name, LogEntrySources.User, getRemoteUserID(), MasterPage.NamedMethod.ListOfPropertyChanges, getRemoteUserAddress(), AUDIT_LOG_DESCRIPTION_NEW);
                    saveValue.Value = "Y";
                }
                else if (MasterPage.NamedMethod.ListOfPropertyChanges.Count > 0)
                {
                    LogAnActivity.LogDiscoveryMethodChanges(MasterPage.NamedMethod.NameOriginal, LogEntrySources.User, getRemoteUserID(), MasterPage.NamedMethod.ListOfPropertyChanges, getRemoteUserAddress(), AUDIT_LOG_DESCRIPTION_EDIT);
                }

                MasterPage.ReturnURL(); 
            }
        }

        protected void apply_button_click(Object sender, EventArgs e)
        {
            MasterPage.DisableSmartNav = true;
            if (this.Page.IsValid)
            {
                this.Apply();
                if (Request.QueryString["newMethod"] == "1" && saveValue.Value == "F")
                {
                    MasterPage.NamedMethod.CreateListOfPropertyChangesForNewDiscoveryMethod();
                    LogAnActivity.LogDiscoveryMethodAdd(MasterPage.NamedMethod.Name, LogEntrySources.User, getRemoteUserID(), MasterPage.NamedMethod.ListOfPropertyChanges, getRemoteUserAddress(), AUDIT_LOG_DESCRIPTION_NEW);
                    saveValue.Value = "Y";
                    // Return here so that a first Apply on a new method logs only the add entry
                    // and not a change entry as well.
                    return;
                }

                if (MasterPage.NamedMethod.ListOfPropertyChanges.Count > 0)
                {
                    LogAnActivity.LogDiscoveryMethodChanges(MasterPage.NamedMethod.NameOriginal, LogEntrySources.User, getRemoteUserID(), MasterPage.NamedMethod.ListOfPropertyChanges, getRemoteUserAddress(), AUDIT_LOG_DESCRIPTION_EDIT);
                }
            }
        }

        //////////////////////////////////////////
        // SETUP EDIT AREAS ON PAGE FOR DISPLAY
        //////////////////////////////////////////
        private void Setup_Page()
        {
            // These values are resource keys, and the user control turns them into the text it
            // shows.
            uc_discovery_hops1.SectionTitle = "SDE_METHOD_SCANNING_SUBNETS";
            uc_discovery_hops1.LimitTitle = "SDE_LIMIT_SUBNET_SCAN";
            uc_discovery_hops1.LimitUnitsTitle = "SDE_HOPS";
            uc_discovery_hops1.AllTitle = "SDE_ALL_SUBNETS_WITHIN";

            string snmpLink = "<a href=\"" + this.Page.ResolveUrl("~/Administration/Discovery/snmpConfig.aspx") + "\" rel=\"noopener noreferrer\">" + LangObject.getString(LangID, "SDE_SNMP") + "</a>";
            string snmpNote = LangObject.getString(LangID, "SDE_ROUTER_SNMP_GET1");
            string snmpNote4 = LangObject.getString(LangID, "SDE_PRINTERS_SNMP_COMMUNITY");
            string snmpNote5 = LangObject.getString(LangID, "SDE_ADDRESSES_SUBNETS_WHICH");
            // Each language string has a %s placeholder, and it is replaced with a link to the
            // SNMP settings page.
            note2_literal.Text = snmpNote.Replace("%s", snmpLink);
            note4_literal.Text = snmpNote4.Replace("%s", snmpLink);
            note5_literal.Text = snmpNote5.Replace("%s", "<a href=\"" + this.Page.ResolveUrl("~/Administration/Discovery/ipExcludeConfig.aspx") + "\" rel=\"noopener noreferrer\">" + LangObject.getString(LangID, "SDE_IP_EXCLUDE") + "</a>");
        }
    }
}
