using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;
using System.Drawing;


namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// Adds no members. All behaviour comes from GTopNavBar_AjaxSubMenu; this type supplies its own
	/// markup tag and toolbox bitmap.
	/// </summary>
	[
	ToolboxData("<{0}:StyledButton_AjaxSubMenu runat=server></{0}:StyledButton_AjaxSubMenu>"),
	DefaultProperty("ID"),			
	ParseChildren(false),
	ToolboxBitmap(typeof(IconFinder), IconFinder.RootPath + "StyledButton_AjaxSubMenu.bmp")
	]
	public class StyledButton_AjaxSubMenu : GTopNavBar_AjaxSubMenu
	{

		#region Constructor 

		public StyledButton_AjaxSubMenu()
			: base()
		{
		}
		#endregion


	}

}
