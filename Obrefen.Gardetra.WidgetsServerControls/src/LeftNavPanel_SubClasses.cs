using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Obrefen.Gardetra.WidgetsServerControls {
	#region LeftNavPanel_Body
	/// <summary>
	/// Content area of a LeftNavPanel. It renders its Item and Tree children inside one table and
	/// must sit directly in a LeftNavPanel.
	/// </summary>
	[DefaultProperty("Text")]
	[ParseChildren(false)]
	[ToolboxData("<{0}:LeftNavPanel_Body runat=server></{0}:LeftNavPanel_Body>")]
	[ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.LeftNavPanel_Body.bmp")]
	public class LeftNavPanel_Body : WidgetWithSkin {

		/// <summary>
		/// Set only while Render runs its checks, so it stays 0 until the body has rendered.
		/// </summary>
		private int lastItemIndex;
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal virtual String Internal_LastItemID { get { EnsureChildControls(); return Controls[lastItemIndex].ClientID; } }

		protected override void Render(HtmlTextWriter writer) {
			if (!Visible) return;
			// The placement checks run only at render, so a misplaced control throws only when it
			// is visible.
			CheckParentsAndChildren();
			RenderBox(writer);
		}

		private void CheckParentsAndChildren() {
			// Parent must be LeftNavPanel
			if (!(Parent is LeftNavPanel)) throw new System.ApplicationException("LeftNavPanel_Body (" + ClientID + ") must have LeftNavPanel parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
			// Children must be LeftNavPanel_Item or LeftNavPanel_Tree
			if (HasControls()){
				int totalControls = Controls.Count;
				for(int i = 0; i < totalControls; i ++){
					if (Controls[i].ClientID != null) { // This might be a LiteralControl object
						if (!(Controls[i] is LeftNavPanel_Item || Controls[i] is LeftNavPanel_Tree || Controls[i] is LiteralControl)) {
							throw new System.ApplicationException("LeftNavPanel_Body (" + ClientID + ") must have LeftNavPanel_Item or LeftNavPanel_Tree child. Currently has " + Controls[i].GetType() + " (" + Controls[i].ClientID + ").");
						} else if (Controls[i] is LeftNavPanel_Item || Controls[i] is LeftNavPanel_Tree) {
							if (Controls[i].Visible) {
								// Overwritten on each match, so this ends as the index of the last
								// visible Item or Tree. Literals never count.
								lastItemIndex = i;
							}
						}
					}
				}
			}
		}

		private void RenderWidth(HtmlTextWriter writer) {
			// The table width follows the parent panel's Width and is omitted when that is empty.
			if (!((LeftNavPanel)Parent).Width.IsEmpty) {
				writer.Write(" width=\"");
				writer.Write(((LeftNavPanel)Parent).Width);
				writer.Write("\"");
			}
		}

		private void RenderBox(HtmlTextWriter writer) {
			if (HtmlComments) writer.Write("\r\n\t\t<!-- Content Start -->\r\n");
			writer.Write("\r\n\t\t<table");
			RenderWidth(writer);
			writer.Write(" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\r\n");
			RenderChildren(writer);
			writer.Write("\r\n\t\t</table>\r\n");
			if (HtmlComments) writer.Write("\r\n\t\t<!-- Content End -->\r\n");
		}

	}
	#endregion
	
	#region LeftNavPanel_Foot
	/// <summary>
	/// Footer row of a LeftNavPanel. It holds notes and other content in a nested table, followed
	/// by an optional spacer row.
	/// </summary>
	[DefaultProperty("Text")]
	[ParseChildren(false)]
	[ToolboxData("<{0}:LeftNavPanel_Foot runat=server></{0}:LeftNavPanel_Foot>")]
	[ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.LeftNavPanel_Foot.bmp")]
	public class LeftNavPanel_Foot : WidgetWithSkin_Text, IWidgetFootNoteSpacer {
		
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Minimize Notes when in minimized mode. {true, false}")]
		public virtual bool MinimizeNotes { get { object thisValue = ViewState["MinimizeNotes"]; return (thisValue == null) ? true : (bool)thisValue; } set { ViewState["MinimizeNotes"] = value; } }
		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue("10px")]
		[Description("Space at bottom of Widget. (Default 10px)")]
		 public virtual Unit FootNoteSpacer { get { object thisValue = ViewState["FootNoteSpacer"]; if(thisValue != null) return new Unit((string)thisValue); else if(gotFootNoteSpacer) return varFootNoteSpacer; else {
			 // attempt to get from application configuration file
			 string setting = System.Configuration.ConfigurationManager.AppSettings["Obrefen.Gardetra.WidgetsServerControls.FootNoteSpacer"];
			 if (setting != null && setting.Length > 0) {
				 int value = Convert.ToInt32(setting);
				 if (value >= 0) varFootNoteSpacer = new Unit(value);
			 }
			 // Set even when the setting is missing or negative, so the configuration is not read
			 // again.
			 gotFootNoteSpacer = true;
			 return varFootNoteSpacer;
			} } set { ViewState["FootNoteSpacer"] = value.ToString(); } 
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal virtual bool Internal_HasNotes { get { bool hasNotes = false; if (HasControls()){
				int totalControls = Controls.Count;
				for(int i = 0; i < totalControls; i ++){
					if (Controls[i].ClientID != null) { // This might be a LiteralControl object
						if (Controls[i].Visible) {
							hasNotes = true;
							break;
						}
					}
				}
			} return hasNotes; } }

		protected override void Render(HtmlTextWriter writer) {
			if (!Visible) return;
			CheckParentsAndChildren();
			RenderFootnotes(writer);
		}

		private void CheckParentsAndChildren() {
			// Parent must be LeftNavPanel
			if (!(Parent is LeftNavPanel)) throw new System.ApplicationException("LeftNavPanel_Foot (" + ClientID + ") must have LeftNavPanel parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}

		private void RenderWidth(HtmlTextWriter writer) {
			if (!((LeftNavPanel)Parent).Width.IsEmpty) {
				writer.Write(" width=\"");
				writer.Write(((LeftNavPanel)Parent).Width);
				writer.Write("\"");
			}
		}

		/// <summary>
		/// Consecutive non-note controls share one row and cell. A note closes any open cell first
		/// because it writes its own row. For example, literal, literal, note, literal gives one
		/// row with both literals, the note's row, then a new row.
		/// </summary>
		private void RenderMyChildren(HtmlTextWriter writer) {
			bool wroteTR = false;
			if (HasControls()){
				int totalControls = Controls.Count;
				for(int i = 0; i < totalControls; i ++){
					if (Controls[i].Visible) {
						if (Controls[i] is LeftNavPanel_Foot_Note) {
							if (wroteTR) {
								writer.Write("</td></tr>");
								wroteTR = false;
							}
							Controls[i].RenderControl(writer);
						} else {
							if (!wroteTR) {
								writer.Write("\r\n\t\t\t<tr><td valign=\"top\">");
								wroteTR = true;
							}
							Controls[i].RenderControl(writer);
						}
					}
				}
			}
			if (wroteTR) {
				writer.Write("</td></tr>");
			}
		}

		private void RenderFootnotes(HtmlTextWriter writer) {
			// With MinimizeNotes the row gets the panel's id plus "_N" and the panel's
			// maximized-display attributes, so it shows and hides with the panel.
			if (MinimizeNotes) {
				writer.Write("\r\n\t<tr");
				RenderUtils.RenderId(writer, Parent, "_N");
				((LeftNavPanel)Parent).RenderMaximizedDisplay(writer);
				writer.Write(">");
			} else {
				writer.Write("\r\n\t<tr>");
			}
			// left spacer
			if (((LeftNavPanel)Parent).BoxType == BoxSurroundType.UnderlineOnly || ((LeftNavPanel)Parent).BoxType == BoxSurroundType.NoUnderline) {
				writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
			}
			writer.Write("\r\n\t\t<td>\r\n");
			if (HtmlComments) writer.Write("\r\n\t\t<!-- Notes Start -->\r\n");
			// only render this table if there are children
			if (this.Internal_HasNotes) {
				writer.Write("\r\n\t\t\t<table");
				RenderWidth(writer);
				writer.Write(" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\r\n");
				RenderMyChildren(writer);
				// The spacer row sits inside the notes table, so no spacer is drawn when there are
				// no visible notes.
				if (!FootNoteSpacer.IsEmpty) {
					writer.Write("\r\n\t\t\t<tr><td><img alt=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"1px\" height=\"");
					writer.Write(FootNoteSpacer);
					writer.Write("\"/></td></tr>");
				}
				writer.Write("\r\n\t\t\t</table>\r\n");
			}
			if (HtmlComments) writer.Write("\r\n\t\t<!-- Notes End -->\r\n");
			writer.Write("\r\n\t\t</td>");
			// right spacer
			if (((LeftNavPanel)Parent).BoxType == BoxSurroundType.UnderlineOnly || ((LeftNavPanel)Parent).BoxType == BoxSurroundType.NoUnderline) {
				writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
			}
			writer.Write("\r\n\t</tr>\r\n");
		}

	}
	#endregion
	
	#region LeftNavPanel_Foot_Note
	[DefaultProperty("Text")]
	[ParseChildren(false)]
	[ToolboxData("<{0}:LeftNavPanel_Foot_Note runat=server></{0}:LeftNavPanel_Foot_Note>")]
	[ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.LeftNavPanel_Foot_Note.bmp")]
	public class LeftNavPanel_Foot_Note : WidgetWithSkin_Text, IWidgetEnableByJavaScript, IWidgetHideByJavaScript, IWidgetTextChangeByJavaScript, IWidgetRightsAware, IWidgetVisibilityAware {

		public LeftNavPanel_Foot_Note() {}
		public LeftNavPanel_Foot_Note(String text) { Text = text; }
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue("")]
		[Description("The rights string passed to the rightsGranted function on the Page.")]
		public string RightsString { get { string s = (string)ViewState["RightsString"]; return (s == null) ? String.Empty : s; } set { ViewState["RightsString"] = value; } }
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue(RightsBehaviorType.Disable)]
		[Description("The method of disabling the control when rights are not granted. {Disable, Remove, Hide, Ask}")]
		public RightsBehaviorType RightsBehavior { get { object thisValue = ViewState["RightsBehavior"]; return (thisValue == null) ? RightsBehaviorType.Ask : (RightsBehaviorType)thisValue; } set { ViewState["RightsBehavior"] = value; } }
		/// <summary>
		/// These caches are plain fields, so rights and behaviour are worked out again on every
		/// request.
		/// </summary>
		private bool? _RightsGranted = null;
		private RightsBehaviorType _GetRightsBehavior = RightsBehaviorType.Ask;
		public bool RightsOverrideSkip { get { object thisValue = ViewState["RightsOverrideSkip"]; return (thisValue != null && (bool)thisValue) ? true : false; } set { ViewState["RightsOverrideSkip"] = value; } }
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue("")]
		[Description("The visibility string passed to the visibilityGranted function on the Page.")]
		public string VisibilityString { get { string s = (string)ViewState["VisibilityString"]; return (s == null) ? String.Empty : s; } set { ViewState["VisibilityString"] = value; } }
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue(VisibilityBehaviorType.Remove)]
		[Description("The method of hiding the control when visibility is not granted. {Remove, Hide}")]
		public VisibilityBehaviorType VisibilityBehavior { get { object thisValue = ViewState["VisibilityBehavior"]; return (thisValue == null) ? VisibilityBehaviorType.Remove : (VisibilityBehaviorType)thisValue; } set { ViewState["VisibilityBehavior"] = value; } }
		private bool? _VisibilityGranted = null;
		public bool VisibilityOverrideSkip { get { object thisValue = ViewState["VisibilityOverrideSkip"]; return (thisValue != null && (bool)thisValue) ? true : false; } set { ViewState["VisibilityOverrideSkip"] = value; } }
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Are rights Granted {True, False}")]
		internal virtual bool GetRightsGranted { 
			get {
				// No RightsString means rights are not in effect. Nothing is cached, so a later
				// non-empty RightsString is still evaluated.
				if (RightsString == null || RightsString.Length == 0) {
					// indicates rights are not in effect
					return true;
				} else if (_RightsGranted != null) {
					return (bool)_RightsGranted;
				}
				// Preset to true so a page without IRightsInfo grants rights, and so a re-entrant
				// read during the page call gets a cached answer.
				_RightsGranted = true;
				IRightsInfo iRightsInfo = Page as IRightsInfo;
				if (iRightsInfo != null) {
					if (!RightsOverrideSkip) ReadRightsOverride();
					// RightsString is read again after ReadRightsOverride. An empty value at this
					// point grants rights without calling the page.
					if (RightsString == null || RightsString.Length == 0){
						// Use an override value of "" to indicate not to propagate the RightsString
						_RightsGranted = true;
					} else {
						_RightsGranted = iRightsInfo.rightsGranted(RightsString, this);
					}
				}
				return (bool)_RightsGranted;
			} 
		}
		internal virtual RightsBehaviorType GetRightsBehavior {
			get {
				// Ask marks the behaviour as not yet resolved. Any other result is cached for this
				// request. If the page itself answers Ask, Disable is used and cached instead.
				if (_GetRightsBehavior != RightsBehaviorType.Ask) return _GetRightsBehavior;
				if (RightsBehavior != RightsBehaviorType.Ask) {
					// This is the normal scenario
					_GetRightsBehavior = RightsBehavior;
				} else {
					// Don't Ask IRightsAsk unless it is really asking, just override with Disable if it returns Ask
					_GetRightsBehavior = RightsBehaviorType.Disable; // set this in advance to avoid recursion in the IRightsAsk if it asks this component
					IRightsAskInfo iRightsAskInfo = Page as IRightsAskInfo;
					if (iRightsAskInfo != null) {
						_GetRightsBehavior = RightsBehaviorFromPreference(iRightsAskInfo.rightsBehaviorPreference(this));
					}
				}
				return _GetRightsBehavior;
			}
		}
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Is visibility Granted {True, False}")]
		internal virtual bool GetVisibilityGranted { 
			get {
				if (VisibilityString == null || VisibilityString.Length == 0) {
					// indicates visibility rules are not in effect
					return true;
				} else if (_VisibilityGranted != null) {
					return (bool)_VisibilityGranted;
				}
				_VisibilityGranted = true;
				IVisibilityInfo iVisibilityInfo = Page as IVisibilityInfo;
				if (iVisibilityInfo != null) {
					if (!VisibilityOverrideSkip) ReadVisibilityOverride();
					if (VisibilityString == null || VisibilityString.Length == 0){
						// Use an override value of "" to indicate not to propagate the VisibilityString
						_VisibilityGranted = true;
					} else {
						_VisibilityGranted = iVisibilityInfo.visibilityGranted(VisibilityString, this);
					}
				}
				return (bool)_VisibilityGranted;
			} 
		}
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Rendered on the Page {false, true}.")]
		 public override bool Visible { get { bool rs = true; if (!(RightsString == null || RightsString.Length == 0) && (GetRightsBehavior == RightsBehaviorType.Remove)) rs = GetRightsGranted; bool vs = true; if (!(VisibilityString == null || VisibilityString.Length == 0) && (VisibilityBehavior == VisibilityBehaviorType.Remove)) vs = GetVisibilityGranted; object thisValue = ViewState["Visible"]; return base.Visible && rs && vs && ((thisValue == null) ? true : (bool)thisValue); } set { ViewState["Visible"] = value; base.Visible = value; } }

		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Enabled or Disabled. {true, false}")]
		public virtual bool Enabled { get { bool rs = true; if (!(RightsString == null || RightsString.Length == 0) && (GetRightsBehavior == RightsBehaviorType.Disable)) rs = GetRightsGranted; object thisValue = ViewState["Enabled"]; bool returnValue = (thisValue == null) ? rs : (bool)thisValue; return returnValue && rs; } set { ViewState["Enabled"] = value; if(!beforeInit) useEnabledFormValue = false; } }
		protected bool useEnabledFormValue = true;

		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue(false)]
		[Description("Hidden or Shown on Page. {false, true}.")]
		public virtual bool Hidden { get { bool rs = true; if (!(RightsString == null || RightsString.Length == 0) && (GetRightsBehavior == RightsBehaviorType.Hide)) rs = GetRightsGranted; bool vs = true;  if (!(VisibilityString == null || VisibilityString.Length == 0) && (VisibilityBehavior == VisibilityBehaviorType.Hide)) vs = GetVisibilityGranted; object thisValue = ViewState["Hidden"]; return (!rs || vs == false) || ((thisValue == null) ? false : (bool)thisValue); } set { ViewState["Hidden"] = value; if(!beforeInit) useHiddenFormValue = false; } }
		protected bool useHiddenFormValue = true;

		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue(false)]
		[Description("Do not enable or disable when the container is enabled or disabled. {true, false}. Default is False.")]
		public virtual bool ExcludeFromContainerEnableDisable { get { object thisValue = ViewState["ExcludeFromContainerEnableDisable"]; return (thisValue == null) ? false : (bool)thisValue; } set { ViewState["ExcludeFromContainerEnableDisable"] = value; } }
		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue(NoteType.smallReg)]
		[Description("Type of note. {smallReg, smallBold, tinyReg, tinyBold}")]
		 public virtual NoteType Type { get { object thisValue = ViewState["Type"]; return (thisValue == null) ? NoteType.smallReg : (NoteType)thisValue; } set { ViewState["Type"] = value; } }

		/// <summary>
		/// EmptyControlCollection makes the note a leaf; adding a child control throws.
		/// </summary>
		protected override ControlCollection 
		
		CreateControlCollection() { return new EmptyControlCollection(this); }

		public virtual String JavaScript_setEnabled() {
			if (Visible) return "Label.Set('" + ClientID + "','enable');"; else return String.Empty;
		}
		public virtual String JavaScript_setDisabled() {
			if (Visible) return "Label.Set('" + ClientID + "','disable');"; else return String.Empty;
		}
		public virtual String JavaScript_getEnabled() {
			// Returns the expression false rather than an empty string, so a caller embedding it
			// in a condition still gets valid script.
			if (Visible) { return "KIsEnabled('" + ClientID + "')"; }
			return "false";
		}
		public virtual String JavaScript_setHide() {
			if (Visible) { return "Label.Set('" + ClientID + "','hide');"; }
			return String.Empty;
		}
		public virtual String JavaScript_setShow() {
			if (Visible) { return "Label.Set('" + ClientID + "','show');"; }
			return String.Empty;
		}
		public virtual String JavaScript_setText(String s) {
			if (Visible) {
				// Make the parameter JavaScript-safe
				string jsSafe = TranslateText.getEncodedTranslation(this, s);
				// Return the statement
				return "BoundBox.NoteText('" + ClientID + "','" + jsSafe + "');";
			}
			return String.Empty;
		}
		public virtual String JavaScript_setTextFromJavascriptVariable(String varName) {
			// varName is inserted unquoted and must already be a JavaScript expression.
			if (Visible) return "BoundBox.NoteText('" + ClientID + "'," + varName + ");";
			return String.Empty;
		}
		public virtual String JavaScript_getText() {
			if (Visible) return "BoundBox.GetNoteText('" + ClientID + "')";
			return "''";
		}

		/// <summary>
		/// On postback the client script's posted fields ClientID + "_hidden", "_enabled" and
		/// "_textset" are copied into ViewState. This runs after ViewState is restored, so a posted
		/// value wins over the saved one. Values other than "true" or "false" leave Hidden or
		/// Enabled unchanged but still stop later reads once beforeInit is false. Posted text is
		/// stored verbatim, including an empty string.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			if (Page.IsPostBack) {
				// Hidden
				if (this != null && useHiddenFormValue){
					string formValue = DesignerUtils.CurrentRequestFormGet(ClientID + "_hidden");
					if (formValue != null) {
						if (formValue == "true") ViewState["Hidden"] = true;
						else if (formValue == "false") ViewState["Hidden"] = false;
						if(!beforeInit) useHiddenFormValue = false;
					}
				}
				// Enabled
				if (this != null && useEnabledFormValue){
					string formValue = DesignerUtils.CurrentRequestFormGet(ClientID + "_enabled");
					if (formValue != null) {
						if (formValue == "true") ViewState["Enabled"] = true;
						else if (formValue == "false") ViewState["Enabled"] = false;
						if(!beforeInit) useEnabledFormValue = false;
					}
				}
				// Text
				if (this != null && useTextFormValue){
					string formValue = DesignerUtils.CurrentRequestFormGet(ClientID + "_textset");
					if (formValue != null) {
						ViewState["Text"] = formValue;
						if(!beforeInit) useTextFormValue = false;
					}
				}
			}
		}

		protected override void Render(HtmlTextWriter writer) {
			if (!Visible) return;
			CheckParentsAndChildren();
			RenderItem(writer);
		}

		private void CheckParentsAndChildren() {
			// Parent must be LeftNavPanel_Foot
			if (!(Parent is LeftNavPanel_Foot)) throw new System.ApplicationException("LeftNavPanel_Foot_Note (" + ClientID + ") must have LeftNavPanel_Foot parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}

		private void RenderTextClass(HtmlTextWriter writer) {
			if (!Enabled) writer.Write(" StyledLabelDisabled");
		}

		private void RenderHidden(HtmlTextWriter writer) {
			if (Hidden) writer.Write(" style=\"display:none;\"");
		}

		private void RenderItem(HtmlTextWriter writer) {
			if (HtmlComments) writer.Write("\r\n\t\t\t<!-- Note -->");
			// Both branches write the same cell, and only the tooltip handlers differ. The class
			// is the Type name plus optional suffixes, so tinyBold, disabled and dark gives
			// class="tinyBold StyledLabelDisabled BgDark".
			if (ToolTip.Length > 0) {
				writer.Write("\r\n\t\t\t<tr><td");
				RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
				writer.Write("\r\n                    onmouseover=\"ToolTip.Act('over',");
				RenderTooltip(writer);
				writer.Write(")\"\r\n\t\t\t\t\tonmouseout=\"ToolTip.Act('out')\"");
				RenderHidden(writer);
				writer.Write(" class=\"");
				writer.Write(Type);
				RenderTextClass(writer);
				if (InternalSettings_RegionDark) writer.Write(" BgDark");
				writer.Write("\">");
				RenderText(writer);
				writer.Write("\r\n\t\t\t</td></tr>\r\n");
			} else {
				writer.Write("\r\n\t\t\t<tr><td");
				RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
				RenderHidden(writer);
				writer.Write(" class=\"");
				writer.Write(Type);
				RenderTextClass(writer);
				if (InternalSettings_RegionDark) writer.Write(" BgDark");
				writer.Write("\">");
				RenderText(writer);
				writer.Write("</td></tr>\r\n");
			}
		}

	}
	#endregion

}
