using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Linq;

namespace Obrefen.CWW
{
    /// <summary>
    /// Edits one proxy server, either ethernet or wireless infrastructure, chosen by
    /// ProxyServerIndex. The control IDs are exposed through the properties below.
    /// </summary>
    public class Devices_ConfigSets_Protocol_ExternalServer_ProxyServerCtrl : CWWConfigSetBaseCtrl
    {
        #region Controls

        protected Table ProxyTable;
        protected ConfigSetItemCtrl _DdProxyConfigurationScript;
        protected ConfigSetItemCtrl _TxtProxyConfigurationScript;
        protected ConfigSetItemCtrl _DdSameProxySettingsForBoth;
        protected TableRow TableRow1;
        protected TableCell TableCell1;
        protected Panel _panHTTPSettings;
        protected BoundBox _boxHTTPSettings;
        protected BoundBox_Head _boxHTTPSettingsHeader;
        protected Table HTTPSettingsTable;
        protected ConfigSetItemCtrl _DdEnableHTTPSettings;
        protected ConfigSetItemCtrl _TxtDNSName;
        protected ConfigSetItemCtrl _TxtProxyPort;
        protected BoundBox BoundBox2;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected Table OptionalTable;
        protected ConfigSetItemCtrl _DdEnableOptionalSecurity;
        protected ConfigSetItemCtrl _TxtLoginName;
        protected ConfigSetItemCtrl _TxtHTTPCodeword;
        protected TableRow TableRow2;
        protected TableCell TableCell2;
        protected Panel _panHTTPSSettings;
        protected BoundBox _boxHTTPSSettings;
        protected BoundBox_Head _boxHTTPSSettingsHeader;
        protected Table HTTPSSettingsTable;
        protected ConfigSetItemCtrl _TxtHTTPSDNSName;
        protected ConfigSetItemCtrl _TxtHTTPSProxyPort;
        protected BoundBox BoundBox3;
        protected BoundBox_Head BoundBox_Head3;
        protected BoundBox_Body BoundBox_Body1;
        protected Table OptionalHTTPSTable;
        protected ConfigSetItemCtrl _DdHTTPSOptionalSecurity;
        protected ConfigSetItemCtrl _TxtHTTPSLoginName;
        protected ConfigSetItemCtrl _TxtHTTPSCodeword;
        protected HtmlTable SecurityTable;
        protected StyledLabel StyledLabel1;
        protected ConfigSetItemCtrl _TxtExceptionsList;
        protected StyledLabel StyledLabel2;

        #endregion

        #region Properties

        /// <summary>
        /// Symbol for use inside getValues and setValues functions.
        /// Allow distinct ethernet and wireless proxy server values.
        /// </summary>
        private ProxyServer _ProxyServer;

        /// <summary>
        /// Symbol for setting index for ethernet and wireless proxy server.
        /// 0 == ethernet, 2 == wireless
        /// </summary>
        private int _ProxyServerIndex;

        /// <summary>
        /// The ClientID properties give the rendered element IDs of the controls. Each one belongs
        /// to its own control instance, so the ethernet and wireless copies do not collide.
        /// </summary>
        public string ProxyIsConfigurationScriptID
        {
            get { return _DdProxyConfigurationScript.ClientID; }
        }

        public string ProxyApplyConfigurationScriptID
        {
            get { return _TxtProxyConfigurationScript.ClientID; }
        }

        public string ProxyShareSettingsID
        {
            get { return _DdSameProxySettingsForBoth.ClientID; }
        }

        public string HTTPProxyID
        {
            get { return _DdEnableHTTPSettings.ClientID; }
        }

        public string HTTPProxyServerNameOrIPID
        {
            get { return _TxtDNSName.ClientID; }
        }

        public string HTTPProxyPortNumberID
        {
            get { return _TxtProxyPort.ClientID; }
        }

        public string HTTPProxyEnableAuthenticationID
        {
            get { return _DdEnableOptionalSecurity.ClientID; }
        }

