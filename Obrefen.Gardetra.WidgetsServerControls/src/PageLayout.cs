using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	///	Server control PageLayout
	/// </summary>
	[
	DefaultProperty("ID"),
	ParseChildren(false),
	ToolboxData("<{0}:PageLayout runat=server></{0}:PageLayout>"),
	ToolboxBitmap(typeof(Obrefen.Gardetra.WidgetsServerControls.IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.PageLayout.bmp")
	]
	public class PageLayout : WidgetWithSkin_TextButton
	{
		public PageLayout ()
		{
		}

		public PageLayout (string navigateUrl)
		{
			// A URL action also makes RenderPageScript attach the keypress page action.
			Action = ButtonAction.URL;
			NavigateUrl = navigateUrl;
		}

		public PageLayout (string navigateUrl, string target)
		{
			Action = ButtonAction.URL;
			NavigateUrl = navigateUrl;
			Target = target;
		}


		/// <summary>
		/// Action to perform. {None, Event, URL, JavaScript, FileDownload, Refresh, PopupLaunch, PopupCloseOk, PopupNoCloseApply, PopupCloseCancel}. The default is None.
		/// </summary>
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(ButtonAction.None),
		Description("Action to Perform. {None, Event, URL, JavaScript, FileDownload, Refresh, PopupLaunch, PopupCloseOk, PopupNoCloseApply, PopupCloseCancel}. The default is None.")
		]
		public override ButtonAction Action
		{
			get
			{
				object o = ViewState["Action"];
				// A missing ViewState entry means None, and then no keypress handler is emitted.
				return (o == null ? ButtonAction.None : (ButtonAction)o);
			}
			set
			{
				ViewState["Action"] = value;
			}
		}

		/// <summary>
		/// Width of the Control.
		/// </summary>
		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue(""),
		Description("Width of the Control.")
		]
		public virtual Unit Width
		{
			get
			{
				object o = ViewState["Width"];
				// The width is kept in ViewState as its string form and parsed back on read. For
				// example, 200px is stored as "200px". Nothing stored means Unit.Empty, and then
				// no width attribute is written.
				return (o == null ? Unit.Empty : new Unit((string)o));
			}
			set
			{
				ViewState["Width"] = value.ToString();
			}
		}

		/// <summary>
		/// Minimum Height. 0=No Height.
		/// </summary>
		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue("100%"),
		Description("Minimum Height. 0=No Height.")
		]
		public virtual Unit Height
		{
			get
			{
				object o = ViewState["Height"];
				// The default "100%" is a percentage, so by default RenderDualContent takes the
				// three-row table path.
				return (o == null ? new Unit("100%") : new Unit((string)o));
			}
			set
			{
				ViewState["Height"] = value.ToString();
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal virtual LayoutRenderType Internal_RenderType
		{
			get
			{
				if (!foundSomeContent)
					return LayoutRenderType.Nothing;
				if (!foundLeft)
					return LayoutRenderType.Simple;
				else
					return LayoutRenderType.Dual;
			}
		}

		/// <summary>
		/// Auto Focus in the 1st Text Field or Text Area.
		/// </summary>
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(false),
		Description("Auto Focus in the 1st Text Field or Text Area.")
		]
		public virtual bool AutoFocus
		{
			get
			{
				object o = ViewState["AutoFocus"];
				return ((o != null) && (bool)o);
			}
			set
			{
				ViewState["AutoFocus"] = value;
			}
		}

		/// <summary>
		/// Sets the number of pixels from the top in which the Auto Focus will operate. 
		/// If not supplied whole page is used. Ignored if AutoFocus not set to true.
		/// </summary>
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(0),
		Description("Sets the number of pixels from the top in which the Auto Focus will operate. If not supplied whole page is used. Ignored if AutoFocus not set to true.")
		]
		public virtual int AutoFocusThreshold
		{
			get
			{
				object o = ViewState["AutoFocusThreshold"];
				// Anything below 1, including negative values, reads as 0, which means no
				// threshold.
				if (o == null)
					return 0;
				else if ((int)o < 1)
					return 0;
				else
					return (int)o;
			}
			set
			{
				ViewState["AutoFocusThreshold"] = value;
			}
		}

		/// <summary>
		/// When resized restore the focus back to where it was before the resize.
		/// If AutoFocus is set then focus is always conserved and this attibute is ignored.
		/// </summary>
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(false),
		Description("When resized restore the focus back to where it was before the resize.\n"
		+"If AutoFocus is set then focus is always conserved and this attibute is ignored.")
		]
		public virtual bool ConserveFocus
		{
			get
			{
				object o = ViewState["ConserveFocus"];
				return ((o != null) && (bool)o);
			}
			set
			{
				ViewState["ConserveFocus"] = value;
			}
		}

		/// <summary>
		/// This is a plain field, not ViewState, so it goes back to true on every request unless it
		/// is set again. Render also resets it to true once it finishes.
		/// </summary>
		private bool smartNav = true;

		/// <summary>
		/// Restore Scroll Position on PostBack. {true, false} Default is true.
		/// </summary>
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(true),
		Description("Restore Scroll Position on PostBack. {true, false} Default is true.")
		]
		public virtual bool SmartNav
		{
			get
			{
				return smartNav;
			}
			set
			{
				smartNav = value;
			}
		}

		private string _smartNavX;
		private string _smartNavY;
		private HtmlInputHidden _textBoxSmartNavX;
		private HtmlInputHidden _textBoxSmartNavY;

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private int Internal_smartNavX
		{
			get
			{
				EnsureChildControls();
				// The posted form value wins over the field's value. An empty result, or one that
				// Convert.ToInt32 rejects (for example "12.5" or "abc"), reads as 0 rather than
				// throwing. The getter also overwrites _smartNavX as it reads.
				string formValue = DesignerUtils.CurrentRequestFormGet(_textBoxSmartNavX.Name);
				if ((formValue == null) || (formValue.Length < 1))
					_smartNavX = _textBoxSmartNavX.Value;
				else
					_smartNavX = formValue;

				if ((_smartNavX == null) || (_smartNavX.Length < 1))
					return 0;
				else
				{
					try
					{
						return Convert.ToInt32(_smartNavX);
					}
					catch
					{
						return 0;
					}
				}
			}
			set
			{
				EnsureChildControls();
				_smartNavX = value.ToString();
				_textBoxSmartNavX.Value = _smartNavX;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private int Internal_smartNavY
		{
			get
			{
				EnsureChildControls();
				string formValue = DesignerUtils.CurrentRequestFormGet(_textBoxSmartNavY.Name);
				if ((formValue == null) || (formValue.Length < 1))
					_smartNavY = _textBoxSmartNavY.Value;
				else
					_smartNavY = formValue;

				if ((_smartNavY == null) || (_smartNavY.Length < 1))
					return 0;
				else
				{
					try
					{
						return Convert.ToInt32(_smartNavY);
					}
					catch
					{
						return 0;
					}
				}
			}
			set
			{
				EnsureChildControls();
				_smartNavY = value.ToString();
				_textBoxSmartNavY.Value = _smartNavY;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal virtual bool Internal_CurrentlyHeadMaximized
		{
			get
			{
				// A head that is missing or not collapsible always counts as open.
				if (!foundCollapsibleHead)
					return true;
				else if ((((PageLayout_Head)Controls[foundHeadIndex]).Type == CollapseType.ForceOpen)
					|| (((PageLayout_Head)Controls[foundHeadIndex]).Type == CollapseType.NonCollapsible))
					return true;
				else if (((PageLayout_Head)Controls[foundHeadIndex]).Type == CollapseType.ForceClose)
					return false;
				else
				{
					// The cookie is read at most once per request while it has a value, and the
					// result is cached. An empty string means both "not read yet" and "cookie
					// absent", so an absent cookie is looked up again on every call.
					if (currentHeadCookie.Length == 0) 
						currentHeadCookie = CookieAccess.ReadCookieSetting("kTopHeader");
					if (currentHeadCookie.Length == 0)
					{
						if (((PageLayout_Head)Controls[foundHeadIndex]).Type == CollapseType.DefaultClose)
							return false;
						else
							return true;
					}
					else
					{
						// Only "F" means closed. Any other non-empty cookie value means open.
						// ForceOpen, ForceClose and NonCollapsible are handled above and ignore
						// the cookie.
						if (currentHeadCookie == "F")
							return false;
						else
							return true;
					}
				}
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal virtual bool Internal_CurrentlyLeftMaximized
		{
			get
			{
				if (!foundCollapsibleLeft)
					return true;
				else if ((((PageLayout_Left)Controls[foundLeftIndex]).Type == CollapseType.ForceOpen)
					|| (((PageLayout_Left)Controls[foundLeftIndex]).Type == CollapseType.NonCollapsible))
					return true;
				else if (((PageLayout_Left)Controls[foundLeftIndex]).Type == CollapseType.ForceClose)
					return false;
				else
				{
					if (currentLeftCookie.Length == 0) 
						currentLeftCookie = CookieAccess.ReadCookieSetting("kLeftPanel");
					if (currentLeftCookie.Length == 0)
					{
						if (((PageLayout_Left)Controls[foundLeftIndex]).Type == CollapseType.DefaultClose)
							return false;
						else
							return true;
					}
					else
					{
						if (currentLeftCookie == "F")
							return false;
						else
							return true;
					}
				}
			}
		}

		private string currentHeadCookie = "";
		private string currentLeftCookie = "";

		/// ====================================================================
		/// Any code below here is generic to all controls
		/// Some variables are more picky than others, if they use Skins for example
		///		so for non-skin controls, they don't have to include "[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]"
		///		but some controls that base off WidgetWithSkin will
		/// ====================================================================
		#region Inherited Text Button Things

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private string Text
		{
			get { return null; }
			set { }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private string TextFormatArgs
		{
			get { return null; }
			set { }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private string TextFormatArgDelimiters
		{
			get { return null; }
			set { }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private bool? LocalizeText
		{
			get { return false; }
			set { }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private bool? LocalizeTextFormatArgs
		{
			get { return false; }
			set { }
		}

		#endregion

		private bool addChildenPending = true;

		private void AddChildren()
		{
			// This is called from both CreateChildControls and Render. The flag keeps the two
			// hidden fields from being added twice. If Controls.Add throws, the flag stays set so
			// that Render tries again.
			if (addChildenPending)
			{
				try {
					Controls.Add(_textBoxSmartNavX);
					Controls.Add(_textBoxSmartNavY);

					addChildenPending = false;
				} catch {
					addChildenPending = true;
				}
			}
		}

		protected override void CreateChildControls()
		{
			base.CreateChildControls();

			_textBoxSmartNavX = new HtmlInputHidden();
			// Internal_smartNavX looks up the posted value by this field's Name, so the ID must
			// come out the same on every request for the value to be found after postback.
			_textBoxSmartNavX.ID = this.ClientID + "_navX";
			_textBoxSmartNavY = new HtmlInputHidden();
			_textBoxSmartNavY.ID = this.ClientID + "_navY";

			AddChildren();
		}

		protected override void Render(HtmlTextWriter expandedwriter)
		{
			// An invisible layout writes nothing at all: no hidden scroll fields, no children and
			// no script.
			if (!this.Visible) return;

			// An existing CustomCompressionWriter is reused as it is. Any other writer is wrapped
			// in one.
			CustomCompressionWriter writer = expandedwriter is CustomCompressionWriter ? (CustomCompressionWriter)expandedwriter : new CustomCompressionWriter(expandedwriter);

			// Check Parent and Child Compatibility
			CheckParentsAndChildren();

			// The child controls must exist before AddChildren and the scroll-position accessors
			// run. Those accessors dereference the two hidden fields.
			EnsureChildControls();
			AddChildren();

			// Smart Nav endcode
			int check = Internal_smartNavX;
			// Reading takes the posted form value over the hidden field's own value, and writing
			// stores it back into the field, so the scroll position posted by the browser is
			// rendered out again. Without this round trip it would be lost on the next response.
			// An empty or non-numeric value comes back as 0.
			Internal_smartNavX = check;
			check = Internal_smartNavY;
			Internal_smartNavY = check;

			if (HtmlComments)
			{
				writer.Write("\r\n<!-- ==================\r\n"
					+ "\t [[[Layout]]] Start\r\n"
					+ "\t ================== -->\r\n");
			}

			_textBoxSmartNavX.RenderControl(writer);
			_textBoxSmartNavY.RenderControl(writer);

			// Simple and Dual both go through RenderDualContent. Only Nothing skips the markup and
			// emits just the page script.
			if (Internal_RenderType == LayoutRenderType.Nothing)
				RenderNullContent(writer);
			else
				RenderDualContent(writer);

			if (HtmlComments)
			{
				writer.Write("\r\n<!-- ================\r\n"
					+ "\t [[[Layout]]] End\r\n"
					+ "\t ================ -->\r\n");
			}

			// Reset Smart Nav so any child components dont see the postback
			SmartNav = true;
		}

		bool foundSomeContent = false;

		bool foundHead = false;
		bool foundCollapsibleHead = false;
		/// <summary>
		/// Each index is meaningful only while its matching found flag is true. Otherwise it stays
		/// 0.
		/// </summary>
		int foundHeadIndex = 0;

		bool foundNavBar = false;
		int foundNavBarIndex = 0;

		bool foundLeft = false;
		bool foundCollapsibleLeft = false;
		int foundLeftIndex = 0;

		bool foundBody = false;
		int foundBodyIndex = 0;

		bool foundFoot = false;
		int foundFootIndex = 0;

		bool foundWatermark = false;
		int foundWatermarkIndex = 0;

		private void CheckParentsAndChildren()
		{
			if (HasControls())
			{
				// The found flags are only ever set to true, never reset, and each index is
				// overwritten. If two visible children share a type, the last one wins. Invisible
				// children are still type-checked but never rendered. Until this runs,
				// Internal_RenderType is Nothing and both panels read as maximized.
				for (int i=0, iMax=Controls.Count; i < iMax; i++)
				{
					if (Controls[i].ClientID != null)
					{
						// LiteralControl lets markup whitespace between children pass.
						// HtmlInputHidden must stay allowed because AddChildren puts the two
						// scroll fields into this same collection.
						if (!(Controls[i] is PageLayout_Head)
							&& !(Controls[i] is PageLayout_NavBar)
							&& !(Controls[i] is PageLayout_Left)
							&& !(Controls[i] is PageLayout_Body)
							&& !(Controls[i] is PageLayout_Foot)
							&& !(Controls[i] is PageLayout_Watermark)
							&& !(Controls[i] is StyledButton)
							&& !(Controls[i] is System.Web.UI.HtmlControls.HtmlInputHidden)
							&& !(Controls[i] is LiteralControl))
							throw new System.ApplicationException("PageLayout (" + ClientID + ") must have PageLayout_Head or PageLayout_NavBar or PageLayout_Left or PageLayout_Body or PageLayout_Foot child. Currently has " + Controls[i].GetType() + " (" + Controls[i].ClientID + ").");

						if ((Controls[i] is PageLayout_Head) && Controls[i].Visible)
						{
							foundSomeContent = true;
							foundHead = true;
							foundHeadIndex = i;
							if (((PageLayout_Head)Controls[i]).Type != CollapseType.NonCollapsible)
								foundCollapsibleHead = true;
						}

						if ((Controls[i] is PageLayout_NavBar) && Controls[i].Visible)
						{
							foundSomeContent = true;
							foundNavBar = true;
							foundNavBarIndex = i;
						}

						if ((Controls[i] is PageLayout_Left) && Controls[i].Visible)
						{
							foundSomeContent = true;
							foundLeft = true;
							foundLeftIndex = i;
							if (((PageLayout_Left)Controls[i]).Type != CollapseType.NonCollapsible)
								foundCollapsibleLeft = true;
						}

						if ((Controls[i] is PageLayout_Body) && Controls[i].Visible)
						{
							foundSomeContent = true;
							foundBody = true;
							foundBodyIndex = i;
						}

						if ((Controls[i] is PageLayout_Foot) && Controls[i].Visible)
						{
							foundSomeContent = true;
							foundFoot = true;
							foundFootIndex = i;
						}

						if ((Controls[i] is PageLayout_Watermark)  && Controls[i].Visible)
						{
							foundSomeContent = true;
							foundWatermark = true;
							foundWatermarkIndex = i;
						}
					}
				}
			}
		}

		private void RenderProductNameDisplay(HtmlTextWriter writer)
		{
			StringBuilder sb = new StringBuilder();

			// An open or non-collapsible head passes false. Only a collapsed head passes true.
			// Both branches register under the same key, so only one of them can be registered per
			// layout.
			if (Internal_CurrentlyHeadMaximized || !foundCollapsibleHead)
				ScriptRegistration.RegisterStartupScript(this, ClientID + "_1", "TopPanel.DisplayProductNameAndToolBar(false);");
			else
				ScriptRegistration.RegisterStartupScript(this, ClientID + "_1", "TopPanel.DisplayProductNameAndToolBar(true);");
		}

		private void RenderHeadTriangle(HtmlTextWriter writer)
		{
			if (Internal_CurrentlyHeadMaximized)
			{
				writer.Write("src=\"");
				writer.Write(Internal_ImagePath);
				writer.Write("PanelMin_Up_Enabled.png\" width=\"55px\" height=\"10px\"");
			}
			else
			{
				writer.Write("src=\"");
				writer.Write(Internal_ImagePath);
				writer.Write("PanelMin_Down_Enabled.png\" width=\"55px\" height=\"10px\"");
			}
		}

		private void RenderPageScript(HtmlTextWriter writer)
		{
			if (HtmlComments)
			{
				writer.Write("\r\n<!-- Page End Script Start -->\r\n"
					+ "<!-- ===================== -->\r\n");
			}

			// The images are emitted only when IncludePreloadImages returns true for this key.
			// They sit in a hidden div unless Internal_DisplayPreloadedImages is set. They cover
			// the enabled, over and down states of both triangle directions.
			if (foundCollapsibleHead && ScriptRegistration.IncludePreloadImages(this, "HeaderMimimizePreload"))
			{
				if (Internal_DisplayPreloadedImages)
					writer.Write("<div>");
				else
					writer.Write("<div style=\"display:none;\">");
				writer.Write("<img alt=\"\" src=\""); writer.Write(Internal_ImagePath); writer.Write("PanelMin_Up_Enabled.png\"/>");
				writer.Write("<img alt=\"\" src=\""); writer.Write(Internal_ImagePath); writer.Write("PanelMin_Up_Over.png\"/>");
				writer.Write("<img alt=\"\" src=\""); writer.Write(Internal_ImagePath); writer.Write("PanelMin_Up_Down.png\"/>");
				writer.Write("<img alt=\"\" src=\""); writer.Write(Internal_ImagePath); writer.Write("PanelMin_Down_Enabled.png\"/>");
				writer.Write("<img alt=\"\" src=\""); writer.Write(Internal_ImagePath); writer.Write("PanelMin_Down_Over.png\"/>");
				writer.Write("<img alt=\"\" src=\""); writer.Write(Internal_ImagePath); writer.Write("PanelMin_Down_Down.png\"/>");
				writer.Write("</div>");
			}

			if (foundCollapsibleLeft && ScriptRegistration.IncludePreloadImages(this, "PanelMinimizePreload"))
			{
				if (Internal_DisplayPreloadedImages)
					writer.Write("<div>");
				else
					writer.Write("<div style=\"display:none;\">");
				writer.Write("<img alt=\"\" src=\""); writer.Write(Internal_ImagePath); writer.Write("PanelMin_Left_Enabled.png\"/>");
				writer.Write("<img alt=\"\" src=\""); writer.Write(Internal_ImagePath); writer.Write("PanelMin_Left_Over.png\"/>");
				writer.Write("<img alt=\"\" src=\""); writer.Write(Internal_ImagePath); writer.Write("PanelMin_Left_Down.png\"/>");
				writer.Write("<img alt=\"\" src=\""); writer.Write(Internal_ImagePath); writer.Write("PanelMin_Right_Enabled.png\"/>");
				writer.Write("<img alt=\"\" src=\""); writer.Write(Internal_ImagePath); writer.Write("PanelMin_Right_Over.png\"/>");
				writer.Write("<img alt=\"\" src=\""); writer.Write(Internal_ImagePath); writer.Write("PanelMin_Right_Down.png\"/>");
				writer.Write("</div>");
			}

			StringBuilder sb = new StringBuilder();
			sb.Append("\r\nPageLoadActions.Register(\"PageLayout.Init('");
			sb.Append(ClientID);
			sb.Append("','");
			sb.Append(_textBoxSmartNavX.ClientID);
			sb.Append("','");
			sb.Append(_textBoxSmartNavY.ClientID);
			sb.Append("',");
			// bool.ToString() gives "True" or "False". Lowercasing it with the invariant culture
			// turns this into the JavaScript literal true or false.
			sb.Append(SmartNav.ToString().ToLower(CultureInfo.InvariantCulture));
			sb.Append(");\");\r\n");

			// The replacement functions are emitted only when the minimize script is non-empty.
			// The maximize script is then used even if it is empty. Suffixing the function names
			// with ClientID keeps several layouts on one page from clashing. The head uses the id
			// ClientID + "_hd", while the left panel uses ClientID alone.
			if (foundCollapsibleHead && ((PageLayout_Head)Controls[foundHeadIndex]).JavaScriptMinimizeReplacement.Length > 0)
			{
				sb.Append("\r\nfunction TopMin");
				sb.Append(ClientID);
				sb.Append("() {");
				sb.Append(((PageLayout_Head)Controls[foundHeadIndex]).JavaScriptMinimizeReplacement);
				sb.Append("}\r\nfunction TopMax");
				sb.Append(ClientID);
				sb.Append("() {");
				sb.Append(((PageLayout_Head)Controls[foundHeadIndex]).JavaScriptMaximizeReplacement);
				sb.Append("}\r\nTopPanel.MinRegister(\"TopMin");
				sb.Append(ClientID);
				sb.Append("()\");\r\nTopPanel.MaxRegister(\"TopMax");
				sb.Append(ClientID);
				sb.Append("()\");\r\nTopPanel.Act('");
				sb.Append(ClientID);
				sb.Append("_hd','display');\r\n");
			}
			if (foundCollapsibleLeft && ((PageLayout_Left)Controls[foundLeftIndex]).JavaScriptMinimizeReplacement.Length > 0)
			{
				sb.Append("\r\nfunction LeftMin");
				sb.Append(ClientID);
				sb.Append("() {");
				sb.Append(((PageLayout_Left)Controls[foundLeftIndex]).JavaScriptMinimizeReplacement);
				sb.Append("}\r\nfunction LeftMax");
				sb.Append(ClientID);
				sb.Append("() {");
				sb.Append(((PageLayout_Left)Controls[foundLeftIndex]).JavaScriptMaximizeReplacement);
				sb.Append("}\r\nNavPanel.MinRegister(\"LeftMin");
				sb.Append(ClientID);
				sb.Append("()\");\r\nNavPanel.MaxRegister(\"LeftMax");
				sb.Append(ClientID);
				sb.Append("()\");\r\nNavPanel.Act('");
				sb.Append(ClientID);
				sb.Append("','display');\r\n");
			}
			// Any action other than None attaches a keypress listener for the page that runs the
			// control's click script. The URL constructors set Action to URL, so they always turn
			// this on.
			if (Action != ButtonAction.None)
			{
				sb.Append("\r\nfunction KeyPressPageAction(event) {\r\n\t");
				sb.Append(ClickString(this, ClickType.Key, null));
				sb.Append("\r\n}\r\nKAddEventListener(\"keypress\",KeyPressPageAction);\r\n");
			}

			if (AutoFocus)
			{
				sb.Append("\r\ngAutoFocus = true;");
				// The threshold is written only when it is positive. Otherwise the client-side
				// value is left as it is, which means the whole page is used.
				if (AutoFocusThreshold > 0)
				{
					sb.Append("\r\ngAutoFocusThreshold = ");
					sb.Append(AutoFocusThreshold);
					sb.Append(";");
				}
			}
			else
			{
				sb.Append("\r\ngAutoFocus = false;");
			}
			// AutoFocus implies ConserveFocus, whatever ConserveFocus is set to.
			if (ConserveFocus || AutoFocus)
			{
				sb.Append("\r\ngConserveFocus = true;");
			}
			else
			{
				sb.Append("\r\ngConserveFocus = false;");
			}

			ScriptRegistration.RegisterStartupScript(this, ClientID + "_2", sb.ToString());
		}

		private void RenderHeadChild(HtmlTextWriter writer)
		{
			if (foundHead)
				Controls[foundHeadIndex].RenderControl(writer);
		}
		private void RenderNavBarChild(HtmlTextWriter writer)
		{
			if (foundNavBar)
				Controls[foundNavBarIndex].RenderControl(writer);
		}

		private void RenderLeftChild(HtmlTextWriter writer)
		{
			if (foundLeft)
				Controls[foundLeftIndex].RenderControl(writer);
		}

		private void RenderBodyChild(HtmlTextWriter writer)
		{
			if (foundBody)
				Controls[foundBodyIndex].RenderControl(writer);
		}

		private void RenderFootChild(HtmlTextWriter writer)
		{
			if (foundFoot)
				Controls[foundFootIndex].RenderControl(writer);
		}

		private void RenderWatermarkChild(HtmlTextWriter writer)
		{
			if (foundWatermark)
				Controls[foundWatermarkIndex].RenderControl(writer);
		}

		private void RenderHeadMinimize(HtmlTextWriter writer)
		{
			if (foundCollapsibleHead)
			{
				if (HtmlComments)
					writer.Write("\r\n\t<!-- Minimize Header -->\r\n"
					+ "\t<!-- =============== -->\r\n");
				writer.Write("\r\n\t<tr><td"); RenderUtils.RenderId(writer, this, "_hd_C"); writer.Write(" align=\"right\">"
					+ "\r\n\t\t<img alt=\"\"\r\n\t\t\tonclick=\"TopPanel.Act('"); writer.Write(ClientID); writer.Write("_hd','toggle')\""
					+ "\r\n\t\t\tonmouseover=\"TopPanel.Act('"); writer.Write(ClientID); writer.Write("_hd','over',"); RenderTooltip(writer); writer.Write(")\""
					+ "\r\n\t\t\tonmouseout=\"TopPanel.Act('"); writer.Write(ClientID); writer.Write("_hd','out')\""
					+ "\r\n\t\t\tonmousedown=\"TopPanel.Act('"); writer.Write(ClientID); writer.Write("_hd','down')\""
					+ "\r\n\t\t\tonmouseup=\"TopPanel.Act('"); writer.Write(ClientID); writer.Write("_hd','up')\""); RenderUtils.RenderId(writer, this, "_hd_T");
				RenderHeadTriangle(writer);
				// The triangle is written hidden. The mouse handlers above target the id ClientID
				// + "_hd" in TopPanel.Act.
				writer.Write(" style = \"visibility:hidden\"/>"
					+ "\r\n\t</td></tr>\r\n");
			}
			else if (foundBody && ((PageLayout_Body)Controls[foundBodyIndex]).PaddingEnabled)
			{
				writer.Write("\r\n\t<tr><td");
				RenderUtils.RenderId(writer, this, "_hd_C");
				writer.Write("><img alt=\"\" src=\""); writer.Write(Internal_CommonImagePath); writer.Write("s.gif\" width=\"10px\" height=\"10px\"/></td></tr>\r\n");
			}
			else
			{
				writer.Write("\r\n\t<tr><td");
				RenderUtils.RenderId(writer, this, "_hd_C");
				writer.Write("></td></tr>\r\n");
			}
		}

		private void RenderWidth(HtmlTextWriter writer)
		{
			if (!this.Width.IsEmpty)
			{
				writer.Write(" width=\"");
				writer.Write(this.Width);
				writer.Write("\"");
			}
		}
		private void RenderPercentWidth(HtmlTextWriter writer)
		{
			if (!this.Width.IsEmpty && (this.Width.Type == UnitType.Percentage))
			{
				writer.Write(" width=\"");
				writer.Write(this.Width);
				writer.Write("\"");
			}
		}
		private void RenderBodyPercentWidth(HtmlTextWriter writer)
		{
			if (foundBody && !this.Width.IsEmpty && (this.Width.Type == UnitType.Percentage))
			{
				writer.Write(" width=\"");
				writer.Write(this.Width);
				writer.Write("\"");
			}
		}
		private void RenderHeight(HtmlTextWriter writer)
		{
			if (!this.Height.IsEmpty)
			{
				writer.Write(" height=\"");
				writer.Write(this.Height);
				writer.Write("\"");
			}
		}
		private void RenderBodyPercentHeight(HtmlTextWriter writer)
		{
			if (foundBody && !this.Height.IsEmpty && (this.Height.Type == UnitType.Percentage))
			{
				writer.Write(" height=\"");
				writer.Write(this.Height);
				writer.Write("\"");
			}
		}

		public enum LayoutRenderType
		{
			Nothing = 0,
			Simple = 1,
			Dual = 2
		}

		private void RenderNullContent(HtmlTextWriter writer)
		{
			RenderPageScript(writer);
		}

		private void RenderDualContent(HtmlTextWriter writer)
		{
			// The watermark is written before the layout div. That div is then placed absolutely
			// at the top-left corner with z-index 2, so the layout is drawn over the watermark.
			if (foundWatermark)
			{
				RenderWatermarkChild(writer);
				writer.Write("\r\n<div");
				RenderUtils.RenderId(writer, this);
				writer.Write(" style=\"position:absolute; left:0; top:0; z-index:2\">\r\n");
			}
			else
			{
				writer.Write("\r\n<div"); RenderUtils.RenderId(writer, this); writer.Write(">\r\n");
			}
			// With a percentage height, everything is wrapped in a 100% table with three rows:
			// head, main area and foot. Only the middle row gets height 100%, so it takes the
			// remaining space. The row breaks written further down and the closing tag only match
			// if all four checks test the same condition.
			if (this.Height.Type == UnitType.Percentage)
			{
				writer.Write("\r\n<table");
				RenderUtils.RenderId(writer, this, "_percent"); writer.Write(" border=\"0\" cellspacing=\"0\" cellpadding=\"0\" width=\"100%\" height=\"100%\"><tr><td>");
			}
			if (foundHead || foundNavBar)
			{
				writer.Write("\r\n<table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\""); RenderUtils.RenderId(writer, this, "_hd_W"); writer.Write(">\r\n");
				RenderHeadChild(writer);
				RenderNavBarChild(writer);
				writer.Write("\r\n</table>\r\n");
				RenderProductNameDisplay(writer);
			}
			if (this.Height.Type == UnitType.Percentage)
				writer.Write("</td></tr>\r\n<tr><td valign=\"top\" height=\"100%\">\r\n");
			writer.Write("\r\n<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\""); RenderHeight(writer); writer.Write(">\r\n<tr>\r\n");
			RenderLeftChild(writer);
			if (foundBody)
			{
				writer.Write("\r\n\t<td"); if (foundBody) RenderUtils.RenderId(writer, Controls[foundBodyIndex]); writer.Write(" valign=\"top\""); RenderHeight(writer); writer.Write(">");
				// The body table's id ends in "_bd_C".
				writer.Write("\r\n\t<table"); RenderUtils.RenderId(writer, this, "_bd_C"); writer.Write(" border=\"0\" cellspacing=\"0\" cellpadding=\"0\""); RenderHeight(writer); RenderWidth(writer); writer.Write(">\r\n");
				RenderHeadMinimize(writer);
				RenderBodyChild(writer);
				writer.Write("\r\n\t</table>\r\n\t</td>");
			}
			writer.Write("\r\n</tr>\r\n</table>\r\n");
			if (this.Height.Type == UnitType.Percentage)
				writer.Write("\r\n</td></tr>\r\n<tr><td>\r\n");
			RenderFootChild(writer);
			// For a fixed width such as 600px, this writes a 600px-wide, 1px-high spacer image
			// below the footer, so the layout cannot shrink narrower than Width. Percentage widths
			// skip it.
			if (!this.Width.IsEmpty && (this.Width.Type != UnitType.Percentage))
			{
				writer.Write("\r\n<div><img alt=\"\" src=\""); writer.Write(Internal_CommonImagePath); writer.Write("s.gif\""); RenderWidth(writer); writer.Write(" height=\"1px\"/></div>\r\n");
			}
			if (this.Height.Type == UnitType.Percentage)
				writer.Write("\r\n</td></tr></table>\r\n");
			writer.Write("\r\n</div>\r\n");
			RenderPageScript(writer);
		}
	}
}
