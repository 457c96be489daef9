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
    /// Panel for allowing scans from mobile printing services and choosing the authentication those
    /// scans require.
    /// </summary>
    public class Devices_ConfigSets_Protocol_OtherNetwork_MopriaAirprintCtrl : CWWConfigSetBaseCtrl
    {

        public BoundBox boxMopriaAirprint;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;

        protected System.Web.UI.WebControls.Table MOPRIAAIRPRINTTable;
        protected Controls.ConfigSetItemCtrl _DdAllowScanningFromMopriaAirprint;
        protected Controls.ConfigSetItemCtrl _DdRequireAuthenticationforScanning;
        protected BoundBox_Foot BoundBox_Foot1;
        protected BoundBox_Foot_Note BoundBox_Foot_Note5;
        protected BoundBox_Foot_Note BoundBox_Foot_Note6;
        protected BoundBox_Foot_Note BoundBox_Foot_Note1;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // The items carry the stored codes 0, 1, 4 and 5, not list positions. GetValues parses
            // the selected value with int.Parse, so new items need a numeric value.
            this._DdRequireAuthenticationforScanning.AddItem(new ListItem("SDE_OFF", 0.ToString()), true);
            this._DdRequireAuthenticationforScanning.AddItem(new ListItem("SDE_HTTP_BASIC_VALIDATE", 1.ToString()), true);
            this._DdRequireAuthenticationforScanning.AddItem(new ListItem("SDE_HTTP_BASIC_VALIDATE1", 4.ToString()), true);
            this._DdRequireAuthenticationforScanning.AddItem(new ListItem("SDE_HTTP_DIGEST", 5.ToString()), true);
            // Authentication is registered as a dependent child of the allow-scanning item, with
            // "0" as the parent's test value.
            _DdAllowScanningFromMopriaAirprint.ControlTestValue = "0";
            _DdAllowScanningFromMopriaAirprint.DependChildCtrls.Add(this._DdRequireAuthenticationforScanning);

        }

        protected override void OnPreRender(EventArgs e)
        {

            base.OnPreRender(e);

        }

        /// <summary>
        /// The stored authentication code is converted to a string to select the matching item.
        /// </summary>
        public override void SetValues()
        {
            this._DdAllowScanningFromMopriaAirprint.IsEnabled = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).AllowScanningfromMopriaAirprintEnabled;
            this._DdAllowScanningFromMopriaAirprint.BoolValue = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).AllowScanningfromMopriaAirprintValue;
            this._DdRequireAuthenticationforScanning.IsEnabled = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).RequireAuthenticationforScanningEnabled;
            this._DdRequireAuthenticationforScanning.Value = ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).RequireAuthenticationforScanningValue.ToString();

            AddToSummaryCollection(_DdAllowScanningFromMopriaAirprint, true);
            AddToSummaryCollection(_DdRequireAuthenticationforScanning, true);

            base.SetValues();
        }

        /// <summary>
        /// Unlike cloud printing, all four settings are written back unconditionally in every mode.
        /// An empty selected value makes int.Parse throw FormatException.
        /// </summary>
        public override void GetValues()
        {
            AddToSummaryCollection(_DdAllowScanningFromMopriaAirprint, false);
            AddToSummaryCollection(_DdRequireAuthenticationforScanning, false);

            ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).AllowScanningfromMopriaAirprintEnabled = this._DdAllowScanningFromMopriaAirprint.IsEnabled;
            ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).AllowScanningfromMopriaAirprintValue = this._DdAllowScanningFromMopriaAirprint.BoolValue;
            ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).RequireAuthenticationforScanningEnabled = this._DdRequireAuthenticationforScanning.IsEnabled;
            ((CWWLib.ConfigurationSet.Protocol.OtherNetworkBase)this.SmartConfigSet.SmartProtocol.OtherNetwork).RequireAuthenticationforScanningValue = int.Parse(this._DdRequireAuthenticationforScanning.Value);

            base.GetValues();
        }

        public override bool HasErrors()
        {
            return base.HasErrors();
        }

    }
}
