namespace Obrefen.VELVELIN
{
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.CWWLib.Entities;
    using Obrefen.CWW.XrxDiscoveryConst;
    using Obrefen.CWW.Discovery;
    using Obrefen.CWW.DiscoveryDb.Entities;
    using Obrefen.Net.Address;
    using IPAddresses = Obrefen.CWW.IPAddresses;
    using Logging = Obrefen.CWW.CWWLib.Logging;

    using System;
    using System.Web;
    using System.Text;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;

    using System.Web.UI;
    using System.Web.UI.WebControls;

    public class sweepConfig : CWW.CWWBasePage
    {
        const string AUDIT_LOG_DESCRIPTION_NEW = "Discovery Method Added";
        const string AUDIT_LOG_DESCRIPTION_EDIT = "Discovery Method Changed";

        protected CWW.MasterDiscoveryEdit MasterPage;
        protected CWW.IPAddresses ipAddresses;
        protected System.Web.UI.HtmlControls.HtmlInputHidden saveValue;

        private IDiscovery m_discovery;

        public sweepConfig()
        {
            Page.Init += new System.EventHandler(Page_Init);
        }

        /// <summary>
        /// Event handlers are wired on every request, including postbacks, so button clicks reach
        /// them; page controls are filled only on the first load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs args)
        {
            this.m_discovery = CxrxDiscovery.GetCxrxDiscovery(false);
            checkDiscoveryService(ref this.m_discovery);
            this.MasterPage.SaveClick += new System.EventHandler(save_button_click);
            this.MasterPage.ApplyButtonVisibility = true;
            MasterPage.ApplyClick += new System.EventHandler(apply_button_click);

            this.ipAddresses.AutoRetrieveNowButtonClick += new System.EventHandler(AutoRetrieveNow);
            this.ipAddresses.ImportButtonClick += new System.EventHandler(Import);
            // Import stats are refreshed on each load so status stays current after retrieval.
            int methodPk = this.m_discovery.GetMethodPk(MasterPage.NamedMethod.Name);
            this.UpdateAutoRetrievalStats(methodPk);

            if (!IsPostBack)
            {
                this.Setup_Page();
            }

            this.ipAddresses.SetManualIPBoundBoxFootNotes(
                new string[] {
                    string.Format("{0}<a href=\"{1}\" rel=\"noopener noreferrer\">{2}</a>{3}", getString("SDE_SNMP_COMMUNITY_NAMES"), this.Page.ResolveUrl("~/Administration/Discovery/snmpConfig.aspx"), getString("SDE_SNMP"), getString("SDE_PAGE2")),
                getString("SDE_ADDRESSES_SUBNETS_WHICH").Replace("%s", "<a href=\"" + this.Page.ResolveUrl("~/Administration/Discovery/ipExcludeConfig.aspx") + "\" rel=\"noopener noreferrer\">" + LangObject.getString(LangID, "SDE_IP_EXCLUDE") + "</a>") });

            this.ipAddresses.SetAutoIPBoundBoxFootNotes(
                new string[] {
                        getString("SDE_FILE_SPECIFIED_SHOULD"),
                        getString("SDE_FILE_AUTOMATICALLY_RETRIEVED"),
                        getString("SDE_RETRIEVED_FILES_HAVE"),
                        getString("SDE_DNS_NAME_IP")
                    });

            // Set again on every load because Setup_Page runs only on the first request or from
            // apply.
            ipAddresses.SingleAddressBaseAndBroadcastCheck = false;
        }

        #region Web Form Designer generated code

        protected void Page_Init(object sender, EventArgs args)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        /// <summary>
        /// Stores the current entries and clears the auto-import bit before redirecting, so the
        /// import page works on saved data. The redirect ends the response.
        /// </summary>
        public void Import(object sender, EventArgs args)
        {
            // Method type 1 is passed to the import page's URL format together with the method
            // key.
            int methodType = 1;
            int methodPk = MasterPage.NamedMethod.MethodKey;
            IAddressList list = new AddressList();
            ipAddresses.GetIPAddressEntries(out list, false);

            this.m_discovery.SetSweepProperties(methodPk, list, false);
            this.m_discovery.SetAutoImportBit(methodPk, false);

            StringBuilder url = new StringBuilder();
            url.AppendFormat(CWW.importDiscovery.URL, methodType.ToString(), methodPk);
            if ((ipAddresses.AutoRetrieveFileName != null) && (ipAddresses.AutoRetrieveFileName.Length > 0))
            {
                url.AppendFormat("&filename={0}", Server.UrlEncode(ipAddresses.AutoRetrieveFileName));
            }

            // The import page is told to append to the existing list rather than replace it.
            url.AppendFormat("&appendToList=true");

            Response.Redirect(url.ToString(), true);
        }

