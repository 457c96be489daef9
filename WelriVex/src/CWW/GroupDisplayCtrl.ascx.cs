using System;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Obrefen.CWW
{
    public class Devices_DisplayDevice_Group_GroupDisplayCtrl : System.Web.UI.UserControl
    {
        protected Obrefen.CWW.Devices_DisplayDevice_Group_GroupMembershipCtrl GroupMembershipCtrl1;
        protected void Page_Load(object sender, EventArgs e)
	    {
		    // Group membership changes often, so the page must not be cached and is marked as
		    // already expired.
		    Response.Cache.SetCacheability(HttpCacheability.NoCache);
		    Response.Cache.SetExpires(DateTime.Now);
	    }
    }
}
