using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.VELVELIN
{
    public partial class Devices_DisplayDevice_DeviceImageCtrl : CWW.CWWConfigSetBaseCtrl
    {

        /// <summary>
        /// Event Handler for the PreRender event.
        /// </summary>
        override protected void OnPreRender(EventArgs e)
        {
            // Registering through ScriptManager when one is on the page keeps the script working
            // after partial postbacks. Without one, the script goes through ClientScript. In both
            // cases the key "GetDeviceImage" registers it only once per request.
            base.OnPreRender(e);
            String strJavascript = GetJavascript();

            if (ScriptManager.GetCurrent(Page) != null)
                ScriptManager.RegisterStartupScript(this, typeof(string), "GetDeviceImage",
                                            strJavascript, false);
            else
                Page.ClientScript.RegisterStartupScript(this.GetType(), "GetDeviceImage", strJavascript);

        }

        private string GetJavascript()
        {
            StringBuilder sbJavascript = new StringBuilder();
           
            string strManufacturer = new ManufacturerDB(GS.Dsn).getManufacturerName(this.SmartConfigSet.Device.p_manufacturerID);

            sbJavascript.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            // Every value is JavaScript-string-encoded, because each is placed inside single
            // quotes in the script. The call runs at startup, so the image loads after the page
            // has opened.
            sbJavascript.AppendFormat(
                "Obrefen.CWW.ClientWebService.GetDeviceImage('{0}','{1}','{2}','{3}','{4}',false,GetDeviceImageCallback,null);"
                , HttpUtility.JavaScriptStringEncode(this.SmartConfigSet.Device.p_ipAddress.ToString())
                , HttpUtility.JavaScriptStringEncode(this.SmartConfigSet.Device.p_dnsName.ToString())
                , HttpUtility.JavaScriptStringEncode(strManufacturer)
                , HttpUtility.JavaScriptStringEncode(this.SmartConfigSet.Device.p_model.ToString())
                , HttpUtility.JavaScriptStringEncode(this.SmartConfigSet.Device.p_sysObjectID.ToString()));

            // The callback is a function declaration, so it is hoisted and can be named in the
            // call above it within the same script block. The callback result is inserted as HTML
            // into the div.
            sbJavascript.AppendLine("function GetDeviceImageCallback(result)  {");
            sbJavascript.AppendLine("     document.getElementById('" + _DeviceImageDiv.ClientID
                                    + "').innerHTML = result; }");
            // ImageError clears the div. It is defined here so that markup returned by the service
            // can call it.
            sbJavascript.AppendLine("function ImageError()  {");
            sbJavascript.AppendLine("     document.getElementById('" + _DeviceImageDiv.ClientID
                                    + "').innerHTML = ''; }");

            sbJavascript.AppendLine("</script>");

            return sbJavascript.ToString();
        }

    } // end of class
}