        /// <summary>
        /// Applies pending page changes first, then switches the method to automatic import with
        /// the given file, retrieves it now and refreshes the stats and list.
        /// </summary>
        public void AutoRetrieveNow(object sender, EventArgs args)
        {
            ((CWW.CWWBasePage)Page).Apply();

            int methodPk = this.m_discovery.GetMethodPk(MasterPage.NamedMethod.Name);
            this.m_discovery.SetAutoImportBit(methodPk, true);
            this.m_discovery.SetImportUNC(methodPk, ipAddresses.AutoRetrieveFileName);

            m_discovery.AutoRetrieveNow(methodPk);

            UpdateAutoRetrievalStats(methodPk);
            FillIpAddressListBox(IPAddresses.IPAddressingMode.AutomaticFileImport);
        }

        private void UpdateAutoRetrievalStats(int methodPK)
        {
            string srcstatus;
            DateTime dateOfLastRead;
            int count;
            this.GetAutoRetrievalStats(methodPK, out srcstatus, out dateOfLastRead, out count);

            this.ipAddresses.SetAutoRetrievalStats(srcstatus, dateOfLastRead, count);
        }

        protected void GetAutoRetrievalStats(int methodPK, out string statusOfLastRead, out DateTime dateOfLastRead, out int linesCountLastRead)
        {
            statusOfLastRead = "SDE_NEVER";
            dateOfLastRead = DateTime.MinValue;
            linesCountLastRead = 0;

            DateTime resultDateOfLastRead;
            int resultLinesCountLastRead;
            int resultImportError;
            string resultSubjectOfLastError;
            this.m_discovery.GetImportStats(methodPK, out resultDateOfLastRead, out resultLinesCountLastRead , out resultImportError, out resultSubjectOfLastError);
            // DateTime.MinValue from GetImportStats means no import has run, so the defaults
            // ("SDE_NEVER", MinValue, 0) are returned unchanged.
            if (resultDateOfLastRead != DateTime.MinValue)
            {
                // Success needs both an import error of -1 and an empty error subject; any other
                // combination falls through to the error text below.
                if (resultImportError == -1)
                {
                    if (resultSubjectOfLastError == null || resultSubjectOfLastError.Length == 0)
                    {
                        statusOfLastRead = getString("SDE_SUCCESS");
                        dateOfLastRead = resultDateOfLastRead;
                        linesCountLastRead = resultLinesCountLastRead;
                        return;
                    }
                }

                statusOfLastRead = getString("SDE_ERROR") + ": ";

                // An error code that does not map to a known E_IMPORT_DISC_SETTINGS_ERROR can
                // throw while formatting, so the raw error subject is shown instead.
                try
                {
                    if (resultImportError != -1)
                    {
                        E_IMPORT_DISC_SETTINGS_ERROR errorCode = (E_IMPORT_DISC_SETTINGS_ERROR)resultImportError;
                        statusOfLastRead += DiscoveryUI.GetImportErrorString(errorCode, (LanguageDictionary)LangObject, LangID);
                    }
                    else
                    {
                        statusOfLastRead += resultSubjectOfLastError;
                    }
                }
                catch (ArgumentException)
                {
                    statusOfLastRead += resultSubjectOfLastError;
                }
                catch (FormatException)
                {
                    statusOfLastRead += resultSubjectOfLastError;
                }

            }
        }

        /// <summary>
        /// Orders address entries for the saved sweep list; a null IpRange means a single address
        /// held in Address.
        /// </summary>
        private static int CompareIp(ITalriraAddress a, ITalriraAddress b)
        {
            String ipa = "";
            String ipb = "";
            if(a.IpRange == null)
            {
                ipa = a.Address;
            }
            else
            {
                ipa = a.IpRange.StartIpAddress.ToString();
            }

            if(b.IpRange == null)
            {
                ipb = b.Address;
            }
            else
            {
                ipb = b.IpRange.StartIpAddress.ToString();
            }

            return ipa.ToString().CompareTo(ipb.ToString());
        }

