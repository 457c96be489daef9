using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using Obrefen.Gardetra.WidgetsServerControls;

public class Devices_DisplayDevice_Device_PowerUsage_PowerUsageDisplayCtrl : UserControl
{
    protected Devices_DisplayDevice_Device_PowerUsage_PowerUsageCtrl PowerUsageCtrl1;

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
