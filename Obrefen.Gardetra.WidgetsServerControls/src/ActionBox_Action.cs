using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obrefen.Gardetra.WidgetsServerControls {
	#region ActionBox_Action
	
	/// <summary>
	/// A button that must sit in an ActionBox_Body_Column. Its script helpers also cast
	/// Parent.Parent to ActionBox_Body, so the grandparent must be an ActionBox_Body.
	/// </summary>
	[DefaultProperty("Text")]
	[DefaultEvent("Click")]
	[ParseChildren(false)]
	[ToolboxData("<{0}:ActionBox_Action runat=server></{0}:ActionBox_Action>")]
	[ToolboxBitmap( typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.ActionBox_Action.bmp")]
	public class ActionBox_Action: WidgetWithSkin_TextButton, IWidgetEnableByJavaScript, IWidgetTextChangeByJavaScript, IWidgetToolTipByJavaScript   { 
		public ActionBox_Action() {}
		
		public ActionBox_Action(string text) {
			this.Text = text;
		}
		
		public ActionBox_Action(string text, string navigateUrl) {
			this.Text = text;
			this.Action = ButtonAction.URL;
			this.NavigateUrl = navigateUrl;
		}
	
		public ActionBox_Action(string text, string navigateUrl, string target) {
			this.Text = text;
			this.Action = ButtonAction.URL;
			this.NavigateUrl = navigateUrl;
			this.Target = target;
		}
		
		#region Properties
		
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(0),
		Description("Indicates the sequence of the element in the tabbing order. If this value is set to a number other than 0, then the button is also made tab selectable.")
		]
		public virtual short TabIndex { 
			// Stored values below 1 read back as 0, and 0 writes no tabindex attribute. Setting
			// -3, for example, leaves the button out of the tab order.
			get {
				object tvz = ViewState["TabIndex"];
				if (tvz == null)
					return 0;
				else if ((short)tvz < 1)
					return 0;
				else
					return (short)tvz;
			}
			set {
				ViewState["TabIndex"] = value;
			}
		}

		#endregion
		
		#region Widget JavaScript interface Methods

		public virtual string JavaScript_setEnabled() {
			if (this.Parent == null)
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setEnabled() function can be called.");

			// Internal_ActionRendering is read when this string is built, not when the script
			// runs. The number embedded depends on how many enabled actions the body has rendered
			// by then. Hidden actions return an empty string, so the calling script simply leaves
			// this step out.
			if (this.Visible)
				return "ActionBox.Button.Act('" + this.ClientID + "','" + this.Parent.Parent.ClientID + "','" +
					((ActionBox_Body)this.Parent.Parent).Internal_GoButtonClientID + "'," + 
					((ActionBox_Body)this.Parent.Parent).Internal_ActionRendering + @",'enable');";
			else
				return String.Empty;
		}
		
		public virtual string JavaScript_setDisabled() {
			if (this.Parent == null)
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setDisabled() function can be called.");

			if (this.Visible)
				return "ActionBox.Button.Act('" + this.ClientID + "','" + this.Parent.Parent.ClientID + "','" +
					((ActionBox_Body)this.Parent.Parent).Internal_GoButtonClientID + "'," + 
					((ActionBox_Body)this.Parent.Parent).Internal_ActionRendering + @",'disable');";
			else
				return String.Empty;
		}
		
		public virtual string JavaScript_getEnabled() {
			// Returns the literal "false" rather than an empty string, so the expression stays
			// valid inside a script condition.
			if (this.Visible) {
				return "KIsEnabled('" + this.ClientID + "')";
			}
			else
				return "false";
		}
		
		public virtual string JavaScript_setText(string s) {
			if (this.Visible) {
				// The text goes inside single quotes in the script, so it is passed through the
				// encoding translation first. The variable form below inserts the name unquoted,
				// as a script expression.
				string ss = TranslateText.getEncodedTranslation(this,s);
				return "ExtButton.Text('" + this.ClientID + @"'," + @"'" + ss + "');";
			}
			else
				return string.Empty;
		}
		
		public virtual string JavaScript_setTextFromJavascriptVariable(string varName) {
			if (this.Visible)
				return "ExtButton.Text('" + this.ClientID + @"'," + varName + ");";
			else
				return string.Empty;
		}

		public virtual string JavaScript_getText() {
			if (this.Visible)
				return "ExtButton.GetText('" + this.ClientID + "')";
			else
				return "''";
		}
		
		public string JavaScript_setToolTip(string s) {
			if (this.Visible) {
				string ss = TranslateText.getTooltipTranslation(this,s);
				return "ToolTip.ChangeToolTip('" + this.ClientID + @"'," + @"'" + ss + "');";
			}
			else
				return string.Empty;
		}
		
		public string JavaScript_setToolTipFromJavascriptVariable(string varName) {
			if (this.Visible)
				return "ToolTip.ChangeToolTip('" + this.ClientID + @"'," + varName + ");";
			else
				return string.Empty;
		}
		
		#endregion

		#region Events
		
		protected override void OnLoad(EventArgs e) {
			base.OnLoad (e);
			
			if (Page.IsPostBack) {
				if (this != null && this.useEnabledFormValue) { 
					string enabledFormValue = DesignerUtils.CurrentRequestFormGet(this.ClientID + "_enabled");
					if (enabledFormValue != null) {
						// Only the exact strings "true" and "false" change the state. Any other
						// posted value leaves Enabled as it was.
						if (enabledFormValue=="true")
							ViewState["Enabled"] = true;
						else if (enabledFormValue=="false")
							ViewState["Enabled"] = false;
						// When beforeInit is false, the flag is cleared once a posted value has
						// been applied. Later OnLoad calls then stop overriding ViewState.
						if (!this.beforeInit)     
							this.useEnabledFormValue = false;
					}
				}
				
				if (this != null && this.useTextFormValue) { 
					String textFormValue = DesignerUtils.CurrentRequestFormGet(this.ClientID + "_textset");
					if (textFormValue != null) {
						ViewState["Text"] = textFormValue;
						if (!this.beforeInit)
							this.useTextFormValue = false;
					}
				}
			}
		}
		
		protected override void Render (HtmlTextWriter writer) {
			if (!this.Visible)
				return;

			CheckParentsAndChildren();

			if (HtmlComments) {
				writer.Write("\r\n\r\n\t\t\t\t<!-- Action Button Start :\t");
				writer.Write(this.ClientID);
				writer.Write("\r\n\t\t\t\t\t=================== -->");
			}
			
			RenderExtendedButton(writer);

			if (HtmlComments) {
				writer.Write("\r\n\t\t\t\t<!-- Action Button End :  ");
				writer.Write(this.ClientID);
				writer.Write("\r\n\t\t\t\t\t================= -->\r\n\r\n");
			}
			
         // The count goes up only after an enabled action has rendered. Each script string built
         // later therefore carries the number of enabled actions rendered so far: after two, it
         // passes 2.
         if (Enabled)
				((ActionBox_Body)this.Parent.Parent).Internal_ActionRendering++;
		}
		
		#endregion
		
		private void CheckParentsAndChildren() {
			if (! (this.Parent is ActionBox_Body_Column) )
				throw new ApplicationException("ActionBox_Action (" + this.ClientID + ") must have ActionBox_Body_Column parent. Currently has " + this.Parent.GetType() + " (" + this.Parent.ClientID + ").");
		}
		
		/// <summary>
		/// Builds names such as "ExtStdLSmDefEnabled", "ExtStdCDisabled" or "ExtStdRLargeEnabled".
		/// </summary>
		private void RenderExtButtonClass(HtmlTextWriter writer, string s) {
			writer.Write(" class=\"ExtStd");
			writer.Write(s);
			if (s == "L")
				writer.Write("SmDef");
			if (s == "R")
				writer.Write("Large");
			if (Enabled)
				writer.Write("Enabled");
			else
				writer.Write("Disabled");
			writer.Write("\"");
		}
			
		private void RenderTabIndex(HtmlTextWriter writer) {
			if (this.TabIndex > 0) {
         	writer.Write(" tabindex=\"");
         	writer.Write((int)this.TabIndex);
         	writer.Write("\"");
      	}
		}
		
		private void RenderTabSelectStart(HtmlTextWriter writer, string JavaScriptFunction) {
			// Opens a row, cell and anchor that RenderTabSelectEnd closes. The anchor carries the
			// tooltip, the tabindex and the "_Tip" id. Without expanded behaviours on IE, focus
			// styling comes from the Behave…Key class. Otherwise it comes from onfocus and onblur
			// handlers that pass 'over' and 'out'.
			if (!WidgetWithSkin.Internal_ExpandHtcBehaviors && DesignerUtils.IsIEBrowser(this)) {
				writer.Write("\r\n\t<tr><td><a");
				
				RenderUtils.RenderId(writer, this, "_Tip");
				
				if (HrefPlaceholderOnAnchorTags == HrefPlaceholderType.HashGardetra)
					writer.Write(" href=\"#gardetra\"");
				else
					writer.Write(" href=\"#\"");

				this.RenderTooltipTitle(writer);
				this.RenderTabIndex(writer);
				
				writer.Write(" class=\"NoUnder Behave");
		  		writer.Write(JavaScriptFunction);
			   		writer.Write("Key\"");
			   	writer.Write("\r\n\t\tonkeypress=\"Clicking.Key(event,'");
			writer.Write(ClientID);
			writer.Write("',true)\">");
		  	}
		   		else {
				writer.Write("\r\n\t<tr><td><a");
				
				RenderUtils.RenderId(writer, this, "_Tip");

				if (HrefPlaceholderOnAnchorTags == HrefPlaceholderType.HashGardetra)
					writer.Write(" href=\"#gardetra\"");
				else
					writer.Write(" href=\"#\"");

				writer.Write(" class=\"NoUnder\"");
				
 				this.RenderTooltipTitle(writer);
				this.RenderTabIndex(writer);
				
			   	writer.Write("\r\n\t\tonkeypress=\"Clicking.Key(event,'");
			writer.Write(ClientID);
			writer.Write("',true)\"\r\n\t\tonfocus=\"");
			
		  		writer.Write(JavaScriptFunction);
				writer.Write(".Act('");
		  		writer.Write(ClientID);
				writer.Write("',null,'over',null,true)\"\r\n\t\tonblur=\"");
				
		  		writer.Write(JavaScriptFunction);
				writer.Write(".Act('");
		  		writer.Write(ClientID);
				writer.Write("',null,'out',null,true)\">");
			}
		}

		private void RenderTabSelectEnd(HtmlTextWriter writer) {
			writer.Write("\r\n\t\t\t\t</a></td></tr>");
		}

		private void RenderEventHandlers(HtmlTextWriter writer, string JavaScriptFunction) {
			if (!DesignerUtils.IsIEBrowser(this) || WidgetWithSkin.Internal_ExpandHtcBehaviors) {
				writer.Write("\r\n\t\tonclick=\"");
				// The onclick attribute is always written, but it stays empty unless both rights
				// and visibility are granted.
				if (GetRightsGranted && GetVisibilityGranted)
					RenderAction(writer);
				writer.Write("\"\r\n\t\toncontextmenu=\"return ContextMenu.Open(this.id,event);\"");
			}
			else {
				writer.Write("\r\n\t\tonclick=\"");
				if (GetRightsGranted && GetVisibilityGranted)
					RenderAction(writer);
				writer.Write("\"\r\n\t\toncontextmenu=\"return false;\"");
			}
		}

		/// <summary>
		/// Three cells: L and C hold fixed spacer images, and R holds the text and any child
		/// controls. The output begins with a table row, so it must be written inside a table.
		/// </summary>
		private void RenderExtendedButton(HtmlTextWriter writer) {
			RenderTabSelectStart(writer, "ExtButton");

			writer.Write("<table");
			RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);

			RenderEventHandlers(writer, "ExtButton");
			
			writer.Write(" class=\"BehaveExtButtonMouse\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">" + "<tr>");
			writer.Write("\r\n\t\t\t\t\t<td");
			RenderUtils.RenderId(writer, this, "_L");
			RenderExtButtonClass(writer, "L");
			writer.Write(">");
			writer.Write("<img alt=\"\" src=\"" + Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"15px\" height=\"15px\" border=\"0\"/></td>" + "\r\n\t\t\t\t\t<td");
			RenderUtils.RenderId(writer, this, "_C");
			RenderExtButtonClass(writer, "C");
			writer.Write("><img alt=\"\" src=\"" + Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"6px\" height=\"15px\" border=\"0\"/>" + "</td>" + "\r\n\t\t\t\t\t<td");
			RenderUtils.RenderId(writer, this, "_R");
			RenderExtButtonClass(writer, "R");
			writer.Write(" valign=\"top\" nowrap");
			writer.Write(">");
			RenderText(writer);
			RenderChildren(writer);
			
			writer.Write("</td>");
			
			writer.Write("\r\n\t\t\t\t</tr></table>");

			RenderTabSelectEnd(writer);
		}
	}

	#endregion

}
