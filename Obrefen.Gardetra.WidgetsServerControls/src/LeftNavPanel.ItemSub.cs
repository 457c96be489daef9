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
	/// The LeftNavPanel_SubItem custom Web Server Control.
	/// </summary>
	[DefaultProperty("Text")]
	[ToolboxData("<{0}:LeftNavPanel_SubItem runat=server></{0}:LeftNavPanel_SubItem>")]
	[ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.LeftNavPanel_SubItem.bmp")]
	[ParseChildren(false)]
	public class LeftNavPanel_SubItem : WidgetWithSkin_TextButtonSelectable, IWidgetSelectByJavaScript, IWidgetEnableByJavaScript, IWidgetTextChangeByJavaScript, IWidgetHideByJavaScript, IWidgetToolTipByJavaScript
	{
		internal bool Internal_SelectedInHtml = false;
		private bool hasSubSubItems = false;
		private bool hasActions = false;

		
		#region Constructors (4)

		public LeftNavPanel_SubItem()
		{
		}
		public LeftNavPanel_SubItem(string text)
		{
			Text = text;
		}
		public LeftNavPanel_SubItem(string text, string navigateUrl)
		{
			Text = text;
			// Passing a URL switches the action to URL. The one-argument constructor leaves Action
			// at None.
			Action = ButtonAction.URL;
			NavigateUrl = navigateUrl;
		}
		public LeftNavPanel_SubItem(string text, string navigateUrl, string target)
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
				// The owning LeftNavPanel is taken to be three parents up. Selection is held once
				// on the panel as a single client ID, so at most one entry is selected, and
				// selecting another entry clears this one.
				if (Parent == null || Parent.Parent == null || Parent.Parent.Parent == null)
					return Internal_SelectedInHtml;
				return ((LeftNavPanel) (Parent.Parent.Parent)).SelectedItemId == this.ClientID;
			}
			set
			{
				// Until the control sits under a panel, the value is only kept in
				// Internal_SelectedInHtml. Once it is attached, false is ignored: an entry stops
				// being selected only when another entry takes the panel's SelectedItemId.
				if (Parent == null || Parent.Parent == null || Parent.Parent.Parent == null)
					Internal_SelectedInHtml = value;
				else if (value)
					((LeftNavPanel) (Parent.Parent.Parent)).SelectedItemId = this.ClientID;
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
				// A missing view-state entry reads as None, which also makes Render choose a
				// layout without an action.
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
			
			// Every Set script walks up the parent chain, so the control must already be in the
			// tree. This throws otherwise.
			if (Parent == null) 
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setClicked() function can be called.");

			// An invisible control renders no HTML, so there is no element for the script to act
			// on and an empty script is returned. The arguments are the panel, its cookie ID for
			// this entry, the item, this entry, null in the slot a third-level entry fills, the
			// current selected ID, the verb and the scrollable parent.
			if (Visible)
				return "LeftNavPanel.Set(" +
						"'" + Parent.Parent.Parent.ClientID + "'," +
						((LeftNavPanel) Parent.Parent.Parent).Internal_CookieID(ClientID) + "," +
						"'" + Parent.ClientID + "'," +
						"'" + ClientID + "'," +
						"null" + "," +
						"'" + ((LeftNavPanel) Parent.Parent.Parent).Internal_SelectedItemID + "'," +
						"'clicked'" + "," + 
						DynamicResizing.ArgumentIdOfScrollableParent(this) + ");";
			else
				return string.Empty;
		}


		public virtual string JavaScript_setSelected()
		{
			if (Parent == null) 
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setSelected() function can be called.");

			if (this.Visible)
				return "LeftNavPanel.Set(" +
						"'" + Parent.Parent.Parent.ClientID + "'," +
						((LeftNavPanel) Parent.Parent.Parent).Internal_CookieID(ClientID) + "," +
						"'" + Parent.ClientID + "'," +
						"'" + ClientID + "'," +
						"null" + "," +
						"'" + ((LeftNavPanel) Parent.Parent.Parent).Internal_SelectedItemID + "'," +
						"'selected'" + "," + 
						DynamicResizing.ArgumentIdOfScrollableParent(this) + ");";
			else
				return string.Empty;
		}

		public virtual string JavaScript_setEnabled()
		{
			if (Parent == null) 
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setEnabled() function can be called.");

			// Uses the same argument order as JavaScript_setClicked, with both the cookie ID and
			// the selected ID passed as null.
			if (Visible)
				return "LeftNavPanel.Set(" +
						"'" + Parent.Parent.Parent.ClientID + "'," +
						"null" + "," +
						"'" + Parent.ClientID + "'," +
						"'" + ClientID + "'," +
						"null" + "," +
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
						"'" + Parent.Parent.Parent.ClientID + "'," +
						((LeftNavPanel) Parent.Parent.Parent).Internal_CookieID(ClientID) + "," +
						"'" + Parent.ClientID + "'," +
						"'" + ClientID + "'," +
						"null" + "," +
						"null" + "," +
						"'disable'" + "," + 
						DynamicResizing.ArgumentIdOfScrollableParent(this) + ");";
			else
				return string.Empty;
		}


		public virtual string JavaScript_getEnabled()
		{
			// Returns a JavaScript expression, not a statement. An invisible entry reads as the
			// literal false, so the expression still evaluates.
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
						"'" + Parent.Parent.Parent.ClientID + "'," +
						"null" + "," +
						"'" + Parent.ClientID + "'," +
						"'" + ClientID + "'," +
						"null" + ","  +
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
						"'" + Parent.Parent.Parent.ClientID + "'," +
						"null" + "," +
						"'" + Parent.ClientID + "'," +
						"'" + ClientID + "'," +
						"null" + ","  +
						"null" + ","  +
						"'show'" + "," + 
						DynamicResizing.ArgumentIdOfScrollableParent(this) + ");";
			else
				return string.Empty;
		}
		
		public virtual string JavaScript_setText(string s)
		{
			if (Visible)
			{
				// The text is placed between single quotes, so it goes through TranslateText
				// before it is embedded.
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



		/// <summary>
		/// varName is written unquoted, so it must be a valid JavaScript expression.
		/// </summary>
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


		/// <summary>
		/// This is an expression, so it has no trailing semicolon.
		/// </summary>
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


		#region Protected Methods (2)

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			// On postback, client script may have changed the hidden state, the enabled state or
			// the text. The new values come back in form fields named from ClientID with the
			// suffixes _hidden, _enabled and _textset.
			if (Page.IsPostBack)
			{
				// hidden
				if ((this !=  null) && useHiddenFormValue)
				{	
					string newProperty = DesignerUtils.CurrentRequestFormGet(ClientID + "_hidden");
					if (newProperty != null)
					{	
						// Values other than "true" or "false" leave the view state untouched. A
						// missing field also leaves the flag set, so a later load can still read
						// it.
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
						// The text is copied as posted, so an empty string also replaces the
						// current text.
						ViewState["Text"] = newProperty;

						//only use the avalue returned by html form control value during page_load
						if (!beforeInit)
							useTextFormValue = false;
					}

				}


			}
		}



		/// <summary>
		/// Renders the LeftNavPanel_SubItem custom Web Server Control.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			if (!Visible)
				return;

			// This must run before the branch below, because it sets hasActions and
			// hasSubSubItems.
			CheckParentsAndChildren();

			// There are three layouts: action plus child list, child list only, or a plain entry.
			if (hasSubSubItems && hasActions)
				RenderActionSubItemWithSubSubItems(writer);

			else if (hasSubSubItems)
				RenderSubItemWithSubSubItems(writer);
			
			else
				RenderSubItem(writer);
		}
		#endregion Protected Methods


		#region Private Methods (4)

		/// <summary>
		/// Verifies that the parent and children of this class are correct.
		/// </summary>
		private void CheckParentsAndChildren()
		{
			hasActions = (Action != ButtonAction.None);


			// check parent
			if (!(Parent is LeftNavPanel_Item))
				throw new ApplicationException("LeftNavPanel_SubItem (" + this.ClientID + ") must have LeftNavPanel_Item parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		

			// check children
			if (this.HasControls())
			{
				int numC = this.Controls.Count;
				for (int i=0; i < numC; i++)
				{
					if (Controls[i].ClientID != null)
					{
						// LiteralControl is allowed because ParseChildren(false) turns the
						// whitespace between child tags into literals.
						if (!(Controls[i] is LeftNavPanel_SubSubItem) && !(Controls[i] is LiteralControl))
							throw new ApplicationException("LeftNavPanel_SubItem (" + this.ClientID + ") must have LeftNavPanel_SubSubItem child. Currently has " + Controls[i].GetType() + " (" + Controls[i].ClientID + ").");
	
						// set appropriate rendering bools in case of empty LeftNavPanel_SubItems
						if (Controls[i] is LeftNavPanel_SubSubItem)
							hasSubSubItems = true;
					}
				}
			}
		}

		/// <summary>
		/// Method to render subitem with no subsubitem child
		/// </summary>
		private void RenderSubItem(HtmlTextWriter writer)
		{
			writer.Write(@"
						<tr");
			RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
			writer.Write(@"
							onclick=""");
			// Without rights and visibility granted, the onclick attribute stays empty and
			// clicking the row does nothing.
			if (GetRightsGranted && GetVisibilityGranted) 
				RenderActionWithClickSelect(writer, JavaScript_setClicked());
			writer.Write(@"""
							onkeypress=""Clicking.Key(event,this.id,true)""
							oncontextmenu=""return ContextMenu.Open(this.id,event);""
							class=""LeftNavSubNode"">
							<td width=""10px""><img alt="""" src=""");
			writer.Write(Internal_CommonImagePath);
			writer.Write(@"s.gif"" width=""10px"" height=""18px""/></td>
							<td");
			RenderUtils.RenderId(writer, this, "_TXT");
			writer.Write(@" class=""LeftNavEnabled""");
			// Wrap defaults to false, so the text stays on one line unless Wrap is set.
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


		/// <summary>
		/// Method to render subitem with a non null subsubitem child but with no action
		/// </summary>
		private void RenderSubItemWithSubSubItems(HtmlTextWriter writer)
		{
			writer.Write(@"
			<tr");
			RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
			writer.Write(@"
				onclick=""LeftNavPanel.Act(event,");
			// Clicking this header row toggles the child block rather than running an action. The
			// cookie ID for this entry is passed with the call.
			writer.Write(((LeftNavPanel) Parent.Parent.Parent).Internal_CookieID(ClientID));
			writer.Write(",'");
			writer.Write(((LeftNavPanel_Item) Parent).ClientID);
			writer.Write("','");
			writer.Write(ClientID);
			writer.Write(@"','toggle',");
			writer.Write(DynamicResizing.ArgumentIdOfScrollableParent(this));
			writer.Write(@")""
				onkeypress=""Clicking.Key(event,this.id,true)""
				oncontextmenu=""return ContextMenu.Open(this.id,event);""
				class=""LeftNavSubNode"">
				<td");
			RenderUtils.RenderId(writer, this, "_T");
			writer.Write(@" class=""LeftNav_Tr_Clos_Nor""><img alt="""" src=""");
			writer.Write(Internal_CommonImagePath);
			writer.Write(@"s.gif"" width=""12px"" height=""18px""/></td>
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

			<tr");
			// The child block starts hidden. Its content is the child entries, rendered as rows of
			// the nested table.
			RenderUtils.RenderId(writer, this, "_B");
			writer.Write(@" style=""display:none;"">
				<td width=""12px""><img alt="""" src=""");
			writer.Write(Internal_CommonImagePath);
			writer.Write(@"s.gif"" width=""12px"" height=""18px""/></td>
				<td>

					<table border=""0"" cellpadding=""0"" cellspacing=""0"" width=""100%"">
");
			this.RenderChildren(writer);
			writer.Write(@"
					</table>

				</td>
			</tr>
");
		}


		/// <summary>
		/// Method to render subitem with a non null subsubitem child and non null action
		/// </summary>
		private void RenderActionSubItemWithSubSubItems(HtmlTextWriter writer)
		{
			writer.Write(@"
			<tr     onclick=""");
			if (GetRightsGranted && GetVisibilityGranted) 
				RenderActionWithClickSelect(writer, JavaScript_setClicked());
			writer.Write(@"""
                    onkeypress=""Clicking.Key(event,this.id,true)""
                    oncontextmenu=""return ContextMenu.Open(this.id,event);""");
			RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
			writer.Write(@"
				    class=""LeftNavSubNode"">
				<td onclick=""LeftNavPanel.Act(event,");
			writer.Write(((LeftNavPanel) Parent.Parent.Parent).Internal_CookieID(ClientID));
			writer.Write(",'");
			writer.Write(((LeftNavPanel_Item) Parent).ClientID);
			writer.Write("','");
			writer.Write(ClientID);
			writer.Write(@"','toggle',");
			writer.Write(DynamicResizing.ArgumentIdOfScrollableParent(this));
			writer.Write(@")""
				    onkeypress=""Clicking.Key(event,this.id,true)""
				    oncontextmenu=""return ContextMenu.Open(this.id,event);""
                    ");
			RenderUtils.RenderId(writer, this, "_T");
			writer.Write(@" class=""LeftNav_Tr_Clos_Nor""><img alt="""" src=""");
			writer.Write(Internal_CommonImagePath);
			writer.Write(@"s.gif"" width=""12px"" height=""18px""/></td>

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

			<tr");
			RenderUtils.RenderId(writer, this, "_B");
			writer.Write(@" style=""display:none;"">
				<td width=""12px""><img alt="""" src=""");
			writer.Write(Internal_CommonImagePath);
			writer.Write(@"s.gif"" width=""12px"" height=""18px""/></td>
				<td>

					<table border=""0"" cellpadding=""0"" cellspacing=""0"" width=""100%"">
");
			this.RenderChildren(writer);
			writer.Write(@"
					</table>

				</td>
			</tr>
");
		}
		#endregion Private Methods
	}
}
