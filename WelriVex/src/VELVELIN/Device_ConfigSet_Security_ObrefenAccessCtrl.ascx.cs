/*
 * Lets an administrator edit the secure access part of a security configuration set: which server
 * address to use, how accounting codes are applied, the device login option, and the login prompt
 * title and instructions. SetValues copies the stored settings from SmartConfigSet into the radio
 * buttons, text boxes and hidden fields. GetValues writes the chosen settings back and records
 * summary text. On the page, generated JavaScript keeps the hidden server and port fields in step
 * with the radio buttons. A test-connection control reads those hidden fields, and a custom
 * validator rejects an empty custom address or a non-numeric port.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using MimeZo.SecurityProvider;

namespace Obrefen.VELVELIN
{
  public class Devices_ConfigSets_Security_Authentication_ObrefenAccessCtrl : CWW.CWWConfigSetBaseCtrl
  {
    #region Constants

    /// <summary>
    /// Stored as the port whenever one of the two local-server options is chosen, and shown when a
    /// disabled item holds port -1; 443 is the standard HTTPS port, in line with the SSL hidden
    /// field always being set to true.
    /// </summary>
    private const int	DEFAULT_PORT	=	443;

    #endregion

    #region Page Controls

    public BoundBox _secureAccessBox;
    protected Table _tblSecureAccess;
    /// <summary>
    /// These hidden fields hold the server, port, path and SSL values that the test-connection
    /// control finds through the client IDs set in OnPreRender; the generated scripts rewrite the
    /// server and port fields as the user changes the choice.
    /// </summary>
    protected HiddenField _hdnServer;
    protected HiddenField _hdnPort;
    protected HiddenField _hdnPath;
    protected HiddenField _hdnSsl;

    protected TestConnectionCtrl _tstServerAddress;
    protected ConfigSetItemCtrl _serverAddress;
    protected Table _tblServerAddressOptions;
    protected RadioButton _rdoViaDnsName;
    protected StyledLabel _lblViaDns;
    protected RadioButton _rdoViaIpAddress;
    protected StyledLabel _lblViaIpAddress;
    protected RadioButton _rdoDnsOrIPAddress;
    protected StyledLabel _LblServerName;
    protected TextBox _txtDnsOrIpAddress;
    protected StyledLabel StyledLabel4;
    protected CWWTextBox _txtPort;
    protected Table _tblSecureAccessOptions;
    protected StyledLabel _secureAccessOptionsLabel;

    protected ConfigSetItemCtrl _accountingInformation;
    protected Table _tblAccountingInformation;
    protected RadioButton _rdoAutomaticAccountingCodes;
    protected RadioButton _rdoManualAccountingCodes;
    protected StyledLabel StyledLabel5;

    public ConfigSetItemCtrl _deviceLoginOption;
    protected Table _tblDeviceLoginOption;
    protected RadioButton _rdoRestrictedAccess;
    protected StyledLabel StyledLabel6;
    protected RadioButton _rdoAlternateAccess;
    protected StyledLabel StyledLabel7;
    protected ConfigSetItemCtrl _txtLoginPromptTitle;
    protected ConfigSetItemCtrl _txtLoginPromptInstructions;

    #endregion

    #region Private Members

    /// <summary>
    /// Each instance of the control gets its own validator; it is not declared in markup but added
    /// to Controls during OnInit.
    /// </summary>
    private CustomValidator _Validator = new CustomValidator();

    #endregion

    #region Page Events

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// This ovverides OnInit, the base class post initialization routine.
    /// When the web page loads, this method is called.
    /// It adds the sub-controls from the parent page to it's 
    /// list of controls within the skin that define the widget.
    ///
    /// </summary>
    /// <param name="e"></param>
    protected override void OnInit(EventArgs e)
    {
      // The validator is wired and added before the base initialization runs, so it is already in
      // the control tree when that runs.
      _Validator.ServerValidate	+= _Validator_ServerValidate;
      this.Controls.Add(_Validator);
      
      //  Always call the base class to ensure the derived pages and controls are 
      //  setup as expected...
      //
      base.OnInit(e);
      
      // These controls have been moved into Custom Controls. 
      // The developers will manually add the code required to populate the DOM (see OnInit and OnPreRender)
      //
      _serverAddress.AddCtrlToCustomControl(_tblServerAddressOptions);
      // These calls come after base.OnInit, and each places one options table inside its
      // configuration item.
      _deviceLoginOption.AddCtrlToCustomControl(_tblDeviceLoginOption);
      _accountingInformation.AddCtrlToCustomControl(_tblAccountingInformation);
    
      // Every client handler name carries this control's ClientID, which matches the names
      // BuildRadioButtonJavaScript emits, so two copies of the control on one page don't overwrite
      // each other's functions.
      _rdoViaDnsName.Attributes.Add("onClick", String.Format("SetDnsTestData{0}()", this.ClientID));
      _rdoViaIpAddress.Attributes.Add("onClick", String.Format("SetIpAddressTestData{0}()", this.ClientID));
      _rdoDnsOrIPAddress.Attributes.Add("onClick", String.Format("EnableCustomAddress{0}()", this.ClientID));
      _txtDnsOrIpAddress.Attributes.Add("onChange", String.Format("SetCustomServer{0}()", this.ClientID));
      _txtPort.Attributes.Add("onChange", String.Format("SetCustomPort{0}()", this.ClientID));
    }

    /// <summary>
    /// Checks only the custom-address case; when either local option is selected, or the server
    /// address item is disabled, the page passes this validator.
    /// </summary>
    private void _Validator_ServerValidate(object source, ServerValidateEventArgs args)
    {
      if ((_serverAddress.IsEnabled) && (_rdoDnsOrIPAddress.Checked))
      {
        int port;
        // The port only has to parse as an Int32, so "abc" fails but "99999" or "-5" passes; an
        // empty address fails whatever the port holds.
        _serverAddress.ShowError = String.IsNullOrEmpty(_txtDnsOrIpAddress.Text) || !Int32.TryParse(_txtPort.Text, out port);
        if (_serverAddress.ShowError)
        {
          // The "%s1" placeholder in the localized message is replaced by the localized text of
          // the server-name label.
          _serverAddress._CustomValidator.Text = getString("SDE_PCTMUST_BE_IP").Replace("%s1", getString(_LblServerName.Text));
          _serverAddress._CustomValidator.IsValid = false;
        }
      }

    }

    protected override void OnPreRender(EventArgs e)
    {
      base.OnPreRender(e);

      // Set the actual label text.
      //
      _lblViaDns.Text = string.Format("{0} ({1})", getString("SDE_SERVER_VIA_DNS"), GS.gs_localServerName);
      // Each label shows the localized option text followed by the actual local value in
      // parentheses, e.g. "text (value)".
      _lblViaIpAddress.Text = string.Format("{0} ({1})", getString("SDE_SERVER_VIA_IP"), GS.gs_localServerIPAddress);

      // The following controls have been moved into Custom Controls. 
      // The developers will manually add the code required to populate the DOM
      //
      _hdnSsl.Value = Boolean.TrueString;

      // The test-connection control is given client IDs, not values, so it reads whatever the
      // hidden fields hold at the moment of the test, including values the client scripts changed.
      _tstServerAddress.ServerCtrlID = _hdnServer.ClientID;
      _tstServerAddress.PortCtrlID = _hdnPort.ClientID;
      _tstServerAddress.SystemPathCtrlID = _hdnPath.ClientID;
      _tstServerAddress.SSLCtrlID = _hdnSsl.ClientID;

      // The registration key includes ClientID, so each instance registers its own script block
      // once rather than one instance's block being skipped as a duplicate.
      ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "SetDisplay" + this.ClientID, 
        BuildRadioButtonJavaScript(), true);
      
      // Disable the custom address unless it is selected
      //
      if (_rdoDnsOrIPAddress.Checked == false)
      {
        // This matches the client scripts, which disable the same two boxes when either local
        // option is clicked, so the first render and later clicks agree.
        _txtDnsOrIpAddress.Enabled = false;
        _txtPort.Enabled = false;
      }
    }

    #endregion

    #region Configset Methods

    /// <summary>
    /// This method should use the anonymous objects contained in the base class to setup the 
    /// configuration set for the working folder.
    /// 
    /// </summary>
    public override void GetValues()
    {
      
      // Serve Summary
      string serverAuthMethod = "";
      string autoApplyAccntCode = "";
      string serverAddressSummary = "";

      // Address track
      ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).ServerAddressEnabled = _serverAddress.IsEnabled;
      ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).ServerPortEnabled = _serverAddress.IsEnabled;
      
      // When the server address item is disabled, only the two Enabled flags are written; the
      // stored address and port keep their previous values and the summary stays empty.
      if (_serverAddress.IsEnabled)
      {
        if (_rdoDnsOrIPAddress.Checked)
        {
          ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).ServerAddressValue = _txtDnsOrIpAddress.Text;
          ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).ServerPortValue = Convert.ToInt32(_txtPort.Text);
          // Convert.ToInt32 throws on non-numeric text, so this branch depends on the validator
          // having rejected a bad custom port first.
          serverAddressSummary = getString("SDE_SERVER_DNS_NAME") + " : " + _txtDnsOrIpAddress.Text + ":" + _txtPort.Text;
        }
        // The three radio checks are independent ifs; for a given radio group only one can be
        // checked, so exactly one branch sets the address when the item is enabled.
        if (_rdoViaDnsName.Checked)
        {
          ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).ServerAddressValue = GS.gs_localServerName;
          ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).ServerPortValue = DEFAULT_PORT;
          serverAddressSummary = getString("SDE_SERVER_VIA_DNS");
        }
        if (_rdoViaIpAddress.Checked)
        {
          ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).ServerAddressValue = GS.gs_localServerIPAddress;
          ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).ServerPortValue = DEFAULT_PORT;
          serverAddressSummary = getString("SDE_SERVER_VIA_IP");
        }
      }

      // Accounting track
      ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).AccountingInformationEnabled = _accountingInformation.IsEnabled;

      // Accounting mode is stored as a number: 1 when automatic codes are chosen, and 2 otherwise,
      // including when neither radio is checked.
      if (_rdoAutomaticAccountingCodes.Checked)
      {
        ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).AccountingInformationValue = 1;
        autoApplyAccntCode = getString("SDE_AUTOMATICALLY_APPLY_ACCOUNTING");
      }
      else
      {
        ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).AccountingInformationValue = 2;
        autoApplyAccntCode = getString("SDE_USER_MUST_MANUALLY");
      }

      // Track Login Option
      ConfigSetItemCtrl DdDeviceInterfaceAuth = (ConfigSetItemCtrl)this.Parent.FindControl("_DdDeviceInterfaceAuth");
      // The sibling item is found by ID in the parent and cast directly, so the parent must
      // contain a ConfigSetItemCtrl named "_DdDeviceInterfaceAuth"; its value is compared with the
      // AA_NODevicesAuth enum value written as an integer string.
      if (DdDeviceInterfaceAuth.IsEnabled)
      {
        if (DdDeviceInterfaceAuth.Value != ((int)authAssignment.AA_NODevicesAuth).ToString())
        {
          ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).DeviceLoginOptionEnabled = _deviceLoginOption.IsEnabled;
          if (_rdoAlternateAccess.Checked)
          {
            ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).DeviceLoginOptionValue  = 1;
          }
          else
          {
            ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).DeviceLoginOptionValue  = 2;
          }
        }
      }

      ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).DeviceLoginOptionEnabled = _deviceLoginOption.IsEnabled;
      // The device login option is written again here whatever the interface setting is; 1 stands
      // for alternate access and 2 for restricted access, and the matching localized text becomes
      // the summary.
      if (_rdoAlternateAccess.Checked)
      {
        ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).DeviceLoginOptionValue  = 1;
        serverAuthMethod = getString("SDE_ENABLE_ALTERNATE_ACCESS");
      }
      else
      {
        ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).DeviceLoginOptionValue  = 2;
        serverAuthMethod = getString("SDE_RESTRICTED_ACCESS_VIA");
      }
      
      ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).DeviceLoginTitleEnabled = _txtLoginPromptTitle.IsEnabled;
      ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).DeviceLoginTitleValue = _txtLoginPromptTitle.Value;

      ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).DeviceLoginPromptEnabled = _txtLoginPromptInstructions.IsEnabled; ;
      ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).DeviceLoginPromptValue = _txtLoginPromptInstructions.Value;

      // Add the settings to the summary collection
      

      AddToSummaryCollection(_serverAddress, false, serverAddressSummary, null, "", false);
      // The summary entries for the title and instructions items pass empty text, so only the
      // first three items carry a description built here.
      AddToSummaryCollection(_accountingInformation, false, autoApplyAccntCode, null, "", false);
      AddToSummaryCollection(_deviceLoginOption, false, serverAuthMethod, null, "", false);
      AddToSummaryCollection(_txtLoginPromptTitle, false, "", null, "", false);
      AddToSummaryCollection(_txtLoginPromptInstructions, false, "", null, "", false);

    }


    /// <summary>
    /// Loads the control from the stored settings and mirrors GetValues: each numeric code and
    /// address is turned back into a checked radio button and the same summary text.
    /// </summary>
    public override void SetValues()
    {
      string serverAuthMethod = "";
      string accCode = "";
      string serverAddress = "";
      
      //---- Server Addresss track
      _serverAddress.IsEnabled = ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).ServerAddressEnabled;
      // The stored address is matched against the local IP first and then the local name, and
      // anything else counts as a custom address. For example, a stored value equal to
      // GS.gs_localServerName checks the DNS radio and leaves the text boxes empty.
      if (((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).ServerAddressValue.CompareTo(GS.gs_localServerIPAddress) == 0)
      {
        _rdoViaIpAddress.Checked = true;
        serverAddress = getString("SDE_SERVER_VIA_IP");
      }
      else
      {
        if (((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).ServerAddressValue.CompareTo(GS.gs_localServerName) == 0)
        {
          _rdoViaDnsName.Checked = true;
          serverAddress = getString("SDE_SERVER_VIA_DNS");
        }
        else
        {
          _rdoDnsOrIPAddress.Checked = true;
          _txtDnsOrIpAddress.Text = ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).ServerAddressValue;
          // A disabled item whose stored port is -1 shows 443 in the port box; in every other case
          // the stored port is shown as it is, including -1 when the item is enabled.
          if ((false == _serverAddress.IsEnabled) &&
              (((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).ServerPortValue.ToString() == "-1"))
          {
            _txtPort.Text = DEFAULT_PORT.ToString();
          }
          else
          {
            _txtPort.Text = ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).ServerPortValue.ToString();
          }
          serverAddress =  getString("SDE_SERVER_DNS_NAME") + " : " +_txtDnsOrIpAddress.Text+":"+_txtPort.Text;
        }
      }

      // The hidden fields are always filled from the stored values, whichever radio was matched,
      // so a test run before any client click uses the stored address, port and system path.
      _hdnServer.Value = SecurityCommon.Escape(((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).ServerAddressValue);
      _hdnPort.Value = SecurityCommon.Escape(((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).ServerPortValue.ToString());
      _hdnPath.Value = SecurityCommon.Escape(SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess.SystemPath);

      //---- Accounting information track
      _accountingInformation.IsEnabled = ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).AccountingInformationEnabled;
      
      // Any stored accounting value other than 1 selects the manual option.
      if (((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).AccountingInformationValue == 1)
      {
        _rdoAutomaticAccountingCodes.Checked = true;
        accCode = getString("SDE_AUTOMATICALLY_APPLY_ACCOUNTING");
      }
      else
      {
        _rdoManualAccountingCodes.Checked = true;
        accCode = getString("SDE_USER_MUST_MANUALLY");
      }

      //---- Login Title track
      _deviceLoginOption.IsEnabled = ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).DeviceLoginOptionEnabled;
      // Only a stored value of exactly 2 selects restricted access; any other value, including 1,
      // selects alternate access.
      if (((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).DeviceLoginOptionValue == 2)
      {
        _rdoRestrictedAccess.Checked = true;
        serverAuthMethod = getString("SDE_RESTRICTED_ACCESS_VIA");
      }
      else
      {
        _rdoAlternateAccess.Checked = true;
        serverAuthMethod = getString("SDE_ENABLE_ALTERNATE_ACCESS");
      }

      _txtLoginPromptTitle.IsEnabled = ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).DeviceLoginTitleEnabled;
      _txtLoginPromptTitle.Value = ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).DeviceLoginTitleValue;

      _txtLoginPromptInstructions.IsEnabled = ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).DeviceLoginPromptEnabled;
      _txtLoginPromptInstructions.Value = ((ObrefenSecureAccessBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).DeviceLoginPromptValue;

      // These calls match those in GetValues except that the second argument is true here.
      AddToSummaryCollection(_serverAddress, true, serverAddress, null, "", false);
      AddToSummaryCollection(_accountingInformation, true, accCode, null, "", false);
      AddToSummaryCollection(_deviceLoginOption, true, serverAuthMethod, null, "", false);
      AddToSummaryCollection(_txtLoginPromptTitle, true, "", null, "", false);
      AddToSummaryCollection(_txtLoginPromptInstructions, true, "", null, "", false);
    }

    /// <summary>
    /// SetResults is given the apply result of the secure access settings before the base check
    /// runs.
    /// </summary>
    public override bool HasErrors()
    {
      SetResults(((ConfigSetBase)SmartConfigSet.SmartSecurity.Authentication.ObrefenSecureAccess).ConfigSetApplyResult);

      return base.HasErrors();
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Builds five client functions, each named with this control's ClientID: two fill the hidden
    /// fields with a local address and port 443 and disable the custom boxes, one enables those
    /// boxes, and two copy the boxes' values into the hidden fields when they change.
    /// </summary>
    private string BuildRadioButtonJavaScript()
    {
      StringBuilder jsScript = new StringBuilder();

      //---- Start Dns Server Address method
      jsScript.AppendFormat("function SetDnsTestData{0}()", this.ClientID);
      jsScript.Append("{");

      // $get is the ASP.NET AJAX shortcut for document.getElementById; the value is placed inside
      // single quotes in the generated script. This function writes GS.gs_localServerDNSName,
      // whereas GetValues stores GS.gs_localServerName for the same option.
      jsScript.AppendFormat("   $get('{0}').value = '{1}';", _hdnServer.ClientID, GS.gs_localServerDNSName);
      jsScript.AppendFormat("   $get('{0}').value = '{1}';", _hdnPort.ClientID, DEFAULT_PORT);
      jsScript.AppendFormat("   $get('{0}').disabled = true;", _txtDnsOrIpAddress.ClientID);
      jsScript.AppendFormat("   $get('{0}').disabled = true;", _txtPort.ClientID);

      jsScript.Append("}");

      //---- Start Ip Server Address method
      jsScript.AppendFormat("function SetIpAddressTestData{0}()", this.ClientID);
      jsScript.Append("{");

      jsScript.AppendFormat("   $get('{0}').value = '{1}';", _hdnServer.ClientID, GS.gs_localServerIPAddress);
      jsScript.AppendFormat("   $get('{0}').value = '{1}';", _hdnPort.ClientID, DEFAULT_PORT);
      jsScript.AppendFormat("   $get('{0}').disabled = true;", _txtDnsOrIpAddress.ClientID);
      jsScript.AppendFormat("   $get('{0}').disabled = true;", _txtPort.ClientID);

      jsScript.Append("}");

      //---- Start Custom Server Address method
      jsScript.AppendFormat("function EnableCustomAddress{0}()", this.ClientID);
      jsScript.Append("{");
      
      // Enabling the custom boxes leaves the hidden fields untouched, so they keep the last local
      // address until the user edits the address or port box.
      jsScript.AppendFormat("   $get('{0}').disabled = false;", _txtDnsOrIpAddress.ClientID);
      jsScript.AppendFormat("   $get('{0}').disabled = false;", _txtPort.ClientID);

      jsScript.Append("}");

      //---- Start Custom Dns Server Address method
      jsScript.AppendFormat("function SetCustomServer{0}()", this.ClientID);
      jsScript.Append("{");

      // Runs on the address box's change event, so the hidden server field follows what the user
      // typed once the box loses focus.
      jsScript.AppendFormat("   $get('{0}').value = $get('{1}').value;", _hdnServer.ClientID, _txtDnsOrIpAddress.ClientID);

      jsScript.Append("}");

      //---- Start Custom Ip Port method
      jsScript.AppendFormat("function SetCustomPort{0}()", this.ClientID);
      jsScript.Append("{");

      // The port is copied as raw text; it is checked only on the server by the validator, not
      // here.
      jsScript.AppendFormat("   $get('{0}').value = $get('{1}').value;", _hdnPort.ClientID, _txtPort.ClientID);
	
      jsScript.Append("}");
      // The script is a single line with no separators between functions; each function body is
      // closed by its brace.
      return jsScript.ToString();
    }

    #endregion
  }
}
