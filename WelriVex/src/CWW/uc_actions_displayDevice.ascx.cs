using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Services;
using Obrefen.CWW.Discovery.Http;
using MimeZo.SecurityProvider;
using CWWLib = Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Objects.Accounting;
using System.Collections.Generic;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using Common = Obrefen.CWW.CWWLib.Common;

namespace Obrefen.CWW
{
    /// <summary>
    /// Action menu for one device's detail page. Page_Load works out which items show and what
    /// script they run; each click handler builds a destination URL from the current context
    /// (server, directory or group) and redirects.
    /// </summary>
    public class uc_actions_displayDevice : CWWActionBox
    {
        protected StyledButton ActionButton;
        protected StyledButton_Menu StyledButton_Menu1;
        protected StyledButton_MenuItem _BtnEditProperty;
        protected StyledButton_MenuItem _BtnSaveNewConfig;
        protected StyledButton_MenuItem actAddToGroup;
        protected StyledButton_Seperator StyledButton_Seperator1;
        protected StyledButton_MenuItem actPrinterWebPage;
        protected StyledButton_MenuItem mRemoteControlPanel;
        protected StyledButton_MenuItem _BtnAssetXSM;
        protected StyledButton_Seperator StyledButton_Seperator3;
        protected StyledButton_MenuItem actTroubleshoot;
        protected StyledButton_MenuItem actResetPrinter;
        protected StyledButton_MenuItem ActionBox_Action1;
        protected StyledButton_Seperator StyledButton_Seperator2;
        protected StyledButton_MenuItem actRetriveJobs;
        protected StyledButton_MenuItem btnDeletePrinter;
        protected CustomValidator valDeviceDisplay;

        public string assetParameters;
        public PrinterType pType;
        public bool boolPrinterHasIPAddress;
        public DeviceAccountingConf deviceAccountingConf;
        protected bool boolManageOnload;

        override protected CustomValidator Validator
        {
            get { return valDeviceDisplay; }
        }

        protected override void OnInit(EventArgs e)
        {
            _BtnSaveNewConfig.Click += _BtnSaveNewConfig_Click;
            base.OnInit(e);
        }