        public string HTTPProxyUserNameID
        {
            get { return _TxtLoginName.ClientID; }
        }

        public string HTTPProxyCodeWord
        {
            get { return _TxtHTTPCodeword.ClientID; }
        }

        public string HTTPSProxyServerNameOrIPID
        {
            get { return _TxtHTTPSDNSName.ClientID; }
        }

        public string HTTPSProxyPortNumberID
        {
            get { return _TxtHTTPSProxyPort.ClientID; }
        }

        public string HTTPSProxyEnableAuthenticationID
        {
            get { return _DdHTTPSOptionalSecurity.ClientID; }
        }

        public string HTTPSProxyUserNameID
        {
            get { return _TxtHTTPSLoginName.ClientID; }
        }

        public string HTTPSProxyCodeWord
        {
            get { return _TxtHTTPSCodeword.ClientID; }
        }

        public string ProxyExceptionsListID
        {
            get { return _TxtExceptionsList.ClientID; }
        }

        /// <summary>
        /// Called in ProxyServerMultipleSetupCtrl to determine which proxy server should be checked.
        /// </summary>
        public int ProxyServerIndex
        {
            get { return _ProxyServerIndex; }
            // Set this before DataBind or SetValues run. It decides which proxy server and which
            // device properties the controls bind to.
            set { _ProxyServerIndex = value; }
        }

        #endregion

        #region Page Events

        /// <summary>
        /// Initializes the page
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Each dropdown is tied to the value "0" and has the controls listed after it as
            // dependents. The HTTP host, port and security dropdown depend on the HTTP dropdown,
            // and the logins and passwords depend on their security dropdowns.
            _DdEnableHTTPSettings.ControlTestValue = "0";
            _DdEnableHTTPSettings.DependChildCtrls.Add((Control)this._TxtDNSName);
            _DdEnableHTTPSettings.DependChildCtrls.Add((Control)this._TxtProxyPort);
            _DdEnableHTTPSettings.DependChildCtrls.Add((Control)this._DdEnableOptionalSecurity);

            _DdEnableOptionalSecurity.ControlTestValue = "0";
            _DdEnableOptionalSecurity.DependChildCtrls.Add((Control)this._TxtLoginName);
            _DdEnableOptionalSecurity.DependChildCtrls.Add((Control)this._TxtHTTPCodeword);

            _DdHTTPSOptionalSecurity.ControlTestValue = "0";
            _DdHTTPSOptionalSecurity.DependChildCtrls.Add((Control)this._TxtHTTPSLoginName);
            _DdHTTPSOptionalSecurity.DependChildCtrls.Add((Control)this._TxtHTTPSCodeword);
            // Runs after the dependent lists above are built, so the script and share dropdowns
            // add their show/hide rules to controls that are already wired.
            ShowHideProxyControls();
        }

        /// <summary>
        /// Shows or hides system-specific controls.
        /// </summary>
        private void ShowHideProxyControls()
        {
            // Proxy Configuration Script settings show/hide
            var proxyIsConfigurationScriptEnabledControls = new System.Collections.Generic.List<Control>
                {
                    _TxtProxyConfigurationScript
                };

            var proxyIsConfigurationScriptDisabledControls = new System.Collections.Generic.List<Control>
                {
                    _DdSameProxySettingsForBoth,
                    _panHTTPSettings,
                    this._panHTTPSSettings,
                    SecurityTable
                };
            // With "1" (script in use), only the script text box is shown. The share dropdown,
            // both server panels and the exceptions table are hidden.
            _DdProxyConfigurationScript.SetDependChildCtrlsShowHide("1", proxyIsConfigurationScriptEnabledControls, proxyIsConfigurationScriptDisabledControls);
            // With "0", the lists are swapped: the manual settings are shown and the script text
            // box is hidden.
            _DdProxyConfigurationScript.SetDependChildCtrlsShowHide("0", proxyIsConfigurationScriptDisabledControls, proxyIsConfigurationScriptEnabledControls);

            // Proxy Same for HTTP and HTTPS settings show/hide
            var proxySameHttpHttpsEnabledControls = new System.Collections.Generic.List<Control> { _panHTTPSettings };
            // The "0" list holds both panels. Except removes the HTTP panel from it for the "1"
            // case, leaving only the HTTPS panel to hide.
            var proxySameHttpHttpsDisabledControls = new System.Collections.Generic.List<Control> { _panHTTPSettings, _panHTTPSSettings };

            // With "1" (shared), only the HTTP panel is shown and the HTTPS panel is hidden, since
            // its values are taken from the HTTP fields on save.
            _DdSameProxySettingsForBoth.SetDependChildCtrlsShowHide("1", proxySameHttpHttpsEnabledControls, proxySameHttpHttpsDisabledControls.Except(proxySameHttpHttpsEnabledControls).ToList());
            // With "0" (separate), both panels are shown and nothing is hidden.
            _DdSameProxySettingsForBoth.SetDependChildCtrlsShowHide("0", proxySameHttpHttpsDisabledControls, new System.Collections.Generic.List<Control>());
        }

