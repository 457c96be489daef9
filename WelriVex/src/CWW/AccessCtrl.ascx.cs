//-----------------------------------------------------------------------
// <summary>
//  This module implements access control based configuration set control
// </summary>
//-----------------------------------------------------------------------

namespace Obrefen.CWW
{
    using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
    using Obrefen.Gardetra.WidgetsServerControls;
    using System;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.Controls;
    using Obrefen.CWW.Discovery.ConfigSet;

    /// <summary>
    /// Class which implements access control configuration set UI.
    /// </summary>
    public class Devices_ConfigSets_Security_AccessControl_AccessCtrl : CWWConfigSetBaseCtrl
    {
        #region Controls

        protected BoundBox boxAuthReq;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected Table Table1;
        protected ConfigSetItemCtrl _DdIPsecEnablement;
        protected Devices_ConfigSets_Security_AccessControl_NetAccessCtrl NetAccessCtrl1;
        protected BoundBox boxUserDataEncrypt;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected Table NetAccessTable;
        protected ConfigSetItemCtrl _DdFIPS140;
        protected ConfigSetItemCtrl _DdUserDataEncrypt;
        protected ConfigSetItemCtrl _DdIncludeTLS;
        protected StyledImage _ImgTLS13Tooltip;
        protected ConfigSetItemCtrl _TLSEncryptionLevelCustom;
        protected Panel _TLSEncryptionSelectionControls;
        protected HiddenField _TLSEncryptionSelected;
        protected Button _TLS0;
        protected Button _TLS1;
        protected Button _TLS2;
        protected Button _TLS3;
        protected ConfigSetItemCtrl _TLSHashCustom;
        protected Panel _TLSHashSelectionControls;
        protected HiddenField _TLSHashSelected;
        protected Button _SHA1;
        protected Button _SHA256;
        protected BoundBox AccessBox;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected Table AccessListTable;
        protected StyledLabel _LblTCPIP;
        protected Devices_ConfigSets_Security_AccessControl_RestrictionCtrl _TcpRestrictionCtrl;
        protected StyledLabel StyledLabel1;
        protected Devices_ConfigSets_Security_AccessControl_RestrictionCtrl _SnmpRestrictionCtrl;
        protected StyledLabel StyledLabel2;
        protected Devices_ConfigSets_Security_AccessControl_RestrictionCtrl _HttpRestrictionCtrl;
        protected StyledLabel StyledLabel3;
        protected Devices_ConfigSets_Security_AccessControl_RestrictionCtrl _LprRestrictionCtrl;
        protected StyledLabel StyledLabel4;
        protected Devices_ConfigSets_Security_AccessControl_RestrictionCtrl _Port9100RestrictionCtrl;
        protected BoundBox_Foot footMain;
        protected BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected BoundBox_Foot_Note noteOne;

        #endregion

        #region Protected Members

        /// <summary>
        /// Sets the HiddenField values and adds the corresponding ConfigSetItemCtrl to the Panel
        /// </summary>
        /// <param name="e">An EventArgs instance</param>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // An empty hidden field becomes "-1" so that the later Convert.ToInt32 calls in
            // SetValues and GetValues never see an empty string. "-1" is also the Invalid value
            // the client script uses for "no level chosen". A value posted back is kept as it is.
            _TLSEncryptionSelected.Value = string.IsNullOrEmpty(_TLSEncryptionSelected.Value) ? "-1" : _TLSEncryptionSelected.Value;
            // The button panel goes inside the custom item so that its enable checkbox and its
            // buttons render as one setting. OnPreRender and the client script both look up the
            // panel by its ClientID there.
            _TLSEncryptionLevelCustom.AddCtrlToCustomControl(_TLSEncryptionSelectionControls);

            _ImgTLS13Tooltip.ToolTip = "SDE_ENABLING_WILL_INCLUDE";

            _SHA1.Text = getString("SDE_SHA1");
            _SHA256.Text = getString("SDE_SHA256");

