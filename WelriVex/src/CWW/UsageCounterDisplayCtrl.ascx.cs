using System;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// A wrapper around the usage counter control, with no logic of its own.
    /// </summary>
    public class Devices_DisplayDevice_Device_UsageCounters_UsageCounterDisplayCtrl : System.Web.UI.UserControl
    {
        protected Obrefen.CWW.Devices_DisplayDevice_Device_UsageCounters_UsageCounterCtrl UsageCounterCtrl1;
        protected void Page_Load(object sender, EventArgs e)
	    {
		    
	    }
    }
}
