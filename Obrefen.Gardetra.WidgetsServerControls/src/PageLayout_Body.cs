namespace Obrefen.Gardetra.WidgetsServerControls
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI;
	using System.ComponentModel;

	/// <summary>
	/// The Body Layout Control 
	/// </summary>
	[ToolboxData("<{0}:PageLayout_Body runat=server></{0}:PageLayout_Body>")]
	[ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.PageLayout_Body.bmp")]
	[DefaultProperty("ID")]
	[ParseChildren(false)]	// For design-time support
	public class PageLayout_Body : WidgetWithSkin
	{
		/// <summary>
		/// Whether Padding is enabled
		/// </summary>
		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue(true)]
		[Description("Whether Padding is enabled.")]
		public virtual bool PaddingEnabled
		{
			get
			{
				// A missing ViewState entry means the value was never set, so padding defaults to
				// on, matching DefaultValue.
				Object o = ViewState["PaddingEnabled"];
				return (o == null ? true : (bool)o);
			}
			set
			{
				ViewState["PaddingEnabled"] = value;
			}
		}

		private void RenderBodyWidth(HtmlTextWriter writer)
		{
			// The cast relies on CheckParentsAndChildren having run first in Render. An empty Unit
			// writes no width attribute at all.
			if (!((PageLayout)Parent).Width.IsEmpty)
			{
				writer.Write(" width=\"");
				writer.Write(((PageLayout)Parent).Width);
				writer.Write("\"");
			}
		}
		private void RenderBodyHeight(HtmlTextWriter writer)
		{
			if (!((PageLayout)Parent).Height.IsEmpty)
			{
				writer.Write(" height=\"");
				writer.Write(((PageLayout)Parent).Height);
				writer.Write("\"");
			}
		}

		/// <summary>
		/// Render Method.
		/// </summary>
		/// <param name="writer">HtmlTextWriter.</param>
		protected override void Render(HtmlTextWriter writer)
		{
			// This runs before any output, so a wrong parent throws with nothing written and the
			// PageLayout casts below cannot fail.
			CheckParentsAndChildren();
			if (HtmlComments)
			{
				writer.Write("\r\n<!-- =======================\r\n\t [[[Layout]]] Body Start\r\n\t ======================= -->");
			}
			RenderContent(writer);
			if (HtmlComments)
			{
				writer.Write("\r\n<!-- =====================\r\n\t [[[Layout]]] Body End\r\n\t ===================== -->\r\n");
			}
		}
		/// <summary>
		/// Check the Parents and Children
		/// </summary>
		private void CheckParentsAndChildren()
		{
			if (!(Parent is PageLayout))
				throw new ApplicationException("PageLayout_Body (" + ClientID + ") must have PageLayout parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}
		private void RenderContent(HtmlTextWriter writer)
		{
			// Only a row is written here; this control never opens the surrounding table element.
			writer.Write(@"<tr><td");
			if (PaddingEnabled) writer.Write(@" class=""bodyContent""");
			writer.Write(@" valign=""top""");
			RenderBodyWidth(writer);
			RenderBodyHeight(writer);
			writer.Write(@">");
			RenderChildren(writer);
			writer.Write("</td></tr>\r\n");
		}
	} // class
}
