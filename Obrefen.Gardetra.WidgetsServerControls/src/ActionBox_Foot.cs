using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Configuration;

namespace Obrefen.Gardetra.WidgetsServerControls {
	#region ActionBox_Foot
	
	[DefaultProperty("Text")]
	[ParseChildren(false)]
	[ToolboxData("<{0}:ActionBox_Foot runat=server></{0}:ActionBox_Foot>")]
	[ToolboxBitmap( typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.ActionBox_Foot.bmp")]
	public class ActionBox_Foot: WidgetWithSkin, IWidgetFootNoteSpacer {

		#region Properties
		
		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue("10px"),
		Description("Space at bottom of Widget. (Default 10px)")
		]
		public virtual Unit FootNoteSpacer {
			get {
				object footNoteSpacer = ViewState["FootNoteSpacer"];
				
				// Precedence is ViewState first, then a value shared by the whole application.
				// That value is read from the app setting once and then cached.
				if (footNoteSpacer != null)
					return new Unit((string)footNoteSpacer);
				else {
					if (WidgetWithSkin.gotFootNoteSpacer)
						return WidgetWithSkin.varFootNoteSpacer;
					else {
						string que = 
							System.Configuration.ConfigurationManager.AppSettings["Obrefen.Gardetra.WidgetsServerControls.FootNoteSpacer"];
					
						if (que != null && que.Length != 0) {
							// The setting is a whole number of pixels, so "12" gives 12px. Text
							// that is not a number throws before the cache flag is set, so the
							// setting is read again next time. Negative numbers keep the existing
							// shared value.
							int queVal = Convert.ToInt32(que);
							if (queVal >= 0)
								WidgetWithSkin.varFootNoteSpacer = new Unit(queVal);
						}
						
						WidgetWithSkin.gotFootNoteSpacer = true;
						
						return WidgetWithSkin.varFootNoteSpacer;
					}
				}
			}
			set {
				// Stored as a string and parsed back into a Unit when read.
				ViewState["FootNoteSpacer"] = value.ToString();
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal virtual bool Internal_HasNotes {
			get {
				bool foundActionItem = false;
				
				if (this.HasControls()) {
					for (int z1=Controls.Count, z2=0; z2<z1; z2++) {
						if (Controls[z2].ClientID != null) {
							if (Controls[z2].Visible) {
								foundActionItem = true;
								break;
							}
						}
					}
				}

				return foundActionItem;
			}
		}
		#endregion
	
		#region Events
		
		protected override void Render (HtmlTextWriter writer) {
			if (!this.Visible)
				return;

			CheckParentsAndChildren();
			
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Notes Start -->\r\n");
				
         RenderBox(writer);
			
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Notes End -->\r\n");
		}
		
		#endregion

		private void CheckParentsAndChildren() {
			if (! (this.Parent is ActionBox) )
				throw new ApplicationException("ActionBox_Foot (" + this.ClientID + ") must have ActionBox parent. Currently has " + this.Parent.GetType() + " (" + this.Parent.ClientID + ").");
		}
		
		private void RenderMyChildren(HtmlTextWriter writer) {
			bool inCell = false;
			
			if (this.HasControls()) {
				for (int z1=Controls.Count, z2=0; z2<z1; z2++) {
               if (Controls[z2].Visible) {
						if (Controls[z2] is ActionBox_Foot_Note) {
							// Notes write their own rows. Runs of other children share one row and
							// cell, which must be closed before a note and at the end. For
							// example, text, label, note, label gives one row, the note, then
							// another row.
							if (inCell) {
								writer.Write("</td></tr>");
								inCell=false;
							}
		                Controls[z2].RenderControl(writer);
						}
						else {
							if (!inCell) {
								writer.Write("\r\n\t\t\t<tr><td valign=\"top\">");
								inCell=true;
							}
		                Controls[z2].RenderControl(writer);
						}
					}
      	    }
			}

			if (inCell) {
				writer.Write("</td></tr>");
			}
		}
		
		private void RenderBox(HtmlTextWriter writer) {
			// Nothing at all is written when there are no visible children. The spacer row is
			// skipped when FootNoteSpacer is empty.
			if (Internal_HasNotes) {
				writer.Write("\r\n\t\t\t<table border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\r\n");
            RenderMyChildren(writer);

				if (!FootNoteSpacer.IsEmpty) {
					writer.Write("\r\n\t\t\t<tr><td><img alt=\"\" src=\"" + Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"1px\" height=\"");
					writer.Write(FootNoteSpacer);
					writer.Write("\"/></td></tr>");
				}
				
				writer.Write("\r\n\t\t\t</table>\r\n");
			}
		}
		
	}

	#endregion

}
