using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.Controls;

namespace Obrefen.CWW
{
    /// <summary>
    /// DNS settings control
    /// </summary>
    public partial class Devices_ConfigSets_Protocol_IPNetwork_DNSCtrl : CWWConfigSetBaseCtrl
    {

        /// <summary>
        /// validator for the DNS address fields
        /// </summary>
        CustomValidator _CustomValidator = new CustomValidator();

        /// <summary>
        /// controls that depend on the IP source
        /// </summary>
        public List<ConfigSetItemCtrl> IPSourceDependentControls
        {
            get
            {
                // A new list is built on every access, so changes made to it by callers are not
                // kept.
                return new List<ConfigSetItemCtrl>() 
                {
                    _TxtDomainName,
                    _TxtPreferredDNSServer,
                    _TxtAlternateDNSServer1,
                    _TxtAlternateDNSServer2                    
                };
            }
        }
        #region Event Handlers

        #region OnInit()

        /// <summary>
        /// Initialization of this control
        /// </summary>
        /// <param name="e">OnInit event</param>
        protected override void OnInit(EventArgs e)
        {
            // The validator is created and added during OnInit so it is already in the control
            // tree when validation runs on postback.
            _CustomValidator.ServerValidate += new ServerValidateEventHandler(this._CustomValidator_ServerValidate);
            this.Controls.Add(_CustomValidator);

            base.OnInit(e);

            if (ModeType == ModeType.DeviceEdit)
            {
                //disable the control and control value
                _DdDynamicRegistration.ControlTestValue = "0";
                // In DeviceEdit the host name follows dynamic registration, and the test value "0"
                // is the state that disables it.
                _DdDynamicRegistration.DependChildCtrls.Add(_TxtHostName);
            }

            if (ModeType == ModeType.DeviceProperties)
            {
                //Hide the dropdowns
                _DdHostName.Visible = false;
                _TxtModifier.Visible = false;
            }

            // All three server fields share the same hint text.
            string IPV4InString = "(" + getString("SDE_IPV4_ADDRESS_SERVER") + ")";
            _TxtPreferredDNSServer.ControlHint = IPV4InString;
            _TxtAlternateDNSServer1.ControlHint = IPV4InString;
            _TxtAlternateDNSServer2.ControlHint = IPV4InString; 

            // The footer is hidden only in DeviceProperties, the read-only view.
            BoundBox_Foot1.Visible = (ModeType != ModeType.DeviceProperties);
           
            _DdHostName.AddItem(new ListItem("SDE_SERIAL_NUMBER", ((int)DNSName.SerialNumber).ToString()), true);
            _DdHostName.AddItem(new ListItem("SDE_MAC_ADDRESS", ((int)DNSName.MacAddress).ToString()), true);
            _DdHostName.AddItem(new ListItem("SDE_MODIFIERSERIAL", ((int)DNSName.Concat_Serial).ToString()), true);
            _DdHostName.AddItem(new ListItem("SDE_MODIFIERMAC_ADDRESS", ((int)DNSName.Concat_Mac).ToString()), true);
        }
		  #endregion OnInit

		  #region SetDisplay

		  /// <summary>
		  /// Set Display for Modifier On Dropdown
		  /// </summary>
		  /// <returns>Client side script for enabling modifier field</returns>
		  private string GetSetDisplayScript()
		  {
			  StringBuilder sb = new StringBuilder();

			  sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
			  // The call comes before the function text, which works because JavaScript hoists
			  // function declarations. It runs once on load so the modifier visibility matches the
			  // value selected at render time.
			  sb.AppendLine("SetDisplay();");
			  sb.AppendLine("function SetDisplay()");
			  sb.AppendLine("{");
			  // This assumes an option is selected. An index of -1 would make options[index]
			  // undefined.
			  sb.AppendLine("     var index  = document.getElementById('" + _DdHostName.DdValue.ClientID + "').selectedIndex;");
			  sb.AppendLine("     var SelValue = document.getElementById('" + _DdHostName.DdValue.ClientID + "').options[index].value;");
			  // The modifier box is hidden for values '1' and '2' and shown for every other value.
			  // This client rule must stay in step with the "3"/"4" check in GetValues.
			  sb.AppendLine("if( ((SelValue == '1')||(SelValue=='2')) )");
			  sb.AppendLine("{");
			  sb.AppendLine("     $get('" + _TxtModifier.ClientID + "').style.display ='none';");
			  sb.AppendLine("}");
			  sb.AppendLine("else");
			  sb.AppendLine("{");
			  sb.AppendLine("     $get('" + _TxtModifier.ClientID + "').style.display ='inline';");
			  sb.AppendLine("}");

			  sb.AppendLine("}");

			  sb.AppendLine("</script>");
			  return sb.ToString();
		  }

