using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using System.Text;

namespace Obrefen.CWW
{
    public class Devices_ConfigSets_Security_DigitalCert_DigitalCertCtrl : CWWConfigSetBaseCtrl
    {
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox DigitalCertBox;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _ChkCreateEnabled;
        protected System.Web.UI.HtmlControls.HtmlTable _DigitCertTable;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtCountryCode;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtState;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtLocality;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtOrgName;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtOrgUnit;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtCommonName;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtEmailAddress;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtDateIssued;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtDateExpired;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtDaysValid;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtCertAuthority;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdMinEncryptionKeyLength;

        /// <summary>
        /// On Init
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            // The handler is attached and the validator added before base.OnInit, so it is part of
            // the control tree before the base class sets up validation.
            _CustomValidator.ServerValidate += new ServerValidateEventHandler(_CustomValidator_ServerValidate);
            this.Controls.Add(_CustomValidator);

            base.OnInit(e);

            if (ModeType != Obrefen.CWW.Controls.ModeType.DeviceProperties)
            {
                // Outside device properties, the certificate table is attached to the create
                // checkbox so that it responds to the checkbox. In device properties the checkbox
                // is placed on the grid panel instead, as SetValues explains.
                _ChkCreateEnabled.AddCtrlToCustomControl(_DigitCertTable);
            }

            // Each list value is the index stored in MinEncryptionKeyLengthValue, so GetValues
            // parses it back with int.Parse. Changing these values changes what is saved.
            _DdMinEncryptionKeyLength.AddItem(new ListItem("SDE_NO_MINIMUM", "0"), true);
            _DdMinEncryptionKeyLength.AddItem(new ListItem("SDE_1024BIT_MINIMUM", "1"), true);
            _DdMinEncryptionKeyLength.AddItem(new ListItem("SDE_2048BIT_MINIMUM", "2"), true);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // add in script for rules that are not supported or job is locked(other user is cloning)
            ScriptManager.RegisterClientScriptBlock(this, typeof(string),
                                                       "SetDisplay",
                                                       GetCreateCertificateScript(),
                                                       false);

            // The create checkbox's onclick calls SetDisplay with the checkbox. The function itself
            // comes from the script block registered above.
            _ChkCreateEnabled.ChkEnabledClientScript = "SetDisplay(this);";

            // Fujifilm devices do not have params prior to enabling. Remove base required to enable setting.
            // Sedona devices do not let users choose free cert validity, remove required and disable the control.
            if (!IsFxApeosDevice())
            {
                _TxtCountryCode.Required = true;
                _TxtState.Required = true;
                _TxtLocality.Required = true;
                _TxtOrgName.Required = true;
                _TxtOrgUnit.Required = true;
                _TxtEmailAddress.Required = true;
            }
            else
            {
                _TxtCountryCode.Required = false;
                _TxtState.Required = false;
                _TxtLocality.Required = false;
                _TxtOrgName.Required = false;
                _TxtOrgUnit.Required = false;
                _TxtEmailAddress.Required = false;
            }

            // When DaysValid is -1 it counts as unset, and non-Sedona devices get 370 as the
            // default. Sedona devices keep the value the device reports, shown read-only.
            if (IsSedonaDevice())
            {
                _TxtDaysValid.Required = false;                
                _TxtDaysValid.IsReadOnly = true;
            }
            // If the DaysValid value is not set, set it to the recommended value (370)
            else if (((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).DaysValid == -1)
            {
                _TxtDaysValid.Value = "370";
            }
        }

        /// <summary>
        /// _CustomValidator_ServerValidate - adding custom link validation into the item Ctrl
        /// </summary>
        /// <param name="source"></param>
        /// <param name="args"></param>
        void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // Fujifilm requires Days Valid to be out of the Create enabled block since there is no Create option on the device, always set DaysValid
            if (!IsFxApeosDevice() && _ChkCreateEnabled.IsEnabled && this.ModeType != Obrefen.CWW.Controls.ModeType.DeviceProperties)
            {
                    //Email address is valid when enabling create New Digital Certificate
                    _TxtEmailAddress.ShowError = !ValidateEMailAddress(_TxtEmailAddress.Value);
                    // ShowError comes from the email check just above, so a valid address clears
                    // any earlier error.
                    if (_TxtEmailAddress.ShowError)
                    {
                        _TxtEmailAddress._CustomValidator.Text = getString("SDE_INVALID_EMAIL_ADDRESS3");
                        _TxtEmailAddress._CustomValidator.IsValid = false;
                    }
            }