        /// <summary>
        /// UI must be refreshed so that configuration scripts
        /// show hide section is in effect.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreRender(EventArgs e)
        {
            // Binding here picks the ethernet or wireless proxy server and device properties for
            // the current ProxyServerIndex, which may have been set after OnInit. Base pre-render
            // then runs with those bindings in place.
            DataBind();
            base.OnPreRender(e);
            // Startup scripts re-fire the onchange of the script dropdown so its show/hide rules
            // apply to the values restored on load. Each call checks for null first, so an
            // instance whose element is absent from the page is skipped without a script error.
            ScriptManager.RegisterStartupScript( this, this.GetType(), "SetProxyConfiguration_OnLoad" + ClientID, "if ($get('MasterPage_mFr_ConfigSetTabCtrl1_DTabs_ExternalServerCtrl1_ProxyServerMultipleSetupCtrl1__ProxyServerCtrl1__DdProxyConfigurationScript__DdProxyConfigurationScript_DdValue') != null){$get('MasterPage_mFr_ConfigSetTabCtrl1_DTabs_ExternalServerCtrl1_ProxyServerMultipleSetupCtrl1__ProxyServerCtrl1__DdProxyConfigurationScript__DdProxyConfigurationScript_DdValue').onchange(); }", true );
            // The same startup step for the wireless instance. The key ends in ClientID, so each
            // control instance registers its own pair of scripts rather than having the second
            // instance's registration ignored as a duplicate key.
            ScriptManager.RegisterStartupScript( this, this.GetType(), "SetProxyConfigurationWIFIInfra_OnLoad" + ClientID, "if($get('MasterPage_mFr_ConfigSetTabCtrl1_DTabs_ExternalServerCtrl1_ProxyServerMultipleSetupCtrl1__ProxyServerCtrlWIFIInfra__DdProxyConfigurationScript__DdProxyConfigurationScript_DdValue') != null) {$get('MasterPage_mFr_ConfigSetTabCtrl1_DTabs_ExternalServerCtrl1_ProxyServerMultipleSetupCtrl1__ProxyServerCtrlWIFIInfra__DdProxyConfigurationScript__DdProxyConfigurationScript_DdValue').onchange(); }", true );
        }
        #endregion

        #region Methods

