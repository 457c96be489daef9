using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.Controls;
using MimeZo.FeatureLicensing.Lib;

namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Protocol_ExternalServer_LDAPCtrl : CWWConfigSetBaseCtrl
    {
        #region Page Controls
        protected System.Web.UI.WebControls.Table tblLDAP;
        protected ConfigSetItemCtrl _TxtLDAPFriendlyName;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox2;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
        protected TestConnectionCtrl _PrimSrvTestCtrl;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
        protected System.Web.UI.WebControls.Table PrimaryServerTable;
        protected ConfigSetItemCtrl _TxtPrimaryDNSName;
        protected ConfigSetItemCtrl _TxtPrimaryServerPort;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected TestConnectionCtrl _SecSrvTestCtrl;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table AlternateServerTable;
        protected ConfigSetItemCtrl _TxtAlternateDNSName;
        protected ConfigSetItemCtrl _TxtAlternateServerPort;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox3;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head3;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body3;
        protected System.Web.UI.WebControls.Table Table1;
        protected ConfigSetItemCtrl _TxtLDAPDescription;
        protected ConfigSetItemCtrl _TxtLDAPSearchDirectoryRoot;
        protected ConfigSetItemCtrl _DdLDAPServerLoginCredentials;
        protected ConfigSetItemCtrl _TxtLDAPLoginName;
        protected ConfigSetItemCtrl _TxtLDAPCodeword;
        protected ConfigSetItemCtrl _DdEnableSSL;
        protected ConfigSetItemCtrl _DdValidateRepositorySSLCertificate;
        protected ConfigSetItemCtrl _TxtMaxNumSearchResults;
        protected ConfigSetItemCtrl _TxtSearchTimeout;
        protected ConfigSetItemCtrl _DdEnableLDAPReferrals;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox4;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head4;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body4;
        protected System.Web.UI.WebControls.Table SearchNameOrderTable;
        protected ConfigSetItemCtrl _DdSearchMappedName;
        protected ConfigSetItemCtrl _DdSearchSurnameGiven;
        protected ConfigSetItemCtrl _DdSearchDisplayName;
        protected ConfigSetItemCtrl _DdSortResultsbyMappedField;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox _LDAPMappingsBox;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head5;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body5;
        protected System.Web.UI.WebControls.Table Table4;
        protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer2;
        protected ConfigSetItemCtrl _TxtMappingsLoginName;
        protected ConfigSetItemCtrl _TxtMappingsPassword;
        protected ConfigSetItemCtrl _TxtMappingsNameSearch;
        protected ConfigSetItemCtrl _RetrieveMappings;
        protected ConfigSetItemCtrl _DdLDAPServerType;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton PhantomToServerButton;
        protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer4;
        protected System.Web.UI.WebControls.Table _RetrieveMappingsButtonTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnRetrieveMappings;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledImage _RetrieveMappingsWarning;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _RetrieveMappingsFailedStatus;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _MappingsRetrievedStatus;
        protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer1;
        protected ConfigSetItemCtrl _UserIDMapping;
        protected System.Web.UI.WebControls.Table useridMappingTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _loginMappingButton;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_AjaxMenu _loginMappingMenu;
        protected HiddenField _loginMappingHidden;
        protected ConfigSetItemCtrl _CommonNameMapping;
        protected System.Web.UI.WebControls.Table nameMappingTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _nameMappingButton;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_AjaxMenu _nameMappingMenu;
        protected HiddenField _nameMappingHidden;
        protected ConfigSetItemCtrl _EmailAddressMapping;
        protected System.Web.UI.WebControls.Table emailAddressMappingTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _emailAddressMappingButton;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_AjaxMenu _emailAddressMappingMenu;
        protected HiddenField _emailAddressMappingHidden;
        protected ConfigSetItemCtrl _BusinessPhoneMapping;
        protected System.Web.UI.WebControls.Table businessPhoneMappingTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _businessPhoneMappingButton;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_AjaxMenu _businessPhoneMappingMenu;
        protected HiddenField _businessPhoneMappingHidden;
        protected ConfigSetItemCtrl _BusinessAddressMapping;
        protected System.Web.UI.WebControls.Table businessAddressMappingTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _businessAddressMappingButton;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_AjaxMenu _businessAddressMappingMenu;
        protected HiddenField _businessAddressMappingHidden;
        protected ConfigSetItemCtrl _OfficeNameMapping;
        protected System.Web.UI.WebControls.Table officeNameMappingTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _officeNameMappingButton;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_AjaxMenu _officeNameMappingMenu;
        protected HiddenField _officeNameMappingHidden;
        protected ConfigSetItemCtrl _CityMapping;
        protected System.Web.UI.WebControls.Table cityMappingTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _cityMappingButton;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_AjaxMenu _cityMappingMenu;
        protected HiddenField _cityMappingHidden;
        protected ConfigSetItemCtrl _StateMapping;
        protected System.Web.UI.WebControls.Table stateMappingTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _stateMappingButton;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_AjaxMenu _stateMappingMenu;
        protected HiddenField _stateMappingHidden;
        protected ConfigSetItemCtrl _ZipMapping;
        protected System.Web.UI.WebControls.Table zipMappingTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _zipMappingButton;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_AjaxMenu _zipMappingMenu;
        protected HiddenField _zipMappingHidden;
        protected ConfigSetItemCtrl _CountryMapping;
        protected System.Web.UI.WebControls.Table countryMappingTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _countryMappingButton;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_AjaxMenu _countryMappingMenu;
        protected HiddenField _countryMappingHidden;
        protected ConfigSetItemCtrl _HomeMapping;
        protected System.Web.UI.WebControls.Table homeMappingTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _homeMappingButton;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_AjaxMenu _homeMappingMenu;
        protected HiddenField _homeMappingHidden;
        protected ConfigSetItemCtrl _InternetFaxMapping;
        protected System.Web.UI.WebControls.Table ifaxMappingTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _ifaxMappingButton;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_AjaxMenu _ifaxMappingMenu;
        protected HiddenField _ifaxMappingHidden;
        protected ConfigSetItemCtrl _FaxNumberMapping;
        protected System.Web.UI.WebControls.Table faxPhoneMappingTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _faxPhoneMappingButton;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_AjaxMenu _faxPhoneMappingMenu;
        protected HiddenField _faxPhoneMappingHidden;
        protected ConfigSetItemCtrl _MembershipMapping;
        protected System.Web.UI.WebControls.Table membershipMappingTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _membershipMappingButton;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_AjaxMenu _membershipMappingMenu;
        protected HiddenField _membershipMappingHidden;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox5;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head8;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body8;
        protected System.Web.UI.WebControls.Table Table5;
        protected ConfigSetItemCtrl _DdEnablePrependDomainName;
        protected ConfigSetItemCtrl _TxtDomainNameFilter;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox6;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head6;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body6;
        protected System.Web.UI.WebControls.Table Table2;
        protected ConfigSetItemCtrl _DdEnableCustomAddressBookFilter;
        protected ConfigSetItemCtrl _TxtAddressBookQuery;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox7;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head7;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body7;
        protected System.Web.UI.WebControls.Table Table3;
        protected ConfigSetItemCtrl _DdEnableCustomUserIDFilter;
        protected ConfigSetItemCtrl _TxtUserIDQuery;
        #endregion
        /// <summary>
        /// ServerIndex tells SetDeviceProperties which server this control edits. The caller sets
        /// it before Init.
        /// </summary>
        public int ServerIndex { get; set; }
        private bool _serverTypeChanged;

        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);
            // Test-connection controls are hidden only in DeviceProperties mode. In other modes,
            // OnPreRender later overrides this visibility based on which fields are enabled.
            _PrimSrvTestCtrl.Visible = (ModeType != ModeType.DeviceProperties);
            _SecSrvTestCtrl.Visible = (ModeType != ModeType.DeviceProperties);
            // The hint shows the accepted timeout range of 5 to 100 seconds.
            _TxtSearchTimeout.ControlHint = "(5-100) " + getString("SDE_SECONDS2");

            // Each custom-filter drop-down is given a test value of "0" and a dependent text box,
            // so the text box follows that drop-down's state rather than having its own checkbox.
            // Indent 4 visually nests it under the drop-down.
            _DdEnablePrependDomainName.ControlTestValue = "0";
            _DdEnablePrependDomainName.DependChildCtrls.Add(_TxtDomainNameFilter);
            _TxtDomainNameFilter.ControlHint = getString("SDE_TYPICAL_FILTERS_DOMAIN_NAMEUSERID1");
            _TxtDomainNameFilter.HideCheckBox = true;
            _TxtDomainNameFilter.Indent = true;
            _TxtDomainNameFilter.IndentCount = 4;

            // This uses the same parent and child arrangement as the domain-name filter: the query
            // box depends on the drop-down and has no checkbox of its own.
            _DdEnableCustomAddressBookFilter.ControlTestValue = "0";
            _DdEnableCustomAddressBookFilter.DependChildCtrls.Add(_TxtAddressBookQuery);
            _TxtAddressBookQuery.ControlHint = getString("SDE_EG_CNLDAP");
            _TxtAddressBookQuery.HideCheckBox = true;
            _TxtAddressBookQuery.Indent = true;
            _TxtAddressBookQuery.IndentCount = 4;

            // This uses the same arrangement for the user ID query. Its hint combines an example
            // with a note against wildcards.
            _DdEnableCustomUserIDFilter.ControlTestValue = "0";
            _DdEnableCustomUserIDFilter.DependChildCtrls.Add(_TxtUserIDQuery);
            _TxtUserIDQuery.ControlHint = getString("SDE_EG_SMACCOUNTNAMELDAP") + " " + getString("SDE_WILDCARDS_NOT_RECOMMENDED");
            _TxtUserIDQuery.HideCheckBox = true;
            _TxtUserIDQuery.Indent = true;
            _TxtUserIDQuery.IndentCount = 4;

            // Option values are the integer values of the enums, converted to strings. Reordering
            // the enum or changing its values changes what gets stored.
            _DdLDAPServerLoginCredentials.AddItem(new ListItem("SDE_NONE", ((int)EnumDisplayedName.NONE).ToString()), true);
            _DdLDAPServerLoginCredentials.AddItem(new ListItem("SDE_AUTHENTICATED_USER", ((int)EnumDisplayedName.AUTHENTICATED).ToString()), true);
            _DdLDAPServerLoginCredentials.AddItem(new ListItem("SDE_SYSTEM", ((int)EnumDisplayedName.SYSTEM).ToString()), true);
            // The friendly name input is limited to 20 characters.
            _TxtLDAPFriendlyName.ControlMaxLength = 20;

            // ServerIndex must be assigned before Init, because it is used here during OnInit.
            SetDeviceProperties(ServerIndex);

            // The server type options are stored as integer enum values, in the same way as the
            // credential options.
            _DdLDAPServerType.AddItem(new ListItem("SDE_EXCHANGE", ((int)EnumNDSType.EXCHANGE).ToString()), true);
            _DdLDAPServerType.AddItem(new ListItem("SDE_DOMINO", ((int)EnumNDSType.DOMINO).ToString()), true);
            _DdLDAPServerType.AddItem(new ListItem("SDE_NOVELL_DIRECTORY_SERVICES", ((int)EnumNDSType.NOVELL).ToString()), true);
            _DdLDAPServerType.AddItem(new ListItem("SDE_ACTIVE_DIRECTORY_SERVICES", ((int)EnumNDSType.ACTIVEDIR).ToString()), true);
            _DdLDAPServerType.AddItem(new ListItem("SDE_NETSCAPE", ((int)EnumNDSType.NETSCAPE).ToString()), true);

            // The sort options are stored as integer enum values from EnumSortResult.
            _DdSortResultsbyMappedField.AddItem(new ListItem("SDE_NAME", ((int)EnumSortResult.NAME).ToString()), true);
            _DdSortResultsbyMappedField.AddItem(new ListItem("SDE_SURNAME_GIVEN_NAME", ((int)EnumSortResult.SURNAME_GIVEN).ToString()), true);
            _DdSortResultsbyMappedField.AddItem(new ListItem("SDE_DISPLAY_NAME", ((int)EnumSortResult.DISPLAY).ToString()), true);

            // The mappings password field uses OverridePasswordEnable. Its login name, password
            // and name search fields all have their checkboxes hidden.
            _TxtMappingsPassword.OverridePasswordEnable = true;
            _TxtMappingsLoginName.HideCheckBox = true;
            _TxtMappingsPassword.HideCheckBox = true;
            _TxtMappingsNameSearch.HideCheckBox = true;
            // Each mapping item has a string number from "0" to "13", passed into the generated
            // button script, and a name used in script keys and function names. Numbers and names
            // must stay unique across the list. Adding a mapping requires a new entry here plus
            // matching trigger and item-select names in OnPreRender.
            _MappingItemList.Add(new MappingItem("0", "userid", _UserIDMapping, _loginMappingHidden, _loginMappingButton, _loginMappingMenu, useridMappingTable));
            _MappingItemList.Add(new MappingItem("1", "name", _CommonNameMapping, _nameMappingHidden, _nameMappingButton, _nameMappingMenu, nameMappingTable));
            _MappingItemList.Add(new MappingItem("2", "emailAddress", _EmailAddressMapping, _emailAddressMappingHidden, _emailAddressMappingButton, _emailAddressMappingMenu, emailAddressMappingTable));
            _MappingItemList.Add(new MappingItem("3", "businessPhone", _BusinessPhoneMapping, _businessPhoneMappingHidden, _businessPhoneMappingButton, _businessPhoneMappingMenu, businessPhoneMappingTable));
            _MappingItemList.Add(new MappingItem("4", "businessAddress", _BusinessAddressMapping, _businessAddressMappingHidden, _businessAddressMappingButton, _businessAddressMappingMenu, businessAddressMappingTable));
            _MappingItemList.Add(new MappingItem("5", "officeName", _OfficeNameMapping, _officeNameMappingHidden, _officeNameMappingButton, _officeNameMappingMenu, officeNameMappingTable));
            _MappingItemList.Add(new MappingItem("6", "city", _CityMapping, _cityMappingHidden, _cityMappingButton, _cityMappingMenu, cityMappingTable));
            _MappingItemList.Add(new MappingItem("7", "state", _StateMapping, _stateMappingHidden, _stateMappingButton, _stateMappingMenu, stateMappingTable));
            _MappingItemList.Add(new MappingItem("8", "zip", _ZipMapping, _zipMappingHidden, _zipMappingButton, _zipMappingMenu, zipMappingTable));
            _MappingItemList.Add(new MappingItem("9", "country", _CountryMapping, _countryMappingHidden, _countryMappingButton, _countryMappingMenu, countryMappingTable));
            _MappingItemList.Add(new MappingItem("10", "home", _HomeMapping, _homeMappingHidden, _homeMappingButton, _homeMappingMenu, homeMappingTable));
            _MappingItemList.Add(new MappingItem("11", "ifax", _InternetFaxMapping, _ifaxMappingHidden, _ifaxMappingButton, _ifaxMappingMenu, ifaxMappingTable));
            _MappingItemList.Add(new MappingItem("12", "faxPhone", _FaxNumberMapping, _faxPhoneMappingHidden, _faxPhoneMappingButton, _faxPhoneMappingMenu, faxPhoneMappingTable));
            _MappingItemList.Add(new MappingItem("13", "membership", _MembershipMapping, _membershipMappingHidden, _membershipMappingButton, _membershipMappingMenu, membershipMappingTable));
            // Each mapping's config item hosts its table, which holds the button and the menu, as
            // its custom control. This must happen after the list is filled.
            _MappingItemList.ForEach(delegate (MappingItem mappingItem)
            {
                mappingItem.configSetItemCtrl.AddCtrlToCustomControl(mappingItem.mappingTable);
            });

            // The retrieve-mappings row is always enabled and has no checkbox, so the button is
            // usable whether or not other items are enabled.
            _RetrieveMappings.AddCtrlToCustomControl(_RetrieveMappingsButtonTable);
            _RetrieveMappings.IsEnabled = true;
            _RetrieveMappings.HideCheckBox = true;
            _BtnRetrieveMappings.Type = Gardetra.WidgetsServerControls.ButtonType.Standard;
            _BtnRetrieveMappings.Action = Gardetra.WidgetsServerControls.ButtonAction.Event;
            // The warning image starts with zero width.
            _RetrieveMappingsWarning.Width = Unit.Pixel(0);
        }
        protected override void OnPreRender(System.EventArgs e)
        {
            // The mappings box is visibility-controlled at render time. It is hidden in
            // DeviceProperties mode, like the test controls.
            _LDAPMappingsBox.Visible = (ModeType != ModeType.DeviceProperties);
            // The test controls get the client IDs of the fields they read. Primary and alternate
            // servers use their own host and port fields but share one login name and one password
            // field, including its verify box. These IDs are set before base.OnPreRender runs.
            _PrimSrvTestCtrl.ServerCtrlID = _TxtPrimaryDNSName.ControlID;
            _PrimSrvTestCtrl.PortCtrlID = _TxtPrimaryServerPort.ControlID;
            _PrimSrvTestCtrl.LoginCtrlID = _TxtLDAPLoginName.ControlID;
            _PrimSrvTestCtrl.PassCtrlID = _TxtLDAPCodeword.ControlID;
            _PrimSrvTestCtrl.VerPassCtrlID = _TxtLDAPCodeword.VerifyPasswordControlID;
            _SecSrvTestCtrl.ServerCtrlID = _TxtAlternateDNSName.ControlID;
            _SecSrvTestCtrl.PortCtrlID = _TxtAlternateServerPort.ControlID;
            _SecSrvTestCtrl.LoginCtrlID = _TxtLDAPLoginName.ControlID;
            _SecSrvTestCtrl.PassCtrlID = _TxtLDAPCodeword.ControlID;
            _SecSrvTestCtrl.VerPassCtrlID = _TxtLDAPCodeword.VerifyPasswordControlID;
            base.OnPreRender(e);

            // Each client-side function name ends with this control's ClientID, so several
            // instances of the control can share one page without defining clashing global
            // functions. The names given to a menu must match the names defined in the script
            // AjaxDDButtonScript emits for that item.
            _loginMappingMenu.JavaScriptFuncName_TriggerMenu = ("useridTrigger" + this.ClientID);
            _nameMappingMenu.JavaScriptFuncName_TriggerMenu = ("nameTrigger" + this.ClientID);
            _emailAddressMappingMenu.JavaScriptFuncName_TriggerMenu = ("emailAddressTrigger" + this.ClientID);
            _businessPhoneMappingMenu.JavaScriptFuncName_TriggerMenu = ("businessPhoneTrigger" + this.ClientID);
            _businessAddressMappingMenu.JavaScriptFuncName_TriggerMenu = ("businessAddressTrigger" + this.ClientID);
            _officeNameMappingMenu.JavaScriptFuncName_TriggerMenu = ("officeNameTrigger" + this.ClientID);
            _cityMappingMenu.JavaScriptFuncName_TriggerMenu = ("cityTrigger" + this.ClientID);
            _stateMappingMenu.JavaScriptFuncName_TriggerMenu = ("stateTrigger" + this.ClientID);
            _zipMappingMenu.JavaScriptFuncName_TriggerMenu = ("zipTrigger" + this.ClientID);
            _countryMappingMenu.JavaScriptFuncName_TriggerMenu = ("countryTrigger" + this.ClientID);
            _homeMappingMenu.JavaScriptFuncName_TriggerMenu = ("homeTrigger" + this.ClientID);
            _ifaxMappingMenu.JavaScriptFuncName_TriggerMenu = ("ifaxTrigger" + this.ClientID);
            _faxPhoneMappingMenu.JavaScriptFuncName_TriggerMenu = ("faxPhoneTrigger" + this.ClientID);
            _membershipMappingMenu.JavaScriptFuncName_TriggerMenu = ("membershipTrigger" + this.ClientID);

            _loginMappingMenu.JavaScriptFuncName_ItemSelect = ("useridItemSelect" + this.ClientID);
            _nameMappingMenu.JavaScriptFuncName_ItemSelect = ("nameItemSelect" + this.ClientID);
            _emailAddressMappingMenu.JavaScriptFuncName_ItemSelect = ("emailAddressItemSelect" + this.ClientID);
            _businessPhoneMappingMenu.JavaScriptFuncName_ItemSelect = ("businessPhoneItemSelect" + this.ClientID);
            _businessAddressMappingMenu.JavaScriptFuncName_ItemSelect = ("businessAddressItemSelect" + this.ClientID);
            _officeNameMappingMenu.JavaScriptFuncName_ItemSelect = ("officeNameItemSelect" + this.ClientID);
            _cityMappingMenu.JavaScriptFuncName_ItemSelect = ("cityItemSelect" + this.ClientID);
            _stateMappingMenu.JavaScriptFuncName_ItemSelect = ("stateItemSelect" + this.ClientID);
            _zipMappingMenu.JavaScriptFuncName_ItemSelect = ("zipItemSelect" + this.ClientID);
            _countryMappingMenu.JavaScriptFuncName_ItemSelect = ("countryItemSelect" + this.ClientID);
            _homeMappingMenu.JavaScriptFuncName_ItemSelect = ("homeItemSelect" + this.ClientID);
            _ifaxMappingMenu.JavaScriptFuncName_ItemSelect = ("ifaxItemSelect" + this.ClientID);
            _faxPhoneMappingMenu.JavaScriptFuncName_ItemSelect = ("faxPhoneItemSelect" + this.ClientID);
            _membershipMappingMenu.JavaScriptFuncName_ItemSelect = ("membershipItemSelect" + this.ClientID);
            

            // ScriptManager ignores a second registration with the same type and key. The ClientID
            // in the key ensures each instance of this control gets its own script rather than
            // only the first.
            ScriptManager.RegisterStartupScript(this, typeof(string), ("AjaxDDButtonInvalidateScript" + this.ClientID), AjaxDDButtonInvalidateScript(), false);
            // The key includes itemName, so each of the fourteen mapping items registers
            // separately. Two items with the same itemName would share a key, and the later
            // registration would be dropped.
            _MappingItemList.ForEach(delegate (MappingItem mappingItem)
            {
                ScriptManager.RegisterStartupScript(this, typeof(string), ("AjaxDDButtonScript" + mappingItem.itemName + this.ClientID), AjaxDDButtonScript(mappingItem.itemNumber, mappingItem.itemName, mappingItem.hiddenValueField, mappingItem.menuMappingDropDown, mappingItem.buttonMappingDropDown), false);
                // The checkbox of each mapping row gets client script that enables or disables
                // that row's drop-down button.
                mappingItem.configSetItemCtrl.ChkEnabledClientScript = AjaxDDButtonEnableDisableScript(mappingItem.buttonMappingDropDown);
            });

            // The onchange attribute calls a function name built from the ClientID. It must match
            // the function registered by the next line under the same ClientID-based key. If
            // either one changes alone, the handler breaks.
            _DdLDAPServerType.AddControlAttrib("Onchange", ("SetDisplayServerType" + this.ClientID + "();"));
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), ("SetDisplayServerType" + this.ClientID), GetSetDisplayScriptServerType(), false);

            // The credentials drop-down passes itself to the handler, unlike the server-type
            // drop-down, which calls its handler without arguments.
            _DdLDAPServerLoginCredentials.AddControlAttrib("Onchange", ("SetDisplayLoginCredentials" + this.ClientID + "(this);"));
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), ("SetDisplayLoginCredentials" + this.ClientID), GetSetDisplayScriptLoginCredentials(), false);

            // This runs after base.OnPreRender, so IsEnabled reflects the fields' final state for
            // this request. Both test controls need the shared login name field enabled, in
            // addition to their own server and port fields.
            if (ModeType != ModeType.DeviceProperties)
            {
                // This applies only outside DeviceProperties mode. In DeviceProperties mode, the
                // visibility set in OnInit is kept.
                _PrimSrvTestCtrl.Visible = _TxtPrimaryDNSName.IsEnabled && _TxtPrimaryServerPort.IsEnabled && _TxtLDAPLoginName.IsEnabled;
                _SecSrvTestCtrl.Visible = _TxtAlternateDNSName.IsEnabled && _TxtAlternateServerPort.IsEnabled && _TxtLDAPLoginName.IsEnabled;
            }
        }
    }
}
