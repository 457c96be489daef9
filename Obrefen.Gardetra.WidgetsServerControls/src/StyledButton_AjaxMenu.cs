using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;
using System.Drawing;


namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// Adds no members. All behaviour comes from GTopNavBar_AjaxMenu; this type supplies its own
	/// markup tag and toolbox bitmap.
	/// </summary>
	[
	ToolboxData("<{0}:StyledButton_AjaxMenu runat=server></{0}:StyledButton_AjaxMenu>"),
	DefaultProperty("ID"),			
	ParseChildren(false),
	ToolboxBitmap(typeof(IconFinder), IconFinder.RootPath + "StyledButton_AjaxMenu.bmp")
	]
	public class StyledButton_AjaxMenu : GTopNavBar_AjaxMenu
	{

		#region Constructor 

		public StyledButton_AjaxMenu()
			: base()
		{
		}
		#endregion

		#region Overrides

		#endregion


	}

}
