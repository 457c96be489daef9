using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

namespace Obrefen.Gardetra.WidgetsServerControls {
	#region ActionBox_Body
	
	[DefaultProperty("Text")]
	[ParseChildren(false)]
	[ToolboxData("<{0}:ActionBox_Body runat=server></{0}:ActionBox_Body>")]
	[ToolboxBitmap( typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.ActionBox_Body.bmp")]
	public class ActionBox_Body: WidgetWithSkin {
	
		#region Properties
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal virtual int Internal_ActionRendering {
			get {
				return actionRendering;
			}
			set {
				actionRendering = value;
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal virtual string Internal_GoButtonClientID {
			get {
				EnsureChildControls();
				return goButton.ClientID;
			}
		}
		
		#endregion

		private int actionRendering = 0;
		private StyledButton goButton;
		private bool addChildenPending = true;

		/// <summary>
		/// Adds the go button once. If Add throws, the flag stays pending and Render tries again.
		/// </summary>
		private void AddChildren() {
			if (addChildenPending) {
				try {
					(Controls).Add(goButton);
					addChildenPending = false;
				}
				catch {
					addChildenPending = true;
				}
			}
		}
		
		protected override void CreateChildControls () {
			base.CreateChildControls();
			
			bool actionFound = false;
			
			// The go button is enabled only if a visible column holds at least one visible,
			// enabled action. This state is fixed when child controls are created.
			for (int z1=Controls.Count, z2=0; z2<z1; z2++) {
				if (this.HasControls()) {
					if (Controls[z2] is ActionBox_Body_Column && Controls[z2].Visible) {
						for (int zs1=Controls[z2].Controls.Count, zs2=0; zs2<zs1; zs2++) {
							if (Controls[z2].HasControls()) {
								if (Controls[z2].Controls[zs2] is ActionBox_Action && 
									Controls[z2].Controls[zs2].Visible &&
									((ActionBox_Action)Controls[z2].Controls[zs2]).Enabled) {

									actionFound = true;
								}
							}
						}
					}
				}
			}		
			
			goButton = new StyledButton();
			goButton.Type = ButtonType.Standard;
			goButton.ID = this.ClientID + "_go";
			goButton.Width = 1;
			goButton.Action = ButtonAction.JavaScript;
			goButton.JavaScript = "ActionBox.SimAction('" + this.ClientID + "')";
			// The parent must be an ActionBox; any other parent makes this cast throw.
			goButton.Text = ((ActionBox)this.Parent).Text;
			goButton.ToolTip = ((ActionBox)this.Parent).ToolTip;
			goButton.Enabled = actionFound;
			
			AddChildren();
		}
		
		#region Events
		
		protected override void Render (HtmlTextWriter writer) {
			if (!this.Visible)
				return;

			CheckParentsAndChildren();
			
			EnsureChildControls();
			
			AddChildren();
			
			if (((ActionBox)this.Parent).Internal_PanelRenderingMax) {
				if (HtmlComments)
					writer.Write("\r\n\t\t<!-- Content Max Start -->\r\n");
	
         	// Reset before each action increments it, so the numbers count from zero on every
         	// expanded render.
         	Internal_ActionRendering = 0;
				RenderBoxMax(writer);
				
				if (HtmlComments)
					writer.Write("\r\n\t\t<!-- Content Max End -->\r\n");
			}
			else {
				if (HtmlComments)
					writer.Write("\r\n\t\t<!-- Content Min Start -->\r\n");
	
				RenderBoxMin(writer);
				
				if (HtmlComments)
					writer.Write("\r\n\t\t<!-- Content Min End -->\r\n");
			}
		}
		
		#endregion

		private void CheckParentsAndChildren() {
			if (! (this.Parent is ActionBox) )
				throw new ApplicationException("ActionBox_Body (" + this.ClientID + ") must have ActionBox parent. Currently has " + this.Parent.GetType() + " (" + this.Parent.ClientID + ").");
			
			if (this.HasControls()) {
				for (int z1=Controls.Count, z2=0; z2<z1; z2++) {
					if (Controls[z2].ClientID != null) {
						// The go button and literal markup are allowed alongside columns.
						if (! ( Controls[z2] is ActionBox_Body_Column || Controls[z2] is StyledButton || Controls[z2] is LiteralControl) )
							throw new ApplicationException("ActionBox (" + this.ClientID + ") must have ActionBox_Body_Column as children. Currently has " + Controls[z2].GetType() + " (" + Controls[z2].ClientID + ").");
					}
				}
			}
		}
		
		private void RenderBoxMax(HtmlTextWriter writer) {
			writer.Write("\r\n\t\t<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\"><tr>\r\n");
		if (this.HasControls()) {
            	for (int z1=Controls.Count, z2=0; z2<z1; z2++) {
                	if (Controls[z2].ClientID != null) {
                		// The go button belongs only to the collapsed view.
                		if (!(Controls[z2] is StyledButton))
					 		Controls[z2].RenderControl(writer);
					}	
				}
				
			}						
			
			writer.Write("\r\n\t\t</tr></table>\r\n");
		}

		private void RenderBoxMin(HtmlTextWriter writer) {
			bool actionFound = false;
			int z1=Controls.Count;
			
			for (int z2=0; z2<z1; z2++) {
				if (this.HasControls()) {
					if (Controls[z2] is ActionBox_Body_Column && Controls[z2].Visible) {
						for (int zs1=Controls[z2].Controls.Count, zs2=0; zs2<zs1; zs2++) {
							if (Controls[z2].HasControls()) {
								if (Controls[z2].Controls[zs2] is ActionBox_Action && 
									Controls[z2].Controls[zs2].Visible && 
									((ActionBox_Action)Controls[z2].Controls[zs2]).Enabled) {

									actionFound = true;
								}
							}
						}
					}
				}
			}		
			
			writer.Write("\r\n\t\t<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\"><tr>\r\n\t\t\t<td valign=\"top\">");
					
			// With no enabled action, an empty disabled drop-down is written. Option values are
			// the actions' ClientIDs.
			if (actionFound) {
				writer.Write("\r\n\t\t\t<select");
				RenderUtils.RenderId(writer, this);
				writer.Write(" onChange=\"ActionBox.SelectAction('");
				writer.Write(this.ClientID);
				writer.Write("','set');\" size=\"1\">\r\n");	
				
				for (int z2=0; z2<z1; z2++) {
					if (this.HasControls()) {
						if (Controls[z2] is ActionBox_Body_Column && Controls[z2].Visible) {
							for (int zs1=Controls[z2].Controls.Count,zs2=0; zs2<zs1; zs2++) {
								if (Controls[z2].HasControls()) {
									if (Controls[z2].Controls[zs2] is ActionBox_Action && 
										Controls[z2].Controls[zs2].Visible && 
										((ActionBox_Action)Controls[z2].Controls[zs2]).Enabled) {
									
									writer.Write("\r\n\t\t\t\t<option value=\"" + Controls[z2].Controls[zs2].ClientID + "\">");
									((ActionBox_Action)Controls[z2].Controls[zs2]).RenderText(writer);
									writer.Write("</option>");
									}
								}
							}
						}
					}
				}
      }
      else {
				writer.Write("\r\n\t\t\t<select");
				RenderUtils.RenderId(writer, this);
				writer.Write(" onChange=\"ActionBox.SelectAction('");
				writer.Write(this.ClientID);
				writer.Write("','set');\" size=\"1\" disabled>\r\n");
			}
			
			writer.Write("\r\n\t\t\t</select>");
			
			// Registered under the body's ClientID, so it is registered once per body.
			ScriptRegistration.
				RegisterStartupScript(this,
					this.ClientID,
					@"ActionBox.SelectAction('" + this.ClientID + @"','get');");

			writer.Write("\r\n\t\t\t</td>\r\n\t\t\t<td width = \"6\"><img alt=\"\" src=\"" + Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"6px\" height=\"6px\"/></td>\r\n\t\t\t<td valign=\"top\">\r\n");

			EnsureChildControls();
			goButton.RenderControl(writer);
			
			writer.Write("\r\n\t\t\t</td>\r\n\t\t</tr></table>\r\n");         
		}
		
	}

	#endregion

}
