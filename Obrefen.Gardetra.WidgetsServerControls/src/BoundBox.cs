using System;
using System.ComponentModel;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Configuration;

namespace Obrefen.Gardetra.WidgetsServerControls {
	/// <summary>
	/// Server side ASP.NET Control which wraps a frame around visual Widgets.
	/// </summary>

	[
	ParseChildren( false ),
	ToolboxData( "<{0}:BoundBox runat=server></{0}:BoundBox>" ),
	DefaultProperty( "Text" ),
	ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.BoundBox.bmp")
	]

	public class BoundBox : WidgetWithSkin, IWidgetEnableByJavaScript, IWidgetBottomSpacer, IWidgetOpenBoxByJavaScript, IWidgetScrollable, IWidgetHideByJavaScript, IWidgetRightsAware, IWidgetVisibilityAware {

		/// <summary>
		/// A null value means the page has not been asked yet during this request.
		/// </summary>
		private System.Nullable<bool> _RightsGranted = null;
		/// <summary>
		/// Ask here means the behavior has not been resolved yet.
		/// </summary>
		private RightsBehaviorType _GetRightsBehavior = RightsBehaviorType.Ask;
		private System.Nullable<bool> _VisibilityGranted = null;

		private string _smartNavX;
		private string _smartNavY;
		private HtmlInputHidden _textBoxSmartNavX;
		private HtmlInputHidden _textBoxSmartNavY;

		protected bool useEnabledFormValue = true;
		protected bool useHiddenFormValue = true;

		private string currentCookie = "";

		private bool addChildenPending = true;

		/// <summary>
		/// Ensures the children are checked only once; the found flags and indexes are valid only
		/// after CheckParentsAndChildren has run.
		/// </summary>
		private bool runCheck = false;
		private bool foundHead = false;
		private bool foundSubHead = false;
		private bool foundBody = false;
		private bool foundFoot = false;
		private int indexHead = 0;
		private int indexSubHead = 0;
		private int indexBody = 0;
		private int indexFoot = 0;


		//----------------------------------------------------------------
		#region Rights
		//----------------------------------------------------------------


		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(""),
		Description("The rights string passed to the rightsGranted function on the Page.")
		]
		public string RightsString {
			get {
				string t = (string)ViewState["RightsString"] ;
				return ((t==null) ? string.Empty : t) ;
			}
			set {
				ViewState["RightsString"] = value ;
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
				object t = ViewState["RightsBehavior"] ;
				// A missing value reads as Ask, which GetRightsBehavior resolves to the page
				// preference, or to Disable when the page gives none.
				return ((t==null) ? RightsBehaviorType.Ask : (RightsBehaviorType)t) ;
			}
			set {
				ViewState["RightsBehavior"] = value ;
			}
		}


