namespace Obrefen.Gardetra.WidgetsServerControls {
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.ComponentModel;

	/// <summary>
	/// Base class for a widget with a skin and Text. You should extend this class to create a widget with a skin
	/// and text without needing to display text as a label.
	/// </summary>
	[DefaultProperty("Text"),
		DefaultEvent("Click"),
		ParseChildren(false)]
	public abstract class WidgetWithSkin_Text : WidgetWithSkin {
		protected bool	useTextFormValue	= true;				// If set to false then we are no longer using the form value on the text.

		#region Text
		/// <summary>
		/// Gets or sets the Text of the widget.
		/// </summary>
		/// <value>The text value is stored in the View State.</value>
		[Bindable(true),
			Category("Appearance"),
			DefaultValue(""),
			Description("Text on the Widget.")]
		public virtual String Text {
			get {
				String value = (String)ViewState["Text"];
				return (value == null) ? String.Empty : value;
			}
			set {
				ViewState["Text"] = value;
				// Only a set made after initialization clears useTextFormValue. Sets made while
				// beforeInit is true leave it as it is.
				if (beforeInit == false) useTextFormValue = false;
			}
		}
		#endregion
		#region TextFormatArgs
		/// <summary>
		/// Gets or sets the optional arguments, separated by <see cref="TextFormatArgDelimiters"/>, replacing {0},{1} etc. within <see cref="Text"/>.
		/// </summary>
		/// <value>The TextFormatArgs text value is stored in the View State.</value>
		[Bindable(true),
			Category("Appearance"),
			DefaultValue(""),
			Description("The Arguments {0}, {1} ... in the Text String.")]
		public virtual String TextFormatArgs {
			get {
				String value			= (String)ViewState["TextFormatArgs"];
				return (value == null) ? String.Empty : value;
			}
			set {
				ViewState["TextFormatArgs"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the optional delimeters for the arguments {0}, {1} ... in the Text String.
		/// </summary>
		/// <value>The TextFormatArgDelimiters text value is stored in the View State. Default value is ",".</value>
		[Bindable(true),
			Category("Appearance"),
			DefaultValue(","),
			Description("Delimeters for the Arguments {0}, {1} ... in the Text String. Default is Comma.")]
		public virtual String TextFormatArgDelimiters {
			get {
				String value			= (String)ViewState["TextFormatArgDelimiters"];
				return (value == null) ? ","  : value;
			}
			set {
				ViewState["TextFormatArgDelimiters"] = value;
			}
		}
		#endregion

		#region Tooltip
		/// <summary>
		/// Gets or sets the <see cref="WidgetWithSkin">WidgetWithSkin</see>'s tooltip.
		/// </summary>
		/// <value>The <see cref="WidgetWithSkin">WidgetWithSkin</see>'s tooltip.</value>
		[Bindable(true),
			Category("Appearance"),
			DefaultValue(""),
			Description("The Text of the tooltip displayed on the Widget.")]
		public virtual String ToolTip {
			get {
				String value = (String)ViewState["ToolTip"];
				return (value == null) ? String.Empty : value;
			}
			set {
				ViewState["ToolTip"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="WidgetWithSkin">WidgetWithSkin</see>'s ToolTipPersistence.
		/// </summary>
		/// <value>The <see cref="WidgetWithSkin">WidgetWithSkin</see>'s ToolTipPersistence.</value>
		[Bindable(true),
			Category("Appearance"),
			DefaultValue(ToolTipPersistenceType.Auto),
			Description("This controls whether the tooltip remains visible while the mouse is over the widget.")]
		public virtual ToolTipPersistenceType ToolTipPersistence {
			get {
				object value			= ViewState["ToolTipPersistence"];
				return (value == null)  ? ToolTipPersistenceType.Auto : (ToolTipPersistenceType)value;
			}
			set {
				ViewState["ToolTipPersistence"]	= value;
			}
		}
		#endregion

		#region HTML Encoding & Translation
		/// <summary>
		/// Gets or sets whether to HTML encode the text.
		/// </summary>
		/// <value>The HtmlEncodeText property is stored in the View State.</value>
		[Bindable(true),
			Category("Appearance"),
			DefaultValue(true),
			Description("Whether the Text is HTML Encoded. {true, false}. Default is DoHtmlEncoding Config Switch.")]
		public virtual bool HtmlEncodeText {
			get {
				object value = ViewState["HtmlEncodeText"];
				// When nothing is stored, the value falls back to Internal_DoHtmlEncoding.
				return (value == null) ? Internal_DoHtmlEncoding : (bool)value;
			}
			set {
				ViewState["HtmlEncodeText"] = value;
			}
		}

		/// <summary>
		/// Gets or sets whether to Localize the text.
		/// </summary>
		/// <value>The LocalizeText property is stored in the View State.</value>
		[Bindable(true),
			Category("Appearance"),
			DefaultValue(true),
			Description("Whether to Localize Text. {true, false, null}. Default is Null which will translate id SDE_ detected.")]
		public virtual bool? LocalizeText {
			get {
				object value = ViewState["LocalizeText"];
				// null means translate only when the value contains SDE_.
				return (value == null) ? null : (bool?)value;
			}
			set {
				ViewState["LocalizeText"] = value;
			}
		}

		/// <summary>
		/// Gets or sets whether to Localize the tooltip.
		/// </summary>
		/// <value>The LocalizeToolTip property is stored in the View State.</value>
		[Bindable(true),
			Category("Appearance"),
			DefaultValue(true),
			Description("Whether to Localize Tooltip. {true, false, null}. Default is Null which will translate id SDE_ detected.")]
		public virtual bool? LocalizeToolTip {
			get {
				object value = ViewState["LocalizeToolTip"];
				return (value == null) ? null : (bool?)value;
			}
			set {
				ViewState["LocalizeToolTip"] = value;
			}
		}

		/// <summary>
		/// Gets or sets whether to Localize the text format arguments.
		/// </summary>
		/// <value>The LocalizeTextFormatArgs property is stored in the View State.</value>
		[Bindable(true),
			Category("Appearance"),
			DefaultValue(false),
			Description("Whether to Localize the TextFormatArgs. {true, false, null}. Default is Null which will translate id SDE_ detected.")]
		public virtual bool? LocalizeTextFormatArgs {
			get {
				object value = ViewState["LocalizeTextFormatArgs"];
				return (value == null) ? null : (bool?)value;
			}
			set {
				ViewState["LocalizeTextFormatArgs"] = value;
			}
		}
		#endregion

		#region Asterisk
		/// <summary>
		/// Gets or sets whether to append a asterisk.
		/// </summary>
		/// <value>The AppendAsterisk property is stored in the View State.</value>
		[Bindable(true),
			Category("Appearance"),
			DefaultValue(true),
			Description("Whether to append an asterisk {true, false}. Default is false.")]
		public virtual bool AppendAsterisk {
			get {
				object value = ViewState["AppendAsterisk"];
				// The default false is not stored, and RenderText checks for a stored value, so
				// leaving this unset differs from setting it to false.
				return (value == null) ? false : (bool)value;
			}
			set {
				ViewState["AppendAsterisk"] = value;
			}
		}
		/// <summary>
		/// Javascript to toggle the Asterisk to be visible.<br/>
		/// Appends the following DHTML Attribute: id='{id}_AST'
		/// </summary>
		public virtual String JavaScript_showAsterisk() {
			if (Visible == true) {
				// Stores false only when nothing is stored yet, so that RenderText writes the
				// hidden _AST span for this script to act on. A stored true is kept. When the
				// widget is not Visible, nothing is stored and an empty script is returned.
				if (ViewState["AppendAsterisk"] == null) AppendAsterisk = false;
				return "Asterisk.Set('" + ClientID + "','show');";
			}
			return string.Empty;
		}
		/// <summary>
		/// Javascript to toggle the Asterisk to be invisible.<br/>
		/// Appends the following DHTML Attribute: id='{id}_AST'
		/// </summary>
		public virtual String JavaScript_hideAsterisk() {
			if (Visible == true) {
				// Same reason as in JavaScript_showAsterisk: the hide script needs a rendered _AST
				// span to act on.
				if (ViewState["AppendAsterisk"] == null) AppendAsterisk = false;
				return "Asterisk.Set('" + ClientID + "','hide');";
			}
			return string.Empty;
		}
		#endregion

		//
		// TEXT RENDERING
		//
		#region AddTextArgs
		/// <summary>
		/// Add the Arguments into the Text.
		/// </summary>
		private String AddTextArgs(String formatString, String defaultText) {
			// When a defaultText is given and the string still contains SDE_, it is replaced by
			// the bracketed default. For example, defaultText "Save" gives "[[Save]]", which then
			// still gets the format arguments.
			if (defaultText != null) if (formatString.IndexOf("SDE_") != -1) formatString = "[[" + defaultText + "]]";
			// With no arguments, String.Format is skipped, so literal braces in the text pass
			// through unchanged. The getter never returns null.
			if (TextFormatArgs == null || TextFormatArgs.Length < 1) return formatString;

			// Each character is its own separator, so ",;" splits on both. Empty pieces are kept:
			// "a,,b" gives three arguments, the middle one empty.
			char[] separators	= TextFormatArgDelimiters.ToCharArray();
			String[] args		= TextFormatArgs.Split(separators);
			// true translates every argument, null only those containing SDE_, and false none.
			if (LocalizeTextFormatArgs == true) for (int i=0,k=args.Length; i<k; i++) args[i] = TranslateText.getTranslation(this, args[i]);
			else if (LocalizeTextFormatArgs == null) for (int i=0,k=args.Length; i<k; i++) if (args[i].IndexOf("SDE_")!=-1) args[i] = TranslateText.getTranslation(this, args[i]);

			// Example: "Page {0} of {1}" with "3,7" gives "Page 3 of 7". A placeholder index past
			// the argument count, or an unmatched brace, throws FormatException.
			return String.Format(formatString, args);
		}
		#endregion
		#region Render Text
		public virtual void RenderText(HtmlTextWriter writer) { RenderText(writer, null); }
		protected virtual void RenderText(HtmlTextWriter writer, String defaultText) {
			if (Text != null && Text.Length > 0) {
				if (HtmlEncodeText == true) {
					// Translation happens before the arguments are inserted, so placeholders in
					// the translated string are filled. Encoding comes last, so the arguments are
					// encoded too.
					if (LocalizeText == true || (LocalizeText == null && Text.IndexOf("SDE_")!=-1)) writer.Write(HtmlEncoding.HtmlEncode_Normal(AddTextArgs(TranslateText.getTranslation(this, Text), defaultText)));
					else writer.Write(HtmlEncoding.HtmlEncode_Normal(AddTextArgs(Text, defaultText)));
				}
				else {
					// Even with HtmlEncodeText off, the text still passes through
					// HtmlEncode_Basic.
					if (LocalizeText == true || (LocalizeText == null && Text.IndexOf("SDE_")!=-1)) writer.Write(HtmlEncoding.HtmlEncode_Basic(AddTextArgs(TranslateText.getTranslation(this, Text), defaultText)));
					else writer.Write(HtmlEncoding.HtmlEncode_Basic(AddTextArgs(Text, defaultText)));
				}
			}
			// Special Case : Asterisk to the Label if Required
			if (ViewState["AppendAsterisk"] != null) {
				// The span is written whenever AppendAsterisk has been stored, even as false. A
				// stored false renders it hidden so the show/hide scripts have an element to
				// toggle. The getter's default of false does not count as stored.
				writer.Write("<span");
				RenderUtils.RenderId(writer, this, "_AST");
				if ((bool)ViewState["AppendAsterisk"] != true) {
					writer.Write(" style=\"display:none;\"");
				}
				writer.Write(">");
				writer.Write("&nbsp;*");
				writer.Write("</span>");
			}
		}
		protected virtual void RenderUnencodedText(HtmlTextWriter writer) { RenderUnencodedText(writer, null); }
		/// <summary>
		/// Ignores HtmlEncodeText, always uses HtmlEncode_Basic, and never writes the asterisk
		/// span.
		/// </summary>
		protected virtual void RenderUnencodedText(HtmlTextWriter writer, String defaultText) {
			if (Text != null && Text.Length > 0) {
				if (LocalizeText == true || (LocalizeText == null && Text.IndexOf("SDE_")!=-1)) writer.Write(HtmlEncoding.HtmlEncode_Basic(AddTextArgs(TranslateText.getTranslation(this, Text), defaultText)));
				else writer.Write(HtmlEncoding.HtmlEncode_Basic(AddTextArgs(Text, defaultText)));
			}
		}
		#endregion
		#region Render Tooltip
		protected virtual void RenderTooltipTitle(HtmlTextWriter writer, bool foundMenu) {
			if ((ToolTip != null) && (ToolTip.Length > 0)) {
				// A menu always gets the scripted tooltip opened with true, whatever
				// ToolTipPersistence says.
				if (foundMenu == true) {
					writer.Write(" onmouseover=\"ToolTip.OpenEx('");
					writer.Write(ClientID);
					writer.Write("',true);\" onmouseout=\"ToolTip.Close();\" tooltip=");
					RenderTooltip(writer, '"', false, false);
				}
				else if (this.ToolTipPersistence == ToolTipPersistenceType.Auto) {
					// Auto uses the browser's native title attribute, with <br> tags turned into
					// line breaks.
					writer.Write(" title=");
					RenderTooltip(writer, '"', true, false);
				}
				else {
					writer.Write(" onmouseover=\"ToolTip.OpenEx('");
					writer.Write(ClientID);
					writer.Write("');\" onmouseout=\"ToolTip.Close();\" tooltip=");
					RenderTooltip(writer, '"', false, false);
				}
			}
		}
		protected virtual void RenderTooltipAttribute(HtmlTextWriter writer) {
			writer.Write(" tooltip=");
			RenderTooltip(writer, '"', false, false);
		}
		protected virtual void RenderTooltipTitle(HtmlTextWriter writer) { RenderTooltipTitle(writer, false); }
		/// <summary>
		/// Single quotes and allowed double encoding suit embedding the tooltip inside a script
		/// string literal.
		/// </summary>
		public virtual void RenderTooltip(HtmlTextWriter writer) { RenderTooltip(writer, '\'', false, true); }
		protected virtual void RenderTooltip(HtmlTextWriter writer, Char quoteCharacter, bool replaceBr, bool encodeHTML) {
			// An empty tooltip writes an unquoted null, so the output is a script null rather than
			// an empty string.
			if (ToolTip.Length == 0) writer.Write("null");
			else {
				writer.Write(quoteCharacter);
				if (replaceBr == true) {
					// Double encoding applies only when both HtmlEncodeText and encodeHTML are
					// true.
					if (HtmlEncodeText && encodeHTML) {
						// Any <br/> or <br> left in the encoded output becomes &#13;, a line break
						// inside the title attribute.
						if (LocalizeToolTip == true || (LocalizeToolTip == null && ToolTip.IndexOf("SDE_")!=-1)) writer.Write(HtmlEncoding.HtmlEncode_Double(TranslateText.getTranslation(this, ToolTip)).Replace("<br/>", "&#13;").Replace("<br>", "&#13;"));
						else writer.Write(HtmlEncoding.HtmlEncode_Double(ToolTip).Replace("<br/>", "&#13;").Replace("<br>", "&#13;"));
					}
					else {
						if (LocalizeToolTip == true || (LocalizeToolTip == null && ToolTip.IndexOf("SDE_")!=-1)) writer.Write(HtmlEncoding.HtmlEncode_Normal(TranslateText.getTranslation(this, ToolTip)).Replace("<br/>", "&#13;").Replace("<br>", "&#13;"));
						else writer.Write(HtmlEncoding.HtmlEncode_Normal(ToolTip).Replace("<br/>", "&#13;").Replace("<br>", "&#13;"));
					}
				}
				else {
					if (HtmlEncodeText && encodeHTML) {
						if (LocalizeToolTip == true || (LocalizeToolTip == null && ToolTip.IndexOf("SDE_")!=-1)) writer.Write(HtmlEncoding.HtmlEncode_Double(TranslateText.getTranslation(this, ToolTip)));
						else writer.Write(HtmlEncoding.HtmlEncode_Double(ToolTip));
					}
					else {
						if (LocalizeToolTip == true || (LocalizeToolTip == null && ToolTip.IndexOf("SDE_")!=-1)) writer.Write(HtmlEncoding.HtmlEncode_Normal(TranslateText.getTranslation(this, ToolTip)));
						else writer.Write(HtmlEncoding.HtmlEncode_Normal(ToolTip));
					}
				}
				writer.Write(quoteCharacter);
			}
		}
		#endregion
	}
}
