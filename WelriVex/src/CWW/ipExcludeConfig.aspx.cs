using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Net;
using Obrefen.Net.Address;
using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Services;
using Obrefen.CWW.Discovery.ComputerDiscovery;
using Obrefen.CWW.SolvaNex;
using IpSubnet = Obrefen.CWW.XrxDiscoveryConst.IpSubnet;

namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for ipExcludeConfig.
    /// </summary>
    public class ipExcludeConfig : CWWBasePage
    {
        #region PageItems  
        protected MasterPageAdmin MasterPage;
        protected System.Web.UI.WebControls.RadioButton brdAllow_radio;
        protected System.Web.UI.WebControls.RadioButton brdPrevent_radio;
        protected IPAddresses ipAddresses;
        #endregion

        #region data members

        private IDiscovery discovery;
        public const string listDelimiter = ",";

        private const string AUDIT_LOG_DISCOVERY_DESCRIPTION = "Discovery : IP Exclude Configuration Changes"; 

        #endregion

        #region Constructor

        public ipExcludeConfig()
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
            // The discovery object is fetched first and passed by ref to checkDiscoveryService, so
            // the check can replace it before Setup_Page uses it to read the subnet list.
            discovery = CxrxDiscovery.GetCxrxDiscovery(false); // check discovery service status
            checkDiscoveryService(ref discovery);
            // Handlers are attached on every request, postbacks included, because Web Forms does
            // not keep event wiring between requests; the Save, Apply and Import clicks only fire
            // if this runs again on each load.
            MasterPage.SaveClick += new System.EventHandler(this.save_button_click);
            MasterPage.ApplyButton = true;
            this.MasterPage.ApplyClick += new System.EventHandler(this.MasterPage_ApplyClick);
            ipAddresses.ImportButtonClick += new System.EventHandler(Import);
            // The page is filled from stored settings only on the first request, so a postback
            // keeps what the operator typed instead of overwriting it with saved values.
            if (!IsPostBack)
            {
                MasterPage.Title = string.Format("{0}: {1}", LangObject.getString(LangID, "SDE_EDIT_DISCOVERY"), LangObject.getString(LangID, "SDE_CONFIGURE_IP_EXCLUDE"));
                Setup_Page();
            }
        }

        protected void Import(object sender, EventArgs args)
        {
            // Setting number 2 selects the exclusion settings on the import page; the same 2 is
            // used for the export URL in Setup_Page, and methodID -1 marks a setting that is not
            // tied to one discovery method.
            int settingNumber = 2;
            
  // Passing true ends the response at once, so no more page processing runs after the redirect.
  Response.Redirect(string.Format("{0}?setting={1}&methodID={2}", this.Page.ResolveUrl("~/Administration/Discovery/importDiscovery.aspx"), settingNumber.ToString(), -1), true);
        }
                

        /////////////////////////////////////////////
        // Called when the user clicks OK Button
        /////////////////////////////////////////////
        public void save_button_click(Object sender, EventArgs args)
        {
            MasterPage.DisableSmartNav = true;
            if (this.Page.IsValid)
            {
                this.Apply();

                // The old settings are read before Save so that LogChanges can compare the stored
                // values with the new ones for the audit entry.
                Obrefen.CWW.CWWLib.Services.DiscoveryIPExclusionSettingsService service = new Obrefen.CWW.CWWLib.Services.DiscoveryIPExclusionSettingsService(GS);

                DiscoveryIPExclusionSettings oldDiscoveryIPExclusionSettings = service.GetDiscoveryIPExclusionSettings();
                DiscoveryIPExclusionSettings newDiscoveryIPExclusionSettings = new DiscoveryIPExclusionSettings();
                IAddressList addresses = new AddressList();

                // Whatever the control returns replaces the whole exclusion list, so entries that
                // are left out of the control are removed when saved.
                ipAddresses.GetIPAddressEntries(out addresses, false);
                newDiscoveryIPExclusionSettings.ExcludedAddresses = addresses;
                // Only the Prevent radio is read; Allow is simply taken as its opposite.
                newDiscoveryIPExclusionSettings.PreventBroadcastsToExcludedAddresses = brdPrevent_radio.Checked;

                service.Save(newDiscoveryIPExclusionSettings);
                service.LogChanges(LogEntrySources.User, getRemoteUserID(), oldDiscoveryIPExclusionSettings, newDiscoveryIPExclusionSettings, getRemoteUserAddress(), AUDIT_LOG_DISCOVERY_DESCRIPTION);

                // After Save the user goes back to the return page; Apply instead stays here and
                // reloads.
                Response.Redirect(MasterPage.ReturnURL); 
            }
            else
            {
                // When validation fails nothing is saved, and the address control is reset.
                ipAddresses.ResetControls();
            }
        }

        private void MasterPage_ApplyClick(Object sender, EventArgs e)
        {
            MasterPage.DisableSmartNav = true;
            if (this.Page.IsValid)
            {
                this.Apply();

                Obrefen.CWW.CWWLib.Services.DiscoveryIPExclusionSettingsService service = new Obrefen.CWW.CWWLib.Services.DiscoveryIPExclusionSettingsService(GS);
                
                DiscoveryIPExclusionSettings oldDiscoveryIPExclusionSettings = service.GetDiscoveryIPExclusionSettings();
                DiscoveryIPExclusionSettings newDiscoveryIPExclusionSettings = new DiscoveryIPExclusionSettings();
                IAddressList addresses = new AddressList();

                ipAddresses.GetIPAddressEntries(out addresses, false);
                newDiscoveryIPExclusionSettings.ExcludedAddresses = addresses;
                newDiscoveryIPExclusionSettings.PreventBroadcastsToExcludedAddresses = brdPrevent_radio.Checked;

                service.Save(newDiscoveryIPExclusionSettings);
                service.LogChanges(LogEntrySources.User, getRemoteUserID(), oldDiscoveryIPExclusionSettings, newDiscoveryIPExclusionSettings, getRemoteUserAddress(), AUDIT_LOG_DISCOVERY_DESCRIPTION);

               // The page is rebuilt from the settings that were just saved, so it shows what was
               // actually stored.
               Setup_Page();
            }
            else
            {
                ipAddresses.ResetControls();
            }
        }

        //////////////////////////////////////////
        // SETUP EDIT AREAS ON PAGE FOR DISPLAY
        //////////////////////////////////////////
        private void Setup_Page()
        {
            ipAddresses.ShowAddressingModeBox = false;
            ipAddresses.ShowManualAddressingBox = true;
            ipAddresses.ShowAutoAddressingBox = false;
            // Turning this off makes the control accept single addresses without checking them
            // against base or broadcast addresses.
            ipAddresses.SingleAddressBaseAndBroadcastCheck = false;
            // Arguments 2 and -1 match the setting number and method ID used in Import.
            ipAddresses.ExportURL = string.Format(exportDiscoverySettings.URL, 2, -1, "data");
            // get list of known subnets from the discovery engine
            List<IpSubnet> subnets = discovery.GetIPSubnetList();
            ipAddresses.SetSubnetList(subnets);

            DiscoveryIPExclusionSettings discoveryIPExclusionSettings = new Obrefen.CWW.CWWLib.Services.DiscoveryIPExclusionSettingsService(GS).GetDiscoveryIPExclusionSettings();

            // broadcast to excluded addresses?
            brdAllow_radio.Checked = !discoveryIPExclusionSettings.PreventBroadcastsToExcludedAddresses;
            brdPrevent_radio.Checked = discoveryIPExclusionSettings.PreventBroadcastsToExcludedAddresses;

            // setup table for type of address, setup a table row for each address
            List<IpAddressMask> ipMasks = new List<IpAddressMask>();
            List<IpAddressRange> ipRanges = new List<IpAddressRange>();
            List<DnsNameMask> dnsMasks = new List<DnsNameMask>();
            // Each stored entry goes into one of three lists by kind: ranges, DNS names, or single
            // addresses with their mask.
            for (int i = 0; i < discoveryIPExclusionSettings.ExcludedAddresses.Count; i++)
            {
                IXrxAddress xa = (IXrxAddress)discoveryIPExclusionSettings.ExcludedAddresses[i];
                if (xa.ClassFamily == ClassFamily.Range)
                {
                    ipRanges.Add(new IpAddressRange(xa.IpRange.StartIpAddress.ToString(), xa.IpRange.EndIpAddress.ToString(), xa.IpRange.Mask.ToString(), xa.IpRange.Comment));
                }
                else if (xa.ClassFamily == ClassFamily.DNS)
                {
                    dnsMasks.Add(new DnsNameMask(xa.DnsAddress.Name, xa.DnsAddress.Mask.ToString(), xa.Comment));
                }
                else if (((IPAddress)xa.IpAddress).AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    ipMasks.Add(new IpAddressMask(xa.IpAddress.ToString(), xa.IpAddress.Mask.ToString(), xa.Comment));
                }
                else
                {
                    ipMasks.Add(new IpAddressMask(xa.IpAddress.ToString(), xa.IpAddress.Prefix.ToString(), xa.Comment));
                }
            }
            // The three lists always go to the control, and any of them may be empty.
            ipAddresses.SetManualIPAddressEntries(ipMasks, ipRanges, dnsMasks);
        }
    }
}
