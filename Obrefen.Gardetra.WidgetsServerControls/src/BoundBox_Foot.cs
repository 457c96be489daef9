/*
 * Renders the footnote row of a BoundBox. Render checks visibility and that the parent is a
 * BoundBox, then RenderFootnotes writes one table row. That row's inner cell holds a nested table
 * of the child controls, built by RenderMyChildren, followed by an optional spacer row sized by
 * FootNoteSpacer. Every rendering method casts Parent to BoundBox and relies on that earlier
 * check. MinimizeNotes and FootNoteSpacer are kept in ViewState, and FootNoteSpacer falls back to
 * an application setting that is read once and cached.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	[DefaultProperty("Text"), ParseChildren(false)]
	[ToolboxData("<{0}:BoundBox_Foot runat=server></{0}:BoundBox_Foot>")]
	[ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.BoundBox_Foot.bmp")]
	public class BoundBox_Foot : WidgetWithSkin, IWidgetFootNoteSpacer
	{
		// *******************************************
		// MinimizeNotes
		// *******************************************
		[ Bindable(true), Category("Behavior"), DefaultValue(true),
		Description("Minimize Notes when in minimized mode. {true, false}") ]
		public virtual bool MinimizeNotes
		{
			get {
				object tmp = ViewState["MinimizeNotes"];
				return (tmp == null ? true : (bool)tmp);
			}
			set { ViewState["MinimizeNotes"] = value; }
		}

		// *******************************************
		// FootNoteSpacer
		// *******************************************
		[ Bindable(true), Category("Appearance"), DefaultValue("10px"),
		Description("Space at bottom of Widget. (Default 10px)") ]
		public virtual Unit FootNoteSpacer
		{
			get {
				object tmp = ViewState["FootNoteSpacer"];
				// A set value is stored in its string form and parsed back here, so a set value
				// always wins over the configuration fallback.
				if (tmp != null) return new Unit((string)tmp);
				else
				{
					// gotFootNoteSpacer marks that AppSettings has already been consulted, so
					// later reads return the cached value without reading configuration again.
					if (gotFootNoteSpacer) return varFootNoteSpacer;
					else
					{
						// Check AppSettings in web.config
						string appSettingVarValue = System.Configuration.ConfigurationManager.AppSettings["Obrefen.Gardetra.WidgetsServerControls.FootNoteSpacer"];
						if (appSettingVarValue != null && appSettingVarValue.Length > 0)
						{
							// The setting must be a whole number, which is taken as pixels: "12"
							// gives 12px, while text such as "12px" makes Convert.ToInt32 throw.
							int i = Convert.ToInt32(appSettingVarValue);
							// A negative number is ignored and leaves varFootNoteSpacer as it was,
							// yet the lookup is still marked as done.
							if (!(i < 0)) varFootNoteSpacer = new Unit(i);
						}
						gotFootNoteSpacer = true;
						return varFootNoteSpacer;
					}
				}
			}
			set { ViewState["FootNoteSpacer"] = value.ToString(); }
		}

		// *******************************************
		// Internal_HasNotes
		// *******************************************
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		internal virtual bool Internal_HasNotes
		{
			get
			{
				// Returns true at the first child that is visible and has a non-null ClientID.
				// With ParseChildren(false), literal text between tags also becomes child
				// controls, so it can count.
				bool visibleControlFound = false;
				if (HasControls())
				{
					for (int count = this.Controls.Count, i = 0; i < count; ++i)
					{
						if (Controls[i].ClientID != null && Controls[i].Visible)
						{
							visibleControlFound = true;
							break;
						}
					}
				}
				return visibleControlFound;
			}
		}

		// *******************************************************************************
		// Render
		// *******************************************************************************
		protected override void Render(HtmlTextWriter writer)
		{
			if (!Visible) return;
			CheckParentsAndChildren();
			
			RenderFootnotes(writer);
		}

		// *******************************************************************************
		// Private methods
		// *******************************************************************************
		private void CheckParentsAndChildren()
		{
			if (!(Parent is BoundBox)) throw new System.ApplicationException("BoundBox_Foot (" + ClientID + ") must have BoundBox parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}
		private void RenderWidth(HtmlTextWriter writer)
		{
			if (!((BoundBox)Parent).Width.IsEmpty)
			{
				writer.Write(" width=\"");
				writer.Write(((BoundBox)Parent).Width);
				writer.Write("\"");
			}
		}
		private void RenderMyChildren(HtmlTextWriter writer)
		{
			// started tracks whether a shared <tr><td> is open. Consecutive ordinary children go
			// into one cell, while each BoundBox_Foot_Note first closes that cell and renders
			// outside it. For children [text, note, text, text] the output is
			// <tr><td>text</td></tr>, then the note, then <tr><td>text text</td></tr>.
			bool started = false;
			if (HasControls())
			{
				for (int count = this.Controls.Count, i = 0; i < count; ++i)
				{
					if (Controls[i].Visible)
					{
						if (Controls[i] is BoundBox_Foot_Note)
						{
							if (started)
							{
								writer.Write("</td></tr>");
								started = false;
							}
							Controls[i].RenderControl(writer);
						}
						else
						{
							if (!started)
							{
								writer.Write("\r\n\t\t\t<tr><td valign=\"top\">");
								started = true;
							}
							Controls[i].RenderControl(writer);
						}
					}
				}
			}
			// Closes a cell left open by trailing ordinary children, so the row is always
			// complete.
			if (started)
			{
				writer.Write("</td></tr>");
			}
		}
		private void RenderFootnotes(HtmlTextWriter writer)
		{
			// Row start
			if (MinimizeNotes)
			{
				// With MinimizeNotes on, the row's opening tag also gets attributes from
				// RenderUtils.RenderId, using the parent and the "_N" suffix, and from the
				// parent's RenderMaximizedDisplay before the tag is closed.
				writer.Write("\r\n\t<tr");
				RenderUtils.RenderId(writer, Parent, "_N");
				((BoundBox)Parent).RenderMaximizedDisplay(writer);
				writer.Write(">");
			}
			else
			{
				writer.Write("\r\n\t<tr>");
			}
			// Outer Box
			if (((BoundBox)Parent).BoxType == BoxSurroundType.UnderlineOnly ||
			    ((BoundBox)Parent).BoxType == BoxSurroundType.NoUnderline)
			{
				// For UnderlineOnly and NoUnderline boxes, a 5px spacer cell flanks the inner
				// cell. The matching block after the inner cell must keep the same condition so
				// that both sides get one.
				writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
			}
			// Footnotes
			writer.Write("\r\n\t\t<td>\r\n");	// inner td
			if (HtmlComments) writer.Write("\r\n\t\t<!-- Notes Start -->\r\n");
			// Without a visible child no table is written, which leaves the inner cell with only
			// the optional comments.
			if (Internal_HasNotes)
			{
				writer.Write("\r\n\t\t\t<table");
				RenderWidth(writer);
				writer.Write(" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\r\n");
				RenderMyChildren(writer);
				// The spacer row is skipped when FootNoteSpacer is empty or not positive; with
				// 10px it writes a 1px-wide image 10px high.
				if (!(FootNoteSpacer.IsEmpty || FootNoteSpacer.Value <= 0))
				{
					writer.Write("\r\n\t\t\t<tr><td><img alt=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"1px\" height=\"");
					writer.Write(FootNoteSpacer);
					writer.Write("\"/></td></tr>");
				}
				writer.Write("\r\n\t\t\t</table>\r\n");
			}
			if (HtmlComments) writer.Write("\r\n\t\t<!-- Notes End -->\r\n");
			writer.Write("\r\n\t\t</td>");	// inner td
			// Outer Box
			if (((BoundBox)Parent).BoxType == BoxSurroundType.UnderlineOnly ||
			    ((BoundBox)Parent).BoxType == BoxSurroundType.NoUnderline)
			{
				writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
			}
			// Row end
			writer.Write("\r\n\t</tr>\r\n");
		}
	}
}
