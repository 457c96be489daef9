using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Asset;
using Obrefen.CWW.CWWLib.ConfigurationSet.Default;
using Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.Controls;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.DeviceManagement.Business.MobilePrinting;
using MimeZo.FeatureLicensing.Lib;
using MimeZo.SecurityProvider;
using Obrefen.Gardetra.WidgetsServerControls;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;
using MobilePrintManager = Obrefen.DeviceManagement.Business.MobilePrinting.MobilePrintManager;
using SecurityCommon = Obrefen.CWW.CWWLib.SecurityCommon;

namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_ConfigSetBaseCtrl : CWWConfigSetBaseCtrl
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (Request.Browser.Browser.ToLower().Contains("firefox"))
                DTabs.Height = Unit.Pixel(750);
            _CustomValidator.ServerValidate += _CustomValidator_ServerValidate;
            btnCancel.CausesValidation = false;
            EIPCtrl1.OnEditChange += ScanTemplateCtrl1_OnEditChange;
            ScanTemplateCtrl1.OnEditChange += ScanTemplateCtrl1_OnEditChange;

            if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                // Device types 3 and 8 get a reduced set of tabs when a device is edited.
                // IsNonNetworkedDevice tests the same two values.
                if (SmartConfigSet.Device.p_type == 3 || SmartConfigSet.Device.p_type == 8)
                {
                    ProtocolsTab.Enabled = false;
                    ScanServicesTab.Enabled = false;
                    SecurityTab.Enabled = false;
                    OtherTab.Enabled = false;
                    SubTabFrontPanel.Enabled = false;
                    SubTabTime.Enabled = false;
                }
            }

            SubTabPrintCtrls.Visible = GS.CWWPro;

            // The reboot option is shown only when editing a device of type 1.
            _ChkReboot.Visible = ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit
                                 && SmartConfigSet.Device.p_type == 1;
            if (_ChkReboot.Visible)
                _ChkReboot.Text = getString("SDE_REBOOT_ON_SAVE");

            // The scan template and identity tabs exist only when a configuration set is edited,
            // and Capabilities is hidden there.
            ScanTemplateTabNav.Visible = ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit;
            IdentityTab.Visible = ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit;
            if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
                SubTabCapabilities.Visible = false;

            if (!Page.IsPostBack)
            {
                // The first-load default is Printer Info when there is no Identity tab. The
                // SelectedTab query value below can override it.
                SubTabPrinterInfo.Selected = !IdentityTab.Visible;

                if (Request.QueryString["SelectedTab"] != null)
                {
                    // A non-numeric SelectedTab makes Convert.ToInt32 throw, and values outside 0
                    // to 8 leave the default tab.
                    int tab = Convert.ToInt32(Request.QueryString["SelectedTab"]);

                    switch (tab)
                    {
                        case 0:
                            SubTabPrinterInfo.Selected = true;
                            break;
                        case 1:
                            // Index 1 points to Capabilities for types 3 and 8, whose Front Panel
                            // tab is disabled, and to Front Panel for all others.
                            if (SmartConfigSet.Device.p_type == 3 || SmartConfigSet.Device.p_type == 8)
                                SubTabCapabilities.Selected = true;
                            else
                                SubTabFrontPanel.Selected = true;
                            break;
                        case 2:
                            TabNavSupportedModels.Selected = true;
                            break;

                        case 3:
                            ScanToFileTabNav.Selected = true;
                            break;
                        case 4:
                            AdminAccessTabNav.Selected = true;
                            break;
                        case 5:
                            JobAccountinOptsTab.Selected = true;
                            break;
                        case 6:
                            TabNavTraps.Selected = true;
                            break;
                        case 7:
                            SubTabEIP.Selected = true;
                            break;
                        case 8:
                            ScanTemplateTabNav.Selected = true;
                            break;
                    }
                }
            }
        }

        private void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // When other validators have already failed, args.IsValid keeps its default of true
            // and no values are read.
            if (!Page.IsValid) return;
            GetValues();
            // Clears messages from earlier in this request so they do not pile up before the check
            // refills the list.
            _Errors.Clear();
            if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                // args.IsValid is the negation of the returned value; in device edit it is never
                // changed here.
                var pass = ConfigSetManager.CheckForError(SmartConfigSet, ref _Errors);
                args.IsValid = !pass;
            }
        }

        /// <summary>
        /// Both the EIP and scan-template controls use this handler, so an edit in either one
        /// re-reads every tab.
        /// </summary>
        void ScanTemplateCtrl1_OnEditChange(object sender, EventArgs e)
        {
            GetValues();
        }

        public bool IsNonNetworkedDevice
        {
            get
            {
                return
                    SmartConfigSet.SmartAsset.IsPrinter
                    && (SmartConfigSet.Device.p_type == 3 || SmartConfigSet.Device.p_type == 8);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            //fix for ERI57359, unable to logon after F5 refreshing
            ScriptManager.RegisterStartupScript(this, typeof(String), "SetEndRequestScript" + ClientID, GetEndRequestScript(), false);
            // Script keys include ClientID so each instance of the control registers its own
            // script.
            ScriptManager.RegisterStartupScript(this, typeof(String), "GetEnableJobAcctValOptionsTabScript" + ClientID, GetEnableJobAcctValOptionsTabScript(), false);

            // The Other tab shows for the manufacturer type checked here, or for any configuration
            // set edit.
            OtherTab.Visible = SmartConfigSet.ManufacturerType == ManufacturerType.Obrefen || ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit;

            //if mobile print is disabled, hide qr code tab
            QRCodesSubTab.Hidden = !GS.CWWPro || !MobilePrintManager.GetAdminSettings().IsMobilePrintEnabled
                                   || SmartConfigSet.IsPrinter;
            var printerID = (int)SmartConfigSet.PrinterID;
            var dd = new DeviceDB(GS.Dsn);
            var serNumForSelectedDevice = dd.GetDeviceSerNumByPrinterID(printerID).ToString();

            if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                //not editing a config set, editing a printer
                QRCodesSubTab.Enabled = false;
            }

            if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                // EIP availability is asked of the device at its IP address on every render in
                // device edit.
                SubTabEIP.Enabled = CWWLib.ConfigurationSet.Asset.EIP.IsCapable(SmartConfigSet.Device.p_ipAddress, mCommunicationSystem);
                if (SmartConfigSet.Device.p_type == 1)
                {

                    SubTabFeatures.Enabled = true;
                    TabNavMultinational.Enabled = true;
                }
                else
                {
                    //printers don't support these
                    SubTabFeatures.Enabled = false;
                    TabNavMultinational.Enabled = false;
                }

                Obrefen.CWW.Discovery.ConfigSet.DeviceInterfaceType dbaType = DbaUtil.GetDbaType(this.PrinterID);

                // Job accounting is off for type 3 only. Job validation also needs type 1, an EIP
                // interface, and print accounting value 2 or walk-up value 1.
                JobAccoutingTab.Enabled = SmartConfigSet.Device.p_type == 3 ? false : true;
                JobValidationOptsTab.Enabled = JobAccoutingTab.Enabled
                    && SmartConfigSet.Device.p_type == 1
                    && dbaType == DeviceInterfaceType.EIP 
                    &&
                                               (SmartConfigSet.SmartJobAccounting.JobAccountingOpts
                                                   .PrintJobAccountingValue == 2 ||
                                                SmartConfigSet.SmartJobAccounting.JobAccountingOpts
                                                    .WalkUpJobAccountingValue == 1);
            }
            else
            {
                SubTabEIP.Enabled = true;
            }

            if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                //fixing up the email server based on the login managemnet options (CR1130)
                if (SmartConfigSet.SmartProtocol.EmailServer.UserJobsLoginAppliedValue == 1)
                {
                    // In configuration set edit, Kerberos on the email server follows the
                    // user-jobs login setting on every render: on when it is 1, otherwise off.
                    SmartConfigSet.SmartProtocol.EmailServer.UpdateKerberos(true);
                }
                else
                {
                    SmartConfigSet.SmartProtocol.EmailServer.UpdateKerberos(false);
                }
            }

            // The label is rebuilt from _Errors on each render, with each message localized and
            // passed through the HTML sanitizer.
            _ConfigSetError.Text = SecurityCommon.Escape(string.Empty);
            foreach (string s in _Errors)
            {
                _ConfigSetError.Text +=
                    SanitizerCenter.GetSafeHtmlFragment(genErrorText(getString(s), IconType.error));
            }
            // An empty label is hidden so no blank error area takes up space.
            if (String.IsNullOrEmpty(_ConfigSetError.Text))
                _ConfigSetError.Attributes.Add("Style", "display:none;");
            else
                _ConfigSetError.Attributes.Add("Style", "display:inline;");

            if (!IsPrinter)
            {
                _ConfigSetTitle.Text = SecurityCommon.Escape(getString("SDE_CONFIGURATION_SET") + ": " + SmartConfigSet.Identity.cs_Name);
                DisplayDeviceTitle1.Visible = false;
            }
            //UA25 does not support field updates
            if (IsPrinter)
            {
                // The Feature Installation tab for a printer follows the device's
                // allow-print-file-update setting, read fresh on each render.
                var smartDefaultConfigSet = new SmartDefaultConfigSet(PrinterID, mCommunicationSystem);
                TabNavFeatureInstallation.Visible = smartDefaultConfigSet.FeatureInstallation.AllowPrintFileUpdateEnabled;
            }

            // Tabs are marked only on postback, since nothing has been entered yet on the first
            // load.
            if (Page.IsPostBack)
            {
                SetErrorState();
            }
        }

        protected void SaveApply_Click(object sender, EventArgs e)
        {
            if (!Page.IsValid) return;

            var newPrinterID = PrinterID;
            var db = new DeviceDB(GS.Dsn);
            var isPrinterNew = false;
            // Serial number read before the save, so it can be logged as the old value.
            var serial = db.GetDeviceSerNumByPrinterID(newPrinterID).ToString();
            GetAllValues(this);
            //this statement needs to go after the GetAllValues() because if a new printer was added, the values need to be collected first.
            if (SmartConfigSet.SmartAsset.PrinterInfo.IsNew)
                isPrinterNew = true;

            SmartConfigSet.Save();
            
            // apply "McAfee integration for embedded device" setting after modify Smart device
            McAfeeEmbeddedID.ApplySetting();

            //save logging for edits and adds
            if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit)
            {
                var smartPrinterIp = db.GetDeviceIPAddressByPrinterID(newPrinterID);
                var printerType = db.getPrinterTypexerox(newPrinterID).ToString();
                var manufacturer = db.getManufacturerIDByPrinterID(newPrinterID).ToString();
                var printerModel = db.GetPrinterModelFromPrinterIP(smartPrinterIp).ToString();
                var macAddress = db.GetMACAddressByPrinterID(newPrinterID).ToString();

                string newSerialNumber = null;

                if (isPrinterNew)
                {
                    int printerID = PrinterID;
                    var deviceDb = new DeviceDB(GS.Dsn);

                    newSerialNumber = deviceDb.GetDeviceSerNumByPrinterID(printerID).ToString();
                }
                else
                    newSerialNumber = serial;

                // Type, manufacturer, model and MAC address are logged with the same value as old
                // and new; only the serial can differ, and only for a newly added printer.
                var logChanges = new List<LogEntryDetailChange>();
                logChanges.Add(
                        LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SERIAL_NUMBER", serial, newSerialNumber)
                    );
                logChanges.Add(
                        LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DEVICE_TYPE", printerType, printerType)
                    );
                logChanges.Add(
                        LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_MANUFACTURER", manufacturer, manufacturer
                    ));
                logChanges.Add(
                        LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_PRINTER_MODEL", printerModel, printerModel)
                    );
                logChanges.Add(
                        LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_MAC_ADDRESS", macAddress, macAddress)
                    );
                LogAnActivity.LogPrinters(LogEntrySources.User, getRemoteUserID(), logChanges,
                                getRemoteUserAddress(), "SDE_PRINTER_MODIFIED",
                                1700, string.Empty, LogEntryTypes.Printers,
                                LogEntrySubCategories.PrinterModified, LogEntrySubSubCategories.PrinterModified);
            }
            else if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                var logChanges = new List<LogEntryDetailChange>();
                // Copies, save-as and new sets are logged as additions with empty old values;
                // other saves log old and new name under the same ID.
                if(SmartConfigSet.IsCopyConfigSet || SmartConfigSet.IsSaveAsConfigSet || SmartConfigSet.ConfigSet.IsNew)
                {
                    logChanges.Add(
                            LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_CONFIGID", string.Empty, Convert.ToString(ConfigSetID))
                        );
                    logChanges.Add(
                            LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SET_NAME", string.Empty, SmartConfigSet.Identity.cs_Name)
                    );
                    LogAnActivity.LogConfigurationSetChanges(true,
                        LogEntrySources.User, this.getRemoteUserID(), Convert.ToString(ConfigSetID), logChanges, getRemoteUserAddress(),
                        LogEntryTypes.ConfigSets, this.getString("SDE_CONFIGURATION_SET_ADDED"));
                }
                else
                {
                    logChanges.Add(
                            LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_CONFIGID", Convert.ToString(ConfigSetID), Convert.ToString(ConfigSetID))
                        );
                    logChanges.Add(
                            LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SET_NAME", SmartConfigSet.Identity.cs_OldName, SmartConfigSet.Identity.cs_Name)
                    );
                    LogAnActivity.LogConfigurationSetChanges(false,
                        LogEntrySources.User, this.getRemoteUserID(), Convert.ToString(ConfigSetID), logChanges, getRemoteUserAddress(),
                        LogEntryTypes.ConfigSets, this.getString("SDE_EDIT_CONFIGURATION_SET"));
                }
            }

            if (!SmartConfigSet.HasErrors())
            {
                //reboot the printer after setting new Configuration Set
                if (_ChkReboot.Checked && IsPrinter)
                {
                    SmartConfigSet.RebootDevice();
                }

                // Only Save leaves the page and drops the session copy; Apply keeps both so
                // editing can continue. The sender must be a StyledButton or the cast throws.
                if (((StyledButton)(sender)).ID == "_BtnSave")
                {
                    //remove session copy and redirect to specific page.
                    if (!IsPrinter)
                        Session.Remove(ConfigSetID.ToString());
                    else
                        Session.Remove(PrinterID.ToString());

                    // Response.Redirect(string) ends the response, so on the Save path the
                    // clearing below never runs; it only takes effect for Apply, which stays on
                    // the page.
                    var returnUrl = GetLocalReturnUrl();
                    if (returnUrl != null)
                    {
                        Response.Redirect(returnUrl);
                    }
                    else
                    {
                        if (IsPrinter)
                        {
                            Response.Redirect("~/Devices/Printers/displayGroup.aspx?groupID=3");
                        }
                        else if (!IsPrinter)
                            Response.Redirect("~/AccessControl/ConfigSet/ConfigSetsDisplay.aspx");
                    }
                }

                //we do not want to save these sub configsets twice, these are the ones saved thru another page.
                SmartConfigSet.SmartDefault.Feature = null;
                SmartConfigSet.SmartAsset = null;
                SmartConfigSet.SmartSecurity = null;
                // Only IPNetwork is dropped here; the rest of SmartProtocol stays attached to the
                // set.
                SmartConfigSet.SmartProtocol.IPNetwork = null;
                // SmartDefault must be cleared only after its Feature; clearing it first would
                // make the Feature line dereference null.
                SmartConfigSet.SmartDefault = null;

            }
            else
            {
                // On errors the page stays open with the session copy kept, so the user can
                // correct and save again.
                _Errors.Add(getString("SDE_ERRORS_HAVE_OCCURED"));
            }
        }

        /// <summary>
        /// The session copy is removed before leaving, so discarded edits are not reloaded next
        /// time.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            //remove session copy and return to caller page.
            if (!IsPrinter)
                Session.Remove(ConfigSetID.ToString());
            else
                Session.Remove(PrinterID.ToString());

            var returnUrl = GetLocalReturnUrl();
            if (returnUrl != null)
            {
                Response.Redirect(returnUrl);
                return;
            }

            if (IsPrinter)
            {
                Response.Redirect("~/Devices/Printers/displayGroup.aspx?groupID=3");
                return;
            }
            if (!IsPrinter)
            {
                Response.Redirect("~/AccessControl/ConfigSet/ConfigSetsDisplay.aspx");
            }
        }

        private string GetLocalReturnUrl()
        {
            var returnUrl = Request.QueryString["returnURL"];
            if (returnUrl == null)
                return null;
            // The wizards suffix is added after decoding, and the combined URL still goes through
            // IsLocalReturnUrl.
            if (Request.QueryString["tab"] != null && Request.QueryString["tab"].ToLower() == "wizards")
            {
                // WIZARDS-USE
                returnUrl = Server.UrlDecode(returnUrl) + "&tab=wizards";
            }
            return IsLocalReturnUrl(returnUrl) ? returnUrl : null;
        }

        private bool IsLocalReturnUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;
            var trimmed = url.Trim();
            // Tabs and line breaks are rejected before parsing so they cannot hide a prefix from
            // the checks that follow.
            if (trimmed.IndexOfAny(new[] { '\t', '\r', '\n' }) >= 0
                || trimmed.StartsWith("//") || trimmed.StartsWith("/\\") || trimmed.StartsWith("\\"))
                return false;
            Uri uri;
            if (!Uri.TryCreate(trimmed, UriKind.RelativeOrAbsolute, out uri))
                return false;
            if (!uri.IsAbsoluteUri)
                return true;
            return (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                   && string.Equals(uri.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
        }

        private void GetAllValues(Control control)
        {
            foreach (Control c in control.Controls)
            {
                if (c is CWWConfigSetBaseCtrl)
                {
                    // A child is read if it is visible or has a ViewState entry under its
                    // UniqueID, so a tab loaded earlier and now hidden still gives up its values.
                    if ((ViewState[((CWWConfigSetBaseCtrl)c).UniqueID] != null) || c.Visible)
                        ((CWWConfigSetBaseCtrl)c).GetValues();
                }
                else
                {
                    // Recursion stops at the first CWWConfigSetBaseCtrl; controls nested inside it
                    // are left to that control's own GetValues.
                    GetAllValues(c);
                }
            }
        }

        public override void GetValues()
        {
            // Child controls are read before the base class, so the base sees values already
            // gathered from every tab.
            GetAllValues(this);
            base.GetValues();
        }
        
        private bool CheckForErrors(Control control)
        {
            bool error = false;
            foreach (Control c in control.Controls)
            {
                if (c is CWWConfigSetBaseCtrl)
                {
                    // Uses the same visible-or-ViewState rule as GetAllValues, so tabs are marked
                    // only for controls whose values were collected.
                    if (((ViewState[((CWWConfigSetBaseCtrl)c).UniqueID] != null) || c.Visible) && ((CWWConfigSetBaseCtrl)c).HasErrors())
                        error = true;
                }
                else
                {
                    if (CheckForErrors(c))
                        error = true;
                }
            }
            return error;
        }

        private void SetErrorState()
        {
            //Go to each CWWConfigSetBaseCtrl child of DTabs
            //with in each child check for any possible error and set the tab to marked if there is
            for (int j = 0; j < DTabs.Controls.Count; j++)
            {
                if (DTabs.Controls[j] is TabNav_Tab)
                {
                    var tnt = (TabNav_Tab)DTabs.Controls[j];
                    var error = CheckForErrors(tnt);

                    // A top tab is marked if any control anywhere under it has errors; each
                    // sub-tab is then marked from its own controls only.
                    tnt.TabMarked = error;

                    for (var i = 0; i < tnt.Controls.Count; i++)
                    {
                        if (tnt.Controls[i] is TabNav_SubTab)
                        {
                            var smallTab = (TabNav_SubTab)tnt.Controls[i];
                            error = CheckForErrors(smallTab);
                            smallTab.TabMarked = error;
                        }
                    }
                }
            }
            // DisableServiceCtrl1 errors force both its sub-tab and the Security tab to be marked,
            // whatever the loop above set.
            if (DisableServiceCtrl1.HasErrors())
            {
                SecurityTab.TabMarked = true;
                DisableServiceTab.TabMarked = true;
            }
        }

        private string GetEndRequestScript()
        {
            // Builds the query string for the error page. ModeType is added only if it passes
            // ValidateRequestData; the other values are URL-encoded.
            string strUrl = "?";
            //for some unknown reason, hotkey to do page refresh (F5) will cause unable to login problem after page refreshing
            //only happend when it was retrieved from session
            //so redirect user to config set error page to avoid unable to login problem
            if (Request.QueryString["printerID"] != null)
            {
                strUrl += "printerID=" + Server.UrlEncode(Request.QueryString["printerID"]);
                int nCont;
                if (Request.QueryString["ModeType"] != null &&
                    SecurityCommon.ValidateRequestData(out nCont, Request.QueryString["ModeType"]))
                {
                    strUrl += "&ModeType=" + Request.QueryString["ModeType"];
                }
                if (Request.QueryString["printertype"] != null)
                {
                    strUrl += "&printertype=" + Server.UrlEncode(Request.QueryString["printertype"]);
                }
            }
            if (Request.QueryString["ConfigSetID"] != null)
            {
                strUrl += "ConfigSetID=" + Server.UrlEncode(Request.QueryString["ConfigSetID"]);
            }

            var sb = new System.Text.StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("Sys.WebForms.PageRequestManager.getInstance().add_endRequest(endRequest);");
            sb.AppendLine("function endRequest(sender, args)");
            sb.AppendLine("{");
            sb.AppendLine("var e = args.get_error();");
            sb.AppendLine(" if (e != null)");
            sb.AppendLine(" {");
            // On an error during an async postback the browser goes to the configuration set error
            // page, and the error is marked handled so no default alert appears.
            sb.AppendLine("     window.location = \"" + Page.ResolveUrl("~/AccessControl/ConfigSet/configsetError.aspx") + strUrl + "\";");
            sb.AppendLine("     args.set_errorHandled(true);");
            sb.AppendLine(" }");
            sb.AppendLine("}");
            sb.AppendLine("</script>");

            return sb.ToString();
        }

        private string GetEnableJobAcctValOptionsTabScript()
        {
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function EnableJobAcctValOptionsTab(enable){");
            sb.AppendLine("if (enable){");
            // The client function enables or disables the job validation tab using that tab's own
            // script.
            sb.AppendLine(JobValidationOptsTab.JavaScript_setEnabled());
            sb.AppendLine("}else{");
            sb.AppendLine(JobValidationOptsTab.JavaScript_setDisabled());
            sb.AppendLine("}}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        /// <summary>
        /// Recreated on each request, so messages live only through the current postback and its
        /// render.
        /// </summary>
        private List<string> _Errors = new List<string>();
    }
}
