using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obrefen.Gardetra.WidgetsServerControls {
	[
		DefaultProperty("Text"),
		ToolboxData("<{0}:GTopNavBar_Tools runat=server></{0}:GTopNavBar_Tools>"),
		ParseChildren(false),
		ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.GTopNavBar_Tools.bmp")
	]

	public class GTopNavBar_Tools : WidgetWithSkin {
		/// <summary>
		/// Defaults to Right when not set.
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue(ButtonAlign.Right), Description("Horizontal Alignment. {Left, Center, Right}")]
		public virtual ButtonAlign Align {
			get {
				object align = ViewState["Align"];
				return ((align == null) ? ButtonAlign.Right : (ButtonAlign)align);
			}
			set {
				ViewState["Align"] = value;
			}
		}

		[Bindable(true), Category("Behavior"), DefaultValue(ToolsDisplayType.Auto), Description("Whether Tools are always displayed or Automatic. {Auto, On} Default is Auto.")]
		public virtual ToolsDisplayType Type {
			get {
				object type = ViewState["Type"];
				return ((type == null) ? ToolsDisplayType.Auto : (ToolsDisplayType)type);
			}
			set {
				ViewState["Type"] = value;
			}
		}

		//
		// Render (overriden) Methods
		//

		protected override void Render(HtmlTextWriter writer) {
            if (!Visible) return;
			CheckParentsAndChildren();

			RenderTools(writer);
		}

		//
		// Method to Render Tools
		//
		private void CheckParentsAndChildren() {
			// Rendering stops with an exception unless the parent is a GTopNavBar.
			if (!(Parent is GTopNavBar)) throw new System.ApplicationException("GTopNavBar_Tools (" + ClientID + ") must have GTopNavBar parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}

		private void RenderButtonChildren(HtmlTextWriter writer) {
			if (HasControls()) {
				// The opening cell stays empty, and each visible child opens a new cell. Two
				// visible buttons give three cells, the first one empty.
				writer.Write("\r\n<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\"><tr><td>\r\n");
				for (int i=0, j=Controls.Count; i<j; i++) {
					if (Controls[i].Visible) {
						writer.Write("\r\n</td>\r\n<td>\r\n");
						// Children are changed in place before they render. Standard becomes
						// StandardSmall, and Extended with the default image becomes
						// ExtendedSmall. Icon and Custom buttons get Large text, and spacers get
						// height 18. Other children render unchanged.
						if (Controls[i] is StyledButton && ((StyledButton)Controls[i]).Type == ButtonType.Standard) ((StyledButton)(Controls[i])).Type = ButtonType.StandardSmall;
						else if (Controls[i] is StyledButton && ((StyledButton)Controls[i]).Type == ButtonType.Extended && ((StyledButton)Controls[i]).TypeExtendedImage == ButtonTypeExtendedImage.Default)
							((StyledButton)(Controls[i])).Type = ButtonType.ExtendedSmall;
						else if (Controls[i] is StyledButton && ((StyledButton)Controls[i]).Type == ButtonType.Icon) ((StyledButton)(Controls[i])).TextSize = ButtonTextSizeType.Large;
						else if (Controls[i] is StyledButton && ((StyledButton)Controls[i]).Type == ButtonType.Custom) ((StyledButton)(Controls[i])).TextSize = ButtonTextSizeType.Large;
						else if (Controls[i] is Spacer) ((Spacer)(Controls[i])).Height = 18;
						// Invisible children are skipped and add no cell.
						Controls[i].RenderControl(writer);
					}
				}
				writer.Write("\r\n</td></tr></table>\r\n");
			}
		}

		private void RenderTools(HtmlTextWriter writer) {
			if (HtmlComments) writer.Write("<!-- GTopNavBar_Tools Start -->");
			RenderButtonChildren(writer);
			if (HtmlComments) writer.Write("<!-- GTopNavBar_Tools End -->");
		}
	}
}