        protected void save_button_click(Object sender, EventArgs e)
        {
            this.MasterPage.DisableSmartNav = true;

            if (Page.IsValid)
            {
                ((CWW.CWWBasePage)Page).Apply();

                // The automatic-import flag follows the chosen mode on every save, so switching
                // back to manual clears it.
                MasterPage.NamedMethod.IPAddressAutomaticImport = 
                    (ipAddresses.AddressingMode == IPAddresses.IPAddressingMode.AutomaticFileImport);
                if (ipAddresses.AddressingMode == IPAddresses.IPAddressingMode.AutomaticFileImport)
                {
                    MasterPage.NamedMethod.IPAddressAutomaticImportFileUnc = ipAddresses.AutoRetrieveFileName;
                    // With zero retrieved lines the stored list is emptied so a stale manual list
                    // is not swept under automatic import.
                    if (ipAddresses.AutoRetrieveLineCount == 0)
                    {
                        MasterPage.NamedMethod.IPAddressList = new AddressList();
                    }
                }
                else
                {
                    // Manual entries are read from the control and sorted before being stored on
                    // the method.
                    IAddressList tmp = new AddressList();
                    ipAddresses.GetIPAddressEntries(out tmp, false);
                    tmp.Sort(CompareIp);
                    MasterPage.NamedMethod.IPAddressList = tmp;
                }

                // For read-only discovery the settings are also exported after saving.
                if (CWWPro && MasterPage.NamedMethod != null && MasterPage.NamedMethod.IsDiscoveryReadOnly)
                {
                    Obrefen.CWW.CWWLib.SchedUpdateAssetManager manager = new Obrefen.CWW.CWWLib.SchedUpdateAssetManager(this.GS);
                    manager.ExportSettingsToXSM();
                }

                // Audit only if the save was successful.
                if (Request.QueryString["newMethod"] == "1" && saveValue.Value == "F")
                {
                    MasterPage.NamedMethod.CreateListOfPropertyChangesForNewDiscoveryMethod();
                    Logging.LogAnActivity.LogDiscoveryMethodAdd(MasterPage.NamedMethod.Name, LogEntrySources.Web, getRemoteUserID(), MasterPage.NamedMethod.ListOfPropertyChanges, getRemoteUserAddress(), AUDIT_LOG_DESCRIPTION_NEW);
                    saveValue.Value = "Y";
                }
                else if (MasterPage.NamedMethod.ListOfPropertyChanges.Count > 0)
                {
                    Logging.LogAnActivity.LogDiscoveryMethodChanges(MasterPage.NamedMethod.NameOriginal, LogEntrySources.Web, getRemoteUserID(), MasterPage.NamedMethod.ListOfPropertyChanges, getRemoteUserAddress(), AUDIT_LOG_DESCRIPTION_EDIT);
                }

                // Returns only after auditing, so the log entries are written before leaving the
                // page.
                MasterPage.ReturnURL();
            }
        }

        protected void apply_button_click(Object sender, EventArgs e)
        {
            this.MasterPage.DisableSmartNav = true;

            if (Page.IsValid)
            {
                ((CWW.CWWBasePage)Page).Apply();

                MasterPage.NamedMethod.IPAddressAutomaticImport =
                    (ipAddresses.AddressingMode == IPAddresses.IPAddressingMode.AutomaticFileImport);
                if (ipAddresses.AddressingMode == IPAddresses.IPAddressingMode.AutomaticFileImport)
                {
                    MasterPage.NamedMethod.IPAddressAutomaticImportFileUnc = ipAddresses.AutoRetrieveFileName;
                    if (ipAddresses.AutoRetrieveLineCount == 0)
                    {
                        MasterPage.NamedMethod.IPAddressList = new AddressList();
                    }
                }
                else
                {
                    IAddressList tmp = new AddressList();
                    ipAddresses.GetIPAddressEntries(out tmp, false);
                    tmp.Sort(CompareIp);
                    MasterPage.NamedMethod.IPAddressList = tmp;
                }

                if (CWWPro && MasterPage.NamedMethod != null && MasterPage.NamedMethod.IsDiscoveryReadOnly)
                {
                    Obrefen.CWW.CWWLib.SchedUpdateAssetManager manager = new Obrefen.CWW.CWWLib.SchedUpdateAssetManager(this.GS);
                    manager.ExportSettingsToXSM();
                }

                // Marks a new method as saved after the first apply, so a later save or apply on
                // the same page logs changes instead of a second add entry.
                // Audit only if the save was successful.                
                if (Request.QueryString["newMethod"] == "1" && saveValue.Value == "F")
                {
                    Setup_Page();
                    MasterPage.NamedMethod.CreateListOfPropertyChangesForNewDiscoveryMethod();
                    Logging.LogAnActivity.LogDiscoveryMethodAdd(MasterPage.NamedMethod.Name, LogEntrySources.Web, getRemoteUserID(), MasterPage.NamedMethod.ListOfPropertyChanges, getRemoteUserAddress(), AUDIT_LOG_DESCRIPTION_NEW);
                    saveValue.Value = "Y";
                }
                else if (MasterPage.NamedMethod.ListOfPropertyChanges.Count > 0)
                {
                    Setup_Page();
                    Logging.LogAnActivity.LogDiscoveryMethodChanges(MasterPage.NamedMethod.NameOriginal, LogEntrySources.Web, getRemoteUserID(), MasterPage.NamedMethod.ListOfPropertyChanges, getRemoteUserAddress(), AUDIT_LOG_DESCRIPTION_EDIT);
                }
            }
        }

