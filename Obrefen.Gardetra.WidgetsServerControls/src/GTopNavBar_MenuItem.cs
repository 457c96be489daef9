namespace Obrefen.Gardetra.WidgetsServerControls {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// Row of a GTopNavBar_Menu drop-down; StyledButton_MenuItem reuses it under StyledButton_Menu
	/// parents. Client-side enable, hide and text changes come back in hidden form fields and are
	/// replayed in OnLoad.
	/// </summary>
	[ToolboxBitmap(typeof(IconFinder),"Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.GTopNavBar_MenuItem.bmp")]
	[DefaultProperty("Text"), ParseChildren(false), ToolboxData("<{0}:GTopNavBar_MenuItem runat=server></{0}:GTopNavBar_MenuItem>")]
	public class GTopNavBar_MenuItem : WidgetWithSkin_TextButtonSelectable,
    IWidgetEnableByJavaScript, IWidgetSelectByJavaScript, IWidgetTextChangeByJavaScript, IWidgetHideByJavaScript, ISelectIconSet {

		#region Variables and Constructors

		/// <summary>
		/// Set by CheckParentsAndChildren during Render; with several visible submenu children,
		/// indexSubMenu ends on the last one.
		/// </summary>
		private bool foundSubMenu = false;
		private int indexSubMenu = 0;

		public GTopNavBar_MenuItem() : base() {}

		public GTopNavBar_MenuItem(String text) : base() {
			this.Text=text;
		}

		public GTopNavBar_MenuItem(String text,String navigateUrl) : base() {
			this.Text=text;
			this.Action=ButtonAction.URL;
			this.NavigateUrl=navigateUrl;
		}

		public GTopNavBar_MenuItem(String text,String navigateUrl,String target) : base() {
			this.Text=text;
			this.Action=ButtonAction.URL;
			this.NavigateUrl=navigateUrl;
			this.Target=target;
		}

		#endregion

		#region Properties

		[Bindable(true), Category("Appearance"), DefaultValue(FontWeightType.Bold), Description("Weight of fonts {Bold, Regular} Default is Bold.")]
		public virtual FontWeightType FontWeight {
			get {
				object fontWeight=ViewState["FontWeightType"];
				return (fontWeight==null ? FontWeightType.Bold : (FontWeightType)fontWeight);
			}
			set {ViewState["FontWeightType"]=value;}
		}

		[Bindable(true), Category("Appearance"), DefaultValue(ButtonTypeIconImage.Default), Description("Type of Image for Icon Buttons {Default, ... }")]
		public virtual ButtonTypeIconImage IconImage {
			get {
				object iconImage=ViewState["IconImage"];
				return (iconImage==null ? ButtonTypeIconImage.Default : (ButtonTypeIconImage)iconImage);
			}
			set {ViewState["IconImage"]=value;}
		}

		[Bindable(true), Category("Appearance"), DefaultValue(IconSetType.Original), Description("The Icon Set Used for the Image {original(default), blue, green }")]
		public virtual IconSetType IconSet {
			get {
				object iconSet=ViewState["IconSet"];
				// When unset, this follows the shared WidgetWithSkin.Static_IconSet rather than a
				// fixed value.
				return (iconSet==null ? WidgetWithSkin.Static_IconSet : (IconSetType)iconSet);
			}
			set {ViewState["IconSet"]=value;}
		}

		#endregion Properties

		#region Changes Not Rendered Immediately From Client Side

		/// <summary>
		/// These return script text for the caller to emit. An item that is not Visible is not
		/// rendered, so they return an empty string rather than address a missing element.
		/// </summary>
		public virtual String JavaScript_setEnabled() {
			if(Visible) return "Menus.ItemSet('"+this.ClientID+"','enable');";
			return String.Empty;
		} // JavaScript_setEnabled

		public virtual String JavaScript_setDisabled() {
			if(Visible) return "Menus.ItemSet('"+this.ClientID+"','disable');";
			return String.Empty;
		} // JavaScript_setDisabled

		/// <summary>
		/// Returns an expression, not a statement; an invisible item yields false so the result
		/// still evaluates as a boolean.
		/// </summary>
		public virtual String JavaScript_getEnabled() {
			if(Visible) {
				return "KIsEnabled('"+ClientID+"')";
			} else return "false";
		} // JavaScript_getEnabled

		public virtual String JavaScript_setHide() {
			if(Visible) return "Menus.ItemSet('"+this.ClientID+"','hide');";
			return String.Empty;
		} // JavaScript_setHide

		public virtual String JavaScript_setShow() {
			if(Visible) return "Menus.ItemSet('"+this.ClientID+"','show');";
			return String.Empty;
		} // JavaScript_setShow

		public virtual String JavaScript_setText(String s) {
			if(Visible) {
				// The translated text is encoded before it goes inside the single-quoted script
				// literal.
				String t=TranslateText.getEncodedTranslation(this,s);
				return "Menus.ItemText('"+this.ClientID+"','"+t+"');";
			}
			return String.Empty;
		}	// JavaScript_setText

		public virtual String JavaScript_setTextFromJavascriptVariable(String varName) {
			// varName is inserted unquoted, so it must be a script expression in scope where the
			// call runs.
			if(Visible) return "Menus.ItemText('"+this.ClientID+"',"+varName+");";
			return String.Empty;
		}

		public virtual String JavaScript_getText() {
			if(Visible) return "Menus.GetItemText('"+this.ClientID+"')";
			return "''";
		} // JavaScript_getText

		public virtual String JavaScript_setClicked() {
			// The parent's ClientID names the menu whose other items change state, so a parent is
			// required.
			if(Parent==null) throw new ApplicationException("The control ("+this.ClientID+") must be added to the control tree before JavaScript_setClicked() function can be called.");
			if(Visible) return "Menus.ItemSet('"+this.ClientID+"','clicked','"+this.Parent.ClientID+"');";
			return String.Empty;
		} // JavaScript_setClicked

		public virtual String JavaScript_setSelected() {
			if(Parent==null) throw new ApplicationException("The control ("+this.ClientID+") must be added to the control tree before JavaScript_setSelected() function can be called.");
			if(Visible) return "Menus.ItemSet('"+this.ClientID+"','selected','"+this.Parent.ClientID+"');";
			return String.Empty;
		} // JavaScript_setSelected

		public virtual String JavaScript_setDeselected() {
			if(Parent==null) throw new ApplicationException("The control ("+this.ClientID+") must be added to the control tree before JavaScript_setSelected() function can be called.");
			if(Visible) return "Menus.ItemSet('"+this.ClientID+"','unselected','"+this.Parent.ClientID+"');";
			return String.Empty;
		} // JavaScript_setDeselected

		#endregion Changes Not Rendered Immediately From Client Side

		#region EventHandlers

		protected override void OnLoad(EventArgs e) {
			base.OnLoad (e);

			// Each block replays a value that client script wrote into a hidden field named
			// ClientID plus a suffix.
			if(Page.IsPostBack) {
				if(this!=null && useHiddenFormValue) {
					String hiddenFormValue=DesignerUtils.CurrentRequestFormGet(this.ClientID+"_hidden");  // Check Request, might not be present.
					if(hiddenFormValue!=null) {  // Don't care if it is empty string(no value or value to ""), however need to differentiate from no value present
						// Values other than true or false leave ViewState unchanged but still
						// count as read.
						if(hiddenFormValue=="true") this.ViewState["Hidden"]=true;
						else if(hiddenFormValue=="false") this.ViewState["Hidden"]=false;
						// Once read after init, the flag is cleared and the field is not consulted
						// again by this instance.
						if(!beforeInit) useHiddenFormValue=false;
					}
				} // useHiddenFormValue

				if(this!=null && useEnabledFormValue) {
					String enabledFormValue=DesignerUtils.CurrentRequestFormGet(this.ClientID+"_enabled");  // Check Request, might not be present.
					if(enabledFormValue!=null) {  // Don't care if it is empty string(no value or value to ""), however need to differentiate from no value present
						if(enabledFormValue=="true") this.ViewState["Enabled"]=true;
						else if(enabledFormValue=="false") this.ViewState["Enabled"]=false;
						if(!beforeInit) useEnabledFormValue=false;
					}
				} // useEnabledFormValue

				if(this!=null && useTextFormValue) {
					String textsetFormValue=DesignerUtils.CurrentRequestFormGet(this.ClientID+"_textset"); // Check Request, might not be present.
					if(textsetFormValue!=null) {  // Don't care if it is empty string(no value or value to ""), however need to differentiate from no value present
						// An empty posted text is stored as is and replaces the current text.
						this.ViewState["Text"]=textsetFormValue;
						if(!beforeInit) useTextFormValue=false;
					}
				} // useTextFormValue
			} // IsPostBack
		} // OnLoad

		protected override void Render(HtmlTextWriter writer) {
			if(!Visible) return;
			CheckParentsAndChildren();
			RenderMenuItem(writer);
			// Selection is applied by startup script after 100 ms. The generated call uses only
			// single quotes because it sits inside double quotes here, and the key allows one
			// registration per item.
			if(Selected) ScriptRegistration.RegisterStartupScript(this,this.ClientID+"_Selected",
				"setTimeout(\""+JavaScript_setSelected()+"\",100);");
		} // Render

		#endregion EventHandlers

		#region Rendering

		/// <summary>
		/// Throws unless the parent is the matching menu type and every child with a ClientID is a
		/// submenu, Ajax submenu or literal. Also records the visible submenu used for hover and
		/// arrow rendering.
		/// </summary>
		private void CheckParentsAndChildren() {
			if(this is StyledButton_MenuItem) {
				if(!(Parent is StyledButton_Menu)) throw new ApplicationException("StyledButton_MenuItem ("+this.ClientID+") must have StyledButton_Menu as parent. Currently has "+Parent.GetType()+" ("+Parent.ClientID+").");
				if(HasControls()) {
					for(int i=Controls.Count,j=0;j<i;j++) {
						if(Controls[j].ClientID!=null) {
							if(!(Controls[j] is StyledButton_SubMenu) && !(Controls[j] is StyledButton_AjaxSubMenu) && !(Controls[j] is LiteralControl)) throw new ApplicationException("StyledButton_MenuItem ("+this.ClientID+") must have StyledButton_SubMenu or StyledButton_AjaxSubMenu as child. Currently has "+Controls[j].GetType()+" ("+Controls[j].ClientID+").");
							if(Controls[j].Visible && (Controls[j] is StyledButton_SubMenu || Controls[j] is StyledButton_AjaxSubMenu)) {
								foundSubMenu=true;
								indexSubMenu=j;
							}
						}
					} // foreach child
				}
			} else {
				if(!(Parent is GTopNavBar_Menu)) throw new ApplicationException("GTopNavBar_MenuItem ("+this.ClientID+") must have GTopNavBar_Menu as parent. Currently has "+Parent.GetType()+" ("+Parent.ClientID+").");
				if(HasControls()) {
					for(int i=Controls.Count,j=0;j<i;j++) {
						if(Controls[j].ClientID!=null) {
							if(!(Controls[j] is GTopNavBar_SubMenu) && !(Controls[j] is GTopNavBar_AjaxSubMenu) && !(Controls[j] is LiteralControl)) throw new ApplicationException("GTopNavBar_MenuItem ("+this.ClientID+") must have GTopNavBar_SubMenu or GTopNavBar_AjaxSubMenu as child. Currently has "+Controls[j].GetType()+" ("+Controls[j].ClientID+").");
							if(Controls[j].Visible && (Controls[j] is GTopNavBar_SubMenu || Controls[j] is GTopNavBar_AjaxSubMenu)) {
								foundSubMenu=true;
								indexSubMenu=j;
							}
						}
					} // foreach child
				}
			}
		} // CheckParentsAndChildren

		/// <summary>
		/// Writes the submenu argument for Menus.ItemAct: the quoted client id, or the script
		/// literal null.
		/// </summary>
		private void RenderSubMenu(HtmlTextWriter writer) {
			if(foundSubMenu) {
				writer.Write("'");
				writer.Write(Controls[indexSubMenu].ClientID);
				writer.Write("'");
			} else {
				writer.Write("null");
			}
		} // RenderSubMenu

		private void RenderClass(HtmlTextWriter writer) {
			if(FontWeight==FontWeightType.Bold) writer.Write(" class=\"Menus_Item_BTxt_Nor\"");
			else writer.Write(" class=\"Menus_Item_Txt_Nor\"");
		} // RenderClass

		private void RenderAjaxMenu(HtmlTextWriter writer) {
			// Supplies the last ItemAct argument, leading comma included: true only when the
			// chosen submenu is an Ajax one.
			if(foundSubMenu && (Controls[indexSubMenu] is StyledButton_AjaxSubMenu || Controls[indexSubMenu] is GTopNavBar_AjaxSubMenu)) writer.Write(",true");
			else writer.Write(",false");
		} // RenderAjaxMenu

		private void RenderMenuItem(System.Web.UI.HtmlTextWriter writer) {
			writer.Write(@"
			<tr");
			RenderUtils.RenderIdentity(writer,this,GetRightsGranted,GetVisibilityGranted);
			writer.Write(@"
                onclick=""");
			if(this is StyledButton_MenuItem) {
				// Without rights or visibility the onclick attribute stays empty.
				if(GetRightsGranted && GetVisibilityGranted) RenderAction(writer);
			} else {
				// The grandparent must be a GTopNavBar_Button or this cast throws; its click
				// script is written together with the item's action.
				if(GetRightsGranted && GetVisibilityGranted) RenderActionWithClickSelect(writer,((GTopNavBar_Button)Parent.Parent).JavaScript_setClicked());
			}
			writer.Write(@"""
				onmouseover=""Menus.ItemAct('");
			writer.Write(Parent.ClientID);
			writer.Write("',this.id,");
			RenderSubMenu(writer);
			writer.Write(",'over',");
			RenderTooltip(writer);
			RenderAjaxMenu(writer);
			writer.Write(@")""
				onmouseout=""Menus.ItemAct('");
			writer.Write(Parent.ClientID);
			writer.Write("',this.id,");
			RenderSubMenu(writer);
			writer.Write(@",'out')""
				oncontextmenu=""return ContextMenu.Open(this.id,event);"">");
			// Icon and spacer cells appear only when the parent menu has icons, so every row of
			// that menu has the same column count.
			if((this is StyledButton_MenuItem && ((StyledButton_Menu)Parent).Internal_HasIcons) || ((GTopNavBar_Menu)Parent).Internal_HasIcons) {
				writer.Write(@"
				<td");
				RenderUtils.RenderId(writer,this,"_I");
				writer.Write(" class=\"Menus_Item_Ico_Nor\">");
				if(IconImage!=ButtonTypeIconImage.Default) {
					writer.Write("<img");
					RenderUtils.RenderId(writer,this,"_IMG");
					Icons.RenderIcon(writer,this,this.IconImage,Icons.State.Enabled,Icons.Pixels.px16,Icons.Matte.Light,this.IconSet);
					writer.Write(">");
					Icons.RenderIconPreload(writer,this,this.IconImage,Icons.Pixels.px16,Icons.Matte.Light,this.IconSet);
					Icons.RenderIconPreload(writer,this,this.IconImage,Icons.Pixels.px16,Icons.Matte.Dark,this.IconSet);
				}
				writer.Write(@"</td>
                <td");
				RenderUtils.RenderId(writer,this,"_S");
				writer.Write(" class=\"Menus_Item_NoMnu_Nor\"><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"2px\" height=\"1px\" border=\"0\"/></td>");
			}
			writer.Write(@"
				<td");
			RenderUtils.RenderId(writer,this,"_C");
			writer.Write(" nowrap");
			RenderClass(writer);
			writer.Write(">");
			RenderText(writer);
			writer.Write(@"</td>");
			// The trailing cell is 14px wide with the submenu class when a submenu exists, 1px
			// wide otherwise; both are 18px tall.
			if(foundSubMenu) {
				writer.Write(@"
							<td class=""Menus_Item_Mnu_Nor""");
				RenderUtils.RenderId(writer,this,"_T");
				writer.Write("><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"14px\" height=\"18px\"/></td>");
			} else {
				writer.Write(@"
							<td class=""Menus_Item_NoMnu_Nor""");
				RenderUtils.RenderId(writer,this,"_T");
				writer.Write("><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"1px\" height=\"18px\"/></td>");
			}
			writer.Write(@"
			</tr>
");
		} // RenderMenuItem

		#endregion Rendering

	} // GTopNavBar_MenuItem class

} // namespace Obrefen.Gardetra.WidgetsServerControls
