using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

// [TFS:518129]
namespace Obrefen.CWW
{
    public partial class NextDMConfigSetBaseCtrl : CWWConfigSetBaseCtrl
    {
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // The script key includes ClientID, so each instance of this control registers its own
            // script block.
            System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(string),
                                                            "GetEnableJobAcctValOptionsTabScript" + this.ClientID,
                                                            GetEnableJobAcctValOptionsTabScript(),
                                                            false);

            // The Other tab shows for an unknown manufacturer or when editing a configuration set.
            this.OtherTab.Visible = this.SmartConfigSet.ManufacturerType == Discovery.ManufacturerType.Unknown || this.ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit;
            // QR codes are hidden unless the product is Pro, mobile printing is enabled and the
            // set does not belong to a printer.
            this.QRCodesSubTab.Hidden = !GS.CWWPro || !Obrefen.DeviceManagement.Business.MobilePrinting.MobilePrintManager.GetAdminSettings().IsMobilePrintEnabled || this.SmartConfigSet.IsPrinter;
            int printerId = (int)this.SmartConfigSet.PrinterID;
            var Device = new DeviceDB(GS.Dsn);
            var SerialNumber = Device.GetDeviceSerNumByPrinterID(printerId).ToString();
            if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                // Outside config-set edit the QR sub-tab can be seen but not used.
                QRCodesSubTab.Enabled = false;
            }

            #region Disable features that are not valid for set device

            if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
            // The EIP check runs only when editing a device. In config-set edit there is no device
            // to query, so the tab is always enabled.
            SubTabEIP.Enabled = CWW.CWWLib.ConfigurationSet.Asset.EIP.IsCapable(SmartConfigSet.Device.p_ipAddress, mCommunicationSystem);

                // printer support features
                if (SmartConfigSet.Device.p_type == 1)
                {
                    this.SubTabFeatures.Enabled = true;
                    this.TabNavMultinational.Enabled = true;
                }
                else
                {
                    this.SubTabFeatures.Enabled = false;
                    this.TabNavMultinational.Enabled =  false;
                }
                Discovery.ConfigSet.DeviceInterfaceType dbaType = CWW.CWWLib.ConfigurationSet.JobAccounting.DbaUtil.GetDbaType(this.PrinterID);
                // Job accounting is available for every p_type except 3.
                this.JobAccoutingTab.Enabled = SmartConfigSet.Device.p_type != 3;
                // Job validation options need job accounting enabled, p_type 1 and a PDL
                // interface, plus either print accounting value 2 or walk-up value 1. For example,
                // p_type 1 with PDL, print value 0 and walk-up 1 enables the tab.
                this.JobValidationOptsTab.Enabled = this.JobAccoutingTab.Enabled && SmartConfigSet.Device.p_type == 1 && dbaType == Discovery.ConfigSet.DeviceInterfaceType.PDL && ((this.SmartConfigSet.SmartJobAccounting.JobAccountingOpts.PrintJobAccountingValue == 2) || (this.SmartConfigSet.SmartJobAccounting.JobAccountingOpts.WalkUpJobAccountingValue == 1));
            }
            else
            {
                this.SubTabEIP.Enabled = true;
            }

            if (this.ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                // In config-set edit, Kerberos is turned on only when UserJobsLoginAppliedValue is
                // 1. Any other value turns it off.
                if (this.SmartConfigSet.SmartProtocol.EmailServer.UserJobsLoginAppliedValue == 1)
                {
                    this.SmartConfigSet.SmartProtocol.EmailServer.UpdateKerberos(true);
                }
                else
                {
                    this.SmartConfigSet.SmartProtocol.EmailServer.UpdateKerberos(false);
                }
            }
            #endregion

            // The error text starts empty and gets one sanitized fragment per collected error. It
            // is hidden when nothing was added.
            _ConfigSetError.Text = MimeZo.SecurityProvider.SecurityCommon.Escape(String.Empty);
            foreach (String er in _Errors)
            {
                _ConfigSetError.Text = _ConfigSetError.Text + SanitizerCenter.GetSafeHtmlFragment(this.genErrorText(this.getString(er), IconType.Error));
            }
            if (string.IsNullOrEmpty(_ConfigSetError.Text))
            {
                _ConfigSetError.Attributes.Add("Style", "display:none;");
            }
            else
            {
                _ConfigSetError.Attributes.Add("Style", "display:inline;");
            }

            // HitSave is passed to this control and the EIP control only for configuration sets.
            if (!IsPrinter)
            {
                this.HitSave = _hitSave;
                this.EIPCtrl1.HitSave = _hitSave;
            }

            if (IsPrinter)
            {
                Obrefen.CWW.CWWLib.ConfigurationSet.Default.SmartDefaultConfigSet s = new Obrefen.CWW.CWWLib.ConfigurationSet.Default.SmartDefaultConfigSet(PrinterID, this.mCommunicationSystem);
                // For a printer, feature installation is shown only when its default set allows
                // print file updates.
                TabNavFeatureInstallation.Visible = s.FeatureInstallation.AllowPrintFileUpdateEnabled;
            }

            if (this.Page.IsPostBack)
            {
                this.SetErrorState();
            }

            // The protocol info alert appears on tab 2 only for sub-tabs 2 through 5.
            if (hidTab.Value == "2")
            {
                if ((hidSubTab.Value == "2")|| (hidSubTab.Value == "3") || (hidSubTab.Value == "4") || (hidSubTab.Value == "5"))
                {
                    this.ProtocolInfoAlertCtrl1.Visible = true;
                }
            }
        }

        protected void SaveApply_Click(object sender, EventArgs e)
        {
            //[TFS:518129]
            _hitSave = false;
            if (this.Page.IsValid)
            {
                int printerid = PrinterID;
                var device = new DeviceDB(GS.Dsn);
                bool isNew = false;
                // The serial is read before GetAllValues and Save, so it is the "before" value in
                // the audit entry.
                var serial = device.GetDeviceSerNumByPrinterID(printerid).ToString();

                GetAllValues(this);

                // IsNew is captured before Save, so the flag reflects the state the device was in
                // when the save started.
                if (SmartConfigSet.SmartAsset.PrinterInfo.IsNew)
                {
                    isNew = true;
                }

                SmartConfigSet.Save();

                McAfeeEmbeddedID.ApplySetting();

                if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit)
                {
                    var address = device.GetDeviceIPAddressByPrinterID(printerid);
                    var deviceType = device.getPrinterTypexerox(printerid).ToString();
                    var manufacturer = device.getManufacturerIDByPrinterID(printerid).ToString();
                    var model = device.GetPrinterModelFromPrinterIP(address).ToString();
                    var mac = device.GetMACAddressByPrinterID(printerid).ToString();
                    string serialNumber = null; ;

                    // For a device that was new, the serial is read again after Save so the log
                    // can show old against stored value. Otherwise both sides of the change use
                    // the pre-save serial.
                    if (isNew)
                    {
                        int prnID = PrinterID;
                        serialNumber = new DeviceDB(GS.Dsn).GetDeviceSerNumByPrinterID(prnID).ToString();
                    }
                    else
                    {
                        serialNumber = serial;
                    }
                    List<CWW.CWWLib.Logging.LogEntryDetailChange> changes = new List<CWW.CWWLib.Logging.LogEntryDetailChange>();
                    changes.Add(CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SERIAL_NUMBER", serial, serialNumber));
                    changes.Add(CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DEVICE_TYPE", deviceType, deviceType));
                    changes.Add(CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_MANUFACTURER", manufacturer, manufacturer));
                    changes.Add(CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_PRINTER_MODEL", model, model));
                    changes.Add(CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_MAC_ADDRESS", mac, mac));
                    CWW.CWWLib.Logging.LogAnActivity.LogPrinters(CWW.CWWLib.Entities.LogEntrySources.WebSite,
                        getRemoteUserID(), changes, getRemoteUserAddress(), "SDE_PRINTER_MODIFIED",
                        1700, string.Empty,
                        CWW.CWWLib.Entities.LogEntryTypes.Information, CWW.CWWLib.Entities.LogEntrySubCategories.IndividualDeviceChange,
                        CWW.CWWLib.Entities.LogEntrySubSubCategories.DeviceSettings);
                }
                else if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
                {
                    List<CWW.CWWLib.Logging.LogEntryDetailChange> changes = new List<CWW.CWWLib.Logging.LogEntryDetailChange>();
                    if (this.SmartConfigSet.IsCopyConfigSet || this.SmartConfigSet.IsSaveAsConfigSet || this.SmartConfigSet.ConfigSet.IsNew)
                    {
                        changes.Add(CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_CONFIGID", string.Empty, Convert.ToString(this.ConfigSetID)));
                        changes.Add(CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SET_NAME", string.Empty, this.SmartConfigSet.Identity.cs_Name));
                        CWW.CWWLib.Logging.LogAnActivity.LogConfigurationSetChanges(true, CWW.CWWLib.Entities.LogEntrySources.WebSite, getRemoteUserID(), Convert.ToString(ConfigSetID), changes, getRemoteUserAddress(), CWW.CWWLib.Entities.LogEntryTypes.SuccessAudit, getString("SDE_CONFIGURATION_SET_ADDED"));
                    }
                    else
                    {
                        changes.Add(CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_CONFIGID", Convert.ToString(this.ConfigSetID), Convert.ToString(this.ConfigSetID)));
                        changes.Add(CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SET_NAME", this.SmartConfigSet.Identity.cs_OldName, this.SmartConfigSet.Identity.cs_Name));
                        CWW.CWWLib.Logging.LogAnActivity.LogConfigurationSetChanges(false, CWW.CWWLib.Entities.LogEntrySources.WebSite, getRemoteUserID(), Convert.ToString(ConfigSetID), changes, getRemoteUserAddress(), CWW.CWWLib.Entities.LogEntryTypes.SuccessAudit, getString("SDE_EDIT_CONFIGURATION_SET"));
                    }
                }

                if (!SmartConfigSet.HasErrors())
                {
                        if (this._ChkReboot.Checked && IsPrinter)
                        {
                            this.SmartConfigSet.RebootDevice();
                        }
                        // Only the Save button drops the cached set from Session. Any other sender
                        // keeps it, so the page can go on editing the same in-memory set.
                        if (((StyledButton) sender).ID == "_BtnSave")
                        {
                            if (!IsPrinter)
                            {//CR659
                                Session.Remove(ConfigSetID.ToString());
                            }
                            else
                            {
                                //CR672
                                Session.Remove(PrinterID.ToString());
                            }

                            // If Add to config was used, and not manually invoked:
                            if (Request.QueryString["returnURL"] != null
                                && Request.QueryString["tab"] != null
                                && Request.QueryString["tab"].ToLower() == "wizards")
                            {
                                string returnUrl = Server.UrlDecode(Request.QueryString["ReturnUrl"].ToString());
                            }
                        }

                        // Now take this out of memory so that the widget doesn't know about it again...
                        SmartConfigSet.SmartDefault.Feature = null;
                        // These sub-objects are cleared only after an error-free save, so the next
                        // request rebuilds them from storage. On error they stay loaded and the
                        // user's input is kept.
                        SmartConfigSet.SmartAsset = null;
                        SmartConfigSet.SmartSecurity = null;
                        SmartConfigSet.SmartProtocol.IPNetwork = null;

                        SmartConfigSet.SmartDefault = null;
                }
                else
                {
                    _Errors.Add(getString("SDE_ERRORS_HAVE_OCCURED"));
                }

                // CR6379
                SavedFlag.Value = "true";
                // This forces the summary to be rebuilt on the next load, because the saved values
                // may differ from what it showed.
                hidSummeryLoaded.Value = "false";
                this.SmartConfigSet.summaryConfigset = null;
                // The codeword entries are removed after every valid submit, whether or not the
                // save reported errors.
                Session.Remove("AuthCodeword");
                Session.Remove("VerfiyAuthCodeword");
                Session.Remove("PrivacyCodeword");
                Session.Remove("VerifyPrivacyCodeword");
            }
            else
            {
                // When page validation fails, the tab selection is restored so the user stays
                // where the failing input is.
                TabSelection();
            }
            //[TFS:518129]
            _hitSave = true;
            // The hidden field is set here as well, so the client sees the save even if
            // SetErrorState does not run.
            _hidFromSave.Value = "true";
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            if (!IsPrinter)
            {//CR659
                Session.Remove(ConfigSetID.ToString());
            }
            else
            {
                //CR672
                Session.Remove(PrinterID.ToString());
            }
        }

        private List<String> _Errors = new List<String>();

        private void LoadSummery(System.Web.UI.Control control)
        {
            SetAllValuesForSummery(control);
            hidSummeryLoaded.Value = "true";
        }

        private void SetAllValuesForSummery(System.Web.UI.Control control)
        {
            foreach (System.Web.UI.Control c in control.Controls)
            {
                if (c is CWWConfigSetBaseCtrl)
                {
                    ((CWWConfigSetBaseCtrl)c).SetValues();
                    SetAllValuesForSummery(c);
                }
                else
                {
                    SetAllValuesForSummery(c);
                }
            }
        }

        private void GetAllValues(System.Web.UI.Control control)
        {
            foreach (System.Web.UI.Control c in control.Controls)
            {
                // Recursion stops at a CWWConfigSetBaseCtrl, so each such control's GetValues
                // handles its own children. SetAllValuesForSummery, by contrast, also walks into
                // them.
                if (c is CWWConfigSetBaseCtrl)
                {
                    // Only controls that are visible or already have a ViewState entry under their
                    // UniqueID are read. Hidden tabs that were never rendered keep their stored
                    // values instead of being overwritten with empty input.
                    if (ViewState[((CWWConfigSetBaseCtrl)c).UniqueID] != null || c.Visible)
                        ((CWWConfigSetBaseCtrl)c).GetValues();
                }
                else
                {
                    GetAllValues(c);
                }
            }
        }

        public override void GetValues()
        {
            // Child controls are read before the base class reads its own values.
            GetAllValues(this);
            base.GetValues();
        }

        private bool CheckForErrors(System.Web.UI.Control control)
        {
            bool _hasErrors = false;
            // The loop does not stop at the first error, so HasErrors is called on every
            // qualifying control.
            foreach (System.Web.UI.Control c in control.Controls)
            {
                if (c is CWWConfigSetBaseCtrl)
                {
                    if (ViewState[((CWWConfigSetBaseCtrl)c).UniqueID] != null || c.Visible)
                    {
                        if (((CWWConfigSetBaseCtrl)c).HasErrors())
                        {
                            _hasErrors = true;
                        }
                    }
                }
                else
                {
                    if (CheckForErrors(c))
                        _hasErrors = true;
                }
            }
            return _hasErrors;
        }

        //CR10400
        private HashSet<int> errorTab = new HashSet<int>();
        private void SetErrorState()
        {
            // Pull the two levels out of the TabNav and see if they were marked
            // Then mark this control for further investigation.
            for (int i = 0; i < DTabs.Controls.Count; i++)
            {
                if (DTabs.Controls[i] is TabNav_Tab)
                {
                    TabNav_Tab tnContainer = (TabNav_Tab)DTabs.Controls[i];
                    // A tab is marked if any control under it, including its sub-tabs, has errors.
                    // Each sub-tab is then checked and marked on its own.
                    bool hasError = CheckForErrors(tnContainer);
                    tnContainer.TabMarked = hasError;
                    if (hasError)
                    {
                        MarkErrorTab(tnContainer.ID);
                    }
                    for (int j = 0; j < tnContainer.Controls.Count; j++)
                    {
                        if (tnContainer.Controls[j] is TabNav_SubTab)
                        {
                            TabNav_SubTab st = (TabNav_SubTab)tnContainer.Controls[j];
                            hasError = CheckForErrors(st);
                            st.TabMarked = hasError;
                            if (hasError)
                            {
                                MarkErrorTab(st.ID);
                            }
                        }
                    }
                }
            }
            // Errors in the disable-service control also mark the Security tab and its sub-tab,
            // independent of the loop above.
            if (DisableServiceCtrl1.HasErrors())
            {
                SecurityTab.TabMarked = true;
                DisableServiceTab.TabMarked = true;
            }

            if (errorTab.Count > 0)
            {
                // The HashSet holds each tab once even if it is marked from several places. The
                // order of the comma-separated IDs follows set enumeration, not tab order.
                int[] ids = new int[errorTab.Count];
                errorTab.CopyTo(ids);
                _hiddenmenuIds.Value = String.Join(",", ids);
            }
            //[TFS:518129]
            if (_hitSave)
            {
                _hidFromSave.Value = "true";
                _hitSave = false;
            }
            else
            {
                _hidFromSave.Value = "false";
                _hitSave = false;
            }
        }

        private void MarkErrorTab(string tabId)
        {
            // Enum.Parse throws ArgumentException if a tab or sub-tab ID that has errors is not a
            // member name of ConfigsetMenuItemId. New tab IDs must be added to the enum.
            errorTab.Add((int)(ConfigsetMenuItemId)Enum.Parse(typeof(ConfigsetMenuItemId), tabId));
        }

        private string GetEnableJobAcctValOptionsTabScript()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function EnableJobAcctValOptionsTab(enable){");
            sb.AppendLine("if (enable){");
            sb.AppendLine(JobValidationOptsTab.JavaScript_setEnabled());
            sb.AppendLine("}else{");
            sb.AppendLine(JobValidationOptsTab.JavaScript_setDisabled());
            sb.AppendLine("}}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }
    }
}
