namespace Obrefen.Gardetra.WidgetsServerControls
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI;
	using System.ComponentModel;

	/// <summary>
	/// The Page Head Layout Control 
	/// </summary>
	[ToolboxData("<{0}:PageLayout_Head runat=server></{0}:PageLayout_Head>")]
	[ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.PageLayout_Head.bmp")]
	[DefaultProperty("ID")]
	[ParseChildren(false)]	// For design-time support
	public class PageLayout_Head : WidgetWithSkin, IWidgetOpenBoxByJavaScript, IWidgetHideByJavaScriptOnly
	{
		/// <summary>
		/// Collapsable (Maximize) Type
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(CollapseType.NonCollapsible)]
		[Description("Behavior of Panel. {NonCollapsible, DefaultOpen, DefaultClose, ForceOpen, ForceClose}")] 
		public virtual CollapseType Type
		{
			get
			{
				Object o = ViewState["Type"];
				// Unset means NonCollapsible, which renders no display style on the row.
				return (o == null ? CollapseType.NonCollapsible : (CollapseType)o);
			}
			set
			{
				ViewState["Type"] = value;
			}
		}

		/// <summary>
		/// JavaScript to Run when Minimizing
		/// </summary>
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue("")]
		[Description("JavaScript to Run when Minimizing. When specified, replaces the internal behavior.")]
		public virtual string JavaScriptMinimizeReplacement
		{
			get
			{
				string s =(string)ViewState["JavaScriptMinimizeReplacement"];
				return (s == null? string.Empty: s);
			}
			set
			{
				// Line breaks become spaces so the script stays on one line; tabs are kept. The
				// value must not be null, since Replace is called on it.
				ViewState["JavaScriptMinimizeReplacement"] = value.Replace("\n"," ").Replace("\r"," "); //Note - didn't include \t because of script
			}
		}

		/// <summary>
		/// JavaScript to Run when Maximizing
		/// </summary>
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue("")]
		[Description("JavaScript to Run when Maximizing. When specified, replaces the internal behavior.")]
		public virtual string JavaScriptMaximizeReplacement
		{
			get
			{
				string s =(string)ViewState["JavaScriptMaximizeReplacement"];
				return (s == null? string.Empty: s);
			}
			set
			{
				ViewState["JavaScriptMaximizeReplacement"] = value.Replace("\n"," ").Replace("\r"," "); //Note - didn't include \t because of script
			}
		}

		/// <summary>
		/// JavaScript Function that Opens the Box 
		/// </summary>
		/// <returns>The String Value of JavaScript to Open Box</returns>
		public virtual string JavaScript_openBox()
		{
			// Script ids derive from Parent.ClientID, so the parent must exist. With parent
			// ClientID "pl" this returns TopPanel.Act('pl_hd','open');.
			if (Parent == null)
				throw new ApplicationException("The control (" + ClientID + ") must be added to the control tree before JavaScript_openBox() function can be called.");
			// A hidden head is never rendered, so an empty string keeps the calling script a
			// no-op.
			if (Visible)
				return "TopPanel.Act('" + Parent.ClientID + "_hd','open');";
			else
				return string.Empty;
		}
		/// <summary>
		/// JavaScript Function that Closes the Box 
		/// </summary>
		/// <returns>The String Value of JavaScript to Close Box</returns>
		public virtual string JavaScript_closeBox()
		{
			if (Parent == null)
				throw new ApplicationException("The control (" + ClientID + ") must be added to the control tree before JavaScript_closeBox() function can be called.");
			if (Visible)
				return "TopPanel.Act('" + Parent.ClientID + "_hd','close');";
			else
				return string.Empty;
		}
		/// <summary>
		/// JavaScript Function that Toggles Box 
		/// </summary>
		/// <returns>The String Value of JavaScript to Toggle Box</returns>
		public virtual string JavaScript_toggleBox()
		{
			if (Parent == null)
				throw new ApplicationException("The control (" + ClientID + ") must be added to the control tree before JavaScript_toggleBox() function can be called.");
			if (Visible)
				return "TopPanel.Act('" + Parent.ClientID + "_hd','toggle');";
			else
				return string.Empty;
		}

		/// <summary>
		/// JavaScript Function that Queries Boolean For Maximized
		/// </summary>
		/// <returns>The String Value of JavaScript Query For Maximized</returns>
		public virtual string JavaScript_getMaximized()
		{
			if (Parent == null)
				throw new ApplicationException("The control (" + ClientID + ") must be added to the control tree before JavaScript_getMaximized() function can be called.");
			// Returns the literal false rather than empty so the result stays a valid expression
			// inside conditions.
			if (Visible)
				return "TopPanel.GetMaximized('" + Parent.ClientID + "_hd')";
			else
				return "false";
		}

		/// <summary>
		/// JavaScript Function that Hides the Head
		/// </summary>
		/// <returns>The String Value of JavaScript to Hide the Head</returns>
		public virtual string JavaScript_setHide()
		{
			if (Parent == null)
				throw new ApplicationException("The control (" + ClientID + ") must be added to the control tree before JavaScript_setHide() function can be called.");
			if (Visible)
			{
				// The _hd_B suffix matches the row id, which is written for every Type.
				return "KNoDisplay('" + Parent.ClientID + "_hd_B');";
			}
			else
				return string.Empty;
		}

		/// <summary>
		/// JavaScript Function that Shows the Head
		/// </summary>
		/// <returns>The String Value of JavaScript to Show the Head</returns>
		public virtual string JavaScript_setShow()
		{
			if (Parent == null)
				throw new ApplicationException("The control (" + ClientID + ") must be added to the control tree before JavaScript_setShow() function can be called.");
			if (Visible)
			{
				return "KDisplay('" + Parent.ClientID + "_hd_B');";
			}
			else
				return string.Empty;
		}

		/// <summary>
		/// Render Method.
		/// </summary>
		/// <param name="writer">HtmlTextWriter.</param>
		protected override void Render(HtmlTextWriter writer)
		{
			// Nothing is written for a hidden head; the script methods return empty or false for
			// the same case.
			if (!Visible)  return;
			CheckParentsAndChildren();
			if (HtmlComments)
			{
				writer.Write("\r\n<!-- =======================\r\n\t [[[Layout]]] Head Start\r\n\t ======================= -->");
			}
			RenderContent(writer);
			if (HtmlComments)
			{
				writer.Write("\r\n<!-- =====================\r\n\t [[[Layout]]] Head End\r\n\t ===================== -->\r\n");
			}
		}
		/// <summary>
		/// Check the Parents and Children
		/// </summary>
		private void CheckParentsAndChildren()
		{
			if (!(Parent is PageLayout))
				throw new ApplicationException("PageLayout_Head (" + ClientID + ") must have PageLayout parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
			// The two replacements form a pair; supplying only one throws at render time.
			if (JavaScriptMinimizeReplacement.Length > 0 && JavaScriptMaximizeReplacement.Length == 0)
				throw new ApplicationException("PageLayout_Head (" + ClientID + ") must also supply the JavaScriptMaximizeReplacement attribute when the JavaScriptMinimizeReplacement attribute is specified." );
			if (JavaScriptMinimizeReplacement.Length == 0 && JavaScriptMaximizeReplacement.Length > 0)
				throw new ApplicationException("PageLayout_Head (" + ClientID + ") must also supply the JavaScriptMinimizeReplacement attribute when the JavaScriptMaximizeReplacement attribute is specified." );
		}

		private void RenderHeadDisplay(HtmlTextWriter writer)
		{
			// With replacement scripts the initial state is left to them, so no inline display
			// style is written.
			if (JavaScriptMinimizeReplacement.Length > 0 || JavaScriptMaximizeReplacement.Length > 0)
				return;
			// The row starts hidden when the parent reports the head as not maximized.
			if (!((PageLayout)Parent).Internal_CurrentlyHeadMaximized)
				writer.Write(" style=\"display:none;\"");
		}

		private void RenderContent(HtmlTextWriter writer)
		{
			// The row carries the _hd_B id and this control's id. A non-collapsible row has no
			// display style.
			writer.Write("\r\n<tr");
			RenderUtils.RenderId(writer, Parent, "_hd_B");
			if (Type != CollapseType.NonCollapsible)
				RenderHeadDisplay(writer);
			writer.Write("><td");
			RenderUtils.RenderId(writer, this);
			writer.Write(">\r\n");
			RenderChildren(writer);
			writer.Write("\r\n</td></tr>\r\n");
		}
	} // class
}
