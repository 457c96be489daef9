using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.Controls;
using Obrefen.Net.Utilities;


namespace Obrefen.VELVELIN
{
    /// <summary>
    /// Settings panel for the IPv6 TCP/IP, IPv6 DNS and search-domain boxes of a configuration set.
    /// SetValues copies the model into the controls, GetValues copies them back, and the custom
    /// validator checks the DNS and domain-name text fields on postback.
    /// </summary>
    public class Devices_ConfigSets_Protocol_IPNetwork_IPv6Ctrl : CWW.CWWConfigSetBaseCtrl
    {
        public BoundBox boxIPv6TCPIP;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected System.Web.UI.WebControls.Table IPv6TCPIPTable;
        protected ConfigSetItemCtrl _DdIPv6Enabled;
        protected ConfigSetItemCtrl _DdIPv6DHCPPolicy;
        protected ConfigSetItemCtrl _TxtDefaultGateway;
        protected ConfigSetItemCtrl _DdAutomaticAddressing;
        protected ConfigSetItemCtrl _DdManualAddressEnable;
        protected ConfigSetItemCtrl _TxtManualAddress;
        protected ConfigSetItemCtrl _TxtPrefixLength;
        protected ConfigSetItemCtrl _TxtLocalLinkAddress;
        protected ConfigSetItemCtrl _DHCPAssignedAddresses;
        protected DataList _DHCPAssignedAddressDataList;
        protected ConfigSetItemCtrl _DHCPStatelessAddresses;
        protected DataList _DHCPStatelessAddressDataList;
        protected ConfigSetItemCtrl _RouterAdvertisementPrefixes;
        protected DataList _RouterAdvertisementPrefixDataList;
        protected ConfigSetItemCtrl _DdICMPSupported;
        public BoundBox boxIPV6DNS;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table IPv6DNSTable;
        protected ConfigSetItemCtrl _TxtIPv6HostName;
        protected ConfigSetItemCtrl _TxtIPv6DomainName;
        protected ConfigSetItemCtrl _DdIPv6ResolutionPreference;
        protected ConfigSetItemCtrl _TxtIPv6PreferredDNSServer;
        protected ConfigSetItemCtrl _TxtIPv6AlternateDNSServer1;
        protected ConfigSetItemCtrl _TxtIPv6AlternateDNSServer2;
        protected ConfigSetItemCtrl _TxtDNSConnectionTimeout;
        public BoundBox boxDHCPSearchDomains;
        protected BoundBox_Head BoundBox_Head3;
        protected BoundBox_Body BoundBox_Body3;
        protected HtmlTable Table1;
        protected ConfigSetItemCtrl _DdAppendDeviceDomain;
        protected ConfigSetItemCtrl _DdAppendParentDomain;
        protected ConfigSetItemCtrl _CtrlAdditionalSearchDomains;
        protected HtmlTable tableSearchAdditionalDomains;
        protected ConfigSetItemCtrl _TxtAdditionalSearchDomain1;
        protected ConfigSetItemCtrl _TxtAdditionalSearchDomain2;
        protected ConfigSetItemCtrl _TxtAdditionalSearchDomain3;

        /// <summary>
        /// The validator is wired and added to Controls before base.OnInit, so it is already in the
        /// control tree when the base class initializes and can take part in page validation on the
        /// same request.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            _CustomValidator.ServerValidate += this._CustomValidator_ServerValidate;
            Controls.Add(_CustomValidator);
            base.OnInit(e);

            // Toggling the IPv6 enable drop-down or its enable checkbox calls the client function
            // CheckConflict(). That function must be present on the rendered page, or the change
            // throws a script error in the browser.
            _DdIPv6Enabled.ChkEnabledClientScript = "CheckConflict();";
            _DdIPv6Enabled.AddControlAttrib("OnChange", "CheckConflict();");

            // The list items carry resource keys as text and the int value of the policy enum as
            // value. GetValues reads the selection back with int.Parse, so every item value must
            // stay numeric. The display order here is separate from the enum order.
            _DdIPv6DHCPPolicy.AddItem(
                new ListItem("SDE_ALWAYS_PERFORM", ((int)IPNetworkBase.IPv6DhcpPolicyType.AlwaysPerform).ToString()),
                true);
            _DdIPv6DHCPPolicy.AddItem(
                new ListItem("SDE_PERFORM_ONLY_WHEN2",
                             ((int)IPNetworkBase.IPv6DhcpPolicyType.PerformOnlyWhenStateless).ToString()), true);
            _DdIPv6DHCPPolicy.AddItem(
                new ListItem("SDE_PERFORM_ONLY_WHEN1",
                             ((int)IPNetworkBase.IPv6DhcpPolicyType.PerformOnlyWhenNeeded).ToString()), true);
            _DdIPv6DHCPPolicy.AddItem(
                new ListItem("SDE_PERFORM_ONLY_WHEN",
                             ((int)IPNetworkBase.IPv6DhcpPolicyType.PerformOnlyWhenStatefulReqd).ToString()), true);


