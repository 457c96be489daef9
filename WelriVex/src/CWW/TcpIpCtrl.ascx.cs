using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

using Obrefen.Net.Utilities;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;
using IPAddressSource = Obrefen.CWW.Discovery.IPAddressSource;

namespace Obrefen.CWW
{
  /// <summary>
  /// This control is used to display the ip configuration settings.
  /// The user can set the Diplay value for this control.
  /// </summary>
  public class Devices_ConfigSets_Protocol_IPNetwork_TcpIpCtrl : CWWConfigSetBaseCtrl
  {
    public BoundBox boxTCPIP;
    protected BoundBox_Head BoundBox_Head11;
    protected BoundBox_Body BoundBox_Body11;
    protected Table TCPIPTable;

    protected ConfigSetItemCtrl _DdTcpIpEnabled;
    protected ConfigSetItemCtrl _DdSource;

    protected ConfigSetItemCtrl _DdBroadcast;
    protected ConfigSetItemCtrl _TxtIPAddress;

    protected ConfigSetItemCtrl _TxtSubnetMask;
    protected ConfigSetItemCtrl _TxtIPDefaultGateway;
    protected ConfigSetItemCtrl _DdIPV4ShowHide;
    private List<ConfigSetItemCtrl> _IPSourceDependentDNSControlsList;

    private CustomValidator _Validator = new CustomValidator();

    /// <summary>
    /// This holds the list of all the controls that are to be disabled based on the value selected in the IP source dependent field
    /// </summary>
    public List<ConfigSetItemCtrl> IPSourceDependentDNSControlsList
    {
      set { _IPSourceDependentDNSControlsList = value; }
    }

    /// <summary>
    /// Handles the initialization of the control.
    /// As this control derives from the configSetBase control, the set is set properly also. This allows the 
    /// control not to bother about the set but to populate the set.
    /// </summary>
    /// <param name="e">System.EventArgs</param>
    protected override void OnInit(EventArgs e)
    {
      // The validator is added before base.OnInit so that it runs in the same validation pass as
      // the item controls' own validators. Its handler sets their error state rather than its own.
      _Validator.ServerValidate += new ServerValidateEventHandler(_Validator_ServerValidate);
      Controls.Add(_Validator);

      base.OnInit(e);

      // Each option's value is the integer of its IPAddressSource member as a string. Every
      // comparison against _DdSource.Value in this class, and SelValue in the generated script,
      // relies on that form.
      _DdSource.AddItem(new ListItem("SDE_DHCP", ((int)IPAddressSource.DHCPV4).ToString()), true);
      _DdSource.AddItem(new ListItem("SDE_STATIC", ((int)IPAddressSource.StaticIP).ToString()), true);
      _DdSource.AddItem(new ListItem("SDE_RARP", ((int)IPAddressSource.RARP).ToString()), true);
      _DdSource.AddItem(new ListItem("SDE_BOOTP", ((int)IPAddressSource.BOOTP).ToString()), true);

      // The NO/YES texts map to the BroadCastMethod V4 and V2 values. GetValues parses the
      // selected value back to an int.
      _DdBroadcast.AddItem(new ListItem("SDE_NO", ((int)BroadCastMethod.V4).ToString()), true);
      _DdBroadcast.AddItem(new ListItem("SDE_YES", ((int)BroadCastMethod.V2).ToString()), true);

      // In DeviceEdit mode the IP address field is tied to the TCP/IP switch as a dependent child
      // control.
      if (this.ModeType == ModeType.DeviceEdit)
        _DdTcpIpEnabled.DependChildCtrls.Add(_TxtIPAddress);
    }

