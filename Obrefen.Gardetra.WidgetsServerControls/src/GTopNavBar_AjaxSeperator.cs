using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Drawing;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	[
	DefaultProperty("ID"),
	ToolboxData("<{0}:GTopNavBar_AjaxSeperator runat=server></{0}:GTopNavBar_AjaxSeperator>"),
	ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.GTopNavBar_AjaxSeperator.bmp"),
	ParseChildren(false)
	]
	public class GTopNavBar_AjaxSeperator : WidgetWithSkin
	{
		/// <summary>
		/// No child controls are allowed; ASP.NET's EmptyControlCollection throws if one is added.
		/// </summary>
		protected override ControlCollection CreateControlCollection()
		{
			return new EmptyControlCollection(this);
		}

		protected override void Render(HtmlTextWriter writer)
		{
			if (!Visible) return;
			
			CheckParentsAndChildren();
			RenderSeperator(writer);
		}

		private void CheckParentsAndChildren() {
			// Checked at render time, so a misplaced separator stops the whole page render with
			// this exception.
			if ((Parent is GTopNavBar_AjaxMenu) == false && (Parent is GTopNavBar_AjaxSubMenu) == false)
				throw new ApplicationException("GTopNavBar_AjaxSeperator (" + ClientID + ") must have GTopNavBar_AjaxMenu or GTopNavBar_AjaxSubMenu as parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}

		private void RenderSeperator(HtmlTextWriter writer) {
			// Writes a bare table row, so the output is valid only inside the parent menu's table
			// body.
			writer.Write("\r\n\t\t\t<tr>\r\n\t\t\t\t<td class=\"Menus_Item_Sep\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"1px\" height=\"1px\" border=\"0\"/></td>\r\n\t\t\t</tr>\r\n");
		}
	}
}