        void _BtnSaveNewConfig_Click(object sender, EventArgs e)
        {
            if (GroupID != null)
            {
                Response.Redirect("~/AccessControl/ConfigSet/saveconfigset.aspx?printerid=" + PrinterID.ToString()
                    + Server.HtmlDecode(String.Format("&returnURL=~/Devices/DisplayDevice/displayDevice.aspx?printerID={0}&Tab={1}&groupID={2}",
                    PrinterID.ToString(), "printers", GroupID.ToString())));
            }
            else
            {
                Response.Redirect("~/AccessControl/ConfigSet/saveconfigset.aspx?printerid=" + PrinterID.ToString()
                    + Server.HtmlDecode(String.Format("&returnURL=~/Devices/DisplayDevice/displayDevice.aspx?printerID={0}"
                    , PrinterID.ToString())));
            }

        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Starts as true and is cleared only when the stored address is empty; an address that
            // is present but invalid still counts as having one.
            boolPrinterHasIPAddress = true;
            DeviceDB oDeviceDB = new DeviceDB(GS.Dsn);
            String strIpAddress = oDeviceDB.getDeviceIPAddressByPrinterID(PrinterID);
            // Assumes the lookup never returns null; a null address would throw here.
            if (strIpAddress.Length <= 0)
            {
                boolPrinterHasIPAddress = false;
            }

            // set up the Asset Details page url for opening
            if (PrinterID > 0)
            {
                using (IDataReader dr = oDeviceDB.getDeviceByPrinterIDNoLock(PrinterID))
                {
                    if (dr.Read())
                    {


                        // The base URL gets a trailing slash so the relative asset page path can
                        // be appended straight after it.
                        assetParameters = Obrefen.CWW.CWWLib.Common.emptyIfNull(GS.gs_assetMgrURL);
                        if (!assetParameters.EndsWith("/"))
                        {
                            assetParameters += "/";
                        }

                        // add on parameters
                        assetParameters += _strAssetUrl
                            + "?companyGUID=" + ((System.Guid.Empty == GS.gs_assetMgrCompanyGUID) ? String.Empty : GS.gs_assetMgrCompanyGUID.ToString())
                            + "&printerGUID=" + getGuid(dr, "p_uniqueID");

                        // The reader is closed early, inside the using block, once the only field
                        // needed has been read; the using block still disposes it.
                        dr.Close();

                        // now set up event to open window
                        _BtnAssetXSM.JavaScript =
                            String.Format(" var win=window.open(\"{0}\",\"ObrefenServicesManager\",\"menubar=false,status=no,toolbar=no,resizable=yes,left=100px,top=100px,width=900px,height=750px\"); win.focus(); ", assetParameters);
                    }
                }
            }
            if (PrinterID > 0)
            {
                DeviceAccountingConfDB oDeviceAccountingConfDB = new DeviceAccountingConfDB(Dsn);
                deviceAccountingConf = oDeviceAccountingConfDB.GetDeviceAccountingConfByPrinterID(PrinterID);
                // Job retrieval is enabled when either print accounting is Standard or walk-up
                // accounting is ObrefenStandard. This reads deviceAccountingConf without a null
                // check, so the lookup is assumed to always return an object.
                if (((deviceAccountingConf.PrintActype == DeviceAccountingConf.ePrintAccouningType.Standard) 
                    || (deviceAccountingConf.WalkupType == DeviceAccountingConf.eWalkupAccountingType.ObrefenStandard)))
                {
                    actRetriveJobs.Enabled = true;
                }
                else
                {
                    actRetriveJobs.Enabled = false;
                }
                // The web page item follows the device's HTTP or HTTPS setting.
                // SetupActionVisibility can still hide it afterwards by type or role.
                if (!Page.IsPostBack)
                {
                    HttpConfiguration httpConf = new Device(GS).GetHttpConfiguration(strIpAddress);
                    if (httpConf.HttpEnabled || httpConf.HttpsEnabled)
                    {
                        actPrinterWebPage.Visible = true;
                    }
                    else
                    {
                        actPrinterWebPage.Visible = false;
                    }
                    // Visibility is set here on the first request and may be overridden by
                    // SetupActionVisibility; on postbacks it comes back from view state.
                    mRemoteControlPanel.Visible = getRemoteConsoleIsViewable(PrinterID);
                }
            }

            // SetupActionVisibility runs only on the first request; on postbacks the visibility it
            // set is expected to come back from view state.
            if ((!Page.IsPostBack))
            {
                SetupActionVisibility();
                // The web page item's script is chosen only when the item is still visible after
                // the HTTP check and the type and role rules.
                if (actPrinterWebPage.Visible == true)
                {
                    if (boolPrinterHasIPAddress == false)
                    {
                        actPrinterWebPage.JavaScript = "alert('" + getString("SDE_FEATURE_CANNOT_BE2") + "');";
                    }
                    else
                    {
                        // Any remoteRequest query value, even an empty one, swaps the web page
                        // link for an alert.
                        if (Request.QueryString["remoteRequest"] != null)
                        {
                            string strErrorMessage = String.Format(getString("SDE_FEATURE_CANNOT_BE4"), getString("SDE_ASSET_MANAGER"));
                            actPrinterWebPage.JavaScript = "alert('" + strErrorMessage + "');";
                        }
                        else
                        {
                            actPrinterWebPage.JavaScript = String.Format(_strPrinterWebPageScript, PrinterID.ToString());
                        }
                    }
                }
            }
            else
            {
                // Validation runs here so Page.IsValid is defined before click handlers such as
                // OnRefreshDataClick read it.
                Page.Validate();

                // On postback the printer type is read back from a posted form field instead of
                // being looked up again. A missing field gives null, which passes this test, and
                // Convert.ToInt32(null) returns 0.
                if (Request.Form["printerType"] != "")
                {
                    pType = (PrinterType)Convert.ToInt32(Request.Form["printerType"]);
                }
            }

            // Get the manage printer menu options
            XsmSettingsService xsmService = new XsmSettingsService(GS);
            // The XSM item depends only on registration settings; XDC communication always hides
            // it, whatever the role or registration status.
            bool isXdcEnabled = (xsmService.Get().Registration.CommunicationMethod == XsmSettingsRegistrationCommunicationMethod.XDC);

            // If XDC is enabled, just hide the menu item
            if (isXdcEnabled)
            {
                _BtnAssetXSM.Visible = false;
                // This return leaves the rest of Page_Load; nothing that needs to run for every
                // request may be added after this point.
                return;
            }
            // Not setting enabled initiallly since everything is enabled in CWW Standard and User Managed
            if (GS.gs_amRegistrationStatus == 1 &&
                Common.GetCurrentUserType(LangObject, LangID) != CWWUserType.Auditor)
            {
                _BtnAssetXSM.Visible = true;
            }
            else
            {
                // disable by default for cww standard
                _BtnAssetXSM.Visible = false;
            }
        }

        // determines if the remote control i.e. device remote console can be viewable
        private bool getRemoteConsoleIsViewable(int printerID)
        {
            PrinterType printerType = PrinterType.Unknown;
            String ipAddress = "";
            bool foundHttpOrHttps = false;
            DeviceDB oDeviceDB = new DeviceDB(GS.Dsn);
            int httpPortValue = 0;
            int httpsPortValue = 0;
            int remoteConsolePanelValue = 0;
            using (IDataReader dataReader = oDeviceDB.getDeviceByPrinterID(printerID))
            {
                if (dataReader.Read())
                {
                    ipAddress = getDBString(dataReader, "p_ipAddress");
                    printerType = (PrinterType)(getDBInt32(dataReader, "p_type"));
                    // p_webenabled is converted directly, while the other columns go through
                    // getDBInt32, so a DBNull here would throw.
                    httpPortValue = Convert.ToInt32(dataReader["p_webenabled"]);
                    httpsPortValue = Common.getDBInt32(dataReader, "p2_sslEnabled");
                    remoteConsolePanelValue = Common.getDBInt32(dataReader, "p2_RemoteConsolePanelValue");
                }
            }
            // HTTP or HTTPS counts as on when either value is 1 or more; for example web 0 and SSL
            // 1 gives true.
            if (httpPortValue < 1 && httpsPortValue < 1)
            {
                foundHttpOrHttps = false;
            }
            else
            {
                foundHttpOrHttps = true;
            }
            if ((printerType == PrinterType.Queue)
                || (printerType == PrinterType.DevicePrinter)
                || (printerType == PrinterType.Unknown)
                || (remoteConsolePanelValue < 1))
            {
                return false;
            }
            return ((ipAddress.Length > 0) && (foundHttpOrHttps));
        }