            // A test value of "0" ties the child controls below to the enable selection. Choosing
            // "0" (off) is what disables the dependent fields.
            _DdIPv6Enabled.ControlTestValue = "0";

            _DdIPv6Enabled.DependChildCtrls.Add(_DdIPv6DHCPPolicy);
            _DdIPv6Enabled.DependChildCtrls.Add(_TxtDefaultGateway);
            _DdIPv6Enabled.DependChildCtrls.Add(_DdAutomaticAddressing);

            // Manual address, the DNS host fields and the address lists are linked only when a
            // live device is edited. In template editing each field keeps its own enable checkbox.
            if (ModeType == ModeType.DeviceEdit)
            {
                _DdIPv6Enabled.DependChildCtrls.Add(_DdManualAddressEnable);

                // The manual address and prefix length depend on the manual-address switch, which
                // depends on the IPv6 switch. This gives a two-level chain: IPv6 enabled, then
                // manual address enabled, then address and prefix.
                _DdManualAddressEnable.ControlTestValue = "0";
                _DdManualAddressEnable.DependChildCtrls.Add(_TxtManualAddress);
                _DdManualAddressEnable.DependChildCtrls.Add(_TxtPrefixLength);

                _DdIPv6Enabled.DependChildCtrls.Add(_TxtIPv6HostName);
                _DdIPv6Enabled.DependChildCtrls.Add(_TxtIPv6DomainName);
                _DdIPv6Enabled.DependChildCtrls.Add(_DdIPv6ResolutionPreference);
                _DdIPv6Enabled.DependChildCtrls.Add(_TxtIPv6PreferredDNSServer);
                _DdIPv6Enabled.DependChildCtrls.Add(_TxtIPv6AlternateDNSServer1);
                _DdIPv6Enabled.DependChildCtrls.Add(_TxtIPv6AlternateDNSServer2);
                _DHCPAssignedAddresses.AddCtrlToCustomControl(_DHCPAssignedAddressDataList);
                _DHCPStatelessAddresses.AddCtrlToCustomControl(_DHCPStatelessAddressDataList);
                _RouterAdvertisementPrefixes.AddCtrlToCustomControl(_RouterAdvertisementPrefixDataList);

            }

            // The same localized hint, wrapped in parentheses, is shared by all three DNS server
            // boxes.
            String addressServerText = "(" + getString("SDE_IPV6_ADDRESS_SERVER") + ")";

            _TxtIPv6PreferredDNSServer.ControlHint = addressServerText;
            _TxtIPv6AlternateDNSServer1.ControlHint = addressServerText;
            _TxtIPv6AlternateDNSServer2.ControlHint = addressServerText;

            // Resolution Preference
            _DdIPv6ResolutionPreference.AddItem(new ListItem("SDE_PREFER_IPV4_ADDRESSES", "1"), true);
            // The values "1" and "2" are parsed back to int in GetValues and saved as the
            // resolution preference. SetValues selects the item by the stored number, so a stored
            // value outside 1..2 will not match any item.
            _DdIPv6ResolutionPreference.AddItem(new ListItem("SDE_PREFER_IPV6_ADDRESSES", "2"), true);

            // The three additional search-domain text boxes live inside this table. Enabling or
            // disabling the composite control covers all three together.
            _CtrlAdditionalSearchDomains.AddCtrlToCustomControl(tableSearchAdditionalDomains);
        }


        #region IPv6 Screen Validations

        private readonly CustomValidator _CustomValidator = new CustomValidator();

