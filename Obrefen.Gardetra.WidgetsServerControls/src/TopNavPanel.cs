using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.ComponentModel;

namespace Obrefen.Gardetra.WidgetsServerControls
{
    /// <summary>
    /// Horizontal tab bar whose children must be TopNavPanel_Item controls. The chosen item is kept
    /// in a hidden input so that it survives postbacks, and client script drives the enabled,
    /// selected, hidden and text state of each item.
    /// </summary>
    [ToolboxData("<{0}:TopNavPanel runat=server></{0}:TopNavPanel>")]
    [DefaultProperty("Text")]
    [ParseChildren(false)]
    [ToolboxBitmap(typeof(IconFinder),"Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.TopNavPanel.bmp")]
    public class TopNavPanel : WidgetWithSkin, IWidgetBottomSpacer, IWidgetDeselectAllByJavaScript, IWidgetReportItemSwitch
    {
        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue(""),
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
		/// The selection can come from several places, and SelectedItemId resolves them in this
		/// order: idSelectedLater, then the hidden input, then the posted form, then
		/// idSelectedInHtml, then idSelectedInHtmlByChild.
		/// </summary>
		private string idSelectedLater = "";
        private string idSelectedInHtml = "";
		private bool addChildenPending = true;
		private System.Web.UI.HtmlControls.HtmlInputHidden _selectedItemTextBox;
		/// <summary>
		/// These are filled in only by CheckParentsAndChildren during Render, and items read them
		/// while rendering, so they are meaningful only after the panel has started to render.
		/// </summary>
		private int firstItemIndex = 0;
		private int lastItemIndex = 0;
		private string idSelectedInHtmlByChild = "";
		