        /// <summary>
        /// Hides actions by device type, edition and user role. It only ever hides items, never
        /// shows them, so it must run after the code that sets them visible.
        /// </summary>
        protected void SetupActionVisibility()
        {
            // Set up for individual device types or viewing levels
            if (pType == PrinterType.Unknown)
            {
                Printer p = new Printer(PrinterID);
                pType = (PrinterType)(p.p_type);
            }

            // devices don't have queues or web pages
            if (pType == PrinterType.DevicePrinter ||
                 pType == PrinterType.Queue ||
                 pType == PrinterType.Unknown ||
                  pType == PrinterType.ExternalServer)
            {
                actTroubleshoot.Visible = false;
                actPrinterWebPage.Visible = false;
                mRemoteControlPanel.Visible = false;
                actResetPrinter.Visible = false;
                _BtnAssetXSM.Visible = false;
                StyledButton_Seperator1.Visible = false;
                StyledButton_Seperator3.Visible = false;
                actRetriveJobs.Visible = false;
            }

            // External servers lose the whole action button, not only the items hidden above.
            if (pType == PrinterType.ExternalServer)
            {
                ActionButton.Visible = false;
            }

            // only cwwpro has this
            if (_BtnAssetXSM.Visible && !CWWPro)
            {
                _BtnAssetXSM.Visible = false;
            }

            // turn off for certain users
            switch (Common.GetCurrentUserType(LangObject, LangID))
            {
                case CWWUserType.QueueManager:
                    actAddToGroup.Visible = false;
                    btnDeletePrinter.Visible = false;
                    break;

                case CWWUserType.FleetManager:
                    _BtnSaveNewConfig.Visible = false;
                    actAddToGroup.Visible = false;
                    btnDeletePrinter.Visible = false;
                    break;

                case CWWUserType.Auditor:
                    _BtnEditProperty.Visible = false;
                    _BtnSaveNewConfig.Visible = false;
                    actAddToGroup.Visible = false;
                    actTroubleshoot.Visible = false;
                    actResetPrinter.Visible = false;
                    actRetriveJobs.Visible = false;
                    btnDeletePrinter.Visible = false;
                    actPrinterWebPage.Visible = false;
                    mRemoteControlPanel.Visible = false;
                    break;
            }
        }
        #region Button Events

        /// <summary>
        /// Rejects device printers, queues, devices without an address and IPv6 addresses, each
        /// with its own message, and then opens the install wizard for the current context.
        /// </summary>
        protected void OnInstallClick(Object sender, EventArgs e)
        {
            string strSourcePagePath = getThisPage();
            string error = "";
            // Verify that selection isn't a device or a queue
            if (pType == PrinterType.DevicePrinter)
            {
                SetError(sender, "SDE_FEATURE_CANNOT_BE1");
                return;
            }
            if (pType == PrinterType.Queue)
            {
                SetError(sender, "SDE_FEATURE_CANNOT_BE3");
                return;
            }
            // If no IpAddress assigned than display error.
            if (boolPrinterHasIPAddress == false)
            {
                SetError(sender, "SDE_FEATURE_CANNOT_BE2");
                return;
            }

            DeviceDB oDeviceDB = new DeviceDB(GS.Dsn);
            String deviceIPAddress = oDeviceDB.getDeviceIPAddressByPrinterID(PrinterID);
            if (Obrefen.Net.Utilities.AddressUtil.IsIPv6Address(deviceIPAddress))
            {
                SetError(sender, "SDE_FEATURE_CANNOT_BE5");
                return;
            }

            if (ServerID != null && ServerID.Length != 0)
            {
                error = "~/Wizards/InstallPrinters/install2a.aspx?serverID=" + ServerID;
                error += "&reference=displayDevice&installOriginalReference=displayDevice";
                error += "&installDoneCancelUrl="
                    + Server.UrlEncode("~/Devices/DisplayDevice/displayDevice.aspx?serverID=" + ServerID);
            }
            else if (DirectoryID != null && DirectoryID.Length != 0)
            {
                error = "~/Wizards/InstallPrinters/install2a.aspx?directoryID=" + DirectoryID;
                error += "&reference=displayDevice&installOriginalReference=displayDevice";
                error += "&installDoneCancelUrl="
                    + Server.UrlEncode("~/Devices/DisplayDevice/displayDevice.aspx?directoryID=" + DirectoryID);
            }
            else
            {
                string selectGroupId = Convert.ToInt32(GroupIDType.All).ToString();
                if (GroupID != null && GroupID.Length != 0)
                {
                    selectGroupId = GroupID;
                }

                error = "~/Wizards/InstallPrinters/install2a.aspx?groupID=" + selectGroupId;
                error += "&reference=displayDevice&installOriginalReference=displayDevice";
                error += "&installDoneCancelUrl="
                    + Server.UrlEncode("~/Devices/DisplayDevice/displayDevice.aspx?groupID=" + GroupID + "&printerID=" + PrinterID.ToString());
            }

            error += "&PrinterIDList=" + PrinterID.ToString() + "&printerID=" + PrinterID.ToString();
            string tobeSaveInSession = PrinterID.ToString();
            // The printer id list is stored in session only if it passes validation; the redirect
            // happens either way, and the list is also passed on the query string.
            bool success = SecurityCommon.ValidateRequestData(tobeSaveInSession, SecurityCommon.ObjectDataType.ArrayList);
            if (success)
            {
                SaveToSession("installPrinterIDList", tobeSaveInSession);
            }
            Response.Redirect(this.Page.ResolveUrl(error));
        }