    /// <summary>
    /// Validation of the IP source and TCPIPaddress 
    /// The validation is done for the following conditions
    /// source value|static ip value |tcp ip address value         |result
    ///-----------------------------------------------------------------
    ///   static   |  valid          |  null                    |true
    ///   static   |  valid          | not valid                |false
    ///   static   |  not valid      | valid                    |false
    /// </summary>
    /// <param name="source">The source.</param>
    /// <param name="args">The <see cref="System.Web.UI.WebControls.ServerValidateEventArgs"/> instance containing the event data.</param>
    private void _Validator_ServerValidate(object source, ServerValidateEventArgs args)
    {
      // The address is only checked for a static source and when its enable flag is set. For DHCP,
      // RARP or BOOTP, whatever the field holds passes.
      if ((_DdSource.Value == (((int)IPAddressSource.StaticIP)).ToString()) && (_TxtIPAddress.IsEnabled))
      {
        _TxtIPAddress.ShowError = !AddressUtil.IsIpAddressValid(_TxtIPAddress.Value);
        if (_TxtIPAddress.ShowError)
        {
          // The message template carries a "%s1" placeholder, which is replaced with the localized
          // label of the field in error.
          _TxtIPAddress._CustomValidator.Text = getString("SDE_PCTMUST_BE_IP").Replace("%s1", getString(_TxtIPAddress.LabelText));
          // Failing the item's own validator is what blocks the page. This handler never sets
          // args.IsValid, so _Validator itself always passes.
          _TxtIPAddress._CustomValidator.IsValid = false;
        }
      }

      // The subnet mask and gateway are entered by hand for both static and RARP sources, so both
      // are checked in either case.
      if ((_DdSource.Value == (((int)IPAddressSource.StaticIP)).ToString()) || (_DdSource.Value == (((int)IPAddressSource.RARP)).ToString()))
      {
        //Validate Subnet mask
        if (_TxtSubnetMask.IsEnabled)
        {
          _TxtSubnetMask.ShowError = !AddressUtil.IsIpAddressValid(_TxtSubnetMask.Value);
          if (_TxtSubnetMask.ShowError)
          {
            _TxtSubnetMask._CustomValidator.Text = getString("SDE_PCTMUST_BE_IP").Replace("%s1", getString(_TxtSubnetMask.LabelText));
            _TxtSubnetMask._CustomValidator.IsValid = false;
          }
        }

        //Validate IP default Gateway.
        if (_TxtIPDefaultGateway.IsEnabled)
        {
          _TxtIPDefaultGateway.ShowError = !AddressUtil.IsIpAddressValid(_TxtIPDefaultGateway.Value);
          if (_TxtIPDefaultGateway.ShowError)
          {
            _TxtIPDefaultGateway._CustomValidator.Text = getString("SDE_PCTMUST_BE_IP").Replace("%s1", getString(_TxtIPDefaultGateway.LabelText));
            _TxtIPDefaultGateway._CustomValidator.IsValid = false;
          }
        }

        // The broadcast setting only applies to BOOTP and DHCP. This is set during validation so
        // the state holds if the page re-renders after a failed check.
        _DdBroadcast.Disabled = true;
      }

      if ((_DdSource.Value == (((int)IPAddressSource.BOOTP)).ToString()) || (_DdSource.Value == (((int)IPAddressSource.DHCPV4)).ToString()))
      {
        _DdBroadcast.Disabled = false;
      }
    }

    /// <summary>
    /// Handles the Pre Render
    /// </summary>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected override void OnPreRender(EventArgs e)
    {
      // The script and attributes are added after base pre-render, so they see the final ClientIDs
      // and the values loaded in SetValues.
      base.OnPreRender(e);

      // Change the flow of the OnChange for DdSource and DdTCPIPEnabled
      ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + this.ClientID, GetSetDisplayScript(), false);

      // The handler name carries this control's ClientID, so several instances on one page do not
      // overwrite each other's function. "return false" stops further default handling of the
      // change.
      _DdSource.AddControlAttrib("Onchange", "SetDisplay" + this.ClientID + "(this);return false;");
      _DdTcpIpEnabled.AddControlAttrib("Onchange", "SetDisplay" + this.ClientID + "(document.getElementById('" + _DdSource.ControlID + "'));return false;");

