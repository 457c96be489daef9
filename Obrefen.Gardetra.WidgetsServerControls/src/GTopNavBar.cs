using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Drawing;
using System.Drawing.Design;
using System.Resources;


namespace     Obrefen.Gardetra.WidgetsServerControls
{
	[
	DefaultProperty("ID"),
	ToolboxData("<{0}:GTopNavBar runat=server></{0}:GTopNavBar>"),
	ParseChildren(false),
	ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.GTopNavBar.bmp")
	]
	public class GTopNavBar : WidgetWithSkin_TextButton,IWidgetDeselectAllByJavaScript
	, IWidgetReportItemSwitch, ISelectIconSet
	{

		//------------------------------------------------------------------------------------
		private string idSelectedLater	="";
		private string idSelectedInHtml	="";
		//------------------------------------------------------------------------------------
		private bool	addChildenPending	= true;
		private bool	hasButtons	= false;
		private bool	hasTools	= false;
		private	int     indexTools  = 0;
		private string	idSelectedInHtmlByChild	="";
		private HtmlInputHidden _selectedButtonTextBox;
		//------------------------------------------------------------------------------------
		private Control FindItem (string id)
		{
			// Looks among direct children by ClientID or ID first, then uses FindControl. If both
			// fail, everything up to and including the first underscore is dropped and the lookup
			// repeats, so "A_B_C" next tries "B_C", then "C". Each retry is shorter, so the
			// recursion ends once no underscore remains.
			Control ret =null;
			if (id!=null && id.Length>0 &&  HasControls())
			{
				for (int i=0;i<Controls.Count;i++)
				{
					if (Controls[i].ClientID == id || Controls[i].ID == id)
					{
						ret = Controls[i];
						break;
					}
				}
			}

			if (ret==null && id!=null)
				ret=FindControl(id);
			if (ret==null && id!=null && (id.IndexOf("_")!=-1))
			{
				return FindItem(id.Substring(id.IndexOf("_")+1));
			}
			return ret;
		}
		//------------------------------------------------------------------------------------

		[
		Bindable(true),
		Category("Behavior"),
		Description("Link to Home. {false, true}."),
		DefaultValue(false)
		]
		public virtual bool HomeLink
		{
			get
			{
				Object obHomeLink =ViewState["HomeLink"];
				if (obHomeLink==null)
					return false;
				return (bool)obHomeLink;
			}
			set
			{
				ViewState["HomeLink"]=value;
			}
		}

		[
		Bindable(true),
		Category("Behavior"),
		Description("ID of the Selected Item."),
		DefaultValue("")
		]
		public virtual string SelectedButtonId 
		{
			get
			{


				EnsureChildControls();

				// Sources are tried in a fixed order and the first non-empty one wins: the cached
				// value, the hidden field, the raw posted form value, an id set before the control
				// had a Page, and finally a child button marked selected in the markup. Once
				// idSelectedLater is non-empty it is returned unchanged.
				if (idSelectedLater!=null && idSelectedLater.Length>0)
				{
				}
				else if ((_selectedButtonTextBox.Value!=null && _selectedButtonTextBox.Value.Length>0 ))
				{
					idSelectedLater=_selectedButtonTextBox.Value;
				}
				else
				{
					// Reads the posted value by the hidden field's name when the field itself is
					// empty.
					string Id = DesignerUtils.CurrentRequestFormGet(_selectedButtonTextBox.Name);
					if (Id!=null && Id.Length>0)
						idSelectedLater =Id;  //happens on off grid post backs 
					else if (idSelectedInHtml!="")
						idSelectedLater=idSelectedInHtml;
					else if (idSelectedInHtmlByChild!="")
						idSelectedLater=idSelectedInHtmlByChild; // button in html could be replaced by this
				}
				return idSelectedLater;

			}
			set
			{
				// Without a Page the children may not exist yet, so the value is only stored and
				// is resolved later, when the getter falls back to idSelectedInHtml.
				if (Page == null)
				{
					idSelectedInHtml = value;
				}
				else
				{
					EnsureChildControls();

					Control c = FindItem(value);
					if (c == null)
					{
						// An empty or null value clears the selection. A non-empty value that
						// matches no control throws.
						if (value != null && value.Length>0) 
							throw new System.ApplicationException(
								"GTopNavBar (" + ClientID +
								") the SelectedButtonId attribute must be passed the id of an existing GTopNavBar_Button control. Currently passed: " + value);

						idSelectedLater =value;
					}
					else
					{
						if (!(c is GTopNavBar_Button))
							throw new System.ApplicationException(
								"GTopNavBar (" + ClientID + 
								") the SelectedButtonId attribute must be passed the id of a GTopNavBar_Button control. Currently has " +
								c.GetType() + " (" + c.ClientID + ").");
						idSelectedLater=c.ClientID;
					}

					_selectedButtonTextBox.Value=idSelectedLater;
				} 
			}
		}
		[
		DefaultValue(true),
		Description("Enable Shadow on Menus {true, false}. Default is true."),
		Category("Appearance")
		]
		public virtual bool MenuShadow
		{
			get
			{
				// Unset means shadows are on.
				Object obMenuShadow =ViewState["MenuShadow"];
				if (obMenuShadow==null)
					return true;
				return (bool)obMenuShadow;
			}
			set
			{
				ViewState["MenuShadow"]=value;
			}
		}
		//------------------------------------------------------------------------------------

		[
		Browsable(false),
		DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)
		]
		internal virtual string Internal_SelectedButtonID
		{
			get
			{
				EnsureChildControls();
				// Empty string when the hidden field does not exist.
				if (_selectedButtonTextBox==null)
					return "";
				return _selectedButtonTextBox.ClientID;
			}
		}
		//-----------------------------------------------------------------------------------------------------------
		//-----------------------------------------------------------------------------------------------------------

