using System;
using System.ComponentModel;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	[
	DefaultProperty("ID"),
	ToolboxData("<{0}:GTopNavBar_AjaxSubMenu runat=server></{0}:GTopNavBar_AjaxSubMenu>"),
	ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.GTopNavBar_AjaxSubMenu.bmp"),
	ParseChildren(false)
	]
	public class GTopNavBar_AjaxSubMenu : WidgetWithSkin, IWidgetMenuOpenCloseEvent, ISelectIconSet
	{
		/// <summary>
		/// Set only while CheckParentsAndChildren runs in Render, so it is read correctly only
		/// after that check. It becomes true only when at least one submenu item child exists.
		/// Separators and literals alone leave it false.
		/// </summary>
		private bool hasItems = false;
		
		#region Properties

		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(HrefPlaceholderType.Hash),
		Description("Whether to input is filtered so that illegal HTML sequences are not allowed. Default is from Web.Config.")
		]
		public virtual HrefPlaceholderType HrefPlaceholderOnAnchorTags
		{
			get { 
				Object obj = ViewState["HrefPlaceholderOnAnchorTags"];
				// When no value has been stored in ViewState, Internal_HrefPlaceholderOnAnchorTags
				// supplies the value.
				return (obj == null) ? Internal_HrefPlaceholderOnAnchorTags : (HrefPlaceholderType)obj;
			}
			set { ViewState["HrefPlaceholderOnAnchorTags"] = value; }
		}

		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(""),
		Description("JavaScript Function called to trigger the action to contact the server to obtain the menu item list. Signature: void TRIGGER(idObject)")
		]
		public virtual String JavaScriptFuncName_TriggerMenu
		{
			get { 
				String s = (String)ViewState["JavaScriptFuncName_TriggerMenu"];
				return (s == null) ? String.Empty : s;
			}
			set { ViewState["JavaScriptFuncName_TriggerMenu"] = value; }
		}
		
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(""),
		Description("JavaScript function called by Widgets when an item is clicked. Signature: void SELECT(text, value, idObject)")
		]
		public virtual String JavaScriptFuncName_ItemSelect
		{
			get { 
				String s = (String)ViewState["JavaScriptFuncName_ItemSelect"];
				return (s == null) ? String.Empty : s;
			}
			set { ViewState["JavaScriptFuncName_ItemSelect"] = value; }
		}
		
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(true),
		Description("Allow Searching for Text Across Pages, when paging is enabled. {true, false}. Default is True.")
		]
		public virtual bool CrossPageTextSearchEnabled
		{
			get { 
				Object obj = ViewState["CrossPageTextSearchEnabled"];
				return (obj == null) ? true : (bool)obj;
			}
			set { ViewState["CrossPageTextSearchEnabled"] = value; }
		}
		
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(false),
		Description("Set the tooltip to be the same as the Text value. This is used when the window is narrow and the values are long. Default is False.")
		]
		public virtual bool SetToolTipFromText
		{
			get { 
				Object obj = ViewState["SetToolTipFromText"];
				return (obj == null) ? false : (bool)obj;
			}
			set { ViewState["SetToolTipFromText"] = value; }
		}

		[
		Bindable(true),
		Category("Javascript"),
		DefaultValue(""),
		Description("JavaScript Text to run when the menu is opened.")
		]
		public virtual String onOpenJavaScript
		{
			get { 
				String s = (String)ViewState["onOpenJavaScript"];
				return (s == null) ? String.Empty : s;
			}
			// Line breaks are replaced with spaces before storing. Assigning null throws here,
			// because Replace is called on the value.
			set { ViewState["onOpenJavaScript"] = value.Replace("\n"," ").Replace("\r"," ");; }
		}

		[
		Bindable(true),
		Category("Javascript"),
		DefaultValue(""),
		Description("JavaScript Text to run when the menu is closed.")
		]
		public virtual String onCloseJavaScript
		{
			get { 
				String s = (String)ViewState["onCloseJavaScript"];
				return (s == null) ? String.Empty : s;
			}
			// Same storage rule as onOpenJavaScript: line breaks become spaces, and null throws.
			set { ViewState["onCloseJavaScript"] = value.Replace("\n"," ").Replace("\r"," ");; }
		}

		#region ISelectIconSet
		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue(IconSetType.Original),
		Description("The Icon Set Used for the Image {original(default), blue, green }")
		]
		public virtual IconSetType IconSet
		{
			get { 
				Object obj = ViewState["IconSet"];
				// Without a stored value the shared Static_IconSet is used.
				return (obj == null) ? Static_IconSet : (IconSetType)obj;
			}
			set { ViewState["IconSet"] = value; }
		}
		#endregion

		#endregion Properties

		/// <summary>
		/// Returns an empty string when hidden. Render then emits nothing, so the ClientID-prefixed
		/// client functions and AjaxMenus targets never exist on the page.
		/// </summary>
		public virtual String JavaScript_selectAtIndex(int index)
		{
			if (Visible)
				return "AjaxMenus.SetSelected('" + ClientID + "'," + index + ");";
			else
				return String.Empty;
		}

		/// <summary>
		/// idObjectVarName is inserted verbatim as a client variable name, not as a quoted value.
		/// </summary>
		public virtual String JavaScript_fromVar_Initialize(String idObjectVarName)
		{
			if (Visible)
				return ClientID + "_Initialize(" + idObjectVarName + ");";
			else
				return String.Empty;
		}
		public virtual String JavaScript_InvalidateMenu()
		{
			if (Visible)
				return ClientID + "_InvalidateMenu();";
			else
				return String.Empty;
		}

		public virtual String JavaScript_fromVar_CreateNewMenu(String itemArrayVarName)
		{
			if (Visible)
				return ClientID + "_CreateNewMenu(" + itemArrayVarName + ");";
			else
				return String.Empty;
		}

		/// <summary>
		/// The single-argument overload leaves the client "page" parameter undefined; this one
		/// passes it.
		/// </summary>
		public virtual String JavaScript_fromVar_CreateNewMenu(String itemArrayVarName, String pageVarName)
		{
			if (Visible)
				return ClientID + "_CreateNewMenu(" + itemArrayVarName + "," + pageVarName + ");";
			else
				return String.Empty;
		}

		protected override void Render(HtmlTextWriter writer)
		{
			if (!Visible) return;
			
			// Must run before RenderSubMenu. That call fills hasItems, which decides whether the
			// wait indicator starts hidden and whether children are rendered at all.
			CheckParentsAndChildren();
			// Marker comments are written only when HtmlComments is on, and they wrap the whole
			// menu output.
			if (HtmlComments) {
			writer.Write("\r\n<!-- Ajax Sub Menu Start : ('");
			writer.Write(ClientID);
			writer.Write("')\r\n\t =================== -->");
			}

			RenderSubMenu(writer);
			AjaxChecks.RenderMaskForUpdatePanel(this,writer);
			
			if (HtmlComments) {
			writer.Write("\r\n<!-- Ajax Sub Menu End : ('");
			writer.Write(ClientID);
			writer.Write("')\r\n\t ================= -->\r\n");
			}
		}

		#region Render support
		
		private void CheckParentsAndChildren() {
			// The subclass StyledButton_AjaxSubMenu takes this branch and gets its own parent and
			// child rules. Every other instance uses the GTopNavBar rules below.
			if (this is StyledButton_AjaxSubMenu) {
				if ((Parent is StyledButton_MenuItem) == false)
					throw new ApplicationException("StyledButton_AjaxSubMenu (" + ClientID + ") must have StyledButton_MenuItem as parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
				if (HasControls()) {
					int kc = Controls.Count;
					for (int k = 0; k < kc; k++) {
						// Children whose ClientID is null are skipped entirely: they are neither
						// counted as items nor rejected.
						if (Controls[k].ClientID != null) {
							if (Controls[k] is StyledButton_AjaxSubMenuItem) hasItems = true;
							if (((Controls[k] is StyledButton_AjaxSubMenuItem) == false) 
		&& ((Controls[k] is StyledButton_AjaxSeperator) == false)
		&& ((Controls[k] is LiteralControl) == false)
								)
								throw new ApplicationException("GTopNavBar_AjaxSubMenu or StyledButton_AjaxSubMenu (" + ClientID + ") must have StyledButton_AjaxSubMenuItem or StyledButton_AjaxSeperator child. Currently has " + Controls[k].GetType() + " (" + Controls[k].ClientID + ").");
						}
					}
				}
			}
			else {
				if((Parent is GTopNavBar_MenuItem) == false)
					throw new ApplicationException("GTopNavBar_SubAjaxMenu (" + ClientID + ") must have GTopNavBar_AjaxMenuItem as parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
				if (HasControls()) {
					int kc = Controls.Count;
					for (int k = 0; k < kc; k++) {
						if (Controls[k].ClientID != null) {
							if (Controls[k] is GTopNavBar_AjaxSubMenuItem) hasItems = true;
							if (((Controls[k] is GTopNavBar_AjaxSubMenuItem) == false) 
		&& ((Controls[k] is GTopNavBar_AjaxSeperator) == false)
		&& ((Controls[k] is LiteralControl) == false)
								)
								throw new ApplicationException("GTopNavBar_AjaxSubMenu (" + ClientID + ") must have GTopNavBar_AjaxSubMenuItem or GTopNavBar_AjaxSeperator child. Currently has " + Controls[k].GetType() + " (" + Controls[k].ClientID + ").");
						}
					}
				}
			}
		}

		private void RenderRightBorderWidth(HtmlTextWriter writer) {
			if (this is StyledButton_AjaxSubMenu) {
				// Casts a fixed ancestor three levels up (StyledButton) or four levels up
				// (GTopNavBar). Any other nesting depth throws InvalidCastException here.
				// MenuShadow widens the right border from 3px to 7px.
				if (((StyledButton)Parent.Parent.Parent).MenuShadow)
					writer.Write("width=\"7px\"");
				else
					writer.Write("width=\"3px\"");
			}
			else {
				if (((GTopNavBar)Parent.Parent.Parent.Parent).MenuShadow)
					writer.Write("width=\"7px\"");
				else
					writer.Write("width=\"3px\"");
			}
		}

		private void RenderBottomBorderHeight(HtmlTextWriter writer) {
			if (this is StyledButton_AjaxSubMenu) {
				// Uses the same ancestor walk as RenderRightBorderWidth. With MenuShadow the
				// bottom border is 7px high instead of 3px.
				if (((StyledButton)Parent.Parent.Parent).MenuShadow)
					writer.Write(" height=\"7px\"");
				else
					writer.Write(" height=\"3px\"");
			}
			else {
				if (((GTopNavBar)Parent.Parent.Parent.Parent).MenuShadow)
					writer.Write(" height=\"7px\"");
				else
					writer.Write(" height=\"3px\"");
			}
		}

		/// <summary>
		/// The page bar is hidden at render. Its labels hold fixed initial text ("A", "10"). Every
		/// element id is suffixed onto ClientID so each instance's parts can be addressed
		/// separately.
		/// </summary>
		private void RenderPageBar(HtmlTextWriter writer) {
			writer.Write("<div onclick=\"KCancelEventBubble(event); return false;\"");
			RenderUtils.RenderId(writer, this, "_pgbar");
			writer.Write(" style=\"display:none;\" class=\"Menus_PageBar\"><table cellpadding=\"0\" cellspacing=\"0\"><tr>");

			writer.Write("<td><a class=\"NoUnder\"");
			// Only HashGardetra writes "#gardetra"; every other value writes "#".
			if (HrefPlaceholderOnAnchorTags == HrefPlaceholderType.HashGardetra) writer.Write(" href=\"#gardetra\"");
			else writer.Write(" href=\"#\"");
			writer.Write(" onclick=\"AjaxMenus.MenuAct(event,'");
			writer.Write(ClientID);
			writer.Write("','First');\" onmouseover=\"return true;\"><div");
			RenderUtils.RenderId(writer, this, "_dv_First");
			writer.Write(" class=\"IconLEnabled\">");
			writer.Write("<img alt=\"\"");
			RenderUtils.RenderId(writer, this, "_First");
			Icons.RenderIcon(writer, this, /* Icon */ ButtonTypeIconImage.First, /* iconState */ Icons.State.Enabled
				, Icons.Pixels.px16, /* matte */ Icons.Matte.Light, IconSet);
			writer.Write(">");
			writer.Write("</div></a></td>");
			
			writer.Write("<td><a class=\"NoUnder\"");
			if (HrefPlaceholderOnAnchorTags == HrefPlaceholderType.HashGardetra) writer.Write(" href=\"#gardetra\"");
			else writer.Write(" href=\"#\"");
			writer.Write(" onclick=\"AjaxMenus.MenuAct(event,'");
			writer.Write(ClientID);
			writer.Write("','Back');\" onmouseover=\"return true;\"><div");
			RenderUtils.RenderId(writer, this, "_dv_Back");
			writer.Write(" class=\"IconLEnabled\">");
			writer.Write("<img");
			RenderUtils.RenderId(writer, this, "_Back");
			Icons.RenderIcon(writer, this, /* Icon */ ButtonTypeIconImage.Back, /* iconState */ Icons.State.Enabled
				, Icons.Pixels.px16, /* matte */ Icons.Matte.Light, IconSet);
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

			String str=null;
			str = HtmlEncoding.HtmlEncode_Basic(
				TranslateText.getUnencodedTranslation(this, Static_TextForOf));
			// A translation containing "SDE_" is replaced by fixed bracketed English text.
			if (str.IndexOf("SDE_") != -1) str = "[[of]]";		// translate existing
			writer.Write(str);
			
			writer.Write("&nbsp;</td>");
			writer.Write("<td nowrap");
			RenderUtils.RenderId(writer, this, "_PgsLbl");
			writer.Write(" class=\"bodyReg\">10</td>");
			
			writer.Write("<td><a class=\"NoUnder\"");
			if (HrefPlaceholderOnAnchorTags == HrefPlaceholderType.HashGardetra) writer.Write(" href=\"#gardetra\"");
			else writer.Write(" href=\"#\"");
			writer.Write(" onclick=\"AjaxMenus.MenuAct(event,'");
			writer.Write(ClientID);
			writer.Write("','Next');\" onmouseover=\"return true;\"><div");
			RenderUtils.RenderId(writer, this, "_dv_Next");
			writer.Write(" class=\"IconLEnabled\">");
			writer.Write("<img");
			RenderUtils.RenderId(writer, this, "_Next");
			Icons.RenderIcon(writer, this, /* Icon */ ButtonTypeIconImage.Next, /* iconState */ Icons.State.Enabled
				, Icons.Pixels.px16, /* matte */ Icons.Matte.Light, IconSet);
			writer.Write(">");
			writer.Write("</div></a></td>");
			
			writer.Write("<td><a class=\"NoUnder\"");
			if (HrefPlaceholderOnAnchorTags == HrefPlaceholderType.HashGardetra) writer.Write(" href=\"#gardetra\"");
			else writer.Write(" href=\"#\"");
			writer.Write(" onclick=\"AjaxMenus.MenuAct(event,'");
			writer.Write(ClientID);
			writer.Write("','Last');\" onmouseover=\"return true;\"><div");
			RenderUtils.RenderId(writer, this, "_dv_Last");
			writer.Write(" class=\"IconLEnabled\">");
			writer.Write("<img");
			RenderUtils.RenderId(writer, this, "_Last");
			Icons.RenderIcon(writer, this, /* Icon */ ButtonTypeIconImage.Last, /* iconState */ Icons.State.Enabled
				, Icons.Pixels.px16, /* matte */ Icons.Matte.Light, IconSet);
			writer.Write(">");
			writer.Write("</div></a></td>");
			
			// The tip icon is emitted only when cross-page search is enabled, which is the
			// default.
			if (CrossPageTextSearchEnabled) {
				writer.Write("<td style=\"padding-left:10px;\"><img title=\"");
				
				str=null;
				str = HtmlEncoding.HtmlEncode_Basic(
					TranslateText.getUnencodedTranslation(this, Static_TextForCharSearchTip));
				if (str.IndexOf("SDE_") != -1) str = "[[To search across pages, type the first character of the requested item.]]";		// translate existing
				writer.Write(str);
			
				writer.Write("\"");
				RenderUtils.RenderId(writer, this, "_SearchTip");

				Icons.RenderIcon(writer, this, /* Icon */ ButtonTypeIconImage.Info, /* iconState */ Icons.State.Enabled
				, Icons.Pixels.px16, /* matte */ Icons.Matte.Light, IconSet);
				writer.Write(">");
				writer.Write("</td>");
			}

			writer.Write("</tr></table></div>");
		}

		private void RenderPleaseWait(HtmlTextWriter writer) {
			writer.Write("<div");
			RenderUtils.RenderId(writer, this, "_wait");
			writer.Write(" class=\"Menus_Wait\"");
			// With server-side items the wait indicator starts hidden. Without them it is shown
			// until the list is filled.
			if (hasItems)
				writer.Write(" style=\"padding:4px;display:none;\"");
			else
				writer.Write(" style=\"padding:4px;\"");
			writer.Write("><table cellpadding=\"0\" cellspacing=\"0\"><tr><td>");
			writer.Write("<img alt=\"\" src=\"");
			writer.Write(Internal_IndicatorPath);
			writer.Write("BusyClockFade16.gif\" width=\"16px\" height=\"16px\" border=\"0\"/></td><td class=\"bodyReg noDecoration\" style=\"padding-left:4px;white-space:nowrap;\">");
			
			String str=null;
			str = HtmlEncoding.HtmlEncode_Basic(
				TranslateText.getUnencodedTranslation(this, Static_TextForPleaseWait));
			if (str.IndexOf("SDE_") != -1) str = "[[Please Wait]]";		// translate existing
			writer.Write(str);
			
			writer.Write("</td></tr></table></div>");
		}
		
		private void RenderSubMenu(HtmlTextWriter writer) {
			writer.Write("\r\n<table");
			RenderUtils.RenderId(writer, this);
			// The whole menu starts hidden and absolutely positioned. z-index 4 places it above
			// content with a lower stacking order.
			writer.Write(" style=\"position:absolute; display:none; z-index:4;\"\r\n\t\tonmouseover=\"Menus.SubMenuAct(this.id,'over')\"\r\n\t\tonmouseout=\"Menus.SubMenuAct(this.id,'out')\"\r\n\t\tborder=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n\t<tr>\r\n\t\t<td class=\"Menus_TL\" width=\"3px\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"3px\" height=\"3px\" border=\"0\"/></td>\r\n\t\t<td class=\"Menus_TC\"><img alt=\"\"");
			RenderUtils.RenderId(writer, this, "_top");
			writer.Write(" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"32px\" height=\"3px\" border=\"0\"/></td>\r\n\t\t<td class=\"Menus_TR\" ");
			RenderRightBorderWidth(writer);
			writer.Write("><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" ");
			RenderRightBorderWidth(writer);
			writer.Write(" height=\"3px\" border=\"0\"/></td>\r\n\t</tr>\r\n\t<tr>\r\n\t\t<td class=\"Menus_ML\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"3px\" height=\"18px\" border=\"0\"/></td>\r\n\t\t<td class=\"Menus_Bg\">\r\n");
			RenderPageBar(writer);
			RenderPleaseWait(writer);
			// The _dv container is emitted even when there are no items, so its id always exists
			// in the markup.
			if (hasItems) {
				writer.Write("<div");
				RenderUtils.RenderId(writer, this, "_dv");
				writer.Write("><table cellspacing=\"0\" cellpadding=\"0\" style=\"width:100%\"><tbody>");
				RenderChildren(writer);
				writer.Write("</tbody></table></div>");
			} else {
				writer.Write("<div");
				RenderUtils.RenderId(writer, this, "_dv");
				writer.Write("></div>");
			}
			writer.Write("</td>\r\n\t\t<td class=\"Menus_MR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" ");
			RenderRightBorderWidth(writer);
			writer.Write(" height=\"18px\" border=\"0\"/></td>\r\n\t</tr>\r\n\t<tr>\r\n\t\t<td class=\"Menus_BL\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"3px\" ");
			RenderBottomBorderHeight(writer);
			writer.Write(" border=\"0\"/></td>\r\n\t\t<td class=\"Menus_BC\"><img alt=\"\"");
			RenderUtils.RenderId(writer, this, "_bot");
			writer.Write(" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"32px\" ");
			RenderBottomBorderHeight(writer);
			writer.Write(" border=\"0\"/></td>\r\n\t\t<td class=\"Menus_BR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" ");
			RenderRightBorderWidth(writer);
			RenderBottomBorderHeight(writer);
			writer.Write(" border=\"0\"/></td>\r\n\t</tr>\r\n</table>\r\n");

			// All globals and functions are prefixed with ClientID so several submenus on one page
			// do not clash. For ClientID "m1" the script defines m1_idObj, m1_pgObj and
			// m1_TriggerMenu.
			StringBuilder sb = new StringBuilder();
			sb.Append("\r\nvar  "); sb.Append(ClientID); sb.Append("_idObj = null;\r\n");
			sb.Append("var  "); sb.Append(ClientID); sb.Append("_pgObj = null;\r\n\r\n");
			sb.Append("function "); sb.Append(ClientID); sb.Append("_Initialize(idObj) {\r\n\t");
			sb.Append(ClientID); sb.Append("_idObj = idObj;\r\n}\r\n\r\n");
			
			sb.Append("function "); sb.Append(ClientID); sb.Append("_TriggerMenu(action,ch) {");
			// The configured name is written as-is and called with four arguments: idObj, action,
			// ch and pgObj. With no name set, the page still renders and the failure shows only as
			// a client alert.
			if (JavaScriptFuncName_TriggerMenu.Length > 0) {
				sb.Append("\r\n\t");
				sb.Append(JavaScriptFuncName_TriggerMenu); sb.Append("(");
				sb.Append(ClientID); sb.Append("_idObj,action,ch,");
				sb.Append(ClientID); sb.Append("_pgObj);");
			} else {
				sb.Append("\r\n\talert('No JavaScriptFuncName_TriggerMenu attribute defined for GTopNavBar_AjaxSubMenu Widget with id = ");
				sb.Append(ClientID); sb.Append("');");
			}
			sb.Append("\r\n}\r\n\r\n");
			
			sb.Append("function "); sb.Append(ClientID); sb.Append("_InvalidateMenu() {\r\n\t");
			sb.Append("AjaxMenus.InvalidateMenu('"); sb.Append(ClientID); sb.Append("');\r\n}\r\n\r\n");
			
			sb.Append("function "); sb.Append(ClientID); sb.Append("_CreateNewMenu(itemList,page) {\r\n\t");
			sb.Append("AjaxMenus.CreateNewMenu('"); sb.Append(ClientID); sb.Append("',itemList,page,");
			if (SetToolTipFromText) sb.Append("true");
			else sb.Append("false");
			sb.Append(");\r\n}\r\n\r\n");
			
			sb.Append("function "); sb.Append(ClientID); sb.Append("_ItemSelect(text,value) {");
			if (JavaScriptFuncName_ItemSelect.Length > 0) {
				sb.Append("\r\n\t");
				// Text and value are passed through unescape before they reach the configured
				// select function.
				sb.Append(JavaScriptFuncName_ItemSelect); sb.Append("(unescape(text),unescape(value),");
				sb.Append(ClientID); sb.Append("_idObj);");
			} else {
				sb.Append("\r\n\talert('No JavaScriptFuncName_ItemSelect attribute defined for GTopNavBar_AjaxSubMenu Widget with id = ");
				sb.Append(ClientID); sb.Append("');");
			}
			sb.Append("\r\n}\r\n"); 
			// Registered under ClientID as the key, so each instance contributes its script once.
			ScriptRegistration.RegisterStartupScript(this, ClientID, sb.ToString());
			RenderUtils.RenderOnOpenCloseJavaScript(this);
		}
		#endregion

	}
}
