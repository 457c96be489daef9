using System;
using System.Data.SqlTypes;
using System.Web;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.DiscoveryDb.Entities;
using MimeZo.SecurityProvider;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.XrxDiscoveryConst;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
    /// <summary>
    /// Shows the statistics of the latest run of one named discovery method. NamedMethod must be
    /// set before Page_Load, because every handler and the statistics load read it without a null
    /// check.
    /// </summary>
    public class uc_discovery_stats : CWWBaseControl
    {
        protected TableRow trIdentity;
        protected TableRow trName;
        protected StyledLabel labelName;
        protected TableRow trType;
        protected StyledLabel labelType;
        protected StyledButton buttonResults;
        protected StyledLabel startDate_label;
        protected StyledLabel endDate_label;
        protected StyledLabel duration_label;
        protected StyledLabel status_label;
        protected TableRow tr_DiscoveredPrinters;
        protected StyledLabel printersDiscoveredLiteral;
        protected StyledLabel printersDiscovered_label;
        protected TableRow tr_NewPrinters;
        protected StyledLabel newPrintersLiteral;
        protected StyledLabel newPrinters_label;
        protected TableRow trChangedIP;
        protected StyledLabel changedIPLiteral;
        protected StyledLabel changedIP_label;
        protected TableRow trHopCount;
        protected StyledLabel hopCount_label;
        protected TableRow trTotalPrinters;
        protected StyledLabel totalPrintersLabel;
        protected TableRow currentRowHeader;
        protected StyledButton btnViewProgress;
        protected TableRow currentRow;
        protected StyledLabel lblCurrentStartDate;

        private NamedDiscMethod m_namedMethod;
        private int m_noteCounter;

        public NamedDiscMethod NamedMethod
        {
            get
            {
                return m_namedMethod;
            }
            set
            {
                m_namedMethod = value;
            }
        }

        protected void btnViewProgress_Click(object sender, EventArgs e)
        {
            // Pages opened from the results page sit in the Discovery folder itself rather than in
            // MethodSettings. The return link is built from that folder so the progress screen
            // comes back under the correct left menu.
            if (PageName.ToLower() == "discoveryresults.aspx") //menu through results page, the URL needs to redirect back to a diff folder, else we will get the wrong left menu over the progress screen
            {
                Response.Redirect(Page.ResolveUrl("~/Administration/Discovery/findProgress.aspx?methodID=" + NamedMethod.MethodKey + "&redir=" + Page.ResolveUrl("~/Administration/Discovery/" + PageName)));
            }
            else
            {
                Response.Redirect(Page.ResolveUrl("~/Administration/Discovery/findProgress.aspx?methodID=" + NamedMethod.MethodKey + "&redir=" + Page.ResolveUrl("~/Administration/Discovery/MethodSettings/" + PageName)));
            }
        }

        protected void btnViewResults_Click(object sender, EventArgs e)
        {
            Response.Redirect(Page.ResolveUrl("~/Administration/Discovery/discoveryResults.aspx?methodID=" + NamedMethod.MethodKey + "&redir=" + Page.ResolveUrl("~/Administration/Discovery/MethodSettings/" + PageName)));
        }

        /// <summary>
        /// Fills the labels from the first statistics row. SqlDateTime.MinValue acts as the "never
        /// run" marker: it is the start date when no row is returned or when StartDate is null.
        /// </summary>
        private void getDiscoveryStatistics()
        {
            IDiscovery discoveryObj = CxrxDiscovery.GetCxrxDiscovery(false);
            DateTime startDate = SqlDateTime.MinValue.Value;
            DateTime endDate = SqlDateTime.MinValue.Value;
            E_DiscoveryStatus status = E_DiscoveryStatus.None;
            int subnetsFound = 0;
            int printersDiscovered = 0;
            int newPrinters = 0;
            int changedIP = 0;
            int serversDiscovered = 0;
            int hopCount = 0;

            // An empty or null result is treated the same as never run. The current-run rows are
            // hidden and every value is shown as not available.
            TList<DiscoveryStatistics> stats = discoveryObj.GetStatistics(this.NamedMethod.Name);
            if (stats != null && stats.Count > 0)
            {
                DiscoveryStatistics stat = stats[0];
               if(stat.IsRunning)
                {
                    // The current-run rows stay visible only while a run is in progress.
                    lblCurrentStartDate.Text = string.Format("{0:G}", stat.StartDate ?? DateTime.MinValue);
                }
                else
                {
                    currentRowHeader.Visible = false;
                    currentRow.Visible = false;
                }
                if (stat.StartDate is null) // never run
                {
                    startDate = SqlDateTime.MinValue.Value;
                    endDate = SqlDateTime.MinValue.Value;
                    status = E_DiscoveryStatus.None;
                }
                else
                {
                    startDate = stat.StartDate ?? DateTime.MinValue;
                    endDate = stat.EndDate ?? DateTime.MinValue;
                    // The status code is cast straight to the enum. An unknown code passes through
                    // to getStatusString unchanged.
                    status = (E_DiscoveryStatus)stat.StatusCode;
                }

                subnetsFound = stat.CntSubnetsFound;
                printersDiscovered = stat.CntPrintersFound;
                newPrinters = stat.CntNewPrinters;
                changedIP = stat.CntPrinterChanged;
                serversDiscovered = stat.CntServersFound;
                // A null hop count becomes 0. Only -1 is shown as "all networks within".
                int hopCountNullable = stat.HopCount ?? 0;
                hopCount = hopCountNullable;
            }
            else
            {
                currentRowHeader.Visible = false;
                currentRow.Visible = false;
            }

            // This comparison uses the SqlDateTime operator with an implicit conversion. It
            // matches only the marker value, not DateTime.MinValue.
            if (startDate == SqlDateTime.MinValue)
            {
                startDate_label.Text = LangObject.getString(LangID, "SDE_DISCOVERY_METHOD_NEVER");
                endDate_label.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE11");
                duration_label.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE11");
                status_label.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE11");

                printersDiscovered_label.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE11");
                newPrinters_label.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE11");
                changedIP_label.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE11");
                hopCount_label.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE11");
            }
            else
            {
                startDate_label.Text = string.Format("{0:G}", startDate);
                // A null EndDate becomes DateTime.MinValue, which is earlier than the SQL minimum.
                // The <= test catches both that and the marker, so a running or unfinished job
                // shows "not available" instead of a negative duration.
                if (endDate <= SqlDateTime.MinValue.Value)
                {
                    endDate_label.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
                    duration_label.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
                }
                else
                {
                    endDate_label.Text = string.Format("{0:G}", endDate);
                    TimeSpan duration = endDate - startDate;
                    // The duration text is HTML-encoded before it is shown. The other labels are
                    // set without encoding.
                    duration_label.Text = SecurityCommon.HttpUtilityHtmlEncode(DiscoveryUI.TimeSpanToString(duration, LangObject, LangID));
                }

                status_label.Text = DiscoveryUI.getStatusString(status, LangObject, LangID);
            
            if (NamedMethod.Type == E_DiscoveryType.DISCOVERY_WORKSTATION || NamedMethod.Type == E_DiscoveryType.DISCOVERY_NETWORK_SERVER || NamedMethod.Type == E_DiscoveryType.DISCOVERY_SUBNET || NamedMethod.Type == E_DiscoveryType.DISCOVERY_SUBNET_MOBILE)
                {
                    if (hopCount == -1)
                    {
                        hopCount_label.Text = getString("SDE_ALL_NETWORKS_WITHIN");
                    }
                    else
                    {
                        hopCount_label.Text = string.Format("{0:N0}", hopCount);
                    }
                }
                // The "discovered" row is reused. Subnet methods show a subnet count here and
                // network-server methods show a server count. Setup_SpecializedLabels renames the
                // row to match.
                if (NamedMethod.Type == E_DiscoveryType.DISCOVERY_SUBNET)
                {
                    printersDiscovered_label.Text = string.Format("{0:N0}", subnetsFound);
                }

                else if (NamedMethod.Type == E_DiscoveryType.DISCOVERY_NETWORK_SERVER)
                {
                    printersDiscovered_label.Text = string.Format("{0:N0}", serversDiscovered);
                }

                else //if WORKSTATION_METHOD, PING_METHOD or DHCP_METHOD
                {
                    printersDiscovered_label.Text = string.Format("{0:N0}", printersDiscovered);
                    newPrinters_label.Text = string.Format("{0:N0}", newPrinters);
                    changedIP_label.Text = string.Format("{0:N0}", changedIP);
                }
            }

            // This call runs whether or not the method has ever run, so the row relabelling and
            // hiding always happen.
            Setup_SpecializedLabels();

            // The note counter is lowered once more when CWWPro is off, on top of any decrement in
            // Setup_SpecializedLabels.
            if (!CWWPro)
            {
                m_noteCounter--;
            }

            DeviceDB deviceDBQuery = new DeviceDB(GS.Dsn);
            totalPrintersLabel.Text = string.Format("{0:N0}", deviceDBQuery.getPrinterCount());
            // This runs after Setup_SpecializedLabels, so for ping and DHCP it hides the
            // changed-IP row even though that row was filled above.
            if (NamedMethod.Type == E_DiscoveryType.DISCOVERY_PING || NamedMethod.Type == E_DiscoveryType.DISCOVERY_DHCP)
            {
                trChangedIP.Visible = false;
            }
        }

        /// <summary>
        /// Increments the caller's counter and keeps a copy. The caller's variable is not touched
        /// by the later decrements, which change only m_noteCounter.
        /// </summary>
        public void SetNoteCounter(ref int originalValue)
        {
            originalValue++;
            m_noteCounter = originalValue;
        }

        private void Setup_SpecializedLabels() //for discovery results page mods, etc
        {
            //note counter
            if (NamedMethod.Type == E_DiscoveryType.DISCOVERY_SUBNET ||
                NamedMethod.Type == E_DiscoveryType.DISCOVERY_NONE ||
                NamedMethod.Type == E_DiscoveryType.DISCOVERY_NETWORK_SERVER ||
                NamedMethod.Type == E_DiscoveryType.DISCOVERY_PING ||
                NamedMethod.Type == E_DiscoveryType.DISCOVERY_DHCP ||
                NamedMethod.Type == E_DiscoveryType.DISCOVERY_WORKSTATION ||
                NamedMethod.Type == E_DiscoveryType.DISCOVERY_MIB)
            {
                // Every type except DISCOVERY_SUBNET_MOBILE decrements the counter here.
                m_noteCounter = m_noteCounter - 1;
            }

            if (NamedMethod.Type == E_DiscoveryType.DISCOVERY_SUBNET)
            {
                // These are text keys assigned directly, not strings looked up through LangObject.
                printersDiscoveredLiteral.Text = "SDE_SUBNETS_FOUND";
                trTotalPrinters.Visible = false; //Not applicable - not display
                tr_NewPrinters.Visible = false; //Not applicable - not display
                trChangedIP.Visible = false; //Not applicable - not display
            }
            else if (NamedMethod.Type == E_DiscoveryType.DISCOVERY_NETWORK_SERVER)
            {
                printersDiscoveredLiteral.Text = "SDE_SERVERS_FOUND";
                newPrintersLiteral.Text = "SDE_NETWORKS_FOUND";
                trTotalPrinters.Visible = false; //Not applicable - not display
                tr_NewPrinters.Visible = false; //Not applicable - not display
                trChangedIP.Visible = false; //Not applicable - not display
            }

            if (NamedMethod.Type == E_DiscoveryType.DISCOVERY_SUBNET || NamedMethod.Type == E_DiscoveryType.DISCOVERY_SUBNET_MOBILE || NamedMethod.Type == E_DiscoveryType.DISCOVERY_NETWORK_SERVER || NamedMethod.Type == E_DiscoveryType.DISCOVERY_WORKSTATION)
            {
                // This only ever turns the hop-count row on. The other types keep whatever
                // visibility the markup gives them.
                trHopCount.Visible = true; //may have been disabled by default
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

            // display the discovery statistics
            getDiscoveryStatistics();

            //inform control doesn't know where it is, so check here
            if (Request.Url.AbsoluteUri.ToLower().IndexOf("discoveryresults.aspx") >= 0)
            {
                buttonResults.Visible = false; //don't need it for this page
                trIdentity.Visible = true;
                trName.Visible = true;
                trType.Visible = true;
                labelName.Text = NamedMethod.Name;
                labelType.Text = CWWLib.Common.getDiscoveryMethodType(NamedMethod.Type, LangObject, LangID);
            }

            if (NamedMethod.Type == E_DiscoveryType.DISCOVERY_SUBNET || NamedMethod.Type == E_DiscoveryType.DISCOVERY_NETWORK_SERVER)
            {
                buttonResults.Visible = false; //These two methods' results currently not displayed
            }
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }
    }
}