            // Same "-1" default as the encryption field, for the same reasons.
            _TLSHashSelected.Value = string.IsNullOrEmpty(_TLSHashSelected.Value) ? "-1" : _TLSHashSelected.Value;
            _TLSHashCustom.AddCtrlToCustomControl(_TLSHashSelectionControls);

            // When the Include TLS 1.3 choice changes, the TLS 1.3 button is re-evaluated. Passing
            // true lets the script drop a TLS 1.3 selection back to the TLS 1.0 default when TLS
            // 1.3 is excluded.
            _DdIncludeTLS.AddControlAttrib("onchange", "EnableDisableTLS3Button(true)");
            _DdIncludeTLS.AddCtrlToLabel(_ImgTLS13Tooltip);
        }

        /// <summary>
        /// Set values implementation from config set to UI controls.
        /// </summary>
        public override void SetValues()
        {

            //Configuration set to UI mapping for each UI controls.
            _DdFIPS140.IsEnabled = SmartConfigSet.SmartSecurity.AccessControl.FIPS140Enabled;
            // Each setting carries an enabled flag (whether it is applied) and a value. Both are
            // copied so that a disabled setting still shows its stored value.
            _DdFIPS140.BoolValue = SmartConfigSet.SmartSecurity.AccessControl.FIPS140Value;
            _DdUserDataEncrypt.IsEnabled = SmartConfigSet.SmartSecurity.AccessControl.UserDataEncryptEnabled;
            _DdUserDataEncrypt.BoolValue = SmartConfigSet.SmartSecurity.AccessControl.UserDataEncryptValue;
            _TcpRestrictionCtrl.IsRestricted = SmartConfigSet.SmartSecurity.AccessControl.TCPIPRestricted;
            _TcpRestrictionCtrl.RestrictedList = SmartConfigSet.SmartSecurity.AccessControl.TCPIPList;
            _SnmpRestrictionCtrl.IsRestricted = SmartConfigSet.SmartSecurity.AccessControl.SNMPRestricted;
            _SnmpRestrictionCtrl.RestrictedList = SmartConfigSet.SmartSecurity.AccessControl.SNMPList;
            _HttpRestrictionCtrl.IsRestricted = SmartConfigSet.SmartSecurity.AccessControl.HTTPRestricted;
            _HttpRestrictionCtrl.RestrictedList = SmartConfigSet.SmartSecurity.AccessControl.HTTPList;
            _LprRestrictionCtrl.IsRestricted = SmartConfigSet.SmartSecurity.AccessControl.LPRRestricted;
            _LprRestrictionCtrl.RestrictedList = SmartConfigSet.SmartSecurity.AccessControl.LPRList;
            _Port9100RestrictionCtrl.IsRestricted = SmartConfigSet.SmartSecurity.AccessControl.Port9100Restricted;
            _Port9100RestrictionCtrl.RestrictedList = SmartConfigSet.SmartSecurity.AccessControl.Port9100List;
            _DdIPsecEnablement.IsEnabled = SmartConfigSet.SmartSecurity.AccessControl.IPSecEnabled;
            _DdIPsecEnablement.BoolValue = SmartConfigSet.SmartSecurity.AccessControl.IPSecValue;

            //TLS settings
            _TLSEncryptionLevelCustom.IsEnabled = SmartConfigSet.SmartSecurity.AccessControl.TLSEncryptionEnabled;
            // The level is kept as an integer in a hidden field. The client buttons only restyle
            // and rewrite this field, so it is the single source that GetValues reads back.
            _TLSEncryptionSelected.Value = SmartConfigSet.SmartSecurity.AccessControl.TLSEncryptionValue.ToString();
            _DdIncludeTLS.IsEnabled = SmartConfigSet.SmartSecurity.AccessControl.IncludeTLS13Enabled;
            _DdIncludeTLS.BoolValue = SmartConfigSet.SmartSecurity.AccessControl.IncludeTLS13Value;

            _TLSHashCustom.IsEnabled = SmartConfigSet.SmartSecurity.AccessControl.TLSHashAlgorithmEnabled;
            // Same as the encryption level: the hidden field holds the integer that the hash
            // buttons write.
            _TLSHashSelected.Value = SmartConfigSet.SmartSecurity.AccessControl.TLSHashAlgorithmValue.ToString();

            // Summary text for each ctrls if needed.
            AddToSummaryCollection(_DdFIPS140, true, String.Empty);
            // Here the flag is true and in GetValues it is false. The two calls pair up the loaded
            // and edited values of the same control for the change summary.
            AddToSummaryCollection(_DdUserDataEncrypt, true, String.Empty);
            AddToSummaryCollection(_DdIPsecEnablement, true, String.Empty);

            //To add summary collection for TLS Setting control having custom control
            AddToSummaryCollection(_TLSEncryptionLevelCustom, true, GetTLSEncryptionLevelSummaryText(Convert.ToInt32(_TLSEncryptionSelected.Value)), null, string.Empty, false);

            //To add summary collection for TLS Hash Algorithm setting control having custom control
            AddToSummaryCollection(_TLSHashCustom, true, GetTLSHashAlgorithmSummaryText(Convert.ToInt32(_TLSHashSelected.Value)), null, string.Empty, false);
            AddToSummaryCollection(_DdIncludeTLS, true, String.Empty);

            // Runs last, so the base class sees every control and summary entry already filled in.
            base.SetValues();
        }

