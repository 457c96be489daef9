using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using Obrefen.CWW.Controls;
using Obrefen.Net.Utilities;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
#region Devices_ConfigSets_MSNetworkingCtrl
    public class Devices_ConfigSets_Protocol_OtherNetwork_MSNetworkingCtrl : CWWConfigSetBaseCtrl
    {
        #region Controls

        public BoundBox boxMSNetworking;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected Table MSNTable;
        protected ConfigSetItemCtrl _DdMSNEnabled;
        protected ConfigSetItemCtrl _TxtWorkgroup;
        protected ConfigSetItemCtrl _TxtShareName;
        protected ConfigSetItemCtrl _TxtShareNameComment;
        protected ConfigSetItemCtrl _TxtHostName;
        protected ConfigSetItemCtrl _TxtHostNameComment;
        protected ConfigSetItemCtrl _TxtMaximumConnections;
        protected ConfigSetItemCtrl _TxtConnectionTimeout;

        #endregion
        #region Private members

        //### Validator placed here ###
        private CustomValidator _CustomValidator = new CustomValidator();

        #endregion
        #region Page_Load

        protected override void OnInit(EventArgs e)
        {
          
            // The validator is wired and added before base.OnInit so it is part of the control
            // tree when validation runs on postback.
            _CustomValidator.ServerValidate += _CustomValidator_ServerValidate;
            Controls.Add(_CustomValidator);

            base.OnInit(e);

            // "0" is the value that disables the dependent fields; every detail box below follows
            // the on/off dropdown.
            _DdMSNEnabled.ControlTestValue = "0";
            _DdMSNEnabled.DependChildCtrls.Add(_TxtWorkgroup);
            _DdMSNEnabled.DependChildCtrls.Add(_TxtShareName);
            _DdMSNEnabled.DependChildCtrls.Add(_TxtShareNameComment);
            _DdMSNEnabled.DependChildCtrls.Add(_TxtHostName);
            _DdMSNEnabled.DependChildCtrls.Add(_TxtHostNameComment);
            _DdMSNEnabled.DependChildCtrls.Add(_TxtMaximumConnections);
            _DdMSNEnabled.DependChildCtrls.Add(_TxtConnectionTimeout);

        }

        protected override void OnPreRender(EventArgs e)
        {
            // The client check is attached in PreRender so it is set both on first load and after
            // each postback, for the checkbox and for dropdown changes.
            _DdMSNEnabled.ChkEnabledClientScript = "CheckConflict();";
            _DdMSNEnabled.AddControlAttrib("OnChange", "CheckConflict();");

            base.OnPreRender(e);
        }
        #endregion
        #region Validator

        private void _CustomValidator_ServerValidate(Object source, ServerValidateEventArgs args)
        {
            // The host name is checked only when the service is not set to "0" and the field
            // itself is enabled; otherwise a stale host value never blocks saving.
            if (_DdMSNEnabled.Value != "0" && _TxtHostName.IsEnabled)
            {
                _TxtHostName.ShowError =
                    (!AddressUtil.IsIpAddressValid(_TxtHostName.Value)
                        && !Common.IsValidDomainName(_TxtHostName.Value)
                        && _TxtHostName.Value.Length > 0);

                if (_TxtHostName.ShowError)
                {
                    _TxtHostName._CustomValidator.Text = getString("SDE_INCORRECT_HOSTNAME_IP");
                    _TxtHostName._CustomValidator.IsValid = false;
                }
            }
        }
        #endregion
        #region SetValues

        public override void SetValues()
        {
            //### Set controls' values here ###
            _DdMSNEnabled.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingEnabled;
            _DdMSNEnabled.BoolValue = SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingValue;

            _TxtWorkgroup.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingWorkgroupEnabled;
            _TxtWorkgroup.Value = SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingWorkgroupValue;
            _TxtShareName.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingShareNameEnabled;
            _TxtShareName.Value = SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingShareNameValue;
            _TxtShareNameComment.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingShareNameCommentEnabled;
            _TxtShareNameComment.Value = SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingShareNameCommentValue;
            _TxtHostName.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingHostNameEnabled;
            _TxtHostName.Value = SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingHostNameValue;
            _TxtHostNameComment.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingHostNameCommentEnabled;
            _TxtHostNameComment.Value = SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingHostNameCommentValue;
            _TxtMaximumConnections.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingMaximumConnectionsEnabled;
            // The numeric settings are shown as text; GetValues parses them back to integers.
            _TxtMaximumConnections.Value = SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingMaximumConnectionsValue.ToString();
            _TxtConnectionTimeout.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingConnectionTimeoutEnabled;
            _TxtConnectionTimeout.Value = SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingConnectionTimeoutValue.ToString();
            
            // The on/off row is always in the summary; the detail rows are listed only when the
            // dropdown reads "1" and are removed otherwise, so a switched-off service shows no
            // leftover values.
            AddToSummaryCollection(_DdMSNEnabled);
            if (_DdMSNEnabled.YesNoDropDownList.SelectedValue == "1")
            {
                // Each detail row is tied to the dropdown as its parent, so the summary treats it
                // as dependent on the service being on.
                AddToSummaryCollection(_TxtWorkgroup, true, "", _DdMSNEnabled);
                AddToSummaryCollection(_TxtShareName, true, "", _DdMSNEnabled);
                AddToSummaryCollection(_TxtShareNameComment, true, "", _DdMSNEnabled);
                AddToSummaryCollection(_TxtHostName, true, "", _DdMSNEnabled);
                AddToSummaryCollection(_TxtHostNameComment, true, "", _DdMSNEnabled);
                AddToSummaryCollection(_TxtMaximumConnections, true, "", _DdMSNEnabled);
                AddToSummaryCollection(_TxtConnectionTimeout, true, "", _DdMSNEnabled);
            }
            else
            {
                RemoveFromSummaryCollection(_TxtWorkgroup);
                RemoveFromSummaryCollection(_TxtShareName);
                RemoveFromSummaryCollection(_TxtShareNameComment);
                RemoveFromSummaryCollection(_TxtHostName);
                RemoveFromSummaryCollection(_TxtHostNameComment);
                RemoveFromSummaryCollection(_TxtMaximumConnections);
                RemoveFromSummaryCollection(_TxtConnectionTimeout);
            }
            
            // base.SetValues runs last so it sees the controls already filled from the
            // configuration set.
            base.SetValues();
        }
        #endregion
        #region GetValues

        public override void GetValues()
        {
            //### Get controls' values here ###
            AddToSummaryCollection(_DdMSNEnabled, false);
            // Same listing rule as in SetValues, read from the posted dropdown value, but with
            // false so the entries record the submitted values rather than the loaded ones.
            if (_DdMSNEnabled.YesNoDropDownList.SelectedValue == "1")
            {
                AddToSummaryCollection(_TxtWorkgroup, false, "", _DdMSNEnabled);
                AddToSummaryCollection(_TxtShareName, false, "", _DdMSNEnabled);
                AddToSummaryCollection(_TxtShareNameComment, false, "", _DdMSNEnabled);
                AddToSummaryCollection(_TxtHostName, false, "", _DdMSNEnabled);
                AddToSummaryCollection(_TxtHostNameComment, false, "", _DdMSNEnabled);
                AddToSummaryCollection(_TxtMaximumConnections, false, "", _DdMSNEnabled);
                AddToSummaryCollection(_TxtConnectionTimeout, false, "", _DdMSNEnabled);
            }
            else
            {
                RemoveFromSummaryCollection(_TxtWorkgroup);
                RemoveFromSummaryCollection(_TxtShareName);
                RemoveFromSummaryCollection(_TxtShareNameComment);
                RemoveFromSummaryCollection(_TxtHostName);
                RemoveFromSummaryCollection(_TxtHostNameComment);
                RemoveFromSummaryCollection(_TxtMaximumConnections);
                RemoveFromSummaryCollection(_TxtConnectionTimeout);
            }
            // The on/off state is always stored, regardless of mode, before the detail fields are
            // considered.
            SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingEnabled = _DdMSNEnabled.IsEnabled;
            SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingValue = _DdMSNEnabled.BoolValue;

            // Only while editing a live device, and only if the device reports the service as
            // supported, does turning the service off also lock it on the security side; the lock
            // always mirrors the inverse of the on/off choice.
            if (ModeType == ModeType.DeviceEdit && SmartConfigSet.SmartSecurity.DisableServices.MSNSupported)
            {
                SmartConfigSet.SmartSecurity.DisableServices.MSNLocked = !_DdMSNEnabled.BoolValue;
            }            
            // The detail fields are written back only when the service is on, or always when
            // editing a configuration set, so an off device keeps its stored workgroup, share and
            // host values untouched.
            if (SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingValue ||
                ModeType == ModeType.ConfigSetEdit)
            {
               

                SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingWorkgroupEnabled = _TxtWorkgroup.IsEnabled;
                SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingWorkgroupValue = _TxtWorkgroup.Value;
                SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingShareNameEnabled = _TxtShareName.IsEnabled;
                SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingShareNameValue = _TxtShareName.Value;
                SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingShareNameCommentEnabled = _TxtShareNameComment.IsEnabled;
                SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingShareNameCommentValue = _TxtShareNameComment.Value;
                SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingHostNameEnabled = _TxtHostName.IsEnabled;
                SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingHostNameValue = _TxtHostName.Value;
                SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingHostNameCommentEnabled = _TxtHostNameComment.IsEnabled;
                SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingHostNameCommentValue = _TxtHostNameComment.Value;
                SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingMaximumConnectionsEnabled = _TxtMaximumConnections.IsEnabled;
                // Int32.Parse throws on empty or non-numeric text, so the limit and timeout boxes
                // must hold whole numbers by the time this runs.
                SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingMaximumConnectionsValue = Int32.Parse(_TxtMaximumConnections.Value);
                SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingConnectionTimeoutEnabled = _TxtConnectionTimeout.IsEnabled;
                SmartConfigSet.SmartProtocol.OtherNetwork.MicrosoftNetworkingConnectionTimeoutValue = Int32.Parse(_TxtConnectionTimeout.Value);
            }

            // base.GetValues runs after all values are copied into the configuration set.
            base.GetValues();
        }
        #endregion

        /// <summary>
        /// The apply result is loaded first, then only the on/off control's error decides HasError
        /// before the base check.
        /// </summary>
        public override bool HasErrors()
        {
            SetResults(SmartConfigSet.SmartProtocol.OtherNetwork.ConfigSetApplyResult);
            HasError = _DdMSNEnabled.ShowError;
            return base.HasErrors();
        }
    }
    #endregion
}
