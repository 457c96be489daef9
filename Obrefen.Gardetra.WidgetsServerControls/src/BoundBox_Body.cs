/*
 * Renders the body of a BoundBox. It first confirms that it sits directly inside a BoundBox, then
 * writes its child controls unchanged, optionally wrapped in start and end HTML comments.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	[DefaultProperty("Text"), ParseChildren(false)]
	[ToolboxData("<{0}:BoundBox_Body runat=server></{0}:BoundBox_Body>")]
	[ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.BoundBox_Body.bmp")]
	public class BoundBox_Body : WidgetWithSkin
	{
		// *******************************************************************************
		// Render
		// *******************************************************************************
		protected override void Render(HtmlTextWriter writer)
		{
			// A hidden body returns before the parent check, so an invisible body never throws
			// even when it is misplaced.
			if (!Visible) return;
			CheckParentsAndChildren();
			
			RenderBox(writer);
		}

		// *******************************************************************************
		// Private methods
		// *******************************************************************************
		private void CheckParentsAndChildren()
		{
			if (!(Parent is BoundBox)) throw new System.ApplicationException("BoundBox_Body (" + ClientID + ") must have BoundBox parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}
		private void RenderBox(HtmlTextWriter writer)
		{
			// Only the markers depend on HtmlComments; the children are written as they are, with
			// no wrapping markup of their own.
			if (HtmlComments) writer.Write("<!-- Content Start -->");
			RenderChildren(writer);
			if (HtmlComments) writer.Write("<!-- Content End -->");
		}
	}
}