        /// <summary>
        /// Selects the proxy server settings and device properties for the proxy server index
        /// </summary>
        public override void DataBind()
        {
            base.DataBind();
            // Only 0 (ethernet) and 2 (wireless) are handled. Any other index leaves _ProxyServer
            // and all DeviceProperty bindings as they were.
            switch(_ProxyServerIndex)
            {
                case 0:// for Ethernet Proxy Server Setting
                    _ProxyServer = SmartConfigSet.SmartProtocol.ExternalServer.Ethernet1ProxyServer;
                    _DdProxyConfigurationScript.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.ProxyConfigurationScript;
                    _TxtProxyConfigurationScript.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.ProxyURL;
                    _DdSameProxySettingsForBoth.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.ProxySharedSetting;
                    _DdEnableHTTPSettings.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPProxy;
                    _TxtDNSName.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPProxyServerIp;
                    _TxtProxyPort.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPProxyPortNumber;
                    _DdEnableOptionalSecurity.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPEnableAuthentication;
                    _TxtLoginName.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPProxyUserName;
                    _TxtHTTPCodeword.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPProxyPassword;
                    _TxtHTTPSDNSName.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPSProxyServerIp;
                    _TxtHTTPSProxyPort.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPSProxyPortNumber;
                    _DdHTTPSOptionalSecurity.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPSEnableAuthentication;
                    _TxtHTTPSLoginName.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPSProxyUserName;
                    _TxtHTTPSCodeword.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPSProxyPassword;
                    _TxtExceptionsList.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.ProxyExceptionsAddresses;
                    break;
                case 2:// for Infra Proxy Server Setting
                    _ProxyServer = SmartConfigSet.SmartProtocol.ExternalServer.WifiInfraProxyServer;
                    _DdProxyConfigurationScript.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.ProxyConfigurationScriptWIFIInfra;
                    _TxtProxyConfigurationScript.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.ProxyURLWIFIInfra;
                    _DdSameProxySettingsForBoth.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.ProxySharedSettingWIFIInfra;
                    _DdEnableHTTPSettings.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPProxyWIFIInfra;
                    _TxtDNSName.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPProxyServerIpWIFIInfra;
                    _TxtProxyPort.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPProxyPortNumberWIFIInfra;
                    _DdEnableOptionalSecurity.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPEnableAuthenticationWIFIInfra;
                    _TxtLoginName.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPProxyUserNameWIFIInfra;
                    _TxtHTTPCodeword.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPProxyPasswordWIFIInfra;
                    _TxtHTTPSDNSName.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPSProxyServerIpWIFIInfra;
                    _TxtHTTPSProxyPort.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPSProxyPortNumberWIFIInfra;
                    _DdHTTPSOptionalSecurity.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPSEnableAuthenticationWIFIInfra;
                    _TxtHTTPSLoginName.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPSProxyUserNameWIFIInfra;
                    _TxtHTTPSCodeword.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.HTTPSProxyPasswordWIFIInfra;
                    _TxtExceptionsList.DeviceProperty = Obrefen.CWW.Discovery.ConfigSet.DeviceProperty.ProxyExceptionsAddressesWIFIInfra;
                    break;
            }
        }