		  #endregion

		  #region _CustomValidator ServerValidate

		  /// <summary>
		  /// Custom Validator Method
		  /// </summary>
		  /// <param name="source">the source object this control</param>
		  /// <param name="args">arguments for validation</param>
		  private void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // Server-side checks of these fields run only in ConfigSetEdit. Fields that are
            // disabled are skipped.
            if (ModeType == ModeType.ConfigSetEdit)
            {
                //IPV6 Address allowed for Domain Name
                if (_TxtDomainName.IsEnabled == true)
                {
                    _TxtDomainName.ShowError = !Net.Utilities.AddressUtil.IsIpAddressValid(_TxtDomainName.Value)
                        && !Common.IsValidDomainName(_TxtDomainName.Value) && (_TxtDomainName.Value.Length) > 0;

                    // Failure is reported on the field's own validator so the message appears next
                    // to that field. This handler never sets args.IsValid.
                    if (_TxtDomainName.ShowError == true)
                    {
                        _TxtDomainName._CustomValidator.Text = getString("SDE_BAD_VALUE");
                        _TxtDomainName._CustomValidator.IsValid = false;
                    }
                }

                if (_TxtPreferredDNSServer.IsEnabled == true)
                {
                    _TxtPreferredDNSServer.ShowError = !Net.Utilities.AddressUtil.IsIpAddressValid(_TxtPreferredDNSServer.Value)
                        && !Common.IsValidDomainName(_TxtPreferredDNSServer.Value) && (_TxtPreferredDNSServer.Value.Length) > 0;

                    if (_TxtPreferredDNSServer.ShowError == true)
                    {
                        _TxtPreferredDNSServer._CustomValidator.Text = getString("SDE_BAD_VALUE");
                        _TxtPreferredDNSServer._CustomValidator.IsValid = false;
                    }
                }

                if (_TxtAlternateDNSServer1.IsEnabled == true)
                {
                    _TxtAlternateDNSServer1.ShowError = !Net.Utilities.AddressUtil.IsIpAddressValid(_TxtAlternateDNSServer1.Value)
                        && !Common.IsValidDomainName(_TxtAlternateDNSServer1.Value) && (_TxtAlternateDNSServer1.Value.Length) > 0;

                    if (_TxtAlternateDNSServer1.ShowError == true)
                    {
                        _TxtAlternateDNSServer1._CustomValidator.Text = getString("SDE_BAD_VALUE");
                        _TxtAlternateDNSServer1._CustomValidator.IsValid = false;
                    }
                }

                if (_TxtAlternateDNSServer2.IsEnabled == true)
                {
                    _TxtAlternateDNSServer2.ShowError = !Net.Utilities.AddressUtil.IsIpAddressValid(_TxtAlternateDNSServer2.Value)
                        && !Common.IsValidDomainName(_TxtAlternateDNSServer2.Value) && (_TxtAlternateDNSServer2.Value.Length) > 0;

                    if (_TxtAlternateDNSServer2.ShowError == true)
                    {
                        _TxtAlternateDNSServer2._CustomValidator.Text = getString("SDE_BAD_VALUE");
                        _TxtAlternateDNSServer2._CustomValidator.IsValid = false;
                    }
                }
            }
        }
		  #endregion

		  #region OnPreRender