        protected void OnTroubleshootClick(Object sender, EventArgs e)
        {
            if (pType == PrinterType.DevicePrinter)
            {
                SetError(sender, "SDE_FEATURE_CANNOT_BE1");
                return;
            }
            string error = ""; // destination page
            // Without any context, the troubleshoot page gets the "All" group id, both in its own
            // query and in its return redirect.
            if (ServerID != null && ServerID.Length != 0)
            {
                error = "~/Devices/DisplayDevice/deviceTShoot.aspx?serverID=" + ServerID
                        + "&redirect=" + Server.UrlEncode("displayDevice.aspx?serverID=" + ServerID);
            }
            else if (DirectoryID != null && DirectoryID.Length != 0)
            {
                error = "~/Devices/DisplayDevice/deviceTShoot.aspx?directoryID=" + DirectoryID
                        + "&redirect=" + Server.UrlEncode("displayDevice.aspx?directoryID=" + DirectoryID);
            }
            else if (GroupID != null && GroupID.Length != 0)
            {
                error = "~/Devices/DisplayDevice/deviceTShoot.aspx?groupID=" + GroupID
                        + "&redirect=" + Server.UrlEncode("displayDevice.aspx?groupID=" + GroupID);
            }
            else
            {
                error = "~/Devices/DisplayDevice/deviceTShoot.aspx?groupID=" + Convert.ToInt32(GroupIDType.All).ToString()
                        + "&redirect=" + Server.UrlEncode("displayDevice.aspx?groupID=" + Convert.ToInt32(GroupIDType.All).ToString());
            }
            error += "&selectedTab=1";

            // Troubleshoot needs an existing printerID
            error += "&printerID=" + this.PrinterID;

            Response.Redirect(this.Page.ResolveUrl(error));
        }

        protected void OnResetPrinterClick(Object sender, EventArgs e)
        {
            if (pType == PrinterType.DevicePrinter)
            {
                SetError(sender, "SDE_FEATURE_CANNOT_BE1");
                return;
            }
            if (pType == PrinterType.Queue)
            {
                SetError(sender, "SDE_FEATURE_CANNOT_BE3");
                return;
            }
            if (pType == PrinterType.Server)
            {
                SetError(sender, "SDE_FEATURE_CANNOT_BE");
                return;
            }
            // Without any context, the URL becomes "resetPrinter.aspx?&printerID=...", with an
            // empty first parameter.
            string error = "~/Devices/DisplayDevice/resetPrinter.aspx?";
            // Check out context switch identifier
            if (ServerID != null && ServerID.Length > 0)
            {
                error += "serverID=" + ServerID;
            }
            else  if (DirectoryID != null && DirectoryID.Length != 0)
            {
                error += "directoryID=" + DirectoryID;
            }
            else if (GroupID != null && GroupID.Length > 0)
            {
                error += "groupID=" + GroupID;
            }

            error += "&printerID=" + PrinterID.ToString() + "&returnURL=" + Server.UrlEncode(Request.RawUrl);
            Response.Redirect(this.Page.ResolveUrl(error));
        }

