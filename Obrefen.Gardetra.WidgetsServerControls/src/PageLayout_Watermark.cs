using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	///<summary>
	///PageLayout - Watermark Control. (Widget)
	///<para>Do NOT use with MemberName because it will turn of ID rendering broking javascript lookups.</para>
	///</summary>
	[
		DefaultProperty("Text"),
		ParseChildren(false),
		ToolboxData("<{0}:PageLayout_Watermark runat=server></{0}:PageLayout_Watermark>"),
		ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.PageLayout_Watermark.bmp")
	]
	public class PageLayout_Watermark : WidgetWithSkin
	{
		///<summary>Left</summary>
		[Description("Left Position of Watermark."), Category("Appearance"), DefaultValue("0px"), Bindable(true)]
		public virtual Unit Left
			{ get { object e = ViewState["Left"] ; return (e == null ? Unit.Empty : new Unit((string)e)); }
			  // The value is stored as a string and parsed back on each read. An unset value reads
			  // as Unit.Empty, not the "0px" in the attribute.
			  set { ViewState["Left"]=value.ToString(); }}

		///<summary>Top</summary>
		[Description("Top Position of Watermark."), Category("Appearance"), DefaultValue("0px"), Bindable(true)]
		public virtual Unit Top
			{ get { object e = ViewState["Top"] ; return (e == null ? Unit.Empty : new Unit((string)e)); }
			  set { ViewState["Top"]=value.ToString(); }}

		/// <summary>Render this control to the output writer if Visible.</summary>
		protected override void Render(HtmlTextWriter writer)
		{
			if (!Visible) return;
			// This throws before any output when the parent is not a PageLayout.
			CheckParentsAndChildren();
			if (HtmlComments)
			{
				writer.Write("\r\n"+"<!-- ============================\r\n\t [[[Layout]]] Watermark Start\r\n\t ============================ -->");
			}
			RenderContent(writer);
			if (HtmlComments)
			{
				writer.Write("\r\n"+"<!-- ==========================\r\n\t [[[Layout]]] Watermark End\r\n\t ========================== -->\r\n");
			}
		}

		private void CheckParentsAndChildren()
		{
			if (!(Parent is PageLayout)) throw new System.ApplicationException("PageLayout_Watermark ("+ClientID+") must have PageLayout parent. Currently has "+Parent.GetType()+" ("+Parent.ClientID+").");
		}
		private void RenderContent(HtmlTextWriter writer)
		{
			// The watermark is placed absolutely, relative to its nearest positioned ancestor.
			// z-index 1 lifts it above content that sets no z-index. Left and Top are written as
			// their Unit text, for example "12px".
			writer.Write("\r\n<div style=\"position:absolute; left:");
			writer.Write(Left);
			writer.Write("; top:");
			writer.Write(Top);
			writer.Write("; z-index:1\">\r\n");
			RenderChildren(writer);
			writer.Write("\r\n</div>\r\n");
		}
	}
}
