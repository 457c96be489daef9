/*
 * Hosts the device status page's child controls: status, alerts, audit check, device image and
 * front panel. On every load it marks the response as not cacheable and already expired, so the
 * browser requests the status again each time instead of reusing a stored copy.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using MimeZo.Logging;

namespace Obrefen.CWW
{
	/// <summary>
	///		Summary description for StatusDisplayCtrl.
	/// </summary>
	public class Devices_DisplayDevice_Device_Status_StatusDisplayCtrl : Obrefen.CWW.CWWBaseControl
	{
		protected Devices_DisplayDevice_Device_Status_DeviceStatusCtrl DeviceStatusCtrl1;
		protected Obrefen.CWW.Devices_DisplayDevice_Device_Status_AlertDetailsCtrl AlertDetailsCtrl1;
		protected Obrefen.CWW.Devices_DisplayDevice_Device_Status_AuditCheckCtrl AuditCheckCtrl1;
		protected Obrefen.CWW.Devices_DisplayDevice_DeviceImageCtrl DeviceDisplayImageCtrl1;
		protected Obrefen.CWW.Devices_DisplayDevice_Device_Status_FrontPanelDisplayCtrl FrontPanelDisplayCtrl1;

		protected void Page_Load(object sender, EventArgs e)
		{
			Response.Cache.SetCacheability(HttpCacheability.NoCache);
			Response.Cache.SetExpires(DateTime.Now);
		}
	}
}