        protected void OnRefreshDataClick(Object sender, EventArgs e)
        {
            // references page for refresh data
            String redirectTarget = Request.RawUrl;

            // Queues are not refreshed through device discovery; they refresh the queue selection
            // and then the job status.
            if (pType == PrinterType.Queue)
            {

                RefreshQueueSelection(PrinterID);

                // Job Service support in the queue object
                var job = new Job(GS);
                job.UpdateJobStatus(PrinterID);
            }
            else
            {

                // Starts at 0 so the switch below has a defined value if the refresh never assigns
                // a different status.
                Obrefen.CWW.Discovery.E_AddDeviceStatus discoverysToAdd = 0;
                String msg;
                var device = new Obrefen.CWW.CWWLib.Device(GS) { LangID = LangID };
                device.RefreshDeviceData(PrinterID, out discoverysToAdd, out msg,
                        mCommunicationSystem);

                // The status update runs only for a positive PrinterID, while the data refresh
                // above runs for any value.
                if (PrinterID > 0)
                    device.updateDeviceStatusNow(PrinterID, false, mCommunicationSystem, true);
      
                // parse if an error message was returned
                if (CWWPro)
                {
                    // check returned status for success, etc.
                    switch (discoverysToAdd)
                    {
                        case Obrefen.CWW.Discovery.E_AddDeviceStatus.DEVICE_ADDED:
                        case Obrefen.CWW.Discovery.E_AddDeviceStatus.ERROR_DEVICE_NOT_FLAGGED_AS_PRINTER: // currently, the only message going back
                            // These two statuses are passed to SetError with false as the third
                            // argument, unlike the error statuses below, so they are shown
                            // differently from failures.
                            SetError(sender, msg, false);
                            break;
                        case Obrefen.CWW.Discovery.E_AddDeviceStatus.ERROR_IPADDR_NODATA:
                        case Obrefen.CWW.Discovery.E_AddDeviceStatus.ERROR_INVALID_IPADDR_OR_HOSTNAME:
                        case Obrefen.CWW.Discovery.E_AddDeviceStatus.ERROR_SNMP_COMMUNICATIONS:
                        case Obrefen.CWW.Discovery.E_AddDeviceStatus.UNRECOGNIZED_MFG_TYPE:
                        case Obrefen.CWW.Discovery.E_AddDeviceStatus.ERROR_DISCOVERY_PER_MAX_ID:
                        case Obrefen.CWW.Discovery.E_AddDeviceStatus.ERROR_DISCOVERY_NO_MANAGE_METHOD_SELECTED:
                        case Obrefen.CWW.Discovery.E_AddDeviceStatus.ERROR_DISCOVERY_DPI_NOT_ENABLED:
                        case Obrefen.CWW.Discovery.E_AddDeviceStatus.ERROR_DISCOVERY_DPI_SESSION_FAIL:
                        case Obrefen.CWW.Discovery.E_AddDeviceStatus.ERROR_DISCOVERY_DPI_OPERATION_FAIL:
                            // went through an error, selection would not have been refreshed
                            // sets it to none so that page can be refreshed
                            SetError(sender, msg);
                            break;
                    }
                }

                // determine if we need to append the referring page to the redirect
                if (CWWPro)
                {
                    // When this control sits on a page other than displayDevice, the refresh sends
                    // the user to displayDevice with the same query string instead of back to the
                    // page they were on.
                    if (getThisPage().IndexOf("displayDevice") < 0)
                    {
                        redirectTarget = "~/Devices/DisplayDevice/displayDevice.aspx?" + Request.QueryString.ToString();
                    }
                    // Versioning -- Added support for this option so that new data is displayed (for CWW Standard this goes into versioning override)
                    if (Request.QueryString.ToString().IndexOf("NC") < 0)
                        redirectTarget += "&NC=1";
                }
            }
            // refresh selection data
            if (Page.IsValid)
            {  // remove session params so that legacy doesn't come into play
                // "&session=false" is always appended with "&", so the target is assumed to
                // already carry a query string; Request.RawUrl without one would yield a URL with
                // "&" but no "?".
                Response.Redirect(this.Page.ResolveUrl(redirectTarget) + "&session=false"); // refesh current displayDevice page
            }
        }

        protected void OnAlertHistoryClick(Object sender, EventArgs e)
        {
            if (pType == PrinterType.DevicePrinter)
            {
                SetError(sender, "SDE_FEATURE_CANNOT_BE1");
                return;
            }
            if (pType == PrinterType.Queue)
            {
                SetError(sender, "SDE_FEATURE_CANNOT_BE3");
                return;
            }
            if (pType == PrinterType.Server)
            {
                SetError(sender, "SDE_FEATURE_CANNOT_BE");
                return;
            }
            String redirectTarget = "~/Devices/DisplayDevice/alertHistory.aspx?";
            // Check out context switch identifier
            if (ServerID != null && ServerID.Length > 0)
            {
                redirectTarget += "serverID=" + ServerID;
            }
            else if (DirectoryID != null && DirectoryID.Length != 0)
            {
                redirectTarget += "directoryID=" + DirectoryID;
            }
            else if (GroupID != null && GroupID.Length > 0)
            {
                redirectTarget += "groupID=" + GroupID;
            }
            redirectTarget += "&printerID=" + PrinterID.ToString() + "&returnURL=" + Server.UrlEncode(Request.RawUrl);
            Response.Redirect(this.Page.ResolveUrl(redirectTarget));
        }

