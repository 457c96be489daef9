using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Drawing.Design;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// Server control StyledLabel.
	/// A Widget based Label that uses Widgets skinning.
	/// </summary>
	[DefaultProperty("Text"), 
	ToolboxData("<{0}:StyledLabel runat=server></{0}:StyledLabel>"), 
	ParseChildren(false),
	ToolboxBitmap(typeof(Obrefen.Gardetra.WidgetsServerControls.IconFinder),"Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.StyledLabel.bmp")]
	public class StyledLabel : WidgetWithSkin_Text, IWidgetEnableByJavaScript, IWidgetTextChangeByJavaScript, IWidgetHideByJavaScript, 
		IWidgetRightsAware, IWidgetVisibilityAware, IWidgetToolTipByJavaScript
	{
		/// <summary>
		/// These caches are plain fields, not ViewState, so the page is asked again on each
		/// request. Null means the page has not been asked yet.
		/// </summary>
		private bool? _RightsGranted = null;
		/// <summary>
		/// Ask doubles as the "not resolved yet" mark for GetRightsBehavior. If the page answers
		/// Ask, nothing is cached and the page is asked again on the next read.
		/// </summary>
		private RightsBehaviorType _GetRightsBehavior = RightsBehaviorType.Ask;
		private bool? _VisibilityGranted = null;

		/// <summary>
		/// Use the enabled value posted from the client
		/// </summary>
		protected bool useEnabledFormValue = true;

		/// <summary>
		/// Use the hidden value posted from the client
		/// </summary>
		protected bool useHiddenFormValue = true;

		/// <summary>
		/// Constructor
		/// </summary>
		public StyledLabel() 
		{}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="text">text</param>
		public StyledLabel(string text) 
		{
			Text = text;
		}

		/// <summary>
		/// Speak even if blank?
		/// </summary>
		[
		Bindable(true), 
		Category("Behavior"),
		DefaultValue(true),
		Description("Displays a warning when the label is blank. Default is set in Web.Config.")
		]
		public virtual bool IgnoreBlanks
		{
			get 
			{
				// Unset falls back to the shared default. When this is false, a blank Text renders
				// a bracketed warning that names the ClientID.
				object o = ViewState["IgnoreBlanks"];
				if(o==null)
					return WidgetWithSkin.Internal_StyledLabelIgnoreBlanks;
				else
					return ((bool)o);
			}
			set 
			{
				ViewState["IgnoreBlanks"] = value;
			}
		}

		// server Rights (Permissions)

		/// <summary>
		/// Rights String (based on Ask function)
		/// </summary>
		[
		Bindable(true), 
		Category("Behavior"),
		DefaultValue(""),
		Description("The rights string passed to the rightsGranted function on the Page.")
		]
		public string RightsString
		{
			get 
			{
				// retrieve/edit/save
				string str = (string)ViewState["RightsString"];
				return (str==null) ? string.Empty : str;
			}
			set
			{
				ViewState["RightsString"] = value;
			}
		}

		/// <summary>
		/// Behavior when disabled
		/// </summary>
		[
		Bindable(true), 
		Category("Behavior"),
		DefaultValue(RightsBehaviorType.Ask),
		Description("The method of disabling the control when rights are not granted. {Disable, Remove, Hide, Ask}")
		]
		public RightsBehaviorType RightsBehavior
		{
			get 
			{
				// retrieve/edit/save
				object o = ViewState["RightsBehavior"];
				// Unset means Ask, so GetRightsBehavior decides through this control or the page.
				return o==null ? RightsBehaviorType.Ask : (RightsBehaviorType)o;
			}
			set
			{
				ViewState["RightsBehavior"] = value;
			}
		}

		/// <summary>
		/// Override the skip function to read the rights directly
		/// </summary>
		public bool RightsOverrideSkip
		{
			get 
			{
				// When true, GetRightsGranted asks the page without calling ReadRightsOverride
				// first.
				object o = ViewState["RightsOverrideSkip"];
				return o==null ? false : (bool)o;
			}
			set
			{
				ViewState["RightsOverrideSkip"] = value;
			}
		}

		// Visibility (Permissions)

		/// <summary>
		/// VisibilityString (based on Ask function)
		/// </summary>
		[
		Bindable(true), 
		Category("Behavior"),
		DefaultValue(""),
		Description("The visibility string passed to the visibilityGranted function on the Page.")
		]
		public string VisibilityString
		{
			get 
			{
				// retrieve/edit/save
				string str = (string)ViewState["VisibilityString"];
				return (str==null) ? string.Empty : str;
			}
			set
			{
				ViewState["VisibilityString"] = value;
			}
		}

		/// <summary>
		/// Behavior when hidden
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
				// retrieve/edit/save
				object o = ViewState["VisibilityBehavior"];
				// Unset means Remove, so a denied VisibilityString drops the label from the page.
				return o==null ? VisibilityBehaviorType.Remove : (VisibilityBehaviorType)o;
			}
			set {ViewState["VisibilityBehavior"] = value;}
		}

		/// <summary>
		///  Override the skip function to read the rights directly
		/// </summary>
		public bool VisibilityOverrideSkip
		{
			get 
			{
				object o = ViewState["VisibilityOverrideSkip"];
				return (o==null) ? false : (bool)o;
			}
			set {ViewState["VisibilityOverrideSkip"] = value;}
		}

		// control settings for both visible and rendered

		/// <summary>
		/// GetRightsGranted
		/// </summary>
		[
		Bindable(true), 
		Category("Behavior"),
		DefaultValue(true),
		Description("Are rights Granted {True, False}")
		]
		internal virtual bool GetRightsGranted
		{
			get
			{
				// An empty rights string means no check. It returns before anything is cached and
				// without touching the page.
				if ((RightsString==null)||RightsString.Length==0)
				{
					return true;
				}
				else if (_RightsGranted!=null)
				{
					// cached
					return (bool)_RightsGranted;
				}
				else
				{
					// set default, read from page
					_RightsGranted = true; 
					// Granted is stored first, so a page without IRightsInfo leaves the label
					// granted. RightsString is checked again after ReadRightsOverride, and if it
					// is empty at that point the result is granted without asking the page.
					if (Page as IRightsInfo != null)
					{
						// read values only if it hasnt been done before
						if (!RightsOverrideSkip)
							ReadRightsOverride();
				
						// ask
						if ((RightsString==null)||RightsString.Length==0)
							_RightsGranted = true; 
						else
							_RightsGranted = ((IRightsInfo)Page).rightsGranted(RightsString, this);
					}
					return (bool)_RightsGranted;
				}
			}
		}

		/// <summary>
		/// GetRightsBehavior
		/// </summary>
		internal virtual RightsBehaviorType GetRightsBehavior
		{
			get
			{
				if (_GetRightsBehavior != RightsBehaviorType.Ask)
				{
					// already cached
				}
				else if (RightsBehavior != RightsBehaviorType.Ask)
				{
					// set on this control
					_GetRightsBehavior = RightsBehavior;
				}
				else
				{
					// ask the page
					_GetRightsBehavior = RightsBehaviorType.Disable;
					// A page without IRightsAskInfo makes the behaviour Disable. The page's answer
					// is cast straight to RightsBehaviorType, and an answer of Ask becomes Disable.
					if (Page as IRightsAskInfo != null)
					{
						_GetRightsBehavior = RightsBehaviorFromPreference(((IRightsAskInfo)Page).rightsBehaviorPreference(this));
					}
				}
				return _GetRightsBehavior;
			}
		}

		/// <summary>
		/// GetVisibilityGranted
		/// </summary>
		[
		Bindable(true), 
		Category("Behavior"),
		DefaultValue(true),
		Description("Is visibility Granted {True, False}")
		]
		internal virtual bool GetVisibilityGranted
		{
			get
			{
				if ((VisibilityString==null)||VisibilityString.Length==0)
				{
					return true;
				}
				else if (_VisibilityGranted!=null)
				{
					// cached
					return (bool)_VisibilityGranted;
				}
				else
				{
					// set default, read from page
					_VisibilityGranted = true;
					// Same order as the rights check: default to granted, apply the override read,
					// then ask the page only if VisibilityString is still non-empty.
					if (Page as IVisibilityInfo != null)
					{
						// read values only if it hasnt been done before
						if (!VisibilityOverrideSkip)
							ReadVisibilityOverride();
				
						// ask
						if ((VisibilityString==null)||VisibilityString.Length==0)
							_VisibilityGranted = true; 
						else
							_VisibilityGranted = ((IVisibilityInfo)Page).visibilityGranted(VisibilityString, this);
					}
					return (bool)_VisibilityGranted;
				}
			}
		}

		/// <summary>
		/// Visible - Remove from the Page
		/// </summary>
		[
		Bindable(true), 
		Category("Behavior"),
		DefaultValue(true),
		Description("Rendered on the Page {false, true}.")
		]
		public override bool Visible
		{	
			get 
			{
				bool rendering_rights_visible = true;
				// Rights affect Visible only when the resolved rights behaviour is Remove.
				// Visibility affects it only when VisibilityBehavior itself is Remove, because the
				// page is never asked for the visibility behaviour.
				if(( (RightsString!=null)&&(RightsString.Length>0) ) &&
					(GetRightsBehavior==RightsBehaviorType.Remove))
					rendering_rights_visible = GetRightsGranted;

				bool rendering_visibility_visible = true;
				if(( (VisibilityString!=null)&&(VisibilityString.Length>0) ) &&
					(VisibilityBehavior==VisibilityBehaviorType.Remove))
					rendering_visibility_visible = GetVisibilityGranted;

				object o = ViewState["Visible"];
				// All four must hold. For example, Visible set to true with rights denied under
				// Remove still reads false, and Render then writes nothing.
				return ( base.Visible && rendering_rights_visible && rendering_visibility_visible && ((o==null) || (bool)o)); 
			}
			set 
			{
				ViewState["Visible"] = value;
				base.Visible = value;
			}
		}

		/// <summary>
		/// Enabled
		/// </summary>
		[
		Bindable(true), 
		Category("Behavior"),
		DefaultValue(true),
		Description("Enabled or Disabled. {true, false}")
		]
		public virtual bool Enabled
		{	
			get 
			{
				bool rendering_rights_disabled = true;
				if(( (RightsString!=null)&&(RightsString.Length>0) ) &&
					(GetRightsBehavior==RightsBehaviorType.Disable))
					rendering_rights_disabled = GetRightsGranted;

				object o = ViewState["Enabled"];
				// An unset value follows the rights result. A stored true still gives false when
				// rights are denied under Disable, so the stored value can only narrow the result,
				// never widen it.
				return (((o == null) ? rendering_rights_disabled : (bool)o) && rendering_rights_disabled);
			}
			set 
			{
				ViewState["Enabled"] = value;
				// Once beforeInit is false, setting the value here stops OnLoad from overwriting
				// it with the posted _enabled field.
				if(!beforeInit) useEnabledFormValue = false;		// default value should be changed here (before Prerender)
			}
		}

		/// <summary>
		/// Hidden (uses Style in HTML)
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
				bool rendering_rights_hidden = true;
				if(( (RightsString!=null)&&(RightsString.Length>0) ) &&
					(GetRightsBehavior==RightsBehaviorType.Hide))
					rendering_rights_hidden = GetRightsGranted;

				bool rendering_visibility_hidden = true;
				if(( (VisibilityString!=null)&&(VisibilityString.Length>0) ) &&
					(VisibilityBehavior==VisibilityBehaviorType.Hide))
					rendering_visibility_hidden = GetVisibilityGranted;

				object o = ViewState["Hidden"];
				// Hidden is true when rights are denied under Hide, when visibility is denied
				// under Hide, or when true is stored. A stored false cannot reveal a label that a
				// denial hides.
				return (!((rendering_rights_hidden)&&(rendering_visibility_hidden))) || ((o != null) && (bool)o);
			}
			set 
			{
				ViewState["Hidden"] = value;
				if(!beforeInit) useHiddenFormValue = false;		// default value should be changed here (before Prerender)
			}
		}

		/// <summary>
		/// Exclude from the widget container enable disable
		/// </summary>
		[
		Bindable(true), 
		Category("Behavior"),
		DefaultValue(false),
		Description("Do not enable or disable when the container is enabled or disabled. {true, false}. Default is False.")
		]
		public virtual bool ExcludeFromContainerEnableDisable
		{	
			get 
			{
				object o = ViewState["ExcludeFromContainerEnableDisable"];
				return (o != null) && ((bool)o);
			}
			set 
			{
				ViewState["ExcludeFromContainerEnableDisable"] = value;
			}
		}

		/// <summary>
		/// Tells an explicit EnableViewState apart from the default. Attributes in markup are
		/// applied before OnInit, so they count as explicit.
		/// </summary>
		private bool viewStateOverridden = false;			
		/// <summary>
		/// EnableViewState
		/// </summary>
		[
		Bindable(true), 
		Category("Behavior"),
		DefaultValue(true),
		Description("ViewState Enabled or Disabled. {true, false}. Default set in the Web.Config file.")
		]
	
		public override bool EnableViewState
		{
			get
			{
				return base.EnableViewState;
			}
			set
			{
				// someone explicitly overrode Enable
				viewStateOverridden = true;
				base.EnableViewState = value;
			}
		}

		/// <summary>
		/// OnInit.
		/// </summary>
		protected override void OnInit(System.EventArgs e)
		{
			// check inheritance if this isn't set
			if(!viewStateOverridden)
				base.EnableViewState = WidgetWithSkin.Internal_DefaultStyledLabelViewState;

			// The config default must be applied before base.OnInit runs.
			base.OnInit (e);
		}

		/// <summary>
		/// Type
		/// </summary>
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
				return ((o==null) ? LabelType.bodyReg : (LabelType)o);
			}
			set 
			{
				ViewState["Type"] = value;
			}
		}

		/// <summary>
		/// Decoration
		/// </summary>
		[
		Bindable(true), 
		Category("Appearance"),
		DefaultValue(LabelDecoration.Auto),
		Description("The Decoration used on the Text { Auto, None, Underline }")
		]
		public virtual LabelDecoration Decoration
		{
			get 
			{
				object o = ViewState["Decoration"];
				return ((o==null) ? LabelDecoration.Auto : (LabelDecoration)o);
			}
			set 
			{
				ViewState["Decoration"] = value;
			}
		}

		/// <summary>
		/// TextColorOverride
		/// </summary>
		[
		Bindable(true), 
		Category("Appearance"),
		DefaultValue(""),
		Description("The color of the text. Normally this should not be set, as it is controlled by the skin.")
		]
		public Color TextColorOverride
		{
			get 
			{
				object o = ViewState["TextColorOverride"];
				// Stored as the decimal ARGB string, for example opaque red is "-65536". Unset
				// reads as Color.Empty, which renders no colour style.
				return ((o==null) ? Color.Empty : Color.FromArgb(Convert.ToInt32((string)o)));
			}
			set 
			{
				ViewState["TextColorOverride"] = value.ToArgb().ToString();
			}
		}

		/// <summary>
		/// AddSpaceAtEnd
		/// </summary>
		[
		Bindable(true), 
		Category("Behavior"),
		DefaultValue(false),
		Description("Whether to add white space at the end. {true, false} Default set in Web.Config file.")
		]
		public virtual bool AddWhiteSpaceAtEnd
		{	
			get 
			{
				object o = ViewState["AddWhiteSpaceAtEnd"];
				// Unset falls back to the AddWhiteSpaceAfterLabels app setting.
				return o == null ? Internal_AddWhiteSpaceAfterLabels : ((bool)o);
			}
			set 
			{
				ViewState["AddWhiteSpaceAtEnd"] = value;
			}
		}

		/// <summary>
		/// internal_AddWhiteSpaceAfterLabels
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		private bool Internal_AddWhiteSpaceAfterLabels
		{	
			get 
			{
				// The app setting is read once and kept in static fields shared by every instance.
				// "true" or "yes" in any case gives true; any other value, or a missing or empty
				// setting, gives false.
				if (gotAddWhiteSpaceAfterLabels)
					return addWhiteSpaceAfterLabels; 

				string value = System.Configuration.ConfigurationManager.AppSettings["Obrefen.Gardetra.WidgetsServerControls.AddWhiteSpaceAfterLabels"];
				if((value!=null)&&(value.Length>0))
				{
					if(((value.ToLower()=="true"))||((value.ToLower()=="yes")))
						addWhiteSpaceAfterLabels = true;
					else
						addWhiteSpaceAfterLabels = false;
				}
				else
				{
					//Not Found
					addWhiteSpaceAfterLabels = false;
				}
				gotAddWhiteSpaceAfterLabels = true;
				return addWhiteSpaceAfterLabels; 
			}
		}
		private static bool addWhiteSpaceAfterLabels = false;
		private static bool gotAddWhiteSpaceAfterLabels = false;

		/// <summary>
		/// Width.
		/// declared here to give it a design time default.
		/// </summary>
		[
		Bindable(true), 
		Category("Appearance"),
		DefaultValue("0px"),
		Description("Width. 0=Use Default.")
		]
		public virtual Unit Width
		{	
			get 
			{
				object o = ViewState["Width"];
				// Width is stored as its string form, for example "120px". Unset reads as
				// Unit.Empty and renders no width style.
				return ((o==null)?Unit.Empty:new Unit((string)o));
			}
			set 
			{
				ViewState["Width"] = value.ToString();
			}
		}

		/// <summary>
		/// setEnabled (use preierender)
		/// </summary>
		public virtual string JavaScript_setEnabled()
		{
			// Returns empty when not Visible, because Render then writes no span for the script to
			// reach.
			if(Visible)
				return "Label.Set('" + ClientID + "','enable');";
			else
				return string.Empty;
		}

		/// <summary>
		/// setDisabled (use preierender)
		/// </summary>
		public virtual string JavaScript_setDisabled()
		{
			if(Visible)
				return "Label.Set('" + ClientID + "','disable');";
			else
				return string.Empty;
		}
		
		/// <summary>
		/// getEnabled
		/// </summary>
		public virtual string JavaScript_getEnabled()
		{
			if(Visible)
			{
				// When not Visible this returns "false" rather than empty, so the result still
				// works as a JavaScript expression.
				return "KIsEnabled('" + ClientID + "')";
			}
			else
			return "false";
		}

		/// <summary>
		/// setText
		/// </summary>
		public virtual string JavaScript_setText(string s)
		{
			if(Visible)
			{
				// Text passes through TranslateText before it is placed inside single quotes.
				string translation = TranslateText.getEncodedTranslation(this,s);
				return "Label.Text('" + ClientID + "','" + translation + "');";
			}
			else
				return string.Empty;
		}

		/// <summary>
		/// setTextFromJavascriptVariable
		/// </summary>
		public virtual string JavaScript_setTextFromJavascriptVariable(string varName)
		{
			// varName is inserted without quotes, so it must be a JavaScript expression.
			if(Visible)
				return "Label.Text('" + ClientID + "'," + varName + ");";
			else
				return string.Empty;
		}


		/// <summary>
		/// getText
		/// </summary>
		public virtual string JavaScript_getText()
		{
			if(Visible)
				return "Label.GetText('" + ClientID + "')";
			else
				return "''";
		}

		/// <summary>
		/// setHide (use preierender)
		/// </summary>
		public virtual string JavaScript_setHide()
		{
			if(Visible)
			{
				return "Label.Set('" + ClientID + "','hide');";
			}
			else
				return string.Empty;

		}

		/// <summary>
		/// setShow (use preierender)
		/// </summary>
		public virtual string JavaScript_setShow()
		{
			if(Visible)
			{
				return "Label.Set('" + ClientID + "','show');";
			}
			else
				return string.Empty;
		}
		
		/// <summary>
		/// setToolTip
		/// </summary>
		public string JavaScript_setToolTip(string s)
		{
			if(Visible)
			{
				string translation = TranslateText.getTooltipTranslation(this,s);
				return "ToolTip.ChangeToolTip('" + ClientID + "','" + translation + "');";
			}
			else
				return string.Empty;
		}

		/// <summary>
		/// setToolTipFromJavascriptVariable
		/// </summary>
		public string JavaScript_setToolTipFromJavascriptVariable(string varName)
		{
			if(Visible)
				return "ToolTip.ChangeToolTip('" + ClientID + "'," + varName + ");";
			else
				return string.Empty;
		}

		/// <summary>
		/// OnLoad. 
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			// On postback, client script state in the fields ClientID + "_hidden", "_enabled" and
			// "_textset" replaces the ViewState values. Those field names must match what the
			// client script posts.
			if(Page.IsPostBack)
			{
				if(this != null && useHiddenFormValue)
				{
					string value = DesignerUtils.CurrentRequestFormGet(ClientID + "_hidden");
					if(value != null) 
					{
						// Only the exact strings "true" and "false" change the state. Any other
						// posted value leaves it as it was but still ends later use of the form
						// value.
						if(value == "true")
							ViewState["Hidden"] = true;
						else if(value == "false")
							ViewState["Hidden"] = false;
						if(!beforeInit) useHiddenFormValue = false;		// default value should be changed here (before Prerender)
					}
				}
				if(this!=null && useEnabledFormValue)
				{
					string value = DesignerUtils.CurrentRequestFormGet(ClientID + "_enabled");
					if(value!=null)
					{
						if(value == "true")
							ViewState["Enabled"] = true;
						else if(value == "false")
							ViewState["Enabled"] = false;
						if(!beforeInit) useEnabledFormValue = false;		// default value should be changed here (before Prerender)
					}
				}
				if(this!=null && useTextFormValue)
				{
					string sVal = DesignerUtils.CurrentRequestFormGet(ClientID + "_textset");
					if(sVal != null)
					{
						// The posted text replaces Text as sent, including an empty string, which
						// then renders as blank.
						ViewState["Text"]= sVal;
						if(!beforeInit) useTextFormValue = false;
					}
				}
			}
		}

		/// <summary>
		/// Hide base statement
		/// </summary>
		protected override ControlCollection CreateControlCollection()
		{
			// No child controls can be added; Render writes only the span and its text.
			return new EmptyControlCollection(this); 
		}
		
		/// <summary>
		/// Render.
		/// </summary>
		protected override void Render(HtmlTextWriter expandedwriter)
		{
			if(!Visible) return;
			// The writer is wrapped only when it is not already a CustomCompressionWriter.
			CustomCompressionWriter writer = expandedwriter is CustomCompressionWriter ? (CustomCompressionWriter)expandedwriter : new CustomCompressionWriter(expandedwriter);
			RenderItem(writer);
		}

		/// <summary>
		/// RenderHiddenAndColor
		/// </summary>
		private void RenderHiddenAndColor(HtmlTextWriter writer)
		{
			// Hidden and the colour override share one style attribute, written here only when either
			// applies and no Width is set.
			if ((Width == Unit.Empty) && ((Hidden) || (TextColorOverride!=Color.Empty)))
			{
				// render style information all together
				writer.Write(" style=\"");
				RenderHiddenAndColorDeclarations(writer);
				writer.Write("\"");
			}
		}

		/// <summary>
		/// The display:none and colour declarations, for whichever style attribute is written.
		/// </summary>
		private void RenderHiddenAndColorDeclarations(HtmlTextWriter writer)
		{
			if(Hidden)
				writer.Write("display:none;");
			if(TextColorOverride!=Color.Empty)
				RenderUtils.RenderCSSColor(writer, TextColorOverride);
		}

		/// <summary>
		/// RenderTextClass
		/// </summary>
		private void RenderTextClass(HtmlTextWriter writer)
		{
			if(InternalSettings_RegionDark)
			{
				// In a dark region, types whose name contains "Green" get BgDarkGreen and all
				// others get BgDark.
				if(Type.ToString().IndexOf("Green") != -1)
					writer.Write(" BgDarkGreen");
				else
					writer.Write(" BgDark");
			}

			if(!Enabled)
				writer.Write(" StyledLabelDisabled");
		}

		/// <summary>
		/// RenderWidthEnforce
		/// </summary>
		private void RenderWidthEnforce(HtmlTextWriter writer)
		{
			// A set Width turns long text into a single line cut with an ellipsis.
			if(Width != Unit.Empty)
			{
				// This style width enforces a text overflow & will not work in the browser unless the parent is inline-block
				writer.Write(" style=\"width:");
				writer.Write(Width);
				writer.Write("; white-space:nowrap; overflow:hidden; text-overflow:ellipsis;display:inline-block;");
				RenderHiddenAndColorDeclarations(writer);
				writer.Write("\"");
			}
		}
		
		/// <summary>
		/// RenderItem
		/// </summary>
		private void RenderItem(HtmlTextWriter writer)
		{
			// Span with ID and ClassName 
			writer.Write("<span");
			// RenderIdentity receives the rights and visibility results computed for this request.
			RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
			RenderWidthEnforce(writer);
			writer.Write(" class=\"");
			// The LabelType name is written as the CSS class, for example "bodyReg". None writes
			// no type class.
			if(Type != LabelType.None)
				writer.Write(Type);
			if(Decoration == LabelDecoration.None)
				writer.Write(" noDecoration");
			if(Decoration == LabelDecoration.Underline)
				writer.Write(" underlineDecoration");
			RenderTextClass(writer);
			writer.Write("\"");
			RenderHiddenAndColor(writer);
			RenderTooltipTitle(writer);
			writer.Write(">");

			// Display Blank Message if required (This is above Escaping the text)
			// If we are ignoring Blanks then we dont want a warning so show blank

			// null check on Text not internal_displaytext
			if((Text == null) || (Text.Length == 0))
			{
				// The check uses Text itself, so whitespace-only text such as " " has length 1 and
				// renders as text, not as the warning.
				if(!IgnoreBlanks)
				{
					writer.Write("[[");
					writer.Write("The StyledLabel ");
					writer.Write(ClientID);
					writer.Write(" is Blank");
					writer.Write("]]");
				}
			}
			else
			{
				RenderText(writer);
			}

			// The space is written inside the span, after the text or the warning.
			if(AddWhiteSpaceAtEnd)
			{
				writer.Write(" ");
			}

			writer.Write("</span>");
		}

	}
}
