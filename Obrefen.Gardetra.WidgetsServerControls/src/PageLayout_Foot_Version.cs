namespace Obrefen.Gardetra.WidgetsServerControls
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI;
	using System.ComponentModel;

	/// <summary>
	/// The Page Foot Version Layout Control (Appears in the Footer)
	/// </summary>
	[ToolboxData("<{0}:PageLayout_Foot_Version runat=server></{0}:PageLayout_Foot_Version>")]
	[ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.PageLayout_Foot_Version.bmp")]
	[DefaultProperty("Text")]
	[ParseChildren(false)]	// For design-time support
	public class PageLayout_Foot_Version : WidgetWithSkin_Text
	{
		/// <summary>
		/// Don't show Tooltip
		/// </summary>
		[Browsable(false)]       
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private string ToolTip
		{
			get
			{
				return null;
			}
			set
			{
				;
			}
		}
		/// <summary>
		/// Don't allow LocalizeToolTip
		/// </summary>
		[Browsable(false)]       
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private bool? LocalizeToolTip
		{
			get
			{
				return true;
			}
			set
			{
				;
			}
		}

		/// <summary>
		/// Render Method.
		/// </summary>
		/// <param name="writer">HtmlTextWriter.</param>
		protected override void Render(HtmlTextWriter writer)
		{
			// A hidden version writes nothing, not even the HTML comments.
			if (!Visible)  return;
			// The parent check also guards the PageLayout_Foot casts in RenderContent.
			CheckParentsAndChildren();
			if (HtmlComments)
			{
				writer.Write("\r\n<!-- ===============================\r\n\t [[[Layout]]] Foot Version Start\r\n\t =============================== -->");
			}
			RenderContent(writer);
			if (HtmlComments)
			{
				writer.Write("\r\n<!-- =============================\r\n\t [[[Layout]]] Foot Version End\r\n\t ============================= -->\r\n");
			}
		}
		/// <summary>
		/// Check the Parents and Children
		/// </summary>
		private void CheckParentsAndChildren()
		{
			if (!(Parent is PageLayout_Foot))
				throw new ApplicationException("PageLayout_Foot_Version (" + ClientID + ") must have PageLayout_Foot parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}
		private void RenderContent(HtmlTextWriter writer)
		{
			// With neither text nor children nothing is written, so no empty parentheses appear.
			if ((Text != null && Text.Length > 0) || HasControls())
			{
				if (((PageLayout_Foot)Parent).CenteredFooter)
				{
					writer.Write(@"<span class=""tinyReg");
					if (Internal_RegionDark(PageRegionType.PageFooter)) writer.Write(" BgDark");
					writer.Write(@""">");
					writer.Write(" (");
					writer.Write(@"</span>");
				}	
				writer.Write(@"<span class=""tinyReg");
				if (Internal_RegionDark(PageRegionType.PageFooter)) writer.Write(" BgDark");
				writer.Write(@""">");
				RenderText(writer);
				// The dash appears only when both text and children exist. For example, Text "v2"
				// with one child gives "(v2 - child)" in a centered footer.
				if (Text != null && Text.Length > 0 && HasControls()) writer.Write(" - ");
				writer.Write(@"</span>");
				RenderChildren(writer);
				if (((PageLayout_Foot)Parent).CenteredFooter)
				{
					writer.Write(@"<span class=""tinyReg");
					if (Internal_RegionDark(PageRegionType.PageFooter)) writer.Write(" BgDark");
					writer.Write(@""">");
					writer.Write(")");
					writer.Write(@"</span>");
				}	
			}
		}
	} // class 
}
