using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	///<summary>
	///PageLayout - NavBar Control. (Widget)
	///<para>Do NOT use with MemberName because it will turn of ID rendering broking javascript lookups.</para>
	///</summary>
	[
		DefaultProperty("ID"),
		ParseChildren(false),
		ToolboxData("<{0}:PageLayout_NavBar runat=server></{0}:PageLayout_NavBar>"),
		ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.PageLayout_NavBar.bmp")
	]
	public class PageLayout_NavBar : WidgetWithSkin
	{
		/// <summary>Render this control to the output writer if Visible.</summary>
		protected override void Render(HtmlTextWriter writer)
		{
			if (!Visible) return;
			// This throws before any output when the parent is not a PageLayout.
			CheckParentsAndChildren();
			if (HtmlComments)
			{
				writer.Write("\r\n"+"<!-- ==========================\r\n\t [[[Layout]]] Nav Bar Start\r\n\t ========================== -->");
			}
			RenderContent(writer);
			if (HtmlComments)
			{
				writer.Write("\r\n"+"<!-- ========================\r\n\t [[[Layout]]] Nav Bar End\r\n\t ======================== -->\r\n");
			}
		}

		private void CheckParentsAndChildren()
		{
			if (!(Parent is PageLayout)) throw new System.ApplicationException("PageLayout_NavBar ("+ClientID+") must have PageLayout parent. Currently has "+Parent.GetType()+" ("+Parent.ClientID+").");
		}
		private void RenderContent(HtmlTextWriter writer)
		{
			// The output is a table row with the id on the cell, so it only makes valid markup
			// where a row is allowed. The parent check enforces the PageLayout type only, not
			// where the row lands.
			writer.Write("\r\n<tr><td");
			RenderUtils.RenderId(writer, this);
			writer.Write(">\r\n");
			RenderChildren(writer);
			writer.Write("\r\n</td></tr>\r\n");
		}
	}
}
