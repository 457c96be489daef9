using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.Discovery;
using Obrefen.Net.Address;
using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.Discovery.ComputerDiscovery;
using Obrefen.CWW.SolvaNex;
using IpSubnet = Obrefen.CWW.XrxDiscoveryConst.IpSubnet;


namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for broadcastConfig.
	/// </summary>
    public class broadcastConfig : CWWBasePage
    {
        #region Page Items

        protected MasterDiscoveryEdit MasterPage;
        protected IPAddresses subnetCtrl;
        protected System.Web.UI.HtmlControls.HtmlInputHidden saveValue;
        #endregion

        #region data members
        private IDiscovery discovery;
        private const string AUDIT_LOG_DESCRIPTION_NEW = "Discovery Method Added";
        private const string AUDIT_LOG_DESCRIPTION_EDIT = "Discovery Method Changed";
        #endregion    

               
        protected void save_button_click(Object sender, EventArgs e)
        {
            MasterPage.DisableSmartNav = true;
            if (this.Page.IsValid)
            {
                this.Apply();
                // The subnets are copied from the control into the named method before logging, so
                // the change list for new or edited methods includes them.
                MasterPage.NamedMethod.SubnetAddresses = GetSubnets();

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
                MasterPage.NamedMethod.SubnetAddresses = GetSubnets();

                // A new method's first Apply, while saveValue is still "F", logs the method as added.
                if (Request.QueryString["newMethod"] == "1" && saveValue.Value == "F")
                {
                    Setup_Page();
                    MasterPage.NamedMethod.CreateListOfPropertyChangesForNewDiscoveryMethod();
                    LogAnActivity.LogDiscoveryMethodAdd(MasterPage.NamedMethod.Name, LogEntrySources.User, getRemoteUserID(), MasterPage.NamedMethod.ListOfPropertyChanges, getRemoteUserAddress(), AUDIT_LOG_DESCRIPTION_NEW);
                    saveValue.Value = "Y";
                    return;
                }

                if (MasterPage.NamedMethod.ListOfPropertyChanges.Count > 0)
                {
                    // The page is rebuilt only when something changed, and this happens before the
                    // log entry is written.
                    Setup_Page();
                    LogAnActivity.LogDiscoveryMethodChanges(MasterPage.NamedMethod.NameOriginal, LogEntrySources.User, getRemoteUserID(), MasterPage.NamedMethod.ListOfPropertyChanges, getRemoteUserAddress(), AUDIT_LOG_DESCRIPTION_EDIT);
                }
            }
        }

        //////////////////////////////////////////
        // SETUP EDIT AREAS ON PAGE FOR DISPLAY
        //////////////////////////////////////////
        private void Setup_Page()
        {
            // Setting 0 means broadcast settings, and they are keyed by this method's MethodKey;
            // Import uses the same 0 and key.
            subnetCtrl.ExportURL = string.Format(exportDiscoverySettings.URL, 0, this.MasterPage.NamedMethod.MethodKey.ToString(), "data");
            
            IAddressList broadcastAddresses;
            ArrayList subnetMasks;
            discovery.GetBroadcastProperties(MasterPage.NamedMethod.Name, out broadcastAddresses, out subnetMasks);

            List<IpSubnet> subnets = new List<IpSubnet>();
            // The subnet list comes back as an untyped ArrayList; each item is cast to IpSubnet
            // here, so an item of any other type throws.
            foreach (IpSubnet subnet in subnetMasks)
            {
                subnets.Add(subnet);
            }
            subnetCtrl.SetSubnetList(subnets);

            List<IpAddressMask> ipMasks = new List<IpAddressMask>();
            foreach (SubnetAddress tmpsub in MasterPage.NamedMethod.SubnetAddresses)
            {
                ipMasks.Add(new IpAddressMask(tmpsub.subNetIP, tmpsub.subNetMask, tmpsub.comment));
            }


            // Broadcast targets are plain address and mask pairs only, so null is passed for
            // ranges and DNS names.
            subnetCtrl.SetManualIPAddressEntries(ipMasks, null, null);
            subnetCtrl.SetManualIPBoundBoxFootNotes(new string[] { string.Format(
                "{0}<a href=\"{1}\" rel=\"noopener noreferrer\">{2}</a>{3}<br>{4}", 
                getString("SDE_SNMP_COMMUNITY_NAMES"), 
                this.Page.ResolveUrl("~/Administration/Discovery/snmpConfig.aspx"),
                getString("SDE_SNMP"),
                getString("SDE_PAGE2"),
                getString("SDE_ADDRESSES_SUBNETS_WHICH").Replace("%s", "<a href=\"" + this.Page.ResolveUrl("~/Administration/Discovery/ipExcludeConfig.aspx") + "\" rel=\"noopener noreferrer\">" + LangObject.getString(LangID, "SDE_IP_EXCLUDE") + "</a>"))});
        }

        #region Event Handler

        public void Import(object sender, EventArgs args)
        {
            int settingNumber = 0;
            int methodKey = this.MasterPage.NamedMethod.MethodKey;
            System.Text.StringBuilder URL = new System.Text.StringBuilder();
            URL.AppendFormat(importDiscovery.URL, settingNumber.ToString(), methodKey);
            Response.Redirect(URL.ToString());
        }
        #endregion

        #region subnetAddress functions

        // builds and returns a list of subnetAddress objects
        // this list is then assigned to the named method's SubnetAddresses
        private List<SubnetAddress> GetSubnets()
        {
            List<SubnetAddress> subnets = new List<SubnetAddress>();
            List<IpAddressMask> ipMasks;
            List<IpAddressRange> ipRanges;
            List<DnsNameMask> dnsMasks;
            // Only IP address and mask entries are kept; any ranges or DNS names the control
            // returns are dropped.
            subnetCtrl.GetIPAddressEntries(out ipMasks, out ipRanges, out dnsMasks);
            foreach (IpAddressMask mask in ipMasks)
                subnets.Add(new SubnetAddress(mask.ipAddress, mask.mask, mask.ipcomment));
            return subnets;
        }

        #endregion


        #region Constructor
        public broadcastConfig()
        {
            this.Page.Init += new System.EventHandler(Page_Init);
        }
        #endregion  

        protected void Page_Load(object sender, System.EventArgs e)
        {
            discovery = CxrxDiscovery.GetCxrxDiscovery(false);
            checkDiscoveryService(ref discovery);
            MasterPage.SaveClick += new System.EventHandler(this.save_button_click);
            MasterPage.ApplyButtonVisibility = true;
            MasterPage.ApplyClick += new System.EventHandler(this.apply_button_click);
            subnetCtrl.ImportButtonClick += new System.EventHandler(Import);
            if (!IsPostBack)
            {
                Setup_Page();
            }
        }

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
    }
}
