using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;
using System.Drawing;


namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// Adds no members. All behaviour comes from GTopNavBar_SubMenu; this type supplies its own
	/// markup tag and toolbox bitmap.
	/// </summary>
	[
	ToolboxData("<{0}:StyledButton_SubMenu runat=server></{0}:StyledButton_SubMenu>"),
	DefaultProperty("ID"),			
	ParseChildren(false),
	ToolboxBitmap(typeof(IconFinder), IconFinder.RootPath + "StyledButton_SubMenu.bmp")
	]
	public class StyledButton_SubMenu : GTopNavBar_SubMenu
	{

		#region Constructor 

		public StyledButton_SubMenu()
			: base()
		{
		}
		#endregion

		#region Overrides

		#endregion


	}

}