		// IWidgetReportItemSwitch
		[
		Bindable(true),
		Category("Behavior"),
		Description("On Item change the function is called with 4 arguments (item id, widget id, widget type, source window)"),
		DefaultValue("")
		]
		public virtual string JavaScriptFunctionNameCalledOnItemChange
		{
			get
			{// this is the javascript function directly called when the menu item changes, only Widget_Onchange called by default
				string function =(string)ViewState["JavaScriptFunctionNameCalledOnItemChange"];
				return (function ==null ? String.Empty : function);
			}
			set
			{
				ViewState["JavaScriptFunctionNameCalledOnItemChange"]=value;
			}
		}
		//-----------------------------------------------------------------------------------------------------------

		[
		Bindable(true),
		Category("Appearance"),
		Description("The Icon Set Used for the Image {original(default), blue, green }"),
		DefaultValue(IconSetType.Original)
		]
		public virtual IconSetType  IconSet
		{
			get
			{
				object imageSetObject =ViewState["IconSet"];
				// When nothing is stored, Static_IconSet is used, not the attribute's default.
				return (imageSetObject==null ? Static_IconSet:(IconSetType)imageSetObject); 
			}
			set
			{
				ViewState["IconSet"]=value;
			}
		}
		


		public virtual string JavaScript_deselectAll()
		{
			// Returns an empty string while invisible, so callers can concatenate the result
			// without checks.
			if (!Visible)
				return string.Empty;
			EnsureChildControls();
			return "GTopNavBar.DeselectAll('"+ClientID+"','"+Internal_SelectedButtonID+"');";
		}

	


		public virtual string JavaScript_getSelectedButton()
		{
			if (!Visible)
				return string.Empty;
			EnsureChildControls();
			return "GTopNavBar.GetSelected('" + Internal_SelectedButtonID + "')";
		}

		public virtual string JavaScript_clickButtonById(string id)
		{
			if (!Visible)
				return string.Empty;

			Control c = FindItem(id);

			// Returns empty when the id is unknown, the control is hidden, or it is not a
			// GTopNavBar_Button.
			if (c!= null && c.Visible && c is GTopNavBar_Button)
			{
				return ((GTopNavBar_Button)c).JavaScript_doClick();
			}
			return string.Empty;
		}