      // This server-side pass mirrors the script's branches. The first render shows the right
      // enabled state before the user touches the dropdown.
      if ((_DdSource.Value == (((int)IPAddressSource.DHCPV4)).ToString()) || (_DdSource.Value == (((int)IPAddressSource.BOOTP)).ToString()))
      {
        _TxtIPAddress.Disabled = true;
        _TxtSubnetMask.Disabled = true;
        _TxtIPDefaultGateway.Disabled = true;
        _DdBroadcast.Disabled = false;
      }
      else
        _DdBroadcast.Disabled = true;

      //  The device does not allow changing the ip address in DeviceEdit mode when its source is RARP
      if ((ModeType == ModeType.DeviceEdit) && (_DdSource.Value == (((int)IPAddressSource.RARP)).ToString()))
        _TxtIPAddress.Disabled = true;

      // This registers the SetIPDropdown function. The key includes the ClientID so that each
      // instance registers its block once.
      ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDropdownDisplay" + ClientID, SetDropdownDisplay(), false);
    }

    /// <summary>
    /// Setting Values for its control.
    /// </summary>
    public override void SetValues()
    {
      // The order matters: each field's enable flag and value are copied from the set before the
      // summary entries are recorded, so the summary shows the loaded state.
      _DdTcpIpEnabled.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.TCPIPEnabled;
      _DdTcpIpEnabled.BoolValue = SmartConfigSet.SmartProtocol.IPNetwork.TCPIPValue;
      _TxtIPAddress.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.TCPIPAddressEnabled;
      _TxtIPAddress.Value = SmartConfigSet.SmartProtocol.IPNetwork.TCPIPAddressValue;
      _TxtIPDefaultGateway.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.IPDefaultGatewayEnabled;
      _TxtIPDefaultGateway.Value = SmartConfigSet.SmartProtocol.IPNetwork.IPDefaultGatewayValue;
      _TxtSubnetMask.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.SubnetMaskEnabled;
      _TxtSubnetMask.Value = SmartConfigSet.SmartProtocol.IPNetwork.SubnetMaskValue;
      _DdSource.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.SourceEnabled;

      // The source is stored as an int in the set and shown as its string form, matching the
      // option values added in OnInit.
      _DdSource.Value = SmartConfigSet.SmartProtocol.IPNetwork.SourceValue.ToString();
      _DdIPV4ShowHide.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.IPV4ShowHideEnabled;
      _DdIPV4ShowHide.BoolValue = SmartConfigSet.SmartProtocol.IPNetwork.IPV4ShowHideValue;
      _DdBroadcast.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.BroadcastEnabled;
      _DdBroadcast.Value = SmartConfigSet.SmartProtocol.IPNetwork.BroadcastValue.ToString();

      // A second argument of true records these entries as the values loaded into the form.
      // GetValues records the same fields with false after the user's edits.
      AddToSummaryCollection(_DdTcpIpEnabled, true, "", null, "", false);
      AddToSummaryCollection(_DdSource, true, "", null, "", false);
      AddToSummaryCollection(_TxtIPAddress, true, "", null, "", false);
      AddToSummaryCollection(_TxtSubnetMask, true, "", null, "", false);
      AddToSummaryCollection(_TxtIPDefaultGateway, true, "", null, "", false);
      AddToSummaryCollection(_DdIPV4ShowHide, true, "", null, "", false);
      AddToSummaryCollection(_DdBroadcast, true, "", null, "", false);


      base.SetValues();
    }

