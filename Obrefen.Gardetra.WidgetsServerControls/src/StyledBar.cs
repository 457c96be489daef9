using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	///		Server Control to Render a Div Box with text used in a grid layout.
	/// </summary>
	[
		DefaultProperty("Text"),
		ToolboxData("<{0}:StyledBar runat=server></{0}:StyledBar>"),
		ParseChildren(false),
		ToolboxBitmap(typeof(IconFinder),"Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.StyledBar.bmp"),
	]
	
	public class StyledBar : WidgetWithSkin_Text, IWidgetTextChangeByJavaScript, IWidgetHideByJavaScript, IWidgetVisibilityAware, IWidgetToolTipByJavaScript
	{
		private bool? _RightsGranted = null;
		private bool? _VisibilityGranted = null;
		protected bool useHiddenFormValue = true;

		/*
		 *  Constructors
		 */

		public StyledBar () {}
		public StyledBar ( string text )
		{
			Text = text;
		}

		/*
		 *  Properties
		 */

		// Appearance:
		[
		 Bindable(true),
		 Category("Appearance"),
		 DefaultValue(ButtonAlign.Right),
		 Description("Text Horizontal Alignment. {Left, Center, Right}")
		]
		public virtual ButtonAlign Align
		{
			get
			{
				object o = ViewState["Align"];
				if (o != null) return (ButtonAlign)o; else return ButtonAlign.Right;
			}
			set
			{
				ViewState["Align"] = value;
			}
		}

		/// <summary>
		/// The color of the text.  Normally this should not be set, as it is controlled by the skin.
		/// </summary>
		[
		 Bindable(true),
		 Category("Appearance"),
		 DefaultValue(""),
		 Description("The color of the text. Normally this should not be set, as it is controlled by the skin."),
		]
		public System.Drawing.Color TextColorOverride
		{
			get
			{
				object o = ViewState["TextColorOverride"];
				// Kept as the ARGB integer in text. For example, Color.Red is stored as "-65536"
				// and reads back as an unnamed color with that value. Only a never-set value reads
				// as Color.Empty. Assigning Color.Empty stores "0", which reads back as a
				// non-empty color.
				return (o == null) ? System.Drawing.Color.Empty : System.Drawing.Color.FromArgb(Convert.ToInt32((string)o));
			}
			set
			{
				ViewState["TextColorOverride"] = value.ToArgb().ToString();
			}
		}


		// Behavior:

		/// <summary>
		/// The rights string passed to the rightsGranted function on the Page.
		/// </summary>
		[
		 Bindable(true),
		 Category("Behavior"),
		 DefaultValue(""),
		 Description("The rights string passed to the rightsGranted function on the Page."),
		]
		public string RightsString
		{
			get
			{
				string s = (string)ViewState["RightsString"];
				return (s == null) ? string.Empty : s;
			}
			set
			{
				ViewState["RightsString"] = value;
			}
		}
		/// <summary>
		/// The method of disabling the control when rights are not granted.  Should be used for primary buttons with little content that will be generated repeatedly so the page size does not become too large.
		/// </summary>
		[
		 Bindable(true),
		 Category("Behavior"),
		 DefaultValue(RightsBehaviorType.Disable),
		 Description("The method of disabling the control when rights are not granted. {Disable, Remove, Hide, Ask}")
		]
		public RightsBehaviorType RightsBehavior
		{
			get
			{
				object o = ViewState["RightsBehavior"];
				// An unset value reads as Disable.
				return (o == null) ? RightsBehaviorType.Disable : (RightsBehaviorType)o;
			}
			set
			{
				ViewState["RightsBehavior"] = value;
			}
		}
		public bool RightsOverrideSkip
		{
			get
			{
				object o = ViewState["RightsOverrideSkip"];
				// Unset reads as false. Setting it true skips ReadRightsOverride.
				return (bool)(o == null ? false : o);
			}
			set
			{
				ViewState["RightsOverrideSkip"] = value;
			}
		}

		// Behavior:

		/// <summary>
		/// The visibility string passed to the visibilityGranted function on the Page.
		/// </summary>
		[
		 Bindable(true),
		 Category("Behavior"),
		 DefaultValue(""),
		 Description("The visibility string passed to the visibilityGranted function on the Page."),
		]
		public string VisibilityString
		{
			get
			{
				string s = (string)ViewState["VisibilityString"];
				return (s == null) ? string.Empty : s;
			}
			set
			{
				ViewState["VisibilityString"] = value;
			}
		}
		/// <summary>
		/// The method of hiding the control when visibility is not granted.  Should be used for containers, such as a form that the user will fill out.  This way we don't have to send a lot of data to the client when visibility will not be granted.
		/// </summary>
		[
		 Bindable(true),
		 Category("Behavior"),
		 DefaultValue(VisibilityBehaviorType.Remove),
		 Description("The method of hiding the control when visibility is not granted. {Remove, Hide}")
		]
		public VisibilityBehaviorType VisibilityBehavior
		{
			get
			{
				object o = ViewState["VisibilityBehavior"];
				return (o == null) ? VisibilityBehaviorType.Remove : (VisibilityBehaviorType)o;
			}
			set
			{
				ViewState["VisibilityBehavior"] = value;
			}
		}
		public bool VisibilityOverrideSkip
		{
			get
			{
				object o = ViewState["VisibilityOverrideSkip"];
				return (bool)(o == null ? false : o);
			}
			set
			{
				ViewState["VisibilityOverrideSkip"] = value;
			}
		}
		/// <summary>
		/// Get Rights Granted.
		/// </summary>
		[
		 Bindable(true),
		 Category("Behavior"),
		 DefaultValue(true),
		 Description("Are rights Granted {True, False}"),
		]
		internal virtual bool GetRightsGranted
		{
			get
			{
				if (RightsString == null || RightsString.Length == 0) 
				{
					return true;
				}
				else
				{
					if (_RightsGranted != null)
						return (bool) _RightsGranted;

					// Preset to true so the result stays granted when the page does not implement
					// IRightsInfo, and so a re-entrant read during rightsGranted sees true. The
					// result is then cached on this instance, so switching to a different
					// non-empty RightsString is not re-evaluated.
					_RightsGranted = true;
					IRightsInfo rightsPage = Page as IRightsInfo;

					if (rightsPage != null)
					{
						if (! RightsOverrideSkip)
							ReadRightsOverride();

						// RightsString is tested again because ReadRightsOverride runs in between.
						// If it is empty at this point, rights are granted without asking the
						// page.
						if (RightsString == null || RightsString.Length == 0) 
							_RightsGranted = true;
						else
							_RightsGranted = rightsPage.rightsGranted(RightsString, this);
					}

					return (bool)_RightsGranted;
				}
			}
		}

		/// <summary>
		/// Get Visibility Granted.
		/// </summary>
		[
		 Bindable(true),
		 Category("Behavior"),
		 DefaultValue(true),
		 Description("Is visibility Granted {True, False}"),
		]
		internal virtual bool GetVisibilityGranted
		{
			get
			{
				if (VisibilityString == null || VisibilityString.Length == 0) 
				{
					return true;
				}
				else
				{
					if (_VisibilityGranted != null)
						return (bool) _VisibilityGranted;

					// Same rules as rights: granted when the page lacks IVisibilityInfo, and
					// cached on this instance after the first evaluation.
					_VisibilityGranted = true;
					IVisibilityInfo visibilityPage = Page as IVisibilityInfo;

					if (visibilityPage != null)
					{
						if (! VisibilityOverrideSkip)
							ReadVisibilityOverride();

						// Tested again because ReadVisibilityOverride runs in between. Empty here
						// means granted.
						if (VisibilityString == null || VisibilityString.Length == 0) 
							_VisibilityGranted = true;
						else
							_VisibilityGranted = visibilityPage.visibilityGranted(VisibilityString, this);
					}

					return (bool)_VisibilityGranted;
				}
			}
		}

		/// <summary>
		/// Hidden or Shown on Page.
		/// </summary>
		[
		 Bindable(true),
		 Category("Behavior"),
		 DefaultValue(false),
		 Description("Hidden or Shown on Page. {false, true}.")
		]
		public virtual bool Hidden
		{
			get
			{
				bool rightsOk = true;
				if (RightsString != null && RightsString.Length > 0)
					rightsOk = GetRightsGranted;

				bool visibilityOk = true;
				if (VisibilityString != null && VisibilityString.Length > 0
				    && VisibilityBehavior == VisibilityBehaviorType.Hide)
					visibilityOk = GetVisibilityGranted;

				// invisibility trumps visibility
				object hiddenViewState = ViewState["Hidden"];
				bool invisible = hiddenViewState != null && (bool)hiddenViewState;

				// Denied rights hide the bar whatever RightsBehavior says. Denied visibility hides
				// it only when VisibilityBehavior is Hide. A stored Hidden of false undoes
				// neither: rights denied plus Hidden=false still returns true.
				return (!rightsOk || visibilityOk == false || invisible == true);
			}
			set
			{
				ViewState["Hidden"] = value;  
				// Once beforeInit is false, an explicit set stops OnLoad from replacing Hidden
				// with the posted _hidden value.
				if (! beforeInit) useHiddenFormValue = false;
			}
		}
		[
		 Bindable(true),
		 Category("Appearance"),
		 DefaultValue("850px"), 
		 Description(" Width. 850px=Use Default."),
		]
		public virtual Unit Width
		{
			get
			{
				// get via view state if not set, return default
				object o = ViewState["Width"];
				// Stored as its string form. Unset reads as 850px, which is not Unit.Empty, so a
				// width style is written by default.
				return (o == null) ? new Unit("850px") : new Unit((string) o); 
			}
			set
			{
				ViewState["Width"] = value.ToString();
			}
		}
		[
		 Bindable(true),
		 Category("Behavior"),
		 DefaultValue(true),
		 Description("Show Logo on Page. {false, true}.")
		]
		public virtual bool ShowLogo
		{
			get
			{
				object o = ViewState["ShowLogo"];
				return (o == null) ? true : (bool)o;
			}
			set
			{
				ViewState["ShowLogo"] = value;
			}
		}

		[
		 Bindable(true),
		 Category("Appearance"),
		 DefaultValue(BarType.Bar),
		 Description("Bar Type. {Bar, Line, NoBarOrLine}")
		]
		public virtual BarType Type
		{
			get
			{
				object o = ViewState["Type"];
				if (o != null) return (BarType)o; else return BarType.Bar;
			}
			set
			{
				ViewState["Type"] = value;
			}
		}

		/// <summary>
		/// Every script method returns an empty string when not Visible, because Render then writes
		/// nothing and no element with these ids exists.
		/// </summary>
		public virtual string JavaScript_setText(string s)
		{
			if (Visible)
			{
				string encodedSetTo = TranslateText.getEncodedTranslation(this, s);
				return "Label.Text('" + this.ClientID + "_TXT','" + encodedSetTo + "');" ;
			}
			else return string.Empty;
		}
		public virtual string JavaScript_setTextFromJavascriptVariable(string varName)
		{
			// varName is inserted as a script expression, unquoted and unencoded. It must be valid
			// script on the client.
			if (Visible == true) return "Label.Text('" + this.ClientID + "_TXT'," + varName + ");"; else return string.Empty;
		}
		public virtual string JavaScript_getText()
		{
			if (Visible == true) return "Label.GetText('" + this.ClientID + "_TXT')"; else return "''";
		}
		public virtual string JavaScript_setHide()
		{
			if ( Visible )
			{
				return "Label.Set('" + ClientID + "','hide');";
			}
			else return string.Empty;
		}
		public virtual string JavaScript_setShow()
		{
			if ( Visible )
			{
				return "Label.Set('" + ClientID + "','show');";
			}
			else return string.Empty;
		}

		public string JavaScript_setToolTip(string s)
		{
			if (Visible) 
			{
				string encodedSetTo = TranslateText.getTooltipTranslation(this, s);
				return "ToolTip.ChangeToolTip('" + ClientID + "_TXT','" + encodedSetTo + "');";
			} 
			else return string.Empty;
		}

		public string JavaScript_setToolTipFromJavascriptVariable(string varName)
		{
			if (Visible) return "ToolTip.ChangeToolTip('" + this.ClientID + "_TXT'," + varName + ");"; else return string.Empty;
		}


		/*
		* Event Handlers
		*/

		protected override void OnLoad( EventArgs e )
		{
			base.OnLoad(e);

			// form structures for base classes are not passed down by derived classes.  Hence, data that is passed needs to be handled differently for each derived control.
			if (Page.IsPostBack)
			{
				if (this != null && useHiddenFormValue)
				{
					// get the value from the form
					string value = DesignerUtils.CurrentRequestFormGet(ClientID+"_hidden");

					// convert the string to a bool, and a null if no value given
					if (value != null)
					{
						// Only "true" or "false" change Hidden. Any other non-null value leaves
						// Hidden as is, but still ends form reading once beforeInit is false.
						if (value == "true") ViewState["Hidden"] = true;
						else if (value == "false") ViewState["Hidden"] = false;

						if (! beforeInit) useHiddenFormValue = false;
					}
				}

				if (this != null && useTextFormValue)
				{
					// get the value from the form
					string value = DesignerUtils.CurrentRequestFormGet(ClientID+"_textset");

					if (value != null)
					{
						// set the value
						ViewState["Text"] = value;

						if (! beforeInit) useTextFormValue = false;
					}
				}
			}
		}



		/*
		 *  Rendering Methods
		 */
		protected override void Render(HtmlTextWriter expandedwriter)
		{
#region Preconditions
			//
			// preconditions:  do not render if not visible
			//
			if (!Visible) return;
#endregion
			//
			// automaticly remove diagnostic renderring
			//
			CustomCompressionWriter writer = (expandedwriter is CustomCompressionWriter) ? (CustomCompressionWriter)expandedwriter : new CustomCompressionWriter(expandedwriter);
			if (HtmlComments)
			{
				writer.Write("\r\n\r\n<!-- Bar Start: ");
				writer.Write(ClientID);
				writer.Write("\r\n\t ========= -->");
			}
			RenderItem(writer);
			if (HtmlComments)
			{
				writer.Write("\r\n\r\n<!-- Bar End: ");
				writer.Write(ClientID);
				writer.Write("\r\n\t ======= -->");
			}
		}


		private void RenderHiddenAndWidth (HtmlTextWriter writer)
		{
			// Both settings share one style attribute. For example, hidden with the default width
			// writes style="display:none;width:850px;".
			if (Hidden || Width != Unit.Empty)
			{
				writer.Write(" style=\"");
				if (Hidden) { writer.Write("display:none;"); }
				if (Width != Unit.Empty) { writer.Write("width:"); writer.Write(Width); writer.Write(";"); }
				writer.Write("\"");
			}
		}
		private void RenderColor (HtmlTextWriter writer)
		{
			// This style lands on the text cell, a different element from the table, so the two
			// style attributes never collide.
			if (! TextColorOverride.IsEmpty)
			{
				writer.Write(" style=\"");
				RenderUtils.RenderCSSColor(writer, TextColorOverride);

				writer.Write("\"");
			}
		}
		private void RenderHorizontalAlignment (HtmlTextWriter writer)
		{
			switch (Align)
			{
				case ButtonAlign.Left : writer.Write(" align=\"left\""); break;
				case ButtonAlign.Center : writer.Write(" align=\"center\""); break;
				case ButtonAlign.Right : writer.Write(" align=\"right\""); break;
				// Unknown values fall back to right, the same as an unset Align.
				default : writer.Write(" align=\"right\""); break;
			}
		}
		private void RenderItem(HtmlTextWriter writer)
		{
			//
			// Render
			//
			writer.Write ("<table cellpadding=\"0\" cellspacing=\"0\"");
			RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
			RenderHiddenAndWidth(writer);
			writer.Write(">");
	
			// first row			
			
			writer.Write ("<tr>");
			
			// left
			
			if (Type == BarType.Bar) 
			{ 
				writer.Write ("<td class=\"BarL\">");
				writer.Write("<img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"10px\" height=\"26px\"/>");
				writer.Write("</td>"); 
			}

			// center
            
			if (Type == BarType.Bar)
			{
				writer.Write ("<td class=\"BarC\"");
			}
			else if (Type == BarType.Line)
			{
				writer.Write ("<td class=\"BarCBasic BarBasic\"");
			}
			else
			{
				writer.Write ("<td class=\"BarCBasic\"");
			}
			// The text cell gets ClientID + "_TXT", the id targeted by the JavaScript_ text and
			// tooltip methods. The suffix must stay the same in both places.
			RenderUtils.RenderId(writer, this, "_TXT");
			RenderColor(writer);
			RenderTooltipTitle(writer);
			// Without child controls the text cell takes the full width. With them, the child cell
			// that follows takes 100% instead.
			if (! HasControls()) writer.Write(" width=\"100%\"");
			writer.Write(">");

			if (Text != null && Text.Length > 0) 
			{
				RenderText(writer);
			} 
			else 
			{
				// Empty text writes a 1x1 image so the cell is never without content.
				writer.Write("<img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"1px\" height=\"1px\"/>");
			}
			
			writer.Write ("</td>");

			if (HasControls()) 
			{
				if (Type == BarType.Bar) 
				{ 
					writer.Write ("<td class=\"BarChild\" width=\"100%\"");  
				}
				else if (Type == BarType.Line)
				{
					writer.Write ("<td class=\"BarBasic\" width=\"100%\"");  
				}
				else
				{
					writer.Write ("<td width=\"100%\"");  
				}
				RenderHorizontalAlignment(writer);
				writer.Write(">");
				RenderChildren(writer);
				writer.Write ("</td>");
			}
			else 
			{
				if (Type == BarType.Bar) 
				{ 
					writer.Write ("<td class=\"BarChild\"/>");
				}
				else if (Type == BarType.Line)
				{
					writer.Write ("<td class=\"BarBasic\"/>");
				}
				else
				{
					writer.Write ("<td/>");
				}
			}
            
			// right

			if (Type == BarType.Bar) 
			{ 
				writer.Write ("<td class=\"BarR\">");
				writer.Write ("<img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write ("s.gif\" width=\"10px\" height=\"26px\"/>");
				writer.Write ("</td>"); 
			}
			writer.Write ("</tr>");
			
			// second row

			if ( ShowLogo )
			{
				if (Type == BarType.Bar) 
				{ 
					// With Bar, the first row has four cells (BarL, text, child, BarR), so the
					// logo cell spans 4. Every other type writes only the text and child cells,
					// hence 2. Adding or removing a first-row cell means changing both spans.
					writer.Write ("<tr><td colspan=\"4\" align=\"right\" style=\"padding:15px 0 15px 0;\">");
				}
				else 
				{
					writer.Write ("<tr><td colspan=\"2\" align=\"right\" style=\"padding:15px 0 15px 0;\">");
				}
			
				// An attribution value outside the three cases writes no image, but the padded
				// logo row is still emitted.
				switch (WidgetWithSkin.Static_ObrefenLogoAttribution)
				{
					case ObrefenLogoAttributionType.None:
						writer.Write("<img alt=\"\" src=\"");
						writer.Write(Internal_CommonImagePath);
						writer.Write("GFooter_Logo.png\"");
						writer.Write(" width=\"110px\" height=\"24px\"/>");
						break;

					case ObrefenLogoAttributionType.Trademark:
						writer.Write("<img alt=\"\" src=\"");
						writer.Write(Internal_CommonImagePath);
						writer.Write("GFooter_Logo_TM.png\"");
						writer.Write(" width=\"121px\" height=\"24px\"/>");
						break;

					case ObrefenLogoAttributionType.Registered:
						writer.Write("<img alt=\"\" src=\"");
						writer.Write(Internal_CommonImagePath);
						writer.Write("GFooter_Logo_R.png\"");
						writer.Write(" width=\"120px\" height=\"24px\"/>");
						break;

					default:
						break;
				}

				writer.Write ("</td></tr>") ;
			}
			writer.Write ("</table>") ;
		}
	}
}