        private void Setup_Page()
        {
            string radioselected = "";
            // A cached automatic-mode radio choice is used once on postback for existing methods
            // and then removed, forcing automatic mode even if the stored flag is off.
            if (this.Page.IsPostBack == true && this.Cache["RadioAutoIp"] != null && Request.QueryString["newMethod"] != "1" && ((string)this.Cache["RadioAutoIp"] == "radAutoIp"))
            {
                radioselected = this.Cache["RadioAutoIp"].ToString();
                this.Cache.Remove("RadioAutoIp");
            }

            // Read-only discovery hides the mode selector so the mode cannot be changed here.
            ipAddresses.ShowAddressingModeBox = !MasterPage.NamedMethod.IsDiscoveryReadOnly;
            ipAddresses.ShowManualAddressingBox = true;
            ipAddresses.ShowAutoAddressingBox = true;

            ipAddresses.SingleAddressBaseAndBroadcastCheck = false;
            this.ipAddresses.ExportURL = String.Format(CWW.exportDiscoverySettings.URL, 1, this.MasterPage.NamedMethod.MethodKey.ToString(), "data");
            this.ipAddresses.AutoRetrieveFileName = MasterPage.NamedMethod.IPAddressAutomaticImportFileUnc;

            if (MasterPage.NamedMethod.IPAddressAutomaticImport == true || radioselected != "")
            {
                this.ipAddresses.AddressingMode = Obrefen.CWW.IPAddresses.IPAddressingMode.AutomaticFileImport;
                this.FillIpAddressListBox(IPAddresses.IPAddressingMode.AutomaticFileImport);
            }
            else
            {
                this.ipAddresses.AddressingMode = Obrefen.CWW.IPAddresses.IPAddressingMode.ManualUI;
                this.FillIpAddressListBox(IPAddresses.IPAddressingMode.ManualUI);

                {
                    List<Obrefen.CWW.XrxDiscoveryConst.IpSubnet> arrSubnets = this.m_discovery.GetIPSubnetList();
                    this.ipAddresses.SetSubnetList(arrSubnets);
                }
            }
        }

        /// <summary>
        /// Reloads the method's address list from the discovery service, replacing the in-memory
        /// list, then shows it with the subnet list.
        /// </summary>
        private void FillIpAddressListBox(CWW.IPAddresses.IPAddressingMode addrMode)
        {
            int methodPK = this.m_discovery.GetMethodPk(MasterPage.NamedMethod.Name);
            MasterPage.NamedMethod.IPAddressList = this.m_discovery.GetSweepAddressList(methodPK);
            this.ipAddresses.SetIPAddressEntries(addrMode, MasterPage.NamedMethod.IPAddressList);

            ArrayList arrlistSubnets = new ArrayList();
            new CWW.DiscoveryDb.Services.IPSubnetsService().GetIPSubnets(ref arrlistSubnets);
            List<Obrefen.CWW.XrxDiscoveryConst.IpSubnet> arrSubnets = new List<Obrefen.CWW.XrxDiscoveryConst.IpSubnet>();
            // Copies the untyped subnet list into a typed list for the control; a non-IpSubnet
            // element would throw here.
            foreach (Obrefen.CWW.XrxDiscoveryConst.IpSubnet ipSubnet in arrlistSubnets)
            {
                arrSubnets.Add(ipSubnet);
            }

            this.ipAddresses.SetSubnetList(arrSubnets);
        }
    } // public class sweepConfig
}
