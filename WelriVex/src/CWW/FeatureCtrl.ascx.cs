using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using System.Text;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults;
using Obrefen.Gardetra.WidgetsServerControls;
using ConfigSetDefault = Obrefen.CWW.CWWLib.ConfigurationSet.Default;
using CWWControls = Obrefen.CWW.Controls;
using Convert = System.Convert;

namespace Obrefen.CWW
{
    /// <summary>
    /// CWW_Web ConfigSets Default FeatureCtrl class's implemenation
    /// Works as a custom control to show defaults configurations.
    /// </summary>
    public partial class Devices_ConfigSets_Default_FeatureCtrl : CWWConfigSetBaseCtrl
    {
        #region Properties

        /// <summary>
        /// Maps the two radio buttons to the stored SoftwareLinksValue: 1 means vendor links and 0
        /// means a custom link. The getter returns 0 whenever the vendor radio is not checked, even
        /// if neither radio is checked. The setter treats any value other than 1 as Custom.
        /// </summary>
        public int CustomLinkRadioSelection
        {
            get
            {
                if (_RdoObrefenLinks.Checked)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                // Only 1 selects vendor links and disables the custom text box. Every other value,
                // including out-of-range ones, selects Custom and enables the box.
                if (value == 1)
                {
                    _RdoObrefenLinks.Checked = true;
                    _RdoCustom.Checked = false;
                    _txtBoxCustomLink.Enabled = false;
                }
                else
                {
                    _RdoObrefenLinks.Checked = false;
                    _RdoCustom.Checked = true;
                    _txtBoxCustomLink.Enabled = true;
                }

                // In the device properties view the read-only table is shown and the editable
                // radio table is hidden. Every other mode shows the editable table.
                if (ModeType == CWWControls.ModeType.DeviceProperties)
                {
                    _SoftwareLinksTblCtrlViewMode.Visible = true;
                    if (_RdoObrefenLinks.Checked)
                    {
                        // The view label is set here only for vendor links. For Custom it is
                        // filled by the CustomLink setter, which is why that setter checks
                        // _RdoCustom.
                        this._LblViewSoftwareLink.Text = getString("SDE_OBREFEN_LINK");
                    }

                    _SoftwareLinksTblCtrl.Visible = false;
                }
                else
                {
                    _SoftwareLinksTblCtrl.Visible = true;
                    _SoftwareLinksTblCtrlViewMode.Visible = false;
                }
            }
        }

        /// <summary>
        /// Reads and writes the custom link text box. The setter also mirrors the text into the
        /// read-only view label, but only while Custom is selected.
        /// </summary>
        public string CustomLink
        {
            get
            {
                return _txtBoxCustomLink.Text;
            }

            set
            {
                _txtBoxCustomLink.Text = value;
                if (_RdoCustom.Checked)
                {
                    this._LblViewSoftwareLink.Text = value;
                }
            }
        }

        #endregion

        #region Basic Web Form Events

        /// <summary>
        /// The validator's handler is attached and the validator is added to Controls before
        /// base.OnInit, so that it exists when postback validation runs.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            this._CustomValidator.ServerValidate += new ServerValidateEventHandler(_CustomValidator_ServerValidate);
            this.Controls.Add(this._CustomValidator);

            base.OnInit(e);
            // Both policy dropdowns start hidden. Their enabled state later follows the Enablement
            // value, both on the server and through Get_onchange on the client.
            _ddUserValidationPolicy.Visible = false;
            _ddUnidentifiedjoBPolicies.Visible = false;
            // Moves the days, hours and minutes table inside the held-jobs item, so that it shares
            // that item's enable checkbox.
            this._CtrlJobHeld.AddCtrlToCustomControl(this._DeleteHeldJobsAfterTable);

            // Here the item text is a resource key and the flag is true. The finisher and units
            // lists further down pass text that is already translated, with false.
            this._DdPclBlankPageSuppression.AddItem(new ListItem("SDE_DO_NOT_SUPPRESS", "0"), true);
            this._DdPclBlankPageSuppression.AddItem(new ListItem("SDE_SUPPRESS_LAST_PAGE", "1"), true);
            this._DdPclBlankPageSuppression.AddItem(new ListItem("SDE_SUPPRESS_ALL_BLANK", "2"), true);
            this._DdXPSPrintMode.AddItem(new ListItem("SDE_STANDARD", "1"), true);
            this._DdXPSPrintMode.AddItem(new ListItem("SDE_HIGH_RESOLUTION", "5"), true);
            this._DdPaperFeedEdge.AddItem(new ListItem("SDE_LONG_EDGE_FEED", "0"), true);
            this._DdPaperFeedEdge.AddItem(new ListItem("SDE_SHORT_EDGE_FEED", "1"), true);

            this._DdPSPrintMode.AddItem(new ListItem("SDE_STANDARD", "1"), true);
            this._DdPSPrintMode.AddItem(new ListItem("SDE_ENHANCED", "2"), true);
            this._DdPSPrintMode.AddItem(new ListItem("SDE_TONER_SAVER", "3"), true);
            this._DdPSPrintMode.AddItem(new ListItem("SDE_FAST_COLOR1", "4"), true);
            this._DdPSPrintMode.AddItem(new ListItem("SDE_HIGH_RESOLUTION", "5"), true);

            this._ddDisplayOptions.AddItem(new ListItem("SDE_SHOW_LINK", "1"), true);
            this._ddDisplayOptions.AddItem(new ListItem("SDE_HIDE_LINK", "2"), true);
            this._ddDisplayNetworkInfo.AddItem(new ListItem("SDE_SHOW_IPV4_ADDRESS", "1"), true);
            this._ddDisplayNetworkInfo.AddItem(new ListItem("SDE_HIDE_NETWORK_INFORMATION", "0"), true);
            this._ddDisplayNetworkInfo.AddItem(new ListItem("SDE_SHOW_HOST_NAME", "2"), true);

            this._DdOrientation.AddItem(new ListItem("SDE_PORTRAIT", "3"), true);
            this._DdOrientation.AddItem(new ListItem("SDE_LANDSCAPE", "4"), true);

            this._DdBannerSheetType.AddItem(new ListItem("SDE_JOB_OWNER_USER", "1"), true);
            this._DdBannerSheetType.AddItem(new ListItem("SDE_NETWORK_USER_ID", "2"), true);
            this._DdBannerSheetType.AddItem(new ListItem("SDE_GENERIC_USER_ID", "3"), true);
            // The banner sheet item's dependent controls are tested against "0". No action or
            // children are set for it here.
            this._DdBannerSheet.ControlTestValue = "0";

            this._ddmethodreleasingsecurepjobs.AddItem(new ListItem("SDE_PASSCODE", "0"), true);
            this._ddmethodreleasingsecurepjobs.AddItem(new ListItem("SDE_USER_ID", "1"), true);
            this._ddmethodreleasingsecurepjobs.ControlTestValue = "0";
            // The passcode length is shown only while the release method is "0" (passcode). The
            // user ID method, "1", hides it. The server-side summary and the properties view apply
            // the same rule.
            this._ddmethodreleasingsecurepjobs.ControlTestValueAction = Obrefen.CWW.Controls.ConfigSetItemCtrl.DependChildCtrlsTestValueAction.HideIfNotControlTestValue;



            this._ddmethodreleasingsecurepjobs.DependChildCtrls.Add(this._TxtPasscodeLength);


            this._DdConcealJobNames.AddItem(new ListItem("SDE_SHOW_ALL_JOB", "0"), true);
            this._DdConcealJobNames.AddItem(new ListItem("SDE_CONCEAL_SECURE_PRINT", "1"), true);
            this._DdConcealJobNames.AddItem(new ListItem("SDE_CONCEAL_ALL_JOB", "2"), true);
            this._DdConcealJobNameNetworkAccount.AddItem(new ListItem("SDE_NO", "2"), true);
            this._DdConcealJobNameNetworkAccount.AddItem(new ListItem("SDE_YES", "1"), true);
            this._DdConcealJobNameAuditLog.AddItem(new ListItem("SDE_NO", "2"), true);
            this._DdConcealJobNameAuditLog.AddItem(new ListItem("SDE_YES", "1"), true);
            this._DdAllowPrintAround.AddItem(new ListItem("SDE_NO", "2"), true);
            this._DdAllowPrintAround.AddItem(new ListItem("SDE_YES", "1"), true);
            this._DdAllowPrintAroundAlternate.AddItem(new ListItem("SDE_NO", "2"), true);
            this._DdAllowPrintAroundAlternate.AddItem(new ListItem("SDE_YES", "1"), true);
            // When Conceal Job Names is "0" (show all), the network account and audit log children
            // are disabled, since there is nothing to conceal.
            this._DdConcealJobNames.ControlTestValue = "0";
            this._DdConcealJobNames.ControlTestValueAction = CWWControls.ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfControlTestValue;
            this._DdConcealJobNames.DependChildCtrls.Add(this._DdConcealJobNameNetworkAccount);
            this._DdConcealJobNames.DependChildCtrls.Add(this._DdConcealJobNameAuditLog);
            // When Allow Print Around is "2" (No), its alternate setting is disabled. The client
            // script EnableDisableAllowPrintAroundAlternate also forces the alternate to "2".
            this._DdAllowPrintAround.ControlTestValue = "2";
            this._DdAllowPrintAround.ControlTestValueAction = CWWControls.ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfControlTestValue;
            this._DdAllowPrintAround.DependChildCtrls.Add(this._DdAllowPrintAroundAlternate);

            this._DdReleasePolicySecurePJobs.AddItem(new ListItem("SDE_RELEASE_JOBS_WITHOUT", "2"), true);
            this._DdReleasePolicySecurePJobs.AddItem(new ListItem("SDE_PROMPT_PASSCODE_BEFORE", "1"), true);
            this._DdReleasePolicySecurePJobs.AddItem(new ListItem("SDE_CONFIRM_BEFORE_AUTO", "3"), true);

            this.SetUpEnablement();
            this.SetupDisplayLoginName();
            this.SetupDisplayJobOwnerCompJobs();
            // The policy lists are filled after SetUpEnablement. Their values, 3 to 8, do not
            // overlap the Enablement values 0 to 2.
            this._ddUserValidationPolicy.AddItem(new ListItem("SDE_USE_ID_ONLY", "3"), true);
            this._ddUserValidationPolicy.AddItem(new ListItem("SDE_USE_ID_DOMAIN", "4"), true);
            this._ddUnidentifiedjoBPolicies.AddItem(new ListItem("SDE_HOLD_JOBSALL_USERS", "5"), true);
            this._ddUnidentifiedjoBPolicies.AddItem(new ListItem("SDE_HOLD_JOBSONLY_ADMINISTRATOR", "6"), true);
            this._ddUnidentifiedjoBPolicies.AddItem(new ListItem("SDE_DELETE_JOBS_IMMEDIATELY", "7"), true);
            this._ddUnidentifiedjoBPolicies.AddItem(new ListItem("SDE_PRINT_JOBS_IMMEDIATELY", "8"), true);
            this._DdOutputSpeedOptized.AddItem(new ListItem("SDE_BLACK_WHITE", "1"), true);
            this._DdOutputSpeedOptized.AddItem(new ListItem("SDE_COLOR", "2"), true);
            // Outside config set edit mode the application item has no checkbox of its own, so it
            // follows the service.
            if (ModeType != CWWControls.ModeType.ConfigSetEdit)
            {
                this._DdWalkUpPathApplication.HideCheckBox = true;
            }

            if (ModeType == CWWControls.ModeType.DeviceProperties)
            {
                this._SoftwareLinksTblCtrl.Enabled = false;
            }

