using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.XrxDiscoveryConst;
using IpxListEntry = Obrefen.CWW.SolvaNex.IpxListEntry;
using Obrefen.CWW.Discovery;

using Obrefen.Net.Address;

using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Page to configure IPX server discovery method entries
    /// </summary>
    public class ipxServerConfig : CWWBasePage
    {
        protected MasterDiscoveryEdit MasterDiscoveryEdit;
        protected HtmlInputHidden hidSpecifyServer;
        protected HtmlInputHidden hidSelCurrentIPXServersTexts;
        protected HtmlInputHidden hidSelCurrentIPXServersValues;
        protected BoundBox Boundbox1;
        protected BoundBox_Head Boundbox_head1;
        protected BoundBox_Body Boundbox_body1;
        protected System.Web.UI.WebControls.Table table22;
        protected System.Web.UI.WebControls.Image Image1;
        protected HtmlInputRadioButton radSpecifyServer;
        protected HtmlInputText txtSpecifyServer;
        protected HtmlInputRadioButton radChooseServers;
        protected HtmlSelect selAvailServers;
        protected Literal choose_literal;
        protected ButtonContainer Buttoncontainer2;
        protected StyledButton btnAdd;
        protected HtmlSelect selCurrentIPXServers;
        protected ButtonContainer Buttoncontainer1;
        protected StyledButton Styledbutton1;
        protected StyledButton Styledbutton2;
        protected System.Web.UI.WebControls.Image Image3;
        protected BoundBox_Foot Boundbox_foot1;
        protected BoundBox_Foot_Note Boundbox_foot_note1;
        protected BoundBox_Foot_Note Boundbox_foot_note2;
        protected BoundBox_Foot_Note note2_literal;

        private IDiscovery m_objDisc;

        private const string AUDIT_LOG_DESCRIPTION_NEW = "Discovery Method Added";
        private const string AUDIT_LOG_DESCRIPTION_EDIT = "Discovery Method Changed";
                      
       
        #region Page event handlers

        /// <summary>
        /// Save of ipx server configuration changes
        /// </summary>
        protected void save_button_click(object sender, System.EventArgs e)
        {
            MasterDiscoveryEdit.DisableSmartNav = true; //defect 34232 fix 7/21/11

            // save changes to the GS if the form validates and all data is okay.
            if (this.Page.IsValid) //New code, save when valid
            {
                Apply(); // CR 883753

                // Copy over relevent configuration items from ipxServerConfig.aspx
                this.MasterDiscoveryEdit.NamedMethod.IpxServerList = GetIPXServers();

                // A "newMethod" value of exactly "1" is logged as an addition. Any other value, or
                // none, is logged as a change.
                if (Request.QueryString["newMethod"] == "1")
                {
                    this.MasterDiscoveryEdit.NamedMethod.CreateListOfPropertyChangesForNewDiscoveryMethod();
                    CWWLib.Logging.LogAnActivity.LogDiscoveryMethodAdd(this.MasterDiscoveryEdit.NamedMethod.Name,
                            CWWLib.Entities.LogEntrySources.CWW_WEBUI,
                            this.getRemoteUserID(),
                            this.MasterDiscoveryEdit.NamedMethod.ListOfPropertyChanges,
                            this.getRemoteUserAddress(), AUDIT_LOG_DESCRIPTION_NEW);
                }
                else if (this.MasterDiscoveryEdit.NamedMethod.ListOfPropertyChanges.Count > 0) // CR 800848 - log only if change made
                {
                    // Edits are logged under NameOriginal, so a rename made on this save is
                    // recorded under the old name.
                    CWWLib.Logging.LogAnActivity.LogDiscoveryMethodChanges(this.MasterDiscoveryEdit.NamedMethod.NameOriginal,
                            CWWLib.Entities.LogEntrySources.CWW_WEBUI,
                            this.getRemoteUserID(),
                            this.MasterDiscoveryEdit.NamedMethod.ListOfPropertyChanges,
                            this.getRemoteUserAddress(),
                            AUDIT_LOG_DESCRIPTION_EDIT);
                }
                // This redirects away, so this is the last step of a valid save.
                this.MasterDiscoveryEdit.ReturnURL();
            }
            else // User is NOT redirected from this page.
            {
                // Need to disable/enable controls based on which checkbox is checked
                txtSpecifyServer.Disabled = !radSpecifyServer.Checked;
                // This is always the opposite of the text box, so exactly one of the two server
                // inputs is enabled.
                selAvailServers.Disabled = !txtSpecifyServer.Disabled;
                // Restore the state of the page
                txtSpecifyServer.Value = hidSpecifyServer.Value;
                // refill selCurrentIPXServers from the hidden fields
                RefillCurrentIPXServersList();
            }
        }

        /// <summary>
        /// Get the contents of the "selCurrentIPXServers" combo box, which should
        /// contain the currently selected server IPX addresses.
        /// </summary>
        /// <returns></returns>
        private List<IpxListEntry> GetIPXServers()
        {
            
            // An empty hidden value gives an empty list, which removes every server from the
            // method when it is saved.
            List<IpxListEntry> list = new List<IpxListEntry>();

            // hidSelCurrentIPXServersValues was filled from selCurrentIPXServers in Javascript
            string serverValues = hidSelCurrentIPXServersValues.Value;

            if (serverValues.Length != 0)
            {
                string[] entries = serverValues.Split(',');
                for (int i = 0; i < entries.Length; i++)
                {
                    IpxListEntry ipx = new IpxListEntry(null, null, null, null, -1);
                    // Only the text before the first space is kept. For example, "PRNSRV1 3 hops"
                    // becomes "PRNSRV1", which drops the hop count that the available-list items
                    // carry.
                    string[] nameAndHops = entries[i].Split(' ');
                    ipx.ipxSrvName = nameAndHops[0];
                    list.Add(ipx);
                }
            }
            return list;
        }

        /// <summary>
        /// refill the combobx called "selCurrentIPXServers"
        /// </summary>
        private void RefillCurrentIPXServersList()
        {
            // The texts and values hidden fields must have the same entry count. A shorter texts
            // field throws IndexOutOfRangeException.
            selCurrentIPXServers.Items.Clear();

            // These two lists are in sync, refill all networks from these
            string serverValues = hidSelCurrentIPXServersValues.Value;
            string serverTexts = hidSelCurrentIPXServersTexts.Value;

            if (serverValues.Length != 0)
            {
                string[] values = serverValues.Split(',');
                string[] texts = serverTexts.Split(',');
                for (int i = 0; i < values.Length; i++)
                {
                    selCurrentIPXServers.Items.Add(new ListItem(texts[i], values[i]));
                }
            }
        }



        #endregion //Page event handlers

        #region Private Methods

        private void Setup_Page() // Renamed from SetUpPage per Fxcop naming rules
        {
            #region Widget

            String strHopCnt;
            String strWidget1;
            if (this.MasterDiscoveryEdit.NamedMethod.IpxServersAvailableList != null)
            {
                foreach (IpxListEntry ipx1 in this.MasterDiscoveryEdit.NamedMethod.IpxServersAvailableList)
                {
                    // The display text and the value are both "name hopcount". GetIPXServers later
                    // cuts this back to the name.
                    strHopCnt = formatHopCount(ipx1.iHopcnt);
                    strWidget1 = string.Format("{0} {1}",
                        ipx1.ipxSrvName,
                        strHopCnt);

                    selAvailServers.Items.Add(new ListItem(
                       strWidget1, strWidget1));
                }
            }

            #endregion

            String strWidget2 = "";
            String strWidget3;
            if (this.MasterDiscoveryEdit.NamedMethod.IpxServerList != null)
            {
                foreach (IpxListEntry serv in this.MasterDiscoveryEdit.NamedMethod.IpxServerList)
                {
                    strWidget3 = serv.ipxSrvName;

                    selCurrentIPXServers.Items.Add(new ListItem(
                       strWidget3, strWidget3));

                    // A trailing comma is added here and removed after the loop, giving "S1,S2".
                    strWidget2 = strWidget2 + strWidget3 + ",";
                }

                // The hidden fields are set only when IpxServerList is non-null.
                if (strWidget2.Length > 0)
                {
                    strWidget2 = strWidget2.Remove(strWidget2.Length - 1, 1);
                }
                // Set the first hidden field to contain the text string of 
                hidSelCurrentIPXServersTexts.Value = strWidget2;

                // Set the second hidden field to contain the values string of 
                hidSelCurrentIPXServersValues.Value = strWidget2;
            }

            // select the specify server radio button by default
            radSpecifyServer.Checked = true;
            // This matches the specify-server radio button being checked by default.
            selAvailServers.Disabled = true;

            // set my text
            note2_literal.Text = $"{LangObject.getString(LangID, "SDE_SNMP_COMMUNITY_NAMES")}" +
                                 $"<a href=\"{(this.Page as CWWBasePage).ResolveUrl(@"~/Administration/Discovery/snmpConfig.aspx")}\" rel=\"noopener noreferrer\">" +
                                 $"{LangObject.getString(LangID, "SDE_SNMP")}</a>" +
                                 $"{LangObject.getString(LangID, "SDE_PAGE2")}";

        }

        #endregion //Private Methods

        #region Web Form Designer generated code

        public ipxServerConfig()
        {
            Page.Init += new System.EventHandler(Page_Init);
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

            //NOTE: This method should always be last in Page_Init.  It takes any changes
            //   to the page made during Page_Init and verifies that the handlers are in place
            //   for the changes to take effect.  It MUST be after all code, and before
            //   Page_Init exits.
        }
        #endregion

        protected void Page_Load(object sender, System.EventArgs e)
        {
            m_objDisc = CxrxDiscovery.GetCxrxDiscovery(false);
            checkDiscoveryService(ref m_objDisc);
            // The save handler must be attached on every load, or save postbacks from
            // MasterDiscoveryEdit would not reach this page.
            MasterDiscoveryEdit.SaveClick += new System.EventHandler(save_button_click);

            if (!IsPostBack)
            {
                String populatedByText = LangObject.getString(LangID, "SDE_LIST_POPULATED_BY");
                String networkScanText = LangObject.getString(LangID, "SDE_IPX_NETWORK_SCAN");
                // Unlike the text set in ipxAddressConfig, this text is not escaped before it goes
                // into the literal.
                choose_literal.Text = populatedByText.Replace("%s", networkScanText);

                choose_literal.Text += "  " + LangObject.getString(LangID, "SDE_CREATE_CONFIGURE_PCTMETHOD").
                        Replace("%s", networkScanText);
                // This runs only on first load. Postbacks rely on view state and the hidden
                // fields.
                Setup_Page();
            }
        }// page_load
    }
}
