using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CWW = Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
using XCWLib = Obrefen.CWW.CWWLib;
using Ctrl = Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Control for scan to email settings.
    /// </summary>
    public partial class Devices_ConfigSets_ScanService_ScanToEmail_MessageDefaultsCtrl : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// OnInit method to add values to drop down list
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            // The validator is created in code, so it must be wired and added to the control tree
            // before base.OnInit runs, or it will not take part in page validation.
            _Customvalidator.ServerValidate += new ServerValidateEventHandler(_Customvalidator_ServerValidate);
            this.Controls.Add(_Customvalidator);

            base.OnInit(e);

            // The list order is display order and differs from the stored values: "3" comes first
            // and "1" last. GetValues parses the selected value with int.Parse, so every value
            // here must stay an integer string.
            _DdEditFromField.AddItem(new ListItem("SDE_ALLOW_WHEN_LDAP1", "3"));
            _DdEditFromField.AddItem(new ListItem("SDE_ALLOW_WHEN_LDAP", "2"));
            _DdEditFromField.AddItem(new ListItem("SDE_ALLOW_REGARDLESS_LDAP", "4"));
            _DdEditFromField.AddItem(new ListItem("SDE_ALLOW_EVEN_WHEN", "5"));
            _DdEditFromField.AddItem(new ListItem("SDE_DO_NOT_ALLOW1", "6"));
            _DdEditFromField.AddItem(new ListItem("SDE_DO_NOT_ALLOW", "1"));
        }

        /// <summary>
        /// _Customvalidator_ServerValidate to check the from address
        /// </summary>
        /// <param name="source"></param>
        /// <param name="args"></param>
        private void _Customvalidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            if (_TxtFromAddress.IsEnabled)
            {
                // An empty address is accepted; only a non-empty address that fails
                // ValidateEMailAddress is flagged. A disabled field is never checked.
                _TxtFromAddress.ShowError = _TxtFromAddress.Value.Length > 0 && ValidateEMailAddress(_TxtFromAddress.Value) == false;
                if (_TxtFromAddress.ShowError)
                {
                    // The message is set on the field's own validator so it shows beside the
                    // address box. The outer validator's args are left untouched.
                    _TxtFromAddress._CustomValidator.Text = getString("SDE_INVALID_EMAIL_ADDRESS4");
                    _TxtFromAddress._CustomValidator.IsValid = false;
                }
            }
        }

        /// <summary>
        /// SetValues
        /// </summary>
        public override void SetValues()
        {
            // Base values are loaded first, then each field's enabled flag and value are copied
            // from the configuration set.
            base.SetValues();

            _DdEditFromField.IsEnabled = SmartConfigSet.SmartScanService.ScanToEmail.EditFromFieldEnabled;
            // The numeric setting becomes a string so it can match a list item value, for example
            // 3 becomes "3".
            _DdEditFromField.Value = SmartConfigSet.SmartScanService.ScanToEmail.EditFromFieldValue.ToString();

            _ClearToField.IsEnabled = SmartConfigSet.SmartScanService.ScanToEmail.ClearToFieldEnabled;
            _ClearToField.Value = SmartConfigSet.SmartScanService.ScanToEmail.ClearToFieldValue.ToString();

            _DdGuestCanEditFromField.IsEnabled = SmartConfigSet.SmartScanService.ScanToEmail.GuestCanEditFromFieldEnabled;
            _DdGuestCanEditFromField.BoolValue = SmartConfigSet.SmartScanService.ScanToEmail.GuestCanEditFromFieldValue;

            _DdEditFromAuthNotRequired.IsEnabled = SmartConfigSet.SmartScanService.ScanToEmail.EditFromFieldAuthNotReqEnabled;
            _DdEditFromAuthNotRequired.BoolValue = SmartConfigSet.SmartScanService.ScanToEmail.EditFromFieldAuthNotReqValue;

            _TxtFromAddress.IsEnabled = SmartConfigSet.SmartScanService.ScanToEmail.FromAddressEnabled;
            _TxtFromAddress.Value = SmartConfigSet.SmartScanService.ScanToEmail.FromAddressValue;

            _TxtDisplayName.IsEnabled = SmartConfigSet.SmartScanService.ScanToEmail.DisplayNameEnabled;
            _TxtDisplayName.Value = SmartConfigSet.SmartScanService.ScanToEmail.DisplayNameValue;

            _DdCopyToSender.IsEnabled = SmartConfigSet.SmartScanService.ScanToEmail.CopyToSenderEnabled;
            _DdCopyToSender.BoolValue = SmartConfigSet.SmartScanService.ScanToEmail.CopyToSenderValue;

            _DdAlwaysUseDefaultAddr.IsEnabled = SmartConfigSet.SmartScanService.ScanToEmail.UseDefaultFrmAddrEnabled;
            _DdAlwaysUseDefaultAddr.BoolValue = SmartConfigSet.SmartScanService.ScanToEmail.UseDefaultFrmAddrValue;

            // Passing true records the loaded values as the starting state. The matching calls in
            // GetValues omit the flag, so the summary can compare edited values with these.
            AddToSummaryCollection(_DdEditFromField, true);
            AddToSummaryCollection(_ClearToField, true);
            AddToSummaryCollection(_DdGuestCanEditFromField, true);
            AddToSummaryCollection(_DdEditFromAuthNotRequired, true);
            AddToSummaryCollection(_TxtFromAddress, true);
            AddToSummaryCollection(_TxtDisplayName, true);
            AddToSummaryCollection(_DdCopyToSender, true);
            AddToSummaryCollection(_DdAlwaysUseDefaultAddr, true);
        }

        /// <summary>
        /// GetValues
        /// </summary>
        public override void GetValues()
        {
            // The summary entries are taken before the configuration set is written, while the
            // controls still hold the submitted values.
            AddToSummaryCollection(_DdEditFromField);
            AddToSummaryCollection(_ClearToField);
            AddToSummaryCollection(_DdGuestCanEditFromField);
            AddToSummaryCollection(_DdEditFromAuthNotRequired);
            AddToSummaryCollection(_TxtFromAddress);
            AddToSummaryCollection(_TxtDisplayName);
            AddToSummaryCollection(_DdCopyToSender);
            AddToSummaryCollection(_DdAlwaysUseDefaultAddr);

            SmartConfigSet.SmartScanService.ScanToEmail.EditFromFieldEnabled = _DdEditFromField.IsEnabled;
            // int.Parse throws on empty or non-numeric text, so the selected value must be one of
            // the integer strings added in OnInit.
            SmartConfigSet.SmartScanService.ScanToEmail.EditFromFieldValue = int.Parse(_DdEditFromField.Value);

            SmartConfigSet.SmartScanService.ScanToEmail.ClearToFieldEnabled = _ClearToField.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToEmail.ClearToFieldValue = int.Parse(_ClearToField.Value);

            SmartConfigSet.SmartScanService.ScanToEmail.GuestCanEditFromFieldEnabled = _DdGuestCanEditFromField.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToEmail.GuestCanEditFromFieldValue = _DdGuestCanEditFromField.BoolValue;

            SmartConfigSet.SmartScanService.ScanToEmail.EditFromFieldAuthNotReqEnabled = _DdEditFromAuthNotRequired.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToEmail.EditFromFieldAuthNotReqValue = _DdEditFromAuthNotRequired.BoolValue;

            SmartConfigSet.SmartScanService.ScanToEmail.FromAddressEnabled = _TxtFromAddress.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToEmail.FromAddressValue = _TxtFromAddress.Value;

            SmartConfigSet.SmartScanService.ScanToEmail.DisplayNameEnabled = _TxtDisplayName.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToEmail.DisplayNameValue = _TxtDisplayName.Value;

            SmartConfigSet.SmartScanService.ScanToEmail.CopyToSenderEnabled = _DdCopyToSender.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToEmail.CopyToSenderValue = _DdCopyToSender.BoolValue;

            SmartConfigSet.SmartScanService.ScanToEmail.UseDefaultFrmAddrEnabled = _DdAlwaysUseDefaultAddr.IsEnabled;
            SmartConfigSet.SmartScanService.ScanToEmail.UseDefaultFrmAddrValue = _DdAlwaysUseDefaultAddr.BoolValue;

            // The nested email settings control writes its values before the base class finishes
            // the save.
            EmailSettingCtrl1.GetValues();
            base.GetValues();
        }

        /// <summary>
        /// HasErrors
        /// </summary>
        /// <returns></returns>
        public override bool HasErrors()
        {
            // Apply results come from the shared ScanToEmail section, so they must be set before
            // base.HasErrors reads them.
            SetResults(SmartConfigSet.SmartScanService.ScanToEmail.ConfigSetApplyResult);
            return base.HasErrors();
        }

        private CustomValidator _Customvalidator = new CustomValidator();
    }
}
