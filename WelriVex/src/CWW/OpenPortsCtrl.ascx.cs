using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;


namespace Obrefen.CWW 
{
    public partial class Devices_DisplayDevice_Properties_Protocol_Interfaces_OpenPortsCtrl : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// Shows the open port list of the current device; the whole control is hidden when the
        /// device type is 8 or 3.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            if (SmartConfigSet.Device.p_type != 8
                && SmartConfigSet.Device.p_type != 3)
            {
                // Header texts hold resource keys and are swapped for localized text on every
                // render; EmptyDataText is what shows when the port list binds no rows.
                _GridOpenPorts.EmptyDataText = this.genErrorText(getString("SDE_PORT_INFORMATION_NOT"), IconType.WarningIcon);
                foreach (DataControlField Field in _GridOpenPorts.Columns)
                {
                    Field.HeaderText = this.getString(Field.HeaderText);
                }
                base.OnPreRender(e);
                _GridOpenPorts.DataSource = SmartConfigSet.SmartDeviceInfo.OpenPortList;
                _GridOpenPorts.DataBind();
            }
            else
                this.Visible = false;
		}
    }
}    
