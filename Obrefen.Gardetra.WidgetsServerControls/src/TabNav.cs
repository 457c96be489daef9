using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Obrefen.Gardetra.WidgetsServerControls {
	[DefaultProperty("Text")]
	[ToolboxData("<{0}:TabNav runat=server></{0}:TabNav>"),
	ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.TabNav.bmp"),
	ParseChildren(false)]
	public class TabNav : WidgetWithSkin, INamingContainer, IWidgetBottomSpacer, IWidgetScrollable, IWidgetReportItemSwitch {

		//internal variables
		private string idSelectedLater = "";
		private string idSelectedInHtml = "";
		
		private string idOfSubItemSelectedLater = "";
		private string idOfSubItemSelectedInHtml = "";
		
		private string _smartNavX;
		private string _smartNavY;
		private HtmlInputHidden _textBoxSmartNavX;
		private HtmlInputHidden _textBoxSmartNavY;
		private bool addChildenPending = true;
		
		/// <summary>
		/// Looks up a tab by client id or server id. Direct TabNav_Tab children are checked first,
		/// then FindControl. If both fail, the text up to and including the first underscore is
		/// dropped and the search repeats. For example, "a_b_tab1" is tried as "b_tab1" and then as
		/// "tab1". The result may be any control type, so callers must check for TabNav_Tab
		/// themselves.
		/// </summary>
		private Control FindTab(string id) {
			Control retValue = null;


			if (id != null && id.Length > 0 && this.HasControls()) {
				for (int i=0; i<this.Controls.Count; i++) {
					if (this.Controls[i] is TabNav_Tab && (this.Controls[i].ClientID == id || this.Controls[i].ID == id)) {
						retValue = this.Controls[i];
						break;
					}
				}
			}

			if (retValue == null && id != null) retValue = this.FindControl(id);
			// The recursion ends once the remaining id has no underscore left, so each step
			// shortens the id and the chain stays finite.
			if (retValue == null && id != null && id.IndexOf("_") != -1) return FindTab(
				id.Substring(id.IndexOf("_") + 1));

			return retValue;
		}
		/// <summary>
		/// Same lookup as FindTab, but only TabNav_SubTab controls directly under a TabNav_Tab are
		/// matched in the first pass. The id-stripping retry works the same way.
		/// </summary>
		private Control FindSubTab(string id) {
			Control retValue = null;


			if (id != null && id.Length > 0 && this.HasControls()) {
				for (int i=0; i<this.Controls.Count; i++) {
					if (this.Controls[i] is TabNav_Tab && this.Controls[i].HasControls()) {
						for (int j=0; j<this.Controls[i].Controls.Count; j++) {
							if (this.Controls[i].Controls[j] is TabNav_SubTab && (this.Controls[i].Controls[j].ClientID == id || this.Controls[i].Controls[j].ID == id)) {
								retValue = this.Controls[i].Controls[j];
								break;
							}
						}
					}
				}
			}

			if (retValue == null && id != null) retValue = this.FindControl(id);
			if (retValue == null && id != null && id.IndexOf("_") != -1) return FindSubTab(
				id.Substring(id.IndexOf("_") + 1));

			return retValue;
		}




		#region Html Attributes

		/**
		 * SelectedTabId
		 */
		[Bindable(true), Category("Behavior"), DefaultValue(""),
		Description("ID of the Selected Tab.")]
		public virtual string SelectedTabId {
			// Resolution order: a value already resolved in this request, then the posted hidden
			// field, then a value assigned before the control had a Page, then a child tab marked
			// selected in markup. If none of these is present, the result is the empty string.
			get {
				EnsureChildControls();
				CheckParentsAndChildren();


				// Returns a value to ensure the actually selected tab is returned.
				if (idSelectedLater != null && idSelectedLater.Length > 0) {
				} else {
					// Get the id from the form, if available.
					string _id = DesignerUtils.CurrentRequestFormGet(Internal_SelectedTabID);
					// A posted value wins over markup, so the user's last selection survives a
					// postback.
					if (_id != null && _id.Length > 0) idSelectedLater = _id;
					else if (idSelectedInHtml != "") idSelectedLater = idSelectedInHtml;
					else if (idSelectedInHtmlByChild != "") idSelectedLater = idSelectedInHtmlByChild;
				}

				return idSelectedLater;
			}
			// While Page is null the child tabs cannot be searched, so the value is only parked in
			// idSelectedInHtml and validated later through the getter/setter round trip in Render.
			set {
				// This function is not supposed to be called during page load.
				// I either ignore it or save it for when it is ready.

				if (Page == null) {
					// Keep it until after it's loaded.
					idSelectedInHtml = value;
				} else {
					EnsureChildControls();


					// Find the selected element.
					Control c = FindTab(value);


					// Deal with the situations where the selected tab doesn't exist or is disabled.
					if (c == null) {
						// An unknown non-empty id is a hard error. An empty or null id clears the
						// selection instead.
						if (value != null && value.Length > 0) throw new ApplicationException("TabNav (" + ClientID + ") the SelectedTabId attribute must be passed the id of an existing TabNav_Tab control. Currently passed: " + value);
						idSelectedLater = value;
					} else if (! ((TabNav_Tab) c).Enabled) {
						if (! (c is TabNav_Tab)) throw new ApplicationException("TabNav (" + ClientID + ") the SelectedTabId attribute must be passed the id of a TabNav_Tab control. Currently has " + c.GetType() + " (" + c.ClientID + ").");
						// A disabled tab is replaced by the first enabled TabNav_Tab in child
						// order. If no tab is enabled, the previously resolved value stays
						// unchanged.
						if (this.HasControls()) {
							for (int i=0; i<this.Controls.Count; i++) {
								if (this.Controls[i] is TabNav_Tab) {
									if (((TabNav_Tab) this.Controls[i]).Enabled) {
										idSelectedLater = this.Controls[i].ClientID;
										break;
									}
								}
							}
						}
					} else {
						if (! (c is TabNav_Tab)) throw new ApplicationException("TabNav (" + ClientID + ") the SelectedTabId attribute must be passed the id of a TabNav_Tab control. Currently has " + c.GetType() + " (" + c.ClientID + ").");
						// The client id is stored rather than the value passed in, because the
						// hidden field and the client script compare against client ids.
						idSelectedLater = c.ClientID;
					}
				}
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal virtual string Internal_SelectedTabID {
			get {
				// Must match the "_selTab" suffix written by RenderTabIdSelected. The posted value
				// is read back under this name.
				return ClientID + "_selTab";
			}
		}


		/**
		 * SelectedSubTabId
		 */
		[Bindable(true), Category("Behavior"), DefaultValue(""),
		Description("ID of the Selected Tab.")]
		public virtual string SelectedSubTabId {
			get {
				EnsureChildControls();
				
				// Same resolution order as SelectedTabId: resolved value, posted field, pre-Page
				// value, then the child marked selected.
				if (idOfSubItemSelectedLater.Length > 0) {
				} else {
					// Get the id from the form, if available.
					string _id = DesignerUtils.CurrentRequestFormGet(Internal_SelectedSubTabID);
					if (_id != null && _id.Length > 0) idOfSubItemSelectedLater = _id;
					else if (idOfSubItemSelectedInHtml != "") idOfSubItemSelectedLater = idOfSubItemSelectedInHtml;
					else if (idOfSubItemSelectedInHtmlByChild != "") idOfSubItemSelectedLater = idOfSubItemSelectedInHtmlByChild;
				}

				return idOfSubItemSelectedLater;
			}
			set {
				// This function is not supposed to be called during page load.
				// I either ignore it or save it for when it is ready.

				if (Page == null) {
					// Keep it until after it's loaded.
					idOfSubItemSelectedInHtml = value;
				} else {
					EnsureChildControls();


					// Find the selected element.
					Control c = FindSubTab(value);


					// Deal with the situations where the selected tab doesn't exist or is disabled.
					if (c == null) {
						// The literal "none" is accepted without a matching sub tab and is stored
						// as-is.
						if (value != null && value.Length > 0 && value != "none") throw new ApplicationException("TabNav (" + ClientID + ") the SelectedSubTabId attribute must be passed the id of an existing TabNav_SubTab control. Currently passed: " + value);
						idOfSubItemSelectedLater = value;
					} else if (! ((TabNav_SubTab) c).Enabled) {
						if (! (c is TabNav_SubTab)) throw new ApplicationException("TabNav (" + ClientID + ") the SelectedSubTabId attribute must be passed the id of a TabNav_SubTab control. Currently has " + c.GetType() + " (" + c.ClientID + ").");
						// The fallback is the first enabled sub tab across all tabs, not only
						// under the selected tab. "found" stops the outer loop once the inner loop
						// has matched.
						bool found = false;
						if (this.HasControls()) {
							for (int i=0; i<this.Controls.Count; i++) {
								if (this.Controls[i] is TabNav_Tab && this.Controls[i].HasControls()) {
									for (int j=0; j<this.Controls[i].Controls.Count; j++) {
										if (this.Controls[i].Controls[j] is TabNav_SubTab) {
											if (((TabNav_SubTab) this.Controls[i].Controls[j]).Enabled) {
												idOfSubItemSelectedLater = this.Controls[i].Controls[j].ClientID;
												found = true;
												break;
											}
										}
									}
								}
								if (found) {
									break;
								}
							}
						}
					} else {
						if (! (c is TabNav_SubTab)) throw new ApplicationException("TabNav (" + ClientID + ") the SelectedSubTabId attribute must be passed the id of a TabNav_SubTab control. Currently has " + c.GetType() + " (" + c.ClientID + ").");
						idOfSubItemSelectedLater = c.ClientID;
					}
				}
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal virtual string Internal_SelectedSubTabID {
			get {
				// Must match the "_selSubTab" suffix written by RenderSubTabIdSelected.
				return ClientID + "_selSubTab";
			}
		}


		/**
		 * Appearance
		 */
		[Bindable(true), Category("Appearance"), DefaultValue(TabNavType.Standard),
		Description("Defines the look of the Tab Bar. This is defined by the position on the page. {Standard, PageHead}")]
		public virtual TabNavType Type {
			get {
				object o = ViewState["Type"];
				return o == null ? TabNavType.Standard : (TabNavType) o;
			}
			set { ViewState["Type"] = value; }
		}


		/**
		 * Behavior
		 */
		[Bindable(true), Category("Behavior"), DefaultValue(true),
		Description("Preview the second level tabs and allow selection which allows faster second level navigation when changing top level tabs.")]
		public virtual bool SmartPreviewSecondLevelTabs {
			get {
				object o = ViewState["SmartPreviewSecondLevelTabs"];
				return o == null ? true : (bool) o;
			}
			set { ViewState["SmartPreviewSecondLevelTabs"] = value; }
		}
		[Bindable(true), Category("Behavior"), DefaultValue(ScrollType.Off),
		Description("Causes content to scroll. {Auto, On, Off, Off_withClientEnable} Default Off.")]
		public virtual ScrollType Scrollable {
			get {
				object o = ViewState["Scrollable"];
				return o == null ? ScrollType.Off : (ScrollType) o;
			}
			set { ViewState["Scrollable"] = value; }
		}


		/**
		 * Appearance
		 */
		[Bindable(true), Category("Appearance"), DefaultValue(""),
		Description("Width of the Control.")]
		public virtual Unit Width {
			get {
				object o = ViewState["Width"];
				// Units are kept in ViewState as their string form and parsed again on every read.
				return o == null ? Unit.Empty : new Unit((string) o);
			}
			set { ViewState["Width"] = value.ToString(); }
		}

		[Bindable(true), Category("Appearance"), DefaultValue(0),
		Description("Minimum Height. 0=No Height.")]
		public virtual Unit Height {
			get {
				object o = ViewState["Height"];
				return o == null ? Unit.Empty : new Unit((string) o);
			}
			set { ViewState["Height"] = value.ToString(); }
		}

		[Bindable(true), Category("Appearance"), DefaultValue("10px"),
		Description("Space at bottom of Widget. (Default 10px)")]
		public virtual Unit BottomSpacer {
			get {
				object o = ViewState["BottomSpacer"];
				if (o != null) return new Unit((string) o);
				else {
					// A percentage height gets no bottom spacer, whatever the application setting
					// says.
					if (Height.Type == UnitType.Percentage) return Unit.Empty;

					// The application setting is read only once per instance; later reads return
					// the cached result.
					if (gotBottomSpacer) return varBottomSpacer;
					string s = System.Configuration.ConfigurationManager.AppSettings[
						"Obrefen.Gardetra.WidgetsServerControls.BottomSpacer"];
					if (s != null && s.Length != 0) {
						// The setting is a whole number of pixels. A non-numeric value throws from
						// Convert.ToInt32. A negative value is ignored and the default is kept.
						int tmpVal = Convert.ToInt32(s);
						if (tmpVal >= 0) varBottomSpacer = new Unit(tmpVal);
					}
					gotBottomSpacer = true;

					return varBottomSpacer;
				}
			}
			set { ViewState["BottomSpacer"] = value.ToString(); }
		}
		[Bindable(true), Category("Appearance"), DefaultValue(true),
		Description("Whether Padding is enabled.")]
		public virtual bool PaddingEnabled {
			get {
				object o = ViewState["PaddingEnabled"];
				return o == null ? true : (bool) o;
			}
			set { ViewState["PaddingEnabled"] = value; }
		}
		[Bindable(true), Category("Appearance"), DefaultValue(false),
		Description("Whether Border is enabled. Default is False.")]
		public virtual bool BorderEnabled {
			get {
				object o = ViewState["BorderEnabled"];
				return o == null ? false : (bool) o;
			}
			set { ViewState["BorderEnabled"] = value; }
		}

		[Bindable(true), Category("Appearance"), DefaultValue(""),
		Description("Mark Image, including Path. This is the image used to mark the tab. When this is omitted then the * is used.")]
		public virtual string MarkImage {
			get {
				string s = (string) ViewState["MarkImage"];
				return s == null ? "" : s;
			}
			set { ViewState["MarkImage"] = value; }
		}
		[Bindable(true), Category("Appearance"), DefaultValue("0px"),
		Description(" Width of the Mark Image.")]
		public virtual Unit MarkImageWidth {
			get {
				object o = ViewState["MarkImageWidth"];
				return o == null ? Unit.Empty : new Unit((string) o);
			}
			set { ViewState["MarkImageWidth"] = value.ToString(); }
		}
		[Bindable(true), Category("Appearance"), DefaultValue("0px"),
		Description("Height of the Mark Image.")]
		public virtual Unit MarkImageHeight {
			get {
				object o = ViewState["MarkImageHeight"];
				return o == null ? Unit.Empty : new Unit((string) o);
			}
			set { ViewState["MarkImageHeight"] = value.ToString(); }
		}

		[Bindable(true), Category("Appearance"), DefaultValue(true),
		Description("Whether Chrome and Navigational elements is shown. When false only the content is shown and the tabs are manipulated by code. Default is True.")]
		public virtual bool ShowChrome {
			get {
				object o = ViewState["ShowChrome"];
				return o == null ? true : (bool) o;
			}
			set { ViewState["ShowChrome"] = value; }
		}


		/**
		 * Javascript Events
		 */
		[Bindable(true), Category("Javascript"), DefaultValue(""),
		Description("JavaScript Text run at the start of the Resize Operation.\nThis is typically used to hide dynamically resized scrollable regions.")]
		public virtual string onResizeStart {
			get {
				string s = (string) ViewState["onResizeStart"];
				return s == null ? "" : s;
			}
			// Line breaks are flattened to spaces. A null value throws here because Replace is
			// called on it.
			set { ViewState["onResizeStart"] = value.Replace("\n"," ").Replace("\r"," "); }
		}
		[Bindable(true), Category("Javascript"), DefaultValue(""),
		Description("JavaScript Text run at the end of the Resize Operation.\nThis is typically used to set the size of and show dynamically resized scrollable regions.")]
		public virtual string onResizeEnd {
			get {
				string s = (string) ViewState["onResizeEnd"];
				return s == null ? "" : s;
			}
			set { ViewState["onResizeEnd"] = value.Replace("\n"," ").Replace("\r"," "); }
		}

		#endregion




		/**
		 * Internal stuff, cannot be used in visual tools.
		 */
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal virtual bool Internal_hasTabs {
			get {
				if (!checkedChildren) CheckParentsAndChildren();
				return hasTabs;
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal virtual bool Internal_hasSubTabs {
			get {
				if (!checkedChildren) CheckParentsAndChildren();
				return hasSubTabs;
			}
		}


		/**
		 * Custom Function called when an item is selected.
		 */
		[Bindable(true), Category("Behavior"), DefaultValue(""),
		Description("On Item change the function is called with 4 arguments (item id, widget id, widget type, source window)")]
		public virtual string JavaScriptFunctionNameCalledOnItemChange {
			get {
				string s = (string) ViewState["JavaScriptFunctionNameCalledOnItemChange"];
				return s == null ? "" : s;
			}
			set { ViewState["JavaScriptFunctionNameCalledOnItemChange"] = value; }
		}
		[Bindable(true), Category("Behavior"), DefaultValue(""),
		Description("When one of the sub items are clicked, this function will be called with the ID of the sub item clicked as the argument.")]
		public virtual string JavaScriptFunctionNameCalledOnSubItemChange {
			get {
				string s = (string) ViewState["JavaScriptFunctionNameCalledOnSubItemChange"];
				return s == null ? "" : s;
			}
			set { ViewState["JavaScriptFunctionNameCalledOnSubItemChange"] = value; }
		}




		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private int Internal_smartNavX {
			get {
				EnsureChildControls();

				// Get the pageX from the form, if available.
				string _id = DesignerUtils.CurrentRequestFormGet(_textBoxSmartNavX.Name);
				// A posted value takes precedence over the hidden field's current value. An empty,
				// missing or non-integer value reads as 0.
				if (_id != null && _id.Length > 0) _smartNavX = _id;
				else _smartNavX = _textBoxSmartNavX.Value;

				// Default to zero and return it.
				if (_smartNavX == null || _smartNavX.Length <= 0) return 0;

				// Default to the last point.
				try {
					return Convert.ToInt32(_smartNavX);
				} catch {
					return 0;
				}
			}
			set {
				EnsureChildControls();

				_smartNavX = value.ToString();
				// The setter writes back into the hidden input, so the value is rendered again and
				// posted on the next round trip.
				_textBoxSmartNavX.Value = _smartNavX;
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private int Internal_smartNavY {
			get {
				EnsureChildControls();

				// Get the pageY from the form, if available.
				string _id = DesignerUtils.CurrentRequestFormGet(_textBoxSmartNavY.Name);
				if (_id != null && _id.Length > 0) _smartNavY = _id;
				else _smartNavY = _textBoxSmartNavY.Value;

				// Default to zero and return it.
				if (_smartNavY == null || _smartNavY.Length <= 0) return 0;

				// Default to the last point.
				try {
					return Convert.ToInt32(_smartNavY);
				} catch {
					return 0;
				}
			}
			set {
				EnsureChildControls();

				_smartNavY = value.ToString();
				_textBoxSmartNavY.Value = _smartNavY;
			}
		}




		private void AddChildren() {
			// If adding the hidden inputs throws, the flag stays set so the call in Render tries
			// again.
			if (addChildenPending) {
				try {
					this.Controls.Add(_textBoxSmartNavX);
					this.Controls.Add(_textBoxSmartNavY);
					addChildenPending = false;
				} catch {
					addChildenPending = true;
				}
			}
		}
		protected override void CreateChildControls() {
			base.CreateChildControls();
			
			_textBoxSmartNavX = new HtmlInputHidden();
			// The hidden inputs' IDs embed this control's ClientID, and the smart-nav getters read
			// the form by the inputs' Name.
			_textBoxSmartNavX.ID = ClientID + "_navX";
			_textBoxSmartNavY = new HtmlInputHidden();
			_textBoxSmartNavY.ID = ClientID + "_navY";
		
			AddChildren();
		}




		#region Javascript
	
		
		/**
		 * Clear all selections.
		 */
		public virtual string JavaScript_deselectAll() {
			if (Visible) {
				EnsureChildControls();
				if (!Internal_hasSubTabs) return "SingleTab.DeselectAll('" + ClientID + "','" + Internal_SelectedTabID + "');";
				else return "DoubleTab.DeselectAll('" + ClientID + "','" + Internal_SelectedTabID + "','" + Internal_SelectedSubTabID + "');";
			}
			return string.Empty;
		}


		/**
		 * Sets to hidden.
		 */
		public virtual string JavaScript_setHide() {
			if (Visible) return "KNoDisplay('" + ClientID + "');";
			return string.Empty;
		}
		/**
		 * Sets to show.
		 */
		public virtual string JavaScript_setShow() {
			if (Visible) return "KDisplay('" + ClientID + "');";
			return string.Empty;
		}




		/**
		 * Get
		 */
		public virtual string JavaScript_getSelectedTab() {
			if (Visible) {
				EnsureChildControls();
				return "SingleTab.GetSelected('" + ClientID + "','" + Internal_SelectedTabID + "')";
			} else return string.Empty;
		}
		public virtual string JavaScript_getSelectedSubTab() {
			if (Visible) {
				EnsureChildControls();
				if (!Internal_hasSubTabs) return string.Empty;
				return "DoubleSubTab.GetSelected('" + ClientID + "','" + Internal_SelectedSubTabID + "')";
			} else return string.Empty;
		}


		/**
		 * Do Click, with Selecting (the item will see this as a normal click so all events will fire.)
		 */
		public virtual string JavaScript_clickTabById(string id) {
			if (Visible) {
				Control c = FindTab(id);
				if (c != null && c.Visible && c is TabNav_Tab) {
					return ((TabNav_Tab) c).JavaScript_doClick();
				} else return string.Empty;
			} else return string.Empty;
		}
		public virtual string JavaScript_clickSubTabById(string id) {
			if (Visible) {
				Control c = FindSubTab(id);
				if (c != null && c.Visible && c is TabNav_SubTab) {
					return ((TabNav_SubTab) c).JavaScript_doClick();
				} else return string.Empty;
			} else return string.Empty;
		}


		/**
		 * Set Selected, without any javascript activation or event handling.
		 */
		public virtual string JavaScript_selectTabById(string id) {
			if (Visible) {
				Control c = FindTab(id);
				if (c != null && c.Visible && c is TabNav_Tab) {
					return ((TabNav_Tab) c).JavaScript_setSelected();
				} else return string.Empty;
			} else return string.Empty;
		}
		public virtual string JavaScript_selectSubTabById(string id) {
			if (Visible) {
				Control c = FindSubTab(id);
				if (c != null && c.Visible && c is TabNav_SubTab) {
					return ((TabNav_SubTab) c).JavaScript_setSelected();
				} else return string.Empty;
			} else return string.Empty;
		}




		/**
		 * Set Resizing.
		 */
		public virtual string JavaScript_setScrollAuto() {
			if (Visible) return "ScrollablePanel.Set('" + ClientID + "','Auto');";
			return string.Empty;
		}
		public virtual string JavaScript_setScrollOn() {
			if (Visible) return "ScrollablePanel.Set('" + ClientID + "','On');";
			return string.Empty;
		}
		public virtual string JavaScript_setScrollOff() {
			if (Visible) return "ScrollablePanel.Set('" + ClientID + "','Off');";
			return string.Empty;
		}

		#endregion




		#region Rendering

		protected override void Render(HtmlTextWriter expandedwriter) {
			if (!Visible) return;
			CustomCompressionWriter writer = expandedwriter is CustomCompressionWriter ? (CustomCompressionWriter) expandedwriter : new CustomCompressionWriter(expandedwriter);

			// Forced rescan, because child visibility or content may have changed since the first
			// lazy scan during this request.
			CheckParentsAndChildren(true);

			EnsureChildControls();
			// Retries adding the hidden inputs if the attempt in CreateChildControls failed.
			AddChildren();

			// Fill with an intelligent value.
			if (Internal_hasTabs) {
				string tabId = SelectedTabId;
				if (!(FindTab(tabId) is TabNav_Tab)) tabId = "";
				SelectedTabId = tabId;
			}
			// Like the tab assignment just above, reading and then writing back runs the getter's
			// fallback chain through the setter's checks. A disabled choice becomes the first
			// enabled one, and the value becomes a client id. A posted id that no longer exists
			// is dropped.
			if (Internal_hasSubTabs) {
				string subTabId = SelectedSubTabId;
				if (subTabId != "none" && !(FindSubTab(subTabId) is TabNav_SubTab)) subTabId = "";
				SelectedSubTabId = subTabId;
			}

			// Fill with an intelligent value.
			if (Scrollable != ScrollType.Off) {
				// The read/write round trip copies the posted scroll position into the hidden
				// inputs before they are rendered.
				Internal_smartNavX = Internal_smartNavX;
				Internal_smartNavY = Internal_smartNavY;
			}



			//
			// Render the Holder Script
			//
			if (HtmlComments) {
				writer.Write("\r\n\r\n<!-- TabNav Start :\t ");
				writer.Write(ClientID);
				writer.Write("\r\n\t ==================== -->");
			}




			//
			// Load selected Items
			//
			if (Internal_hasTabs) {
				// The hidden selection field is written before the tab markup, so the script
				// emitted later can find it.
				RenderTabIdSelected(writer);
				for (int i=0; i<Controls.Count; i++) {
					if (Controls[i] is TabNav_Tab && Controls[i].Visible) {
						((TabNav_Tab) Controls[i]).Internal_RenderLoaded(writer);
					}
				}
			}
			if (Internal_hasSubTabs) {
				RenderSubTabIdSelected(writer);
				for (int i=0; i<Controls.Count; i++) {
					if (Controls[i] is TabNav_Tab && Controls[i].Visible) {
						for (int j=0; j<Controls[i].Controls.Count; j++) {
							if (Controls[i].Controls[j] is TabNav_SubTab && Controls[i].Controls[j].Visible) {
								((TabNav_SubTab) Controls[i].Controls[j]).Internal_RenderLoaded(writer);
							}
						}
					}
				}
			}




			//
			// Render the pass down values for scroll resizing
			//
			if (Scrollable != ScrollType.Off) {
				// The hidden scroll inputs are only rendered when scrolling is not Off, so with
				// Off the smart-nav values are not posted back.
				_textBoxSmartNavX.RenderControl(writer);
				_textBoxSmartNavY.RenderControl(writer);

				DynamicResizing.RenderScrollRegistration(this, _textBoxSmartNavX, _textBoxSmartNavY, writer);
			}




			//
			// Render the central control
			//
			if (Internal_hasSubTabs || hasSubHeadContent) RenderDoubleControl(writer);
			else RenderSingleControl(writer);




			//
			// Render functions used on item change. (startup)
			//
			if (Internal_hasTabs) RenderFunctionUsedOnItemChange(writer);




			if (HtmlComments) {
				writer.Write("\r\n<!-- TabNav End :  ");
				writer.Write(ClientID);
				writer.Write("\r\n\t ================== -->\r\n");
			}
		}
		private void RenderClass(HtmlTextWriter writer, string s) {
			if (Type == TabNavType.Standard) writer.Write(" class=\"TabNav_S_");
			else writer.Write(" class=\"TabNav_P_");
			writer.Write(s);
			writer.Write("\"");
		}
		private void RenderClass(HtmlTextWriter writer, string s1, string s2) {
			if (Type == TabNavType.Standard) writer.Write(" class=\"TabNav_S_");
			else writer.Write(" class=\"TabNav_P_");
			writer.Write(s1);
			if (Type == TabNavType.Standard) writer.Write(" TabNav_S_");
			else writer.Write(" TabNav_P_");
			writer.Write(s2);
			writer.Write("\"");
		}
		private string GetClass(string s) {
			if (Type == TabNavType.Standard) return "TabNav_S_" + s;
			else return "TabNav_P_" + s;
		}



		/***
		 * RenderTabIdSelected
		 * RenderSubTabIdSelected
		 */
		private void RenderTabIdSelected(HtmlTextWriter writer) {
			writer.Write("<input type=\"hidden\" name=\"");
			writer.Write(ClientID);
			writer.Write("_selTab\" id=\"");
			writer.Write(ClientID);
			writer.Write("_selTab\" value=\"");
			writer.Write(SelectedTabId);
			writer.Write("\"/>");
		}
		private void RenderSubTabIdSelected(HtmlTextWriter writer) {
			writer.Write("<input type=\"hidden\" name=\"");
			writer.Write(ClientID);
			writer.Write("_selSubTab\" id=\"");
			writer.Write(ClientID);
			writer.Write("_selSubTab\" value=\"");
			writer.Write(SelectedSubTabId);
			writer.Write("\"/>");
		}




		/***
		 * CheckParentsAndChildren
		 */
		private bool checkedChildren = false;
		private bool hasTabs = false;
		private bool hasSubTabs = false;
		private string idSelectedInHtmlByChild = "";
		private string idOfSubItemSelectedInHtmlByChild = "";
		private bool hasBody = false;
		private bool hasTabBody = false;
		private bool hasSubTabBody = false;
		private bool hasCommonBody = false;
		private int indexCommonBody = 0;

		private bool hasHeadContent = false;
		private int indexHeadContent = 0;
		private bool hasSubHeadContent = false;
		private int indexSubHeadContent = 0;

		private void CheckParentsAndChildren() { CheckParentsAndChildren(false); }
		private void CheckParentsAndChildren(bool force) {
			// Ensure the children only run once, if no force is given.
			if (checkedChildren && !force) return;
			checkedChildren = true;


			checkedChildren = false;
			hasTabs = false;
			hasSubTabs = false;
			idSelectedInHtmlByChild = "";
			idOfSubItemSelectedInHtmlByChild = "";
			hasBody = false;
			hasTabBody = false;
			hasSubTabBody = false;
			hasCommonBody = false;
			indexCommonBody = 0;
			
			hasHeadContent = false;
			indexHeadContent = 0;
			hasSubHeadContent = false;
			indexSubHeadContent = 0;


			// Check for proper settings
			if (MarkImage != null && MarkImage.Length > 0 && MarkImageHeight.IsEmpty) throw new ApplicationException("TabNav (" + ClientID + ") When specifying MarkImage, the MarkImageHeight attribute must also be specified.");


			//
			// Check the childeren to make sure they are the right type.
			//
			if (HasControls()) {
				for (int i=0, ctl=Controls.Count; i<ctl; i++) {
					if (this.Controls[i].ClientID != null) {
						// Only these child types are allowed. Any other control with a client id
						// aborts rendering with an exception.
						if (! (this.Controls[i] is TabNav_Tab) &&
							! (this.Controls[i] is TabNav_HeadContent) &&
							! (this.Controls[i] is TabNav_SubHeadContent) &&
							! (this.Controls[i] is TabNav_Body) &&
							! (this.Controls[i] is HtmlInputHidden) &&
							! (this.Controls[i] is LiteralControl)) throw new ApplicationException("TabNav (" + ClientID + ") must have TabNav_Tab or TabNav_Body as children. Currently has " + this.Controls[i].GetType() + " (" + this.Controls[i].ClientID + ").");

						if (Controls[i].Visible) {
							//
							// Look for the head content
							//
							if (Controls[i] is TabNav_HeadContent && Controls[i].Visible && Controls[i].HasControls()) {
								// Head content counts only if it has a visible non-literal child
								// or a literal with non-whitespace text. Whitespace-only markup
								// therefore renders "&nbsp;" instead. If several qualify, the last
								// one's index is kept.
								for (int j=0; j<Controls[i].Controls.Count; j++) {
									if (Controls[i].Controls[j].Visible && !(Controls[i].Controls[j] is LiteralControl)) {
										hasHeadContent = true;
										indexHeadContent = i;
										break;
									} else if (Controls[i].Controls[j].Visible && Controls[i].Controls[j] is LiteralControl && ((LiteralControl)Controls[i].Controls[j]).Text.Replace(" ","").Replace("\n","").Replace("\r","").Replace("\t","").Length > 0) {
										hasHeadContent = true;
										indexHeadContent = i;
										break;
									}
								}
							}
							if (Controls[i] is TabNav_SubHeadContent && Controls[i].Visible && Controls[i].HasControls()) {
								for (int j=0; j<Controls[i].Controls.Count; j++) {
									if (Controls[i].Controls[j].Visible && !(Controls[i].Controls[j] is LiteralControl)) {
										hasSubHeadContent = true;
										indexSubHeadContent = i;
										break;
									} else if (Controls[i].Controls[j].Visible && Controls[i].Controls[j] is LiteralControl && ((LiteralControl)Controls[i].Controls[j]).Text.Replace(" ","").Replace("\n","").Replace("\r","").Replace("\t","").Length > 0) {
										hasSubHeadContent = true;
										indexSubHeadContent = i;
										break;
									}
								}
							}


							//
							// Look for the body content
							//
							if (Controls[i] is TabNav_Body) {
								// If several TabNav_Body children exist, only the last visible one
								// is recorded and rendered.
								hasBody = true;
								hasCommonBody = true;
								indexCommonBody = i;
							}


							//
							// Look for TabNav_Tab, the main content.
							//
							if (Controls[i] is TabNav_Tab) {
								hasTabs = true;
								// If several tabs are marked selected in markup, the last one
								// wins. The same applies to sub tabs below.
								if (((TabNav_Tab) Controls[i]).Internal_SelectedInHtml) idSelectedInHtmlByChild = Controls[i].ClientID;
								if (Controls[i].HasControls()) {


									// Look for TabNav_Body, the tab content.
									// Look for TabNav_SubTab, the sub tab.
									// Look for TabNav_Body, the sub tab / content.
									for (int j=Controls[i].Controls.Count, n=0; n<j; n++) {
										if (Controls[i].Controls[n].Visible) {
											if (Controls[i].Controls[n] is TabNav_SubTab) {
												hasSubTabs = true;
												if (((TabNav_SubTab) Controls[i].Controls[n]).Internal_SelectedInHtml) idOfSubItemSelectedInHtmlByChild = Controls[i].Controls[n].ClientID;

												if (Controls[i].Controls[n].HasControls()) {
													for (int k=Controls[i].Controls[n].Controls.Count, m=0; m<k; m++) {
														// Any visible child of a sub tab other than a hidden
														// input counts as sub-tab body.
														if (!(Controls[i].Controls[n].Controls[m] is HtmlInputHidden)) {
															if (Controls[i].Controls[n].Controls[m].Visible) {
																hasBody = true;
																hasSubTabBody = true;
															}
														}
													}
												}
											} else if (! (Controls[i].Controls[n] is HtmlInputHidden)) {
												if (Controls[i].Controls[n] is LiteralControl) {
													// Whitespace-only literals between tags do not count
													// as tab body.
													if (((LiteralControl) Controls[i].Controls[n]).Text.Trim(new char[] {' ', '\r', '\n', '\t'}).Length > 0) {
														hasBody = true;
														hasTabBody = true;
													}
												} else {
													hasBody = true;
													hasTabBody = true;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}





		/***
		 * RenderFunctionUsedOnItemChange
		 */
		private void RenderFunctionUsedOnItemChange(HtmlTextWriter writer){
			//variable to store the function
			StringBuilder requestfunction = new StringBuilder();

			// Each wrapper is named after this control's ClientID. The typeof guard turns a
			// missing page function into a no-op. The configured name is inserted into the script
			// verbatim.
			if (JavaScriptFunctionNameCalledOnItemChange.Length > 0) {
				requestfunction.Append("\r\n\tfunction OnItemSelect_");
				requestfunction.Append(ClientID);
				requestfunction.Append("(item,control){ if (typeof ");
				requestfunction.Append(JavaScriptFunctionNameCalledOnItemChange);
				requestfunction.Append("=='function') ");
				requestfunction.Append(JavaScriptFunctionNameCalledOnItemChange);
				requestfunction.Append("(item,control,'TabNav',self);}");
			}
			if (JavaScriptFunctionNameCalledOnSubItemChange.Length > 0) {
				requestfunction.Append("\r\n\tfunction OnItemSelect_sub_");
				requestfunction.Append(ClientID);
				requestfunction.Append("(item,control){ if (typeof ");
				requestfunction.Append(JavaScriptFunctionNameCalledOnSubItemChange);
				requestfunction.Append("=='function') ");
				requestfunction.Append(JavaScriptFunctionNameCalledOnSubItemChange);
				requestfunction.Append("(item,control,'TabNav',self);}");
			}
			if (Internal_GlobalJavaScriptFunctionNameCalledOnItemChange.Length > 0) {
				requestfunction.Append("\r\n\tfunction gOnItemSelect_");
				requestfunction.Append(ClientID);
				requestfunction.Append("(item,control){ if (typeof ");
				requestfunction.Append(Internal_GlobalJavaScriptFunctionNameCalledOnItemChange);
				requestfunction.Append("=='function') ");
				requestfunction.Append(Internal_GlobalJavaScriptFunctionNameCalledOnItemChange);
				requestfunction.Append("(item,control,'TabNav',self);}");
			}
			if (Internal_GlobalJavaScriptFunctionNameCalledOnSubItemChange.Length > 0) {
				requestfunction.Append("\r\n\tfunction gOnItemSelect_sub_");
				requestfunction.Append(ClientID);
				requestfunction.Append("(item,control){ if (typeof ");
				requestfunction.Append(Internal_GlobalJavaScriptFunctionNameCalledOnSubItemChange);
				requestfunction.Append("=='function') ");
				requestfunction.Append(Internal_GlobalJavaScriptFunctionNameCalledOnSubItemChange);
				requestfunction.Append("(item,control,'TabNav',self);}");
			}

			// Render
			if (JavaScriptFunctionNameCalledOnItemChange.Length > 0 || JavaScriptFunctionNameCalledOnSubItemChange.Length > 0 || Internal_GlobalJavaScriptFunctionNameCalledOnItemChange.Length > 0 || Internal_GlobalJavaScriptFunctionNameCalledOnSubItemChange.Length > 0) {
				// Registered under the key ClientID + "_1", and only when at least one callback
				// name is set.
				ScriptRegistration.RegisterStartupScript(this, ClientID + "_1", requestfunction.ToString());
			}
		}




		/***
		 * RenderBottomSpacer
		 */
		private void RenderBottomSpacer(HtmlTextWriter writer) {
			// An empty or zero spacer writes no row. The output is a table row, so it must stay
			// inside the outer table.
			if (!BottomSpacer.IsEmpty && BottomSpacer.Value > 0) {
				if (HtmlComments) {
					writer.Write("\r\n<!-- Bottom Spacer -->");
				}
				writer.Write("\r\n    <tr>\r\n        <td style=\"height:");
				writer.Write(BottomSpacer);
				writer.Write(";\"><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"1px\" height=\"");
				writer.Write(BottomSpacer);
				writer.Write("\"/></td>\r\n    </tr>");
			} else {
				if (HtmlComments) {
					writer.Write("\r\n<!-- No Bottom Spacer -->\r\n");
				}
			}
		}




		/***
		 * RenderStyles
		 */
		private void RenderWidth(HtmlTextWriter writer) {
			if (!Width.IsEmpty) {
				writer.Write(" width=\"");
				writer.Write(Width);
				writer.Write("\"");
			}
		}
		private void RenderWidthMinus10(HtmlTextWriter writer) {
			if (!Width.IsEmpty) {
				writer.Write(" width=\"");
				if (Width.Type == UnitType.Pixel) {
					// Only pixel widths are reduced. For example, 300px becomes 290px, while 80%
					// is written unchanged.
					writer.Write(Width.Value - 10);
					writer.Write("px");
				} else {
					writer.Write(Width);
				}
				writer.Write("\"");
			}
		}
		private void RenderPercentWidth(HtmlTextWriter writer) {
			if (!Width.IsEmpty) {
				if (Width.Type == UnitType.Percentage) {
					writer.Write(" width=\"");
					writer.Write(Width);
					writer.Write("\"");
				}
			}
		}
		private void RenderHeight(HtmlTextWriter writer) {
			if (!Height.IsEmpty) {
				writer.Write(" height=\"");
				writer.Write(Height);
				writer.Write("\"");
			}
		}
		private void RenderPercentHeight(HtmlTextWriter writer) {
			if (!Height.IsEmpty) {
				if (Height.Type == UnitType.Percentage) {
					writer.Write(" height=\"");
					writer.Write(Height);
					writer.Write("\"");
				}
			}
		}




		/***
		 * RenderScroll
		 */
		private void RenderScrollStart(HtmlTextWriter writer) {
			// Render the beginning to scroll.
			writer.Write("<table cellpadding=\"0\" cellspacing=\"0\" border=\"0\"");
			RenderHeight(writer);
			RenderWidth(writer);
			writer.Write("><tr>");
			DynamicResizing.RenderScrollStart(this, ClientID, writer, GetClass(BorderEnabled && this.ShowChrome ? "Body_Border" : "Body_NoBorder"), "", false);
		}
		private void RenderScrollEnd(HtmlTextWriter writer) {
			// Render the ending to scroll.
			DynamicResizing.RenderScrollEnd(this, writer);
			writer.Write("</tr></table>");
		}
		private void RenderScrollAdjustmentJavascript(HtmlTextWriter writer) {
			// Without any body there is no scroll region to adjust, so the start and end actions
			// are run directly, one after the other.
			if (hasBody) DynamicResizing.RenderScrollAdjustmentJavascript(this, ClientID, writer);
			else {
				StringBuilder requestfunction = new StringBuilder();
				requestfunction.Append(@"InternalActions.Act('");
				requestfunction.Append(ClientID);
				requestfunction.Append(@"','start');InternalActions.Act('");
				requestfunction.Append(ClientID);
				requestfunction.Append(@"','end');");

				ScriptRegistration.RegisterStartupScript(this, ClientID + "_2", requestfunction.ToString());
			}
		}




		/***
		 * RenderHeadContent
		 */
		private void RenderHeadContent(HtmlTextWriter writer) {
			if (hasHeadContent) {
				// The "&nbsp;" fallback keeps the head cell from being empty.
				Controls[indexHeadContent].RenderControl(writer);
			} else writer.Write("&nbsp;");
		}




		/***
		 * RenderSubHeadContent
		 */
		private void RenderSubHeadContent(HtmlTextWriter writer) {
			if (hasSubHeadContent) {
				Controls[indexSubHeadContent].RenderControl(writer);
			} else writer.Write("&nbsp;");
		}




		/***
		 * RenderBodies
		 */
		private void RenderCommonBody(HtmlTextWriter writer) {
			if (hasCommonBody) {
				Controls[indexCommonBody].RenderControl(writer);
			}
		}
		private void RenderTabBodies(HtmlTextWriter writer) {
			if (hasTabBody) {
				for (int i=0, ctl=Controls.Count; i<ctl; i++) {
					if (Controls[i] is TabNav_Tab && Controls[i].Visible) {
						Controls[i].RenderControl(writer);
					}
				}
			}
		}
		private void RenderSubTabBodies(HtmlTextWriter writer) {
			if (hasSubTabBody) {
				for (int i=0, ctl=Controls.Count; i<ctl; i++) {
					if (Controls[i] is TabNav_Tab && Controls[i].Visible) {
						for (int j=0, ctl2=Controls[i].Controls.Count; j<ctl2; j++) {
							if (Controls[i].Controls[j] is TabNav_SubTab && Controls[i].Visible) {
								Controls[i].Controls[j].RenderControl(writer);
							}
						}
					}
				}
			}
		}




		/***
		 * RenderTabs
		 */
		private void RenderTabs(HtmlTextWriter writer) {
			if (Internal_hasTabs) {
				int numControls = Controls.Count;

				// Find the last visible Tab.
				int lastIndex = 0;
				// Finds the index of the last visible tab, so RenderTab can style it as the final
				// one. For example, with visible tabs at indexes 1 and 3 and a hidden one at 5,
				// lastIndex is 3.
				for (int i=0; i<numControls; i++) {
					if (Controls[i] is TabNav_Tab && Controls[i].Visible) {
						lastIndex = i;
					}
				}

				for (int i=0; i<numControls; i++) {
					if (Controls[i] is TabNav_Tab && Controls[i].Visible) {
						((TabNav_Tab) Controls[i]).RenderTab(writer, i == lastIndex);
					}
				}
			}
		}




		/***
		 * RenderSubTabs
		 */
		private void RenderSubTabs(HtmlTextWriter writer) {
			if (Internal_hasSubTabs) {
				for (int i=0, ctl=Controls.Count; i<ctl; i++) {
					if (Controls[i] is TabNav_Tab && Controls[i].Visible) {
						((TabNav_Tab) Controls[i]).RenderSubTabs(writer);
					}
				}
			}
		}




		/***
		 * RenderChrome
		 */
		private void RenderChrome(HtmlTextWriter writer) {
			if (!ShowChrome) {
				// Only the tab strip is hidden. Bodies are still rendered, and tabs remain
				// switchable through script.
				writer.Write("  style=\"display:none;\"");
			}
		}




		/***
		 * RenderDisplayScript
		 */
		private void RenderDisplayScript(HtmlTextWriter writer) {
			StringBuilder script = new StringBuilder();
				
			// Every Act call below runs between these bypass switches, which are turned off again
			// at the end of the script.
			script.Append("PostBackRemember.EnabledBypass(true);");
			script.Append("PostBackRemember.HiddenBypass(true);");

			for (int i=0, ctl=Controls.Count; i<ctl; i++) {
				if (Controls[i] is TabNav_Tab && Controls[i].Visible) {
					// Tab Level 1
					if (!Internal_hasSubTabs) {
						// Disabled
						if (!((TabNav_Tab) Controls[i]).Enabled) {
							script.Append("\r\nSingleTab.Act('");
							script.Append(ClientID);
							script.Append("','");
							script.Append(Controls[i].ClientID);
							script.Append("','");
							script.Append(Internal_SelectedTabID);
							script.Append("','disable');");
						}

						// Hidden
						if (((TabNav_Tab) Controls[i]).Hidden) {
							script.Append("\r\nSingleTab.Act('");
							script.Append(ClientID);
							script.Append("','");
							script.Append(Controls[i].ClientID);
							script.Append("','");
							script.Append(Internal_SelectedTabID);
							script.Append("','hide');");
						}

						// Readonly
						if (((TabNav_Tab) Controls[i]).Readonly) {
							script.Append("\r\nSingleTab.Act('");
							script.Append(ClientID);
							script.Append("','");
							script.Append(Controls[i].ClientID);
							script.Append("','");
							script.Append(Internal_SelectedTabID);
							script.Append("','ro');");
						}
					} else {
						// Disabled
						if (!((TabNav_Tab) Controls[i]).Enabled) {
							script.Append("\r\nDoubleTab.Act('");
							script.Append(ClientID);
							script.Append("','");
							script.Append(Controls[i].ClientID);
							script.Append("','");
							script.Append(Internal_SelectedTabID);
							script.Append("','");
							script.Append(Internal_SelectedSubTabID);
							script.Append("','disable',null,");
							script.Append(SmartPreviewSecondLevelTabs ? "true" : "false");
							script.Append(",null);");
						}

						// Hidden
						if (((TabNav_Tab) Controls[i]).Hidden) {
							script.Append("\r\nDoubleTab.Act('");
							script.Append(ClientID);
							script.Append("','");
							script.Append(Controls[i].ClientID);
							script.Append("','");
							script.Append(Internal_SelectedTabID);
							script.Append("','");
							script.Append(Internal_SelectedSubTabID);
							script.Append("','hide',null,");
							script.Append(SmartPreviewSecondLevelTabs ? "true" : "false");
							script.Append(",null);");
						}

						// Readonly
						if (((TabNav_Tab) Controls[i]).Readonly) {
							script.Append("\r\nDoubleTab.Act('");
							script.Append(ClientID);
							script.Append("','");
							script.Append(Controls[i].ClientID);
							script.Append("','");
							script.Append(Internal_SelectedTabID);
							script.Append("','");
							script.Append(Internal_SelectedSubTabID);
							script.Append("','ro',null,");
							script.Append(SmartPreviewSecondLevelTabs ? "true" : "false");
							script.Append(",null);");
						}


						// Tab Level 2
						int lastIndex = Controls[i].Controls.Count;
						for (int j=0; j<lastIndex; j++) {
							if (Controls[i].Controls[j] is TabNav_SubTab && Controls[i].Controls[j].Visible) {
								// Disabled
								if (! ((TabNav_SubTab) Controls[i].Controls[j]).Enabled) {
									script.Append("\r\nDoubleSubTab.Act('");
									script.Append(ClientID);
									script.Append("','");
									script.Append(Controls[i].ClientID);
									script.Append("','");
									script.Append(Controls[i].Controls[j].ClientID);
									script.Append("','");
									script.Append(Internal_SelectedTabID);
									script.Append("','");
									script.Append(Internal_SelectedSubTabID);
									script.Append("','disable',null,");
									script.Append(SmartPreviewSecondLevelTabs ? "true" : "false");
									script.Append(",null);");
								}

								// Hidden
								if (((TabNav_SubTab) Controls[i].Controls[j]).Hidden) {
									script.Append("\r\nDoubleSubTab.Act('");
									script.Append(ClientID);
									script.Append("','");
									script.Append(Controls[i].ClientID);
									script.Append("','");
									script.Append(Controls[i].Controls[j].ClientID);
									script.Append("','");
									script.Append(Internal_SelectedTabID);
									script.Append("','");
									script.Append(Internal_SelectedSubTabID);
									script.Append("','hide',null,");
									script.Append(SmartPreviewSecondLevelTabs ? "true" : "false");
									script.Append(",null);");
								}

								// Readonly
								if (((TabNav_SubTab) Controls[i].Controls[j]).Readonly) {
									script.Append("\r\nDoubleSubTab.Act('");
									script.Append(ClientID);
									script.Append("','");
									script.Append(Controls[i].ClientID);
									script.Append("','");
									script.Append(Controls[i].Controls[j].ClientID);
									script.Append("','");
									script.Append(Internal_SelectedTabID);
									script.Append("','");
									script.Append(Internal_SelectedSubTabID);
									script.Append("','ro',null,");
									script.Append(SmartPreviewSecondLevelTabs ? "true" : "false");
									script.Append(",null);");
								}
							}
						}
					}
				}
			}


			// Select the tab, if needed.
			if (!Internal_hasSubTabs) {
				// Selection is appended after all disable, hide and read-only calls, so it runs
				// last.
				if (this.SelectedTabId.Length > 0) {
					script.Append("\r\nSingleTab.Act('");
					script.Append(ClientID);
					script.Append("','");
					script.Append(this.SelectedTabId);
					script.Append("','");
					script.Append(Internal_SelectedTabID);
					script.Append("','selected');");
				}
			} else {
				if (this.SelectedTabId.Length > 0) {
					script.Append("\r\nDoubleTab.Act('");
					script.Append(ClientID);
					script.Append("','");
					script.Append(this.SelectedTabId);
					script.Append("','");
					script.Append(Internal_SelectedTabID);
					script.Append("','");
					script.Append(Internal_SelectedSubTabID);
					script.Append("','selected',null,");
					script.Append(SmartPreviewSecondLevelTabs ? "true" : "false");
					script.Append(",null);");
				}
				if (SelectedSubTabId.Length > 0) {
					// Look up the top level tab.
					string fetchedTabId = "";
					// Finds the tab that owns the selected sub tab. If none matches, an empty tab
					// id is still emitted. If several match, the last one wins.
					for (int i=0, ctl=Controls.Count; i<ctl; i++) {
						if (Controls[i] is TabNav_Tab && Controls[i].Visible) {
							for (int j=0, ctl2=Controls[i].Controls.Count; j<ctl2; j++) {
								if (Controls[i].Controls[j] is TabNav_SubTab && Controls[i].Visible) {
									if (Controls[i].Controls[j].ClientID == SelectedSubTabId) {
										fetchedTabId = Controls[i].ClientID;
									}
								}
							}
						}
					}
					script.Append("\r\nDoubleSubTab.Act('");
					script.Append(ClientID);
					script.Append("','");
					script.Append(fetchedTabId);
					script.Append("','");
					script.Append(SelectedSubTabId);
					script.Append("','");
					script.Append(Internal_SelectedTabID);
					script.Append("','");
					script.Append(Internal_SelectedSubTabID);
					script.Append("','selected',null,");
					script.Append(SmartPreviewSecondLevelTabs ? "true" : "false");
					script.Append(",null);");
				}
			}

			script.Append("PostBackRemember.EnabledBypass(false);");
			script.Append("PostBackRemember.HiddenBypass(false);");

			// Registered under the key ClientID + "_3". The keys "_1" and "_2" are used by the
			// callback and scroll-adjustment scripts.
			ScriptRegistration.RegisterStartupScript(this, ClientID + "_3", script.ToString());
		}




		/***
		 * RenderSingleControl
		 * RenderDoubleControl
		 */
		private void RenderSingleControl(HtmlTextWriter writer) {
			writer.Write("\r\n<table");
			RenderUtils.RenderId(writer, this);
			writer.Write(" cellpadding=\"0\" cellspacing=\"0\"");
			RenderWidth(writer);
			RenderHeight(writer);
			writer.Write(">\r\n<tr><td>\r\n\t<table cellpadding=\"0\" cellspacing=\"0\" width=\"100%\" height=\"100%\"");
			RenderChrome(writer);
			writer.Write("><tr><td valign=\"bottom\">\r\n\r\n\t<table");
			RenderClass(writer, "Tab");
			writer.Write(" cellpadding=\"0\" cellspacing=\"0\">\r\n\t\t<tr>\r\n");
			//
			// If Normal Left Indent
			//
			if (Type == TabNavType.Standard && InternalSettings_TabNav_LeftIndent_Normal > 0) {
				// Only one left indent is rendered, chosen by Type. A value of 0 or less omits it.
				// The 27px spacer images fix the height of the tab row.
				writer.Write("\r\n\t\t<td");
				RenderClass(writer, "Tab_Pad");
				writer.Write("><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"");
				writer.Write(InternalSettings_TabNav_LeftIndent_Normal);
				writer.Write("px\" height=\"27px\"/></td>");
			//
			// If Head Left Indent
			//
			} else if (Type == TabNavType.PageHead && InternalSettings_TabNav_LeftIndent_Top > 0) {
				writer.Write("\r\n\t\t<td");
				RenderClass(writer, "Tab_Pad");
				writer.Write("><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"");
				writer.Write(InternalSettings_TabNav_LeftIndent_Top);
				writer.Write("px\" height=\"27px\"/></td>");
			}
			//
			// If Left Seperator
			//
			if (InternalSettings_TabNav_LeftSeperator) {
				writer.Write("\r\n\t\t<td");
				RenderClass(writer, "Tab_Sep_L");
				writer.Write("><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"1px\" height=\"27px\"/></td>");
			}
			RenderTabs(writer);
			writer.Write("\r\n\t\t<td");
			RenderClass(writer, "Tab_Pad");
			writer.Write("><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"1px\" height=\"27px\"/></td>");
			writer.Write("\r\n\t\t</tr>\r\n\t</table>\r\n\r\n</td>\r\n<td");
			RenderClass(writer, "Tab_Head");
			writer.Write(" width=\"100%\" align=\"right\" valign=\"bottom\" nowrap>");
			RenderHeadContent(writer);
			writer.Write("</td>\r\n</tr>\r\n</table>\r\n</td></tr>");
			//
			// Render body if any body, even body that is all
			// hidden.  Read code to get more details for what
			// is looped through.
			//
			if (hasBody) {
				//
				// Bottom Lining
				//
				writer.Write("\r\n<tr><td class=\"");
				// The one-pixel slice row shows the border line only when both the border and the
				// chrome are on.
				writer.Write(GetClass((this.BorderEnabled && this.ShowChrome) ? "Body_Slice" : "Body_NoBorder"));
				writer.Write("\"><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"1px\" height=\"1px\"/></td>");
				
				// Scroll
				writer.Write("</tr>\r\n<tr><td");
				RenderUtils.RenderId(writer, this, "_oort");
				writer.Write(" valign=\"top\" height=\"100%\">");
				RenderScrollStart(writer);
				RenderCommonBody(writer);
				RenderTabBodies(writer);
				RenderScrollEnd(writer);
				writer.Write("</td></tr>");
			}
			RenderBottomSpacer(writer);
			writer.Write("\r\n</table>\r\n");
			// The display script must be registered after the tabs are written, because it
			// addresses them by client id.
			RenderDisplayScript(writer);
			RenderScrollAdjustmentJavascript(writer);
		}
		private void RenderDoubleControl(HtmlTextWriter writer) {
			writer.Write("\r\n<table");
			RenderUtils.RenderId(writer, this);
			writer.Write(" cellpadding=\"0\" cellspacing=\"0\"");
			RenderWidth(writer);
			RenderHeight(writer);
			writer.Write(">\r\n<tr><td>\r\n\t<table cellpadding=\"0\" cellspacing=\"0\" width=\"100%\" height=\"100%\"");
			RenderChrome(writer);
			writer.Write("><tr><td valign=\"bottom\">\r\n\r\n\t<table");
			RenderClass(writer, "Tab");
			writer.Write(" cellpadding=\"0\" cellspacing=\"0\">\r\n\t\t<tr>\r\n");
			//
			// If Normal Left Indent
			//
			if (Type == TabNavType.Standard && InternalSettings_TabNav_LeftIndent_Normal > 0) {
				writer.Write("\r\n\t\t<td");
				RenderClass(writer, "Tab_Pad");
				writer.Write("><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"");
				writer.Write(InternalSettings_TabNav_LeftIndent_Normal);
				writer.Write("px\" height=\"27px\"/></td>");
			//
			// If Head Left Indent
			//
			} else if (Type == TabNavType.PageHead && InternalSettings_TabNav_LeftIndent_Top > 0) {
				writer.Write("\r\n\t\t<td");
				RenderClass(writer, "Tab_Pad");
				writer.Write("><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"");
				writer.Write(InternalSettings_TabNav_LeftIndent_Top);
				writer.Write("px\" height=\"27px\"/></td>");
			}
			//
			// If Left Seperator
			//
			if (InternalSettings_TabNav_LeftSeperator) {
				writer.Write("\r\n\t\t<td");
				RenderClass(writer, "Tab_Sep_L");
				writer.Write("><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"1px\" height=\"27px\"/></td>");
			}
			RenderTabs(writer);
			writer.Write("\r\n\t\t<td");
			RenderClass(writer, "Tab_Pad");
			writer.Write("><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"1px\" height=\"27px\"/></td>");
			writer.Write("\r\n\t\t</tr>\r\n\t</table>\r\n</td><td");
			RenderClass(writer, "Tab_Head");
			writer.Write(" width=\"100%\" align=\"right\" valign=\"bottom\" nowrap>");
			RenderHeadContent(writer);
			writer.Write("</td></tr>\r\n</table>\r\n</td></tr>\r\n\r\n<tr><td");
			RenderClass(writer, (this.BorderEnabled && this.ShowChrome) ? "Sub" : "Sub_NoBorder");
			// Without border or chrome the sub row uses the NoBorder class. It is still rendered,
			// so the layout keeps the same number of rows.
			writer.Write(" height=\"1px\">\r\n" +
				"\r\n\t<table cellpadding=\"0\" cellspacing=\"0\" style=\"width:100%;\"");
			RenderChrome(writer);
			writer.Write(">" +
				"\r\n\t<tr><td align=\"left\" width=\"100%\">" +
				"\r\n\r\n\t<!-- Blank -->\r\n\t<table");
			// The "_blank" table is a 21px placeholder written ahead of the sub-tab rows.
			RenderUtils.RenderId(writer, this, "_blank");
			writer.Write(" cellpadding=\"0\" cellspacing=\"0\">\r\n\t<tr>");
			writer.Write("\r\n\t\t<td");
			RenderClass(writer, "Sub_Pad");
			writer.Write("><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"1px\" height=\"21px\"/></td>");
			writer.Write("\r\n\t</tr>\r\n\t</table>\r\n");
			RenderSubTabs(writer);
			writer.Write("\r\n\t</td>");
			writer.Write("\r\n\t\t\t<td nowrap align=\"right\"");
			RenderClass(writer, "Sub_Head");
			writer.Write(">");
			RenderSubHeadContent(writer);
			writer.Write("\r\n\t</td></tr>\r\n\t</table>" +
				"\r\n");

			writer.Write("</td></tr>");

			//
			// Render body if any body, even body that is all hidden. 
			// Read code to get more details for what is looped through.
			//
			if (hasBody) {
				// Scroll
				writer.Write("\r\n<tr><td");
				RenderUtils.RenderId(writer, this, "_oort");
				writer.Write(" valign=\"top\" height=\"100%\">");
				RenderScrollStart(writer);
				RenderCommonBody(writer);
				RenderTabBodies(writer);
				RenderSubTabBodies(writer);
				RenderScrollEnd(writer);
				writer.Write("</td></tr>");
			}
			RenderBottomSpacer(writer);
			writer.Write("\r\n</table>\r\n");
			RenderDisplayScript(writer);
			RenderScrollAdjustmentJavascript(writer);
		}


		#endregion
		
		public TabNav() {
		}
	}
}
