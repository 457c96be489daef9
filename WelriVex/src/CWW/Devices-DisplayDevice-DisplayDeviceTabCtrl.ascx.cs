using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Display Device Tab Control - This is the parent tab, isree/troubleshooting. All actions are taken by the individual tabs
    /// </summary>
    public class Devices_DisplayDevice_DisplayDeviceTabCtrl : CWWConfigSetBaseCtrl
    {
        protected ScriptManager scrmgr;
        protected TabNav DTabs;
        protected TabNav_HeadContent TabNav_HeadContent2;
        protected StyledButton _BtnRefresh;
        protected TabNav_Tab TabNavDevice;
        protected TabNav_SubTab SubTabStatus;
        protected UpdatePanel UpdatePanel2;
        protected Devices_DisplayDevice_Device_Status_StatusDisplayCtrl StatusDisplayCtrl1;
        protected TabNav_SubTab SubTabConsumables;
        protected UpdatePanel UpdatePanel9;
        protected TabNav_DynamicLoader TabNav_DynamicLoader1;
        protected Devices_DisplayDevice_Device_Consumables_ConsumableDisplayCtrl ConsumableDisplayCtrl1;
        protected TabNav_SubTab SubTabInformation;
        protected UpdatePanel UpdatePanel10;
        protected TabNav_DynamicLoader TabNav_DynamicLoader2;
        protected Devices_DisplayDevice_Device_Information_InfoDisplayCtrl InfoDisplayCtrl1;
        protected TabNav_SubTab SubTabUsageStats;
        protected UpdatePanel UpdatePanel11;
        protected TabNav_DynamicLoader TabNav_DynamicLoader3;
        protected Devices_DisplayDevice_Device_UsageStatistics_UsageStatsDisplayCtrl UsageStatsDisplayCtrl1;
        protected TabNav_SubTab SubTabUsageCounters;
        protected UpdatePanel UpdatePanel12;
        protected TabNav_DynamicLoader TabNav_DynamicLoader4;
        protected Devices_DisplayDevice_Device_UsageCounters_UsageCounterDisplayCtrl UsageCounterDisplayCtrl1;
        protected TabNav_SubTab SubTabPowerUsage;
        protected UpdatePanel UpdatePanel21;
        protected TabNav_DynamicLoader TabNav_DynamicLoaderPU;
        protected Devices_DisplayDevice_Device_PowerUsage_PowerUsageDisplayCtrl PowerUsageDisplayCtrl1;
        protected TabNav_SubTab SubTabSmarteSolutions;
        protected UpdatePanel UpdatePanel19;
        protected TabNav_DynamicLoader TabNav_DynamicLoader9;
        protected Devices_DisplayDevice_Device_eSolutions_eSolutionsCtrl eSolutionsCtrl1;
        protected TabNav_Tab DeviceTab;
        protected TabNav_SubTab SubTabAsset;
        protected UpdatePanel UpdatePanel4;
        protected TabNav_DynamicLoader TabNav_DynamicLoader5;
        protected Devices_DisplayDevice_Device_Asset_AssetDisplayCtrl AssetDisplayCtrl1;
        protected TabNav_SubTab SubTabDefaults;
        protected UpdatePanel UpdatePanel1;
        protected TabNav_DynamicLoader TabNav_DynamicLoader6;
        protected Devices_DisplayDevice_Properties_Default_DefaultDisplayCtrl DefaultDisplayCtrl1;
        protected TabNav_SubTab SubTabProtocols;
        protected UpdatePanel UpdatePanel3;
        protected TabNav_DynamicLoader TabNav_DynamicLoader7;
        protected Devices_DisplayDevice_Properties_Protocol_ProtocolDisplayCtrl ProtocolDisplayCtrl1;
        protected TabNav_SubTab SubTabScan;
        protected UpdatePanel UpdatePanel5;
        protected TabNav_DynamicLoader TabNav_DynamicLoader8;
        protected Devices_DisplayDevice_Properties_Scan_ScanDisplayCtrl ScanDisplayCtrl1;
        protected TabNav_SubTab SubTabSecurity;
        protected UpdatePanel UpdatePanel6;
        protected TabNav_DynamicLoader TabNav_DynamicLoader19;
        protected Devices_DisplayDevice_Properties_Security_SecurityDisplayCtrl SecurityDisplayCtrl1;
        protected TabNav_SubTab SubTabExtendedSecurity;
        protected UpdatePanel UpdatePanel20;
        protected TabNav_DynamicLoader TabNav_DynamicLoader12;
        protected Devices_DisplayDevice_Properties_Security_ExtendedSecurityDisplayCtrl ExtendedSecurityDisplayCtrl2;
        protected TabNav_SubTab SubTabJobAccounting;
        protected UpdatePanel UpdatePanel7;
        protected TabNav_DynamicLoader TabNav_DynamicLoader10;
        protected Devices_DisplayDevice_Properties_JobAccounting_JobAccountingDisplayCtrl JobAccountingDisplayCtrl1;
        protected TabNav_SubTab SubTabOther;
        protected UpdatePanel UpdatePanel8;
        protected TabNav_DynamicLoader TabNav_DynamicLoader11;
        protected Devices_DisplayDevice_Properties_Other_OtherDisplayCtrl OtherDisplayCtrl1;
        protected TabNav_Tab TabNavGroup;
        protected TabNav_SubTab SubTabGroup;
        protected UpdatePanel UpdatePanel17;
        protected TabNav_DynamicLoader TabNav_DynamicLoader13;
        protected Devices_DisplayDevice_Group_GroupDisplayCtrl GroupDisplayCtrl1;
        protected TabNav_Tab TabNavHistory;
        protected TabNav_SubTab SubTabAlertHist;
        protected UpdatePanel UpdatePanel13;
        protected TabNav_DynamicLoader TabNav_DynamicLoader14;
        protected Devices_DisplayDevice_History_AlertHistoryCtrl AlertHistoryCtrl1;
        protected TabNav_SubTab SubTabStatusHist;
        protected UpdatePanel UpdatePanel14;
        protected TabNav_DynamicLoader TabNav_DynamicLoader15;
        protected Devices_DisplayDevice_History_StatusHistoryCtrl StatusHistoryCtrl1;
        protected TabNav_SubTab SubTabUsageCountHist;
        protected UpdatePanel UpdatePanel15;
        protected TabNav_DynamicLoader TabNav_DynamicLoader16;
        protected Devices_DisplayDevice_History_UsageCountHistoryCtrl UsageCountHistoryCtrl1;
        protected TabNav_SubTab SubTabChangeHist;
        protected UpdatePanel UpdatePanel16;
        protected TabNav_DynamicLoader TabNav_DynamicLoader17;
        protected Devices_DisplayDevice_History_ChangeHistoryCtrl ChangeHistoryCtrl1;

        /// <summary>
        /// Set the event handling
        /// Called when the is first loaded, before <see cref="Page_Load(object,EventArgs)"/>.
        /// </summary>
        /// <param name="e">Parameters of event call.</param>
        protected override void OnInit(EventArgs e)
        {
            // The base class is initialised first so that PrinterID, Dsn and SmartConfigSet are
            // available to the checks below.
            base.OnInit(e);

            // The change history sub-tab exists only in the Pro edition.
            SubTabChangeHist.Visible = CWWPro;

            DeviceDB DbDev = new DeviceDB(Dsn);

            // A result of 0 from this lookup hides the extended security sub-tab. The DFE, Server
            // and FAX branch below may also disable it, but it stays hidden either way.
            if (DbDev.getPrinterTypexerox(this.PrinterID) == 0)
            {
                this.SubTabExtendedSecurity.Visible = false;
            }
            // A query string value of tab=usagecounterhistory, in any letter case, opens the usage
            // count history sub-tab directly. The null check comes first so ToLower is never
            // called on a missing value.
            if (null != this.Request.QueryString["tab"] && this.Request.QueryString["tab"].ToLower() == "usagecounterhistory")
                SubTabUsageCountHist.Selected = true;

            // The Other properties sub-tab is shown only when the manufacturer type is Brivotix.
            SubTabOther.Visible = SmartConfigSet.ManufacturerType == Obrefen.CWW.Discovery.ManufacturerType.Brivotix;

            // The click handler is wired in OnInit so it exists before postback events are raised.
            this._BtnRefresh.Click += new EventHandler(_BtnRefresh_Click);

            // DFE, server and fax devices have no counters, print settings or status history, so
            // those sub-tabs are disabled rather than hidden.
            if (SmartConfigSet.Device.p_type == (int)PrinterType.FIERY
                || SmartConfigSet.Device.p_type == (int)PrinterType.Server
                || SmartConfigSet.Device.p_type == (int)PrinterType.FaxOut)
            {
                this.SubTabUsageCounters.Enabled = false;
                this.SubTabDefaults.Enabled = false;
                this.SubTabProtocols.Enabled = false;
                this.SubTabScan.Enabled = false;
                this.SubTabSecurity.Enabled = false;
                this.SubTabExtendedSecurity.Enabled = false;
                this.SubTabAlertHist.Enabled = false;
                this.SubTabStatusHist.Enabled = false;
                this.SubTabUsageCountHist.Enabled = false;

                // With the alert, status and usage count history sub-tabs disabled, clicking the
                // History tab goes to change history. That sub-tab is visible only in the Pro
                // edition.
                TabNavHistory.IdOfSubTabToSelectOnClick = SubTabChangeHist.ID;
            }

            // The two sub-tabs never show together: eSolutions needs ADR without Pro, and power
            // usage needs Pro.
            this.SubTabSmarteSolutions.Visible = (GS.ADR && !GS.CWWPro);
            this.SubTabPowerUsage.Visible = GS.CWWPro;
        }

        /// <summary>
        /// 'Refresh' button is clicked
        /// Event handler.
        /// </summary>

        private void _BtnRefresh_Click(object sender, EventArgs e)
        {
            //Refresh is only valid for printers
            if (IsPrinter)
            {
                // The refresh button forces a live status poll, then reloads the page so every tab
                // reads the updated data.
                Obrefen.CWW.CWWLib.Device Dev = new Obrefen.CWW.CWWLib.Device(Obrefen.CWW.CWWLib.GlobalSettings.getInstance());
                Dev.updateDeviceStatusNow(this.PrinterID, false, mCommunicationSystem, true);
                // The query string is appended with "&session=false", which assumes RawUrl already
                // has one. The whole URL is lowercased, so query values reach the reloaded page in
                // lower case.
                string s = this.Page.Request.RawUrl.ToLower() + "&session=false";

                // Reload the page with new data
                Response.Redirect(s);
            }
        } // BtnRefresh_Click
    }
}
