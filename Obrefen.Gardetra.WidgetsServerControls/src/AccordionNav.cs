using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text;
using System.ComponentModel;
using System.Collections.Generic;
using Unit=System.Web.UI.WebControls.Unit;
using System.Drawing;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// Container for AccordionNav_Item children. The selected item's ClientID is carried between
	/// posts in a hidden input child.
	/// </summary>
	[
	DefaultProperty("Text"),
	ToolboxData("<{0}:AccordionNav runat=server></{0}:AccordionNav>"),
	ParseChildren(false),
	ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.AccordionNav.bmp")
	]
	public class AccordionNav : WidgetWithSkin , IWidgetBottomSpacer , IWidgetDeselectAllByJavaScript , IWidgetHideByJavaScript, IWidgetVisibilityAware, IWidgetReportItemSwitch
	{
		
		protected bool useHiddenFormValue = true;
		
		private string idSelectedLater = "";
		private string idSelectedInHtml = "";
		
		private HtmlInputHidden _selectedItemTextBox;
		
		private bool? _RightsGranted = null;
		private bool? _VisibilityGranted = null;
		
		private bool addChildenPending = true;
		
		/// <summary>
		/// Looks for a direct child by ClientID or ID, then tries FindControl. If both fail,
		/// everything up to and including the first underscore is dropped and the search repeats.
		/// For example, "a_b_c" is tried as "b_c" and then as "c". The recursion stops once no
		/// underscore is left.
		/// </summary>
		private Control FindItem(string id)
		{
			Control c = null;
			if(id!=null && id.Length>0 && HasControls())
			{
				for(int n = 0;n<Controls.Count;++n)
				{
					if(Controls[n].ClientID == id || Controls[n].ID == id)
					{
						c=Controls[n];
						break;
					}
				}
			}
			if(c==null && id!=null) c=FindControl(id);
			if(c==null && id!=null && id.IndexOf("_")!=-1)
			{
				return FindItem(id.Substring(id.IndexOf("_")+1));
			}
			else
				return c;
		}
		
		
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue("")]
		[Description("ID of the Selected Item.")]
		public virtual string SelectedItemId 
		{ 
			// Sources in order of priority: a value already resolved in this request, then the
			// hidden field, then the raw posted form value, then an id set in markup, then a child
			// marked selected in markup. The first non-empty one is cached in idSelectedLater.
			get 
			{
				EnsureChildControls();
				if(idSelectedLater!=null && idSelectedLater.Length>0)
				{
					// no change
				}
				else if(_selectedItemTextBox.Value!=null && _selectedItemTextBox.Value.Length>0)
				{
					idSelectedLater=_selectedItemTextBox.Value;
				}
				else
				{
					string teststring = DesignerUtils.CurrentRequestFormGet(_selectedItemTextBox.Name);
					if(teststring!=null && teststring.Length>0) 
						idSelectedLater=teststring;
					else if(idSelectedInHtml!="") 
						idSelectedLater=idSelectedInHtml;
					else if(idSelectedInHtmlByChild!="") 
						idSelectedLater=idSelectedInHtmlByChild;
				}
				return idSelectedLater;
			}
			set 
			{
				// Without a Page the control is still being built from markup, so the id is only
				// stored here and resolved at render.
				if(Page==null) 
				{
					idSelectedInHtml=value;
				}
				else
				{
					EnsureChildControls();
					// search and assign
					Control c=FindItem(value);
					
					// A non-empty id that matches no child throws. An empty or null id clears the
					// selection.
					if (c==null)
					{
						if(value!=null && value.Length>0)
							throw new System.ApplicationException("AccordionNav (" + ClientID + ") the SelectedItemId attribute must be passed the id of an existing AccordionNav_Item control. Currently passed: " + value);
						else
							idSelectedLater = value;
					}
					else
					{
						if(!(c is AccordionNav_Item)) throw new System.ApplicationException("AccordionNav (" + ClientID + ") the SelectedItemId attribute must be passed the id of a AccordionNav_Item control. Currently has " + c.GetType() + " (" + c.ClientID + ").");
						// The child's ClientID is stored rather than the id passed in, so each
						// item's Selected getter can compare against its own ClientID.
						idSelectedLater = c.ClientID;
					}
					// Copying the id into the hidden field makes the selection post back with the
					// form.
					_selectedItemTextBox.Value = idSelectedLater;
				}
			}
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal virtual string Internal_SelectedItemID 
		{ 
			// Client id of the hidden field that browser script reads and writes. Empty if the
			// field does not exist.
			get 
			{
				EnsureChildControls();
				if(_selectedItemTextBox==null) return "";
				return _selectedItemTextBox.ClientID;
			}
		}

		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue("")]
		[Description("Width of the Control.")]
		public virtual Unit Width {
			// Units are kept in ViewState as strings and parsed back, e.g. "120px".
			get {
				object unit = ViewState["Width"];
				return unit == null ? Unit.Empty : new Unit((string)unit);
			}
			set {
				ViewState["Width"] = value.ToString();
			}
		}

		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue("10px")]
		[Description("Space at bottom of Widget. (Default 10px)")]
		public virtual Unit BottomSpacer {
			// An explicit value wins, then the cached application setting. The setting is read
			// once per instance. A non-numeric setting makes Convert.ToInt32 throw, and a negative
			// one is ignored. A setting of "15" gives 15 pixels.
			get {
				object unit = ViewState["BottomSpacer"];
				if(unit != null) return new Unit((string)unit);
				else if (gotBottomSpacer) return varBottomSpacer;
				else
				{
					string s=System.Configuration.ConfigurationManager.AppSettings["Obrefen.Gardetra.WidgetsServerControls.BottomSpacer"];
					if(s!=null && s.Length!=0)
					{
						int n = Convert.ToInt32(s);
						if(n>=0) varBottomSpacer=new Unit(n);
					}
					gotBottomSpacer=true;
					return varBottomSpacer;
				}
			}
			set {
				ViewState["BottomSpacer"] = value.ToString();
			}
		}
		
		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue(false)]
		[Description("Whether Border is enabled. Default is False.")]
		public virtual bool BorderEnabled
		{
			get
			{
				object b = ViewState["BorderEnabled"];
				return (b != null && (bool) b);
			}
			set
			{
				ViewState["BorderEnabled"] = value;
			}
		}
		
		
		
		
		
		
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue("")]
		[Description("The rights string passed to the rightsGranted function on the Page.")]
		public string RightsString
		{
			get 
			{
				string rights = (string) ViewState["RightsString"];
				return (rights == null) ? String.Empty : rights;
			}
			set
			{
				ViewState["RightsString"] = value;
			}
		}

		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue(RightsBehaviorType.Disable)]
		[Description("The method of disabling the control when rights are not granted. {Disable, Remove, Hide, Ask}")]
		public RightsBehaviorType RightsBehavior
		{
			get {
				object rightsBehavior = ViewState["RightsBehavior"];
				return (rightsBehavior==null) ? RightsBehaviorType.Disable : (RightsBehaviorType) rightsBehavior;
			}
			set {
				ViewState["RightsBehavior"] = value;
			}
		}


		public bool RightsOverrideSkip
		{
			get {
				object b = ViewState["RightsOverrideSkip"];
				return (b!=null && (bool) b);
			}
			set {
				ViewState["RightsOverrideSkip"]=value;
			}
		}

		
		
		
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue("")]
		[Description("The visibility string passed to the visibilityGranted function on the Page.")]
		public string VisibilityString
		{
			get 
			{
				string visibility = (string) ViewState["VisibilityString"];
				return (visibility == null) ? String.Empty : visibility;
			}
			set
			{
				ViewState["VisibilityString"] = value;
			}
		}

		
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue(VisibilityBehaviorType.Remove)]
		[Description("The method of hiding the control when visibility is not granted. {Remove, Hide}")]
		public VisibilityBehaviorType VisibilityBehavior
		{
			get {
				object visibilityBehavior = ViewState["VisibilityBehavior"];
				return (visibilityBehavior==null) ? VisibilityBehaviorType.Remove : (VisibilityBehaviorType) visibilityBehavior;
			}
			set {
				ViewState["VisibilityBehavior"] = value;
			}
		}

		public bool VisibilityOverrideSkip
		{
			get {
				object b = ViewState["VisibilityOverrideSkip"];
				return (b!=null && (bool) b);
			}
			set {
				ViewState["VisibilityOverrideSkip"]=value;
			}
		}
		
		
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Are rights Granted {True, False}")]
		internal virtual bool GetRightsGranted 
		{ 
			get 
			{
				// No rights string means access is granted without asking the page, and nothing is
				// cached.
				if(RightsString==null || RightsString.Length==0 ) 
				{
					return true;
				}
				
				if(_RightsGranted!=null) return (bool) _RightsGranted;
				// Cached for the rest of this request. It stays true when the page does not
				// implement IRightsInfo.
				_RightsGranted=true;
				IRightsInfo rightsCheckPage=Page as IRightsInfo;
				if(rightsCheckPage!=null)
				{
					// Reading the override may change RightsString, so it is tested again before
					// the page is asked.
					if(!RightsOverrideSkip) ReadRightsOverride();
					if(RightsString==null || RightsString.Length==0 ) 
						_RightsGranted=true;
					else
						_RightsGranted=rightsCheckPage.rightsGranted(RightsString,this);
				}
				return (bool) _RightsGranted;
			}
		}
		
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Is visibility Granted {True, False}")]
		internal virtual bool GetVisibilityGranted 
		{ 
			get 
			{
				if(VisibilityString==null || VisibilityString.Length==0 ) 
				{
					return true;
				}
				
				if(_VisibilityGranted!=null) return (bool) _VisibilityGranted;
				// Cached for the rest of this request. It stays true when the page does not
				// implement IVisibilityInfo.
				_VisibilityGranted=true;
				IVisibilityInfo visibilityCheckPage=Page as IVisibilityInfo;
				if(visibilityCheckPage!=null)
				{
					if(!VisibilityOverrideSkip) ReadVisibilityOverride();
					if(VisibilityString==null || VisibilityString.Length==0 ) 
						_VisibilityGranted=true;
					else
						_VisibilityGranted=visibilityCheckPage.visibilityGranted(VisibilityString,this);
				}
				return (bool) _VisibilityGranted;
			}
		}
		
		
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue(false)]
		[Description("Hidden or Shown on Page. {false, true}.")]
		public virtual bool Hidden
		{
			// Denied rights always hide the widget. Denied visibility hides it only when
			// VisibilityBehavior is Hide. Either one overrides a stored Hidden of false.
			get
			{
				bool state=true;
				if(RightsString!=null && RightsString.Length>0) state = GetRightsGranted;
				bool state2=true;
				if(VisibilityString!=null && VisibilityString.Length>0 && VisibilityBehavior==VisibilityBehaviorType.Hide) state2=GetVisibilityGranted;
				
				object b = ViewState["Hidden"];
				return (!state || state2==false ||(b != null && (bool) b));
			}
			set
			{
				ViewState["Hidden"] = value;
				// After init, this server-side value must not be overwritten by a value posted
				// from the browser.
				if(!beforeInit) useHiddenFormValue=false;
			}
		}

		
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue("")]
		[Description("On Item change the function is called with 4 arguments (item id, widget id, widget type, source window)")]
		public virtual string JavaScriptFunctionNameCalledOnItemChange 
		{
			get 
			{
				string name = (string) ViewState["JavaScriptFunctionNameCalledOnItemChange"];
				return (name == null) ? String.Empty : name;
			}
			set 
			{
				ViewState["JavaScriptFunctionNameCalledOnItemChange"] = value;
			}
		}
		
		
		
			
		/// <summary>
		/// The JavaScript_ helpers return an empty string for an invisible widget, so their results
		/// can be concatenated into handlers without targeting elements that were never rendered.
		/// </summary>
		public virtual string JavaScript_deselectAll() 
		{
			if(Visible)
			{
				EnsureChildControls();
				return "AccordionNav.DeselectAll('" + ClientID + "','" + Internal_SelectedItemID + "');";
			}
			else return string.Empty;
		}

		public virtual string JavaScript_getSelectedItem() 
		{
			if(Visible)
			{
				EnsureChildControls();
				return "AccordionNav.GetSelected('" + ClientID + "','" + Internal_SelectedItemID + "')";
			}
			else return string.Empty;
		}

		public virtual string JavaScript_setHide() 
		{
			if(Visible) return "KNoDisplay('" + ClientID + "');";
			return string.Empty;
		}

		public virtual string JavaScript_setShow() 
		{
			if(Visible) return "KDisplay('" + ClientID + "');";
			return string.Empty;
		}
		
		
		/// <summary>
		/// Only a visible AccordionNav_Item child yields a script. Any other id gives an empty
		/// string.
		/// </summary>
		public virtual string JavaScript_clickItemById(string id) 
		{
			if(Visible)
			{
				Control childByID = FindItem(id);
				if(childByID!=null && childByID.Visible && childByID is AccordionNav_Item)
				{
					return ((AccordionNav_Item)childByID).JavaScript_doClick();
				}
				else return string.Empty;
			}
			else return string.Empty;
		}

		public virtual string JavaScript_selectItemById(string id) 
		{
			if(Visible)
			{
				Control childByID = FindItem(id);
				if(childByID!=null && childByID.Visible && childByID is AccordionNav_Item)
				{
					return ((AccordionNav_Item)childByID).JavaScript_setSelected();
				}
				else return string.Empty;
			}
			else return string.Empty;
		}


		private void AddChildren()
		{
			// The flag keeps the hidden field from being added twice. If Controls.Add throws, the
			// add is retried on the next call.
			if(this.addChildenPending)
			{
				try
				{
					Controls.Add(_selectedItemTextBox);
					this.addChildenPending=false;
				}
				catch
				{
					this.addChildenPending=true;
				}
			}
		}
		
		protected override void CreateChildControls() 
		{
			base.CreateChildControls();
			_selectedItemTextBox=new HtmlInputHidden();
			// The field's ID is derived from the widget's ClientID, so each widget gets its own
			// form field.
			_selectedItemTextBox.ID = ClientID + "_selItem";
			AddChildren();
		}
		
		
		protected override void Render (HtmlTextWriter expandedwriter) 
		{
			if(!Visible) return;
			
			CustomCompressionWriter writerWrapper = expandedwriter is CustomCompressionWriter ? (CustomCompressionWriter) expandedwriter : new CustomCompressionWriter(expandedwriter);
			HtmlTextWriter writer = writerWrapper;
				
			// Must run before SelectedItemId is read, because it records the child marked selected
			// in markup that the getter falls back on.
			CheckParentsAndChildren();
			EnsureChildControls();
			// The hidden field has to be in Controls before RenderChildren writes the table
			// content.
			AddChildren();
			// Reading and then writing back resolves a pending id into the item's ClientID and
			// refreshes the hidden field. An id that names no item is dropped.
			string s=SelectedItemId;
			if(!(FindItem(s) is AccordionNav_Item)) s="";
			SelectedItemId=s;

			if(HtmlComments)
			{
				writer.Write("\r\n\r\n<!-- AccordionNav Start :  ");
				writer.Write(ClientID);
				writer.Write("\r\n\t ================== -->");
			}
			RenderAccordionNav(writer);
			RenderDisplayStatements(writer);
			RenderFunctionUsedOnItemChange(writer);
			RenderBottomSpacer(writer);
			if(HtmlComments)
			{
				writer.Write("\r\n<!-- AccordionNav End :\t");
				writer.Write(ClientID);
				writer.Write("\r\n\t ================ -->\r\n");
			}
		}
		
		
		private int firstItemIndex=0;
		private int lastItemIndex=0;
		
		private string idSelectedInHtmlByChild="";
		
		private void CheckParentsAndChildren()
		{
			if(HasControls())
			{
				for(int n = 0,to=Controls.Count;n<to;++n)
				{
					if(Controls[n].ClientID != null)
					{
						// Only items, the hidden field and literal markup text are allowed as
						// children. Anything else throws.
						if(!(Controls[n] is AccordionNav_Item) && !(Controls[n] is HtmlInputHidden) && !(Controls[n] is LiteralControl))
							throw new System.ApplicationException("AccordionNav (" + ClientID + ") must have AccordionNav_Item as child. Currently has " + Controls[n].GetType() + " (" + Controls[n].ClientID + ").");
						
						if(Controls[n] is AccordionNav_Item && Controls[n].Visible)
						{
							if(firstItemIndex==0) firstItemIndex=n;
							lastItemIndex=n;
							// If several items are marked selected in markup, the last visible one
							// wins.
							if(((AccordionNav_Item)Controls[n]).Internal_SelectedInHtml) idSelectedInHtmlByChild=Controls[n].ClientID;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Each wrapper tests typeof before calling, so a function name missing on the page is
		/// skipped in the browser instead of raising an error. The script is registered only when
		/// at least one name is set.
		/// </summary>
		private void RenderFunctionUsedOnItemChange(HtmlTextWriter writer)
		{
			StringBuilder jfunc=new StringBuilder();
			if(JavaScriptFunctionNameCalledOnItemChange.Length > 0) 
			{
				jfunc.Append ("\r\n\tfunction OnItemSelect_");
				jfunc.Append(ClientID);
				jfunc.Append ("(item,control){ if (typeof ");
				jfunc.Append (JavaScriptFunctionNameCalledOnItemChange);
				jfunc.Append ("=='function') ");
				jfunc.Append (JavaScriptFunctionNameCalledOnItemChange);
				jfunc.Append ("(item,control,'AccordionNav',self);}");
			}
			
			if(Internal_GlobalJavaScriptFunctionNameCalledOnItemChange.Length > 0)
			{
				jfunc.Append ("\r\n\tfunction gOnItemSelect_");
				jfunc.Append(ClientID);
				jfunc.Append ("(item,control){ if (typeof ");
				jfunc.Append (Internal_GlobalJavaScriptFunctionNameCalledOnItemChange);
				jfunc.Append ("=='function') ");
				jfunc.Append (Internal_GlobalJavaScriptFunctionNameCalledOnItemChange);
				jfunc.Append ("(item,control,'AccordionNav',self);}");	
			}
			
			if(Internal_GlobalJavaScriptFunctionNameCalledOnSubItemChange.Length > 0)
			{
				jfunc.Append ("\r\n\tfunction gOnItemSelect_sub_");
				jfunc.Append(ClientID);
				jfunc.Append ("(){ if (typeof ");
				jfunc.Append (Internal_GlobalJavaScriptFunctionNameCalledOnSubItemChange);
				jfunc.Append ("=='function') ");
				jfunc.Append (Internal_GlobalJavaScriptFunctionNameCalledOnSubItemChange);
				jfunc.Append ("('','','AccordionNav',self);}");	
			}
			
			if(JavaScriptFunctionNameCalledOnItemChange.Length>0 || Internal_GlobalJavaScriptFunctionNameCalledOnItemChange.Length>0 ||Internal_GlobalJavaScriptFunctionNameCalledOnSubItemChange.Length>0)
			{
				ScriptRegistration.RegisterStartupScript(this, ClientID + "_1", jfunc.ToString());
			}
		}
		
		private void RenderBottomSpacer(HtmlTextWriter writer) 
		{
			if(!BottomSpacer.IsEmpty)
			{
				if(HtmlComments)
				{
					writer.Write("\r\n<!-- Bottom Spacer -->");
				}
				// A 1px wide image whose height equals the spacer. For example, a BottomSpacer of
				// 10px gives a 10px gap below the table.
				writer.Write("\r\n<div><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"1px\" height=\"");
				writer.Write(BottomSpacer);
				writer.Write("\"/></div>\r\n");
			}
			else
			{
				if(HtmlComments)
				{
					writer.Write("\r\n<!-- No Bottom Spacer -->\r\n");
				}
			}
		}
		
		private void RenderHidden(HtmlTextWriter writer)
		{
			if(Hidden)
			{
				writer.Write(" style=\"display:none;\"");
			}
		}

		private void RenderDisplayStatements(HtmlTextWriter writer) 
		{
			if(HtmlComments) writer.Write("\r\n<!-- Display State -->\r\n<!-- ============= -->");
			StringBuilder js=new StringBuilder();
			if(HasControls())
			{
				for(int n = 0,to=Controls.Count;n<to;++n)
				{
					if(Controls[n] is AccordionNav_Item && Controls[n].Visible)
					{
						// A disabled item is never also marked selected. Hiding is applied
						// independently of both.
						if(!((AccordionNav_Item)Controls[n]).Enabled)
						{
							js.Append("\r\n\tAccordionNav.Act('");
							js.Append(ClientID);
							js.Append("','");
							js.Append(Controls[n].ClientID);
							js.Append("',null,'disable');");
						}
						else if(((AccordionNav_Item)Controls[n]).Selected)
						{
							js.Append("\r\n\tAccordionNav.Act('");
							js.Append(ClientID);
							js.Append("','");
							js.Append(Controls[n].ClientID);
							js.Append("','");
							js.Append(Internal_SelectedItemID);
							js.Append("','selected');");
						}
						if(((AccordionNav_Item)Controls[n]).Hidden)
						{
							js.Append("\r\n\tAccordionNav.Act('");
							js.Append(ClientID);
							js.Append("','");
							js.Append(Controls[n].ClientID);
							js.Append("',null,'hide');");
						}
					}
				}
			}
			
			// Registered under its own key, separate from the "_1" handler script, even when the
			// builder is empty.
			ScriptRegistration.RegisterStartupScript(this,ClientID + "_2",js.ToString());
		}

		private void RenderWidth(HtmlTextWriter writer) 
		{
			if(!Width.IsEmpty) 
			{
				writer.Write(" width=\"");
				writer.Write(Width);
				writer.Write("\"");
			}
		}
		private void RenderAccordionNav(HtmlTextWriter writer) 
		{
			writer.Write("\r\n\t<table");
			RenderUtils.RenderId(writer, this);
			writer.Write(BorderEnabled?" class=\"AccordionNav\"":" class=\"AccordionNav_NoBorder\"");
			writer.Write(" cellpadding=\"0\" cellspacing=\"0\"");
			RenderWidth(writer);
			RenderHidden(writer);
			writer.Write(">\r\n");
			// Items render as table rows, and the hidden field is written inside the table with
			// them.
			RenderChildren(writer);
			writer.Write("\r\n\t</table>\r\n");
		}
		
		
	}
}
