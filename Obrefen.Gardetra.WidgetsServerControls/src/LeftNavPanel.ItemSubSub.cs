using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Drawing.Design;



namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// The LeftNavPanel_SubSubItem custom Web Server Control.
	/// </summary>
	[DefaultProperty("Text")]
	[ToolboxData("<{0}:LeftNavPanel_SubSubItem runat=server></{0}:LeftNavPanel_SubSubItem>")]
	[ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.LeftNavPanel_SubSubItem.bmp")]
	[ParseChildren(false)]
	public class LeftNavPanel_SubSubItem : WidgetWithSkin_TextButtonSelectable, IWidgetSelectByJavaScript, IWidgetEnableByJavaScript, IWidgetTextChangeByJavaScript, IWidgetHideByJavaScript, IWidgetToolTipByJavaScript
	{
		internal bool Internal_SelectedInHtml = false;


		#region Constructors (4)

		public LeftNavPanel_SubSubItem()
		{
		}
		public LeftNavPanel_SubSubItem(string text)
		{
			Text = text;
		}
		public LeftNavPanel_SubSubItem(string text, string navigateUrl)
		{
			Text = text;
			// Passing a URL switches the action to URL.
			Action = ButtonAction.URL;
			NavigateUrl = navigateUrl;
		}
		public LeftNavPanel_SubSubItem(string text, string navigateUrl, string target)
		{
			Text = text;
			Action = ButtonAction.URL;
			NavigateUrl = navigateUrl;
			Target = target;
		}

		#endregion Constructors


		#region Public Properties (3)

		[Category("Appearance")]
		[DefaultValue(false)]
		[Bindable(true)]
		[Description("Allows the text to wrap.")]
		public virtual bool Wrap
		{
			get
			{
				object obj = ViewState["Wrap"];
				return (obj == null) ? false : (bool)obj;
			}
			
			set
			{
				ViewState["Wrap"] = value;
			}
		}

		[Category("Behavior")]
		[DefaultValue(false)]
		[Bindable(true)]
		[Description("Selected or Not. {true, false}.")]
		public override bool Selected
		{
			get
			{
				// A third-level entry has the panel four parents up. It shares the panel's single
				// SelectedItemId with the second-level entries, so selecting it clears any other
				// selection.
				if ((Parent == null) || (Parent.Parent == null) || (Parent.Parent.Parent == null) || (Parent.Parent.Parent.Parent == null))
					return Internal_SelectedInHtml;
				return ((LeftNavPanel) (Parent.Parent.Parent.Parent)).SelectedItemId == this.ClientID;
			}
			set
			{
				// Until all four ancestors exist, the value is only kept in
				// Internal_SelectedInHtml. Once attached, false is ignored, as for second-level
				// entries.
				if ((Parent != null) && (Parent.Parent != null) && (Parent.Parent.Parent != null) && (Parent.Parent.Parent.Parent != null))
				{
					if (value)
						((LeftNavPanel) (Parent.Parent.Parent.Parent)).SelectedItemId = this.ClientID;
				}
				else
					Internal_SelectedInHtml = value;
			}
		}

		/// <summary>
		/// Select between an Event or URL. If Event, use secure Action2ID in IBaseButtonHandler.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(ButtonAction.None)]
		[Bindable(true)]
		[Description("Action to Perform. {None, Event, URL, JavaScript, FileDownload, Refresh, PopupLaunch, PopupCloseOk, PopupNoCloseApply, PopupCloseCancel}. The default is None.")]
		public override ButtonAction Action
		{
			get
			{
				object obj = ViewState["Action"];
				return (obj == null) ? ButtonAction.None : (ButtonAction)obj;
			}
		
			set
			{
				ViewState["Action"] = value;
			}
		}

		#endregion Public Properties



		#region Public Methods (13)

		public virtual string JavaScript_setClicked()
		{
			
			// The Set scripts walk four parents up, so the control must already be in the tree.
			// This throws otherwise.
			if (Parent == null) 
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setClicked() function can be called.");

			// The item and the sub-item fill the slots where a second-level entry puts the item
			// and itself. This entry takes the fifth slot, which second-level entries leave null.
			if (Visible)
				return "LeftNavPanel.Set(" +
						"'" + Parent.Parent.Parent.Parent.ClientID + "'," +
						((LeftNavPanel) Parent.Parent.Parent.Parent).Internal_CookieID(ClientID) + "," +
						"'" + Parent.Parent.ClientID + "'," +
						"'" + Parent.ClientID + "'," +
						"'" + ClientID + "'," +
						"'" + ((LeftNavPanel) Parent.Parent.Parent.Parent).Internal_SelectedItemID + "'," +
						"'clicked'" + "," + 
						DynamicResizing.ArgumentIdOfScrollableParent(this) + ");";
			else
				return string.Empty;
		}


		public virtual string JavaScript_setSelected()
		{
			if (Parent == null) 
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setSelected() function can be called.");

			// An invisible control renders nothing, so it returns no script.
			if (Visible)
				return "LeftNavPanel.Set(" +
						"'" + Parent.Parent.Parent.Parent.ClientID + "'," +
						((LeftNavPanel) Parent.Parent.Parent.Parent).Internal_CookieID(ClientID) + "," +
						"'" + Parent.Parent.ClientID + "'," +
						"'" + Parent.ClientID + "'," +
						"'" + ClientID + "'," +
						"'" + ((LeftNavPanel) Parent.Parent.Parent.Parent).Internal_SelectedItemID + "'," +
						"'selected'" + "," + 
						DynamicResizing.ArgumentIdOfScrollableParent(this) + ");";
			else
				return string.Empty;
		}

		public virtual string JavaScript_setEnabled()
		{
			if (Parent == null) 
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setEnabled() function can be called.");

			if (Visible)
				return "LeftNavPanel.Set(" +
						"'" + Parent.Parent.Parent.Parent.ClientID + "'," +
						"null" + "," +
						"'" + Parent.Parent.ClientID + "'," +
						"'" + Parent.ClientID + "'," +
						"'" + ClientID + "'," +
						"null" + "," +
						"'enable'" + "," + 
						DynamicResizing.ArgumentIdOfScrollableParent(this) + ");";
			else
				return string.Empty;
		}

		public virtual string JavaScript_setDisabled()
		{
			if (Parent == null) 
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setDisabled() function can be called.");

			if (Visible)
				return "LeftNavPanel.Set(" +
						"'" + Parent.Parent.Parent.Parent.ClientID + "'," +
						((LeftNavPanel) Parent.Parent.Parent.Parent).Internal_CookieID(ClientID) + "," +
						"'" + Parent.Parent.ClientID + "'," +
						"'" + Parent.ClientID + "'," +
						"'" + ClientID + "'," +
						"null" + "," +
						"'disable'" + "," + 
						DynamicResizing.ArgumentIdOfScrollableParent(this) + ");";
			else
				return string.Empty;
		}


		public virtual string JavaScript_getEnabled()
		{
			// An invisible entry reads as false, so the expression stays valid.
			if (Visible)
				return
					"KIsEnabled('" + this.ClientID + "')";
			else
				return "false";

		}

		public virtual string JavaScript_setHide()
		{
			if (Parent == null) 
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setHide() function can be called.");

			if (Visible)
				return "LeftNavPanel.Set(" +
						"'" + Parent.Parent.Parent.Parent.ClientID + "'," +
						"null" + "," +
						"'" + Parent.Parent.ClientID + "'," +
						"'" + Parent.ClientID + "'," +
						"'" + ClientID + "'," +
						"null" + ","  +
						"'hide'" + "," + 
						DynamicResizing.ArgumentIdOfScrollableParent(this) + ");";
			else
				return string.Empty;
		}

		public virtual string JavaScript_setShow()
		{
			if (Parent == null) 
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setShow() function can be called.");

			if (Visible)
				return "LeftNavPanel.Set(" +
						"'" + Parent.Parent.Parent.Parent.ClientID + "'," +
						"null" + "," +
						"'" + Parent.Parent.ClientID + "'," +
						"'" + Parent.ClientID + "'," +
						"'" + ClientID + "'," +
						"null" + "," +
						"'show'" + "," + 
						DynamicResizing.ArgumentIdOfScrollableParent(this) + ");";
			else
				return string.Empty;
		}
		
		public virtual string JavaScript_setText(string s)
		{
			if (Visible)
			{
				string encodedString = TranslateText.getEncodedTranslation(this, s);
				return
					"LeftNavPanel.Text(" +
						"'" + ClientID + "'" + "," +
						"'" + encodedString + "'" +
					");";
			}
			else
				return string.Empty;
		}



		public virtual string JavaScript_setTextFromJavascriptVariable(string varName)
		{
			// no need to encode translation when it comes from a js variable
			if (Visible)
				return
					"LeftNavPanel.Text(" +
						"'" + ClientID + "'" + "," +
						varName +
					");";
			else
				return string.Empty;
		}


		public virtual string JavaScript_getText()
		{
			if (Visible)
				return "LeftNavPanel.GetText('" + ClientID + "')";
			else
				return "''";
		}


		public string JavaScript_setToolTip(string s) 
		{
			if (Visible)
			{
				// javascript needs to HtmlEncode and ReplaceBadJavaScriptChars when translations may contain double quotes problem
				string encodedString = TranslateText.getTooltipTranslation(this, s);
				return
					"ToolTip.ChangeToolTip(" +
						"'" + ClientID + "'" + "," +
						"'" + encodedString + "'" +
					");";
			}
			else
				return string.Empty;			
		}


		public string JavaScript_setToolTipFromJavascriptVariable(string varName) 
		{
			// no need to encode translation when it comes from a js variable
			if (Visible)
				return
					"ToolTip.ChangeToolTip(" +
						"'" + ClientID + "'" + "," +
						varName +
					");";
			else
				return string.Empty;			
		}


		#endregion Public Methods


		#region Protected Methods (3)

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			// Posted values arrive in the same _hidden, _enabled and _textset fields as for
			// second-level entries.
			if (Page.IsPostBack)
			{
				// hidden
				if ((this !=  null) && useHiddenFormValue)
				{	
					string newProperty = DesignerUtils.CurrentRequestFormGet(ClientID + "_hidden");
					if (newProperty != null)
					{	
						// Any other value leaves the view state as it is. A missing field keeps
						// the flag set.
						if (newProperty == "true")
							ViewState["Hidden"] = true;
						else if (newProperty == "false")
							ViewState["Hidden"] = false;

						//only use the avalue returned by html form control value during page_load
						if (!beforeInit)
							useHiddenFormValue = false;
					}
				}

				// enabled
				if ((this !=  null) && useEnabledFormValue)
				{	
					string newProperty = DesignerUtils.CurrentRequestFormGet(ClientID + "_enabled");
					if (newProperty != null)
					{	
						if (newProperty == "true")
							ViewState["Enabled"] = true;
						else if (newProperty == "false")
							ViewState["Enabled"] = false;

						//only use the avalue returned by html form control value during page_load
						if (!beforeInit)
							useEnabledFormValue = false;
					}
				}

				
				// text
				if ((this !=  null) && useTextFormValue)
				{	
					string newProperty = DesignerUtils.CurrentRequestFormGet(ClientID + "_textset");
					if (newProperty != null)
					{	
						// The text is copied as posted, including an empty string.
						ViewState["Text"] = newProperty;

						//only use the avalue returned by html form control value during page_load
						if (!beforeInit)
							useTextFormValue = false;
					}

				}
			}
		}


		/// <summary>
		/// EmptyControlCollection throws on any attempt to add a child, so child markup inside this
		/// tag is rejected.
		/// </summary>
		protected override ControlCollection CreateControlCollection() 
		{
			// this control can't have childs
			return new EmptyControlCollection(this);
		}

		
		/// <summary>
		/// Renders the LeftNavPanel_SubSubItem custom Web Server Control.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			if (!Visible)
				return;

			// This runs before rendering so that a misplaced entry fails here instead of emitting
			// a stray row.
			CheckParentsAndChildren();

			RenderSubSubItem(writer);
		}
		#endregion Protected Methods


		#region Private Methods (2)

		private void CheckParentsAndChildren()
		{
			// check parent
			if (!(Parent is LeftNavPanel_SubItem))
				throw new ApplicationException("LeftNavPanel_SubSubItem (" + this.ClientID + ") must have LeftNavPanel_SubItem parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}

		private void RenderSubSubItem(HtmlTextWriter writer)
		{
			writer.Write(@"
							<tr");
			RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
			writer.Write(@"onclick=""");
			// Without rights and visibility granted, the onclick attribute stays empty.
			if (GetRightsGranted && GetVisibilityGranted) 
				RenderActionWithClickSelect(writer, JavaScript_setClicked());
			writer.Write(@"""
								onkeypress=""Clicking.Key(event,this.id,true)""
								oncontextmenu=""return ContextMenu.Open(this.id,event);""
								class=""LeftNavSubSubNode"">
								<td width=""10px""><img alt="""" src=""");
			writer.Write(Internal_CommonImagePath);
			writer.Write(@"s.gif"" width=""10px"" height=""18px""/></td>
								<td");
			RenderUtils.RenderId(writer, this, "_TXT");
			writer.Write(@" class=""LeftNavEnabled""");
			if (Wrap == false)
				writer.Write(@" nowrap");
			writer.Write('>');
			writer.Write(@"<a");
			RenderUtils.RenderId(writer, this, "_TXT_A");
			RenderUtils.RenderId(writer, this, "_Tip");
			if (HrefPlaceholderOnAnchorTags == HrefPlaceholderType.HashGardetra)
				writer.Write(@" href=""#gardetra""");
			else 
				writer.Write(@" href=""#""");
			RenderTooltipTitle(writer);
			writer.Write(@" onmouseover=""return true;"">");			
			RenderText(writer);
			writer.Write(@"</a></td>
						</tr>
");
		}
		#endregion Private Methods

	}
}
