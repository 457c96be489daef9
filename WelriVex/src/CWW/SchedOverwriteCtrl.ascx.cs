using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Obrefen.CWW
{
	/// <summary>
	/// Code-behind with no logic; the markup alone drives this control.
	/// </summary>
	public class Devices_ConfigSets_Security_DiskOverwrite_SchedOverwriteCtrl : System.Web.UI.UserControl
	{
		protected void Page_Load(object sender, EventArgs e)
		{

		}
	}
}