        protected void OnStatusHistoryClick(Object sender, EventArgs e)
        {
            if (pType == PrinterType.DevicePrinter)
            {
                SetError(sender, "SDE_FEATURE_CANNOT_BE1");
                return;
            }
            if (pType == PrinterType.Server)
            {
                SetError(sender, "SDE_FEATURE_CANNOT_BE");
                return;
            }

            String redirectTarget = "~/Devices/DisplayDevice/statusHistory.aspx?";
            // Check out context switch identifier
            if (ServerID != null && ServerID.Length > 0)
            {
                redirectTarget += "serverID=" + ServerID;
            }
            else if (DirectoryID != null && DirectoryID.Length != 0)
            {
                redirectTarget += "directoryID=" + DirectoryID;
            }
            else if (GroupID != null && GroupID.Length > 0)
            {
                redirectTarget += "groupID=" + GroupID;
            }
            redirectTarget += "&printerID=" + PrinterID.ToString() + "&returnURL=" + Server.UrlEncode(Request.RawUrl);
            Response.Redirect(this.Page.ResolveUrl(redirectTarget));
        }

        protected void OnPageCountHistoryClick(Object sender, EventArgs e)
        {
            // Page count history has no device type check, unlike the other history pages.
            string redirectTarget = "~/Devices/DisplayDevice/pageCount.aspx?";
            // Check out context switch identifier
            if (ServerID != null && ServerID.Length > 0)
            {
                redirectTarget += "serverID=" + ServerID;
            }
            else if (DirectoryID != null && DirectoryID.Length != 0)
            {
                redirectTarget += "directoryID=" + DirectoryID;
            }
            else if (GroupID != null && GroupID.Length > 0)
            {
                redirectTarget += "groupID=" + GroupID;
            }
            redirectTarget += "&printerID=" + PrinterID.ToString() + "&returnURL=" + Server.UrlEncode(Request.RawUrl);
            Response.Redirect(this.Page.ResolveUrl(redirectTarget));
        }

        protected void OnChangeHistoryClick(Object sender, EventArgs e)
        {
            string redirectTarget = "~/Devices/DisplayDevice/ChangeHistory.aspx?";
            // This adds "&" right after "?", giving an empty first query parameter.
            redirectTarget += "&printerID=" + PrinterID.ToString() + "&returnURL=" + Server.UrlEncode(Request.RawUrl);
            Response.Redirect(this.Page.ResolveUrl(redirectTarget));
        }

        protected void OnUsageCountersClick(Object sender, EventArgs e)
        {
            if (pType == PrinterType.DevicePrinter)
            {
                SetError(sender, "SDE_FEATURE_CANNOT_BE1");
                return;
            }
            if (pType == PrinterType.Queue)
            {
                SetError(sender, "SDE_FEATURE_CANNOT_BE3");
                return;
            }
            if (pType == PrinterType.Server)
            {
                SetError(sender, "SDE_FEATURE_CANNOT_BE");
                return;
            }
            String redirectTarget = "~/Devices/DisplayDevice/displayDeviceUsage.aspx?";
            // Check out context switch identifier
            if (ServerID != null && ServerID.Length > 0)
            {
                redirectTarget += "serverID=" + ServerID;
            }
            else if (DirectoryID != null && DirectoryID.Length != 0)
            {
                redirectTarget += "directoryID=" + DirectoryID;
            }
            else if (GroupID != null && GroupID.Length > 0)
            {
                redirectTarget += "groupID=" + GroupID;
            }

            redirectTarget += "&printerID=" + PrinterID.ToString();

            redirectTarget += "&returnURL=" + Server.UrlEncode(Request.RawUrl);

            Response.Redirect(this.Page.ResolveUrl(redirectTarget));
        }

        protected void OnDeletePrinterClick(Object sender, EventArgs e)
        {
            // Done and cancel return to the parent list that matches the context, and cancelURL
            // returns to this page. The last branch sends groupID "All" to the delete page, while
            // its done URL uses GroupID, which is empty there.
            string error = "~/Devices/Printers/deletePrinters.aspx?printerID=" + PrinterID.ToString();
            // Check out context switch identifier
            // Determine Id to delete
            if (ServerID != null && ServerID.Length != 0)
            {
                error = error + "&serverID=" + ServerID;
                error += "&originalReference=displayServer";
                error += "&doneCancelUrl="
                    + Server.UrlEncode("~/Devices/Queues/displayServer.aspx?serverID=" + ServerID);
            }
            else if (DirectoryID != null && DirectoryID.Length != 0)
            {
                error = error + "&directoryID=" + DirectoryID;
                error += "&originalReference=displayDirectory";
                error += "&doneCancelUrl="
                    + Server.UrlEncode("~/Devices/Queues/displayDirectory.aspx?directoryID=" + DirectoryID);
            }
            else if (GroupID != null && GroupID.Length != 0)
            {
                error = error + "&groupID=" + GroupID;
                error += "&originalReference=displayGroup";
                error += "&doneCancelUrl="
                    + Server.UrlEncode("~/Devices/Printers/displayGroup.aspx?groupID=" + GroupID);
            }
            else
            {
                error = error + "&groupID=" + Convert.ToInt32(GroupIDType.All).ToString();
                error += "&originalReference=displayGroup";
                error += "&doneCancelUrl="
                    + Server.UrlEncode("~/Devices/Printers/displayGroup.aspx?groupID=" + GroupID);
            }
            // The redirect response is marked no-cache so the delete page is not served from the
            // browser cache.
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            Response.Redirect(this.Page.ResolveUrl(error + "&cancelURL=" + Server.UrlEncode(Request.RawUrl)));
        }

