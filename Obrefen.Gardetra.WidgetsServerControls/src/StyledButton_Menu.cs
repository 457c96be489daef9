using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;
using System.Drawing;


namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// Adds no members. All behaviour comes from GTopNavBar_Menu; this type supplies its own markup
	/// tag and toolbox bitmap.
	/// </summary>
	[
	ToolboxData("<{0}:StyledButton_Menu runat=server></{0}:StyledButton_Menu>"),
	DefaultProperty("ID"),			
	ParseChildren(false),
	ToolboxBitmap(typeof(IconFinder), IconFinder.RootPath + "StyledButton_Menu.bmp")
	]
	public class StyledButton_Menu : GTopNavBar_Menu
	{

		#region Constructor 

		public StyledButton_Menu()
			: base()
		{
		}
		#endregion

		#region Overrides

		#endregion


	}

}
