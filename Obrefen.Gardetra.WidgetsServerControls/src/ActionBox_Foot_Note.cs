using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Drawing;
using System.Web.Services;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// A note or warning message that appears at the bottom of an interactive screen.
	/// </summary>
	[	DefaultProperty("Text"),
		ToolboxData("<{0}:ActionBox_Foot_Note runat=server></{0}:ActionBox_Foot_Note>"),
		ParseChildren(false),
		ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.ActionBox_Foot_Note.bmp")
	] 

	public class ActionBox_Foot_Note: WidgetWithSkin_Text, IWidgetEnableByJavaScript, IWidgetHideByJavaScript, IWidgetTextChangeByJavaScript, IWidgetRightsAware, IWidgetVisibilityAware {
        #region [ Extra Attribute ]

        /// <summary>
        /// Cached result of the page rights check for this control instance only; null means not
        /// asked yet. It is not kept in ViewState, so each request asks again.
        /// </summary>
        private bool? _RightsGranted = null;
        /// <summary>
        /// Ask doubles as "not resolved yet" here. GetRightsBehavior replaces it once a concrete
        /// behavior is known.
        /// </summary>
        private RightsBehaviorType _GetRightsBehavior = RightsBehaviorType.Ask;
        private bool? _VisibilityGranted = null;
        #endregion

		/// <summary>
		/// Use the posted enabled state on postback.
		/// </summary>
		protected bool useEnabledFormValue = true;

		/// <summary>
		/// Use the posted hidden state on postback.
		/// </summary>
		protected bool useHiddenFormValue = true;

		/// <summary>
		/// Creates an empty note.
		/// </summary>
		public ActionBox_Foot_Note() {
		}

		/// <summary>
		/// Creates a note with the given text.
		/// </summary>
		/// <param name="text">Text of the note.</param>
		public ActionBox_Foot_Note(string text) {
			Text = text;
		}
		
        /// <summary>
        /// Accessor/Attribute for RightsString.
        /// </summary>
        [Bindable(true)]
        [Category("Behavior")]
        [DefaultValue("")]
        [Description("The rights string passed to the rightsGranted function on the Page.")]
        public string RightsString {
            get { string v = (string)ViewState["RightsString"]; return ( v == null ? string.Empty : v ); }
            set { ViewState["RightsString"] = value; }
        }

        /// <summary>
        /// Accessor/Attribute for RightsBehavior.
        /// </summary>
        [Bindable(true)]
        [Category("Behavior")]
        [DefaultValue(RightsBehaviorType.Disable)]
        [Description("The method of disabling the control when rights are not granted. {Disable, Remove, Hide, Ask}")]
        public RightsBehaviorType RightsBehavior {
            get { object o = ViewState["RightsBehavior"]; return (o == null ? RightsBehaviorType.Ask : (RightsBehaviorType)o); }
            set { ViewState["RightsBehavior"] = value; }
        }

        /// <summary>
        /// Accessor/Attribute for RightsOverrideSkip.
        /// </summary>
        public bool RightsOverrideSkip {
            get { object o = ViewState["RightsOverrideSkip"]; return ( (o != null) && ((bool)o) ); }
            set { ViewState["RightsOverrideSkip"] = value; }
        }

        /// <summary>
        /// Accessor/Attribute for VisibilityString.
        /// </summary>
        [Bindable(true)]
        [Category("Behavior")]
        [DefaultValue("")]
        [Description("The visibility string passed to the visibilityGranted function on the Page.")]
        public string VisibilityString {
            get { string v = (string)ViewState["VisibilityString"]; return ( v == null ? string.Empty : v ); }
            set { ViewState["VisibilityString"] = value; }
        }

        /// <summary>
        /// Accessor/Attribute for VisibilityBehavior.
        /// </summary>
        [Bindable(true)]
        [Category("Behavior")]
        [DefaultValue(VisibilityBehaviorType.Remove)]
        [Description("The method of hiding the control when visibility is not granted. {Remove, Hide}")]
        public VisibilityBehaviorType VisibilityBehavior {
            get { object o = ViewState["VisibilityBehavior"]; return (o == null ? VisibilityBehaviorType.Remove : (VisibilityBehaviorType)o); }
            set { ViewState["VisibilityBehavior"] = value; }
        }

        /// <summary>
        /// Accessor/Attribute for VisibilityOverrideSkip.
        /// </summary>
        public bool VisibilityOverrideSkip {
            get { object o = ViewState["VisibilityOverrideSkip"]; return ( (o != null) && ((bool)o) ); }
            set { ViewState["VisibilityOverrideSkip"] = value; }
        }

        /// <summary>
        /// Accessor/Attribute for GetRightsGranted.
        /// </summary>
        [Bindable(true)]
        [Category("Behavior")]
        [DefaultValue(true)]
        [Description("Are rights Granted {True, False}")]
        internal virtual bool GetRightsGranted {
            get {
                // An empty RightsString always grants and is never cached, so clearing the string
                // later takes effect at once.
                if (RightsString == null || RightsString.Length == 0) { 
                    return (true); 
                }
                else if (_RightsGranted != null) { 
                    return ((bool)_RightsGranted);
                }

                // Cached as true before the page is asked. If the page is not an IRightsInfo, or a
                // read of this property re-enters during rightsGranted, the answer is true instead
                // of a recursion.
                _RightsGranted = true; // set default value

                IRightsInfo ri = this.Page as IRightsInfo;
                if (ri != null) {
                    // ReadRightsOverride may replace or clear RightsString, so emptiness is tested
                    // again after it.
                    if (!RightsOverrideSkip) ReadRightsOverride(); // could override current RightsString
                    // Once stored, this answer stays for the rest of the request even if
                    // RightsString changes to another non-empty value.
                    if (RightsString == null || RightsString.Length == 0) _RightsGranted = true; else _RightsGranted = ri.rightsGranted(RightsString, this);
                }
                return ((bool)_RightsGranted);
            }
        }


        /// <summary>
        /// Accessor/Attribute for GetRightsBehavior.
        /// </summary>
        internal virtual RightsBehaviorType GetRightsBehavior {
            get {
                // A behavior already resolved to something other than Ask is kept and returned
                // unchanged.
                if (_GetRightsBehavior != RightsBehaviorType.Ask) { }
                else if (RightsBehavior != RightsBehaviorType.Ask) { 
                    _GetRightsBehavior = RightsBehavior;
                }
                else { 
                    // set default value
                    _GetRightsBehavior = RightsBehaviorType.Disable;
                    // change if user page has a preference
                    IRightsAskInfo ri = this.Page as IRightsAskInfo;
                    if (ri != null) {
                        // If the page preference itself returns Ask, Disable is used instead.
                        _GetRightsBehavior = RightsBehaviorFromPreference(ri.rightsBehaviorPreference(this));
                    }
                }
                return (_GetRightsBehavior);
            }
        }

        /// <summary>
        /// Accessor/Attribute for GetVisibilityGranted.
        /// </summary>
        [Bindable(true)]
        [Category("Behavior")]
        [DefaultValue(true)]
        [Description("Is visibility Granted {True, False}")]
        internal virtual bool GetVisibilityGranted {
            get {
                // Same rules as GetRightsGranted: empty string grants without caching, the default
                // is true, and the override may clear the string.
                if (VisibilityString == null || VisibilityString.Length == 0) { 
                    return (true); 
                }
                else if (_VisibilityGranted != null) { 
                    return ((bool)_VisibilityGranted);
                }

                _VisibilityGranted = true; // set default value

                IVisibilityInfo vi = this.Page as IVisibilityInfo;
                if (vi != null) {
                    if (!VisibilityOverrideSkip) ReadVisibilityOverride(); // could override current VisibilityString                    
                    if (VisibilityString == null || VisibilityString.Length == 0) _VisibilityGranted = true; else _VisibilityGranted = vi.visibilityGranted(VisibilityString, this);
                }
                return ((bool)_VisibilityGranted);
            }
        }

		/// <summary>
		/// Accessor/Attribute for Visibility.
		/// </summary>
		[Bindable (true),
		Category ("Behavior"),
		DefaultValue (true),
		Description ("Rendered on the Page {false, true}.") 
		]
		public override bool Visible {
			// Reading Visible can call the page rights and visibility checks. A Remove behavior
			// that is denied makes the control not render at all.
			get { object o = ViewState["Visible"];
                bool r_visible = true;
                if (RightsString != null && RightsString.Length > 0 && GetRightsBehavior == RightsBehaviorType.Remove) r_visible = GetRightsGranted; // only show object based on local rights
                bool v_visible = true;
                if (VisibilityString != null && VisibilityString.Length > 0 && VisibilityBehavior == VisibilityBehaviorType.Remove) v_visible = GetVisibilityGranted;
                // All four must hold. For example, base visible, rights granted, visibility denied
                // with Remove, and ViewState true gives false.
                return (base.Visible && r_visible && v_visible && (o == null || ((bool)o))); }
			// Stored in ViewState and on the base so both halves of the getter agree after a set.
			set { ViewState["Visible"] = value;
                base.Visible = value; 
                }
		}


		/// <summary>
		/// Accessor/Attribute for Enabled.
		/// </summary>
		[Bindable (true)]
		[Category ("Behavior")]
		[DefaultValue (true)]
        [Description ("Enabled or Disabled. {true, false}")]
		public virtual bool Enabled 
		{
			get { 
                bool r_enabled = true;
                // Rights affect Enabled only when the resolved behavior is Disable. Hide and
                // Remove are handled by Hidden and Visible.
                if (RightsString != null && RightsString.Length > 0 && GetRightsBehavior == RightsBehaviorType.Disable) r_enabled = GetRightsGranted; //  show object based on local rights
                object o = ViewState["Enabled"];
                return ( (((o == null) ? true : (bool)o))) && (r_enabled);
			}
			// An explicit set outside beforeInit stops OnLoad from overwriting it with the posted
			// "_enabled" value.
			set { ViewState["Enabled"] = value; if (!beforeInit) useEnabledFormValue = false; }
		}

		/// <summary>
		/// Accessor/Attribute for Hidden.
		/// </summary>
		[Bindable (true)]
		[Category ("Behavior")]
		[DefaultValue (false)]
		[Description ("Hidden or Shown on Page. {false, true}.")]
		public virtual bool Hidden 
		{
			get { 
                // r_hidden and v_hidden are true when the check allows showing, despite the names.
                bool r_hidden = true;
                if (RightsString != null && RightsString.Length > 0 && GetRightsBehavior == RightsBehaviorType.Hide) r_hidden = GetRightsGranted; // only hide object based on local rights
                bool v_hidden = true;
                if (VisibilityString != null && VisibilityString.Length > 0 && VisibilityBehavior == VisibilityBehaviorType.Hide) v_hidden = GetVisibilityGranted;
                object o = ViewState["Hidden"]; 
				// Hidden if either Hide-mode check denies or ViewState says hidden. Rights denied
				// with Hide and ViewState false still gives true.
				return ( !(r_hidden && v_hidden) || ((o != null) && ((bool)o)) ); }
			// An explicit set outside beforeInit stops OnLoad from overwriting it with the posted
			// "_hidden" value.
			set { ViewState["Hidden"] = value; if (!beforeInit) useHiddenFormValue = false; }
		}

		/// <summary>
		/// Accessor/Attribute for ExcludeFromContainerEnableDisable.
		/// </summary>
		[Bindable (true)]
		[Category ("Behavior")]
		[DefaultValue (false)]
		[Description ("Do not enable or disable when the container is enabled or disabled. {true, false}. Default is False.")]
		public virtual bool ExcludeFromContainerEnableDisable 
		{
			get { object o = ViewState["ExcludeFromContainerEnableDisable"]; 
				return ( (o != null) && ((bool)o) ); }
			set { ViewState["ExcludeFromContainerEnableDisable"] = value; }
		}

		/// <summary>
		/// Accessor/Attribute for Type.
		/// </summary>
		[Bindable (true),
		Category ("Appearance"),
		DefaultValue (NoteType.smallReg),
		Description ("Type of note. {smallReg, smallBold, tinyReg, tinyBold}")
		]
		public virtual NoteType Type {
			get { object o = ViewState["Type"]; return (o == null ? NoteType.smallReg : (NoteType)o); }
			set { ViewState["Type"] = value; }
		}

		/// <summary>
		/// Prevents children controls from being created.
		/// </summary>
		/// <returns>An empty ControlCollection object.</returns>
		/// <remarks>
		/// 	<para>Prevents children controls from being created. Standard.</para>
		/// </remarks>
		protected override ControlCollection CreateControlCollection()
		{
			// With an EmptyControlCollection, adding a child control throws, so markup content
			// cannot become child controls.
			return (new EmptyControlCollection (this));
		}


		/// <summary>
		/// Returns the JavaScript code required to enable the note.
		/// </summary>
		/// <returns>JavaScript code to enable the note.</returns>
		public virtual string JavaScript_setEnabled()
		{
			// A control that is not Visible renders no element, so every script helper returns
			// nothing rather than target a missing id.
			if (this.Visible) return ("Label.Set('" + this.ClientID + "','enable');");
			return(string.Empty);
		}

		/// <summary>
		/// Returns the JavaScript code required to disable the note.
		/// </summary>
		/// <returns>JavaScript code to disable the note.</returns>
		public virtual string JavaScript_setDisabled() 
		{
			if (this.Visible) return ( "Label.Set('" + this.ClientID + "','disable');" );
			return(string.Empty);
		}

		/// <summary>
		/// Returns the JavaScript expression for the current enabled state.
		/// </summary>
		public virtual string JavaScript_getEnabled() 
		{
			if (this.Visible) {
				return ("KIsEnabled('" + this.ClientID + "')");
			}
			// Returns "false" rather than an empty string, so the result still forms a valid
			// expression when embedded in script.
			return("false");
		}

		/// <summary>
		/// Returns the JavaScript code required to hide the note.
		/// </summary>
		/// <returns>JavaScript code to hide the note.</returns>
		public virtual string JavaScript_setHide()						
		{
			if (this.Visible) {
				return ("Label.Set('" + this.ClientID + "','hide');"); 
			}
			return(string.Empty);
		}

		/// <summary>
		/// Returns the JavaScript code required to show the note.
		/// </summary>
		/// <returns>JavaScript code to show the note.</returns>
		public virtual string JavaScript_setShow()						
		{
			if (this.Visible) {
				return ("Label.Set('" + this.ClientID + "','show');"); 
			}
			return(string.Empty);
		}
        

		/// <summary>
		/// Returns the JavaScript code required to set text.
		/// </summary>
		/// <param name="s"> New text (value to be set). </param>
		/// <returns>JavaScript code to set text.</returns>
		public virtual string JavaScript_setText(string s)	// Set Text
		{
			if (this.Visible) {
				// The text is translated and encoded before it is placed inside the single-quoted
				// script string.
				string t = TranslateText.getEncodedTranslation (this, s);
				return ("BoundBox.NoteText('" + this.ClientID + "','" + t + "');"); }
			return(string.Empty);
		}

		/// <summary>
		/// Returns the JavaScript code required to set text.
		/// </summary>
        /// <param name="varName">The variable to be set (string)</param>
		/// <returns>JavaScript code to set text.</returns>
		public virtual string JavaScript_setTextFromJavascriptVariable(string varName)	
		{
			// varName is inserted without quotes as a script expression, so the caller must pass a
			// variable name, not text.
			if (this.Visible) return ("BoundBox.NoteText('" + this.ClientID + "'," + varName + ");"); 
			return(string.Empty);
		}

		/// <summary>
		/// Returns current text property.
		/// </summary>
		public virtual string JavaScript_getText() 
		{
			if (this.Visible)
				return ("BoundBox.GetNoteText('" + this.ClientID + "')"); 

			return("''");
		}

		/// <summary>
		/// Overrides the OnLoad method to handle postback
		/// data.
		/// </summary>
		/// <param name="e">An EventArgs object.</param>
		protected override void OnLoad (EventArgs e)
		{
			base.OnLoad(e);

			// Client script keeps the state in posted fields named ClientID plus "_hidden",
			// "_enabled" and "_textset". These are read back here so changes made in the browser
			// survive the postback.
			if (Page.IsPostBack) {
				if (this != null && useHiddenFormValue) { 
					string v = DesignerUtils.CurrentRequestFormGet(ClientID + "_hidden");		
					if (v != null) {
						// Only the exact strings "true" and "false" change the state. Any other
						// value is ignored, but the flag below is still cleared.
						if (v == "true") ViewState["Hidden"] = true;
						else if (v == "false") ViewState["Hidden"] = false;
						if (!beforeInit) useHiddenFormValue = false; // after initial rendering, don't use value again, we don't want to overwrite values being set dynamically by a script
					}
				}
				if (this != null && useEnabledFormValue) { 
					string v = DesignerUtils.CurrentRequestFormGet(ClientID + "_enabled");		
					if (v != null) {
						if (v == "true") ViewState["Enabled"] = true;
						else if (v == "false") ViewState["Enabled"] = false;
						if (!beforeInit) useEnabledFormValue = false; // after initial rendering, don't use value again, we don't want to overwrite Enabled/Disabled values being set dynamically by a script
					}
				}
				if (this != null && useTextFormValue) { 
					string v = DesignerUtils.CurrentRequestFormGet(ClientID + "_textset");		
					if (v != null) {
						// The posted text replaces Text exactly as sent, with no translation.
						ViewState["Text"] = v;						
						if (!beforeInit) useTextFormValue = false; // after initial rendering, don't use value again, we don't want to overwrite values being set dynamically by a script
					}
				}
			}
		}

		/// <summary>
		/// Renders the control.
		/// </summary>
		/// <param name="writer">An HtmlTextWriter object.</param>
		/// <remarks>
		/// 	<para>Renders the control using hybrid rendering.</para>
		/// </remarks>
		protected override void Render(HtmlTextWriter writer)
		{
			// Nothing is written when not Visible, including the parent check below.
			if ( ! this.Visible ) return;
			
			// check constraints
			CheckParentsAndChildren();

			// open main tag
			RenderItem(writer);
		}
		
		private void CheckParentsAndChildren()
		{
			// Throws at render time unless the direct parent is an ActionBox_Foot, because the row
			// markup only fits that parent's table.
			if ( ! (this.Parent is ActionBox_Foot ))
				throw new ApplicationException ("ActionBox_Foot_Note (" + this.ClientID + ") must have ActionBox_Foot parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}
		
		private void RenderTextClass(HtmlTextWriter writer) {
			if (!Enabled)
				writer.Write(" StyledLabelDisabled");
		}

		private void RenderHidden(HtmlTextWriter writer) {
			if (Hidden)
				writer.Write(" style=\"display:none;\"");
		}
		
		private void RenderItem(HtmlTextWriter writer) {
			if (HtmlComments)
				writer.Write("\r\n\t\t\t<!-- Note -->");
			if ( ToolTip.Length > 0 )
				{
					writer.Write("\r\n\t\t\t<tr><td");
					// Identity output receives the rights and visibility results, which may call
					// the page checks here if they have not run yet.
					RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
					writer.Write(" \r\n                    onmouseover=\"ToolTip.Act('over',");
					RenderTooltip(writer);
					writer.Write(")\"\r\n\t\t\t\t\tonmouseout=\"ToolTip.Act('out')\"");
					// Hidden notes are still rendered with display:none, so client script can show
					// them later without a postback.
					RenderHidden(writer);
					writer.Write(" class=\"");
					// The NoteType member name becomes the CSS class, for example class="tinyBold
					// StyledLabelDisabled". Renaming a member changes the class.
					writer.Write(Type);
					RenderTextClass(writer);
					writer.Write("\"");
					writer.Write(">");
					RenderText(writer);			
					writer.Write("\r\n\t\t\t</td></tr>\r\n");
				}
			else
				{
					writer.Write("\r\n\t\t\t<tr><td");
					RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
					RenderHidden(writer);
					writer.Write(" class=\"");
					writer.Write(Type);
					RenderTextClass(writer);
					writer.Write("\">");
					RenderText(writer);			
					writer.Write("</td></tr>\r\n");
				}
		}

	}  
}