            if (!IsPrinter)
            {
                this._DdSides.AddItem(new ListItem("SDE_1_SIDED_PRINT", "5"), true);
                this._DdSides.AddItem(new ListItem("SDE_2_SIDED_PRINT", "3"), true);
                this._DdSides.AddItem(new ListItem("SDE_2_SIDED_PRINT1", "4"), true);
                this._DdSides.AddItem(new ListItem("SDE_UNKNOWN", "2"), true);
                this._DdSides.AddItem(new ListItem("SDE_OTHER", "1"), true);
                this._DdTwoSidedCopy.AddItem(new ListItem("SDE_1_TO_11", "0"), true);
                this._DdTwoSidedCopy.AddItem(new ListItem("SDE_1_TO_21", "1"), true);
                this._DdTwoSidedCopy.AddItem(new ListItem("SDE_1_2_SIDED", "2"), true);
                this._DdTwoSidedCopy.AddItem(new ListItem("SDE_2_TO_21", "3"), true);
                this._DdTwoSidedCopy.AddItem(new ListItem("SDE_2_2_SIDED", "4"), true);
                this._DdTwoSidedCopy.AddItem(new ListItem("SDE_2_TO_11", "5"), true);

                // Creates trays and bins 1 to 11, giving 11 items each, with the number as both
                // text and value. OnPreRender relabels them by index, so this loop and that one
                // must keep the same range and order.
                for (int iBinSizes = 1; iBinSizes < 12; iBinSizes++)
                {
                    this._DdInputTray.AddItem(new ListItem(iBinSizes.ToString(), iBinSizes.ToString()), true);
                    this._DdOutputBin.AddItem(new ListItem(iBinSizes.ToString(), iBinSizes.ToString()), true);
                }

                this._DdWalkupPathService.AddItem(new ListItem("SDE_SERVICES", "Services"), true);
                this._DdWalkupPathService.AddItem(new ListItem("SDE_JOB_STATUS", "JobStatus"), true);
                this._DdWalkupPathService.AddItem(new ListItem("SDE_MACHINE_STATUS", "MachineStatus"), true);
                // The service name chosen the last time decides which applications are offered at
                // first. JobStatus offers two applications. MachineStatus offers none, which
                // leaves the list empty so OnPreRender hides it. Any other value falls back to the
                // default list.
                if (this.SmartConfigSet != null && this.SmartConfigSet.SmartDefault.Feature != null)
                {
                    switch (this.SmartConfigSet.SmartDefault.Feature.WalkUpPathwayServiceValue)
                    {
                        case "JobStatus":
                            this._DdWalkUpPathApplication.AddItem(new ListItem("SDE_ACTIVE_JOBS", "ActiveJobs"), true);
                            this._DdWalkUpPathApplication.AddItem(new ListItem("COMPLETED_JOBS", "CompletedJobs"), true);
                            break;
                        case "MachineStatus":
                            break;
                        default:
                            this.SetUpWalkUpPathDefault();
                            break;
                    }
                }
                else
                {
                    this.SetUpWalkUpPathDefault();
                }

                // The list is rebuilt on every init so that repeated loads do not duplicate
                // entries. Each key is the name produced by Feature's converter for the given
                // number, and each value is a resource key. The order of the Add calls sets the
                // dropdown order, which is not numeric order: for example, 2 (Services Home) comes
                // before 1 (Copy).
                if (this.SmartConfigSet != null && this.SmartConfigSet.SmartDefault.Feature != null)
                {
                    this.SmartConfigSet.SmartDefault.Feature.WhenOriginalsAreDetectedList.Clear();
                    this.SmartConfigSet.SmartDefault.Feature.WhenOriginalsAreDetectedList.Add(this.SmartConfigSet.SmartDefault.Feature.ConvertWhenOriginalsAreDetectedValueToName(0), "SDE_NONE_TAKE_NO");
                    this.SmartConfigSet.SmartDefault.Feature.WhenOriginalsAreDetectedList.Add(this.SmartConfigSet.SmartDefault.Feature.ConvertWhenOriginalsAreDetectedValueToName(2), "SDE_SERVICES_HOME");
                    this.SmartConfigSet.SmartDefault.Feature.WhenOriginalsAreDetectedList.Add(this.SmartConfigSet.SmartDefault.Feature.ConvertWhenOriginalsAreDetectedValueToName(1), "SDE_COPY");
                    this.SmartConfigSet.SmartDefault.Feature.WhenOriginalsAreDetectedList.Add(this.SmartConfigSet.SmartDefault.Feature.ConvertWhenOriginalsAreDetectedValueToName(4), "SDE_SCAN_TO1");
                    this.SmartConfigSet.SmartDefault.Feature.WhenOriginalsAreDetectedList.Add(this.SmartConfigSet.SmartDefault.Feature.ConvertWhenOriginalsAreDetectedValueToName(5), "SDE_PRINT_FROM");
                    this.SmartConfigSet.SmartDefault.Feature.WhenOriginalsAreDetectedList.Add(this.SmartConfigSet.SmartDefault.Feature.ConvertWhenOriginalsAreDetectedValueToName(6), "SDE_WORKFLOW_SCANNING");
                    this.SmartConfigSet.SmartDefault.Feature.WhenOriginalsAreDetectedList.Add(this.SmartConfigSet.SmartDefault.Feature.ConvertWhenOriginalsAreDetectedValueToName(7), "SDE_SERVER_FAX");
                    this.SmartConfigSet.SmartDefault.Feature.WhenOriginalsAreDetectedList.Add(this.SmartConfigSet.SmartDefault.Feature.ConvertWhenOriginalsAreDetectedValueToName(8), "SDE_EMAIL");
                    this.SmartConfigSet.SmartDefault.Feature.WhenOriginalsAreDetectedList.Add(this.SmartConfigSet.SmartDefault.Feature.ConvertWhenOriginalsAreDetectedValueToName(9), "SDE_INTERNET_FAX");
                    this.SmartConfigSet.SmartDefault.Feature.WhenOriginalsAreDetectedList.Add(this.SmartConfigSet.SmartDefault.Feature.ConvertWhenOriginalsAreDetectedValueToName(10), "SDE_FAX");
                    this.SmartConfigSet.SmartDefault.Feature.WhenOriginalsAreDetectedList.Add(this.SmartConfigSet.SmartDefault.Feature.ConvertWhenOriginalsAreDetectedValueToName(3), "SDE_OBREFEN_ONLINE_SUPPORT1");
                }
            }
            else
            {
                // Printers fill their dropdowns from the device's own collections, and only when
                // Feature data has been loaded. OnPreRender calls SetupDropDowns again. Each list
                // there is guarded by an item count of zero, so the second call adds nothing to
                // lists that are already filled.
                if (this.SmartConfigSet != null && this.SmartConfigSet.SmartDefault.IsFeatureLoaded())
                {
                    this.SetupDropDowns();
                }
            }

            // The dropdown is filled from the Feature list only when it is still empty, so a
            // repeated call does not duplicate items. Each item's text is the resource key and its
            // value is the name.
            if (this._DdWhenOriginalsAreDetected.DdValue.Items.Count == 0)
            {
                // Without Feature data the control reports an error through the validator and
                // returns. None of the setup below runs in that case: help boxes, copy and scale
                // lists, staple and finisher items are all skipped.
                if (this.SmartConfigSet == null || this.SmartConfigSet.SmartDefault.Feature == null)
                {
                    this._CustomValidator.IsValid = false;
                    this._CustomValidator.ErrorMessage = this.genErrorText(this.getString("SDE_CHECK_DEFAULTS_FEATURES"), IconType.Error);
                    return;
                }
                else
                {
                    foreach (KeyValuePair<string, string> kVWhenOriginalsAreDetected in this.SmartConfigSet.SmartDefault.Feature.WhenOriginalsAreDetectedList)
                    {
                        this._DdWhenOriginalsAreDetected.AddItem(new ListItem(kVWhenOriginalsAreDetected.Value, kVWhenOriginalsAreDetected.Key), true);
                    }
                }
            }

            // Tip images are placed in the tray and bin labels, so they appear next to the caption
            // rather than next to the value.
            this._DdInputTray.AddCtrlToLabel(this._ImgInputBinTip);
            this._DdOutputBin.AddCtrlToLabel(this._ImgOutputBinTip);

            // _ddDisplayOptions help link configSetItemCtrl
            CWWControls.CWWTextBox txtDwDisplayOptions = new CWWControls.CWWTextBox();
            txtDwDisplayOptions.Text = getString("SDE_REFERS_INSTALL_PRINT1");
            txtDwDisplayOptions.IsDisplayMode = true;
            this._ddDisplayOptionsHelp.AddCtrlToCustomControl(txtDwDisplayOptions);

            // _ddDisplayNetworkInfo help link configSetItemCtrl
            CWWControls.CWWTextBox txtDwDisplayNetWorkInfo = new CWWControls.CWWTextBox();
            txtDwDisplayNetWorkInfo.Text = getString("SDE_SHOW_NETWORK_INFORMATION");
            txtDwDisplayNetWorkInfo.IsDisplayMode = true;
            this._ddDisplayNetworkInfoHelp.AddCtrlToCustomControl(txtDwDisplayNetWorkInfo);

            StyledButton buttonClear = new StyledButton();

            // Both link tables live inside the links holder. The CustomLinkRadioSelection setter
            // decides which one is visible.
            _LinksHolder.AddCtrlToCustomControl(this._SoftwareLinksTblCtrl);
            _LinksHolder.AddCtrlToCustomControl(this._SoftwareLinksTblCtrlViewMode);

            // An Enablement value of 0 (Off) disables both policy dropdowns when the page is
            // built. Get_onchange repeats the same check on the client when the value changes.
            if (this.SmartConfigSet != null)
            {
                int iEnablementvalue = SmartConfigSet.SmartDefault.Feature.Enablementvalue;
                if (iEnablementvalue == 0)
                {
                    _ddUserValidationPolicy.Disabled = true;
                    _ddUnidentifiedjoBPolicies.Disabled = true;
                }
               
            }            
        
            this._DdCopyPresetScreen.AddItem(new ListItem("SDE_ON", "1"), true);
            this._DdCopyPresetScreen.AddItem(new ListItem("SDE_OFF", "2"), true);
            // Copy output color is registered as a child of the preset screen, tested against "1"
            // (On). No explicit action is set for it here.
            this._DdCopyPresetScreen.ControlTestValue = "1";
            this._DdCopyPresetScreen.DependChildCtrls.Add(this._DdCopyOutputColor);
            this._DdCopyOutputColor.AddItem(new ListItem("SDE_AUTO_DETECT", "0"), true);
            this._DdCopyOutputColor.AddItem(new ListItem("SDE_BLACK_WHITE", "1"), true);
            this._DdCopyOutputColor.AddItem(new ListItem("SDE_COLOR", "2"), true);
            this._DdCopyOutputColor.AddItem(new ListItem("SDE_SINGLE_COLOR_RED", "3"), true);
            this._DdCopyOutputColor.AddItem(new ListItem("SDE_SINGLE_COLOR_GREEN", "4"), true);
            this._DdCopyOutputColor.AddItem(new ListItem("SDE_SINGLE_COLOR_BLUE", "5"), true);
            this._DdCopyOutputColor.AddItem(new ListItem("SDE_SINGLE_COLOR_CYAN", "6"), true);
            this._DdCopyOutputColor.AddItem(new ListItem("SDE_SINGLE_COLOR_YELLOW", "7"), true);
            this._DdCopyOutputColor.AddItem(new ListItem("SDE_SINGLE_COLOR_MAGENTA", "8"), true);

            this._DdScalePSPCL.AddItem(new ListItem("SDE_ON", "1"), true);
            this._DdScalePSPCL.AddItem(new ListItem("SDE_OFF", "2"), true);

            this._DdPDFScaleImage.AddItem(new ListItem("SDE_NONE", "2"), true);
            this._DdPDFScaleImage.AddItem(new ListItem("SDE_FIT_TO_PAGE", "0"), true);
            this._DdPDFScaleImage.AddItem(new ListItem("SDE_FILL_ENTIRE_PAGE", "1"), true);
            this._DdPDFScaleImage.AddItem(new ListItem("SDE_SHRINK_TO_FIT", "3"), true);
            this._DdPDFScaleImage.AddItem(new ListItem("SDE_CUSTOM_SCALE", "4"), true);
            // "0" (fit to page) is preselected until SetValues applies the stored value.
            this._DdPDFScaleImage.DdValue.SelectedValue = "0";

            this._DdPDFCenter.AddItem(new ListItem("SDE_CENTER_IMAGE", "1"), true);
            this._DdPDFCenter.AddItem(new ListItem("SDE_DO_NOT_CENTER", "0"), true);

            this._DdPDFSmartRotate.AddItem(new ListItem("SDE_ROTATE_REDUCE_WHITESPACE", "1"), true);
            this._DdPDFSmartRotate.AddItem(new ListItem("SDE_DO_NOT_SMART", "0"), true);
            // The custom scale box appears only for value "4" (custom scale). The client script
            // and the summary use the same value.
            this._DdPDFScaleImage.ControlTestValue = "4";
            this._DdPDFScaleImage.ControlTestValueAction = Obrefen.CWW.Controls.ConfigSetItemCtrl.DependChildCtrlsTestValueAction.HideIfNotControlTestValue;
            this._DdPDFScaleImage.DependChildCtrls.Add(this.txtPDFCustomScaleSize);

            this._DdTiffJpgScaleImage.AddItem(new ListItem("SDE_NONE", "2"), true);
            this._DdTiffJpgScaleImage.AddItem(new ListItem("SDE_FIT_TO_PAGE", "0"), true);
            this._DdTiffJpgScaleImage.AddItem(new ListItem("SDE_FILL_ENTIRE_PAGE", "1"), true);
            this._DdTiffJpgScaleImage.AddItem(new ListItem("SDE_SHRINK_TO_FIT", "3"), true);
            this._DdTiffJpgScaleImage.AddItem(new ListItem("SDE_CUSTOM_SCALE", "4"), true);
            this._DdTiffJpgScaleImage.DdValue.SelectedValue = "0";

            this._DdTiffJpgCenter.AddItem(new ListItem("SDE_CENTER_IMAGE", "1"), true);
            this._DdTiffJpgCenter.AddItem(new ListItem("SDE_DO_NOT_CENTER", "0"), true);

            this._DdTiffJpgSmartRotate.AddItem(new ListItem("SDE_ROTATE_REDUCE_WHITESPACE", "1"), true);
            this._DdTiffJpgSmartRotate.AddItem(new ListItem("SDE_DO_NOT_SMART", "0"), true);
            this._DdTiffJpgScaleImage.ControlTestValue = "4";
            this._DdTiffJpgScaleImage.ControlTestValueAction = Obrefen.CWW.Controls.ConfigSetItemCtrl.DependChildCtrlsTestValueAction.HideIfNotControlTestValue;
            this._DdTiffJpgScaleImage.DependChildCtrls.Add(this.txtTiffJpgCustomScaleSize);

            this._DdStaple.AddItem(new ListItem("SDE_NO_STAPLE", "0"), true);
            this._DdStaple.AddItem(new ListItem("SDE_1_STAPLE", "1"), true);
            this._DdStaple.AddItem(new ListItem("SDE_2_STAPLES", "2"), true);
            this._DdStaple.AddItem(new ListItem("SDE_MULTIPLE_STAPLES", "3"), true);

