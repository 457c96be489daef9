namespace Obrefen.CWW
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.CWWLib.Objects;
    using Obrefen.CWW.Controls;
    using Obrefen.CWW.CWWLib.ConfigurationSet;
    using Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting;
    using Obrefen.CWW.CWWLib.Objects.ConfigSet;
    using Obrefen.CWW.CWWLib.Objects.Accounting;
    using Obrefen.Gardetra.WidgetsServerControls;
    using Obrefen.DotNetLib;
    using Obrefen.DotNetLib.Net;
    using Obrefen.CWW.XrxDiscoveryConst;
    using MimeZo.SecurityProvider;
    using Common = Obrefen.CWW.CWWLib.Common;
    using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
    using Accounting = Obrefen.CWW.CWWLib.Objects.Accounting;

    public class Devices_ConfigSets_JobAccounting_JobValidationOpts_JobValidationOptsCtrl : CWWConfigSetBaseCtrl, INamingContainer
    {
        #region protected Variables

        protected System.Web.UI.WebControls.Table Table1;
        protected StyledLabel _LblJobAcctWarning;
        protected BoundBox JobAcctBox;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected System.Web.UI.WebControls.Table tblJobAcct;
        protected ConfigSetItemCtrl _ValidationMode;
        protected System.Web.UI.WebControls.Table _ValidationModeTbl;
        protected TableRow rowOffboxThenOnbox1;
        protected RadioButton _RdoOffBoxWhenSupported;
        protected StyledLabel _LblOffBoxWhenSupported;
        protected TableRow rowOffboxThenOnbox2;
        protected StyledLabel StyledLabel2;
        protected RadioButton _RdoOffBoxValExternalServer;
        protected StyledLabel _LblOffBoxValExternalServer;
        protected StyledLabel StyledLabel3;
        protected RadioButton _RdoOnBoxListOfUsers;
        protected StyledLabel _LblOnBoxListOfUsers;
        protected StyledLabel StyledLabel4;
        protected ConfigSetItemCtrl _ValidationScope;
        protected System.Web.UI.WebControls.Table _ValidationScopeTbl;
        protected RadioButton _RdoWalkupOnly;
        protected StyledLabel StyledLabel1;
        protected RadioButton _RdoValPrintAndWalkup;
        protected StyledLabel _LblValPrintJobs;
        protected BoundBox_Foot Notes;
        protected BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected BoundBox_Foot_Note BoundBox_Foot_Note2;
        protected Panel OffBoxValidPnl;
        protected BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table _OffBoxValTbl;
        protected ConfigSetItemCtrl _ValidationServer;
        protected System.Web.UI.WebControls.Table _ValToServerTbl;
        protected Literal _OffBoxValidationStatus;
        protected StyledLabel StyledLabel5;
        protected Image imgValidationServer;
        protected RadioButton _RdoDNSName;
        protected StyledLabel _LblDNSName;
        protected RadioButton _RdoIPAddress;
        protected StyledLabel _LblIPAddress;
        protected Literal Literal1;
        protected StyledLabel _LblOtherServer;
        protected Image Image2;
        protected RadioButton _RdoIpDNS;
        protected StyledLabel _LblIpDns;
        protected CWWTextBox _TxtIpDns;
        protected CustomValidator _CustomValidator;
        protected ConfigSetItemCtrl _CommFailPolicy;
        protected System.Web.UI.WebControls.Table _CommFailPolicyTbl;
        protected RadioButton _RdoGrantAccess;
        protected StyledLabel _LblGrantAccess;
        protected StyledLabel _LblGrantAccessHint;
        protected RadioButton _RdoBlockAccess;
        protected StyledLabel _LblBlockAccess;
        protected StyledLabel _LblBlockAccessHint;
        protected Panel OnBoxValidAllUsersPnl;
        protected BoundBox BoundBox2;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected ConfigSetItemCtrl _DeployAllUsers;
        protected CheckBox _DeployUsersOnSaveCheckbox;
        protected StyledLabel _LblDeployAllUsers;
        protected BoundBox_Foot BoundBox_Foot1;
        protected BoundBox_Foot_Note BoundBox_Foot_Note3;
        protected Image img;
        protected StyledLabel BoundBox_Foot_Note4;
        protected BoundBox_Foot_Note BoundBox_Foot_Note9;
        protected BoundBox_Foot_Note BoundBox_Foot_Note5;
        protected Panel OnBoxValidDeployUsersPnl;
        protected BoundBox BoundBox3;
        protected BoundBox_Head BoundBox_Head3;
        protected BoundBox_Body BoundBox_Body3;
        protected System.Web.UI.WebControls.Table Table3;
        protected ConfigSetItemCtrl _DeployUsersToDevice;
        protected System.Web.UI.WebControls.Table _DeployUsersToDeviceTbl;
        protected RadioButton _RdoDeployAll;
        protected StyledLabel StyledLabel6;
        protected TableRow _DeployGroupRow;
        protected RadioButton _RdoDeployGroup;
        protected DropDownList _DdUserGroup;
        protected System.Web.UI.WebControls.Table _DeployUsersToDeviceTblOld;
        protected RadioButton _RdoDeployOnlyUsersWithBillUnits;
        protected StyledLabel _LblDeployOnlyUsersWithBillUnits;
        protected StyledLabel _LblDeployOnlyUsersWithBillUnitsHint;
        protected RadioButton _RdoDeployAllUsers;
        protected StyledLabel _LblDeployAllUsers2;
        protected StyledLabel _LblDeployAllUsers2Hint;
        protected BoundBox_Foot BoundBox_Foot2;
        protected BoundBox_Foot_Note BoundBox_Foot_Note6;
        protected Image Image1;
        protected StyledLabel BoundBox_Foot_Note7;
        protected BoundBox_Foot_Note BoundBox_Foot_Note10;
        protected BoundBox_Foot_Note BoundBox_Foot_Note8;
        protected Panel ValidatAccPnl;
        protected BoundBox BoundBox4;
        protected BoundBox_Head BoundBox_Head4;
        protected BoundBox_Body BoundBox_Body4;
        protected System.Web.UI.WebControls.Table Table2;
        protected ConfigSetItemCtrl _DdEnabled;

        private ConfigureJbaDeviceReturnCode ReturnCode;

        #endregion protected Variables

        #region Properties

        /// <summary>
        /// Maps the three mode radios to the stored enum. Reading this property also records the
        /// choice in the summary, so every read has that side effect.
        /// </summary>
        private ConfigSetDeviceAccountingConf.eValidationModeType ValidationModeValue
        {
            get
            {

                if (_RdoOffBoxWhenSupported.Checked)
                {
                    AddToSummaryCollection(_ValidationMode, false, _LblOffBoxWhenSupported.Text.GetString(), _ValidationMode, "");
                    return ConfigSetDeviceAccountingConf.eValidationModeType.eValModeOffBoxWhenSupported;
                }

                if (_RdoOffBoxValExternalServer.Checked)
                {
                    AddToSummaryCollection(_ValidationMode, false, _LblOffBoxValExternalServer.Text.GetString(), _ValidationMode, "");
                    return ConfigSetDeviceAccountingConf.eValidationModeType.eValModeOffBoxOnly;
                }

                if (_RdoOnBoxListOfUsers.Checked)
                {
                    AddToSummaryCollection(_ValidationMode, false, _LblOnBoxListOfUsers.Text.GetString(), _ValidationMode, "");
                    return ConfigSetDeviceAccountingConf.eValidationModeType.eValModeOnBoxOnly;
                }

                // With no radio checked, the mode falls back to external-server-only validation.
                return ConfigSetDeviceAccountingConf.eValidationModeType.eValModeOffBoxOnly;
            }

            // Only the radio for a known mode is checked. Any other value leaves the radios as
            // they were.
            set
            {
                if (value == ConfigSetDeviceAccountingConf.eValidationModeType.eValModeOffBoxWhenSupported)
                {
                    AddToSummaryCollection(_ValidationMode, true, _LblOffBoxWhenSupported.Text.GetString(), _ValidationMode, "");
                    _RdoOffBoxWhenSupported.Checked = true;
                }

                if (value == ConfigSetDeviceAccountingConf.eValidationModeType.eValModeOffBoxOnly)
                {
                    AddToSummaryCollection(_ValidationMode, true, _LblOffBoxValExternalServer.Text.GetString(), _ValidationMode, "");
                    _RdoOffBoxValExternalServer.Checked = true;
                }

                if (value == ConfigSetDeviceAccountingConf.eValidationModeType.eValModeOnBoxOnly)
                {
                    AddToSummaryCollection(_ValidationMode, true, _LblOnBoxListOfUsers.Text.GetString(), _ValidationMode, "");
                    _RdoOnBoxListOfUsers.Checked = true;
                }
            }
        }

        /// <summary>
        /// Maps the scope radios to the print-authorization-bypass enum. Reading it also records
        /// the choice in the summary.
        /// </summary>
        private Accounting.DeviceAccountingConf.ePrintAuthorizationBypass ValidationScopeValue
        {
            get
            {

                if (_RdoWalkupOnly.Checked)
                {
                    AddToSummaryCollection(_ValidationScope, false, StyledLabel1.Text.GetString(), _ValidationScope, "");
                    return Accounting.DeviceAccountingConf.ePrintAuthorizationBypass.ePAB_Walkup;
                }

                if (_RdoValPrintAndWalkup.Checked)
                {
                    AddToSummaryCollection(_ValidationScope, false, _LblValPrintJobs.Text.GetString(), _ValidationScope, "");
                    return Accounting.DeviceAccountingConf.ePrintAuthorizationBypass.ePAB_Both;
                }

                // With neither radio checked, the scope falls back to walk-up only.
                return Accounting.DeviceAccountingConf.ePrintAuthorizationBypass.ePAB_Walkup;
            }

            set
            {
                // Only ePAB_Both selects print-and-walk-up; every other value selects walk-up
                // only.
                if (value == Accounting.DeviceAccountingConf.ePrintAuthorizationBypass.ePAB_Both)
                {
                    AddToSummaryCollection(_ValidationScope, true,_LblValPrintJobs.Text.GetString(), _ValidationScope, "");
                    _RdoValPrintAndWalkup.Checked = true;
                }
                else
                {
                    AddToSummaryCollection(_ValidationScope, true, StyledLabel1.Text.GetString(), _ValidationScope, "");
                    _RdoWalkupOnly.Checked = true;
                }
            }
        }

        /// <summary>
        /// When the local server is chosen or the server item is enabled, the address comes from
        /// the radios: 0 gives the local DNS name, 1 the local IP address, 2 the text box.
        /// Otherwise it is the value last stored in ViewState, so it survives postbacks while the
        /// item is disabled.
        /// </summary>
        public string ValidationServerAddress
        {
            get
            {
                // ValidatesToThisServer reads ValidationServerValue, so evaluating this condition
                // adds a summary entry.
                if ( ValidatesToThisServer || _ValidationServer.IsEnabled )
                {
                    if (ValidationServerValue == 0)
                    { return GS.gs_localServerDNSName; }
                    else if (ValidationServerValue == 1) 
                    { return GS.gs_localServerIPAddress; }
                    else { return _TxtIpDns.Text; }
                }

                return (string)ViewState["ValidationServerAddress"];
            }

            set
            {
                // The value goes to both ViewState and the text box, so the getter returns it
                // whichever branch it takes.
                ViewState["ValidationServerAddress"] = value;
                _TxtIpDns.Text = value;
            }
        }

        /// <summary>
        /// True when the device validates against this server, by DNS name (0) or IP address (1);
        /// false for another server (2).
        /// </summary>
        private bool ValidatesToThisServer
        {
            get
            {
                if (ValidationServerValue == 0 || ValidationServerValue == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion Properties

        /// <summary>
        /// Blank or malformed server addresses are rejected only when "other server" is chosen and
        /// the mode is not on-box. In any other state the entry is accepted, so text left in the
        /// box is never checked.
        /// </summary>
        protected void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            args.IsValid = true;
            _CustomValidator.IsValid = true;
            if (_RdoIpDNS.Checked && !_RdoOnBoxListOfUsers.Checked )
            {
                // An empty entry gets its own message, separate from the one for a malformed
                // entry.
                if ( _TxtIpDns.Text.Length == 0 )
                {
                    args.IsValid = false;
                    _CustomValidator.IsValid = false;
                    _CustomValidator.ErrorMessage = genErrorText( getString( "SDE_IP_ADDRESS_BLANK" ), IconType.Error );
                }
                else if ( !Subnet.legalIPAddress( _TxtIpDns.Text ) && !SolvaNex.DnsNameMask.ValidDnsName( _TxtIpDns.Text ) )
                {
                    args.IsValid = false;
                    _CustomValidator.IsValid = false;
                    _CustomValidator.ErrorMessage = genErrorText( LangObject.getString( LangID, "SDE_ILLEGAL_IP_DNS" ), IconType.Error );
                }
            }
        }

        /// <summary>
        /// Codes the server choice as 0 = local DNS name, 1 = local IP address, 2 = other server.
        /// These numbers are the stored values, so they must not be renumbered. Reading the
        /// property adds a summary entry.
        /// </summary>
        private int ValidationServerValue
        {
            get
            {
                if (_RdoDNSName.Checked)
                {
                    AddToSummaryCollection(_ValidationServer, false, Common.GetString("SDE_DNS_NAME") + "(" + GS.gs_localServerDNSName +")" ,_ValidationServer, "");
                    return 0;
                }

                if (_RdoIPAddress.Checked)
                {
                    AddToSummaryCollection(_ValidationServer, false, Common.GetString("SDE_IP_ADDRESS") + "(" + GS.gs_localServerIPAddress + ")", _ValidationServer, "");
                    return 1;
                }

                AddToSummaryCollection(_ValidationServer, false, Common.GetString("SDE_VALIDATE_OTHER_SERVER") + ": " + Common.GetString("SDE_IP_ADDRESSDNS_NAME") + "(" + _TxtIpDns.Text + ")", _ValidationServer, "");
                // Any state other than the first two radios counts as "other server", even when no
                // radio is checked.
                return 2;
            }
            // Values other than 0, 1 and 2 change no radio.
            set
            {
                if (value == 0)
                {
                    AddToSummaryCollection(_ValidationServer, true, Common.GetString("SDE_DNS_NAME") + "(" + GS.gs_localServerDNSName + ")", _ValidationServer, "");
                    _RdoDNSName.Checked = true;
                    _RdoIPAddress.Checked = false;
                }
                else if (value == 1)
                {
                    AddToSummaryCollection(_ValidationServer, true, Common.GetString("SDE_IP_ADDRESS") + "(" + GS.gs_localServerIPAddress + ")", _ValidationServer, "");
                    _RdoIPAddress.Checked = true;
                    _RdoDNSName.Checked = false;
                }
                else if (value == 2)
                {
                    AddToSummaryCollection(_ValidationServer, true, Common.GetString("SDE_VALIDATE_OTHER_SERVER") + ": " + Common.GetString("SDE_IP_ADDRESSDNS_NAME") + "(" + _TxtIpDns.Text + ")", _ValidationServer, "");
                    // Only the third radio is set here. The other two are not unchecked as the
                    // first two branches do.
                    _RdoIpDNS.Checked = true;
                }
            }
        }

        /// <summary>
        /// True means jobs are allowed when the validation server cannot be reached; false means
        /// they are blocked.
        /// </summary>
        private bool CommFailPolicyAccessValue
        {
            get
            {
                if (_RdoGrantAccess.Checked)
                {
                    AddToSummaryCollection(_CommFailPolicy, false, _LblGrantAccess.Text.GetString(), _CommFailPolicy, "");
                    return true;
                }
                else
                {
                    AddToSummaryCollection(_CommFailPolicy, false, _LblBlockAccess.Text.GetString(), _CommFailPolicy, "");
                    return false;
                }
            }
            set
            {
                // When the policy item is disabled, the grant radio is checked whatever value is
                // passed.
                if (_CommFailPolicy.IsEnabled)
                {
                    AddToSummaryCollection(_CommFailPolicy, true, _LblGrantAccess.Text.GetString(), _CommFailPolicy, "");
                    _RdoGrantAccess.Checked = value;
                    _RdoBlockAccess.Checked = !value;
                }
                else
                {
                    AddToSummaryCollection( _CommFailPolicy, true, _LblBlockAccess.Text.GetString(), _CommFailPolicy, "" );
                    _RdoGrantAccess.Checked = true;
                }
            }
        }

        #region Event Handlers

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // The validator is wired up and added in code, so it takes part in page validation.
            _CustomValidator.ServerValidate += new ServerValidateEventHandler(_CustomValidator_ServerValidate);
            this.Controls.Add(_CustomValidator);
            // The client script in SetDropdownDisplay finds elements by hard-coded ids that
            // contain "Jobvalid". Changing this ID breaks that script.
            this.ID = "Jobvalid";
            // set up controls         
            _LblValPrintJobs.Text = getString("SDE_VALIDATE_PRINT_JOBS1") + "[1]";
            BoundBox_Foot_Note2.Text = "[1]" + getString("SDE_WHEN_VALIDATION_REQUIRED");
            _LblJobAcctWarning.Text = genErrorText(getString("SDE_NOT_ALL_PRINTERS2"), IconType.Warning);

            /// construct ConfigSetItemCtrls
            _ValidationMode.AddCtrlToCustomControl(_ValidationModeTbl);
            _ValidationScope.AddCtrlToCustomControl(_ValidationScopeTbl);
            _ValidationServer.AddCtrlToCustomControl(_ValToServerTbl);
            _CommFailPolicy.AddCtrlToCustomControl(_CommFailPolicyTbl);
                        
            // The off-box-then-on-box option is offered only while editing a configuration set.
            rowOffboxThenOnbox1.Visible = rowOffboxThenOnbox2.Visible = ModeType == ModeType.ConfigSetEdit;
            _DeployAllUsers.AddCtrlToCustomControl(_DeployUsersOnSaveCheckbox);
            _DeployAllUsers.LabelText = ModeType == ModeType.ConfigSetEdit ? "SDE_DEPLOY_ALL_USERS" : "SDE_DEPLOY_USERS_DEVICE";

            // Fill Group list
            var allGroups = CustomerGroupManager.getInstance().GetTypedAll();
            // With no groups, the group row is disabled and a single placeholder item with value
            // "-1" is added. GetValues parses that value, so it must stay numeric.
            if (allGroups.Count > 0)
            {
                foreach (var group in allGroups)
                {
                    // Group names and IDs pass through the sanitizer before they are rendered as
                    // list items.
                    _DdUserGroup.Items.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(group.Name), SanitizerCenter.GetSafeHtmlFragment(group.ID.ToString())));
                }
            }
            else
            {
                // Disabling the row stops the group option being chosen when there is nothing to
                // pick.
                _DeployGroupRow.Enabled = false;
                _DdUserGroup.Items.Insert(0, new ListItem(getString("SDE_NONE"), "-1"));
            }

            _RdoDeployAll.Text = getString("SDE_DEPLOY_ALL_USERS");
            _RdoDeployGroup.Text = getString("SDE_DEPLOY_ONLY_USERS2");

            _DeployUsersToDevice.AddCtrlToCustomControl(_DeployUsersToDeviceTbl);

            // "%s" in the localized text is replaced with the resolved URL of the group
            // configuration page. Both footnotes use the same text.
            BoundBox_Foot_Note5.Text = SecurityCommon.DecodeHTML(getString("SDE_USERS_CHARGEBACK_CODES1").Replace("%s", this.Page.ResolveUrl("~/Administration/UserMngt/GroupConfiguration.aspx")));
            BoundBox_Foot_Note8.Text = SecurityCommon.DecodeHTML(getString("SDE_USERS_CHARGEBACK_CODES1").Replace("%s", this.Page.ResolveUrl("~/Administration/UserMngt/GroupConfiguration.aspx")));

            // Client side javascript function calls
            _RdoOffBoxWhenSupported.Attributes.Add("onclick", "SetValidationModeDisplay" + ClientID + "();");
            _RdoOffBoxValExternalServer.Attributes.Add("onclick", "SetValidationModeDisplay" + ClientID + "();");
            _RdoOnBoxListOfUsers.Attributes.Add("onclick", "SetValidationModeDisplay" + ClientID + "();");
            // The text box is disabled on the client when a local-server radio is picked and
            // enabled only for "other server", which mirrors SetValues.
            _RdoIPAddress.Attributes.Add("onclick", "document.getElementById('" + _TxtIpDns.ClientID + "').disabled=true;");
            _RdoDNSName.Attributes.Add("onclick", "document.getElementById('" + _TxtIpDns.ClientID + "').disabled=true;");
            _RdoIpDNS.Attributes.Add("onclick", "document.getElementById('" + _TxtIpDns.ClientID + "').disabled=false;");
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Panels for the mode not in use are hidden on the server for the first render. After
            // that, SetValidationModeDisplay toggles them on the client. Off-box-when-supported
            // shows all panels.
            switch (ValidationModeValue)
            {
                case ConfigSetDeviceAccountingConf.eValidationModeType.eValModeOffBoxOnly:
                    OnBoxValidAllUsersPnl.Attributes.Add("style", "display:none;");
                    OnBoxValidDeployUsersPnl.Attributes.Add("style", "display:none;");
                    break;
                case ConfigSetDeviceAccountingConf.eValidationModeType.eValModeOnBoxOnly:
                    OffBoxValidPnl.Attributes.Add("style", "display:none;");
                    break;
                case ConfigSetDeviceAccountingConf.eValidationModeType.eValModeOffBoxWhenSupported:                    
                default:
                    break;
            }

            // The group list starts disabled when "all users" is selected. The onclick handlers
            // below keep it in step with that radio.
            if (_RdoDeployAll.Checked)
            {
                _DdUserGroup.Attributes.Add("Disabled", "Disabled");
            }

            _RdoDeployAll.Attributes.Add("OnClick", "$get('" + _DdUserGroup.ClientID + "').disabled = $get('" + _RdoDeployAll.ClientID + "').checked;");
            _RdoDeployGroup.Attributes.Add("OnClick", "$get('" + _DdUserGroup.ClientID + "').disabled = $get('" + _RdoDeployAll.ClientID + "').checked;");

            SetupOffboxValidation();

            // Passing true makes the script manager add the script tags. The next two scripts
            // build their own tags, so they pass false.
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "SetDisplay" + this.ClientID, GetSetDisplayScript(), true);
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDropdownDisplay" + this.ClientID, SetDropdownDisplay(), false);           
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToJobvalidation" + this.ClientID, NavigateToJobvalidation_SubTabGroup(), false);
        }

        /// <summary>
        /// Sets up the server status line and labels the local-server radios with this server's DNS
        /// name and IP address.
        /// </summary>
        private void SetupOffboxValidation()
        {
            // Only show the validation server status when in device view mode - make sure there IS a server address as well.
            _OffBoxValidationStatus.Visible = (ModeType != ModeType.ConfigSetEdit) && (!string.IsNullOrEmpty(ValidationServerAddress));

            // Set up the validation status string
            if (_OffBoxValidationStatus.Visible)
            {
                string status;
                // A green image marks validation against this server; a warning image marks
                // another server.
                string imgserver = this.ResolveClientUrl("~/images/" + (this.ValidatesToThisServer ? "3okay.gif" : "2warning.gif"));

                // The image URL and the server address are escaped before they are placed into the
                // markup.
                status = String.Format("<div class='bodyReg'><img src='{0}' align='middle'/>{1} (<span style='font-weight:bold;'>{2}</span>)</div>",
                    SecurityCommon.Escape(imgserver),
                    ("  " + getString("SDE_VALIDATE_SERVER")),
                    SecurityCommon.Escape(ValidationServerAddress));
				
				// No status is shown while an invalid "other server" entry is on screen, so an
				// address that failed validation is never presented as the validation server.
				if (!_CustomValidator.IsValid && _RdoIpDNS.Checked)
                {
                    status = SecurityCommon.Escape(string.Empty);
                }
				
				// The status is also cleared when the device reported it is not validating against
				// this server.
				if (ReturnCode == ConfigureJbaDeviceReturnCode.eOffBoxNOTValidatingServer)
                {
                    status = SecurityCommon.Escape(string.Empty);
                }				
				_OffBoxValidationStatus.Text = status;
            }

            _LblDNSName.Text = string.Format("{0} ({1})", getString("SDE_DNS_NAME"), GS.gs_localServerDNSName);
            _LblIPAddress.Text = string.Format("{0} ({1})", getString("SDE_IP_ADDRESS"), GS.gs_localServerIPAddress);
        }
        #endregion Event Handlers

        // set controls from the DB object
        public override void SetValues()
        {
            // Loads the job validation options into the controls and writes each choice into the
            // summary.
            Obrefen.CWW.CWWLib.ConfigurationSet.SmartConfigSet configset = SmartConfigSet;
            JobValidationOpts joboptions = configset.SmartJobAccounting.JobValidationOpts;
            ReturnCode = joboptions.DbaReturnCode;
            // When the device is not validating against this server, the mode, scope and server
            // settings are not loaded, and the controls keep their defaults.
            if (joboptions.DbaReturnCode != ConfigureJbaDeviceReturnCode.eOffBoxNOTValidatingServer)
            {
                _ValidationMode.IsEnabled = joboptions.ValidationModeEnabled;
                ValidationModeValue = (ConfigSetDeviceAccountingConf.eValidationModeType)joboptions.ValidationModeValue;

                _ValidationScope.IsEnabled = joboptions.ValidationScopeEnabled;   
                ValidationScopeValue = (Accounting.DeviceAccountingConf.ePrintAuthorizationBypass)joboptions.ValidationScopeValue;
                
                _ValidationServer.IsEnabled = joboptions.ValidationServerEnabled;

                // The radio is set before the address so that the branch below can clear the text
                // box.
                ValidationServerValue = joboptions.ValidationServerValue;                
                ValidationServerAddress = joboptions.ValidationServerAddress;
                // For a local server the text box is cleared and disabled. ViewState still holds
                // the stored address for the property getter.
                if (ValidationServerValue != 2)
                {
                    _TxtIpDns.Enabled = false;
                    _TxtIpDns.Text = "";
                }
                else
                {
                    _TxtIpDns.Enabled = true;  
                }

                //Only show the server graphic if this device will validate on this server.
                if (ModeType != ModeType.ConfigSetEdit)
                {
                    // The server image is shown only outside configuration-set editing, and only
                    // when this server is the validation server and the options do not point to
                    // another server.
                    if (this.ValidatesToThisServer && !joboptions.ValidatesToOtherServer)
                    {
                        imgValidationServer.Visible = true;
                    }
                    else
                    {
                        imgValidationServer.Visible = false;
                    }
                }
            }

            _CommFailPolicy.IsEnabled = joboptions.CommFailPolicyEnabled;
            CommFailPolicyAccessValue = joboptions.CommFailPolicyAccessValue;

            // In device edit mode the item starts disabled, but it is enabled again below whenever
            // the stored option is on.
            _DeployUsersToDevice.IsEnabled = (ModeType != ModeType.DeviceEdit) && joboptions.DeployUsersToDeviceEnabled;
            if (joboptions.DeployUsersToDeviceEnabled)
            {
                _DeployUsersToDevice.IsEnabled  = true;
                _DeployUsersToDevice.CheckBoxChecked = true;
            }
            if (joboptions.DeployUserType == JobAcctDeployUsers.DeployAllUser)
            {
                AddToSummaryCollection(_DeployUsersToDevice, true, StyledLabel6.Text.GetString(), _DeployUsersToDevice, string.Empty);
                _RdoDeployAll.Checked = true;
                _RdoDeployGroup.Checked = false;
            }
            else if (joboptions.DeployUserType == JobAcctDeployUsers.DeployGroupUser)
            {
                // SelectedValue must match an item in the group list; the group ID is compared as
                // a string.
                if (_DdUserGroup.Items.FindByValue(joboptions.DeployUsersToDeviceValue.ToString()) != null)
                {
                    _DdUserGroup.SelectedValue = joboptions.DeployUsersToDeviceValue.ToString();
                }
                AddToSummaryCollection(_DeployUsersToDevice, true, _RdoDeployGroup.Text.GetString() + ": " + _DdUserGroup.SelectedItem.Text, _DeployUsersToDevice, string.Empty);
                _RdoDeployAll.Checked = false;
                _RdoDeployGroup.Checked = true;
            }

            _DdEnabled.IsEnabled = joboptions.EnablementEnabled;
            _DdEnabled.Value = joboptions.EnablementValue.ToString();

            // Summary entries are recorded again from the radio states, including the defaults
            // left in place when loading was skipped above.
            if (_RdoOffBoxWhenSupported.Checked)
            {
                AddToSummaryCollection(_ValidationMode, true, _LblOffBoxWhenSupported.Text.GetString(), _ValidationMode, "");                
            }

            if (_RdoOffBoxValExternalServer.Checked)
            {
                AddToSummaryCollection(_ValidationMode, true, _LblOffBoxValExternalServer.Text.GetString(), _ValidationMode, "");                
            }

            if (_RdoOnBoxListOfUsers.Checked)
            {
                AddToSummaryCollection(_ValidationMode, true, _LblOnBoxListOfUsers.Text.GetString(), _ValidationMode, "");                
            }

            if (_RdoWalkupOnly.Checked)
            {
                AddToSummaryCollection(_ValidationScope, true, StyledLabel1.Text.GetString(), _ValidationScope, "");
            }

            if (_RdoValPrintAndWalkup.Checked)
            {
                AddToSummaryCollection(_ValidationScope, true, _LblValPrintJobs.Text.GetString(), _ValidationScope, "");
            }

            if (_RdoDNSName.Checked)
            {
                AddToSummaryCollection(_ValidationServer, true, Common.GetString("SDE_DNS_NAME") + "(" + GS.gs_localServerDNSName + ")", _ValidationServer, "");                
            }
            else if (_RdoIPAddress.Checked)
            {
                AddToSummaryCollection(_ValidationServer, true, Common.GetString("SDE_IP_ADDRESS") + "(" + GS.gs_localServerIPAddress + ")", _ValidationServer, "");                
            }
            else
            {
                AddToSummaryCollection(_ValidationServer, true, Common.GetString("SDE_VALIDATE_OTHER_SERVER") + ": " + Common.GetString("SDE_IP_ADDRESSDNS_NAME") + "(" + _TxtIpDns.Text + ")", _ValidationServer, "");                
            }

            if (_RdoGrantAccess.Checked)
            {
                AddToSummaryCollection(_CommFailPolicy, true, _LblGrantAccess.Text.GetString(), _CommFailPolicy, "");
            }
            else
            {
                AddToSummaryCollection(_CommFailPolicy, true, _LblBlockAccess.Text.GetString(), _CommFailPolicy, "");
            }

            AddToSummaryCollection(_DdEnabled, true, "", null, "");
            // When the stored mode is on-box only (eValModeOnBoxOnly), the validation server is left out of the summary.
            if(joboptions.ValidationModeValue == (int)ConfigSetDeviceAccountingConf.eValidationModeType.eValModeOnBoxOnly)
            {
                RemoveFromSummaryCollection(_ValidationServer);
            }
            // Called last, so the base class sees the summary as completed above.
            base.SetValues();
        }

        // Save the state of the controls to the DB object
        public override void GetValues()            
        {
            if (_RdoOffBoxWhenSupported.Checked)
            {
                AddToSummaryCollection(_ValidationMode, true, _LblOffBoxWhenSupported.Text.GetString(), _ValidationMode, "");
            }

            if (_RdoOffBoxValExternalServer.Checked)
            {
                AddToSummaryCollection(_ValidationMode, true, _LblOffBoxValExternalServer.Text.GetString(), _ValidationMode, "");
            }

            if (_RdoOnBoxListOfUsers.Checked)
            {
                AddToSummaryCollection(_ValidationMode, true, _LblOnBoxListOfUsers.Text.GetString(), _ValidationMode, "");
            }

            if (_RdoWalkupOnly.Checked)
            {
                AddToSummaryCollection(_ValidationScope, true, StyledLabel1.Text.GetString(), _ValidationScope, "");
            }

            if (_RdoValPrintAndWalkup.Checked)
            {
                AddToSummaryCollection(_ValidationScope, true, _LblValPrintJobs.Text.GetString(), _ValidationScope, "");
            }

            if (_RdoDNSName.Checked)
            {
                AddToSummaryCollection(_ValidationServer, true, Common.GetString("SDE_DNS_NAME") + "(" + GS.gs_localServerDNSName + ")", _ValidationServer, "");
            }
            else if (_RdoIPAddress.Checked)
            {
                AddToSummaryCollection(_ValidationServer, true, Common.GetString("SDE_IP_ADDRESS") + "(" + GS.gs_localServerIPAddress + ")", _ValidationServer, "");
            }
            else
            {
                AddToSummaryCollection(_ValidationServer, true, Common.GetString("SDE_VALIDATE_OTHER_SERVER") + ": " + Common.GetString("SDE_IP_ADDRESSDNS_NAME") + "(" + _TxtIpDns.Text + ")", _ValidationServer, "");
            }

            if (_RdoGrantAccess.Checked)
            {
                AddToSummaryCollection(_CommFailPolicy, true, _LblGrantAccess.Text.GetString(), _CommFailPolicy, "");
            }
            else
            {
                AddToSummaryCollection(_CommFailPolicy, true, _LblBlockAccess.Text.GetString(), _CommFailPolicy, "");
            }

            AddToSummaryCollection(_DdEnabled, false, "", null, "");

            Obrefen.CWW.CWWLib.ConfigurationSet.SmartConfigSet configset = SmartConfigSet;
            JobValidationOpts joboptions = configset.SmartJobAccounting.JobValidationOpts;
            joboptions.ValidationModeEnabled = _ValidationMode.IsEnabled;
            joboptions.ValidationModeValue = (int)ValidationModeValue;
                        
            joboptions.ValidationScopeEnabled = _ValidationScope.IsEnabled;
            joboptions.ValidationScopeValue = (int)ValidationScopeValue;
            
            joboptions.ValidationServerEnabled = _ValidationServer.IsEnabled;
            joboptions.ValidationServerValue = ValidationServerValue;
            
            // OtherValidationServerValue is filled only for "other server" with a non-empty
            // address; in every other case it is cleared.
            if ((ValidationServerValue == 2) && (!String.IsNullOrEmpty(ValidationServerAddress)))
            {
                joboptions.OtherValidationServerValue = ValidationServerAddress;
            }
            else
            {
                joboptions.OtherValidationServerValue = "";
            }
            joboptions.ValidationServerAddress = this.ValidationServerAddress;
            
            joboptions.CommFailPolicyEnabled = _CommFailPolicy.IsEnabled;
            joboptions.CommFailPolicyAccessValue = CommFailPolicyAccessValue;

            joboptions.DeployUsersToDeviceEnabled = _DeployUsersToDevice.IsEnabled;
            // With neither deploy radio checked, the previous deploy type, group ID and group name
            // are kept.
            if (_RdoDeployAll.Checked)
            {
                AddToSummaryCollection(_DeployUsersToDevice, false, StyledLabel6.Text.GetString(), _DeployUsersToDevice, string.Empty);
                joboptions.DeployUserType = JobAcctDeployUsers.DeployAllUser;
            }
            else if (_RdoDeployGroup.Checked)
            {
                AddToSummaryCollection(_DeployUsersToDevice, false, _RdoDeployGroup.Text.GetString() + ": " + _DdUserGroup.SelectedItem.Text, _DeployUsersToDevice, string.Empty);
                joboptions.DeployUserType = JobAcctDeployUsers.DeployGroupUser;
                // With no groups this parses the "-1" placeholder, so the stored group ID becomes
                // -1.
                joboptions.DeployUsersToDeviceValue = int.Parse(_DdUserGroup.SelectedValue);
                joboptions.DeployUsersGroup = _DdUserGroup.SelectedItem.Text;
            }

            joboptions.EnablementEnabled = _DdEnabled.IsEnabled;
            // Throws FormatException if the dropdown value is not an integer.
            joboptions.EnablementValue = int.Parse(_DdEnabled.Value);

            // In on-box mode the validation server does not apply, so it is removed from the
            // summary.
            if (ValidationModeValue == ConfigSetDeviceAccountingConf.eValidationModeType.eValModeOnBoxOnly)
            {
                RemoveFromSummaryCollection(_ValidationServer);
            }            
            base.GetValues();
        }

        /// <summary>
        /// Passes the apply result to the base class first so its error check can see it.
        /// </summary>
        public override bool HasErrors()
        {
            Obrefen.CWW.CWWLib.ConfigurationSet.SmartConfigSet configset = SmartConfigSet;
            JobValidationOpts joboptions = configset.SmartJobAccounting.JobValidationOpts;
            SetResults(joboptions.ConfigSetApplyResult);
            return base.HasErrors();
        }

        /// <summary>
        /// Builds the client function that shows or hides the panels for the selected validation
        /// mode.
        /// </summary>
        private string GetSetDisplayScript()
        {
            var script = new StringBuilder();
            script.AppendLine("function SetValidationModeDisplay" + this.ClientID + "()");
            script.AppendLine("{");
            // That radio exists only in configuration-set editing, so the script checks for null
            // before reading it.
            script.AppendLine("     var offThenOn = (document.getElementById('" + _RdoOffBoxWhenSupported.ClientID + "') != null) && $get('" + _RdoOffBoxWhenSupported.ClientID + "').checked;");
            script.AppendLine("     SetDisplayStyle($get('" + this.OffBoxValidPnl.ClientID + "'), offThenOn || $get('" + _RdoOffBoxValExternalServer.ClientID + "').checked);");
            script.AppendLine("     SetDisplayStyle($get('" + this.OnBoxValidAllUsersPnl.ClientID + "'), offThenOn || $get('" + _RdoOnBoxListOfUsers.ClientID + "').checked);");
            script.AppendLine("     SetDisplayStyle($get('" + this.OnBoxValidDeployUsersPnl.ClientID + "'), offThenOn || $get('" + _RdoOnBoxListOfUsers.ClientID + "').checked);");
            // In on-box mode, an enabled server item and fail-policy item are switched off by
            // clicking their checkboxes, so their own handlers run.
            script.AppendLine("     if($get('" + _RdoOnBoxListOfUsers.ClientID + "').checked)");
            script.AppendLine("     {");
            script.AppendLine("         if($get('" + _ValidationServer.CheckEnabledClientID + "').checked) $get('" + _ValidationServer.CheckEnabledClientID + "').click();");
            script.AppendLine("         if($get('" + _CommFailPolicy.CheckEnabledClientID + "').checked) $get('" + _CommFailPolicy.CheckEnabledClientID + "').click();");
            script.AppendLine("     }");
            script.AppendLine("     else");
            script.AppendLine("     {");
            // In the off-box modes, an enabled deploy-users item is switched off the same way.
            script.AppendLine("         if($get('" + _DeployUsersToDevice.CheckEnabledClientID + "').checked) $get('" + _DeployUsersToDevice.CheckEnabledClientID + "').click();");
            script.AppendLine("     }");
            script.AppendLine("}");
            return script.ToString();
        }

        /// <summary>
        /// Ticking the enablement checkbox selects the second dropdown entry; clearing it selects
        /// the first. The element ids are fixed and depend on the control ID "Jobvalid".
        /// </summary>
        private string SetDropdownDisplay()
        {
            var script = new StringBuilder();
            script.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            script.AppendLine("function SetJobValidationDropdown(ctrl)");
            script.AppendLine("{");
            script.AppendLine(" if (document.getElementById('ConfigSetTabCtrl1_DTabs_Jobvalid__DdEnabled__DdEnabled_chkEnabled').checked == true)");
            script.AppendLine("{");
            script.AppendLine("document.getElementById('ConfigSetTabCtrl1_DTabs_Jobvalid__DdEnabled__DdEnabled_DdValue').selectedIndex =1;");
            script.AppendLine("}");
            script.AppendLine("else");
            script.AppendLine("{");
            script.AppendLine("document.getElementById('ConfigSetTabCtrl1_DTabs_Jobvalid__DdEnabled__DdEnabled_DdValue').selectedIndex =0;");
            script.AppendLine("}");
            script.AppendLine("}");
            script.AppendLine("</script>");
            return script.ToString();
        }

        /// <summary>
        /// Scrolls to the box chosen by the SelectedSubTabGroup query value '1' to '4'. Any other
        /// value does nothing.
        /// </summary>
        private string NavigateToJobvalidation_SubTabGroup()
        {
            var script = new StringBuilder();
            script.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            script.AppendLine("function NavigateToJobvalidation()");
            script.AppendLine("{");
            script.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup');");
            script.AppendLine(" switch (SelectedSubTabGroup)");
            script.AppendLine("{ ");
            script.AppendLine(" case '1':");
            // The 2000 ms delay lets the page finish loading before the jump.
            script.AppendLine("setTimeout(function() { window.location.hash = '#" + JobAcctBox.ClientID + "'; }, 2000); ");
            script.AppendLine(" return; ");            
            script.AppendLine("case '2':");
            script.AppendLine("setTimeout(function() { window.location.hash = '#" + BoundBox2.ClientID + "'; }, 2000); ");
            script.AppendLine(" return; ");
            script.AppendLine(" case '3':");
            script.AppendLine("setTimeout(function() { window.location.hash = '#" + BoundBox3.ClientID + "'; }, 2000); ");
            script.AppendLine(" return; ");
            script.AppendLine("case '4':");
            script.AppendLine("setTimeout(function() { window.location.hash = '#" + BoundBox4.ClientID + "'; }, 2000); ");
            script.AppendLine(" return; ");

            script.AppendLine(" default:");
            script.AppendLine("return; ");
            script.AppendLine("}");
            script.AppendLine("}");

            script.AppendLine("</script>");
            return script.ToString();
        }
    }
}