    /// <summary>
    /// Getting Values for its control.
    /// </summary>
    public override void GetValues()
    {
      // The summary is taken before the set is written, in the same field order as SetValues.
      AddToSummaryCollection(_DdTcpIpEnabled, false, "", null, "", false);
      AddToSummaryCollection(_DdSource, false, "", null, "", false);
      AddToSummaryCollection(_TxtIPAddress, false, "", null, "", false);
      AddToSummaryCollection(_TxtSubnetMask, false, "", null, "", false);
      AddToSummaryCollection(_TxtIPDefaultGateway, false, "", null, "", false);
      AddToSummaryCollection(_DdIPV4ShowHide, false, "", null, "", false);
      AddToSummaryCollection(_DdBroadcast, false, "", null, "", false);

      SmartConfigSet.SmartProtocol.IPNetwork.TCPIPEnabled = _DdTcpIpEnabled.IsEnabled;
      SmartConfigSet.SmartProtocol.IPNetwork.TCPIPValue = _DdTcpIpEnabled.BoolValue;
      SmartConfigSet.SmartProtocol.IPNetwork.SourceEnabled = _DdSource.IsEnabled;
      // int.Parse throws if the dropdown value is empty or not numeric. The options added in
      // OnInit are always integer strings.
      SmartConfigSet.SmartProtocol.IPNetwork.SourceValue = int.Parse(_DdSource.Value);
      // The address is only written back for a static source outside ConfigSetEdit. For any other
      // source, or when editing a configuration set, the set keeps its previous address and enable
      // flag.
      if (this.ModeType != (ModeType.ConfigSetEdit) && (_DdSource.Value == (((int)IPAddressSource.StaticIP)).ToString()))
      {
        SmartConfigSet.SmartProtocol.IPNetwork.TCPIPAddressEnabled = _TxtIPAddress.IsEnabled;
        SmartConfigSet.SmartProtocol.IPNetwork.TCPIPAddressValue = _TxtIPAddress.Value;
      }
      // The subnet mask and gateway are skipped only when the device itself gets them from DHCP or
      // BOOTP. A configuration set always stores them, whatever the source.
      if (!(_DdSource.Value == (((int)IPAddressSource.DHCPV4)).ToString() || _DdSource.Value == (((int)IPAddressSource.BOOTP)).ToString()) || (this.ModeType == (ModeType.ConfigSetEdit)))
      {
        SmartConfigSet.SmartProtocol.IPNetwork.SubnetMaskEnabled = _TxtSubnetMask.IsEnabled;
        SmartConfigSet.SmartProtocol.IPNetwork.SubnetMaskValue = _TxtSubnetMask.Value;
        SmartConfigSet.SmartProtocol.IPNetwork.IPDefaultGatewayEnabled = _TxtIPDefaultGateway.IsEnabled;
        SmartConfigSet.SmartProtocol.IPNetwork.IPDefaultGatewayValue = _TxtIPDefaultGateway.Value;
      }
      SmartConfigSet.SmartProtocol.IPNetwork.IPV4ShowHideEnabled = _DdIPV4ShowHide.IsEnabled;
      SmartConfigSet.SmartProtocol.IPNetwork.IPV4ShowHideValue = _DdIPV4ShowHide.BoolValue;
      SmartConfigSet.SmartProtocol.IPNetwork.BroadcastEnabled = _DdBroadcast.IsEnabled;
      SmartConfigSet.SmartProtocol.IPNetwork.BroadcastValue = int.Parse(_DdBroadcast.Value);

      base.GetValues();
    }

    /// <summary>
    /// Indicates whether this instance has errors.
    /// </summary>
    /// <returns></returns>
    public override bool HasErrors()
    {
      // The apply result of the IP network section is pushed into the item controls before the
      // base class reports whether any of them failed.
      SetResults(SmartConfigSet.SmartProtocol.IPNetwork.ConfigSetApplyResult);
      return base.HasErrors();
    }

    /// <summary>
    /// This function is used to set the Display property for this control
    /// </summary>
    /// <returns></returns>
    private string GetSetDisplayScript()
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      // The whole function is emitted as one script block string. The ClientIDs and enum values
      // are baked in at render time, so a later ID change needs a new render.
      sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");

      //Function that enables or disables the address fields depending on the selected IP source.

      sb.AppendLine("function SetDisplay" + this.ClientID + "(ctrl)");
      sb.AppendLine("{");
      sb.AppendLine("var index  = ctrl.selectedIndex;");
      sb.AppendLine("var SelValue = ctrl.options[index].value;");

