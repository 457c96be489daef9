using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;

namespace Obrefen.Gardetra.WidgetsServerControls
{
    #region Attributes
    [DefaultProperty("Text"), 
		DefaultEvent("Click"), 
		ParseChildren(false),
		ToolboxData("<{0}:StyledLinkButton runat=server></{0}:StyledLinkButton>"),
        ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.StyledLinkButton.bmp")
	]
    #endregion Attributes
	public class StyledLinkButton : WidgetWithSkin_TextButton, IWidgetEnableByJavaScript,IWidgetTextChangeByJavaScript,IWidgetHideByJavaScript,
        IWidgetFocusByJavaScript, IWidgetToolTipByJavaScript
	{
		
		#region constructor
		public StyledLinkButton()
			: base()  
		{
			
		}

		public StyledLinkButton(String text): base() 
		{
			this.Text = text;
		}
        public StyledLinkButton(String text, string navigateUrl)
			: base() 
		{
			this.Text = text;
            // Passing a navigateUrl makes the button act as a URL link.
            Action = ButtonAction.URL;
			NavigateUrl = navigateUrl;
		}
        public StyledLinkButton(String text, string navigateUrl, string target)
			: base() 
		{
			this.Text = text;
            Action = ButtonAction.URL;
			NavigateUrl = navigateUrl;
			this.Target = target;
		}
		#endregion constructor

        #region Properties
        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue(LabelType.bodyReg),
        Description("The Type of the text displayed on the Widget. e.g. bodyReg...")
        ]
		public virtual LabelType Type
		{
			get
			{
				object o = ViewState["Type"];
				return (o == null) ? LabelType.bodyReg : (LabelType) o;
			}
			set 
			{
				ViewState["Type"] = value;
			}
		}

        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue(false),
        Description("Allows the text to wrap.")
        ]
		public virtual bool Wrap
		{
			get
			{
				object o = ViewState["Wrap"];
				return (o == null) ? false :(bool) o;
			}
			set 
			{
				ViewState["Wrap"] = value;
			}
		}

        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue(ButtonTextPosition.Auto),
        Description("Position of child controls relative to the Text Position. {LeftofText, RightOfText}")
        ]
        public virtual ChildPositionType ChildPosition
		{
			// An unset value reads as LeftofText.
			get
			{
				object o = ViewState["ChildPosition"];
				return (o ==null) ? ChildPositionType.LeftofText : (ChildPositionType) o;
			}
			set
			{
				ViewState["ChildPosition"] = value;
			}
		}

        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue("6px"),
        Description("Spacer between the text and the Child Controls. Default is 6px.")
        ]
		public virtual Unit SpacerWidth
		{
			// Stored in ViewState as a string and parsed back. Unit.Pixel(6) is saved as "6px" and
			// reads back as 6 pixels.
			get
			{
				object o = ViewState["SpacerWidth"];
				return (o ==null) ? Unit.Pixel(6) : new Unit((String) o);
			}
			set
			{
				ViewState["SpacerWidth"] = value.ToString();
			}
		}

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue((short)0),
        Description("Indicates the sequence of the element in the tabbing order. If this value is set to a number other than 0, then the button is also made tab selectable.")
        ]
        public virtual short TabIndex
        {
            // Zero, negative or unset values all read back as 0, so RenderTabIndex writes no
            // tabindex attribute for them.
            get
            {
                object o = ViewState["TabIndex"];
                if (o == null) return 0;
                if ((short)o < 1) return 0;
                return ((short) o);
            }
            set
            {
                ViewState["TabIndex"] = value;
            }
        }
        #endregion
 
        #region Client JavaScript Function Rendering
        new public virtual string JavaScript_setEnabled()
		{
            if (this.Visible) return "LinkButton.Act('" + ClientID + "','enable');";
            return string.Empty;
		}

        new public virtual string JavaScript_setDisabled()
		{
            if (this.Visible) return "LinkButton.Act('" + ClientID + "','disable');";
            return string.Empty;
		}

        /// <summary>
        /// Returns the literal "false" rather than an empty string, so the result is still a valid
        /// boolean expression when spliced into script.
        /// </summary>
        new public virtual string JavaScript_getEnabled()
		{
			if (this.Visible) 
			{
                return "KIsEnabled('" + ClientID + "')";
			}
			return "false";
		}

        new public virtual string JavaScript_setText(string s)
        {
            if (this.Visible)
            {
                string t = TranslateText.getEncodedTranslation(this, s);
                return "ExtButton.Text('" + ClientID + "','" + t + "');";
            }
            return string.Empty;
        }

        /// <summary>
        /// varName is inserted unquoted, so it must be a JavaScript expression, not literal text.
        /// </summary>
        new public virtual string JavaScript_setTextFromJavascriptVariable(string varName)
        {
            if (this.Visible)
            {
                return "ExtButton.Text('" + ClientID + "'," + varName + ");";
            }
            return string.Empty;
        }

        new public virtual string JavaScript_getText()
        {
            if (this.Visible) return "ExtButton.GetText('" + ClientID + "')";
            return "''";
        }

        new public virtual string JavaScript_setHide()
        {
            if (this.Visible)
            {
                return "LinkButton.Act('" + ClientID + "','hide');";
            }
            return string.Empty;
        }

        new public virtual string JavaScript_setShow()
        {
            if (this.Visible)
            {
                return "LinkButton.Act('" + ClientID + "','show');";
            }
            return string.Empty;
        }

        /// <summary>
        /// Focuses the parent node because the element that takes keyboard focus is the wrapping
        /// anchor from RenderTabSelectStart, not the inner table.
        /// </summary>
        public virtual string JavaScript_setFocus()
        {
            return "getO('" + ClientID + "').parentNode.focus();";
        }

        public string JavaScript_setToolTip(string s)
        {
            if (this.Visible)
            {
                string t = TranslateText.getTooltipTranslation(this, s);
                return "ToolTip.ChangeToolTip('" + ClientID + "','" + t + "');";
            }
            return string.Empty;
        }

        public string JavaScript_setToolTipFromJavascriptVariable(string varName)
        {
            if (this.Visible)
            {
                return "ToolTip.ChangeToolTip('" + ClientID + "'," + varName + ");";
            }
            return string.Empty;
        }
        #endregion Client JavaScript Function Rendering

        #region Event Handlers
        /// <summary>
        /// On postback, copies state that client scripts changed in the browser, posted back as
        /// hidden form fields, into ViewState so it survives the round trip. It runs after
        /// base.OnLoad, so these values replace whatever ViewState already held.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            #region Set Visible/Enabled/Text attributes from DOM
            if (Page.IsPostBack)
            {
                if ((this != null) && useHiddenFormValue)
                {
                    // Only the exact strings "true" and "false" change Hidden. Any other posted
                    // value leaves ViewState as it was, yet the field still stops being read after
                    // this request unless beforeInit is set.
                    string uh = DesignerUtils.CurrentRequestFormGet(ClientID + "_hidden");
                    if (uh != null)
                    {
                        if (uh == "true") ViewState["Hidden"] = true;
                        else if (uh == "false") ViewState["Hidden"] = false;
                        if (!beforeInit) useHiddenFormValue = false;
                    }
                }
                if ((this != null) && useEnabledFormValue)
                {
                    string ue = DesignerUtils.CurrentRequestFormGet(ClientID + "_enabled");
                    if (ue != null)
                    {
                        if (ue == "true") ViewState["Enabled"] = true;
                        else if (ue == "false") ViewState["Enabled"] = false;
                        if (!beforeInit) useEnabledFormValue = false;
                    }
                }
                if ((this != null) && useTextFormValue)
                {
                    // Any posted value replaces Text, an empty string included; only a missing
                    // field leaves Text unchanged.
                    string ue = DesignerUtils.CurrentRequestFormGet(ClientID + "_textset");
                    if (ue != null)
                    {
                        ViewState["Text"] = ue;
                        if (!beforeInit) useTextFormValue = false;
                    }
                }
                
            }
            #endregion Set Visible/Enabled/Text attributes from DOM
		}

		/// <summary>
		/// Writes nothing at all while not Visible, which is why every JavaScript_ helper returns
		/// an empty script in that state: no element with this ClientID will exist in the page.
		/// </summary>
		protected override void Render(HtmlTextWriter expandedwriter)
		{
			if (!Visible ) return;
            // Reuses the writer if it is already a CustomCompressionWriter and wraps it otherwise,
            // so rendering always goes through one.
            CustomCompressionWriter writer = expandedwriter is CustomCompressionWriter ? (CustomCompressionWriter)expandedwriter : new CustomCompressionWriter(expandedwriter);
			if (StyledLinkButton.HtmlComments) 
			{writer.Write("<!-- StyledLinkButton Start :\t " );writer.Write( ClientID );writer.Write(" -->");}
                    RenderItem(writer);
			if (StyledLinkButton.HtmlComments) 
			{writer.Write("<!-- StyledLinkButton End :  " );writer.Write( ClientID );writer.Write(" -->");}
		}
        #endregion Event Handlers

        #region Render Functions
        private void RenderTextClass(HtmlTextWriter writer)
        {
            writer.Write("class=\"");
            // The link class is used only when there is an action to perform: any non-zero Action
            // other than URL, or URL with a non-empty NavigateUrl. An enabled label gets an empty
            // class attribute.
            if ((Action != 0) && ((Action != ButtonAction.URL) || (NavigateUrl.Length > 0)))
            {
                if (Enabled) writer.Write("StyledHyperLink");
                else writer.Write("StyledHyperLinkDisabled");
            }
            else
            {
                if (!Enabled) writer.Write("StyledLabelDisabled");
            }
            writer.Write("\"");
        }

        private void RenderTabIndex(HtmlTextWriter writer)
        {
            if (TabIndex > 0)
            {
                writer.Write(" tabindex=\"");
                writer.Write((int)TabIndex);
                writer.Write("\"");
            }
        }

        /// <summary>
        /// Wraps the button in an anchor so it can take keyboard focus and tab order; a key press
        /// is forwarded to Clicking.Key. On IE without expanded behaviors, except for BoxButton, a
        /// Behave...Key class is written instead of onfocus/onblur handlers.
        /// </summary>
        private void RenderTabSelectStart(HtmlTextWriter writer, string JavaScriptFunction)
        {
            if (!Internal_ExpandHtcBehaviors && DesignerUtils.IsIEBrowser(this) && JavaScriptFunction != "BoxButton")
            {
                writer.Write("\r\n\t<a");
                RenderUtils.RenderId(writer,this,"_Tip");
                if (HrefPlaceholderOnAnchorTags == HrefPlaceholderType.HashGardetra)
                    writer.Write(" href=\"#gardetra\"");
                else
                    writer.Write(" href=\"#\"");
                RenderHiddenStyle(writer);
                RenderTooltipTitle(writer);
                RenderTabIndex(writer);
                writer.Write(" class=\"NoUnder Behave");
                writer.Write(JavaScriptFunction);
                writer.Write("Key\"\r\n\t\tonkeypress=\"Clicking.Key(event,'");
                writer.Write(ClientID);
                writer.Write("',true)\">");
            }
            else
            {
                writer.Write("\r\n\t<a");
                RenderUtils.RenderId(writer,this,"_Tip");
                if (HrefPlaceholderOnAnchorTags == HrefPlaceholderType.HashGardetra)
                    writer.Write(" href=\"#gardetra\"");
                else
                    writer.Write(" href=\"#\"");
                writer.Write(" class=\"NoUnder\"");
                RenderHiddenStyle(writer);
                RenderTooltipTitle(writer);
                RenderTabIndex(writer);
                writer.Write("\r\n\t\tonkeypress=\"Clicking.Key(event,'");
                writer.Write(ClientID);
                writer.Write("',true)\"\r\n\t\tonfocus=\"");
                writer.Write(JavaScriptFunction);
                writer.Write(".Act('");
                writer.Write(ClientID);
                // Focus and blur replay the same 'over'/'out' actions as mouse hover, so keyboard
                // users see the hover state.
                writer.Write("','over',null,true)\"\r\n\t\tonblur=\"");
                writer.Write(JavaScriptFunction);
                writer.Write(".Act('");
                writer.Write(ClientID);
                writer.Write("','out',null,true)\">");
            }
        }

        private void RenderTabSelectEnd(HtmlTextWriter writer)
        {
            writer.Write("</a>");
        }

        /// <summary>
        /// The onclick body is empty unless both rights and visibility are granted, so the button
        /// renders but does nothing. The context menu opens only outside the IE behavior path;
        /// otherwise it is suppressed.
        /// </summary>
        private void RenderEventHandlers(HtmlTextWriter writer, string JavaScriptFunction)
        {
            if (!DesignerUtils.IsIEBrowser(this) || Internal_ExpandHtcBehaviors)
            {
                writer.Write("\r\n\t\tonclick=\"");
                if (GetRightsGranted && GetVisibilityGranted) RenderAction(writer);
                writer.Write("\"\r\n\t\toncontextmenu=\"return ContextMenu.Open(this.id,event);\"");
            }
            else
            {
                writer.Write("\r\n\t\tonclick=\"");
                if (GetRightsGranted && GetVisibilityGranted) RenderAction(writer);
                writer.Write("\"\r\n\t\toncontextmenu=\"return false;\"");
            }
        }

        #region RenderItem
        /// <summary>
        /// The class is the Type name, with "Pseudo" appended when disabled. For example, bodyReg
        /// when disabled gives "bodyRegPseudo StyledLabelDisabled".
        /// </summary>
        private void RenderButtonClass(HtmlTextWriter writer)
        {
            writer.Write(" class=\"");
            writer.Write(Type);
            if (!Enabled) writer.Write("Pseudo");
            if (!Enabled)
            {
                writer.Write(" StyledLabelDisabled");
            }
            if (!Internal_ExpandHtcBehaviors && DesignerUtils.IsIEBrowser(this))
            {
                writer.Write(" BehaveLinkButtonMouse");
            }
            writer.Write("\"");
        }

        private void RenderHiddenStyle(HtmlTextWriter writer)
        {
            if (Hidden) writer.Write(" style=\"display:none;\"");
        }

        /// <summary>
        /// The "L" (child) cell gets an icon class built from its parts. For example, a dark region
        /// and a disabled button give "IconLDarkDisabled". Every other cell gets a hyperlink class,
        /// plus BgDark in a dark region.
        /// </summary>
        private void RenderLinkButtonClass(HtmlTextWriter writer, string s)
        {
            if (s == "L")
            {
                writer.Write(" class=\"Icon");
                writer.Write(s);
                if (InternalSettings_RegionDark) writer.Write("Dark");
                if (Enabled) writer.Write("Enabled"); else writer.Write("Disabled");
                writer.Write("\"");
            }
            else
            {
                writer.Write(" class=\"");
                if (Enabled) writer.Write("StyledHyperLink");
                else writer.Write("StyledHyperLinkDisabled");
                if (InternalSettings_RegionDark) writer.Write(" BgDark");
                writer.Write("\"");
            }
        }

        private void RenderItem(HtmlTextWriter writer)
        {
            RenderTabSelectStart(writer,"LinkButton");
            writer.Write("<table");
            RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
            RenderEventHandlers(writer, "LinkButton");
            writer.Write(" cellpadding=\"0\" cellspacing=\"0\"");
            RenderButtonClass(writer);
            RenderHiddenStyle(writer);
            writer.Write(">\r\n\t<tr>");
            // Only the cell order changes with ChildPosition. The child cell always keeps the id
            // suffix "_L" and the text cell "_R", whichever side they are on.
            if (ChildPosition == ChildPositionType.LeftofText)
            {
                if (this.HasControls())
                {
                    writer.Write("\r\n\t\t<td");
                    RenderUtils.RenderId(writer,this,"_L");
                    RenderLinkButtonClass(writer, "L");
                    writer.Write(" valign=\"top\">");
                    RenderChildren(writer);
                    writer.Write("</td>");
                }
                // The spacer cell is written only when both children and text exist and the width
                // is positive; otherwise no gap is rendered.
                if (this.HasControls() && (Text.Length > 0) && (!SpacerWidth.IsEmpty && SpacerWidth.Value > 0))
                {
                    writer.Write("<td><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
			        writer.Write("s.gif\" width=\"");
                    writer.Write(SpacerWidth);
                    writer.Write("\" height=\"1px\" border=\"0\"/></td>");
                }
                // An empty Text leaves out the text cell entirely.
                if (Text.Length > 0)
                {
                    writer.Write("\r\n\t\t<td");
                    RenderUtils.RenderId(writer,this,"_R");
                    writer.Write(" valign=\"top\"");
                    RenderLinkButtonClass(writer, "R");
                    // Text is kept on one line unless Wrap is true.
                    if (!Wrap) writer.Write(" nowrap");
                    writer.Write(" style=\"padding-left:3px\">");
                    RenderText(writer);
                    writer.Write("</td>");
                }
            }
            else
            {
                if (Text.Length > 0)
                {
                    writer.Write("\r\n\t\t<td");
                    RenderUtils.RenderId(writer,this,"_R");
                    writer.Write(" valign=\"top\"");
                    RenderLinkButtonClass(writer, "R");
                    if (!Wrap) writer.Write(" nowrap");
                    writer.Write(" style=\"padding-left:3px\">");
                    RenderText(writer);
                    writer.Write("</td>");
                }
                if (this.HasControls() && (Text.Length > 0) && (!SpacerWidth.IsEmpty && SpacerWidth.Value > 0))
                {
                    writer.Write("<td><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
			        writer.Write("s.gif\" width=\"");
                    writer.Write(SpacerWidth);
                    writer.Write("\" height=\"1px\" border=\"0\"/></td>");
                }
                if (this.HasControls())
                {
                    writer.Write("\r\n\t\t<td");
                    RenderUtils.RenderId(writer,this,"_L");
                    RenderLinkButtonClass(writer, "L");
                    writer.Write(" valign=\"top\">");
                    RenderChildren(writer);
                    writer.Write("</td>");
                }
            }
            writer.Write("\r\n\t</tr>\r\n\t</table>");
            RenderTabSelectEnd(writer);
        }
        #endregion RenderItem
        #endregion Render Functions
    }
}
