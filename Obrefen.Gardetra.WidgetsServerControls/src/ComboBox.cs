using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

namespace Obrefen.Gardetra.WidgetsServerControls {
	#region Class ComboBox
	/// <summary>
	/// Combo Box.
	/// </summary>
	[DefaultProperty("Text")]
	[ParseChildren(false)]
	[ToolboxData("<{0}:ComboBox runat=server></{0}:ComboBox>")]
	[ToolboxBitmap(typeof (IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.ComboBox.bmp")]
	public class ComboBox : WidgetWithSkin, IWidgetEnableByJavaScript, IWidgetHideByJavaScript, IWidgetRightsAware, IWidgetVisibilityAware {
		/// <summary>
		/// Do not enable or disable when the container is enabled or disabled. {true, false}. Default is False.
		/// </summary>
		[Bindable(true), Category("Behavior"), DefaultValue(false), Description("Do not enable or disable when the container is enabled or disabled. {true, false}. Default is False.")]
		public virtual bool ExcludeFromContainerEnableDisable {
			get {
				object b = ViewState["ExcludeFromContainerEnableDisable"];
				// An unset value reads as false.
				return (b!=null && (bool) b);
			}
			set {
				ViewState["ExcludeFromContainerEnableDisable"] = value;
			}
		}

		/// <summary>
		/// The rights string passed to the rightsGranted function on the Page.
		/// </summary>
		[Bindable(true), Category("Behavior"), DefaultValue(""), Description("The rights string passed to the rightsGranted function on the Page.")]
		public string RightsString {
			get {
				string s = (string) ViewState["RightsString"];
				return (s==null ? string.Empty : s);
			}
			set {
				ViewState["RightsString"] = value;
			}
		}
		
		/// <summary>
		/// he method of disabling the control when rights are not granted. {Disable, Remove, Hide, Ask}
		/// </summary>
		[Bindable(true), Category("Behavior"), DefaultValue(RightsBehaviorType.Disable), Description("The method of disabling the control when rights are not granted. {Disable, Remove, Hide, Ask}")]
		public RightsBehaviorType RightsBehavior {
			get {
				object o = ViewState["RightsBehavior"];
				// An unset value reads as Ask, and GetRightsBehavior resolves that when it is
				// needed.
				return (o==null ? RightsBehaviorType.Ask : (RightsBehaviorType) o);
			}
			set {
				ViewState["RightsBehavior"] = value;
			}
		}
		
		/// <summary>
		/// Skip deciding on the RightsBehaviorType setting on "Ask". Just use "Disable".
		/// </summary>
		public bool RightsOverrideSkip {
			get {
				object o = ViewState["RightsOverrideSkip"];
				return (o==null ? false : (bool) o);
			}
			set {
				ViewState["RightsOverrideSkip"] = value;
			}
		}
		
		/// <summary>
		/// The visibility string passed to the visibilityGranted function on the Page.
		/// </summary>
		[Bindable(true), Category("Behavior"), DefaultValue(""), Description("The visibility string passed to the visibilityGranted function on the Page.")]
		public string VisibilityString {
			get {
				string s = (string) ViewState["VisibilityString"];
				return (s==null ? string.Empty : s);
			}
			set {
				ViewState["VisibilityString"] = value;
			}
		}
		
		/// <summary>
		/// he method of hiding the control when visibility is not granted. {Remove, Hide}
		/// </summary>
		[Bindable(true), Category("Behavior"), DefaultValue(VisibilityBehaviorType.Remove), Description("The method of hiding the control when visibility is not granted. {Remove, Hide}")]
		public VisibilityBehaviorType VisibilityBehavior {
			get {
				object o = ViewState["VisibilityBehavior"];
				return (o==null ? VisibilityBehaviorType.Remove : (VisibilityBehaviorType) o);
			}
			set {
				ViewState["VisibilityBehavior"] = value;
			}
		}
		
		/// <summary>
		/// Skip deciding on the Hide/Remove setting on "ask". Just use "Remove".
		/// </summary>
		public bool VisibilityOverrideSkip {
			get {
				object o = ViewState["VisibilityOverrideSkip"];
				return (o==null ? false : (bool) o);
			}
			set {
				ViewState["VisibilityOverrideSkip"] = value;
			}
		}
		
		private Nullable<bool> _RightsGranted = null;
		/// <summary>
		/// Are rights Granted {True, False}
		/// </summary>
		[Bindable(true), Category("Behavior"), DefaultValue(true), Description("Are rights Granted {True, False}")]
		internal virtual bool GetRightsGranted {
			get {
				// An empty RightsString always counts as granted, and the page is not consulted.
				if (RightsString==null || RightsString.Length==0) {
					return true;
				} else if (_RightsGranted!=null) {
					return (bool) _RightsGranted;
				} else {
					// This starts as true, so a page that does not implement IRightsInfo grants
					// rights. The result is cached for the rest of this instance's life.
					_RightsGranted = true;
					IRightsInfo varIRI = Page as IRightsInfo;
					if (varIRI != null) {
						if (!RightsOverrideSkip) ReadRightsOverride();
						// RightsString is checked again after ReadRightsOverride, so an override
						// that leaves it empty counts as granted.
						if (RightsString==null || RightsString.Length==0)  _RightsGranted = true;
						else _RightsGranted=varIRI.rightsGranted(RightsString, this);
					}
					return (bool) _RightsGranted;
				}
			}
		}
	
		private RightsBehaviorType _GetRightsBehavior = RightsBehaviorType.Ask;
		internal virtual RightsBehaviorType GetRightsBehavior {
			get {
				// Ask is the "not decided yet" marker. If the page itself answers Ask, Disable is
				// used instead.
				if (_GetRightsBehavior != RightsBehaviorType.Ask) {
					// return last time decided value
				} else if (RightsBehavior != RightsBehaviorType.Ask) {
					// not asking let the user decide in the aspx.cs
					_GetRightsBehavior=RightsBehavior;
				} else {
					// This falls back to Disable when the page does not implement IRightsAskInfo.
					_GetRightsBehavior=RightsBehaviorType.Disable;
					IRightsAskInfo varIRAI = Page as IRightsAskInfo;
					if (varIRAI != null) {
						_GetRightsBehavior = RightsBehaviorFromPreference(varIRAI.rightsBehaviorPreference(this));
					}
				}
				return _GetRightsBehavior;
			}
		}

		private Nullable<bool> _VisibilityGranted = null;
		/// <summary>
		/// Is visibility Granted {True, False}
		/// </summary>
		[Bindable(true), Category("Behavior"), DefaultValue(true), Description("Is visibility Granted {True, False}")]
		internal virtual bool GetVisibilityGranted {
			get {
				if (VisibilityString==null || VisibilityString.Length==0) {
					return true;
				} else if (_VisibilityGranted!=null) {
					return (bool) _VisibilityGranted;
				} else {
					// This works the same way as GetRightsGranted: it defaults to true when the
					// page lacks IVisibilityInfo and is cached after the first lookup.
					_VisibilityGranted = true;
					IVisibilityInfo varIVI = Page as IVisibilityInfo;
					if (varIVI != null) {
						if (!VisibilityOverrideSkip) ReadVisibilityOverride();
						if (VisibilityString==null || VisibilityString.Length==0)  _VisibilityGranted = true;
						else _VisibilityGranted=varIVI.visibilityGranted(VisibilityString, this);
					}
					return (bool) _VisibilityGranted;
				}
			}
		}
		

		/// <summary>
		/// Rendered on the Page {false, true}.
		/// </summary>
		[Bindable(true), Category("Behavior"), DefaultValue(true), Description("Rendered on the Page {false, true}.")]
		public override bool Visible {
			get {
				bool varVis1=true;
				// A rights denial removes the control only when the resolved behaviour is Remove.
				// VisibilityBehavior is used as stored, without any Ask step.
				if (RightsString!=null && RightsString.Length>0  && GetRightsBehavior==RightsBehaviorType.Remove) varVis1=GetRightsGranted;
				bool varVis2=true;
				if (VisibilityString!=null && VisibilityString.Length>0 && VisibilityBehavior==VisibilityBehaviorType.Remove) varVis2=GetVisibilityGranted;
				object varV = ViewState["Visible"];
				// Every source must allow rendering: the base value, rights, visibility and the
				// stored value.
				return (base.Visible && varVis1 && varVis2 && (varV==null || (bool) varV));
			}
			set {
				ViewState["Visible"] = value;
				base.Visible=value;
			}
		}
		
		/// <summary>
		/// Enabled or Disabled. {true, false}. Default is True.
		/// </summary>
		[Bindable(true), Category("Behavior"), DefaultValue(true), Description("Enabled or Disabled. {true, false}. Default is True.")]
		public virtual bool Enabled {
			get {
				bool varT = true;
				if (RightsString!=null && RightsString.Length>0 && GetRightsBehavior==RightsBehaviorType.Disable) varT=GetRightsGranted;
				object varN = ViewState["Enabled"];
				// A rights denial under Disable overrides an explicit true. For example, ViewState
				// true with rights denied gives false.
				return (varN==null ? varT : (bool) varN) && varT;
			}
			set {
				ViewState["Enabled"] = value;
				// A server-side set after init stops OnLoad from replacing this value with the
				// posted form field.
				if (!beforeInit) useEnabledFormValue=false;
			}
		}
		
		/// <summary>
		/// Hidden or Shown on Page. {false, true}.
		/// </summary>
		[Bindable(true), Category("Behavior"), DefaultValue(false), Description("Hidden or Shown on Page. {false, true}.")]
		public virtual bool Hidden {
			get {
				// in RightsOverride section
				bool varU=true;
				if (RightsString!=null && RightsString.Length>0  && GetRightsBehavior==RightsBehaviorType.Hide) varU=GetRightsGranted;
				// override section
				bool varU2=true;
				if (VisibilityString!=null && VisibilityString.Length>0  && VisibilityBehavior==VisibilityBehaviorType.Hide) varU2=GetVisibilityGranted;
				// normally rendered value
				object varV = ViewState["Hidden"];
				// The control is hidden if rights (under Hide) or visibility (under Hide) are
				// denied, or if Hidden was set to true.
				return (!(varU && varU2!=false) || (varV!=null && (bool) varV));
			}
			set {
				ViewState["Hidden"] = value;
				if (!beforeInit) useHiddenFormValue=false;
			}
		}
		
		/// <summary>
		/// Enable or Disables form elements in view
		/// </summary>
		public virtual string JavaScript_setEnabled() {
			// This finds the child indexes first, because the script needs the client IDs of the
			// text box and the button.
			CheckParentsAndChildren();
			// When the control is not rendered, no script is returned, so nothing points at
			// elements missing from the page.
			if (Visible) {
				return "KEnable('"+Controls[textBoxIndex].ClientID+"');"+(Controls[styledButtonIndex] is StyledButton ? ((StyledButton) Controls[styledButtonIndex]).JavaScript_setEnabled() : string.Empty);
			}
			return string.Empty;
		}

		/// <summary>
		/// Enable or Disables form elements in view
		/// </summary>
		public virtual string JavaScript_setDisabled() {
			CheckParentsAndChildren();
			if (Visible) {
				return "KDisable('"+Controls[textBoxIndex].ClientID+"');"+(Controls[styledButtonIndex] is StyledButton ? ((StyledButton) Controls[styledButtonIndex]).JavaScript_setDisabled() : string.Empty);
			}
			return string.Empty;
		}

		/// <summary>
		/// Get if a element in view is enabled
		/// </summary>
		public virtual string JavaScript_getEnabled() {
			if (Visible) {
				return "KIsEnabled('"+ClientID+"')";
			}
			// This returns a JavaScript expression in both cases, so callers can always put it
			// inside a condition.
			return "false";
		}
		
		/// <summary>
		/// Show or Hide in view
		/// </summary>
		public virtual string JavaScript_setHide() {
			if (Visible) {
				return "KNoDisplay('"+ClientID+"');";
			}
			return string.Empty;
		}
		
		/// <summary>
		/// Show or Hide in view
		/// </summary>
		public virtual string JavaScript_setShow() {
			if (Visible) {
				return "KDisplay('"+ClientID+"');";
			}
			return string.Empty;
		}

		protected bool useEnabledFormValue = true;
		protected bool useHiddenFormValue = true;
		
		/// <summary>
		/// Setup control variables for "OnLoad"
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(System.EventArgs e) {
			base.OnLoad (e);
			// On postback, the posted form fields <ClientID>_hidden and <ClientID>_enabled carry
			// the state from the client into ViewState.
			if (Page.IsPostBack) {
				if (this!=null && useHiddenFormValue) {
					string varVal=DesignerUtils.CurrentRequestFormGet(ClientID+"_hidden");
					if (varVal!=null) {
						// Only "true" and "false" are recognised. Any other value leaves ViewState
						// as it was, but after init it still stops later reads.
						if (varVal=="true") ViewState["Hidden"]=true;
						else if (varVal=="false") ViewState["Hidden"]=false;
						if (!beforeInit) useHiddenFormValue=false;
					}
				}
				if (this!=null && useEnabledFormValue) {
					string varVal=DesignerUtils.CurrentRequestFormGet(ClientID+"_enabled");
					if (varVal!=null) {
						if (varVal=="true") ViewState["Enabled"]=true;
						else if (varVal=="false") ViewState["Enabled"]=false;
						if (!beforeInit) useEnabledFormValue=false;
					}
				}
			}
		}


		/// <summary>
		/// Renders the combo box through a CustomCompressionWriter.
		/// </summary>
		/// <param name="expandedwriter"></param>
		protected override void Render(System.Web.UI.HtmlTextWriter expandedwriter) {
			// if not visible, dont render
			if (!Visible) return;
			
			// check to see if this is a CustomCompressionWriter "expandedwriter"
			// if its not we need to wrap it in a CustomCompressionWriter
			CustomCompressionWriter writer;
			if (expandedwriter is CustomCompressionWriter) {
				writer = (CustomCompressionWriter) expandedwriter;
			} else {
				writer = new CustomCompressionWriter(expandedwriter);
			}

			// This must run before RenderComboBox, which picks its children through the indexes
			// set here.
			CheckParentsAndChildren();

			if (WidgetWithSkin.HtmlComments) {
				writer.Write("\r\n\r\n<!-- Button Container :\t ");
				writer.Write(ClientID);
				writer.Write("\r\n\t ================ -->");
			}
			RenderComboBox(writer);
			if (WidgetWithSkin.HtmlComments) {
				writer.Write("\r\n<!-- Button Container :\t ");
				writer.Write(ClientID);
				writer.Write("\r\n\t ================ -->\r\n");
			}
		}
		
		/// <summary>
		/// Setup control variables for "checkParentsAndChildren"
		/// </summary>
		private int textBoxIndex = 0;
		private int styledButtonIndex = 0;
		private void CheckParentsAndChildren () {
			if (HasControls()) {
				int _controlsCount = Controls.Count;
				for (int i =0; i < _controlsCount; i++) {
					// to eliminate additonal literals within control (formatting white-space)
					if(Controls[i].ClientID != null) {
						if(!( 
							Controls[i] is StyledButton
							|| Controls[i] is System.Web.UI.WebControls.TextBox
							|| Controls[i] is System.Web.UI.HtmlControls.HtmlInputText
							||  Controls[i] is System.Web.UI.LiteralControl
						  )) throw new ApplicationException("ComboBox ("+ ClientID +") must have a TextBox or HtmlInputText and a Styledbutton as Children. Currently has " + Controls[i].GetType() + " (" + Controls[i].ClientID + ").");
						// The last visible StyledButton and the last visible text box win. If none
						// is found, the index stays at 0.
						if (Controls[i] is StyledButton && Controls[i].Visible) styledButtonIndex=i;
						if ((Controls[i] is System.Web.UI.WebControls.TextBox || Controls[i] is System.Web.UI.HtmlControls.HtmlInputText) && Controls[i].Visible) textBoxIndex=i;
					}
				}
			}
		}
		
		/// <summary>
		/// The combo box styled to look like a drop down arrow button (see Reports ComboBoxes)
		/// </summary>
		/// <param name="writer"></param>
		private void RenderComboBox (HtmlTextWriter writer) {
			writer.Write("<table");
			// The identity is given both granted flags, so the markup can show the rights and
			// visibility outcome.
			RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
			writer.Write(" border=\"0\" cellspacing=\"0\" cellpadding=\"0\"");
			// A hidden control is still written out but with display:none, so the KDisplay script
			// can show it again.
			if (Hidden) writer.Write(" style=\"display:none;\"");
			writer.Write("><tr><td>");
			// The composite's Enabled is pushed onto the text box right before rendering, so it
			// matches the client-side enable state. A child of any other type leaves this cell
			// empty.
			if (Controls[textBoxIndex] is System.Web.UI.WebControls.TextBox) {
				((System.Web.UI.WebControls.TextBox) Controls[textBoxIndex]).Enabled=Enabled;
				Controls[textBoxIndex].RenderControl(writer);
			} else if (Controls[textBoxIndex] is System.Web.UI.HtmlControls.HtmlInputText) {
				((System.Web.UI.HtmlControls.HtmlInputText) Controls[textBoxIndex]).Disabled=!Enabled;
				Controls[textBoxIndex].RenderControl(writer);
			}
			writer.Write("</td><td>");
			// The button is written with no text and a 1px width, so it takes up as little space
			// as it can next to the text box.
			if (Controls[styledButtonIndex] is StyledButton) {
				((StyledButton) Controls[styledButtonIndex]).Enabled=Enabled;
				((StyledButton) Controls[styledButtonIndex]).Text=string.Empty;
				((StyledButton) Controls[styledButtonIndex]).Width=Unit.Pixel(1);
				Controls[styledButtonIndex].RenderControl(writer);
			}
			writer.Write("</td></tr></table>");
		}
		
	}
	#endregion
}
