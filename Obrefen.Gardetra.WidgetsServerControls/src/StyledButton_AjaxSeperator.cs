using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;
using System.Drawing;


namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// Adds no members. All behaviour comes from GTopNavBar_AjaxSeperator; this type supplies its
	/// own markup tag and toolbox bitmap.
	/// </summary>
	[
	ToolboxData("<{0}:StyledButton_AjaxSeperator runat=server></{0}:StyledButton_AjaxSeperator>"),
	DefaultProperty("ID"),			
	ParseChildren(false),
	ToolboxBitmap(typeof(IconFinder), IconFinder.RootPath + "StyledButton_AjaxSeperator.bmp")
	]
	public class StyledButton_AjaxSeperator : GTopNavBar_AjaxSeperator
	{
		#region Constructors
		public StyledButton_AjaxSeperator()
			: base()
		{
		}

        #endregion
		 #region Overrides

		#endregion   

	}
}