            // The text is translated here with the control's LangID, so AddItem is told not to
            // translate it again.
            this._DdFinisherHolePunchMode.AddItem(new ListItem(LangObject.getStringUncoded(this.LangID, "SDE_OFF"), "0"), false);
            this._DdFinisherHolePunchMode.AddItem(new ListItem(LangObject.getStringUncoded(this.LangID, "SDE_2_HOLES"), "1"), false);
            this._DdFinisherHolePunchMode.AddItem(new ListItem(LangObject.getStringUncoded(this.LangID, "SDE_3_HOLES"), "2"), false);
            this._DdFinisherHolePunchMode.AddItem(new ListItem(LangObject.getStringUncoded(this.LangID, "SDE_4_HOLES2"), "3"), false);

            this._DdUnitsOfMeasure.AddItem(new ListItem(LangObject.getStringUncoded(this.LangID, "SDE_INCHES"), "1"), false);
            this._DdUnitsOfMeasure.AddItem(new ListItem(LangObject.getStringUncoded(this.LangID, "SDE_MILLIMETERS"), "2"), false);

            this._DdOffsetCatchTrayOffsetModeEnabled.AddItem(new ListItem("SDE_NO", "2"), true);
            this._DdOffsetCatchTrayOffsetModeEnabled.AddItem(new ListItem("SDE_YES", "1"), true);

		}

        /// <summary>
        /// The dropdowns are filled before base.OnPreRender so that the items exist before anything
        /// renders. Translation runs afterwards, only on the lists whose text is still a resource
        /// key.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            this.SetupDropDowns();

            base.OnPreRender(e);
            this.SetStringTranslation(this._DdOrientation.DdValue.Items);
            this.SetStringTranslation(this._DdSides.DdValue.Items);
            this.SetStringTranslation(this._DdTwoSidedCopy.DdValue.Items);

			if (!IsPrinter)
            {
                // Rewrites the text of item i-1 as "<Tray label> (i)" and "<Bin label> (i)", for
                // example "Tray (3)" for index 2. This assumes the first 11 items are the ones
                // added in OnInit. Fewer items would throw an ArgumentOutOfRangeException.
                for (int iBinSizes = 1; iBinSizes < 12; iBinSizes++)
                {
                    this._DdInputTray.DdValue.Items[iBinSizes - 1].Text = String.Format("{0} ({1})", this.getString("SDE_TRAY"), iBinSizes);
                    this._DdOutputBin.DdValue.Items[iBinSizes - 1].Text = String.Format("{0} ({1})", this.getString("SDE_BIN"), iBinSizes);
                }
            }

            bool bWalkUpPathwayAppEnabled = this._DdWalkUpPathApplication.IsEnabled;

            // The application item is hidden when it is disabled outside config set edit mode, or
            // when it has no items. In device edit mode it is also hidden unless the service is
            // "services"; that comparison ignores case and surrounding spaces.
            if ((!bWalkUpPathwayAppEnabled && ModeType != CWWControls.ModeType.ConfigSetEdit) ||
                (this._DdWalkUpPathApplication.DdValue.Items.Count == 0))
            {
                this._DdWalkUpPathApplication.DisplayStyle = "none";
            }
            else
            {
                if ((_DdWalkupPathService.Value.Trim().ToLower() != "services") && (ModeType == CWWControls.ModeType.DeviceEdit))
                {
                    this._DdWalkUpPathApplication.DisplayStyle = "none";
                }
            }

            // In the properties view, the passcode length is hidden when the release method is
            // enabled and not 0. Convert.ToInt32 throws a FormatException if the value is not
            // numeric.
            if (ModeType == CWWControls.ModeType.DeviceProperties &&
                    _ddmethodreleasingsecurepjobs.IsEnabled && Convert.ToInt32(_ddmethodreleasingsecurepjobs.Value) != 0)
            {
                _TxtPasscodeLength.Visible = false;
            }
            // In the properties view the custom scale size is shown only for scale value "4".
            if (ModeType == CWWControls.ModeType.DeviceProperties)
            {
                if (this._DdPDFScaleImage.DdValue.SelectedValue != "4")
                {
                    this.txtPDFCustomScaleSize.Visible = false;
                }
            }

            if (ModeType == CWWControls.ModeType.DeviceProperties)
            {
                if (this._DdTiffJpgScaleImage.DdValue.SelectedValue != "4")
                {
                    this.txtTiffJpgCustomScaleSize.Visible = false;
                }
            }

            // This overrides whatever SetValues put into the links radio and text box. It decides
            // from the stored custom value alone, not from SoftwareLinksValue. An empty value or
            // the vendor default value selects the vendor links and clears the text box. Any other
            // value selects Custom and shows that value.
            if (string.IsNullOrEmpty(SmartConfigSet.SmartDefault.Feature.SoftwareLinksCustomValue) || SmartConfigSet.SmartDefault.Feature.SoftwareLinksCustomValue == "http://www.printvendor.example")
            {
                // The radio selection has to be set before CustomLink. The CustomLink setter only
                // copies text into the view label when the Custom radio is already checked.
                CustomLinkRadioSelection = 1;
                CustomLink = string.Empty;
            }
            else
            {
                CustomLinkRadioSelection = 0;
                CustomLink = SmartConfigSet.SmartDefault.Feature.SoftwareLinksCustomValue;
            }
            // The client function names end with this control's ClientID so that each instance
            // calls its own functions. The ClientID must match the names produced by the script
            // builders below.
            this._DdWalkupPathService.AddControlAttrib("OnChange", "GetWalkUpPathwayApplications_onchange" + this.ClientID + "(value);");
            this._DdWalkUpPathApplication.AddControlAttrib("OnChange", "SetWalkUpPathwayApplication_onchange" + this.ClientID + "();");
            this.txtDays.AddControlAttrib("OnKeyUp", "OnTextDaysChanged(value);");
            this.txtDays.AddControlAttrib("OnChange", "OnTextDaysChanged(value);");
            // The application's disabled state follows the stored enabled flag of the service, not
            // the application's own flag.
            if (!this.SmartConfigSet.SmartDefault.Feature.WalkUpPathwayServiceEnabled)
            {
                this._DdWalkUpPathApplication.Disabled = true;
            }
            else
            {
                this._DdWalkUpPathApplication.Disabled = false;
            }

