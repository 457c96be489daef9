using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    public partial class Devices_DisplayDevice_Device_Information_ServiceSupportedCtrl : CWWConfigSetBaseCtrl
    {
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // IPAD and SCANNER devices have no service list, so the whole control is hidden for
            // them.
            if ((SmartConfigSet.Device.p_type != (int)PrinterType.IPAD) && (SmartConfigSet.Device.p_type != (int)PrinterType.SCANNER))
            {

                _GridServicesSupported.EmptyDataText = genErrorText(getString("SDE_NO_SERVICES_DETECTED"), IconType.Information);

                foreach (System.Web.UI.WebControls.DataControlField myDataColumn in _GridServicesSupported.Columns)
                {
                    // Header text in the markup holds resource keys. Translating them on every
                    // render assumes the header is reset from the markup for each request;
                    // otherwise an already translated header would be looked up again.
                    myDataColumn.HeaderText = getString(myDataColumn.HeaderText);
                }
                // base.OnPreRender runs a second time here, so whatever the base does in PreRender
                // happens twice for this control.
                base.OnPreRender(e);

                _GridServicesSupported.DataSource = SmartConfigSet.SmartDeviceInfo.ServiceSupportedList;

                _GridServicesSupported.DataBind();
            }
            else
            {
                this.Visible = false;
            }
        }
    }
}
