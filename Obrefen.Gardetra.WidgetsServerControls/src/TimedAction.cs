using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.Text.RegularExpressions;
using System.Configuration;

namespace Obrefen.Gardetra.WidgetsServerControls
{
/// <summary>
/// Countdown control: shows remaining minutes and seconds inline and/or in a popup, then runs
/// Action when the client timer reaches zero.
/// </summary>
[DefaultProperty("Text"), 
	ToolboxData("<{0}:TimedAction runat=server></{0}:TimedAction>"),
	ParseChildren(false)]
[ToolboxBitmap(typeof(IconFinder),"Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.TimedAction.bmp")]
public class TimedAction : WidgetWithSkin_TextButton, IWidgetEnableByJavaScript, IWidgetHideByJavaScript
{
	public TimedAction()
	{
	}

	public TimedAction(string text)
	{
		Text = text;
	}
	
	// don't put in StyledClasses zone
	// because delivered to client for javascript timer manipulation
	[Bindable(true),Category("Appearance"),DefaultValue(60),
	Description("Delay in Seconds. (Minumum is 10 seconds)")]
	public virtual int Delay_Seconds
	{
            get
            {
		object o = ViewState["Delay_Seconds"];
		if (o == null) return 60;
		// Unset reads as 60. Anything below 1 reads as 1. The stored value is left as it was set.
		if ((int)o < 1) return 1; else return (int)o;
            }

            set
            {
		ViewState["Delay_Seconds"] = value;
            }
        }
        
	// don't put in StyledClasses zone
	// because delivered to client for javascript display updates
	[Bindable(true),Category("Appearance"),DefaultValue("{0}:{1}"),
	Description("Text displayed with the countdown. Must have the {0} argument for minutes and the {1} argument for seconds.")]
	public override string Text
	{
            get
            {
                string x = (string)ViewState["Text"];
		if (x != null) return x;
		
		// The config lookup runs only once per application domain and the result is cached in
		// statics, so config changes made after the first read are not seen. It is used only when
		// no Text was set in view state.
		if ( ! gotTextForTimedAction ) {
		    // First time through for this
	            textForTimedAction = 
	                ConfigurationManager.AppSettings["Obrefen.Gardetra.WidgetsServerControls.TextForTimedAction"];
		    // The key with capital F is tried first; the key with lowercase f is the fallback.
		    if (textForTimedAction == null || textForTimedAction.Length == 0) {
		        // For backward compatibility.  THIS IS SPELLED WRONG.
                    textForTimedAction = 
                        ConfigurationManager.AppSettings["Obrefen.Gardetra.WidgetsServerControls.TextforTimedAction"];
		    }
		    if (textForTimedAction == null || textForTimedAction.Length == 0) {
		        // The default must use {m}/{s}, because AddTextArgs throws on numeric placeholders
		        // such as {0}.
		        textForTimedAction = "{m}:{s}";
		    }
		    gotTextForTimedAction = true;
		}
		return textForTimedAction;
            }
            
            set
            {
		ViewState["Text"] = value;
            }
        }
        
	[Bindable(true),Category("Appearance"),DefaultValue(LabelType.bodyReg),
	Description("The Type of the Text. e.g. bodyReg...")]
	// don't put in StyledClasses zone
	// because delivered to client for javascript display updates
	public virtual LabelType TextType
	{
            get
            {
                object type = ViewState["TextType"];
		return (type == null ? LabelType.bodyReg : (LabelType)type);
            }

            set
            {
		ViewState["TextType"] = value;
            }
        }

	[Bindable(true),Category("Appearance"),DefaultValue(true),
	Description("Display the Minute : Second Countdown inline. {true, false}")]
	public virtual bool DisplayInline
	{
            get
            {
		object o = ViewState["DisplayInline"];
		return (o == null || (bool)o);
            }

            set
            {
		ViewState["DisplayInline"] = value;
            }
        }
        
	[Bindable(true),Category("Appearance"),DefaultValue(true),
	Description("Display the Minute : Second Countdown inline. {true, false}")]
	public virtual bool DisplayPopup
	{
            get
            {
		object o = ViewState["DisplayPopup"];
		return (o == null || (bool)o);
            }

            set
            {
		ViewState["DisplayPopup"] = value;
            }
        }