		  /// <summary>
		  /// OnPreRender method
		  /// </summary>
		  /// <param name="e">OnPreRender event</param>
		  protected override void OnPreRender(EventArgs e)
		  {
			  base.OnPreRender(e);

			  // When SourceValue is 6 in DeviceEdit, the four fields listed in
			  // IPSourceDependentControls are disabled.
			  if (((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).SourceValue == 6 && ModeType == ModeType.DeviceEdit)//IPV4 only
			  {
				  _TxtDomainName.Disabled = true;
				  _TxtPreferredDNSServer.Disabled = true;
				  _TxtAlternateDNSServer1.Disabled = true;
				  _TxtAlternateDNSServer2.Disabled = true;
			  }

			  if (ModeType == ModeType.DeviceEdit)
			  {
				  // The host name pattern and modifier are hidden in DeviceEdit and
				  // DeviceProperties, so only ConfigSetEdit shows them. This matches SetValues and
				  // GetValues, which touch them only in ConfigSetEdit.
				  _DdHostName.Visible = false;
				  _TxtModifier.Visible = false;
			  }

			  // The same type and key are used on every render, so ScriptManager registers the
			  // script only once per page.
			  if (_DdHostName.Visible)
			  {
				  ScriptManager.RegisterStartupScript(this, typeof(string), "SetDisplay",
						  GetSetDisplayScript(), false);
			  }

			  // Returning false stops any default handling of the change event after the
			  // visibility update.
			  _DdHostName.AddControlAttrib("Onchange", "SetDisplay();return false;");

			  _TxtModifier.AddControlAttrib("onKeyUp", "LimitSpecialCharsTextBox('" + _TxtModifier.ControlID + "');");
			  _TxtModifier.AddControlAttrib("OnChange", "LimitSpecialCharsTextBox('" + _TxtModifier.ControlID + "');");
			  if (ModeType == ModeType.ConfigSetEdit)
			  {
				  // The enable checkbox drives the modifier's disabled state only where the
				  // dropdown is shown, which is ConfigSetEdit.
				  _DdHostName.ChkEnabledClientScript = JSGetCheckEnabledScript();
			  }
		  }
		  #endregion

		  #region JSGetCheckEnabled

		  /// <summary>
		  /// CheckEnable Script creation used for enabling and disabling modifier field 
		  /// based on checkbox status
		  /// </summary>
		  /// <returns>Scripts to enable modifier field based on dropdown selection</returns>
		  private string JSGetCheckEnabledScript()
		  {
			  StringBuilder sb = new StringBuilder();

			  // The generated script runs inline in the checkbox handler, so it has no function
			  // wrapper.
			  sb.AppendLine("     var check  = document.getElementById('" + _DdHostName.CheckEnabledClientID + "').checked;");
			  sb.AppendLine("if(check == true)");
			  sb.AppendLine("{");
			  sb.AppendLine("document.getElementById('" + _TxtModifier.ControlID + "').disabled = false;");
			  sb.AppendLine("}");
			  sb.AppendLine("else");
			  sb.AppendLine("{");
			  sb.AppendLine("document.getElementById('" + _TxtModifier.ControlID + "').disabled = true;");
			  sb.AppendLine("}");
			  return sb.ToString();
		  }
		  #endregion 
		  #endregion Event Handlers

		  #region Methods

		  #region SetValues()

		  /// <summary>
        /// SetValues will push data from main smart configuration set up into the controls
        /// this is the reverse of GetValues.
        /// </summary>
        public override void SetValues()
        {
            //DNS Section
            _TxtDomainName.IsEnabled = ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).DNSDomainNameEnabled;
            _TxtDomainName.Value = ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).DNSDomainNameValue;

