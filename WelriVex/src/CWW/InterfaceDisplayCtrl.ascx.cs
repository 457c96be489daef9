using System;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Groups the interface, print description, protocol and open port controls; all logic is in
    /// the children.
    /// </summary>
    public class Devices_DisplayDevice_Properties_Protocol_Interfaces_InterfaceDisplayCtrl : System.Web.UI.UserControl
    {
        protected Obrefen.CWW.Devices_DisplayDevice_Device_Information_NetworkInterfaceCtrl NetworkInterfaceCtrl1;
        protected Obrefen.CWW.Devices_DisplayDevice_Device_Information_OtherHardwareInterfaceCtrl OtherHardwareInterfaceCtrl1;
        protected Obrefen.CWW.Devices_DisplayDevice_Properties_Protocol_PrintDescriptionCtrl PrintDescriptionCtrl1;
        protected Obrefen.CWW.Devices_DisplayDevice_Properties_Protocol_PrintProtocolsCtrl PrintProtocolsCtrl1;
        protected Obrefen.CWW.Devices_DisplayDevice_Properties_Protocol_Interfaces_OpenPortsCtrl OpenPortsCtrl1;
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