        /// <summary>
        /// Each field is checked only when it applies. In template editing a field is checked only
        /// if its own enable checkbox is on. In device editing a field is checked only if IPv6 is
        /// switched on ("1"). In any other mode nothing is checked. An empty value is always
        /// accepted. Otherwise the value must be an IPv6 literal or a valid domain name. Only the
        /// failing field's validator is marked invalid; args.IsValid is never set.
        /// </summary>
        private void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {

            // Skip this validation in case if feature is disabled
            bool IPv6Enabled = ((ModeType == ModeType.DeviceEdit) &&
                                (_DdIPv6Enabled.Value == "1"));

            // For example, "fe80::1" and "example.com" pass, "" passes because length is 0, and "a
            // b" fails.
            if ((ModeType == ModeType.ConfigSetEdit && _TxtIPv6DomainName.IsEnabled) || IPv6Enabled)
            {
                _TxtIPv6DomainName.ShowError = !(AddressUtil.IsIPv6Address(_TxtIPv6DomainName.Value)) &&
                                               !(Common.IsValidDomainName(_TxtIPv6DomainName.Value)) &&
                                               _TxtIPv6DomainName.Value.Length > 0;
                if (_TxtIPv6DomainName.ShowError)
                {
                    _TxtIPv6DomainName._CustomValidator.Text = getString("SDE_BAD_VALUE");
                    _TxtIPv6DomainName._CustomValidator.IsValid = false;
                }
            }

            if ((ModeType == ModeType.ConfigSetEdit && _TxtIPv6PreferredDNSServer.IsEnabled) || IPv6Enabled)
            {
                _TxtIPv6PreferredDNSServer.ShowError = !(AddressUtil.IsIPv6Address(_TxtIPv6PreferredDNSServer.Value)) &&
                                                    !(Common.IsValidDomainName(_TxtIPv6PreferredDNSServer.Value)) &&
                                                    (_TxtIPv6PreferredDNSServer.Value.Length > 0);
                if (_TxtIPv6PreferredDNSServer.ShowError)
                {
                    _TxtIPv6PreferredDNSServer._CustomValidator.Text = getString("SDE_BAD_VALUE");
                    _TxtIPv6PreferredDNSServer._CustomValidator.IsValid = false;
                }
            }

            if ((ModeType == ModeType.ConfigSetEdit && _TxtIPv6AlternateDNSServer1.IsEnabled) || IPv6Enabled)
            {
                _TxtIPv6AlternateDNSServer1.ShowError = !(AddressUtil.IsIPv6Address(_TxtIPv6AlternateDNSServer1.Value)) &&
                                                     !(Common.IsValidDomainName(_TxtIPv6AlternateDNSServer1.Value)) &&
                                                     (_TxtIPv6AlternateDNSServer1.Value.Length > 0);
                if (_TxtIPv6AlternateDNSServer1.ShowError)
                {
                    _TxtIPv6AlternateDNSServer1._CustomValidator.Text = getString("SDE_BAD_VALUE");
                    _TxtIPv6AlternateDNSServer1._CustomValidator.IsValid = false;
                }
            }

            if ((ModeType == ModeType.ConfigSetEdit && _TxtIPv6AlternateDNSServer2.IsEnabled) || IPv6Enabled)
            {
                _TxtIPv6AlternateDNSServer2.ShowError = !(AddressUtil.IsIPv6Address(_TxtIPv6AlternateDNSServer2.Value)) &&
                                                     !(Common.IsValidDomainName(_TxtIPv6AlternateDNSServer2.Value)) &&
                                                     (_TxtIPv6AlternateDNSServer2.Value.Length > 0);
                if (_TxtIPv6AlternateDNSServer2.ShowError)
                {
                    _TxtIPv6AlternateDNSServer2._CustomValidator.Text = getString("SDE_BAD_VALUE");
                    _TxtIPv6AlternateDNSServer2._CustomValidator.IsValid = false;
                }
            }
        }

        #endregion

        #region IPv6TCPIP



