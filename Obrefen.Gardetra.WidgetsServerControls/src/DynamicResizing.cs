using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obrefen.Gardetra.WidgetsServerControls {
	/// <summary>
	/// Static helpers that write the table cell around an IWidgetScrollable control and register
	/// its client resize script. Most methods cast ctl to IWidgetScrollable, so any other control
	/// throws InvalidCastException.
	/// </summary>
	public class DynamicResizing {

		/// <summary>
		/// Counts the IWidgetScrollable controls from ctl up to, but not including, the Page, and
		/// ctl itself counts. A panel inside a panel on the page gives 2. The walk only stops at a
		/// Page, so ctl must already sit in a page's control tree, or c.Parent is read on null.
		/// </summary>
		private static int NestingLevel (Control ctl) {
			Control c = ctl;
			int rv = 0;
			while (!(c is Page)) {
				if (c is IWidgetScrollable) {
					rv++;
				}

				c = c.Parent;
			}
			return rv;
		}


		/// <summary>
		/// Writes the width attribute unchanged, e.g. 50% gives width="50%". An empty width writes
		/// nothing.
		/// </summary>
		private static void RenderWidth (Control ctl, HtmlTextWriter writer) {
			if (!((IWidgetScrollable)ctl).Width.IsEmpty) {
				writer.Write (" width=\"");
				writer.Write (((IWidgetScrollable)ctl).Width);
				writer.Write ("\"");
			}
		}


		/// <summary>
		/// CSS form for absolute widths only, e.g. 300px gives " width:300px;". It is written
		/// inside an open style attribute, so the caller supplies the quotes.
		/// </summary>
		private static void RenderStyleWidth (Control ctl, HtmlTextWriter writer) {
			// Percentage widths are only for inner table in the page.
			if (!(((IWidgetScrollable)ctl).Width.IsEmpty) && (((IWidgetScrollable)ctl).Width.Type != UnitType.Percentage)) {
				writer.Write (" width:");
				writer.Write (((IWidgetScrollable)ctl).Width);
				writer.Write (";");
			}
		}


		/// <summary>
		/// On the outer cell any percentage becomes 100%, e.g. 60% gives width="100%". The
		/// percentage only reaches the client script, as the true flag in
		/// RenderScrollAdjustmentJavascript.
		/// </summary>
		private static void Render100PercentWidth (Control ctl, HtmlTextWriter writer) {
			if (!((IWidgetScrollable)ctl).Width.IsEmpty) {
				if (((IWidgetScrollable)ctl).Width.Type == UnitType.Percentage) {
					writer.Write (" width=\"100%\"");
				} else {
					writer.Write (" width=\"");
					writer.Write (((IWidgetScrollable)ctl).Width);
					writer.Write ("\"");
				}
			}
		}


		/// <summary>
		/// Height counterpart of RenderWidth.
		/// </summary>
		private static void RenderHeight (Control ctl, HtmlTextWriter writer) {
			if (!((IWidgetScrollable)ctl).Height.IsEmpty) {
				writer.Write (" height=\"");
				writer.Write (((IWidgetScrollable)ctl).Height);
				writer.Write ("\"");
			}
		}


		/// <summary>
		/// Height counterpart of RenderStyleWidth.
		/// </summary>
		private static void RenderStyleHeight (Control ctl, HtmlTextWriter writer) {
			// Percentage heights are only for inner table in the page.
			if (!(((IWidgetScrollable)ctl).Height.IsEmpty) && (((IWidgetScrollable)ctl).Height.Type != UnitType.Percentage)) {
				writer.Write (" height:");
				writer.Write (((IWidgetScrollable)ctl).Height);
				writer.Write (";");
			}
		}


		/// <summary>
		/// Height counterpart of Render100PercentWidth.
		/// </summary>
		private static void Render100PercentHeight (Control ctl, HtmlTextWriter writer) {
			if (!((IWidgetScrollable)ctl).Height.IsEmpty) {
				if (((IWidgetScrollable)ctl).Height.Type == UnitType.Percentage) {
					writer.Write (" height=\"100%\"");
				} else {
					writer.Write (" height=\"");
					writer.Write (((IWidgetScrollable)ctl).Height);
					writer.Write ("\"");
				}
			}
		}


		private static void RenderCSSClass (HtmlTextWriter writer, string CSSClass) {
			RenderCSSClass (writer, CSSClass, "");
		}

		/// <summary>
		/// Joins two class names with one space and omits the attribute when both are empty, e.g.
		/// ("box", "") gives class="box". Both arguments must be non-null, since Length is read on
		/// each.
		/// </summary>
		private static void RenderCSSClass (HtmlTextWriter writer, string CSSClass1, string CSSClass2) {
			if (CSSClass1.Length > 0 || CSSClass2.Length > 0) {
				writer.Write (" class=\"");
				if (CSSClass1.Length > 0) writer.Write (CSSClass1);
				if (CSSClass1.Length > 0 && CSSClass2.Length > 0) writer.Write (" ");
				if (CSSClass2.Length > 0) writer.Write (CSSClass2);
				writer.Write ("\"");
			}
		}


		/// <summary>
		/// Returns a JavaScript literal, not a bare id: the quoted ClientID of the nearest control,
		/// ctl included, whose Scrollable is not Off, or the word null. The result can be spliced
		/// straight into a script argument list.
		/// </summary>
		public static string ArgumentIdOfScrollableParent (Control ctl) {
			for (Control c = ctl; c != null && !(c is Page); c = c.Parent) {
				if (c is IWidgetScrollable && ((IWidgetScrollable)c).Scrollable != ScrollType.Off) {
					return "'" + c.ClientID + "'";
				}
			}
			return "null";
		}


		/// <summary>
		/// Opens the cell in one of three forms. Scrollable with a percentage size gives a td plus
		/// a div hidden with display:none, except in an async postback. Scrollable with fixed sizes
		/// gives a td plus a visible div. Off gives only a td. RenderScrollEnd closes the div only
		/// when Scrollable is not Off, so Scrollable must not change between the two calls.
		/// PaddingStyle is copied into a style attribute verbatim and must be CSS declarations
		/// ending in ";", e.g. "padding:4px;".
		/// </summary>
		public static void RenderScrollStart(Control ctl, string ctlId, HtmlTextWriter writer, string BoxCSSClass, string PaddingStyle, bool BackgroundTransparent) {
			// Percentage heights and widths are only for inner table in the page.
			if (((IWidgetScrollable)ctl).Scrollable != ScrollType.Off &&
				((!(((IWidgetScrollable)ctl).Width.IsEmpty) && ((IWidgetScrollable)ctl).Width.Type == UnitType.Percentage) ||
				(!(((IWidgetScrollable)ctl).Height.IsEmpty) && ((IWidgetScrollable)ctl).Height.Type == UnitType.Percentage ))) {

				// Start inner scrollable area.

				writer.Write ("\r\n\t\t<td");
				RenderCSSClass (writer, BoxCSSClass);
				writer.Write (" valign=\"top\"");
				// The _outer and _inner ids are derived from ctlId. The client functions named
				// after ctlId reach the elements through these suffixes.
				RenderUtils.RenderId (writer, ctlId + "_outer");
				Render100PercentWidth (ctl, writer);
				Render100PercentHeight (ctl, writer);
				// The transparent background goes on the cell, while padding and overflow go on
				// the inner div.
				if (BackgroundTransparent) writer.Write (" style=\"background-color:transparent;\"");
				writer.Write (">");
				writer.Write ("<div");
				RenderUtils.RenderId (writer, ctlId + "_inner");
				writer.Write (" style=\"position:relative; overflow:");
				switch (((IWidgetScrollable)ctl).Scrollable) {
					case ScrollType.Auto:
						writer.Write ("auto");
						break;
					case ScrollType.On:
						writer.Write ("scroll");
						break;
				// ScrollType.Off implied
					default:
						writer.Write ("visible");
						break;
				}
				writer.Write (";");
				RenderStyleWidth (ctl, writer);
				RenderStyleHeight (ctl, writer);

				// Padding
				writer.Write (PaddingStyle);

				
				// Originally a check was done on the client to see if it was necessary to be concerned about size, and this was done on
				// page init. When we started on an AJAX page async postback we can't tell what the user agent imposed restrictions on things
				// are. So we do it on the server instead. One "hand-edit" we have to do is to add a "display:block;">" in place of the over-ridden ">"
				// which normally terminates the style info. Block forces the cell to be made visible irrespective of the display setting adding this suppresses it
				if (AjaxChecks.IsInAsyncPostBack(ctl)) writer.Write (" display:block;");
				else writer.Write (" display:none;");
				// Closes the div's style attribute, which stays open through the width, height,
				// padding and display writes above.
				writer.Write ("\">");
			} else if (((IWidgetScrollable)ctl).Scrollable != ScrollType.Off) {
				// Just start scrollable area.

				writer.Write ("\r\n\t\t<td");
				RenderCSSClass (writer, BoxCSSClass);
				writer.Write (" valign=\"top\"");
				// Same cell as the percentage branch, but the div is never hidden, because no
				// client resize depends on a percentage here.
				RenderUtils.RenderId (writer, ctlId + "_outer");
				Render100PercentWidth (ctl, writer);
				Render100PercentHeight (ctl, writer);
				if (BackgroundTransparent) writer.Write (" style=\"background-color:transparent;\"");
				writer.Write (">");
				writer.Write ("<div");
				RenderUtils.RenderId (writer, ctlId + "_inner");
				writer.Write (" style=\"position:relative; overflow:");
				switch (((IWidgetScrollable)ctl).Scrollable) {
					case ScrollType.Auto:
						writer.Write ("auto");
						break;
					case ScrollType.On:
						writer.Write ("scroll");
						break;
				// ScrollType.Off implied
					default:
						writer.Write ("visible");
						break;
				}
				writer.Write (";");
				RenderStyleWidth (ctl, writer);
				RenderStyleHeight (ctl, writer);

				// Padding
				writer.Write (PaddingStyle);

				writer.Write ("\">");
			} else {
				// With no div, padding and background share the cell's one style attribute. It is
				// written even when both are empty, giving style="".
				writer.Write ("\r\n\t\t<td");
				RenderCSSClass (writer, BoxCSSClass);
				writer.Write (" valign=\"top\"");
				RenderUtils.RenderId (writer, ctlId + "_outer");
				RenderWidth (ctl, writer);
				RenderHeight (ctl, writer);
				writer.Write (" style=\"");

				// Padding
				writer.Write (PaddingStyle);

				if (BackgroundTransparent) writer.Write ("background-color:transparent;");
				writer.Write ("\">");
			}

			// Register PreResize handler.
			if (((IWidgetScrollable)ctl).Scrollable != ScrollType.Off) ScriptRegistration.RegisterStartupScript (ctl, ctlId + "_d1", "InternalActions.Act('" + ctl.ClientID + "','start');");
		}


		/// <summary>
		/// Must mirror the branch taken by RenderScrollStart: the div exists only when Scrollable
		/// is not Off.
		/// </summary>
		public static void RenderScrollEnd(Control ctl, HtmlTextWriter writer) {
			if (((IWidgetScrollable)ctl).Scrollable != ScrollType.Off) {
				writer.Write ("</div></td>\r\n");
			} else {
				writer.Write ("</td>\r\n");
			}
		}


		/// <summary>
		/// For a scrollable control with a percentage size this defines ctlId_PreResize,
		/// ctlId_ResizeSoon and ctlId_ResizeNow and registers them with PageChangeActions.
		/// Otherwise it only wraps the user's onResizeStart and onResizeEnd, each if non-empty.
		/// Both hooks are pasted in as JavaScript statements and must be non-null. The script is
		/// registered under ctlId + "_d2" even when it ends up empty.
		/// </summary>
		public static void RenderScrollAdjustmentJavascript (Control ctl, string ctlId, HtmlTextWriter writer) {
			StringBuilder sb = new StringBuilder ();

			if (
				(((IWidgetScrollable)ctl).Scrollable != ScrollType.Off) &&
				((!(((IWidgetScrollable)ctl).Width.IsEmpty) && ((IWidgetScrollable)ctl).Width.Type == UnitType.Percentage) ||
				(!(((IWidgetScrollable)ctl).Height.IsEmpty) && ((IWidgetScrollable)ctl).Height.Type == UnitType.Percentage ))
			) {
				sb.Append ("\r\nfunction ");
				sb.Append (ctlId);
				sb.Append ("_PreResize() {\r\n\tScrollablePanel.Hide('");
				sb.Append (ctlId);
				sb.Append ("',");
				// The flags go width first, then height, and they are built the same way for Hide
				// and Adjust. For ctlId p1 with width 50% and height 200px this writes
				// ScrollablePanel.Hide('p1',true,false);
				if (!(((IWidgetScrollable)ctl).Width.IsEmpty) && ((IWidgetScrollable)ctl).Width.Type == UnitType.Percentage) sb.Append ("true"); else sb.Append ("false");
				sb.Append (",");
				if (!(((IWidgetScrollable)ctl).Height.IsEmpty) && ((IWidgetScrollable)ctl).Height.Type == UnitType.Percentage) sb.Append ("true"); else sb.Append ("false");
				sb.Append (");");
				if (((IWidgetScrollable)ctl).onResizeStart.Length > 0) {
					sb.Append ("\r\n\t");
					sb.Append (((IWidgetScrollable)ctl).onResizeStart);
				}
				sb.Append ("\r\n}\r\n\r\nfunction ");
				sb.Append (ctlId);
				// setTimeout with a string evaluates it in global scope, so ctlId_ResizeNow must
				// be a global function. The 10 ms delay runs it after the current page change has
				// finished its synchronous work.
				sb.Append ("_ResizeSoon() {\r\n\tsetTimeout('");
				sb.Append (ctlId);
				sb.Append ("_ResizeNow()',10);\r\n}\r\n\r\nfunction ");
				sb.Append (ctlId);
				sb.Append ("_ResizeNow() {\r\n\tScrollablePanel.Adjust('");
				sb.Append (ctlId);
				sb.Append ("',");
				if (!(((IWidgetScrollable)ctl).Width.IsEmpty) && ((IWidgetScrollable)ctl).Width.Type == UnitType.Percentage) sb.Append ("true"); else sb.Append ("false");
				sb.Append (",");
				if (!(((IWidgetScrollable)ctl).Height.IsEmpty) && ((IWidgetScrollable)ctl).Height.Type == UnitType.Percentage) sb.Append ("true"); else sb.Append ("false");
				sb.Append (");");
				if (((IWidgetScrollable)ctl).onResizeEnd.Length > 0) {
					sb.Append ("\r\n\t");
					sb.Append (((IWidgetScrollable)ctl).onResizeEnd);
				}
				// PreRegister and Register both receive the same NestingLevel value, so the start
				// and end handlers of one control are always filed at the same level.
				sb.Append ("\r\n}\r\n\r\nPageChangeActions.PreRegister ('");
				sb.Append (ctlId);
				sb.Append ("_PreResize()',");
				sb.Append (NestingLevel (ctl));
				sb.Append (");\r\nPageChangeActions.Register('");
				sb.Append (ctlId);
				sb.Append ("_ResizeSoon()',");
				sb.Append (NestingLevel (ctl));
				sb.Append (");\r\n");
			} else {
				if (((IWidgetScrollable)ctl).onResizeStart.Length > 0) {
					sb.Append ("\r\nfunction ");
					sb.Append (ctlId);
					sb.Append ("_PreResize() {\r\n\t");
					sb.Append (((IWidgetScrollable)ctl).onResizeStart);
					sb.Append ("\r\n}\r\n\r\nPageChangeActions.PreRegister('");
					sb.Append (ctlId);
					sb.Append ("_PreResize()',");
					sb.Append (NestingLevel (ctl));
					sb.Append (");\r\n");
				}
				if (((IWidgetScrollable)ctl).onResizeEnd.Length > 0) {
					sb.Append ("\r\nfunction ");
					sb.Append (ctlId);
					sb.Append ("_ResizeSoon() {\r\n\tsetTimeout('");
					sb.Append (ctlId);
					sb.Append ("_ResizeNow()',10);\r\n}\r\n\r\nfunction ");
					sb.Append (ctlId);
					sb.Append ("_ResizeNow() {\r\n\t");
					sb.Append (((IWidgetScrollable)ctl).onResizeEnd);
					sb.Append ("\r\n}\r\n\r\nPageChangeActions.Register('");
					sb.Append (ctlId);
					sb.Append ("_ResizeSoon()',");
					sb.Append (NestingLevel (ctl));
					sb.Append (");\r\n");
				}
			}

			// Keys combine the id with a suffix used once in this class (_d1, _d2, _d3, _d4,
			// _shadow), so no two scripts for one control share a key.
			ScriptRegistration.RegisterStartupScript (ctl, ctlId + "_d2", sb.ToString ());
			
			// Register PostResize handler.
			if (((IWidgetScrollable)ctl).Scrollable != ScrollType.Off)  ScriptRegistration.RegisterStartupScript (ctl, ctlId + "_d3", "InternalActions.Act('" + ctl.ClientID + "','end');");
		}


		/// <summary>
		/// Registers the ClientIDs of ctl, x and y with PageWidth.RegisterScrollRegion in that
		/// order. The key uses ctl.ClientID, not a caller-supplied id.
		/// </summary>
		public static void RenderScrollRegistration (Control ctl, Control x, Control y, HtmlTextWriter writer) {
			StringBuilder sb = new StringBuilder ();

			sb.Append ("\r\n\tPageWidth.RegisterScrollRegion('");
			sb.Append (ctl.ClientID);
			sb.Append ("','");
			sb.Append (x.ClientID);
			sb.Append ("','");
			sb.Append (y.ClientID);
			sb.Append ("');");

			ScriptRegistration.RegisterStartupScript (ctl, ctl.ClientID + "_d4", sb.ToString ());
		}


		/// <summary>
		/// The shadow is hidden at once before a page change and re-adjusted 10 ms later. The id
		/// appears in double quotes inside the single-quoted setTimeout string, so ctlId must
		/// contain no quote characters. No nesting level is passed here, unlike the resize
		/// handlers.
		/// </summary>
		public static void RenderShadowAdjustmentJavascript(Control ctl, string ctlId, HtmlTextWriter writer) {
			StringBuilder sb = new StringBuilder ();

			sb.Append ("\r\nfunction ");
			sb.Append (ctlId);
			sb.Append ("_HideShadow() {\r\n\tBoundBox.HideShadow(\"");
			sb.Append (ctlId);
			sb.Append ("\");\r\n}\r\nfunction ");
			sb.Append (ctlId);
			// Nested quoting: the outer JavaScript string is single-quoted, so the inner argument
			// uses escaped double quotes.
			sb.Append ("_AdjustShadow() {\r\n\tsetTimeout('BoundBox.AdjustShadow(\"");
			sb.Append (ctlId);
			sb.Append ("\");',10);\r\n}\r\n\r\nPageChangeActions.PreRegister('");
			sb.Append (ctlId);
			sb.Append ("_HideShadow()');\r\nPageChangeActions.MoreRegister('");
			sb.Append (ctlId);
			sb.Append ("_AdjustShadow()');\r\n");

			ScriptRegistration.RegisterStartupScript(ctl, ctlId + "_shadow", sb.ToString());
		}
	}
}