        /// <summary>
        /// Retrieves accounting jobs for this device only. The validator is used as a message
        /// display, so even success makes the page invalid in order to show the text.
        /// </summary>
        protected void OnRetriveJobsClick(Object sender, EventArgs e)
        {

            // deviceAccountingConf is filled in Page_Load only for a positive PrinterID; otherwise
            // the click does nothing.
            if (deviceAccountingConf != null)
            {
                PrinterJobs oPrinterJobs = new PrinterJobs();
                if (oPrinterJobs.GetJobsOneDevice(deviceAccountingConf))
                {
                    valDeviceDisplay.ErrorMessage = getString("SDE_COMPLETED_SUCCESSFULLY1");
                }
                else
                {
                    valDeviceDisplay.ErrorMessage = getString("SDE_ERROR_RETRIEVING_JOB");
                }
                valDeviceDisplay.IsValid = false;
                valDeviceDisplay.Visible = true;
            }
        }

        protected void OnEditAssetProperties(object sender, EventArgs e)
        {
            OnEditHandler(sender, e, EditPrinterPropertyType.EditAsset); // Panels
        }

        protected void OnEditPrnDefProperties(object sender, EventArgs e)
        {
            OnEditHandler(sender, e, EditPrinterPropertyType.EditPrinterDefaults); // panel properties
        }

        protected void OnEditScanServicesClick(Object sender, EventArgs e)
        {
            OnEditHandler(sender, e, EditPrinterPropertyType.EditScanServices); // Panels
        }


        protected void OnEditSecurityProperties(object sender, EventArgs e)
        {
            OnEditHandler(sender, e, EditPrinterPropertyType.EditSecurity); // properties
        }

        protected void OnEditJobAccountingClick(Object sender, EventArgs e)
        {
            OnEditHandler(sender, e, EditPrinterPropertyType.EditJobAccounting); // Panels
        }

        protected void OnEditTrapsClick(Object sender, EventArgs e)
        {
            // Verify that selection isn't a device or a queue
            if (pType == PrinterType.DevicePrinter)
            {
                SetError(sender, "SDE_FEATURE_CANNOT_BE1");
                return;
            }
            if (pType == PrinterType.Queue)
            {
                SetError(sender, "SDE_FEATURE_CANNOT_BE3");
                return;
            }
            if (pType == PrinterType.Server)
            {
                SetError(sender, "SDE_FEATURE_CANNOT_BE");
                return;
            }
            OnEditHandler(sender, e, EditPrinterPropertyType.EditTraps); // Panels
        }

        protected void OnAddToGroupClick(Object sender, EventArgs e)
        {
            // Adding to a group always goes to the page in the Printers folder, whatever the
            // device type.
            String nextPageToken = "Printers"; // Do not change "Printers" token into other pages folder
            String theRedirectPage = this.Page.ResolveUrl(String.Format("~/Devices/{0}/copyToGroups.aspx", nextPageToken)) + "?";

            // Check out context switch identifier
            if (GroupID != null)
            {
                theRedirectPage += "groupID=" + GroupID;
                theRedirectPage += "&originalReference=displayGroup";
            }
            else if (ServerID != null)
            {
                theRedirectPage += "serverID=" + ServerID;
                theRedirectPage += "&originalReference=displayServer";
            }
            else if (DirectoryID != null)
            {
                theRedirectPage += "directoryID=" + DirectoryID;
                theRedirectPage += "&originalReference=displayDirectory";
            }
            else if (ComputerID != null)
            {
                theRedirectPage += "ComputerID=" + ComputerID;
                theRedirectPage += "&originalReference=displayComputer";
                if (DomainID != null && DomainID.Length != 0)
                {
                    // DomainID and ComputersGroupID are URL-encoded together with their "&" and
                    // "=", so they arrive as part of the ComputerID value rather than as separate
                    // parameters.
                    theRedirectPage += Server.UrlEncode("&DomainID=" + DomainID);
                }
                if (ComputersGroupID != null && ComputersGroupID.Length != 0)
                {
                    theRedirectPage += Server.UrlEncode("&ComputersGroupID=" + ComputersGroupID);
                }
            }
            theRedirectPage += "&doneCancelUrl="
                + Server.UrlEncode("~/Devices/DisplayDevice/displayDevice.aspx?printerID=" + PrinterID.ToString());

            theRedirectPage += "&selectedTab=1&txtPrinterIDList=";
            // No "?" is added here because one was already placed after the page path above.
            theRedirectPage += PrinterID;
            Response.Redirect(theRedirectPage);
        }

