using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;
using System.Drawing;


namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// Adds no members. All behaviour comes from GTopNavBar_Seperator; this type supplies its own
	/// markup tag and toolbox bitmap.
	/// </summary>
	[
	ToolboxData("<{0}:StyledButton_Seperator runat=server></{0}:StyledButton_Seperator>"),
	DefaultProperty("ID"),			
	ParseChildren(false),
	ToolboxBitmap(typeof(IconFinder), IconFinder.RootPath + "StyledButton_Seperator.bmp")
	]
	public class StyledButton_Seperator : GTopNavBar_Seperator
	{
       
        #region Constructors
		public StyledButton_Seperator()
			: base()
		{ 
        }
	
		
        #endregion
		#region Overrides

		#endregion   

	}
}
