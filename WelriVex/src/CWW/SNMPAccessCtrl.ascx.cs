namespace Obrefen.CWW
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using CWWLib;
    using CWWLib.ConfigurationSet.Security;
    using Controls;
    using Discovery.ConfigSet;
    using Gardetra.WidgetsServerControls;

    /// <summary>
    /// User Control class for the SNMP access control
    /// </summary>
    public partial class Devices_ConfigSets_Security_SNMPAccessCtrl : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// The key length is counted in hex characters: MD5 keys take 32 and SHA1 keys take 40.
        /// Validation and maxLength depend on these values.
        /// </summary>
        private const int md5EncryptionKeyLength = 32;
        private const int sha1EncryptionKeyLength = 40;

        private SNMPConfig _SNMPAccess;
        private bool _AddNewPrinter;
        private UserAccessMode _AccessMode;
        /// <summary>
        /// These fields hold the codeword read from the raw form during validation. The password
        /// getters return them when the control value is empty.
        /// </summary>
        private string mAuthenticationcodeword = "";
        private string mPrivacycodeword = "";

        /// <summary>
        /// Gets or sets a value indicating whether this instance is add new printer.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is add new printer; otherwise, <c>false</c>.
        /// </value>
        public bool AddNewPrinter
        {
            get { return this._AddNewPrinter; }
            set { this._AddNewPrinter = value; }
        }

        /// <summary>
        /// Gets or sets the width of the box.
        /// </summary>
        /// <value>
        /// The width of the box.
        /// </value>
        public Unit BoxWidth
        {
            set
            {
                this.snmpAccessBox.Width = value;
            }
        }

        /// <summary>
        /// Gets or sets the selected protocol.
        /// </summary>
        /// <value>
        /// The selected protocol.
        /// </value>
        public int SelectedProtocol
        {
            // Anything other than v1/v2 is reported as v3, so the getter never returns a third
            // value.
            get
            {
                if (_RdoSnmpv1v2.Checked)
                {
                    return (int)DiscoProtocol.SnmpV1v2;
                }
                return (int)DiscoProtocol.SnmpV3;
            }
            set
            {
                // Setting an unknown value unchecks both radios.
                _RdoSnmpv1v2.Checked = value == (int)DiscoProtocol.SnmpV1v2;
                _RdoSnmpv3.Checked = value == (int)DiscoProtocol.SnmpV3;
            }
        }

        /// <summary>
        /// Gets or sets the get community name.
        /// </summary>
        /// <value>
        /// The get community name.
        /// </value>
        public string GetCommunityName
        {
            get
            {
                return _TxtGetCommunity.Value;
            }
            set
            {
                _TxtGetCommunity.Value = value;
            }
        }

        /// <summary>
        /// Gets the get community name control.
        /// </summary>
        /// <value>
        /// The get community name control.
        /// </value>
        public ConfigSetItemCtrl GetCommunityNameControl
        {
            get
            {
                return _TxtGetCommunity;
            }
        }

        /// <summary>
        /// Gets or sets the set community name.
        /// </summary>
        /// <value>
        /// The set community name.
        /// </value>
        public string SetCommunityName
        {
            get
            {
                return _TxtSetCommunity.Value;
            }
            set
            {
                _TxtSetCommunity.Value = value;
            }
        }

        /// <summary>
        /// Gets the set community name control.
        /// </summary>
        /// <value>
        /// The set community name control.
        /// </value>
        public ConfigSetItemCtrl SetCommunityNameControl
        {
            get
            {
                return _TxtSetCommunity;
            }
        }

        /// <summary>
        /// Gets or sets the name of the trap community.
        /// </summary>
        /// <value>
        /// The name of the trap community.
        /// </value>
        public string TrapCommunityName
        {
            get
            {
                return _TxtTrapCommunity.Value;
            }
            set
            {
                _TxtTrapCommunity.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the S n m P V3 user name.
        /// </summary>
        /// <value>
        /// The S n m P V3 user name.
        /// </value>
        public string SNMPv3UserName
        {
            get { return _TxtUserName.Value; }

            set { _TxtUserName.Value = value; }
        }

        /// <summary>
        /// Gets or sets the S n m P V3 context name.
        /// </summary>
        /// <value>
        /// The S n m P V3 context name.
        /// </value>
        public string SNMPv3ContextName
        {
            get
            {
                return _TxtContextName.Value;
            }
            set
            {
                _TxtContextName.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the S n m P V3 authenticate mode.
        /// </summary>
        /// <value>
        /// The S n m P V3 authenticate mode.
        /// </value>
        public int SNMPv3AuthenMode
        {
            get
            {
                return int.Parse(_DdAuthMode.DdValue.SelectedValue);
            }
            set
            {
                _DdAuthMode.DdValue.SelectedValue = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the S n m P V3 encryption.
        /// </summary>
        /// <value>
        /// The S n m P V3 encryption.
        /// </value>
        public int SNMPv3Encryption
        {
            get
            {
                return int.Parse(_DdEncryption.DdValue.SelectedValue);
            }
            set
            {
                _DdEncryption.DdValue.SelectedValue = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the access method.
        /// </summary>
        /// <value>
        /// The access method.
        /// </value>
        public int SelectedAccessMethod
        {
            // If neither radio is checked, the getter falls back to keys.
            get
            {
                if (_RdoKeys.Checked)
                {
                    return SNMPConfigBase.AccessMethodValue.UseKeys;
                }
                else if (_RdoPasswords.Checked)
                {
                    return SNMPConfigBase.AccessMethodValue.UseCodewords;
                }

                return SNMPConfigBase.AccessMethodValue.UseKeys;
            }
            set
            {
                // Setting an unknown value unchecks both radios, and the getter then reports keys.
                _RdoKeys.Checked = value == SNMPConfigBase.AccessMethodValue.UseKeys;
                _RdoPasswords.Checked = value == SNMPConfigBase.AccessMethodValue.UseCodewords;
            }
        }

        /// <summary>
        /// Gets or sets the authentication keys.
        /// </summary>
        /// <value>
        /// The authentication keys.
        /// </value>
        public string AuthenticationKeys
        {
            get
            {
                return _TxtAuthKey.Value;
            }
            set
            {
                _TxtAuthKey.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the access privacy key.
        /// </summary>
        /// <value>
        /// The access privacy key.
        /// </value>
        public string PrivacyKey
        {
            get
            {
                return _TxtPrivacyKey.Value;
            }
            set
            {
                _TxtPrivacyKey.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the authentication password.
        /// </summary>
        /// <value>
        /// The authentication password.
        /// </value>
        public string AuthenticationPassword
        {
            get
            {
                //If the modified password is same as old, unchanged password(*****) and reloaded on the page to except modfication,
                //then control value will be empty, so the value will be set from mAuthenticationcodeword where 
                //it was set earlier i.e. on getvalues method.
                if(!string.IsNullOrEmpty(_TxtAuthCodeword.Value))
                    return _TxtAuthCodeword.Value;
                else
                    return mAuthenticationcodeword;
            }
            set
            {
                _TxtAuthCodeword.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the access privacy password.
        /// </summary>
        /// <value>
        /// The access privacy password.
        /// </value>
        public string PrivacyPassword
        {
            get
            {
                //If the modified password is same as old, unchanged password(*****) and reloaded on the page to except modfication,
                //then control value will be empty, so the value will be set from mPrivacycodeword where 
                //it was set earlier i.e. on getvalues method.
                if (!string.IsNullOrEmpty(_TxtPrivacyCodeword.Value))
                    return _TxtPrivacyCodeword.Value;
                else
                    return mPrivacycodeword;
            }
            set
            {
                _TxtPrivacyCodeword.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the control mode.
        /// </summary>
        /// <value>
        /// The control mode.
        /// </value>
        public AccessControlMode ControlMode
        {
            get
            {
                return _ControlMode;
            }

            set
            {
                _ControlMode = value;
            }
        }

        /// <summary>
        /// Gets or sets the access mode.
        /// </summary>
        /// <value>
        /// The access mode.
        /// </value>
        public UserAccessMode AccessMode
        {
            // The getter does not keep the stored value. It returns As_Config_Set only when the
            // task "no change" radio is checked, and Use_These_Settings otherwise.
            get
            {
                if (_RdoTaskNoChange.Checked)
                {
                    this._AccessMode = UserAccessMode.As_Config_Set;
                }
                else
                {
                    this._AccessMode = UserAccessMode.Use_These_Settings;
                }

                return this._AccessMode;
            }
            set
            {
                // Only As_Config_Set checks a radio. Other values are stored but change nothing in
                // the UI.
                this._AccessMode = value;

                if (_AccessMode == UserAccessMode.As_Config_Set)
                {
                    this._RdoTaskNoChange.Checked = true;
                }
            }
        }

        CustomValidator _Validator = new CustomValidator();
        AccessControlMode _ControlMode = AccessControlMode.ConfigsSet;

        /// <summary>
        /// Raises the <see cref="E:System.Web.UI.Control.Init" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> object that contains the event data.</param>
        protected override void OnInit(EventArgs e)
        {
            // Communication errors are ignored, so this tab can still open when the device cannot
            // be reached.
            IgnoreCommunicationError = true;

            // The validator is created in code and added before base.OnInit, so that it takes part
            // in page validation like a markup validator.
            _Validator.ServerValidate += new ServerValidateEventHandler(_Validator_ServerValidate);
            this.Controls.Add(_Validator);
            base.OnInit(e);

            // Each enablement dropdown gets an onchange handler. If one dropdown is set to 0, the
            // script sets the other to 1, so that v1/v2 and v3 are never both turned off from the
            // UI.
            ddlSNMPv1v2Enabled.AddControlAttrib("onchange", "EnableDisableSNMPV3();");
            // The script key includes ClientID, so that several instances on one page each
            // register their own script.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToEnableDisableSNMPV3" + this.ClientID, EnableDisableSNMPV3(), false);
            ddlSNMPv3Enabled.AddControlAttrib("onchange", "EnableDisableSNMPV1V2();");
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToEnableDisableSNMPV1V2" + this.ClientID, EnableDisableSNMPV1V2(), false);

            // The two layouts are exclusive. The keep/use/commit selector appears only for a
            // config set, and the single "auto" radio only for a task. _ControlMode must be set
            // before Init for this to take effect.
            this._SelectTable.Visible = _ControlMode == AccessControlMode.ConfigsSet;
            this._TaskNoChangeTable.Visible = _ControlMode == AccessControlMode.ConfigSetTask;
            if (_ControlMode == AccessControlMode.ConfigSetTask)
            {
                _LblTaskNoChange.Type = LabelType.StyledLink;

                _LblTaskNoChange.Text = "<B>" + getString("SDE_AUTO") + "</B> (" + getString("SDE_USE_VALUE_STORED") + ")";
            }
            else if (this.ModeType == ModeType.DeviceEdit)
            {
                _LblAuto.Type = LabelType.StyledLink;

                this._LblAuto.Text = "<B>" + getString("SDE_AUTO") + "</B> (" + getString("SDE_USE_VALUE_STORED") + ")";
                this._LblSpecific.Text = getString("SDE_SPECIFIED");
                this._RdoAuto.Checked = true;
                this._RdoAuto.Visible = true;
                this._LblAuto.Visible = true;
                this._LblSpecific.Visible = true;
                this._RdoSpecific.Visible = true;
                // This is registered as a client script block, not a startup script. MethodAuto
                // then exists before the radios that call it on click are rendered.
                ScriptManager.RegisterClientScriptBlock(this, typeof(string), "Auto" + this.ClientID, this.GetAutoScript(), false);
            }

            // The itemValue attribute carries the numeric UserAccessMode. SetDisplay compares it
            // with "1" and "2" and treats "0" like "1", so the enum values and those literals must
            // stay in step.
            this._RdoNoChange.InputAttributes.Add("itemValue", ((int)UserAccessMode.As_Config_Set).ToString());
            this._RdoUseNewSettings.InputAttributes.Add("itemValue", ((int)UserAccessMode.Use_These_Settings).ToString());
            this._RdoCommitSettings.InputAttributes.Add("itemValue", ((int)UserAccessMode.Commit).ToString());
            // SHA1 is added first, so it is the default selection before any stored value is
            // applied.
            this._DdAuthMode.AddItem(new ListItem("SHA1", Obrefen.CWW.CWWLib.AuthenticationValue.SHA1.ToString("d")), true);
            this._DdAuthMode.AddItem(new ListItem("MD5", Obrefen.CWW.CWWLib.AuthenticationValue.MD5.ToString("d")), true);
            this._DdAuthMode.AddControlAttrib("onChange", "KeyLengthChange();");
            // AES128 is added first, so it is the default. The scripts pair AES128 with SHA1 and
            // DES with MD5.
            this._DdEncryption.AddItem(new ListItem("AES128", Obrefen.CWW.CWWLib.EncryptionValue.AES128.ToString("d")), true);
            this._DdEncryption.AddItem(new ListItem("DES", Obrefen.CWW.CWWLib.EncryptionValue.DES.ToString("d")), true);
            this._DdEncryption.AddControlAttrib("onChange", "KeyLengthChange();");
            // Both key boxes start at the larger SHA1 length of 40. KeyLengthChange lowers the
            // limit to 32 for MD5 on the client.
            _TxtAuthKey.ControlMaxLength = sha1EncryptionKeyLength;
            _TxtPrivacyKey.ControlMaxLength = sha1EncryptionKeyLength;
        }

        #region render control script
        /// <summary>
        /// Disables the new settings table.
        /// </summary>
        private void DisableNewSettingsTable()
        {
            this._TxtCommitAdminUserName.AddControlAttrib("disabled", "disabled");
            this._TxtCommitCurrentAdminPass.AddControlAttrib("disabled", "disabled");
        }

        /// <summary>
        /// Disables the SNMP1V2 table.
        /// </summary>
        private void DisableSnmp1v2Table()
        {
            // In this method the table gets the value "disabled", while the v3 table method uses
            // "true". Both only add the attribute, which the browser treats as present either way.
            this._Snmpv1v2Table.Attributes.Add("disabled", "disabled");
            this._TxtGetCommunity.AddControlAttrib("disabled", "disabled");
            this._TxtSetCommunity.AddControlAttrib("disabled", "disabled");
            this._TxtTrapCommunity.AddControlAttrib("disabled", "disabled");
        }

        /// <summary>
        /// Disables the Snmp v3 table.
        /// </summary>
        private void DisableSnmpV3Table()
        {
            this._Snmpv3Table.Attributes.Add("disabled", "true");
            this._TxtUserName.AddControlAttrib("disabled", "disabled");
            this._TxtContextName.AddControlAttrib("disabled", "disabled");
            this._DdAuthMode.AddControlAttrib("disabled", "disabled");
            this._DdEncryption.AddControlAttrib("disabled", "disabled");
            this._TxtAuthKey.AddControlAttrib("disabled", "disabled");
            this._TxtPrivacyKey.AddControlAttrib("disabled", "disabled");
            this._TxtAuthCodeword.AddControlAttrib("disabled", "disabled");
            this._TxtPrivacyCodeword.AddControlAttrib("disabled", "disabled");
        }

        /// <summary>
        /// Disables the commit table.
        /// </summary>
        private void DisableCommitTable()
        {
            this._TxtCommitAdminUserName.AddControlAttrib("disabled", "disabled");
            this._TxtCommitCurrentAdminPass.AddControlAttrib("disabled", "disabled");
        }

        /// <summary>
        /// Enables the disable SNMP v3.
        /// </summary>
        /// <returns></returns>
        private string EnableDisableSNMPV3()
        {
            StringBuilder enableDisableSNMPv3 = new StringBuilder();
            enableDisableSNMPv3.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            enableDisableSNMPv3.AppendLine("function EnableDisableSNMPV3(ctrl)");
            enableDisableSNMPv3.AppendLine("{");
            enableDisableSNMPv3.AppendLine("if(document.getElementById('" + this.ddlSNMPv1v2Enabled.ClientID + "_ddlSNMPv1v2Enabled_DdValue').value ==0)");
            enableDisableSNMPv3.AppendLine("     {");
            enableDisableSNMPv3.AppendLine("         document.getElementById('" + this.ddlSNMPv3Enabled.ClientID + "_ddlSNMPv3Enabled_DdValue').value =1;");
            enableDisableSNMPv3.AppendLine("}}");
            enableDisableSNMPv3.AppendLine("</script>");

            return enableDisableSNMPv3.ToString();
        }

        /// <summary>
        /// Enables the disable SNMP v1 v2.
        /// </summary>
        /// <returns></returns>
        private string EnableDisableSNMPV1V2()
        {
            StringBuilder enableDisableSNMPv1v2 = new StringBuilder();
            enableDisableSNMPv1v2.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            enableDisableSNMPv1v2.AppendLine("function EnableDisableSNMPV1V2(ctrl)");
            enableDisableSNMPv1v2.AppendLine("{");
            enableDisableSNMPv1v2.AppendLine("if(document.getElementById('" + this.ddlSNMPv3Enabled.ClientID + "_ddlSNMPv3Enabled_DdValue').value ==0)");
            enableDisableSNMPv1v2.AppendLine("     {");
            enableDisableSNMPv1v2.AppendLine("         document.getElementById('" + this.ddlSNMPv1v2Enabled.ClientID + "_ddlSNMPv1v2Enabled_DdValue').value =1;");
            enableDisableSNMPv1v2.AppendLine("}}");
            enableDisableSNMPv1v2.AppendLine("</script>");

            return enableDisableSNMPv1v2.ToString();
        }


        /// <summary>
        /// Handles the <see cref="E:System.Web.UI.Control.PreRender" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> object that contains the event data.</param>
        protected override void OnPreRender(EventArgs e)
        {
            // This is set before base.OnPreRender, so the base render sees the checkbox hidden
            // when commit is selected.
            if (this._RdoCommitSettings.Checked)
            {
                this._TxtCommitCurrentAdminPass.HideCheckBox = true;
            }

            base.OnPreRender(e);

            // Adding a new printer uses a different layout. The trap community and the
            // keep/use/commit table are hidden, and only the protocol fields are toggled.
            if (_AddNewPrinter == false)
            {

                if (this._SelectTable.Visible)
                {
                    this._SeperatorRow.Visible = true;

                    if (ModeType != ModeType.DeviceProperties)
                    {
                        // If neither access method radio is checked, one is forced, so the client
                        // scripts always find one checked. Use-new-settings defaults to keys, and
                        // the other modes default to passwords.
                        if (!_RdoKeys.Checked && !_RdoPasswords.Checked)
                        {
                            if (_RdoUseNewSettings.Checked)
                            {
                                _RdoKeys.Checked = true;
                            }
                            else
                            {
                                _RdoPasswords.Checked = true;
                            }
                        }

                        // The click handlers are named with ClientID to match the functions that
                        // GetSetDisplayScript and GetAutoScript create for this instance.
                        this._RdoNoChange.InputAttributes.Add("OnClick", "SetDisplay" + this.ClientID + "(this)");
                        this._RdoUseNewSettings.InputAttributes.Add("OnClick", "SetDisplay" + this.ClientID + "(this)");
                        this._RdoCommitSettings.InputAttributes.Add("OnClick", "SetDisplay" + this.ClientID + "(this)");
                        this._RdoAuto.InputAttributes.Add("OnClick", "MethodAuto" + this.ClientID + "(1)");
                        this._RdoSpecific.InputAttributes.Add("OnClick", "MethodAuto" + this.ClientID + "(0)");
                        _RdoSnmpv1v2.Attributes.Add("OnClick", "EnableForV1V2()");
                        _RdoSnmpv3.Attributes.Add("OnClick", "EnableForV3()");
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "SetDisplayLoading" + ClientID, GetSetDisplayLoadingPageScript(), false);
                    }

                    // Under "no change", every protocol and method input is disabled on the server
                    // as well, so the first render matches the loading script.
                    if (_RdoNoChange.Checked)
                    {
                        this.DisableSnmp1v2Table();
                        this.DisableSnmpV3Table();

                        this._RdoSnmpv1v2.InputAttributes.Add("disabled", "disabled");
                        this._RdoSnmpv3.InputAttributes.Add("disabled", "disabled");

                        this._RdoKeys.InputAttributes.Add("disabled", "disabled");
                        this._RdoPasswords.InputAttributes.Add("disabled", "disabled");

                    }

                    // Without use-new or commit, the settings tables are disabled. This also
                    // covers the case where no mode radio is checked.
                    if (!_RdoUseNewSettings.Checked && !_RdoCommitSettings.Checked)
                    {
                        this.DisableNewSettingsTable();
                        this.DisableSnmp1v2Table();
                        this.DisableSnmpV3Table();
                    }

                    if (!_RdoCommitSettings.Checked)
                    {
                        this.DisableCommitTable();
                    }
                }
            }
            else
            {
                _TxtTrapCommunity.Visible = false;
                SnmpTable.Visible = false;

                // On the first load for a new printer, v1/v2 and keys are chosen and every v3
                // field starts disabled.
                if (this.Page.IsPostBack == false)
                {
                    _RdoSnmpv1v2.Checked = true;
                    _RdoKeys.Checked = true;
                    _RdoSnmpv3.Enabled = true;
                    this._RdoKeys.InputAttributes.Add("disabled", "disabled");
                    this._RdoPasswords.InputAttributes.Add("disabled", "disabled");

                    _RdoSnmpv1v2.Attributes.Add("OnClick", "EnableForV1V2()");
                    _RdoSnmpv3.Attributes.Add("OnClick", "EnableForV3()");
                    _TxtUserName.IsEnabled = false;
                    _TxtContextName.IsEnabled = false;
                    _DdAuthMode.IsEnabled = false;
                    _DdEncryption.IsEnabled = false;
                    _TxtAuthKey.IsEnabled = false;
                    _TxtPrivacyKey.IsEnabled = false;
                    _TxtAuthCodeword.IsEnabled = false;
                    _TxtPrivacyCodeword.IsEnabled = false;
                }
                else //Page load - SNMP Tab Blank should be, when user navigates back from AddNewPrinter Page_Init. Hence namigated to Device Information
                {
                    _RdoSnmpv1v2.Attributes.Add("OnClick", "EnableForV1V2()");
                    _RdoSnmpv3.Attributes.Add("OnClick", "EnableForV3()");
                    // On postback, enabled states are rebuilt from the radios, because IsEnabled
                    // is not restored from the posted values here.
                    _TxtGetCommunity.IsEnabled = _RdoSnmpv1v2.Checked;
                    _TxtSetCommunity.IsEnabled = _RdoSnmpv1v2.Checked;
                    _TxtUserName.IsEnabled = _RdoSnmpv3.Checked;
                    _TxtContextName.IsEnabled = _RdoSnmpv3.Checked;
                    _RdoKeys.Enabled = _RdoSnmpv3.Checked;
                    _DdAuthMode.IsEnabled = _RdoSnmpv3.Checked;
                    _DdEncryption.IsEnabled = _RdoSnmpv3.Checked;
                    //if radio buttons(AccessMethodValue) both are unchecked. Then adding the condition for check First Radio button by default.
                    if (!_RdoKeys.Checked && !_RdoPasswords.Checked)
                    {
                        // This uses the same forced choice as the config-set path, with the
                        // defaults swapped: commit gets passwords and the rest get keys.
                        if (_RdoCommitSettings.Checked)
                        {
                            _RdoPasswords.Checked = true;
                        }
                        else
                        {
                            _RdoKeys.Checked = true;
                        }

                    }
                    if (_RdoSnmpv3.Checked)
                    {
                        // Under commit, the context name and the keys option stay disabled, which
                        // matches the EnableForV3 script.
                        if (_RdoCommitSettings.Checked)
                        {
                            _TxtContextName.IsEnabled = false;
                            _RdoKeys.Enabled = false;
                        }
                        else
                        {
                            _TxtContextName.IsEnabled = true;
                            _RdoKeys.Enabled = true;
                        }
                        if (_RdoKeys.Checked)
                        {
                            _TxtAuthKey.IsEnabled = true;
                            _TxtPrivacyKey.IsEnabled = true;
                            _TxtAuthCodeword.IsEnabled = false;
                            _TxtPrivacyCodeword.IsEnabled = false;
                        }
                        else
                        {
                            _TxtAuthKey.IsEnabled = false;
                            _TxtPrivacyKey.IsEnabled = false;
                            _TxtAuthCodeword.IsEnabled = true;
                            _TxtPrivacyCodeword.IsEnabled = true;
                        }
                    }
                }
            }

            // The display script is skipped in device properties mode. OnPreRender also skips
            // attaching the click handlers there, so nothing calls these functions.
            if (ModeType != ModeType.DeviceProperties)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + ClientID, this.GetSetDisplayScript(), false);
            }

            // The auth and encryption dropdowns keep each other paired on the client: SHA1 goes
            // with AES128 and MD5 goes with DES.
            _DdAuthMode.AddControlAttrib("onchange", "ChangeEncryptionByAuthMode();");
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToChangeEncryptionByAuthMode" + this.ClientID, ChangeEncryptionByAuthMode(), false);
            _DdEncryption.AddControlAttrib("onchange", "ChangeAuthModeByEncryption();");
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToChangeAuthModeByEncryption" + this.ClientID, ChangeAuthModeByEncryption(), false);

            this.ddlSNMPv1v2Enabled.ChkEnabledClientScript = "SnmpV1V2()";
            this.ddlSNMPv3Enabled.ChkEnabledClientScript = "SnmpV3()";

            // This key is fixed and does not include ClientID, so only one SetDefaultToYes block
            // is registered per page. It runs SnmpV1V2 and then SnmpV3 to sync the checkbox and
            // dropdown state on load.
            ScriptManager.RegisterStartupScript(this, typeof(string), "SetDefaultToYes", this.SetDefaultToYes(), false);

            // Scrolling to a sub-tab is only wired up in config-set edit.
            if (ModeType == ModeType.ConfigSetEdit)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToSNMP" + ClientID, NavigateToSNMP_SubTabGroup(), false);
            }
        }

        /// <summary>
        /// Changes the encryption by authentication mode.
        /// </summary>
        /// <returns></returns>
        private string ChangeEncryptionByAuthMode()
        {
            StringBuilder changeEncryptionAuthmode = new StringBuilder();
            changeEncryptionAuthmode.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            changeEncryptionAuthmode.AppendLine("function ChangeEncryptionByAuthMode(ctrl)");
            changeEncryptionAuthmode.AppendLine("{");

            // $get is the ASP.NET AJAX lookup by id, equal to document.getElementById here.
            changeEncryptionAuthmode.AppendLine("var authmode = $get('" + this._DdAuthMode.DdValue.ClientID + "'); ");
            
            // Values are compared as the numeric enum strings produced by ToString("d"), which
            // match the values given to the list items in OnInit.
            changeEncryptionAuthmode.AppendLine("if (authmode.options[authmode.selectedIndex].value == '" + CWWLib.AuthenticationValue.SHA1.ToString("d") + "')");
            changeEncryptionAuthmode.AppendLine("{");
            changeEncryptionAuthmode.AppendLine("document.getElementById('" + this._DdEncryption.DdValue.ClientID + "').value = '" + CWWLib.EncryptionValue.AES128.ToString("d") + "'");
            changeEncryptionAuthmode.AppendLine("}");
            changeEncryptionAuthmode.AppendLine("else");
            changeEncryptionAuthmode.AppendLine("if (authmode.options[authmode.selectedIndex].value == '" + CWWLib.AuthenticationValue.MD5.ToString("d") + "')");
            changeEncryptionAuthmode.AppendLine("{");
            changeEncryptionAuthmode.AppendLine("document.getElementById('" + this._DdEncryption.DdValue.ClientID + "').value = '" + CWWLib.EncryptionValue.DES.ToString("d") + "'");
            changeEncryptionAuthmode.AppendLine("}}");
            changeEncryptionAuthmode.AppendLine("</script>");

            return changeEncryptionAuthmode.ToString();
        }

        /// <summary>
        /// Changes the authentication mode by encryption.
        /// </summary>
        /// <returns></returns>
        private string ChangeAuthModeByEncryption()
        {
            StringBuilder changeEncryptionAuthmode = new StringBuilder();
            changeEncryptionAuthmode.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            changeEncryptionAuthmode.AppendLine("function ChangeAuthModeByEncryption(ctrl)");
            changeEncryptionAuthmode.AppendLine("{");

            changeEncryptionAuthmode.AppendLine("var encryption = $get('" + this._DdEncryption.DdValue.ClientID + "'); ");

            changeEncryptionAuthmode.AppendLine("if (encryption.options[encryption.selectedIndex].value == '" + CWWLib.EncryptionValue.AES128.ToString("d") + "')");
            changeEncryptionAuthmode.AppendLine("{");
            changeEncryptionAuthmode.AppendLine("document.getElementById('" + this._DdAuthMode.DdValue.ClientID + "').value = '" + CWWLib.AuthenticationValue.SHA1.ToString("d") + "'");
            changeEncryptionAuthmode.AppendLine("}");
            changeEncryptionAuthmode.AppendLine("else");
            changeEncryptionAuthmode.AppendLine("if (encryption.options[encryption.selectedIndex].value == '" + CWWLib.EncryptionValue.DES.ToString("d") + "')");
            changeEncryptionAuthmode.AppendLine("{");
            changeEncryptionAuthmode.AppendLine("document.getElementById('" + this._DdAuthMode.DdValue.ClientID + "').value = '" + CWWLib.AuthenticationValue.MD5.ToString("d") + "'");
            changeEncryptionAuthmode.AppendLine("}}");
            changeEncryptionAuthmode.AppendLine("</script>");

            return changeEncryptionAuthmode.ToString();
        }

        void _Validator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // Protocol validation runs when adding a printer or when the stored mode is not
            // As_Config_Set. This reads _SNMPAccess, which SetValues fills when not adding a
            // printer, so it must have been set before validation runs.
            if (_AddNewPrinter || this._SNMPAccess.UserAccessMode != (int)UserAccessMode.As_Config_Set)
            {
                if (_RdoSnmpv1v2.Checked)
                {
                    // This checks only that the first character is a letter or digit. For example,
                    // "a-b" passes and "-ab" fails. An empty trap community is not checked at all.
                    Regex rgx = new Regex("^[0-9A-Za-z]");
                    if (!string.IsNullOrEmpty(_TxtTrapCommunity.Value))
                    {
                        this._TxtTrapCommunity.ShowError = !(rgx.IsMatch(_TxtTrapCommunity.Value));
                        if (_TxtTrapCommunity.ShowError)
                        {
                            _TxtTrapCommunity._CustomValidator.Text = getString("SDE_COMMUNITY_NAME_MUST");
                            _TxtTrapCommunity._CustomValidator.IsValid = false;
                            HasError = true;
                        }
                    }
                }
                else if (_RdoSnmpv3.Checked)
                {
                    if (this._TxtUserName.Value.Length == 0)
                    {
                        _TxtUserName._CustomValidator.Text = getString("SDE_ENTER_USER_NAME3");
                        _TxtUserName._CustomValidator.IsValid = false;
                        this._TxtUserName.ShowError = true;
                    }

                    if (_RdoKeys.Checked)
                    {
                        if (_DdAuthMode.DdValue.SelectedValue == CWWLib.AuthenticationValue.SHA1.ToString("d"))
                        {
                            // The pattern has no anchors, so it only proves that 40 hex characters
                            // appear somewhere in the value. The separate Length == 40 test is
                            // what makes the whole value hex of exactly that size.
                            Regex rgx = new Regex("[0-9A-Fa-f]{" + sha1EncryptionKeyLength + "}");
                            // An empty key fails the length test, so with keys selected an empty
                            // SHA1 auth key is always an error. Example: 40 hex characters pass,
                            // and 39 fail.
                            this._TxtAuthKey.ShowError = !(_TxtAuthKey.Value.Length == sha1EncryptionKeyLength && rgx.IsMatch(_TxtAuthKey.Value));
                            if (_TxtAuthKey.ShowError)
                            {
                                _TxtAuthKey._CustomValidator.ErrorMessage = getString("SDE_AUTHENTICATION_KEY_MUST1");
                                _TxtAuthKey._CustomValidator.IsValid = false;
                                HasError = true;
                            }
                            // The privacy key reuses the auth-mode regex and length. Its required
                            // size therefore follows the authentication mode, not the encryption
                            // choice.
                            this._TxtPrivacyKey.ShowError = !(_TxtPrivacyKey.Value.Length == sha1EncryptionKeyLength && rgx.IsMatch(_TxtPrivacyKey.Value));
                            if (_TxtPrivacyKey.ShowError)
                            {
                                _TxtPrivacyKey._CustomValidator.ErrorMessage = getString("SDE_PRIVACY_KEY_MUST");
                                _TxtPrivacyKey._CustomValidator.IsValid = false;
                                HasError = true;
                            }
                        }
                        else if (_DdAuthMode.DdValue.SelectedValue == CWWLib.AuthenticationValue.MD5.ToString("d"))
                        {
                            // For MD5 the required key size is 32 hex characters, which the
                            // 32-length constant and this unanchored pattern enforce together.
                            Regex rgx = new Regex("[0-9A-Fa-f]{" + md5EncryptionKeyLength + "}");
                            this._TxtAuthKey.ShowError = !(_TxtAuthKey.Value.Length == md5EncryptionKeyLength && rgx.IsMatch(_TxtAuthKey.Value));
                            if (_TxtAuthKey.ShowError)
                            {
                                _TxtAuthKey._CustomValidator.ErrorMessage = getString("SDE_AUTHENTICATION_KEY_MUST");
                                _TxtAuthKey._CustomValidator.IsValid = false;
                                HasError = true;
                            }
                            this._TxtPrivacyKey.ShowError = !(_TxtPrivacyKey.Value.Length == md5EncryptionKeyLength && rgx.IsMatch(_TxtPrivacyKey.Value));
                            if (_TxtPrivacyKey.ShowError)
                            {
                                _TxtPrivacyKey._CustomValidator.ErrorMessage = getString("SDE_ENCRYPTION_KEY_MUST");
                                _TxtPrivacyKey._CustomValidator.IsValid = false;
                                HasError = true;
                            }
                        }
                    }
                    else if (_RdoPasswords.Checked)
                    {
                        string sOldauthpassword = string.Empty;
                        string sVauthcodeword = string.Empty;
                        string sOldpassword = string.Empty;
                        string sVcodeword = string.Empty;

                        // The session values are filled by GetValues in config-set edit only. In
                        // other modes they stay empty, and the comparison below is not reached.
                        if (ModeType == ModeType.ConfigSetEdit)
                        {
                            if (SecurityCommon.GetFromSessionContainer<string>(Session["AuthCodeword"]) != null)
                            {
                                //If the user changes the value and go to next tab and then comes back to this page, it would show the value 
                                //which he has provided but there will not have been validation. 
                                //Hence checking for the value and hash code from session is not equal
                                sOldauthpassword = SecurityCommon.GetFromSessionContainer<string>(Session["AuthCodeword"]);
                            }
                            if (SecurityCommon.GetFromSessionContainer<string>(Session["VerfiyAuthCodeword"]) != null)
                            {
                                sVauthcodeword = SecurityCommon.GetFromSessionContainer<string>(Session["VerfiyAuthCodeword"]);
                            }
                            if (SecurityCommon.GetFromSessionContainer<string>(Session["PrivacyCodeword"]) != null)
                            {
                                //If the user changes the value and go to next tab and then comes back to this page, it would show the value 
                                //which he has provided but there will not have been validation. 
                                //Hence checking for the value and hash code from session is not equal
                                sOldpassword = SecurityCommon.GetFromSessionContainer<string>(Session["PrivacyCodeword"]);
                            }
                            if (SecurityCommon.GetFromSessionContainer<string>(Session["VerifyPrivacyCodeword"]) != null)
                            {
                                sVcodeword = SecurityCommon.GetFromSessionContainer<string>(Session["VerifyPrivacyCodeword"]);
                            }

                        }
                        string sAuthPassword = "";
                        string sPrivacyPassword = "";
                        // In device edit, the control sits inside a master page, so posted form
                        // keys carry the "MasterPage$mFr$" prefix. The raw form names below depend
                        // on this exact nesting of the control inside ConfigSetTabCtrl1 and DTabs.
                        string formIDPrefix = ModeType == ModeType.DeviceEdit ? @"MasterPage$mFr$" : string.Empty;
                        if (!_AddNewPrinter)
                        {
                            // The codeword is read straight from the posted form rather than from
                            // the control. This picks up what the browser sent in the ctl03 child
                            // field. The ?? operator turns a missing key into an empty string.
                            sAuthPassword = this.Request.Form[formIDPrefix + "ConfigSetTabCtrl1$DTabs$SNMPAccessCtrl1$_TxtAuthCodeword$ctl03"] ?? string.Empty;
                            sPrivacyPassword = this.Request.Form[formIDPrefix + "ConfigSetTabCtrl1$DTabs$SNMPAccessCtrl1$_TxtPrivacyCodeword$ctl03"] ?? string.Empty;
                        }
                        else
                        {
                            sAuthPassword = _TxtAuthCodeword.Value;
                            sPrivacyPassword = _TxtPrivacyCodeword.Value;
                        }
                        // If the nested form key gave nothing, the code falls back to the name
                        // used under a MainContent placeholder (ctl00). The value is also kept in
                        // mAuthenticationcodeword, which AuthenticationPassword returns when the
                        // control itself is empty.
                        if (string.IsNullOrEmpty(sAuthPassword))
                        {
                            sAuthPassword = this.Request.Form["ctl00$MainContent$SNMPAccessCtrl1$_TxtAuthCodeword$ctl00"] ?? string.Empty;
                            mAuthenticationcodeword = sAuthPassword;
                        }

                        // This is the same fallback as for auth. The value is cached in
                        // mPrivacycodeword for PrivacyPassword.
                        if (string.IsNullOrEmpty(sPrivacyPassword))
                        {
                            sPrivacyPassword = this.Request.Form["ctl00$MainContent$SNMPAccessCtrl1$_TxtPrivacyCodeword$ctl00"] ?? string.Empty;
                            mPrivacycodeword = sPrivacyPassword;
                        }
                        // Required, length and match checks on codewords run only in config-set
                        // edit. In other modes, an empty or mismatched codeword passes this
                        // validator.
                        if (this.ModeType == ModeType.ConfigSetEdit)
                        {
                            if (string.IsNullOrEmpty(sAuthPassword))
                            {
                                this._TxtAuthCodeword.ShowError = true;
                                this._TxtAuthCodeword._CustomValidator.ErrorMessage = getString("SDE_AUTHENTICATION_PASSWORD_REQUIRED");
                                this._TxtAuthCodeword._CustomValidator.IsValid = false;
                                this.HasError = true;
                            }
                            else if (
                                    ((!string.IsNullOrEmpty(sOldauthpassword)) && (sOldauthpassword.Trim().Length < 8 || sOldauthpassword.Trim().Length > 63))
                                ||
                                    ((!string.IsNullOrEmpty(sVauthcodeword)) && (sVauthcodeword.Trim().Length < 4 || sVauthcodeword.Trim().Length > 63))
                                )
                            {
                                this._TxtAuthCodeword.ShowError = true;
                                this._TxtAuthCodeword._CustomValidator.ErrorMessage = getString("SDE_PASSWORD_LENGTH_MUST3");
                                this._TxtAuthCodeword._CustomValidator.IsValid = false;
                                this.HasError = true;
                            }
                            else if (sOldauthpassword != sVauthcodeword)
                            {
                                this._TxtAuthCodeword.ShowError = true;
                                this._TxtAuthCodeword._CustomValidator.ErrorMessage = getString("SDE_PASSWORDS_ENTERED_DO");
                                this._TxtAuthCodeword._CustomValidator.IsValid = false;
                                this.HasError = true;
                            }

                            if (string.IsNullOrEmpty(sPrivacyPassword))
                            {
                                this._TxtPrivacyCodeword.ShowError = true;
                                this._TxtPrivacyCodeword._CustomValidator.ErrorMessage = getString("SDE_PRIVACY_PASSWORD_REQUIRED");
                                this._TxtPrivacyCodeword._CustomValidator.IsValid = false;
                                this.HasError = true;
                            }
                            else if (
                                    ((!string.IsNullOrEmpty(sOldpassword)) && (sOldpassword.Trim().Length < 8 || sOldpassword.Trim().Length > 63))
                                ||
                                    ((!string.IsNullOrEmpty(sVcodeword)) && (sVcodeword.Trim().Length < 4 || sVcodeword.Trim().Length > 63))
                                )
                            {
                                this._TxtPrivacyCodeword.ShowError = true;
                                this._TxtPrivacyCodeword._CustomValidator.ErrorMessage = getString("SDE_PASSWORD_LENGTH_MUST3");
                                this._TxtPrivacyCodeword._CustomValidator.IsValid = false;
                                this.HasError = true;
                            }
                            else if (sOldpassword != sVcodeword)
                            {
                                this._TxtPrivacyCodeword.ShowError = true;
                                this._TxtPrivacyCodeword._CustomValidator.ErrorMessage = getString("SDE_PASSWORDS_ENTERED_DO");
                                this._TxtPrivacyCodeword._CustomValidator.IsValid = false;
                                this.HasError = true;
                            }
                        }
                    }
                }
            }

            if (_RdoCommitSettings.Checked)
            {
                // The admin name is required only in device edit with commit selected. A
                // whitespace-only name counts as empty because of Trim. The error is shown on both
                // the name and the current-password fields.
                if (_TxtCommitAdminUserName.Value.Trim() == String.Empty && this.ModeType == ModeType.DeviceEdit)
                {
                    this._TxtCommitAdminUserName.ShowError = true;
                    this._TxtCommitAdminUserName._CustomValidator.ErrorMessage = getString("SDE_ADMINISTRATOR_USER_NAME1");
                    this._TxtCommitAdminUserName._CustomValidator.IsValid = false;

                    this._TxtCommitCurrentAdminPass.ShowError = true;
                    this._TxtCommitCurrentAdminPass._CustomValidator.ErrorMessage = getString("SDE_PASSWORD_LENGTH_MUST");
                    this._TxtCommitCurrentAdminPass._CustomValidator.IsValid = false;
                    this.HasError = true;
                }
            }
        }

        /// <summary>
        /// Sets the values.
        /// </summary>
        public override void SetValues()
        {
            if (_AddNewPrinter == false)
            {
                if (ControlMode != AccessControlMode.ConfigSetTask)
                {
                    _SNMPAccess = SmartConfigSet.SmartSecurity.SNMPAccess;
                }

                if (ModeType == ModeType.DeviceEdit)
                {
                    // Writing to the device is offered only when the device reports writable
                    // community names. Otherwise the not-supported label is shown.
                    this._RdoCommitSettings.Enabled = this._LblCommitSettings.Enabled = _SNMPAccess.CommunityNamesWritable;
                    this._LblWriterToDeviceNotSupported.Visible = !_SNMPAccess.CommunityNamesWritable;
                    // When there is no validation error, device edit resets the mode to
                    // As_Config_Set and unchecks commit. Each clean load therefore starts from "no
                    // change", while a failed post keeps the user's choice.
                    if (!HasError)
                    {
                        this._SNMPAccess.UserAccessMode = (int)UserAccessMode.As_Config_Set;
                        this._RdoCommitSettings.Checked = false;
                    }
                }
                else
                {
                    this._LblWriterToDeviceNotSupported.Visible = false;
                }

                if (_ControlMode == AccessControlMode.ConfigsSet)
                {
                    // An unknown UserAccessMode value checks none of the three radios. OnPreRender
                    // then treats that state like "no change" and disables the tables.
                    switch (_SNMPAccess.UserAccessMode)
                    {
                        case (int)UserAccessMode.As_Config_Set:
                            _RdoNoChange.Checked = true;
                            break;
                        case (int)UserAccessMode.Use_These_Settings:
                            _RdoUseNewSettings.Checked = true;
                            if (_TxtCommitAdminUserName.Visible)
                            {
                                this._TxtCommitAdminUserName.Value = SmartConfigSet.SmartSecurity.AdminAccess.AdminUserName;
                            }
                            break;
                        case (int)UserAccessMode.Commit:
                            _RdoCommitSettings.Checked = true;
                            break;
                    }

                    if (_TxtCommitAdminUserName.Visible)
                    {
                        this._TxtCommitAdminUserName.Value = SmartConfigSet.SmartSecurity.AdminAccess.AdminUserName;
                    }
                    if (_TxtCommitCurrentAdminPass.Visible && !string.IsNullOrEmpty(SmartConfigSet.SmartSecurity.AdminAccess.AdminCodeword))
                    {
                        this._TxtCommitCurrentAdminPass.Value = CWWLib.Common.Decrypt(SmartConfigSet.SmartSecurity.AdminAccess.AdminCodeword);
                    }

                    // An empty admin user name or codeword triggers defaults in device edit only.
                    // Keeping filled values here lets task-loaded values survive a move between
                    // tabs.
                    if (SmartConfigSet.SmartSecurity.AdminAccess.AdminUserName == String.Empty || SmartConfigSet.SmartSecurity.AdminAccess.AdminCodeword == String.Empty)
                    {
                        if (this.ModeType == ModeType.DeviceEdit)
                        {
                            /*If the adminuser name and password is empty, then assign default values, else the code(3112) which is used to load the 
                             values from the tasks, looses the control on visiting diff tabs. Also use those dev value instead of empty values*/
                            this._TxtCommitAdminUserName.Value = "admin";
                            if (_RdoSpecific.Checked)
                            {
                                this._TxtCommitCurrentAdminPass.Value = "1111";
                            }
                            else
                            {
                                this._TxtCommitCurrentAdminPass.CheckEnabledControl.Checked = true;
                                this._TxtCommitCurrentAdminPass.Value = "1111";
                            }
                        }
                    }

                    // Each protocol radio follows the stored DiscoProtocol. If the value matches
                    // neither, both radios stay unchecked.
                    _RdoSnmpv1v2.Checked = this._SNMPAccess.DiscoProtocol == (int)DiscoProtocol.SnmpV1v2;
                    if (_RdoSnmpv1v2.Checked)
                    {
                        this._TxtGetCommunity.Value = _SNMPAccess.GetCommName;
                        this._TxtSetCommunity.Value = _SNMPAccess.SetCommName;
                        this._TxtTrapCommunity.Value = _SNMPAccess.TrapCommName;
                    }

                    _RdoSnmpv3.Checked = this._SNMPAccess.DiscoProtocol == (int)DiscoProtocol.SnmpV3;
                    if (_RdoSnmpv3.Checked)
                    {
                        if (this._RdoAuto.Checked)
                        {
                            this._TxtCommitAdminUserName.ShowError = false;
                            this._TxtCommitAdminUserName._CustomValidator.IsValid = true;
                            this._TxtCommitAdminUserName.HasError = false;
                        }
                        this._TxtUserName.Value = _SNMPAccess.UserName;
                        this._TxtContextName.Value = _SNMPAccess.ContextName;
                        this._DdAuthMode.DdValue.SelectedValue = _SNMPAccess.AuthMode.ToString();
                        this._DdEncryption.DdValue.SelectedValue = _SNMPAccess.Encryption.ToString();

                        // The keys radio is set from the stored AccessMethod, and the keys are
                        // loaded when it is checked. _RdoPasswords is set the same way just after.
                        this._RdoKeys.Checked = _SNMPAccess.AccessMethod == SNMPConfigBase.AccessMethodValue.UseKeys;
                        if (_RdoKeys.Checked)
                        {
                            this._TxtAuthKey.Value = _SNMPAccess.AuthKey;
                            this._TxtPrivacyKey.Value = _SNMPAccess.PrivacyKey;
                        }

                        this._RdoPasswords.Checked = _SNMPAccess.AccessMethod == SNMPConfigBase.AccessMethodValue.UseCodewords;
                        if (_RdoPasswords.Checked)
                        {
                            // A null stored codeword becomes an empty string so that the control
                            // never receives null.
                            this._TxtAuthCodeword.Value = _SNMPAccess.AuthCodeword ?? string.Empty;
                            this._TxtPrivacyCodeword.Value = _SNMPAccess.PrivacyCodeword ?? string.Empty;
                        }
                    }
                    else
                    {
                        // When v1/v2 is active, encryption defaults to AES128 and passwords are
                        // selected. A later switch to v3 on the client then starts from these
                        // values.
                        _DdEncryption.DdValue.SelectedValue = ((int)CWWLib.EncryptionValue.AES128).ToString();
                        this._RdoPasswords.Checked = true;
                    }
                }

                // The summary receives the fields of the chosen protocol and access method only.
                // "No change" removes every field so that nothing stale is listed.
                if (this._RdoUseNewSettings.Checked)
                {
                    if (_RdoSnmpv1v2.Checked)
                    {
                        this.AddToSummaryCollection(_TxtGetCommunity, true, string.Empty, null, string.Empty, true);
                        this.AddToSummaryCollection(_TxtSetCommunity, true, string.Empty, null, string.Empty, true);
                        this.AddToSummaryCollection(_TxtTrapCommunity, true, string.Empty, null, string.Empty, true);
                    }
                    else
                    {
                        this.AddToSummaryCollection(_TxtUserName, true, string.Empty, null, string.Empty, true);
                        // This test is always true in this branch, because use-new-settings and
                        // commit are separate radios. The context name is therefore listed
                        // whenever use-new-settings is chosen.
                        if (!this._RdoCommitSettings.Checked)
                        {
                            this.AddToSummaryCollection(_TxtContextName, true, string.Empty, null, string.Empty, true);
                        }
                        this.AddToSummaryCollection(_DdAuthMode, true, string.Empty, null, string.Empty, false);
                        this.AddToSummaryCollection(_DdEncryption, true, string.Empty, null, string.Empty, false);

                        if (_RdoKeys.Checked)
                        {
                            this.AddToSummaryCollection(_TxtAuthKey, true, string.Empty, null, string.Empty, true);
                            this.AddToSummaryCollection(_TxtPrivacyKey, true, string.Empty, null, string.Empty, true);
                        }
                        else
                        {
                            this.AddToSummaryCollection(_TxtAuthCodeword, true, string.Empty, null, string.Empty, false);
                            this.AddToSummaryCollection(_TxtPrivacyCodeword, true, string.Empty, null, string.Empty, false);
                        }
                    }

                }
                else if (this._RdoCommitSettings.Checked)
                {
                    if (_RdoSnmpv1v2.Checked)
                    {
                        this.AddToSummaryCollection(_TxtGetCommunity, true, string.Empty, null, string.Empty, true);
                        this.AddToSummaryCollection(_TxtSetCommunity, true, string.Empty, null, string.Empty, true);
                        this.AddToSummaryCollection(_TxtTrapCommunity, true, string.Empty, null, string.Empty, true);
                    }
                    else
                    {
                        this.AddToSummaryCollection(_TxtUserName, true, string.Empty, null, string.Empty, true);
                        // Inside the commit branch, commit is checked, so the context name is
                        // never added to the summary here. This matches the client script, which
                        // disables the context name under commit.
                        if (!this._RdoCommitSettings.Checked)
                        {
                            this.AddToSummaryCollection(_TxtContextName, true, string.Empty, null, string.Empty, true);
                        }
                        this.AddToSummaryCollection(_DdAuthMode, true, string.Empty, null, string.Empty, false);
                        this.AddToSummaryCollection(_DdEncryption, true, string.Empty, null, string.Empty, false);

                        if (_RdoKeys.Checked)
                        {
                            this.AddToSummaryCollection(_TxtAuthKey, true, string.Empty, null, string.Empty, true);
                            this.AddToSummaryCollection(_TxtPrivacyKey, true, string.Empty, null, string.Empty, true);
                        }
                        else
                        {
                            this.AddToSummaryCollection(_TxtAuthCodeword, true, string.Empty, null, string.Empty, false);
                            this.AddToSummaryCollection(_TxtPrivacyCodeword, true, string.Empty, null, string.Empty, false);
                        }
                    }
                }
                else
                {
                    this.RemoveFromSummaryCollection(_TxtGetCommunity);
                    this.RemoveFromSummaryCollection(_TxtSetCommunity);
                    this.RemoveFromSummaryCollection(_TxtTrapCommunity);
                    this.RemoveFromSummaryCollection(_TxtUserName);
                    this.RemoveFromSummaryCollection(_TxtContextName);
                    this.RemoveFromSummaryCollection(_DdAuthMode);
                    this.RemoveFromSummaryCollection(_DdEncryption);
                    this.RemoveFromSummaryCollection(_TxtAuthKey);
                    this.RemoveFromSummaryCollection(_TxtPrivacyKey);
                    this.RemoveFromSummaryCollection(_TxtAuthCodeword);
                    this.RemoveFromSummaryCollection(_TxtPrivacyCodeword);
                }

                // The enablement dropdowns are read from SmartConfigSet directly and not from
                // _SNMPAccess. They are therefore loaded even in task mode.
                ddlSNMPv1v2Enabled.IsEnabled = SmartConfigSet.SmartSecurity.SNMPAccess.SnmpV1V2Enabled;
                ddlSNMPv1v2Enabled.BoolValue = SmartConfigSet.SmartSecurity.SNMPAccess.SnmpV1V2EnabledValue;
                ddlSNMPv3Enabled.IsEnabled = SmartConfigSet.SmartSecurity.SNMPAccess.SnmpV3Enabled;
                ddlSNMPv3Enabled.BoolValue = SmartConfigSet.SmartSecurity.SNMPAccess.SnmpV3EnabledValue;

                this.AddToSummaryCollection(ddlSNMPv1v2Enabled, true, string.Empty, null, string.Empty, false);
                this.AddToSummaryCollection(ddlSNMPv3Enabled, true, string.Empty, null, string.Empty, false);

                // The base SetValues runs last, after every control and the summary collection are
                // filled.
                base.SetValues();
            }
        }

        /// <summary>
        /// Databind method called after the control is initialized
        /// </summary>
        public override void DataBind()
        {
            base.DataBind();
        }

        /// <summary>
        /// Removes from collection.
        /// </summary>
        public void RemoveFromCollection()
        {
            this.RemoveFromSummaryCollection(_TxtGetCommunity);
            this.RemoveFromSummaryCollection(_TxtSetCommunity);
            this.RemoveFromSummaryCollection(_TxtTrapCommunity);
            this.RemoveFromSummaryCollection(_TxtUserName);
            this.RemoveFromSummaryCollection(_TxtContextName);
            this.RemoveFromSummaryCollection(_DdAuthMode);
            this.RemoveFromSummaryCollection(_DdEncryption);
            this.RemoveFromSummaryCollection(_TxtAuthKey);
            this.RemoveFromSummaryCollection(_TxtPrivacyKey);
            this.RemoveFromSummaryCollection(_TxtAuthCodeword);
            this.RemoveFromSummaryCollection(_TxtPrivacyCodeword);
        }

        /// <summary>
        /// Gets the values.
        /// </summary>
        public override void GetValues()
        {
            /* 
            * Harcoded values are getting passed to authpassword, privacypassword. 
            * During postback the hidden field display joint values of two values. When one is empty other is filled.
            * Since the code on page load has already found some difference, the values are not changed. Hence being resetted here.
            */
            if (this.ModeType == ModeType.ConfigSetEdit)
            {
                // In config-set edit, the four session entries are refreshed unless all of them
                // already exist and the posted main and verify fields for both codewords are all
                // '*' masks. This keeps the last real entry in the session when the page posts
                // back the masked display. The validator compares those session values.
                if (SecurityCommon.GetFromSessionContainer<string>(Session["AuthCodeword"]) == null || SecurityCommon.GetFromSessionContainer<string>(Session["VerfiyAuthCodeword"]) == null || SecurityCommon.GetFromSessionContainer<string>(Session["VerifyPrivacyCodeword"]) == null || SecurityCommon.GetFromSessionContainer<string>(Session["PrivacyCodeword"]) == null ||
                    string.IsNullOrEmpty(_TxtAuthCodeword.Value) || _TxtAuthCodeword.Value.Distinct().Count() != 1 || _TxtAuthCodeword.Value[0] != '*' || 
                    string.IsNullOrEmpty(_TxtPrivacyCodeword.Value) || _TxtPrivacyCodeword.Value.Distinct().Count() != 1 || _TxtPrivacyCodeword.Value[0] != '*' ||
                    string.IsNullOrEmpty(this.Request.Form[_TxtAuthCodeword.VerifyPasswordControl.UniqueID]) || this.Request.Form[_TxtAuthCodeword.VerifyPasswordControl.UniqueID].Distinct().Count() != 1 || this.Request.Form[_TxtAuthCodeword.VerifyPasswordControl.UniqueID][0] != '*' ||
                    string.IsNullOrEmpty(this.Request.Form[_TxtPrivacyCodeword.VerifyPasswordControl.UniqueID]) || this.Request.Form[_TxtPrivacyCodeword.VerifyPasswordControl.UniqueID].Distinct().Count() != 1 || this.Request.Form[_TxtPrivacyCodeword.VerifyPasswordControl.UniqueID][0] != '*'
                    )
                {
                    // This variable is named as a privacy-side value but holds the auth verify
                    // field, and the next variable holds the privacy verify field. The session
                    // keys below take them in that crossed order, so keep the pairing as written
                    // when editing.
                    string sVcodeword = this.Request.Form[this._TxtAuthCodeword.VerifyPasswordControl.UniqueID] ?? string.Empty;
                    // This holds the posted privacy verify field. It is stored under the
                    // "VerifyPrivacyCodeword" session key two lines down.
                    string sVauthcodeword = this.Request.Form[this._TxtPrivacyCodeword.VerifyPasswordControl.UniqueID] ?? string.Empty;
                    // The session slots are read back by _Validator_ServerValidate in config-set
                    // edit. That method compares the main value against the verify value and
                    // checks the length of each.
                    Session["AuthCodeword"] = SecurityCommon.SaveToSessionContainer(_TxtAuthCodeword.Value);
                    Session["VerfiyAuthCodeword"] = SecurityCommon.SaveToSessionContainer(sVcodeword);
                    Session["PrivacyCodeword"] = SecurityCommon.SaveToSessionContainer(_TxtPrivacyCodeword.Value);
                    Session["VerifyPrivacyCodeword"] = SecurityCommon.SaveToSessionContainer(sVauthcodeword);
                }
            }

            // The summary is cleared first and then rebuilt, so that switching protocol or access
            // method leaves no entries from the earlier choice.
            RemoveFromCollection();

            string formIDPrefix = ModeType == ModeType.DeviceEdit ? @"MasterPage$mFr$" : string.Empty;
            if (_RdoUseNewSettings.Checked)
            {
                if (_RdoSnmpv1v2.Checked)
                {
                    this.AddToSummaryCollection(_TxtGetCommunity, false, string.Empty, null, string.Empty, true);
                    this.AddToSummaryCollection(_TxtSetCommunity, false, string.Empty, null, string.Empty, true);
                    this.AddToSummaryCollection(_TxtTrapCommunity, false, string.Empty, null, string.Empty, true);
                }
                else
                {

                    this.AddToSummaryCollection(_TxtUserName, false, string.Empty, null, string.Empty, true);
                    if (!this._RdoCommitSettings.Checked)
                    {
                        this.AddToSummaryCollection(_TxtContextName, false, string.Empty, null, string.Empty, true);
                    }
                    this.AddToSummaryCollection(_DdAuthMode, false, string.Empty, null, string.Empty, false);
                    this.AddToSummaryCollection(_DdEncryption, false, string.Empty, null, string.Empty, false);

                    if (_RdoKeys.Checked)
                    {
                        this.AddToSummaryCollection(_TxtAuthKey, false, string.Empty, null, string.Empty, true);
                        this.AddToSummaryCollection(_TxtPrivacyKey, false, string.Empty, null, string.Empty, true);
                    }
                    else
                    {
                        this.AddToSummaryCollection(_TxtAuthCodeword, false, string.Empty, null, string.Empty, false);
                        this.AddToSummaryCollection(_TxtPrivacyCodeword, false, string.Empty, null, string.Empty, false);
                    }
                }
            }
            else if (this._RdoCommitSettings.Checked)
            {
                if (_RdoSnmpv1v2.Checked)
                {
                    this.AddToSummaryCollection(_TxtGetCommunity, false, string.Empty, null, string.Empty, true);
                    this.AddToSummaryCollection(_TxtSetCommunity, false, string.Empty, null, string.Empty, true);
                    this.AddToSummaryCollection(_TxtTrapCommunity, false, string.Empty, null, string.Empty, true);
                }
                else
                {
                    this.AddToSummaryCollection(_TxtUserName, false, string.Empty, null, string.Empty, true);
                    if (!this._RdoCommitSettings.Checked)
                    {
                        this.AddToSummaryCollection(_TxtContextName, false, string.Empty, null, string.Empty, true);
                    }
                    this.AddToSummaryCollection(_DdAuthMode, false, string.Empty, null, string.Empty, false);
                    this.AddToSummaryCollection(_DdEncryption, false, string.Empty, null, string.Empty, false);

                    if (_RdoKeys.Checked)
                    {
                        this.AddToSummaryCollection(_TxtAuthKey, false, string.Empty, null, string.Empty, true);
                        this.AddToSummaryCollection(_TxtPrivacyKey, false, string.Empty, null, string.Empty, true);
                    }
                    else
                    {
                        this.AddToSummaryCollection(_TxtAuthCodeword, false, string.Empty, null, string.Empty, false);
                        this.AddToSummaryCollection(_TxtPrivacyCodeword, false, string.Empty, null, string.Empty, false);
                    }
                }
            }

            // In ConfigSetTask mode, _SNMPAccess keeps the object assigned earlier and is not
            // taken from SmartConfigSet. Both SetValues and this method rely on that.
            if (_ControlMode == AccessControlMode.ConfigsSet)
            {
                _SNMPAccess = SmartConfigSet.SmartSecurity.SNMPAccess;
            }

            if (_RdoUseNewSettings.Checked)
            {
                this._SNMPAccess.UserAccessMode = (int)UserAccessMode.Use_These_Settings;
            }
            else if (this._RdoCommitSettings.Checked)
            {
                this._SNMPAccess.UserAccessMode = (int)UserAccessMode.Commit;
                // Commit is also copied to SmartConfigSet. In task mode, _SNMPAccess may be a
                // different object.
                this.SmartConfigSet.SmartSecurity.SNMPAccess.UserAccessMode = this._SNMPAccess.UserAccessMode;
                if (this.ModeType == ModeType.DeviceEdit)
                {
                    this.SmartConfigSet.SmartSecurity.AdminAccess.AdminUserName = this._TxtCommitAdminUserName.Value;
                    // The admin codeword stored here is the control's PasswordValue. SetValues
                    // decrypts AdminCodeword with Common.Decrypt when it loads it.
                    this.SmartConfigSet.SmartSecurity.AdminAccess.AdminCodeword = this._TxtCommitCurrentAdminPass.PasswordValue;
                }
            }
            else
            {
                this._SNMPAccess.UserAccessMode = (int)UserAccessMode.As_Config_Set;
            }


            // Community names are cleared when v1/v2 is not selected, so a v3 config never carries
            // old community strings.
            if (_RdoSnmpv1v2.Checked)
            {
                this._SNMPAccess.DiscoProtocol = (int)DiscoProtocol.SnmpV1v2;

                this._SNMPAccess.GetCommName = this._TxtGetCommunity.Value;
                this._SNMPAccess.SetCommName = this._TxtSetCommunity.Value;
                this._SNMPAccess.TrapCommName = this._TxtTrapCommunity.Value;
            }
            else
            {
                this._SNMPAccess.GetCommName = "";
                this._SNMPAccess.SetCommName = "";
                this._SNMPAccess.TrapCommName = "";
            }

            if (_RdoSnmpv3.Checked)
            {
                this._SNMPAccess.DiscoProtocol = (int)DiscoProtocol.SnmpV3;

                this._SNMPAccess.UserName = this._TxtUserName.Value;
                this._SNMPAccess.ContextName = this._TxtContextName.Value;
                this._SNMPAccess.AuthMode = int.Parse(this._DdAuthMode.DdValue.SelectedValue);
                this._SNMPAccess.Encryption = int.Parse(this._DdEncryption.DdValue.SelectedValue);

                // AccessMethod is set only when one of the radios is checked. If neither is
                // checked, the earlier value remains. Keys are copied in every v3 case, whichever
                // method is chosen.
                if (_RdoKeys.Checked)
                {
                    this._SNMPAccess.AccessMethod = SNMPConfigBase.AccessMethodValue.UseKeys;
                }
                this._SNMPAccess.AuthKey = this._TxtAuthKey.Value;
                this._SNMPAccess.PrivacyKey = this._TxtPrivacyKey.Value;

                if (_RdoPasswords.Checked)
                {
                    this._SNMPAccess.AccessMethod = SNMPConfigBase.AccessMethodValue.UseCodewords;
                }

                // The auth codeword is copied into the config only when the field or its posted
                // ctl03 value is not made entirely of '*' characters. A value such as "******" has
                // one distinct character, and that character is '*'. Such a value is the masked
                // placeholder, so the stored codeword is kept. The check tests for null or empty
                // first, so the [0] index never runs on an empty string.
                if (string.IsNullOrEmpty(_TxtAuthCodeword.Value) || _TxtAuthCodeword.Value.Distinct().Count() != 1 || _TxtAuthCodeword.Value[0] != '*' ||
                    string.IsNullOrEmpty(this.Request.Form[formIDPrefix + "ConfigSetTabCtrl1$DTabs$SNMPAccessCtrl1$_TxtAuthCodeword$ctl03"]) || this.Request.Form[formIDPrefix + "ConfigSetTabCtrl1$DTabs$SNMPAccessCtrl1$_TxtAuthCodeword$ctl03"].Distinct().Count() != 1 || this.Request.Form[formIDPrefix + "ConfigSetTabCtrl1$DTabs$SNMPAccessCtrl1$_TxtAuthCodeword$ctl03"][0] != '*')
                {
                    if (!_AddNewPrinter)
                    {
                        this._SNMPAccess.AuthCodeword = this.Request.Form[formIDPrefix + @"ConfigSetTabCtrl1$DTabs$SNMPAccessCtrl1$_TxtAuthCodeword$ctl03"] ?? string.Empty;
                    }
                    else
                    {
                        this._SNMPAccess.AuthCodeword = this._TxtAuthCodeword.PasswordValue ?? string.Empty;
                    }
                }

                // This is the same masked-placeholder test as for the auth codeword, applied to
                // the privacy codeword. Only a real edit, meaning a value that is not all '*',
                // overwrites the stored privacy codeword.
                if (string.IsNullOrEmpty(_TxtPrivacyCodeword.Value) || _TxtPrivacyCodeword.Value.Distinct().Count() != 1 || _TxtPrivacyCodeword.Value[0] != '*' ||
                    string.IsNullOrEmpty(this.Request.Form[formIDPrefix + "ConfigSetTabCtrl1$DTabs$SNMPAccessCtrl1$_TxtPrivacyCodeword$ctl03"]) || this.Request.Form[formIDPrefix + "ConfigSetTabCtrl1$DTabs$SNMPAccessCtrl1$_TxtPrivacyCodeword$ctl03"].Distinct().Count() != 1 || this.Request.Form[formIDPrefix + "ConfigSetTabCtrl1$DTabs$SNMPAccessCtrl1$_TxtPrivacyCodeword$ctl03"][0] != '*')
                {
                    if (!_AddNewPrinter)
                    {
                        this._SNMPAccess.PrivacyCodeword = this.Request.Form[formIDPrefix + @"ConfigSetTabCtrl1$DTabs$SNMPAccessCtrl1$_TxtPrivacyCodeword$ctl03"] ?? string.Empty;
                    }
                    else
                    {
                        this._SNMPAccess.PrivacyCodeword = this._TxtPrivacyCodeword.PasswordValue ?? string.Empty;
                    }
                }
            }
            else
            {
                this._SNMPAccess.UserName = "";
                this._SNMPAccess.ContextName = "";
                this._SNMPAccess.AuthKey = "";
                this._SNMPAccess.PrivacyKey = "";
                this._SNMPAccess.AccessMethod = SNMPConfigBase.AccessMethodValue.UseKeys;
                // When v3 is off, an existing printer has its codewords cleared. A new printer
                // instead keeps whatever the codeword controls hold.
                if (_AddNewPrinter == false)
                {
                    this._SNMPAccess.PrivacyCodeword = "";
                    this._SNMPAccess.AuthCodeword = "";
                }
                else
                {
                    this._SNMPAccess.AuthCodeword = this._TxtAuthCodeword.Value ?? string.Empty;
                    this._SNMPAccess.PrivacyCodeword = this._TxtPrivacyCodeword.Value ?? string.Empty;
                }
            }

            // The enablement flags are written to SmartConfigSet only for an existing printer. The
            // add-printer page never changes them.
            if (_AddNewPrinter == false)
            {
                this.SmartConfigSet.SmartSecurity.SNMPAccess.SnmpV1V2Enabled = ddlSNMPv1v2Enabled.IsEnabled;
                this.SmartConfigSet.SmartSecurity.SNMPAccess.SnmpV1V2EnabledValue = ddlSNMPv1v2Enabled.BoolValue;
                this.SmartConfigSet.SmartSecurity.SNMPAccess.SnmpV3Enabled = ddlSNMPv3Enabled.IsEnabled;
                this.SmartConfigSet.SmartSecurity.SNMPAccess.SnmpV3EnabledValue = ddlSNMPv3Enabled.BoolValue;

                this.AddToSummaryCollection(this.ddlSNMPv1v2Enabled, false, string.Empty, null, string.Empty, false);
                this.AddToSummaryCollection(this.ddlSNMPv3Enabled, false, string.Empty, null, string.Empty, false);
            }
            // The base GetValues runs after _SNMPAccess and the summary entries are complete.
            base.GetValues();
        }

        /// <summary>
        /// Determines whether this instance has errors.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has errors; otherwise, <c>false</c>.
        /// </returns>
        public override bool HasErrors()
        {
            // Apply results come from SmartConfigSet. Only failures on the three community names
            // are marked on fields, and the base class decides the return value.
            ConfigSetResults results = SmartConfigSet.SmartSecurity.SNMPAccess.ConfigSetApplyResult;
            CheckForErrors(results);
            SetResults(results);
            return base.HasErrors();
        }

        /// <summary>
        /// Checks for errors.
        /// </summary>
        /// <param name="results">The results.</param>
        private void CheckForErrors(ConfigSetResults results)
        {
            using (IEnumerator<ConfigSetResult> enumerator = results.FailedResults.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Obrefen.CWW.Discovery.ConfigSet.DeviceProperty devProp = enumerator.Current.DeviceProperty;
                    if (devProp == DeviceProperty.SNMP_ACCESS_CONTROL_GETCOMMUNITYNAME)
                    {
                        // The assignment marks the field and sets HasError to true in one step.
                        // HasError is never cleared here.
                        HasError = this._TxtGetCommunity.ShowError = true;
                    }
                    else if (devProp == DeviceProperty.SNMP_ACCESS_CONTROL_SETCOMMUNITYNAME)
                    {
                        HasError = this._TxtSetCommunity.ShowError = true;
                    }
                    else if (devProp == DeviceProperty.SNMP_ACCESS_CONTROL_TRAPCOMMUNITYNAME)
                    {
                        HasError = this._TxtTrapCommunity.ShowError = true;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the set display script
        /// </summary>
        /// <returns></returns>
        private string GetSetDisplayScript()
        {
            StringBuilder displayScript = new StringBuilder();

            displayScript.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");

            // The key inputs may not exist yet when this runs, so the script checks every 200 ms
            // and stops after it adds the class once.
            displayScript.AppendLine("var existCondition1 = setInterval(function() { ");
            displayScript.AppendLine("if ($('#" + _TxtAuthKey.ClientID + "_ctl02').length) { ");
            displayScript.AppendLine("$('#" + _TxtAuthKey.ClientID + "_ctl02').addClass('KeyStyle');");
            displayScript.AppendLine("clearInterval(existCondition1)");
            displayScript.AppendLine("} }, 200);");

            displayScript.AppendLine("var existCondition2 = setInterval(function() { ");
            displayScript.AppendLine("if ($('#" + _TxtPrivacyKey.ClientID + "_ctl02').length) { ");
            displayScript.AppendLine("$('#" + _TxtPrivacyKey.ClientID + "_ctl02').addClass('KeyStyle');");
            displayScript.AppendLine("clearInterval(existCondition2)");
            displayScript.AppendLine("} }, 200);");

            displayScript.AppendLine("function KeyLengthChange()");
            displayScript.AppendLine("{");
            // The client limits follow the auth mode: SHA1 allows 40, SHA256 allows 64, and
            // anything else allows 32. Every change clears both key boxes, so a key of the old
            // length is not kept.
            displayScript.AppendLine("     if (document.getElementById('" + _DdAuthMode.ControlID + "').value == \"" + ((int)AuthenticationValue.SHA1).ToString() + "\") //SHA1");
            displayScript.AppendLine("     {");
            displayScript.AppendLine("         document.getElementById('" + _TxtAuthKey.ControlID + "').value = '';");
            displayScript.AppendLine("         document.getElementById('" + _TxtPrivacyKey.ControlID + "').value = '';");
            displayScript.AppendLine("         document.getElementById('" + _TxtAuthKey.ControlID + "').maxLength = 40;");
            displayScript.AppendLine("         document.getElementById('" + _TxtPrivacyKey.ControlID + "').maxLength = 40;");
            displayScript.AppendLine("     }");
            // SHA256 gets a limit on the client, but OnInit lists only SHA1 and MD5, and the
            // server validator checks only those two.
            displayScript.AppendLine("     else if (document.getElementById('" + _DdAuthMode.ControlID + "').value == \"" + ((int)AuthenticationValue.SHA256).ToString() + "\") //SHA256");
            displayScript.AppendLine("     {");
            displayScript.AppendLine("         document.getElementById('" + _TxtAuthKey.ControlID + "').value = '';");
            displayScript.AppendLine("         document.getElementById('" + _TxtPrivacyKey.ControlID + "').value = '';");
            displayScript.AppendLine("         document.getElementById('" + _TxtAuthKey.ControlID + "').maxLength = 64;");
            displayScript.AppendLine("         document.getElementById('" + _TxtPrivacyKey.ControlID + "').maxLength = 64;");
            displayScript.AppendLine("     }");
            displayScript.AppendLine("     else //MD5");
            displayScript.AppendLine("     {");
            displayScript.AppendLine("         document.getElementById('" + _TxtAuthKey.ControlID + "').value = '';");
            displayScript.AppendLine("         document.getElementById('" + _TxtPrivacyKey.ControlID + "').value = '';");
            displayScript.AppendLine("         document.getElementById('" + _TxtAuthKey.ControlID + "').maxLength = 32;");
            displayScript.AppendLine("         document.getElementById('" + _TxtPrivacyKey.ControlID + "').maxLength = 32;");
            displayScript.AppendLine("     }");
            displayScript.AppendLine("}");

            displayScript.AppendLine("function KeyClick()");
            displayScript.AppendLine("{");
            displayScript.AppendLine("     if (document.getElementById('" + _RdoKeys.ClientID + "').checked = true)");
            displayScript.AppendLine("     {");
            displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthKey.ClientID + "'),true);");
            displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyKey.ClientID + "'),true);");
            displayScript.AppendLine("     document.getElementById('" + _TxtAuthCodeword.ClientID + "').value = '';");
            displayScript.AppendLine("     document.getElementById('" + _TxtPrivacyCodeword.ClientID + "').value = '';");
            displayScript.AppendLine("     document.getElementById('" + _TxtAuthCodeword.VerifyPasswordControlID + "').value = '';");
            displayScript.AppendLine("     document.getElementById('" + _TxtPrivacyCodeword.VerifyPasswordControlID + "').value = '';");
            displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.ClientID + "'),false);");
            displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.ClientID + "'),false);");
            displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.VerifyPasswordControlID + "'),false);");
            displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.VerifyPasswordControlID + "'),false);");
            if (this.ModeType == ModeType.DeviceEdit)
            {
                displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                displayScript.AppendLine("$('#MasterPage_mFr_ConfigSetTabCtrl1_DTabs_SNMPAccessCtrl1__TxtPrivacyCodeword__TxtPrivacyCodeword_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').addClass('csDisableVerifyColor');");
                displayScript.AppendLine("$('#MasterPage_mFr_ConfigSetTabCtrl1_DTabs_SNMPAccessCtrl1__TxtPrivacyCodeword__TxtPrivacyCodeword_VerifyPassLabel').addClass('csDisableVerifyColor');");
            }
            displayScript.AppendLine("     }");
            displayScript.AppendLine("}");

            displayScript.AppendLine("function PasswordClick()");
            displayScript.AppendLine("{");
            displayScript.AppendLine("     if (document.getElementById('" + _RdoPasswords.ClientID + "').checked = true)");
            displayScript.AppendLine("     {");
            displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.ClientID + "'),true);");
            displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.ClientID + "'),true);");
            displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.VerifyPasswordControlID + "'),true);");
            displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.VerifyPasswordControlID + "'),true);");
            displayScript.AppendLine("     document.getElementById('" + _TxtAuthKey.ClientID + "').value = '';");
            displayScript.AppendLine("     document.getElementById('" + _TxtPrivacyKey.ClientID + "').value = '';");
            displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthKey.ClientID + "'),false);");
            displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyKey.ClientID + "'),false);");
            if (this.ModeType == ModeType.DeviceEdit)
            {
                displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').removeClass('csDisableVerifyColor');");
                displayScript.AppendLine("$('#MasterPage_mFr_ConfigSetTabCtrl1_DTabs_SNMPAccessCtrl1__TxtPrivacyCodeword__TxtPrivacyCodeword_VerifyPassLabel').removeClass('csDisableVerifyColor');");
                displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').addClass('csEnableVerifyColor');");
                displayScript.AppendLine("$('#MasterPage_mFr_ConfigSetTabCtrl1_DTabs_SNMPAccessCtrl1__TxtPrivacyCodeword__TxtPrivacyCodeword_VerifyPassLabel').addClass('csEnableVerifyColor');");
            }
            displayScript.AppendLine("     }");
            displayScript.AppendLine("}");

            if (_ControlMode == AccessControlMode.ConfigsSet)
            {
                displayScript.AppendLine("function SetDisplay" + this.ClientID + "(ctrl)");
                displayScript.AppendLine("{");
                // SetDisplay first disables everything and then turns on what the chosen mode
                // needs. Any mode that is not 1 or 2 leaves everything disabled.
                displayScript.AppendLine("     document.getElementById('" + this._CommitTable.ClientID + "').disabled = true;");
                displayScript.AppendLine("     document.getElementById('" + _RdoSnmpv1v2.ClientID + "').disabled = true;");
                displayScript.AppendLine("     document.getElementById('" + _Snmpv1v2Table.ClientID + "').disabled = true;");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtGetCommunity.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtSetCommunity.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtTrapCommunity.ClientID + "'),false);");
                displayScript.AppendLine("     document.getElementById('" + _RdoSnmpv3.ClientID + "').disabled = true;");
                displayScript.AppendLine("     document.getElementById('" + _Snmpv3Table.ClientID + "').disabled = true;");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtUserName.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtContextName.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _DdAuthMode.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _DdEncryption.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthKey.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyKey.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.ClientID + "'),false);");
                if (this.ModeType == ModeType.DeviceEdit)
                {
                    displayScript.AppendLine("     document.getElementById('" + _TxtAuthCodeword.CheckEnabledClientID + "').checked=false");
                    displayScript.AppendLine("     document.getElementById('" + _TxtPrivacyCodeword.CheckEnabledClientID + "').checked=false");
                    displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtCommitAdminUserName.ClientID + "'),false);");
                    displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtCommitCurrentAdminPass.ClientID + "'),false);");
                    displayScript.AppendLine("$('#" + _TxtCommitCurrentAdminPass.ClientID + "__TxtCommitCurrentAdminPass_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtCommitCurrentAdminPass.ClientID + "__TxtCommitCurrentAdminPass_VerifyPassLabel').addClass('csDisableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').addClass('csDisableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').addClass('csDisableVerifyColor');");
                }

                // Mode 1 re-enables the tables, selects v1/v2 and disables the access method
                // radios. Switching modes therefore always lands on v1/v2.
                displayScript.AppendLine("     if(ctrl.getAttribute('itemValue') == \"1\")");
                displayScript.AppendLine("     {");
                displayScript.AppendLine("         document.getElementById('" + this._CommitTable.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + _Snmpv1v2Table.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + _RdoSnmpv1v2.ClientID + "').checked = true;");
                displayScript.AppendLine("         document.getElementById('" + _Snmpv3Table.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + _RdoSnmpv3.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + _RdoSnmpv1v2.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + _RdoSnmpv3.ClientID + "').checked = false;");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtGetCommunity.ClientID + "'),true);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtSetCommunity.ClientID + "'),true);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtTrapCommunity.ClientID + "'),true);");
                displayScript.AppendLine("         document.getElementById('" + _RdoKeys.ClientID + "').disabled = true;");
                displayScript.AppendLine("         document.getElementById('" + _RdoPasswords.ClientID + "').disabled = true;");
                displayScript.AppendLine("     }");

                displayScript.AppendLine("     else if(ctrl.getAttribute('itemValue') == \"2\")");
                displayScript.AppendLine("     {");
                displayScript.AppendLine("         document.getElementById('" + this._CommitTable.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + _Snmpv1v2Table.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + _RdoSnmpv3.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + _Snmpv3Table.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + _RdoSnmpv3.ClientID + "').checked = false;");
                displayScript.AppendLine("         document.getElementById('" + _RdoSnmpv1v2.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + _RdoSnmpv1v2.ClientID + "').checked = true;");
                displayScript.AppendLine("         document.getElementById('" + _RdoKeys.ClientID + "').disabled = true;");
                displayScript.AppendLine("         document.getElementById('" + _RdoPasswords.ClientID + "').disabled = true;");
                // The auto/specific radios are written into the script only when they are visible.
                // Otherwise document.getElementById would return null at run time.
                if (this._RdoAuto.Visible == true)
                {
                    displayScript.AppendLine("         document.getElementById('" + _RdoAuto.ClientID + "').disabled = false;");
                    displayScript.AppendLine("         document.getElementById('" + _RdoSpecific.ClientID + "').disabled = false;");
                }
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtGetCommunity.ClientID + "'),true);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtSetCommunity.ClientID + "'),true);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtTrapCommunity.ClientID + "'),true);");
                if (this.ModeType == ModeType.DeviceEdit)
                {
                    // This is a literal client id. It matches only when the control is named
                    // SNMPAccessCtrl1 inside ConfigSetTabCtrl1 under the master page.
                    displayScript.AppendLine("document.getElementById('MasterPage_mFr_ConfigSetTabCtrl1_DTabs_SNMPAccessCtrl1__RdoAuto').checked =true;");
                }
                displayScript.AppendLine("     }");

                displayScript.AppendLine("     if(ctrl.getAttribute('itemValue') == \"1\" || ctrl.getAttribute('itemValue') == \"0\")");
                displayScript.AppendLine("     {");
                if (this.ModeType == ModeType.DeviceEdit && this._RdoAuto.Visible == true)
                {
                    displayScript.AppendLine("         document.getElementById('" + _RdoAuto.ClientID + "').disabled = true;");
                    displayScript.AppendLine("         document.getElementById('" + _RdoSpecific.ClientID + "').disabled = true;");
                }
                displayScript.AppendLine("     }");

                displayScript.AppendLine("}");

                displayScript.AppendLine("function EnableForV1V2()");
                displayScript.AppendLine("{");

                displayScript.AppendLine("document.getElementById('" + _RdoKeys.ClientID + "').disabled = true;");
                displayScript.AppendLine("document.getElementById('" + _RdoPasswords.ClientID + "').disabled = true;");

                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtUserName.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtContextName.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _DdAuthMode.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _DdEncryption.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthKey.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyKey.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.ClientID + "'),false);");
                if (this.ModeType == ModeType.DeviceEdit)
                {
                    displayScript.AppendLine("     document.getElementById('" + _TxtAuthCodeword.CheckEnabledClientID + "').checked=false");
                    displayScript.AppendLine("     document.getElementById('" + _TxtPrivacyCodeword.CheckEnabledClientID + "').checked=false");
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').addClass('csDisableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').addClass('csDisableVerifyColor');");
                }

                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtGetCommunity.ClientID + "'),true);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtSetCommunity.ClientID + "'),true);");
                // The trap community is touched only when it is rendered. In add-new-printer mode
                // it is hidden and has no element.
                if (_TxtTrapCommunity.Visible)
                {
                    displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtTrapCommunity.ClientID + "'),true);");
                }

                displayScript.AppendLine("}");

                displayScript.AppendLine("function EnableForV3()");
                displayScript.AppendLine("{");
                displayScript.AppendLine("document.getElementById('" + _RdoPasswords.ClientID + "').disabled = false;");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtGetCommunity.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtSetCommunity.ClientID + "'),false);");
                if (_TxtTrapCommunity.Visible)
                {
                    displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtTrapCommunity.ClientID + "'),false);");
                }

                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtUserName.ClientID + "'),true);   ");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtContextName.ClientID + "'),true);");
                displayScript.AppendLine("     document.getElementById('" + _RdoKeys.ClientID + "').disabled = false;");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _DdAuthMode.ClientID + "'),true);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _DdEncryption.ClientID + "'),true);");
                displayScript.AppendLine("     if (document.getElementById('" + _RdoKeys.ClientID + "').checked)");
                displayScript.AppendLine("     {");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthKey.ClientID + "'),true);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyKey.ClientID + "'),true);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.ClientID + "'),false);");
                if (this.ModeType == ModeType.DeviceEdit)
                {
                    displayScript.AppendLine("     document.getElementById('" + _TxtAuthCodeword.CheckEnabledClientID + "').checked=false");
                    displayScript.AppendLine("     document.getElementById('" + _TxtPrivacyCodeword.CheckEnabledClientID + "').checked=false");
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').addClass('csDisableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').addClass('csDisableVerifyColor');");
                }
                displayScript.AppendLine("     }");
                displayScript.AppendLine("     else");
                displayScript.AppendLine("     {");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.ClientID + "'),true);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.ClientID + "'),true);");
                displayScript.AppendLine("     document.getElementById('" + _TxtAuthCodeword.CheckEnabledClientID + "').checked=true");
                displayScript.AppendLine("     document.getElementById('" + _TxtPrivacyCodeword.CheckEnabledClientID + "').checked=true");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.VerifyPasswordControlID + "'),true);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.VerifyPasswordControlID + "'),true);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthKey.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyKey.ClientID + "'),false);");
                if (this.ModeType == ModeType.DeviceEdit)
                {
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').removeClass('csDisableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').removeClass('csDisableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').addClass('csEnableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').addClass('csEnableVerifyColor');");
                }
                displayScript.AppendLine("     }");
                // Commit turns off the context name and the keys option even after v3 enabled
                // them, so that the server rules and the client state agree.
                displayScript.AppendLine("     if (document.getElementById('" + _RdoCommitSettings.ClientID + "').checked)");
                displayScript.AppendLine("     {");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtContextName.ClientID + "'),false);");
                displayScript.AppendLine("     document.getElementById('" + _RdoKeys.ClientID + "').disabled = true;");
                displayScript.AppendLine("     }");

                displayScript.AppendLine("}");

            }
            displayScript.AppendLine("function SnmpV1V2(ctrl)");
            displayScript.AppendLine("{ ");
            // If one enablement checkbox is unchecked, its dropdown is set to 1 and the other
            // protocol's checkbox and dropdown are switched off. Checking it again turns the other
            // back on.
            displayScript.AppendLine("if(!document.getElementById('" + this.ddlSNMPv1v2Enabled.ClientID + "_ddlSNMPv1v2Enabled_chkEnabled').checked)");
            displayScript.AppendLine("     {");
            displayScript.AppendLine("         document.getElementById('" + this.ddlSNMPv1v2Enabled.ClientID + "_ddlSNMPv1v2Enabled_DdValue').value =1;");
            displayScript.AppendLine("         document.getElementById('" + this.ddlSNMPv3Enabled.ClientID + "_ddlSNMPv3Enabled_chkEnabled').checked=false");
            displayScript.AppendLine("         document.getElementById('" + this.ddlSNMPv3Enabled.ClientID + "_ddlSNMPv3Enabled_DdValue').disabled=true");
            displayScript.AppendLine("     }");
            displayScript.AppendLine("else {");
            displayScript.AppendLine("         document.getElementById('" + this.ddlSNMPv3Enabled.ClientID + "_ddlSNMPv3Enabled_chkEnabled').checked=true");
            displayScript.AppendLine("         document.getElementById('" + this.ddlSNMPv3Enabled.ClientID + "_ddlSNMPv3Enabled_DdValue').disabled=false");
            displayScript.AppendLine("     }");
            displayScript.AppendLine("}");
            displayScript.AppendLine("function SnmpV3(ctrl)");
            displayScript.AppendLine("{");
            displayScript.AppendLine("if(!document.getElementById('" + this.ddlSNMPv3Enabled.ClientID + "_ddlSNMPv3Enabled_chkEnabled').checked)");
            displayScript.AppendLine("     {");
            displayScript.AppendLine("         document.getElementById('" + this.ddlSNMPv3Enabled.ClientID + "_ddlSNMPv3Enabled_DdValue').value =1;");
            displayScript.AppendLine("         document.getElementById('" + this.ddlSNMPv1v2Enabled.ClientID + "_ddlSNMPv1v2Enabled_chkEnabled').checked=false");
            displayScript.AppendLine("         document.getElementById('" + this.ddlSNMPv1v2Enabled.ClientID + "_ddlSNMPv1v2Enabled_DdValue').disabled=true");
            displayScript.AppendLine("     }");
            displayScript.AppendLine("else {");
            displayScript.AppendLine("         document.getElementById('" + this.ddlSNMPv1v2Enabled.ClientID + "_ddlSNMPv1v2Enabled_chkEnabled').checked=true");
            displayScript.AppendLine("         document.getElementById('" + this.ddlSNMPv1v2Enabled.ClientID + "_ddlSNMPv1v2Enabled_DdValue').disabled=false");
            displayScript.AppendLine("     }");
            displayScript.AppendLine("}");
            displayScript.AppendLine("</script>");

            return displayScript.ToString();
        }


        /// <summary>
        /// Gets the automatic script.
        /// </summary>
        /// <returns></returns>
        private string GetAutoScript()
        {
            StringBuilder autoScript = new StringBuilder();

            autoScript.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");

            // currentpwd is a page-wide variable that every instance shares. It holds the last
            // password cleared by a switch to Specific.
            autoScript.AppendLine("var currentpwd = '';");
            autoScript.AppendLine("function MethodAuto" + this.ClientID + "(flg)");
            autoScript.AppendLine("{");
            // A true flag (Auto) restores the password saved in currentpwd and disables the admin
            // fields. A false flag (Specific) saves the current value, clears both boxes, and
            // enables the fields for entry.
            autoScript.AppendLine(" if (flg) {");
            autoScript.AppendLine(" document.getElementById('" + this._TxtCommitCurrentAdminPass.ClientID + "_ctl03').value = currentpwd; ");
            autoScript.AppendLine("document.getElementById('" + this._TxtCommitCurrentAdminPass.ClientID + "__TxtCommitCurrentAdminPass_VerPass').value = currentpwd;");
            autoScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + this._TxtCommitAdminUserName.ClientID + "'),false);");
            autoScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + this._TxtCommitCurrentAdminPass.ClientID + "'),false);");
            autoScript.AppendLine("$('#" + this._TxtCommitCurrentAdminPass.ClientID + "__TxtCommitCurrentAdminPass_VerifyPassLabel').removeClass('csEnableVerifyColor');");
            autoScript.AppendLine("$('#" + this._TxtCommitCurrentAdminPass.ClientID + "__TxtCommitCurrentAdminPass_VerifyPassLabel').addClass('csDisableVerifyColor');");
            autoScript.AppendLine(" }");
            autoScript.AppendLine("else {");
            autoScript.AppendLine("currentpwd = document.getElementById('" + this._TxtCommitCurrentAdminPass.ClientID + "_ctl03').value;");
            autoScript.AppendLine(" document.getElementById('" + this._TxtCommitCurrentAdminPass.ClientID + "_ctl03').value =''");
            autoScript.AppendLine(" document.getElementById('" + this._TxtCommitCurrentAdminPass.ClientID + "__TxtCommitCurrentAdminPass_VerPass').value = '';");
            autoScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + this._TxtCommitAdminUserName.ClientID + "'),true);");
            autoScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + this._TxtCommitCurrentAdminPass.ClientID + "'),true);");
            autoScript.AppendLine("$('#" + this._TxtCommitCurrentAdminPass.ClientID + "__TxtCommitCurrentAdminPass_VerifyPassLabel').removeClass('csDisableVerifyColor');");
            autoScript.AppendLine("$('#" + this._TxtCommitCurrentAdminPass.ClientID + "__TxtCommitCurrentAdminPass_VerifyPassLabel').addClass('csEnableVerifyColor');");
            autoScript.AppendLine(" }");
            autoScript.AppendLine("}");

            autoScript.AppendLine("</script>");

            return autoScript.ToString();

        }

        /// <summary>
        /// Gets the JavaScript and which can be registered to check for inbuilt conditions or validation using Invoke Method
        /// </summary>
        /// <returns>Returns parameter-less methods</returns>
        private string NavigateToSNMP_SubTabGroup()
        {
            StringBuilder navigateToSubTabGroup = new StringBuilder();
            navigateToSubTabGroup.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            navigateToSubTabGroup.AppendLine("function NavigateToSNMP()");
            navigateToSubTabGroup.AppendLine("{");

            // The SelectedSubTabGroup value from the query string picks the box to scroll to. '1'
            // is enablement, '2' is access, and any other value does nothing.
            navigateToSubTabGroup.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup');");
            navigateToSubTabGroup.AppendLine(" switch (SelectedSubTabGroup)");
            navigateToSubTabGroup.AppendLine("{ ");
            navigateToSubTabGroup.AppendLine(" case '1':");
            navigateToSubTabGroup.AppendLine("if(document.getElementById('" + this.snmpEnablementBox.ClientID + "' ) != null) ");
            navigateToSubTabGroup.AppendLine("{ ");
            // The two-second delay gives the tab content time to render before the anchor jump.
            navigateToSubTabGroup.AppendLine("setTimeout(function() { window.location.hash = '#" + this.snmpEnablementBox.ClientID + "'; }, 2000); ");
            navigateToSubTabGroup.AppendLine("}");
            navigateToSubTabGroup.AppendLine("  return ");
            navigateToSubTabGroup.AppendLine(" case '2':");
            navigateToSubTabGroup.AppendLine("if(document.getElementById('" + this.snmpAccessBox.ClientID + "' ) != null) ");
            navigateToSubTabGroup.AppendLine("{ ");
            navigateToSubTabGroup.AppendLine("setTimeout(function() { window.location.hash = '#" + this.snmpAccessBox.ClientID + "'; }, 2000); ");
            navigateToSubTabGroup.AppendLine("}");
            navigateToSubTabGroup.AppendLine("  return; ");
            navigateToSubTabGroup.AppendLine(" default:");
            navigateToSubTabGroup.AppendLine("return; ");
            navigateToSubTabGroup.AppendLine("}");

            navigateToSubTabGroup.AppendLine("}");
            navigateToSubTabGroup.AppendLine("</script>");
            return navigateToSubTabGroup.ToString();
        }

        /// <summary>
        /// Gets the set display loading page script.
        /// </summary>
        /// <returns></returns>
        private string GetSetDisplayLoadingPageScript()
        {
            StringBuilder displayScript = new StringBuilder();

            displayScript.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");

            if (_ControlMode == AccessControlMode.ConfigsSet)
            {
                displayScript.AppendLine("if (window.attachEvent) ");
                displayScript.AppendLine("{");
                // The handler is called at once while the listener is being added, so the display
                // is set when this script runs, not on the load event.
                displayScript.AppendLine("window.attachEvent('onload', SetDisplayLoading" + this.ClientID + "(document.getElementById('" + this._RdoUseNewSettings.ClientID + "')));");
                displayScript.AppendLine(" }");
                displayScript.AppendLine("else if (window.addEventListener) ");
                displayScript.AppendLine(" {");
                displayScript.AppendLine(" window.addEventListener('load',  SetDisplayLoading" + this.ClientID + "(document.getElementById('" + this._RdoUseNewSettings.ClientID + "')), false);");
                displayScript.AppendLine("}");
                displayScript.AppendLine(" else ");
                displayScript.AppendLine(" {");
                displayScript.AppendLine(" document.addEventListener('load',  SetDisplayLoading" + this.ClientID + "(document.getElementById('" + this._RdoUseNewSettings.ClientID + "')), false);");
                displayScript.AppendLine("} ");
                displayScript.AppendLine("function SetDisplayLoading" + this.ClientID + "(ctrl)");
                displayScript.AppendLine("{");
                displayScript.AppendLine("     if(document.getElementById('" + this._RdoNoChange.ClientID + "').checked)");
                displayScript.AppendLine("     {");
                displayScript.AppendLine("         document.getElementById('" + this._CommitTable.ClientID + "').disabled = true;");
                displayScript.AppendLine("         document.getElementById('" + _Snmpv1v2Table.ClientID + "').disabled = true;");
                // The v3 table is looked up every 200 ms until it exists, and then it is disabled
                // once.
                displayScript.AppendLine("var existCondition1 = setInterval(function() { ");
                displayScript.AppendLine("if ($('#" + _Snmpv3Table.ClientID + "').length) { ");
                displayScript.AppendLine("$('#" + _Snmpv3Table.ClientID + "').prop( 'disabled', true );");
                displayScript.AppendLine("clearInterval(existCondition1)");
                displayScript.AppendLine("} }, 200);");
                displayScript.AppendLine("         document.getElementById('" + _RdoSnmpv3.ClientID + "').disabled = true;");
                displayScript.AppendLine("         document.getElementById('" + _RdoSnmpv1v2.ClientID + "').disabled = true;");
                displayScript.AppendLine("         document.getElementById('" + _RdoKeys.ClientID + "').disabled = true;");
                displayScript.AppendLine("         document.getElementById('" + _RdoPasswords.ClientID + "').disabled = true;");
                if (this._RdoAuto.Visible == true)
                {
                    displayScript.AppendLine("         document.getElementById('" + _RdoAuto.ClientID + "').disabled = true;");
                    displayScript.AppendLine("         document.getElementById('" + _RdoSpecific.ClientID + "').disabled = true;");
                }
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtGetCommunity.ClientID + "'),false);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtSetCommunity.ClientID + "'),false);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtTrapCommunity.ClientID + "'),false);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtCommitAdminUserName.ClientID + "'),false);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtCommitCurrentAdminPass.ClientID + "'),false);");
                displayScript.AppendLine("$('#" + this._TxtCommitCurrentAdminPass.ClientID + "__TxtCommitCurrentAdminPass_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                displayScript.AppendLine("$('#" + this._TxtCommitCurrentAdminPass.ClientID + "__TxtCommitCurrentAdminPass_VerifyPassLabel').addClass('csDisableVerifyColor');");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtUserName.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtContextName.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _DdAuthMode.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _DdEncryption.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthKey.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyKey.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.ClientID + "'),false);");
                if (this.ModeType == ModeType.DeviceEdit)
                {
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').addClass('csDisableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').addClass('csDisableVerifyColor');");
                }
                displayScript.AppendLine("     }");
                displayScript.AppendLine("     else if(document.getElementById('" + this._RdoUseNewSettings.ClientID + "').checked)");
                displayScript.AppendLine("     {");
                displayScript.AppendLine("         document.getElementById('" + _RdoSnmpv3.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + _RdoSnmpv1v2.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + _RdoKeys.ClientID + "').disabled = true;");
                displayScript.AppendLine("         document.getElementById('" + _TxtContextName.ClientID + "').disabled = true;");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtCommitAdminUserName.ClientID + "'),false);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtCommitCurrentAdminPass.ClientID + "'),false);");
                displayScript.AppendLine("$('#" + this._TxtCommitCurrentAdminPass.ClientID + "__TxtCommitCurrentAdminPass_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                displayScript.AppendLine("$('#" + this._TxtCommitCurrentAdminPass.ClientID + "__TxtCommitCurrentAdminPass_VerifyPassLabel').addClass('csDisableVerifyColor');");
                displayScript.AppendLine("     if (document.getElementById('" + _RdoSnmpv1v2.ClientID + "').checked)");
                displayScript.AppendLine("     {");
                displayScript.AppendLine("         document.getElementById('" + this._CommitTable.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + this._Snmpv1v2Table.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + this._Snmpv3Table.ClientID + "').disabled = false;");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtGetCommunity.ClientID + "'),true);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtSetCommunity.ClientID + "'),true);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtTrapCommunity.ClientID + "'),true);");
                displayScript.AppendLine("         document.getElementById('" + _RdoKeys.ClientID + "').disabled = true;");
                displayScript.AppendLine("         document.getElementById('" + _RdoPasswords.ClientID + "').disabled = true;");
                if (this._RdoAuto.Visible == true)
                {
                    displayScript.AppendLine("         document.getElementById('" + _RdoAuto.ClientID + "').disabled = true;");
                    displayScript.AppendLine("         document.getElementById('" + _RdoSpecific.ClientID + "').disabled = true;");
                }
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtUserName.ClientID + "'),false);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtContextName.ClientID + "'),false);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _DdAuthMode.ClientID + "'),false);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _DdEncryption.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.VerifyPasswordControlID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.VerifyPasswordControlID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthKey.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyKey.ClientID + "'),false);");
                if (this.ModeType == ModeType.DeviceEdit)
                {
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').addClass('csDisableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').addClass('csDisableVerifyColor');");
                }
                displayScript.AppendLine("     }");
                displayScript.AppendLine("     else if (document.getElementById('" + _RdoSnmpv3.ClientID + "').checked)");
                displayScript.AppendLine("     {");
                displayScript.AppendLine("         document.getElementById('" + this._CommitTable.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + this._Snmpv1v2Table.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + this._Snmpv3Table.ClientID + "').disabled = false;");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtGetCommunity.ClientID + "'),false);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtSetCommunity.ClientID + "'),false);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtTrapCommunity.ClientID + "'),false);");
                displayScript.AppendLine("         document.getElementById('" + _RdoKeys.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + _RdoPasswords.ClientID + "').disabled = false;");
                displayScript.AppendLine("     if (document.getElementById('" + _RdoUseNewSettings.ClientID + "').checked)");
                displayScript.AppendLine("     {");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtContextName.ClientID + "'),true);");
                displayScript.AppendLine("     }");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _DdAuthMode.ClientID + "'),true);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _DdEncryption.ClientID + "'),true);");
                displayScript.AppendLine("     if (document.getElementById('" + _RdoKeys.ClientID + "').checked)");
                displayScript.AppendLine("     {");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthKey.ClientID + "'),true);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyKey.ClientID + "'),true);");
                displayScript.AppendLine("     document.getElementById('" + _TxtAuthCodeword.ClientID + "').value = '';");
                displayScript.AppendLine("     document.getElementById('" + _TxtPrivacyCodeword.ClientID + "').value = '';");
                displayScript.AppendLine("     document.getElementById('" + _TxtAuthCodeword.VerifyPasswordControlID + "').value = '';");
                displayScript.AppendLine("     document.getElementById('" + _TxtPrivacyCodeword.VerifyPasswordControlID + "').value = '';");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.VerifyPasswordControlID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.VerifyPasswordControlID + "'),false);");
                if (this.ModeType == ModeType.DeviceEdit)
                {
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').addClass('csDisableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').addClass('csDisableVerifyColor');");
                }
                displayScript.AppendLine("     }");
                displayScript.AppendLine("     else if (document.getElementById('" + _RdoPasswords.ClientID + "').checked)");
                displayScript.AppendLine("     {");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.ClientID + "'),true);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.ClientID + "'),true);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.VerifyPasswordControlID + "'),true);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.VerifyPasswordControlID + "'),true);");
                displayScript.AppendLine("     document.getElementById('" + _TxtAuthKey.ClientID + "').value = '';");
                displayScript.AppendLine("     document.getElementById('" + _TxtPrivacyKey.ClientID + "').value = '';");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthKey.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyKey.ClientID + "'),false);");
                if (this.ModeType == ModeType.DeviceEdit)
                {
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').removeClass('csDisableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').removeClass('csDisableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').addClass('csEnableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').addClass('csEnableVerifyColor');");
                }
                displayScript.AppendLine("     }");
                displayScript.AppendLine("     }");
                displayScript.AppendLine("     }");
                displayScript.AppendLine("     else if(document.getElementById('" + this._RdoCommitSettings.ClientID + "').checked)");
                displayScript.AppendLine("     {");
                displayScript.AppendLine("         document.getElementById('" + this._CommitTable.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + this._Snmpv1v2Table.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + this._Snmpv3Table.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + this._RdoSnmpv3.ClientID + "').disabled = false;");
                if (this._RdoAuto.Visible == true)
                {
                    displayScript.AppendLine("         document.getElementById('" + _RdoAuto.ClientID + "').disabled = false;");
                    displayScript.AppendLine("         document.getElementById('" + _RdoSpecific.ClientID + "').disabled = false;");
                }
                // The auto check is written only outside config-set edit, because _RdoAuto is set
                // up only in device edit.
                if (ModeType != ModeType.ConfigSetEdit)
                {
                    displayScript.AppendLine("         if (document.getElementById('" + this._RdoAuto.ClientID + "').checked)");
                    displayScript.AppendLine("     {");
                    displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + this._TxtCommitAdminUserName.ClientID + "'),false);");
                    displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + this._TxtCommitCurrentAdminPass.ClientID + "'),false);");
                    displayScript.AppendLine("$('#" + this._TxtCommitCurrentAdminPass.ClientID + "__TxtCommitCurrentAdminPass_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                    displayScript.AppendLine("$('#" + this._TxtCommitCurrentAdminPass.ClientID + "__TxtCommitCurrentAdminPass_VerifyPassLabel').addClass('csDisableVerifyColor');");
                    displayScript.AppendLine("     }");
                }
                displayScript.AppendLine("     document.getElementById('" + _RdoKeys.ClientID + "').disabled = true;");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _RdoKeys.ClientID + "'),false);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtUserName.ClientID + "'),true);");
                displayScript.AppendLine("     if (document.getElementById('" + _RdoUseNewSettings.ClientID + "').checked)");
                displayScript.AppendLine("     {");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtContextName.ClientID + "'),true);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _RdoKeys.ClientID + "'),true);");
                displayScript.AppendLine("     }");
                // The context name is disabled again after the use-new-settings check. Under
                // commit it always ends up disabled.
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtContextName.ClientID + "'),false);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _DdAuthMode.ClientID + "'),true);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _DdEncryption.ClientID + "'),true);");
                displayScript.AppendLine("     if (document.getElementById('" + _RdoSnmpv1v2.ClientID + "').checked)");
                displayScript.AppendLine("     {");
                displayScript.AppendLine("         document.getElementById('" + this._CommitTable.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + _Snmpv1v2Table.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + _Snmpv3Table.ClientID + "').disabled = false;");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtGetCommunity.ClientID + "'),true);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtSetCommunity.ClientID + "'),true);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtTrapCommunity.ClientID + "'),true);");
                displayScript.AppendLine("         document.getElementById('" + _RdoKeys.ClientID + "').disabled = true;");
                displayScript.AppendLine("         document.getElementById('" + _RdoPasswords.ClientID + "').disabled = true;");
                if (this._RdoAuto.Visible == true)
                {
                    displayScript.AppendLine("         document.getElementById('" + _RdoAuto.ClientID + "').disabled = true;");
                    displayScript.AppendLine("         document.getElementById('" + _RdoSpecific.ClientID + "').disabled = true;");
                }
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtUserName.ClientID + "'),false);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtContextName.ClientID + "'),false);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _DdAuthMode.ClientID + "'),false);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _DdEncryption.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.VerifyPasswordControlID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.VerifyPasswordControlID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthKey.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyKey.ClientID + "'),false);");
                if (this.ModeType == ModeType.DeviceEdit)
                {
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').addClass('csDisableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').addClass('csDisableVerifyColor');");
                }
                displayScript.AppendLine("     }");
                displayScript.AppendLine("     else if (document.getElementById('" + _RdoSnmpv3.ClientID + "').checked)");
                displayScript.AppendLine("     {");
                displayScript.AppendLine("         document.getElementById('" + this._CommitTable.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + this._Snmpv1v2Table.ClientID + "').disabled = false;");
                displayScript.AppendLine("         document.getElementById('" + this._Snmpv3Table.ClientID + "').disabled = false;");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtGetCommunity.ClientID + "'),false);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtSetCommunity.ClientID + "'),false);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtTrapCommunity.ClientID + "'),false);");
                displayScript.AppendLine("         document.getElementById('" + _RdoPasswords.ClientID + "').disabled = false;");
                displayScript.AppendLine("     if (document.getElementById('" + _RdoUseNewSettings.ClientID + "').checked)");
                displayScript.AppendLine("     {");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _TxtContextName.ClientID + "'),true);");
                displayScript.AppendLine("     }");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _DdAuthMode.ClientID + "'),true);");
                displayScript.AppendLine("         EnableConfigSetItemCtrl(document.getElementById('" + _DdEncryption.ClientID + "'),true);");
                displayScript.AppendLine("     if (document.getElementById('" + _RdoKeys.ClientID + "').checked)");
                displayScript.AppendLine("     {");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthKey.ClientID + "'),true);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyKey.ClientID + "'),true);");
                displayScript.AppendLine("     document.getElementById('" + _TxtAuthCodeword.ClientID + "').value = '';");
                displayScript.AppendLine("     document.getElementById('" + _TxtPrivacyCodeword.ClientID + "').value = '';");
                displayScript.AppendLine("     document.getElementById('" + _TxtAuthCodeword.VerifyPasswordControlID + "').value = '';");
                displayScript.AppendLine("     document.getElementById('" + _TxtPrivacyCodeword.VerifyPasswordControlID + "').value = '';");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.VerifyPasswordControlID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.VerifyPasswordControlID + "'),false);");
                if (this.ModeType == ModeType.DeviceEdit)
                {
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').removeClass('csEnableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').addClass('csDisableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').addClass('csDisableVerifyColor');");
                }
                displayScript.AppendLine("     }");
                displayScript.AppendLine("     else if (document.getElementById('" + _RdoPasswords.ClientID + "').checked)");
                displayScript.AppendLine("     {");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.ClientID + "'),true);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.ClientID + "'),true);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthCodeword.VerifyPasswordControlID + "'),true);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyCodeword.VerifyPasswordControlID + "'),true);");
                displayScript.AppendLine("     document.getElementById('" + _TxtAuthKey.ClientID + "').value = '';");
                displayScript.AppendLine("     document.getElementById('" + _TxtPrivacyKey.ClientID + "').value = '';");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtAuthKey.ClientID + "'),false);");
                displayScript.AppendLine("     EnableConfigSetItemCtrl(document.getElementById('" + _TxtPrivacyKey.ClientID + "'),false);");
                if (this.ModeType == ModeType.DeviceEdit)
                {
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').removeClass('csDisableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').removeClass('csDisableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtAuthCodeword.ClientID + "__TxtAuthCodeword_VerifyPassLabel').addClass('csEnableVerifyColor');");
                    displayScript.AppendLine("$('#" + _TxtPrivacyCodeword.ClientID + "__TxtPrivacyCodeword_VerifyPassLabel').addClass('csEnableVerifyColor');");
                }
                displayScript.AppendLine("     }");
                displayScript.AppendLine("     }");
                if (this.ModeType == ModeType.DeviceEdit)
                {
                    displayScript.AppendLine("document.getElementById('MasterPage_mFr_ConfigSetTabCtrl1_DTabs_SNMPAccessCtrl1__RdoAuto').checked =true;");
                }
                displayScript.AppendLine("     }");
                displayScript.AppendLine("}");
            }
            displayScript.AppendLine("</script>");

            return displayScript.ToString();
        }

        /// <summary>
        /// This block calls SnmpV1V2 and SnmpV3, so it must run after GetSetDisplayScript has
        /// defined them. It is registered as a startup script, while they are in a script block.
        /// </summary>
        private string SetDefaultToYes()
        {
            StringBuilder defaultschmeString = new StringBuilder();

            defaultschmeString.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            defaultschmeString.AppendLine("SnmpV1V2(this);");
            defaultschmeString.AppendLine("SnmpV3(this);");
            defaultschmeString.AppendLine("</script>");

            return defaultschmeString.ToString();
        }
        #endregion

        /// <summary>
        /// The mode in which the access control is used.
        /// </summary>
        public enum AccessControlMode : int
        {
            /// <summary>
            /// These values select the layout in OnInit and the scripts in GetSetDisplayScript.
            /// </summary>
            ConfigsSet = 1,
            ConfigSetTask = 2,
        }
    }
}
