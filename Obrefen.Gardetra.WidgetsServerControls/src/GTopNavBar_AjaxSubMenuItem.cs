namespace Obrefen.Gardetra.WidgetsServerControls {
	using System;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.WebControls.WebParts;
	using System.Web.UI.HtmlControls;
	using System.ComponentModel;
	using System.Drawing;

	/// <summary> An AjaxMenu Item Object </summary>
	[DefaultProperty("Text"),
		ParseChildren(false),
		ToolboxData("<{0}:GTopNavBar_AjaxSubMenuItem runat=server></{0}:GTopNavBar_AjaxSubMenuItem>"),
		ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.GTopNavBar_AjaxSubMenuItem.bmp")]
	public class GTopNavBar_AjaxSubMenuItem : WidgetWithSkin_Text {
		#region Default Constructor
		/// <summary> Default Constructor.</summary> 
		public GTopNavBar_AjaxSubMenuItem() : base() { }
		/// <summary> Constructor with Text.</summary> 
		public GTopNavBar_AjaxSubMenuItem(string text) {
			Text = text;
		}
		#endregion
		#region FontWeight Property
		/// <summary> Weight of fonts {Bold, Regular} Default is Bold. </summary> 
		[Bindable(true),
			Category("Appearance"),
			DefaultValue(FontWeightType.Bold),
			Description("Weight of fonts {Bold, Regular} Default is Bold.")]
		public virtual FontWeightType FontWeight {
			get {
				object value = ViewState["FontWeightType"];
				return (value == null) ? FontWeightType.Bold : (FontWeightType)value;
			}
			set {
				ViewState["FontWeightType"] = value;
			}
		}
		#endregion
		#region Value Property
		/// <summary> Value of the Item. Return the Text if this is not set. </summary> 
		[Bindable(true),
			Category("Behavior"),
			DefaultValue(""),
			Description("Value of the Item. Return the Text if this is not set.")]
		public virtual string Value {
			get {
				string value = (string)ViewState["Value"];
				// A stored empty string is returned as it is; only an unset value falls back to
				// Text.
				return (value == null) ? Text : value;
			}
			set {
				ViewState["Value"] = value;
			}
		}
		#endregion
		#region Selected Property
		/// <summary> Selected or Not. {true, false}. Ignored when disabled. </summary> 
		[Bindable(true),
			Category("Behavior"),
			DefaultValue(false),
			Description("Selected or Not. {true, false}. Ignored when disabled.")]
		public virtual bool Selected {
			get {
				object value = ViewState["Selected"];
				return (value != null) && (bool)value;
			}
			set {
				ViewState["Selected"] = value;
			}
		}
		#endregion
		#region Enabled Property
		/// <summary> SubMenu Enabled or Disabled. {true, false} Searchable when disabled (only submenu items, not main button)</summary> 
		protected bool useEnabledFormValue = true;
		[Bindable(true),
			Category("Behavior"),
			DefaultValue(true),
			Description("Enabled or Disabled. {true, false}")]
		public virtual bool Enabled {
			get {
				object value = ViewState["Enabled"];
				return (value == null) || (bool)value;
			}
			set {
				ViewState["Enabled"] = value;
				// Once set after init, the posted "_enabled" form value no longer overrides this
				// setting.
				if(!beforeInit) useEnabledFormValue = false;
			}
		}
		#endregion
		#region SearchEnabled Property
		/// <summary> SubMenu Enabled or Not Searchable when disabled. {true, false}</summary> 
		[Bindable(true),
			Category("Behavior"),
			DefaultValue(true),
			Description("Search Enabled or Not. {true, false}. Not Key Searchable when disabled.")]
		public virtual bool SearchEnabled {
			get {
				object value = ViewState["SearchEnabled"];
				return (value == null) || (bool)value;
			}
			set {
				ViewState["SearchEnabled"] = value;
			}
		}
		#endregion
		#region CreateControlCollection - no child controls.
		/// <summary> Create an empty collection; this item holds no child controls. </summary>
		protected override ControlCollection CreateControlCollection() {
			// Adding a child to this item throws, since the collection is always empty.
			return new EmptyControlCollection(this);
		}
		#endregion
		#region Render
		/// <summary> Render out the main part of this widget. </summary>
		/// <param name="writer">The writer on which to render.</param>
		protected override void Render(HtmlTextWriter writer) {
			if( !Visible ) return;
				// The parent type is checked before any output, so a misplaced item throws instead
				// of writing a table row outside its menu's table.
				CheckParentsAndChildren(); // Make sure there is no errors
				RenderSubMenuItem(writer);
			}
		#endregion
		#region CheckParentsAndChildren
		/// <summary> Loop and check for parent and children. Throw Error if parent is not correct type. </summary>
		private void CheckParentsAndChildren() {
			// The StyledButton item is checked against its own menu type, so this one render path
			// serves both kinds of item.
			if (this is StyledButton_AjaxSubMenuItem) {
				if (!(Parent is StyledButton_AjaxSubMenu)) {
					throw new ApplicationException("StyledButton_AjaxSubMenuItem (" + this.ClientID + ") must have StyledButton_AjaxSubMenu as parent. Curentlly has " + Parent.GetType() + " (" + Parent.ClientID + ").");
				}
			} else {
				if (!(Parent is GTopNavBar_AjaxSubMenu)) {
					throw new ApplicationException("GTopNavBar_AjaxSubMenuItem (" + this.ClientID + ") must have GTopNavBar_AjaxSubMenu as parent. Curentlly has " + Parent.GetType() + " (" + Parent.ClientID + ").");
				}
			}
		}
		#endregion
		#region RenderSubMenuItem subroutine 
		/// <summary> Render out the output of this sub menu. </summary>
		/// <param name="writer">The writer on which to render.</param>
		private void RenderSubMenuItem(HtmlTextWriter writer) {
			writer.Write("\r\n\t\t\t<tr><td");
			RenderUtils.RenderIdentity(writer, this, true, true);
			// A disabled item gets no ItemAct handlers, and its click is stopped at the cell so it
			// never reaches the menu.
			if(!Enabled) {
				writer.Write("\r\n\t\t\t\tonclick=\"KCancelEventBubble(event)\""); 
				writer.Write("\r\n\t\t\t\toncontextmenu=\"return false;\"");
			} else {
				// Backslashes and single quotes in Value are escaped so the value stays inside the
				// script string literal (O'Neil becomes O\'Neil), and the result is attribute-encoded.
				writer.Write("\r\n\t\t\t\tonclick=\"AjaxMenus.ItemAct('"); writer.Write(Parent.ClientID); writer.Write("',this.id,'click','"); writer.Write(HttpUtility.HtmlAttributeEncode(Value.Replace("\\", "\\\\").Replace("'", "\\'"))); writer.Write("')\"");
				writer.Write("\r\n\t\t\t\tonmouseover=\"AjaxMenus.ItemAct('"); writer.Write(Parent.ClientID); writer.Write("',this.id,'over')\""); 		
				writer.Write("\r\n\t\t\t\toncontextmenu=\"return false;\"");
			}
			writer.Write(" nowrap");
			// The state classes add up in one attribute; for example, a bold, selected, disabled
			// item gets "Menus_Item_BTxt_Nor Menus_ItemSelected Menus_ItemDisabled".
			if (FontWeight == FontWeightType.Bold) writer.Write(" class=\"Menus_Item_BTxt_Nor"); 
			else writer.Write(" class=\"Menus_Item_Txt_Nor");
			if (Selected) writer.Write(" Menus_ItemSelected");
			if (!Enabled) writer.Write(" Menus_ItemDisabled");
			if (!SearchEnabled) writer.Write(" Menus_ItemSearchDisabled");
			writer.Write("\"");
			// This cast needs the parent to be a GTopNavBar_AjaxMenu; any other parent throws
			// InvalidCastException here.
			if (((GTopNavBar_AjaxMenu)Parent).SetToolTipFromText) {
				writer.Write(" title=\""); RenderText(writer); writer.Write("\"");
			}
			// The text is written a second time here as the cell content, after any copy in the
			// title.
			writer.Write(">"); RenderText(writer);	writer.Write("</td></tr>");
		}
		#endregion
	}
}