            _TxtPreferredDNSServer.IsEnabled = ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).PreferredDNSServerEnabled;
            _TxtPreferredDNSServer.Value = ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).PreferredDNSServerValue;

            _TxtAlternateDNSServer1.IsEnabled = ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).AlternateDNSServer1Enabled;
            _TxtAlternateDNSServer1.Value = ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).AlternateDNSServer1Value;

            _TxtAlternateDNSServer2.IsEnabled = ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).AlternateDNSServer2Enabled;
            _TxtAlternateDNSServer2.Value = ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).AlternateDNSServer2Value;

            _DdReleaseRegistration.IsEnabled = ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).DHCPDDNSReleaseRegistrationEnabled;
            _DdReleaseRegistration.BoolValue = ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).DHCPDDNSReleaseRegistrationValue;

            _DdDynamicRegistration.IsEnabled = ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).DNSDynamicRegistrationEnabled;
            _DdDynamicRegistration.BoolValue = ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).DNSDynamicRegistrationValue;

            _TxtHostName.IsEnabled = ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).DNSHostNameEnabled;
            _TxtHostName.Value = ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).DNSHostNameValue;

            // The pattern and modifier are loaded only in ConfigSetEdit, matching GetValues, which
            // saves them only in that mode.
            if (ModeType == ModeType.ConfigSetEdit)
            {
                _DdHostName.IsEnabled = ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).HostNameEnabled;
                // HostNameValue is an integer, and its text must match one of the dropdown values
                // added in OnInit.
                _DdHostName.Value = ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).HostNameValue.ToString();
                _TxtModifier.Value = ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).ModifierValue;
            }

            _TxtDNSConnectionTimeout.IsEnabled = ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).IPV4DNSConnectionTimeoutEnabled;
            
            //For Printers Devices we need to set the default value irrespective of ModeType, defect 34139
            if (IsPrinter)
            {
                _TxtDNSConnectionTimeout.Value = ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).IPV4DNSConnectionTimeoutValue.ToString(); 
            }
            else
            {
                // A stored timeout of -1 is shown as 5 for non-printers, so those devices never
                // display -1. Printers show the stored value as it is, -1 included.
                _TxtDNSConnectionTimeout.Value = Convert.ToString(((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).IPV4DNSConnectionTimeoutValue == -1 ? 5 : ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).IPV4DNSConnectionTimeoutValue);
            }

            // true marks the loaded values. GetValues passes false for the same controls in the
            // same order, so the two calls pair up.
            AddToSummaryCollection(_DdDynamicRegistration, true);
            AddToSummaryCollection(_TxtHostName, true);
            AddToSummaryCollection(_DdReleaseRegistration, true);
            AddToSummaryCollection(_TxtDomainName, true);
            AddToSummaryCollection(_TxtPreferredDNSServer, true);
            AddToSummaryCollection(_TxtAlternateDNSServer1, true);
            AddToSummaryCollection(_TxtAlternateDNSServer2, true);
            AddToSummaryCollection(_TxtDNSConnectionTimeout, true);
            AddToSummaryCollection(_DdHostName, true);

            // The base class runs after all controls are filled.
            base.SetValues();
        }
		  #endregion SetValues

		  #region GetValues()

		  /// <summary>
		  /// GetValues will get all the (changed?) information from the controls in this widget 
		  /// and store them into the main smart configuration set.
		  /// </summary>
		  public override void GetValues()
		  {
			  AddToSummaryCollection(_DdDynamicRegistration, false);
			  AddToSummaryCollection(_TxtHostName, false);
			  AddToSummaryCollection(_DdReleaseRegistration, false);
			  AddToSummaryCollection(_TxtDomainName, false);
			  AddToSummaryCollection(_TxtPreferredDNSServer, false);
			  AddToSummaryCollection(_TxtAlternateDNSServer1, false);
			  AddToSummaryCollection(_TxtAlternateDNSServer2, false);
			  AddToSummaryCollection(_TxtDNSConnectionTimeout, false);
			  AddToSummaryCollection(_DdHostName, false);


			  // DNS
			  ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).DNSDynamicRegistrationEnabled = _DdDynamicRegistration.IsEnabled;
			  ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).DNSDynamicRegistrationValue = _DdDynamicRegistration.BoolValue;

			  // This reads the dynamic registration value assigned just above, so it reflects the
			  // posted choice. The host name is kept unchanged unless that choice is true or the
			  // mode is ConfigSetEdit.
			  if (((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).DNSDynamicRegistrationValue
				  || ModeType == ModeType.ConfigSetEdit)
			  {
				  ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).DNSHostNameEnabled = _TxtHostName.IsEnabled;
				  ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).DNSHostNameValue = _TxtHostName.Value;
			  }

			  ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).DHCPDDNSReleaseRegistrationEnabled = _DdReleaseRegistration.IsEnabled;
			  ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).DHCPDDNSReleaseRegistrationValue = _DdReleaseRegistration.BoolValue;

			  // && binds tighter than ||. In DeviceEdit the domain name is written back only if
			  // the stored enabled flag was already true, and that flag is read before it is
			  // overwritten. In ConfigSetEdit the value is always written.
			  if (((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).DNSDomainNameEnabled && ModeType == ModeType.DeviceEdit
				  || ModeType == ModeType.ConfigSetEdit)
			  {
				  ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).DNSDomainNameEnabled = _TxtDomainName.IsEnabled;
				  ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).DNSDomainNameValue = _TxtDomainName.Value;
			  }

			  if (ModeType == ModeType.ConfigSetEdit)
			  {
				  ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).HostNameEnabled = _DdHostName.IsEnabled;
				  ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).HostNameValue = Convert.ToInt32(_DdHostName.Value);

				  // The modifier is stored only for dropdown values "3" and "4" while the dropdown
				  // is enabled. Otherwise it is cleared to an empty string, so a stale modifier
				  // never survives a pattern change.
				  if (_DdHostName.IsEnabled && (_DdHostName.Value == "3" || _DdHostName.Value == "4"))
				  {
					  ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).ModifierValue = _TxtModifier.Value;
				  }
				  else
					  ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).ModifierValue = string.Empty;
			  }

			  // Same rule as the domain name: in DeviceEdit it is written only when already
			  // enabled in storage, and in ConfigSetEdit it is always written.
			  if (((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).PreferredDNSServerEnabled && ModeType == ModeType.DeviceEdit
				  || ModeType == ModeType.ConfigSetEdit)
			  {
				  ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).PreferredDNSServerEnabled = _TxtPreferredDNSServer.IsEnabled;
				  ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).PreferredDNSServerValue = _TxtPreferredDNSServer.Value;
			  }

			  // Same DeviceEdit / ConfigSetEdit write rule as the preferred server.
			  if (((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).AlternateDNSServer1Enabled && ModeType == ModeType.DeviceEdit
				  || ModeType == ModeType.ConfigSetEdit)
			  {
				  ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).AlternateDNSServer1Enabled = _TxtAlternateDNSServer1.IsEnabled;
				  ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).AlternateDNSServer1Value = _TxtAlternateDNSServer1.Value;
			  }

			  // Same DeviceEdit / ConfigSetEdit write rule as the preferred server.
			  if (((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).AlternateDNSServer2Enabled && ModeType == ModeType.DeviceEdit
				  || ModeType == ModeType.ConfigSetEdit)
			  {
				  ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).AlternateDNSServer2Enabled = _TxtAlternateDNSServer2.IsEnabled;
				  ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).AlternateDNSServer2Value = _TxtAlternateDNSServer2.Value;
			  }

			  ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).IPV4DNSConnectionTimeoutEnabled = _TxtDNSConnectionTimeout.IsEnabled;
			  ((IPNetworkBase)SmartConfigSet.SmartProtocol.IPNetwork).IPV4DNSConnectionTimeoutValue = Convert.ToInt32(_TxtDNSConnectionTimeout.Value);

			  // The base class runs after this control's values are written into the configuration
			  // set.
			  base.GetValues();
		  }

		  #endregion GetValues

		  #region HasErrors()

		  /// <summary>
		  /// This simple method checks myself for errors.
		  /// </summary>
		  /// <returns>true if this item has errors, false otherwise</returns>
		  public override bool HasErrors()
		  {
			  // The apply results are attached before the base check so that base.HasErrors sees
			  // them.
			  this.SetResults(((ConfigSetBase)SmartConfigSet.SmartProtocol.IPNetwork).ConfigSetApplyResult);

			  return (base.HasErrors());
		  }

		  #endregion HasErrors

		  #endregion Methods
	}
}
