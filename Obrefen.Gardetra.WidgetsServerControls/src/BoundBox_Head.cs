using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// A box that has a header and in which boundary can be adjusted dynamically.
	/// </summary>
	[
    DefaultProperty("Text"),
	ParseChildren(false),
	ToolboxData("<{0}:BoundBox_Head runat=server></{0}:BoundBox_Head>"),
	ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.BoundBox_Head.bmp")
	]
	public class BoundBox_Head : WidgetWithSkin_TextButton, IWidgetTextChangeByJavaScript
	{
		#region Properties
		/// <summary>
		/// Horizontal Alignment. {Left, Center, Right}
		/// </summary>
		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue(ButtonAlign.Right),
		Description("Horizontal Alignment. {Left, Center, Right}")
		]
		public virtual ButtonAlign Align
		{
			// Align lives in ViewState, so a value set in code survives postbacks; an absent entry
			// means Right, which matches DefaultValue.
			get
			{
				object o = ViewState["Align"];
				return ((o == null) ? ButtonAlign.Right : (ButtonAlign) o);
			}
			set
			{
				ViewState["Align"] = value;
			}
		}
		
		/// <summary>
		/// Action to Perform. {None, Event, URL, JavaScript, FileDownload, Refresh, PopupLaunch, PopupCloseOk, PopupNoCloseApply, PopupCloseCancel}. 
		/// The default is None.
		/// </summary>
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(ButtonAction.None),
		Description("Action to Perform. {None, Event, URL, JavaScript, FileDownload, Refresh, PopupLaunch, PopupCloseOk, PopupNoCloseApply, PopupCloseCancel}. The default is None.")
		]
		public override ButtonAction Action
		{
			get
			{
				// An absent entry means None. With None, clicks toggle a collapsible box and a
				// fixed box gets no click handler at all.
				object o = ViewState["Action"];
                return ((o == null) ? ButtonAction.None : (ButtonAction)o);
			}
			set
			{
				ViewState["Action"] = value;
			}
		}

        /// <summary>
        /// The Type of the text displayed on the Widget. e.g. bodyReg...
        /// </summary>
        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue(LabelType.None),
        Description("The Type of the text displayed on the Widget. e.g. bodyReg...")
        ]
        public virtual LabelType Font
        {
            get
            {
                // An absent entry falls back to LabelType.None. RenderTextClass then uses the
                // title-bar class names instead of a font class.
                object o = ViewState["Font"];
                return ((o == null) ? LabelType.None : (LabelType)o);
            }
            set
            {
                ViewState["Font"] = value;
            }
        }
		#endregion
		
		#region Public Methods for Java Script
		/// <summary>
		/// Generate JavaScript that will set a new text for the BoundBox_Head Text Label.
		/// </summary>
		/// <param name="s">The Text that will be set to the Text Label.</param>
		/// <returns>The JavaScript that will perform the specified action.</returns>
		public virtual String JavaScript_setText(String s)
		{

			// The script addresses the box through Parent.ClientID, not this control's own id, so
			// a parent is required.
			if (Parent == null) throw new System.ApplicationException("The control (" + ClientID + ") must be added to the control tree before JavaScript_setText() function can be called.");
			if (Visible)
			{
				// The translated, encoded text is placed between single quotes in the generated
				// call.
				String encoded = TranslateText.getEncodedTranslation(this, s);
				return "BoundBox.Text('" + Parent.ClientID + "','" + encoded + "');";
			}
			// A hidden header produces no script, so callers get an empty string back.
			return String.Empty;
		}

		/// <summary>
		/// Generate JavaScript that will set a new text for the BoundBox_Head Text Label.
		/// </summary>
		/// <param name="varName">The JavaScript variable that contains the Text that will be set to the Text Label.</param>
		/// <returns>The JavaScript that will perform the specified action.</returns>
		public virtual String JavaScript_setTextFromJavascriptVariable(String varName)
		{

			if (Parent == null) throw new System.ApplicationException("The control (" + ClientID + ") must be added to the control tree before JavaScript_setTextFromJavascriptVariable() function can be called.");
			// varName is inserted without quotes, so it is evaluated as a script expression, e.g.
			// "myText" yields BoundBox.Text('<box id>',myText);.
			if (Visible) return "BoundBox.Text('" + Parent.ClientID + "'," + varName + ");";
			return String.Empty;
		}

		/// <summary>
		/// Generate JavaScript that will return the Text of the Widget.
		/// </summary>
		/// <returns>The JavaScript that will perform the specified action.</returns>
		public virtual String JavaScript_getText()
		{

			if (Parent == null) throw new System.ApplicationException("The control (" + ClientID + ") must be added to the control tree before JavaScript_getText() function can be called.");
			// There is no trailing semicolon, so the result can be used inside a larger expression
			// such as an assignment.
			if (Visible) return "BoundBox.GetText('" + Parent.ClientID + "')";
			return "''";
		}
		#endregion
		
		#region ASP.NET Life Cycle
		/// <summary>
		/// Overridden to detect change of the Head Text.
		/// </summary>
		/// <param name="e">EventArgs</param>
		protected override void OnLoad(EventArgs e)
		{
			// The base class loads first; only then is the posted text applied over ViewState.
			base.OnLoad(e);

			// Page Processing
			if (Page.IsPostBack)
			{
				//
				// Update the Text Property if the set_..Text() server-side API was used. Also, update
				// the Text Property if BYpassing API was used, since user may have changed the Text.
				//
				if (this != null && useTextFormValue)
				{
					// The browser keeps the edited header text in the form field "<box client
					// id>_textset". A null result means the field was not posted, and the saved
					// Text stays.
					String textfromform = DesignerUtils.CurrentRequestFormGet(Parent.ClientID + "_textset");
					if (textfromform != null)
					{
						ViewState["Text"] = textfromform;

						// Ensure that this doesn't overwrite an API operation.
						if (!beforeInit) useTextFormValue = false;
					}
				}
			}
		}

		/// <summary>
		/// Renders the content in HTML 4.01.
		/// </summary>
		/// <param name="writer">The HTML writer.</param>
		protected override void Render(HtmlTextWriter writer)
		{
			// A hidden header writes nothing, not even its identity span.
			if (!Visible) return;
			// This runs before the many (BoundBox)Parent casts below. A wrong parent then throws
			// an ApplicationException naming the parent type, not an invalid cast.
			CheckParentsAndChildren();

			if (HtmlComments) writer.Write("\r\n\t\t<!-- Title Start -->\r\n");
			
			// Normal Type or Collapsible Type
			if ( ((BoundBox)Parent).Type != CollapseType.NonCollapsible ) 
				RenderHeader_Collapsible(writer);
			else
				RenderHeader_Fixed(writer);
			// This writes a self-closing span that carries this control's identity, after the
			// header markup.
			RenderId(writer);

			if (HtmlComments) writer.Write("\r\n\t\t<!-- Title End -->\r\n");
		}

		private void CheckParentsAndChildren()
		{
            if (!(Parent is BoundBox))
                throw new ApplicationException("BoundBox_Head (" + 
					ClientID + ") must have BoundBox parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}
		#endregion

		#region Protected Helper Methods
		/// <summary>
		/// Render the necessary span for element identification on the page. 
		/// Closing span tag is rendered.
		/// </summary>
		/// <param name="writer">HTML writer.</param>
		private void RenderId(HtmlTextWriter writer)
		{
			writer.Write("<span");
			RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);

			// Close tag...
			writer.Write("/>");
		}
        
		private void RenderNbsp(HtmlTextWriter writer)
		{
			// Empty text still writes a non-breaking space, so the text cell always has content.
			if (Text.Length == 0) writer.Write("&nbsp;");
		}

		private void RenderIconClass(HtmlTextWriter writer)
		{
			writer.Write(" class=\"");

			// The class is built from three parts, e.g. shown bar, maximized, enabled gives
			// "BB_Head_Tr_Open_Nor", and hidden bar, collapsed, disabled gives
			// "BB_NoHead_Tr_Clos_Dis".
			if (((BoundBox)Parent).Internal_TitleBarShown)
				writer.Write("BB_Head_Tr");
			else
				writer.Write("BB_NoHead_Tr");

			if (((BoundBox)Parent).Internal_CurrentlyMaximized) writer.Write("_Open"); else writer.Write("_Clos");

			if (!((BoundBox)Parent).Enabled) { writer.Write("_Dis");}
			else	{writer.Write("_Nor");}

			writer.Write("\"");
		}

		private void RenderTextClass(HtmlTextWriter writer)
		{
			writer.Write(" class=\"");

			// A set Font gives e.g. "BBC_Txt_Pad bodyReg StyledLabelDisabled"; the enum is written
			// by its name.
			if ( Font != LabelType.None)
			{
				writer.Write("BBC_Txt_Pad ");
				writer.Write(Font);
				if (!((BoundBox)Parent).Enabled) writer.Write(" StyledLabelDisabled");
			}
			else
			{
				// Without a Font the class follows the box, e.g. "BB_Head_Txt_Nor" or
				// "BB_NoHead_Txt_Dis".
				if (((BoundBox)Parent).Internal_TitleBarShown) writer.Write("BB_Head_Txt"); else writer.Write("BB_NoHead_Txt");
				if (!((BoundBox)Parent).Enabled) writer.Write("_Dis"); else writer.Write("_Nor");
			}

			writer.Write("\"");
		}

		private void RenderButtonAlignment(HtmlTextWriter writer)
		{
			// No leading space is written; callers write "<td " before this. Any value other than
			// Left or Center gives right alignment.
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
				default:
					writer.Write("align=\"right\"");
					break;
			}
		}

        private void RenderButtonChildren(HtmlTextWriter writer)
        {
            // Render only if there are children.
            if (HasControls())
            {
                // The children sit in a one-row table, one cell each, so they line up
                // horizontally.
                writer.Write("\r\n<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\"><tr><td>\r\n");

                // This counts only rendered styled buttons and labels; other controls do not move
                // it.
                int counter = 0;
                for (int i = Controls.Count, j = 0; j < i; j++)
                {
                    // Handle 'null' Controls in the array.
                    if (Controls[j].ClientID == null) continue;
                    else if ((Controls[j] is StyledButton || Controls[j] is StyledLinkButton || Controls[j] is StyledLabel) && Controls[j].Visible)
                    {
                        // Automatically render horizontal spacer between buttons.
                        if (((BoundBox)Parent).Internal_TitleBarShown || counter > 0)
                        {
                            if (HtmlComments) writer.Write("\r\n<!-- Horizontal Spacer Between Buttons -->\r\n");
                            // A 4px spacer cell goes before each styled child. With the title bar
                            // shown the first one gets it too; otherwise it is skipped, e.g. three
                            // buttons give two spacers.
                            writer.Write("\r\n</td>\r\n<td width=\"4px\"><img alt=\"\" src=\"");
                            writer.Write(Internal_CommonImagePath);
                            writer.Write("s.gif\" width=\"4px\" height=\"18px\" border=\"0\"/></td>\r\n<td>\r\n");
                        }

                        // Force Button Child Type to StandardSmall or ExtendedSmall.
                        if (Controls[j] is StyledButton && ((StyledButton)Controls[j]).Type == ButtonType.Standard)
                            ((StyledButton)Controls[j]).Type = ButtonType.StandardSmall;
                        else if (Controls[j] is StyledButton && ((StyledButton)Controls[j]).Type == ButtonType.Extended && ((StyledButton)Controls[j]).TypeExtendedImage == ButtonTypeExtendedImage.Default)
                            ((StyledButton)Controls[j]).Type = ButtonType.ExtendedSmall;
                        else if (Controls[j] is Spacer)
                            ((Spacer)Controls[j]).Height = 1;

                        Controls[j].RenderControl(writer);

                        // Necessary for keeping track of first button.
                        counter++;
                    }
                    else if (Controls[j].Visible)
                    {
                        // Other visible controls get their own cell without a spacer and do not
                        // count toward the counter.
                        writer.Write("\r\n</td>\r\n<td>\r\n");
                        Controls[j].RenderControl(writer);
                    }
                }

                writer.Write("\r\n</td></tr></table>\r\n");
            }
        }
		#endregion
		
		#region Private Rendering HTML 4.01
		/// <summary>
		/// Render the class attribute of the header table.
		/// </summary>
		/// <param name="writer">The HTML Writer.</param>
        private void RenderHeaderClass(HtmlTextWriter writer)
		{
            // The behaviour classes apply only to collapsible boxes on IE with HTC behaviours not
            // expanded and no Action. Otherwise the attribute is written empty, as class="".
            writer.Write(" class=\"");

            if (((BoundBox)Parent).Type != CollapseType.NonCollapsible)
            {
                if (!Internal_ExpandHtcBehaviors && DesignerUtils.IsIEBrowser(this) && Action == ButtonAction.None)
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
            } writer.Write("\"");
		}

        private void RenderEventHandlers(HtmlTextWriter writer)
        {


            // With an Action, a click runs that action instead of the toggle. Without both rights
            // and visibility the onclick body stays empty, but the hover handlers are still
            // written.
            if (Action != ButtonAction.None)
            {
                
                writer.Write("\r\n\t\t\t\t\tonclick=\"");
                if (GetRightsGranted && GetVisibilityGranted) RenderAction(writer);

                writer.Write("\"\r\n\t\t\t\t\tonmouseover=\"BoundBox.Act('");
                writer.Write(Parent.ClientID);
                writer.Write("','over',");
                RenderTooltip(writer);
                writer.Write(")\"\r\n\t\t\t\t\tonmouseout=\"BoundBox.Act('");
                writer.Write(Parent.ClientID);
                writer.Write("','out')\"");                

            }
            else if (!Internal_ExpandHtcBehaviors && DesignerUtils.IsIEBrowser(this))
            {
                if ((ToolTip == null) || (ToolTip.Length == 0))
                {
                    writer.Write("\r\n\t\t\t\t\tonclick=\"BoundBox.Act('");
                    writer.Write(Parent.ClientID);
                    writer.Write("','toggle',null,");
                    // The scrollable parent argument is written as is, so it must already be a
                    // valid script expression.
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
                // All other cases get the toggle click and both hover handlers.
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
                writer.Write("','out')\"");
            }

        }

        /// <summary>
        /// Render the HTML and javascript for the collapsible types of BoundBox.
        /// </summary>
        /// <param name="writer">The HTML Writer.</param>
        private void RenderHeader_Collapsible(HtmlTextWriter writer)
		{
			// Write Widget
			writer.Write("\r\n\t\t\t<table cellpadding=\"0\" cellspacing=\"0\" style=\"width:100%;\">\r\n\t\t\t<tr>");

            // Box types without a surrounding box get no left padding; all others are inset by
            // 3px.
            if (((BoundBox)Parent).BoxType == BoxSurroundType.NoBox ||
                ((BoundBox)Parent).BoxType == BoxSurroundType.UnderlineOnly_NoBg ||
                ((BoundBox)Parent).BoxType == BoxSurroundType.UnderlineOnly_NoBg_MonoHead ||
                ((BoundBox)Parent).BoxType == BoxSurroundType.NoUnderline_NoBg ||
                ((BoundBox)Parent).BoxType == BoxSurroundType.NoUnderline_NoBg_MonoHead)
                writer.Write("<td>");
            else
                writer.Write("<td style=\"padding:0 0 0 3px;\">");


			// The id, handlers and class are all written inside the open table tag, so they must
			// come before the ">" that follows.
			writer.Write("\r\n\t\t\t\t<table");
			RenderUtils.RenderId(writer, Parent, "_hdtab");
            RenderEventHandlers(writer);
            RenderHeaderClass(writer);
			writer.Write(" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\r\n\t\t\t\t<tr><td");
			RenderIconClass(writer);
			RenderUtils.RenderId(writer, Parent, "_hdtr");
			// The transparent image only sizes the icon cell to 11x14 pixels; its look comes from
			// the class from RenderIconClass.
			writer.Write("><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"11px\" height=\"14px\"/></td>\r\n\t\t\t\t\t<td style=\"padding-left:3px; white-space:nowrap;cursor:pointer;\"");
			RenderTextClass(writer);
			// The header parts get ids derived from the box (_hdtab, _hdtr, _head), so script
			// working from the box id can reach them.
			RenderUtils.RenderId(writer, Parent, "_head");
			writer.Write(">");
			RenderText(writer);
			RenderNbsp(writer);
			writer.Write("</td>\r\n\t\t\t\t</tr></table>\r\n\t\t\t\t</td>\r\n");

			// The button cell is written only when there are children; at 100% width it takes the
			// rest of the row.
			if (HasControls())
			{
				writer.Write("\r\n\t\t\t\t<td ");
				RenderButtonAlignment(writer);
				writer.Write(" width=\"100%\">\r\n");
				RenderButtonChildren(writer);
				writer.Write("\r\n\t\t\t\t</td>\r\n");
			}

			// End Widget
			writer.Write("\r\n\t\t\t</tr>\r\n\t\t\t</table>\r\n");
		}

		/// <summary>
		/// Render the HTML and javascript for the Normal (fixed) type of BoundBox.
		/// </summary>
		/// <param name="writer">The HTML writer.</param>
		private void RenderHeader_Fixed(HtmlTextWriter writer)
		{
			// Write Widget
			writer.Write("\r\n\t\t\t<table cellpadding=\"0\" cellspacing=\"0\" style=\"width:100%;\">\r\n\t\t\t<tr>");

            if (((BoundBox)Parent).BoxType == BoxSurroundType.NoBox ||
                ((BoundBox)Parent).BoxType == BoxSurroundType.UnderlineOnly_NoBg ||
                ((BoundBox)Parent).BoxType == BoxSurroundType.UnderlineOnly_NoBg_MonoHead ||
                ((BoundBox)Parent).BoxType == BoxSurroundType.NoUnderline_NoBg ||
                ((BoundBox)Parent).BoxType == BoxSurroundType.NoUnderline_NoBg_MonoHead)
                writer.Write("<td>");
            else
                writer.Write("<td style=\"padding:0 0 0 3px;\">");

            // A fixed box never toggles. An Action adds click and hover handlers, a tooltip adds
            // only hover handlers, and otherwise there are none.
            if (Action != ButtonAction.None)
            {
                writer.Write("\r\n\t\t\t\t<table\tonclick=\"");
                if (GetRightsGranted && GetVisibilityGranted) RenderAction(writer);
                writer.Write("\"\r\n\t\t\t\t\t\tonmouseover=\"BoundBox.Act('");
                writer.Write(Parent.ClientID);
                writer.Write("','over',");
                RenderTooltip(writer);
                writer.Write(")\"\r\n\t\t\t\t\t\tonmouseout=\"BoundBox.Act('");
                writer.Write(Parent.ClientID);
                writer.Write("','out')\"\r\n\t\t\t\t\t\t");
                RenderUtils.RenderId(writer, Parent, "_hdtab");
                RenderHeaderClass(writer);
                writer.Write(" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\r\n\t\t\t\t<tr><td style=\"white-space:nowrap;\"");
                RenderTextClass(writer);
                RenderUtils.RenderId(writer, Parent, "_head");
                writer.Write(">");
                RenderText(writer);
                RenderNbsp(writer);
                writer.Write("</td>\r\n\t\t\t\t</tr></table>\r\n\t\t\t\t</td>\r\n");
            }
            else if (ToolTip.Length > 0)
            {
                // Without an Action the tooltip goes through ToolTip.Act instead of BoundBox.Act.
                writer.Write("\r\n\t\t\t\t<table\tonmouseover=\"ToolTip.Act('over',");
                RenderTooltip(writer);
                writer.Write(")\"\r\n\t\t\t\t\t\tonmouseout=\"ToolTip.Act('out')\"\r\n\t\t\t\t\t\t");
                RenderUtils.RenderId(writer, Parent, "_hdtab");
                RenderHeaderClass(writer);
                writer.Write(" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\r\n\t\t\t\t<tr><td style=\"white-space:nowrap;\"");
                RenderTextClass(writer);
                RenderUtils.RenderId(writer, Parent, "_head");
                writer.Write(">");
                RenderText(writer);
                RenderNbsp(writer);
                writer.Write("</td>\r\n\t\t\t\t</tr></table>\r\n\t\t\t\t</td>\r\n");
            }
            else
            {
                writer.Write("\r\n\t\t\t\t<table");
                RenderUtils.RenderId(writer, Parent, "_hdtab");
                RenderHeaderClass(writer);
                writer.Write(" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\r\n\t\t\t\t<tr><td style=\"white-space:nowrap;\"");
                RenderTextClass(writer);
                RenderUtils.RenderId(writer, Parent, "_head");
                writer.Write(">");
                RenderText(writer);
                RenderNbsp(writer);
                writer.Write("</td>\r\n\t\t\t\t</tr></table>\r\n\t\t\t\t</td>\r\n");
            }

			if (HasControls())
			{
				writer.Write("\r\n\t\t\t\t<td ");
				RenderButtonAlignment(writer);
				writer.Write(" width=\"100%\">\r\n");
				RenderButtonChildren(writer);
				writer.Write("\r\n\t\t\t\t</td>\r\n");
			}

			// End Widget
			writer.Write("\r\n\t\t\t</tr>\r\n\t\t\t</table>\r\n");
		}
		#endregion
	}
}