        /// <summary>
        /// Sets values in UI
        /// </summary>
        public override void SetValues()
        {
            // Each setting has a pair of values: "...Enabled" is the per-field inclusion flag,
            // shown as the enable checkbox, and "...Value" is the setting itself. Both must be
            // copied both ways, or the flag is lost on save.
            _DdIPv6Enabled.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.IPv6Enabled;
            _DdIPv6Enabled.BoolValue = SmartConfigSet.SmartProtocol.IPNetwork.IPv6Value;

            _DdIPv6DHCPPolicy.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.DHCPIPv6PolicyEnabled;
            // The stored int is turned into a string to select the matching list item. It must
            // equal one of the enum values added in OnInit.
            _DdIPv6DHCPPolicy.Value = SmartConfigSet.SmartProtocol.IPNetwork.DHCPIPv6PolicyValue.ToString();

            _TxtDefaultGateway.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.IPv6DefaultGatewayEnabled;
            _TxtDefaultGateway.Value = SmartConfigSet.SmartProtocol.IPNetwork.IPv6DefaultGatewayValue;

            _DdAutomaticAddressing.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.IPv6AutomaticAddressingEnabled;
            _DdAutomaticAddressing.BoolValue = SmartConfigSet.SmartProtocol.IPNetwork.IPv6AutomaticAddressingValue;

            _DdManualAddressEnable.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.ManualAddressEnableEnabled;
            _DdManualAddressEnable.BoolValue = SmartConfigSet.SmartProtocol.IPNetwork.ManualAddressEnableValue;

            _TxtManualAddress.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.ManualAddressEnabled;
            _TxtManualAddress.Value = SmartConfigSet.SmartProtocol.IPNetwork.ManualAddressValue;

            _TxtPrefixLength.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.PrefixLengthEnabled;
            _TxtPrefixLength.Value = SmartConfigSet.SmartProtocol.IPNetwork.PrefixLengthValue.ToString();

            // The link-local address is display-only. It is always shown as enabled and GetValues
            // never writes it back.
            _TxtLocalLinkAddress.IsEnabled = true;
            _TxtLocalLinkAddress.Value = SmartConfigSet.SmartProtocol.IPNetwork.IPv6LocalLinkAddressValue;

            _TxtIPv6HostName.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.IPv6HostNameEnabled;
            _TxtIPv6HostName.Value = SmartConfigSet.SmartProtocol.IPNetwork.IPv6HostNameValue;

            _TxtIPv6DomainName.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.IPv6DomainNameEnabled;
            _TxtIPv6DomainName.Value = SmartConfigSet.SmartProtocol.IPNetwork.IPv6DomainNameValue;

            _DdIPv6ResolutionPreference.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.IPv6ResolutionPreferenceEnabled;
            _DdIPv6ResolutionPreference.Value = SmartConfigSet.SmartProtocol.IPNetwork.IPv6ResolutionPreferenceValue.ToString();

            _TxtIPv6PreferredDNSServer.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.IPv6PreferredDNSServerEnabled;
            _TxtIPv6PreferredDNSServer.Value = SmartConfigSet.SmartProtocol.IPNetwork.IPv6PreferredDNSServerValue;

            _TxtIPv6AlternateDNSServer1.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.IPv6AlternateDNSServer1Enabled;
            _TxtIPv6AlternateDNSServer1.Value = SmartConfigSet.SmartProtocol.IPNetwork.IPv6AlternateDNSServer1Value;

            _TxtIPv6AlternateDNSServer2.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.IPv6AlternateDNSServer2Enabled;
            _TxtIPv6AlternateDNSServer2.Value = SmartConfigSet.SmartProtocol.IPNetwork.IPv6AlternateDNSServer2Value;

            _TxtDNSConnectionTimeout.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.IPV6DNSConnectionTimeoutEnabled;

            // Printers show the stored timeout as it is. Other devices show 5 when the stored
            // value is -1. Note that the 5 is later saved back by GetValues, so an unset -1
            // becomes 5 after a save.
            if (IsPrinter)
            {
                _TxtDNSConnectionTimeout.Value = SmartConfigSet.SmartProtocol.IPNetwork.IPV6DNSConnectionTimeoutValue.ToString();
            }
            else
            {
                // for MFPs, default to 5 seconds when the device reports no value (-1)
                _TxtDNSConnectionTimeout.Value = Convert.ToString( SmartConfigSet.SmartProtocol.IPNetwork.IPV6DNSConnectionTimeoutValue == -1 ? 5 : SmartConfigSet.SmartProtocol.IPNetwork.IPV6DNSConnectionTimeoutValue);
            }
            // These read-only address lists exist only for a live device and are bound only in
            // device-edit mode.
            if (ModeType == ModeType.DeviceEdit)
            {
                _DHCPAssignedAddressDataList.DataSource = SmartConfigSet.SmartProtocol.IPNetwork.IPv6DHCPAssignedAddressesValue;
                _DHCPAssignedAddressDataList.DataBind();

                _DHCPStatelessAddressDataList.DataSource = SmartConfigSet.SmartProtocol.IPNetwork.IPv6DHCPStatelessAddressesValue;
                _DHCPStatelessAddressDataList.DataBind();

                _RouterAdvertisementPrefixDataList.DataSource = SmartConfigSet.SmartProtocol.IPNetwork.IPv6RouterAdvertisementPrefixesValue;
                _RouterAdvertisementPrefixDataList.DataBind();
            }

            _DdAppendDeviceDomain.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.AppendDeviceDomainEnabled;
            _DdAppendDeviceDomain.BoolValue = SmartConfigSet.SmartProtocol.IPNetwork.AppendDeviceDomainValue;

            _DdAppendParentDomain.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.AppendParentDomainsEnabled;
            _DdAppendParentDomain.BoolValue = SmartConfigSet.SmartProtocol.IPNetwork.AppendParentDomainsValue;

            _CtrlAdditionalSearchDomains.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.AdditionalSearchDomainsEnabled;
            _TxtAdditionalSearchDomain1.Value =Convert.ToString(SmartConfigSet.SmartProtocol.IPNetwork.AdditionalSearchDomainValue1);
            _TxtAdditionalSearchDomain2.Value = Convert.ToString(SmartConfigSet.SmartProtocol.IPNetwork.AdditionalSearchDomainValue2);
            _TxtAdditionalSearchDomain3.Value = Convert.ToString(SmartConfigSet.SmartProtocol.IPNetwork.AdditionalSearchDomainValue3);

            // Each control is registered for the change summary. The final true argument marks
            // this as the load pass, and GetValues repeats the list with false. The parent-domain
            // entry depends on whether append-device-domain is set to "1"; when it is off, the
            // entry is removed so the summary does not list a setting that has no effect.
            AddToSummaryCollection(_DdIPv6Enabled, true);
            AddToSummaryCollection(_DdIPv6Enabled, true);
            AddToSummaryCollection(_DdIPv6DHCPPolicy, true);
            AddToSummaryCollection(_TxtDefaultGateway, true);
            AddToSummaryCollection(_DdAutomaticAddressing, true);
            AddToSummaryCollection(_DdManualAddressEnable, true);
            AddToSummaryCollection(_TxtManualAddress, true);
            AddToSummaryCollection(_TxtPrefixLength, true);

            AddToSummaryCollection(_TxtIPv6HostName, true);
            AddToSummaryCollection(_TxtIPv6DomainName, true);
            AddToSummaryCollection(_DdIPv6ResolutionPreference, true);
            AddToSummaryCollection(_TxtIPv6PreferredDNSServer, true);
            AddToSummaryCollection(_TxtIPv6AlternateDNSServer1, true);
            AddToSummaryCollection(_TxtIPv6AlternateDNSServer2, true);
            AddToSummaryCollection(_TxtDNSConnectionTimeout, true);
            AddToSummaryCollection(_DdAppendDeviceDomain, true);
            if (_DdAppendDeviceDomain.YesNoDropDownList.SelectedValue == "1")
            {
                AddToSummaryCollection(_DdAppendParentDomain, true, "", _DdAppendDeviceDomain);
            }
            else
            {
                RemoveFromSummaryCollection(_DdAppendParentDomain);          
            }
           
            // The search-domain entries are grouped under the composite control, so their
            // inclusion follows its single enable flag.
            AddToSummaryCollection(_TxtAdditionalSearchDomain1, true, "", _CtrlAdditionalSearchDomains);
            AddToSummaryCollection(_TxtAdditionalSearchDomain2, true, "", _CtrlAdditionalSearchDomains);
            AddToSummaryCollection(_TxtAdditionalSearchDomain3, true, "", _CtrlAdditionalSearchDomains);
            base.SetValues();
        }

