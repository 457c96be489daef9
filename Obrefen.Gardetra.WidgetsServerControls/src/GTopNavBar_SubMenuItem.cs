using System;
using System.Web;
using System.Web.UI;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Obrefen.Gardetra.WidgetsServerControls {
	[
		DefaultProperty("Text"),
		ToolboxData("<{0}:GTopNavBar_SubMenuItem runat=server></{0}:GTopNavBar_SubMenuItem>"),
		ParseChildren(false),
		ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.GTopNavBar_SubMenuItem.bmp")
	]

	public class GTopNavBar_SubMenuItem : WidgetWithSkin_TextButtonSelectable, IWidgetEnableByJavaScript, IWidgetSelectByJavaScript, IWidgetTextChangeByJavaScript, IWidgetHideByJavaScript, ISelectIconSet {
		public GTopNavBar_SubMenuItem() {
			;
		}
		public GTopNavBar_SubMenuItem(string text) {
			Text = text;
		}
		/// <summary>
		/// Giving a URL switches Action to URL; the text-only constructor leaves Action as it is.
		/// </summary>
		public GTopNavBar_SubMenuItem(string text, string navigateUrl) {
			Text = text;
			Action = ButtonAction.URL;
			NavigateUrl = navigateUrl;
		}
		public GTopNavBar_SubMenuItem(string text, string navigateUrl, string target) {
			Text = text;
			Action = ButtonAction.URL;
			NavigateUrl = navigateUrl;
			Target = target;
		}

		[Bindable(true), Category("Appearance"), DefaultValue(FontWeightType.Bold), Description("Weight of fonts {Bold, Regular} Default is Bold.")]
		public virtual FontWeightType FontWeight {
			get {
				object weight = ViewState["FontWeightType"];
				return ((weight == null) ? FontWeightType.Bold : (FontWeightType)weight);
			}
			set {
				ViewState["FontWeightType"] = value;
			}
		}

		[Bindable(true), Category("Appearance"), DefaultValue(ButtonTypeIconImage.Default), Description("Type of Image for Icon Buttons {Default, ... }")]
		public virtual ButtonTypeIconImage IconImage {
			get {
				object iconType = ViewState["IconImage"];
				return ((iconType == null) ? ButtonTypeIconImage.Default : (ButtonTypeIconImage)iconType);
			}
			set {
			    ViewState["IconImage"] = value;
			}
		}

        [Bindable(true), Category("Appearance"), DefaultValue(IconSetType.Original), Description("The Icon Set Used for the Image {original(default), blue, green }")]
        public virtual IconSetType IconSet {
			get {
				object IconSet = ViewState["IconSet"];
				// When not set on this item, the value falls back to Static_IconSet.
				return ((IconSet == null) ? Static_IconSet : (IconSetType)IconSet);
			}
			set {
				ViewState["IconSet"] = value;
			}
		}

        //
		// JavaScript functions
		//
		public virtual string JavaScript_setEnabled() {
			// Each script getter returns an empty string for an invisible item, so callers can
			// concatenate the results without checks.
			if (Visible) return "Menus.ItemSet('" + ClientID + "','enable');";
			else return String.Empty;
		}
		public virtual string JavaScript_setDisabled() {
			if (Visible) return "Menus.ItemSet('" + ClientID + "','disable');";
			else return String.Empty;
		}
		public virtual string JavaScript_getEnabled() {
			// This one is used as an expression, so an invisible item yields the literal false.
			if (Visible) return "KIsEnabled('" + ClientID + "')";
			else return "false";
		}
		public virtual string JavaScript_setHide() {
			if (Visible) return "Menus.ItemSet('" + ClientID + "','hide');";
			else return String.Empty;
		}
		public virtual string JavaScript_setShow() {
			if (Visible) return "Menus.ItemSet('" + ClientID + "','show');";
			else return String.Empty;
		}
		public virtual string JavaScript_setText(string s) {
			if (Visible) {
				// The text is encoded before it goes inside the single-quoted script literal.
				string t = TranslateText.getEncodedTranslation(this,s);
				return "Menus.ItemText('" + ClientID + "','" + t + "');";
			}
			else return String.Empty;
		}
		public virtual string JavaScript_setTextFromJavascriptVariable(string varName) {
			// varName is inserted as is and must be a valid script expression.
			if (Visible) return "Menus.ItemText('" + ClientID + "'," + varName + ");";
			else return String.Empty;
		}
		public virtual string JavaScript_getText() {
			if (Visible) return "Menus.GetItemText('" + ClientID + "')";
			else return "''";
		}
		public virtual string JavaScript_setClicked() {
            if (Parent == null)
                throw new System.ApplicationException("The control (" + ClientID + ") must be added to the control tree before JavaScript_setClicked() function can be called.");
 
			// The group key, three parents up plus "_sub", matches the one JavaScript_deselectAll
			// uses on the sub menu.
			if (Visible) return "Menus.ItemSet('" + ClientID + "','clicked','" + Parent.Parent.Parent.ClientID + "_sub');";
			else return String.Empty;
		}
        public virtual string JavaScript_setSelected() {
            if (Parent == null)
                throw new System.ApplicationException("The control (" + ClientID + ") must be added to the control tree before JavaScript_setSelected() function can be called.");
 
            if (Visible) return "Menus.ItemSet('" + ClientID + "','selected','" + Parent.Parent.Parent.ClientID + "_sub');";
			else return String.Empty;
		}
		public virtual string JavaScript_setDeselected() {
            if (Parent == null)
                throw new System.ApplicationException("The control (" + ClientID + ") must be added to the control tree before JavaScript_setSelected() function can be called.");
 
            if (Visible) return "Menus.ItemSet('" + ClientID + "','unselected','" + Parent.Parent.Parent.ClientID + "_sub');";
			else return String.Empty;
		}

		/// <summary>
		/// On postback, client-side changes to hidden, enabled and text come back in form fields
		/// named ClientID plus "_hidden", "_enabled" and "_textset".
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			if (Page.IsPostBack) {
				if ((this != null) && useHiddenFormValue) {
					string h = DesignerUtils.CurrentRequestFormGet(ClientID+"_hidden");
					if (h != null) {
						// Only the exact strings "true" and "false" change the state; any other
						// value leaves it as it was.
						if (h == "true") ViewState["Hidden"] = true;
						else if (h == "false") ViewState["Hidden"] = false;
						// After a value has been read, the flag is cleared unless beforeInit is
						// set.
						if (!beforeInit) useHiddenFormValue = false;
					}
				}
				if ((this != null) && useEnabledFormValue) {
					string en = DesignerUtils.CurrentRequestFormGet(ClientID+"_enabled");
					if (en != null) {
						if (en == "true") ViewState["Enabled"] = true;
						else if (en == "false") ViewState["Enabled"] = false;
						if (!beforeInit) useEnabledFormValue = false;
					}
				}
				if ((this != null) && useTextFormValue) {
					string t = DesignerUtils.CurrentRequestFormGet(ClientID+"_textset");
					if (t != null) {
						ViewState["Text"] = t;
						if (!beforeInit) useTextFormValue = false;
					}
				}
			}
		}

		/// <summary>
		/// Ensure Empty Control on creation
		/// </summary>
		protected override ControlCollection CreateControlCollection() {
			// An item can hold no child controls; adding one to an EmptyControlCollection throws.
			return new EmptyControlCollection(this);
		}

		protected override void Render(HtmlTextWriter writer) {
			if (!Visible) return;

			CheckParentsAndChildren();
			RenderSubMenuItem(writer);

			// A selected item is re-selected on the client by a startup script delayed by 100 ms.
			// The script goes inside double quotes, so it uses only single quotes.
			if (Selected) ScriptRegistration.RegisterStartupScript(this, ClientID+"_Selected", "setTimeout(\"" + JavaScript_setSelected() + "\",100);");
		}

		private void CheckParentsAndChildren() {
			if (this is StyledButton_SubMenuItem) {
				if (!(Parent is StyledButton_SubMenu))
					throw new System.ApplicationException("StyledButton_SubMenuItem (" + ClientID +") must have StyledButton_SubMenu as parent. Curentlly has " + Parent.GetType() + " (" + Parent.ClientID + ").");
			}
			else {
				if (!(Parent is GTopNavBar_SubMenu))
					throw new System.ApplicationException("GTopNavBar_SubMenuItem (" + ClientID +") must have GTopNavBar_SubMenu as parent. Curentlly has " + Parent.GetType() + " (" + Parent.ClientID + ").");
			}
		}

		private void RenderClass(HtmlTextWriter writer) {
			if (FontWeight == FontWeightType.Bold) writer.Write(" class=\"Menus_Item_BTxt_Nor\"");
			else writer.Write(" class=\"Menus_Item_Txt_Nor\"");
		}

		private void RenderSubMenuItem(HtmlTextWriter writer) {
			writer.Write("\r\n\t\t\t<tr");
			RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
			// onclick section
			writer.Write("\r\n                onclick=\"");
			if (this is StyledButton_SubMenuItem) {
				// Without both rights and visibility, the onclick attribute is written empty.
				if (GetRightsGranted && GetVisibilityGranted) RenderAction(writer);
			}
			else {
				// Top bar items also pass the setClicked script of the GTopNavBar_Button four
				// parents up, so a click marks that button as well.
				if (GetRightsGranted && GetVisibilityGranted) RenderActionWithClickSelect(writer, ((GTopNavBar_Button)Parent.Parent.Parent.Parent).JavaScript_setClicked());
			}
			writer.Write("\"\r\n\t\t\t\tonmouseover=\"Menus.SubMenuItemAct('");
			writer.Write(Parent.ClientID);
			writer.Write("',this.id,'over',");
			RenderTooltip(writer);
			writer.Write(")\"\r\n\t\t\t\tonmouseout=\"Menus.SubMenuItemAct('");
			writer.Write(Parent.ClientID);
			writer.Write("',this.id,'out')\"\r\n\t\t\t\toncontextmenu=\"return ContextMenu.Open(this.id,event);\">");
			// When any sibling has an icon, every item writes the icon cell and the 2px spacer so
			// the text columns line up. Items without an icon get an empty icon cell.
			if ((this is StyledButton_SubMenuItem && ((StyledButton_SubMenu)Parent).Internal_HasIcons) ||
				 (this is GTopNavBar_SubMenuItem && ((GTopNavBar_SubMenu)Parent).Internal_HasIcons) ) {
				writer.Write("\r\n\t\t\t\t<td");
				RenderUtils.RenderId(writer, this, "_I");
				writer.Write(" class=\"Menus_Item_Ico_Nor\">");
				if (IconImage != ButtonTypeIconImage.Default) {
					writer.Write("<img");
					RenderUtils.RenderId(writer, this, "_IMG");
                    Icons.RenderIcon(writer, this, IconImage, Icons.State.Enabled, Icons.Pixels.px16, Icons.Matte.Light, IconSet);
					writer.Write(">");
					// Both matte variants of the icon are preloaded.
					Icons.RenderIconPreload(writer, this, IconImage, Icons.Pixels.px16, Icons.Matte.Light, IconSet);
					Icons.RenderIconPreload(writer, this, IconImage, Icons.Pixels.px16, Icons.Matte.Dark, IconSet);
				}
				writer.Write("</td>");
				writer.Write("\r\n                <td");
				RenderUtils.RenderId(writer, this, "_S");
				writer.Write(" class=\"Menus_Item_NoMnu_Nor\"><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"2px\" height=\"1px\" border=\"0\"/></td>");
			}
			writer.Write("\r\n\t\t\t\t<td");
			RenderUtils.RenderId(writer, this, "_C");
			RenderClass(writer);
			writer.Write(">");
            RenderText(writer);
			writer.Write("</td>");
			writer.Write("\r\n\t\t\t\t<td class=\"Menus_Item_NoMnu_Nor\"");
			RenderUtils.RenderId(writer, this, "_T");
			writer.Write("><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"1px\" height=\"18px\"/></td>");
			writer.Write("\r\n\t\t\t</tr>\r\n");
		}
	}
}
