using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.Controls;
using System.Text;

namespace WelriVex.Devices.ConfigSets.Security.SNMPAccess
{
    public class SNMPEnablementCtrl : CWWConfigSetBaseCtrl
    {
        protected BoundBox snmpEnablementBox;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected System.Web.UI.WebControls.Table Table1;
        protected System.Web.UI.WebControls.TableRow _SelectTable;
        protected System.Web.UI.WebControls.Table SnmpTable;
        protected ConfigSetItemCtrl ddlSNMPv1v2Enabled;
        protected ConfigSetItemCtrl ddlSNMPv3Enabled;

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

        protected override void OnPreRender(System.EventArgs e)
        {
        }

        #region Web Form Designer generated code
        /// <summary>
        /// The two dropdowns keep each other enabled in device edit mode: switching one to Disabled
        /// sets the other to Enabled in the browser, so both versions can never be disabled
        /// together there. The scripts are only a client-side rule.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            //Register the scripts that keep SNMPv3 enabled when SNMPv1/v2 is disabled and SNMPv1/v2 enabled when SNMPv3 is disabled
            if (ModeType == ModeType.DeviceEdit)
            {
                this.ddlSNMPv1v2Enabled.AddControlAttrib("onchange", "EnableDisableSNMPV3();");
                // The script key includes ClientID, so every instance of this control on a page
                // registers its own script.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToEnableDisableSNMPV3" + this.ClientID, this.EnableDisableSNMPV3(), false);

                this.ddlSNMPv3Enabled.AddControlAttrib("onchange", "EnableDisableSNMPV1V2();");
                ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToEnableDisableSNMPV1V2" + this.ClientID, this.EnableDisableSNMPV1V2(), false);

            }
        }

        #endregion



        #region public override methods

        public override void SetValues()
        {
            Obrefen.CWW.CWWLib.ConfigurationSet.SmartConfigSet smartConfigSet = this.SmartConfigSet;
            base.SetValues();
        }

        public override void GetValues()
        {
            base.GetValues();
        }

        /// <summary>
        /// Builds the script that forces SNMPv3 to Enabled when SNMPv1/v2 is set to Disabled. The
        /// dropdowns are compared using the integer values of enumConfigSetItemValue.
        /// </summary>
        private string EnableDisableSNMPV3()
        {
            StringBuilder sb = new StringBuilder();

            //Registers the JavaScript at the time of onchange event of the SNMPv1/v2 Enabled controls and enables the SNMPv3 setting when the SNMPv1/v2 Enabled control is set to 'Disabled'
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function EnableDisableSNMPV3(ctrl)");
            sb.AppendLine("{");
            sb.AppendLine("debugger;");
            sb.AppendLine("var allowprintaround = $get('" + this.ddlSNMPv1v2Enabled.DdValue.ClientID + "'); ");
            sb.AppendLine("if (allowprintaround.options[allowprintaround.selectedIndex].value == '" + ((int)(enumConfigSetItemValue.DISABLED)).ToString() + "') {");
            sb.AppendLine("document.getElementById('" + this.ddlSNMPv3Enabled.DdValue.ClientID + "').value = '" + ((int)(enumConfigSetItemValue.ENABLED)).ToString() + "'");
            sb.AppendLine("}}");
            sb.AppendLine("</script>");

            return sb.ToString();
        }

        /// <summary>
        /// The mirror of EnableDisableSNMPV3: it forces SNMPv1/v2 to Enabled when SNMPv3 is set to
        /// Disabled.
        /// </summary>
        private string EnableDisableSNMPV1V2()
        {
            StringBuilder sb = new StringBuilder();

            //Registers the JavaScript at the time of onchange event of the SNMPv3 Enabled controls and enables the SNMPv1/v2 setting when the SNMPv3 Enabled control is set to 'Disabled'
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function EnableDisableSNMPV1V2(ctrl)");
            sb.AppendLine("{");
            sb.AppendLine("debugger;");
            sb.AppendLine("var allowprintaround = $get('" + this.ddlSNMPv3Enabled.DdValue.ClientID + "'); ");
            sb.AppendLine("if (allowprintaround.options[allowprintaround.selectedIndex].value == '" + ((int)(enumConfigSetItemValue.DISABLED)).ToString() + "') {");
            sb.AppendLine("document.getElementById('" + this.ddlSNMPv1v2Enabled.DdValue.ClientID + "').value = '" + ((int)(enumConfigSetItemValue.ENABLED)).ToString() + "'");
            sb.AppendLine("}}");
            sb.AppendLine("</script>");

            return sb.ToString();
        }

        #endregion

    }

}
