using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.Net.Utilities;
using Obrefen.CWW.Controls;

namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Protocol_IPNetwork_SLPCtrl : CWWConfigSetBaseCtrl
    {
        private CustomValidator _CustomValidator = new CustomValidator();

        protected override void OnInit(EventArgs e)
        {
            // The validator is created in code and added here, before base.OnInit, so it is part
            // of the control tree and takes part in page validation on postback.
            this._CustomValidator.ServerValidate += new ServerValidateEventHandler(this._CustomValidator_ServerValidate);
            Controls.Add(this._CustomValidator);
            base.OnInit(e);

            // Changing the SLP dropdown runs the client-side CheckConflict script, both from the
            // enable checkbox and from the dropdown's own change event.
            this._DdSLPEnabled.ChkEnabledClientScript = "CheckConflict();";
            this._DdSLPEnabled.AddControlAttrib("OnChange", "CheckConflict();");

            // When the SLP dropdown holds "0" (off), the dependent child items listed below follow
            // it; the same "0" test is used in the server-side validator.
            this._DdSLPEnabled.ControlTestValue = "0";
            this._DdSLPEnabled.DependChildCtrls.Add(_TxtDirectoryAgent);
            this._DdSLPEnabled.DependChildCtrls.Add(_TxtSLPPort);
            this._DdSLPEnabled.DependChildCtrls.Add(_TxtScope1);
            this._DdSLPEnabled.DependChildCtrls.Add(_TxtScope2);
            this._DdSLPEnabled.DependChildCtrls.Add(_TxtScope3);
            this._DdSLPEnabled.DependChildCtrls.Add(_DdMulticastEnabled);
            this._DdSLPEnabled.DependChildCtrls.Add(_TxtMulticastRadius);
            this._DdSLPEnabled.DependChildCtrls.Add(_TxtMulticaskMTU);
        }

        private void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // With SLP turned off the directory agent field is not checked at all, so any leftover
            // text in it passes.
            if ("0" == _DdSLPEnabled.Value) return;

            //7.	All new active ControlSets will validate the DirectoeyAgentAddress is an IP address if the SLP Enabled is TRUE.
            if (_TxtDirectoryAgent.IsEnabled)
            {
                _TxtDirectoryAgent.ShowError = !AddressUtil.IsIpAddressValid(_TxtDirectoryAgent.Value);
                if (_TxtDirectoryAgent.ShowError)
                {
                    // The message template carries a "%s1" placeholder that is replaced with the
                    // field's own localized label.
                    _TxtDirectoryAgent._CustomValidator.Text = getString("SDE_PCTMUST_BE_IP").Replace("%s1", getString(_TxtDirectoryAgent.LabelText));
                    _TxtDirectoryAgent._CustomValidator.IsValid = false;
                }
            }
        }

        /// <summary>
        /// Loads stored settings into the items; each item carries both an "enabled" flag and a
        /// value. Numeric settings are turned into text for the text boxes.
        /// </summary>
        public override void SetValues()
        {
            _DdSLPEnabled.IsEnabled = this.SmartConfigSet.SmartProtocol.IPNetwork.SLPEnabled;
            _DdSLPEnabled.BoolValue = this.SmartConfigSet.SmartProtocol.IPNetwork.SLPValue;
            _TxtDirectoryAgent.IsEnabled = this.SmartConfigSet.SmartProtocol.IPNetwork.DirectoryAgentEnabled;
            _TxtDirectoryAgent.Value = this.SmartConfigSet.SmartProtocol.IPNetwork.DirectoryAgentValue;
            _TxtSLPPort.IsEnabled = this.SmartConfigSet.SmartProtocol.IPNetwork.SLPPortEnabled;
            _TxtSLPPort.Value = this.SmartConfigSet.SmartProtocol.IPNetwork.SLPPortValue.ToString();
            _TxtScope1.IsEnabled = this.SmartConfigSet.SmartProtocol.IPNetwork.Scope1Enabled;
            _TxtScope1.Value = this.SmartConfigSet.SmartProtocol.IPNetwork.Scope1Value;
            _TxtScope2.IsEnabled = this.SmartConfigSet.SmartProtocol.IPNetwork.Scope2Enabled;
            _TxtScope2.Value = this.SmartConfigSet.SmartProtocol.IPNetwork.Scope2Value;
            _TxtScope3.IsEnabled = this.SmartConfigSet.SmartProtocol.IPNetwork.Scope3Enabled;
            _TxtScope3.Value = this.SmartConfigSet.SmartProtocol.IPNetwork.Scope3Value;
            _DdMulticastEnabled.IsEnabled = this.SmartConfigSet.SmartProtocol.IPNetwork.MulticastEnabled;
            _DdMulticastEnabled.BoolValue = this.SmartConfigSet.SmartProtocol.IPNetwork.MulticastValue;
            _TxtMulticastRadius.IsEnabled = this.SmartConfigSet.SmartProtocol.IPNetwork.MulticastRadiusEnabled;
            _TxtMulticastRadius.Value = this.SmartConfigSet.SmartProtocol.IPNetwork.MulticastRadiusValue.ToString();
            _TxtMulticaskMTU.IsEnabled = this.SmartConfigSet.SmartProtocol.IPNetwork.MulticastMTUEnabled;
            _TxtMulticaskMTU.Value = this.SmartConfigSet.SmartProtocol.IPNetwork.MulticastMTUValue.ToString();

            // Passing true records the loaded values in the summary; GetValues passes false for
            // the values read back, and it does so before they are written to storage.
            AddToSummaryCollection(_DdSLPEnabled, true, "", null, "");
            AddToSummaryCollection(_TxtDirectoryAgent, true, "", null, "");
            AddToSummaryCollection(_TxtSLPPort, true, "", null, "");
            AddToSummaryCollection(_TxtScope1, true, "", null, "");
            AddToSummaryCollection(_TxtScope2, true, "", null, "");
            AddToSummaryCollection(_TxtScope3, true, "", null, "");
            AddToSummaryCollection(_DdMulticastEnabled, true, "", null, "");
            AddToSummaryCollection(_TxtMulticastRadius, true, "", null, "");
            AddToSummaryCollection(_TxtMulticaskMTU, true, "", null, "");

            // The base call comes last so it sees the items already filled in.
            base.SetValues();
        }

        public override void GetValues()
        {
            AddToSummaryCollection(_DdSLPEnabled, false, "", null, "");
            AddToSummaryCollection(_TxtDirectoryAgent, false, "", null, "");
            AddToSummaryCollection(_TxtSLPPort, false, "", null, "");
            AddToSummaryCollection(_TxtScope1, false, "", null, "");
            AddToSummaryCollection(_TxtScope2, false, "", null, "");
            AddToSummaryCollection(_TxtScope3, false, "", null, "");
            AddToSummaryCollection(_DdMulticastEnabled, false, "", null, "");
            AddToSummaryCollection(_TxtMulticastRadius, false, "", null, "");
            AddToSummaryCollection(_TxtMulticaskMTU, false, "", null, "");

            this.SmartConfigSet.SmartProtocol.IPNetwork.SLPEnabled = _DdSLPEnabled.IsEnabled;
            this.SmartConfigSet.SmartProtocol.IPNetwork.SLPValue = _DdSLPEnabled.BoolValue;
            // When editing a live device that supports disabling SLP, the security lock mirrors
            // the dropdown: turning SLP off locks the service, turning it on unlocks it.
            if ((this.ModeType == ModeType.DeviceEdit)
                && (this.SmartConfigSet.SmartSecurity.DisableServices.SlpSupported))
            {
                this.SmartConfigSet.SmartSecurity.DisableServices.SlpLocked = !_DdSLPEnabled.BoolValue;
            }

            // Sub-settings are only written back when SLP is on or when a saved configuration set
            // is edited; a device with SLP off keeps its stored directory agent, port, scope and
            // multicast values untouched.
            if (this.SmartConfigSet.SmartProtocol.IPNetwork.SLPValue
                || this.ModeType == ModeType.ConfigSetEdit)
            {
                this.SmartConfigSet.SmartProtocol.IPNetwork.DirectoryAgentEnabled = _TxtDirectoryAgent.IsEnabled;
                this.SmartConfigSet.SmartProtocol.IPNetwork.DirectoryAgentValue = _TxtDirectoryAgent.Value;
                this.SmartConfigSet.SmartProtocol.IPNetwork.SLPPortEnabled = _TxtSLPPort.IsEnabled;
                // int.Parse throws on an empty or non-numeric entry, so this relies on the port,
                // radius and MTU fields holding whole numbers by the time values are read back.
                this.SmartConfigSet.SmartProtocol.IPNetwork.SLPPortValue = int.Parse(_TxtSLPPort.Value);
                this.SmartConfigSet.SmartProtocol.IPNetwork.Scope1Enabled = _TxtScope1.IsEnabled;
                this.SmartConfigSet.SmartProtocol.IPNetwork.Scope1Value = _TxtScope1.Value;
                this.SmartConfigSet.SmartProtocol.IPNetwork.Scope2Enabled = _TxtScope2.IsEnabled;
                this.SmartConfigSet.SmartProtocol.IPNetwork.Scope2Value = _TxtScope2.Value;
                this.SmartConfigSet.SmartProtocol.IPNetwork.Scope3Enabled = _TxtScope3.IsEnabled;
                this.SmartConfigSet.SmartProtocol.IPNetwork.Scope3Value = _TxtScope3.Value;
                this.SmartConfigSet.SmartProtocol.IPNetwork.MulticastEnabled = _DdMulticastEnabled.IsEnabled;
                this.SmartConfigSet.SmartProtocol.IPNetwork.MulticastValue = _DdMulticastEnabled.BoolValue;
                this.SmartConfigSet.SmartProtocol.IPNetwork.MulticastRadiusEnabled = _TxtMulticastRadius.IsEnabled;
                this.SmartConfigSet.SmartProtocol.IPNetwork.MulticastRadiusValue = int.Parse(_TxtMulticastRadius.Value);
                this.SmartConfigSet.SmartProtocol.IPNetwork.MulticastMTUEnabled = _TxtMulticaskMTU.IsEnabled;
                this.SmartConfigSet.SmartProtocol.IPNetwork.MulticastMTUValue = int.Parse(_TxtMulticaskMTU.Value);
            }

            base.GetValues();
        }

        /// <summary>
        /// Apply results are pushed to the items first so that ShowError on the SLP dropdown
        /// reflects the latest result before HasError is taken from it.
        /// </summary>
        public override bool HasErrors()
        {
            SetResults(this.SmartConfigSet.SmartProtocol.IPNetwork.ConfigSetApplyResult);
            HasError = _DdSLPEnabled.ShowError;
            return base.HasErrors();
        }
    }
}
