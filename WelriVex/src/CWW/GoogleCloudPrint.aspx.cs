using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Config-set panel for cloud printing. It covers the enable switch, private access, job
    /// conversion, registration status, printer id, default printer name and user name, all read
    /// from and written back to the OtherNetworkBase settings.
    /// </summary>
    public class Devices_ConfigSets_Protocol_OtherNetwork_GoogleCloudPrint : CWWConfigSetBaseCtrl
    {

        public BoundBox boxGoogleCloudPrint;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;

        protected System.Web.UI.WebControls.Table GoogleCloudPrintTable;
        protected Controls.ConfigSetItemCtrl _DdGoogleCloudPrintEnabled;
        protected Controls.ConfigSetItemCtrl _DdEnbaleAccessToPrivate;
        protected Controls.ConfigSetItemCtrl _DdGoogleCloudJobConversion;
        protected Controls.ConfigSetItemCtrl _DdGoogleCloudRegistrationStatus;
        protected Controls.ConfigSetItemCtrl _TxtGoogleCloudPrinterId;
        protected Controls.ConfigSetItemCtrl _TxtDefaultPrinterName;
        protected Controls.ConfigSetItemCtrl _TxtGoogleUserName;
        protected BoundBox_Foot BoundBox_Foot1;
        protected BoundBox_Foot_Note BoundBox_Foot_Note;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);



            // Job conversion is registered as a dependent child of the private-access item, with
            // "0" as the parent's test value.
            _DdEnbaleAccessToPrivate.ControlTestValue = "0";
            _DdEnbaleAccessToPrivate.DependChildCtrls.Add(this._DdGoogleCloudJobConversion);

            // Registration status offers only the codes 1 and 2. GetValues parses the selected
            // value with Convert.ToInt16, so any new item needs a numeric value within Int16
            // range.
            this._DdGoogleCloudRegistrationStatus.AddItem(new ListItem("SDE_REGISTERED", 1.ToString()), true);
            this._DdGoogleCloudRegistrationStatus.AddItem(new ListItem("SDE_NOT_REGISTERED", 2.ToString()), true);        }

        /// <summary>
        /// Each mode leaves job conversion in a different state. DeviceEdit and ConfigSetEdit
        /// enable it only when both switches are on, and every other mode always disables it.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {

            _DdGoogleCloudPrintEnabled.ChkEnabledClientScript = "CheckConflict();";
            _DdGoogleCloudPrintEnabled.AddControlAttrib("OnChange", "CheckConflict();");

            base.OnPreRender(e);
            // In device edit, the name, printer id, user name and registration status are rendered
            // disabled, so they only display what the device reports. The footnote is hidden here.
            if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit)
            {
                _TxtDefaultPrinterName.AddControlAttrib("disabled", "disabled");
                _TxtGoogleCloudPrinterId.AddControlAttrib("disabled", "disabled");
                _TxtGoogleUserName.AddControlAttrib("disabled", "disabled");

                this.BoundBox_Foot_Note.Visible = false;
                // Both cloud printing and private access must be true. Otherwise job conversion
                // keeps whatever state the control already had.
                if (_DdGoogleCloudPrintEnabled.BoolValue && _DdEnbaleAccessToPrivate.BoolValue)
                {
                    this._DdGoogleCloudJobConversion.AddControlAttrib("enabled", "enabled");

                    this._DdGoogleCloudJobConversion.Disabled = false;
                }

                _DdGoogleCloudRegistrationStatus.AddControlAttrib("disabled", "true");
            }
            else if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                _TxtDefaultPrinterName.Visible = false;
                _TxtGoogleCloudPrinterId.IsReadOnly = true;
                _TxtGoogleCloudPrinterId.AddCtrlToLabel(new Obrefen.Gardetra.WidgetsServerControls.StyledLabel(@"<sup>[1]</sup>"));
                _TxtGoogleUserName.AddCtrlToLabel(new Obrefen.Gardetra.WidgetsServerControls.StyledLabel(@"<sup>[1]</sup>"));
                _DdGoogleCloudRegistrationStatus.AddCtrlToLabel(new Obrefen.Gardetra.WidgetsServerControls.StyledLabel(@"<sup>[1]</sup>"));
                this.BoundBox_Foot1.Controls.Add(new Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note("[1] " + getString("SDE_NOTE_SETTING_READ")));

                this.BoundBox_Foot_Note.Visible = true;

                _TxtDefaultPrinterName.Visible = false;

                if (_DdGoogleCloudPrintEnabled.BoolValue && _DdEnbaleAccessToPrivate.BoolValue)
                {
                    this._DdGoogleCloudJobConversion.AddControlAttrib("enabled", "enabled");

                    this._DdGoogleCloudJobConversion.Disabled = false;
                }
                
            }
            else
            {
                this._DdGoogleCloudJobConversion.AddControlAttrib("disabled", "disabled");

                this._DdGoogleCloudJobConversion.Disabled = true;
            }

            // The script key includes ClientID, so each instance of this control registers its own
            // block. The handler is attached in every mode, but its body only toggles job
            // conversion in DeviceEdit.
            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "OnGoogleCloudPrintChanged" + this.ClientID, OnGoogleCloudPrintChanged(), false);
            this._DdGoogleCloudPrintEnabled.AddControlAttrib("Onchange", "OnGoogleCloudPrintChanged(this);return false;");

            ScriptManager.RegisterClientScriptBlock(this, typeof(string), "OnAccessToPrivateChanged" + this.ClientID, OnAccessToPrivateChanged(), false);
            this._DdEnbaleAccessToPrivate.AddControlAttrib("Onchange", "OnAccessToPrivateChanged(this);return false;");


        }


        /// <summary>
        /// Copies the config-set model into the controls and records their loaded state for the
        /// summary.
        /// </summary>
        public override void SetValues()
        {
            this._DdGoogleCloudPrintEnabled.IsEnabled = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleCloudPrintEnabled;
            this._DdGoogleCloudPrintEnabled.BoolValue = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleCloudPrintValue;
            this._DdEnbaleAccessToPrivate.IsEnabled = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleAccessToPrivetEnabled;
            this._DdEnbaleAccessToPrivate.BoolValue = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleAccessToPrivetValue;
            this._DdGoogleCloudJobConversion.IsEnabled = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleCloudJobConversionEnabled;
            this._DdGoogleCloudJobConversion.BoolValue = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleCloudJobConversionValue;
            this._TxtGoogleCloudPrinterId.IsEnabled = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleCloudPrinterIdEnabled;
            this._DdGoogleCloudRegistrationStatus.IsEnabled = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleCloudRegistrationStatusEnabled;

            // The printer id value is loaded only for device views. In config-set edit the control
            // keeps its own value.
            if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit || ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties)
            {
                this._TxtGoogleCloudPrinterId.Value = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleCloudPrinterIdValue;
            }

            this._TxtDefaultPrinterName.IsEnabled = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).DefaultPrinterNameEnabled;
            this._TxtDefaultPrinterName.Value = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).DefaultPrinterName;
            this._DdGoogleCloudRegistrationStatus.Value = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleCloudRegistrationStatusValue.ToString();
            this._TxtGoogleUserName.IsEnabled = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleUserNameEnabled;
            this._TxtGoogleUserName.Value = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleUserNameValue;
            AddToSummaryCollection(this._DdGoogleCloudPrintEnabled, true);
            AddToSummaryCollection(this._DdEnbaleAccessToPrivate, true);
            
            // This tests the private-access dropdown's selected value ("1" = yes) rather than
            // BoolValue. Job conversion joins the summary only while private access is on, with
            // private access passed as its parent.
            if (this._DdEnbaleAccessToPrivate.YesNoDropDownList.SelectedValue == "1")
            {
                AddToSummaryCollection(this._DdGoogleCloudJobConversion, true, "", this._DdEnbaleAccessToPrivate);
            }
            else
            {
                RemoveFromSummaryCollection(this._DdGoogleCloudJobConversion);
            }

            AddToSummaryCollection(this._TxtGoogleCloudPrinterId, true);
            AddToSummaryCollection(this._TxtGoogleUserName, true);
            AddToSummaryCollection(this._DdGoogleCloudRegistrationStatus, true);

            base.SetValues();
        }

        /// <summary>
        /// Writes control values back to the model, after first recording them for the summary.
        /// </summary>
        public override  void GetValues()
        {
            AddToSummaryCollection(this._DdGoogleCloudPrintEnabled);
            AddToSummaryCollection(this._DdEnbaleAccessToPrivate);
            AddToSummaryCollection(this._DdGoogleCloudRegistrationStatus);
            if (this._DdEnbaleAccessToPrivate.YesNoDropDownList.SelectedValue == "1")
            {
                AddToSummaryCollection(this._DdGoogleCloudJobConversion, false, "", this._DdEnbaleAccessToPrivate);
            }
            else
            {
                RemoveFromSummaryCollection(this._DdGoogleCloudJobConversion);
            }

            ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleCloudPrintEnabled = this._DdGoogleCloudPrintEnabled.IsEnabled;
            ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleCloudPrintValue = this._DdGoogleCloudPrintEnabled.BoolValue;

            // In DeviceEdit these text boxes are rendered disabled, so their values are never
            // written back from that mode.
            if (ModeType != Obrefen.CWW.Controls.ModeType.DeviceEdit)
            {
                ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleCloudPrinterIdEnabled = this._TxtGoogleCloudPrinterId.IsEnabled;
                ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleCloudPrinterIdValue = this._TxtGoogleCloudPrinterId.Value;

                ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleUserNameEnabled = this._TxtGoogleUserName.IsEnabled;
                ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleUserNameValue = this._TxtGoogleUserName.Value;
            }

            ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleCloudRegistrationStatusEnabled = this._DdGoogleCloudRegistrationStatus.IsEnabled;
            ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleCloudRegistrationStatusValue = Convert.ToInt16(this._DdGoogleCloudRegistrationStatus.Value);

            // The device-side lock is the inverse of the enable choice: turning cloud printing on
            // clears the lock and turning it off sets it. This runs only in device edit on devices
            // that report support.
            if ((ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit) &&
                (SmartConfigSet.SmartSecurity.DisableServices.GoogleCloudAccessSupported))
            {
                //1 = disable 
                ((CWWLib.ConfigurationSet.Security.DisableServiceBase)SmartConfigSet.SmartSecurity.DisableServices).GoogleCloudAccesLocked = !this._DdGoogleCloudPrintEnabled.BoolValue;
            }



            // This reads GoogleCloudPrintEnabled as assigned a few lines above, so it must stay
            // after that assignment. Private access and job conversion are saved only when the
            // cloud print item is enabled, or always when editing a config set.
            if (((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleCloudPrintEnabled || ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleAccessToPrivetEnabled = this._DdEnbaleAccessToPrivate.IsEnabled;
                ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleAccessToPrivetValue = this._DdEnbaleAccessToPrivate.BoolValue;
                ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleCloudJobConversionEnabled = this._DdGoogleCloudJobConversion.IsEnabled;
                ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).GoogleCloudJobConversionValue = this._DdGoogleCloudJobConversion.BoolValue;
            }

            AddToSummaryCollection(this._TxtGoogleCloudPrinterId);
            AddToSummaryCollection(this._TxtGoogleUserName);

            base.GetValues();
        }

        /// <summary>
        /// SetResults must load the apply result before the controls' ShowError flags are read.
        /// </summary>
        public override bool HasErrors()
        {
            SetResults(this.SmartConfigSet.SmartProtocol.OtherNetwork.ConfigSetApplyResult);

            HasError = this._DdGoogleCloudPrintEnabled.ShowError;
            HasError = this._DdEnbaleAccessToPrivate.ShowError;
            HasError = this._DdGoogleCloudJobConversion.ShowError;
            HasError = this._TxtGoogleUserName.ShowError;

            return base.HasErrors();
        }


        /// <summary>
        /// Builds the client handler for the cloud-print dropdown. Outside DeviceEdit the emitted
        /// function only reads the selection and changes nothing.
        /// </summary>
        private string OnGoogleCloudPrintChanged()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();


            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function OnGoogleCloudPrintChanged(ctrl)");
            sb.AppendLine("{");
            sb.AppendLine("var index  = ctrl.selectedIndex;");
            sb.AppendLine("var SelValue = ctrl.options[index].value;");
            if (this.ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit)
            {
                // The other dropdown is located by its ClientID plus a fixed inner suffix, and is
                // tested by selectedIndex 1. This relies on that dropdown's option order, not its
                // value.
                sb.AppendLine("   if (SelValue == 1 && (document.getElementById('" + this._DdEnbaleAccessToPrivate.ClientID + "__DdEnbaleAccessToPrivate_DdValue').selectedIndex == 1))");
                sb.AppendLine("   {");
                sb.AppendLine("document.getElementById('" + this._DdGoogleCloudJobConversion.ClientID + "').disabled = false;");
                sb.AppendLine("document.getElementById('" + this._DdGoogleCloudJobConversion.ClientID + "').disabled = false;");
                sb.AppendLine("document.getElementById('" + this._DdGoogleCloudJobConversion.ControlID + "').disabled = false;");
                sb.AppendLine("   }");
                sb.AppendLine("   else");
                sb.AppendLine("   {");
                sb.AppendLine("document.getElementById('" + this._DdGoogleCloudJobConversion.ClientID + "').disabled = true;");
                sb.AppendLine("document.getElementById('" + this._DdGoogleCloudJobConversion.ClientID + "').disabled = true;");
                sb.AppendLine("document.getElementById('" + this._DdGoogleCloudJobConversion.ControlID + "').disabled = true;");
                sb.AppendLine("   }");
            }
            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

        /// <summary>
        /// Mirror of OnGoogleCloudPrintChanged. Job conversion is enabled only when private access
        /// is selected and the cloud-print dropdown is at selectedIndex 1, and only in DeviceEdit.
        /// </summary>
        private string OnAccessToPrivateChanged()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();


            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function OnAccessToPrivateChanged(ctrl)");
            sb.AppendLine("{");
            sb.AppendLine("var index  = ctrl.selectedIndex;");
            sb.AppendLine("var SelValue = ctrl.options[index].value;");
            if (this.ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit)
            {
                sb.AppendLine("   if (SelValue == 1 && (document.getElementById('" + this._DdGoogleCloudPrintEnabled.ClientID + "__DdGoogleCloudPrintEnabled_DdValue').selectedIndex == 1))");
                sb.AppendLine("   {");
                sb.AppendLine("document.getElementById('" + this._DdGoogleCloudJobConversion.ClientID + "').disabled = false;");
                sb.AppendLine("document.getElementById('" + this._DdGoogleCloudJobConversion.ClientID + "').disabled = false;");
                sb.AppendLine("document.getElementById('" + this._DdGoogleCloudJobConversion.ControlID + "').disabled = false;");
                sb.AppendLine("   }");
                sb.AppendLine("   else");
                sb.AppendLine("   {");
                sb.AppendLine("document.getElementById('" + this._DdGoogleCloudJobConversion.ClientID + "').disabled = true;");
                sb.AppendLine("document.getElementById('" + this._DdGoogleCloudJobConversion.ClientID + "').disabled = true;");
                sb.AppendLine("document.getElementById('" + this._DdGoogleCloudJobConversion.ControlID + "').disabled = true;");
                sb.AppendLine("   }");
            }
            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }

    }
}
