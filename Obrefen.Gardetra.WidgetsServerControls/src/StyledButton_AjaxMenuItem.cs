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
	ToolboxData("<{0}:StyledButton_AjaxMenuItem runat=server></{0}:StyledButton_AjaxMenuItem>"),
	ParseChildren(false),
	DefaultProperty("Text"),
	ToolboxBitmap(typeof(IconFinder), IconFinder.RootPath + "StyledButton_AjaxMenuItem.bmp")
	]
	public class StyledButton_AjaxMenuItem : GTopNavBar_AjaxMenuItem
	{

		#region Constructors
		public StyledButton_AjaxMenuItem()
			: base()
		{
        }

        
        /// <summary>
        /// The text is passed unchanged to the GTopNavBar_AjaxMenuItem constructor. The class
        /// itself adds no members of its own.
        /// </summary>
        public StyledButton_AjaxMenuItem(string text)
            : base(text )
        {
        }

		#endregion

	}

}