        /// <summary>
        /// Builds the single-device edit URL. tabSelection picks the editor tab, and the printer
        /// type is passed along so the editor does not have to look it up again.
        /// </summary>
        protected void OnEditHandler(object sender, EventArgs e, EditPrinterPropertyType tabSelection)
        {
            String error = "~/AccessControl/DeviceEdit/DeviceEdit.aspx?printerID=" + PrinterID.ToString()
                + "&returnURL=" + Server.UrlEncode(Request.RawUrl);

            // Determine Id to edit
            if (ServerID != null && ServerID.Length != 0)
            {
                error += "&serverID=" + ServerID;
            }
            else if (DirectoryID != null && DirectoryID.Length != 0)
            {
                error += "&directoryID=" + DirectoryID;
            }
            else if (GroupID != null && GroupID.Length != 0)
            {
                error += "&groupID=" + GroupID;
            }
            else
            {
                error += "&groupID=" + Convert.ToInt32(GroupIDType.All).ToString();
            }
            error += "&ModeType=" + Convert.ToInt32(Obrefen.CWW.Controls.ModeType.DeviceEdit).ToString();
            error += "&Session=false";
            error += "&SelectedTab=" + ((int)tabSelection).ToString();
            error += "&PrinterType=" + ((int)pType).ToString();

            // Go to page to edit printers
            Response.Redirect(this.Page.ResolveUrl(error));
        }
        /// <summary>
        /// Same context rules as OnEditHandler, but without the selected tab and printer type, for
        /// editor pages that do not use them.
        /// </summary>
        private string EditPageRedirectorFormatter(string strPageName)
        {
            string error = strPageName + "?printerID=" + PrinterID.ToString()
                + "&returnURL=" + Server.UrlEncode(Request.RawUrl);

            // Determine Id to edit
            if (ServerID != null && ServerID.Length != 0)
            {
                error += "&serverID=" + ServerID;
            }
            else if (DirectoryID != null && DirectoryID.Length != 0)
            {
                error += "&directoryID=" + DirectoryID;
            }
            else if (GroupID != null && GroupID.Length != 0)
            {
                error += "&groupID=" + GroupID;
            }
            else
            {
                error += "&groupID=" + Convert.ToInt32(GroupIDType.All).ToString();
            }
            error += "&ModeType=" + Convert.ToInt32(Obrefen.CWW.Controls.ModeType.DeviceEdit).ToString();
            error += "&Session=false";
            return error;
        }

        private void EditPageRedirector(string strPageName)
        {
            // Go to page to edit printers
            string error = EditPageRedirectorFormatter(strPageName);
            Response.Redirect(this.Page.ResolveUrl(error));
        }
        protected void OnEditEIPClick(object sender, EventArgs e)
        {
            EditPageRedirector("~/AccessControl/DeviceEdit/dev_EIPEdit.aspx");
        }
        /// <summary>
        /// Asks the print servers for the current status of each queue stored for the queue device
        /// (as the device status refresh does for a local printer's queues).
        /// </summary>
        private void RefreshQueueSelection(int printerID)
        {
            Obrefen.CWW.CWWLib.Queue objQueue = new Obrefen.CWW.CWWLib.Queue(GS);
            using (IDataReader rdrQueues = new QueueDB(GS.Dsn).getByPrinterID(printerID))
            {
                while (rdrQueues.Read())
                    objQueue.updateQueueStatusNow(Common.getDBInt32(rdrQueues, "q_queueID"));
            }
        }

        /// <summary>
        /// The queue device's status update after its queues were refreshed: maps the queues to
        /// their printers, which sets the device's status from the current queue states.
        /// </summary>
        private class Job
        {
            private IGlobalSettings _GS;

            public Job(IGlobalSettings gs)
            {
                _GS = gs;
            }

            public void UpdateJobStatus(int printerID)
            {
                new Obrefen.CWW.CWWLib.Queue(_GS).mapQueuesToPrinters(false, printerID,
                    Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.DISCOVERY_DEVICE_STATUS);
            }
        }

        private String getThisPage()
        {
            // Returns the file name after the last '/', for example
            // "/Devices/DisplayDevice/displayDevice.aspx" gives "displayDevice.aspx".
            return this.Page.Request.Path.Substring(this.Page.Request.Path.LastIndexOf("/") + 1);
        }
        #endregion
        protected string _strAssetUrl = "AssetManager/AssetDetailsXDMRedirect.aspx";
        /// <summary>
        /// {0} is filled with the printer id to build the call to the page-side script function.
        /// </summary>
        private string _strPrinterWebPageScript = @"btnManage_onclick('{0}')";
        #region Page Former
        public uc_actions_displayDevice()
        {
            this.Init += new System.EventHandler(this.Page_Init);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }
        #endregion
    }
}