		public virtual string JavaScript_selectButtonById(string id)
		{
			if (!Visible)
				return string.Empty;

			Control c = FindItem(id);

			if (c!= null && c.Visible && c is GTopNavBar_Button)
			{
				return ((GTopNavBar_Button)c).JavaScript_setSelected();
			}
			return string.Empty;
		}

		

		//---------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------

		private void AddChildren()
		{
			// The flag makes sure the hidden field is added only once. If Add throws, the flag
			// stays true so the call from Render tries again.
			if (addChildenPending)
			{
				try
				{
					Controls.Add (_selectedButtonTextBox);
					addChildenPending=false;
				}
				catch
				{
					addChildenPending=true;
				}
			}
		}

		protected override void CreateChildControls()
		{
			base.CreateChildControls();

			_selectedButtonTextBox = new HtmlInputHidden();
			// Internal_SelectedButtonID and the client scripts use this hidden field's ClientID to
			// keep the selected button across postbacks.
			_selectedButtonTextBox.ID = this.ClientID + "_selButton";
			AddChildren();
		}
		//---------------------------------------------------------------------------------
		protected  override void Render(HtmlTextWriter expandedwriter)
		{
			if (!Visible)
				return;

			CustomCompressionWriter writer;
			if (expandedwriter is CustomCompressionWriter)
				writer = (CustomCompressionWriter)expandedwriter;
			else
				writer = new CustomCompressionWriter(expandedwriter);


			
			CheckParentsAndChildren();

			EnsureChildControls();
			AddChildren();

			// Careful on SelectedButtonId property
			string idBAK = SelectedButtonId;// backup for use in multiple postback
			// Reading and then writing SelectedButtonId back runs the setter's checks and
			// resolution before anything is drawn. An id that no longer names an existing
			// GTopNavBar_Button is dropped; the setter turns an ID into a ClientID and copies the
			// value into the hidden field so it posts back. This must come after
			// CheckParentsAndChildren, which fills idSelectedInHtmlByChild, and after the hidden
			// field has been added.
			if (!(FindItem(idBAK) is GTopNavBar_Button)) idBAK = "";
			SelectedButtonId=idBAK;


			if (HtmlComments)
			{		
				writer.Write("\r\n\r\n<!-- Global Top Nav Bar Start :\t ");
				writer.Write(ClientID);
				writer.Write(@"
	 ======================== -->
");
			}
			
			_selectedButtonTextBox.RenderControl(writer);

			
			RenderNavBar(writer);
			
			
			RenderFunctionUsedOnItemChange(writer);
			if (HtmlComments)
			{
				writer.Write(@"
<!-- Global Top Nav Bar End :  ");
				writer.Write(ClientID);
				writer.Write(@"
	 ====================== -->
");
			}
		}

		private void CheckParentsAndChildren()
		{
			if (HasControls())
			{
				int nControls =Controls.Count;
				for (int i =0 ; i<nControls;i++)
				{
					if (Controls[i].ClientID != null)
					{
						// Only buttons, tools, the hidden field and literal text are allowed as
						// children. Any other child with a ClientID throws.
						if (!(  Controls[i] is GTopNavBar_Button
							||  Controls[i] is GTopNavBar_Tools
							||	Controls[i] is HtmlInputHidden
							||	Controls[i] is LiteralControl)) 
						{
							throw new System.ApplicationException(
								"GTopNavBar (" + ClientID +
								") must have GTopNavBar_Button child. Currently has " +
								Controls[i].GetType() + " (" + Controls[i].ClientID + ").");
						}
						
						if (Controls[i] is GTopNavBar_Button && Controls[i].Visible)
						{
							hasButtons=true;
							// If several visible buttons are flagged as selected in the markup,
							// the last one wins.
							if (((GTopNavBar_Button)Controls[i]).Internal_SelectedInHtml)
								idSelectedInHtmlByChild=Controls[i].ClientID;
						}
						if (Controls[i] is GTopNavBar_Tools && Controls[i].Visible)
						{
							hasTools=true;
							// If there are several visible tools children, the last one is the one
							// rendered.
							indexTools =i;
						}
					}
				}




			}
		}
		//---------------------------------------------------------------------------------
		private void RenderFunctionUsedOnItemChange(HtmlTextWriter writer)
		{
			StringBuilder strBuilder=new StringBuilder();
			// Each wrapper checks typeof before calling, so a named function that does not exist
			// on the page does nothing. The sub-item wrapper passes empty strings for item and
			// control.
			if (JavaScriptFunctionNameCalledOnItemChange.Length>0)
			{
				strBuilder.Append(@"
	function OnItemSelect_");
				strBuilder.Append(ClientID);
				strBuilder.Append("(item,control){ if (typeof ");
				strBuilder.Append(JavaScriptFunctionNameCalledOnItemChange);
				strBuilder.Append("=='function') ");
				strBuilder.Append(JavaScriptFunctionNameCalledOnItemChange);
				strBuilder.Append("(item,control,'GTopNavBar',self);}");

			}
			if (Internal_GlobalJavaScriptFunctionNameCalledOnItemChange.Length>0)
			{
				strBuilder.Append(@"
	function gOnItemSelect_");
				strBuilder.Append(ClientID);
				strBuilder.Append("(item,control){ if (typeof ");
				strBuilder.Append(Internal_GlobalJavaScriptFunctionNameCalledOnItemChange);
				strBuilder.Append("=='function') ");
				strBuilder.Append(Internal_GlobalJavaScriptFunctionNameCalledOnItemChange);
				strBuilder.Append("(item,control,'GTopNavBar',self);}");
			}

			if (Internal_GlobalJavaScriptFunctionNameCalledOnSubItemChange.Length>0)
			{
				strBuilder.Append(@"
	function gOnItemSelect_sub_");
				strBuilder.Append(ClientID);
				strBuilder.Append("(){ if (typeof ");
				strBuilder.Append(Internal_GlobalJavaScriptFunctionNameCalledOnSubItemChange);
				strBuilder.Append("=='function') ");
				strBuilder.Append(Internal_GlobalJavaScriptFunctionNameCalledOnSubItemChange);
				strBuilder.Append("('','','GTopNavBar',self);}");
			}

			// Registered only when at least one function name is set.
			if (JavaScriptFunctionNameCalledOnItemChange.Length>0 || Internal_GlobalJavaScriptFunctionNameCalledOnItemChange.Length>0 || Internal_GlobalJavaScriptFunctionNameCalledOnSubItemChange.Length>0)
			{
				ScriptRegistration.RegisterStartupScript(this,ClientID + "_1",strBuilder.ToString());
			}
		}
		//-----------------------------------------------------------------------------------------------------------
		private void RenderButtonDisplayStatements(HtmlTextWriter writer)
		{
			if (HtmlComments)
				writer.Write(@"
<!-- Set State of Butttons -->
<!-- ===================== -->");

			StringBuilder strBuilder=new StringBuilder();
			if (HasControls())
			{
				// The bypass flags are switched on before the Set calls and off after them, so the
				// states set here are wrapped by the bypass.
				strBuilder.Append("PostBackRemember.EnabledBypass(true);");
				strBuilder.Append("PostBackRemember.HiddenBypass(true);");


				int nControls =Controls.Count;
				for (int i =0 ; i<nControls;i++)
				{
					if (Controls[i] is GTopNavBar_Button && Controls[i].Visible)
					{
						// Disabled takes precedence over selected: a disabled button never gets
						// the selected call. Hide is applied on its own, whatever the other two
						// states are.
						if (!((GTopNavBar_Button)Controls[i]).Enabled)
						{
							strBuilder.Append(@"
	GTopNavBar.Set('");
						strBuilder.Append(ClientID);
						strBuilder.Append("','");
						strBuilder.Append(Controls[i].ClientID);
						strBuilder.Append("',null,'disable');");
						}
						else if (((GTopNavBar_Button)Controls[i]).Selected)
						{
							strBuilder.Append(@"
	GTopNavBar.Set('");
							strBuilder.Append(ClientID);
							strBuilder.Append("','");
							strBuilder.Append(Controls[i].ClientID);
							strBuilder.Append("','");
							strBuilder.Append(Internal_SelectedButtonID);
							strBuilder.Append("','selected');");
						}

						if (((GTopNavBar_Button)Controls[i]).Hidden)
						{
							strBuilder.Append(@"
	GTopNavBar.Set('");
						strBuilder.Append(ClientID);
						strBuilder.Append("','");
						strBuilder.Append(Controls[i].ClientID);
						strBuilder.Append("',null,'hide');");
						}

					}
				}
				strBuilder.Append("PostBackRemember.EnabledBypass(false);");
				strBuilder.Append("PostBackRemember.HiddenBypass(false);");
			}
			// Registered even when empty, so the key ClientID + "_2" is always used.
			ScriptRegistration.RegisterStartupScript(this,ClientID + "_2",strBuilder.ToString());
		}
		//-----------------------------------------------------------------------------------------------------------
		private void RenderMenusSubmenusAndDisplayStatements(HtmlTextWriter htmlWriter, bool inUpdatePanelOrAsyncPostBack)
		{
			HtmlTextWriter writer=null;
			if (inUpdatePanelOrAsyncPostBack)
				writer=htmlWriter;
			else
				writer=new CustomHtmlStringWriter(htmlWriter);

			// In an update panel or async postback, menus are written inline inside an absolutely
			// positioned div. The matching </div> is written only after the state loop below.
			if (inUpdatePanelOrAsyncPostBack)
			{
				writer.Write("<div");
				RenderUtils.RenderId(writer,this,"_menupos");
				writer.Write(" style=\"position:absolute;left:0px;top:0px;z-index:3;\">");
			}

			if (HasControls())
			{
				int nControls =Controls.Count;
				int nButtonControls =0;
				int nMenu =0;
				int nMenuControls =0;
				for (int n =0 ; n<nControls;n++)
				{
					if (Controls[n] is GTopNavBar_Button && Controls[n].Visible)
					{
						nButtonControls =Controls[n].Controls.Count;
						for (int i =0 ; i<nButtonControls;i++)
						{
							if ((Controls[n].Controls[i] is GTopNavBar_Menu || Controls[n].Controls[i] is GTopNavBar_AjaxMenu)
								&& Controls[n].Controls[i].Visible)
							{
								Controls[n].Controls[i].RenderControl(writer);


								nMenu =Controls[n].Controls[i].Controls.Count;
								for (int k =0 ; k<nMenu;k++)
								{
									
									if ((Controls[n].Controls[i].Controls[k] is GTopNavBar_MenuItem || Controls[n].Controls[i].Controls[k] is GTopNavBar_AjaxMenuItem)
										&& Controls[n].Controls[i].Controls[k].Visible )
									{
										//--------------------------------------------------------------------------
										nMenuControls =Controls[n].Controls[i].Controls[k].Controls.Count;
										for (int j =0 ; j<nMenuControls;j++)
										{
											// A submenu is drawn only when its menu item and that
											// item's menu are both visible. Submenus are drawn
											// after their menu, never nested inside it.
											if ((Controls[n].Controls[i].Controls[k].Controls[j] is GTopNavBar_SubMenu || Controls[n].Controls[i].Controls[k].Controls[j] is GTopNavBar_AjaxSubMenu)
												 && Controls[n].Controls[i].Controls[k].Controls[j].Visible)
											{
												Controls[n].Controls[i].Controls[k].Controls[j].RenderControl(writer);
											}			
										}
										//--------------------------------------------------------------------------




									}
								}
							}
						}

					}
				}
			}

			if (HtmlComments)
				writer.Write(@"
<!-- Set State of  Menu Items -->
<!-- ======================== -->");
			// When not in an update panel or async postback, writer is always the
			// CustomHtmlStringWriter created above. The menu HTML captured there goes out as a
			// startup script instead of inline.
			if (!inUpdatePanelOrAsyncPostBack)
				ScriptRegistration.RegisterStartupScript(this,ClientID + "_script",((CustomHtmlStringWriter)writer).Read(),false,false);
			
			
			StringBuilder strBuilder=new StringBuilder();
			if (HasControls())
			{
				int nControls =Controls.Count;
				int nButtonControls =0;
				int nMenu =0;
				int nMenuControls =0;
				int nSubMenu =0;
				for (int n =0 ; n<nControls;n++)
				{
					// Only GTopNavBar_Menu, GTopNavBar_MenuItem, GTopNavBar_SubMenu and
					// GTopNavBar_SubMenuItem get state statements. The Ajax menu types are drawn
					// by the first pass but get none here. Hidden parents skip their whole
					// subtree.
					if (Controls[n] is GTopNavBar_Button && Controls[n].Visible)
					{
						// Buttons
						nButtonControls =Controls[n].Controls.Count;
						for (int i =0 ; i<nButtonControls;i++)
						{
							// Menus
							if (Controls[n].Controls[i] is GTopNavBar_Menu
								&& Controls[n].Controls[i].Visible)
							{
								nMenu =Controls[n].Controls[i].Controls.Count;
								for (int k =0 ; k<nMenu;k++)
								{
									//  Menu Items
									if (Controls[n].Controls[i].Controls[k] is GTopNavBar_MenuItem
										&& Controls[n].Controls[i].Controls[k].Visible )
									{
										if (!((GTopNavBar_MenuItem)Controls[n].Controls[i].Controls[k]).Enabled)
										{
											strBuilder.Append(@"
	Menus.ItemSet('");
											strBuilder.Append(Controls[n].Controls[i].Controls[k].ClientID);
											strBuilder.Append("','disable');");
										}
										if (((GTopNavBar_MenuItem)Controls[n].Controls[i].Controls[k]).Hidden)
										{
											strBuilder.Append(@"
	Menus.ItemSet('");
											strBuilder.Append(Controls[n].Controls[i].Controls[k].ClientID);
											strBuilder.Append("','hide');");
										}

										nMenuControls =Controls[n].Controls[i].Controls[k].Controls.Count;
										for (int j =0 ; j<nMenuControls;j++)
										{
											if (Controls[n].Controls[i].Controls[k].Controls[j] is GTopNavBar_SubMenu
												 && Controls[n].Controls[i].Controls[k].Controls[j].Visible)
											{

												nSubMenu =Controls[n].Controls[i].Controls[k].Controls[j].Controls.Count;
												for (int x =0 ; x<nSubMenu;x++)
												{
													if (Controls[n].Controls[i].Controls[k].Controls[j].Controls[x] is GTopNavBar_SubMenuItem
														 && Controls[n].Controls[i].Controls[k].Controls[j].Controls[x].Visible)
													{
														if (!((GTopNavBar_SubMenuItem)Controls[n].Controls[i].Controls[k].Controls[j].Controls[x]).Enabled)
														{
															strBuilder.Append(@"
	Menus.ItemSet('");
															strBuilder.Append(Controls[n].Controls[i].Controls[k].Controls[j].Controls[x].ClientID);
															strBuilder.Append("','disable');");
														}
														if (((GTopNavBar_SubMenuItem)Controls[n].Controls[i].Controls[k].Controls[j].Controls[x]).Hidden)
														{
															strBuilder.Append(@"
	Menus.ItemSet('");
															strBuilder.Append(Controls[n].Controls[i].Controls[k].Controls[j].Controls[x].ClientID);
															strBuilder.Append("','hide');");
														}
													}
												}

											}			
										}
									}
								}

							}
						}

					}
				}				
			}			
			if (inUpdatePanelOrAsyncPostBack)
				writer.Write("</div>");

			ScriptRegistration.RegisterStartupScript(this,ClientID + "_3",strBuilder.ToString());
		}
		//-----------------------------------------------------------------------------------------------------------
		private void RenderButtonChildren(HtmlTextWriter writer)
		{
			if (HasControls())
			{
				int nControls =Controls.Count;
				for (int i =0 ; i<nControls;i++)
				{
					if (Controls[i] is GTopNavBar_Button && Controls[i].Visible)
					{
						Controls[i].RenderControl(writer);
					}
				}
			}
		}
		//-----------------------------------------------------------------------------------------------------------
		private void RenderHomeLink(HtmlTextWriter writer)
		{
			writer.Write(@"
	<td class=""GTopNavBar_Nor""");
			RenderUtils.RenderIdentity(writer,this,GetRightsGranted,GetVisibilityGranted);
			writer.Write(@"
			onclick=""");
			if (GetRightsGranted && GetVisibilityGranted)
				RenderAction(writer);
			writer.Write(@"""
			onmouseover=""GTopNavBar.Act(this.id,null,'");
			writer.Write(Internal_SelectedButtonID);
			writer.Write("'"+@",'over',false,false)""
			onmouseout=""GTopNavBar.Act(this.id,null,'");
			writer.Write(Internal_SelectedButtonID);
			writer.Write("'"+@",'out',false,false)""
			onmouseup=""GTopNavBar.Act(this.id,null,'");
			writer.Write(Internal_SelectedButtonID);
			writer.Write("'"+@",'up',false,false)""
			oncontextmenu=""return ContextMenu.Open(this.id,event);""
			"	);
			RenderTooltipTitle(writer);

			writer.Write(">");
			
			// Image
			writer.Write("<img");
			RenderUtils.RenderId(writer,this,"_Home");

			Icons.RenderIcon(writer,this,ButtonTypeIconImage.Home,Icons.State.Enabled,Icons.Pixels.px16,(Icons.Matte)(InternalSettings_RegionDark?1:0),IconSet);
			
			writer.Write(">");
			
			writer.Write("</td>\r\n");

			if (HtmlComments)
				writer.Write(@"
	<!-- Spacer -->
");

			writer.Write(@"
	<td class=""GTopNavBar_Sep""");
			RenderUtils.RenderId(writer,this,"_SEP");
			writer.Write(" width=\"4px\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"4px\" height=\"30px\" border=\"0\"/></td>");

		}
		//-----------------------------------------------------------------------------------------------------------

		// The tools image and prod name should be full frameButtons if on page
		// else widgets are on top of toolbar
		private void RenderProductNameOrTools(HtmlTextWriter writer)
		{
			bool PnameIdRendered = false;
			Control parent=this;
			bool pageLayoutFound =false;
			// Climbs the parents up to the Page. The ids kProdName and kToolBar are written only
			// under a PageLayout.
			while (! (parent is Page))
			{
				if (parent is PageLayout)
				{
					pageLayoutFound=true;
					break;
				}
				parent=parent.Parent;
			}

			writer.Write(@"
	<td class=""GTopNavBar_Nor"" width=""100%"" align=""");
			if (hasTools)
			{
				switch(((GTopNavBar_Tools)Controls[indexTools]).Align)
				{
				case ButtonAlign.Left:
					writer.Write("left");
					break;
				case ButtonAlign.Center:
					writer.Write("center");
					break;
				case ButtonAlign.Right:
					writer.Write("right");
					break;
				// Any alignment other than Left or Center renders right, the same as having no
				// tools at all.
				default:
					writer.Write("right");
					break;
				}
			}
			else
			{
				writer.Write("right");
			}

			writer.Write("\">");

			if (((Text!=null && Text.Length>0)||hasTools))
			{
				writer.Write(@"
	<table border=""0"" cellspacing=""0"" cellpadding=""0"">
	<tr>");

				if (Text!=null && Text.Length>0)
				{
					PnameIdRendered=pageLayoutFound;

					// The product name is clickable only when enabled. The action is written only
					// with both rights and visibility granted; otherwise the onclick attribute
					// stays empty.
					if (Enabled)
					{
						writer.Write(@"
	<td><img alt="""" src=""");
						writer.Write(Internal_CommonImagePath);
						writer.Write(@"s.gif"" width=""10px"" height=""1px"" border=""0""/></td>
	<td onclick=""");

						if (GetRightsGranted && GetVisibilityGranted)
							RenderAction(writer);

						writer.Write(@"""
		class=""GTopNavBar_ProdName""");

						if  (PnameIdRendered)
							RenderUtils.RenderId(writer,"kProdName");

						writer.Write(" align=\"right\" nowrap>");
						RenderText(writer);
						writer.Write("</td>\r\n");
					}
					else
					{
						writer.Write(@"
	<td><img alt="""" src=""");
						writer.Write(Internal_CommonImagePath);
						writer.Write(@"s.gif"" width=""10px"" height=""1px"" border=""0""/></td>
	<td class=""GTopNavBar_ProdName  StyledLabelDisabled""");

						if  (PnameIdRendered)
							RenderUtils.RenderId(writer,"kProdName");

						writer.Write(" align=\"right\" nowrap>");
						RenderText(writer);
						writer.Write( @"</td>
");
					}
				}

				if (hasTools)
				{
					// The toolbar cell gets its id only when the tools Type is Auto.
					PnameIdRendered=pageLayoutFound && ((GTopNavBar_Tools) Controls[indexTools]).Type == ToolsDisplayType.Auto;
					
					writer.Write(@"
	<td><img alt="""" src=""");
					writer.Write(Internal_CommonImagePath);
					writer.Write(@"s.gif"" width=""10px"" height=""1px"" border=""0""/></td>
	<td");
					if  (PnameIdRendered)
						RenderUtils.RenderId(writer,"kToolBar");

					writer.Write(" align=\"right\" nowrap>");
					Controls[indexTools].RenderControl(writer);

					writer.Write("</td>\r\n");
				}
				writer.Write(@"
	</tr>
	</table>");
			}
			else
			{
				// With neither text nor tools, the stretching cell still holds a non-breaking
				// space.
				writer.Write("&nbsp;");
			}
			writer.Write(@"
	</td>");
		}
		//-----------------------------------------------------------------------------------------------------------
		private void RenderNavBar(HtmlTextWriter writer)
		{
			// Without buttons or a home link, a single table with a narrower 7px left cap and the
			// NoButs class is used instead.
			if (hasButtons || HomeLink)
			{
				writer.Write(@"
<table width=""100%"" border=""0"" cellspacing=""0"" cellpadding=""0"">
<tr>
	<td class=""GTopNavBar_CapL""><img alt="""" src=""");
				writer.Write(Internal_CommonImagePath);
				writer.Write(@"s.gif"" width=""10px"" height=""30px"" border=""0""/></td>
	<td>

	<table border=""0"" cellspacing=""0"" cellpadding=""0"">
	<tr>");
				if (HomeLink)
					RenderHomeLink(writer);
				RenderButtonChildren(writer);

				writer.Write(@"
	</tr>
	</table>
	</td>
");
				RenderProductNameOrTools(writer);
				writer.Write(@"
	<td class=""GTopNavBar_CapR""><img alt="""" src=""");
				writer.Write(Internal_CommonImagePath);
				writer.Write(@"s.gif"" width=""10px"" height=""30px"" border=""0""/></td>
</tr>
</table>
");
			}
			else
			{
				writer.Write(@"
<table class=""GTopNavBarEn"" width=""100%"" border=""0"" cellspacing=""0"" cellpadding=""0"">
<tr>
	<td class=""GTopNavBar_CapL_NoButs""><img alt="""" src=""");
				writer.Write(Internal_CommonImagePath);
				writer.Write(@"s.gif"" width=""7px"" height=""30px"" border=""0""/></td>
");
				RenderProductNameOrTools(writer);
				writer.Write(@"
	<td class=""GTopNavBar_CapR""><img alt="""" src=""");
				writer.Write(Internal_CommonImagePath);
				writer.Write(@"s.gif"" width=""10px"" height=""30px"" border=""0""/></td>
</tr>
</table>
");
			}

			// State scripts are registered after the HTML so they refer to elements already
			// written.
			RenderButtonDisplayStatements(writer);
			RenderMenusSubmenusAndDisplayStatements(writer,AjaxChecks.IsInUpdatePanelOrAsyncPostBack(this));

		}
		//-----------------------------------------------------------------------------------------------------------
	}
}
