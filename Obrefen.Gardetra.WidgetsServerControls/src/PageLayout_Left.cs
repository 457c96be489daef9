using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	///<summary>
	///PageLayout - Left Control. (Widget)
	///<para>Do NOT use with MemberName because it will turn of ID rendering broking javascript lookups.</para>
	///</summary>
	[
		DefaultProperty("ID"),
		ParseChildren(false),
		ToolboxData("<{0}:PageLayout_Left runat=server></{0}:PageLayout_Left>"),
		ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.PageLayout_Left.bmp")
	]
	public class PageLayout_Left : WidgetWithSkin, IWidgetOpenBoxByJavaScript, IWidgetHideByJavaScriptOnly
	{
		///<summary>Width</summary>
		[Description("Width of the Control."), Category("Appearance"), DefaultValue(""), Bindable(true)]
		public virtual Unit Width
			{ get { object e = ViewState["Width"] ; return (e == null ? Unit.Empty : new Unit((string)e)); }
			  // The width is stored as a string and parsed back on each read. An unset value reads
			  // as Unit.Empty, which leaves out the width attribute.
			  set { ViewState["Width"]=value.ToString(); }}

		///<summary>PaddingEnabled</summary>
		[Description("Whether Padding is enabled."), Category("Appearance"), DefaultValue(true), Bindable(true)]
		public virtual bool PaddingEnabled
			{ get { object e = ViewState["PaddingEnabled"] ; return (e == null || (bool)e); }
			  // An unset value reads as true, matching the DefaultValue.
			  set { ViewState["PaddingEnabled"]=value; }}

		///<summary>Type</summary>
		[Description("Behavior of Panel. {NonCollapsible, DefaultOpen, DefaultClose, ForceOpen, ForceClose}"), Category("Behavior"), DefaultValue(CollapseType.DefaultOpen)]
		public virtual CollapseType Type
			{ get { object e = ViewState["Type"] ; return (e == null ? CollapseType.DefaultOpen : (CollapseType)e); }
			  set { ViewState["Type"]=value; }}

		///<summary>JavaScriptMinimizeReplacement</summary>
		[Description("JavaScript to Run when Minimizing. When specified, replaces the internal behavior."), Category("Behavior"), DefaultValue(""), Bindable(true)]
		public virtual string JavaScriptMinimizeReplacement
			{ get { string e = (string)ViewState["JavaScriptMinimizeReplacement"] ; return (e == null ? string.Empty : e); }
			  // Newlines become spaces so the stored script stays on one line. A null value throws
			  // from Replace.
			  set { ViewState["JavaScriptMinimizeReplacement"]=value.Replace("\n"," ").Replace("\r"," "); }}

		///<summary>JavaScriptMaximizeReplacement</summary>
		[Description("JavaScript to Run when Maximizing. When specified, replaces the internal behavior."), Category("Behavior"), DefaultValue(""), Bindable(true)]
		public virtual string JavaScriptMaximizeReplacement
			{ get { string e = (string)ViewState["JavaScriptMaximizeReplacement"] ; return (e == null ? string.Empty : e); }
			  set { ViewState["JavaScriptMaximizeReplacement"]=value.Replace("\n"," ").Replace("\r"," "); }}
	#region PageLayout_Left Interface ==================================================
		/// <summary>
		/// Returns the Javascript to open the Left Box.
		/// <para>WidgetsWithJavaScriptOpenBox are IconButton, TextButton and Button.</para>
		/// </summary>
		public virtual string JavaScript_openBox()
		{
			// The script targets the parent's client id, so a control outside the tree has nothing
			// to address. A hidden control returns an empty string, so callers can append the
			// result unchanged.
			if (Parent==null) throw new System.ApplicationException("The control ("+this.ClientID+") must be added to the control tree before JavaScript_openBox() function can be called.");
			if (Visible)
			{
				return "NavPanel.Act('"+Parent.ClientID+"','open');";
			}
			else return string.Empty;
		}

		/// <summary>
		/// Returns the Javascript to close the Left Box.
		/// <para>WidgetsWithJavaScriptOpenBox are IconButton, TextButton and Button.</para>
		/// </summary>
		public virtual string JavaScript_closeBox()
		{
			if (Parent==null) throw new System.ApplicationException("The control ("+this.ClientID+") must be added to the control tree before JavaScript_closeBox() function can be called.");
			if (Visible)
			{
				return "NavPanel.Act('"+Parent.ClientID+"','close');";
			}
			else return string.Empty;
		}
		/// <summary>
		/// Returns the Javascript to toggle the Left Box.
		/// <para>WidgetsWithJavaScriptOpenBox are IconButton, TextButton and Button.</para>
		/// </summary>
		public virtual string JavaScript_toggleBox()
		{
			if (Parent==null) throw new System.ApplicationException("The control ("+this.ClientID+") must be added to the control tree before JavaScript_toggleBox() function can be called.");
			if (Visible)
			{
				return "NavPanel.Act('"+Parent.ClientID+"','toggle');";
			}
			else return string.Empty;
		}
		/// <summary>
		/// Returns the Javascript to get Maximized Status.
		/// <para>'true' or 'false'.</para>
		/// </summary>
		public virtual string JavaScript_getMaximized()
		{
			if (Parent==null) throw new System.ApplicationException("The control ("+this.ClientID+") must be added to the control tree before JavaScript_getMaximized() function can be called.");
			if (Visible)
			{
				// This returns an expression with no trailing semicolon, so it can sit inside a
				// condition. When the control is hidden, the literal "false" keeps that expression
				// valid.
				return "NavPanel.GetMaximized('"+Parent.ClientID+"')";
			}
			else return "false";
		}
		/// <summary>
		/// Returns the Javascript to make Side Panels Invisible.
		/// </summary>
		public virtual string JavaScript_setHide()
		{
			if (Parent==null) throw new System.ApplicationException("The control ("+this.ClientID+") must be added to the control tree before JavaScript_setHide() function can be called.");
			if (Visible)
			{
				// The "_B" suffix points at the body cell that RenderContent writes with
				// RenderId(writer, Parent, "_B"). The "_C" toggle cell and "_T" triangle image
				// follow the same scheme, so the suffixes here and there must stay in step.
				return "KNoDisplay('"+Parent.ClientID+"_B');";
			}
			else return string.Empty;
		}
		/// <summary>
		/// Returns the Javascript to make Side Panels Visible.
		/// </summary>
		public virtual string JavaScript_setShow()
		{
			if (Parent==null) throw new System.ApplicationException("The control ("+this.ClientID+") must be added to the control tree before JavaScript_setShow() function can be called.");
			if (Visible)
			{
				return "KDisplay('"+Parent.ClientID+"_B');";
			}
			else return string.Empty;
		}
	#endregion PageLayout_Left Interface ==================================================
		/// <summary>Render this control to the output writer if Visible.</summary>
		protected override void Render(HtmlTextWriter writer)
		{
			if (!Visible) return;
			// Validation runs before the first write, so a misplaced control fails without leaving
			// partial markup.
			CheckParentsAndChildren();
			if (HtmlComments)
			{
				writer.Write("\r\n"+"<!-- =======================\r\n\t [[[Layout]]] Left Start\r\n\t ======================= -->");
			}
			RenderContent(writer);
			if (HtmlComments)
			{
				writer.Write("\r\n"+"<!-- =====================\r\n\t [[[Layout]]] Left End\r\n\t ===================== -->\r\n");
			}
		}

		private void CheckParentsAndChildren()
		{
			if (!(Parent is PageLayout)) throw new System.ApplicationException("PageLayout_Left ("+ClientID+") must have PageLayout parent. Currently has "+Parent.GetType()+" ("+Parent.ClientID+").");
			// The two replacement scripts only work as a pair. Giving one without the other throws
			// here, before any markup is written.
			if (this.JavaScriptMinimizeReplacement.Length>0 && this.JavaScriptMaximizeReplacement.Length==0) throw new System.ApplicationException("PageLayout_Left ("+ClientID+") must also supply the JavaScriptMaximizeReplacement attribute when the JavaScriptMinimizeReplacement attribute is specified.");
			if (this.JavaScriptMinimizeReplacement.Length==0 && this.JavaScriptMaximizeReplacement.Length>0) throw new System.ApplicationException("PageLayout_Left ("+ClientID+") must also supply the JavaScriptMinimizeReplacement attribute when the JavaScriptMaximizeReplacement attribute is specified.");
		}

		private void RenderWidth(HtmlTextWriter writer)
		{
			if (!Width.IsEmpty)
			{
				writer.Write(" width=\"");
				writer.Write(Width);
				writer.Write("\"");
			}
		}
		private void RenderParentHeight(HtmlTextWriter writer)
		{
			if (!((PageLayout)Parent).Height.IsEmpty)
			{
				writer.Write(" height=\"");
				writer.Write((((PageLayout)Parent).Height));
				writer.Write("\"");
			}
		}
		private void RenderWidthOr100percent(HtmlTextWriter writer)
		{
			if (!Width.IsEmpty)
			{
				writer.Write(" width=\"");
				writer.Write(Width);
				writer.Write("\"");
			}
			else writer.Write(" width=\"100%\"");
		}
		private void RenderLeftTriangle(HtmlTextWriter writer)
		{
			// The arrow image follows the parent's current state: PanelMin_Left when maximized,
			// PanelMin_Right when collapsed.
			if (((PageLayout)Parent).Internal_CurrentlyLeftMaximized)
			{
				writer.Write(" src=\"");
				writer.Write(Internal_ImagePath);
				writer.Write("PanelMin_Left_Enabled.png\" width=\"8px\" height=\"29px\"/>");
			}
			else
			{
				writer.Write(" src=\"");
				writer.Write(Internal_ImagePath);
				writer.Write("PanelMin_Right_Enabled.png\" width=\"8px\" height=\"29px\"/>");
			}
		}
		private void RenderLeftDisplay(HtmlTextWriter writer)
		{
			// When replacement scripts are set, the client script owns showing and hiding, so the
			// body cell is never hidden here. Otherwise it starts hidden whenever the parent
			// reports the left side as not maximized.
			if (JavaScriptMinimizeReplacement.Length>0 || JavaScriptMaximizeReplacement.Length>0) return;
			if (!((PageLayout)Parent).Internal_CurrentlyLeftMaximized) writer.Write(" style=\"display:none;\"");
		}
		private void RenderContent(HtmlTextWriter writer)
		{
			writer.Write("\r\n\t\t<td");
			RenderUtils.RenderId(writer, this);
			writer.Write(" class=\"MainPage_LeftPanel\" valign=\"top\" height=\"100%\">\r\n\t\t\t<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\" width=\"100%\" height=\"100%\"><tr>");
			// A non-collapsible panel gets no toggle column and no display style, so it always
			// shows. A 1px spacer column stands in for the toggle.
			if (Type==CollapseType.NonCollapsible)
			{
				//opened	
				if (PaddingEnabled)
				{
					writer.Write("\r\n\t\t\t\t<td");
					RenderUtils.RenderId(writer, Parent,"_B");
					RenderWidth(writer);
					RenderParentHeight(writer);
					writer.Write(" class=\"bodyNav\" valign=\"top\" height=\"100%\">\r\n");
				}
				else
				{
					writer.Write("\r\n\t\t\t\t<td");
					RenderUtils.RenderId(writer, Parent,"_B");
					RenderWidth(writer);
					RenderParentHeight(writer);
					writer.Write(" class=\"bodyNavNoPad\" valign=\"top\" height=\"100%\">\r\n");
				}
				RenderChildren(writer);		
				writer.Write("\r\n\t</td>\r\n\t<td class=\"bodyMin\" width=\"1px\" valign=\"top\"><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"1px\" height=\"1px\"/></td>");
			}
			else
			{
				if (PaddingEnabled)
				{
					writer.Write("\r\n\t\t\t<td");
					RenderUtils.RenderId(writer, Parent,"_B");
					RenderWidth(writer);
					RenderParentHeight(writer);
					writer.Write(" class=\"bodyNav\" valign=\"top\"");
					RenderLeftDisplay(writer);
					writer.Write(">\r\n");
				}
				else
				{
					writer.Write("\r\n\t\t\t<td");
					RenderUtils.RenderId(writer, Parent,"_B");
					RenderWidth(writer);
					RenderParentHeight(writer);
					writer.Write(" valign=\"top\"");
					RenderLeftDisplay(writer);
					writer.Write(">\r\n");
				}
				RenderChildren(writer);		
				writer.Write("\r\n\t</td>\r\n\t<td\tonclick=\"NavPanel.Act('");
				writer.Write(Parent.ClientID);
				writer.Write("','toggle')\"\r\n\t\tonmouseover=\"NavPanel.Act('");
				writer.Write(Parent.ClientID);
				writer.Write("','over',");
				((PageLayout)Parent).RenderTooltip(writer);
				writer.Write(")\"\r\n\t\tonmouseout=\"NavPanel.Act('");
				writer.Write(Parent.ClientID);
				writer.Write("','out')\"\r\n\t\tonmousedown=\"NavPanel.Act('");
				writer.Write(Parent.ClientID);
				writer.Write("','down')\"\r\n\t\tonmouseup=\"NavPanel.Act('");
				writer.Write(Parent.ClientID);
				writer.Write("','up')\"\r\n\t\t");
				RenderUtils.RenderId(writer, Parent,"_C");
				writer.Write(" class=\"bodyMinEnabled\" width=\"8px\" valign=\"top\">\r\n\t\t<img alt=\"\"");
				// The img tag is opened here with its id, and RenderLeftTriangle then writes src,
				// size and the closing "/>". These two calls must stay in this order.
				RenderUtils.RenderId(writer, Parent,"_T");
				RenderLeftTriangle(writer);
				writer.Write("\r\n\t</td>\r\n");
			}

			writer.Write("\r\n\t\t\t</tr></table>\r\n\t\t</td>");
		}
	}
}
