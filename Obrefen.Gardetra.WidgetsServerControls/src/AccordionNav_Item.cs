using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using Unit=System.Web.UI.WebControls.Unit;
using System.IO;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// One row of an AccordionNav. It holds no child controls and must be a direct child of an
	/// AccordionNav.
	/// </summary>
	[
	DefaultProperty("Text"),
	ToolboxData("<{0}:AccordionNav_Item runat=server></{0}:AccordionNav_Item>"),
	ParseChildren(false)
	]
	public class AccordionNav_Item : WidgetWithSkin_TextButtonSelectable , IWidgetSelectByJavaScript , IWidgetEnableByJavaScript , IWidgetTextChangeByJavaScript , IWidgetHideByJavaScript
	{
		internal bool Internal_SelectedInHtml=false;

		public AccordionNav_Item()
		{
		}
		public AccordionNav_Item(string text) 
		{
			Text = text;
		}
		/// <summary>
		/// Passing a URL switches the action to URL navigation.
		/// </summary>
		public AccordionNav_Item(string text, string navigateUrl) 
		{
			Text = text;
			Action = ButtonAction.URL;
			NavigateUrl = navigateUrl;
		}
		public AccordionNav_Item(string text, string navigateUrl, string target) 
		{
			Text = text;
			Action = ButtonAction.URL;
			NavigateUrl = navigateUrl;
			Target = target;
		}

		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue(false)]
		[Description("Selected or Not. {true, false}.")]
		public override bool Selected
		{
			// Reads the parent's selection; before the item is in the tree, the remembered flag.
			get {
				if(Parent==null) return Internal_SelectedInHtml;
				return ((AccordionNav)Parent).SelectedItemId == ClientID;
			}
			set {
				// Before the item is in the tree, the flag is only remembered for the parent to
				// pick up at render. Setting false while a parent exists does not deselect.
				if(Parent==null) Internal_SelectedInHtml=value;
				else if(value) ((AccordionNav)Parent).SelectedItemId=ClientID;
			}
		}
		
		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue("")]
		[Description("Image, including Path.")]
		public virtual String Image 
		{
			get 
			{
				string imageUrl = (string) ViewState["Image"];
				return (imageUrl == null) ? String.Empty : imageUrl;
			}
			set 
			{
				ViewState["Image"] = value;
			}
		}

		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue("0px")]
		[Description("Image Width.")]
		public virtual Unit ImageWidth 
		{
			get {
				object unit = ViewState["ImageWidth"];
				return unit == null ? Unit.Empty : new Unit((string)unit);
			}
			set 
			{
				ViewState["ImageWidth"] = value.ToString();
			}
		}
		
		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue("0px")]
		[Description("Image Height.")]
		public virtual Unit ImageHeight 
		{
			get {
				object unit = ViewState["ImageHeight"];
				return unit == null ? Unit.Empty : new Unit((string)unit);
			}
			set 
			{
				ViewState["ImageHeight"] = value.ToString();
			}
		}
		
		
		public virtual string JavaScript_setClicked() 
		{
			// A parent is required because the script names the parent's client id and its hidden
			// selection field.
			if(Parent==null) throw new System.ApplicationException("The control (" + ClientID + ") must be added to the control tree before JavaScript_setClicked() function can be called.");
			if(Visible) return "AccordionNav.Act('" + Parent.ClientID + "','" + ClientID + "','" + ((AccordionNav)Parent).Internal_SelectedItemID + "','clicked');";
			else return string.Empty;
		}

		public virtual string JavaScript_setSelected() 
		{
			if(Parent==null) throw new System.ApplicationException("The control (" + ClientID + ") must be added to the control tree before JavaScript_setSelected() function can be called.");
			if(Visible) return "AccordionNav.Act('" + Parent.ClientID + "','" + ClientID + "','" + ((AccordionNav)Parent).Internal_SelectedItemID + "','selected');";
			else return string.Empty;
		}
		
		public virtual string JavaScript_setEnabled() 
		{
			if(Parent==null) throw new System.ApplicationException("The control (" + ClientID + ") must be added to the control tree before JavaScript_setEnabled() function can be called.");
			if(Visible) return "AccordionNav.Act('" + Parent.ClientID + "','" + ClientID + "',null,'enable');";
			else return string.Empty;
		}

		public virtual string JavaScript_setDisabled() 
		{
			if(Parent==null) throw new System.ApplicationException("The control (" + ClientID + ") must be added to the control tree before JavaScript_setDisabled() function can be called.");
			if(Visible) return "AccordionNav.Act('" + Parent.ClientID + "','" + ClientID + "',null,'disable');";
			else return string.Empty;
		}
		
		public virtual string JavaScript_getEnabled() 
		{
			// Returns "false" rather than an empty string, so the result stays a usable
			// expression.
			if(Visible) 
			{
				// Return 'true' or 'false'
				return "KIsEnabled('" + ClientID + "')";
			}
			else return "false";
		}

		public virtual string JavaScript_setHide() 
		{
			if(Parent==null) throw new System.ApplicationException("The control (" + ClientID + ") must be added to the control tree before JavaScript_setHide() function can be called.");
			if(Visible) return "AccordionNav.Act('" + Parent.ClientID + "','" + ClientID + "',null,'hide');";
			else return string.Empty;
		}
		
		public virtual string JavaScript_setShow() 
		{
			if(Parent==null) throw new System.ApplicationException("The control (" + ClientID + ") must be added to the control tree before JavaScript_setShow() function can be called.");
			if(Visible) return "AccordionNav.Act('" + Parent.ClientID + "','" + ClientID + "',null,'show');";
			else return string.Empty;
		}
		
		public virtual string JavaScript_setText(string s) 
		{
			if(Visible) 
			{
				// The text is translated and encoded before it is placed inside the quoted script
				// argument.
				string teststring = TranslateText.getEncodedTranslation(this, s);
				return "AccordionNav.Text('" + ClientID + "','" + teststring + "');";
			}
			else return string.Empty;
		}

		public virtual string JavaScript_getText() 
		{
			if(Visible) return "AccordionNav.GetText('" + ClientID + "')";
			else return "''";
		}
		
		public virtual string JavaScript_setTextFromJavascriptVariable(string varName) 
		{
			// varName is inserted unquoted, so it is evaluated as a script expression in the
			// browser.
			if(Visible) return "AccordionNav.Text('" + ClientID + "'," + varName + ");";
			else return string.Empty;
		}
		
		
		protected override void OnLoad (EventArgs e) 
		{
			base.OnLoad (e);
			// On postback, state changed by browser script comes back in form fields named
			// ClientID plus "_hidden", "_enabled" or "_textset". The flags accept only "true" or
			// "false"; any other value leaves ViewState unchanged.
			if(Page.IsPostBack)
			{
				if(this!=null && this.useHiddenFormValue)
				{
					string teststring = DesignerUtils.CurrentRequestFormGet(ClientID + "_hidden");
					if(teststring!=null)
					{
						if(teststring=="true") ViewState["Hidden"]=(object)true;
						else if(teststring=="false") ViewState["Hidden"]=(object)false;
						// After init the flag is cleared, so the posted value is applied once and
						// a later server-side change is kept.
						if(!beforeInit) useHiddenFormValue=false;
					}
				}
				if(this!=null && this.useEnabledFormValue)
				{
					string teststring = DesignerUtils.CurrentRequestFormGet(ClientID + "_enabled");
					if(teststring!=null)
					{
						if(teststring=="true") ViewState["Enabled"]=(object)true;
						else if(teststring=="false") ViewState["Enabled"]=(object)false;
						if(!beforeInit) useEnabledFormValue=false;
					}
				}
				if(this!=null && this.useTextFormValue)
				{
					string teststring = DesignerUtils.CurrentRequestFormGet(ClientID + "_textset");
					if(teststring!=null)
					{
						ViewState["Text"]=teststring;
						if(!beforeInit) useTextFormValue=false;
					}
				}
			}
		}

		protected override ControlCollection CreateControlCollection()
		{
			// Adding any child control to an item throws.
			return new EmptyControlCollection(this);
		}
		
		
		protected override void Render (HtmlTextWriter writer) 
		{
			if(!Visible) return;
			
			// Checked before rendering because RenderItem casts Parent to AccordionNav.
			CheckParentsAndChildren();
			RenderItem(writer);
		}
		
		private void CheckParentsAndChildren()
		{
			if(!(Parent is AccordionNav)) 
				throw new System.ApplicationException("AccordionNav_Item (" + ClientID + ") must have AccordionNav parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}

		private void RenderImageWidth(HtmlTextWriter writer) 
		{
			if(!ImageWidth.IsEmpty) 
			{
				writer.Write(" width=\"");
				writer.Write(ImageWidth);
				writer.Write("\"");
			}
		}
		
		private void RenderImageHeight(HtmlTextWriter writer) 
		{
			if(!ImageHeight.IsEmpty) 
			{
				writer.Write(" height=\"");
				writer.Write(ImageHeight);
				writer.Write("\"");
			}
		}
		
		private void RenderLabel(HtmlTextWriter writer) 
		{
			// Images are skipped when Internal_HideImagesOnAccordion is set, even if Image is
			// given.
			if(Image!=null && Image.Length>0 && !Internal_HideImagesOnAccordion)
			{
				writer.Write("<img alt=\"\" src=\"");
				writer.Write(PathUtils.GetTildaPath(Image));
				writer.Write("\"");
				RenderImageWidth(writer);
				RenderImageHeight(writer);
				writer.Write(" border=\"0\" align=\"absmiddle\"/>&nbsp;");
			}
			RenderText(writer);
		}
		
		private void RenderItem(HtmlTextWriter writer) 
		{
			if(HtmlComments) writer.Write("\r\n\t\t<!-- Item -->");

			writer.Write("\r\n\t\t<tr");
			RenderUtils.RenderIdentity(writer,this,GetRightsGranted,GetVisibilityGranted);
			writer.Write("\r\n\t\t\tonclick=\"");
			// Without both rights and visibility the row keeps an empty onclick, so clicking does
			// nothing.
			if(GetRightsGranted && GetVisibilityGranted) RenderActionWithClickSelect(writer,JavaScript_setClicked());
			writer.Write("\"");
			writer.Write("\r\n\t\t\tonmouseover=\"AccordionNav.Act('");
			writer.Write(Parent.ClientID);
			// this.id passes the row's own rendered id to the script.
			writer.Write("',this.id,'");
			writer.Write(((AccordionNav)Parent).Internal_SelectedItemID);
			writer.Write("','over',");
			RenderTooltip(writer);
			writer.Write(")\"");
			writer.Write("\r\n\t\t\tonmouseout=\"AccordionNav.Act('");
			writer.Write(Parent.ClientID);
			writer.Write("',this.id,'");
			writer.Write(((AccordionNav)Parent).Internal_SelectedItemID);
			writer.Write("','out')\"");
			writer.Write("\r\n\t\t\toncontextmenu=\"return ContextMenu.Open(this.id,event);\"");
			writer.Write(">");
			writer.Write("\r\n\t\t\t<td");
			RenderUtils.RenderIdentity(writer,this,GetRightsGranted,GetVisibilityGranted,"_td");
			writer.Write(" class=\"AccordionNav_Nor\"");
			writer.Write(">");
			RenderLabel(writer);
			writer.Write("</td></tr>\r\n");
		}
		
	}
}