        /// <summary>
        /// Get values implementation from UI controls to config set.
        /// </summary>
        public override void GetValues()
        {
            //To get values entered by user in the config set
            AddToSummaryCollection(_DdFIPS140, false, string.Empty);
            // The summary entries are added before the config set is overwritten below, so the
            // summaries are built from the posted control values at that point.
            AddToSummaryCollection(_DdUserDataEncrypt, false, string.Empty);
            AddToSummaryCollection(_DdIPsecEnablement, false, string.Empty);
            // Convert.ToInt32 throws on text that is not a number. OnInit keeps the field
            // non-empty, but the posted value itself is not checked.
            AddToSummaryCollection(_TLSEncryptionLevelCustom, false, GetTLSEncryptionLevelSummaryText(Convert.ToInt32(_TLSEncryptionSelected.Value)), null, string.Empty, false);
            AddToSummaryCollection(_TLSHashCustom, false, GetTLSHashAlgorithmSummaryText(Convert.ToInt32(_TLSHashSelected.Value)), null, string.Empty, false);
            AddToSummaryCollection(_DdIncludeTLS, false, string.Empty);

            // UI to Config set mapping for each UI controls.
            SmartConfigSet.SmartSecurity.AccessControl.FIPS140Enabled = _DdFIPS140.IsEnabled;
            SmartConfigSet.SmartSecurity.AccessControl.FIPS140Value = _DdFIPS140.BoolValue;
            SmartConfigSet.SmartSecurity.AccessControl.UserDataEncryptEnabled = _DdUserDataEncrypt.IsEnabled;
            SmartConfigSet.SmartSecurity.AccessControl.UserDataEncryptValue = _DdUserDataEncrypt.BoolValue;
            SmartConfigSet.SmartSecurity.AccessControl.TCPIPRestricted = _TcpRestrictionCtrl.IsRestricted;
            SmartConfigSet.SmartSecurity.AccessControl.TCPIPList = _TcpRestrictionCtrl.RestrictedList;
            SmartConfigSet.SmartSecurity.AccessControl.SNMPRestricted = _SnmpRestrictionCtrl.IsRestricted;
            SmartConfigSet.SmartSecurity.AccessControl.SNMPList = _SnmpRestrictionCtrl.RestrictedList;
            SmartConfigSet.SmartSecurity.AccessControl.HTTPRestricted = _HttpRestrictionCtrl.IsRestricted;
            SmartConfigSet.SmartSecurity.AccessControl.HTTPList = _HttpRestrictionCtrl.RestrictedList;
            SmartConfigSet.SmartSecurity.AccessControl.LPRRestricted = _LprRestrictionCtrl.IsRestricted;
            SmartConfigSet.SmartSecurity.AccessControl.LPRList = _LprRestrictionCtrl.RestrictedList;
            SmartConfigSet.SmartSecurity.AccessControl.Port9100Restricted = _Port9100RestrictionCtrl.IsRestricted;
            SmartConfigSet.SmartSecurity.AccessControl.Port9100List = _Port9100RestrictionCtrl.RestrictedList;
            SmartConfigSet.SmartSecurity.AccessControl.IPSecEnabled = _DdIPsecEnablement.IsEnabled;
            SmartConfigSet.SmartSecurity.AccessControl.IPSecValue = _DdIPsecEnablement.BoolValue;

            //TLS settings
            SmartConfigSet.SmartSecurity.AccessControl.TLSEncryptionEnabled = _TLSEncryptionLevelCustom.IsEnabled;
            // Whatever integer was posted is stored as is, including -1 when the setting was
            // switched off on the client.
            SmartConfigSet.SmartSecurity.AccessControl.TLSEncryptionValue = Convert.ToInt32(_TLSEncryptionSelected.Value);
            SmartConfigSet.SmartSecurity.AccessControl.IncludeTLS13Enabled = _DdIncludeTLS.IsEnabled;
            SmartConfigSet.SmartSecurity.AccessControl.IncludeTLS13Value = _DdIncludeTLS.BoolValue;

            SmartConfigSet.SmartSecurity.AccessControl.TLSHashAlgorithmEnabled = _TLSHashCustom.IsEnabled;
            SmartConfigSet.SmartSecurity.AccessControl.TLSHashAlgorithmValue = Convert.ToInt32(_TLSHashSelected.Value);

            // Runs after all fields are written, so the base class works on the updated config
            // set.
            base.GetValues();
        }

