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
using MimeZo.SecurityProvider;

using Obrefen.Net.Address;

using Obrefen.Gardetra.WidgetsServerControls;
using Microsoft.Security.Application;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
    /// <summary>
    /// Page to configure IPX address discovery method entries
    /// </summary>
    public class ipxAddressConfig : CWWBasePage
    {
        protected MasterDiscoveryEdit MasterDiscoveryEdit;
        protected HtmlInputHidden hidSingleNetwork;
        protected HtmlInputHidden hidSingleAddress;
        protected HtmlInputHidden hidSpecifyNetwork;
        protected HtmlInputHidden hidSelCurrentIPXAddressesTexts;
        protected HtmlInputHidden hidSelCurrentIPXAddressesValues;
        protected BoundBox Boundbox1;
        protected BoundBox_Head Boundbox_head1;
        protected BoundBox_Body Boundbox_body1;
        protected System.Web.UI.WebControls.Table table22;
        protected System.Web.UI.WebControls.Image Image1;
        protected HtmlInputRadioButton radSingleNetwork;
        protected HtmlInputText txtSingleNetwork;
        protected HtmlInputText txtSingleAddress;
        protected HtmlInputRadioButton radSpecifyNetwork;
        protected HtmlInputText txtSpecifyNetwork;
        protected HtmlInputRadioButton radChooseNetworks;
        protected HtmlSelect selChooseNetworks;
        protected Literal choose_literal;
        protected ButtonContainer Buttoncontainer2;
        protected StyledButton btnAdd;
        protected HtmlSelect selCurrentIPXAddresses;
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
        /// Save of ipx address configuration changes
        /// </summary>
        protected void save_button_click(object sender, System.EventArgs e)
        {
            MasterDiscoveryEdit.DisableSmartNav = true; //defect 34232 fix 7/21/11

            // save changes to the GS if the form validates and all data is okay.
            if (this.Page.IsValid) //New code, save when valid
            {
                Apply(); // CR 883753

                // Copy over relevent configuration items from ipxAddressConfig.aspx
                this.MasterDiscoveryEdit.NamedMethod.IpxAddressList = GetIpxAddresses();

                // A "newMethod" value of exactly "1" is logged as an addition with the full
                // property list. Any other value, or none, is logged as a change.
                if (Request.QueryString["newMethod"] == "1")
                {
                    // This builds the property list for a new method, replacing any per-property
                    // changes, so the audit entry lists every setting of the method being added.
                    this.MasterDiscoveryEdit.NamedMethod.CreateListOfPropertyChangesForNewDiscoveryMethod();
                    CWWLib.Logging.LogAnActivity.LogDiscoveryMethodAdd(this.MasterDiscoveryEdit.NamedMethod.Name,
                            CWWLib.Entities.LogEntrySources.CWW_WEBUI,
                            this.getRemoteUserID(),
                            this.MasterDiscoveryEdit.NamedMethod.ListOfPropertyChanges,
                            this.getRemoteUserAddress(), AUDIT_LOG_DESCRIPTION_NEW);
                }
                else if (this.MasterDiscoveryEdit.NamedMethod.ListOfPropertyChanges.Count > 0) // CR 800848 - log only if change made
                {
                    // Edits are logged under NameOriginal, so the entry names the method as it was
                    // before a rename made on this save.
                    CWWLib.Logging.LogAnActivity.LogDiscoveryMethodChanges(this.MasterDiscoveryEdit.NamedMethod.NameOriginal,
                            CWWLib.Entities.LogEntrySources.CWW_WEBUI,
                            this.getRemoteUserID(),
                            this.MasterDiscoveryEdit.NamedMethod.ListOfPropertyChanges,
                            this.getRemoteUserAddress(),
                            AUDIT_LOG_DESCRIPTION_EDIT);
                }
                // This redirects away. Code placed after this call should not be relied on to run.
                this.MasterDiscoveryEdit.ReturnURL();
            }
            else // User is NOT redirected from this page.
            {
                // Each flag is the inverse of its radio button, so only the inputs of the checked
                // option stay enabled after a failed validation.
                DisableControls(!radSingleNetwork.Checked, !radSpecifyNetwork.Checked, !radChooseNetworks.Checked);

                // Restore the state of the page
                txtSingleNetwork.Value = hidSingleNetwork.Value;
                // The text inputs are refilled from hidden fields that the client script keeps in
                // step.
                txtSingleAddress.Value = hidSingleAddress.Value;
                txtSpecifyNetwork.Value = hidSpecifyNetwork.Value;
                // refill selCurrentIPXAddresses from the hidden fields
                RefillCurrentIPXAddressesList();
            }
        }

        /// <summary>
        /// Get the contents of the "selCurrentIPXAddresses" combo box, which should
        /// contain the selected IPX addresses.
        /// </summary>
        /// <returns></returns>
        private List<IpxListEntry> GetIpxAddresses()
        {
            // An empty hidden value gives an empty list, which clears every address from the
            // method when it is saved.
            List<IpxListEntry> list = new List<IpxListEntry>();

            // hidSelCurrentIPXAddressesValues was filled from selCurrentIPXAddresses in Javascript
            string addressValues = hidSelCurrentIPXAddressesValues.Value;

            if (addressValues.Length != 0)
            {
                // Entries are comma-separated, so a comma inside an entry would split it into two.
                string[] entries = addressValues.Split(',');
                for (int i = 0; i < entries.Length; i++)
                {
                    // The -1 passed here is also the value Setup_Page tests against iHopcnt.
                    IpxListEntry ipx = new IpxListEntry(null, null, null, null, -1);

                    // Entries have fixed widths: "NNNNNNNN:AAAAAAAAAAAA", with an 8-character
                    // network, a colon at index 8, and a 12-character address from index 9. For
                    // example, "0000ABCD:00001B2C3D4E" splits into "0000ABCD" and "00001B2C3D4E".
                    // An entry shorter than 21 characters with a colon, or shorter than 8
                    // characters without one, throws ArgumentOutOfRangeException.
                    if (entries[i].IndexOf(":") >= 0)
                    {
                        ipx.ipxExternal = entries[i].Substring(0, 8);
                        ipx.ipxAddress = entries[i].Substring(9, 12);
                    }
                    else
                    {
                        // With no colon, only the first 8 characters are kept. Anything after
                        // them, such as a hop-count suffix, is dropped.
                        ipx.ipxExternal = entries[i].Substring(0, 8); 
                    }
                    list.Add(ipx);
                }
            }
            return list;

        }

        /// <summary>
        /// refill the combobx called "selCurrentIPXAddresses"
        /// </summary>
        private void RefillCurrentIPXAddressesList()
        {
            // The texts and values hidden fields must hold the same number of comma-separated
            // entries. If the texts field has fewer, texts[i] throws IndexOutOfRangeException.
            selCurrentIPXAddresses.Items.Clear();

            // These two lists are in sync, refill all networks from these
            string addressValues = hidSelCurrentIPXAddressesValues.Value;
            string addressTexts = hidSelCurrentIPXAddressesTexts.Value;
            if (addressValues.Length != 0)
            {
                string[] values = addressValues.Split(',');
                string[] texts = addressTexts.Split(',');
                for (int i = 0; i < values.Length; i++)
                {
                    // Each item's display text comes from the texts field and its value from the
                    // values field, at the same index.
                    selCurrentIPXAddresses.Items.Add(new ListItem(texts[i], values[i]));
                }
            }
        }



        #endregion //Page event handlers

        #region Private Methods

        /// <summary>
        /// A true argument disables the controls for that option. For example, (false, true, true)
        /// leaves only the single-network inputs enabled.
        /// </summary>
        private void DisableControls(bool blSingle, bool blSpecify, bool blChoose)
        {
            txtSingleNetwork.Disabled = blSingle;
            txtSingleAddress.Disabled = blSingle;
            txtSpecifyNetwork.Disabled = blSpecify;
            selChooseNetworks.Disabled = blChoose;
        }

        private void Setup_Page() // Renamed from SetUpPage per Fxcop naming rules
        {
            #region Widget

            String strHopCnt;
            String strWidget1;
            // Each available network is shown as "network hopcount", and that same string is used
            // as the item value.
            if (this.MasterDiscoveryEdit.NamedMethod.IpxAddressesAvailableList != null)
            {
                foreach (IpxListEntry ipx1 in this.MasterDiscoveryEdit.NamedMethod.IpxAddressesAvailableList)
                {
                    strHopCnt = formatHopCount(ipx1.iHopcnt);
                    strWidget1 = string.Format("{0} {1}",
                        ipx1.ipxExternal, strHopCnt);

                    selChooseNetworks.Items.Add(new ListItem(
                       strWidget1, strWidget1));
                }
            }

            #endregion

            String strWidget2 = "";
            String strWidget3;
            if (this.MasterDiscoveryEdit.NamedMethod.IpxAddressList != null)
            {
                foreach (IpxListEntry ipx in this.MasterDiscoveryEdit.NamedMethod.IpxAddressList)
                {
                    // An entry with a node address is shown as "network:address", the form
                    // GetIpxAddresses parses back. An entry without one is shown as the network
                    // alone.
                    if ( (ipx.ipxAddress != null) && (ipx.ipxAddress.Length >0))
                    {
                        strWidget3 = String.Format("{0}:{1}",
                            ipx.ipxExternal, ipx.ipxAddress);
                    }
                    else 
                    { 
                        // Both branches give the same result, so the hop count has no effect on
                        // the text shown.
                        if (ipx.iHopcnt >= 0)
                        {
                             strWidget3 = ipx.ipxExternal;
                        }
                        else
                        {
                            strWidget3 = ipx.ipxExternal;
                        }
                    }

                    // The list is built with a trailing comma that is removed after the loop. For
                    // two entries, "A,B," becomes "A,B".
                    strWidget2 = strWidget2 + strWidget3 + ",";
                    selCurrentIPXAddresses.Items.Add(new ListItem(
                       strWidget3, strWidget3));
                }

                // The hidden fields are written only when IpxAddressList is non-null. If it is
                // null, they keep whatever they already held.
                if (strWidget2.Length > 0)
                {
                    strWidget2 = strWidget2.Remove(strWidget2.Length - 1, 1);
                }
                // Set the first hidden field to contain the text string of 
                hidSelCurrentIPXAddressesTexts.Value = strWidget2;

                // Set the second hidden field to contain the values string of 
                hidSelCurrentIPXAddressesValues.Value = strWidget2;
            }

            // select the single network radio button by default
            radSingleNetwork.Checked = true;
            // This matches the single-network radio button being checked by default.
            DisableControls(false, true, true); 
            
            // set my text
            note2_literal.Text = $"{LangObject.getString(LangID, "SDE_SNMP_COMMUNITY_NAMES")}" +
                                 $"<a href=\"{(this.Page as CWWBasePage).ResolveUrl(@"~/Administration/Discovery/snmpConfig.aspx")}\" rel=\"noopener noreferrer\">" +
                                 $"{LangObject.getString(LangID, "SDE_SNMP")}</a>" +
                                 $"{LangObject.getString(LangID, "SDE_PAGE2")}";


        }

        #endregion //Private Methods

        #region Web Form Designer generated code

        public ipxAddressConfig()
        {
            // Page_Init is wired in the constructor, so InitializeComponent runs during the page's
            // Init stage.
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
            // The discovery handle is fetched and checked on every request, postbacks included,
            // before any handlers are wired.
            m_objDisc = CxrxDiscovery.GetCxrxDiscovery(false);
            checkDiscoveryService(ref m_objDisc);
            // The handler must be attached on every load, including postbacks, or the save click
            // from MasterDiscoveryEdit would not reach this page.
            MasterDiscoveryEdit.SaveClick += new System.EventHandler(save_button_click);

            if (!IsPostBack)
            {
                String populatedByText = LangObject.getString(LangID, "SDE_LIST_POPULATED_BY");

                String networkScanText = LangObject.getString(LangID, "SDE_IPX_NETWORK_SCAN");
                // The first sentence is HTML-escaped after the substitution. The appended second
                // sentence is added without escaping.
                choose_literal.Text = SecurityCommon.Escape(populatedByText.Replace("%s", networkScanText));

                choose_literal.Text += "  " + LangObject.getString(LangID, "SDE_CREATE_CONFIGURE_PCTMETHOD").
                        Replace("%s", networkScanText);
                // The lists and defaults are built only on first load. On postbacks, state comes
                // from view state and the hidden fields.
                Setup_Page();
            }

        }// page_load
    }
}
