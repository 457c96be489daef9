using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;


namespace Obrefen.CWW 
{
    public partial class Devices_DisplayDevice_Properties_Protocol_PrintDescriptionCtrl : CWWConfigSetBaseCtrl
    {

        /// <summary>
        /// Lists the printer interpreters of the device, or hides the control for device types 8
        /// and 3.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            if (SmartConfigSet.Device.p_type != 8 &&
                SmartConfigSet.Device.p_type != 3  )
            {
                // Shown in place of the grid when the interpreter list binds no rows.
                _GridPrintDescription.EmptyDataText = genErrorText(getString("SDE_PROTOCOL_INFORMATION_NOT"), IconType.WarningIcon);
                foreach (DataControlField Field in _GridPrintDescription.Columns)
                {
                    Field.HeaderText = this.getString(Field.HeaderText);
                }
                base.OnPreRender(e);
                _GridPrintDescription.DataSource = SmartConfigSet.SmartDeviceInfo.PrinterInterpreterList;
                _GridPrintDescription.DataBind();
            }
            else
                this.Visible = false;
		}

    }
}    