        /// <summary>
        /// sets the page state to what is in the configuration
        /// </summary>
        public override void SetValues()
        {
            // SetValues can run before any DataBind. Binding here selects the proxy server for the
            // current index before it is read.
            if (_ProxyServer == null)
            {
                DataBind();
            }

            _DdProxyConfigurationScript.IsEnabled = _ProxyServer.ProxyIsConfigurationScriptEnabled;
            // The flag goes through an int so that true becomes "1" and false becomes "0", which
            // are the dropdown values the show/hide rules are keyed on.
            _DdProxyConfigurationScript.Value = Convert.ToInt32(_ProxyServer.ProxyIsConfigurationScriptValue).ToString();

            _TxtProxyConfigurationScript.IsEnabled = _ProxyServer.ProxyApplyConfigurationScriptEnabled;
            _TxtProxyConfigurationScript.Value = _ProxyServer.ProxyApplyConfigurationScriptValue;

            _DdSameProxySettingsForBoth.IsEnabled = _ProxyServer.ProxyShareSettingsEnabled;
            _DdSameProxySettingsForBoth.Value = Convert.ToInt32(_ProxyServer.ProxyShareSettingsValue).ToString();

            _DdEnableHTTPSettings.IsEnabled = _ProxyServer.HTTPProxyEnabled;
            _DdEnableHTTPSettings.Value = Convert.ToInt32(_ProxyServer.HTTPProxyValue).ToString();

            _TxtDNSName.IsEnabled = _ProxyServer.HTTPProxyServerNameOrIPEnabled;
            _TxtDNSName.Value = _ProxyServer.HTTPProxyServerNameOrIPValue;

            _TxtProxyPort.IsEnabled = _ProxyServer.HTTPProxyPortNumberEnabled;
            _TxtProxyPort.Value = _ProxyServer.HTTPProxyPortNumberValue.ToString();
            _DdEnableOptionalSecurity.IsEnabled = _ProxyServer.HTTPProxyEnableAuthenticationEnabled;
            _DdEnableOptionalSecurity.Value = Convert.ToInt32(_ProxyServer.HTTPProxyEnableAuthenticationValue).ToString();

            _TxtLoginName.IsEnabled = _ProxyServer.HTTPProxyUserNameEnabled;
            _TxtLoginName.Value = _ProxyServer.HTTPProxyUserNameValue;

            // Only sets IsEnabled to true if page is ConfigSetEdit. Otherwise, password fields will be
            // read-only and must be set by default methods (below).
            if (ModeType == ModeType.ConfigSetEdit)
            {
                _TxtHTTPCodeword.IsEnabled = _ProxyServer.HTTPProxyPasswordEnabled;
            }
            // If DeviceEdit, IsEnabled property determined by Get Values or Save Document Preferences in Service
            else if (ModeType == ModeType.DeviceEdit)
            {
                _TxtHTTPCodeword.IsEnabled = _ProxyServer.HTTPProxyPasswordSupported;
            }
            // The value is assigned in every mode, whatever was decided about IsEnabled above.
            _TxtHTTPCodeword.Value = _ProxyServer.HTTPProxyMagicWordValue;

            _TxtHTTPSDNSName.IsEnabled = _ProxyServer.HTTPSProxyServerNameOrIPEnabled;
            _TxtHTTPSDNSName.Value = _ProxyServer.HTTPSProxyServerNameOrIPValue;

            _TxtHTTPSProxyPort.IsEnabled = _ProxyServer.HTTPSProxyPortNumberEnabled;
            _TxtHTTPSProxyPort.Value = _ProxyServer.HTTPSProxyPortNumberValue.ToString();

            _DdHTTPSOptionalSecurity.IsEnabled = _ProxyServer.HTTPSProxyEnableAuthenticationEnabled;
            _DdHTTPSOptionalSecurity.Value = Convert.ToInt32(_ProxyServer.HTTPSProxyEnableAuthenticationValue).ToString();

            _TxtHTTPSLoginName.IsEnabled = _ProxyServer.HTTPSProxyUserNameEnabled;
            _TxtHTTPSLoginName.Value = _ProxyServer.HTTPSProxyUserNameValue;

            // Only sets IsEnabled to true if page is ConfigSetEdit. Otherwise, password fields will be
            // read-only and must be set by default methods (below).
            if (ModeType == ModeType.ConfigSetEdit)
            {
                _TxtHTTPSCodeword.IsEnabled = _ProxyServer.HTTPSProxyPasswordEnabled;
            }
            // If DeviceEdit, IsEnabled property determined by Get Values or Save Document Preferences in Service
            else if (ModeType == ModeType.DeviceEdit)
            {
                _TxtHTTPSCodeword.IsEnabled = _ProxyServer.HTTPSProxyPasswordSupported;
            }
            _TxtHTTPSCodeword.Value = _ProxyServer.HTTPSProxyMagicWordValue;

            _TxtExceptionsList.IsEnabled = _ProxyServer.ProxyExceptionsListEnabled;
            _TxtExceptionsList.Value = _ProxyServer.ProxyExceptionsListValue;

            // Every item is added with true once its value and enabled state have been loaded.
            // This must happen before base.SetValues.
            AddToSummaryCollection(_DdProxyConfigurationScript, true);
            AddToSummaryCollection(_TxtProxyConfigurationScript, true);
            AddToSummaryCollection(_DdSameProxySettingsForBoth, true);
            AddToSummaryCollection(_DdEnableHTTPSettings, true);
            AddToSummaryCollection(_TxtDNSName, true);
            AddToSummaryCollection(_TxtProxyPort, true);
            AddToSummaryCollection(_DdEnableOptionalSecurity, true);
            AddToSummaryCollection(_TxtLoginName, true);
            AddToSummaryCollection(_TxtHTTPCodeword, true);
            AddToSummaryCollection(_TxtHTTPSDNSName, true);
            AddToSummaryCollection(_TxtHTTPSProxyPort, true);
            AddToSummaryCollection(_DdHTTPSOptionalSecurity, true);
            AddToSummaryCollection(_TxtHTTPSLoginName, true);
            AddToSummaryCollection(_TxtHTTPSCodeword, true);
            AddToSummaryCollection(_TxtExceptionsList, true);

            base.SetValues();
        }

