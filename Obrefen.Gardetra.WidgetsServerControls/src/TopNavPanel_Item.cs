using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.ComponentModel;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	[ToolboxData("<{0}:TopNavPanel_Item runat=server></{0}:TopNavPanel_Item>")]
	[DefaultProperty("Text")]
	[ParseChildren(false)]
	[ToolboxBitmap(typeof(IconFinder),"Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.TopNavPanel_Item.bmp")]
	public class TopNavPanel_Item : WidgetWithSkin_TextButtonSelectable, IWidgetSelectByJavaScript, IWidgetEnableByJavaScript, IWidgetTextChangeByJavaScript, IWidgetHideByJavaScript
	{
		
		public TopNavPanel_Item()
		{
		}

		/// <summary>
		/// Text only, so Action stays at its default of None.
		/// </summary>
		public TopNavPanel_Item(string text)
		{
			Text = text;
		}

		public TopNavPanel_Item(string text, string navigateUrl)
		{
			Text = text;
			Action = ButtonAction.URL;
			NavigateUrl = navigateUrl;
		}
		
		public TopNavPanel_Item(string text, string navigateUrl, string target)
		{
			Text = text;
			Action = ButtonAction.URL;
			NavigateUrl = navigateUrl;
			Target = target;
		}

        /// <summary>
        /// The panel reads this in CheckParentsAndChildren to find the selected item.
        /// </summary>
        internal bool Internal_SelectedInHtml = false; // useful for selecting a different item as Parent isnt defined.

	[
	Bindable(true),
	Category("Behavior"),
	DefaultValue(ButtonAction.None),
	Description("Action to Perform. {None, Event, URL, JavaScript, FileDownload, Refresh, PopupLaunch, PopupCloseOk, PopupNoCloseApply, PopupCloseCancel}. The default is None.")
	]
	public override ButtonAction Action
		{
			get
			{
				object o = ViewState["Action"];
				// The enum is kept boxed in ViewState and unboxed directly. It defaults to None
				// when nothing is stored.
				return ( o == null ) ? ButtonAction.None : (ButtonAction) o;
			}
			set 
			{ 
				ViewState["Action"] = value; 
			}
		}
	
	[
	Bindable(true),
	Category("Behavior"),
	DefaultValue(false),
	Description("Selected or Not. {true, false}.")
	]
	public override bool Selected 
		{
			get
			{
				// With no parent the held flag is returned. Any parent other than a TopNavPanel
				// makes the cast throw.
				if (Parent == null) return Internal_SelectedInHtml;
				return ( ((TopNavPanel)Parent).SelectedItemId == ClientID );
			}
			set 
			{ 
			    // With no parent the flag is held for the panel to pick up later. With a parent,
			    // false does nothing and does not clear the current selection. True goes through
			    // the panel's setter, which validates the item.
			    if (Parent == null)
			        Internal_SelectedInHtml = value;
			    else 
				if (value) ((TopNavPanel)Parent).SelectedItemId = ClientID;
			}
		}

	[
	Bindable(true),
	Category("Appearance"),
	DefaultValue("100%"),
	Description("Width.")
	]
	public virtual Unit Width 
		{
			get 
			{ 
				Object s = ViewState["Width"];
				return (s == null) ? new Unit() : new Unit((string)s);
			}
			set 
			{ 
				ViewState["Width"] = value.ToString(); 
			}
		}
		
		
		
			/// <summary>
			/// Returns string invoking javascript function to make this item become clicked.
			///
			///	    If Visible property returns false an empty string is returned. 
			///		If Parent property does not return the widget an exception is thrown. 
			///
			///		The enclosing screen must not be posted immediately after executing this function.
			/// </summary>
		public virtual string JavaScript_setClicked()
		{
			if (Parent == null)
				throw new ApplicationException( "The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setClicked() function can be called." );
			
			// Unlike setSelected, the 'clicked' command passes through the panel's item-change
			// handling.
			if (Visible)
				return "TopNavPanel.Set('" + Parent.ClientID + "','" + ClientID + "','" + ((TopNavPanel)Parent).Internal_SelectedItemID + "','clicked');";
			else
				return string.Empty;
		}
		
			/// <summary>
			/// Returns string invoking javascript function to make this item become selected.
			///
			///	    If Visible property returns false an empty string is returned. 
			///		If Parent property does not return the widget an exception is thrown. 
			///
			///		Automatically does a special select command rather than a click. This command does not cause
			///     the firing of the OnItemSelect_... JavaScript function. This is so widgets can set hold each
			///     others selections at the same time. If the select occured using javascript then all widgets might
			///     try to set there hold again causing a fault.
			///
			///		The enclosing screen must not be posted immediately after executing this function.
			/// </summary>
			public virtual string JavaScript_setSelected()
			{
				if ( Parent == null )
					throw new ApplicationException( "The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setSelected() function can be called." );
				
                if (Visible)
					return "TopNavPanel.Set('" + Parent.ClientID + "','" + ClientID + "','" + ((TopNavPanel)Parent).Internal_SelectedItemID + "','selected');";
				else
					return string.Empty;
			}
			
			
			
			/// <summary>
			/// Returns string invoking javascript function to make this item become enabled.
			///
			///	    If Visible property returns false an empty string is returned. 
			///		If Parent property does not return the widget an exception is thrown. 
			///
			///		The enclosing screen must not be posted immediately after executing this function.
			/// </summary>
			public virtual string JavaScript_setEnabled()
			{
				if ( Parent == null )
					throw new ApplicationException( "The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setEnabled() function can be called." );
				
                if (Visible)
					return "TopNavPanel.Set('" + Parent.ClientID + "','" + ClientID + "',null,'enable');";
				else
					return string.Empty;
			}
			
			/// <summary>
			/// Returns string invoking javascript function to make this item become disabled.
			///
			///	    If Visible property returns false an empty string is returned. 
			///		If Parent property does not return the widget an exception is thrown. 
			///
			///		The enclosing screen must not be posted immediately after executing this function.
			/// </summary>
			public virtual string JavaScript_setDisabled()
			{
				if (Parent == null)
					throw new ApplicationException( "The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setDisabled() function can be called." );
				
                if (Visible)
					return "TopNavPanel.Set('" + Parent.ClientID + "','" + ClientID + "',null,'disable');";
				else
					return string.Empty;
			}
			
			
			
			
			/// <summary>
			/// Returns string invoking javascript function that returns true or false (javascript)
			/// depending on whether this item is enabled or not.
			///
			///		If Visible property returns false "false" is returned. 
			///
			/// </summary>
			public virtual string JavaScript_getEnabled()
			{
                if (Visible)
				{
				    // When the item is invisible, the literal "false" is returned so that the
				    // result is still a valid JavaScript expression.
				    return "KIsEnabled('" + ClientID + "')";
				}
				else
					return "false";
			}




			/// <summary>
			/// Returns string invoking javascript function to make this item hidden.
			///
			///	    If Visible property returns false an empty string is returned. 
			///		If Parent property does not return the widget an exception is thrown. 
			///
			///		The enclosing screen must not be posted immediately after executing this function.
			/// </summary>
			public virtual string JavaScript_setHide()
			{
				if (Parent == null)
					throw new ApplicationException( "The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setHide() function can be called." );
				
                if (Visible)
					return "TopNavPanel.Set('" + Parent.ClientID + "','" + ClientID + "',null,'hide');";
				else
					return string.Empty;
			}
		
			/// <summary>
			/// Returns string invoking javascript function to make this item shown.
			///
			///	    If Visible property returns false an empty string is returned. 
			///		If Parent property does not return the widget an exception is thrown. 
			///
			///		The enclosing screen must not be posted immediately after executing this function.
			/// </summary>
			public virtual string JavaScript_setShow()
			{
				if ( Parent == null )
					throw new ApplicationException( "The control (" + this.ClientID + ") must be added to the control tree before JavaScript_setShow() function can be called." );
				
                if (Visible)
					return "TopNavPanel.Set('" + Parent.ClientID + "','" + ClientID + "',null,'show');";
				else
					return string.Empty;
			}
			


			/// <summary>
			/// Returns string invoking javascript function to change the text of this item.
			///
			///	    If Visible property returns false an empty string is returned. 
			///		
			///		The enclosing screen must not be posted immediately after executing this function.
			/// </summary>
			public virtual string JavaScript_setText(string s)
			{
                if (Visible)
				{
					// The text is translated and encoded before it is placed inside the
					// single-quoted script argument.
					string text = TranslateText.getEncodedTranslation(this, s);
					return "TopNavPanel.Text('" + ClientID + "','" + text + "');";
				}
				else
					return string.Empty;
			}
			

			/// <summary>
			/// Returns string invoking javascript function to change the text of this item,
			/// using the value in the variable of this name.
			///
			///	    If Visible property returns false an empty string is returned. 
			///		
			///		The enclosing screen must not be posted immediately after executing this function.
			/// </summary>
			public virtual string JavaScript_setTextFromJavascriptVariable(string varName)
			{
                // varName is inserted unquoted, so the browser evaluates it as an expression.
                if (Visible)
					return "TopNavPanel.Text('" + ClientID + "'," + varName + ");";
				else
					return string.Empty;
			}
			

			/// <summary>
			/// Returns string invoking javascript function to get the text of this item.
			///
			///		If Visible property returns false an empty string is returned. 
			/// </summary>
			public virtual string JavaScript_getText()
			{
                if (Visible)
					return "TopNavPanel.GetText('" + ClientID + "')";
				else
					return "''";
			}
			

		
		
		
		
		
		

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// On postback, client script may have changed the hidden, enabled or text state. Those
			// changes are read from form fields named ClientID plus "_hidden", "_enabled" and
			// "_textset", and they override ViewState.
			if (Page.IsPostBack)
			{
				if ( this != null && useHiddenFormValue)
				{
					string s = DesignerUtils.CurrentRequestFormGet(ClientID + "_hidden");
					if (s != null)
					{
						// Only the exact strings "true" and "false" change the state; any other
						// posted value is ignored.
						if ( s == "true")
							ViewState["Hidden"] = true;
						else if ( s == "false")
							ViewState["Hidden"] = false;
						
						// Once a value has been applied outside the beforeInit phase, the flag is
						// cleared so later loads do not read the form again.
						if (beforeInit == false) useHiddenFormValue=false;
					}
				}
				if (this != null && useEnabledFormValue)
				{
					string s = DesignerUtils.CurrentRequestFormGet(ClientID + "_enabled");
					if ( s != null)
					{
						if ( s == "true")
							ViewState["Enabled"] = true;
						else if ( s == "false")
							ViewState["Enabled"] = false;
						
						if (beforeInit == false) useEnabledFormValue=false;
					}
				}
				if (this != null && useTextFormValue)
				{
					string s = DesignerUtils.CurrentRequestFormGet(ClientID + "_textset");
					if ( s != null)
					{
						ViewState["Text"] = s;
						
						if (beforeInit == false) useTextFormValue=false;
					}					
				}
			}
		}

		protected override ControlCollection CreateControlCollection()
		{
			// Items cannot hold child controls. Adding one makes EmptyControlCollection throw.
			return new EmptyControlCollection(this);
		}

	protected override void Render(HtmlTextWriter writer)
	{
		if ( !Visible ) return;
	
		CheckParentsAndChildren();

		//Render the item, depending on position in TopNavPanel
		if ( ClientID == ((TopNavPanel)Parent).Internal_FirstItemID && ClientID == ((TopNavPanel)Parent).Internal_LastItemID ) 
			RenderOnlyItem(writer);
		else if ( ClientID == ((TopNavPanel)Parent).Internal_FirstItemID ) 
			RenderLeftItem(writer);
		else if ( ClientID == ((TopNavPanel)Parent).Internal_LastItemID ) 
			RenderRightItem(writer);
		else 
			RenderCenterItem(writer);
	}

	private void CheckParentsAndChildren()
	{
		//Check everything is right.
		if ( !(Parent is TopNavPanel) )
            throw new ApplicationException( "TopNavPanel_Item (" + ClientID + ") must have TopNavPanel parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ")." );
	}

	private void RenderWidth(HtmlTextWriter writer)
	{
		if ( !Width.IsEmpty )
		{
			writer.Write(" width=\"");
			writer.Write(Width);
			writer.Write("\"");
		}
	}
	
	private void RenderLeftCap(HtmlTextWriter writer)
	{
		if (HtmlComments)
		writer.Write("\r\n\t\t<!-- Left Brace -->");
		writer.Write("\r\n\t\t<td class=\"TopNavPanelCapL_Nor\"");
		RenderUtils.RenderId(writer,this,"_CapL");
		writer.Write("><img alt=\"\" src=\"");
		writer.Write(Internal_CommonImagePath);
		writer.Write("s.gif\" width=\"10px\" height=\"20px\"/></td>\r\n");
	}

	private void RenderRightCap(HtmlTextWriter writer)
	{
		if (HtmlComments)
		writer.Write("\r\n\t\t<!-- Left Brace -->");
		writer.Write("\r\n\t\t<td class=\"TopNavPanelCapR_Nor\"");
		RenderUtils.RenderId(writer,this,"_CapR");
		writer.Write("><img alt=\"\" src=\"");
		writer.Write(Internal_CommonImagePath);
		writer.Write("s.gif\" width=\"10px\" height=\"20px\"/></td>\r\n");
	}

	private void RenderSeperator(HtmlTextWriter writer)
	{
		if (HtmlComments)
		writer.Write("\r\n\t\t<!-- Seperator -->");
		writer.Write("\r\n\t\t<td class=\"TopNavPanel_Sep\"");
		RenderUtils.RenderId(writer,this,"_Sep");
		writer.Write("><img alt=\"\" src=\"");
		writer.Write(Internal_CommonImagePath);
		writer.Write("s.gif\" width=\"2px\" height=\"20px\"/></td>\r\n");
	}

	private void RenderItem(HtmlTextWriter writer, bool SuppressLeftPad, bool SuppressRightPad)
	{
		if (HtmlComments)
		writer.Write("\r\n\t\t<!-- Item -->");
	
		writer.Write("\r\n\t\t<td class=\"TopNavPanel_Nor\"");
		RenderUtils.RenderIdentity(writer,this, GetRightsGranted, GetVisibilityGranted);
		RenderWidth(writer);
	
		// An item with no action and no text becomes a blank placeholder cell with a default
		// cursor and no event handlers.
		if ( Action == ButtonAction.None && Text.Length == 0)
		{
			// Padding is removed on each side that sits next to a cap.
			if (SuppressLeftPad && SuppressRightPad ) writer.Write(" style=\"padding-left:0; padding-right:0;cursor:default;\"" );
			else if ( SuppressLeftPad ) writer.Write(" style=\"padding-left:0;cursor:default;\"" );
			else if ( SuppressRightPad ) writer.Write(" style=\"padding-right:0;cursor:default;\"" );
			writer.Write(">&nbsp;</td>");
		}
		else
		{
			if (SuppressLeftPad && SuppressRightPad ) writer.Write(" style=\"padding-left:0; padding-right:0;\"" );
			else if ( SuppressLeftPad ) writer.Write(" style=\"padding-left:0;\"" );
			else if ( SuppressRightPad ) writer.Write(" style=\"padding-right:0;\"" );
			
			writer.Write("\r\n                    onclick=\"" );
            // Without both grants the onclick attribute is still written, but it is empty.
            if (GetRightsGranted && GetVisibilityGranted)
				RenderActionWithClickSelect(writer, JavaScript_setClicked());

            writer.Write("\"\r\n\t\t\t\t\tonmouseover=\"TopNavPanel.Act('");
			writer.Write(ClientID);
			writer.Write("','over',");
			RenderTooltip(writer);
			writer.Write(")\"\r\n\t\t\t\t\tonmouseout=\"TopNavPanel.Act('");
			writer.Write(ClientID);
			writer.Write("','out')\"\r\n\t\t\t\t\toncontextmenu=\"return ContextMenu.Open(this.id,event);\">");
			RenderText(writer);
			writer.Write("</td>");
		}
	}

	// Caps.
	private void RenderOnlyItem(HtmlTextWriter writer)
	{
		RenderLeftCap(writer);
		RenderItem(writer, true, true);
		RenderRightCap(writer);
	}

	// Seperators.
	private void RenderLeftItem(HtmlTextWriter writer)
	{
		RenderLeftCap(writer);
		RenderItem(writer, true, false);
		RenderSeperator(writer);
	}

	private void RenderRightItem(HtmlTextWriter writer)
	{
		RenderItem(writer, false, true);
		RenderRightCap(writer);
	}

	private void RenderCenterItem(HtmlTextWriter writer)
	{
		RenderItem(writer, false, false);
		RenderSeperator(writer);
    }

	
	/// <summary>
	/// This emits one cell under each cell that Render wrote for the item, so the pointer sits
	/// under its tab. A left item writes an empty cell under CapL, the pointer under the item, and
	/// a 1px cell under the separator.
	/// </summary>
	public void RenderPointerTriangle(HtmlTextWriter writer)
	{
		if ( !Visible ) return;
	
		CheckParentsAndChildren();

		//Render the item, depending on position in TopNavPanel
		if ( ClientID == ((TopNavPanel)Parent).Internal_FirstItemID && ClientID == ((TopNavPanel)Parent).Internal_LastItemID ) 
			RenderOnlyPointerTriangle(writer);
		else if ( ClientID == ((TopNavPanel)Parent).Internal_FirstItemID ) 
			RenderLeftPointerTriangle(writer);
		else if ( ClientID == ((TopNavPanel)Parent).Internal_LastItemID ) 
			RenderRightPointerTriangle(writer);
		else 
			RenderCenterPointerTriangle(writer);
	}
	
	private void RenderOnlyPointerTriangle(HtmlTextWriter writer)
	{
		// This cell sits under the left cap.
		writer.Write("<td></td>");
		RenderPointer(writer);
		writer.Write("<td>");
		writer.Write("<img alt=\"\" src=\"");
		writer.Write(Internal_CommonImagePath);
		// This cell sits under the right cap.
		writer.Write("s.gif\" width=\"1px\" height=\"8px\"/>");
		writer.Write("</td>");
	}
	private void RenderLeftPointerTriangle(HtmlTextWriter writer)
	{
		writer.Write("<td></td>");
		RenderPointer(writer);
		writer.Write("<td");
		RenderUtils.RenderId(writer,this,"_PtrSep");
		writer.Write(">");
		writer.Write("<img alt=\"\" src=\"");
		writer.Write(Internal_CommonImagePath);
		writer.Write("s.gif\" width=\"1px\" height=\"8px\"/>");
		writer.Write("</td>");
	}
	private void RenderRightPointerTriangle(HtmlTextWriter writer)
	{
		// There is no leading cell, because only the first item has a left cap.
		RenderPointer(writer);
		writer.Write("<td>");
		writer.Write("<img alt=\"\" src=\"");
		writer.Write(Internal_CommonImagePath);
		writer.Write("s.gif\" width=\"1px\" height=\"8px\"/>");
		writer.Write("</td>");
	}
	private void RenderCenterPointerTriangle(HtmlTextWriter writer)
	{
		RenderPointer(writer);
		writer.Write("<td");
		RenderUtils.RenderId(writer,this,"_PtrSep");
		writer.Write(">");
		writer.Write("<img alt=\"\" src=\"");
		writer.Write(Internal_CommonImagePath);
		writer.Write("s.gif\" width=\"1px\" height=\"8px\"/>");
		writer.Write("</td>");
	}
	
	private void RenderPointer(HtmlTextWriter writer)
	{
		writer.Write("<td");
		RenderUtils.RenderId(writer,this,"_PtrBox");
		writer.Write(" valign=\"top\" align=\"center\">");
		
		writer.Write("<div");
		RenderUtils.RenderId(writer,this,"_Ptr");
		// The pointer starts hidden and carries the ids _PtrBox and _Ptr so the client script can
		// address it.
		writer.Write(" class=\"TopNavPanel_Pointer\" style=\"display:none;\">");
		writer.Write("<img alt=\"\" src=\"");
		writer.Write(Internal_CommonImagePath);
		writer.Write("s.gif\" width=\"16px\" height=\"8px\"/>");
		writer.Write("</div>");
		
		writer.Write("</td>");
	}
}

}
