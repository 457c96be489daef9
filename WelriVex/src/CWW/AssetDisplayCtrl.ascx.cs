using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib.ConfigurationSet;

namespace Obrefen.CWW
{
    public class Devices_DisplayDevice_Device_Asset_AssetDisplayCtrl : CWWConfigSetBaseCtrl
    {
        protected TopNavPanel NavMain;
        protected TopNavPanel_Item _NavPrinterInfo;
        protected TopNavPanel_Item _NavUsageCounters;
        protected TopNavPanel_Item _NavPrintControls;
        protected TopNavPanel_Item _NavEIP;
        protected TopNavPanel_Item _NavCustomProperties;
        protected System.Web.UI.WebControls.PlaceHolder _AssetPlaceHolder;

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // The Print Controls tab exists only for CWWPro; the EIP tab stays visible but is
            // disabled when the device at this IP is not EIP-capable.
            _NavPrintControls.Visible = GS.CWWPro;
            _NavEIP.Enabled = CWWLib.ConfigurationSet.Asset.EIP.IsCapable(SmartConfigSet.Device.p_ipAddress, this.mCommunicationSystem);

            // Only the first tab is also matched by server ID, which lets it act as the default
            // selection. The other tabs load only when their ClientID matches, and at most one
            // child control is loaded per request.
            if (NavMain.SelectedItemId == _NavPrinterInfo.ClientID ||
                NavMain.SelectedItemId == _NavPrinterInfo.ID)
            {
                _AssetPlaceHolder.Controls.Add(this.LoadControl(this.Page.ResolveUrl("~/Devices/ConfigSets/Asset/PrinterInfoCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavUsageCounters.ClientID)
            {
                _AssetPlaceHolder.Controls.Add(this.LoadControl(this.Page.ResolveUrl("~/Devices/ConfigSets/Asset/UsageStatisticCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavPrintControls.ClientID)
            {
                _AssetPlaceHolder.Controls.Add(this.LoadControl(this.Page.ResolveUrl("~/Devices/ConfigSets/Asset/PrintControlsCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavEIP.ClientID)
            {
                _AssetPlaceHolder.Controls.Add(this.LoadControl(this.Page.ResolveUrl("~/Devices/ConfigSets/Asset/EIPCtrl.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavCustomProperties.ClientID)
            {
                _AssetPlaceHolder.Controls.Add(this.LoadControl(this.Page.ResolveUrl("~/Devices/ConfigSets/Asset/CustomPropsCtrl.ascx")));
            }
        }
    }
}