        /// <summary>
        /// sets the configuation according to the page state
        /// </summary>
        public override void GetValues()
        {
            // Every item is added with false here, against true in SetValues. All items are added
            // before the page values are written back to the proxy server.
            AddToSummaryCollection(_DdProxyConfigurationScript, false);
            AddToSummaryCollection(_TxtProxyConfigurationScript, false);
            AddToSummaryCollection(_DdSameProxySettingsForBoth, false);
            AddToSummaryCollection(_DdEnableHTTPSettings, false);
            AddToSummaryCollection(_TxtDNSName, false);
            AddToSummaryCollection(_TxtProxyPort, false);
            AddToSummaryCollection(_DdEnableOptionalSecurity, false);
            AddToSummaryCollection(_TxtLoginName, false);
            AddToSummaryCollection(_TxtHTTPCodeword, false);
            AddToSummaryCollection(_TxtHTTPSDNSName, false);
            AddToSummaryCollection(_TxtHTTPSProxyPort, false);
            AddToSummaryCollection(_DdHTTPSOptionalSecurity, false);
            AddToSummaryCollection(_TxtHTTPSLoginName, false);
            AddToSummaryCollection(_TxtHTTPSCodeword, false);
            AddToSummaryCollection(_TxtExceptionsList, false);

            _ProxyServer.ProxyIsConfigurationScriptEnabled = _DdProxyConfigurationScript.IsEnabled;
            _ProxyServer.ProxyIsConfigurationScriptValue = _DdProxyConfigurationScript.BoolValue;

            _ProxyServer.ProxyApplyConfigurationScriptEnabled = _TxtProxyConfigurationScript.IsEnabled;
            _ProxyServer.ProxyApplyConfigurationScriptValue = _TxtProxyConfigurationScript.Value;

            _ProxyServer.ProxyShareSettingsEnabled = _DdSameProxySettingsForBoth.IsEnabled;
            _ProxyServer.ProxyShareSettingsValue = _DdSameProxySettingsForBoth.BoolValue;

            _ProxyServer.HTTPProxyEnabled = _DdEnableHTTPSettings.IsEnabled;
            _ProxyServer.HTTPProxyValue = _DdEnableHTTPSettings.BoolValue;

            _ProxyServer.HTTPProxyServerNameOrIPEnabled = _TxtDNSName.IsEnabled;
            _ProxyServer.HTTPProxyServerNameOrIPValue = _TxtDNSName.Value;

            _ProxyServer.HTTPProxyPortNumberEnabled = _TxtProxyPort.IsEnabled;
            // Int32.Parse throws a FormatException when the port text is empty or not numeric, and
            // an OverflowException when it is outside the Int32 range. For example, "8080" becomes
            // 8080.
            _ProxyServer.HTTPProxyPortNumberValue = Int32.Parse(_TxtProxyPort.Value);

            _ProxyServer.HTTPProxyEnableAuthenticationEnabled = _DdEnableOptionalSecurity.IsEnabled;
            _ProxyServer.HTTPProxyEnableAuthenticationValue = _DdEnableOptionalSecurity.BoolValue;

            _ProxyServer.HTTPProxyUserNameEnabled = _TxtLoginName.IsEnabled;
            _ProxyServer.HTTPProxyUserNameValue = _TxtLoginName.Value;

            _ProxyServer.HTTPProxyPasswordEnabled = _TxtHTTPCodeword.IsEnabled;
            _ProxyServer.HTTPProxyMagicWordValue = _TxtHTTPCodeword.Value;

            // This reads the share flag that was just written from the dropdown above, so it has
            // to stay after that assignment. When the flag is set, the HTTPS values are copied
            // from the HTTP controls and the HTTPS controls are ignored, so both protocols end up
            // with the same server, port and login.
            if (_ProxyServer.ProxyShareSettingsValue)
            {
                _ProxyServer.HTTPSProxyServerNameOrIPEnabled = _TxtDNSName.IsEnabled;
                _ProxyServer.HTTPSProxyServerNameOrIPValue = _TxtDNSName.Value;

                _ProxyServer.HTTPSProxyPortNumberEnabled = _TxtProxyPort.IsEnabled;
                // The HTTPS port is taken from the HTTP text box, so the same parse rules apply
                // here. An unparsable value throws before any of the remaining HTTPS fields are
                // written.
                _ProxyServer.HTTPSProxyPortNumberValue = Int32.Parse(_TxtProxyPort.Value);

                _ProxyServer.HTTPSProxyEnableAuthenticationEnabled = _DdEnableOptionalSecurity.IsEnabled;
                _ProxyServer.HTTPSProxyEnableAuthenticationValue = _DdEnableOptionalSecurity.BoolValue;

                _ProxyServer.HTTPSProxyUserNameEnabled = _TxtLoginName.IsEnabled;
                _ProxyServer.HTTPSProxyUserNameValue = _TxtLoginName.Value;

                _ProxyServer.HTTPSProxyPasswordEnabled = _TxtHTTPCodeword.IsEnabled;
                _ProxyServer.HTTPSProxyMagicWordValue = _TxtHTTPCodeword.Value;
            }
            else
            {
                _ProxyServer.HTTPSProxyServerNameOrIPEnabled = _TxtHTTPSDNSName.IsEnabled;
                _ProxyServer.HTTPSProxyServerNameOrIPValue = _TxtHTTPSDNSName.Value;

                _ProxyServer.HTTPSProxyPortNumberEnabled = _TxtHTTPSProxyPort.IsEnabled;
                // This parse only happens when the settings are not shared, so the HTTPS port text
                // is never parsed when sharing is on.
                _ProxyServer.HTTPSProxyPortNumberValue = Int32.Parse(_TxtHTTPSProxyPort.Value);

                _ProxyServer.HTTPSProxyEnableAuthenticationEnabled = _DdHTTPSOptionalSecurity.IsEnabled;
                _ProxyServer.HTTPSProxyEnableAuthenticationValue = _DdHTTPSOptionalSecurity.BoolValue;

                _ProxyServer.HTTPSProxyUserNameEnabled = _TxtHTTPSLoginName.IsEnabled;
                _ProxyServer.HTTPSProxyUserNameValue = _TxtHTTPSLoginName.Value;

                _ProxyServer.HTTPSProxyPasswordEnabled = _TxtHTTPSCodeword.IsEnabled;
                _ProxyServer.HTTPSProxyMagicWordValue = _TxtHTTPSCodeword.Value;
            }
            // The exceptions list is written in both cases, whether or not the settings are
            // shared.
            _ProxyServer.ProxyExceptionsListEnabled = _TxtExceptionsList.IsEnabled;
            _ProxyServer.ProxyExceptionsListValue = _TxtExceptionsList.Value;
            base.GetValues();
        }

        /// <summary>
        /// Detects if the setting was applied to the device, if not, shows it in the red color, for apply config set.
        /// </summary>
        /// <returns>Returns true if setting is not applied correctly</returns>
        public override bool HasErrors()
        {
            // The apply results for external servers are passed in before the base check, so
            // HasErrors reports on the latest apply of this config set.
            SetResults(SmartConfigSet.SmartProtocol.ExternalServer.ConfigSetApplyResult);
            return base.HasErrors();
        }
        #endregion
    }
}
