using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Text;
using System.ComponentModel;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// This control renders the drop-down table under a top navigation button and registers
	/// per-menu script that fetches, pages and selects items on the client.
	/// </summary>
	[
	DefaultProperty("ID"),
	ToolboxData("<{0}:GTopNavBar_AjaxMenu runat=server></{0}:GTopNavBar_AjaxMenu>"),
	ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.GTopNavBar_AjaxMenu.bmp"),
	ParseChildren(false)
	]
	public class GTopNavBar_AjaxMenu : WidgetWithSkin, IWidgetMenuOpenCloseEvent, ISelectIconSet
	{
		//=========================
		// INHERITED
		//=========================

		#region INHERITED

		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(HrefPlaceholderType.Hash),
		Description("Whether to input is filtered so that illegal HTML sequences are not allowed. Default is from Web.Config.")
		]
		public virtual HrefPlaceholderType HrefPlaceholderOnAnchorTags
		{
			get
			{
				Object o = ViewState["HrefPlaceholderOnAnchorTags"];
				// When nothing is stored, this falls back to Internal_HrefPlaceholderOnAnchorTags
				// rather than a fixed value.
				return (o == null) ? Internal_HrefPlaceholderOnAnchorTags : (HrefPlaceholderType)o;
			}
			set
			{
				ViewState["HrefPlaceholderOnAnchorTags"] = value;
			}
		}
		#endregion

		//=========================
		// DEFINITIONS
		//=========================

		#region DEFINITIONS

		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(OpenMethodType.RollOver),
		Description("Method of Opening Menu. {RollOver, Click} Default is Rollover.")
		]
		public virtual OpenMethodType OpenMethod
		{
			get
			{
				Object o = ViewState["OpenMethod"];
				return (o == null) ? OpenMethodType.RollOver : (OpenMethodType)o;
			}
			set
			{
				ViewState["OpenMethod"] = value;
			}
		}
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(""),
		Description("JavaScript Function called to trigger the action to contact the server to obtain the menu item list. Signature: void TRIGGER(idObject)")
		]
		public virtual string JavaScriptFuncName_TriggerMenu
		{
			get
			{
				string s = (string)ViewState["JavaScriptFuncName_TriggerMenu"];
				return (s == null) ? String.Empty : s;
			}
			set
			{
				ViewState["JavaScriptFuncName_TriggerMenu"] = value;
			}
		}
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(""),
		Description("JavaScript function called by Widgets when an item is clicked. Signature: void SELECT(text, value, idObject)")
		]
		public virtual string JavaScriptFuncName_ItemSelect
		{
			get
			{
				string s = (string)ViewState["JavaScriptFuncName_ItemSelect"];
				return (s == null) ? String.Empty : s;
			}
			set
			{
				ViewState["JavaScriptFuncName_ItemSelect"] = value;
			}
		}
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(true),
		Description("Allow Searching for Text Across Pages, when paging is enabled. {true, false}. Default is True.")
		]
		public virtual bool CrossPageTextSearchEnabled
		{
			get
			{
				Object o = ViewState["CrossPageTextSearchEnabled"];
				return (o == null) ? true : (bool)o;
			}
			set
			{
				ViewState["CrossPageTextSearchEnabled"] = value;
			}
		}
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(false),
		Description("Set the tooltip to be the same as the Text value. This is used when the window is narrow and the values are long. Default is False.")
		]
		public virtual bool SetToolTipFromText
		{
			get
			{
				Object o = ViewState["SetToolTipFromText"];
				return (o == null) ? false : (bool)o;
			}
			set
			{
				ViewState["SetToolTipFromText"] = value;
			}
		}
		[
		Bindable(true),
		Category("Javascript"),
		DefaultValue(""),
		Description("JavaScript Text to run when the menu is opened.")
		]
		public virtual string onOpenJavaScript
		{
			get
			{
				string s = (string)ViewState["onOpenJavaScript"];
				return (s == null) ? String.Empty : s;
			}
			set
			{
				// Line breaks become spaces so the script stays on one line. The value must not be
				// null, since Replace is called on it directly.
				ViewState["onOpenJavaScript"] = value.Replace("\n", " ").Replace("\r", " ");
			}
		}
		[
		Bindable(true),
		Category("Javascript"),
		DefaultValue(""),
		Description("JavaScript Text to run when the menu is closed.")
		]
		public virtual string onCloseJavaScript
		{
			get
			{
				string s = (string)ViewState["onCloseJavaScript"];
				return (s == null) ? String.Empty : s;
			}
			set
			{
				// Line breaks become spaces, as for onOpenJavaScript. The value must not be null.
				ViewState["onCloseJavaScript"] = value.Replace("\n", " ").Replace("\r", " ");
			}
		}
		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue(IconSetType.Original),
		Description("The Icon Set Used for the Image {original(default), blue, green }")
		]
		public virtual IconSetType IconSet
		{
			get
			{
				Object o = ViewState["IconSet"];
				// When nothing is stored, this falls back to Static_IconSet.
				return (o == null) ? Static_IconSet : (IconSetType)o;
			}
			set
			{
				ViewState["IconSet"] = value;
			}
		}
		/// <summary>
		/// An invisible menu renders neither its table nor its startup script. The helpers below
		/// therefore return an empty string rather than script that calls functions missing from
		/// the page.
		/// </summary>
		public virtual string JavaScript_selectAtIndex(int index)
		{
			if (Visible)
			{
				return "AjaxMenus.SetSelected('" + ClientID + "'," + index + ");";
			}
			else
			{
				return String.Empty;
			}
		}
		/// <summary>
		/// The variable name is inserted verbatim as a script expression, so it must name a
		/// variable in scope where the script runs.
		/// </summary>
		public virtual string JavaScript_fromVar_Initialize(String idObjectVarName)
		{
			if (Visible)
			{
				return ClientID + "_Initialize(" + idObjectVarName + ");";
			}
			else
			{
				return String.Empty;
			}
		}
		//=========================
		public virtual string JavaScript_InvalidateMenu()
		{
			if (Visible)
			{
				return ClientID + "_InvalidateMenu();";
			}
			else
			{
				return String.Empty;
			}
		}
		//=========================
		public virtual string JavaScript_fromVar_CreateNewMenu(string itemArrayVarName)
		{
			if (Visible)
			{
				return ClientID + "_CreateNewMenu(" + itemArrayVarName + ");";
			}
			else
			{
				return String.Empty;
			}
		}
		/// <summary>
		/// Both names are inserted verbatim as script expressions.
		/// </summary>
		public virtual string JavaScript_fromVar_CreateNewMenu(string itemArrayVarName, string pageVarName)
		{
			if (Visible)
			{
				return ClientID + "_CreateNewMenu(" + itemArrayVarName + "," + pageVarName + ");";
			}
			else
			{
				return String.Empty;
			}
		}
		#endregion

		//=========================
		// RENDERING
		//=========================

		#region RENDERING
		bool hasItems = false;
		/// <summary>
		/// Nothing, not even the HTML comments, is written for an invisible menu. This matches the
		/// script helpers, which return empty strings when Visible is false.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			if (!Visible)
				return;

			// This must run before RenderMenu, because it is the only place that sets hasItems,
			// which RenderPleaseWait and RenderMenu read.
			CheckParentsAndChildren();

			if (HtmlComments)
			{
				writer.Write("\r\n<!-- Ajax Menu Start : ('");
				writer.Write(ClientID);
				writer.Write("')\r\n\t =============== -->\r\n");
			}
			RenderMenu(writer);
			AjaxChecks.RenderMaskForUpdatePanel(this, writer);

			if (HtmlComments)
			{
				writer.Write("\r\n<!-- Ajax Menu End : ('");
				writer.Write(ClientID);
				writer.Write("')\r\n\t ============= -->\r\n");
			}
		}
		/// <summary>
		/// The StyledButton_AjaxMenu subtype shares this rendering, so it is validated against its
		/// own parent, child and item types. A menu counts as having items only if at least one
		/// real item child is present; separators and literals alone leave hasItems false.
		/// </summary>
		private void CheckParentsAndChildren()
		{
			if (this is StyledButton_AjaxMenu)
			{
				if (!(Parent is StyledButton))
					throw new ApplicationException("StyledButton_AjaxMenu (" + ClientID + ") must have StyledButton as parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");

				if (HasControls())
				{
					for (int i = 0, c = Controls.Count; i < c; i++)
					{
						// Children whose ClientID is null are skipped by both the item count and
						// the type check.
						if (Controls[i].ClientID != null)
						{
							if (Controls[i] is StyledButton_AjaxMenuItem)
								hasItems = true;
							// ParseChildren(false) turns markup text between child tags into
							// LiteralControls, so they are allowed alongside items and separators.
							// Any other child type stops rendering with an exception.
							if (!(Controls[i] is StyledButton_AjaxMenuItem || Controls[i] is StyledButton_AjaxSeperator || Controls[i] is LiteralControl))
								throw new ApplicationException("StyledButton_AjaxMenu (" + ClientID + ") must have StyledButton_AjaxMenuItem or StyledButton_AjaxSeperator as child. Currently has " + Controls[i].GetType() + " (" + Controls[i].ClientID + ").");
						}
					}
				}
			}
			else
			{
				if (!(Parent is GTopNavBar_Button))
					throw new ApplicationException("GTopNavBar_AjaxMenu (" + ClientID + ") must have GTopNavBar_Button as parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");

				if (HasControls())
				{
					for (int i = 0, c = Controls.Count; i < c; i++)
					{
						if (Controls[i].ClientID != null)
						{
							if (Controls[i] is GTopNavBar_AjaxMenuItem)
								hasItems = true;
							if (!(Controls[i] is GTopNavBar_AjaxMenuItem || Controls[i] is GTopNavBar_AjaxSeperator || Controls[i] is LiteralControl))
								throw new ApplicationException("GTopNavBar_AjaxMenu (" + ClientID + ") must have GTopNavBar_AjaxMenuItem or GTopNavBar_AjaxSeperator as child. Currently has " + Controls[i].GetType() + " (" + Controls[i].ClientID + ").");
						}
					}
				}
			}
		}
		/// <summary>
		/// The right edge is 7px wide when the owner has MenuShadow set, otherwise 3px. No leading
		/// space is written, so every caller writes the space before it.
		/// </summary>
		private void RenderRightBorderWidth(HtmlTextWriter writer)
		{
			if (this is StyledButton_AjaxMenu)
			{
				if (((StyledButton)Parent).MenuShadow)
					writer.Write("width=\"7px\"");
				else
					writer.Write("width=\"3px\"");
			}
			else
			{
				// The grandparent is cast without a check, so a GTopNavBar_AjaxMenu must sit in a
				// GTopNavBar_Button whose parent is a GTopNavBar. Otherwise this throws
				// InvalidCastException.
				if (((GTopNavBar)Parent.Parent).MenuShadow)
					writer.Write("width=\"7px\"");
				else
					writer.Write("width=\"3px\"");
			}
		}
		/// <summary>
		/// The bottom edge is 7px or 3px by the same rule. The leading space lets it follow
		/// RenderRightBorderWidth directly in the bottom-right cell.
		/// </summary>
		private void RenderBottomBorderHeight(HtmlTextWriter writer)
		{
			if (this is StyledButton_AjaxMenu)
			{
				if (((StyledButton)Parent).MenuShadow)
					writer.Write(" height=\"7px\"");
				else
					writer.Write(" height=\"3px\"");
			}
			else
			{
				if (((GTopNavBar)Parent.Parent).MenuShadow)
					writer.Write(" height=\"7px\"");
				else
					writer.Write(" height=\"3px\"");
			}
		}
		/// <summary>
		/// The page bar starts hidden. Its labels carry fixed initial text and are addressed
		/// through their suffixed ids.
		/// </summary>
		private void RenderPageBar(HtmlTextWriter writer)
		{
			// Clicks inside the bar are passed to KCancelEventBubble and the default action is
			// cancelled by returning false.
			writer.Write("<div onclick=\"KCancelEventBubble(event); return false;\"");
			RenderUtils.RenderId(writer, this, "_pgbar");
			writer.Write(" style=\"display:none;\" class=\"Menus_PageBar\"><table cellpadding=\"0\" cellspacing=\"0\"><tr>");
			writer.Write("<td><a class=\"NoUnder\"");// shield from xhtml transitional
			// HashGardetra gives "#gardetra"; every other setting gives "#".
			if (HrefPlaceholderOnAnchorTags == HrefPlaceholderType.HashGardetra)
				writer.Write(" href=\"#gardetra\"");
			else
				writer.Write(" href=\"#\"");
			writer.Write(" onclick=\"AjaxMenus.MenuAct(event,'");
			writer.Write(ClientID);
			writer.Write("','First');\" onmouseover=\"return true;\"><div");
			RenderUtils.RenderId(writer, this, "_dv_First");
			writer.Write(" class=\"IconLEnabled\">");

			writer.Write("<img");
			RenderUtils.RenderId(writer, this, "_First");
			Icons.RenderIcon(writer, this, ButtonTypeIconImage.First, Icons.State.Enabled, Icons.Pixels.px16, Icons.Matte.Light, IconSet);
			writer.Write(">");

			writer.Write("</div></a></td>");
			writer.Write("<td><a class=\"NoUnder\"");// shield from xhtml transitional
			if (HrefPlaceholderOnAnchorTags == HrefPlaceholderType.HashGardetra)
				writer.Write(" href=\"#gardetra\"");
			else
				writer.Write(" href=\"#\"");
			writer.Write(" onclick=\"AjaxMenus.MenuAct(event,'");
			writer.Write(ClientID);
			writer.Write("','Back');\" onmouseover=\"return true;\"><div");
			RenderUtils.RenderId(writer, this, "_dv_Back");
			writer.Write(" class=\"IconLEnabled\">");

			writer.Write("<img");
			RenderUtils.RenderId(writer, this, "_Back");
			Icons.RenderIcon(writer, this, ButtonTypeIconImage.Back, Icons.State.Enabled, Icons.Pixels.px16, Icons.Matte.Light, IconSet);
			writer.Write(">");

			writer.Write("</div></a></td>");
			writer.Write("<td nowrap");
			RenderUtils.RenderId(writer, this, "_Quot1");
			writer.Write(" class=\"bodyBold\">&quot;</td>");
			writer.Write("<td nowrap");
			RenderUtils.RenderId(writer, this, "_CharLbl");
			writer.Write(" class=\"bodyBold\">A</td>");
			writer.Write("<td nowrap");
			RenderUtils.RenderId(writer, this, "_Quot2");
			writer.Write(" class=\"bodyBold\">&quot;</td>");
			writer.Write("<td nowrap");
			RenderUtils.RenderId(writer, this, "_PgLbl");
			writer.Write(" class=\"bodyReg\">10</td>");
			writer.Write("<td nowrap");
			RenderUtils.RenderId(writer, this, "_OfLbl");
			writer.Write(" class=\"bodyReg\">&nbsp;");
			string freeTranslate = null;
			freeTranslate = HtmlEncoding.HtmlEncode_Basic(TranslateText.getUnencodedTranslation(this, Static_TextForOf));
			// A translation result containing "SDE_" is replaced by the bracketed English fallback
			// text.
			if (freeTranslate.IndexOf("SDE_") != -1)
			{
				freeTranslate = "[[of]]";
			}
			writer.Write(freeTranslate);
			writer.Write("&nbsp;</td>");
			writer.Write("<td nowrap");
			RenderUtils.RenderId(writer, this, "_PgsLbl");
			writer.Write(" class=\"bodyReg\">10</td>");
			writer.Write("<td><a class=\"NoUnder\"");// shield from xhtml transitional
			if (HrefPlaceholderOnAnchorTags == HrefPlaceholderType.HashGardetra)
				writer.Write(" href=\"#gardetra\"");
			else
				writer.Write(" href=\"#\"");
			writer.Write(" onclick=\"AjaxMenus.MenuAct(event,'");
			writer.Write(ClientID);
			writer.Write("','Next');\" onmouseover=\"return true;\"><div");
			RenderUtils.RenderId(writer, this, "_dv_Next");
			writer.Write(" class=\"IconLEnabled\">");

			writer.Write("<img");
			RenderUtils.RenderId(writer, this, "_Next");
			Icons.RenderIcon(writer, this, ButtonTypeIconImage.Next, Icons.State.Enabled, Icons.Pixels.px16, Icons.Matte.Light, IconSet);
			writer.Write(">");

			writer.Write("</div></a></td>");
			writer.Write("<td><a class=\"NoUnder\"");// shield from xhtml transitional
			if (HrefPlaceholderOnAnchorTags == HrefPlaceholderType.HashGardetra)
				writer.Write(" href=\"#gardetra\"");
			else
				writer.Write(" href=\"#\"");
			writer.Write(" onclick=\"AjaxMenus.MenuAct(event,'");
			writer.Write(ClientID);
			writer.Write("','Last');\" onmouseover=\"return true;\"><div");
			RenderUtils.RenderId(writer, this, "_dv_Last");
			writer.Write(" class=\"IconLEnabled\">");

			writer.Write("<img");
			RenderUtils.RenderId(writer, this, "_Last");
			Icons.RenderIcon(writer, this, ButtonTypeIconImage.Last, Icons.State.Enabled, Icons.Pixels.px16, Icons.Matte.Light, IconSet);
			writer.Write(">");

			writer.Write("</div></a></td>");
			// The search hint icon is rendered only when cross-page search is enabled.
			if (CrossPageTextSearchEnabled)
			{
				writer.Write("<td style=\"padding-left:10px;\"><img title=\"");
				freeTranslate = null;
				freeTranslate = HtmlEncoding.HtmlEncode_Basic(TranslateText.getUnencodedTranslation(this, Static_TextForCharSearchTip));
				if (freeTranslate.IndexOf("SDE_") != -1)
				{
					freeTranslate = "[[To search across pages, type the first character of the requested item.]]";
				}
				writer.Write(freeTranslate);
				writer.Write("\"");
				RenderUtils.RenderId(writer, this, "_SearchTip");
				Icons.RenderIcon(writer, this, ButtonTypeIconImage.Info, Icons.State.Enabled, Icons.Pixels.px16, Icons.Matte.Light, IconSet);
				writer.Write(">");
				writer.Write("</td>");
			}

			writer.Write("</tr></table></div>");
		}
		private void RenderPleaseWait(HtmlTextWriter writer)
		{
			writer.Write("<div");
			RenderUtils.RenderId(writer, this, "_wait");
			writer.Write(" class=\"Menus_Wait\"");
			// The busy panel starts visible only when the menu has no server-rendered items. With
			// items present, it starts hidden.
			if (hasItems)
				writer.Write(" style=\"padding:4px;display:none;\"");
			else
				writer.Write(" style=\"padding:4px;\"");
			writer.Write("><table cellpadding=\"0\" cellspacing=\"0\"><tr><td>");
			writer.Write("<img alt=\"\" src=\"");
			writer.Write(Internal_IndicatorPath);
			writer.Write("BusyClockFade16.gif\" width=\"16px\" height=\"16px\" border=\"0\"/></td><td class=\"bodyReg noDecoration\" style=\"padding-left:4px;white-space:nowrap;\">");
			string freeTranslate = null;
			freeTranslate = HtmlEncoding.HtmlEncode_Basic(TranslateText.getUnencodedTranslation(this, Static_TextForPleaseWait));
			if (freeTranslate.IndexOf("SDE_") != -1)
			{
				freeTranslate = "[[Please Wait]]";
			}
			writer.Write(freeTranslate);
			writer.Write("</td></tr></table></div>");
		}
		private void RenderClickMenu(HtmlTextWriter writer)
		{
			// This supplies the last argument to Menus.MenuAct: true when the menu opens on click,
			// false when it opens on rollover.
			if (OpenMethod == OpenMethodType.Click)
				writer.Write(",true");
			else
				writer.Write(",false");
		}
		private void RenderMenu(HtmlTextWriter writer)
		{
			writer.Write("\r\n<table");
			RenderUtils.RenderId(writer, this);
			// The menu starts hidden and absolutely positioned, so it takes no space in the page
			// flow until shown.
			writer.Write(" style=\"position:absolute; display:none; z-index:3;\"\r\n");
			writer.Write("\t\tonmouseover=\"Menus.MenuAct(this.id,'over'");// shield from xhtml transitional
			RenderClickMenu(writer);
			writer.Write(")\"\r\n\t\tonmouseout=\"Menus.MenuAct(this.id,'out'");// shield from xhtml transitional
			RenderClickMenu(writer);
			writer.Write(")\"\r\n\t\tborder=\"0\" cellspacing=\"0\" cellpadding=\"0\">");

			writer.Write("\r\n\t<tr>");
			writer.Write("\r\n\t\t<td class=\"Menus_TL\" width=\"3px\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"3px\" height=\"3px\" border=\"0\"/></td>");
			writer.Write("\r\n\t\t<td class=\"Menus_TC\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"32px\" height=\"3px\" border=\"0\"/></td>");
			writer.Write("\r\n\t\t<td class=\"Menus_TR\" ");
			RenderRightBorderWidth(writer);
			writer.Write("><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" ");
			RenderRightBorderWidth(writer);
			writer.Write(" height=\"3px\" border=\"0\"/></td>");
			writer.Write("\r\n\t</tr>");
			writer.Write("\r\n\t<tr>");
			writer.Write("\r\n\t\t<td class=\"Menus_ML\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"3px\" height=\"18px\" border=\"0\"/></td>");
			writer.Write("\r\n\t\t<td class=\"Menus_Bg\">");

			RenderPageBar(writer);
			RenderPleaseWait(writer);

			// Both branches emit an element with the "_dv" id, so client script finds the item
			// container whether or not items were rendered here.
			if (hasItems)
			{
				writer.Write("<div");
				RenderUtils.RenderId(writer, this, "_dv");
				writer.Write("><table cellspacing=\"0\" cellpadding=\"0\" style=\"width:100%\"><tbody>");
				RenderChildren(writer);
				writer.Write("</tbody></table></div>");
			}
			else
			{
				writer.Write("<div");
				RenderUtils.RenderId(writer, this, "_dv");
				writer.Write("></div>");
			}

			writer.Write("</td>");
			writer.Write("\r\n\t\t<td class=\"Menus_MR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" ");
			RenderRightBorderWidth(writer);
			writer.Write(" height=\"18px\" border=\"0\"/></td>");
			writer.Write("\r\n\t</tr>");
			writer.Write("\r\n\t<tr>");
			writer.Write("\r\n\t\t<td class=\"Menus_BL\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"3px\" ");
			RenderBottomBorderHeight(writer);
			writer.Write(" border=\"0\"/></td>");
			writer.Write("\r\n\t\t<td class=\"Menus_BC\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"32px\" ");
			RenderBottomBorderHeight(writer);
			writer.Write(" border=\"0\"/></td>");
			writer.Write("\r\n\t\t<td class=\"Menus_BR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" ");
			RenderRightBorderWidth(writer);
			// The width and the height come out as ` width="7px" height="7px"` with a shadow, or `
			// width="3px" height="3px"` without one.
			RenderBottomBorderHeight(writer);
			writer.Write(" border=\"0\"/></td>");
			writer.Write("\r\n\t</tr>");
			writer.Write("\r\n</table>\r\n");

			// Every global and function name is prefixed with ClientID, so several menus on one
			// page keep separate state. For example, a menu "m1" gets m1_idObj, m1_Initialize and
			// m1_TriggerMenu.
			StringBuilder s = new StringBuilder();
			s.Append("\r\nvar  ");
			s.Append(ClientID);
			s.Append("_idObj = null;\r\nvar  ");
			s.Append(ClientID);
			s.Append("_pgObj = null;\r\n");

			s.Append("\r\nfunction ");
			s.Append(ClientID);
			s.Append("_Initialize(idObj) {\r\n\t");
			s.Append(ClientID);
			s.Append("_idObj = idObj;\r\n}\r\n");

			s.Append("\r\nfunction ");
			s.Append(ClientID);
			s.Append("_TriggerMenu(action,ch) {");
			// The configured name is inserted verbatim and called with (idObj, action, ch, pgObj).
			// When it is empty, the generated function only shows an alert naming this menu.
			if (JavaScriptFuncName_TriggerMenu.Length > 0)
			{
				s.Append("\r\n\t");
				s.Append(JavaScriptFuncName_TriggerMenu);
				s.Append("(");
				s.Append(ClientID);
				s.Append("_idObj,action,ch,");
				s.Append(ClientID);
				s.Append("_pgObj);");
			}
			else
			{
				s.Append("\r\n\talert('No JavaScriptFuncName_TriggerMenu attribute defined for GTopNavBar_AjaxMenu Widget with id = ");
				s.Append(ClientID);
				s.Append("');");
			}
			s.Append("\r\n}\r\n");

			s.Append("\r\nfunction ");
			s.Append(ClientID);
			s.Append("_InvalidateMenu() {\r\n");
			s.Append("\tAjaxMenus.InvalidateMenu('");
			s.Append(ClientID);
			s.Append("');\r\n}\r\n");

			s.Append("\r\nfunction ");
			s.Append(ClientID);
			s.Append("_CreateNewMenu(itemList,page) {\r\n");
			s.Append("\tAjaxMenus.CreateNewMenu('");
			s.Append(ClientID);
			s.Append("',itemList,page,");
			// The tooltip setting is passed to the client-side builder, so items created in the
			// browser follow the same rule as items rendered here.
			if (SetToolTipFromText)
				s.Append("true");
			else
				s.Append("false");
			s.Append(");\r\n}\r\n");

			s.Append("\r\nfunction ");
			s.Append(ClientID);
			s.Append("_ItemSelect(text,value) {");
			// The name is inserted verbatim and called with the unescaped text, the unescaped
			// value and idObj. When it is empty, an alert is shown instead.
			if (JavaScriptFuncName_ItemSelect.Length > 0)
			{
				s.Append("\r\n\t");
				s.Append(JavaScriptFuncName_ItemSelect);
				s.Append("(unescape(text),unescape(value),");
				s.Append(ClientID);
				s.Append("_idObj);");
			}
			else
			{
				s.Append("\r\n\talert('No JavaScriptFuncName_ItemSelect attribute defined for GTopNavBar_AjaxMenu Widget with id = ");
				s.Append(ClientID);
				s.Append("');");
			}
			s.Append("\r\n}\r\n");

			ScriptRegistration.RegisterStartupScript(this, ClientID, s.ToString());

			RenderUtils.RenderOnOpenCloseJavaScript(this);
		}
		#endregion
	}
	//=========================
	// GTopNavBar_AjaxMenuItem
	//=========================

	#region GTopNavBar_AjaxMenuItem

	[
	DefaultProperty("Text"),
	ToolboxData("<{0}:GTopNavBar_AjaxMenuItem runat=server></{0}:GTopNavBar_AjaxMenuItem>"),
	ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.GTopNavBar_AjaxMenuItem.bmp"),
	ParseChildren(false)
	]
	public class GTopNavBar_AjaxMenuItem : WidgetWithSkin_Text
	{
		protected bool useEnabledFormValue = true;
		public GTopNavBar_AjaxMenuItem() : base()
		{ }
		public GTopNavBar_AjaxMenuItem(String text)
			: base()
		{
			Text = text;
		}
		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue(FontWeightType.Bold),
		Description("Weight of fonts {Bold, Regular} Default is Bold.")
		]
		public virtual FontWeightType FontWeight
		{
			get
			{
				Object o = ViewState["FontWeightType"];
				return (o == null) ? FontWeightType.Bold : (FontWeightType)o;
			}
			set
			{
				ViewState["FontWeightType"] = value;
			}
		}
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(""),
		Description("Value of the Item. Return the Text if this is not set.")
		]
		public virtual string Value
		{
			get
			{
				string s = (string)ViewState["Value"];
				// Falls back to Text only while no value is stored. An empty string is returned as
				// empty, not replaced by Text.
				return (s == null) ? Text : s;
			}
			set
			{
				ViewState["Value"] = value;
			}
		}
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(false),
		Description("Selected or Not. {true, false}. Ignored when disabled.")
		]
		public virtual bool Selected
		{
			get
			{
				Object o = ViewState["Selected"];
				return (o == null) ? false : (bool)o;
			}
			set
			{
				ViewState["Selected"] = value;
			}
		}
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
				Object o = ViewState["Enabled"];
				return (o == null) ? true : (bool)o;
			}
			set
			{
				ViewState["Enabled"] = value;
				// Sets made while beforeInit is still true leave useEnabledFormValue as it is; any
				// later set clears it. The flag is a plain field, not kept in ViewState.
				if (!beforeInit)
					useEnabledFormValue = false;
			}
		}
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(true),
		Description("Search Enabled or Not. {true, false}. Not Key Searchable when disabled.")
		]
		public virtual bool SearchEnabled
		{
			get
			{
				Object o = ViewState["SearchEnabled"];
				return (o == null) ? true : (bool)o;
			}
			set
			{
				ViewState["SearchEnabled"] = value;
			}
		}
		/// <summary>
		/// An item cannot hold child controls; adding one to an EmptyControlCollection throws.
		/// </summary>
		protected override ControlCollection CreateControlCollection()
		{
			return new EmptyControlCollection(this);
		}

		#region RENDERING
		protected override void Render(HtmlTextWriter writer)
		{
			if (!Visible)
				return;

			CheckParentsAndChildren();
			RenderMenuItem(writer);
		}
		private void CheckParentsAndChildren()
		{
			if (this is StyledButton_AjaxMenuItem)
			{
				if (!(Parent is StyledButton_AjaxMenu))
					throw new ApplicationException("StyledButton_AjaxMenuItem (" + ClientID + ") must have StyledButton_AjaxMenu as parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
			}
			else
			{
				if (!(Parent is GTopNavBar_AjaxMenu))
					throw new ApplicationException("GTopNavBar_AjaxMenuItem (" + ClientID + ") must have GTopNavBar_AjaxMenu as parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
			}
		}
		private void RenderMenuItem(HtmlTextWriter writer)
		{
			writer.Write("\r\n\t\t\t<tr><td");
			RenderUtils.RenderIdentity(writer, this, true, true);

			// Disabled items get no ItemAct handlers. A click only has its bubbling cancelled, and
			// the context menu is suppressed in both states.
			if (!Enabled)
			{
				writer.Write("\r\n\t\t\t\tonclick=\"KCancelEventBubble(event)\"\r\n\t\t\t\toncontextmenu=\"return false;\"");
			}
			else
			{
				writer.Write("\r\n\t\t\t\tonclick=\"AjaxMenus.ItemAct('");
				writer.Write(Parent.ClientID);
				writer.Write("',this.id,'click','");
				// The value is JavaScript-string-encoded first, because it becomes a quoted
				// literal inside the handler script. The result is then attribute-encoded, because
				// the whole handler sits in a double-quoted HTML attribute. Reversing the order
				// would apply the escapes at the wrong layer.
				writer.Write(HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(Value)));
				writer.Write("')\"\r\n\t\t\t\tonmouseover=\"AjaxMenus.ItemAct('");
				writer.Write(Parent.ClientID);
				writer.Write("',this.id,'over')\"\r\n\t\t\t\toncontextmenu=\"return false;\"");
			}
			writer.Write(" nowrap");
			if (FontWeight == FontWeightType.Bold)
				writer.Write(" class=\"Menus_Item_BTxt_Nor");
			else
				writer.Write(" class=\"Menus_Item_Txt_Nor");

			if (Selected)
				writer.Write(" Menus_ItemSelected");
			if (!Enabled)
				writer.Write(" Menus_ItemDisabled");
			if (!SearchEnabled)
				writer.Write(" Menus_ItemSearchDisabled");

			writer.Write("\"");

			// Set the tooltip from the Text attribute.
			if (((GTopNavBar_AjaxMenu)Parent).SetToolTipFromText)
			{
				writer.Write(" title=\"");
				// RenderText is written twice, once into the title attribute and once as the cell
				// body, so both carry identical output.
				RenderText(writer);
				writer.Write("\"");
			}

			writer.Write(">");
			RenderText(writer);
			writer.Write("</td></tr>");
		}
		#endregion
	}
	#endregion
}
