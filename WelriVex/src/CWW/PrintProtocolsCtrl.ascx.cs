using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;


namespace Obrefen.CWW 
{
    public partial class Devices_DisplayDevice_Properties_Protocol_PrintProtocolsCtrl : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// Registers the row handler early so that it runs for every data row bound in OnPreRender.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            _GridPrintProtocol.RowDataBound += new GridViewRowEventHandler(_GridPrintProtocol_RowDataBound);
        }

        /// <summary>
        /// Turns the Enabled flag into a localized yes or no; the fourth column must be the enabled
        /// column, and the DataItem must be a PrintProtocol.
        /// </summary>
        private void _GridPrintProtocol_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            // Only data rows carry a DataItem to cast.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Cells[3].Text = (((CWWLib.ConfigurationSet.DeviceInfo.PrintProtocol)(e.Row.DataItem)).Enabled ? getString("SDE_YES") : getString("SDE_NO"));
            }
        }

        /// <summary>
        /// Lists the print protocols of the device, or hides the control for device types 8 and 3.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            if (SmartConfigSet.Device.p_type != 8 &&
                SmartConfigSet.Device.p_type != 3 )
            {
                _GridPrintProtocol.EmptyDataText = genErrorText(getString("SDE_NO_PRINT_DESCRIPTION"), IconType.WarningIcon);
                foreach (DataControlField Field in _GridPrintProtocol.Columns)
                {
                    Field.HeaderText = this.getString(Field.HeaderText);
                }
                base.OnPreRender(e);
                _GridPrintProtocol.DataSource = SmartConfigSet.SmartDeviceInfo.PrintProtocolList;
                _GridPrintProtocol.DataBind();
            }
            else
                this.Visible = false;
         }
    }
}    
