using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Obrefen.Gardetra.WidgetsServerControls {
	/// <summary>
	/// A first-level tab of a TabNav. Its TabNav_SubTab children are the second-level tabs; the
	/// other children are the tab's content panel. The TabNav writes the tab cell (RenderTab), the
	/// sub-tab row (RenderSubTabs) and the body (Render).
	/// </summary>
	[DefaultProperty("Text"), ToolboxData("<{0}:TabNav_Tab runat=server></{0}:TabNav_Tab>"), ParseChildren(false)]
	[ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.TabNav_Tab.bmp")]
	public class TabNav_Tab : WidgetWithSkin_TextButtonSelectable, IWidgetSelectByJavaScript, IWidgetEnableByJavaScript, IWidgetTextChangeByJavaScript, IWidgetHideByJavaScript, IWidgetReadonlyByJavaScript, IWidgetToolTipByJavaScript, IWidgetImageByJavaScript, ISelectIconSet {
		private String tabMark;
		public HtmlInputHidden _tabMarkedTextBox;

		internal bool Internal_SelectedInHtml = false;

		public TabNav_Tab() {
		}
		public TabNav_Tab(string text) {
			this.Text = text;
		}
		public TabNav_Tab(string text, string navigateUrl) {
			this.Text = text;
			this.Action = ButtonAction.URL;
			this.NavigateUrl = navigateUrl;
		}

		[Bindable(true), Category("Behavior"), DefaultValue(ButtonAction.None)]
		public override ButtonAction Action {
			get { Object o = ViewState["Action"]; return (o == null) ? ButtonAction.None : (ButtonAction) o; }
			set { ViewState["Action"] = value; }
		}

		/// <summary>Selection lives in the TabNav (SelectedTabId) once the tab is attached to it.</summary>
		[Bindable(true), Category("Behavior"), DefaultValue(false)]
		public override bool Selected {
			get {
				if (Parent == null) return this.Internal_SelectedInHtml;
				return ((TabNav) Parent).SelectedTabId == this.ClientID;
			}
			set {
				if (Parent == null) this.Internal_SelectedInHtml = value; else
					if (value) ((TabNav) Parent).SelectedTabId = this.ClientID;
			}
		}

		[Bindable(true), Category("Behavior"), DefaultValue(false)]
		public virtual bool Readonly {
			get { Object o = ViewState["Readonly"]; return (o != null) && (bool) o; }
			set { ViewState["Readonly"] = value; if (!beforeInit) useReadonlyFormValue = false; }
		}
		protected bool useReadonlyFormValue = true;

		[Bindable(true), Category("Behavior"), DefaultValue(false)]
		public virtual bool Repaint {
			get { Object o = ViewState["Repaint"]; return (o != null) && (bool) o; }
			set { ViewState["Repaint"] = value; }
		}

		[Bindable(true), Category("Behavior"), DefaultValue(false), Description("Mark tab with an error icon or specified image. {true, false}")]
		public virtual bool TabMarked {
			get {
				EnsureChildControls();
				if (tabMark == null) {
					if ((_tabMarkedTextBox.Value != null) && (_tabMarkedTextBox.Value.Length > 0)) tabMark = _tabMarkedTextBox.Value;
					else tabMark = DesignerUtils.CurrentRequestFormGet(_tabMarkedTextBox.Name);
				}
				return tabMark != null && tabMark == "true";
			}
			set {
				EnsureChildControls();
				tabMark = value ? "true" : "false";
				_tabMarkedTextBox.Value = tabMark;
			}
		}

		/// <summary>
		/// A selected tab always counts as loaded. Otherwise loading depends on a
		/// TabNav_DynamicLoader (three levels down, in its update panel) whose Type is not None.
		/// </summary>
		public bool TabLoaded {
			get {
				if (Selected) return true;
				bool retainStatusAfterLoad = false;
				bool usesDynamicLoading = false;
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
				if (!usesDynamicLoading) return true;
				if (AjaxChecks.IsInAsyncPostBack(this) || (Page.IsPostBack && retainStatusAfterLoad)) {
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
		[Bindable(true), Category("Appearance"), DefaultValue("0px")]
		public virtual Unit ImageWidth {
			get { Object o = ViewState["ImageWidth"]; return ((o == null) ? Unit.Empty : new Unit((string) o)); }
			set { ViewState["ImageWidth"] = value.ToString(); }
		}
		[Bindable(true), Category("Appearance"), DefaultValue("0px")]
		public virtual Unit ImageHeight {
			get { Object o = ViewState["ImageHeight"]; return ((o == null) ? Unit.Empty : new Unit((string) o)); }
			set { ViewState["ImageHeight"] = value.ToString(); }
		}

		[Bindable(true), Category("Behavior"), DefaultValue(""), Description("ID of the sub-tab selected when the tab is clicked.")]
		public virtual string IdOfSubTabToSelectOnClick {
			get { string s = (string) ViewState["IdOfSubTabToSelectOnClick"]; return ((s == null) ? String.Empty : s); }
			set { ViewState["IdOfSubTabToSelectOnClick"] = value; }
		}

		[Bindable(true), Category("Appearance"), DefaultValue(true), Description("Whether Padding is enabled. Sub-tabs inherit it.")]
		public virtual bool PaddingEnabled {
			get { Object o = ViewState["PaddingEnabled"]; return (o == null) || (bool) o; }
			set { ViewState["PaddingEnabled"] = value; }
		}

		[Bindable(true), Category("Appearance"), DefaultValue(IconSetType.Original)]
		public virtual IconSetType IconSet {
			get { object o = ViewState["IconSet"]; return (o == null) ? WidgetWithSkin.Static_IconSet : (IconSetType) o; }
			set { ViewState["IconSet"] = value; }
		}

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

		private TabNav TabNav { get { return (TabNav) Parent; } }
		private bool HasSubTabs {
			get {
				for (int i = 0; i < Controls.Count; i++) if (Controls[i] is TabNav_SubTab && Controls[i].Visible) return true;
				return false;
			}
		}

		/// <summary>Client call for an action on this tab (SingleTab without, DoubleTab with second-level tabs).</summary>
		private string Act(string action) {
			if (!TabNav.Internal_hasSubTabs)
				return "SingleTab.Act('" + TabNav.ClientID + "','" + this.ClientID + "','" + TabNav.Internal_SelectedTabID + "','" + action + "');";
			return "DoubleTab.Act('" + TabNav.ClientID + "','" + this.ClientID + "','" + TabNav.Internal_SelectedTabID + "','"
				+ TabNav.Internal_SelectedSubTabID + "','" + action + "'," + (Repaint ? "true" : "null") + ","
				+ (TabNav.SmartPreviewSecondLevelTabs ? "true" : "false") + "," + SubTabToSelectOnClick() + ");";
		}
		/// <summary>The sub-tab that a click on this tab selects, as a client argument (null: the client's first one).</summary>
		private string SubTabToSelectOnClick() {
			Control c = IdOfSubTabToSelectOnClick.Length > 0 ? FindControl(IdOfSubTabToSelectOnClick) : null;
			return c is TabNav_SubTab ? "'" + c.ClientID + "'" : "null";
		}
		private string ActIfVisible(string name, string action) {
			if (this.Parent == null)
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before " + name + "() function can be called.");
			if (!Visible) return "";
			EnsureChildControls();
			return Act(action);
		}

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
		/// <summary>Clears the tab's mark only where none of its visible sub-tabs is still marked on the client.</summary>
		public virtual string JavaScript_clearMarkIfSubTabsClear() {
			StringBuilder sb = new StringBuilder();
			if (Visible) {
				EnsureChildControls();
				sb.Append("if(true");
				for (int i = 0; i < Controls.Count; i++) {
					if (Controls[i] is TabNav_SubTab && Controls[i].Visible) sb.Append("&&!" + ((TabNav_SubTab) Controls[i]).JavaScript_getMark());
				}
				sb.Append(")");
				sb.Append(JavaScript_clearMark());
			}
			return sb.ToString();
		}
		public virtual string JavaScript_getMark() {
			if (!Visible) return "false";
			EnsureChildControls();
			return "(TabMark.Get('" + _tabMarkedTextBox.ClientID + "'))";
		}
		public virtual string JavaScript_setClicked() { return ActIfVisible("JavaScript_setClicked", "clicked"); }
		public virtual string JavaScript_setSelected() { return ActIfVisible("JavaScript_setSelected", "selected"); }
		public virtual string JavaScript_setEnabled() { return ActIfVisible("JavaScript_setEnabled", "enable"); }
		public virtual string JavaScript_setDisabled() { return ActIfVisible("JavaScript_setDisabled", "disable"); }
		public virtual string JavaScript_getEnabled() { return Visible ? "KIsEnabled('" + this.ClientID + "')" : "false"; }
		public virtual string JavaScript_setHide() { return ActIfVisible("JavaScript_setHide", "hide"); }
		public virtual string JavaScript_setShow() { return ActIfVisible("JavaScript_setShow", "show"); }
		public virtual string JavaScript_setReadonly() { return ActIfVisible("JavaScript_setReadonly", "ro"); }
		public virtual string JavaScript_setReadwrite() { return ActIfVisible("JavaScript_setReadwrite", "rw"); }

		public virtual string JavaScript_setText(string s) {
			if (Visible) return "DoubleSubTab.Text('" + this.ClientID + "','" + TranslateText.getEncodedTranslation(this, s) + "');";
			return "";
		}
		public virtual string JavaScript_setTextFromJavascriptVariable(string varName) {
			if (Visible) return "DoubleSubTab.Text('" + this.ClientID + "'," + varName + ");";
			return "";
		}
		public virtual string JavaScript_getText() {
			if (Visible) return "DoubleSubTab.GetText('" + this.ClientID + "')";
			return "''";
		}
		public string JavaScript_setToolTip(string s) {
			if (Visible) return "ToolTip.ChangeToolTip('" + this.ClientID + "','" + TranslateText.getTooltipTranslation(this, s) + "');";
			return "";
		}
		public string JavaScript_setToolTipFromJavascriptVariable(string varName) {
			if (Visible) return "ToolTip.ChangeToolTip('" + this.ClientID + "'," + varName + ");";
			return "";
		}
		public string JavaScript_setImage(string s) {
			if (Visible) return "ImageUtility.ChangeImage('" + this.ClientID + "','" + PathUtils.GetTildaPath(s) + "');";
			return "";
		}
		public string JavaScript_setImageFromJavascriptVariable(string varName) {
			if (Visible) return "ImageUtility.ChangeImage('" + this.ClientID + "'," + varName + ");";
			return "";
		}

		/// <summary>On postback the client's changes (hidden, enabled, read-only, text) come back in hidden fields.</summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			if (Page.IsPostBack) {
				if (useHiddenFormValue) {
					String s = DesignerUtils.CurrentRequestFormGet(ClientID + "_hidden");
					if (s != null) {
						if (s == "true") this.ViewState["Hidden"] = true; else if (s == "false") this.ViewState["Hidden"] = false;
						if (!beforeInit) useHiddenFormValue = false;
					}
				}
				if (useEnabledFormValue) {
					String s = DesignerUtils.CurrentRequestFormGet(ClientID + "_enabled");
					if (s != null) {
						if (s == "true") this.ViewState["Enabled"] = true; else if (s == "false") this.ViewState["Enabled"] = false;
						if (!beforeInit) useEnabledFormValue = false;
					}
				}
				if (useReadonlyFormValue) {
					String s = DesignerUtils.CurrentRequestFormGet(ClientID + "_ro");
					if (s != null) {
						if (s == "true") this.ViewState["Readonly"] = true; else if (s == "false") this.ViewState["Readonly"] = false;
						if (!beforeInit) useReadonlyFormValue = false;
					}
				}
				if (useTextFormValue) {
					String s = DesignerUtils.CurrentRequestFormGet(ClientID + "_textset");
					if (s != null) {
						this.ViewState["Text"] = s;
						if (!beforeInit) useTextFormValue = false;
					}
				}
			}
		}

		internal void Internal_RenderLoaded(HtmlTextWriter writer) {
			writer.Write("<input type=\"hidden\" name=\"" + ClientID + "_tabLoaded\" id=\"" + ClientID + "_tabLoaded\" value=\"" + ((TabLoaded || Selected) ? "true" : "false") + "\"/>");
		}

		private void CheckParentsAndChildren() {
			if (!(Parent is TabNav))
				throw new ApplicationException("TabNav_Tab (" + this.ClientID + ") must have TabNav parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}

		private void RenderClass(HtmlTextWriter writer, string s) {
			if (TabNav.Type == TabNavType.Standard) writer.Write(" class=\"TabNav_S_");
			else writer.Write(" class=\"TabNav_P_");
			writer.Write(s + "\"");
		}

		private void RenderTabLabel(HtmlTextWriter writer) {
			if (Image != null && Image.Length > 0 && !Internal_HideImagesOnTabs) {
				writer.Write("<img");
				RenderUtils.RenderId(writer, (Control)this, "_IMG");
				writer.Write(" alt=\"\" src=\"" + PathUtils.GetTildaPath(Image) + "\"");
				if (!ImageWidth.IsEmpty) writer.Write(" width=\"" + ImageWidth + "\"");
				if (!ImageHeight.IsEmpty) writer.Write(" height=\"" + ImageHeight + "\"");
				writer.Write(" border=\"0\" align=\"absmiddle\"/>&nbsp;");
			}
			writer.Write("<span");
			RenderUtils.RenderId(writer, (Control)this, "_TXT");
			writer.Write(">");
			RenderText(writer);
			writer.Write("</span>");
			writer.Write("<span");
			RenderUtils.RenderId(writer, (Control)this, "_CNG");
			writer.Write(TabMarked ? ">" : " style=\"display:none;\">");
			if (TabNav.MarkImage != null && TabNav.MarkImage.Length > 0) {
				writer.Write("&nbsp;<img alt=\"\" src=\"" + PathUtils.GetTildaPath(TabNav.MarkImage) + "\"");
				if (!TabNav.MarkImageWidth.IsEmpty) writer.Write(" width=\"" + TabNav.MarkImageWidth + "\"");
				if (!TabNav.MarkImageHeight.IsEmpty) writer.Write(" height=\"" + TabNav.MarkImageHeight + "\"");
				writer.Write(" border=\"0\" align=\"absmiddle\"/>");
			} else {
				writer.Write("&nbsp;<img");
				Icons.RenderIcon(writer, (Control)this, ButtonTypeIconImage.Fault, Icons.State.Enabled, Icons.Pixels.px16, Icons.Matte.Light, this.IconSet);
				writer.Write("/>");
			}
			writer.Write("</span>");
		}

		/// <summary>Writes the tab's cell (and its separator) in the TabNav's tab row.</summary>
		public virtual void RenderTab(HtmlTextWriter writer, bool lastTab) {
			CheckParentsAndChildren();
			EnsureChildControls();
			AddChildren();
			Boolean mArk = TabMarked;
			TabMarked = mArk;
			_tabMarkedTextBox.RenderControl(writer);

			if (HtmlComments) writer.Write("\r\n\t\t<!-- Tab -->");
			writer.Write("\r\n\t\t<td");
			RenderUtils.RenderIdentity(writer, (Control)this, GetRightsGranted, GetVisibilityGranted);
			writer.Write("\r\n            onclick=\"");
			if (GetRightsGranted && GetVisibilityGranted) RenderActionWithClickSelect(writer, JavaScript_setClicked());
			string over = TabNav.Internal_hasSubTabs
				? "DoubleTab.Act('" + TabNav.ClientID + "',this.id,'" + TabNav.Internal_SelectedTabID + "','" + TabNav.Internal_SelectedSubTabID + "','{0}',null," + (TabNav.SmartPreviewSecondLevelTabs ? "true" : "false") + ",null)"
				: "SingleTab.Act('" + TabNav.ClientID + "',this.id,'" + TabNav.Internal_SelectedTabID + "','{0}')";
			writer.Write("\"\r\n\t\t\tonmouseover=\"" + String.Format(over, "over") + "\"");
			writer.Write("\r\n\t\t\tonmouseout=\"" + String.Format(over, "out") + "\"");
			writer.Write("\r\n\t\t\toncontextmenu=\"return ContextMenu.Open(this.id,event);\"\r\n\t\t\t");
			RenderClass(writer, "Tab_Nor");
			writer.Write(" nowrap\r\n            tooltip=");
			RenderTooltip(writer, '"', false, false);
			writer.Write(">");
			RenderTabLabel(writer);
			writer.Write("</td>\r\n");
			if (HtmlComments) writer.Write("\r\n\t\t<!-- Seperator -->");
			writer.Write("\r\n\t\t<td");
			RenderUtils.RenderId(writer, (Control)this, "_sep");
			RenderClass(writer, lastTab ? "Tab_SepLast" : "Tab_Sep");
			writer.Write("><img alt=\"\" src=\"" + Internal_CommonImagePath + "s.gif\" height=\"21px\" width=\"2px\"/></td>\r\n");
		}

		/// <summary>Writes the tab's row of second-level tabs, shown by the client while the tab is selected.</summary>
		public virtual void RenderSubTabs(HtmlTextWriter writer) {
			writer.Write("\r\n<table cellpadding=\"0\" cellspacing=\"0\" border=\"0\"");
			RenderUtils.RenderId(writer, (Control)this, "_subtabs");
			writer.Write(" style=\"display:none;\"><tr>");
			for (int i = 0; i < Controls.Count; i++) {
				if (Controls[i] is TabNav_SubTab && Controls[i].Visible) ((TabNav_SubTab) Controls[i]).RenderSubTab(writer);
			}
			writer.Write("</tr></table>\r\n");
		}

		/// <summary>Writes the tab's content panel (the children other than sub-tabs), hidden until the client shows it.</summary>
		protected override void Render(HtmlTextWriter writer) {
			if (!Visible) return;
			if (HtmlComments) writer.Write("<!-- Tab Body Start -->");
			writer.Write("<div");
			RenderUtils.RenderId(writer, (Control)this, "_body");
			writer.Write(" style=\"display:none;");
			if (!TabNav.Height.IsEmpty && TabNav.Height.Type == UnitType.Percentage) writer.Write(" height:" + TabNav.Height + ";");
			writer.Write((PaddingEnabled ? "padding:0 10px 0 10px;" : "") + "\">");
			if (PaddingEnabled) writer.Write("<div style=\"width:5px;height:5px;\"><img alt=\"\" src=\"" + Internal_CommonImagePath + "s.gif\" height=\"5px\" width=\"5px\"/></div>");
			for (int i = 0; i < this.Controls.Count; i++) {
				if (this.Controls[i] == _tabMarkedTextBox || this.Controls[i] is TabNav_SubTab) continue;
				this.Controls[i].RenderControl(writer);
			}
			if (PaddingEnabled) writer.Write("<div style=\"width:5px;height:5px;\"><img alt=\"\" src=\"" + Internal_CommonImagePath + "s.gif\" height=\"5px\" width=\"5px\"/></div>");
			writer.Write("</div>");
			if (HtmlComments) writer.Write("<!-- Tab Body End -->");
		}
	}
}