      // Every branch starts by disabling all the address fields. The source branches below then
      // re-enable only what applies. When editing a configuration set, the IP address field is
      // left alone.
      if (this.ModeType != ModeType.ConfigSetEdit)
      {
        sb.AppendLine("document.getElementById('" + this._TxtIPAddress.ClientID + "').disabled = true;");
        // Each item is addressed twice: once by ClientID and once by ControlID, for the outer item
        // and its inner input.
        sb.AppendLine("document.getElementById('" + this._TxtIPAddress.ControlID + "').disabled = true;");
      }
      sb.AppendLine("document.getElementById('" + this._TxtSubnetMask.ClientID + "').disabled = true;");
      sb.AppendLine("document.getElementById('" + this._TxtIPDefaultGateway.ClientID + "').disabled = true;");

      sb.AppendLine("document.getElementById('" + this._TxtSubnetMask.ControlID + "').disabled = true;");
      sb.AppendLine("document.getElementById('" + this._TxtIPDefaultGateway.ControlID + "').disabled = true;");

      //Disable the dropdown field 
      //In some devices, (DLS 6010N_3399n) this dropdown filed may not be present, in that case, avoid the null pointer
      sb.AppendLine("if(document.getElementById('" + this._DdBroadcast.ControlID + "') != null){");
      sb.AppendLine("document.getElementById('" + this._DdBroadcast.ClientID + "').disabled = true;");
      sb.AppendLine("document.getElementById('" + this._DdBroadcast.ControlID + "').disabled = true;");
      sb.AppendLine("}");

