using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using MimeZo.FeatureLicensing.Lib;

namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Protocol_IPNetwork_EthernetCtrl : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// Builds the fixed speed list once per request before values are loaded; the item order is
        /// the order shown in the dropdown.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Each item's value is the numeric code stored in EthernetRatedSpeedValue, so the
            // codes must stay as they are; text is a resource key. For example, choosing 100 Mbps
            // full duplex saves 8.
            _DdRatedSpeed.AddItem(new ListItem("SDE_AUTO", "1"), true);
            _DdRatedSpeed.AddItem(new ListItem("SDE_10_MBPS_FULLDUPLEX", "13"), true);
            _DdRatedSpeed.AddItem(new ListItem("SDE_10_MBPS_HALFDUPLEX", "12"), true);
            _DdRatedSpeed.AddItem(new ListItem("SDE_100_MBPS_FULLDUPLEX", "8"), true);
            _DdRatedSpeed.AddItem(new ListItem("SDE_100_MBPS_HALFDUPLEX", "7"), true);
            _DdRatedSpeed.AddItem(new ListItem("SDE_1_GBPS_FULLDUPLEX", "15"), true);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
        }

        public override void SetValues()
        {
            _DdRatedSpeed.IsEnabled = SmartConfigSet.SmartProtocol.IPNetwork.EthernetRatedSpeedEnabled;
            // A stored code with no matching item here has no entry to select.
            _DdRatedSpeed.Value = SmartConfigSet.SmartProtocol.IPNetwork.EthernetRatedSpeedValue.ToString();
            AddToSummaryCollection(_DdRatedSpeed, true, "", null);
            base.SetValues();
        }

        public override void GetValues()
        {
            AddToSummaryCollection(_DdRatedSpeed, false, "", null);

            SmartConfigSet.SmartProtocol.IPNetwork.EthernetRatedSpeedEnabled = _DdRatedSpeed.IsEnabled;
            // int.Parse throws if the dropdown value is not numeric; all items above carry integer
            // values.
            SmartConfigSet.SmartProtocol.IPNetwork.EthernetRatedSpeedValue = int.Parse(_DdRatedSpeed.Value);

            base.GetValues();
        }

        public override bool HasErrors()
        {

            return base.HasErrors();
        }
    }
}
