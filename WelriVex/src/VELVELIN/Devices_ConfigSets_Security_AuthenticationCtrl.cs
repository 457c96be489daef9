using System;
using System.Text;
using System.Web.UI.WebControls;
using System.Web.UI;
using Obrefen.CWW.Controls;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.VELVELIN
{
    public class Devices_ConfigSets_Security_AuthenticationCtrl : CWW.CWWConfigSetBaseCtrl, INamingContainer
    {
        protected BoundBox AuthBox;
        protected BoundBox_Head BoundBox_Head10;
        protected BoundBox_Body BoundBox_Body10;
        protected Table AuthTable;
        protected ConfigSetItemCtrl _DdDeviceInterfaceAuth;
        protected ConfigSetItemCtrl _DdAlternateAuthMethod;
        protected ConfigSetItemCtrl _DdAutoPopulateIdPLogin;
        protected ConfigSetItemCtrl _DdWebInterfaceAuth;
        protected ConfigSetItemCtrl _DdAuthorization;
        protected ConfigSetItemCtrl _DdUSBCardReader;
        protected ConfigSetItemCtrl _DdAlertWalkupUser;
        protected BoundBox BoundBox12;
        protected BoundBox_Head BoundBox_Head13;
        protected BoundBox_Body BoundBox_Body13;
        protected Table CustomizeDeviceTable;
        protected ConfigSetItemCtrl _TxtWindowTitle;
        protected ConfigSetItemCtrl _TxtInstructiontext;
        protected BoundBox ALBox;
        protected BoundBox_Head BoundBox_Head14;
        protected BoundBox_Body BoundBox_Body14;
        protected Table Table1;
        protected BoundBox BoundBox9;
        protected BoundBox_Head BoundBox_Head12;
        protected BoundBox_Body BoundBox_Body12;
        protected ConfigSetItemCtrl _DdWorkflowSettings;
        protected ConfigSetItemCtrl _DdLoggedinUsers;
        protected ConfigSetItemCtrl _DdWalkupScreen;
        protected ConfigSetItemCtrl _DdDefaultScreen;
        protected ConfigSetItemCtrl _DdEmailScan;
        protected BoundBox BoundBox11;
        protected BoundBox_Head BoundBox_Head15;
        protected BoundBox_Body BoundBox_Body15;
        protected Table tblLdapPersonalization;
        protected ConfigSetItemCtrl _DdPersonalization;
        protected StyledImage _ImgInputLdapToolTip;
        protected BoundBox boxRepos;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected Table AuthServersTable;
        protected ConfigSetItemCtrl _DdAuthType;
        protected ConfigSetItemCtrl _DdProximityCardServerAuth;
        protected ConfigSetItemCtrl _txtLDAPAttribute;
        protected ConfigSetItemCtrl _DdNumOfServer;
        protected Panel _PrimaryServerPanel;
        protected BoundBox _DefaultRepo;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected CWW.Devices_ConfigSets_Security_AuthServerCtrl _PrimaryAuthServerCtrl;
        protected Panel _AlternateServer1Panel;
        protected BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected CWW.Devices_ConfigSets_Security_AuthServerCtrl _Alternate1AuthServerCtrl;
        protected Panel _AlternateServer2Panel;
        protected BoundBox BoundBox2;
        protected BoundBox_Head BoundBox_Head3;
        protected BoundBox_Body BoundBox_Body3;
        protected CWW.Devices_ConfigSets_Security_AuthServerCtrl _Alternate2AuthServerCtrl;
        protected Panel _AlternateServer3Panel;
        protected BoundBox BoundBox3;
        protected BoundBox_Head BoundBox_Head4;
        protected BoundBox_Body BoundBox_Body4;
        protected CWW.Devices_ConfigSets_Security_AuthServerCtrl _Alternate3AuthServerCtrl;
        protected Panel _AlternateServer4Panel;
        protected BoundBox BoundBox4;
        protected BoundBox_Head BoundBox_Head5;
        protected BoundBox_Body BoundBox_Body5;
        protected CWW.Devices_ConfigSets_Security_AuthServerCtrl _Alternate4AuthServerCtrl;
        protected Panel _AlternateServer5Panel;
        protected BoundBox BoundBox5;
        protected BoundBox_Head BoundBox_Head6;
        protected BoundBox_Body BoundBox_Body6;
        protected CWW.Devices_ConfigSets_Security_AuthServerCtrl _Alternate5AuthServerCtrl;
        protected Panel _AlternateServer6Panel;
        protected BoundBox BoundBox6;
        protected BoundBox_Head BoundBox_Head7;
        protected BoundBox_Body BoundBox_Body7;
        protected CWW.Devices_ConfigSets_Security_AuthServerCtrl _Alternate6AuthServerCtrl;
        protected Panel _AlternateServer7Panel;
        protected BoundBox BoundBox7;
        protected BoundBox_Head BoundBox_Head8;
        protected BoundBox_Body BoundBox_Body8;
        protected CWW.Devices_ConfigSets_Security_AuthServerCtrl _Alternate7AuthServerCtrl;
        protected Panel _AlternateServer8Panel;
        protected BoundBox BoundBox8;
        protected BoundBox_Head BoundBox_Head9;
        protected BoundBox_Body BoundBox_Body9;
        protected CWW.Devices_ConfigSets_Security_AuthServerCtrl _Alternate8AuthServerCtrl;
        protected Devices_ConfigSets_Security_Authentication_ObrefenAccessCtrl ObrefenAccessCtrl1;
        protected CWW.Devices_ConfigSets_Security_Authentication_AuthRequirementsCtrl AuthRequirementsCtrl1;
        protected Devices_ConfigSets_Security_Authentication_ServiceAccessCtrl ServiceAccessCtrl1;

        /// <summary>
        /// This is the character limit passed to LimitCharsInMultilineTextBox for the instruction
        /// text. The limit is applied in the browser on key-up and change.
        /// </summary>
        private int _FieldMaxLength = 1024;
        #region Events
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // We adding the dependency, Hence whenever the changes happen on the parent control, The
            // Child Control is validated and Action's are taken appropiately
            _DdDeviceInterfaceAuth.DependChildCtrls.Add(_DdAlternateAuthMethod);
            _DdDeviceInterfaceAuth.DependChildCtrls.Add(_DdAutoPopulateIdPLogin);

            // The order of items matters as well as their values: local (2) comes first and remote
            // (1) second, so the client scripts can test selectedIndex 0 or 1 for those two. Those
            // scripts also treat index 4 as value 5 and index 6 as value 7. Reordering or
            // inserting items here breaks SetDeviceAuthDisplay.
            _DdDeviceInterfaceAuth.AddItem(new System.Web.UI.WebControls.ListItem("SDE_LOCALLY_DEVICE_INTERNAL", 2.ToString()), true);
            _DdDeviceInterfaceAuth.AddItem(new System.Web.UI.WebControls.ListItem("SDE_REMOTELY_NETWORK", 1.ToString()), true);
            _DdDeviceInterfaceAuth.AddItem(new System.Web.UI.WebControls.ListItem("SDE_OBREFEN_SECURE_ACCESS", 3.ToString()), true);
            _DdDeviceInterfaceAuth.AddItem(new System.Web.UI.WebControls.ListItem("SDE_CAC_PIV", 4.ToString()), true);
            _DdDeviceInterfaceAuth.AddItem(new System.Web.UI.WebControls.ListItem("SDE_CONVENIENCE_AUTHENTICATION1", 5.ToString()), true);
            _DdDeviceInterfaceAuth.AddItem(new System.Web.UI.WebControls.ListItem("SDE_OBREFEN_WORKPLACE_CLOUD5", 6.ToString()), true);
            _DdDeviceInterfaceAuth.AddItem(new System.Web.UI.WebControls.ListItem("SDE_IDENTITY_PROVIDER_IDP", 7.ToString()), true);


            // The web sign-in list uses the same values and the same order as the first two device
            // items. This lets the scripts copy the device dropdown's selectedIndex into this one
            // for local or remote sign-in.
            _DdWebInterfaceAuth.AddItem(new System.Web.UI.WebControls.ListItem("SDE_LOCALLY_DEVICE_INTERNAL", 2.ToString()), true);
            _DdWebInterfaceAuth.AddItem(new System.Web.UI.WebControls.ListItem("SDE_REMOTELY_NETWORK", 1.ToString()), true);

            _DdAuthorization.AddItem(new System.Web.UI.WebControls.ListItem("SDE_LOCALLY_DEVICE_INTERNAL", 2.ToString()), true);
            _DdAuthorization.AddItem(new System.Web.UI.WebControls.ListItem("SDE_REMOTELY_NETWORK", 1.ToString()), true);

            // Value 5 (LDAP) is the one tested to show the proximity card controls, both on the
            // server and in SetProximityCardLDAPControlsDisplay. The list order differs from the
            // value order (4 comes before 3), so client code that compares indexes and not values
            // would pick the wrong type.
            _DdAuthType.AddItem(new System.Web.UI.WebControls.ListItem("SDE_KERBEROS_WINDOWS_2000", 0.ToString()), true);
            _DdAuthType.AddItem(new System.Web.UI.WebControls.ListItem("SDE_KERBEROS_UNIX", 1.ToString()), true);
            _DdAuthType.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NDS_NETWARE", 2.ToString()), true);
            _DdAuthType.AddItem(new System.Web.UI.WebControls.ListItem("SDE_SMB_WINDOWS_NT", 4.ToString()), true);
            _DdAuthType.AddItem(new System.Web.UI.WebControls.ListItem("SDE_SMB_WINDOWS_2000", 3.ToString()), true);
            _DdAuthType.AddItem(new System.Web.UI.WebControls.ListItem("LDAP", 5.ToString()), true);

            // Each item's value is the number of alternate servers, 0 to 8, and equals its index
            // in the list. OnPreRender depends on this when it rewrites Items[2] to Items[8], and
            // SetDisplay parses the value as a count.
            _DdNumOfServer.AddItem(new System.Web.UI.WebControls.ListItem("SDE_PRIMARY_ONLY", "0"), true);
            _DdNumOfServer.AddItem(new System.Web.UI.WebControls.ListItem("SDE_PRIMARY_1_ALTERNATE", "1"), true);
            for (int i = 2; i <= 8; i++)
            {
                // Items 2 to 8 take their text from a format string, e.g. i = 3 fills the format
                // with "3". The value stays the plain number.
                _DdNumOfServer.AddItem(new System.Web.UI.WebControls.ListItem(String.Format(getString("SDE_PRIMARY_FMTSTR_ALTERNATES"), i.ToString()), i.ToString()), true);
            }
            _DdAlternateAuthMethod.AddItem(new System.Web.UI.WebControls.ListItem("SDE_DISABLED", 2.ToString()), true);
            _DdAlternateAuthMethod.AddItem(new System.Web.UI.WebControls.ListItem("SDE_REMOTELY_NETWORK", 1.ToString()), true);
            _DdAutoPopulateIdPLogin.AddItem(new System.Web.UI.WebControls.ListItem("SDE_DISABLED", 0.ToString()), true);
            _DdAutoPopulateIdPLogin.AddItem(new System.Web.UI.WebControls.ListItem("SDE_ENABLED", 1.ToString()), true);

            _DdAlertWalkupUser.AddItem(new System.Web.UI.WebControls.ListItem("SDE_DISABLED", 2.ToString()), true);
            _DdAlertWalkupUser.AddItem(new System.Web.UI.WebControls.ListItem("SDE_ENABLED", 1.ToString()), true);

            // The tooltip image is attached to the personalization row's label and is not a
            // separate row.
            _DdPersonalization.AddCtrlToLabel(_ImgInputLdapToolTip);
            // The LDAP attribute name field accepts at most 32 characters.
            _txtLDAPAttribute.ControlMaxLength = 32;
        }

        protected override void OnPreRender(EventArgs e)
        {
            StyledLabel lbl = new StyledLabel();
            lbl.Type = LabelType.boundBoxHeader;
            lbl.Text = "(" + getString("SDE_LOCATION_ACCESS_RIGHTS") + ")";
            _DdAuthorization.AddCtrlToLabel(lbl);
            for (int i = 2; i <= 8; i++)
            {
                // The texts for items 2 to 8 are set again from the format string on every render.
                // Their index-to-value mapping must stay the same as in OnInit.
                _DdNumOfServer.DdValue.Items[i].Text = String.Format(getString("SDE_PRIMARY_FMTSTR_ALTERNATES"), i.ToString());
            }
            // The generated string already contains its own script tags, so addScriptTags is
            // false. The key includes ClientID so that each instance of this control registers its
            // own copy.
            ScriptManager.RegisterStartupScript(this, GetType(), "NavigateToAuthentication" + ClientID, NavigateToAuthentication_SubTabGroup(), false);
            // SetProximityCardLDAPControlsDisplay is called from the auth type dropdown's
            // OnChange, which is built further down. Registering it here makes sure the function
            // exists on the page.
            ScriptManager.RegisterStartupScript(this, GetType(), "SetProximityCardLDAPControlsDisplay" + ClientID, SetProximityCardLDAPVisibility(), false);

            // The base pre-render runs after the two scripts are registered but before the
            // attributes and display styles below are set.
            base.OnPreRender(e);

            // Both key-up and change trim the text, so text pasted or typed past 1024 characters
            // is cut in the browser.
            _TxtInstructiontext.AddControlAttrib("OnKeyUp", "LimitCharsInMultilineTextBox('" + _TxtInstructiontext.ControlID + "', " + _FieldMaxLength + ");");
            _TxtInstructiontext.AddControlAttrib("OnChange", "LimitCharsInMultilineTextBox('" + _TxtInstructiontext.ControlID + "', " + _FieldMaxLength + ");");



            // The proximity card and LDAP attribute rows are shown only for auth type 5 (LDAP).
            // The browser-side function gives the same result when the selection changes.
            if (_DdAuthType.Value == 5.ToString())
            {
                _DdProximityCardServerAuth.DisplayStyle = "inline";
                _txtLDAPAttribute.DisplayStyle = "inline";
            }
            else
            {
                _DdProximityCardServerAuth.DisplayStyle = "none";
                _txtLDAPAttribute.DisplayStyle = "none";
            }
            #region set client scripts
            // Client-side show/hide wiring for the alternate server panels and the sign-in
            // dropdowns is added only when the page is not in printer mode.
            if (!IsPrinter)
            {

                // The returned false stops the change event from going further, so the panels are
                // switched only in the browser.
                _DdNumOfServer.AddControlAttrib("Onchange", "SetDisplay" + ClientID + "(this);return false;");

                // Initally set all the panels to be invisible 
                _AlternateServer1Panel.Attributes.Add("Style", "display:none;");
                _AlternateServer2Panel.Attributes.Add("Style", "display:none;");
                _AlternateServer3Panel.Attributes.Add("Style", "display:none;");
                _AlternateServer4Panel.Attributes.Add("Style", "display:none;");
                _AlternateServer5Panel.Attributes.Add("Style", "display:none;");
                _AlternateServer6Panel.Attributes.Add("Style", "display:none;");
                _AlternateServer7Panel.Attributes.Add("Style", "display:none;");
                _AlternateServer8Panel.Attributes.Add("Style", "display:none;");
                // int.Parse throws if the dropdown value is not numeric. Valid values are 0 to 8
                // from the list built in OnInit.
                int iNumAlternates = int.Parse(_DdNumOfServer.Value);
                // Panels 1 to N are shown for N alternates. For example, a value of 3 shows panels
                // 1, 2 and 3 and leaves 4 to 8 hidden. This matches SetDisplay in the browser.
                if (iNumAlternates >= 1) _AlternateServer1Panel.Attributes.Add("Style", "display:inline;");
                if (iNumAlternates >= 2) _AlternateServer2Panel.Attributes.Add("Style", "display:inline;");
                if (iNumAlternates >= 3) _AlternateServer3Panel.Attributes.Add("Style", "display:inline;");
                if (iNumAlternates >= 4) _AlternateServer4Panel.Attributes.Add("Style", "display:inline;");
                if (iNumAlternates >= 5) _AlternateServer5Panel.Attributes.Add("Style", "display:inline;");
                if (iNumAlternates >= 6) _AlternateServer6Panel.Attributes.Add("Style", "display:inline;");
                if (iNumAlternates >= 7) _AlternateServer7Panel.Attributes.Add("Style", "display:inline;");
                if (iNumAlternates >= 8) _AlternateServer8Panel.Attributes.Add("Style", "display:inline;");

                // _DdDeviceInterfaceAuth
                _DdDeviceInterfaceAuth.ChkEnabledClientScript = "SetAuthDisplay();";

                // When the device sign-in is local (2) or remote (1) and its checkbox is on, the
                // web sign-in follows the device setting. For that reason the web dropdown is
                // disabled.
                if ((_DdDeviceInterfaceAuth.Value == 2.ToString() || _DdDeviceInterfaceAuth.Value == 1.ToString()))
                {
                    if (_DdDeviceInterfaceAuth.IsEnabled)
                    {                        
                        _DdWebInterfaceAuth.Disabled = true;
                    }
                }

                // The alternate method row appears only for device value 5 with the checkbox on.
                // In that case the secure-access device login option is hidden instead, so at most
                // one of the two is shown.
                if (_DdDeviceInterfaceAuth.CheckBoxChecked && _DdDeviceInterfaceAuth.Value == 5.ToString())
                {
                    _DdAlternateAuthMethod.DisplayStyle = "inline";
                    ObrefenAccessCtrl1._deviceLoginOption.DisplayStyle = "none";
                }
                else
                {
                    _DdAlternateAuthMethod.DisplayStyle = "none";
                    ObrefenAccessCtrl1._deviceLoginOption.DisplayStyle = "inline";
                   
                }

                // The IdP auto-populate row appears only for device value 7 with the checkbox on.
                // GetValues saves it only under the same condition.
                if (_DdDeviceInterfaceAuth.CheckBoxChecked && _DdDeviceInterfaceAuth.Value == 7.ToString())
                {
                    _DdAutoPopulateIdPLogin.DisplayStyle = "inline";
                }
                else
                {
                    _DdAutoPopulateIdPLogin.DisplayStyle = "none";
                }

            }
            else if (IsPrinter)
            {
                // In printer mode the checkbox state is not tested. Only the selected values
                // decide what is disabled and shown.
                if ((_DdDeviceInterfaceAuth.Value == 2.ToString() || _DdDeviceInterfaceAuth.Value == 1.ToString()))
                    if (_DdWebInterfaceAuth.IsEnabled)
                        _DdWebInterfaceAuth.Disabled = true;

                if (_DdDeviceInterfaceAuth.Value == 5.ToString())
                    _DdAlternateAuthMethod.DisplayStyle = "inline";

                else
                    _DdAlternateAuthMethod.DisplayStyle = "none";

                if (_DdDeviceInterfaceAuth.Value == 7.ToString())
                {
                    _DdAutoPopulateIdPLogin.DisplayStyle = "inline";
                }
                else
                {
                    _DdAutoPopulateIdPLogin.DisplayStyle = "none";
                }
            }

            // One change of auth type calls the SetAuthentication function of every server
            // control, primary and all eight alternates. All nine then track the type even when
            // they are hidden. Each function name ends with that control's ClientID.
            StringBuilder sbs = new StringBuilder();
            sbs.Append("SetAuthentication" + _PrimaryAuthServerCtrl.ClientID + "(this);");
            sbs.Append("SetAuthentication" + _Alternate1AuthServerCtrl.ClientID + "(this);");
            sbs.Append("SetAuthentication" + _Alternate2AuthServerCtrl.ClientID + "(this);");
            sbs.Append("SetAuthentication" + _Alternate3AuthServerCtrl.ClientID + "(this);");
            sbs.Append("SetAuthentication" + _Alternate4AuthServerCtrl.ClientID + "(this);");
            sbs.Append("SetAuthentication" + _Alternate5AuthServerCtrl.ClientID + "(this);");
            sbs.Append("SetAuthentication" + _Alternate6AuthServerCtrl.ClientID + "(this);");
            sbs.Append("SetAuthentication" + _Alternate7AuthServerCtrl.ClientID + "(this);");
            sbs.Append("SetAuthentication" + _Alternate8AuthServerCtrl.ClientID + "(this);");
            // This is called with the dropdown itself, so ctrl.value is the auth type value, and
            // '5' is LDAP.
            sbs.Append("SetProximityCardLDAPControlsDisplay(this);");
            _DdAuthType.AddControlAttrib("OnChange", sbs.ToString() + "return false;");

            #endregion

            #region server tasks


            // set the authentication server controls
            _PrimaryAuthServerCtrl.AuthType = SmartConfigSet.SmartSecurity.Authentication.AuthType;
            _Alternate1AuthServerCtrl.AuthType =
                SmartConfigSet.SmartSecurity.Authentication.AuthType;
            _Alternate2AuthServerCtrl.AuthType = SmartConfigSet.SmartSecurity.Authentication.AuthType;
            _Alternate3AuthServerCtrl.AuthType =
                SmartConfigSet.SmartSecurity.Authentication.AuthType;
            _Alternate4AuthServerCtrl.AuthType = SmartConfigSet.SmartSecurity.Authentication.AuthType;
            _Alternate5AuthServerCtrl.AuthType =
                SmartConfigSet.SmartSecurity.Authentication.AuthType;
            _Alternate6AuthServerCtrl.AuthType = SmartConfigSet.SmartSecurity.Authentication.AuthType;
            _Alternate7AuthServerCtrl.AuthType =
                SmartConfigSet.SmartSecurity.Authentication.AuthType;
            _Alternate8AuthServerCtrl.AuthType = SmartConfigSet.SmartSecurity.Authentication.AuthType;

            // In device edit mode, the device dropdown drives the web sign-in display only when
            // web sign-in is already enabled in the configuration.
            if (SmartConfigSet.SmartSecurity.Authentication.WebInterfaceAuthEnabled
                && ModeType == ModeType.DeviceEdit)
                _DdDeviceInterfaceAuth.AddControlAttrib("OnChange", "SetAuthDisplay()");

            // In configuration set edit mode the handler is always added. The startup script also
            // runs SelectWebAuthenticationDisplay once on load, so the web row starts out matching
            // the saved device setting.
            if (ModeType == ModeType.ConfigSetEdit)
            {
                _DdDeviceInterfaceAuth.AddControlAttrib("OnChange", "SetAuthDisplay()");

                String ss = GetScriptforSelectWebAuthenticationDisplay();
                // Here addScriptTags is true because GetScriptforSelectWebAuthenticationDisplay
                // returns bare script with no tags.
                ScriptManager.RegisterStartupScript(this, GetType(), "SelectWebAuthenticationDisplay" + ClientID, ss, true);
            }

            // set set display scripts
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + ClientID, GetSetDisplayScript(), false);
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "GetAuthSetDisplayScript" + ClientID, GetAuthSetDisplayScript(), false);
            // Attributes are appended, so the device dropdown's OnChange can run several handlers
            // in order: SetAuthDisplay, then SetDeviceAuthDisplay.
            _DdDeviceInterfaceAuth.AddControlAttrib("Onchange", "SetDeviceAuthDisplay" + ClientID + "(this);");

            _DdDeviceInterfaceAuth.ChkEnabledClientScript = GetDeviceCheckEnabledScript();
            _DdDeviceInterfaceAuth.ChkEnabledClientScript = GetDeviceCheckEnabledScript() + "SelectWebAuthenticationDisplay();";

            //set checkbox client script for checkbox checking

            _DdAuthType.ChkEnabledClientScript = GetAuthCheckBoxEnabledScript();

            // These personalization rows use Yes as their default when unset.
            _DdWorkflowSettings.IsDefaultYes = true;
            _DdLoggedinUsers.IsDefaultYes = true;
            _DdWalkupScreen.IsDefaultYes = true;
            _DdDefaultScreen.IsDefaultYes = true;
            _DdEmailScan.IsDefaultYes = true;

            // check whether the AuthType checkbox is checked or not, if not disable the ddNumOfServer
            if (!_DdAuthType.IsEnabled)
            {
                _DdNumOfServer.Disabled = true;
                _DdProximityCardServerAuth.Disabled = true;
                _txtLDAPAttribute.Disabled = true;
                _PrimaryAuthServerCtrl.InitializeControlsAsDisabled();
                _Alternate1AuthServerCtrl.InitializeControlsAsDisabled();
                _Alternate2AuthServerCtrl.InitializeControlsAsDisabled();
                _Alternate3AuthServerCtrl.InitializeControlsAsDisabled();
                _Alternate4AuthServerCtrl.InitializeControlsAsDisabled();
                _Alternate5AuthServerCtrl.InitializeControlsAsDisabled();
                _Alternate6AuthServerCtrl.InitializeControlsAsDisabled();
                _Alternate7AuthServerCtrl.InitializeControlsAsDisabled();
                _Alternate8AuthServerCtrl.InitializeControlsAsDisabled();
            }
            else
            {
                _DdNumOfServer.IsEnabled = true;
            }

            // The proximity card row, unlike the personalization rows, does not default to Yes.
            _DdProximityCardServerAuth.IsDefaultYes = false;
            // Choosing the second item for logged-in user suggestions opens a confirmation. See
            // GetPersonalizationScript.
            _DdLoggedinUsers.AddControlAttrib("OnChange", "SetPersonalization" + ClientID + "(this);return false;");
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetPersonalization" + ClientID, GetPersonalizationScript(), false);
            #endregion
        }

        /// <summary>
        /// Loads the page controls from the configuration set. Each setting is a pair of an enabled
        /// flag and a value. The summary collection is filled at the end with the initial values.
        /// </summary>
        public override void SetValues()
        {
            // DdDeviceInterfaceAuth
            _DdDeviceInterfaceAuth.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.DeviceInterfaceAuthEnabled;
            _DdDeviceInterfaceAuth.Value = SmartConfigSet.SmartSecurity.Authentication.DeviceInterfaceAuthValue.ToString();

            // DdWebInterfaceAuth
            if (ModeType == ModeType.ConfigSetEdit)
            {
                if (_DdDeviceInterfaceAuth.CheckBoxChecked)
                {
                    if (_DdDeviceInterfaceAuth.Value == 2.ToString() || _DdDeviceInterfaceAuth.Value == 1.ToString())
                    {
                        _DdWebInterfaceAuth.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.WebInterfaceAuthEnabled;
                        _DdWebInterfaceAuth.Value = SmartConfigSet.SmartSecurity.Authentication.DeviceInterfaceAuthValue.ToString();
                    }
                    else
                    {
                        _DdWebInterfaceAuth.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.WebInterfaceAuthEnabled;
                        _DdWebInterfaceAuth.Value = SmartConfigSet.SmartSecurity.Authentication.WebInterfaceAuthValue.ToString();
                    }
                }
                else
                {
                    _DdWebInterfaceAuth.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.WebInterfaceAuthEnabled;
                    _DdWebInterfaceAuth.Value = SmartConfigSet.SmartSecurity.Authentication.WebInterfaceAuthValue.ToString();
                }
            }
            else
            {
                _DdWebInterfaceAuth.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.WebInterfaceAuthEnabled;
                _DdWebInterfaceAuth.Value = SmartConfigSet.SmartSecurity.Authentication.WebInterfaceAuthValue.ToString();
            }

            // DdAuthorization
            _DdAuthorization.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.AuthorizationEnabled;
            _DdAuthorization.Value = SmartConfigSet.SmartSecurity.Authentication.AuthorizationValue.ToString();

            //Personalization
            _DdPersonalization.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.PersonalizationEnabled;
            _DdPersonalization.BoolValue = SmartConfigSet.SmartSecurity.Authentication.PersonalizationValue;

            //UsbCardReader
            _DdUSBCardReader.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.USBCardReaderDetectionEnabled;
            _DdUSBCardReader.BoolValue = SmartConfigSet.SmartSecurity.Authentication.USBCardReaderDetectionValue;

            // DdAuthType
            _DdAuthType.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.AuthTypeEnabled;
            _DdAuthType.Value = SmartConfigSet.SmartSecurity.Authentication.AuthType.ToString();

            // DdNumOfServer
            _DdNumOfServer.Value = SmartConfigSet.SmartSecurity.Authentication.NumOfServers.ToString();

            // WindowsTitle
            _TxtWindowTitle.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.WindowsTitleEnabled;
            _TxtWindowTitle.Value = SmartConfigSet.SmartSecurity.Authentication.WindowsTitleValue.ToString();

            // InstructionalText
            _TxtInstructiontext.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.InstructionalTextEnabled;
            _TxtInstructiontext.Value = SmartConfigSet.SmartSecurity.Authentication.InstructionalTextValue.ToString();

            //AlternateAuthMethod
            _DdAlternateAuthMethod.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.AlternateAuthEnabled;
            _DdAlternateAuthMethod.Value = SmartConfigSet.SmartSecurity.Authentication.AlternateAuthValue.ToString();

            //AutoPopulateIdP
            _DdAutoPopulateIdPLogin.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.AutoPopulateIdPLoginEnabled;
            _DdAutoPopulateIdPLogin.Value = SmartConfigSet.SmartSecurity.Authentication.AutoPopulateIdPLoginValue.ToString();

            // AlertWalkupUser
            _DdAlertWalkupUser.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.AlertWalkupUserCardReaderEnabled;
            _DdAlertWalkupUser.Value = SmartConfigSet.SmartSecurity.Authentication.AlertWalkupUserCardReaderValue.ToString();
            #region see all
            ///Workflow settings
            _DdWorkflowSettings.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.ALWorkFlowsSettingsEnabled;
            // Only the tri-state _true maps to Yes. Every other state, including any unset state,
            // shows as No.
            _DdWorkflowSettings.BoolValue = SmartConfigSet.SmartSecurity.Authentication.ALWorkFlowsSettingsValue == TRiState1._true ? true : false;

            /// Suggest for loggedin user
            _DdLoggedinUsers.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.ALSuggestionsForUserEnabled;
            _DdLoggedinUsers.BoolValue = SmartConfigSet.SmartSecurity.Authentication.ALSuggestionsForUserValue == TRiState1._true ? true : false;

            /// Suggest for Walkup User
            _DdWalkupScreen.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.ALWalkupScreenEnabled;
            _DdWalkupScreen.BoolValue = SmartConfigSet.SmartSecurity.Authentication.ALWalkupScreenValue == TRiState1._true ? true : false;

            /// Suggest for Default Screen
            _DdDefaultScreen.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.ALOriginalsDetectedEnabled;
            _DdDefaultScreen.BoolValue = SmartConfigSet.SmartSecurity.Authentication.ALOriginalsDetectedValue == TRiState1._true ? true : false;

            /// Suggest for Email
            _DdEmailScan.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.ALEmailAndScanDefaultEnabled;
            _DdEmailScan.BoolValue = SmartConfigSet.SmartSecurity.Authentication.ALEmailAndScanDefaultValue == TRiState1._true ? true : false;
            #endregion

            //proximity card
            _DdProximityCardServerAuth.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.ProximityCardServerAuthEnabled;
            _DdProximityCardServerAuth.BoolValue = SmartConfigSet.SmartSecurity.Authentication.ProximityCardServerAuthValue;

            _txtLDAPAttribute.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.ProximityCardLDAPAttributeEnabled;
            _txtLDAPAttribute.Value = SmartConfigSet.SmartSecurity.Authentication.ProximityCardLDAPAttributeValue.ToString();

            AddToSummaryCollection(_DdDeviceInterfaceAuth, true);
            AddToSummaryCollection(_DdAlternateAuthMethod, true);
            AddToSummaryCollection(_DdAutoPopulateIdPLogin, true);
            AddToSummaryCollection(_DdAlertWalkupUser, true);
            AddToSummaryCollection(_DdDeviceInterfaceAuth, true);
            AddToSummaryCollection(_DdWebInterfaceAuth, true);
            AddToSummaryCollection(_DdAuthorization, true);
            AddToSummaryCollection(_DdPersonalization, true);
            AddToSummaryCollection(_DdUSBCardReader, true);
            AddToSummaryCollection(_TxtWindowTitle, true);
            AddToSummaryCollection(_TxtInstructiontext, true);
            AddToSummaryCollection(_DdAuthType, true);
            // The server count goes into the summary only when the primary server control reports
            // a primary server. Otherwise it is taken out, so the count is not listed on its own.
            if (_PrimaryAuthServerCtrl.CheckPrimaryServer())
                AddToSummaryCollection(_DdNumOfServer, true);
            else
                RemoveFromSummaryCollection(_DdNumOfServer);
            AddToSummaryCollection(_DdWorkflowSettings, true);
            AddToSummaryCollection(_DdLoggedinUsers, true);
            AddToSummaryCollection(_DdWalkupScreen, true);
            AddToSummaryCollection(_DdDefaultScreen, true);
            AddToSummaryCollection(_DdEmailScan, true);

            AddToSummaryCollection(_DdProximityCardServerAuth, true);
            AddToSummaryCollection(_txtLDAPAttribute, true);
            // The base SetValues runs after all fields and the summary list are filled.
            base.SetValues();
        }

        /// <summary>
        /// Saves the page back into the configuration set. Summary entries are collected first,
        /// before any value is written back.
        /// </summary>
        public override void GetValues()
        {
            AddToSummaryCollection(_DdDeviceInterfaceAuth);
            AddToSummaryCollection(_DdAlternateAuthMethod);
            AddToSummaryCollection(_DdAutoPopulateIdPLogin);
            AddToSummaryCollection(_DdAlertWalkupUser);
            AddToSummaryCollection(_DdDeviceInterfaceAuth);
            AddToSummaryCollection(_DdWebInterfaceAuth);
            AddToSummaryCollection(_DdAuthorization);
            AddToSummaryCollection(_DdPersonalization);
            AddToSummaryCollection(_DdUSBCardReader);
            AddToSummaryCollection(_TxtWindowTitle);
            AddToSummaryCollection(_TxtInstructiontext);
            AddToSummaryCollection(_DdAuthType);
            if (_PrimaryAuthServerCtrl.CheckPrimaryServer())
                AddToSummaryCollection(_DdNumOfServer);
            else
                RemoveFromSummaryCollection(_DdNumOfServer);
            AddToSummaryCollection(_DdWorkflowSettings, true);
            AddToSummaryCollection(_DdLoggedinUsers, true);
            AddToSummaryCollection(_DdWalkupScreen, true);
            AddToSummaryCollection(_DdDefaultScreen, true);
            AddToSummaryCollection(_DdEmailScan, true);

            AddToSummaryCollection(_DdProximityCardServerAuth, true);
            AddToSummaryCollection(_txtLDAPAttribute, true);

            // DdDeviceInterfaceAuth
            SmartConfigSet.SmartSecurity.Authentication.DeviceInterfaceAuthEnabled = _DdDeviceInterfaceAuth.IsEnabled;
            // int.Parse throws on an empty or non-numeric selection. Every dropdown parsed here is
            // filled only with numeric values in OnInit.
            SmartConfigSet.SmartSecurity.Authentication.DeviceInterfaceAuthValue = int.Parse(_DdDeviceInterfaceAuth.Value);

            // DdAlternateAuthMethod
            if (_DdDeviceInterfaceAuth.IsEnabled && _DdDeviceInterfaceAuth.Value == 5.ToString())
            {
                SmartConfigSet.SmartSecurity.Authentication.AlternateAuthEnabled = _DdAlternateAuthMethod.IsEnabled;
                SmartConfigSet.SmartSecurity.Authentication.AlternateAuthValue = int.Parse(_DdAlternateAuthMethod.Value);
            }
            else
            {
                SmartConfigSet.SmartSecurity.Authentication.AlternateAuthEnabled = false;
            }

            //AutoPopulateIdP
            if (_DdDeviceInterfaceAuth.IsEnabled && _DdDeviceInterfaceAuth.Value == 7.ToString())
            {
                SmartConfigSet.SmartSecurity.Authentication.AutoPopulateIdPLoginEnabled = _DdAutoPopulateIdPLogin.IsEnabled;
                SmartConfigSet.SmartSecurity.Authentication.AutoPopulateIdPLoginValue = int.Parse(_DdAutoPopulateIdPLogin.Value);
            }
            else
            {
                SmartConfigSet.SmartSecurity.Authentication.AutoPopulateIdPLoginEnabled = false;
            }

            // This tests the value just written above, not the page. For local or remote sign-in
            // in configuration set edit mode with the device checkbox on, web sign-in is forced on
            // with the device value, whatever the web dropdown shows.
            if (SmartConfigSet.SmartSecurity.Authentication.DeviceInterfaceAuthValue == 2 || SmartConfigSet.SmartSecurity.Authentication.DeviceInterfaceAuthValue == 1)
            {
                if (ModeType == ModeType.ConfigSetEdit && _DdDeviceInterfaceAuth.IsEnabled)
                {
                    SmartConfigSet.SmartSecurity.Authentication.WebInterfaceAuthEnabled = true;
                    SmartConfigSet.SmartSecurity.Authentication.WebInterfaceAuthValue = int.Parse(_DdDeviceInterfaceAuth.Value);
                }
                else
                {
                    SmartConfigSet.SmartSecurity.Authentication.WebInterfaceAuthEnabled = _DdWebInterfaceAuth.IsEnabled;
                    SmartConfigSet.SmartSecurity.Authentication.WebInterfaceAuthValue = int.Parse(_DdWebInterfaceAuth.Value);
                }
            }
            else
            {
                SmartConfigSet.SmartSecurity.Authentication.WebInterfaceAuthEnabled = _DdWebInterfaceAuth.IsEnabled;
                SmartConfigSet.SmartSecurity.Authentication.WebInterfaceAuthValue = int.Parse(_DdWebInterfaceAuth.Value);

            }

            // AlertWalkupUser
            SmartConfigSet.SmartSecurity.Authentication.AlertWalkupUserCardReaderEnabled = _DdAlertWalkupUser.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.AlertWalkupUserCardReaderValue = int.Parse(_DdAlertWalkupUser.Value);

            // DdAuthorization
            SmartConfigSet.SmartSecurity.Authentication.AuthorizationEnabled = _DdAuthorization.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.AuthorizationValue = int.Parse(_DdAuthorization.Value);

            // Personalization
            SmartConfigSet.SmartSecurity.Authentication.PersonalizationEnabled = _DdPersonalization.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.PersonalizationValue = _DdPersonalization.BoolValue;

            //UsbCardReader
            SmartConfigSet.SmartSecurity.Authentication.USBCardReaderDetectionEnabled = _DdUSBCardReader.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.USBCardReaderDetectionValue = _DdUSBCardReader.BoolValue;

            // WindowsTitle
            SmartConfigSet.SmartSecurity.Authentication.WindowsTitleEnabled = _TxtWindowTitle.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.WindowsTitleValue = _TxtWindowTitle.Value;

            // InstructionalText
            SmartConfigSet.SmartSecurity.Authentication.InstructionalTextEnabled = _TxtInstructiontext.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.InstructionalTextValue = _TxtInstructiontext.Value;

            //DdAuthType
            SmartConfigSet.SmartSecurity.Authentication.AuthTypeEnabled = _DdAuthType.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.AuthType = int.Parse(_DdAuthType.Value);

            // The server count is saved whether or not the auth type is enabled.
            SmartConfigSet.SmartSecurity.Authentication.NumOfServers = int.Parse(_DdNumOfServer.Value);

            ///Workflow settings
            SmartConfigSet.SmartSecurity.Authentication.ALWorkFlowsSettingsEnabled = _DdWorkflowSettings.IsEnabled;
            // Only the dropdown value "1" saves _true. Any other value saves _false, so a
            // tri-state that was read in as neither stays a plain false from here on.
            SmartConfigSet.SmartSecurity.Authentication.ALWorkFlowsSettingsValue = _DdWorkflowSettings.Value == "1" ? TRiState1._true : TRiState1._false;

            /// Enable Suggest for loggedin user
            SmartConfigSet.SmartSecurity.Authentication.ALSuggestionsForUserEnabled = _DdLoggedinUsers.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.ALSuggestionsForUserValue = _DdLoggedinUsers.Value == "1" ? TRiState1._true : TRiState1._false;

            // Enable Suggest for Walkup User
            SmartConfigSet.SmartSecurity.Authentication.ALWalkupScreenEnabled = _DdWalkupScreen.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.ALWalkupScreenValue = _DdWalkupScreen.Value == "1" ? TRiState1._true : TRiState1._false;

            // Enable Suggest for Default Screen
            SmartConfigSet.SmartSecurity.Authentication.ALOriginalsDetectedEnabled = _DdDefaultScreen.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.ALOriginalsDetectedValue = _DdDefaultScreen.Value == "1" ? TRiState1._true : TRiState1._false;

            // Enable Suggest for Email
            SmartConfigSet.SmartSecurity.Authentication.ALEmailAndScanDefaultEnabled = _DdEmailScan.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.ALEmailAndScanDefaultValue = _DdEmailScan.Value == "1" ? TRiState1._true : TRiState1._false;

            // Children are data-bound before the server controls read their values back.
            DataBindChildren();

            // get the auth server values
            _PrimaryAuthServerCtrl.GetValues();
            _Alternate1AuthServerCtrl.GetValues();
            _Alternate2AuthServerCtrl.GetValues();
            _Alternate3AuthServerCtrl.GetValues();
            _Alternate4AuthServerCtrl.GetValues();
            _Alternate5AuthServerCtrl.GetValues();
            _Alternate6AuthServerCtrl.GetValues();
            _Alternate7AuthServerCtrl.GetValues();
            _Alternate8AuthServerCtrl.GetValues();

            SmartConfigSet.SmartSecurity.Authentication.ProximityCardServerAuthEnabled = _DdProximityCardServerAuth.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.ProximityCardServerAuthValue = _DdProximityCardServerAuth.BoolValue;

            SmartConfigSet.SmartSecurity.Authentication.ProximityCardLDAPAttributeEnabled = _txtLDAPAttribute.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.ProximityCardLDAPAttributeValue = _txtLDAPAttribute.Value;

            base.GetValues();
        }

        /// <summary>
        /// Results are loaded from the last apply before the base class checks for errors.
        /// </summary>
        public override bool HasErrors()
        {
            SetResults(SmartConfigSet.SmartSecurity.Authentication.ConfigSetApplyResult);
            return base.HasErrors();
        }
        #endregion

        #region Local Functions

        /// <summary>
        /// Builds bare script (with no tags) that copies the device sign-in choice to the web
        /// sign-in row. The script ends by calling itself once, so the state is set right on load
        /// as well as on change.
        /// </summary>
        private string GetScriptforSelectWebAuthenticationDisplay()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("function SelectWebAuthenticationDisplay()");
            sb.AppendLine("{");
            sb.AppendLine("     var index1  = $get('" + _DdDeviceInterfaceAuth.ControlID + "').selectedIndex;");
            sb.AppendLine("     var selValue1 = $get('" + _DdDeviceInterfaceAuth.ControlID + "').options[index1].value;");
            sb.AppendLine("    if (selValue1 == '" + 2.ToString() + "' || selValue1 == '" + 1.ToString() + "')");
            sb.AppendLine("    {");
            sb.AppendLine(" if ($get('" + _DdDeviceInterfaceAuth.CheckEnabledClientID + "').checked != false)");
            sb.AppendLine("   {");
            // The two lists share order for their first two items, so copying the index copies
            // local or remote.
            sb.AppendLine("         $get('" + _DdWebInterfaceAuth.ControlID + "').selectedIndex = index1; ");
            sb.AppendLine("      $get('" + _DdWebInterfaceAuth.ClientID + "').disabled = true;");
            // The web checkbox follows the device checkbox, and the web row is locked while the
            // device checkbox is on.
            sb.AppendLine(" $get('" + _DdWebInterfaceAuth.CheckEnabledClientID + "').checked = $get('" + _DdDeviceInterfaceAuth.CheckEnabledClientID + "').checked;");
            sb.AppendLine("      $get('" + _DdWebInterfaceAuth.ClientID + "').disabled = $get('" + _DdDeviceInterfaceAuth.CheckEnabledClientID + "').checked; ");
            sb.AppendLine("         $get('" + _DdWebInterfaceAuth.ControlID + "').disabled = $get('" + _DdDeviceInterfaceAuth.CheckEnabledClientID + "').checked; ");
            sb.AppendLine("    }");
            sb.AppendLine("else {");
            sb.AppendLine("         $get('" + _DdWebInterfaceAuth.ControlID + "').selectedIndex = index1; ");
            sb.AppendLine("      $get('" + _DdWebInterfaceAuth.ClientID + "').disabled = false;");
            sb.AppendLine(" $get('" + _DdWebInterfaceAuth.CheckEnabledClientID + "').checked = $get('" + _DdDeviceInterfaceAuth.CheckEnabledClientID + "').checked;");
            sb.AppendLine("      $get('" + _DdWebInterfaceAuth.ClientID + "').disabled = $get('" + _DdDeviceInterfaceAuth.CheckEnabledClientID + "').checked; ");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("SelectWebAuthenticationDisplay();");

            return sb.ToString();
        }

        /// <summary>
        /// SetDisplay shows alternate panels 1 to N for a selected count N, the same way as the
        /// server-side loop. SetAuthDisplay copies the device sign-in choice to the web sign-in
        /// row, with different locking per mode.
        /// </summary>
        private String GetSetDisplayScript()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function SetDisplay" + ClientID + "(ctrl)");
            sb.AppendLine("{");
            sb.AppendLine("var index  = ctrl.selectedIndex;");
            sb.AppendLine("var selValue = ctrl.options[index].value;");
            sb.AppendLine("var intValue = parseInt(selValue);");
            sb.AppendLine("var authCtrls =new Array($get('" + _AlternateServer1Panel.ClientID + "'),");
            sb.AppendLine("                        $get('" + _AlternateServer2Panel.ClientID + "'),");
            sb.AppendLine("                        $get('" + _AlternateServer3Panel.ClientID + "'),");
            sb.AppendLine("                        $get('" + _AlternateServer4Panel.ClientID + "'),");
            sb.AppendLine("                        $get('" + _AlternateServer5Panel.ClientID + "'),");
            sb.AppendLine("                        $get('" + _AlternateServer6Panel.ClientID + "'),");
            sb.AppendLine("                        $get('" + _AlternateServer7Panel.ClientID + "'),");
            sb.AppendLine("                        $get('" + _AlternateServer8Panel.ClientID + "'));");
            sb.AppendLine("for (var i=0; i<authCtrls.length; i++) ");
            sb.AppendLine("{");
            sb.AppendLine("    authCtrls[i].style.display = 'none';");
            // For example, a count of 2 shows the panels at array positions 0 and 1 and hides the
            // rest.
            sb.AppendLine("    if(intValue >= i+1)");
            sb.AppendLine("        authCtrls[i].style.display = 'inline';");
            sb.AppendLine("}");
            sb.AppendLine("}");

            sb.AppendLine("function SetAuthDisplay()");
            sb.AppendLine("{");
            sb.AppendLine("     var index1  = $get('" + _DdDeviceInterfaceAuth.ControlID + "').selectedIndex;");
            sb.AppendLine("     var selValue1 = $get('" + _DdDeviceInterfaceAuth.ControlID + "').options[index1].value;");
            sb.AppendLine("    if (selValue1 == '" + 2.ToString() + "' || selValue1 == '" + 1.ToString() + "')");
            sb.AppendLine("    {");
            sb.AppendLine("         $get('" + _DdWebInterfaceAuth.ControlID + "').selectedIndex = index1; ");
            // Outside configuration set edit mode, local or remote device sign-in always checks
            // and locks the web row.
            if (ModeType != ModeType.ConfigSetEdit)
            {
                sb.AppendLine(" $get('" + _DdWebInterfaceAuth.CheckEnabledClientID + "').checked = true;");
                sb.AppendLine("         $get('" + _DdWebInterfaceAuth.ClientID + "').disabled = true; ");
                sb.AppendLine("         $get('" + _DdWebInterfaceAuth.ControlID + "').disabled = true; ");
            }

            // In configuration set edit mode the lock follows the device checkbox and is not
            // forced.
            if (ModeType == ModeType.ConfigSetEdit)
            {
                sb.AppendLine(" $get('" + _DdWebInterfaceAuth.CheckEnabledClientID + "').checked = true;");
                sb.AppendLine("      $get('" + _DdWebInterfaceAuth.ClientID + "').disabled = $get('" + _DdDeviceInterfaceAuth.CheckEnabledClientID + "').checked; ");
                sb.AppendLine("         $get('" + _DdWebInterfaceAuth.ControlID + "').disabled = $get('" + _DdDeviceInterfaceAuth.CheckEnabledClientID + "').checked; ");
            }

            sb.AppendLine("    }else{");

            if (ModeType == ModeType.ConfigSetEdit)
            {
                sb.AppendLine(" $get('" + _DdWebInterfaceAuth.CheckEnabledClientID + "').checked = true;");
                sb.AppendLine("        $get('" + _DdWebInterfaceAuth.ClientID + "').disabled = false; ");
            }

            if (ModeType != ModeType.ConfigSetEdit)
            {
                sb.AppendLine(" $get('" + _DdWebInterfaceAuth.CheckEnabledClientID + "').checked = true;");
                sb.AppendLine("        $get('" + _DdWebInterfaceAuth.ClientID + "').disabled = false; ");
                sb.AppendLine("        $get('" + _DdWebInterfaceAuth.ControlID + "').disabled = false; ");
            }

            sb.AppendLine("     }");
            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        /// <summary>
        /// The text of the confirmation box is not built here. The script only wires up its buttons
        /// by id: the #confirm box, its .yes button, its #_close button and the #backdrop overlay.
        /// </summary>
        private String GetPersonalizationScript()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function setDefaultData()");
            sb.AppendLine("{ ");
            // In configuration set edit mode, every row whose checkbox is off is reset to its
            // second item.
            if (ModeType == ModeType.ConfigSetEdit)
            {
                sb.AppendLine("if( $get('" + _DdWorkflowSettings.CheckEnabledClientID + "').checked == false)");
                sb.AppendLine("{ ");
                sb.AppendLine(" $get('" + _DdWorkflowSettings.ControlID + "').selectedIndex = 1;");
                sb.AppendLine("}");
                sb.AppendLine("if( $get('" + _DdLoggedinUsers.CheckEnabledClientID + "').checked == false)");
                sb.AppendLine("{ ");
                sb.AppendLine(" $get('" + _DdLoggedinUsers.ControlID + "').selectedIndex = 1;");
                sb.AppendLine("}");
                sb.AppendLine("if( $get('" + _DdWalkupScreen.CheckEnabledClientID + "').checked == false)");
                sb.AppendLine("{ ");
                sb.AppendLine(" $get('" + _DdWalkupScreen.ControlID + "').selectedIndex = 1;");
                sb.AppendLine("}");
                sb.AppendLine("if( $get('" + _DdDefaultScreen.CheckEnabledClientID + "').checked == false)");
                sb.AppendLine("{ ");
                sb.AppendLine(" $get('" + _DdDefaultScreen.ControlID + "').selectedIndex = 1;");
                sb.AppendLine("}");
                sb.AppendLine("if( $get('" + _DdEmailScan.CheckEnabledClientID + "').checked == false)");
                sb.AppendLine("{ ");
                sb.AppendLine(" $get('" + _DdEmailScan.ControlID + "').selectedIndex = 1;");
                sb.AppendLine("}");
            }

            sb.AppendLine("}");

            sb.AppendLine("function SetPersonalization" + ClientID + "()");
            sb.AppendLine("{ ");
            sb.AppendLine("var ctrl = $get('" + _DdLoggedinUsers.ControlID + "');");
            sb.AppendLine("var index  = ctrl.selectedIndex;");
            // The confirmation is shown only for the second item. Choosing the first item does
            // nothing here.
            sb.AppendLine("if(index == 1)");
            sb.AppendLine("{");

            sb.AppendLine("OnConfirm();");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine(" function OnConfirm() { ");
            sb.AppendLine(" var confirmBox = $(\"#confirm\"); ");
            // unbind() is called before click() so that opening the box again does not stack
            // handlers.
            sb.AppendLine(" confirmBox.find(\".yes\").unbind().click(function () ");
            sb.AppendLine(" {");
            sb.AppendLine(" confirmBox.hide(); ");
            sb.AppendLine(" setOkClickData();");
            sb.AppendLine(" $(\"#backdrop\").fadeOut(200);");
            sb.AppendLine(" return false; ");
            sb.AppendLine(" });");
            // Closing the box runs the same action as Yes: workflow settings are set to the second
            // item in both cases.
            sb.AppendLine(" confirmBox.find(\"#_close\").unbind().click(function ()");
            sb.AppendLine(" {  ");
            sb.AppendLine(" confirmBox.hide();");
            sb.AppendLine(" $(\"#backdrop\").fadeOut(200);");
            sb.AppendLine(" setOkClickData();");
            sb.AppendLine(" return false;");
            sb.AppendLine(" });");
            sb.AppendLine(" $(\"#backdrop\").fadeTo(200, 1);");
            sb.AppendLine(" confirmBox.show(); ");
            sb.AppendLine(" }");

            sb.AppendLine(" function setOkClickData()");
            sb.AppendLine("{ ");
            // Only configuration set edit mode has a checkbox to tick and a row to enable; in
            // every mode the dropdown itself is then enabled and set.
            if (ModeType == ModeType.ConfigSetEdit)
            {
                sb.AppendLine(" $get('" + _DdWorkflowSettings.CheckEnabledClientID + "').checked = true;");
                sb.AppendLine(" $get('" + _DdWorkflowSettings.ClientID + "').disabled = false;");
            }
            sb.AppendLine(" $get('" + _DdWorkflowSettings.ControlID + "').disabled = false;");
            sb.AppendLine(" $get('" + _DdWorkflowSettings.ControlID + "').selectedIndex = 1;");
            sb.AppendLine("}");
            sb.AppendLine("function setCloseClickData()");
            sb.AppendLine("{ ");
            sb.AppendLine(" $get('" + _DdWorkflowSettings.CheckEnabledClientID + "').checked = true;");
            sb.AppendLine(" $get('" + _DdWorkflowSettings.ClientID + "').disabled = false;");
            sb.AppendLine(" $get('" + _DdWorkflowSettings.ControlID + "').disabled = false;");
            sb.AppendLine(" $get('" + _DdWorkflowSettings.ControlID + "').selectedIndex = 1;");
            sb.AppendLine("}");
            sb.AppendLine("</script>");

            return sb.ToString();
        }

        /// <summary>
        /// SetDeviceAuthDisplay works by selectedIndex and not by value. Index 0 and 1 are local
        /// and remote, index 4 is value 5 and index 6 is value 7, as fixed by the order in OnInit.
        /// </summary>
        private String GetAuthSetDisplayScript()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function SetDeviceAuthDisplay" + ClientID + "()");
            sb.AppendLine("{ ");

            sb.AppendLine("var ctrl = $get('" + _DdDeviceInterfaceAuth.ControlID + "');");
            sb.AppendLine("var index  = ctrl.selectedIndex;");
            sb.AppendLine("if(index == 0 || index == 1)");
            sb.AppendLine("{");

            if (ModeType == ModeType.ConfigSetEdit)
            {
                sb.AppendLine(" $get('" + _DdWebInterfaceAuth.CheckEnabledClientID + "').checked = true;");
                sb.AppendLine(" $get('" + _DdWebInterfaceAuth.ControlID + "').disabled = true;");
                sb.AppendLine("      $get('" + _DdWebInterfaceAuth.ClientID + "').disabled = true; ");
                sb.AppendLine("$get('" + _DdWebInterfaceAuth.ControlID + "').selectedIndex = index;");
            }

            if (ModeType != ModeType.ConfigSetEdit)
            {
                sb.AppendLine(" $get('" + _DdWebInterfaceAuth.ControlID + "').disabled = true;");
                sb.AppendLine("      $get('" + _DdWebInterfaceAuth.ClientID + "').disabled = true; ");
                sb.AppendLine("$get('" + _DdWebInterfaceAuth.ControlID + "').selectedIndex = index;");
            }

            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");

            // In configuration set edit mode, any other device choice unchecks the web row and
            // resets it to its first item.
            if (ModeType == ModeType.ConfigSetEdit)
            {
                sb.AppendLine("$get('" + _DdWebInterfaceAuth.CheckEnabledClientID + "').checked = false;");
                sb.AppendLine("      $get('" + _DdWebInterfaceAuth.ClientID + "').disabled = false; ");
                sb.AppendLine("$get('" + _DdWebInterfaceAuth.ControlID + "').selectedIndex = 0;");
            }

            if (ModeType != ModeType.ConfigSetEdit)
            {
                sb.AppendLine(" $get('" + _DdWebInterfaceAuth.ControlID + "').disabled = false;");
                sb.AppendLine("      $get('" + _DdWebInterfaceAuth.ClientID + "').disabled = false; ");
            }

            sb.AppendLine("}");

            sb.AppendLine("if(index == 4)");
            sb.AppendLine("{");
            sb.AppendLine("document.getElementById('" + _DdAlternateAuthMethod.ClientID + "').style.display ='inline';");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            sb.AppendLine("document.getElementById('" + _DdAlternateAuthMethod.ClientID + "').style.display ='none';");
            sb.AppendLine("}");

            sb.AppendLine("if(index == 6)");
            sb.AppendLine("{");
            sb.AppendLine("document.getElementById('" + _DdAutoPopulateIdPLogin.ClientID + "').style.display ='inline';");
            sb.AppendLine("}");
            sb.AppendLine("else");
            sb.AppendLine("{");
            // Leaving IdP (index 6) resets auto-populate to its first item (disabled). In
            // configuration set edit mode it also unchecks the row, so a hidden value is not
            // submitted as enabled.
            if (ModeType == ModeType.ConfigSetEdit)
            {
                sb.AppendLine("document.getElementById('" + _DdAutoPopulateIdPLogin.CheckEnabledClientID + "').checked = false;");
            }
            sb.AppendLine("document.getElementById('" + _DdAutoPopulateIdPLogin.ControlID + "').selectedIndex = 0;");
            sb.AppendLine("document.getElementById('" + _DdAutoPopulateIdPLogin.ClientID + "').style.display ='none';");
            sb.AppendLine("}");
            sb.AppendLine("};");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        /// <summary>
        /// Returns a braced block used as the auth type checkbox handler. indexAuthType is a list
        /// index, not a type value, so each server control's DisableAuthServerSettings must read it
        /// in the same order as the list.
        /// </summary>
        private string GetAuthCheckBoxEnabledScript()
        {
            StringBuilder sb = new StringBuilder();
            // set the client script code
            sb.AppendLine("{ ");
            sb.AppendLine("var ctrlAuthtype = $get('" + _DdAuthType.ControlID + "');");
            sb.AppendLine("var indexAuthType  = ctrlAuthtype.selectedIndex;");

            sb.AppendLine("var ctrl = $get('" + _DdAuthType.CheckEnabledClientID + "');");
            sb.AppendLine("if(ctrl.checked == true)");
            sb.AppendLine("{ ");
            sb.AppendLine(" $get('" + _DdNumOfServer.ControlID + "').disabled = false;");
            sb.AppendLine(" $get('" + _DdProximityCardServerAuth.CheckEnabledClientID + "').disabled = false;");
            // The proximity card and LDAP rows become available again, but each dropdown or field
            // is enabled only if its own checkbox is ticked.
            sb.AppendLine(" $get('" + _DdProximityCardServerAuth.ControlID + "').disabled = ( $get('" + _DdProximityCardServerAuth.CheckEnabledClientID + "').checked == false);");
            sb.AppendLine(" $get('" + _txtLDAPAttribute.CheckEnabledClientID + "').disabled = false;");
            sb.AppendLine(" $get('" + _txtLDAPAttribute.ControlID + "').disabled = ($get('" + _txtLDAPAttribute.CheckEnabledClientID + "').checked == false);");
            sb.AppendLine("DisableAuthServerSettings" + _PrimaryAuthServerCtrl.ClientID + "(false,indexAuthType);");
            sb.AppendLine("DisableAuthServerSettings" + _Alternate1AuthServerCtrl.ClientID + "(false,indexAuthType);");
            sb.AppendLine("DisableAuthServerSettings" + _Alternate2AuthServerCtrl.ClientID + "(false,indexAuthType);");
            sb.AppendLine("DisableAuthServerSettings" + _Alternate3AuthServerCtrl.ClientID + "(false,indexAuthType);");
            sb.AppendLine("DisableAuthServerSettings" + _Alternate4AuthServerCtrl.ClientID + "(false,indexAuthType);");
            sb.AppendLine("DisableAuthServerSettings" + _Alternate5AuthServerCtrl.ClientID + "(false,indexAuthType);");
            sb.AppendLine("DisableAuthServerSettings" + _Alternate6AuthServerCtrl.ClientID + "(false,indexAuthType);");
            sb.AppendLine("DisableAuthServerSettings" + _Alternate7AuthServerCtrl.ClientID + "(false,indexAuthType);");
            sb.AppendLine("DisableAuthServerSettings" + _Alternate8AuthServerCtrl.ClientID + "(false,indexAuthType);");
            sb.AppendLine("} ");
            sb.AppendLine("else");
            sb.AppendLine("{ ");
            sb.AppendLine(" $get('" + _DdNumOfServer.ControlID + "').disabled = true;");
            sb.AppendLine(" $get('" + _DdProximityCardServerAuth.CheckEnabledClientID + "').disabled = true;");
            sb.AppendLine(" $get('" + _DdProximityCardServerAuth.ControlID + "').disabled = true;");
            sb.AppendLine(" $get('" + _txtLDAPAttribute.CheckEnabledClientID + "').disabled = true;");
            sb.AppendLine(" $get('" + _txtLDAPAttribute.ControlID + "').disabled = true;");
            sb.AppendLine("DisableAuthServerSettings" + _PrimaryAuthServerCtrl.ClientID + "(true,indexAuthType);");
            sb.AppendLine("DisableAuthServerSettings" + _Alternate1AuthServerCtrl.ClientID + "(true,indexAuthType);");
            sb.AppendLine("DisableAuthServerSettings" + _Alternate2AuthServerCtrl.ClientID + "(true,indexAuthType);");
            sb.AppendLine("DisableAuthServerSettings" + _Alternate3AuthServerCtrl.ClientID + "(true,indexAuthType);");
            sb.AppendLine("DisableAuthServerSettings" + _Alternate4AuthServerCtrl.ClientID + "(true,indexAuthType);");
            sb.AppendLine("DisableAuthServerSettings" + _Alternate5AuthServerCtrl.ClientID + "(true,indexAuthType);");
            sb.AppendLine("DisableAuthServerSettings" + _Alternate6AuthServerCtrl.ClientID + "(true,indexAuthType);");
            sb.AppendLine("DisableAuthServerSettings" + _Alternate7AuthServerCtrl.ClientID + "(true,indexAuthType);");
            sb.AppendLine("DisableAuthServerSettings" + _Alternate8AuthServerCtrl.ClientID + "(true,indexAuthType);");
            sb.AppendLine("}");
            sb.AppendLine("} ");
            return sb.ToString();
        }

        /// <summary>
        /// The target id is the alternate method's ClientID followed by its inner dropdown suffix.
        /// It depends on how that child control names its value dropdown.
        /// </summary>
        private String GetDeviceCheckEnabledScript()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("document.getElementById('" + _DdAlternateAuthMethod.ClientID + "__DdAlternateAuthMethod_DdValue').disabled = !this.checked;");
            return sb.ToString();
        }

        /// <summary>
        /// Query string values '1' to '6' scroll to the matching section box after 2000 ms, and any
        /// other value does nothing. The delay gives the page time to lay out before the hash jump.
        /// </summary>
        private string NavigateToAuthentication_SubTabGroup()
        {
            StringBuilder result = new StringBuilder();
            result.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            result.AppendLine(" function NavigateToAuthentication() {");
            result.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");
            result.AppendLine(" switch (SelectedSubTabGroup)");
            result.AppendLine("{ ");
            result.AppendLine(" case '1':");
            result.AppendLine("setTimeout(function() { window.location.hash = '#" + AuthBox.ClientID + "'; }, 2000); ");
            result.AppendLine(" return; ");
            result.AppendLine(" case '2':");
            result.AppendLine("setTimeout(function() { window.location.hash = '#" + boxRepos.ClientID + "'; }, 2000); ");
            result.AppendLine(" return; ");
            result.AppendLine(" case '3':");
            result.AppendLine("setTimeout(function() { window.location.hash = '#" + ObrefenAccessCtrl1._secureAccessBox.ClientID + "'; }, 2000); ");
            result.AppendLine(" return; ");
            result.AppendLine(" case '4':");
            result.AppendLine("setTimeout(function() { window.location.hash = '#" + AuthRequirementsCtrl1.boxAuthReq.ClientID + "'; }, 2000); ");
            result.AppendLine(" return; ");
            result.AppendLine(" case '5':");
            result.AppendLine("setTimeout(function() { window.location.hash = '#" + ServiceAccessCtrl1.boxAuthReq.ClientID + "'; }, 2000); ");
            result.AppendLine(" return; ");
            result.AppendLine(" case '6':");
            result.AppendLine("setTimeout(function() { window.location.hash = '#" + ALBox.ClientID + "'; }, 2000); ");
            result.AppendLine(" return; ");

            result.AppendLine(" default:");
            result.AppendLine("return; ");
            result.AppendLine("}");
            result.AppendLine("}");

            result.AppendLine("</script>");
            return result.ToString();
        }


        /// <summary>
        /// This compares the option value, not the index. '5' is LDAP, the same test as in
        /// OnPreRender.
        /// </summary>
        private string SetProximityCardLDAPVisibility()
        {
            StringBuilder result = new StringBuilder();
            result.Append("<script language=\"javascript\" type=\"text/javascript\">");
            result.Append("function SetProximityCardLDAPControlsDisplay(ctrl)");
            result.Append("{");
            result.Append("if(ctrl.value == '5')");
            result.Append("{");
            result.Append("$get('" + _DdProximityCardServerAuth.ClientID + "').style.display = 'inline';");
            result.Append("$get('" + _txtLDAPAttribute.ClientID + "').style.display = 'inline';");
            result.Append("}");
            result.Append("else");
            result.Append("{");
            result.Append("$get('" + _DdProximityCardServerAuth.ClientID + "').style.display = 'none';");
            result.Append("$get('" + _txtLDAPAttribute.ClientID + "').style.display = 'none';");
            result.Append("}");
            result.Append("}");
            result.Append("</script>");

            return result.ToString();
        }
        #endregion
    }
}