		public bool RightsOverrideSkip {
			get {
				object t = ViewState["RightsOverrideSkip"] ;
				return ((t != null) && ((bool)t)) ;
			}
			set {
				ViewState["RightsOverrideSkip"] = value ;
			}
		}


		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(""),
		Description("The visibility string passed to the visibilityGranted function on the Page.")
		]
		public string VisibilityString {
			get {
				string t = (string)ViewState["VisibilityString"] ;
				return ((t==null) ? string.Empty : t) ;
			}
			set {
				ViewState["VisibilityString"] = value ;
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
				object t = ViewState["VisibilityBehavior"] ;
				return ((t==null) ? VisibilityBehaviorType.Remove : (VisibilityBehaviorType)t) ;
			}
			set {
				ViewState["VisibilityBehavior"] = value ;
			}
		}


		public bool VisibilityOverrideSkip {
			get {
				object t = ViewState["VisibilityOverrideSkip"] ;
				return ((t != null) && ((bool)t)) ;
			}
			set {
				ViewState["VisibilityOverrideSkip"] = value ;
			}
		}


		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(true),
		Description("Are rights Granted {True, False}")
		]
		internal virtual bool GetRightsGranted {
			get {
				// An empty RightsString grants at once, and neither the page nor the cache is
				// consulted.
				if (!((this.RightsString != null) && (this.RightsString.Length > 0))) {
					return true ;
				} else if (this._RightsGranted != null) {
					return ((bool)this._RightsGranted) ;
				} else {
					// The cache is set to true before the page is asked. So a page that does not
					// implement IRightsInfo grants, and any read made while rightsGranted is still
					// running also sees true.
					this._RightsGranted = true ;
					IRightsInfo thePage = this.Page as IRightsInfo ;
					if (thePage != null) {
						if (!this.RightsOverrideSkip) this.ReadRightsOverride() ;
						// RightsString is tested again after the override read; if it is empty at
						// this point, rights are granted without asking the page.
						if ((this.RightsString == null) || (this.RightsString.Length == 0)) {
							this._RightsGranted = true ;
						} else {
							this._RightsGranted = thePage.rightsGranted(this.RightsString, this) ;
						}
					}
					return ((bool)this._RightsGranted) ;
				}
			}
		}


		internal virtual RightsBehaviorType GetRightsBehavior {
			get {
				// Ask is used as the "not yet resolved" marker, so a resolved behavior is cached
				// for the rest of the request. If the page preference itself returns Ask, Disable
				// is used instead.
				if (this._GetRightsBehavior != RightsBehaviorType.Ask) {
					// Do nothing, as it is already set.
				} else if (this.RightsBehavior != RightsBehaviorType.Ask) {
					// Not configured as Ask - Return user setting.
					this._GetRightsBehavior = this.RightsBehavior ;
				} else {
					// Managed as Ask - Return Page value or Disable if it isn't there.
					this._GetRightsBehavior = RightsBehaviorType.Disable ;
					IRightsAskInfo f = this.Page as IRightsAskInfo ;
					if (f != null) {
						this._GetRightsBehavior = RightsBehaviorFromPreference(f.rightsBehaviorPreference(this)) ;
					}
				}
				return this._GetRightsBehavior ;
			}
		}



		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(true),
		Description("Is visibility Granted {True, False}")
		]
		internal virtual bool GetVisibilityGranted {
			get {
				if (!((this.VisibilityString != null) && (this.VisibilityString.Length > 0))) {
					return true ;
				} else if (this._VisibilityGranted != null) {
					return ((bool)this._VisibilityGranted) ;
				} else {
					// Same pattern as rights: the cache starts at true, a page without
					// IVisibilityInfo grants, and an empty VisibilityString after the override
					// read grants without asking.
					this._VisibilityGranted = true ;
					IVisibilityInfo thePage = this.Page as IVisibilityInfo ;
					if (thePage != null) {
						if (!this.VisibilityOverrideSkip) this.ReadVisibilityOverride() ;
						if ((this.VisibilityString == null) || (this.VisibilityString.Length == 0)) {
							this._VisibilityGranted = true ;
						} else {
							this._VisibilityGranted = thePage.visibilityGranted(this.VisibilityString, this) ;
						}
					}
					return ((bool)this._VisibilityGranted) ;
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
			get {
				bool r = true ;
				// Denied rights remove the control only when the resolved behavior is Remove, and
				// denied visibility only when VisibilityBehavior is Remove. A missing ViewState
				// entry counts as visible.
				if ((this.RightsString != null) && (this.RightsString.Length > 0) && (this.GetRightsBehavior == RightsBehaviorType.Remove)) r = this.GetRightsGranted ;
				bool v = true ;
				if ((this.VisibilityString != null) && (this.VisibilityString.Length > 0) && (this.VisibilityBehavior == VisibilityBehaviorType.Remove)) v = GetVisibilityGranted ;
				object t = ViewState["Visible"] ;
				return (base.Visible && r && v && ((t==null) || ((bool)t))) ;
			}
			set {
				// Both view state and base.Visible are written, and the getter requires both to be
				// true.
				ViewState["Visible"] = value ;
				base.Visible = value ;
			}
		}



		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(true),
		Description("Enabled or Disabled. {true, false}")
		]
		public virtual bool Enabled {
			get {
				bool r = true ;
				if ((this.RightsString != null) && (this.RightsString.Length > 0) && (this.GetRightsBehavior == RightsBehaviorType.Disable)) r = this.GetRightsGranted ;
				object t = ViewState["Enabled"] ;
				// An explicit Enabled=true in view state cannot override denied rights, because r
				// is applied on both sides. For example, stored true with rights denied under
				// Disable gives false.
				return ((((t==null) ? r : (bool)t) && r)) ;
			}
			set {
				ViewState["Enabled"] = value ;
				// Setting Enabled after init stops OnLoad from replacing it with the posted
				// ClientID_enabled value.
				if (!this.beforeInit) this.useEnabledFormValue = false ;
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
				object t = ViewState["ExcludeFromContainerEnableDisable"] ;
				return ((t != null) && ((bool)t)) ;
			}
			set {
				ViewState["ExcludeFromContainerEnableDisable"] = value ;
			}
		}




		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(false),
		Description("Hidden or Shown on Page. {false, true}.")
		]
		public virtual bool Hidden {
			get {
				bool r = true ;
				if ((this.RightsString != null) && (this.RightsString.Length > 0) && (this.GetRightsBehavior == RightsBehaviorType.Hide)) r = this.GetRightsGranted ;
				bool v = true ;
				if ((this.VisibilityString != null) && (this.VisibilityString.Length > 0) && (this.VisibilityBehavior == VisibilityBehaviorType.Hide)) v = this.GetVisibilityGranted ;
				object t = ViewState["Hidden"] ;
				// The box is hidden when rights are denied under Hide, when visibility is denied
				// under Hide, or when Hidden was stored as true. Denied rights under any other
				// behavior do not hide it here.
				return ( (!(r && (v != false))) || ((t != null) && ((bool)t)) ) ;
			}
			set {
				ViewState["Hidden"] = value;
				// Setting Hidden after init stops OnLoad from replacing it with the posted
				// ClientID_hidden value.
				if (!this.beforeInit) this.useHiddenFormValue = false ;
			}
		}



		#endregion


		//----------------------------------------------------------------
		#region Appearance
		//----------------------------------------------------------------


		[
		Category("Appearance"),
		DefaultValue(CollapseType.DefaultOpen),
		Description("Type of box. {NonCollapsible, DefaultOpen, DefaultClose, ForceOpen, ForceClose}")
		]
		public virtual CollapseType Type {
			get {
				object t = ViewState["Type"] ;
				return ((t==null) ? CollapseType.DefaultOpen : (CollapseType)t) ;
			}
			set {
				ViewState["Type"] = value;
			}
		}



		[
		Category("Appearance"),
		DefaultValue(BoxSurroundType.AllBoxed),
		Description("Type of box. {AllBoxed, AllBoxedForGrid, AllBoxedNoShadow, AllBoxedForGridNoShadow, UnderlineOnly, UnderlineOnlyForGrid, UnderlineOnly_NoBg, UnderlineOnly_NoBg_MonoHead, NoUnderline, NoUnderlineForGrid, NoUnderline_NoBg, NoUnderline_NoBg_MonoHead, SimpleFloat, SimpleStretch, NoBox} ContentBoxed and ShadedHeader are obsolete.")
		]
		public virtual BoxSurroundType BoxType {
			get {
				object t = ViewState["BoxType"] ;
				BoxSurroundType r = ((t==null) ? this.Internal_DefaultBoxType : (BoxSurroundType)t) ;
				// The obsolete values are mapped on read: ContentBoxed becomes AllBoxed and
				// ShadedHeader becomes AllBoxedNoShadow. Callers therefore never see them.
				if (r == BoxSurroundType.ContentBoxed) r = BoxSurroundType.AllBoxed ;
				if (r == BoxSurroundType.ShadedHeader) r = BoxSurroundType.AllBoxedNoShadow ;
				return r ;
			}
			set {
				ViewState["BoxType"] = value;
			}
		}



		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(ScrollType.Off),
		Description("Causes content to scroll. {Auto, On, Off, Off_withClientEnable} Default Off.")
		]
		public virtual ScrollType Scrollable {
			get {
				object t = ViewState["Scrollable"] ;
				return ( (t==null) ? ScrollType.Off : (ScrollType)t ) ;
			}
			set {
				ViewState["Scrollable"] = value ;
			}
		}



		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue(BackgroundTransparencyType.Auto),
		Description("Set the background color. {Auto, Transparent} Default Auto.")
		]
		public virtual BackgroundTransparencyType BackgroundTransparency {
			get {
				object t = ViewState["BackgroundTransparency"] ;
				return ( (t==null) ? BackgroundTransparencyType.Auto : (BackgroundTransparencyType)t ) ;
			}
			set {
				ViewState["BackgroundTransparency"] = value ;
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
				object t = ViewState["Width"] ;
				// The value is stored as its string form and parsed back into a Unit on every
				// read.
				return ( (t==null) ? Unit.Empty : new Unit((string)t) ) ;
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
				object t = ViewState["Height"] ;
				return ( (t==null) ? Unit.Empty : new Unit((string)t) ) ;
			}
			set {
				ViewState["Height"] = value.ToString();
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
				object t = ViewState["BottomSpacer"];
				if (t != null) {
					return new Unit((string)t) ;
				} else {
					// Without an explicit value, there is no spacer when Height is a percentage or
					// the box type is NoBox.
					if ((this.Height.Type == UnitType.Percentage) || (BoxType == BoxSurroundType.NoBox)) {
						return Unit.Empty ;
					} else if (gotBottomSpacer) {
						return varBottomSpacer ;
					} else {
						// The app setting is read once and the result is cached in
						// varBottomSpacer, even when the setting is missing. A negative number is
						// ignored, and a non-numeric value throws from Convert.ToInt32. For
						// example, "12" gives a 12px spacer.
						string Bottom_s = ConfigurationManager.AppSettings["Obrefen.Gardetra.WidgetsServerControls.BottomSpacer"] ;
						if ((Bottom_s != null) && (Bottom_s.Length > 0)) {
							int Bottom_i = Convert.ToInt32(Bottom_s);
							if (Bottom_i >= 0) varBottomSpacer = new Unit(Bottom_i) ;
						}
						gotBottomSpacer = true ;
						return varBottomSpacer ;
					}
				}
			}
			set {
				ViewState["BottomSpacer"] = value.ToString();
			}
		}



		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue(true),
		Description("Whether Padding is enabled.")
		]
		public virtual bool PaddingEnabled {
			get {
 				// Grid, NoBox and NoBg types always report false, whatever value was stored.
 				if (
					(BoxType==BoxSurroundType.AllBoxedForGrid) ||
					(BoxType==BoxSurroundType.AllBoxedForGridNoShadow) ||
					(BoxType==BoxSurroundType.UnderlineOnlyForGrid) ||
					(BoxType==BoxSurroundType.NoUnderlineForGrid) ||
					(BoxType==BoxSurroundType.NoBox) ||
					(BoxType==BoxSurroundType.UnderlineOnly_NoBg) ||
					(BoxType==BoxSurroundType.UnderlineOnly_NoBg_MonoHead) ||
					(BoxType==BoxSurroundType.NoUnderline_NoBg) ||
					(BoxType==BoxSurroundType.NoUnderline_NoBg_MonoHead)
					)
				{
					return false ;
				} else {
					object t = ViewState["PaddingEnabled"];
					return ( (t==null) || ((bool)t) ) ;
				}
			}
			set {
				ViewState["PaddingEnabled"] = value;
			}
		}


		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		internal virtual bool Internal_CurrentlyMaximized {
			get {
				// Check if ForceOpen.
				if (this.Type == CollapseType.ForceOpen) {
					return true ;
				}
				// Check if NonCollapsible or ForceClose.
				if ((this.Type == CollapseType.ForceClose) || (this.Type == CollapseType.NonCollapsible)) {
					return false ;
				}
				// We are using cookie setting, read cookie.
				if (this.currentCookie.Length == 0) this.currentCookie = CookieAccess.ReadCookieSetting(this.ClientID);
				// No current cookie, return setup setting.
				if (this.currentCookie.Length == 0) {
					// With no cookie, only DefaultClose starts closed. DefaultOpen, and any other
					// type that reaches this point, starts open.
					if (this.Type == CollapseType.DefaultClose) {
						return false ;
					} else {
						return true ;
					}
				}
				// current cookie found, use it.
				if (this.currentCookie == "F") {
					return false ;
				} else {
					return true ;
				}
			}
		}



		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		internal virtual bool Internal_TitleBarShown {
			get {
				// CheckParentsAndChildren must run first so that foundHead reflects the actual
				// children.
				CheckParentsAndChildren() ;
				return ( (this.foundHead) && (  (this.BoxType == BoxSurroundType.AllBoxed) || (this.BoxType == BoxSurroundType.AllBoxedForGrid) || (this.BoxType == BoxSurroundType.AllBoxedNoShadow) || (this.BoxType == BoxSurroundType.AllBoxedForGridNoShadow) || (this.BoxType == BoxSurroundType.UnderlineOnly_NoBg_MonoHead) || (this.BoxType==BoxSurroundType.NoUnderline_NoBg_MonoHead) ) ) ;
			}
		}



		#endregion


		//----------------------------------------------------------------
		#region Javascript
		//----------------------------------------------------------------

		[
		Bindable(true),
		Category("Javascript"),
		DefaultValue(""),
		Description("JavaScript Text run at the start of the Resize Operation.\nThis is typically used to hide dynamically resized scrollable regions.")
		]
		public virtual string onResizeStart {
			get {
				string t = (string)ViewState["onResizeStart"] ;
				return ( (t==null) ? string.Empty : t ) ;
			}
			set {
				// Line breaks become spaces so the script fits on one line. Assigning null throws
				// on Replace.
				ViewState["onResizeStart"] = value.Replace("\n"," ").Replace("\r"," ");
			}
		}



		[
		Bindable(true),
		Category("Javascript"),
		DefaultValue(""),
		Description("JavaScript Text run at the end of the Resize Operation.\nThis is typically used to set the size of and show dynamically resized scrollable regions.")
		]
		public virtual string onResizeEnd {
			get {
				string t = (string)ViewState["onResizeEnd"] ;
				return ( (t==null) ? string.Empty : t ) ;
			}
			set {
				ViewState["onResizeEnd"] = value.Replace("\n"," ").Replace("\r"," ");
			}
		}



		#endregion


		//----------------------------------------------------------------
		#region Scrollable storage
		//----------------------------------------------------------------


		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		private int Internal_smartNavX {
			get {
				EnsureChildControls() ;
				// A posted form value takes precedence over the field's own value.
				// EnsureChildControls must run first because the hidden fields only exist after
				// CreateChildControls.
				string s = DesignerUtils.CurrentRequestFormGet(this._textBoxSmartNavX.Name) ;
				if ((s == null) || (s.Length < 1)) {
					this._smartNavX = this._textBoxSmartNavX.Value ;
				} else {
					this._smartNavX = s ;
				}
				if ((this._smartNavX == null) || (this._smartNavX.Length < 1)) {
					return 0 ;
				} else {
					try {
						return Convert.ToInt32(this._smartNavX) ;
					} catch {
						return 0 ;
					}
				}
			}
			set {
				EnsureChildControls() ;
				this._smartNavX = value.ToString();
				this._textBoxSmartNavX.Value = this._smartNavX ;
			}
		}


		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		private int Internal_smartNavY {
			get {
				EnsureChildControls() ;
				string s = DesignerUtils.CurrentRequestFormGet(this._textBoxSmartNavY.Name) ;
				if ((s == null) || (s.Length < 1)) {
					this._smartNavY = this._textBoxSmartNavY.Value ;
				} else {
					this._smartNavY = s ;
				}
				if ((this._smartNavY == null) || (this._smartNavY.Length < 1)) {
					return 0 ;
				} else {
					try {
						return Convert.ToInt32(this._smartNavY) ;
					} catch {
						return 0 ;
					}
				}
			}
			set {
				EnsureChildControls() ;
				this._smartNavY = value.ToString();
				this._textBoxSmartNavY.Value = this._smartNavY ;
			}
		}



		#endregion


		//----------------------------------------------------------------
		#region Javascript methods
		//----------------------------------------------------------------


		public virtual string JavaScript_openBox() {
			// When the box is not visible it is not rendered, so the script methods return an
			// empty string.
			if (this.Visible) {
				return "BoundBox.Act('" + this.ClientID + "','open',null," + DynamicResizing.ArgumentIdOfScrollableParent(this) + ");" ;
			} else {
				return string.Empty ;
			}
		}



		public virtual string JavaScript_closeBox() {
			if (this.Visible) {
				return "BoundBox.Act('" + this.ClientID + "','close',null," + DynamicResizing.ArgumentIdOfScrollableParent(this) + ");" ;
			} else {
				return string.Empty ;
			}
		}



		public virtual string JavaScript_toggleBox() {
			if (this.Visible) {
				return "BoundBox.Act('" + this.ClientID + "','toggle',null," + DynamicResizing.ArgumentIdOfScrollableParent(this) + ");" ;
			} else {
				return string.Empty ;
			}
		}



		public virtual string JavaScript_getMaximized() {
			if (this.Visible) {
				return "BoundBox.GetMaximized('" + this.ClientID + "')";
			} else {
				// The value "false" keeps the result usable as an expression even when the box is
				// not visible.
				return "false" ;
			}
		}



		public virtual string JavaScript_setHide() {
			if (this.Visible) {
				return "BoundBox.Act('" + this.ClientID + "','hide',null," + DynamicResizing.ArgumentIdOfScrollableParent(this) + ");" ;
			} else {
				return string.Empty ;
			}
		}



		public virtual string JavaScript_setShow() {
			if (this.Visible) {
				return "BoundBox.Act('" + this.ClientID + "','show',null," + DynamicResizing.ArgumentIdOfScrollableParent(this) + ");" ;
			} else {
				return string.Empty ;
			}
		}



		public virtual string JavaScript_setEnabled() {
			// ClientID depends on the control's place in the tree, so the generated script would
			// target the wrong element before the control is added.
			if (this.Parent == null) {
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setEnabled() function can be called.") ;
			}
			if (this.Visible) {
				StringBuilder SB = new StringBuilder() ;
				// An 'enable' action is emitted for each visible head child, and it comes before
				// any section content is enabled.
				if (this.HasControls()) {
					int l = this.Controls.Count ;
					for (int j = 0 ; j < l ; j++) {
						if ((this.Controls[j] is BoundBox_Head) && (this.Controls[j].Visible)) {
							SB.Append("BoundBox.Act('") ;
							SB.Append(this.ClientID) ;
							SB.Append("','enable',null," + DynamicResizing.ArgumentIdOfScrollableParent(this) + ");") ;
						}
					}
				}
				// All child enable scripts must stay between EnabledBypass(true) and
				// EnabledBypass(false).
				SB.Append("PostBackRemember.EnabledBypass(true);");
				if (this.HasControls()) {
					int l = this.Controls.Count ;
					for (int j = 0 ; j < l ; j++) {
						// Only visible body, sub-head and foot sections are walked; the head is
						// handled by the Act call above.
						if ( (this.Controls[j] is BoundBox_Body) || (this.Controls[j] is BoundBox_SubHead) || (this.Controls[j] is BoundBox_Foot) ) {
							if (this.Controls[j].Visible) {
								SB.Append(this.EnableControlAndChildren(this.Controls[j]));
							}
						}
					}
				}
				SB.Append("PostBackRemember.EnabledBypass(false);");
				return SB.ToString() ;
			} else {
				return string.Empty ;
			}
		}


		private string EnableControlAndChildren(Control ctl) {
			StringBuilder SB = new StringBuilder() ;
			// A widget that is not excluded from container enable/disable produces its own script.
			// Validators are re-enabled, marked valid and redisplayed, so no stale error message
			// remains.
			if ((ctl is IWidgetEnableByJavaScript) && (!(((IWidgetEnableByJavaScript)ctl).ExcludeFromContainerEnableDisable))) {
				SB.Append(((IWidgetEnableByJavaScript)ctl).JavaScript_setEnabled()) ;
			} else if (ctl is IValidator) {
				SB.Append("if (KisO('");
				SB.Append(ctl.ClientID);
				SB.Append("')) {") ;
				SB.Append("getO('");
				SB.Append(ctl.ClientID);
				SB.Append("').enabled=true;");
				SB.Append("getO('");
				SB.Append(ctl.ClientID);
				SB.Append("').isvalid=true;");
				SB.Append("ValidatorUpdateDisplay(getO('");
				SB.Append(ctl.ClientID);
				SB.Append("'));") ;
				SB.Append("};") ;
			} else if ((ctl is HtmlControl) && ((!(ctl is HtmlInputHidden)) && (!(ctl is HtmlTable)) && (!(ctl is HtmlTableRow)) && (!(ctl is HtmlTableCell))) || (ctl is WebControl) && ((!(ctl is HiddenField)) && (!(ctl is System.Web.UI.WebControls.Table)) && (!(ctl is System.Web.UI.WebControls.TableRow)) && (!(ctl is System.Web.UI.WebControls.TableCell)))) {
				SB.Append("KisO_KEnable('");
				SB.Append(ctl.ClientID);
				SB.Append("');") ;
			}
			// The walk recurses into a child's controls unless the child is a widget other than a
			// BoundBox. Invisible children are never visited.
			if (ctl.HasControls() && ((!(ctl is IWidgetEnableByJavaScript)) || (ctl is BoundBox))) {
				int l = ctl.Controls.Count ;
				for (int j = 0 ; j < l ; j++) {
					if (ctl.Controls[j].Visible) SB.Append(this.EnableControlAndChildren(ctl.Controls[j]));
				}
			}
			return SB.ToString() ;
		}



		public virtual string JavaScript_setDisabled() {
			if (this.Visible) {
				StringBuilder SB = new StringBuilder() ;
				if (this.HasControls()) {
					int l = this.Controls.Count ;
					for (int j = 0 ; j < l ; j++) {
						if ((this.Controls[j] is BoundBox_Head) && (this.Controls[j].Visible)) {
							SB.Append("BoundBox.Act('") ;
							SB.Append(this.ClientID) ;
							SB.Append("','disable',null," + DynamicResizing.ArgumentIdOfScrollableParent(this) + ");") ;
						}
					}
				}
				// All child disable scripts must stay between EnabledBypass(true) and
				// EnabledBypass(false).
				SB.Append("PostBackRemember.EnabledBypass(true);");
				if (this.HasControls()) {
					int l = this.Controls.Count ;
					for (int j = 0 ; j < l ; j++) {
						if ( (this.Controls[j] is BoundBox_Body) || (this.Controls[j] is BoundBox_SubHead) || (this.Controls[j] is BoundBox_Foot) ) {
							if (this.Controls[j].Visible) {
								SB.Append(this.DisableControlAndChildren(this.Controls[j]));
							}
						}
					}
				}
				SB.Append("PostBackRemember.EnabledBypass(false);");
				return SB.ToString() ;
			} else {
				return string.Empty ;
			}
		}


		private string DisableControlAndChildren(Control ctl) {
			StringBuilder SB = new StringBuilder() ;
			// Same rules as the enable walk. Disabled validators are still marked valid, so their
			// message is cleared.
			if ((ctl is IWidgetEnableByJavaScript) && (!(((IWidgetEnableByJavaScript)ctl).ExcludeFromContainerEnableDisable))) {
				SB.Append(((IWidgetEnableByJavaScript)ctl).JavaScript_setDisabled()) ;
			} else if (ctl is IValidator) {
				SB.Append("if (KisO('");
				SB.Append(ctl.ClientID);
				SB.Append("')) {") ;
				SB.Append("getO('");
				SB.Append(ctl.ClientID);
				SB.Append("').enabled=false;");
				SB.Append("getO('");
				SB.Append(ctl.ClientID);
				SB.Append("').isvalid=true;");
				SB.Append("ValidatorUpdateDisplay(getO('");
				SB.Append(ctl.ClientID);
				SB.Append("'));") ;
				SB.Append("};") ;
			} else if ((ctl is HtmlControl) && ((!(ctl is HtmlInputHidden)) && (!(ctl is HtmlTable)) && (!(ctl is HtmlTableRow)) && (!(ctl is HtmlTableCell))) || (ctl is WebControl) && ((!(ctl is HiddenField)) && (!(ctl is System.Web.UI.WebControls.Table)) && (!(ctl is System.Web.UI.WebControls.TableRow)) && (!(ctl is System.Web.UI.WebControls.TableCell)))) {
				SB.Append("KisO_KDisable('");
				SB.Append(ctl.ClientID);
				SB.Append("');") ;
			}
			if (ctl.HasControls() && ((!(ctl is IWidgetEnableByJavaScript)) || (ctl is BoundBox))) {
				int l = ctl.Controls.Count ;
				for (int j = 0 ; j < l ; j++) {
					if (ctl.Controls[j].Visible) SB.Append(this.DisableControlAndChildren(ctl.Controls[j]));
				}
			}
			return SB.ToString() ;
		}



		public virtual string JavaScript_getEnabled() {
			if (this.Visible) {
				return "KIsEnabled('" + this.ClientID + "')";
			} else {
				// The value "false" keeps the result usable as an expression even when the box is
				// not visible.
				return "false";
			}
		}



		public virtual string JavaScript_setScrollAuto() {
			if (this.Visible) {
				return "ScrollablePanel.Set('" + this.ClientID + "','Auto');" ;
			} else {
				return string.Empty ;
			}
		}



		public virtual string JavaScript_setScrollOn() {
			if (this.Visible) {
				return "ScrollablePanel.Set('" + this.ClientID + "','On');" ;
			} else {
				return string.Empty ;
			}
		}



		public virtual string JavaScript_setScrollOff() {
			if (this.Visible) {
				return "ScrollablePanel.Set('" + this.ClientID + "','Off');" ;
			} else {
				return string.Empty ;
			}
		}



		#endregion


		//----------------------------------------------------------------
		#region Handler - FormValue - Set Hidden/Enabled
		//----------------------------------------------------------------


		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			// On postback, client-side show/hide and enable/disable are read back from the posted
			// ClientID_hidden and ClientID_enabled fields. Only the exact strings "true" and
			// "false" change view state; any other value is ignored.
			if (this.Page.IsPostBack) {
				if ((this != null) && (this.useHiddenFormValue)) {
					string hv = DesignerUtils.CurrentRequestFormGet(this.ClientID+"_hidden");
					if (hv != null) {
						if (hv == "true") this.ViewState["Hidden"] = true ; else if (hv == "false") this.ViewState["Hidden"] = false ;
						// Once a posted value has been taken after init, the form field is not
						// read again, and a value set in code after init also stops it from being
						// read.
						if (!this.beforeInit) this.useHiddenFormValue = false ;
					}
				}
				if ((this != null) && (this.useEnabledFormValue)) {
					string ev = DesignerUtils.CurrentRequestFormGet(this.ClientID+"_enabled");
					if (ev != null) {
						if (ev == "true") this.ViewState["Enabled"] = true ; else if (ev == "false") this.ViewState["Enabled"] = false ;
						if (!this.beforeInit) this.useEnabledFormValue = false ;
					}
				}
			}
		}



		#endregion


		//----------------------------------------------------------------
		#region Render - Children, AddChildren, Init, CreateChildControls
		//----------------------------------------------------------------


		private void AddChildren() {
			// The hidden fields are added only once. If adding them throws, the flag stays pending
			// and Render tries again.
			if (this.addChildenPending) {
				try {
					this.Controls.Add((Control)this._textBoxSmartNavX);
					this.Controls.Add((Control)this._textBoxSmartNavY);
					this.addChildenPending = false ;
				} catch {
					this.addChildenPending = true ;
				}
			}
		}



		protected override void CreateChildControls() {
			base.CreateChildControls() ;
			this._textBoxSmartNavX = new HtmlInputHidden() ;
			// The hidden field IDs are built from this ClientID, and their Name is what the
			// smartNav getters look up in the posted form.
			this._textBoxSmartNavX.ID = this.ClientID + "_navX" ;
			this._textBoxSmartNavY = new HtmlInputHidden() ;
			this._textBoxSmartNavY.ID = this.ClientID + "_navY" ;
			this.AddChildren();
		}



		#endregion


		//----------------------------------------------------------------
		#region Render - Main Rendering
		//----------------------------------------------------------------


		protected override void Render(HtmlTextWriter expandedwriter) {

			// An invisible box renders nothing: no markup, no hidden fields and no startup script.
			if (!this.Visible) return ;
			// An existing compression writer is reused rather than wrapped a second time.
			CustomCompressionWriter writer = (expandedwriter is CustomCompressionWriter) ? (CustomCompressionWriter)expandedwriter : new CustomCompressionWriter(expandedwriter) ;

			// If this is the first time, and we haven't checked how the control has been used yet.
			this.CheckParentsAndChildren();

			// This occasionally gives a "Control Tree Error" if done in init - must be done in OnLoad or above cookie check.
			EnsureChildControls() ;
			// This second call covers the case where adding the fields in CreateChildControls
			// failed.
			this.AddChildren();
			// The read and write-back copies the posted scroll position, or the current field
			// value, into the hidden fields, so the position is rendered back and survives the
			// postback. Values that are empty or not numeric become 0.
			if (this.Scrollable != ScrollType.Off) {
				// Touch the ClientID variables to make sure they are set before registering scripts
				int _left_x = this.Internal_smartNavX ;
				this.Internal_smartNavX = _left_x ;
				int _top_y = this.Internal_smartNavY ;
				this.Internal_smartNavY = _top_y ;
			}

			if (WidgetWithSkin.HtmlComments) {
				writer.Write("\r\n\r\n<!-- BoundBox Start :  ") ;
				writer.Write(this.ClientID) ;
				writer.Write("\r\n\t ============== -->") ;
			}

			// The hidden fields are rendered by hand, and only when scrolling is on.
			if (this.Scrollable != ScrollType.Off) {
				this._textBoxSmartNavX.RenderControl(writer) ;
				this._textBoxSmartNavY.RenderControl(writer) ;
				DynamicResizing.RenderScrollRegistration(this, this._textBoxSmartNavX, this._textBoxSmartNavY, writer) ;
			}

			switch (this.BoxType) {
				case BoxSurroundType.AllBoxed :
				case BoxSurroundType.AllBoxedForGrid :
				case BoxSurroundType.AllBoxedNoShadow :
				case BoxSurroundType.AllBoxedForGridNoShadow :
					RenderAllBoxed(writer) ;
					break ;
				case BoxSurroundType.UnderlineOnly :
				case BoxSurroundType.NoUnderline :
					RenderUnderlineOnly(writer) ;
					break ;
				case BoxSurroundType.UnderlineOnlyForGrid :
				case BoxSurroundType.NoUnderlineForGrid :
					RenderUnderlineForGrid(writer) ;
					break ;
				case BoxSurroundType.UnderlineOnly_NoBg :
				case BoxSurroundType.UnderlineOnly_NoBg_MonoHead :
				case BoxSurroundType.NoUnderline_NoBg :
				case BoxSurroundType.NoUnderline_NoBg_MonoHead :
				case BoxSurroundType.SimpleFloat :
				case BoxSurroundType.SimpleStretch :
				case BoxSurroundType.NoBox :
					RenderSimpleOrNone(writer) ;
					break ;
				// Any unlisted box type falls back to the simple layout.
				default :
					RenderSimpleOrNone(writer) ;
					break ;
			}

			// The disabled state is applied by a startup script keyed by ClientID, after the
			// markup has been written.
			if (!this.Enabled) ScriptRegistration.RegisterStartupScript(this, this.ClientID, this.JavaScript_setDisabled()) ;

			if (WidgetWithSkin.HtmlComments) {
				writer.Write("\r\n<!-- BoundBox End :\t ") ;
				writer.Write(this.ClientID) ;
				writer.Write("\r\n\t ============ -->\r\n") ;
			}
		}


		private void CheckParentsAndChildren() {
			// Runs only once per instance; later changes to which sections are visible are not
			// picked up. Any child other than the four section types, a hidden input or a literal
			// (such as whitespace between tags) throws. Only visible sections are recorded, and if
			// a section type appears twice, the later index wins.
			if (this.runCheck) return ;
			this.runCheck = true ;

			if (this.HasControls()) {
				int l = this.Controls.Count ;
				for (int j = 0 ; j < l ; j++) {
					if (this.Controls[j].ClientID != null) {
						if (
								(
									(!(this.Controls[j] is BoundBox_Head))
									&& (!(this.Controls[j] is BoundBox_SubHead))
									&& (!(this.Controls[j] is BoundBox_Body))
									&& (!(this.Controls[j] is BoundBox_Foot))
									&& (!(this.Controls[j] is HtmlInputHidden))
									&& (!(this.Controls[j] is LiteralControl))
								)
								) {
							throw new ApplicationException("BoundBox (" + this.ClientID + ") must have BoundBox_Head or BoundBox_Body or BoundBox_Foot as children. Currently has " + this.Controls[j].GetType() + " (" + this.Controls[j].ClientID + ").") ;
						}
						if ((this.Controls[j] is BoundBox_Head) && (this.Controls[j].Visible)) {
							this.foundHead = true ;
							this.indexHead = j ;
						}
						if ((this.Controls[j] is BoundBox_SubHead) && (this.Controls[j].Visible)) {
							this.foundSubHead = true ;
							this.indexSubHead = j ;
						}
						if ((this.Controls[j] is BoundBox_Body) && (this.Controls[j].Visible)) {
							this.foundBody = true ;
							this.indexBody = j ;
						}
						if ((this.Controls[j] is BoundBox_Foot) && (this.Controls[j].Visible)) {
							this.foundFoot = true ;
							this.indexFoot = j ;
						}
					}
				}
			}
		}


		private void RenderBottomSpacer(HtmlTextWriter writer) {
			if (!this.BottomSpacer.IsEmpty) {
				if (WidgetWithSkin.HtmlComments) {
					writer.Write("\r\n<!-- Bottom Spacer -->") ;
				}
				// The four AllBoxed types write the spacer cell with colspan="3"; all other types
				// write a single cell.
				if (  (this.BoxType==BoxSurroundType.AllBoxed) || (this.BoxType==BoxSurroundType.AllBoxedForGrid) || (this.BoxType==BoxSurroundType.AllBoxedNoShadow) || (this.BoxType==BoxSurroundType.AllBoxedForGridNoShadow)  ) {
					writer.Write("\r\n    <tr>\r\n        <td colspan=\"3\" style=\"height:") ;
					writer.Write(this.BottomSpacer) ;
					writer.Write(";\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"1px\" height=\"") ;
					writer.Write(this.BottomSpacer);
					writer.Write("\"/></td>\r\n    </tr>") ;
				} else {
					writer.Write("\r\n    <tr>\r\n        <td style=\"height:") ;
					writer.Write(this.BottomSpacer) ;
					writer.Write(";\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"1px\" height=\"") ;
					writer.Write(this.BottomSpacer);
					writer.Write("\"/></td>\r\n    </tr>") ;
				}
			} else {
				if (WidgetWithSkin.HtmlComments) {
					writer.Write("\r\n<!-- No Bottom Spacer -->\r\n") ;
				}
			}
		}



		private void RenderHeadChild(HtmlTextWriter writer) {
			if (foundHead) this.Controls[this.indexHead].RenderControl(writer);
		}


		private void RenderSubHeadChild(HtmlTextWriter writer) {
			if (foundSubHead) this.Controls[this.indexSubHead].RenderControl(writer);
		}


		private void RenderBodyChild(HtmlTextWriter writer) {
			if (foundBody) this.Controls[this.indexBody].RenderControl(writer);
		}


		private void RenderFootChild(HtmlTextWriter writer) {
			if (foundFoot) this.Controls[this.indexFoot].RenderControl(writer);
		}


		private void RenderWidth(HtmlTextWriter writer) {
			if (!this.Width.IsEmpty) {
				writer.Write(" width=\"") ;
				writer.Write(this.Width) ;
				writer.Write("\"") ;
			}
		}


		private void RenderHeight(HtmlTextWriter writer) {
			if (!this.Height.IsEmpty) {
				writer.Write(" height=\"") ;
				writer.Write(this.Height) ;
				writer.Write("\"") ;
			}
		}


		private void RenderPercentHeight(HtmlTextWriter writer) {
			if (!this.Height.IsEmpty) {
				if (this.Height.Type == UnitType.Percentage) {
					// The percentage height is written only while the box can show its body in
					// full: when it is non-collapsible, has no head, or is open. KHeight carries
					// the percentage even while the box is closed, whenever it is collapsible and
					// has a head.
					if ( (this.Type == CollapseType.NonCollapsible) || (!this.foundHead) || (this.Internal_CurrentlyMaximized)) {
						writer.Write(" height=\"") ;
						writer.Write(this.Height) ;
						writer.Write("\"") ;
					}
					if ((this.Type != CollapseType.NonCollapsible) && (this.foundHead)) {
						writer.Write(" KHeight=\"") ;
						writer.Write(this.Height) ;
						writer.Write("\"") ;
					}
				}
			}
		}


		private void RenderHidden(HtmlTextWriter writer) {
			if (this.Hidden) {
				writer.Write(" style=\"display:none;\"") ;
			}
		}


		private void RenderScrollStart(HtmlTextWriter writer, string BoxCSSClass, string PaddingStyle) {
			DynamicResizing.RenderScrollStart( this, this.ClientID, writer, BoxCSSClass, PaddingStyle, (this.BackgroundTransparency == BackgroundTransparencyType.Transparent)) ;
		}


		private void RenderScrollEnd(HtmlTextWriter writer) {
			DynamicResizing.RenderScrollEnd(this, writer) ;
		}


		private void RenderScrollAdjustmentJavascript(HtmlTextWriter writer) {
			DynamicResizing.RenderScrollAdjustmentJavascript(this, this.ClientID, writer) ;
		}


		private void RenderShadowAdjustmentJavascript(HtmlTextWriter writer) {
			if (this.InternalSettings_BoundBoxShadow && this.foundHead) DynamicResizing.RenderShadowAdjustmentJavascript(this, this.ClientID, writer) ;
		}


		public void RenderMaximizedDisplay(HtmlTextWriter writer) {
			// Rows only collapse when all three conditions hold: the box is collapsible, has a
			// visible head and is currently closed.
			if ((this.Type != CollapseType.NonCollapsible) && (this.foundHead) && (!this.Internal_CurrentlyMaximized)) {
				writer.Write(" style=\"display:none;\"") ;
			}
		}


		private void RenderAllBoxed(HtmlTextWriter writer) {


			// This flag also becomes true when the shadow row is written. When true, the body gets
			// 0 top padding instead of 5px, because another row already sits above it.
			bool BothHeadAndSubHead = false ;


			writer.Write("\r\n\t<table") ;
			RenderUtils.RenderIdentity(writer,this,this.GetRightsGranted,this.GetVisibilityGranted) ;
			RenderHidden(writer) ;
			RenderWidth(writer) ;
			RenderPercentHeight(writer) ;
			writer.Write(" cellspacing=\"0\" cellpadding=\"0\">") ;
			writer.Write("<tr><td style=\"width:100%;\"><table cellspacing=\"0\" cellpadding=\"0\" style=\"width:100%;\">") ;
			if (foundHead) {
				writer.Write("\r\n\t<tr>\r\n\t\t<td class=\"BB_Head_TL\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Head_TC\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Head_TR\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>") ;
				writer.Write("\r\n\t<tr>\r\n\t\t<td class=\"BB_Head_ML\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Head_Bg\">\r\n") ;
				RenderHeadChild(writer) ;
				writer.Write("\r\n\t\t</td>\r\n\t\t<td class=\"BB_Head_MR\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>\r\n") ;
				if (foundSubHead) {
					BothHeadAndSubHead = true ;
					// With MinimizeSubHead, the sub-head row gets the _SUB id and collapses
					// together with the body. Otherwise it stays visible when the box is closed.
					if (((BoundBox_SubHead)Controls[indexSubHead]).MinimizeSubHead) {
						writer.Write("\r\n\t<tr") ;
						RenderUtils.RenderId(writer,this,"_SUB") ;
						RenderMaximizedDisplay(writer) ;
						writer.Write(">") ;
					} else {
						writer.Write("\r\n\t<tr>") ;
					}
					writer.Write("\r\n\t\t<td class=\"BB_Head_ML\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>") ;
					// The sub-head indent is 17px for collapsible boxes and 3px for
					// non-collapsible ones.
					if (this.Type == CollapseType.NonCollapsible) writer.Write("\r\n\t\t<td class=\"BB_Head_Bg\" style=\"padding-left:3px;\">") ; else writer.Write("\r\n\t\t<td class=\"BB_Head_Bg\" style=\"padding-left:17px;\">") ;
					RenderSubHeadChild(writer) ;
					writer.Write("</td>\r\n\t\t<td class=\"BB_Head_MR\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>\r\n") ;
				}
				writer.Write("\r\n\t<tr>\r\n\t\t<td class=\"BB_Head_BL\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Head_BC\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Head_BR\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>" );
				writer.Write("</table></td></tr>") ;

				// The shadow row is written only for AllBoxed and AllBoxedForGrid, never for the
				// NoShadow variants, and only when the shadow setting is on.
				if (this.InternalSettings_BoundBoxShadow && ( (this.BoxType == BoxSurroundType.AllBoxed) || (this.BoxType == BoxSurroundType.AllBoxedForGrid) ) ) {
					writer.Write("\r\n\t<tr") ;
					RenderUtils.RenderId(writer,this,"_T") ;
					RenderMaximizedDisplay(writer) ;
					writer.Write(">\r\n\t\t<td colspan=\"3\" class=\"") ;
					writer.Write((this.BoxType == BoxSurroundType.AllBoxed) ? "BB_Body_Slice" : "BB_Grid_Body_Slice") ;
					writer.Write("\"");
					RenderUtils.RenderId(writer,this,"_shadow_td") ;
					writer.Write("><img") ;
					RenderUtils.RenderId(writer,this,"_shadow") ;
					writer.Write(" alt=\"\" src=\"") ;
					writer.Write(this.Internal_ImagePath);
					writer.Write((this.BoxType == BoxSurroundType.AllBoxed) ? "BoundBox_Shadow.png\"" : "BoundBox_Shadow_Grid.png\"");
					writer.Write(" width=\"1px\" height=\"10px\" style=\"visibility:hidden;\"/></td>\r\n\t</tr>");
					BothHeadAndSubHead = true ;
				}

			} else {
				// A headless box uses BB_BodyNoHead classes for AllBoxed and AllBoxedNoShadow, and
				// BB_GridBodyNoHead classes for the two grid types.
				if ((this.BoxType == BoxSurroundType.AllBoxed) || (this.BoxType == BoxSurroundType.AllBoxedNoShadow) ) {
					writer.Write("\r\n\t<tr") ;
					RenderUtils.RenderId(writer,this,"_T") ;
					RenderMaximizedDisplay(writer) ;
					writer.Write(">\r\n\t\t<td class=\"BB_BodyNoHead_TL\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_BodyNoHead_TC\""); 
					writer.Write("><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_BodyNoHead_TR\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>") ;
				} else {
					writer.Write("\r\n\t<tr") ;
					RenderUtils.RenderId(writer,this,"_T") ;
					RenderMaximizedDisplay(writer) ;
					writer.Write(">\r\n\t\t<td class=\"BB_GridBodyNoHead_TL\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_GridBodyNoHead_TC\""); 
					writer.Write("><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_GridBodyNoHead_TR\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>") ;
				}
				writer.Write("</table></td></tr>") ;
			}
			writer.Write("\r\n\t<tr") ;
			RenderUtils.RenderId(writer,this,"_M") ;
			RenderMaximizedDisplay(writer) ;
			writer.Write(">\r\n") ;

			if (BothHeadAndSubHead) RenderScrollStart(writer, ((this.BoxType == BoxSurroundType.AllBoxed) || (this.BoxType == BoxSurroundType.AllBoxedNoShadow))? "BB_Body" : "BB_Grid_Body", this.PaddingEnabled ? "padding:0px 10px 5px 10px;" : "padding:0 0 0 0;") ;
			else RenderScrollStart(writer, ((this.BoxType == BoxSurroundType.AllBoxed) || (this.BoxType == BoxSurroundType.AllBoxedNoShadow)) ? "BB_Body" : "BB_Grid_Body", this.PaddingEnabled ? "padding:5px 10px 5px 10px;" : "padding:0 0 0 0;") ;
			RenderBodyChild(writer) ;
			RenderScrollEnd(writer) ;
			writer.Write("\r\n\t</tr>") ;

			RenderFootChild(writer) ;

			RenderBottomSpacer(writer) ;
			writer.Write("\r\n\t</table>\r\n") ;

			// The shadow images are preloaded only when IncludePreloadImages returns true for the
			// "BoundBoxShadow" key. Both images are written, whichever one this box uses.
			if (this.InternalSettings_BoundBoxShadow && ( (this.BoxType == BoxSurroundType.AllBoxed) || (this.BoxType == BoxSurroundType.AllBoxedForGrid) ) 
				&& ScriptRegistration.IncludePreloadImages(this, "BoundBoxShadow") ) {
				if (this.Internal_DisplayPreloadedImages) writer.Write("<div>") ; else  writer.Write("<div style=\"display:none;\">") ;
				writer.Write("<img alt=\"\" src=\"") ;
				writer.Write(this.Internal_ImagePath);
				writer.Write("BoundBox_Shadow.png\"/>");
				writer.Write("<img alt=\"\" src=\"") ;
				writer.Write(this.Internal_ImagePath);
				writer.Write("BoundBox_Shadow_Grid.png\"/>");
				writer.Write("</div>") ;
			}

			RenderScrollAdjustmentJavascript(writer) ;

			// The shadow script is limited to the two shadowed types, and
			// RenderShadowAdjustmentJavascript also requires the shadow setting and a head.
			if ((this.BoxType == BoxSurroundType.AllBoxed) || (this.BoxType == BoxSurroundType.AllBoxedForGrid)) {
				RenderShadowAdjustmentJavascript(writer) ;
			}

		}


		private void RenderUnderlineOnly(HtmlTextWriter writer) {


			writer.Write("\r\n\t<table") ;
			RenderUtils.RenderIdentity(writer,this,this.GetRightsGranted,this.GetVisibilityGranted) ;
			RenderHidden(writer) ;
			RenderWidth(writer) ;
			RenderPercentHeight(writer) ;
			writer.Write(" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">") ;
			if (foundHead) {
				writer.Write("\r\n\t<tr>\r\n\t\t<td class=\"BB_Under_TL\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Under_TC\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Under_TR\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>") ;
				writer.Write("\r\n\t<tr>\r\n\t\t<td class=\"BB_Under_ML\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Under_Bg\" nowrap>\r\n") ;
				RenderHeadChild(writer) ;
				writer.Write("\r\n\t\t</td>\r\n\t\t<td class=\"BB_Under_MR\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>\r\n") ;
				if (foundSubHead) {
					if (((BoundBox_SubHead)Controls[indexSubHead]).MinimizeSubHead) {
						writer.Write("\r\n\t<tr") ;
						RenderUtils.RenderId(writer,this,"_SUB") ;
						RenderMaximizedDisplay(writer) ;
						writer.Write(">") ;
					} else {
						writer.Write("\r\n\t<tr>") ;
					}
					writer.Write("\r\n\t\t<td class=\"BB_Under_ML\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>") ;
					if (this.Type == CollapseType.NonCollapsible) writer.Write("\r\n\t\t<td class=\"BB_Under_Bg\" style=\"padding-left:4px;\">") ; else writer.Write("\r\n\t\t<td class=\"BB_Under_Bg\" style=\"padding-left:17px;\">") ;
					RenderSubHeadChild(writer) ;
					writer.Write("</td>\r\n\t\t<td class=\"BB_Under_MR\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>\r\n") ;
				}

				if (this.BoxType == BoxSurroundType.UnderlineOnly) {
					writer.Write("\r\n\t<tr") ;
					// The underline row gets the _HB id, and collapses on close, only when the
					// hide-underline setting is on; otherwise it always shows.
					if (this.InternalSettings_BoundBoxHideUnderlineOnClose) {
						RenderUtils.RenderId(writer,this,"_HB") ;
						RenderMaximizedDisplay(writer) ;
					}
					writer.Write(">\r\n\t\t<td class=\"BB_Under_ML\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t\t<td class=\"BB_Under_Line\" style=\"padding:0 0 0 5px;\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"1px\" height=\"1px\"/></td>\r\n\t\t<td class=\"BB_Under_MR\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t</tr>") ;
				} else {
					writer.Write("\r\n\t<tr>\r\n\t\t<td class=\"BB_Under_ML\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t\t<td class=\"BB_Under_Bg\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"1px\" height=\"1px\"/></td>\r\n\t\t<td class=\"BB_Under_MR\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t</tr>") ;
				}

				writer.Write("\r\n\t<tr") ;
				RenderUtils.RenderId(writer,this,"_T") ;
				RenderMaximizedDisplay(writer) ;
				writer.Write(">\r\n\t\t<td class=\"BB_Under_ML\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Under_Bg\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Under_MR\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>") ;
			} else {
				writer.Write("\r\n\t<tr") ;
				RenderUtils.RenderId(writer,this,"_T") ;
				RenderMaximizedDisplay(writer) ;
				writer.Write(">\r\n\t\t<td class=\"BB_Under_TL\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Under_TC\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Under_TR\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>") ;
			}
			writer.Write("\r\n\t<tr") ;
			RenderUtils.RenderId(writer,this,"_M") ;
			RenderMaximizedDisplay(writer) ;
			writer.Write(">\r\n\t\t<td class=\"BB_Under_ML\"><img alt=\"\" src=\"") ;
			writer.Write(this.Internal_CommonImagePath) ;
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n") ;
			RenderScrollStart(writer, "BB_Under_Bg", this.PaddingEnabled ? "padding:0 5px 0 5px;" : "padding:0 0 0 0;") ;
			RenderBodyChild(writer) ;
			RenderScrollEnd(writer) ;
			writer.Write("\r\n\t\t<td class=\"BB_Under_MR\"><img alt=\"\" src=\"") ;
			writer.Write(this.Internal_CommonImagePath) ;
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>") ;
			writer.Write("\r\n\t<tr") ;
			RenderUtils.RenderId(writer,this,"_B") ;
			RenderMaximizedDisplay(writer) ;
			writer.Write(">\r\n\t\t<td class=\"BB_Under_BL\"><img alt=\"\" src=\"") ;
			writer.Write(this.Internal_CommonImagePath) ;
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Under_BC\"><img alt=\"\" src=\"") ;
			writer.Write(this.Internal_CommonImagePath) ;
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Under_BR\"><img alt=\"\" src=\"") ;
			writer.Write(this.Internal_CommonImagePath) ;
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>\r\n") ;
			RenderFootChild(writer) ;
			RenderBottomSpacer(writer) ;
			writer.Write("\r\n\t</table>\r\n") ;

			RenderScrollAdjustmentJavascript(writer) ;

		}


		private void RenderUnderlineForGrid(HtmlTextWriter writer) {


			writer.Write("\r\n\t<table") ;
			RenderUtils.RenderIdentity(writer,this,this.GetRightsGranted,this.GetVisibilityGranted) ;
			RenderHidden(writer) ;
			RenderWidth(writer) ;
			RenderPercentHeight(writer) ;
			writer.Write(" cellspacing=\"0\" cellpadding=\"0\">") ;
			writer.Write("<tr><td style=\"width:100%;\"><table cellspacing=\"0\" cellpadding=\"0\" style=\"width:100%;\">") ;
			if (foundHead) {
				writer.Write("\r\n\t<tr>\r\n\t\t<td class=\"BB_UnderGrid_Head_TL\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_UnderGrid_Head_TC\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_UnderGrid_Head_TR\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>") ;
				writer.Write("\r\n\t<tr>\r\n\t\t<td class=\"BB_UnderGrid_Head_ML\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_UnderGrid_Head_Bg\">\r\n") ;
				RenderHeadChild(writer) ;
				writer.Write("\r\n\t\t</td>\r\n\t\t<td class=\"BB_UnderGrid_Head_MR\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>\r\n") ;
				if (foundSubHead) {
					if (((BoundBox_SubHead)Controls[indexSubHead]).MinimizeSubHead) {
						writer.Write("\r\n\t<tr") ;
						RenderUtils.RenderId(writer,this,"_SUB") ;
						RenderMaximizedDisplay(writer) ;
						writer.Write(">") ;
					} else {
						writer.Write("\r\n\t<tr>") ;
					}
					writer.Write("\r\n\t\t<td class=\"BB_UnderGrid_Head_ML\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>") ;
					if (this.Type == CollapseType.NonCollapsible) writer.Write("\r\n\t\t<td class=\"BB_UnderGrid_Head_Bg\" style=\"padding-left:4px;\">") ; else writer.Write("\r\n\t\t<td class=\"BB_UnderGrid_Head_Bg\" style=\"padding-left:17px;\">") ;
					RenderSubHeadChild(writer) ;
					writer.Write("</td>\r\n\t\t<td class=\"BB_UnderGrid_Head_MR\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>\r\n") ;
				}

				if (this.BoxType == BoxSurroundType.UnderlineOnlyForGrid) {
					writer.Write("\r\n\t<tr") ;
					if (this.InternalSettings_BoundBoxHideUnderlineOnClose) {
						RenderUtils.RenderId(writer,this,"_HB") ;
						RenderMaximizedDisplay(writer) ;
					}
					writer.Write(">\r\n\t\t<td class=\"BB_UnderGrid_Head_ML\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t\t<td class=\"BB_UnderGrid_Line\" style=\"padding:0 0 0 5px;\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"1px\" height=\"1px\"/></td>\r\n\t\t<td class=\"BB_UnderGrid_Head_MR\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t</tr>") ;
				} else {
					writer.Write("\r\n\t<tr>\r\n\t\t<td class=\"BB_UnderGrid_Head_ML\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t\t<td class=\"BB_UnderGrid_Head_Bg\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"1px\" height=\"1px\"/></td>\r\n\t\t<td class=\"BB_UnderGrid_Head_MR\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t</tr>") ;
				}
			} else {
				writer.Write("\r\n\t<tr") ;
				RenderUtils.RenderId(writer,this,"_T") ;
				RenderMaximizedDisplay(writer) ;
				writer.Write(">\r\n\t\t<td class=\"BB_GridBodyNoHead_TL\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_GridBodyNoHead_TC\""); 
				writer.Write("><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_GridBodyNoHead_TR\"><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>") ;
			}
			writer.Write("</table></td></tr>") ;

			writer.Write("\r\n\t<tr") ;
			RenderUtils.RenderId(writer,this,"_M") ;
			RenderMaximizedDisplay(writer) ;
			writer.Write(">\r\n") ;
			RenderScrollStart(writer, "BB_Grid_Body_Under", this.PaddingEnabled ? "padding:0px 10px 5px 10px;" : "padding:0 0 0 0;") ;
			RenderBodyChild(writer) ;
			RenderScrollEnd(writer) ;
			writer.Write("\r\n\t</tr>") ;

			RenderFootChild(writer) ;

			RenderBottomSpacer(writer) ;
			writer.Write("\r\n\t</table>\r\n") ;

			RenderScrollAdjustmentJavascript(writer) ;

		}


		private void RenderSimpleBoxClass(HtmlTextWriter writer, string s) {
			// Only the two Simple types get a class attribute; other types render bare cells here.
			if ((this.BoxType == BoxSurroundType.SimpleFloat)  || (this.BoxType == BoxSurroundType.SimpleStretch)) {
				writer.Write(" class=\"");
				if (this.BoxType == BoxSurroundType.SimpleFloat) writer.Write("BB_SimpleFloat_") ; else if (this.BoxType == BoxSurroundType.SimpleStretch) writer.Write("BB_SimpleStretch_");
				writer.Write(s);
				writer.Write("\"");
			}
		}



		private void RenderSimpleOrNone(HtmlTextWriter writer) {


			writer.Write("\r\n\t<table") ;
			RenderUtils.RenderIdentity(writer,this,this.GetRightsGranted,this.GetVisibilityGranted) ;
			RenderHidden(writer) ;
			RenderWidth(writer) ;
			RenderPercentHeight(writer) ;
			writer.Write(" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">") ;
			if (foundHead) {
				writer.Write("\r\n\t<tr>\r\n\t\t<td") ;
				RenderSimpleBoxClass(writer,"Head_T");
				RenderWidth(writer) ;
				writer.Write("><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t</tr>") ;

				writer.Write("\r\n\t<tr>\r\n\t\t<td") ;
				RenderSimpleBoxClass(writer,"Head_M");
				writer.Write(" nowrap>\r\n") ;
				RenderHeadChild(writer) ;
				writer.Write("\r\n\t\t</td>\r\n\t</tr>\r\n") ;

				if (foundSubHead) {
					if (((BoundBox_SubHead)Controls[indexSubHead]).MinimizeSubHead) {
						writer.Write("\r\n\t<tr") ;
						RenderUtils.RenderId(writer,this,"_SUB") ;
						RenderMaximizedDisplay(writer) ;
						writer.Write(">") ;
					} else {
						writer.Write("\r\n\t<tr>") ;
					}
					// Simple types indent the sub-head 22px when collapsible and 9px when not.
					// Other types indent 14px when collapsible and add no style otherwise.
					if ((this.BoxType == BoxSurroundType.SimpleFloat) || (this.BoxType == BoxSurroundType.SimpleStretch)) {
						if (this.Type == CollapseType.NonCollapsible) {
							writer.Write("\r\n\t\t<td") ;
							RenderSimpleBoxClass(writer,"Head_SM");
							writer.Write(" style=\"padding-left:9px;\">") ;
						} else {
							writer.Write("\r\n\t\t<td") ;
							RenderSimpleBoxClass(writer,"Head_SM");
							writer.Write(" style=\"padding-left:22px;\">") ;
						}
					} else { 
						if (this.Type == CollapseType.NonCollapsible) {
							writer.Write("\r\n\t\t<td") ;
							RenderSimpleBoxClass(writer,"Head_SM");
							writer.Write(">") ;
						} else {
							writer.Write("\r\n\t\t<td") ;
							RenderSimpleBoxClass(writer,"Head_SM");
							writer.Write(" style=\"padding-left:14px;\">") ;
						}
					}
					RenderSubHeadChild(writer) ;
					writer.Write("</td>\r\n\t</tr>\r\n") ;
				}

				if ((this.BoxType == BoxSurroundType.SimpleFloat) || (this.BoxType == BoxSurroundType.SimpleStretch)) {
					writer.Write("\r\n\t<tr>\r\n\t\t<td") ;
					RenderSimpleBoxClass(writer,"Head_B");
					writer.Write("><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t</tr>") ;
					writer.Write("\r\n\t<tr") ;
					RenderUtils.RenderId(writer,this,"_T") ;
					RenderMaximizedDisplay(writer) ;
					writer.Write(">\r\n\t\t<td") ;
					RenderSimpleBoxClass(writer,"Body_T");
					writer.Write("><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t</tr>") ;
				} else if ((this.BoxType == BoxSurroundType.UnderlineOnly_NoBg) || (this.BoxType == BoxSurroundType.UnderlineOnly_NoBg_MonoHead)) {
					writer.Write("\r\n\t<tr") ;
					writer.Write(">\r\n\t\t<td class=\"BB_Under_Line\"><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"1px\" height=\"1px\"/></td>\r\n\t</tr>") ;
				}

			} else {
				if ((this.BoxType == BoxSurroundType.SimpleFloat) || (this.BoxType == BoxSurroundType.SimpleStretch)) {
					writer.Write("\r\n\t<tr") ;
					RenderUtils.RenderId(writer,this,"_T") ;
					RenderMaximizedDisplay(writer) ;
					writer.Write(">\r\n\t\t<td") ;
					RenderSimpleBoxClass(writer,"Body_TO");
					writer.Write("><img alt=\"\" src=\"") ;
					writer.Write(this.Internal_CommonImagePath) ;
					writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t</tr>") ;
				}
			}
			writer.Write("\r\n\t<tr") ;
			RenderUtils.RenderId(writer,this,"_M") ;
			RenderMaximizedDisplay(writer) ;
			writer.Write(">\r\n") ;
			// NoBox and the four NoBg types get an empty class. SimpleFloat gets
			// BB_SimpleFloat_Body_M, and every other type, including unknown values sent here by
			// the default case, gets BB_SimpleStretch_Body_M.
			RenderScrollStart(writer, (!((this.BoxType != BoxSurroundType.NoBox) && (this.BoxType != BoxSurroundType.UnderlineOnly_NoBg) && (this.BoxType != BoxSurroundType.UnderlineOnly_NoBg_MonoHead) && (this.BoxType != BoxSurroundType.NoUnderline_NoBg) && (this.BoxType != BoxSurroundType.NoUnderline_NoBg_MonoHead))) ? "" : ((this.BoxType == BoxSurroundType.SimpleFloat) ? "BB_SimpleFloat_Body_M" : "BB_SimpleStretch_Body_M"), this.PaddingEnabled ? "padding:5px 10px 5px 10px;" : "padding:0 0 0 0;") ;
			RenderBodyChild(writer) ;
			RenderScrollEnd(writer) ;
			writer.Write("\r\n\t</tr>") ;

			// NoBox renders no bottom edge row and no bottom spacer.
			if (this.BoxType != BoxSurroundType.NoBox) {
				writer.Write("\r\n\t<tr") ;
				RenderUtils.RenderId(writer,this,"_B") ;
				RenderMaximizedDisplay(writer) ;
				writer.Write(">\r\n\t\t<td");
				RenderSimpleBoxClass(writer,"Body_B");
				writer.Write("><img alt=\"\" src=\"") ;
				writer.Write(this.Internal_CommonImagePath) ;
				writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t</tr>\r\n") ;
			}

			RenderFootChild(writer) ;

			if (this.BoxType != BoxSurroundType.NoBox) RenderBottomSpacer(writer) ;
			writer.Write("\r\n\t</table>\r\n") ;

			RenderScrollAdjustmentJavascript(writer) ;

		}



		#endregion


	}


}
