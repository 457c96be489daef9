using System;
using System.Web;
using System.Web.UI;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Obrefen.Gardetra.WidgetsServerControls {
	/// <summary>
	/// The same code also serves StyledButton_SubMenu. The checks on "this is StyledButton_SubMenu"
	/// choose the expected parent chain, the allowed child types and where MenuShadow is read from.
	/// </summary>
	[
		DefaultProperty("ID"),
		ToolboxData("<{0}:GTopNavBar_SubMenu runat=server></{0}:GTopNavBar_SubMenu>"),
		ParseChildren(false),
		ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.GTopNavBar_SubMenu.bmp")
	]

	public class GTopNavBar_SubMenu : WidgetWithSkin, IWidgetDeselectAllByJavaScript, IWidgetMenuOpenCloseEvent {
        /// <summary>
        /// Both flags are set only by CheckParentsAndChildren during Render. That runs before
        /// RenderChildren, so items read Internal_HasIcons after it is filled.
        /// </summary>
        private bool hasItems = false;
        private bool hasIcons = false;

        [Bindable(true), Category("Javascript"), DefaultValue(""), Description("JavaScript Text to run when the menu is opened.")]
        public virtual string onOpenJavaScript {
            get {
                string on = (string)ViewState["onOpenJavaScript"];
                return (on == null) ? String.Empty : on;
            }
            set {
                // Line breaks become spaces so the script stays on one line. The value must not be
                // null, because Replace is called on it.
                ViewState["onOpenJavaScript"] = value.Replace("\n", " ").Replace("\r", " ");
            }
        }

        /// <summary>
        /// Stored the same way as onOpenJavaScript; an unset value reads back as an empty string.
        /// </summary>
        [Bindable(true), Category("Javascript"), DefaultValue(""), Description("JavaScript Text to run when the menu is closed.")]
        public virtual string onCloseJavaScript {
            get {
                string on = (string)ViewState["onCloseJavaScript"];
                return (on == null) ? String.Empty : on;
            }
            set {
                ViewState["onCloseJavaScript"] = value.Replace("\n", " ").Replace("\r", " ");
            }
        }
			
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal virtual bool Internal_HasIcons {
			get {
				return hasIcons;
			}
		}

		public virtual string JavaScript_deselectAll() {
			// The selection group key is the ClientID two parents up plus "_sub". Items reach the
			// same control through three parents, so deselect and select address one group.
			if (Visible) return "Menus.ItemSet(self['menu_select_" + Parent.Parent.ClientID + "_sub'],'unselected');";
			else return String.Empty;
		}

		protected override void Render(HtmlTextWriter writer) {
			if (!Visible) return;

			// The check must run before RenderSubMenu, because it fills hasItems and hasIcons.
			CheckParentsAndChildren();
			if (HtmlComments) { writer.Write("\r\n<!-- Sub Menu Start : ('"); writer.Write(ClientID); writer.Write("')\r\n\t ============== -->"); }
			RenderSubMenu(writer);
			AjaxChecks.RenderMaskForUpdatePanel(this, writer);
			if (HtmlComments) { writer.Write("\r\n<!-- Sub Menu End : ('"); writer.Write(ClientID); writer.Write("')\r\n\t ============ -->\r\n"); }
		}

		private void CheckParentsAndChildren() {
			if (this is StyledButton_SubMenu) {
				if (!(Parent is StyledButton_MenuItem))
					throw new System.ApplicationException("StyledButton_SubMenu (" + ClientID +") must have StyledButton_MenuItem as parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");

				// StyledButton_SubMenuItem or StyledButton_Seperator child
				if (HasControls()) {
					// LiteralControl children are accepted because ParseChildren(false) keeps the
					// markup text between tags as literals.
					for (int i=0, j=Controls.Count; i<j; i++) {
						if (Controls[i].ClientID != null) {
							if (Controls[i] is StyledButton_SubMenuItem) hasItems = true;
							// One item with an icon sets hasIcons, which makes every item reserve
							// an icon column.
							if (Controls[i] is StyledButton_SubMenuItem && (((StyledButton_SubMenuItem)Controls[i]).IconImage != ButtonTypeIconImage.Default)) hasIcons = true;
							// Any other control type stops rendering with an exception.
							if ((!(Controls[i] is StyledButton_SubMenuItem)) && (!(Controls[i] is StyledButton_Seperator)) && (!(Controls[i] is LiteralControl)))
								throw new System.ApplicationException("StyledButton_SubMenu (" + ClientID +") must have StyledButton_SubMenuItem or StyledButton_Seperator child. Currently has " + Controls[i].GetType() + " (" + Controls[i].ClientID + ").");
						}
					}
				}
			}
			else {
				if (!(Parent is GTopNavBar_MenuItem))
					throw new System.ApplicationException("GTopNavBar_SubMenu (" + ClientID +") must have GTopNavBar_MenuItem as parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");

				// GTopNavBar_SubMenuItem or GTopNavBar_Seperator child
				if (HasControls()) {
					for (int i=0, j=Controls.Count; i<j; i++) {
						if (Controls[i].ClientID != null) {
							if (Controls[i] is GTopNavBar_SubMenuItem) hasItems = true;
							if (Controls[i] is GTopNavBar_SubMenuItem && (((GTopNavBar_SubMenuItem)Controls[i]).IconImage != ButtonTypeIconImage.Default)) hasIcons = true;
							if ((!(Controls[i] is GTopNavBar_SubMenuItem)) && (!(Controls[i] is GTopNavBar_Seperator)) && (!(Controls[i] is LiteralControl)))
								throw new System.ApplicationException("GTopNavBar_SubMenu (" + ClientID +") must have GTopNavBar_SubMenuItem or GTopNavBar_Seperator child. Currently has " + Controls[i].GetType() + " (" + Controls[i].ClientID + ").");
						}
					}
				}
			}
		}

		private void RenderRightBorderWidth(HtmlTextWriter writer) {
			if (this is StyledButton_SubMenu) {
				// A StyledButton sits three parents up. With MenuShadow the right edge is 7px wide
				// instead of 3px to make room for the shadow.
				if (((StyledButton)Parent.Parent.Parent).MenuShadow) writer.Write("width=\"7px\"");
				else writer.Write("width=\"3px\"");
			}
			else {
				// For the top bar, the GTopNavBar sits four parents up: menu item, then two more
				// levels.
				if (((GTopNavBar)Parent.Parent.Parent.Parent).MenuShadow) writer.Write("width=\"7px\"");
				else writer.Write("width=\"3px\"");
			}
		}
		private void RenderBottomBorderHeight(HtmlTextWriter writer) {
			if (this is StyledButton_SubMenu) {
				if (((StyledButton)Parent.Parent.Parent).MenuShadow) writer.Write(" height=\"7px\"");
				else writer.Write(" height=\"3px\"");
			}
			else {
				if (((GTopNavBar)Parent.Parent.Parent.Parent).MenuShadow) writer.Write(" height=\"7px\"");
				else writer.Write(" height=\"3px\"");
			}
		}

		private void RenderSubMenu(HtmlTextWriter writer) {
			writer.Write("\r\n<table");
			RenderUtils.RenderId(writer, this);
			// The menu starts hidden and absolutely positioned; client script shows it. The border
			// is a 3x3 table of edge and corner cells around the item area.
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
			writer.Write("s.gif\" width=\"3px\" height=\"18px\" border=\"0\"/></td>\r\n\t\t<td class=\"Menus_Bg\"><div");
			RenderUtils.RenderId(writer, this, "_dv");
			writer.Write(">\r\n");
			// The inner table is written only when at least one real item exists. A menu holding
			// only separators gets an empty div.
			if (hasItems) {
				writer.Write("<table cellspacing=\"0\" cellpadding=\"0\">");
				RenderChildren(writer);
				writer.Write("</table>");
			}
			writer.Write("\r\n\t\t</div></td>\r\n\t\t<td class=\"Menus_MR\"><img alt=\"\" src=\"");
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
			// The bottom-right corner takes both shadow sizes, e.g. 7px by 7px with MenuShadow and
			// 3px by 3px without.
			RenderRightBorderWidth(writer);
			RenderBottomBorderHeight(writer);
			writer.Write(" border=\"0\"/></td>\r\n\t</tr>\r\n</table>\r\n");
            // Registers the onOpen and onClose scripts after the markup is written.
            RenderUtils.RenderOnOpenCloseJavaScript(this);
		}
	}
}
