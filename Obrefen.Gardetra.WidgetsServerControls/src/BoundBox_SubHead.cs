using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// Serves as the subheading of the <code>BoundBox</code>.
	/// </summary>
	[
	DefaultProperty("Text"),
	ParseChildren(false),
	ToolboxData("<{0}:BoundBox_SubHead runat=server></{0}:BoundBox_SubHead>"),
	ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.BoundBox_SubHead.bmp")
	]
	public class BoundBox_SubHead : WidgetWithSkin
	{
		#region Behavior and Data Properties
		/// <summary>
		/// Minimize Sub Heading when in minimized mode.
		/// </summary>
		/// <remarks>
		/// {true, false}
		/// </remarks>		
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(true),
		Description("Minimize Sub Heading when in minimized mode. {true, false}")
		]
		public virtual bool MinimizeSubHead
		{
			get
			{
				// An absent entry means true, matching DefaultValue; the value is kept in
				// ViewState across postbacks.
				object o = ViewState["MinimizeSubHead"];
				return ((o == null) ? true : (bool) o);
			}
			set
			{
				ViewState["MinimizeSubHead"] = value;
			}
		}
		#endregion
		
		#region Rendering HTML 4.01
		/// <summary>
		/// Renders the content in HTML 4.01.
		/// </summary>
		/// <param name="writer">The <code>HtmlTextWriter</code>.</param>
		protected override void Render(HtmlTextWriter writer)
		{
			// A hidden sub heading renders nothing, including its children.
			if (!Visible) return;
			// The parent must be a BoundBox, otherwise an ApplicationException names the actual
			// parent.
			CheckParentsAndChildren();

			RenderSubHead(writer);
		}

		/// <summary>
		/// Checks the parents and children to ensure that they have correct position in the control tree.
		/// </summary>
		private void CheckParentsAndChildren()
		{
            if (!(Parent is BoundBox))
                throw new ApplicationException("BoundBox_SubHead (" + 
					ClientID + ") must have BoundBox parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}

		/// <summary>
		/// Renders the entire sub header.
		/// </summary>
		/// <param name="writer">The <code>HtmlTextWriter</code>.</param>
		private void RenderSubHead(HtmlTextWriter writer)
		{
			if (HtmlComments) writer.Write("<!-- Sub Head Start -->");

			// Children are written without a wrapper element; the comment markers appear only when
			// HtmlComments is set.
			RenderChildren(writer);

			if (HtmlComments) writer.Write("<!-- Sub Head End -->");
		}	
		#endregion
	}
}