        /// <summary>
        /// Checks for errors are exists or not in this config set.
        /// </summary>
        /// <returns>returns true / false</returns>
        public override bool HasErrors()
        {
            // The apply results must be set before base.HasErrors runs, because that call decides
            // the outcome.
            SetResults(SmartConfigSet.SmartSecurity.AccessControl.ConfigSetApplyResult);

            return base.HasErrors();
        }

        /// <summary>
        /// Before page rendering this method will be called to trigger some UI operation.
        /// </summary>
        /// <param name="e">EventArgs instance</param>
        protected override void OnPreRender(EventArgs e)
        {
            // Reused for both read-only labels below.
            string text = string.Empty;
            // The key includes ClientID, so each instance of this control registers its own block.
            // The script brings its own script tags, so addScriptTags is false.
            ScriptManager.RegisterStartupScript(this, GetType(), "NavigateToAccessControl" + ClientID, NavigateToAccessControl_SubTabGroup(), false);

            // Device properties is a read-only view. Disabled TLS settings there show a text label
            // instead of the buttons, and no button script is registered.
            if (this.ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties)
            {
                if (!this._TLSEncryptionLevelCustom.IsEnabled)
                {
                    // The stored integer is turned into its localized enum display text for the
                    // read-only label.
                    text = CwwEnumHelper.GetCwwEnumFieldAttributeString(typeof(TLSEncryptionType).AssemblyQualifiedName, SmartConfigSet.SmartSecurity.AccessControl.TLSEncryptionValue.ToString(), this.LangID, this.GS);
                    AddLabelToTLSCustomControl(_TLSEncryptionSelectionControls, this._TLSEncryptionLevelCustom, text);
                }

                if (!this._TLSHashCustom.IsEnabled)
                {
                    text = CwwEnumHelper.GetCwwEnumFieldAttributeString(typeof(TLSMinSHAAlgorithmAllowed).AssemblyQualifiedName, SmartConfigSet.SmartSecurity.AccessControl.TLSHashAlgorithmValue.ToString(), this.LangID, this.GS);
                    AddLabelToTLSCustomControl(_TLSHashSelectionControls, this._TLSHashCustom, text);
                }
            }
            else
            {
                // The key is fixed, so only one copy of this script is registered per page,
                // whatever the number of instances. The block is plain JavaScript, so
                // addScriptTags is true.
                ScriptManager.RegisterStartupScript(this, GetType(), "TLSEncryptionScript", GetTLSEncryptionScript(), true);
            }

            // Called last so that the label changes above are made before the base pre-render
            // logic.
            base.OnPreRender(e);
        }

