using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Obrefen.Gardetra.WidgetsServerControls {
	/// <summary>
	/// ParseChildren(false) makes nested markup into child controls. Render writes those controls
	/// as the tab's content panel.
	/// </summary>
	[DefaultProperty("Text"), ToolboxData("<{0}:TabNav_SubTab runat=server></{0}:TabNav_SubTab>"), ParseChildren(false)]
	[ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.TabNav_SubTab.bmp")]
	public class TabNav_SubTab : WidgetWithSkin_TextButtonSelectable, IWidgetSelectByJavaScript, IWidgetEnableByJavaScript, IWidgetTextChangeByJavaScript, IWidgetHideByJavaScript, IWidgetReadonlyByJavaScript, IWidgetToolTipByJavaScript, IWidgetImageByJavaScript, ISelectIconSet {
		/// <summary>
		/// This caches the mark as "true" or "false". Null means it has not been resolved yet in
		/// this request.
		/// </summary>
		private String tabMark;
		public HtmlInputHidden _tabMarkedTextBox;

        internal bool Internal_SelectedInHtml = false;

		// Constructors
		public TabNav_SubTab() {
		}
		public TabNav_SubTab(string text) {
			this.Text = text;
		}
		public TabNav_SubTab(string text, string navigateUrl) {
			this.Text = text;
			this.Action = ButtonAction.URL;
			this.NavigateUrl = navigateUrl;
		}
		public TabNav_SubTab(string text, string navigateUrl, string target) {
			this.Text = text;
			this.Action = ButtonAction.URL;
			this.NavigateUrl = navigateUrl;
			this.Target = target;
		}

		[Bindable(true), Category("Behavior"), DefaultValue(ButtonAction.None), Description("Action to Perform. {None, Event, URL, JavaScript, FileDownload, Refresh, PopupLaunch, PopupCloseOk, PopupNoCloseApply, PopupCloseCancel}. The default is None.")]
		public override ButtonAction Action {
			get { Object o = ViewState["Action"]; return (o == null) ? ButtonAction.None : (ButtonAction) o; }
			set { ViewState["Action"] = value; }
		}

		[Bindable(true), Category("Behavior"), DefaultValue(false), Description("Selected or Not. {true, false}.")]
		public override bool Selected {
			get {
				if (Parent == null || Parent.Parent == null)
					return this.Internal_SelectedInHtml;
				// Once the sub-tab sits under a tab and a TabNav, selection lives only in the
				// TabNav. The sub-tab is selected when SelectedSubTabId equals its ClientID.
				return ((TabNav) Parent.Parent).SelectedSubTabId == this.ClientID;
			}
			set {
				// When attached, setting false does nothing. The sub-tab is deselected only when
				// another sub-tab is selected.
				if (Parent == null || Parent.Parent == null) this.Internal_SelectedInHtml = value; else
					if (value) ((TabNav) Parent.Parent).SelectedSubTabId = this.ClientID;
			}
		}

		[Bindable(true), Category("Behavior"), DefaultValue(false), Description("Readonly or Readwrite on Page. {false, true}.")]
		public virtual bool Readonly {
			get { Object o = ViewState["Readonly"]; return (o != null) && (bool) o; }
			// When beforeInit is false, a value set in server code also stops OnLoad from
			// replacing it with the posted "_ro" field.
			set { ViewState["Readonly"] = value; if (!beforeInit) useReadonlyFormValue = false; }
		}
        protected bool useReadonlyFormValue = true;

		[Bindable(true), Category("Behavior"), DefaultValue(false), Description("Repaint the contents when selected {false, true}.")]
		public virtual bool Repaint {
			get { Object o = ViewState["Repaint"]; return (o != null) && (bool) o; }
			// When beforeInit is false, setting this also clears useRepaintFormValue.
			set { ViewState["Repaint"] = value; if (!beforeInit) useRepaintFormValue = false; }
		}
        protected bool useRepaintFormValue = true;

		[Bindable(true), Category("Behavior"), DefaultValue(false), Description("Mark tab with an error icon or specified image. {true, false}")]
		public virtual bool TabMarked {
			// The first read resolves the mark and caches it. The hidden input's value is tried
			// first, then the raw posted field under its Name. Anything other than "true",
			// including null when nothing was posted, counts as unmarked.
			get {
				EnsureChildControls();
				if (tabMark != null) {
					if (tabMark == "true") return true;
					return false;
				} else {
					if ((_tabMarkedTextBox.Value != null) && (_tabMarkedTextBox.Value.Length > 0)) {
						tabMark = _tabMarkedTextBox.Value;
					} else {
						tabMark = DesignerUtils.CurrentRequestFormGet(_tabMarkedTextBox.Name);
					}
					
					if (tabMark != null && tabMark == "true") return true;
					return false;
				}
			}
			set {
				EnsureChildControls();
				// The value is written through to the hidden input so the mark is posted back and
				// survives the round trip.
				if (value) tabMark = "true"; else tabMark = "false";
				_tabMarkedTextBox.Value = tabMark;
			}
		}
		/// <summary>
		/// A selected sub-tab always counts as loaded. Otherwise loading depends on a
		/// TabNav_DynamicLoader whose Type is not None.
		/// </summary>
		public bool TabLoaded {
			get {
				if (Selected) return true;
				bool retainStatusAfterLoad = false;
				bool usesDynamicLoading = false;
				// The search covers exactly three levels below this control, and no deeper. If
				// several loaders match, the last one reached sets retainStatusAfterLoad, because
				// break only leaves the innermost loop.
				if (HasControls())
					for (int c1 = 0; c1 < Controls.Count; c1++)
						if (Controls[c1].HasControls())
							for (int c2 = 0; c2 < Controls[c1].Controls.Count; c2++)
								if (Controls[c1].Controls[c2].HasControls())
									for (int c3 = 0; c3 < Controls[c1].Controls[c2].Controls.Count; c3++)
										if (Controls[c1].Controls[c2].Controls[c3] is TabNav_DynamicLoader && ((TabNav_DynamicLoader) Controls[c1].Controls[c2].Controls[c3]).Type != DynamicLoaderType.None) {
											usesDynamicLoading = true;
											retainStatusAfterLoad = ((TabNav_DynamicLoader) Controls[c1].Controls[c2].Controls[c3]).RemainVisibleAfterPostback;
											break;
										}

				// Without a dynamic loader, the content is always rendered, so it counts as
				// loaded.
				if (!usesDynamicLoading) return true;

				// The posted "_tabLoaded" field is trusted only in an async postback, or in a full
				// postback when the loader keeps its status. A first request always yields false
				// here.
				if (AjaxChecks.IsInAsyncPostBack(this) || (Page.IsPostBack && retainStatusAfterLoad)) {
					// Have been loaded previously so thusly have the form value
					String s = DesignerUtils.CurrentRequestFormGet(ClientID + "_tabLoaded");
					if (s != null && s == "true") return true;
				}

				return false;
			}
		}

		[Bindable(true), Category("Appearance"), DefaultValue(""), Description("Image, including Path.")]
		public virtual string Image {
			get { string s = (string) ViewState["Image"]; return ((s == null) ? String.Empty : s); }
			set { ViewState["Image"] = value; }
		}

		[Bindable(true), Category("Appearance"), DefaultValue("0px"), Description("Image Width.")]
		public virtual Unit ImageWidth {
			// Width and height are kept in ViewState as strings such as "16px" and parsed back on
			// read. If nothing is stored, the result is Unit.Empty and no width attribute is
			// written.
			get { Object o = ViewState["ImageWidth"]; return ((o == null) ? Unit.Empty : new Unit((string) o)); }
			set { ViewState["ImageWidth"] = value.ToString(); }
		}

		[Bindable(true), Category("Appearance"), DefaultValue("0px"), Description("Image Height.")]
		public virtual Unit ImageHeight {
			get { Object o = ViewState["ImageHeight"]; return ((o == null) ? Unit.Empty : new Unit((string) o)); }
			set { ViewState["ImageHeight"] = value.ToString(); }
		}

		[Bindable(true), Category("Appearance"), DefaultValue(null), Description("Whether Padding is enabled. Default is inherits from TabNav_Tab.")]
		public virtual bool PaddingEnabled {
			get {
				Object o = ViewState["PaddingEnabled"];
				// An unset value inherits from the parent TabNav_Tab. Before the control has a
				// parent, it defaults to true.
				if (Parent == null)
					return (o == null) || (bool) o;
				return (o == null) ? ((TabNav_Tab) Parent).PaddingEnabled : (bool) o;
			}
			set { ViewState["PaddingEnabled"] = value; }
		}

		[Bindable(true), Category("Appearance"), DefaultValue(IconSetType.Original), Description("The Icon Set Used for the Image {original(default), blue, green }")]
		public virtual IconSetType IconSet {
			// An unset value falls back to the shared WidgetWithSkin.Static_IconSet.
			get { object o = ViewState["IconSet"]; return (o == null) ? WidgetWithSkin.Static_IconSet : (IconSetType) o; }
			set { ViewState["IconSet"] = value; }
		}

		/// <summary>
		/// The hidden mark input is added only once. If Controls.Add throws, the flag stays set, so
		/// the call in RenderSubTab tries again.
		/// </summary>
		bool addChildenPending = true;
		private void AddChildren() {
			if (addChildenPending) {
				try {
					this.Controls.Add(_tabMarkedTextBox);
					addChildenPending = false;
				} catch {
					addChildenPending = true;
				}
			}
		}
		protected override void CreateChildControls() {
			base.CreateChildControls();
			_tabMarkedTextBox = new HtmlInputHidden();
			_tabMarkedTextBox.ID = this.ClientID + "_tabMarked";
			AddChildren();
		}

		/// <summary>
		/// The client is told to repaint in three cases. The first is when Repaint is set. The
		/// second is when the TabNav does not scroll. The third is when the content holds controls
		/// that size themselves on display. The method requires the TabNav to implement
		/// IWidgetScrollable.
		/// </summary>
		private bool runRepaint() {
			return Repaint
			       || ((IWidgetScrollable) Parent.Parent).Scrollable == ScrollType.Off
			       || ((IWidgetScrollable) Parent.Parent).Scrollable == ScrollType.Off_withClientEnable
			       || containsItemsThatNeedRepaint(this);
		}
		/// <summary>
		/// This walks the whole subtree depth-first and stops at the first match. A control with no
		/// children yields false.
		/// </summary>
		private bool containsItemsThatNeedRepaint(Control ctl) {
			if (!ctl.HasControls()) return false;
			for (int i = 0; i < ctl.Controls.Count; i++) {
				if (ctl.Controls[i] is SliderContinuous || ctl.Controls[i] is SliderDiscreet) return true;
				if (InternalSettings_BoundBoxShadow && ctl.Controls[i] is BoundBox && (((BoundBox) ctl.Controls[i]).BoxType == BoxSurroundType.AllBoxed || ((BoundBox) ctl.Controls[i]).BoxType == BoxSurroundType.AllBoxedForGrid)) return true;
				if (InternalSettings_BoundBoxShadow && ctl.Controls[i] is LeftNavPanel && (((LeftNavPanel) ctl.Controls[i]).BoxType == BoxSurroundType.AllBoxed || ((LeftNavPanel) ctl.Controls[i]).BoxType == BoxSurroundType.AllBoxedForGrid)) return true;
				// This matches a scrollable child whose height or width is a percentage. Such
				// sizes depend on the panel being visible.
				bool scrollTest = (ctl.Controls[i] is IWidgetScrollable) && ((IWidgetScrollable) ctl.Controls[i]).Scrollable != ScrollType.Off && (
								 (!((IWidgetScrollable) ctl.Controls[i]).Height.IsEmpty && ((IWidgetScrollable) ctl.Controls[i]).Height.Type == UnitType.Percentage) ||
								 (!((IWidgetScrollable) ctl.Controls[i]).Width.IsEmpty && ((IWidgetScrollable) ctl.Controls[i]).Width.Type == UnitType.Percentage));
				if (scrollTest) {
					return true;
				}
				if (containsItemsThatNeedRepaint(ctl.Controls[i])) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The output is wrapped in braces so it can be dropped in as one statement. It shows the
		/// "_CNG" mark span, sets the hidden value, then marks the parent tab. When the sub-tab is
		/// not Visible, it returns an empty string.
		/// </summary>
		public virtual string JavaScript_setMark_onSubTabAndTab() {
			if (this.Parent == null)
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setMark_onSubTabAndTab() function can be called.");

			StringBuilder sb = new StringBuilder();
			if (Visible) {
				EnsureChildControls();
				sb.Append("{KDisplay('" + this.ClientID + "_CNG');");
				sb.Append("TabMark.Set('" + _tabMarkedTextBox.ClientID + "');");
				sb.Append(((TabNav_Tab) Parent).JavaScript_setMark());
				sb.Append("}");
			}
			return sb.ToString();
		}

		// Called when already a tab_mark is displayed on a sub_tab until there are no tab_marks for any of thier subtabs
		public virtual string JavaScript_clearMark_onSubTab_AndTabIfSubTabsClear() {
			if (this.Parent == null)
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_clearMark_onSubTab_AndTabIfSubTabsClear() function can be called.");

			StringBuilder sb = new StringBuilder();
			if (Visible) {
				EnsureChildControls();
				sb.Append("{KNoDisplay('" + this.ClientID + "_CNG');");
				sb.Append("TabMark.Clear('" + _tabMarkedTextBox.ClientID + "');");
				sb.Append(((TabNav_Tab) Parent).JavaScript_clearMarkIfSubTabsClear());
				sb.Append("}");
			}
			return sb.ToString();
		}
		public virtual string JavaScript_clearMark_onSubTabAndTab() {
			if (this.Parent == null)
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_clearMark_onSubTabAndTab() function can be called.");

			StringBuilder sb = new StringBuilder();
			if (Visible) {
				EnsureChildControls();
				sb.Append("{KNoDisplay('" + this.ClientID + "_CNG');");
				sb.Append("TabMark.Clear('" + _tabMarkedTextBox.ClientID + "');");
				sb.Append(((TabNav_Tab) Parent).JavaScript_clearMark());
				sb.Append("}");
			}
			return sb.ToString();
		}
		/// <summary>
		/// Unlike the _onSubTabAndTab variants, this leaves the parent tab's mark alone and needs
		/// no parent.
		/// </summary>
		public virtual string JavaScript_setMark() {
			StringBuilder sb = new StringBuilder();
			if (Visible) {
				EnsureChildControls();
				sb.Append("{KDisplay('" + this.ClientID + "_CNG');");
				sb.Append("TabMark.Set('" + _tabMarkedTextBox.ClientID + "');");
				sb.Append("}");
			}
			return sb.ToString();
		}
		public virtual string JavaScript_clearMark() {
			StringBuilder sb = new StringBuilder();
			if (Visible) {
				EnsureChildControls();
				sb.Append("{KNoDisplay('" + this.ClientID + "_CNG');");
				sb.Append("TabMark.Clear('" + _tabMarkedTextBox.ClientID + "');");
				sb.Append("}");
			}
			return sb.ToString();
		}
		/// <summary>
		/// This returns an expression, not a statement. It is "false" when the sub-tab is not
		/// Visible, since no field is rendered then.
		/// </summary>
		public virtual string JavaScript_getMark() {
			StringBuilder sb = new StringBuilder();
			if (Visible) {
				EnsureChildControls();
				sb.Append("(TabMark.Get('" + _tabMarkedTextBox.ClientID + "'))");
			} else sb.Append("false");
			return sb.ToString();
		}
		
		public virtual string JavaScript_setClicked() {
			if (this.Parent == null)
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setClicked() function can be called.");

			StringBuilder sb = new StringBuilder();
			if (Visible) {
				EnsureChildControls();
				// The arguments are, in order: TabNav id, tab id, sub-tab id, selected tab id,
				// selected sub-tab id, action, and repaint flag. The selected ids are those the
				// server holds when the string is built.
				sb.Append("DoubleSubTab.Act('"
					+ this.Parent.Parent.ClientID + "','"
					+ this.Parent.ClientID + "','"
					+ this.ClientID + "','"
					+ ((TabNav) this.Parent.Parent).Internal_SelectedTabID + "','"
					+ ((TabNav) this.Parent.Parent).Internal_SelectedSubTabID + "','clicked',"
					+ ((runRepaint()) ? "true" : "null") + ");");
			}
			return sb.ToString();
		}
		public virtual string JavaScript_setSelected() {
			if (this.Parent == null)
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setSelected() function can be called.");

			StringBuilder sb = new StringBuilder();
			if (Visible) {
				EnsureChildControls();
				sb.Append("DoubleSubTab.Act('"
					+ this.Parent.Parent.ClientID + "','"
					+ this.Parent.ClientID + "','"
					+ this.ClientID + "','"
					+ ((TabNav) this.Parent.Parent).Internal_SelectedTabID + "','"
					+ ((TabNav) this.Parent.Parent).Internal_SelectedSubTabID + "','selected',"
					+ ((runRepaint()) ? "true" : "null") + ");");
			}
			return sb.ToString();
		}
		public virtual string JavaScript_setEnabled() {
			if (this.Parent == null)
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setEnabled() function can be called.");

			StringBuilder sb = new StringBuilder();
			if (Visible) {
				EnsureChildControls();
				sb.Append("DoubleSubTab.Act('"
					+ this.Parent.Parent.ClientID + "','"
					+ this.Parent.ClientID + "','"
					+ this.ClientID + "','"
					+ ((TabNav) this.Parent.Parent).Internal_SelectedTabID + "','"
					+ ((TabNav) this.Parent.Parent).Internal_SelectedSubTabID + "','enable');");
			}
			return sb.ToString();
		}
		public virtual string JavaScript_setDisabled() {
			if (this.Parent == null)
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setDisabled() function can be called.");

			StringBuilder sb = new StringBuilder();
			if (Visible) {
				EnsureChildControls();
				sb.Append("DoubleSubTab.Act('"
					+ this.Parent.Parent.ClientID + "','"
					+ this.Parent.ClientID + "','"
					+ this.ClientID + "','"
					+ ((TabNav) this.Parent.Parent).Internal_SelectedTabID + "','"
					+ ((TabNav) this.Parent.Parent).Internal_SelectedSubTabID + "','disable');");
			}
			return sb.ToString();
		}
		public virtual string JavaScript_getEnabled() {
			if (Visible) {
				return "KIsEnabled('" + this.ClientID + "')";
			}
			else return "false";
		}

		public virtual string JavaScript_setHide() {
			if (this.Parent == null)
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setHide() function can be called.");

			// An empty string is returned when the sub-tab is not Visible. No element exists for
			// it on the client then.
			if (Visible){
				EnsureChildControls();
				return "DoubleSubTab.Act('"
					+ this.Parent.Parent.ClientID + "','"
					+ this.Parent.ClientID + "','"
					+ this.ClientID + "','"
					+ ((TabNav) this.Parent.Parent).Internal_SelectedTabID + "','"
					+ ((TabNav) this.Parent.Parent).Internal_SelectedSubTabID + "','hide');";
			}
			return "";
		}
		public virtual string JavaScript_setShow() {
			if (this.Parent == null)
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setShow() function can be called.");

			if (Visible){
				EnsureChildControls();
				return "DoubleSubTab.Act('"
					+ this.Parent.Parent.ClientID + "','"
					+ this.Parent.ClientID + "','"
					+ this.ClientID + "','"
					+ ((TabNav) this.Parent.Parent).Internal_SelectedTabID + "','"
					+ ((TabNav) this.Parent.Parent).Internal_SelectedSubTabID + "','show');";
			}
			return "";
		}

		public virtual string JavaScript_setReadonly() {
			if (this.Parent == null)
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setReadonly() function can be called.");

			if (Visible) {
				EnsureChildControls();
				return "DoubleSubTab.Act('"
					+ this.Parent.Parent.ClientID + "','"
					+ this.Parent.ClientID + "','"
					+ this.ClientID + "','"
					+ ((TabNav) this.Parent.Parent).Internal_SelectedTabID + "','"
					+ ((TabNav) this.Parent.Parent).Internal_SelectedSubTabID + "','ro');";
			}
			return "";
		}
		public virtual string JavaScript_setReadwrite() {
			if (this.Parent == null)
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setReadwrite() function can be called.");

			if (Visible) {
				EnsureChildControls();
				return "DoubleSubTab.Act('"
					+ this.Parent.Parent.ClientID + "','"
					+ this.Parent.ClientID + "','"
					+ this.ClientID + "','"
					+ ((TabNav) this.Parent.Parent).Internal_SelectedTabID + "','"
					+ ((TabNav) this.Parent.Parent).Internal_SelectedSubTabID + "','rw');";
			}
			return "";
		}

		public virtual string JavaScript_setText(string s) {
			if (Visible) {
				// The text is translated and encoded on the server before it goes inside the
				// single-quoted literal.
				string translation = TranslateText.getEncodedTranslation(this, s);
				return "DoubleSubTab.Text('" + this.ClientID + "','" + translation + "');";
			}
			return "";
		}
		public virtual string JavaScript_setTextFromJavascriptVariable(string varName) {
			// varName is inserted as a raw script expression, not as a quoted literal.
			if (Visible) return "DoubleSubTab.Text('" + this.ClientID + "'," + varName + ");";
			return "";
		}
		public virtual string JavaScript_getText() {
			if (Visible) return "DoubleSubTab.GetText('" + this.ClientID + "')";
			return "''";
		}

		public string JavaScript_setToolTip(string s) {
			if (Visible) {
				string translation = TranslateText.getTooltipTranslation(this, s);
				return "ToolTip.ChangeToolTip('" + this.ClientID + "','" + translation + "');";
			}
			return "";
		}
		public string JavaScript_setToolTipFromJavascriptVariable(string varName) {
			if (Visible) return "ToolTip.ChangeToolTip('" + this.ClientID + "'," + varName + ");";
			return "";
		}

		public string JavaScript_setImage(string s) {
			if (Visible) {
				string translation = PathUtils.GetTildaPath(s);
				return "ImageUtility.ChangeImage('" + this.ClientID + "','" + translation + "');";
			}
			return "";
		}
		public string JavaScript_setImageFromJavascriptVariable(string varName) {
			if (Visible) return "ImageUtility.ChangeImage('" + this.ClientID + "'," + varName + ");";
			return "";
		}

		/// <summary>
		/// On postback, hidden fields carry changes made on the client back into ViewState. A flag
		/// cleared by a server-side setter after init keeps that value instead.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			if (Page.IsPostBack) {
				if (this != null && useHiddenFormValue) {
					String s = DesignerUtils.CurrentRequestFormGet(ClientID + "_hidden");
					if (s != null) {
						// Values other than "true" or "false" leave ViewState unchanged, but they
						// still clear the flag.
						if (s == "true") this.ViewState["Hidden"] = true; else if (s == "false") this.ViewState["Hidden"] = false;
						if (!beforeInit) useHiddenFormValue = false;
					}
				}
				if (this != null && useEnabledFormValue) {
					String s = DesignerUtils.CurrentRequestFormGet(ClientID + "_enabled");
					if (s != null) {
						if (s == "true") this.ViewState["Enabled"] = true; else if (s == "false") this.ViewState["Enabled"] = false;
						if (!beforeInit) useEnabledFormValue = false;
					}
				}
				if (this != null && useReadonlyFormValue) {
					String s = DesignerUtils.CurrentRequestFormGet(ClientID + "_ro");
					if (s != null) {
						if (s == "true") this.ViewState["Readonly"] = true; else if (s == "false") this.ViewState["Readonly"] = false;
						if (!beforeInit) useReadonlyFormValue = false;
					}
				}
				if (this != null && useTextFormValue) {
					String s = DesignerUtils.CurrentRequestFormGet(ClientID + "_textset");
					if (s != null) {
						// Any posted value replaces Text, including an empty one.
						this.ViewState["Text"] = s;
						if (!beforeInit) useTextFormValue = false;
					}
				}
			}
		}

		/// <summary>
		/// The order matters here. The parent check runs first. The hidden input is then added if
		/// that failed earlier, and its value is synced before it is rendered in the tab bar row.
		/// </summary>
		public virtual void RenderSubTab(HtmlTextWriter writer) {
			CheckParentsAndChildren();
			EnsureChildControls();
			AddChildren();
			// Reading resolves the mark from the posted form. Writing it back stores a normalized
			// "true" or "false" in the hidden input.
			Boolean mArk = TabMarked;
			TabMarked = mArk;
			_tabMarkedTextBox.RenderControl(writer);

			RenderTabSubItem(writer);
		}

		internal void Internal_RenderLoaded(HtmlTextWriter writer) {
			// TabLoaded reads this field on the next request. Because it is "true" once loaded or
			// selected, the state persists across postbacks.
			writer.Write("<input type=\"hidden\" name=\"" + ClientID + "_tabLoaded\" id=\"" + ClientID + "_tabLoaded\" value=\"" + ((TabLoaded || Selected) ? "true" : "false") + "\"/>");
		}

		private void CheckParentsAndChildren() {
			if (!(Parent is TabNav_Tab))
				throw new ApplicationException("TabNav_SubTab (" + this.ClientID + ") must have TabNav parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}

		private void RenderClass(HtmlTextWriter writer, string s) {
			// The prefix depends on the TabNav type. For example, "Sub_Nor" in a Standard TabNav
			// gives class="TabNav_S_Sub_Nor".
			if (((TabNav) this.Parent.Parent).Type == TabNavType.Standard)
				writer.Write(" class=\"TabNav_S_");
			else
				writer.Write(" class=\"TabNav_P_");

			writer.Write(s + "\"");
		}

		private void RenderImageWidth(HtmlTextWriter writer) {
			if (!ImageWidth.IsEmpty) {
				writer.Write(" width=\"" + ImageWidth + "\"");
			}
		}
		private void RenderImageHeight(HtmlTextWriter writer) {
			if (!ImageHeight.IsEmpty) {
				writer.Write(" height=\"" + ImageHeight + "\"");
			}
		}
		private void RenderMarkImageWidth(HtmlTextWriter writer) {
			if (!((TabNav) this.Parent.Parent).MarkImageWidth.IsEmpty) {
				writer.Write(" width=\"" + ((TabNav) this.Parent.Parent).MarkImageWidth + "\"");
			}
		}
		private void RenderMarkImageHeight(HtmlTextWriter writer) {
			if (((TabNav) this.Parent.Parent).MarkImage != null && ((TabNav) this.Parent.Parent).MarkImage.Length > 0
				&& !((TabNav) this.Parent.Parent).MarkImageHeight.IsEmpty) {
				writer.Write(" height=\"" + ((TabNav) this.Parent.Parent).MarkImageHeight + "\"");
			}
		}

		private void RenderTabLabel(HtmlTextWriter writer) {
			if (Image != null && Image.Length > 0 && !Internal_HideImagesOnTabs) {
				writer.Write("<img");
				RenderUtils.RenderId(writer, (Control)this, "_IMG");
				writer.Write(" alt=\"\" src=\"" + PathUtils.GetTildaPath(Image) + "\"");
				RenderImageWidth(writer);
				RenderImageHeight(writer);
				writer.Write(" border=\"0\" align=\"absmiddle\"/>&nbsp;");
			}
			writer.Write("<span");
			RenderUtils.RenderId(writer, (Control)this, "_TXT");
			writer.Write(">");
			RenderText(writer);
			writer.Write("</span>");
			// The "_CNG" span is always written and only hidden when unmarked. This lets
			// client-side set and clear calls toggle it.
			if (TabMarked) {
				writer.Write("<span");
				RenderUtils.RenderId(writer, (Control)this, "_CNG");
				writer.Write(">");
			} else {
				writer.Write("<span");
				RenderUtils.RenderId(writer, (Control)this, "_CNG");
				writer.Write(" style=\"display:none;\">");
			}
			// A MarkImage on the TabNav replaces the default fault icon.
			if (((TabNav) this.Parent.Parent).MarkImage != null && ((TabNav) this.Parent.Parent).MarkImage.Length > 0) {
				writer.Write("&nbsp;<img alt=\"\" src=\"" + PathUtils.GetTildaPath(((TabNav) this.Parent.Parent).MarkImage) + "\"");
				RenderMarkImageWidth(writer);
				RenderMarkImageHeight(writer);
				writer.Write(" border=\"0\" align=\"absmiddle\"/>");
			} else {
				writer.Write("&nbsp;<img");
				Icons.RenderIcon(writer, (Control)this, ButtonTypeIconImage.Fault, Icons.State.Enabled, Icons.Pixels.px16, Icons.Matte.Light, this.IconSet);
				writer.Write("/>");
			}
			writer.Write("</span>");
		}

		private void RenderTabSubItem(HtmlTextWriter writer) {
			if (HtmlComments) writer.Write("\r\n\t\t<!-- Sub Item -->");
			writer.Write("\r\n\t\t<td");
			RenderUtils.RenderIdentity(writer, (Control)this, GetRightsGranted, GetVisibilityGranted);
			writer.Write("\r\n            onclick=\"");
			// The onclick attribute is always written. It stays empty unless both rights and
			// visibility are granted.
			if (GetRightsGranted && GetVisibilityGranted) RenderActionWithClickSelect(writer, JavaScript_setClicked());
			// The mouse handlers pass this.id, so they act on the rendered cell itself.
			writer.Write("\"\r\n\t\t\tonmouseover=\"DoubleSubTab.Act('" + this.Parent.Parent.ClientID + "','" + this.Parent.ClientID + "',this.id,'"
				+ ((TabNav) this.Parent.Parent).Internal_SelectedTabID + "','" + ((TabNav) this.Parent.Parent).Internal_SelectedSubTabID + "','over')\"");
			writer.Write("\r\n\t\t\tonmouseout=\"DoubleSubTab.Act('" + this.Parent.Parent.ClientID + "','" + this.Parent.ClientID + "',this.id,'"
				+ ((TabNav) this.Parent.Parent).Internal_SelectedTabID + "','" + ((TabNav) this.Parent.Parent).Internal_SelectedSubTabID + "','out')\"");
			writer.Write("\r\n\t\t\toncontextmenu=\"return ContextMenu.Open(this.id,event);\"\r\n\t\t\t");
			RenderClass(writer, "Sub_Nor");
			writer.Write(" nowrap\r\n            tooltip=");
			RenderTooltip(writer, '"', false, false);
			writer.Write(">");
			RenderTabLabel(writer);
			writer.Write("</td>\r\n");
			if (HtmlComments) writer.Write("\r\n\t\t<!-- Seperator -->");
			writer.Write("\r\n\t\t<td");
			RenderUtils.RenderId(writer, (Control)this, "_sep");
			RenderClass(writer, "Sub_Sep");
			writer.Write("><img alt=\"\" src=\"" + Internal_CommonImagePath + "s.gif\" height=\"21px\" width=\"2px\"/></td>\r\n");
		}

		private void RenderPercentStyleHeight(HtmlTextWriter writer) {
			// Only a percentage height on the TabNav is copied to the body so it can fill the
			// space. Fixed heights are not copied.
			if (!((TabNav) this.Parent.Parent).Height.IsEmpty && ((TabNav) this.Parent.Parent).Height.Type == UnitType.Percentage) {
				writer.Write(" height:" + ((TabNav) this.Parent.Parent).Height + ";");
			}
		}

		protected override void Render(HtmlTextWriter writer) {
			// This writes only the content panel. The label cell comes from RenderSubTab. The
			// panel starts hidden, and the client script shows it.
			if (!Visible) return;
			if (HtmlComments) writer.Write("<!-- Sub Tab Body Start -->");
			writer.Write("<div");
			RenderUtils.RenderId(writer, (Control)this, "_body");
			writer.Write(" style=\"display:none;");
			RenderPercentStyleHeight(writer);
			writer.Write( (PaddingEnabled ? "padding:0 10px 0 10px;" : "") + "\">");

			if (PaddingEnabled) {
				writer.Write("<div style=\"width:5px;height:5px;\"><img alt=\"\" src=\"" + Internal_CommonImagePath + "s.gif\" height=\"5px\" width=\"5px\"/></div>");
			}
			int countControls = this.Controls.Count;
			for (int i = 0; i < countControls; i++) {
				// The hidden mark input is skipped here because RenderSubTab already rendered it.
				// Rendering it twice would post two fields with the same name.
				if (this.Controls[i] == _tabMarkedTextBox) continue;
				this.Controls[i].RenderControl(writer);
			}
			if (PaddingEnabled) {
				writer.Write("<div style=\"width:5px;height:5px;\"><img alt=\"\" src=\"" + Internal_CommonImagePath + "s.gif\" height=\"5px\" width=\"5px\"/></div>");
			}

			writer.Write("</div>");
			if (HtmlComments) writer.Write("<!-- Sub Tab Body End -->");

		}

	}
}