	[Bindable(true),Category("Appearance"),DefaultValue(TimedActionPopupPosition.MiddleCenter),
	Description("Position of the Popup. {None, Inline, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight}")]
	public virtual TimedActionPopupPosition PopupPosition
	{
            get
            {
		object o = ViewState["PopupPosition"];
		return (o == null ? TimedActionPopupPosition.MiddleCenter : (TimedActionPopupPosition)o);
            }

            set
            {
		ViewState["PopupPosition"] = value;
            }
        }

	[Bindable(true),Category("Appearance"),DefaultValue(10),
	Description("Threshold to when popup is displayed. 0 means always display.")]
	public virtual int PopupThreshold_Seconds
	{
            get
            {
		object o = ViewState["PopupThreshold_Seconds"];
		if (o == null) return 10;
		// Negative values read as 0, which means the popup always displays.
		if ((int)o < 0) return 0; else return (int)o;
            }

            set
            {
		ViewState["PopupThreshold_Seconds"] = value;
            }
        }

	[Bindable(true),Category("Behavior"),DefaultValue(false),
	Description("Restart Countdown on Mouse Move. {true, false}")]
	public virtual bool RestartOnMouseMove
	{
            get
            {
		object o = ViewState["RestartOnMouseMove"];
		return (o != null && (bool)o);
            }

            set
            {
		ViewState["RestartOnMouseMove"] = value;
            }
        }

	[Bindable(true),Category("Behavior"),DefaultValue(ButtonAction.Refresh),
	Description("Action to Perform. {None, Event, URL, JavaScript, FileDownload, Refresh, PopupLaunch, PopupCloseOk, PopupNoCloseApply, PopupCloseCancel}. The default is Refresh.")]
	public override ButtonAction Action
	{
            get
            {
		object o = ViewState["Action"];
		// Unset reads as Refresh.
		return (o == null ? ButtonAction.Refresh : (ButtonAction)o);
            }

            set
            {
		ViewState["Action"] = value;
            }
        }
	
	/// <summary>
	/// Not browsable and not serialized by the designer. Reads always return null and writes are
	/// dropped.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	private string TextFormatArgs
	{
            get
            {
		return null;
            }

            set
            {
            }
        }
        
