using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.Controls;
using Obrefen.Net.Utilities;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Page control for the WINS settings: an enable dropdown plus primary and secondary WINS
    /// server addresses that depend on it.
    /// </summary>
    public class Devices_ConfigSets_Protocol_OtherNetwork_WINSCtrl : CWWConfigSetBaseCtrl
    {
        public BoundBox boxWINS;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected Table WINSTable;
        protected ConfigSetItemCtrl _DdWINSEnabled;
        protected ConfigSetItemCtrl _TxtPrimaryWINSServer;
        protected ConfigSetItemCtrl _TxtSecondaryWINSServer;

        #region Override CWW controls
        CustomValidator _Validator = new CustomValidator();
        protected override void OnInit(EventArgs e)
        {
            // The validator is created and wired before base.OnInit so it is already in the
            // control tree when the base control initialises.
            _Validator.ServerValidate += new ServerValidateEventHandler(_Validator_ServerValidate);
            Controls.Add(_Validator);
            base.OnInit(e);
            // The dropdown value "0" is the test value for the dependent children, so both server
            // boxes are tied to the enable dropdown.
            _DdWINSEnabled.ControlTestValue = "0";
            _DdWINSEnabled.DependChildCtrls.Add(_TxtPrimaryWINSServer);
            _DdWINSEnabled.DependChildCtrls.Add(_TxtSecondaryWINSServer);
        }
        private void _Validator_ServerValidate(Object source, ServerValidateEventArgs args)
        {
            // Server addresses are checked only when WINS is not set to "0"; with WINS off, any
            // text in the boxes is accepted.
            if (_DdWINSEnabled.Value != "0")
            {
                // A box that is not enabled is skipped, so only fields that will be applied must
                // hold a valid IP address.
                if (_TxtPrimaryWINSServer.IsEnabled)
                {
                    _TxtPrimaryWINSServer.ShowError = !AddressUtil.IsIpAddressValid(_TxtPrimaryWINSServer.Value);
                    if (_TxtPrimaryWINSServer.ShowError)
                    {
                        // The "%s1" placeholder in the message is replaced with the field's own
                        // label, so each error names the box it belongs to.
                        _TxtPrimaryWINSServer._CustomValidator.Text = getString("SDE_PCTMUST_BE_IP").Replace("%s1", getString(_TxtPrimaryWINSServer.LabelText));
                        _TxtPrimaryWINSServer._CustomValidator.IsValid = false;
                    }
                }

                if (_TxtSecondaryWINSServer.IsEnabled)
                {
                    _TxtSecondaryWINSServer.ShowError = !AddressUtil.IsIpAddressValid(_TxtSecondaryWINSServer.Value);
                    if (_TxtSecondaryWINSServer.ShowError)
                    {
                        _TxtSecondaryWINSServer._CustomValidator.Text = getString("SDE_PCTMUST_BE_IP").Replace("%s1", getString(_TxtSecondaryWINSServer.LabelText));
                        _TxtSecondaryWINSServer._CustomValidator.IsValid = false;
                    }
                }
            }
        }
        #endregion
        #region SetValues
        /// <summary>
        /// Loads the stored WINS settings into the controls and builds the summary; the server rows
        /// appear only while the dropdown shows "1".
        /// </summary>
        public override void SetValues()
        {
            #region Protocol Print
            _DdWINSEnabled.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.WINSEnabled;
            _DdWINSEnabled.BoolValue = SmartConfigSet.SmartProtocol.OtherNetwork.WINSValue;


            _TxtPrimaryWINSServer.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.WINSPrimaryServerEnabled;
            _TxtPrimaryWINSServer.Value = SmartConfigSet.SmartProtocol.OtherNetwork.WINSPrimaryServerValue;

            _TxtSecondaryWINSServer.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.WINSSecondaryServerEnabled;
            _TxtSecondaryWINSServer.Value = SmartConfigSet.SmartProtocol.OtherNetwork.WINSSecondaryServerValue;
            #endregion

            AddToSummaryCollection(_DdWINSEnabled, true, "", null, "", false);

            // The check runs after BoolValue is assigned, so it sees the loaded value rather than
            // the posted one.
            if (_DdWINSEnabled.YesNoDropDownList.SelectedValue == "1")
            {
                AddToSummaryCollection(_TxtPrimaryWINSServer, true, "", _DdWINSEnabled, "", false);
                AddToSummaryCollection(_TxtSecondaryWINSServer, true, "", _DdWINSEnabled, "", false);
            }
            else
            {
                RemoveFromSummaryCollection(_TxtPrimaryWINSServer);
                RemoveFromSummaryCollection(_TxtSecondaryWINSServer);
            }

            base.SetValues();
        }

        #endregion

        #region GetValue

        /// <summary>
        /// Reads the controls back into the config set and rebuilds the summary to match the
        /// dropdown.
        /// </summary>
        public override void GetValues()
        {
            #region Get Values And Set Current Control Status
            #region Protocol Print
            AddToSummaryCollection(_DdWINSEnabled, false, "", null, "", false);

            if (_DdWINSEnabled.YesNoDropDownList.SelectedValue == "1")
            {
                AddToSummaryCollection(_TxtPrimaryWINSServer, false, "", _DdWINSEnabled, "", false);
                AddToSummaryCollection(_TxtSecondaryWINSServer, false, "", _DdWINSEnabled, "", false);
            }
            else
            {
                RemoveFromSummaryCollection(_TxtPrimaryWINSServer);
                RemoveFromSummaryCollection(_TxtSecondaryWINSServer);
            }

            SmartConfigSet.SmartProtocol.OtherNetwork.WINSEnabled = _DdWINSEnabled.IsEnabled;
            SmartConfigSet.SmartProtocol.OtherNetwork.WINSValue = _DdWINSEnabled.BoolValue;
            // Server values are written only when WINS is on, or always while editing a config
            // set. In other modes, turning WINS off keeps the stored server addresses unchanged.
            if (SmartConfigSet.SmartProtocol.OtherNetwork.WINSValue || ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                SmartConfigSet.SmartProtocol.OtherNetwork.WINSPrimaryServerEnabled = _TxtPrimaryWINSServer.IsEnabled;
                SmartConfigSet.SmartProtocol.OtherNetwork.WINSPrimaryServerValue = _TxtPrimaryWINSServer.Value;

                SmartConfigSet.SmartProtocol.OtherNetwork.WINSSecondaryServerEnabled = _TxtSecondaryWINSServer.IsEnabled;
                SmartConfigSet.SmartProtocol.OtherNetwork.WINSSecondaryServerValue = _TxtSecondaryWINSServer.Value;
            }
            #endregion

            base.GetValues();
            #endregion
        }
        #endregion

        #region Base Method
        /// <summary>
        /// Apply results are attached before the base check so any device errors are counted.
        /// </summary>
        public override bool HasErrors()
        {
            SetResults(SmartConfigSet.SmartProtocol.OtherNetwork.ConfigSetApplyResult);
            return base.HasErrors();
        }
        #endregion
    }
}
