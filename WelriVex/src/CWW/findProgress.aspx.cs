namespace Obrefen.CWW {
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.Discovery;
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Obrefen.Gardetra.WidgetsServerControls;
    using E_DISCOVERY_APPLICABILITY = Obrefen.CWW.Discovery.ComputerDiscovery.E_DISCOVERY_APPLICABILITY;
    
    public class findProgress : CWWBasePage {
        protected MasterPageAdmin MasterPage;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxProgress;
        protected System.Web.UI.WebControls.Image displayImage;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel displayLabel;
        protected System.Web.UI.HtmlControls.HtmlTableRow currentDiscoveryRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel curFindLabel;
        protected System.Web.UI.HtmlControls.HtmlTableRow currentDateRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel curDateLabel;
        protected System.Web.UI.HtmlControls.HtmlTableRow trIPPWarning;
        protected System.Web.UI.HtmlControls.HtmlTableRow currentProgressRow;
        protected Obrefen.Gardetra.WidgetsServerControls.ProgressIndicator progressIndicator;
        protected System.Web.UI.HtmlControls.HtmlTableRow printersDiscoveredRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel printersFoundTitle;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel printersFoundLabel;
        protected System.Web.UI.HtmlControls.HtmlTableRow networksFoundRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel networksFoundTitle;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel networksFoundLabel;
        protected System.Web.UI.HtmlControls.HtmlTableRow changedIPRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel printersChangedTitle;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel changedIPLabel;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer containerStopDiscovery;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnStopDiscovery;
        
        int curPercent = 0;
        Obrefen.CWW.CWWLib.NamedDiscMethod m_namedMethod = null;
        
        public findProgress() {
            this.Page.Init += new EventHandler(Page_Init);
        }
        
        /// <summary>
        /// This is built lazily from the "methodID" query value. If that value is missing,
        /// Convert.ToInt32 gives 0, not an exception. Page_Load redirects before this happens, and
        /// Setup_Page rejects non-numeric ids.
        /// </summary>
        public Obrefen.CWW.CWWLib.NamedDiscMethod NamedMethod {
            get {
                if ( m_namedMethod == null)
                    m_namedMethod = new Obrefen.CWW.CWWLib.NamedDiscMethod( GS, Convert.ToInt32( Request.QueryString["methodID"]), LangID);
                return m_namedMethod;
            }

            set
            {
                m_namedMethod = value;
            }
        }
       
        #region Web Form Designer generated code

        protected void Page_Init(object sender, EventArgs e) {
            InitializeComponent();
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
        }
        #endregion
      
        #region PageLoad
        protected void Page_Load(object sender, EventArgs e) {
            if (Request.QueryString["methodID"] == null)
                Response.Redirect("~/Administration/Discovery/discovery.aspx");

            // Only a local "redir" is honoured. The methodID is appended, so "redir" is expected
            // to carry no query string of its own.
            if (Request.QueryString["redir"] != null && IsLocalUrl(Request.QueryString["redir"])) {
                MasterPage.ReturnURL = Request.QueryString["redir"] + "?methodID=" + Request.QueryString["methodID"];
                // When returning to the results page, the MethodSettings folder segment is dropped
                // so the link lands in the Discovery folder.
                if (MasterPage.ReturnURL.IndexOf("discoveryResults.aspx") > -1)
                    MasterPage.ReturnURL = MasterPage.ReturnURL.Replace("Discovery/MethodSettings", "Discovery");
            }

            // This relies on ReturnURL never being null. When "redir" is absent or rejected, the
            // value comes from MasterPage.
            if (MasterPage.ReturnURL.EndsWith("discoveryAdv.aspx"))
                MasterPage.SelectedLeftItem = "EasyConfig";
            else
                MasterPage.SelectedLeftItem = "Discovery";

            Setup_Page();
        }

        protected void Stop_Discovery(Object sender, EventArgs e) {
            // stop the currently running discovery
            Common.getDiscovery().StopDiscovery(NamedMethod.Name);

            // setup a redirect page
            string redirectTo = "~/Administration/Discovery/discovery.aspx";
            // The same local-URL rule as in Page_Load applies here. Without a valid "redir", the
            // user goes to the method list.
            if (Request.QueryString["redir"] != null && IsLocalUrl(Request.QueryString["redir"]))
                redirectTo = Request.QueryString["redir"] + "?methodID=" + Request.QueryString["methodID"];  // using methodID created problems with this code when we have multiple methods defined.

            Response.Redirect(redirectTo);

        }

        /// <summary>
        /// determine whether the url points inside this application
        /// </summary>
        private static bool IsLocalUrl(string url) {
            if (string.IsNullOrEmpty(url))
                return false;
            // Rejects protocol-relative ("//host") and backslash-led forms, which a browser can
            // treat as another host even though they look like relative paths.
            if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
                return false;
            int queryPos = url.IndexOf('?');
            string path = queryPos > -1 ? url.Substring(0, queryPos) : url;
            // A colon before the query string means a scheme such as "http:" or "javascript:", so
            // the URL is refused. A colon inside the query, for example "a.aspx?t=1:2", is still
            // allowed.
            if (path.IndexOf(':') > -1)
                return false;
            Uri parsed;
            // This is the final check: the whole string, query included, must parse as a relative
            // URI.
            return Uri.TryCreate(url, UriKind.Relative, out parsed);
        }

        /// <summary>
        /// determine which buttons to show
        /// </summary>
        private void Setup_Page() {
            System.DateTime statTime;

            XrxDiscoveryConst.E_DiscoveryType discoveryType;

            Discovery.IDiscovery discoverDB = Common.getDiscovery();

            // check whether the "methodID" exists, otherwise a null object reference is thrown
            int selectedMethodID = -1;
            // A non-numeric id such as "abc" fails TryParse and is sent back to the method list.
            // Without this check the NamedMethod getter would throw a FormatException.
            if (Request.QueryString["methodID"] == null || 
                !int.TryParse(Request.QueryString["methodID"], out selectedMethodID))
            {
                Response.Redirect(Page.ResolveUrl("~/Administration/Discovery/discovery.aspx"));
            }

            // A numeric id that names no method also goes back to the method list.
            if (string.IsNullOrEmpty(discoverDB.GetMethodName(selectedMethodID)))
            {
                Response.Redirect(Page.ResolveUrl("~/Administration/Discovery/discovery.aspx"));
            }

            Obrefen.CWW.DiscoveryDb.Entities.TList< Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics> statsList = discoverDB.GetStatistics( NamedMethod.Name);
            
            // Only the first statistics row is used. An empty list is treated as broken data, not
            // as "no run yet".
            if (statsList == null || statsList.Count < 1)
                throw new Exception("every discovery method should have a statistics row");
            Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics stats = statsList[0];

            Obrefen.CWW.DiscoveryDb.Entities.MethodSettingsBase mSettings = (Obrefen.CWW.DiscoveryDb.Entities.MethodSettingsBase) (new Obrefen.CWW.Discovery.MethodSettingsDisc()).GetByPrimKey(stats.MethodPK);
            discoveryType = (XrxDiscoveryConst.E_DiscoveryType) mSettings.MethodType;

            // The percentage is clamped to 0..100 only while the run is active. A finished run
            // always shows 100.
            curPercent = System.Convert.ToInt32( stats.PercentComplete);
            // A missing start date shows as DateTime.MinValue, not as blank.
            statTime = stats.StartDate.HasValue ? stats.StartDate.Value : System.DateTime.MinValue;
            int DevicesFound = System.Convert.ToInt32( stats.CntDevicesFound);
            int SubnetsFound = stats.CntSubnetsFound;
            int printersFound = System.Convert.ToInt32( stats.CntPrintersFound);
            int newPrintersFound = System.Convert.ToInt32( stats.CntNewPrinters);
            int changedIP = System.Convert.ToInt32( stats.CntPrinterChanged);

            this.printersDiscoveredRow.Visible = false;
            this.networksFoundRow.Visible = false;
            this.changedIPRow.Visible = false;
            this.trIPPWarning.Visible = false;
            // The IPP warning is shown only for methods that do not depend on SNMP and are not set
            // to IGNORE.
            if (NamedMethod.SnmpDependency == false && NamedMethod.Applicability != E_DISCOVERY_APPLICABILITY.IGNORE)
                this.trIPPWarning.Visible = true;
            // The count rows are shown only for INCLUDE or INCLUDEEXCLUDE. For any other
            // applicability every count row stays hidden, even though the labels below are still
            // filled.
            if (NamedMethod.Applicability == E_DISCOVERY_APPLICABILITY.INCLUDE || NamedMethod.Applicability == E_DISCOVERY_APPLICABILITY.INCLUDEEXCLUDE) {

                printersDiscoveredRow.Visible = true;
                networksFoundRow.Visible = true;

                if (discoveryType != XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_PING)
                    networksFoundRow.Visible = true;

                // SNMP, by-device, ping and LPD scans do not report changed IPs. Every other type
                // shows that row.
                switch (discoveryType) {
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_SNMP:
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_SNMP_BY_DEVICE:
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_PING:
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_LPD:
                        break;
                    default:
                        changedIPRow.Visible = true;
                        break;
                }
            }

            if (stats.IsRunning) {

                this.btnStopDiscovery.Visible = true;
                curDateLabel.Text = string.Format( "{0:G}", statTime);
                curFindLabel.Text = NamedMethod.Name + " (" + DiscoveryUI.getDiscTypeString(discoveryType, LangObject, LangID) + ")";


                if (curPercent < 0)
                    curPercent = 0;
                else if(curPercent > 100)
                    curPercent = 100;

                switch (discoveryType) {
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_SNMP: // SNMP 
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_IP_ADDRESS_RANGE: // Scan Specific IPs.
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_SNMP_BY_DEVICE: // Import From File
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_DEVICE_MONITOR: // Device Monitor.
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_NDPS: // NDPS Printer Discovery 
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_MDNS: // MDNS
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_WSD: //WSD
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_USERDEFINED://UserDefine
                        displayLabel.Text = getString( "SDE_DISCOVERY_PROGRESS_PLEASE");
                        this.printersFoundLabel.Text = printersFound.ToString();
                        // This sets the resource key itself, not text from getString. It relies on
                        // the label control or the resource lookup to localise it.
                        this.networksFoundTitle.Text = "SDE_NEW_PRINTERS"; // no english conflict
                        this.networksFoundLabel.Text = newPrintersFound.ToString();
                        this.changedIPLabel.Text = changedIP.ToString();
                        break;
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_LPD:   // IPX Network Scan
                        displayLabel.Text = getString( "SDE_IPX_NETWORK_SCAN5");
                        // As with the key above, this key is assigned raw and is not passed
                        // through getString.
                        this.printersFoundTitle.Text = "SDE_SERVERS_FOUND";
                        this.printersFoundLabel.Text = DevicesFound.ToString();
                        this.networksFoundLabel.Text = SubnetsFound.ToString();
                        break;
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_PING: // IP Subnet
                        displayLabel.Text = getString( "SDE_IP_SUBNET_SCAN5");
                        this.printersFoundTitle.Text = "SDE_SUBNETS_FOUND";
                        this.printersFoundLabel.Text = SubnetsFound.ToString();
                        // hide discoveryRow 
                        this.networksFoundRow.Visible = false;
                        break;
                    default:
                        displayLabel.Text = getString("SDE_DISCOVERY_PROGRESS_PLEASE");
                        break;
                }

                displayImage.ImageUrl = Page.ResolveUrl("~/images/warning.gif");
                // add a header row to set the refresh rate
                MasterPage.MetaContent = "<META HTTP-EQUIV=\"REFRESH\" CONTENT=\"15;URL=findProgress.aspx?" + Request.QueryString.ToString() + "\">";
            } else {
                // we've completed
                this.btnStopDiscovery.Visible = false;
                // The percentage is forced to 100 once the run has stopped, whatever the stored
                // statistic says.
                curPercent = 100;
                curFindLabel.Text =  statTime.ToString();
                curFindLabel.Text = curFindLabel.Text + " (" + DiscoveryUI.getDiscTypeString(discoveryType, LangObject, LangID) + ")";

                // WSD is absent from this list, unlike the running branch, so a finished WSD run
                // falls into the default case and its labels keep their earlier text.
                switch (discoveryType) {
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_SNMP: // SNMP 
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_IP_ADDRESS_RANGE: // Scan Specific IPs.
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_SNMP_BY_DEVICE: // Import From File
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_DEVICE_MONITOR: // Device Monitor.
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_NDPS: // NDPS Printer Discovery 
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_MDNS: // MDNS
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_USERDEFINED://UserDefine
                        displayLabel.Text = getString( "SDE_DISCOVERY_COMPLETE");
                        this.printersFoundLabel.Text = printersFound.ToString();
                        this.networksFoundTitle.Text = "SDE_NEW_PRINTERS"; // no english conflict
                        this.networksFoundLabel.Text = newPrintersFound.ToString();
                        this.changedIPLabel.Text = changedIP.ToString();
                        break;
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_LPD:   // IPX Network Scan
                        displayLabel.Text = getString( "SDE_IPX_NETWORK_SCAN6");
                        this.printersFoundTitle.Text =  "SDE_SERVERS_FOUND";
                        this.printersFoundLabel.Text =  DevicesFound.ToString();
                        this.networksFoundLabel.Text =  SubnetsFound.ToString();
                        break;
                    case XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_PING: // IP Subnet
                        displayLabel.Text = getString( "SDE_IP_SUBNET_SCAN6");
                        this.printersFoundTitle.Text =  "SDE_SUBNETS_FOUND";
                        this.printersFoundLabel.Text =  SubnetsFound.ToString();
                        break;
                    default:
                        displayLabel.Text = getString("SDE_DISCOVERY_COMPLETE");
                        break;
                }

                displayImage.ImageUrl = Page.ResolveUrl("~/images/okay.gif");

                // we don't refresh anymore cause it can flash between modes
                MasterPage.MetaContent = "<Meta />";

                // This checks NamedMethod.Type, not the discoveryType read from the method
                // settings. The two must agree for subnet and IPX scans to stay on this page.
                if (NamedMethod.Type != XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_PING
                    &&
                    NamedMethod.Type != XrxDiscoveryConst.E_DiscoveryType.FF_DISCOVERY_LPD
                    ) // subnet and IPX scans do not show the results page
                {
                    // The import step is triggered just before leaving for the results page.
                    // Response.Redirect ends the request, so the lines after this branch do not
                    // run for these types.
                    new Import(GS).wakeUp();
                    Response.Redirect(Page.ResolveUrl("~/Administration/Discovery/discoveryResults.aspx?" + Request.QueryString.ToString()));
                }
            }

            progressIndicator.PercentComplete = curPercent;
            MasterPage.Title = string.Format("{0}: {1}", LangObject.getString(LangID, "SDE_DISCOVERY_PROGRESS"), NamedMethod.Name);
        }
        #endregion
    }
}