	[Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	private string TextFormatArgDelimiters
	{
            get
            {
		return null;
            }

            set
            {
            }
        }
        
	[Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	private bool? LocalizeTextFormatArgs
	{
            get
            {
		return false;
            }

            set
            {
            }
        }


 	public virtual string JavaScript_setEnabled()
	{
		// When not Visible, nothing is rendered for script to act on, so an empty statement is
		// returned.
		if (Visible) return "TimedAction.Set('"+ClientID+"','enable');"; else return String.Empty;
	}

	public virtual string JavaScript_setDisabled()
	{
		if (Visible) return "TimedAction.Set('"+ClientID+"','disable');"; else return String.Empty;
	}

  	public virtual string JavaScript_getEnabled()
	{
		if (Visible) {
		    // Returns an expression with no trailing semicolon, for use inside script conditions.
		    // When not Visible, the literal "false" keeps the expression valid.
		    return "KIsEnabled('" + ClientID + "')";
		} else return "false";
			
	}
	
	public virtual string JavaScript_setHide()
	{
		if (Visible) return "TimedAction.Set('"+ClientID+"','hide');"; else return String.Empty;
	}

	public virtual string JavaScript_setShow()
	{
		if (Visible) return "TimedAction.Set('"+ClientID+"','show');"; else return String.Empty;
	}

	public virtual string JavaScript_restartTimer()
	{
		if (Visible) return "TimedAction.Set('"+ClientID+"','restart');"; else return String.Empty;
	}

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		
		if (Page.IsPostBack)
		{
			if (this!=null && useHiddenFormValue) {
				// if Hidden was changed by javaScript, reset it and dont overwrite it with the old viewstate value.
				string hidden = DesignerUtils.CurrentRequestFormGet(ClientID + "_hidden");
				if (hidden != null) {
					if (hidden == "true") ViewState["Hidden"] = true;
					else if (hidden == "false") ViewState["Hidden"] = false;
					// Values other than "true"/"false" leave view state unchanged but still clear
					// the flag.
					if (! beforeInit ) useHiddenFormValue = false;
				}
			}
			if (this!=null && useEnabledFormValue) {
				// if Enabled was changed by javaScript, reset it and dont overwrite it with the old viewstate value.
				string enabled = DesignerUtils.CurrentRequestFormGet(ClientID + "_enabled");
				if (enabled != null) {
					if (enabled == "true") ViewState["Enabled"] = true;
					else if (enabled == "false") ViewState["Enabled"] = false;
					if (! beforeInit ) useEnabledFormValue = false;
				}
			}
		}
	}
	
	// no child controls
	protected override ControlCollection CreateControlCollection()
	{
		// Adding a child control throws.
		return new EmptyControlCollection(this);
	}
	
	protected override void Render(HtmlTextWriter expandedwriter)
	{
		if (! Visible) return;

		// Reuses the writer if it already compresses; otherwise wraps it.
		CustomCompressionWriter writer = expandedwriter as CustomCompressionWriter
			?? new CustomCompressionWriter(expandedwriter);
			
		if (HtmlComments) {
			writer.Write("\r\n\r\n<!-- Timed Action Start :\t");
			writer.Write(ClientID);
			writer.Write("\r\n\t =================== -->\r\n");
		}
		
		// The identity span comes first so script can find the id and initial hidden state. The
		// popup is registered as startup script rather than written here.
		RenderEnablementAndId(writer);
		if (DisplayInline) RenderInlineAction(writer);
		if (DisplayPopup) RenderPopupAction(writer);
		RenderJavaScriptInstructions(writer);
			
		if (HtmlComments) {
			writer.Write("\r\n<!-- Timed Action End :\t");
			writer.Write(ClientID);
			writer.Write("\r\n\t ================ -->\r\n\r\n");
		}
	}
	
	private string AddTextArgs(string formatString, string displayTarget) 
	{
		// Example: 90 gives 1 minute and 30 seconds.
		int delay_minutes = Delay_Seconds / 60;  
		int delay_seconds = Delay_Seconds % 60; 

		// {m}/{s} are rewritten to {0}/{1} for String.Format, so existing numeric placeholders
		// would clash. An empty {} also matches.
		if (Regex.Match(formatString, @"{[0-9]*}").Success) {
                throw new ApplicationException("TimedAction (" + ClientID + ") must have {m} and {s} as argument delimeters for minutes and seconds, not {0}, {1} etc. The faulty format string is : " + formatString);		
		}

		// Matching ignores case, so {M} works. Any other brace in the text makes String.Format
		// throw FormatException.
		if (Regex.Match(formatString, @"{m}", RegexOptions.IgnoreCase).Success && Regex.Match(formatString, @"{s}", RegexOptions.IgnoreCase).Success)
		{
			// delay_seconds will be always 2 digits in span
			formatString = Regex.Replace(formatString, @"{m}", "{0}", RegexOptions.IgnoreCase);
			formatString = Regex.Replace(formatString, @"{s}", "{1}", RegexOptions.IgnoreCase);
			string [] nArray = new String [2];
			// Span ids are ClientID + target + _mins/_secs. Client script updates these, and the
			// inline and popup targets keep them distinct.
			nArray[0]='<' + "span id=\"" + ClientID + displayTarget + "_mins\">" + delay_minutes + "</span>";
			// Seconds are padded to two digits: 65 gives 1 and 05.
			if (delay_seconds < 10) 
				nArray[1]='<' + "span id=\"" + ClientID + displayTarget + "_secs\">0" + delay_seconds + "</span>";
			else 
				nArray[1]='<' + "span id=\"" + ClientID + displayTarget + "_secs\">" + delay_seconds + "</span>";
			
			// String.Format() will resolve {0} and {1} to the substitution items in nArray[]
			return String.Format(formatString, nArray);
		} 
		else if (Regex.Match(formatString, @"{m}", RegexOptions.IgnoreCase).Success) 
		{
			formatString = Regex.Replace(formatString, @"{m}", "{0}", RegexOptions.IgnoreCase);
			string [] nArray = new String [1];
			// Minutes only: under a minute shows m:ss in the minutes span (5 gives 0:05, 45 gives
			// 0:45). Otherwise whole minutes only, so 90 gives 1.
			if (delay_minutes == 0 && delay_seconds < 10)
				nArray[0]='<' + "span id=\"" + ClientID + displayTarget + "_mins\">" + delay_minutes + ":0" + delay_seconds + "</span>";
			else if (delay_minutes == 0)
				nArray[0]='<' + "span id=\"" + ClientID + displayTarget + "_mins\">" + delay_minutes + ":" + delay_seconds + "</span>";
			else 
				nArray[0]='<' + "span id=\"" + ClientID + displayTarget + "_mins\">" + delay_minutes + "</span>";
			// String.Format() will resolve {0} to the substitution item in nArray[]
			return String.Format(formatString, nArray);
		} 
		else if (Regex.Match(formatString, @"{s}", RegexOptions.IgnoreCase).Success) 
		{
			formatString = Regex.Replace(formatString, "{s}", "{0}", RegexOptions.IgnoreCase);
			string [] nArray = new String [1];
			// Seconds only: the total is shown, so 90 gives 90. Under ten is padded, so 5 gives
			// 05.
			if (delay_minutes > 0) 
				nArray[0]='<' + "span id=\"" + ClientID + displayTarget + "_secs\">" + (delay_minutes * 60 + delay_seconds) + "</span>";
			else if (delay_seconds < 10) 
				nArray[0]='<' + "span id=\"" + ClientID + displayTarget + "_secs\">0" + delay_seconds + "</span>";
			else 
				nArray[0]='<' + "span id=\"" + ClientID + displayTarget + "_secs\">" + delay_seconds + "</span>";
			// String.Format() will resolve {0} to the substitution item in nArray[]
			return String.Format(formatString, nArray);
		} 
		else 
		{
			// Without {m} or {s}, the text is returned unchanged and no countdown spans are
			// emitted.
			return formatString;
		}
	}

	private void RenderEnablementAndId(HtmlTextWriter writer) 
	{
		writer.Write("<span");
		RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
		// Javascript needs hard initial identification of hidden state.
		if (Hidden) writer.Write(" style=\"display:none;\"");
		writer.Write("></span>");
	}
	
	private void RenderRefreshText(HtmlTextWriter writer, string displayTargetId)
	{
		if (Text == null || Text.Length == 0)	// because otherwise Region Designer inlike editor doesn't work
		{
			return;
		}

		if (HtmlEncodeText)
		{
			// Translation applies when LocalizeText is true, or when it is unset and the text
			// contains SDE_. Encoding runs before AddTextArgs so the inserted span tags stay
			// markup.
			if ((LocalizeText == true) || (LocalizeText == null && Text.IndexOf("SDE_")!=-1)) writer.Write(AddTextArgs(HtmlEncoding.HtmlEncode_Normal(TranslateText.getTranslation(this, Text)), displayTargetId));	// don't use HtmlEncode(Text) because it will wipe out the doing action message.
			else writer.Write(AddTextArgs(HtmlEncoding.HtmlEncode_Normal(Text), displayTargetId));	// don't use HtmlEncode(Text) because it will wipe out the doing action message.
		}
		else
		{
			if ((LocalizeText == true) || (LocalizeText == null && Text.IndexOf("SDE_")!=-1)) writer.Write(AddTextArgs(HtmlEncoding.HtmlEncode_Basic(TranslateText.getTranslation(this, Text)), displayTargetId));	// don't use HtmlEncode(Text) because it will wipe out the doing action message.
			else writer.Write(AddTextArgs(HtmlEncoding.HtmlEncode_Basic(Text), displayTargetId));	// don't use HtmlEncode(Text) because it will wipe out the doing action message.
		}
	}

	
	private void RenderTextClass(HtmlTextWriter writer)
	{
		if (InternalSettings_RegionDark) writer.Write(" BgDark"); // with space, before style name
		// don't put ReadOnly or legends don't mask out - not visually relevant. New styles used, so don't have to differentiate.
		if ( ! Enabled) writer.Write(" StyledLabelDisabled"); // with space, before style name
	}
	
	// if ToolTip.length > 0 register tooltip, so one attribute will do
	private void RenderInlineAction(HtmlTextWriter writer)
	{
		

		// output one inline action
		if (ToolTip.Length > 0) 
		{
			writer.Write ("<span onmouseover=\"ToolTip.Act('over',");
			RenderTooltip(writer);
			writer.Write (")\" onmouseout=\"ToolTip.Act('out')\"");
		} else {
			writer.Write ("<span");
		}
			
		RenderUtils.RenderId(writer,this,"_text");
		if (Hidden) writer.Write(" style=\"display:none;\"");
		writer.Write(" class=\"");
		if (TextType != LabelType.None) 
		{
			// The enum name is written as the CSS class; None writes no class name.
			writer.Write(TextType);
		}

		RenderTextClass(writer);
		writer.Write("\">");
		RenderRefreshText(writer, "_inline");
		writer.Write("</span>");

		
	}

	private void RenderPopupAction(HtmlTextWriter htmlWriter)
	{
		// The popup markup is captured as a string and emitted as startup script, not in place.
		CustomHtmlStringWriter writer = new CustomHtmlStringWriter(htmlWriter);
		
				
		writer.Write ("\r\n<div");
				
		if (ToolTip.Length > 0) 
		{
			writer.Write (" onmouseover=\"ToolTip.Act('over',");
			RenderTooltip(writer);
			writer.Write (")\" onmouseout=\"ToolTip.Act('out')\"");
		} 

		RenderUtils.RenderId(writer,this,"_popup");
		
		// Starts hidden at top-left; client script positions and shows it.
		writer.Write (" class=\"PopupDialogue\" style=\"position:absolute; left:0; top:0; z-index:6; display:none;\">\r\n");
		writer.Write ("\t<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
		writer.Write ("\t<tr><td nowrap class=\"" + TextType + "\">");
		RenderRefreshText(writer, "_popup");
		writer.Write ("</td>\r\n");
		writer.Write ("\t</tr>\r\n");
		writer.Write ("\t</table>\r\n");
		writer.Write ("</div>\r\n");
		
		// Keyed by ClientID + _popup, so each instance registers once.
		ScriptRegistration.RegisterStartupScript(this, ClientID+"_popup", writer.Read(), false, false);
	}
	
	
	private void RenderJavaScriptInstructions(HtmlTextWriter writer)
	{
	 	// create js that outputs vars with values for this instance of Timed Action
	 	StringBuilder sb = new StringBuilder();
		// All variables are prefixed with ClientID so several instances can share a page.
		sb.Append("\r\nvar ");
 		sb.Append(ClientID);
		sb.Append("_Delay              = ");
		sb.Append(Delay_Seconds);
 		sb.Append(";\r\nvar ");
 		sb.Append(ClientID);
		sb.Append("_DisplayInline      = ");
		if (DisplayInline) sb.Append("true"); else sb.Append("false"); 
 		sb.Append(";\r\nvar ");
 		sb.Append(ClientID);
		sb.Append("_DisplayPopup       = ");
		if (DisplayPopup) sb.Append("true"); else sb.Append("false");
 		sb.Append(";\r\nvar ");
 		sb.Append(ClientID);
		sb.Append("_PopupThreshold     = ");
		sb.Append(PopupThreshold_Seconds);
 		sb.Append(";\r\nvar ");
 		sb.Append(ClientID);
		sb.Append("_PopupPosition      = '");
		// The enum name is quoted as a JavaScript string.
		sb.Append(PopupPosition);
 		sb.Append("';\r\nvar ");
 		sb.Append(ClientID);
		sb.Append("_RestartOnMouseMove = ");
		if (RestartOnMouseMove) sb.Append("true"); else sb.Append("false");
 		sb.Append(";\r\nvar ");
 		sb.Append(ClientID);
		sb.Append("_Count              = ");
		// The count starts at the full delay.
		sb.Append(Delay_Seconds);
 		sb.Append(";\r\nvar ");
 		sb.Append(ClientID);
		sb.Append("_Enabled            = ");
		if (Enabled) sb.Append("true"); else sb.Append("false");
 		sb.Append(";\r\n");


		// output a top level function name, for automatic registration.	
		// output the action in this function
 		sb.Append("function ");
 		sb.Append(ClientID);
 		sb.Append("_Action() { ");
		// Without both rights and visibility the function body is empty, so the countdown expires
		// without acting.
		if (GetRightsGranted && GetVisibilityGranted) RenderAction(sb);
		sb.Append(" }");
 
 		sb.Append(";\r\nTimedAction.IdRegister('");
 		sb.Append(ClientID);
 		sb.Append("'");
		// The extra true argument asks registration to restart the timer on mouse move.
		if (RestartOnMouseMove) sb.Append(",true");
		sb.Append(");\r\n");
 
		ScriptRegistration.RegisterStartupScript(this, ClientID, sb.ToString());
	}

	/// <summary>
	/// Shared by every instance in the application domain.
	/// </summary>
	private static string textForTimedAction = "";
	private static bool gotTextForTimedAction = false;
}
}
