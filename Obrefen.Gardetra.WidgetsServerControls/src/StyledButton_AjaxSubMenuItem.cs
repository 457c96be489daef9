using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;
using System.Drawing;


namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// Season 2 Widget Toolbox
	/// </summary>
	[
	ToolboxData("<{0}:StyledButton_AjaxSubMenuItem runat=server></{0}:StyledButton_AjaxSubMenuItem>"),
	ParseChildren(false),
	DefaultProperty("Text"),
	ToolboxBitmap(typeof(IconFinder), IconFinder.RootPath + "StyledButton_AjaxSubMenuItem.bmp")
	]
	public class StyledButton_AjaxSubMenuItem : GTopNavBar_AjaxSubMenuItem
	{

		#region Constructors
		public StyledButton_AjaxSubMenuItem()
			: base()
		{
        }
        
        /// <summary>
        /// The text is passed unchanged to the GTopNavBar_AjaxSubMenuItem constructor. The class
        /// itself adds no members of its own.
        /// </summary>
        public StyledButton_AjaxSubMenuItem(string text)
            : base(text )
        {
        }

	

		#endregion

	}

}
