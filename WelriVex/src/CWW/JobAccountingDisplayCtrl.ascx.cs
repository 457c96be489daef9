using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    public class Devices_DisplayDevice_Properties_JobAccounting_JobAccountingDisplayCtrl : CWWConfigSetBaseCtrl
    {
        protected TopNavPanel NavMain;
        protected TopNavPanel_Item _NavJobAccountingOpts;
        protected TopNavPanel_Item _NavJobValidateOpts;
        protected System.Web.UI.WebControls.PlaceHolder _JobAccountingPlaceHolder;

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // Disable this tab if JBA is not capable.
            Obrefen.CWW.CWWLib.Device device = new Obrefen.CWW.CWWLib.Device(this.GS);
            Obrefen.CWW.CWWLib.Objects.Accounting.DeviceAccountingConf devAcctConf = new Obrefen.CWW.CWWLib.DeviceAccountingConfDB(this.Dsn).GetDeviceAccountingConfByPrinterID(this.PrinterID);
            // Job validation options stay visible but are disabled unless the device's accounting
            // configuration is JBA-capable.
            _NavJobValidateOpts.Enabled = CWWLib.ConfigurationSet.JobAccounting.DbaUtil.IsJbaCapable(devAcctConf);

            // Job accounting options are also matched by server ID so they can be the default tab;
            // validation options need a ClientID match.
            if (NavMain.SelectedItemId == _NavJobAccountingOpts.ClientID ||
                NavMain.SelectedItemId == _NavJobAccountingOpts.ID)
            {
                _JobAccountingPlaceHolder.Controls.Add(this.LoadControl(this.Page.ResolveUrl("~/Devices/DisplayDevice/Properties/JobAccounting/JobAccountOptsDisplay.ascx")));
            }
            else if (NavMain.SelectedItemId == _NavJobValidateOpts.ClientID)
            {
                _JobAccountingPlaceHolder.Controls.Add(this.LoadControl(this.Page.ResolveUrl("~/Devices/DisplayDevice/Properties/JobAccounting/JobValidationOptsDisplay.ascx")));
            }
        }
    }
}
