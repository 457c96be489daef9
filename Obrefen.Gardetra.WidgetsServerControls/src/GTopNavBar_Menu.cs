namespace Obrefen.Gardetra.WidgetsServerControls {
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.WebControls.WebParts;
	using System.Web.UI.HtmlControls;
	using System.ComponentModel;
	using System.Drawing;

	/// <summary> A Global Menu Object </summary>
	[DefaultProperty("ID"),
		ParseChildren(false),
		ToolboxData("<{0}:GTopNavBar_Menu runat=server></{0}:GTopNavBar_Menu>"),
		ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.GTopNavBar_Menu.bmp")]
	public class GTopNavBar_Menu : WidgetWithSkin, IWidgetDeselectAllByJavaScript, IWidgetMenuOpenCloseEvent {
		#region Default Constructor
		/// <summary> Default Constructor.</summary> 
		public GTopNavBar_Menu() : base() { }
		#endregion
		#region OpenMethod Property
		/// <summary> Method of Opening Menu. {RollOver, Click} Default is Rollover. </summary> 
		[Bindable(true),
			Category("Behavior"),
			DefaultValue(OpenMethodType.RollOver),
			Description("Method of Opening Menu. {RollOver, Click} Default is Rollover.")]
		public virtual OpenMethodType OpenMethod {
			get {
				object value = ViewState["OpenMethod"];
				return (value == null) ? OpenMethodType.RollOver : (OpenMethodType)value;
			}
			set {
				ViewState["OpenMethod"] = value;
			}
		}
		#endregion
		#region onOpen/onCloseJavaScript Property
		/// <summary> Opening and Closing JavaScript when menu is opened/closed </summary>
		[Bindable(true),
			Category("Javascript"),
			DefaultValue(""),
			Description("JavaScript Text to run when the menu is opened.")]
		public virtual string onOpenJavaScript {
			get { string value = (string)ViewState["onOpenJavaScript"]; return (value == null) ? string.Empty : value; }
			// Line breaks become spaces, so the stored script stays on one line.
			set { ViewState["onOpenJavaScript"] = value.Replace("\n"," ").Replace("\r"," "); } // Strip newlines
		}
		[Bindable(true),
			Category("Javascript"),
			DefaultValue(""),
			Description("JavaScript Text to run when the menu is closed.")]
		public virtual string onCloseJavaScript {
			get { string value = (string)ViewState["onCloseJavaScript"]; return (value == null) ? string.Empty : value; }
			set { ViewState["onCloseJavaScript"] = value.Replace("\n"," ").Replace("\r"," "); } // Strip newlines
		}
		#endregion
		#region Get Properties
		/// <summary> Does this have an image? </summary> 
		[Browsable(false),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal virtual bool Internal_HasIcons { get { return hasIcons; } }
		#endregion
		#region JavaScript Methods
		/// <summary> JavaScript String to DeselectAll. (ex) GTopNavBar_Menu1.JavaScript_deselectAll()); </summary>
		public virtual string JavaScript_deselectAll() {
			// This relies on a client-side variable named menu_select_ plus ClientID.
			if (!Visible) return string.Empty;
			else return "Menus.ItemSet(self['menu_select_" + ClientID + "'],'unselected');";
		}
		#endregion
		#region Render
		/// <summary> Render out the main part of this widget. </summary>
		/// <param name="writer">The writer on which to render.</param>
		protected override void Render(HtmlTextWriter writer) {
			if (!Visible) return;
			// The check must run first: it sets hasItems and hasIcons, which RenderMenu reads.
			CheckParentsAndChildren(); // Make sure there is no errors
			if(HtmlComments) {
				writer.Write("\r\n<!-- Menu Start : ('"); writer.Write(ClientID); writer.Write("')\r\n\t ========== -->\r\n");
			}
			RenderMenu(writer);
			// The mask comes after the menu table, so it is written only for a visible menu.
			AjaxChecks.RenderMaskForUpdatePanel(this, writer);	// render opaque mask if updatepanel is updating
			if(HtmlComments) {
				writer.Write("\r\n<!-- Menu End : ('"); writer.Write(ClientID); writer.Write("')\r\n\t ======== -->\r\n");
			}
		}
		#endregion
		#region CheckParentsAndChildren
		/// <summary> Loop and check for parent and children.Throw Error if parent is not correct type. </summary>
		private bool hasItems = false;
		private bool hasIcons = false;
		private void CheckParentsAndChildren() {
			// StyledButton_Menu shares this rendering but sits directly under a StyledButton, not
			// under a button in a bar.
			if (this is StyledButton_Menu) {
				if (!(Parent is StyledButton)) {
					throw new ApplicationException("StyledButton_Menu (" + this.ClientID + ") must have StyledButton as parent. Currently has "  + Parent.GetType() + " (" + Parent.ClientID + ").");
				}
				if (HasControls()) {
					for (int i = Controls.Count, j=0; j < i; j++) {
						if (Controls[j].ClientID != null) {
							if (Controls[j] is StyledButton_MenuItem)  { hasItems = true; }
							if (Controls[j] is StyledButton_MenuItem) {
								// One item with a non-default icon is enough to mark the whole
								// menu as having icons.
								if (((StyledButton_MenuItem)Controls[j]).IconImage != ButtonTypeIconImage.Default) hasIcons = true;
							}
							if (!(Controls[j] is StyledButton_MenuItem || Controls[j] is StyledButton_Seperator || Controls[j] is System.Web.UI.LiteralControl)) {
								throw new ApplicationException("StyledButton_Menu (" + this.ClientID + ") must have StyledButton_MenuItem or StyledButton_Seperator as child. Currently has " + Controls[j].GetType() + " (" + Controls[j].ClientID + ").");
							}
						}
					}
				}
			} else {
				if (!(Parent is GTopNavBar_Button)) {
					throw new ApplicationException("GTopNavBar_Menu (" + this.ClientID + ") must have GTopNavBar_Button as parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
				}			
				if (HasControls()) {
					for (int i = Controls.Count, j=0; j < i; j++) {
						if (Controls[j].ClientID != null) {
							// Separators do not set hasItems, so a menu holding only separators
							// renders no inner table.
							if (Controls[j] is GTopNavBar_MenuItem) { hasItems = true; }
							if (Controls[j] is GTopNavBar_MenuItem) {
								if (((GTopNavBar_MenuItem)Controls[j]).IconImage != ButtonTypeIconImage.Default) hasIcons = true;
							}
							if (!(Controls[j] is GTopNavBar_MenuItem || Controls[j] is GTopNavBar_Seperator || Controls[j] is System.Web.UI.LiteralControl)) {
								throw new ApplicationException("GTopNavBar_Menu (" + this.ClientID + ") must have GTopNavBar_MenuItem or GTopNavBar_Seperator as child. Currently has " + Controls[j].GetType() + " (" + Controls[j].ClientID + ").");
							}
						}
					}
				}
			}
		}
		#endregion
		#region Render Menu Helpers
		/// <summary> Render the width of the menus border correctly. </summary>
		private void RenderRightBorderWidth(HtmlTextWriter writer) {
			if (this is StyledButton_Menu) {
				// The shadow widens the right and bottom edges from 3px to 7px.
				if (((StyledButton)Parent).MenuShadow) writer.Write("width=\"7px\"");
				else writer.Write("width=\"3px\"");
			} else {
				// This menu sits under a button, which sits under the bar, so the shadow setting
				// is read two levels up.
				if (((GTopNavBar)Parent.Parent).MenuShadow) writer.Write("width=\"7px\"");
				else writer.Write("width=\"3px\"");
			}
		}
		/// <summary> Render the height of the menus border correctly. </summary>
		private void RenderBottomBorderHeight(HtmlTextWriter writer) {
			if (this is StyledButton_Menu) {
				if (((StyledButton)Parent).MenuShadow) writer.Write(" height=\"7px\"");
				else writer.Write(" height=\"3px\"");
			} else {
				if (((GTopNavBar)Parent.Parent).MenuShadow) writer.Write(" height=\"7px\"");
				else writer.Write(" height=\"3px\"");
			}
		}
		/// <summary> Render the a true/false depending open by click approach.</summary>
		private void RenderClickMenu(HtmlTextWriter writer) {
			// The flag tells the client script to open this menu on click instead of on hover.
			if(OpenMethod == OpenMethodType.Click) writer.Write(",true"); else writer.Write(",false");
		}
		#endregion	
		#region RenderMenu subroutine - Renders the menus table
		/// <summary> Render out the output of the menu. </summary>
		/// <param name="writer">The writer on which to render.</param>
		private void RenderMenu(HtmlTextWriter writer) {
			writer.Write("\r\n<table"); RenderUtils.RenderId(writer, this);
			// The menu starts hidden and absolutely positioned, with z-index 3, so it overlays the
			// page when shown.
			writer.Write(" style=\"position:absolute; display:none; z-index:3;\"");
			writer.Write("\r\n\t\tonmouseover=\"Menus.MenuAct(this.id,'over'"); RenderClickMenu(writer); writer.Write(")\"");
			writer.Write("\r\n\t\tonmouseout=\"Menus.MenuAct(this.id,'out'"); RenderClickMenu(writer); writer.Write(")\"");
			writer.Write("\r\n\t\tborder=\"0\" cellspacing=\"0\" cellpadding=\"0\">");
			writer.Write("\r\n\t<tr>"); 
			writer.Write("\r\n\t\t<td class=\"Menus_TL\" width=\"3px\"><img alt=\"\" src=\""); writer.Write(Internal_CommonImagePath); writer.Write("s.gif\" width=\"3px\" height=\"3px\" border=\"0\"/></td>");
			writer.Write("\r\n\t\t<td class=\"Menus_TC\"><img alt=\"\" src=\""); writer.Write(Internal_CommonImagePath); writer.Write("s.gif\" width=\"32px\" height=\"3px\" border=\"0\"/></td>");
			writer.Write("\r\n\t\t<td class=\"Menus_TR\" "); RenderRightBorderWidth(writer); writer.Write("><img alt=\"\" src=\""); writer.Write(Internal_CommonImagePath); writer.Write("s.gif\" "); RenderRightBorderWidth(writer); writer.Write(" height=\"3px\" border=\"0\"/></td>");
			writer.Write("\r\n\t</tr>");
			writer.Write("\r\n\t<tr>");
			writer.Write("\r\n\t\t<td class=\"Menus_ML\"><img alt=\"\" src=\""); writer.Write(Internal_CommonImagePath); writer.Write("s.gif\" width=\"3px\" height=\"18px\" border=\"0\"/></td>");
			writer.Write("\r\n\t\t<td class=\"Menus_Bg\"><div");RenderUtils.RenderId(writer,this,"_dv");writer.Write(">");
				// Without items, the "_dv" div is left empty and the inner table is omitted.
				if(hasItems) {
					writer.Write("<table cellspacing=\"0\" cellpadding=\"0\">"); 
					RenderChildren(writer);
					writer.Write("</table>");
				}
			writer.Write("\r\n\t\t</div></td>"); 
			writer.Write("\r\n\t\t<td class=\"Menus_MR\"><img alt=\"\" src=\""); writer.Write(Internal_CommonImagePath); writer.Write("s.gif\" "); RenderRightBorderWidth(writer); writer.Write(" height=\"18px\" border=\"0\"/></td>");
			writer.Write("\r\n\t</tr>");
			writer.Write("\r\n\t<tr>");
			writer.Write("\r\n\t\t<td class=\"Menus_BL\"><img alt=\"\" src=\""); writer.Write(Internal_CommonImagePath); writer.Write("s.gif\" width=\"3px\" "); RenderBottomBorderHeight(writer); writer.Write(" border=\"0\"/></td>");
			writer.Write("\r\n\t\t<td class=\"Menus_BC\"><img alt=\"\" src=\""); writer.Write(Internal_CommonImagePath); writer.Write("s.gif\" width=\"32px\" "); RenderBottomBorderHeight(writer); writer.Write(" border=\"0\"/></td>");
			// The bottom-right corner takes both the shadow width and the shadow height.
			writer.Write("\r\n\t\t<td class=\"Menus_BR\"><img alt=\"\" src=\""); writer.Write(Internal_CommonImagePath); writer.Write("s.gif\" "); RenderRightBorderWidth(writer); RenderBottomBorderHeight(writer); writer.Write(" border=\"0\"/></td>");
			writer.Write("\r\n\t</tr>");
			writer.Write("\r\n</table>\r\n");
			// The open and close script is registered after the menu table is written.
			RenderUtils.RenderOnOpenCloseJavaScript(this);
		}
		#endregion
	}
}
