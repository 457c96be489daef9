namespace Obrefen.Gardetra.WidgetsServerControls {
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.WebControls.WebParts;
	using System.Web.UI.HtmlControls;
	using System.ComponentModel;
	using System.Drawing;

	/// <summary> A Global Navigation Bar Button Object </summary>
	[DefaultProperty("Text"),
		ParseChildren(false),
		ToolboxData("<{0}:GTopNavBar_Button runat=server></{0}:GTopNavBar_Button>"),
		ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.GTopNavBar_Button.bmp")]
	public class GTopNavBar_Button : WidgetWithSkin_TextButtonSelectable, IWidgetSelectByJavaScript, IWidgetEnableByJavaScript, IWidgetTextChangeByJavaScript, IWidgetHideByJavaScript, IWidgetToolTipByJavaScript {
		#region Default Constructor
		/// <summary> Default Constructor.</summary> 
		public GTopNavBar_Button() : base() { }
		/// <summary> Button Text as constructor.</summary> 
		public GTopNavBar_Button(string text) {
			Text = text;
		}
		/// <summary> Button Text, NavigateURL as constructor.</summary> 
		public GTopNavBar_Button(string text, string navigateUrl) {
			Text = text;
			Action = ButtonAction.URL;
			NavigateUrl = navigateUrl;
		}
		/// <summary> Button Text, NavigateUrl, Target as constructor.</summary> 
		public GTopNavBar_Button(string text, string navigateUrl, string target) {
			Text = text;
			Action = ButtonAction.URL;
			NavigateUrl = navigateUrl;
			Target = target;
		}
		#endregion		
		#region Selected (dynamic)
		internal bool Internal_SelectedInHtml = false;
		[Bindable(true),
			Category("Behavior"),
			DefaultValue(false),
			Description("Selected or Not. {true, false}.")]
		public override bool Selected {
			get {
				// Selection is one id stored on the parent bar, so selecting this button deselects
				// every other button in the bar.
				if (Parent == null) return Internal_SelectedInHtml;
				return ((GTopNavBar)Parent).SelectedButtonId == this.ClientID;
			}
			set {
				// Before the button is in the tree, the value is kept in Internal_SelectedInHtml.
				// With a parent, false does nothing; a button is deselected only by selecting
				// another.
				if (Parent == null) Internal_SelectedInHtml = value; 
				else if (value) ((GTopNavBar)Parent).SelectedButtonId = this.ClientID;
			}
		}
		#endregion
		#region JavaScript Methods
		/// <summary> JavaScript String to SELECTED as CLICKED. (ex) GTopNavBar_Button1.JavaScript_setClicked()); </summary>
		public virtual string JavaScript_setClicked() {
			// A parent is required because the script carries the bar's id and its current
			// selected button id.
			if (Parent == null) {
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setClicked() function can be called.");
			}
			// A hidden button gives an empty string, so concatenated scripts simply leave it out.
			if (!Visible) return string.Empty;
			else return "GTopNavBar.Set('" + Parent.ClientID + "','" + this.ClientID + "','" + ((GTopNavBar)Parent).Internal_SelectedButtonID + "','clicked');";
		}
		/// <summary> JavaScript String to SELECTED (ex) GTopNavBar_Button1.JavaScript_setSelected()); </summary>
		public virtual string JavaScript_setSelected() {
			if (Parent == null) {
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setSelected() function can be called.");
			}
			if (!Visible) return string.Empty;
			else return "GTopNavBar.Set('" + Parent.ClientID + "','" + this.ClientID + "','" + ((GTopNavBar)Parent).Internal_SelectedButtonID + "','selected');";
		}
		/// <summary> JavaScript String to Enable. (ex) GTopNavBar_Button1.JavaScript_setEnabled()); </summary>
		public virtual string JavaScript_setEnabled() {
			if (Parent == null) {
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setEnabled() function can be called.");
			}
			if (!Visible) return string.Empty;
			else return "GTopNavBar.Set('" + Parent.ClientID + "','" + this.ClientID + "',null,'enable');";
		}
		/// <summary> JavaScript String to Disable. (ex) GTopNavBar_Button1.JavaScript_setDisabled()); </summary>
		public virtual string JavaScript_setDisabled() {
			if (Parent == null) {
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setDisabled() function can be called.");
			}
			if (!Visible) return string.Empty;
			else return "GTopNavBar.Set('" + Parent.ClientID + "','" + this.ClientID + "',null,'disable');";
		}
		/// <summary> JavaScript String to Get Enabled true/false. (ex) GTopNavBar_Button1.JavaScript_getEnabled()) </summary>
		/// Note: Since it calls a function it doesnot need the ; at the end.
		public virtual string JavaScript_getEnabled() {
			// A hidden button yields the literal false, so the expression stays a valid boolean
			// where it is used.
			if (!Visible) return "false";
			else return "KIsEnabled('"+ this.ClientID +"')";
		}
		/// <summary> JavaScript String to Hide. (ex) GTopNavBar_Button1.JavaScript_setHide()); </summary>
		public virtual string JavaScript_setHide() {
			if (Parent == null) {
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setHide() function can be called.");
			}
			if (!Visible) return string.Empty;
			else return "GTopNavBar.Set('" + Parent.ClientID + "','" + this.ClientID + "',null,'hide');";
		}
		/// <summary> JavaScript String to Show. (ex) GTopNavBar_Button1.JavaScript_setShow()); </summary>
		public virtual string JavaScript_setShow() {
			if (Parent == null) {
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setShow() function can be called.");
			}
			if (!Visible) return string.Empty;
			else return "GTopNavBar.Set('" + Parent.ClientID + "','" + this.ClientID + "',null,'show');";
		}
		/// <summary> JavaScript String to Set Text. (ex) GTopNavBar_Button1.JavaScript_setText("Text")); </summary>
		public virtual string JavaScript_setText(string s) {
			if (!Visible) return string.Empty;
			else {
				// The text is translated and encoded before it goes between the single quotes of
				// the script.
				string newText = Obrefen.Gardetra.WidgetsServerControls.TranslateText.getEncodedTranslation(this, s);
				return "GTopNavBar.Text('" + this.ClientID + "','" + newText + "');";
			}
		}
		/// <summary> JavaScript to Set Text from a JavaScript Variable. GTopNavBar_Button1.JavaScript_setTextFromJavascriptVariable() </summary>
		public virtual string JavaScript_setTextFromJavascriptVariable(string varName) {
			// varName is inserted unquoted, so it is read as a script expression, not as text.
			if (!Visible) return string.Empty;
			else return "GTopNavBar.Text('" + this.ClientID + "'," + varName + ");";
		}
		/// <summary> JavaScript String to Get Text. (ex) GTopNavBar_Button1.JavaScript_getText()) </summary>
		public virtual string JavaScript_getText() {
			// This is an expression with no trailing semicolon, meant to be used inside other
			// script.
			if (!Visible) return "''";
			else return "GTopNavBar.GetText('" + this.ClientID + "')"; 
		}
		/// <summary> JavaScript String to Set Tooltip. (ex) GTopNavBar_Button1.JavaScript_setToolTip(s)); </summary>
		public string JavaScript_setToolTip(string s) {
			if (!Visible) return string.Empty;
			else {
				string newToolTip = Obrefen.Gardetra.WidgetsServerControls.TranslateText.getTooltipTranslation(this, s);
				return "ToolTip.ChangeToolTip('" + this.ClientID + "','" + newToolTip + "');";
			}			
		}
		/// <summary> JavaScript String to Set Tooltip from a JavaScript Variable. (ex) GTopNavBar_Button1.JavaScript_setToolTipFromJavascriptVariable()); </summary>
		public string JavaScript_setToolTipFromJavascriptVariable(string varName) {
			if (!Visible) return string.Empty;
			else return "ToolTip.ChangeToolTip('" + this.ClientID + "'," + varName + ");";			
		}
		#endregion	
		#region OnLoad - Check Form Variables (div size)
		/// <summary> HTML Form Values are set here in OnLoad before the events are processed. </summary>
		protected override void OnLoad(System.EventArgs e) {
			base.OnLoad(e);
			// On postback, hidden fields named ClientID plus "_hidden", "_enabled" and "_textset"
			// carry state set in the browser back into ViewState.
			if (Page.IsPostBack) {
				// check Form for Hidden variable and set from it
				if ((this != null) && useHiddenFormValue) {
					string hiddenValue = DesignerUtils.CurrentRequestFormGet(ClientID+"_hidden");
					if(hiddenValue != null) {
						// Only "true" and "false" are recognised. Any other non-null value leaves
						// ViewState as it is, but after init it still stops later reads.
						if(hiddenValue == "true") ViewState["Hidden"] = true; 
						else if(hiddenValue == "false") ViewState["Hidden"] = false;
						// dont overwrite value in the future
						if (!beforeInit) useHiddenFormValue = false;
					}
				}
				// check Form for Enabled variable and set from it
				if ((this != null) && useEnabledFormValue) {
					string enabledValue = DesignerUtils.CurrentRequestFormGet(ClientID+"_enabled");
					if(enabledValue != null) {
						if(enabledValue == "true") ViewState["Enabled"] = true; 
						else if(enabledValue == "false") ViewState["Enabled"] = false;
						// don't overwrite value in the future
						if (!beforeInit) useEnabledFormValue = false;
					}
				}
				// check Form for Text Value
				if ((this != null) && useTextFormValue) {
					string newTextValue = DesignerUtils.CurrentRequestFormGet(ClientID+"_textset");
					if(newTextValue != null) {
						// The posted text is taken as it is, including an empty string.
						ViewState["Text"] = newTextValue;
						if (!beforeInit) useTextFormValue = false;
					}
				}
			}
		}
		#endregion
		#region Render
		/// <summary> Render out the main part of this widget. </summary>
		/// <param name="writer">The writer on which to render.</param>
		protected override void Render(HtmlTextWriter writer) {
			if( !Visible ) return;
			// This check fills foundMenu and indexMenu, which RenderMenu and RenderClickAjaxMenu
			// read, so it must run before RenderButton.
			CheckParentsAndChildren(); // Make sure there is no errors
			if(HtmlComments) {
				writer.Write("\r\n\t<!-- Global Navigation Button Start ('"); writer.Write(ClientID); writer.Write("') -->\r\n");
			}
			RenderButton(writer);
			if (HtmlComments) {
				writer.Write("\r\n\r\n\t<!-- Global Navigation Button End ('"); writer.Write(ClientID); writer.Write("') -->\r\n");
			}
		}
		#endregion
		#region CheckParentsAndChildren
		/// <summary> Loop and check for parent and children. Throw Error if parent is not correct type. </summary>
		private void CheckParentsAndChildren() {
			if (!(Parent is GTopNavBar)) {
				throw new ApplicationException("GTopNavBar_Button (" + this.ClientID + ") must have GTopNavBar parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
			}
			if (this.HasControls()) {
				for (int i = Controls.Count, j=0; j < i; j++) {
					if (Controls[j].ClientID != null) {
						// Literal controls, such as markup whitespace between tags, are allowed
						// beside the menu.
						if (!((Controls[j] is GTopNavBar_Menu) || (Controls[j] is GTopNavBar_AjaxMenu) || (Controls[j] is System.Web.UI.LiteralControl))) {
							throw new ApplicationException("GTopNavBar_Button (" + this.ClientID + ") must have GTopNavBar_Menu child. Currently has " + Controls[j].GetType() + " (" + Controls[j].ClientID + ").");
						}
						if ((Controls[j] is GTopNavBar_Menu || (Controls[j] is GTopNavBar_AjaxMenu)) && Controls[j].Visible) {
							// When more than one menu is visible, the last one in the collection
							// wins.
							foundMenu = true; indexMenu = j; // only look for a visible menu
						}
					}
				}
			}
		}
		private bool foundMenu = false;
		private int	indexMenu = 0;
		#endregion
		#region RenderMenu - renders the parent menu (hover event reference) subroutine
		/// <summary> Render the menu object id as a parameters for this hover event (or just null). </summary>
		private void RenderMenu(HtmlTextWriter writer) {
			// The menu id is written quoted, or as script null when there is no visible menu.
			if(foundMenu) { writer.Write("'"); writer.Write(Controls[indexMenu].ClientID); writer.Write("'"); } 
			else { writer.Write("null"); }
		}
		/// <summary> Render the a true/false depending open by click approach.</summary>
		private void RenderClickAjaxMenu(HtmlTextWriter writer) {
			// Two flags are appended: open by click, then Ajax menu. A visible click-opened Ajax
			// menu gives ",true,true"; with no menu the result is ",false,false".
			if(foundMenu && ((((Controls[indexMenu] is GTopNavBar_Menu) && (((GTopNavBar_Menu)Controls[indexMenu]).OpenMethod == OpenMethodType.Click))) 
				|| ((Controls[indexMenu] is GTopNavBar_AjaxMenu) && (((GTopNavBar_AjaxMenu)Controls[indexMenu]).OpenMethod == OpenMethodType.Click)))) 
				writer.Write(",true"); 
			else writer.Write(",false");
			if(foundMenu && ((Controls[indexMenu] is GTopNavBar_AjaxMenu))) writer.Write(",true"); else writer.Write(",false");
		}
		#endregion
		#region RenderButton subroutine
		/// <summary> Render out the output of the button. </summary>
		/// <param name="writer">The writer on which to render.</param>
		private void RenderButton(HtmlTextWriter writer) {
			writer.Write("\r\n\t<td class=\"GTopNavBar_Nor\"");
			RenderUtils.RenderIdentity(writer,this,GetRightsGranted,GetVisibilityGranted);
			writer.Write("\r\n\t\t\tonclick=\"");
			// The click action is written only when both rights and visibility are granted;
			// otherwise onclick stays empty.
			if(GetRightsGranted && GetVisibilityGranted) RenderActionWithClickSelect(writer, JavaScript_setClicked());
			// Each handler passes the element id, the menu id or null, the bar's selected button
			// id, the event name and the two flags.
			writer.Write("\"\r\n\t\t\tonmouseover=\"GTopNavBar.Act(this.id,"); 
				RenderMenu(writer); 
				writer.Write(",'"); 
				writer.Write(((GTopNavBar)Parent).Internal_SelectedButtonID); 
				writer.Write("','over'");
				RenderClickAjaxMenu(writer);
				writer.Write(")\"");
			writer.Write("\r\n\t\t\tonmouseout=\"GTopNavBar.Act(this.id,"); 
				RenderMenu(writer); 
				writer.Write(",'"); 
				writer.Write(((GTopNavBar)Parent).Internal_SelectedButtonID); 
				writer.Write("','out'");
				RenderClickAjaxMenu(writer);
				writer.Write(")\"");
			writer.Write("\r\n\t\t\tonmouseup=\"GTopNavBar.Act(this.id,"); 
				RenderMenu(writer); 
				writer.Write(",'"); 
				writer.Write(((GTopNavBar)Parent).Internal_SelectedButtonID); 
				writer.Write("','up'"); 
				RenderClickAjaxMenu(writer);
				writer.Write(")\"");
			writer.Write("\r\n\t\t\toncontextmenu=\"return ContextMenu.Open(this.id,event);\"");
			writer.Write("\r\n\t\t\t");RenderTooltipAttribute(writer);
			writer.Write(">\r\n");RenderText(writer);writer.Write("</td>\r\n");
			if (HtmlComments) writer.Write("\r\n\t\t\t<!-- Menu Triangle or Spacer -->");
			if(foundMenu) {
				// In the triangle cell (id suffix "_T"), the button's ClientID is written
				// explicitly, because this.id there would be the "_T" id.
				writer.Write("\r\n    <td class=\"GTopNavBar_Mnu_Nor\"");
				RenderUtils.RenderId(writer,this,"_T");
				writer.Write("\r\n\t\t\tonclick=\"");
				if(GetRightsGranted && GetVisibilityGranted) RenderActionWithClickSelect(writer, JavaScript_setClicked());
				writer.Write("\"\r\n\t\t\tonmouseover=\"GTopNavBar.Act('"); 
					writer.Write(this.ClientID);
					writer.Write("',");
					RenderMenu(writer); 
					writer.Write(",'"); 
					writer.Write(((GTopNavBar)Parent).Internal_SelectedButtonID); 
					writer.Write("','over'");
					RenderClickAjaxMenu(writer);
					writer.Write(")\"");
				writer.Write("\r\n\t\t\tonmouseout=\"GTopNavBar.Act('"); 
					writer.Write(this.ClientID);
					writer.Write("',");
					RenderMenu(writer); 
					writer.Write(",'"); 
					writer.Write(((GTopNavBar)Parent).Internal_SelectedButtonID); 
					writer.Write("','out'");
					RenderClickAjaxMenu(writer);
					writer.Write(")\"");
				writer.Write("\r\n\t\t\tonmouseup=\"GTopNavBar.Act('"); 
					writer.Write(this.ClientID);
					writer.Write("',");
					RenderMenu(writer); 
					writer.Write(",'"); 
					writer.Write(((GTopNavBar)Parent).Internal_SelectedButtonID); 
					writer.Write("','up'"); 
					RenderClickAjaxMenu(writer);
					writer.Write(")\"");
				writer.Write("\r\n\t\t\toncontextmenu=\"return ContextMenu.Open(this.id,event);\"");
                writer.Write("\r\n            "); RenderTooltipAttribute(writer);
                writer.Write("><img alt=\"\" src=\""); writer.Write(Internal_CommonImagePath); writer.Write("s.gif\" width=\"26px\" height=\"30px\" border=\"0\"/></td>");
			}
			if (HtmlComments) writer.Write("\r\n\t<!-- Spacer -->\r\n");
			// The separator cell (suffix "_SEP") is written for every visible button, whether or
			// not it has a menu.
			writer.Write("\r\n\t<td class=\"GTopNavBar_Sep\"");RenderUtils.RenderId(writer,this,"_SEP");
			writer.Write(" width=\"4px\"><img alt=\"\" src=\""); writer.Write(Internal_CommonImagePath); writer.Write("s.gif\" width=\"4px\" height=\"30px\" border=\"0\"/></td>");
		}
		#endregion
	}
}
