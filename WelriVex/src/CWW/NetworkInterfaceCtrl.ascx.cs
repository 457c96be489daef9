using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;


namespace Obrefen.CWW
{
    /// <summary>
    /// Grid of the device's network interfaces, hidden for LPR and IPP device types.
    /// </summary>
    public class Devices_DisplayDevice_Device_Information_NetworkInterfaceCtrl : CWWConfigSetBaseCtrl
    {
        protected BoundBox boxNIC;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected GridView _GridNetworkInterface;

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // The codes 8 and 3 are matched per the inline tags. For those types the whole control
            // is hidden rather than showing an empty grid.
            if (SmartConfigSet.Device.p_type != 8 /*NT_LPR*/ &&
                SmartConfigSet.Device.p_type != 3 /*NT_IPP*/)
            {
                _GridNetworkInterface.EmptyDataText = this.genErrorText(this.getString("SDE_NETWORK_INTERFACE_INFORMATION"), Obrefen.CWW.CWWLib.IconType.Warning);

                // Markup header texts are string keys and are replaced with localized text on each
                // render.
                foreach (System.Web.UI.WebControls.DataControlField col in this._GridNetworkInterface.Columns)
                {
                    // to localize
                    col.HeaderText = this.getString(col.HeaderText);
                }

                // Calls base PreRender a second time for this control.
                base.OnPreRender(e);
                this._GridNetworkInterface.DataSource = SmartConfigSet.SmartDeviceInfo.NetworkInterfaceList;
                this._GridNetworkInterface.DataBind();
            }
            else
                this.Visible = false;
        }

    }
}