        /// <summary>
        /// To add Label using the associated text to Panel
        /// </summary>
        /// <param name="panel">To which panel the Label has to be added</param>
        /// <param name="customControl">To get the Enabled status of the control</param>
        /// <param name="text">Text to be added as Label</param>
        private void AddLabelToTLSCustomControl(Panel panel, ConfigSetItemCtrl customControl, string text)
        {
            // The button panel is hidden, and a new label holding the text is added in its place.
            // The label is not kept in view state, so it is built again on each request.
            panel.Visible = false;

            StyledLabel _TLS = new StyledLabel();
            _TLS.Type = LabelType.bodyReg;
            _TLS.Text = text;
            customControl.AddCtrlToCustomControl(_TLS);
        }
        #endregion
        
        /// <summary>
        /// Java script function to navigate to corresponding sub tab group in access control.
        /// </summary>
        /// <returns>Returns string </returns>
        private string NavigateToAccessControl_SubTabGroup()
        {
            // Builds a client function that scrolls to one of the four boxes. The box is picked by
            // the SelectedSubTabGroup query string value, from '1' to '4'. Any other value, or
            // none, does nothing.
            StringBuilder script = new StringBuilder();
            script.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            script.AppendLine(" function NavigateToAccessControl() {");
            script.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");
            script.AppendLine(" switch (SelectedSubTabGroup)");
            script.AppendLine("{ ");
            script.AppendLine(" case '1':");
            // The 2000 ms delay postpones the hash jump, so the scroll happens after that time has
            // passed.
            script.AppendLine("setTimeout(function() { window.location.hash = '#" + boxAuthReq.ClientID + "'; }, 2000); ");
            script.AppendLine(" return; ");
            script.AppendLine(" case '2':");
            // Group '2' points at the box inside the nested network access control, not at a box
            // in this control.
            script.AppendLine("setTimeout(function() { window.location.hash = '#" + NetAccessCtrl1.boxAuthReq.ClientID + "'; }, 2000); ");
            script.AppendLine(" return; ");
            script.AppendLine(" case '3':");
            script.AppendLine("setTimeout(function() { window.location.hash = '#" + boxUserDataEncrypt.ClientID + "'; }, 2000); ");
            script.AppendLine(" return; ");
            script.AppendLine(" case '4':");
            script.AppendLine("setTimeout(function() { window.location.hash = '#" + AccessBox.ClientID + "'; }, 2000); ");
            script.AppendLine(" return; ");
            script.AppendLine(" default:");
            script.AppendLine("return; "); 
            script.AppendLine("}");
            script.AppendLine("}");
            script.AppendLine("</script>");
            return script.ToString();
        }

        /// <summary>
        /// Return the string value of the TLS Encryption Level selected
        /// </summary>
        /// <param name="minTLSEncryptionLevel">Selected TLS Encryption Level</param>
        /// <returns>TLS Encryption Level as string</returns>
        private string GetTLSEncryptionLevelSummaryText(int minTLSEncryptionLevel)
        {
            string summaryText = string.Empty;

            // Enum.ToObject does not throw for an integer outside the enum. Such a value, for
            // example -1, matches no case, and the method returns an empty string.
            switch((TLSEncryptionType)Enum.ToObject(typeof(TLSEncryptionType), minTLSEncryptionLevel))
            {
                case TLSEncryptionType.TLS0: summaryText = _TLS0.Text;
                    break;
                case TLSEncryptionType.TLS1: summaryText = _TLS1.Text;
                    break;
                case TLSEncryptionType.TLS2: summaryText = _TLS2.Text;
                    break;
                case TLSEncryptionType.TLS3: summaryText = _TLS3.Text;
                    break;
            }

            return summaryText;
        }