            this._DdWalkupPathService.ChkEnabledClientScript = "EnableDisableWalkUpApp()";
            // Script keys carry the ClientID so that each control instance registers its own
            // block. ScriptManager emits only the first block for any given key.
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "GetWalkUpPathwayApplicationOnChangeCallback" + this.ClientID, this.GetWalkUpPathwayApplication_OnChangeCallback(), false);
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "GetWalkUpPathwayApplications_onchange" + this.ClientID, this.GetWalkUpPathwayApplication_OnChange(), false);

            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "GetSoftwareLinksOnClickJS" + this.ClientID, this.GetSoftwareLinksOnClickJS(), false);
            // This key has no ClientID suffix, so only the first registration on a page is
            // emitted.
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "OnTextDaysChanged", this.OnTextDaysChanged(), false);
            this._ddlEnablement.AddControlAttrib("onchange", "Get_onchange" + this.ClientID + "(value);");
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "GetOnClickJS" + this.ClientID, this.GetOnClickJS(), false);
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToFeature" + this.ClientID, this.NavigateToFeature_SubTabGroup(), false);
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToEnableDisableConcealJobNames" + this.ClientID, this.EnableDisableConcealJobNames(), false);
            this._DdAllowPrintAround.AddControlAttrib("onchange", "EnableDisableAllowPrintAroundAlternate();");
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToEnableDisableAllowPrintAroundAlternate" + this.ClientID, this.EnableDisableAllowPrintAroundAlternate(), false);
            // The custom scale visibility scripts are registered only in config set edit mode,
            // which is the only mode that exposes the checkboxes they read.
            if (ModeType == CWWControls.ModeType.ConfigSetEdit)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "SetPDFCustomScaleVisibility" + this.ClientID, this.SetPDFCustomScaleVisibilityScript(), false);
                ScriptManager.RegisterStartupScript(this, this.GetType(), "SetTiffJpgCustomScaleVisibility" + this.ClientID, this.SetTiffJpgCustomScaleVisibilityScript(), false);
            }

        }

        #endregion

        #region protected Method

        /// <summary>
        /// Builds printer-only dropdowns from the device's collections. Each list is filled only
        /// when it is still empty and its feature is enabled. A disabled feature therefore leaves
        /// its list empty, which matters for the walk-up application hide check in OnPreRender.
        /// </summary>
        private void SetupDropDowns()
        {
            if (IsPrinter)
            {

                if (this._DdSides.DdValue.Items.Count == 0 && this.SmartConfigSet.SmartDefault.Feature.SidesEnabled)
                {
                    this._DdSides.DdValue.Items.Clear();
                    foreach (MediaPath mPath in this.SmartConfigSet.SmartDefault.Feature.SidesCollection.Values)
                    {
                        // Item values are the numeric media path types and tray or bin indexes,
                        // which GetValues later reads back with int.Parse.
                        this._DdSides.AddItem(new ListItem(this.getString(mPath.TranslationEnum), ((int)mPath.PrtMediaPathType).ToString()), true);
                    }
                }

                if (this._DdInputTray.DdValue.Items.Count == 0 && this.SmartConfigSet.SmartDefault.Feature.InputTrayEnabled)
                {
                    this._DdInputTray.DdValue.Items.Clear();
                    foreach (InputEntry ie in this.SmartConfigSet.SmartDefault.Feature.InputTrayCollection.Values)
                    {
                        this._DdInputTray.AddItem(new ListItem(ie.PrtInputDescription, ie.PrtInputIndex.ToString()), true);
                    }
                }

                if (this._DdOutputBin.DdValue.Items.Count == 0 && this.SmartConfigSet.SmartDefault.Feature.OutputBinEnabled)
                {
                    this._DdOutputBin.DdValue.Items.Clear();
                    foreach (OutputEntry oe in this.SmartConfigSet.SmartDefault.Feature.OutputBinCollection.Values)
                    {
                        this._DdOutputBin.AddItem(new ListItem(oe.PrtOutputDescription, oe.PrtOutputIndex.ToString()), true);
                    }
                }

                if (this._DdWalkupPathService.DdValue.Items.Count == 0 && this.SmartConfigSet.SmartDefault.Feature.WalkUpPathwayServiceEnabled)
                {
                    this._DdWalkupPathService.DdValue.Items.Clear();
                    foreach (PathwayService ps in this.SmartConfigSet.SmartDefault.Feature.PathwayServiceCollection)
                    {
                        this._DdWalkupPathService.AddItem(new ListItem(ps.Label, ps.Name), true);
                    }
                }

                if (this._DdWalkUpPathApplication.DdValue.Items.Count == 0 && this.SmartConfigSet.SmartDefault.Feature.WalkUpPathwayApplicationEnabled)
                {
                    this._DdWalkUpPathApplication.DdValue.Items.Clear();
                    {
                        // Applications come only from the default pathway. Other services get
                        // their applications on the client through the web service callback.
                        foreach (PathwayApplication pa in this.SmartConfigSet.SmartDefault.Feature.PathwayServiceCollection.DefaultPathway.Applications)
                        {
                            this._DdWalkUpPathApplication.AddItem(new ListItem(pa.Label, pa.Name), true);
                        }
                    }
                }
                // The two-sided copy values 0 to 5 repeat the non-printer list in OnInit, so both
                // branches store the same codes.
                if (this._DdTwoSidedCopy.DdValue.Items.Count == 0 && this.SmartConfigSet.SmartDefault.Feature.TwoSidedCopyEnabled)
                {
                    this._DdTwoSidedCopy.DdValue.Items.Clear();
                    this._DdTwoSidedCopy.AddItem(new ListItem("SDE_1_TO_11", "0"), true);
                    this._DdTwoSidedCopy.AddItem(new ListItem("SDE_1_TO_21", "1"), true);
                    this._DdTwoSidedCopy.AddItem(new ListItem("SDE_1_2_SIDED", "2"), true);
                    this._DdTwoSidedCopy.AddItem(new ListItem("SDE_2_TO_21", "3"), true);
                    this._DdTwoSidedCopy.AddItem(new ListItem("SDE_2_2_SIDED", "4"), true);
                    this._DdTwoSidedCopy.AddItem(new ListItem("SDE_2_TO_11", "5"), true);
                }
            }
        }

        /// <summary>
        /// A custom link is required only when Custom is selected, the links item is enabled, and
        /// display options are enabled. An empty link under those conditions fails validation with
        /// an error message.
        /// </summary>
        protected void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            args.IsValid = true;
            if (CustomLinkRadioSelection == 0)
            {
                if ((this._LinksHolder.IsEnabled) && (string.IsNullOrEmpty(CustomLink) && this.SmartConfigSet.SmartDefault.Feature.DisplayOptionsEnabled))
                {
                    args.IsValid = false;
                    this._CustomValidator.IsValid = false;
                    this._CustomValidator.ErrorMessage = this.genErrorText(this.getString("SDE_CUSTOM_LINK_CANNOT"), IconType.Error);
                }
            }
        }

        /// <summary>
        /// Enablement values: 0 is Off, 1 is hold private jobs, 2 is hold public jobs. The
        /// server-side check and Get_onchange both treat 0 as Off.
        /// </summary>
        protected void SetUpEnablement()
        {
            this._ddlEnablement.AddItem(new ListItem("SDE_OFF", "0"), true);
            this._ddlEnablement.AddItem(new ListItem("SDE_HOLD_JOBS_PRIVATE1", "1"), true);
            this._ddlEnablement.AddItem(new ListItem("SDE_HOLD_JOBS_PUBLIC1", "2"), true);       
        }

        protected void SetupDisplayLoginName()
        {
            this._ddlDisplayLoginName.AddItem(new ListItem("SDE_SHOW", "1"), true);
            this._ddlDisplayLoginName.AddItem(new ListItem("SDE_HIDE", "2"), true);
        }

        /// <summary>
        /// The values are the reverse of SetupDisplayLoginName: Show is "2" here and "1" there.
        /// </summary>
        protected void SetupDisplayJobOwnerCompJobs()
        {
            this._ddlDisplayJobOwnerCompjobs.AddItem(new ListItem("SDE_SHOW", "2"), true);
            this._ddlDisplayJobOwnerCompjobs.AddItem(new ListItem("SDE_HIDE", "1"), true);
        }

        /// <summary>
        /// The default application list for non-printers. These values are the names the summary
        /// code compares against the hidden field.
        /// </summary>
        protected void SetUpWalkUpPathDefault()
        {
            this._DdWalkUpPathApplication.AddItem(new ListItem("SDE_COPY", "Copy"), true);
            this._DdWalkUpPathApplication.AddItem(new ListItem("SDE_EMAIL", "Email"), true);
            this._DdWalkUpPathApplication.AddItem(new ListItem("SDE_WORKFLOW_NETWORK_SCANNING", "NetworkScanning"), true);
            this._DdWalkUpPathApplication.AddItem(new ListItem("SDE_SERVER_FAX", "ServerFax"), true);
            this._DdWalkUpPathApplication.AddItem(new ListItem("SDE_INTERNET_FAX", "InternetFax"), true);
            this._DdWalkUpPathApplication.AddItem(new ListItem("SDE_SERVICES_HOME", "Services Home"), true);
        }
        #endregion

        #region Public Override Methods
        /// <summary>
        /// Copies Feature values into the controls, then builds the summary rows. It does nothing
        /// when there is no config set, apart from calling the base method.
        /// </summary>
        public override void SetValues()
        {
            if (this.SmartConfigSet != null)
            {
                this._DdDeviceStartupPage.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.DeviceStartupEnabled;
                this._DdDeviceStartupPage.BoolValue = this.SmartConfigSet.SmartDefault.Feature.DeviceStartupValue;
                this._DdRestrictConfig.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.ConfigResultRestrictToSAEnabled;
                this._DdRestrictConfig.BoolValue = this.SmartConfigSet.SmartDefault.Feature.ConfigResultRestrictToSAValue;
                this._DdBannerSheet.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.BannerSheetEnabled;
                this._DdBannerSheet.BoolValue = this.SmartConfigSet.SmartDefault.Feature.BannerSheetValue;
                this._BannerSheetPrinterDriverOverride.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.BannerSheetPrinterDriverOverrideEnabled;
                this._BannerSheetPrinterDriverOverride.BoolValue = this.SmartConfigSet.SmartDefault.Feature.BannerSheetPrinterDriverOverrideValue;
                this._DdBannerSheetType.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.BannerSheetTypeEnabled;
                this._DdBannerSheetType.Value = this.SmartConfigSet.SmartDefault.Feature.BannerSheetTypeValue.ToString();
                this._DdPrintErrorSheets.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.PrintErrorSheetsEnabled;
                this._DdPrintErrorSheets.BoolValue = this.SmartConfigSet.SmartDefault.Feature.PrintErrorSheetsValue;
                this._DdOrientation.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.OrientationEnabled;
                this._DdOrientation.Value = this.SmartConfigSet.SmartDefault.Feature.OrientationValue.ToString();
                this._DdCollate.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.ConfigDefaultCollateEnabled;
                this._DdCollate.BoolValue = this.SmartConfigSet.SmartDefault.Feature.ConfigDefaultCollateValue;
                this._DdSides.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.SidesEnabled;
                this._DdSides.Value = this.SmartConfigSet.SmartDefault.Feature.SidesValue.ToString();
                this._DdTwoSidedCopy.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.TwoSidedCopyEnabled;
                this._DdTwoSidedCopy.Value = this.SmartConfigSet.SmartDefault.Feature.TwoSidedCopyValue.ToString();
                this._DdInputTray.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.InputTrayEnabled;
                this._DdInputTray.Value = this.SmartConfigSet.SmartDefault.Feature.InputTrayValue.ToString();
                this._DdOutputBin.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.OutputBinEnabled;
                this._DdOutputBin.Value = this.SmartConfigSet.SmartDefault.Feature.OutputBinValue.ToString();
                this._DdOutputSpeedOptized.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.OutputSpeedOptimizeForEnabled;
                this._DdOutputSpeedOptized.Value = this.SmartConfigSet.SmartDefault.Feature.OutputSpeedOptimizeForValue.ToString();
                this._DdWalkupPathService.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.WalkUpPathwayServiceEnabled;
                this._DdWalkupPathService.Value = this.SmartConfigSet.SmartDefault.Feature.WalkUpPathwayServiceValue;
                this._DdWalkUpPathApplication.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.WalkUpPathwayApplicationEnabled;
                this._DdWalkUpPathApplication.Value = this.SmartConfigSet.SmartDefault.Feature.WalkUpPathwayApplicationValue;
                // The hidden field starts with the stored application so that the summary and
                // GetValues have a value even if the client never changes the dropdown.
                this._HidWalkUpPathApplication.Value = this.SmartConfigSet.SmartDefault.Feature.WalkUpPathwayApplicationValue;
                this._DdWhenOriginalsAreDetected.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.WhenOriginalsAreDetectedEnabled;
                this._DdWhenOriginalsAreDetected.Value = this.SmartConfigSet.SmartDefault.Feature.WhenOriginalsAreDetectedName;
                this._DdPclBlankPageSuppression.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.PCLBlankPageSuppressionEnabled;
                this._DdPclBlankPageSuppression.Value = this.SmartConfigSet.SmartDefault.Feature.PCLBlankPageSuppressionValue.ToString();
                this._ddDisplayOptions.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.DisplayOptionsEnabled;
                this._ddDisplayOptions.Value = this.SmartConfigSet.SmartDefault.Feature.DisplayOptionsValue.ToString();
                this._DdXPSPrintMode.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.XPSDefaultPrintModeEnabled;
                this._DdXPSPrintMode.Value = this.SmartConfigSet.SmartDefault.Feature.XPSDefaultPrintModeValue.ToString();
                this._DdPaperFeedEdge.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.PaperFeedEdgeEnabled;
                this._DdPaperFeedEdge.Value = this.SmartConfigSet.SmartDefault.Feature.PaperFeedEdgeValue.ToString();

                this._DdPSPrintMode.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.PSDefaultPrintModeEnabled;
                this._DdPSPrintMode.Value = this.SmartConfigSet.SmartDefault.Feature.PSDefaultPrintModeValue.ToString();
                this._CtrlJobHeld.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.DeleteHeldJobsAfterEnabled;

                if (IsPrinter)
                {
                    // On printers, -1 means "no stored value" and is shown as 0 days 0 hours 0
                    // minutes. A stored value is in minutes and is split by TimeSpan. For example,
                    // 1590 gives 1 day, 2 hours, 30 minutes, and 4320 gives 3 days, 0 hours, 0
                    // minutes.
                    int intValue = SmartConfigSet.SmartDefault.Feature.DeleteHeldJobsAfterValue == -1 ? 0 : SmartConfigSet.SmartDefault.Feature.DeleteHeldJobsAfterValue;
                    TimeSpan convert = convertToDays(intValue);
                    this.txtDays.Value = convert.Days.ToString();
                    this.txtHours.Value = convert.Hours.ToString();
                    this.txtMinutes.Value = convert.Minutes.ToString();
                }
                else
                {
                    // On non-printers, -1 is shown as 3 days 0 hours 0 minutes instead of 0. Any
                    // other stored value is split into days, hours and minutes as in the printer
                    // branch.
                    int DaysValue = 3;
                    int HoursValue = 0;
                    int defaultValue = SmartConfigSet.SmartDefault.Feature.DeleteHeldJobsAfterValue == -1 ? 3 : SmartConfigSet.SmartDefault.Feature.DeleteHeldJobsAfterValue;
                    if (SmartConfigSet.SmartDefault.Feature.DeleteHeldJobsAfterValue == -1)
                    {
                        this.txtDays.Value = DaysValue.ToString();
                        this.txtHours.Value = HoursValue.ToString();
                        this.txtMinutes.Value = HoursValue.ToString();
                    }
                    else
                    {
                        TimeSpan convert = convertToDays(defaultValue);
                        this.txtDays.Value = convert.Days.ToString();
                        this.txtHours.Value = convert.Hours.ToString();
                        this.txtMinutes.Value = convert.Minutes.ToString();
                    }
                }
                // Five days is handled as a ceiling that allows no extra hours or minutes. The
                // client script OnTextDaysChanged applies the same rule, and isValid enforces it
                // on save.
                if (this.txtDays.Value == "5")
                {
                    this.txtHours.AddControlAttrib("disabled", "disabled");
                    this.txtMinutes.AddControlAttrib("disabled", "disabled");
                }

                this._ddDisplayNetworkInfo.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.DisplayNetworkInformationEnabled;
                this._ddDisplayNetworkInfo.Value = this.SmartConfigSet.SmartDefault.Feature.DisplayNetworkInformationValue.ToString();

                this._ddmethodreleasingsecurepjobs.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.MethodReleasingSecurePrintJobsEnabled;
                this._ddmethodreleasingsecurepjobs.Value = this.SmartConfigSet.SmartDefault.Feature.MethodReleasingSecurePrintJobsValue.ToString();
                this._TxtPasscodeLength.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.PasscodeLengthEnabled;
                // A passcode length of -1 is shown as 4.
                if (this.SmartConfigSet.SmartDefault.Feature.PasscodeLengthValue == -1)
                {
                    this._TxtPasscodeLength.Value = "4";
                }
                else
                {
                    this._TxtPasscodeLength.Value = this.SmartConfigSet.SmartDefault.Feature.PasscodeLengthValue.ToString();
                }

                this._DdConcealJobNames.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.ConcealJobNamesEnabled;
                this._DdConcealJobNames.Value = this.SmartConfigSet.SmartDefault.Feature.ConcealJobNamesValue.ToString();
                this._DdConcealJobNameNetworkAccount.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.ConcealJobNameNetworkAccountEnabled;
                this._DdConcealJobNameNetworkAccount.Value = this.SmartConfigSet.SmartDefault.Feature.ConcealJobNameNetworkAccountValue.ToString();
                this._DdConcealJobNameAuditLog.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.ConcealJobNameAuditLogEnabled;
                this._DdConcealJobNameAuditLog.Value = this.SmartConfigSet.SmartDefault.Feature.ConcealJobNameAuditLogValue.ToString();
                this._DdReleasePolicySecurePJobs.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.ReleasePolicySecurePrintJobsEnabled;
                this._DdReleasePolicySecurePJobs.Value = this.SmartConfigSet.SmartDefault.Feature.ReleasePolicySecurePrintJobsValue.ToString();
                this._ddlEnablement.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.EnablementEnabled;
                this._ddlEnablement.Value = this.SmartConfigSet.SmartDefault.Feature.Enablementvalue.ToString();
                this._ddlDisplayLoginName.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.DisplayLoginNameEnabled;
                this._ddlDisplayLoginName.Value = this.SmartConfigSet.SmartDefault.Feature.DisplayLoginNameValue.ToString();
                this._ddlDisplayJobOwnerCompjobs.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.DisplayJobOwnerEnabled;
                this._ddlDisplayJobOwnerCompjobs.Value = this.SmartConfigSet.SmartDefault.Feature.DisplayJobOwnerValue.ToString();

                this._ddUserValidationPolicy.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.UserValidationPoliciesEnabled;
                this._ddUserValidationPolicy.Value = this.SmartConfigSet.SmartDefault.Feature.UserValidationPoliciesValue.ToString();
                this._ddUnidentifiedjoBPolicies.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.UnidentifiedjobpoliciesEnabled;
                this._ddUnidentifiedjoBPolicies.Value = this.SmartConfigSet.SmartDefault.Feature.UnidentifiedjobpoliciesValue.ToString();
                this._LinksHolder.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.SoftwareLinksEnabled;
                // Same ordering rule as in OnPreRender: the radio state must be set first so that
                // the CustomLink setter on the next line sees it.
                this.CustomLinkRadioSelection = this.SmartConfigSet.SmartDefault.Feature.SoftwareLinksValue;
                this.CustomLink = this.SmartConfigSet.SmartDefault.Feature.SoftwareLinksCustomValue;

                if (IsPrinter)
                {
                    // On printers, each help box is shown only when its setting is enabled.
                    this._ddDisplayOptionsHelp.Visible = _ddDisplayOptions.IsEnabled;
                    this._ddDisplayNetworkInfoHelp.Visible = _ddDisplayNetworkInfo.IsEnabled;
                }

                this._DdCopyPresetScreen.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.CopyPresetScreenEnabled;
                this._DdCopyPresetScreen.Value = this.SmartConfigSet.SmartDefault.Feature.CopyPresetScreenValue.ToString();
                this._DdCopyOutputColor.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.CopyOutputColorEnabled;
                this._DdCopyOutputColor.Value = this.SmartConfigSet.SmartDefault.Feature.CopyOutputColorValue.ToString();
                this._TxtCopies.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.CopiesEnabled;
                // A copy count of -1 is shown as 1.
                if (this.SmartConfigSet.SmartDefault.Feature.CopiesValue == -1)
                {
                    this._TxtCopies.Value = "1";
                }
                else
                {
                    this._TxtCopies.Value = this.SmartConfigSet.SmartDefault.Feature.CopiesValue.ToString();
                }

                this._DdScalePSPCL.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.ScalePostScriptPCLEnabled;
                this._DdScalePSPCL.Value = this.SmartConfigSet.SmartDefault.Feature.ScalePostScriptPCLValue.ToString();

                this._DdPDFScaleImage.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.PDFScaleImageEnabled;
                this._DdPDFScaleImage.Value = this.SmartConfigSet.SmartDefault.Feature.PDFScaleImageValue.ToString();
                this.txtPDFCustomScaleSize.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.PDFCustomScaleEnabled;
                // A custom scale size of -1 is shown as 100.
                if (this.SmartConfigSet.SmartDefault.Feature.PDFCustomScaleSize == -1)
                {
                    this.txtPDFCustomScaleSize.Value = 100.ToString();
                }
                else
                {
                    this.txtPDFCustomScaleSize.Value = this.SmartConfigSet.SmartDefault.Feature.PDFCustomScaleSize.ToString();
                }

                this._DdPDFCenter.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.PDFCenterEnabled;
                // The stored boolean becomes "1" or "0" to match the item values. GetValues
                // converts it back with Convert.ToBoolean(int).
                this._DdPDFCenter.Value = Convert.ToInt32(this.SmartConfigSet.SmartDefault.Feature.PDFCenterValue).ToString();
                this._DdPDFSmartRotate.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.PDFSmartRotateEnabled;
                this._DdPDFSmartRotate.Value = Convert.ToInt32(this.SmartConfigSet.SmartDefault.Feature.PDFSmartRotateValue).ToString();

                this._DdTiffJpgScaleImage.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.TiffJpgScaleImageEnabled;
                this._DdTiffJpgScaleImage.Value = this.SmartConfigSet.SmartDefault.Feature.TiffJpgScaleImageValue.ToString();
                this.txtTiffJpgCustomScaleSize.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.TiffJpgCustomScaleEnabled;
                if (this.SmartConfigSet.SmartDefault.Feature.TiffJpgCustomScaleSize == -1)
                {
                    this.txtTiffJpgCustomScaleSize.Value = 100.ToString();
                }
                else
                {
                    this.txtTiffJpgCustomScaleSize.Value = this.SmartConfigSet.SmartDefault.Feature.TiffJpgCustomScaleSize.ToString();
                }

                this._DdTiffJpgCenter.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.TiffJpgCenterEnabled;
                this._DdTiffJpgCenter.Value = Convert.ToInt32(this.SmartConfigSet.SmartDefault.Feature.TiffJpgCenterValue).ToString();
                this._DdTiffJpgSmartRotate.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.TiffJpgSmartRotateEnabled;
                this._DdTiffJpgSmartRotate.Value = Convert.ToInt32(this.SmartConfigSet.SmartDefault.Feature.TiffJpgSmartRotateValue).ToString();
                this._DdInterruptPrinting.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.InterruptPrintingEnabled;
                this._DdInterruptPrinting.BoolValue = this.SmartConfigSet.SmartDefault.Feature.InterruptPrintingValue;
                this._DdAllowPrintAround.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.AllowPrintAroundEnabled;
                this._DdAllowPrintAround.Value = this.SmartConfigSet.SmartDefault.Feature.AllowPrintAroundValue.ToString();
                this._DdAllowPrintAroundAlternate.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.AllowPrintAroundAlternateEnabled;
                this._DdAllowPrintAroundAlternate.Value = this.SmartConfigSet.SmartDefault.Feature.AllowPrintAroundAlternateValue.ToString();

                if (IsPrinter)
                {
                    this.CopiesLabel.Visible = this._TxtCopies.IsEnabled;
                }

                this._DdStaple.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.StaplesEnabled;
                this._DdStaple.Value = this.SmartConfigSet.SmartDefault.Feature.StaplesValue.ToString();
                this._DdFinisherHolePunchMode.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.FinisherHolePunchModeEnabled;
                this._DdFinisherHolePunchMode.Value = this.SmartConfigSet.SmartDefault.Feature.FinisherHolePunchModeValue.ToString();

                this._DdUnitsOfMeasure.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.UnitsOfMeasureEnabled;
                this._DdUnitsOfMeasure.Value = this.SmartConfigSet.SmartDefault.Feature.UnitsOfMeasureValue.ToString();

                this._DdOffsetCatchTrayOffsetModeEnabled.IsEnabled = this.SmartConfigSet.SmartDefault.Feature.OffsetCatchTrayOffsetModeEnabledEnabled;
                this._DdOffsetCatchTrayOffsetModeEnabled.Value = this.SmartConfigSet.SmartDefault.Feature.OffsetCatchTrayOffsetModeEnabledValue.ToString();



                this.AddToSummaryCollection(this._DdDeviceStartupPage, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdRestrictConfig, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdBannerSheet, true, "", null, "", false);
                this.AddToSummaryCollection(this._BannerSheetPrinterDriverOverride, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdBannerSheetType, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdPrintErrorSheets, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdOrientation, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdCollate, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdSides, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdTwoSidedCopy, true, "", null, "", false);
                // The summary text has the form "<Tray label> (<selected text>)". For non-printers
                // the selected text is the relabelled entry.
                this.AddToSummaryCollection(this._DdInputTray, true, this.getString("SDE_TRAY") + " (" + Common.GetString(this._DdInputTray.DdValue.Text) + ")", null, "", false);
                this.AddToSummaryCollection(this._DdOutputBin, true, this.getString("SDE_BIN") + " (" + Common.GetString(this._DdOutputBin.DdValue.Text) + ")", null, "", false);
                this.AddToSummaryCollection(this._DdWalkupPathService, true, "", null, "", false);
                // The MachineStatus service has no applications, so the application row is taken
                // out of the summary. For other services, the summary label is chosen from the
                // hidden field's value. A value that matches none of the listed names gets an
                // empty label.
                if (this._DdWalkupPathService.Value == "MachineStatus")
                {
                    this.RemoveFromSummaryCollection(this._DdWalkUpPathApplication);
                }
                else
                {
                    if (this._HidWalkUpPathApplication.Value == "ActiveJobs")
                    {
                        this.AddToSummaryCollection(this._DdWalkUpPathApplication, true, this.getString("SDE_ACTIVE_JOBS"), null, "", false);
                    }
                    else
                    {
                        if (this._HidWalkUpPathApplication.Value == "CompletedJobs")
                        {
                            this.AddToSummaryCollection(this._DdWalkUpPathApplication, true, this.getString("COMPLETED_JOBS"), null, "", false);
                        }
                        else
                        {
                            if (this._HidWalkUpPathApplication.Value == "Copy")
                            {
                                this.AddToSummaryCollection(this._DdWalkUpPathApplication, true, this.getString("SDE_COPY"), null, "", false);
                            }
                            else if (this._HidWalkUpPathApplication.Value == "Email")
                            {
                                this.AddToSummaryCollection(this._DdWalkUpPathApplication, true, this.getString("SDE_EMAIL"), null, "", false);
                            }
                            else if (this._HidWalkUpPathApplication.Value == "NetworkScanning")
                            {
                                this.AddToSummaryCollection(this._DdWalkUpPathApplication, true, this.getString("SDE_WORKFLOW_NETWORK_SCANNING"), null, "", false);
                            }
                            else if (this._HidWalkUpPathApplication.Value == "ServerFax")
                            {
                                this.AddToSummaryCollection(this._DdWalkUpPathApplication, true, this.getString("SDE_SERVER_FAX"), null, "", false);
                            }
                            else if (this._HidWalkUpPathApplication.Value == "InternetFax")
                            {
                                this.AddToSummaryCollection(this._DdWalkUpPathApplication, true, this.getString("SDE_INTERNET_FAX"), null, "", false);
                            }
                            else if (this._HidWalkUpPathApplication.Value == "ServicesHome")
                            {
                                this.AddToSummaryCollection(this._DdWalkUpPathApplication, true, this.getString("SDE_SERVICES_HOME"), null, "", false);
                            }
                            else
                            {
                                this.AddToSummaryCollection(this._DdWalkUpPathApplication, true, "", null, "", false);
                            }
                        }
                    }
                }

                this.AddToSummaryCollection(this._DdOutputSpeedOptized, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdWhenOriginalsAreDetected, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdPclBlankPageSuppression, true, "", null, "", false);
                this.AddToSummaryCollection(this._ddDisplayOptions, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdXPSPrintMode, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdPaperFeedEdge, true, "", null, "", false);

                if (ModeType == CWWControls.ModeType.ConfigSetEdit)
                {
                    // In config set edit mode a "-1" in any of the three boxes is shown and
                    // summarised as "0".
                    this.txtDays.Value = this.txtDays.Value == "-1" ? "0" : this.txtDays.Value;
                    this.txtHours.Value = this.txtHours.Value == "-1" ? "0" : this.txtHours.Value;
                    this.txtMinutes.Value = this.txtMinutes.Value == "-1" ? "0" : this.txtMinutes.Value;
                }

                // The summary text has the form "<days> <days label> -<hours> <hours label>
                // -<minutes> <minutes label>", built from the values just normalised above.
                this.AddToSummaryCollection(this._CtrlJobHeld, true, Common.GetString(this.txtDays.Value) + " " + this.getString("SDE_DAYS1") + " -" + Common.GetString(this.txtHours.Value) + " " + this.getString("SDE_HOURS1") + " -" + Common.GetString(this.txtMinutes.Value) + " " + this.getString("SDE_MINUTES1"), this._CtrlJobHeld, "", false);
                this.AddToSummaryCollection(this.txtDays, true, "", null, "", false);
                this.AddToSummaryCollection(this.txtHours, true, "", null, "", false);
                this.AddToSummaryCollection(this.txtMinutes, true, "", null, "", false);
                this.AddToSummaryCollection(this._ddDisplayNetworkInfo, true, "", null, "", false);


                if (!_LinksHolder.IsEnabled)
                {
                    this.AddToSummaryCollection(_LinksHolder, true, "", _LinksHolder, "", false);
                }
                if (_RdoObrefenLinks.Checked)
                {
                    this.AddToSummaryCollection(_LinksHolder, true, Common.GetString(this._LblObrefenLinks.Text), _LinksHolder, "", false);
                }
                else if (_RdoCustom.Checked)
                {
                    this.AddToSummaryCollection(_LinksHolder, true, Common.GetString(this._LblCustom.Text) + " " + Common.GetString(_txtBoxCustomLink.Text), _LinksHolder, "", false);
                }

                this.AddToSummaryCollection(this._ddmethodreleasingsecurepjobs, true, "", null, "", false);
                // The passcode length appears in the summary only when the release method is
                // enabled and is 0 (passcode). Otherwise it is removed.
                if (this._ddmethodreleasingsecurepjobs.IsEnabled && Convert.ToInt32(this._ddmethodreleasingsecurepjobs.Value) == 0)
                {
                    this.AddToSummaryCollection(this._TxtPasscodeLength, true, "", null, "", false);
                }
                else
                {
                    this.RemoveFromSummaryCollection(this._TxtPasscodeLength);
                }

                this.AddToSummaryCollection(this._DdConcealJobNames, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdConcealJobNameNetworkAccount, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdConcealJobNameAuditLog, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdReleasePolicySecurePJobs, true, "", null, "", false);
                this.AddToSummaryCollection(this._ddlEnablement, true, "", null, "", false);
                this.AddToSummaryCollection(this._ddlDisplayLoginName, true, "", null, "", false);
                this.AddToSummaryCollection(this._ddlDisplayJobOwnerCompjobs, true, "", null, "", false);

                this.AddToSummaryCollection(this._ddUserValidationPolicy, true, "", null, "", false);
                this.AddToSummaryCollection(this._ddUnidentifiedjoBPolicies, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdCopyPresetScreen, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdCopyOutputColor, true, "", null, "", false);
                this.AddToSummaryCollection(this._TxtCopies, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdScalePSPCL, true, "", null, "", false);

                this.AddToSummaryCollection(this._DdPDFScaleImage, true, "", null, "", false);
                // The custom scale size appears in the summary only when scale is enabled and set
                // to 4.
                if (this._DdPDFScaleImage.IsEnabled && Convert.ToInt32(this._DdPDFScaleImage.Value) == 4)
                {
                    this.AddToSummaryCollection(this.txtPDFCustomScaleSize, true, "", null, "", false);
                }
                else
                {
                    this.RemoveFromSummaryCollection(this.txtPDFCustomScaleSize);
                }

                this.AddToSummaryCollection(this._DdPDFCenter, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdPDFSmartRotate, true, "", null, "", false);

                this.AddToSummaryCollection(this._DdTiffJpgScaleImage, true, "", null, "", false);
                if (this._DdTiffJpgScaleImage.IsEnabled && Convert.ToInt32(this._DdTiffJpgScaleImage.Value) == 4)
                {
                    this.AddToSummaryCollection(this.txtTiffJpgCustomScaleSize, true, "", null, "", false);
                }
                else
                {
                    this.RemoveFromSummaryCollection(this.txtTiffJpgCustomScaleSize);
                }

                this.AddToSummaryCollection(this._DdTiffJpgCenter, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdTiffJpgSmartRotate, true, "", null, "", false);

                this.AddToSummaryCollection(this._DdStaple, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdInterruptPrinting, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdAllowPrintAround, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdAllowPrintAroundAlternate, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdFinisherHolePunchMode, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdPSPrintMode, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdUnitsOfMeasure, true, "", null, "", false);
                this.AddToSummaryCollection(this._DdOffsetCatchTrayOffsetModeEnabled, true, "", null, "", false);
            }

            // The base method runs after every control has its value and summary entry.
            base.SetValues();
        }

        /// <summary>
        /// Builds the summary from the current control state first, then writes the controls back
        /// into Feature. The int.Parse calls throw if a dropdown or text box value is empty or not
        /// numeric.
        /// </summary>
        public override void GetValues()
        {
            this.AddToSummaryCollection(this._DdDeviceStartupPage, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdRestrictConfig, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdBannerSheet, false, "", null, "", false);
            this.AddToSummaryCollection(this._BannerSheetPrinterDriverOverride, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdBannerSheetType, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdPrintErrorSheets, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdOrientation, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdCollate, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdSides, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdTwoSidedCopy, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdInputTray, false, this.getString("SDE_TRAY") + " (" + Common.GetString(this._DdInputTray.DdValue.Text) + ")", null, "", false);
            this.AddToSummaryCollection(this._DdOutputBin, false, this.getString("SDE_BIN") + " (" + Common.GetString(this._DdOutputBin.DdValue.Text) + ")", null, "", false);
            this.AddToSummaryCollection(this._DdWalkupPathService, false, "", null, "", false);
            // Same application summary logic as in SetValues, driven by the hidden field value.
            if (this._DdWalkupPathService.Value == "MachineStatus")
            {
                this.RemoveFromSummaryCollection(this._DdWalkUpPathApplication);
            }
            else
            {
                if (this._HidWalkUpPathApplication.Value == "ActiveJobs")
                {
                    this.AddToSummaryCollection(this._DdWalkUpPathApplication, true, this.getString("SDE_ACTIVE_JOBS"), null, "", false);
                }
                else
                {
                    if (this._HidWalkUpPathApplication.Value == "CompletedJobs")
                    {
                        this.AddToSummaryCollection(this._DdWalkUpPathApplication, true, this.getString("COMPLETED_JOBS"), null, "", false);
                    }
                    else
                    {
                        if (this._HidWalkUpPathApplication.Value == "Copy")
                        {
                            this.AddToSummaryCollection(this._DdWalkUpPathApplication, true, this.getString("SDE_COPY"), null, "", false);
                        }
                        else if (this._HidWalkUpPathApplication.Value == "Email")
                        {
                            this.AddToSummaryCollection(this._DdWalkUpPathApplication, true, this.getString("SDE_EMAIL"), null, "", false);
                        }
                        else if (this._HidWalkUpPathApplication.Value == "NetworkScanning")
                        {
                            this.AddToSummaryCollection(this._DdWalkUpPathApplication, true, this.getString("SDE_WORKFLOW_NETWORK_SCANNING"), null, "", false);
                        }
                        else if (this._HidWalkUpPathApplication.Value == "ServerFax")
                        {
                            this.AddToSummaryCollection(this._DdWalkUpPathApplication, true, this.getString("SDE_SERVER_FAX"), null, "", false);
                        }
                        else if (this._HidWalkUpPathApplication.Value == "InternetFax")
                        {
                            this.AddToSummaryCollection(this._DdWalkUpPathApplication, true, this.getString("SDE_INTERNET_FAX"), null, "", false);
                        }
                        else if (this._HidWalkUpPathApplication.Value == "ServicesHome")
                        {
                            this.AddToSummaryCollection(this._DdWalkUpPathApplication, true, this.getString("SDE_SERVICES_HOME"), null, "", false);
                        }
                        else
                        {
                            this.AddToSummaryCollection(this._DdWalkUpPathApplication, true, "", null, "", false);
                        }
                    }
                }
            }

            this.AddToSummaryCollection(this._DdOutputSpeedOptized, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdWhenOriginalsAreDetected, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdPclBlankPageSuppression, false, "", null, "", false);
            this.AddToSummaryCollection(this._ddDisplayOptions, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdXPSPrintMode, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdPaperFeedEdge, false, "", null, "", false);


            // Same "-1" to "0" normalisation as in SetValues. It runs before the summary text is
            // built, so the summary never shows -1.
            if (ModeType == CWWControls.ModeType.ConfigSetEdit)
            {
                this.txtDays.Value = this.txtDays.Value == "-1" ? "0" : this.txtDays.Value;
                this.txtHours.Value = this.txtHours.Value == "-1" ? "0" : this.txtHours.Value;
                this.txtMinutes.Value = this.txtMinutes.Value == "-1" ? "0" : this.txtMinutes.Value;
            }

            this.AddToSummaryCollection(this._CtrlJobHeld, false, Common.GetString(this.txtDays.Value) + " " + this.getString("SDE_DAYS1") + " -" + Common.GetString(this.txtHours.Value) + " " + this.getString("SDE_HOURS1") + " -" + Common.GetString(this.txtMinutes.Value) + " " + this.getString("SDE_MINUTES1"), this._CtrlJobHeld, "", false);
            this.AddToSummaryCollection(this.txtDays, false, "", null, "", false);
            this.AddToSummaryCollection(this.txtHours, false, "", null, "", false);
            this.AddToSummaryCollection(this.txtMinutes, false, "", null, "", false);
            this.AddToSummaryCollection(this._ddDisplayNetworkInfo, false, "", null, "", false);

            if (!_LinksHolder.IsEnabled)
            {
                this.AddToSummaryCollection(_LinksHolder, false, "", _LinksHolder, "", false);
            }
            if (_RdoObrefenLinks.Checked)
            {
                this.AddToSummaryCollection(_LinksHolder, false, Common.GetString(this._LblObrefenLinks.Text), _LinksHolder, "", false);
            }
            else if (_RdoCustom.Checked)
            {
                this.AddToSummaryCollection(_LinksHolder, false, Common.GetString(this._LblCustom.Text) + " " + Common.GetString(_txtBoxCustomLink.Text), _LinksHolder, "", false);
            }

            this.AddToSummaryCollection(this._ddmethodreleasingsecurepjobs, false, "", null, "", false);
            if (this._ddmethodreleasingsecurepjobs.IsEnabled && Convert.ToInt32(this._ddmethodreleasingsecurepjobs.Value) == 0)
            {
                this.AddToSummaryCollection(this._TxtPasscodeLength, false, "", null, "", false);
            }
            else
            {
                this.RemoveFromSummaryCollection(this._TxtPasscodeLength);
            }

            this.AddToSummaryCollection(this._DdConcealJobNames, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdConcealJobNameNetworkAccount, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdConcealJobNameAuditLog, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdReleasePolicySecurePJobs, false, "", null, "", false);
            this.AddToSummaryCollection(this._ddlEnablement, true, "", null, "", false);
            this.AddToSummaryCollection(this._ddlDisplayLoginName, true, "", null, "", false);
            this.AddToSummaryCollection(this._ddlDisplayJobOwnerCompjobs, true, "", null, "", false);
            this.AddToSummaryCollection(this._ddUserValidationPolicy, false, "", null, "", false);
            this.AddToSummaryCollection(this._ddUnidentifiedjoBPolicies, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdCopyPresetScreen, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdCopyOutputColor, false, "", null, "", false);
            this.AddToSummaryCollection(this._TxtCopies, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdScalePSPCL, false, "", null, "", false);

            this.AddToSummaryCollection(this._DdPDFScaleImage, false, "", null, "", false);
            if (this._DdPDFScaleImage.IsEnabled && Convert.ToInt32(this._DdPDFScaleImage.Value) == 4)
            {
                this.AddToSummaryCollection(this.txtPDFCustomScaleSize, false, "", null, "", false);
            }
            else
            {
                this.RemoveFromSummaryCollection(this.txtPDFCustomScaleSize);
            }

            this.AddToSummaryCollection(this._DdPDFCenter, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdPDFSmartRotate, false, "", null, "", false);

            this.AddToSummaryCollection(this._DdTiffJpgScaleImage, false, "", null, "", false);
            if (this._DdTiffJpgScaleImage.IsEnabled && Convert.ToInt32(this._DdTiffJpgScaleImage.Value) == 4)
            {
                this.AddToSummaryCollection(this.txtTiffJpgCustomScaleSize, false, "", null, "", false);
            }
            else
            {
                this.RemoveFromSummaryCollection(this.txtTiffJpgCustomScaleSize);
            }

            this.AddToSummaryCollection(this._DdTiffJpgCenter, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdTiffJpgSmartRotate, false, "", null, "", false);

            this.AddToSummaryCollection(this._DdStaple, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdInterruptPrinting, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdAllowPrintAround, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdAllowPrintAroundAlternate, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdFinisherHolePunchMode, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdPSPrintMode, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdUnitsOfMeasure, false, "", null, "", false);
            this.AddToSummaryCollection(this._DdOffsetCatchTrayOffsetModeEnabled, false, "", null, "", false);
            // Without a config set only the summary is rebuilt, and nothing is written.
            if (this.SmartConfigSet != null)
            {
                this.SmartConfigSet.SmartDefault.Feature.DeviceStartupEnabled = this._DdDeviceStartupPage.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.DeviceStartupValue = this._DdDeviceStartupPage.BoolValue;
                this.SmartConfigSet.SmartDefault.Feature.ConfigResultRestrictToSAEnabled = this._DdRestrictConfig.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.ConfigResultRestrictToSAValue = this._DdRestrictConfig.BoolValue;
                this.SmartConfigSet.SmartDefault.Feature.BannerSheetEnabled = this._DdBannerSheet.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.BannerSheetValue = this._DdBannerSheet.BoolValue;
                this.SmartConfigSet.SmartDefault.Feature.BannerSheetPrinterDriverOverrideEnabled = this._BannerSheetPrinterDriverOverride.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.BannerSheetPrinterDriverOverrideValue = this._BannerSheetPrinterDriverOverride.BoolValue;
                this.SmartConfigSet.SmartDefault.Feature.BannerSheetTypeEnabled = this._DdBannerSheetType.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.BannerSheetTypeValue = int.Parse(this._DdBannerSheetType.Value);
                this.SmartConfigSet.SmartDefault.Feature.PrintErrorSheetsEnabled = this._DdPrintErrorSheets.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.PrintErrorSheetsValue = this._DdPrintErrorSheets.BoolValue;
                this.SmartConfigSet.SmartDefault.Feature.OrientationEnabled = this._DdOrientation.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.OrientationValue = int.Parse(this._DdOrientation.Value);
                this.SmartConfigSet.SmartDefault.Feature.ConfigDefaultCollateEnabled = this._DdCollate.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.ConfigDefaultCollateValue = this._DdCollate.BoolValue;
                this.SmartConfigSet.SmartDefault.Feature.SidesEnabled = this._DdSides.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.SidesValue = int.Parse(this._DdSides.Value);
                this.SmartConfigSet.SmartDefault.Feature.TwoSidedCopyEnabled = this._DdTwoSidedCopy.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.TwoSidedCopyValue = int.Parse(this._DdTwoSidedCopy.Value);
                this.SmartConfigSet.SmartDefault.Feature.InputTrayEnabled = this._DdInputTray.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.InputTrayValue = int.Parse(this._DdInputTray.Value);
                this.SmartConfigSet.SmartDefault.Feature.OutputBinEnabled = this._DdOutputBin.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.OutputBinValue = int.Parse(this._DdOutputBin.Value);
                this.SmartConfigSet.SmartDefault.Feature.WalkUpPathwayServiceEnabled = this._DdWalkupPathService.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.WalkUpPathwayServiceValue = this._DdWalkupPathService.Value;
                this.SmartConfigSet.SmartDefault.Feature.WalkUpPathwayApplicationEnabled = this._DdWalkUpPathApplication.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.WalkUpPathwayApplicationValue = this._DdWalkUpPathApplication.Value;
                // When the service is "Services", the application value is taken from the hidden
                // field rather than from the dropdown. The client can rebuild the dropdown's
                // options through the web service callback, and
                // SetWalkUpPathwayApplication_onchange copies the chosen value into the hidden
                // field. The comparison is case-sensitive here, unlike the lower-cased check in
                // OnPreRender.
                if (this._DdWalkupPathService.Value == "Services")
                {
                    this.SmartConfigSet.SmartDefault.Feature.WalkUpPathwayApplicationValue = this._HidWalkUpPathApplication.Value;
                }

                this.SmartConfigSet.SmartDefault.Feature.OutputSpeedOptimizeForEnabled = this._DdOutputSpeedOptized.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.OutputSpeedOptimizeForValue = Convert.ToInt32(this._DdOutputSpeedOptized.Value);
                this.SmartConfigSet.SmartDefault.Feature.WhenOriginalsAreDetectedEnabled = this._DdWhenOriginalsAreDetected.IsEnabled;

                // On non-printers the numeric value is also stored. It is derived from the
                // selected name by the local converter: an empty name gives 0 and an unknown name
                // gives -1. On printers only the name is stored.
                if (!IsPrinter)
                {
                    this.SmartConfigSet.SmartDefault.Feature.WhenOriginalsAreDetectedValue = this.ConvertWhenOriginalsAreDetectedValueToName(this._DdWhenOriginalsAreDetected.Value);
                    this.SmartConfigSet.SmartDefault.Feature.WhenOriginalsAreDetectedName = this._DdWhenOriginalsAreDetected.Value;
                }
                else
                {
                    this.SmartConfigSet.SmartDefault.Feature.WhenOriginalsAreDetectedName = this._DdWhenOriginalsAreDetected.Value;
                }

                this.SmartConfigSet.SmartDefault.Feature.PCLBlankPageSuppressionEnabled = this._DdPclBlankPageSuppression.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.PCLBlankPageSuppressionValue = int.Parse(this._DdPclBlankPageSuppression.Value);
                this.SmartConfigSet.SmartDefault.Feature.DisplayOptionsEnabled = this._ddDisplayOptions.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.DisplayOptionsValue = int.Parse(this._ddDisplayOptions.Value);
                this.SmartConfigSet.SmartDefault.Feature.XPSDefaultPrintModeEnabled = this._DdXPSPrintMode.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.XPSDefaultPrintModeValue = int.Parse(this._DdXPSPrintMode.Value);
                this.SmartConfigSet.SmartDefault.Feature.PaperFeedEdgeEnabled = this._DdPaperFeedEdge.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.PaperFeedEdgeValue = int.Parse(this._DdPaperFeedEdge.Value);
                this.SmartConfigSet.SmartDefault.Feature.PSDefaultPrintModeEnabled = this._DdPSPrintMode.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.PSDefaultPrintModeValue = int.Parse(this._DdPSPrintMode.Value);
                this.SmartConfigSet.SmartDefault.Feature.DeleteHeldJobsAfterEnabled = this._CtrlJobHeld.IsEnabled;
                // A text value of "-1" is read as 0. Text that is not numeric makes
                // Convert.ToInt32 throw a FormatException, and a null string gives 0.
                int days = Convert.ToInt32(this.txtDays.Value == "-1" ? "0" : this.txtDays.Value);
                int hours = Convert.ToInt32(this.txtHours.Value == "-1" ? "0" : this.txtHours.Value);
                int min = Convert.ToInt32(this.txtMinutes.Value == "-1" ? "0" : this.txtMinutes.Value);
                // The total is written only when the five-day rule holds. In config set edit mode
                // it is also written only when the setting's checkbox is enabled. Other modes
                // write it whenever the rule holds.
                if (isValid(days, hours, min))
                {
                    if (ModeType == CWWControls.ModeType.ConfigSetEdit)
                    {
                        if (this.SmartConfigSet.SmartDefault.Feature.DeleteHeldJobsAfterEnabled)
                        {
                            this.SmartConfigSet.SmartDefault.Feature.DeleteHeldJobsAfterValue = Convert.ToInt32(convertToMinutes(days, hours, min));
                        }
                    }
                    else
                    {
                        this.SmartConfigSet.SmartDefault.Feature.DeleteHeldJobsAfterValue = Convert.ToInt32(convertToMinutes(days, hours, min));
                    }
                }

                this.SmartConfigSet.SmartDefault.Feature.DisplayNetworkInformationEnabled = this._ddDisplayNetworkInfo.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.DisplayNetworkInformationValue = int.Parse(this._ddDisplayNetworkInfo.Value);
                this.SmartConfigSet.SmartDefault.Feature.SoftwareLinksEnabled = this._LinksHolder.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.SoftwareLinksValue = this.CustomLinkRadioSelection;
                // A SoftwareLinksValue of 0 means Custom, so the text box content is stored.
                // Otherwise any stored custom value that is not empty is replaced with the vendor
                // default. The check at OnPreRender reads that value back as "vendor links", so
                // the two places must keep the same literal.
                if (this.SmartConfigSet.SmartDefault.Feature.SoftwareLinksValue == 0)
                {
                    this.SmartConfigSet.SmartDefault.Feature.SoftwareLinksCustomValue = this.CustomLink;
                }
                else if (!string.IsNullOrEmpty(this.SmartConfigSet.SmartDefault.Feature.SoftwareLinksCustomValue))
                {
                    this.SmartConfigSet.SmartDefault.Feature.SoftwareLinksCustomValue = "http://www.printvendor.example";
                }

                this.SmartConfigSet.SmartDefault.Feature.MethodReleasingSecurePrintJobsEnabled = this._ddmethodreleasingsecurepjobs.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.MethodReleasingSecurePrintJobsValue = int.Parse(this._ddmethodreleasingsecurepjobs.Value);
                this.SmartConfigSet.SmartDefault.Feature.PasscodeLengthEnabled = this._TxtPasscodeLength.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.PasscodeLengthValue = int.Parse(this._TxtPasscodeLength.Value);
                this.SmartConfigSet.SmartDefault.Feature.ConcealJobNamesEnabled = this._DdConcealJobNames.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.ConcealJobNamesValue = int.Parse(this._DdConcealJobNames.Value);
                this.SmartConfigSet.SmartDefault.Feature.ConcealJobNameNetworkAccountEnabled = this._DdConcealJobNameNetworkAccount.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.ConcealJobNameNetworkAccountValue = int.Parse(this._DdConcealJobNameNetworkAccount.Value);
                this.SmartConfigSet.SmartDefault.Feature.ConcealJobNameAuditLogEnabled = this._DdConcealJobNameAuditLog.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.ConcealJobNameAuditLogValue = int.Parse(this._DdConcealJobNameAuditLog.Value);
                this.SmartConfigSet.SmartDefault.Feature.ReleasePolicySecurePrintJobsEnabled = this._DdReleasePolicySecurePJobs.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.ReleasePolicySecurePrintJobsValue = int.Parse(this._DdReleasePolicySecurePJobs.Value);
                this.SmartConfigSet.SmartDefault.Feature.EnablementEnabled = this._ddlEnablement.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.Enablementvalue = int.Parse(this._ddlEnablement.Value);
                this.SmartConfigSet.SmartDefault.Feature.DisplayLoginNameEnabled = this._ddlDisplayLoginName.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.DisplayLoginNameValue = int.Parse(this._ddlDisplayLoginName.Value);
                this.SmartConfigSet.SmartDefault.Feature.DisplayJobOwnerEnabled = this._ddlDisplayJobOwnerCompjobs.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.DisplayJobOwnerValue = int.Parse(this._ddlDisplayJobOwnerCompjobs.Value);
                this.SmartConfigSet.SmartDefault.Feature.UserValidationPoliciesEnabled = this._ddUserValidationPolicy.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.UserValidationPoliciesValue = int.Parse(this._ddUserValidationPolicy.Value);
                this.SmartConfigSet.SmartDefault.Feature.UnidentifiedjobpoliciesEnabled = this._ddUnidentifiedjoBPolicies.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.UnidentifiedjobpoliciesValue = int.Parse(this._ddUnidentifiedjoBPolicies.Value);
                this.SmartConfigSet.SmartDefault.Feature.CopyPresetScreenEnabled = this._DdCopyPresetScreen.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.CopyPresetScreenValue = int.Parse(this._DdCopyPresetScreen.Value);
                this.SmartConfigSet.SmartDefault.Feature.CopyOutputColorEnabled = this._DdCopyOutputColor.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.CopyOutputColorValue = int.Parse(this._DdCopyOutputColor.Value);
                this.SmartConfigSet.SmartDefault.Feature.CopiesEnabled = this._TxtCopies.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.CopiesValue = int.Parse(this._TxtCopies.Value);
                this.SmartConfigSet.SmartDefault.Feature.ScalePostScriptPCLEnabled = this._DdScalePSPCL.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.ScalePostScriptPCLValue = int.Parse(this._DdScalePSPCL.Value);
                this.SmartConfigSet.SmartDefault.Feature.PDFScaleImageEnabled = this._DdPDFScaleImage.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.PDFScaleImageValue = int.Parse(this._DdPDFScaleImage.Value);
                // The custom scale enabled flag is derived from the scale choice rather than from
                // the size box's own checkbox. It is true only when scale is enabled and set to 4.
                if (this._DdPDFScaleImage.IsEnabled && Convert.ToInt32(this._DdPDFScaleImage.Value) == 4)
                {
                    this.SmartConfigSet.SmartDefault.Feature.PDFCustomScaleEnabled = true;
                }
                else
                {
                    this.SmartConfigSet.SmartDefault.Feature.PDFCustomScaleEnabled = false;
                }

                // The size is stored even when custom scale is off, and int.Parse throws on text
                // that is not numeric.
                this.SmartConfigSet.SmartDefault.Feature.PDFCustomScaleSize = int.Parse(this.txtPDFCustomScaleSize.Value);
                this.SmartConfigSet.SmartDefault.Feature.PDFCenterEnabled = this._DdPDFCenter.IsEnabled;
                // "1" becomes true and "0" becomes false.
                this.SmartConfigSet.SmartDefault.Feature.PDFCenterValue = Convert.ToBoolean(int.Parse(this._DdPDFCenter.Value));
                this.SmartConfigSet.SmartDefault.Feature.PDFSmartRotateEnabled = this._DdPDFSmartRotate.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.PDFSmartRotateValue = Convert.ToBoolean(int.Parse(this._DdPDFSmartRotate.Value));

                this.SmartConfigSet.SmartDefault.Feature.TiffJpgScaleImageEnabled = this._DdTiffJpgScaleImage.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.TiffJpgScaleImageValue = int.Parse(this._DdTiffJpgScaleImage.Value);
                if (this._DdTiffJpgScaleImage.IsEnabled && Convert.ToInt32(this._DdTiffJpgScaleImage.Value) == 4)
                {
                    this.SmartConfigSet.SmartDefault.Feature.TiffJpgCustomScaleEnabled = true;
                }
                else
                {
                    this.SmartConfigSet.SmartDefault.Feature.TiffJpgCustomScaleEnabled = false;
                }

                this.SmartConfigSet.SmartDefault.Feature.TiffJpgCustomScaleSize = int.Parse(this.txtTiffJpgCustomScaleSize.Value);
                this.SmartConfigSet.SmartDefault.Feature.TiffJpgCenterEnabled = this._DdTiffJpgCenter.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.TiffJpgCenterValue = Convert.ToBoolean(int.Parse(this._DdTiffJpgCenter.Value));
                this.SmartConfigSet.SmartDefault.Feature.TiffJpgSmartRotateEnabled = this._DdTiffJpgSmartRotate.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.TiffJpgSmartRotateValue = Convert.ToBoolean(int.Parse(this._DdTiffJpgSmartRotate.Value));

                this.SmartConfigSet.SmartDefault.Feature.StaplesEnabled = this._DdStaple.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.StaplesValue = int.Parse(this._DdStaple.Value);
                this.SmartConfigSet.SmartDefault.Feature.InterruptPrintingEnabled = this._DdInterruptPrinting.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.InterruptPrintingValue = this._DdInterruptPrinting.BoolValue;
                this.SmartConfigSet.SmartDefault.Feature.AllowPrintAroundEnabled = this._DdAllowPrintAround.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.AllowPrintAroundValue = int.Parse(this._DdAllowPrintAround.Value);
                this.SmartConfigSet.SmartDefault.Feature.AllowPrintAroundAlternateEnabled = this._DdAllowPrintAroundAlternate.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.AllowPrintAroundAlternateValue = int.Parse(this._DdAllowPrintAroundAlternate.Value);

                this.SmartConfigSet.SmartDefault.Feature.FinisherHolePunchModeEnabled = this._DdFinisherHolePunchMode.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.FinisherHolePunchModeValue = int.Parse(this._DdFinisherHolePunchMode.Value);
                this.SmartConfigSet.SmartDefault.Feature.UnitsOfMeasureEnabled = this._DdUnitsOfMeasure.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.UnitsOfMeasureValue = int.Parse(this._DdUnitsOfMeasure.Value);

                this.SmartConfigSet.SmartDefault.Feature.OffsetCatchTrayOffsetModeEnabledEnabled = this._DdOffsetCatchTrayOffsetModeEnabled.IsEnabled;
                this.SmartConfigSet.SmartDefault.Feature.OffsetCatchTrayOffsetModeEnabledValue = int.Parse(this._DdOffsetCatchTrayOffsetModeEnabled.Value);
            }
            base.GetValues();
        }

        #endregion

        #region Support methods
        /// <summary>
        /// Maps a When Originals Are Detected name to its stored number. For example, "Copy" gives
        /// 1 and "Fax" gives 10. The empty name gives 0 and any name not listed gives -1. The names
        /// must match the keys placed in WhenOriginalsAreDetectedList, or the stored value becomes
        /// -1.
        /// </summary>
        private int ConvertWhenOriginalsAreDetectedValueToName(string iWhenOriginalsAreDetectedName)
        {
            switch (iWhenOriginalsAreDetectedName)
            {
                case "Copy":
                    return 1;
                case "Services Home":
                    return 2;
                case "Maintenance Assistant":
                    return 3;
                case "ScanTo":
                    return 4;
                case "Print From":
                    return 5;
                case "NetworkScanning":
                    return 6;
                case "ServerFax":
                    return 7;
                case "Email":
                    return 8;
                case "InternetFax":
                    return 9;
                case "Fax":
                    return 10;
                case "":
                    return 0;
                default:
                    return -1;
            }
        }
        #endregion

        #region other OnClick action methods
        /// <summary>
        /// Applies the config set apply results and reports whether there are errors.
        /// </summary>
        public override bool HasErrors()
        {
            // Copies the Feature apply results into this control before the base check runs, so
            // that base.HasErrors sees the results of the latest apply rather than stale ones.
            SetResults(this.SmartConfigSet.SmartDefault.Feature.ConfigSetApplyResult);
            return base.HasErrors();

        }
        /// <summary>
        /// Emits the client function that asks the web service for a service's applications. The
        /// arguments are the language, the printer address, whether the device is not a printer,
        /// the service name and the per-instance callback.
        /// </summary>
        private string GetWalkUpPathwayApplication_OnChange()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function GetWalkUpPathwayApplications_onchange" + this.ClientID + "(serviceName)");
            sb.AppendLine("{");
            sb.AppendLine(" if (serviceName != null)");
            sb.AppendLine(" {");

            sb.AppendFormat("   Obrefen.CWW.ClientWebService.GetWalkUpPathwayApplications('{0}', '{1}', serviceName, '{2}', GetWalkUpPathwayApplicationOnChangeCallback{3}, null, null);", this.LangID, getPrinterAddress(), !this.IsPrinter, this.ClientID);
            sb.AppendLine();

            sb.AppendLine(" }");
            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        /// <summary>
        /// Emits the client rule that mirrors isValid: when days is 5, hours and minutes are forced
        /// to 0 and locked. Any other number unlocks them.
        /// </summary>
        private String OnTextDaysChanged()
        {

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function OnTextDaysChanged(days)");
            sb.AppendLine("{");
            sb.AppendLine("   if (days != null)");
            sb.AppendLine("   {");
            sb.AppendLine("         var noofdays = new Number(days);");
            sb.AppendLine("         if(noofdays==5)");
            sb.AppendLine("         {");
            sb.AppendLine("             document.getElementById('" + this.txtHours.ControlID + "').disabled = true;");
            sb.AppendLine("             document.getElementById('" + this.txtMinutes.ControlID + "').disabled = true;");
            sb.AppendLine("             document.getElementById('" + this.txtHours.ControlID + "').readOnly = true;");
            sb.AppendLine("             document.getElementById('" + this.txtMinutes.ControlID + "').readOnly = true;");
            sb.AppendLine("             document.getElementById('" + this.txtHours.ControlID + "').value = '0';");
            sb.AppendLine("             document.getElementById('" + this.txtMinutes.ControlID + "').value = '0';");
            sb.AppendLine("         }");
            sb.AppendLine("         else");
            sb.AppendLine("         {");
            sb.AppendLine("             document.getElementById('" + this.txtHours.ControlID + "').disabled = false;");
            sb.AppendLine("             document.getElementById('" + this.txtMinutes.ControlID + "').disabled = false;");
            sb.AppendLine("             document.getElementById('" + this.txtHours.ControlID + "').readOnly = false;");
            sb.AppendLine("             document.getElementById('" + this.txtMinutes.ControlID + "').readOnly = false;");
            sb.AppendLine("         }");
            sb.AppendLine("   }");

            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();

        }

        /// <summary>
        /// Emits the callback that replaces the application options. Removing index 0 once per
        /// original option empties the list. The result is a flat array that alternates text and
        /// value, so ["Copy label","Copy","Email label","Email"] gives two options. An empty result
        /// hides the list. The callback then syncs the hidden field.
        /// </summary>
        private string GetWalkUpPathwayApplication_OnChangeCallback()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function GetWalkUpPathwayApplicationOnChangeCallback" + this.ClientID + "(result)");
            sb.AppendLine("{");
            sb.AppendFormat("  var numberOfOptions = document.getElementById('{0}').options.length;", this._DdWalkUpPathApplication.ControlID);
            sb.AppendLine();
            sb.AppendLine("  for (i=0; i<numberOfOptions; i++)");
            sb.AppendLine("  {");
            sb.AppendFormat("    document.getElementById('{0}').remove(0);", this._DdWalkUpPathApplication.ControlID);
            sb.AppendLine();
            sb.AppendLine("  }");
            sb.AppendLine();
            sb.AppendLine(" if (result.length>0)");
            sb.AppendLine(" {");
            sb.AppendLine();
            sb.AppendLine("         for (i=0; i<result.length; i++)");
            sb.AppendLine("         {");
            sb.AppendLine("             var optn = document.createElement('OPTION');");
            sb.AppendLine("             optn.text = result[i];");
            sb.AppendLine("             i++;");
            sb.AppendLine("             optn.value = result[i];");
            sb.AppendFormat("           document.getElementById('{0}').options.add(optn);", this._DdWalkUpPathApplication.ControlID);
            sb.AppendLine();
            sb.AppendLine("         }");
            sb.AppendLine("         document.getElementById('" + this._DdWalkUpPathApplication.ClientID + "').style.display = 'inline';");
            sb.AppendLine(" }");
            sb.AppendLine(" else{");
            sb.AppendLine("     document.getElementById('" + this._DdWalkUpPathApplication.ClientID + "').style.display = 'none';");
            sb.AppendLine(" }");
            sb.AppendLine("   SetWalkUpPathwayApplication_onchange" + this.ClientID + "();");
            sb.AppendLine("}");
            // Copies the selected option's value into the hidden field, or an empty value when
            // there are no options. GetValues and the summary read this field.
            sb.AppendLine("function SetWalkUpPathwayApplication_onchange" + this.ClientID + "()");
            sb.AppendLine("{");
            sb.AppendLine(" if (document.getElementById('" + this._DdWalkUpPathApplication.DdValue.ClientID + "').options.length>0)");
            sb.AppendLine(" {");
            sb.AppendLine("     var index  = document.getElementById('" + this._DdWalkUpPathApplication.DdValue.ClientID + "').selectedIndex;");
            sb.AppendLine("     var selValue = document.getElementById('" + this._DdWalkUpPathApplication.DdValue.ClientID + "').options[index].value;");
            sb.AppendLine("     document.getElementById('" + this._HidWalkUpPathApplication.ClientID + "').value = selValue;");
            sb.AppendLine(" }");
            sb.AppendLine(" else{");
            sb.AppendLine("     document.getElementById('" + this._HidWalkUpPathApplication.ClientID + "').value = '';");
            sb.AppendLine(" }");
            sb.AppendLine("}");

            // Unchecking the service also unchecks and disables the application item, so an
            // application is never enabled without its service.
            sb.AppendLine("function    EnableDisableWalkUpApp() {var WalkUpDdValue = document.getElementById('" + this._DdWalkupPathService.CheckEnabledClientID + "');");
            sb.AppendLine("if(WalkUpDdValue.checked == true)");
            sb.AppendLine("{ ");
            sb.AppendLine("        EnableConfigSetCheckBoxWithDd($get('" + this._DdWalkUpPathApplication.ClientID + "'),true);");
            sb.AppendLine("       document.getElementById('" + this._DdWalkUpPathApplication.CheckEnabledClientID + "').disabled = false;");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("        EnableConfigSetCheckBoxWithDd($get('" + this._DdWalkUpPathApplication.ClientID + "'),false);");
            sb.AppendLine("       document.getElementById('" + this._DdWalkUpPathApplication.CheckEnabledClientID + "').checked = false;");
            sb.AppendLine("       document.getElementById('" + this._DdWalkUpPathApplication.ClientID + "').disabled=true;");
            sb.AppendLine("");
            sb.AppendLine("}");
            sb.AppendLine("};");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        /// <summary>
        /// The custom link box is disabled on the client whenever the vendor links radio is
        /// checked, matching the server-side setter.
        /// </summary>
        private string GetSoftwareLinksOnClickJS()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function EnableDisableCustomLink()");
            sb.AppendLine("{");
            sb.AppendLine("     $get('" + this._txtBoxCustomLink.ClientID + "').disabled = ($get('" + this._RdoObrefenLinks.ClientID + "').checked == true);");
            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        /// <summary>
        /// Emits the client counterpart of the Enablement rule: a value of "0" disables both policy
        /// dropdowns, and any other value enables them.
        /// </summary>
        private string GetOnClickJS()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function Get_onchange" + this.ClientID + "(name)");
            sb.AppendLine("{");
            sb.AppendLine(" if (name =='0')");
            sb.AppendLine("{");
            sb.AppendLine("$get('" + this._ddUserValidationPolicy.ClientID + "').disabled = true;");
            sb.AppendLine("$get('" + this._ddUnidentifiedjoBPolicies.ClientID + "').disabled = true;");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("$get('" + this._ddUserValidationPolicy.ClientID + "').disabled = false;");
            sb.AppendLine("$get('" + this._ddUnidentifiedjoBPolicies.ClientID + "').disabled = false;");

            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }
        /// <summary>
        /// Rejects five days combined with any hours or minutes. When this returns false, GetValues
        /// leaves DeleteHeldJobsAfterValue unchanged instead of writing a new total.
        /// </summary>
        private bool isValid(int days, int hours, int minutes)
        {
            if (days == 5)
            {
                if (hours > 0 || minutes > 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the total in minutes. For example, 1 day, 2 hours and 30 minutes give 1440 + 120
        /// + 30 = 1590. The result is a double, and the caller converts it to int.
        /// </summary>
        private double convertToMinutes(int days, int hours, int minutes)
        {
            return TimeSpan.FromDays(days).TotalMinutes + TimeSpan.FromHours(hours).TotalMinutes + minutes;
        }

        /// <summary>
        /// Inverse of convertToMinutes. The value is read in minutes, not days, despite the
        /// method's name, and the caller uses Days, Hours and Minutes of the result.
        /// </summary>
        private TimeSpan convertToDays(int minutes)
        {
            return TimeSpan.FromMinutes(minutes);
        }

        /// <summary>
        /// Reads SelectedSubTabGroup from the query string and jumps to one of six boxes, numbered
        /// 1 to 6, after a delay of 2000 ms. Any other value does nothing.
        /// </summary>
        private string NavigateToFeature_SubTabGroup()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function NavigateToFeature()");
            sb.AppendLine("{");
            sb.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup');");
            sb.AppendLine(" switch (SelectedSubTabGroup)");
            sb.AppendLine("{ ");
            sb.AppendLine(" case '1':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + this.boxGeneralPrintSettings.ClientID + "'; }, 2000); ");
            sb.AppendLine(" return ");
            sb.AppendLine("case '2':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + this.boxDriverLinks.ClientID + "'; }, 2000); ");
            sb.AppendLine(" return ");
            sb.AppendLine(" case '3':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + this.BoundBoxSecureprint.ClientID + "'; }, 2000); ");
            sb.AppendLine("  return ");
            sb.AppendLine(" case '4':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + this.BoundBoxHoldalljobs.ClientID + "'; }, 2000); ");
            sb.AppendLine("  return ");
            sb.AppendLine("case '5':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + this.BoundBoxPeronalizeinfor.ClientID + "'; }, 2000); ");
            sb.AppendLine("   return ");
            sb.AppendLine("case '6':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + this.BoundBoxDisplayNetworkSettings.ClientID + "'; }, 2000); ");
            sb.AppendLine("   return ");

            sb.AppendLine(" default:");
            sb.AppendLine("return; ");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        /// <summary>
        /// Unchecking Conceal Job Names also unchecks and disables both of its child items.
        /// </summary>
        private string EnableDisableConcealJobNames()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function EnableDisableConcealJobNames(ctrl)");
            sb.AppendLine("{");
            sb.AppendLine("if (ctrl.checked == false) {");
            sb.AppendLine(" $get($get('" + this._DdConcealJobNameNetworkAccount.ClientID + "').getAttribute('CheckBoxID')).checked = false;");
            sb.AppendLine(" EnableConfigSetItemCtrl( $get('" + this._DdConcealJobNameNetworkAccount.ClientID + "'),ctrl.checked);");
            sb.AppendLine(" $get($get('" + this._DdConcealJobNameAuditLog.ClientID + "').getAttribute('CheckBoxID')).checked = false;");
            sb.AppendLine(" EnableConfigSetItemCtrl( $get('" + this._DdConcealJobNameAuditLog.ClientID + "'),ctrl.checked);");
            sb.AppendLine("}}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }
      
        /// <summary>
        /// Selecting "2" (No) forces the alternate setting to "2". Unchecking the parent also
        /// unchecks and disables the alternate.
        /// </summary>
        private string EnableDisableAllowPrintAroundAlternate()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function EnableDisableAllowPrintAroundAlternate(ctrl)");
            sb.AppendLine("{");
            sb.AppendLine("var allowprintaround = $get('" + this._DdAllowPrintAround.DdValue.ClientID + "'); ");
            sb.AppendLine("if (allowprintaround.options[allowprintaround.selectedIndex].value == '" + "2" + "') {");
            sb.AppendLine("var allowprintaroundalternative = $get('" + this._DdAllowPrintAroundAlternate.DdValue.ClientID + "'); ");
            sb.AppendLine("document.getElementById('" + this._DdAllowPrintAroundAlternate.DdValue.ClientID + "').value = '" + "2" + "'");
            sb.AppendLine("}");
            sb.AppendLine("if (ctrl.checked == false) {");
            sb.AppendLine(" $get($get('" + this._DdAllowPrintAroundAlternate.ClientID + "').getAttribute('CheckBoxID')).checked = false;");
            sb.AppendLine(" EnableConfigSetItemCtrl( $get('" + this._DdAllowPrintAroundAlternate.ClientID + "'),ctrl.checked);");
            sb.AppendLine("}}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        /// <summary>
        /// The size box is shown only when its checkbox is checked and the scale value is "4". In
        /// every other case it is hidden.
        /// </summary>
        private string SetPDFCustomScaleVisibilityScript()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function SetPDFCustomScaleVisibility(ctrl)");
            sb.AppendLine("{");
            sb.AppendLine("if (ctrl.checked == true) {");
            sb.AppendLine("var scaleImg = $get('" + this._DdPDFScaleImage.DdValue.ClientID + "'); ");
            sb.AppendLine("if (scaleImg.options[scaleImg.selectedIndex].value == '" + "4" + "') {");
            sb.AppendLine("$get('" + this.txtPDFCustomScaleSize.ClientID + "').style.display = 'inline' ;");
            sb.AppendLine("} else {");
            sb.AppendLine("$get('" + this.txtPDFCustomScaleSize.ClientID + "').style.display = 'none' ;");
            sb.AppendLine("}}");
            sb.AppendLine("else {");
            sb.AppendLine("$get('" + this.txtPDFCustomScaleSize.ClientID + "').style.display = 'none' ; }}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        private string SetTiffJpgCustomScaleVisibilityScript()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function SetTiffJpgCustomScaleVisibility(ctrl)");
            sb.AppendLine("{");
            sb.AppendLine("if (ctrl.checked == true) {");
            sb.AppendLine("var scaleImg = $get('" + this._DdTiffJpgScaleImage.DdValue.ClientID + "'); ");
            sb.AppendLine("if (scaleImg.options[scaleImg.selectedIndex].value == '" + "4" + "') {");
            sb.AppendLine("$get('" + this.txtTiffJpgCustomScaleSize.ClientID + "').style.display = 'inline' ;");
            sb.AppendLine("} else {");
            sb.AppendLine("$get('" + this.txtTiffJpgCustomScaleSize.ClientID + "').style.display = 'none' ;");
            sb.AppendLine("}}");
            sb.AppendLine("else {");
            sb.AppendLine("$get('" + this.txtTiffJpgCustomScaleSize.ClientID + "').style.display = 'none' ; }}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        #endregion
    }
}
