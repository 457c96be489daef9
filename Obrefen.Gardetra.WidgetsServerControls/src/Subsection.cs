using System;
using System.Drawing;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Configuration;

namespace Obrefen.Gardetra.WidgetsServerControls {

	[
	DefaultProperty("Text"), 
	ToolboxData("<{0}:Subsection runat=server></{0}:Subsection>"),
	ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.Subsection.bmp")
	]
	[ParseChildren(false)]
	public class Subsection : WidgetWithSkin_Text, IWidgetEnableByJavaScript, IWidgetBottomSpacer, IWidgetOpenBoxByJavaScript, IWidgetHideByJavaScript, IWidgetTextChangeByJavaScript, IWidgetRightsAware, IWidgetVisibilityAware   {

		/**
			Rights
		**/
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(""),
		Description("The rights string passed to the rightsGranted function on the Page.")
		]
		public string RightsString {
			get {
				string s = (string) ViewState["RightsString"];
				return (s == null) ? string.Empty : s;
			}
			set {
				ViewState["RightsString"] = value;
			}
		}

		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(RightsBehaviorType.Disable),
		Description("The method of disabling the control when rights are not granted. {Disable, Remove, Hide, Ask}")
		]
		public RightsBehaviorType RightsBehavior {
			get {
				object o = ViewState["RightsBehavior"];
				return (o == null) ? RightsBehaviorType.Ask : (RightsBehaviorType) o;
			}
			set {
				ViewState["RightsBehavior"] = value;
			}
		}

        public bool RightsOverrideSkip {
            get {
                object o = ViewState["RightsOverrideSkip"];
                return (o != null) && (bool)o;
            }
            set {
                ViewState["RightsOverrideSkip"] = value;
            }
        }

        /**
			Visibility
		**/
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(""),
		Description("The visibility string passed to the visibilityGranted function on the Page.")
		]
		public string VisibilityString {
			get {
				string s = (string) ViewState["VisibilityString"];
				return (s == null) ? string.Empty : s;
			}
			set {
				ViewState["VisibilityString"] = value;
			}
		}

		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(VisibilityBehaviorType.Remove),
		Description("The method of hiding the control when visibility is not granted. {Remove, Hide}")
		]
		public VisibilityBehaviorType VisibilityBehavior {
			get {
				object o = ViewState["VisibilityBehavior"];
				return (o == null) ? VisibilityBehaviorType.Remove : (VisibilityBehaviorType) o;
			}
			set {
				ViewState["VisibilityBehavior"] = value;
			}
		}

        public bool VisibilityOverrideSkip {
            get {
                object o = ViewState["VisibilityOverrideSkip"];
                return (o != null) && (bool)o;
            }
            set {
                ViewState["VisibilityOverrideSkip"] = value;
            }
        }

        #region nonvisibles

        /// <summary>
        /// Null means not yet worked out for this request; once set, it is reused for the rest of
        /// the instance's life.
        /// </summary>
        private bool? _RightsGranted = null;
		private RightsBehaviorType _GetRightsBehavior = RightsBehaviorType.Ask;
		private bool? _VisibilityGranted = null;

		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(true),
		Description("Are rights Granted {True, False}")
		]
		internal virtual bool GetRightsGranted {
			get {
				if (RightsString == null || RightsString.Length == 0) {
					return true;
				} else {
			
                    // Only the first read asks the page; later reads return the cached answer.
                    if (_RightsGranted != null) return (bool) _RightsGranted;
					// Set to true before the page is asked, so a nested read during the page's
					// check gets true. A page that does not implement IRightsInfo grants
					// everything.
					_RightsGranted  = true;
			
					IRightsInfo rp = Page as IRightsInfo;
					if (rp != null) {
                        // The override may change RightsString, so it is tested again before the
                        // page is asked.
                        if (!RightsOverrideSkip) ReadRightsOverride();
						if (RightsString == null || RightsString.Length == 0) {
							_RightsGranted = true;
						} else {
							_RightsGranted = rp.rightsGranted(RightsString, this);	
						}
					}
					return (bool) _RightsGranted;
				}
			}

		}

		/// <summary>
		/// Ask is the "unresolved" marker. A page that answers Ask gets Disable instead.
		/// </summary>
		internal virtual RightsBehaviorType GetRightsBehavior {
			get {
				// Already resolved, so keep the cached behaviour.
				if (_GetRightsBehavior != RightsBehaviorType.Ask) {
				} else if (RightsBehavior != RightsBehaviorType.Ask) {
					_GetRightsBehavior = RightsBehavior;
				} else {
					// Fallback when the page cannot state a preference.
					_GetRightsBehavior = RightsBehaviorType.Disable;
					IRightsAskInfo rp = Page as IRightsAskInfo;
					if (rp != null) {
						_GetRightsBehavior = RightsBehaviorFromPreference(rp.rightsBehaviorPreference(this));
					} 
				}
				return _GetRightsBehavior;
			}
		}

		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(true),
		Description("Is visibility Granted {True, False}")
		]
		internal virtual bool GetVisibilityGranted {
			// Same pattern as GetRightsGranted: an empty string grants, the answer is cached, and
			// the override is read before the check.
			get {
				if (VisibilityString == null || VisibilityString.Length == 0) {
					return true;
				} else {
			
					if (_VisibilityGranted != null) return (bool) _VisibilityGranted;
					// Preset to true, so a page that does not implement IVisibilityInfo grants
					// visibility.
					_VisibilityGranted  = true;
			
					IVisibilityInfo vp = Page as IVisibilityInfo;
					if (vp != null) {
                        if (!VisibilityOverrideSkip) ReadVisibilityOverride();
						if (VisibilityString == null || VisibilityString.Length == 0) {
							_VisibilityGranted = true;
						} else {
							_VisibilityGranted = vp.visibilityGranted(VisibilityString, this);
						}
					}
					return (bool) _VisibilityGranted;
				}
			}
		}

		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(true),
		Description("Rendered on the Page {false, true}.")
		]
		public override bool Visible {
			// Visible needs all four to hold: base visibility, rights (only under Remove),
			// visibility (only under Remove) and the stored flag.
			get {  

				bool rightsGranted = true;
				if (RightsString != null && RightsString.Length > 0 && GetRightsBehavior == RightsBehaviorType.Remove) rightsGranted = GetRightsGranted;

				bool visibilityGranted = true;
				if (VisibilityString != null && VisibilityString.Length > 0 && VisibilityBehavior == VisibilityBehaviorType.Remove) visibilityGranted = GetVisibilityGranted;

				object o = ViewState["Visible"];
				return (base.Visible) && rightsGranted && visibilityGranted && ((o==null) ? true : (bool) o);
			}
			set {
				// Stored in ViewState as well, so the value survives postbacks.
				ViewState["Visible"] = value;
				base.Visible = value;
			}
		}


		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(true),
		Description("Enabled or Disabled. {true, false}")
		]
		public virtual bool Enabled {
			// Rights denied under Disable always win. A stored true cannot re-enable the control.
			get {
				bool rightsGranted = true;
				if (RightsString != null && RightsString.Length > 0 && GetRightsBehavior == RightsBehaviorType.Disable) rightsGranted = GetRightsGranted;

				object o = ViewState["Enabled"];
				return ((o==null) ? rightsGranted : (bool) o) && rightsGranted;
			}
			set {
				ViewState["Enabled"] = value;
				// A value set in code after init takes precedence over the value posted back from
				// the browser in OnLoad.
				if (!beforeInit) useEnabledFormValue = false;
			}
		}

		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(false),
		Description("Hidden or Shown on Page. {false, true}.")
		]
		public virtual bool Hidden {
			// Denied rights under Hide, or denied visibility under Hide, force Hidden to true
			// whatever is stored.
			get {
				bool rightsGranted = true;
				if (RightsString != null && RightsString.Length > 0 && GetRightsBehavior == RightsBehaviorType.Hide) rightsGranted = GetRightsGranted;

				bool visibilityGranted = true;
				if (VisibilityString != null && VisibilityString.Length > 0 && VisibilityBehavior == VisibilityBehaviorType.Hide) visibilityGranted = GetVisibilityGranted;

				object o = ViewState["Hidden"];
				return (! rightsGranted || ! visibilityGranted) || (((o==null) ? false : (bool) o));
			}
			set {
				ViewState["Hidden"] = value;
				// After init, a value set here is not overwritten by the posted "_hidden" field.
				if (!beforeInit) useHiddenFormValue = false;
			}
		}


		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(false),
		Description("Do not enable or disable when the container is enabled or disabled. {true, false}. Default is False.")
		]
		public virtual bool ExcludeFromContainerEnableDisable {
			get {
				object o = ViewState["ExcludeFromContainerEnableDisable"];
				return (o!=null) && (bool) o;
			}
			set {
				ViewState["ExcludeFromContainerEnableDisable"] = value;
			}
		}
		
		/// <summary>
		/// Hidden fields and table structure are skipped, and invisible children are not visited.
		/// </summary>
		private void SetChildrenEnablement(bool val, Control ctl)  {
			if (ctl is IWidgetEnableByJavaScript) {
				
				((IWidgetEnableByJavaScript) ctl).Enabled = val;
				
			} else if (ctl is HtmlControl && 
				!(ctl is HtmlInputHidden) && 
				!(ctl is HtmlTable) &&
				!(ctl is HtmlTableRow) &&
				!(ctl is HtmlTableCell)) 
			{
				
				HtmlControl hc = (HtmlControl) ctl;
				hc.Disabled = ! val;

			} else if (ctl is WebControl && 
				!(ctl is HiddenField) && 
				!(ctl is Table) &&
				!(ctl is TableRow) &&
				!(ctl is TableCell)) 
			{
				
				WebControl wc = (WebControl) ctl;
				wc.Enabled = val;
				
			} 
			
			 
			// A widget handles its own children through its Enabled setter, so only BoundBox
			// widgets are descended into here.
			if (ctl.HasControls() && (!(ctl is IWidgetEnableByJavaScript) || (ctl is BoundBox))) {
				int max = ctl.Controls.Count;
				for (int i = 0; i < max; i++) {
					if (ctl.Controls[i].Visible) SetChildrenEnablement(val, ctl.Controls[i]);
				}
			}
		}

		#endregion nonvisibles

		#region visibles

		[
		Category("Appearance"),
		DefaultValue(CollapseType.DefaultOpen),
		Description("Type of subsection. {NonCollapsible, DefaultOpen, DefaultClose, ForceOpen, ForceClose}")
		]
		public virtual CollapseType Type  {
			get {
				object o = ViewState["Type"];
				return (o==null) ? CollapseType.DefaultOpen : (CollapseType) o;
			}
			set {
				ViewState["Type"] = value;
			}
		}


		[
		Bindable(true), 
		Category("Appearance"), 
		DefaultValue(LabelType.sectionHeader),
		Description("The Type of the Text. e.g. bodyReg...")
		]
		public virtual LabelType TextType {
			get {
				object o = ViewState["TextType"];
				return (o==null) ? LabelType.sectionHeader : (LabelType) o;
			}
			set {
				ViewState["TextType"] = value;
			}
		}

		[
		Bindable(true), 
		Category("Appearance"), 
		DefaultValue("10px"),
		Description("Space at bottom of Widget. (Default 10px)")
		]
		public virtual Unit BottomSpacer {
			get {
				object o = ViewState["BottomSpacer"];
				// A value stored in ViewState wins over the configuration setting. Unit is stored
				// as its string form, for example "10px", and parsed back.
				if (o!=null) return new Unit((string) o);
				if (gotBottomSpacer) return varBottomSpacer;
				// The app setting is read once and cached. A non-numeric value makes
				// Convert.ToInt32 throw. A negative value is ignored, so the existing
				// varBottomSpacer is kept. For example, a setting of "15" gives new Unit(15),
				// which is 15 pixels.
				string s = ConfigurationManager.AppSettings["Obrefen.Gardetra.WidgetsServerControls.BottomSpacer"];
				if (s!=null && s.Length>0)	{
					int user_value = Convert.ToInt32(s);
					if (user_value>=0) varBottomSpacer = new Unit(user_value);
				}
				gotBottomSpacer = true;
				return varBottomSpacer;
			}
			set {
				ViewState["BottomSpacer"] = value.ToString();
			}
		}

		[
		Browsable(false),
		DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)
		]
		internal virtual bool Internal_CurrentlyMaximized {
			get {
				// Force types ignore the cookie. NonCollapsible reports closed, although its
				// render path does not use this value.
				if (Type == CollapseType.ForceOpen) return true;
				if (Type == CollapseType.ForceClose || Type == CollapseType.NonCollapsible) return false;
				// The cookie is cached once it is non-empty. While it stays empty, it is read
				// again on every call.
				if (currentCookie.Length == 0) currentCookie = CookieAccess.ReadCookieSetting(ClientID);
				if (currentCookie.Length == 0) {
					// With no cookie, the Default type decides the starting state.
					if (Type == CollapseType.DefaultClose) return false;
					return true;
				} else {
					// Only "F" means closed. Any other non-empty cookie value means open.
					if (currentCookie == "F") return false;
					return true;
				}
			}
		}
		
		/// <summary>
		/// Holds the cookie value keyed by ClientID, read through CookieAccess.
		/// </summary>
		private string currentCookie = "";

		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(false),
		Description("Hide Head when box maximized.")
		]
		public virtual bool HideHeadWhenMaximized  {
			get {
				object o = ViewState["HideHeadWhenMaximized"];
				return (o!=null) && (bool) o;
			}
			set {
				ViewState["HideHeadWhenMaximized"] = value;
			}
		}

		[
		Bindable(true), 
		Category("Appearance"), 
		DefaultValue("10"),
		Description("Padding between the heading and the body. Defaults to 10.")
		]
		public virtual Unit PaddingTop {
			get {
				object o = ViewState["PaddingTop"];
				return (o==null) ? Unit.Empty : new Unit((string) o);
			}
			set {
				ViewState["PaddingTop"] = value.ToString();
			}
		}

		[
		Bindable(true), 
		Category("Appearance"), 
		DefaultValue(""),
		Description("Width of the Control.")
		]
		public virtual Unit Width {
			get {
				object o = ViewState["Width"];
				return (o==null) ? Unit.Empty : new Unit((string) o);
			}
			set {
				ViewState["Width"] = value.ToString();
			}
		}

		[
		Bindable(true), 
		Category("Appearance"), 
		DefaultValue(0),
		Description("Minimum Height. 0=No Height.")
		]
		public virtual Unit Height {
			get {
				object o = ViewState["Height"];
				return (o==null) ? Unit.Empty : new Unit((string) o);
			}
			set {
				ViewState["Height"] = value.ToString();
			}
		}

		#endregion visibles

		#region Javascript interface

		/// <summary>
		/// Each JavaScript_ method returns an empty string when not Visible, because Render writes
		/// no markup then.
		/// </summary>
		public virtual string JavaScript_openBox() {
			if (! Visible) return string.Empty;
			return "Subsection.Act('" + ClientID + "','open',null," + DynamicResizing.ArgumentIdOfScrollableParent(this)+ ");";
		}

		public virtual string JavaScript_closeBox() {
			if (! Visible) return string.Empty;
			return "Subsection.Act('" + ClientID + "','close',null," + DynamicResizing.ArgumentIdOfScrollableParent(this) + ");";
		}

		public virtual string JavaScript_toggleBox() {
			if (! Visible) return string.Empty;
			return "Subsection.Act('" + ClientID + "','toggle',null," + DynamicResizing.ArgumentIdOfScrollableParent(this)+ ");";
		}

		public virtual string JavaScript_getMaximized() {
			// Getters return the literal false instead, so the caller's expression stays valid.
			if (! Visible) return "false";
			return "Subsection.GetMaximized('" + ClientID + "')";
		}

		public virtual string JavaScript_setHide() {
			if (! Visible) return string.Empty;
			return "Subsection.Act('" + ClientID + "','hide',null," + DynamicResizing.ArgumentIdOfScrollableParent(this) + ");";
		}

		public virtual string JavaScript_setShow() {
			if (! Visible) return string.Empty;
			return "Subsection.Act('" + ClientID + "','show',null," + DynamicResizing.ArgumentIdOfScrollableParent(this)+ ");";
		}

		public virtual string JavaScript_setEnabled() {
			if (! Visible) return string.Empty;
			StringBuilder eb = new StringBuilder();
			eb.Append("Subsection.Act('");
			eb.Append(ClientID);
			eb.Append("','enable',null," + DynamicResizing.ArgumentIdOfScrollableParent(this)+ ");");
			// EnabledBypass(true) and EnabledBypass(false) bracket the child calls, and they must
			// stay in this order around them.
			eb.Append("PostBackRemember.EnabledBypass(true);");

			if (HasControls()) {
				int max = Controls.Count;
				// Only direct children that are Visible are included. Each child adds its own
				// script fragment.
				for (int i = 0; i < max; i++) if (Controls[i].Visible) eb.Append(EnableControlAndChildren(Controls[i]));
			}
			
			eb.Append("PostBackRemember.EnabledBypass(false);");
			return eb.ToString();
		}

		private string EnableControlAndChildren(Control ctl) {
			StringBuilder eb = new StringBuilder();

			// A widget emits its own enable script, which covers its children, unless it is
			// excluded from container enable and disable.
			if (ctl is IWidgetEnableByJavaScript && ! ((IWidgetEnableByJavaScript) ctl).ExcludeFromContainerEnableDisable) {
				
				eb.Append(((IWidgetEnableByJavaScript) ctl).JavaScript_setEnabled());
				
			} else if (ctl is IValidator) {
				// KisO guards against a validator that has no element on the page.
				eb.Append("if (KisO('");
				eb.Append(ctl.ClientID);
				eb.Append("')) {");
				eb.Append("getO('");
				eb.Append(ctl.ClientID);
				eb.Append("').enabled=true;");
				eb.Append("getO('");
				eb.Append(ctl.ClientID);
				// isvalid is reset and the display refreshed, so a message shown before the change
				// is cleared.
				eb.Append("').isvalid=true;");
				eb.Append("ValidatorUpdateDisplay(getO('");
				eb.Append(ctl.ClientID);
				eb.Append("'));");
				eb.Append("};");
					
			} else if (ctl is HtmlControl && 
				!(ctl is HtmlInputHidden) && 
				!(ctl is HtmlTable) &&
				!(ctl is HtmlTableRow) &&
				!(ctl is HtmlTableCell)) 
			{
				
				eb.Append("KisO_KEnable('");
				eb.Append(ctl.ClientID);
				eb.Append("');");
				
			} else if (ctl is WebControl && 
				!(ctl is HiddenField) && 
				!(ctl is Table) &&
				!(ctl is TableRow) &&
				!(ctl is TableCell)) 
			{
				
				eb.Append("KisO_KEnable('");
				eb.Append(ctl.ClientID);
				eb.Append("');");
				
			}

			// The recursion rule matches SetChildrenEnablement: descend into non-widgets and
			// BoundBox only.
			if (ctl.HasControls() && (!(ctl is IWidgetEnableByJavaScript) || (ctl is BoundBox))) {
				int max = ctl.Controls.Count;
				for (int i = 0; i < max; i++) {
					if (ctl.Controls[i].Visible) eb.Append(EnableControlAndChildren(ctl.Controls[i]));
				}
			}

			return eb.ToString();

		}

		/// <summary>
		/// Mirrors JavaScript_setEnabled, but with disable calls.
		/// </summary>
		public virtual string JavaScript_setDisabled() {
			if (! Visible) return string.Empty;
			StringBuilder eb = new StringBuilder();
			eb.Append("Subsection.Act('");
			eb.Append(ClientID);
			eb.Append("','disable',null," + DynamicResizing.ArgumentIdOfScrollableParent(this)+ ");");
			eb.Append("PostBackRemember.EnabledBypass(true);");
			if (HasControls()) {
				int max = Controls.Count;
				for (int i = 0; i < max; i++) if (Controls[i].Visible) eb.Append(DisableControlAndChildren(Controls[i]));
			}
			eb.Append("PostBackRemember.EnabledBypass(false);");
			return eb.ToString();
		}

		private string DisableControlAndChildren(Control ctl) {
			StringBuilder eb = new StringBuilder();

			if (ctl is IWidgetEnableByJavaScript && ! ((IWidgetEnableByJavaScript) ctl).ExcludeFromContainerEnableDisable) {
				
				eb.Append(((IWidgetEnableByJavaScript) ctl).JavaScript_setDisabled());
				
			} else if (ctl is IValidator) {
				eb.Append("if (KisO('");
				eb.Append(ctl.ClientID);
				eb.Append("')) {");
				eb.Append("getO('");
				eb.Append(ctl.ClientID);
				// A disabled validator is also marked valid, so it shows no error while disabled.
				eb.Append("').enabled=false;");
				eb.Append("getO('");
				eb.Append(ctl.ClientID);
				eb.Append("').isvalid=true;");
				eb.Append("ValidatorUpdateDisplay(getO('");
				eb.Append(ctl.ClientID);
				eb.Append("'));");
				eb.Append("};");
					
			} else if (ctl is HtmlControl && 
				!(ctl is HtmlInputHidden) && 
				!(ctl is HtmlTable) &&
				!(ctl is HtmlTableRow) &&
				!(ctl is HtmlTableCell)) 
			{
				
				eb.Append("KisO_KDisable('");
				eb.Append(ctl.ClientID);
				eb.Append("');");
				
			} else if (ctl is WebControl && 
				!(ctl is HiddenField) && 
				!(ctl is Table) &&
				!(ctl is TableRow) &&
				!(ctl is TableCell)) 
			{
				eb.Append("KisO_KDisable('");
				eb.Append(ctl.ClientID);
				eb.Append("');");
				
			}


			if (ctl.HasControls() && (!(ctl is IWidgetEnableByJavaScript) || (ctl is BoundBox))) {
				int max = ctl.Controls.Count;
				for (int i = 0; i < max; i++) {
					if (ctl.Controls[i].Visible) eb.Append(DisableControlAndChildren(ctl.Controls[i]));
				}
			}

			return eb.ToString();

		}


		public virtual string JavaScript_getEnabled() {
			if (! Visible) return "false";
			return "KIsEnabled('" + ClientID + "')";
		}


		public virtual string JavaScript_setText(string s) {
			if (! Visible) return string.Empty;
			// The text is encoded and translated before it is placed inside the single-quoted
			// script literal.
			string s2 = TranslateText.getEncodedTranslation(this, s);
			return "Subsection.Text('" + ClientID + "','" + s2 + "');";
		}	

		public virtual string JavaScript_setTextFromJavascriptVariable(string varName) {
			if (! Visible) return string.Empty;
			// varName is inserted as a raw script expression, not as a quoted string.
			return "Subsection.Text('" + ClientID + "'," + varName + ");";
		}


		public virtual string JavaScript_getText() {
			if (! Visible) return "''";
			return "Subsection.GetText('" + ClientID + "')";
		}


		#endregion Javascript interface

		/// <summary>
		/// On postback, state changed in the browser is read from hidden form fields named ClientID
		/// plus "_hidden", "_enabled" or "_textset".
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			if (Page.IsPostBack) {
				if (this != null && useHiddenFormValue) { 
					string s = DesignerUtils.CurrentRequestFormGet(ClientID + "_hidden");
					if (s != null) {
						// Only the exact strings "true" and "false" are accepted. Any other posted
						// value leaves ViewState unchanged.
						if (s=="true") ViewState["Hidden"]=true; else if (s=="false") ViewState["Hidden"]=false;
						// After init, a posted value is applied at most once.
						if (!beforeInit) useHiddenFormValue = false;
					}
				}
				if (this != null && useEnabledFormValue) { 
					string s = DesignerUtils.CurrentRequestFormGet(ClientID + "_enabled");
					if (s != null) {
						if (s=="true") ViewState["Enabled"]=true; else if (s=="false") ViewState["Enabled"]=false;
						if (!beforeInit) useEnabledFormValue = false;
					}
				}
				if (this != null && useTextFormValue) {
					string s = DesignerUtils.CurrentRequestFormGet(ClientID + "_textset");
					if (s != null) {
						// Any posted text, including an empty string, replaces the stored Text.
						ViewState["Text"]=s;
						if (!beforeInit) useTextFormValue = false;
					}
				}
			}
		}
		/// <summary>
		/// These flags are cleared when Enabled or Hidden is set in code after init, so code
		/// settings beat posted values.
		/// </summary>
		protected bool useEnabledFormValue = true;
		protected bool useHiddenFormValue = true;

		#region Render

		protected override void Render(HtmlTextWriter expandedwriter) {

			// Nothing is written when the control is not Visible, which includes removal for
			// denied rights or visibility.
			if (! Visible) return;
			// Reuses the writer when it is already a CustomCompressionWriter; otherwise wraps the
			// one passed in.
			CustomCompressionWriter writer = expandedwriter is CustomCompressionWriter ? (CustomCompressionWriter) expandedwriter : new CustomCompressionWriter(expandedwriter);

			CheckParentsAndChildren();
			
			if (HtmlComments) {
				writer.Write("\r\n\r\n<!-- Subsection Start :\t ");
				writer.Write(ClientID);
				writer.Write("\r\n\t ================ -->");
			}

			// NonCollapsible has no toggle handlers and ignores the open or closed state.
			// HideHeadWhenMaximized shows the heading only while closed.
			if (Type == CollapseType.NonCollapsible) RenderNonCollapsibleSubsection(writer);
			else if (HideHeadWhenMaximized) RenderCollapsibleSubsectionAndHead(writer);
			else RenderCollapsibleSubsection(writer);

			RenderBottomSpacer(writer);

			// Disabled state is applied on the client by a startup script keyed by ClientID, so it
			// runs after the markup exists.
			if (! Enabled) ScriptRegistration.RegisterStartupScript(this, ClientID, JavaScript_setDisabled());

			if (HtmlComments) {
				writer.Write("\r\n<!-- Subsection End :  ");
				writer.Write(ClientID);
				writer.Write("\r\n\t ============== -->\r\n");
			}
				
		}

		#region Render_Basic

		private void CheckParentsAndChildren() {

		}

		private void RenderDisplay (HtmlTextWriter writer) {
			// The body row is hidden while the section is closed.
			if (! Internal_CurrentlyMaximized) writer.Write(" style=\"display:none;\"");
		}

		private void RenderDisplayInverted (HtmlTextWriter writer) {
			// The heading row uses the reverse rule: it is hidden while the section is open.
			if (Internal_CurrentlyMaximized) writer.Write(" style=\"display:none;\"");
		}

		private void RenderTriangleClass (HtmlTextWriter writer) {
			// For example, an open section gets class "BB_NoHead_Tr_Open_Nor" and a closed one
			// gets "BB_NoHead_Tr_Clos_Nor".
			writer.Write(" class=\"BB_NoHead_Tr");
			if (Internal_CurrentlyMaximized) writer.Write("_Open");
			else writer.Write("_Clos");
			writer.Write("_Nor");
			writer.Write("\"");
		}

		private void RenderBottomSpacer(HtmlTextWriter writer) {
			// The spacer is only written for a positive height. An empty or zero BottomSpacer
			// writes no spacer.
			if (! BottomSpacer.IsEmpty && BottomSpacer.Value>0) {
				if (HtmlComments) {
					writer.Write("\r\n<!-- Bottom Spacer -->");
				}
				writer.Write("\r\n<div><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"1px\" height=\"");
				writer.Write((object) BottomSpacer);
				writer.Write("\"/></div>\r\n");
			} else {
				if (HtmlComments) {
					writer.Write("\r\n<!-- No Bottom Spacer -->\r\n");
				}
			}
		}


		#endregion Render_Basic

		#region Render_WriteChunks


		private void RenderPaddingTop(HtmlTextWriter writer) {
			// An unset PaddingTop falls back to 10px.
			if (PaddingTop.IsEmpty) {
				writer.Write(" style=\"padding-top:10px;\"");
			} else {
				writer.Write(" style=\"padding-top:");
				writer.Write((object) PaddingTop);
				writer.Write(";\"");
			}
		}

		private void RenderHidden(HtmlTextWriter writer) {
			// Hidden only sets display:none. The markup is still written, so script can show it
			// again.
			if (Hidden) {
				writer.Write(" style=\"display:none;\"");
			}
		}

		private void RenderWidth(HtmlTextWriter writer) {
			if (!Width.IsEmpty) {
				writer.Write(" width=\"");
				writer.Write((object) Width);
				writer.Write("\"");
			}
		}

		private void RenderHeight(HtmlTextWriter writer) {
			if (! Height.IsEmpty) {
				writer.Write(" height=\"");
				writer.Write((object) Height);
				writer.Write("\"");
			}
		}

		#endregion Render_WriteChunks

		#region Render_Subs

		private void RenderNonCollapsibleSubsection(HtmlTextWriter writer) {

			writer.Write("\r\n<table");
			// The rights and visibility results are passed along with the identity, so they are
			// evaluated here if not already.
			RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
			RenderWidth(writer);
			RenderHeight(writer);
			RenderHidden(writer);
			writer.Write(" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n\t<tr class=\"");
			writer.Write((object) TextType);
			writer.Write("\" style=\"cursor: pointer;\"><td>\r\n\t\t\t");
			writer.Write("<span");
			// Part ids are ClientID plus a suffix (_TXT, _H, _TR, _B, _HR). Script calls pass only
			// ClientID.
			RenderUtils.RenderId(writer, this, "_TXT");
			writer.Write(">");
			RenderText(writer);
			writer.Write("</span>");
			writer.Write("</td></tr>");

			writer.Write("\r\n\t<tr>\r\n\t\t<td");
			RenderWidth(writer);
			RenderHeight(writer);
			RenderPaddingTop(writer);
			writer.Write(">");
			if (HtmlComments) writer.Write("<!-- Content of Subsection Start -->");
			RenderChildren(writer);
			if (HtmlComments) writer.Write("<!-- Content of Subsection End -->");
			writer.Write("</td>\r\n\t</tr>\r\n</table>\r\n");

		}


		private void RenderCollapsibleSubsection(HtmlTextWriter writer) {

			writer.Write("\r\n<table");
			RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
			RenderWidth(writer);
			RenderHeight(writer);
			RenderHidden(writer);
			writer.Write(" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n\t<tr class=\"");
			writer.Write((object) TextType);
			writer.Write("\">\r\n\t\t<td onclick=\"Subsection.Act('");
			writer.Write(ClientID);
			writer.Write("','toggle',null,");
			writer.Write(DynamicResizing.ArgumentIdOfScrollableParent(this));
			writer.Write(")\"\r\n\t\t\tonmouseover=\"Subsection.Act('");
			writer.Write(ClientID);
			writer.Write("','over',");
			RenderTooltip(writer);
			writer.Write(")\"\r\n\t\t\tonmouseout=\"Subsection.Act('");
			writer.Write(ClientID);
			writer.Write("','out')\"");
			RenderUtils.RenderId(writer, this, "_H");
			writer.Write(">");
			writer.Write("<span");
			RenderUtils.RenderId(writer, this, "_TR");
			RenderTriangleClass(writer);
			writer.Write("><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"11px\" height=\"14px\"/></span>");
			writer.Write("<span");
			RenderUtils.RenderId(writer, this, "_TXT");
			writer.Write(">");
			RenderText(writer);
			writer.Write("</span>");
			writer.Write("</td></tr>");

			writer.Write("\r\n\t<tr");
			// The body row carries the _B id and starts hidden when the section is closed.
			RenderUtils.RenderId(writer, this, "_B");
			RenderDisplay(writer);
			writer.Write(">\r\n\t\t<td");
			RenderWidth(writer);
			RenderHeight(writer);
			RenderPaddingTop(writer);
			writer.Write(">");
			if (Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin.HtmlComments) writer.Write("<!-- Content of Subsection Start -->");
			RenderChildren(writer);
			if (Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin.HtmlComments) writer.Write("<!-- Content of Subsection End -->");
			writer.Write("</td>\r\n\t</tr>\r\n</table>\r\n");
		}

		private void RenderCollapsibleSubsectionAndHead(HtmlTextWriter writer) {
			writer.Write("\r\n<table");
			RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
			RenderWidth(writer);
			RenderHeight(writer);
			RenderHidden(writer);
			writer.Write(" cellspacing=\"0\" cellpadding=\"0\">\r\n\t");
			writer.Write("<tr><td onclick=\"Subsection.Act('");
			writer.Write(ClientID);
			writer.Write("','toggle',null,");
			writer.Write(DynamicResizing.ArgumentIdOfScrollableParent(this));
			writer.Write(")\"\r\n\t\t\tonmouseover=\"Subsection.Act('");
			writer.Write(ClientID);
			writer.Write("','over',");
			RenderTooltip(writer);
			writer.Write(")\"\r\n\t\t\tonmouseout=\"Subsection.Act('");
			writer.Write(ClientID);
			writer.Write("','out')\"\r\n\t\t\tvalign=\"top\">");
			writer.Write("<span");
			RenderUtils.RenderId(writer, this, "_TR");
			RenderTriangleClass(writer);
			writer.Write("><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"11px\" height=\"14px\"/></span>");
			writer.Write("</td>\r\n\t\t\t<td><table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">");
			
			writer.Write("\r\n\t\t\t\t<tr");
			RenderUtils.RenderId(writer, this, "_HR");
			// With the head hidden while maximized, this header row carries _HR and is hidden
			// while the section is open.
			RenderDisplayInverted(writer);
			writer.Write("\r\n\t\t\t\t\tclass=\"");
			writer.Write((object) TextType);
			writer.Write("\"\r\n\t\t\t\t\tstyle\t= \"cursor:pointer;\">");
			writer.Write("\r\n\t\t\t\t\t<td onclick=\"Subsection.Act('");
			writer.Write(ClientID);
			writer.Write("','toggle',null,");
			writer.Write(DynamicResizing.ArgumentIdOfScrollableParent(this));
			writer.Write(")\"\r\n\t\t\t\t\t\tonmouseover=\"Subsection.Act('");
			writer.Write(ClientID);
			writer.Write("','over',");
			RenderTooltip(writer);
			writer.Write(")\"\r\n\t\t\t\t\t\tonmouseout=\"Subsection.Act('");
			writer.Write(ClientID);
			writer.Write("','out')\"");
			RenderUtils.RenderId(writer, this, "_H");
			writer.Write(">");
			writer.Write("<span");
			RenderUtils.RenderId(writer, this, "_TXT");
			writer.Write(">");
			RenderText(writer);
			writer.Write("</span>");
			writer.Write("</td>");

			writer.Write("\r\n\t\t\t\t</tr>");
			writer.Write("\r\n\t\t\t\t<tr");
			RenderUtils.RenderId(writer, this, "_B");
			RenderDisplay(writer);
			writer.Write(">\r\n\t\t\t\t\t<td");
			RenderWidth(writer);
			RenderHeight(writer);
			// This layout writes no top padding, unlike the other two layouts.
			writer.Write(">");
			if (Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin.HtmlComments) writer.Write("<!-- Content of Subsection Start -->");
			RenderChildren(writer);
			if (Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin.HtmlComments) writer.Write("<!-- Content of Subsection End -->");
			writer.Write("</td>\r\n\t\t\t\t</tr>");
			writer.Write("\r\n\t\t\t\t</table></td>");
			
			writer.Write("\r\n\t</tr>\r\n</table>\r\n");
		}
		#endregion Render_Subs
		#endregion Render
	}
}