        /// <summary>
        /// Return the string value of the TLS Hash Algorithm selected
        /// </summary>
        /// <param name="minTLSHashAlgorithm">Selected TLS Hash Algorithm</param>
        /// <returns>TLS Hash Algorithm as string</returns>
        private string GetTLSHashAlgorithmSummaryText(int minTLSHashAlgorithm)
        {
            string summaryText = string.Empty;

            // Same rule as the level text: an unknown value, for example -1, gives an empty
            // string.
            switch((TLSMinSHAAlgorithmAllowed)Enum.ToObject(typeof(TLSMinSHAAlgorithmAllowed), minTLSHashAlgorithm))
            {
                case TLSMinSHAAlgorithmAllowed.SHA1: summaryText = _SHA1.Text;
                    break;
                case TLSMinSHAAlgorithmAllowed.SHA256: summaryText = _SHA256.Text;
                    break;
            }

            return summaryText;
        }

        /// <summary>
        /// To get the scripts for TLS Encryption Settings and TLS Hash Algorithm settings
        /// </summary>
        /// <returns>String with script</returns>
        private string GetTLSEncryptionScript()
        {
            return string.Format(@"
                const MinTLSEncryptionLevel = {{
                    Invalid: -1,
                    TLS0: 1,
                    TLS1: 2,
                    TLS2: 3,
                    TLS3: 4
                }};

                const MinTLSHash = {{
                    Invalid: -1,
                    SHA1: 1,
                    SHA256: 2
                }};

                const isDeviceEdit = {0};      
                $('#{1}').on('change', {{setDefault: true }}, onTLSEncryptionChange);

                function AddWrapTextStyling()
                {{
                    //To fix word splitting issue in Japanese language (Bug 451118). Existing issue in XDM. Remove this method definition and calling part when this styling is applied as a common styling.
                    $('#{2}__TLSHashCustom_styleLabel').addClass('text-wrap-word-break');
                }}

                
                //To add styling and selections for TLS Encryption level buttons during page load
                function SetTLSEncryptionSelectionControls() {{
                    EnableTLSEncryptionButtons();

                    var tlsEncryptionSelected = $('#{3}').val();
                    if (tlsEncryptionSelected != null && tlsEncryptionSelected != 'undefined') {{
                        switch (parseInt(tlsEncryptionSelected)) {{
                            case MinTLSEncryptionLevel.TLS0:
                                onTLSEncryptionSelect($('#{4}'));
                                break;
                            case MinTLSEncryptionLevel.TLS1:
                                onTLSEncryptionSelect($('#{5}'));
                                break;
                            case MinTLSEncryptionLevel.TLS2:
                                onTLSEncryptionSelect($('#{6}'));
                                break;
                            case MinTLSEncryptionLevel.TLS3:
                                onTLSEncryptionSelect($('#{7}'));
                                break;
                            default:
                                $('#{8}').removeClass('button-bordered-enable');
                                break;
                        }}
                    }}
                }}

                //To add enable styling for TLS encryption level buttons on page load
                function EnableTLSEncryptionButtons() {{
                    if (isDeviceEdit || $('#{9}').prop('checked')) {{
                        $('#{10}').find('input[type=""button""]').addClass('button-bordered-enable');

                        /*disable tls3 & remove styling based on Include TLS1.3 control*/
                        EnableDisableTLS3Button(false);
                    }}
                }}

                //To select TLS Encryption level button based on user selection
                function onTLSEncryptionSelect(control, value = -1) {{
                    $('#{11}').find('input[type=""button""].button-bordered-select').removeClass('button-bordered-select');
                    $(control).addClass('button-bordered-select');
                    if (value != -1) {{
                        $('#{12}').val(value).trigger('change');
                    }}
                }}

                //To add enable/disable TLS Encryption button styling when user checks/unchecks the corresponding checkbox
                function EnableDisableTLSEncryptionControls(control) {{
                    if (control.checked) {{
                        EnableTLSEncryptionButtons();
                        SetDefaultTLSEncryption();
                    }}
                    else {{
                        $('#{13}').find('input[type=""button""]').removeClass('button-bordered-enable button-bordered-select');
                        $('#{14}').val(MinTLSEncryptionLevel.Invalid).trigger('change');
                    }}
                }}

                //To enable/disable TLS 1.3 button and add related styling based on 'Include TLS 1.3' selection
                function EnableDisableTLS3Button(setDefault) {{
                    if (isDeviceEdit || $('#{15}').prop('checked')) {{
                        var includeTLSSelected = $('#{16}').val();

                        if (includeTLSSelected == null || includeTLSSelected == 0) {{
                            $('#{17}').prop('disabled', true);
                            $('#{18}').removeClass('button-bordered-enable button-bordered-select');

                            if ($('#{19}').val() == MinTLSEncryptionLevel.TLS3 && setDefault) {{
                                SetDefaultTLSEncryption();
                            }}
                        }}
                        else {{
                            $('#{20}').prop('disabled', false);
                            $('#{21}').addClass('button-bordered-enable');
                        }}
                    }}
                }}

                //To select TLS 1.0 button and add related styling
                function SetDefaultTLSEncryption() {{
                    $('#{22}').addClass('button-bordered-select');
                    $('#{23}').val(MinTLSEncryptionLevel.TLS0).trigger('change');
                }}

                //To handle styling and selection for TLS Hash buttons when Encryption level is changed
                function onTLSEncryptionChange(event) {{
                    if (event != null && event.data != null) {{
                        EnableDisableTLSHashButtons(event.data.setDefault);
                    }}
                }}

                //To Enable/Disable TLS Hash buttons and add related styling for TLS Hash buttons based on Encryption level
                function EnableDisableTLSHashButtons(setDefault) {{

                    if (isDeviceEdit || $('#{24}').prop('checked')) {{

                        var tlsEncryptionSelected = $('#{25}').val();
                        if (tlsEncryptionSelected != null && tlsEncryptionSelected != 'undefined') {{
                            switch (parseInt(tlsEncryptionSelected)) {{

                                case MinTLSEncryptionLevel.Invalid:
                                    $('#{26}').addClass('button-bordered-enable');
                                    $('#{27}').addClass('button-bordered-enable');
                                    $('#{28}').prop('disabled', false);
                                    $('#{29}').prop('disabled', false);
                                    $('#{30}').removeClass('button-bordered-select');
                                    if (setDefault) {{
                                        onHashSelect($('#{31}'), MinTLSHash.SHA1);
                                    }}
                                    break;

                                case MinTLSEncryptionLevel.TLS0:
                                case MinTLSEncryptionLevel.TLS1:
                                    $('#{32}').addClass('button-bordered-enable');
                                    $('#{33}').removeClass('button-bordered-enable button-bordered-select');
                                    $('#{34}').prop('disabled', false);
                                    $('#{35}').prop('disabled', true);
                                    if (setDefault) {{
                                        onHashSelect($('#{36}'), MinTLSHash.SHA1);
                                    }}
                                    break;

                                case MinTLSEncryptionLevel.TLS2:
                                    $('#{37}').addClass('button-bordered-enable');
                                    $('#{38}').addClass('button-bordered-enable');
                                    $('#{39}').prop('disabled', false);
                                    $('#{40}').prop('disabled', false);
                                    if (setDefault && $('#{41}').val() == MinTLSHash.Invalid) {{
                                        onHashSelect($('#{42}'), MinTLSHash.SHA1);
                                    }}
                                    break;

                                case MinTLSEncryptionLevel.TLS3:
                                    $('#{43}').addClass('button-bordered-enable');
                                    $('#{44}').removeClass('button-bordered-enable button-bordered-select');
                                    $('#{45}').prop('disabled', false);
                                    $('#{46}').prop('disabled', true);
                                    if (setDefault) {{
                                        onHashSelect($('#{47}'), MinTLSHash.SHA256);
                                    }}
                                    break;

                                default:
                                    break;
                            }}
                        }}
                    }}
                }}

                //To add styling and selections for TLS hash algorithm buttons during page load 
                function SetTLSHashSelectionControls() {{
                    if (isDeviceEdit || $('#{48}').prop('checked')) {{
                        $('#{49}').find('input[type=""button""]').addClass('button-bordered-enable');
                        EnableDisableTLSHashButtons(false);
                    }}

                    var tlsHashSelected = $('#{50}').val();
                    if (tlsHashSelected != null && tlsHashSelected != 'undefined') {{
                        switch (parseInt(tlsHashSelected)) {{
                            case MinTLSHash.SHA1:
                                onHashSelect($('#{51}'), tlsHashSelected);
                                break;
                            case MinTLSHash.SHA256:
                                onHashSelect($('#{52}'), tlsHashSelected);
                                break;
                            default:
                                break;
                        }}
                    }}
                }}

                //To select TLS hash algorithm button based on user selection
                function onHashSelect(control, value) {{
                    $('#{53}').find('input[type=""button""].button-bordered-select').removeClass('button-bordered-select');
                    $('#{54}').val(value);
                    $(control).addClass('button-bordered-select');
                }}

                //To add enable / disable TLS hash button styling when user checks / unchecks the corresponding checkbox
                function EnableDisableTLSHashControls(control) {{
                    if (control.checked) {{
                        EnableDisableTLSHashButtons(true);
                    }}
                    else {{
                        $('#{55}').val(MinTLSHash.Invalid);
                        $('#{56}').find('input[type=""button""]').removeClass('button-bordered-enable button-bordered-select');
                    }}
                }}    

                AddWrapTextStyling();
                SetTLSEncryptionSelectionControls();
                SetTLSHashSelectionControls();
            ", 
            this.ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit ? 1 : 0,
            this._TLSEncryptionSelected.ClientID,
            this._TLSHashCustom.ControlID,
            this._TLSEncryptionSelected.ClientID,
            this._TLS0.ClientID,
            this._TLS1.ClientID,
            this._TLS2.ClientID,
            this._TLS3.ClientID,
            this._TLS3.ClientID,
            this._TLSEncryptionLevelCustom.CheckEnabledClientID,
            this._TLSEncryptionSelectionControls.ClientID,
            this._TLSEncryptionSelectionControls.ClientID,
            this._TLSEncryptionSelected.ClientID,
            this._TLSEncryptionSelectionControls.ClientID,
            this._TLSEncryptionSelected.ClientID,
            this._TLSEncryptionLevelCustom.CheckEnabledClientID,
            this._DdIncludeTLS.ControlID,
            this._TLS3.ClientID,
            this._TLS3.ClientID,
            this._TLSEncryptionSelected.ClientID,
            this._TLS3.ClientID,
            this._TLS3.ClientID,
            this._TLS0.ClientID,
            this._TLSEncryptionSelected.ClientID,
            this._TLSHashCustom.CheckEnabledClientID,
            this._TLSEncryptionSelected.ClientID,
            this._SHA1.ClientID,
            this._SHA256.ClientID,
            this._SHA1.ClientID,
            this._SHA256.ClientID,
            this._SHA256.ClientID,
            this._SHA1.ClientID,
            this._SHA1.ClientID,
            this._SHA256.ClientID,
            this._SHA1.ClientID,
            this._SHA256.ClientID,
            this._SHA1.ClientID,
            this._SHA1.ClientID,
            this._SHA256.ClientID,
            this._SHA1.ClientID,
            this._SHA256.ClientID,
            this._TLSHashSelected.ClientID,
            this._SHA1.ClientID,
            this._SHA256.ClientID,
            this._SHA1.ClientID,
            this._SHA256.ClientID,
            this._SHA1.ClientID,
            this._SHA256.ClientID,
            this._TLSHashCustom.CheckEnabledClientID,
            this._TLSHashSelectionControls.ClientID,
            this._TLSHashSelected.ClientID,
            this._SHA1.ClientID,
            this._SHA256.ClientID,
            this._TLSHashSelectionControls.ClientID,
            this._TLSHashSelected.ClientID,
            this._TLSHashSelected.ClientID,
            this._TLSHashSelectionControls.ClientID);
        }
    }
}