      //If Source is DHCP then disable the controls depending on the IP source
      if (this.ModeType != ModeType.ConfigSetEdit)
      {
        sb.AppendLine(@" if( SelValue=='6' )
                                 {");

        // _IPSourceDependentDNSControlsList must be assigned before pre-render outside
        // ConfigSetEdit, or this loop throws. An empty list emits only the empty if/else.
        foreach (ConfigSetItemCtrl item in this._IPSourceDependentDNSControlsList)
        {
          // Each dependent control is checked for presence first, so controls not rendered for a
          // device are skipped without a script error.
          sb.AppendLine("if(document.getElementById('" + item.ControlID + "') != null){");
          sb.AppendLine("document.getElementById('" + item.ClientID + "').disabled = true;");
          sb.AppendLine("document.getElementById('" + item.ControlID + "').disabled = true;}");
        }

        sb.AppendLine(@"}
                                  else
                                  {");

        foreach (ConfigSetItemCtrl item in this._IPSourceDependentDNSControlsList)
        {
          sb.AppendLine("if(document.getElementById('" + item.ControlID + "') != null){");
          sb.AppendLine("document.getElementById('" + item.ClientID + "').disabled = false;");
          sb.AppendLine("document.getElementById('" + item.ControlID + "').disabled = false;}");
        }

        sb.AppendLine("}");
      }

      //If Source is BOOTP OR DHCPv4 then the subnet mask, ip address,ip default gatway are disabled.
      sb.AppendLine("if( ((SelValue == '" + ((int)IPAddressSource.BOOTP).ToString() + "')||(SelValue==" +
                                  "'" + ((int)IPAddressSource.DHCPV4).ToString() + "') )");
      sb.AppendLine("{");

      if (this.ModeType != ModeType.ConfigSetEdit)
      {
        sb.AppendLine("document.getElementById('" + this._TxtIPAddress.ClientID + "').disabled = true;");
        sb.AppendLine("document.getElementById('" + this._TxtIPAddress.ControlID + "').disabled = true;");

        sb.AppendLine("document.getElementById('" + this._TxtSubnetMask.ClientID + "').disabled = true;");
        sb.AppendLine("document.getElementById('" + this._TxtSubnetMask.ControlID + "').disabled = true;");

        sb.AppendLine("document.getElementById('" + this._TxtIPDefaultGateway.ClientID + "').disabled = true;");
        sb.AppendLine("document.getElementById('" + this._TxtIPDefaultGateway.ControlID + "').disabled = true;");

        // Outside configuration set editing, only broadcast is re-enabled for BOOTP and DHCP. The
        // address fields stay disabled, matching OnPreRender.
        sb.AppendLine("document.getElementById('" + this._DdBroadcast.ControlID + "').disabled = false;");
        sb.AppendLine("document.getElementById('" + this._DdBroadcast.ClientID + "').disabled = false;");
      }
      else
      {
        // enable broadcast
        sb.AppendLine("document.getElementById('" + this._DdBroadcast.ClientID + "').disabled = false;");
        // In a configuration set, each item has an enable checkbox. The checkbox is always
        // re-enabled, but the value input is only re-enabled when that box is checked, so an
        // unchecked item stays read-only.
        sb.AppendLine("document.getElementById('" + this._DdBroadcast.CheckEnabledClientID + "').disabled = false;");
        sb.AppendLine("if(document.getElementById('" + this._DdBroadcast.CheckEnabledClientID + "').checked)");
        sb.AppendLine("{");
        sb.AppendLine("document.getElementById('" + this._DdBroadcast.ControlID + "').disabled = false;");
        sb.AppendLine("}");

      }
      sb.AppendLine("}");

      //If Source==RARP , [SubnetMask,IP Default Gateway are enabled]
      sb.AppendLine("else if(SelValue == '" + ((int)IPAddressSource.RARP).ToString() + "')");
      sb.AppendLine("{");

      if (this.ModeType != ModeType.ConfigSetEdit)
      {
        // For RARP the device supplies the address, so only the subnet mask and gateway are opened
        // for input.
        sb.AppendLine(" document.getElementById('" + this._TxtIPAddress.ClientID + "').disabled = true;");
        sb.AppendLine("document.getElementById('" + this._TxtSubnetMask.ClientID + "').disabled = false;");
        sb.AppendLine("document.getElementById('" + this._TxtIPDefaultGateway.ClientID + "').disabled = false;");

        sb.AppendLine(" document.getElementById('" + this._TxtIPAddress.ControlID + "').disabled = true;");
        sb.AppendLine("document.getElementById('" + this._TxtSubnetMask.ControlID + "').disabled = false;");
        sb.AppendLine("document.getElementById('" + this._TxtIPDefaultGateway.ControlID + "').disabled = false;");

        sb.AppendLine("document.getElementById('" + this._DdBroadcast.ControlID + "').disabled = true;");
        sb.AppendLine("document.getElementById('" + this._DdBroadcast.ClientID + "').disabled = true;");
      }
      else
      {
        sb.AppendLine("document.getElementById('" + this._TxtSubnetMask.ClientID + "').disabled = false;");
        sb.AppendLine("document.getElementById('" + this._TxtSubnetMask.CheckEnabledClientID + "').disabled = false;");
        sb.AppendLine("if(document.getElementById('" + this._TxtSubnetMask.CheckEnabledClientID + "').checked)");
        sb.AppendLine("{");
        sb.AppendLine("document.getElementById('" + this._TxtSubnetMask.ControlID + "').disabled = false;");
        sb.AppendLine("}");

        sb.AppendLine("document.getElementById('" + this._TxtIPDefaultGateway.ClientID + "').disabled = false;");
        sb.AppendLine("document.getElementById('" + this._TxtIPDefaultGateway.CheckEnabledClientID + "').disabled = false;");
        sb.AppendLine("if(document.getElementById('" + this._TxtIPDefaultGateway.CheckEnabledClientID + "').checked)");
        sb.AppendLine("{");
        sb.AppendLine("document.getElementById('" + this._TxtIPDefaultGateway.ControlID + "').disabled = false;");
        sb.AppendLine("}");
      }

      sb.AppendLine("}");

      //If Source==Static , [ip address,SubnetMask,IP Default Gateway are enabled]
      sb.AppendLine("else");
      sb.AppendLine("{");

      if (this.ModeType != ModeType.ConfigSetEdit)
      {
        sb.AppendLine("document.getElementById('" + this._TxtIPAddress.ClientID + "').disabled = false;");
        sb.AppendLine("document.getElementById('" + this._TxtIPAddress.ControlID + "').disabled = false;");

        sb.AppendLine("document.getElementById('" + this._TxtSubnetMask.ClientID + "').disabled = false;");
        sb.AppendLine("document.getElementById('" + this._TxtSubnetMask.ControlID + "').disabled = false;");

        sb.AppendLine("document.getElementById('" + this._TxtIPDefaultGateway.ClientID + "').disabled = false;");
        sb.AppendLine("document.getElementById('" + this._TxtIPDefaultGateway.ControlID + "').disabled = false;");
      }
      else
      {
        sb.AppendLine("document.getElementById('" + this._TxtSubnetMask.ClientID + "').disabled = false;");
        sb.AppendLine("document.getElementById('" + this._TxtSubnetMask.CheckEnabledClientID + "').disabled = false;");
        sb.AppendLine("if(document.getElementById('" + this._TxtSubnetMask.CheckEnabledClientID + "').checked)");
        sb.AppendLine("{");
        sb.AppendLine("document.getElementById('" + this._TxtSubnetMask.ControlID + "').disabled = false;");
        sb.AppendLine("}");

        sb.AppendLine("document.getElementById('" + this._TxtIPDefaultGateway.ClientID + "').disabled = false;");
        sb.AppendLine("document.getElementById('" + this._TxtIPDefaultGateway.CheckEnabledClientID + "').disabled = false;");
        sb.AppendLine("if(document.getElementById('" + this._TxtIPDefaultGateway.CheckEnabledClientID + "').checked)");
        sb.AppendLine("{");
        sb.AppendLine("document.getElementById('" + this._TxtIPDefaultGateway.ControlID + "').disabled = false;");
        sb.AppendLine("}");
      }

      //Disable the dropdown field 
      //In some devices, (DLS 6010N_3399n) this dropdown filed may not be present, in that case, avoid the null pointer
      sb.AppendLine("if(document.getElementById('" + this._DdBroadcast.ControlID + "') != null){");
      sb.AppendLine("document.getElementById('" + this._DdBroadcast.ControlID + "').disabled = true;");
      sb.AppendLine("document.getElementById('" + this._DdBroadcast.ClientID + "').disabled = true;");
      sb.AppendLine("}");

      sb.AppendLine("}");

      sb.AppendLine("}");
      sb.AppendLine("</script>");

      return sb.ToString();
    }

    /// <summary>
    /// This function is used to set the dropdown display for this control
    /// </summary>
    /// <returns></returns>
    private string SetDropdownDisplay()
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
      sb.AppendLine("function SetIPDropdown(ctrl)");
      sb.AppendLine("{");
      //Check whether the enable checkbox for tcpipEnable field is checked.
      sb.AppendLine(" if (document.getElementById('" + _DdTcpIpEnabled.ClientID + "__DdTcpIpEnabled_chkEnabled').checked == true)");
      sb.AppendLine("{");
      //Select the second value of the tcpipEnable dropdown
      sb.AppendLine("document.getElementById('" + _DdTcpIpEnabled.ClientID + "__DdTcpIpEnabled_DdValue').selectedIndex =1;");
      sb.AppendLine("}");
      sb.AppendLine("else");
      sb.AppendLine("{");
      //Select the first value of the tcpipEnable dropdown
      sb.AppendLine("document.getElementById('" + _DdTcpIpEnabled.ClientID + "__DdTcpIpEnabled_DdValue').selectedIndex =0;");
      sb.AppendLine("}");
      sb.AppendLine("}");
      sb.AppendLine("</script>");
      return sb.ToString();
    }

  }
}
