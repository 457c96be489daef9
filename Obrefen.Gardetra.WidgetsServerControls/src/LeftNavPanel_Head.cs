using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// Server control for generating MPS Left Nav Panel...
	/// <br>Expected markup of a typical panel with 2 buttons.
	/// <br>This is called the header style, and occurs when Type='Fixed'.
	/// <br>
	/// <br>&lt;table cellpadding="0" cellspacing="0" style="width:100%;"&gt;
	/// <br>&lt;tr&gt;&lt;td&gt;
	/// <br>	&lt;table border="0" cellpadding="0" cellspacing="0"&gt;
	/// <br>	&lt;tr&gt;&lt;td style="white-space:nowrap;"&gt;My Panel&lt;/td&gt;&lt;/tr&gt;
	/// <br>	&lt;/table&gt;
	/// <br>&lt;/td&gt;
	/// <br>&lt;td align="right" width="100%"&gt;
	/// <br>&lt;table border="0" cellspacing="0" cellpadding="0"&gt;&lt;tr&gt;&lt;td&gt;&lt;/td&gt;
	/// <br>&lt;td width="4px"&gt;&lt;img alt="" src="Internal_CommonImagePath/s.gif" width="4px" height="18px" border="0"/&gt;&lt;/td&gt;
	/// <br>&lt;td&gt;&lt;/td&gt;
	/// <br>&lt;td width="4px"&gt;&lt;img alt="" src="Internal_CommonImagePath/s.gif" width="4px" height="18px" border="0"/&gt;&lt;/td&gt;
	/// <br>&lt;td&gt;&lt;/td&gt;
	/// <br>&lt;/tr&gt;&lt;/table&gt;
	/// <br>&lt;/td&gt;
	/// <br>&lt;/tr&gt;
	/// <br>&lt;/table&gt;
	/// <br>
	/// <br>This is called the collapsible section, and occurs for every other Type.
	/// <br>In these cases, we add an icon.
	/// <br>
	/// <br>&lt;table cellpadding="0" cellspacing="0" style="width:100%;"&gt;
	/// <br>&lt;tr&gt;&lt;td&gt;
	/// <br>	&lt;table border="0" cellpadding="0" cellspacing="0"&gt;
	/// <br>	&lt;tr&gt;&lt;td width="11px"&gt;&lt;img alt="" src="Internal_CommonImagePath/s.gif" width="11px" height="14px"/&gt;&lt;/td&gt;
	/// <br>	&lt;td style="padding-left:3px; white-space:nowrap;cursor:pointer;"&gt;My Panel&lt;/td&gt;
	/// <br>	&lt;/tr&gt;&lt;/table&gt;
	/// <br>&lt;/td&gt;
	/// <br>&lt;td align="right" width="100%"&gt;
	/// <br>&lt;table border="0" cellspacing="0" cellpadding="0"&gt;&lt;tr&gt;&lt;td&gt;&lt;/td&gt;
	/// <br>&lt;td width="4px"&gt;&lt;img alt="" src="Internal_CommonImagePath/s.gif" width="4px" height="18px" border="0"/&gt;&lt;/td&gt;
	/// <br>&lt;td&gt;&lt;/td&gt;
	/// <br>&lt;td width="4px"&gt;&lt;img alt="" src="Internal_CommonImagePath/s.gif" width="4px" height="18px" border="0"/&gt;&lt;/td&gt;
	/// <br>&lt;td&gt;&lt;/td&gt;
	/// <br>&lt;/tr&gt;&lt;/table&gt;
	/// <br>&lt;/td&gt;
	/// <br>&lt;/tr&gt;
	/// <br>&lt;/table&gt;
	/// </summary>
	[DefaultProperty("Text"), ToolboxData("<{0}:LeftNavPanel_Head runat=server></{0}:LeftNavPanel_Head>")]
	[ParseChildren(false)]
	[System.Drawing.ToolboxBitmap(typeof(Obrefen.Gardetra.WidgetsServerControls.IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.LeftNavPanel_Head.bmp")]	
	public class LeftNavPanel_Head : WidgetWithSkin_TextButton, IWidgetTextChangeByJavaScript
	{

		#region Code Behind Properties
		/// <summary>Horizontal Alignment. {Left, Center, Right}</summary>
		[Category("Appearance")]
		[Bindable(true),DefaultValue(ButtonAlign.Right)]
		[Description("Horizontal Alignment. {Left, Center, Right}")]
		public virtual ButtonAlign Align
		{
			get
			{
				// When never set, Right is returned, the same as RenderButtonAlignment's fallback.
				object o = ViewState["Align"];
				if (o == null)
					return ButtonAlign.Right;
				return (ButtonAlign) o;
			}
			set { ViewState["Align"] = value; }
		}

		/// <summary>Action to Perform. {None, Event, URL, JavaScript, FileDownload, Refresh, PopupLaunch, PopupCloseOk, PopupNoCloseApply, PopupCloseCancel}. The default is None.</summary>
		[Category("Behavior")]
		[Bindable(true),DefaultValue(ButtonAction.None)]
		[Description("Action to Perform. {None, Event, URL, JavaScript, FileDownload, Refresh, PopupLaunch, PopupCloseOk, PopupNoCloseApply, PopupCloseCancel}. The default is None.")]
		public override ButtonAction Action
		{
			get
			{
				// When never set, None is returned, which selects the toggle handlers instead of
				// RenderAction.
				object o = ViewState["Action"];
				if (o == null)
					return ButtonAction.None;
				return (ButtonAction) o;
			}
			set { ViewState["Action"] = value; }
		}

		/// <summary>The Type of the text displayed on the Widget. e.g. bodyReg...</summary>
		[Category("Appearance")]
		[Bindable(true),DefaultValue(LabelType.None)]
		[Description("The Type of the text displayed on the Widget. e.g. bodyReg...")]
		public virtual LabelType Font
		{
			get
			{
				// When never set, None is returned, so RenderTextClass uses the BB_Head and
				// BB_NoHead classes.
				object o = ViewState["Font"];
				if (o == null)
					return LabelType.None;
				return (LabelType) o;
			}
			set { ViewState["Font"] = value; }
		}
		#endregion

		#region JavaScript Set & Get Methods
		/// <summary>
		/// Set the LeftNavPanel's Title Bar's Text property to the given value.
		/// </summary>
		public virtual string JavaScript_setText(string s)
		{
			// Invisible controls yield an empty script, and here that is checked before the
			// parent. The other two script methods test the parent first.
			if (Visible == false)
				return String.Empty;
			if (Parent == null)
				throw new System.ApplicationException("The control (" + ClientID + ") must be added to the control tree before JavaScript_setText() function can be called.");
			string s2 = TranslateText.getEncodedTranslation(this,s);
			// The translated, encoded text is placed between single quotes inside the script call.
			return "BoundBox.Text('" + Parent.ClientID + "','" + s2 + "');";
		}

		/// <summary>
		/// Set the LeftNavPanel's Title Bar's Text property to the given value from a JavaScript Variable.
		/// </summary>
		public virtual string JavaScript_setTextFromJavascriptVariable(string varName)
		{
			if (Parent == null)
				throw new System.ApplicationException("The control (" + ClientID + ") must be added to the control tree before JavaScript_setTextFromJavascriptVariable() function can be called.");
			if (Visible == false)
				return String.Empty;
			// varName is written unquoted, so it must be a valid script expression; its value is
			// read when the script runs.
			return "BoundBox.Text('" + Parent.ClientID + "'," + varName + ");";
		}
		
		/// <summary>
		/// Get the LeftNavPanel's Title Bar's Text property as a JavaScript expression.
		/// </summary>
		public virtual string JavaScript_getText()
		{
			if (Parent == null)
				throw new System.ApplicationException("The control (" + ClientID + ") must be added to the control tree before JavaScript_getText() function can be called.");
			if (Visible == false)
				return "''";
			// No trailing semicolon, so the result can be embedded in a larger script expression.
			return "BoundBox.GetText('" + Parent.ClientID + "')";
		}
		#endregion

		#region Event Handlers
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (Page.IsPostBack == true)
			{
				// Restores a title changed on the client. The form field named after the parent's
				// ClientID plus "_textset" overwrites ViewState["Text"] only when it was posted;
				// an absent field (null) leaves the text as it was, but an empty value clears it.
				// The flag is cleared only when beforeInit is false, so a later load does not read
				// the field again.
				if ((this != null) && (useTextFormValue == true))
				{
					// The form value is keyed by the parent's id, not this control's.
					string sLeftNav_LastMaximumTitleBarText = DesignerUtils.CurrentRequestFormGet(Parent.ClientID + "_textset");
					if (sLeftNav_LastMaximumTitleBarText != null)
					{
						ViewState["Text"] = sLeftNav_LastMaximumTitleBarText;
						if (!beforeInit)
							useTextFormValue = false;
					}
				}
			}
		}
		#endregion

		#region Helpers
		protected override void Render(HtmlTextWriter writer)
		{
			if (Visible == false)
				return;
			// Must run before any use of Parent, since every later helper casts Parent to
			// LeftNavPanel.
			CheckParentsAndChildren();
			if (HtmlComments == true)
				writer.Write("\r\n\t\t<!-- Title Start -->\r\n");
			if (((LeftNavPanel) Parent).Type != CollapseType.NonCollapsible)
				RenderHeader_Collapsible(writer);
			else
				RenderHeader_Fixed(writer);
			// The identity span comes after the header markup and is self-closing.
			RenderId(writer);
			if (HtmlComments == true)
				writer.Write("\r\n\t\t<!-- Title End -->\r\n");
		}

		private void CheckParentsAndChildren()
		{
			if ((Parent is LeftNavPanel) == false)
				throw new System.ApplicationException("LeftNavPanel_Head (" + ClientID + ") must have LeftNavPanel parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}

		private void RenderId(HtmlTextWriter writer)
		{
			writer.Write("<span"); // Begin Span
			RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
			writer.Write("/>"); // End Span
		}

		private void RenderNbsp(HtmlTextWriter writer)
		{
			// An empty title still yields a cell with content.
			if (Text.Length == 0)
				writer.Write("&nbsp;");
		}

		private void RenderIconClass(HtmlTextWriter writer)
		{
			writer.Write(" class=\"");
			if (((LeftNavPanel) Parent).Internal_TitleBarShown == true)
			{
				// The class name is built in parts. For example, title bar shown and maximized
				// gives "BB_Head_Tr_Open_Nor"; no title bar and closed gives
				// "BB_NoHead_Tr_Clos_Nor".
				writer.Write("BB_Head_Tr");
			}
			else
			{
				writer.Write("BB_NoHead_Tr");
			}
			if (((LeftNavPanel) Parent).Internal_CurrentlyMaximized == true)
				writer.Write("_Open");
			else
				writer.Write("_Clos");
			writer.Write("_Nor");
			writer.Write("\"");
		} 

		private void RenderTextClass(HtmlTextWriter writer)
		{
			writer.Write(" class=\"");
			// The enum name is written as a class. For example, bodyReg on a disabled panel gives
			// "BBC_Txt_Pad bodyReg StyledLabelDisabled".
			if (Font != LabelType.None)
			{
				writer.Write("BBC_Txt_Pad ");
				writer.Write(Font);
				if (((LeftNavPanel) Parent).Enabled == false)
					writer.Write(" StyledLabelDisabled");
			}
			else
			{
				// With no Font, the class is composed from parts, for example "BB_Head_Txt_Dis" or
				// "BB_NoHead_Txt_Nor".
				if (((LeftNavPanel) Parent).Internal_TitleBarShown == true)
					writer.Write("BB_Head_Txt");
				else
					writer.Write("BB_NoHead_Txt");
				if (((LeftNavPanel) Parent).Enabled == false)
					writer.Write("_Dis");
				else
					writer.Write("_Nor");
			}
			writer.Write("\"");
		}
		
		private void RenderButtonAlignment(HtmlTextWriter writer)
		{
			switch (Align)
			{
				case ButtonAlign.Left:
					writer.Write("align=\"left\"");
					break;
				case ButtonAlign.Center:
					writer.Write("align=\"center\"");
					break;
				case ButtonAlign.Right:
					writer.Write("align=\"right\"");
					break;
				// Any value outside the three named ones is rendered as right aligned.
				default:
					writer.Write("align=\"right\"");
					break;
			}
		}
		private void RenderButtonChildren(HtmlTextWriter writer)
		{
			int visibleChildCount = 0;
			int n;

			// Buttons visible ?
			if (HasControls() == false)
				return;
			writer.Write("\r\n<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\"><tr><td>\r\n");
			n = Controls.Count;
			for (int i=0; i<n; i++)
			{
				// Only Render Registered Controls
				if (Controls[i].ClientID != null)
				{
					if ((((Controls[i] is StyledButton) || (Controls[i] is StyledLinkButton) || 
						(Controls[i] is StyledLabel))
						)
						&& (Controls[i].Visible == true) )
					{
						// A 4px spacer cell goes before every styled child, even the first when
						// the parent shows its title bar. With the title bar hidden, the first
						// visible styled child gets no spacer. Only styled children are counted.
						if ((((LeftNavPanel) Parent).Internal_TitleBarShown == true) || 
							(visibleChildCount > 0))
						{
							if (HtmlComments == true)
								writer.Write("\r\n<!-- Horizontal Spacer Between Buttons -->\r\n");
							writer.Write("\r\n</td>\r\n<td width=\"4px\"><img alt=\"\" src=\"");
							writer.Write(Internal_CommonImagePath);
							writer.Write("s.gif\" width=\"4px\" height=\"18px\" border=\"0\"/></td>\r\n<td>\r\n");
						}
						// Each child's button Type is changed in place and never restored:
						// Standard becomes StandardSmall, and Extended with the default image
						// becomes ExtendedSmall.
						if ((Controls[i] is StyledButton) && (((StyledButton) Controls[i]).Type == ButtonType.Standard))
							((StyledButton) Controls[i]).Type = ButtonType.StandardSmall;
						if ((Controls[i] is StyledButton) && (((StyledButton) Controls[i]).Type == ButtonType.Extended) && (((StyledButton) Controls[i]).TypeExtendedImage == ButtonTypeExtendedImage.Default))							
							((StyledButton) Controls[i]).Type = ButtonType.ExtendedSmall;
						else if (Controls[i] is Spacer)
							((Spacer) Controls[i]).Height = 1;
						Controls[i].RenderControl(writer);
						visibleChildCount++;
					}
					else if (Controls[i].Visible == true)
					{
						writer.Write("\r\n</td>\r\n<td>\r\n");
						Controls[i].RenderControl(writer);
					}
				} // if (Controls[i].ClientID != null)
			} // For Each Child Control

			writer.Write("\r\n</td></tr></table>\r\n");
		}

		private void RenderHeaderClass(HtmlTextWriter writer)
		{
			writer.Write(" class=\"");
			if (((LeftNavPanel) Parent).Type != CollapseType.NonCollapsible)
			{
				// Fixed headers, and headers with an Action, never get a behaviour class. In those
				// cases the attribute is written as class="".
				if ((Internal_ExpandHtcBehaviors == false) && 
					(DesignerUtils.IsIEBrowser(this) == true) &&
					(Action == ButtonAction.None) )
				{
					if ((ToolTip == null) || (ToolTip.Length == 0))
					{
						writer.Write("BehaveBoundBox ");
					}
					else
					{
						writer.Write("BehaveBoundBoxTip ");
					}
				}
			}
			writer.Write("\"");
		}

		private void RenderEventHandlers(HtmlTextWriter writer)
		{
			if (Action != ButtonAction.None)
			{
				writer.Write("\r\n\t\t\t\t\tonclick=\"");
				// Without rights or visibility the onclick attribute is written empty, but the
				// hover handlers are still wired.
				if ((GetRightsGranted == true) && (GetVisibilityGranted == true))
					RenderAction(writer);
				writer.Write("\"\r\n\t\t\t\t\tonmouseover=\"BoundBox.Act('");
				writer.Write(Parent.ClientID);
				writer.Write("','over',");
				RenderTooltip(writer);
				writer.Write(")\"\r\n\t\t\t\t\tonmouseout=\"BoundBox.Act('");
				writer.Write(Parent.ClientID);
				writer.Write("','out')\"");
			} // Action != ButtonAction.None
			else if ((Internal_ExpandHtcBehaviors == false) && 
				(DesignerUtils.IsIEBrowser(this) == true)
				)
			{
				if ((ToolTip == null) || (ToolTip.Length == 0))
				{
					writer.Write("\r\n\t\t\t\t\tonclick=\"BoundBox.Act('");
					writer.Write(Parent.ClientID);
					writer.Write("','toggle',null,");
					// The toggle call also receives the id argument of the scrollable parent.
					writer.Write(DynamicResizing.ArgumentIdOfScrollableParent(this));
					writer.Write(")\"");
				}
				else
				{
					writer.Write("\r\n\t\t\t\t\tonclick=\"BoundBox.Act('");
					writer.Write(Parent.ClientID);
					writer.Write("','toggle',null,");
					writer.Write(DynamicResizing.ArgumentIdOfScrollableParent(this));
					writer.Write(")\"\r\n\t\t\t\t\tonmouseover=\"BoundBox.Act('");
					writer.Write(Parent.ClientID);
					writer.Write("','over',");
					RenderTooltip(writer);
					writer.Write(")\"");
				}
			}
			else
			{
				writer.Write("\r\n\t\t\t\t\tonclick=\"BoundBox.Act('");
				writer.Write(Parent.ClientID);
				writer.Write("','toggle',null,");
				writer.Write(DynamicResizing.ArgumentIdOfScrollableParent(this));
				writer.Write(")\"\r\n\t\t\t\t\tonmouseover=\"BoundBox.Act('");
				writer.Write(Parent.ClientID);
				writer.Write("','over',");
				RenderTooltip(writer);
				writer.Write(")\"\r\n\t\t\t\t\tonmouseout=\"BoundBox.Act('");
				writer.Write(Parent.ClientID);
				writer.Write("','out')\"");			}
		}

		private void RenderHeader_Collapsible(HtmlTextWriter writer)
		{
			writer.Write("\r\n\t\t\t<table cellpadding=\"0\" cellspacing=\"0\" style=\"width:100%;\">\r\n\t\t\t<tr>");
			// These five box types get no left padding and all others get 3px. RenderHeader_Fixed
			// holds the same list, and the two lists must stay in step.
			if ((((LeftNavPanel) Parent).BoxType == BoxSurroundType.NoBox) ||
				(((LeftNavPanel) Parent).BoxType == BoxSurroundType.UnderlineOnly_NoBg) || 
				(((LeftNavPanel) Parent).BoxType == BoxSurroundType.UnderlineOnly_NoBg_MonoHead) || 
				(((LeftNavPanel) Parent).BoxType == BoxSurroundType.NoUnderline_NoBg) || 
				(((LeftNavPanel) Parent).BoxType == BoxSurroundType.NoUnderline_NoBg_MonoHead)
				)
				writer.Write("<td>");
			else
				writer.Write("<td style=\"padding:0 0 0 3px;\">");
			writer.Write("\r\n\t\t\t\t<table");
			// All header element ids are formed from the parent panel's ClientID plus a suffix,
			// the same id passed to the BoundBox calls.
			RenderUtils.RenderId(writer, (WebControl) Parent, "_hdtab");
			RenderEventHandlers(writer);
			RenderHeaderClass(writer);
			writer.Write(" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\r\n");
			writer.Write("\t\t\t\t<tr><td");
			RenderIconClass(writer);
			RenderUtils.RenderId(writer, (WebControl) Parent, "_hdtr");
			writer.Write("><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"11px\" height=\"14px\"/></td>");
			writer.Write("\r\n\t\t\t\t\t<td style=\"padding-left:3px; white-space:nowrap;cursor:pointer;\"");
			RenderTextClass(writer);
			RenderUtils.RenderId(writer, (WebControl) Parent, "_head");
			writer.Write(">");
			RenderText(writer);
			RenderNbsp(writer);
			writer.Write("</td>\r\n");
			writer.Write("\t\t\t\t</tr></table>");
			writer.Write("\r\n\t\t\t\t</td>\r\n");
			if (HasControls() == true)
			{
				writer.Write("\r\n\t\t\t\t<td ");
				RenderButtonAlignment(writer);
				writer.Write(" width=\"100%\">\r\n");
				RenderButtonChildren(writer);
				writer.Write("\r\n\t\t\t\t</td>\r\n");
			}
			writer.Write("\r\n\t\t\t</tr>\r\n\t\t\t</table>\r\n");
		}

		private void RenderHeader_Fixed(HtmlTextWriter writer)
		{
			writer.Write("\r\n\t\t\t<table cellpadding=\"0\" cellspacing=\"0\" style=\"width:100%;\">\r\n\t\t\t<tr>");
			if ((((LeftNavPanel) Parent).BoxType == BoxSurroundType.NoBox) ||
				(((LeftNavPanel) Parent).BoxType == BoxSurroundType.UnderlineOnly_NoBg) || 
				(((LeftNavPanel) Parent).BoxType == BoxSurroundType.UnderlineOnly_NoBg_MonoHead) || 
				(((LeftNavPanel) Parent).BoxType == BoxSurroundType.NoUnderline_NoBg) || 
				(((LeftNavPanel) Parent).BoxType == BoxSurroundType.NoUnderline_NoBg_MonoHead)
				)
				writer.Write("<td>");
			else
				writer.Write("<td style=\"padding:0 0 0 3px;\">");
			// A fixed header never toggles: it gets only the action handlers, a tooltip hover
			// through ToolTip.Act, or no handlers at all.
			if (Action != ButtonAction.None)
			{
				writer.Write("\r\n\t\t\t\t<table\tonclick=\"");
				if ((GetRightsGranted == true) && (GetVisibilityGranted == true))
					RenderAction(writer);
				writer.Write("\"\r\n\t\t\t\t\t\tonmouseover=\"BoundBox.Act('");
				writer.Write(Parent.ClientID);
				writer.Write("','over',");
				RenderTooltip(writer);
				writer.Write(")\"\r\n\t\t\t\t\t\tonmouseout=\"BoundBox.Act('");
				writer.Write(Parent.ClientID);
				// The table tag is left open here; the id, class and remaining attributes are
				// added below.
				writer.Write("','out')\"\r\n\t\t\t\t\t\t");
			}
			else if (ToolTip.Length > 0)
			{
				writer.Write("\r\n\t\t\t\t<table\tonmouseover=\"ToolTip.Act('over',");
				RenderTooltip(writer);
				writer.Write(")\"\r\n\t\t\t\t\t\tonmouseout=\"ToolTip.Act('out')\"\r\n\t\t\t\t\t\t");
			}
			else
			{
				writer.Write("\r\n\t\t\t\t<table");
			}
			RenderUtils.RenderId(writer, (WebControl) Parent, "_hdtab");
			RenderHeaderClass(writer);
			writer.Write(" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\r\n");
			writer.Write("\t\t\t\t<tr><td style=\"white-space:nowrap;\"");
			RenderTextClass(writer);
			RenderUtils.RenderId(writer, (WebControl) Parent, "_head");
			writer.Write(">");
			RenderText(writer);
			RenderNbsp(writer);
			writer.Write("</td>\r\n");
			writer.Write("\t\t\t\t</tr></table>");
			writer.Write("\r\n\t\t\t\t</td>\r\n");
			if (HasControls() == true)
			{
				writer.Write("\r\n\t\t\t\t<td ");
				RenderButtonAlignment(writer);
				writer.Write(" width=\"100%\">\r\n");
				RenderButtonChildren(writer);
				writer.Write("\r\n\t\t\t\t</td>\r\n");
			}
			writer.Write("\r\n\t\t\t</tr>\r\n\t\t\t</table>\r\n");
		}
		#endregion
	}
}