            // Sedona devices skip this check because their DaysValid field is read-only. The
            // accepted upper bound is 5000, and 5000 itself passes.
            if (!IsSedonaDevice() && _ChkCreateEnabled.IsEnabled && this.ModeType != Obrefen.CWW.Controls.ModeType.DeviceProperties)
            {
                //validate new the Days Valid value										  
                int daysValid;
                if (!int.TryParse(_TxtDaysValid.Value, out daysValid) || daysValid > 5000)  //The validity range : 0 - 5000
                {
                    _TxtDaysValid.ShowError = true;
                }
                // This also catches a ShowError that was set earlier in the request, not only the
                // one set just above.
                if (_TxtDaysValid.ShowError)
                {
                    _TxtDaysValid._CustomValidator.Text = getString("SDE_VALUE_OUT_RANGE");
                    _TxtDaysValid._CustomValidator.IsValid = false;
                }
            }
        }
        /// <summary>
        /// Set the initial values.
        /// </summary>
        public override void SetValues()
        {
            base.SetValues();

            // set as supported and not visible
            if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                // Outside config set edit mode the checkbox, the table and printer-edit are all
                // driven by whether the device supports the certificate setting.
                _ChkCreateEnabled.IsEnabled = SmartConfigSet.SmartSecurity.DigitalCert.IsSupported;
                _DigitCertTable.Visible = SmartConfigSet.SmartSecurity.DigitalCert.IsSupported;
                _ChkCreateEnabled.PrinterEditCheckEnabled = SmartConfigSet.SmartSecurity.DigitalCert.IsSupported;

                // on the printer device grid the Digital Certificate config set controls for each targeted devices get added to the panel 
                // Digital Certificate enroll check box control does not show on the panel since the control is in special table for grid editing
                // so we have to add the enroll check box control on the panel to be able to turn on and off the digital certificate settings
                if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties)
                {
                    // if connected display the check box lable...
                    _ChkCreateEnabled.Visible = !SmartConfigSet.SmartSecurity.DigitalCert.IsSupported;
                    if (_ChkCreateEnabled.Visible)
                    {
                        _ChkCreateEnabled.LabelText = getString("SDE_DIGITAL_CERTIFICATE");
                    }
                }
            }

            _ChkCreateEnabled.CheckBoxChecked = ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).CreateNewEnabled;
            _TxtCountryCode.Value = ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).CountryCode;
            _TxtState.Value = ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).State;
            _TxtLocality.Value = ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).Locality;
            _TxtOrgName.Value = ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).OrgName;
            _TxtOrgUnit.Value = ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).OrgUnit;
            // For Fujifilm devices, the common name must be set to the printer GlobalAddress DNSName
            _TxtCommonName.Value = IsFxApeosDevice() ? this.SmartConfigSet.Device.p_dnsName :SmartConfigSet.SmartSecurity.DigitalCert.CommonName;
            _TxtEmailAddress.Value = ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).EmailAddress;
            // The dates are formatted as month name, day, 24-hour time and year, followed by the
            // localized GMT label, for example "March 5 14:02:09 2024 GMT".
            _TxtDateIssued.Value = ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).IssueDate.ToString("MMMM d HH:mm:ss yyyy") + " " + getString("SDE_GMT");
            _TxtDateExpired.Value = ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).ExpireDate.ToString("MMMM d HH:mm:ss yyyy") + " " + getString("SDE_GMT");
            if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
            _TxtDaysValid.Value = ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).DaysValid.ToString();
            }
            else
            {
                // fix DR : Primer_oTVC_DR4009469_We are unable to change the value of days from 5001 to 5000 under Security-Digital certificate
                // if the config set was saved with pre-fixed DemsonDM version, it will still show the incorrected Days Valid 5001 after upgrade.
                // so it is worth mentioning that pre-fixed DemsonDm version has a bug value 37001 is beyond the specified validity range : 0 - 5000.
                _TxtDaysValid.Value = (!IsSedonaDevice() && ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).DaysValid >= 5000) ? "5000" : ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).DaysValid.ToString();
            }
            _TxtCertAuthority.Value = SmartConfigSet.SmartSecurity.DigitalCert.CertificationAuthority;	
            _DdMinEncryptionKeyLength.IsEnabled = ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).MinEncryptionKeyLengthEnable;
            _DdMinEncryptionKeyLength.Value = ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).MinEncryptionKeyLengthValue.ToString();

            // The Fujifilm path lists only DaysValid and key length, which matches the fields the
            // client script leaves enabled. Key length is never tied to the checkbox in either
            // path.
            AddToSummaryCollection(_ChkCreateEnabled, true, "", null, "", false);
            if (IsFxApeosDevice())
            {
                AddToSummaryCollection(_TxtDaysValid, true, "", _ChkCreateEnabled, "", false);
                AddToSummaryCollection(_DdMinEncryptionKeyLength, true, "", null, "", false);

            }
            else
            {
                AddToSummaryCollection(_TxtCountryCode, true, "", _ChkCreateEnabled, "", false);
                AddToSummaryCollection(_TxtState, true, "", _ChkCreateEnabled, "", false);
                AddToSummaryCollection(_TxtLocality, true, "", _ChkCreateEnabled, "", false);
                AddToSummaryCollection(_TxtOrgName, true, "", _ChkCreateEnabled, "", false);
                AddToSummaryCollection(_TxtOrgUnit, true, "", _ChkCreateEnabled, "", false);
                AddToSummaryCollection(_TxtEmailAddress, true, "", _ChkCreateEnabled, "", false);
                AddToSummaryCollection(_TxtDaysValid, true, "", _ChkCreateEnabled, "", false);
                AddToSummaryCollection(_DdMinEncryptionKeyLength, true, "", null, "", false);
            }

            // This repeats the PreRender setting, so the DaysValid field stays read-only even if
            // PreRender is skipped or runs before it.
            if (IsSedonaDevice())
            {
                _TxtDaysValid.Required = false;
                _TxtDaysValid.IsReadOnly = true;
            }
        }

        /// <summary>
        /// Get the values from the UI when a config set is applied.
        /// </summary>
        public override void GetValues()
        {
            // These calls mirror the SetValues list with false, and the lists must stay in step:
            // any field added there needs a matching entry here.
            AddToSummaryCollection(_ChkCreateEnabled, false, "", null, "", false);

            if (IsFxApeosDevice())
            {
                AddToSummaryCollection(_TxtDaysValid, false, "", _ChkCreateEnabled, "", false);
                AddToSummaryCollection(_DdMinEncryptionKeyLength, false, "", null, "", false);

                // FF disable digital cert checkbox only
                _TxtDaysValid.Required = _ChkCreateEnabled.IsEnabled;
                _TxtDaysValid.IsEnabled = _ChkCreateEnabled.IsEnabled;
            }
            else
            {
                AddToSummaryCollection(_TxtCountryCode, false, "", _ChkCreateEnabled, "", false);
                AddToSummaryCollection(_TxtState, false, "", _ChkCreateEnabled, "", false);
                AddToSummaryCollection(_TxtLocality, false, "", _ChkCreateEnabled, "", false);
                AddToSummaryCollection(_TxtOrgName, false, "", _ChkCreateEnabled, "", false);
                AddToSummaryCollection(_TxtOrgUnit, false, "", _ChkCreateEnabled, "", false);
                AddToSummaryCollection(_TxtEmailAddress, false, "", _ChkCreateEnabled, "", false);
                AddToSummaryCollection(_TxtDaysValid, false, "", _ChkCreateEnabled, "", false);
                AddToSummaryCollection(_DdMinEncryptionKeyLength, false, "", null, "", false);

                // set all the Digital cert controls to be required
                _TxtCountryCode.Required = _ChkCreateEnabled.IsEnabled;
                _TxtState.Required = _ChkCreateEnabled.IsEnabled;
                _TxtLocality.Required = _ChkCreateEnabled.IsEnabled;
                _TxtOrgName.Required = _ChkCreateEnabled.IsEnabled;
                _TxtOrgUnit.Required = _ChkCreateEnabled.IsEnabled;
                _TxtEmailAddress.Required = _ChkCreateEnabled.IsEnabled;
                _TxtDaysValid.Required = _ChkCreateEnabled.IsEnabled;

                // set All the Digital cert controls to be enabled or disabled depending on the checkbox setting
                _TxtCountryCode.IsEnabled = _ChkCreateEnabled.IsEnabled;
                _TxtState.IsEnabled = _ChkCreateEnabled.IsEnabled;
                _TxtLocality.IsEnabled = _ChkCreateEnabled.IsEnabled;
                _TxtOrgName.IsEnabled = _ChkCreateEnabled.IsEnabled;
                _TxtOrgUnit.IsEnabled = _ChkCreateEnabled.IsEnabled;
                _TxtEmailAddress.IsEnabled = _ChkCreateEnabled.IsEnabled;
                _TxtDaysValid.IsEnabled = _ChkCreateEnabled.IsEnabled;
            }

            ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).CreateNewEnabled = _ChkCreateEnabled.CheckBoxChecked;
            ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).CountryCode = _TxtCountryCode.Value;
            ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).State = _TxtState.Value;
            ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).Locality = _TxtLocality.Value;
            ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).OrgName = _TxtOrgName.Value;
            ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).OrgUnit = _TxtOrgUnit.Value;
            ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).EmailAddress = _TxtEmailAddress.Value;
            ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).DaysValid = int.Parse(_TxtDaysValid.Value);
            ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).IsEnforce = false;
            ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).MinEncryptionKeyLengthEnable = _DdMinEncryptionKeyLength.IsEnabled;
            ((CWWLib.ConfigurationSet.Security.DigitalCertBase)SmartConfigSet.SmartSecurity.DigitalCert).MinEncryptionKeyLengthValue = int.Parse(_DdMinEncryptionKeyLength.Value);
            // This is set again after the write-back, so the field stays read-only on Sedona
            // devices when the page is shown again.
            if (IsSedonaDevice())
            {
                _TxtDaysValid.Required = false;
                _TxtDaysValid.IsReadOnly = true;
            }
            // The base GetValues runs last, after the config set has been filled from the form.
            base.GetValues();
        }

        /// <summary>
        /// Validate the DaysValid value
        /// </summary>
        /// <returns></returns>
        public bool IsValidDaysOfValidity()
        {
            bool isValid = true;

            // This is the same bound as the server validator, but it runs without the checkbox,
            // mode or device-family conditions.
            if (Convert.ToInt32(_TxtDaysValid.Value) > 5000)  //The validity range : 0 - 5000 days.
            {
                _TxtDaysValid.ShowError = true;
                _TxtDaysValid._CustomValidator.Text = getString("SDE_VALUE_OUT_RANGE");
                _TxtDaysValid._CustomValidator.IsValid = false;
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Determine if there are any errors in the control.
        /// </summary>
        /// <returns></returns>
        public override bool HasErrors()
        {
            // The per-device apply results are loaded before the field errors are gathered, so
            // base.HasErrors sees them.
            SetResults(((CWWLib.ConfigurationSet.ConfigSetBase)SmartConfigSet.SmartSecurity.DigitalCert).ConfigSetApplyResult);
			
            HasError = _TxtCountryCode.ShowError;
            HasError = _TxtState.ShowError;
            HasError = _TxtLocality.ShowError;
            HasError = _TxtOrgName.ShowError;
            HasError = _TxtOrgUnit.ShowError;
            HasError = _TxtEmailAddress.ShowError;
            HasError = _TxtDaysValid.ShowError;

            return base.HasErrors();
        }

        private CustomValidator _CustomValidator = new CustomValidator();

        /// <summary>
        /// Construct and return the JavaScript string needed to disable the controls if create needs to be disabled.
        /// </summary>
        /// <returns></returns>
        private string GetCreateCertificateScript()
        {
            StringBuilder strScript = new StringBuilder();
            strScript.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            strScript.AppendLine("function SetDisplay(ctrl)");
            strScript.AppendLine("{");

            // Fujifilm devices get their owner fields disabled no matter what the checkbox holds,
            // and Sedona devices get DaysValid disabled. In both cases the remaining fields are
            // never toggled by this script.
            if (IsFxApeosDevice())
            {
                // disable Digital cert settings that Fujifilm devices don't support
                strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtCountryCode.ClientID + "'),false);");
                strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtState.ClientID + "'),false);");
                strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtLocality.ClientID + "'),false);");
                strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtOrgName.ClientID + "'),false);");
                strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtOrgUnit.ClientID + "'),false);");
                strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtEmailAddress.ClientID + "'),false);");
            }
            else if (IsSedonaDevice())
            {
                // disable Digital cert settings that Sedona devices don't support
                strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtDaysValid.ClientID + "'),false);");
            }
            else
            {
                //enable the other digital cert settings when ctrl is checked
                strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtCountryCode.ClientID + "'),ctrl.checked);");
                strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtState.ClientID + "'),ctrl.checked);");
                strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtLocality.ClientID + "'),ctrl.checked);");
                strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtOrgName.ClientID + "'),ctrl.checked);");
                strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtOrgUnit.ClientID + "'),ctrl.checked);");
                strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtEmailAddress.ClientID + "'),ctrl.checked );");
                strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtDaysValid.ClientID + "'),ctrl.checked );");
            }
            // The read-only certificate details (common name, dates and authority) are toggled
            // only outside config set edit mode, where they come from a real device.
            if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
            strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtCommonName.ClientID + "'),ctrl.checked );");
            strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtDateIssued.ClientID + "'),ctrl.checked );");
            strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtDateExpired.ClientID + "'),ctrl.checked );");
            strScript.AppendLine(" EnableConfigSetItemCtrl( $get('" + _TxtCertAuthority.ClientID + "'),ctrl.checked );");
            }
            // The script block carries its own script tags because the last argument to
            // RegisterClientScriptBlock is false.
            strScript.AppendLine("};");
            strScript.AppendLine("</script>");

            return strScript.ToString();
        }
        public bool IsFxApeosDevice()
        {
            bool result = false;

            // Family detection needs a real device, so in config set edit mode this always returns
            // false, and the generic path is used for every field. A null or blank sysObjectID
            // also gives false.
            if (this.ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit && !string.IsNullOrWhiteSpace(this.SmartConfigSet.Device.p_sysObjectID))
            {
                // These are prefix matches, so any longer object ID that starts with one of these
                // strings also counts as this family.
                if (this.SmartConfigSet.Device.p_sysObjectID.StartsWith("1.3.6.1.4.1.297.1.11.93.1.35")
                    || this.SmartConfigSet.Device.p_sysObjectID.StartsWith("1.3.6.1.4.1.297.1.11.93.1.39"))
                {
                    result = true;
                }
            }

            return result;

        }

        public bool IsSedonaDevice()
        {
            bool result = false;

            // As with the Fujifilm check, config set edit mode and a blank sysObjectID always give
            // false.
            if (this.ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit && !string.IsNullOrWhiteSpace(this.SmartConfigSet.Device.p_sysObjectID))
            {
                // These are prefix matches, so longer IDs under either branch also count.
                if (this.SmartConfigSet.Device.p_sysObjectID.StartsWith("1.3.6.1.4.1.253.8.62.1.37")
                    || this.SmartConfigSet.Device.p_sysObjectID.StartsWith("1.3.6.1.4.1.253.8.62.1.38"))
                {
                    result = true;
                }
            }

            return result;
        }
    }
}