        /// <summary>
        /// This runs after SetValues and after postback data is loaded, so the read-only and
        /// disabled state reflects the latest selection. The enable checkbox must be on first.
        /// Device-properties mode is always read-only.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            if (_DdManualAddressEnable.IsEnabled)
            {
                _DdManualAddressEnable.IsReadOnly = SmartConfigSet.SmartProtocol.IPNetwork.ManualAddressEnableReadOnly || ModeType == ModeType.DeviceProperties;
            }
            // Append-parent-domain only means something when append-device-domain is on, so it is
            // rendered disabled otherwise. The client scripts registered below keep this in sync
            // without a postback.
            if (!_DdAppendDeviceDomain.BoolValue)
            {
                _DdAppendParentDomain.AddControlAttrib("disabled","disabled");
                _DdAppendParentDomain.Disabled = true;
            }

            // The script key includes ClientID, so two instances of this control on one page each
            // register their own block. The generated function name is not unique, though: a
            // second instance defines a function with the same name, which replaces the first.
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "OnDeviceDomainChanged" + this.ClientID, OnDeviceDomainChanged(), false);
            _DdAppendDeviceDomain.AddControlAttrib("Onchange", "OnDeviceDomainChanged(this);return false;");
           
            _DdAppendDeviceDomain.ChkEnabledClientScript = "OnDeviceDomainCheckboxChanged()";
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "OnDeviceDomainCheckboxChecked()" + this.ClientID, OnDeviceDomainCheckboxChecked(), false);
            
        }
        /// <summary>
        /// This builds the client handler for the append-device-domain drop-down. Outside template
        /// editing, "0" resets parent-domain to its first option and disables it, and any other
        /// value enables it. In template editing, parent-domain is enabled only when "1" is chosen
        /// and the device-domain enable checkbox is ticked. Any other combination resets
        /// parent-domain to its first option and disables it, including its own enable checkbox.
        /// </summary>
        private String OnDeviceDomainChanged()
        {
            System.Text.StringBuilder script = new System.Text.StringBuilder();
            script.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            script.AppendLine("function OnDeviceDomainChanged(ctrl)");
            script.AppendLine("{");
            script.AppendLine("var index  = ctrl.selectedIndex;");
            script.AppendLine("var SelValue = ctrl.options[index].value;");

            if (ModeType != ModeType.ConfigSetEdit)
            {
                script.AppendLine("   if (SelValue == 0)");
                script.AppendLine("   {");
                // The element id is built as ClientID plus a fixed child suffix. It depends on the
                // naming inside ConfigSetItemCtrl and breaks if the inner drop-down is renamed.
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.ClientID + "__DdAppendParentDomain_DdValue').selectedIndex = 0;");
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.ClientID + "').disabled = true;");
                script.AppendLine(" Label.Set(document.getElementById('" + this._DdAppendParentDomain.ClientID + "').getAttribute('LabelID'), 'disable')");
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.ClientID + "').disabled = true;");
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.ControlID + "').disabled = true;");
                script.AppendLine("   }");
                script.AppendLine("   else");
                script.AppendLine("   {");                
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.ClientID + "').disabled = false;");
                script.AppendLine("Label.Set(document.getElementById('" + this._DdAppendParentDomain.ClientID + "').getAttribute('LabelID'), 'enable')");
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.ClientID + "').disabled = false;");
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.ControlID + "').disabled = false;");
                script.AppendLine("   }");
            }
            if (ModeType == ModeType.ConfigSetEdit)
            {
                script.AppendLine("   if ((SelValue == 1) && (document.getElementById('" + this._DdAppendDeviceDomain.CheckEnabledClientID + "').checked))");
                script.AppendLine("   {");
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.CheckEnabledClientID + "').disabled = false;");
                script.AppendLine("Label.Set(document.getElementById('" + this._DdAppendParentDomain.ClientID + "').getAttribute('LabelID'), 'disable')");
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.ClientID + "').disabled = false;");
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.ControlID + "').disabled = false;");
                script.AppendLine("   }");
                script.AppendLine("   else");
                script.AppendLine("   {");
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.ClientID + "__DdAppendParentDomain_DdValue').selectedIndex = 0;");
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.CheckEnabledClientID + "').disabled = true;");
                script.AppendLine(" Label.Set(document.getElementById('" + this._DdAppendParentDomain.ClientID + "').getAttribute('LabelID'), 'enable')");
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.ClientID + "').disabled = true;");
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.ControlID + "').disabled = true;");
                script.AppendLine("   }");
            }
            script.AppendLine("}");
            script.AppendLine("</script>");

            return script.ToString();
        }
        /// <summary>
        /// Gets values from UI
        /// </summary>
        public override void GetValues()
        {
            // This is the save pass (false) of the summary registration. It mirrors SetValues, so
            // the two lists must be edited together.
            AddToSummaryCollection(_DdIPv6Enabled);
            AddToSummaryCollection(_DdIPv6Enabled);
            AddToSummaryCollection(_DdIPv6DHCPPolicy);
            AddToSummaryCollection(_TxtDefaultGateway);
            AddToSummaryCollection(_DdAutomaticAddressing);
            AddToSummaryCollection(_DdManualAddressEnable);
            AddToSummaryCollection(_TxtManualAddress);
            AddToSummaryCollection(_TxtPrefixLength);

            AddToSummaryCollection(_TxtIPv6HostName);
            AddToSummaryCollection(_TxtIPv6DomainName);
            AddToSummaryCollection(_DdIPv6ResolutionPreference);
            AddToSummaryCollection(_TxtIPv6PreferredDNSServer);
            AddToSummaryCollection(_TxtIPv6AlternateDNSServer1);
            AddToSummaryCollection(_TxtIPv6AlternateDNSServer2);
            AddToSummaryCollection(_TxtDNSConnectionTimeout);

            AddToSummaryCollection(_DdAppendDeviceDomain);
            if (_DdAppendDeviceDomain.YesNoDropDownList.SelectedValue == "1")
            {
                AddToSummaryCollection(_DdAppendParentDomain, false, "", _DdAppendDeviceDomain);
            }
            else
            {
                RemoveFromSummaryCollection(_DdAppendParentDomain);
            }
            AddToSummaryCollection(_TxtAdditionalSearchDomain1, false, "", _CtrlAdditionalSearchDomains);
            AddToSummaryCollection(_TxtAdditionalSearchDomain2, false, "", _CtrlAdditionalSearchDomains);
            AddToSummaryCollection(_TxtAdditionalSearchDomain3, false, "", _CtrlAdditionalSearchDomains);

            SmartConfigSet.SmartProtocol.IPNetwork.IPv6Enabled = _DdIPv6Enabled.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.IPv6Value = _DdIPv6Enabled.BoolValue;

            // When IPv6 is supported, turning it off on a device locks the IPv6 service in the
            // security settings, and turning it on unlocks it.
            if ((ModeType == ModeType.DeviceEdit) && SmartConfigSet.SmartSecurity.DisableServices.IPv6Supported)
            {
                SmartConfigSet.SmartSecurity.DisableServices.IPv6Locked = !_DdIPv6Enabled.BoolValue;
            }

            // These four service locks are always cleared on every save, whatever is selected
            // here.
            SmartConfigSet.SmartSecurity.DisableServices.ScanToFaxLocked = false;
            SmartConfigSet.SmartSecurity.DisableServices.ScanToFileLocked = false;
            SmartConfigSet.SmartSecurity.DisableServices.ScanToEmailLocked = false;
            SmartConfigSet.SmartSecurity.DisableServices.IFaxSendLocked = false;

            //Don't read values if IPv6 is disabled
            if ((SmartConfigSet.SmartProtocol.IPNetwork.IPv6Value) || (ModeType == ModeType.ConfigSetEdit))
            {
                SmartConfigSet.SmartProtocol.IPNetwork.DHCPIPv6PolicyEnabled = _DdIPv6DHCPPolicy.IsEnabled;
                // int.Parse throws on empty or non-numeric text. The policy and preference values
                // come from fixed list items, but prefix length and the timeout come from free
                // text boxes, and Convert.ToInt32 returns 0 only for null.
                SmartConfigSet.SmartProtocol.IPNetwork.DHCPIPv6PolicyValue = int.Parse(_DdIPv6DHCPPolicy.Value);

                SmartConfigSet.SmartProtocol.IPNetwork.IPv6DefaultGatewayEnabled = _TxtDefaultGateway.IsEnabled;
                SmartConfigSet.SmartProtocol.IPNetwork.IPv6DefaultGatewayValue = _TxtDefaultGateway.Value;

                SmartConfigSet.SmartProtocol.IPNetwork.IPv6AutomaticAddressingEnabled = _DdAutomaticAddressing.IsEnabled;
                SmartConfigSet.SmartProtocol.IPNetwork.IPv6AutomaticAddressingValue = _DdAutomaticAddressing.BoolValue;

                SmartConfigSet.SmartProtocol.IPNetwork.ManualAddressEnableEnabled = _DdManualAddressEnable.IsEnabled;
                SmartConfigSet.SmartProtocol.IPNetwork.ManualAddressEnableValue = _DdManualAddressEnable.BoolValue;

                // The manual address and prefix are saved only when the manual-address switch is
                // on, or always for templates. Otherwise the stored values stay as they were.
                if (SmartConfigSet.SmartProtocol.IPNetwork.ManualAddressEnableValue ||
                    (ModeType == ModeType.ConfigSetEdit))
                {
                    SmartConfigSet.SmartProtocol.IPNetwork.ManualAddressEnabled = _TxtManualAddress.IsEnabled;
                    SmartConfigSet.SmartProtocol.IPNetwork.ManualAddressValue = _TxtManualAddress.Value;

                    SmartConfigSet.SmartProtocol.IPNetwork.PrefixLengthEnabled = _TxtPrefixLength.IsEnabled;
                    SmartConfigSet.SmartProtocol.IPNetwork.PrefixLengthValue = int.Parse(_TxtPrefixLength.Value);
                }

                SmartConfigSet.SmartProtocol.IPNetwork.IPv6HostNameEnabled = _TxtIPv6HostName.IsEnabled;
                SmartConfigSet.SmartProtocol.IPNetwork.IPv6HostNameValue = _TxtIPv6HostName.Value;

                SmartConfigSet.SmartProtocol.IPNetwork.IPv6DomainNameEnabled = _TxtIPv6DomainName.IsEnabled;
                SmartConfigSet.SmartProtocol.IPNetwork.IPv6DomainNameValue = _TxtIPv6DomainName.Value;

                SmartConfigSet.SmartProtocol.IPNetwork.IPv6ResolutionPreferenceEnabled = _DdIPv6ResolutionPreference.IsEnabled;
                SmartConfigSet.SmartProtocol.IPNetwork.IPv6ResolutionPreferenceValue = int.Parse(_DdIPv6ResolutionPreference.Value);

                SmartConfigSet.SmartProtocol.IPNetwork.IPv6PreferredDNSServerEnabled = _TxtIPv6PreferredDNSServer.IsEnabled;
                SmartConfigSet.SmartProtocol.IPNetwork.IPv6PreferredDNSServerValue = _TxtIPv6PreferredDNSServer.Value;

                SmartConfigSet.SmartProtocol.IPNetwork.IPv6AlternateDNSServer1Enabled = _TxtIPv6AlternateDNSServer1.IsEnabled;
                SmartConfigSet.SmartProtocol.IPNetwork.IPv6AlternateDNSServer1Value = _TxtIPv6AlternateDNSServer1.Value;

                SmartConfigSet.SmartProtocol.IPNetwork.IPv6AlternateDNSServer2Enabled = _TxtIPv6AlternateDNSServer2.IsEnabled;
                SmartConfigSet.SmartProtocol.IPNetwork.IPv6AlternateDNSServer2Value = _TxtIPv6AlternateDNSServer2.Value;

                SmartConfigSet.SmartProtocol.IPNetwork.IPV6DNSConnectionTimeoutEnabled = _TxtDNSConnectionTimeout.IsEnabled;
                SmartConfigSet.SmartProtocol.IPNetwork.IPV6DNSConnectionTimeoutValue = Convert.ToInt32(_TxtDNSConnectionTimeout.Value);

            }

            // The search-domain settings are saved whether or not IPv6 is on, because they sit
            // outside the IPv6 guard.
            SmartConfigSet.SmartProtocol.IPNetwork.AppendDeviceDomainEnabled = _DdAppendDeviceDomain.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.AppendDeviceDomainValue = _DdAppendDeviceDomain.BoolValue;

            SmartConfigSet.SmartProtocol.IPNetwork.AppendParentDomainsEnabled = _DdAppendParentDomain.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.AppendParentDomainsValue = _DdAppendParentDomain.BoolValue;

            SmartConfigSet.SmartProtocol.IPNetwork.AdditionalSearchDomainsEnabled = _CtrlAdditionalSearchDomains.IsEnabled;
            SmartConfigSet.SmartProtocol.IPNetwork.AdditionalSearchDomainValue1 = Convert.ToString(_TxtAdditionalSearchDomain1.Value);
            SmartConfigSet.SmartProtocol.IPNetwork.AdditionalSearchDomainValue2 = Convert.ToString(_TxtAdditionalSearchDomain2.Value);
            SmartConfigSet.SmartProtocol.IPNetwork.AdditionalSearchDomainValue3 = Convert.ToString(_TxtAdditionalSearchDomain3.Value);

            base.GetValues();
        }

        #endregion


        /// <summary>
        /// Indicates if the control has error
        /// </summary>
        /// <returns></returns>
        public override bool HasErrors()
        {
            // The apply result must be loaded before the error flag is read, since SetResults
            // presumably marks the per-field errors. Only the IPv6 enable control's error decides
            // HasError here, before the base check runs.
            SetResults(SmartConfigSet.SmartProtocol.IPNetwork.ConfigSetApplyResult);

            HasError = _DdIPv6Enabled.ShowError;
            return base.HasErrors();
        }

        /// <summary>
        /// This builds the handler for the append-device-domain enable checkbox, used only in
        /// template editing. In other modes the function body is empty. It follows the template
        /// branch of OnDeviceDomainChanged, and in addition unticks the parent-domain enable
        /// checkbox when it is disabled.
        /// </summary>
        private String OnDeviceDomainCheckboxChecked()
        {
            System.Text.StringBuilder script = new System.Text.StringBuilder();
            script.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            script.AppendLine("function OnDeviceDomainCheckboxChanged()");
            script.AppendLine("{");
            script.AppendLine("var ctrl = document.getElementById('" + this._DdAppendDeviceDomain.ControlID + "');");
            script.AppendLine("var index  = ctrl.selectedIndex;");
            script.AppendLine("var SelValue = ctrl.options[index].value;");
            if (ModeType == ModeType.ConfigSetEdit)
            {
                script.AppendLine("   if ((SelValue == 1) && (document.getElementById('" + this._DdAppendDeviceDomain.CheckEnabledClientID + "').checked))");
                script.AppendLine("   {");
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.CheckEnabledClientID + "').disabled = false;");
                script.AppendLine("Label.Set(document.getElementById('" + this._DdAppendParentDomain.ClientID + "').getAttribute('LabelID'), 'disable')");
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.ClientID + "').disabled = false;");
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.ControlID + "').disabled = false;");
                script.AppendLine("   }");
                script.AppendLine("   else");
                script.AppendLine("   {");
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.ClientID + "__DdAppendParentDomain_DdValue').selectedIndex = 0;");
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.CheckEnabledClientID + "').disabled = true;");
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.CheckEnabledClientID + "').checked = false");
                script.AppendLine(" Label.Set(document.getElementById('" + this._DdAppendParentDomain.ClientID + "').getAttribute('LabelID'), 'enable')");
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.ClientID + "').disabled = true;");
                script.AppendLine("document.getElementById('" + this._DdAppendParentDomain.ControlID + "').disabled = true;");
                script.AppendLine("   }");
            }
            script.AppendLine("}");
            script.AppendLine("</script>");

            return script.ToString();
        }
    }
}
