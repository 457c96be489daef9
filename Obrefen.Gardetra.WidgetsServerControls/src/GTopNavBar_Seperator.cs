namespace Obrefen.Gardetra.WidgetsServerControls {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// Separator row for a GTopNavBar_Menu or GTopNavBar_SubMenu. Its cell count depends on the
	/// parent type and on whether that parent shows icons.
	/// </summary>
	[DefaultProperty("ID"),ToolboxData("<{0}:GTopNavBar_Seperator runat=server></{0}:GTopNavBar_Seperator>"),ParseChildren(false),
	ToolboxBitmap(typeof(IconFinder),"Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.GTopNavBar_Seperator.bmp")]
	public class GTopNavBar_Seperator : WidgetWithSkin, IWidgetHideByJavaScript, IWidgetVisibilityAware {

		#region Variables and Contructors

		/// <summary>
		/// Per-instance caches of the page's answers; null means the page has not been asked yet.
		/// </summary>
		private bool? _RightsGranted=null;
		private bool? _VisibilityGranted=null;

		protected bool useHiddenFormValue=true;

		public GTopNavBar_Seperator() : base() {}

		#endregion Variables and Contructors

		#region Properties

		[Bindable(true),Category("Behavior"),DefaultValue(""),Description("The rights string passed to the rightsGranted function on the Page.")]
		public string RightsString {
			get {String RightsString=(String)ViewState["RightsString"]; return (RightsString==null ? String.Empty : RightsString);}
			set {ViewState["RightsString"]=value;}
		}

		[Bindable(true),Category("Behavior"),DefaultValue(RightsBehaviorType.Disable),Description("The method of disabling the control when rights are not granted. {Disable, Remove, Hide, Ask}")]
		public RightsBehaviorType RightsBehavior {
			get {
				object rightsBehavior=ViewState["RightsBehavior"];
				// An unset value reads as Disable.
				return (rightsBehavior==null ? RightsBehaviorType.Disable : (RightsBehaviorType)rightsBehavior);
			}
			set {ViewState["RightsBehavior"]=value;}
		}

		public bool RightsOverrideSkip {
			get {return (ViewState["RightsOverrideSkip"]==null ? false : (bool)ViewState["RightsOverrideSkip"]);}
			set {ViewState["RightsOverrideSkip"]=value;}
		}

		[Bindable(true),Category("Behavior"),DefaultValue(""),Description("The visibility string passed to the visibilityGranted function on the Page.")]
		public string VisibilityString {
			get {String VisibilityString=(String)ViewState["VisibilityString"]; return (VisibilityString==null ? String.Empty : VisibilityString);}
			set {ViewState["VisibilityString"]=value;}
		}

		[Bindable(true),Category("Behavior"),DefaultValue(VisibilityBehaviorType.Remove),Description("The method of hiding the control when visibility is not granted. {Remove, Hide}")]
		public VisibilityBehaviorType VisibilityBehavior {
			get {
				object visibilityBehavior=ViewState["VisibilityBehavior"];
				return (visibilityBehavior==null ? VisibilityBehaviorType.Remove : (VisibilityBehaviorType)visibilityBehavior);
			}
			set {ViewState["VisibilityBehavior"]=value;}
		}

		public bool VisibilityOverrideSkip {
			get {return (ViewState["VisibilityOverrideSkip"]==null ? false : (bool)ViewState["VisibilityOverrideSkip"]);}
			set {ViewState["VisibilityOverrideSkip"]=value;}
		}

		[Bindable(true),Category("Behavior"),DefaultValue(true),Description("Are rights Granted {True, False}")]
		internal virtual bool GetRightsGranted {
			get {
				// An empty rights string is granted at once and never cached, so a string set
				// later still triggers a check.
				if(this.RightsString==null || this.RightsString.Length==0) {
					return true;
				} else if(this._RightsGranted.HasValue) {
					return this._RightsGranted.Value;
				} else {
					// Defaulting to true first means a page without IRightsInfo grants rights, and
					// a nested read during rightsGranted sees true.
					this._RightsGranted=true;
					IRightsInfo ri=Page as IRightsInfo;
					if(ri!=null) {
						// The override can change RightsString, so it is tested again before the
						// page is asked.
						if(!RightsOverrideSkip) this.ReadRightsOverride();
						if(this.RightsString==null || this.RightsString.Length==0) this._RightsGranted=true;
						else this._RightsGranted=ri.rightsGranted(this.RightsString,this);
					}
					return this._RightsGranted.Value;
				}
			}
		}

		[Bindable(true),Category("Behavior"),DefaultValue(true),Description("Is visibility Granted {True, False}")]
		internal virtual bool GetVisibilityGranted {
			get {
				// Same scheme as GetRightsGranted: an empty string grants, the first page answer
				// is cached, and a page without IVisibilityInfo grants.
				if(this.VisibilityString==null || this.VisibilityString.Length==0) {
					return true;
				} else if(this._VisibilityGranted.HasValue) {
					return this._VisibilityGranted.Value;
				} else {
					this._VisibilityGranted=true;
					IVisibilityInfo vi=Page as IVisibilityInfo;
					if(vi!=null) {
						if(!VisibilityOverrideSkip) this.ReadVisibilityOverride();
						if(this.VisibilityString==null || this.VisibilityString.Length==0) this._VisibilityGranted=true;
						else this._VisibilityGranted=vi.visibilityGranted(this.VisibilityString,this);
					}
					return this._VisibilityGranted.Value;
				}
			}
		}

		[Bindable(true),Category("Behavior"),Description("Hidden or Shown on Page. {false, true}.")]
		[DefaultValue(false)]
		public virtual bool Hidden {
			get {
				bool rightsAllowVisible=true;
				// Denied rights hide the separator whatever RightsBehavior says; denied visibility
				// hides it only when VisibilityBehavior is Hide. An explicit true in ViewState
				// hides it too.
				if(RightsString!=null && RightsString.Length>0) rightsAllowVisible=this.GetRightsGranted;
				bool visAllowVisible=true;
				if(VisibilityString!=null && VisibilityString.Length>0 && VisibilityBehavior==VisibilityBehaviorType.Hide) visAllowVisible=this.GetVisibilityGranted;
				object hidden=ViewState["Hidden"];
				return (!(rightsAllowVisible && visAllowVisible!=false) || (hidden!=null && (bool)hidden));
			}
			set {
				ViewState["Hidden"]=value;
				// Only an assignment after init turns useHiddenFormValue off.
				if(!this.beforeInit) this.useHiddenFormValue=false;
			}
		}

		#endregion Properties

		#region Changes To Client Side

		/// <summary>
		/// When not Visible no row is rendered, so an empty string is returned.
		/// </summary>
		public virtual String JavaScript_setHide() {
			if(this.Visible) {
				return "KNoDisplay('"+this.ClientID+"');";
			} else return string.Empty;
		} // JavaScript_setHide

		public virtual String JavaScript_setShow() {
			if(this.Visible) {
				return "KDisplay('"+this.ClientID+"');";
			} else return string.Empty;
		} // JavaScript_setShow

		#endregion Changes To Client Side

		#region EventHandlers & ControlCollection

		protected override ControlCollection CreateControlCollection() {
			// No child controls are allowed; adding one throws.
			return new EmptyControlCollection(this);
		}

		protected override void Render(HtmlTextWriter writer) {
			if(!Visible) return;
			CheckParentsAndChildren();
			// CheckParentsAndChildren has already required a menu or submenu parent, so the else
			// branch always gets a GTopNavBar_SubMenu.
			if(Parent is GTopNavBar_Menu)
				RenderMenuSeperator(writer);
			else
				RenderSubMenuSeperator(writer);
		} // Render

		#endregion

		#region Rendering

		private void CheckParentsAndChildren() {
			if(!(Parent is GTopNavBar_Menu) && !(Parent is GTopNavBar_SubMenu)) throw new ApplicationException("GTopNavBar_Seperator ("+this.ClientID+") must have GTopNavBar_Menu or GTopNavBar_SubMenu as parent. Currently has "+Parent.GetType()+" ("+Parent.ClientID+").");
		}

		private void RenderMenuSeperator(System.Web.UI.HtmlTextWriter writer) {
			// With icons the row has four cells: icon column, 2px spacer, then two separator
			// cells, matching an item's icon, spacer, text and trailing cells. Without icons only
			// the last two are written.
			if(((GTopNavBar_Menu)Parent).Internal_HasIcons) {
				writer.Write(@"
						<tr");
				RenderUtils.RenderId(writer,this);
				// Hidden rows are still written, with display:none, so KDisplay can show them
				// later from client script.
				if(Hidden) writer.Write(" style=\"display:none;\"");
				writer.Write(@">
							<td class=""Menus_Item_Ico_Nor""><img alt="""" src=""");
				writer.Write(Internal_CommonImagePath);
				writer.Write(@"s.gif"" width=""1px"" height=""1px"" border=""0""/></td>
							<td class=""Menus_Item_NoMnu_Nor""><img alt="""" src=""");
				writer.Write(Internal_CommonImagePath);
				writer.Write(@"s.gif"" width=""2px"" height=""1px"" border=""0""/></td>
							<td class=""Menus_Item_Sep""><img alt="""" src=""");
				writer.Write(Internal_CommonImagePath);
				writer.Write(@"s.gif"" width=""1px"" height=""1px"" border=""0""/></td>
							<td class=""Menus_Item_Sep""><img alt="""" src=""");
				writer.Write(Internal_CommonImagePath);
				writer.Write(@"s.gif"" width=""1px"" height=""1px"" border=""0""/></td>
						</tr>
");
			} else {
				writer.Write(@"
						<tr");
				RenderUtils.RenderId(writer,this);
				if(Hidden) writer.Write(" style=\"display:none;\"");
				writer.Write(@">
							<td class=""Menus_Item_Sep""><img alt="""" src=""");
				writer.Write(Internal_CommonImagePath);
				writer.Write(@"s.gif"" width=""1px"" height=""1px"" border=""0""/></td>
							<td class=""Menus_Item_Sep""><img alt="""" src=""");
				writer.Write(Internal_CommonImagePath);
				writer.Write(@"s.gif"" width=""1px"" height=""1px"" border=""0""/></td>
						</tr>
");
			}
		}

		private void RenderSubMenuSeperator(System.Web.UI.HtmlTextWriter writer) {
			// Three separator cells with icons, two without.
			if(((GTopNavBar_SubMenu)Parent).Internal_HasIcons) {
				writer.Write(@"
									<tr");
				RenderUtils.RenderId(writer,this);
				if(Hidden) writer.Write(" style=\"display:none;\"");
				writer.Write(@">
										<td class=""Menus_Item_Sep""><img alt="""" src=""");
				writer.Write(Internal_CommonImagePath);
				writer.Write(@"s.gif"" width=""1px"" height=""1px"" border=""0""/></td>
										<td class=""Menus_Item_Sep""><img alt="""" src=""");
				writer.Write(Internal_CommonImagePath);
				writer.Write(@"s.gif"" width=""1px"" height=""1px"" border=""0""/></td>
										<td class=""Menus_Item_Sep""><img alt="""" src=""");
				writer.Write(Internal_CommonImagePath);
				writer.Write(@"s.gif"" width=""1px"" height=""1px"" border=""0""/></td>
									</tr>
");
			} else {
				writer.Write(@"
									<tr");
				RenderUtils.RenderId(writer,this);
				if(Hidden) writer.Write(" style=\"display:none;\"");
				writer.Write(@">
										<td class=""Menus_Item_Sep""><img alt="""" src=""");
				writer.Write(Internal_CommonImagePath);
				writer.Write(@"s.gif"" width=""1px"" height=""1px"" border=""0""/></td>
										<td class=""Menus_Item_Sep""><img alt="""" src=""");
				writer.Write(Internal_CommonImagePath);
				writer.Write(@"s.gif"" width=""1px"" height=""1px"" border=""0""/></td>
									</tr>
");
			}
		}

		#endregion

	} // GTopNavBar_Seperator class

} // namespace Obrefen.Gardetra.WidgetsServerControls
