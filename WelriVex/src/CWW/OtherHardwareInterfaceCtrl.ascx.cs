using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;


namespace Obrefen.CWW 
{
    public partial class Devices_DisplayDevice_Device_Information_OtherHardwareInterfaceCtrl : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// Hooks the row handler before any binding, so that every data row bound later in the page
        /// life cycle passes through it.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            _GridOtherHardware.RowDataBound += new GridViewRowEventHandler(_GridOtherHardware_RowDataBound);
        }

        /// <summary>
        /// Each cell is replaced with localized text; this relies on the grid having at least four
        /// columns in this order and on DataItem being an OtherHardwareInterface, or the cast
        /// throws.
        /// </summary>
        private void _GridOtherHardware_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            // Header, footer and empty-data rows have no DataItem and are skipped.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Cells[0].Text = this.getString((((CWWLib.ConfigurationSet.DeviceInfo.OtherHardwareInterface)(e.Row.DataItem))).Interface);
                e.Row.Cells[1].Text = this.getString((((CWWLib.ConfigurationSet.DeviceInfo.OtherHardwareInterface)(e.Row.DataItem))).Description);
                e.Row.Cells[2].Text = this.getString((((CWWLib.ConfigurationSet.DeviceInfo.OtherHardwareInterface)(e.Row.DataItem))).Parameters);
                e.Row.Cells[3].Text = this.getString((((CWWLib.ConfigurationSet.DeviceInfo.OtherHardwareInterface)(e.Row.DataItem))).Enabled);
            }
        }

        /// <summary>
        /// Lists the other hardware interfaces of the device, or hides the whole control for device
        /// types 8 and 3.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            if (SmartConfigSet.Device.p_type != 8
                && SmartConfigSet.Device.p_type != 3)
            {
                _GridOtherHardware.EmptyDataText = this.genErrorText(getString("SDE_HARDWARE_INTERFACE_INFORMATION"), IconType.WarningIcon);
                foreach (DataControlField Field in _GridOtherHardware.Columns)
                {
                    Field.HeaderText = this.getString(Field.HeaderText);
                }
                base.OnPreRender(e);
                _GridOtherHardware.DataSource = SmartConfigSet.SmartDeviceInfo.OtherHardwareInterfaceList;
                _GridOtherHardware.DataBind();
                // The footer notes show only when at least one row was bound; an empty list leaves
                // just the warning text.
                BoundBox_Foot1.Visible = _GridOtherHardware.Rows.Count > 0;
            }
            else
                this.Visible = false;
        }
    }
}    