		/// <summary>
		/// Looks first among direct children by ClientID or ID, then through FindControl. It then
		/// drops everything up to the first underscore and retries: "a_b_c" tries "b_c" and then
		/// "c". It returns null once no underscore is left.
		/// </summary>
		private Control FindItem(string id)
		{
			Control ctrl = null;

			if (id != null && id.Length > 0 && this.HasControls())
			{
				for ( int i=0; i<Controls.Count; i++ )
				{
					if ( Controls[i].ClientID == id || Controls[i].ID == id )
					{
						ctrl = Controls[i];
						break;
					}
				}
			}

            if (ctrl == null && id != null)
                ctrl = FindControl(id);

            if (ctrl == null && id != null && id.IndexOf("_") != -1) 
            {
                return FindItem(id.Substring(id.IndexOf("_") + 1));
            }
            else
            	return ctrl;
		}
		
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(""),
		Description("ID of the Selected Item.")
		]
		public virtual string SelectedItemId
		{
			get
			{
				EnsureChildControls();
	
				// A resolved id is cached, so every later read returns it without checking the
				// hidden input or the form again.
				if (idSelectedLater != null && idSelectedLater.Length > 0)
				{
					;
				}
				else if (_selectedItemTextBox.Value != null && _selectedItemTextBox.Value.Length > 0)
				{
				    idSelectedLater = _selectedItemTextBox.Value;
				}
                else
                {
                    // Before the hidden input has its value, the raw posted value is read under
                    // the input's Name.
                    string t = DesignerUtils.CurrentRequestFormGet(_selectedItemTextBox.Name);
                    
                    if (t != null && t.Length > 0)
                        idSelectedLater = t;
                    else if (idSelectedInHtml != "")
				        idSelectedLater = idSelectedInHtml;
				    else if (idSelectedInHtmlByChild != "")
				        idSelectedLater = idSelectedInHtmlByChild;
                }
	
				return idSelectedLater;
			}
			set
			{
                // Without a Page the child controls cannot be built yet, so the id is parked and
                // picked up later by the getter.
                if (Page == null)
                {
                    idSelectedInHtml = value;
                }
                else
                {
				
				
				    EnsureChildControls();
				
				    Control ctrl = FindItem(value);
	
				    if (ctrl == null)
				    {
					    // A non-empty id that matches nothing throws. An empty or null id is
					    // accepted and clears the selection.
					    if (value != null && value.Length > 0)
						    throw new System.ApplicationException( "TopNavPanel (" + this.ClientID + ") the SelectedItemId attribute must be passed the id of an existing TopNavPanel_Item control. Currently passed: " + value );
					
					    idSelectedLater = value;
				    }
				    else
				    {
					    if ( !(ctrl is TopNavPanel_Item) )
						    throw new System.ApplicationException( "TopNavPanel (" + this.ClientID + ") the SelectedItemId attribute must be passed the id of a TopNavPanel_Item control. Currently has " + ctrl.GetType() + " (" + ctrl.ClientID + ")." );
				
					    // The ClientID is stored whatever form of id was passed, because
					    // TopNavPanel_Item.Selected compares against its own ClientID.
					    idSelectedLater = ctrl.ClientID;
				    }

				    // Mirrored into the hidden input so the selection is posted back with the
				    // form.
				    _selectedItemTextBox.Value = idSelectedLater;
                }
			}	
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal virtual string Internal_SelectedItemID
		{
			get
			{
				EnsureChildControls();
				return (_selectedItemTextBox==null)?"":_selectedItemTextBox.ClientID;
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal virtual string Internal_FirstItemID
		{
			get
			{
				EnsureChildControls();
				return this.Controls[firstItemIndex].ClientID;
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal virtual string Internal_LastItemID
		{
			get
			{
				EnsureChildControls();
				return this.Controls[lastItemIndex].ClientID;
			}
		}
		
		
		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue("10px"),
		Description("Space at bottom of Widget. (Default 10px)")
		]
		public virtual Unit BottomSpacer 
		{
			get 
			{
				object o = ViewState["BottomSpacer"];
				
				if ( o != null )
					return new Unit( (string) o );
				else if ( gotBottomSpacer )
					return varBottomSpacer;
				else
				{
					// The setting is read once per instance, and gotBottomSpacer caches the
					// outcome. "15" gives new Unit(15), which is 15 pixels. A negative value
					// leaves varBottomSpacer as it was, and a non-numeric value makes
					// Convert.ToInt32 throw FormatException.
					string s = System.Configuration.ConfigurationManager.AppSettings["Obrefen.Gardetra.WidgetsServerControls.BottomSpacer"];
					if ( s != null && s.Length != 0 ) 
					{
						int iTemp = Convert.ToInt32(s);
						
						if ( iTemp >= 0 )
							varBottomSpacer = new Unit( iTemp );
					}
					gotBottomSpacer = true;
					return varBottomSpacer;
				}
			}
			set 
			{ 
				ViewState["BottomSpacer"] = value.ToString();
			}
		}

		
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(""),
		Description("On Item change the function is called with 4 arguments (item id, widget id, widget type, source window)")
		]
		public virtual string JavaScriptFunctionNameCalledOnItemChange 
		{
			get 
			{
				// This name is written unquoted into the generated script, so it must be a valid
				// JavaScript reference.
				string s = (string)ViewState["JavaScriptFunctionNameCalledOnItemChange"];
				return (s == null) ? String.Empty : s;
			}
			set 
			{ 
				ViewState["JavaScriptFunctionNameCalledOnItemChange"] = value; 
			}
		}
		

		/// <summary>
		/// Returns string invoking javascript function to deselect all items in widget
		///
		///		If Visible property returns false an empty string is returned. 
		/// </summary>
		public virtual string JavaScript_deselectAll()
		{
			// Returning empty when the panel is invisible lets callers concatenate the result
			// without testing for it.
			if (Visible)
			{
				EnsureChildControls();
				return "TopNavPanel.DeselectAll('" + ClientID + "','" + this.Internal_SelectedItemID + "');";
			}
			else
				return string.Empty;
		}		
		
		/// <summary>
		/// Returns string invoking javascript function that returns the id of the selected item in widget
		///
		///		If Visible property returns false an empty string is returned. 
		/// </summary>
		public virtual string JavaScript_getSelectedItem()
		{
			if (Visible)
			{
				EnsureChildControls();
				return "TopNavPanel.GetSelected('" + this.Internal_SelectedItemID + "')";
			}
			else
				return string.Empty;
		}		




		/// <summary>
		/// Returns string invoking javascript function to perform a Click on the item with the given id
		///
		///		If Visible property returns false, or the item is invalid, an empty string is returned. 
		/// </summary>
		public virtual string JavaScript_clickItemById(string id)
		{
			if (Visible)
			{
				Control ctrl = FindItem(id);

                if (ctrl != null && ctrl.Visible && ctrl is TopNavPanel_Item)
				{
					return ((TopNavPanel_Item)ctrl).JavaScript_doClick();
				}
				else
					return string.Empty;
			}
			else
				return string.Empty;
		}		
		
		/// <summary>
		/// Returns string invoking javascript function to select the item with the given id
		///
		///		If Visible property returns false, or the item is invalid, an empty string is returned. 
		/// </summary>
		public virtual string JavaScript_selectItemById(string id)
		{
			if (Visible)
			{
				Control ctrl = FindItem(id);

                if (ctrl != null && ctrl.Visible && ctrl is TopNavPanel_Item)
				{
					return ((TopNavPanel_Item)ctrl).JavaScript_setSelected();
				}
				else
					return string.Empty;
			}
			else
				return string.Empty;
		}		


		
		
		
		private void AddChildren()
		{
			// If Controls.Add throws, the flag stays set so that the call from Render tries again.
			if (addChildenPending)
			{
				try
				{
					Controls.Add(_selectedItemTextBox);
			
					addChildenPending = false;
				}
				catch
				{
					addChildenPending = true;
				}
			}
		}
		
		protected override void CreateChildControls()
		{
			base.CreateChildControls();

			_selectedItemTextBox = new System.Web.UI.HtmlControls.HtmlInputHidden();
			// The input's ID is built from the panel's ClientID, so "nav" gives "nav_selItem".
			_selectedItemTextBox.ID = ClientID + "_selItem";

			AddChildren();
		}
		
		protected override void Render(System.Web.UI.HtmlTextWriter expandedwriter)
		{
			if  (!Visible) 
				return;
      
			CustomCompressionWriter writer;
			
			if (expandedwriter is CustomCompressionWriter)
				writer = (CustomCompressionWriter)expandedwriter;
			else
				writer = new CustomCompressionWriter (expandedwriter);			
      
			// This must run before any item renders, because it sets the first and last item
			// indices and the child-marked selection.
			CheckParentsAndChildren();
			EnsureChildControls();
			AddChildren();

			string s = SelectedItemId; // This forces any selection entered via SelectItemById to fill the text box.
			if (!(FindItem(s) is TopNavPanel_Item)) s = ""; // A posted id that no longer names an item is dropped.
			
			SelectedItemId = s;   // This converts the string containing the idSelectedLater back into SelectedItemTextBox.
	
			RenderFunctionUsedOnItemChange(writer);

			if (HtmlComments)
			{
				writer.Write("\r\n\r\n<!-- TopNavPanel Start :  ");
				writer.Write(ClientID);
				writer.Write("\r\n\t ================= -->");
			}

			RenderTopNavPanel(writer);

			RenderDisplayStatements(writer);

			RenderBottomSpacer(writer);

			if (HtmlComments)
			{
				writer.Write("\r\n<!-- TopNavPanel End :\t");
				writer.Write(ClientID);
				writer.Write("\r\n\t =============== -->\r\n");
			}
		}


		private void CheckParentsAndChildren()
		{
			if (this.HasControls())
			{
                int index = Controls.Count;
                for (int i = 0; i < index; i++)
				{
					if ( Controls[i].ClientID != null)
					{
						// Literal controls are allowed because whitespace between the items in
						// markup is parsed as literals.
						if ( !(Controls[i] is TopNavPanel_Item) && !(Controls[i] is System.Web.UI.HtmlControls.HtmlInputHidden) && !(Controls[i] is LiteralControl))
							throw new System.ApplicationException( "TopNavPanel (" + ClientID + ") must have TopNavPanel_Item as child. Currently has " + Controls[i].GetType() + " (" + Controls[i].ClientID + ")." );
						if ( Controls[i] is TopNavPanel_Item && Controls[i].Visible )
						{
							if ( firstItemIndex == 0 && !(Controls[0] is TopNavPanel_Item && Controls[0].Visible) )
								firstItemIndex = i;
							
							lastItemIndex = i;
							// If several items were marked selected before they had a parent, the
							// last visible one wins.
							if (((TopNavPanel_Item)Controls[i]).Internal_SelectedInHtml)
							    idSelectedInHtmlByChild = Controls[i].ClientID;
						}
					}
				}
			}
		}
		

		
		private void RenderFunctionUsedOnItemChange(HtmlTextWriter writer)
		{
			StringBuilder sb = new StringBuilder();

			// With the name "onTab" and ClientID "nav", this emits: function
			// OnItemSelect_nav(item,control){ if (typeof onTab=='function')
			// onTab(item,control,'TopNavPanel',self);}. A name with no function defined behind it
			// does nothing at run time.
			if ( JavaScriptFunctionNameCalledOnItemChange.Length > 0 )
			{
				sb.Append("\r\n\tfunction OnItemSelect_");
				sb.Append(this.ClientID);
				sb.Append("(item,control){ if (typeof ");
				sb.Append(JavaScriptFunctionNameCalledOnItemChange);
				sb.Append("=='function') ");
				sb.Append(JavaScriptFunctionNameCalledOnItemChange);
				sb.Append("(item,control,'TopNavPanel',self);}");
			}

			if ( Internal_GlobalJavaScriptFunctionNameCalledOnItemChange.Length > 0 )
			{
				sb.Append("\r\n\tfunction gOnItemSelect_");
				sb.Append(this.ClientID);
				sb.Append("(item,control){ if (typeof ");
				sb.Append(Internal_GlobalJavaScriptFunctionNameCalledOnItemChange);
				sb.Append("=='function') ");
				sb.Append(Internal_GlobalJavaScriptFunctionNameCalledOnItemChange);
				sb.Append("(item,control,'TopNavPanel',self);}");
			}
			
			if ( Internal_GlobalJavaScriptFunctionNameCalledOnSubItemChange.Length > 0 )
			{
				sb.Append("\r\n\tfunction gOnItemSelect_sub_");
				sb.Append(this.ClientID);
				sb.Append("(){ if (typeof ");
				sb.Append(Internal_GlobalJavaScriptFunctionNameCalledOnSubItemChange);
				sb.Append("=='function') ");
				sb.Append(Internal_GlobalJavaScriptFunctionNameCalledOnSubItemChange);
				sb.Append("('','','TopNavPanel',self);}");
			}

			// The script is registered only when at least one name is set. It uses key
			// ClientID+"_1", which differs from the display-state key "_2".
			if ( JavaScriptFunctionNameCalledOnItemChange.Length > 0 || Internal_GlobalJavaScriptFunctionNameCalledOnItemChange.Length > 0 || Internal_GlobalJavaScriptFunctionNameCalledOnSubItemChange.Length > 0 )
			{
			    ScriptRegistration.RegisterStartupScript(this, ClientID + "_1", sb.ToString());
			}
		}
		

		
		private void RenderBottomSpacer(HtmlTextWriter writer)
		{
			// An empty or zero spacer writes no markup at all. A value of 10px writes a 1px-wide
			// transparent image that is 10px high.
			if ( this.BottomSpacer.IsEmpty == false && this.BottomSpacer.Value > 0.0 ) 
			{
				if (HtmlComments)
				{
					writer.Write("\r\n<!-- Bottom Spacer -->");
				}
				writer.Write("\r\n<div><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"1px\" height=\"");
				writer.Write( this.BottomSpacer ); 
				writer.Write("\"/></div>\r\n");
			}
			else
			{
				if (HtmlComments)
				{
					writer.Write("\r\n<!-- No Bottom Spacer -->\r\n");
				}
			}
		}
		
		private void RenderDisplayStatements(HtmlTextWriter writer)
		{
				if (HtmlComments)
				writer.Write("\r\n<!-- Display State -->\r\n<!-- ============= -->");
			StringBuilder script = new StringBuilder();
			
			if ( HasControls() )
			{
				// The bypass is switched on before the Set calls and off after them, and every Set
				// call must stay between the two.
				script.Append("PostBackRemember.EnabledBypass(true);");
				script.Append("PostBackRemember.HiddenBypass(true);");
			
                int index = Controls.Count;
                for (int i = 0; i < index; i++)
				{
					if ( Controls[i] is TopNavPanel_Item && Controls[i].Visible )
					{
						// A disabled item is never also sent as selected, because of the else.
						// Hidden is applied to any visible item, whatever its other state.
						if (!((TopNavPanel_Item)Controls[i]).Enabled)
						{
							script.Append("\r\n\tTopNavPanel.Set('");
							script.Append(this.ClientID);
							script.Append("','");
							script.Append(Controls[i].ClientID);
							script.Append("',null,'disable');");
						}
					
						else if ( ((TopNavPanel_Item)Controls[i]).Selected )
						{
							script.Append("\r\n\tTopNavPanel.Set('");
							script.Append(this.ClientID);
							script.Append("','");
							script.Append(Controls[i].ClientID);
							script.Append("','");			
							script.Append(this.Internal_SelectedItemID);							
							script.Append("','selected');");
						}

						if (((TopNavPanel_Item)Controls[i]).Hidden)
						{
							script.Append("\r\n\tTopNavPanel.Set('");
							script.Append(this.ClientID);
							script.Append("','");
							script.Append(Controls[i].ClientID);
							script.Append("',null,'hide');");
						}
					}
				}
				script.Append("PostBackRemember.EnabledBypass(false);");
				script.Append("PostBackRemember.HiddenBypass(false);");
			}
								
			// This is registered even when there are no children, in which case the script is
			// empty.
			ScriptRegistration.RegisterStartupScript(this, ClientID + "_2", script.ToString());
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

	private void RenderTopNavPanel ( HtmlTextWriter writer )
	{
		writer.Write("\r\n\t<table border=\"0\" cellpadding=\"0\" cellspacing=\"0\"");
		RenderWidth(writer);
		writer.Write(">\r\n\t<tr>\r\n");
		RenderChildren(writer);
		writer.Write("\r\n\t</tr>");
		
		// The pointer row relies on every visible item emitting cells that line up with the cells
		// it wrote in the item row.
		if ( InternalSettings_UsePointerTriangle )
		{
			writer.Write("<tr>");

			if (this.HasControls())
			{
                int index = Controls.Count;
                for (int i = 0; i < index; i++)
				{
					if ( Controls[i].ClientID != null)
					{
						if ( Controls[i] is TopNavPanel_Item && Controls[i].Visible )
						{
							((TopNavPanel_Item)Controls[i]).RenderPointerTriangle(writer);
						}
					}
				}
			}
	
			writer.Write("</tr>");
		}
	
		writer.Write("\r\n\t</table>\r\n");
	}
}

}
