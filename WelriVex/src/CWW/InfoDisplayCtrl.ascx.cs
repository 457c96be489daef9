/*
 * Groups six device-information child controls under one user control, declaring each as a
 * protected field so that ASP.NET can bind it by ID to the matching control in the markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Holds the device information sub-controls, including the multinational control from config
    /// sets; it has no logic of its own.
    /// </summary>
    public class Devices_DisplayDevice_Device_Information_InfoDisplayCtrl : System.Web.UI.UserControl
    {
        protected Obrefen.CWW.Devices_DisplayDevice_Device_Information_DeviceInfoCtrl DeviceInfoCtrl1;
        /// <summary>
        /// The capability and useful-reference controls come from the Obrefen.VELVELIN namespace,
        /// while the other four fields use Obrefen.CWW types.
        /// </summary>
        protected Obrefen.VELVELIN.Devices_DisplayDevice_Device_Information_CapabilityCtrl CapabilityCtrl1;
        protected Obrefen.CWW.Devices_ConfigSets_Default_MultinationalCtrl MultinationalCtrl1;
        protected Obrefen.VELVELIN.Devices_DisplayDevice_Device_Information_UsefulRefCtrl UsefulRefCtrl1;
        protected Obrefen.CWW.Devices_DisplayDevice_Device_Information_ServiceSupportedCtrl ServiceSupportedCtrl1;
        protected Obrefen.CWW.Devices_DisplayDevice_Device_Information_PeripheralsCtrl PeripheralsCtrl1;
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
