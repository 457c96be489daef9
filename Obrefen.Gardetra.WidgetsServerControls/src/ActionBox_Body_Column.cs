using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

namespace Obrefen.Gardetra.WidgetsServerControls {
	#region ActionBox_Body_Column
	
	[DefaultProperty("Text")]
	[ParseChildren(false)]
	[ToolboxData("<{0}:ActionBox_Body_Column runat=server></{0}:ActionBox_Body_Column>")]
	[ToolboxBitmap( typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.ActionBox_Body_Column.bmp")]
	
		public class ActionBox_Body_Column: 
		WidgetWithSkin {
		private bool foundActionItem;

		#region Events

		protected override void Render (HtmlTextWriter writer) {
			if (!this.Visible)
				return;

			CheckParentsAndChildren();

			if (HtmlComments)
				writer.Write("\r\n\t\t\t<!-- Column Start -->\r\n");
			
			// The flag is recomputed by the check above on every render. A column with no visible
			// action writes nothing, not even its labels or spacer cell.
			if (foundActionItem)
				RenderItem(writer);
			
			if (HtmlComments)
				writer.Write("\r\n\t\t\t<!-- Column End -->\r\n");
		}
		
		#endregion

		private void CheckParentsAndChildren() {
			foundActionItem = false;
			
			if (! (this.Parent is ActionBox_Body) )
				throw new ApplicationException("ActionBox_Body_Column (" + this.ClientID + ") must have ActionBox_Body parent. Currently has " + this.Parent.GetType() + " (" + this.Parent.ClientID + ").");
			
			if (this.HasControls()) {
				for (int z1=1; z1<=Controls.Count; z1++) {
					if (Controls[z1-1].ClientID != null) {
						if (! ( Controls[z1-1] is ActionBox_Action || Controls[z1-1] is StyledLabel || Controls[z1-1] is BaseValidator || Controls[z1-1] is LiteralControl ) )
							throw new ApplicationException("ActionBox (" + this.ClientID + ") must have ActionBox_Action, Styled Label or Validator as children. Currently has " + Controls[z1-1].GetType() + " (" + Controls[z1-1].ClientID + ").");
						if (Controls[z1-1] is ActionBox_Action && Controls[z1-1].Visible)
							foundActionItem = true; 
					}
				}
			}
		}
		
		private void RenderActionChildren(HtmlTextWriter writer) {
			int childCount = 0;
			
			if (this.HasControls()) {
				for (int z1=Controls.Count, z2=0; z2<z1; z2++) {
					if (Controls[z2].ClientID != null) {
					if ((Controls[z2] is ActionBox_Action && Controls[z2].Visible) ||
						(Controls[z2] is RequiredFieldValidator && Controls[z2].Visible) ||
						(Controls[z2] is CompareValidator && Controls[z2].Visible) ||
						(Controls[z2] is RangeValidator && Controls[z2].Visible) ||
						(Controls[z2] is RegularExpressionValidator && Controls[z2].Visible) ||
						(Controls[z2] is CustomValidator && Controls[z2].Visible) ||
						(Controls[z2] is StyledLabel && Controls[z2].Visible)) {
						if (Controls[z2] is ActionBox_Action) {
							// The 4px spacer goes before every action except the first rendered
							// child. Labels and validators also count, so label, action gives
							// label row, spacer, action.
							if (childCount > 0) {
								writer.Write("\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td width=\"15px\"><img alt=\"\" src=\"" + Internal_CommonImagePath);
									writer.Write("s.gif\" width=\"15px\" height=\"4px\"/></td>\r\n\t\t\t\t</tr>\r\n");
							}

							Controls[z2].RenderControl(writer);
				
						}
						else {
							// Actions write their own rows. Other children are wrapped in a row
							// indented 21px so they line up under the button text.
							writer.Write("\r\n\t\t\t\t<tr>\r\n\t\t\t\t\t<td style=\"padding-left:21px\">\r\n");
							Controls[z2].RenderControl(writer);

				writer.Write("\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n");
						}
						
						childCount++;
					}
					}
				}
			}
		}
		
		private void RenderItem(HtmlTextWriter writer) {
			writer.Write("\r\n\t\t\t<td valign=\"top\">\r\n\t\t\t<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
			RenderActionChildren(writer);

			// Each column is one cell of the body's single row, followed by a 10px gap cell.
			writer.Write("\r\n\t\t\t</table>\r\n\t\t\t</td>\r\n\t\t\t<td width=\"10px\"><img alt=\"\" src=\"" + Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"10px\"/></td>\r\n");
		}
		
	}

	#endregion

}
