using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Security.Permissions;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.Gardetra.WidgetsServerControls {
//*****************************************************************************
// Javascript controlled alternative to Dropdown which looks like a 
// button or menu and enables values to be chosen.
//*****************************************************************************

[DefaultProperty("Text")]
[ToolboxData("<{0}:StyledDropDownList runat=server></{0}:StyledDropDownList>")]
[ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.StyledDropDownList.bmp") ]
public class StyledDropDownList : System.Web.UI.WebControls.DropDownList, IWidgetMenuOpenCloseEvent, IWidgetHideByJavaScript, IWidgetEnableByJavaScript, IPostBackEventHandler {
	//-------------------------
	// Events and EventHandlers
	//-------------------------
	[Category("Action"), Description("Fires when the index changes.")]
	public new event EventHandler SelectedIndexChanged	{ add {Events.AddHandler(EventSelectedIndexChanged, value);} remove {Events.RemoveHandler(EventSelectedIndexChanged, value);}}
	/// <summary>
	/// Key for the handler list. The events above hide the base events with new, so handlers
	/// attached through a DropDownList reference are not raised by RaisePostBackEvent.
	/// </summary>
	private static readonly object EventSelectedIndexChanged = new object();

	[Category("Action"), Description("Fires when the text changes.")]
	public new event EventHandler TextChanged			{ add {Events.AddHandler(EventTextChanged, value);}         remove {Events.RemoveHandler(EventTextChanged, value);}}
	private static readonly object EventTextChanged = new object();
	/// <summary>
	/// Validation runs first so handlers can read Page.IsValid. Both events are raised on every
	/// postback routed here, without comparing the old and new selection.
	/// </summary>
	void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)	{
		// This function is called to process the post back event.
		if (CausesValidation) this.Page.Validate(ValidationGroup);

		OnSelectedIndexChanged(System.EventArgs.Empty);
		OnTextChanged(System.EventArgs.Empty);
	}
	protected void OnSelectedIndexChanged(System.EventArgs e)	{
		// Call the event handler when the index changes.
		EventHandler SelectedIndexChandedHandler = (EventHandler) Events[EventSelectedIndexChanged];
		if (SelectedIndexChandedHandler != null) {
			SelectedIndexChandedHandler(this, e);
		}
	}
	protected void OnTextChanged(System.EventArgs e)	{
		// Call the event handler when the text changes.
		EventHandler TextChangedHandler = (EventHandler) Events[EventTextChanged];
		if (TextChangedHandler != null) {
			TextChangedHandler(this, e);
		}
	}
	/// <summary>
	/// Set by the Text, SelectedValue and SelectedIndex setters so that a selection made in code
	/// beats the posted hidden fields for the rest of the request. Nothing in this class sets it
	/// back to false.
	/// </summary>
	private bool ignoreRequestForm = false;

	#region "Underlying ASP:Widget Extended Properties"
	[Bindable(true), Category("Behavior"), DefaultValue(HrefPlaceholderType.Hash), Description("Whether to input is filtered so that illegal HTML sequences are not allowed. Default is from Web.Config.")]
	public virtual HrefPlaceholderType HrefPlaceholderOnAnchorTags	{
		get	{
			object val = ViewState["HrefPlaceholderOnAnchorTags"];
			// When unset, falls back to the WidgetWithSkin setting.
			return (val == null) ? WidgetWithSkin.Internal_HrefPlaceholderOnAnchorTags : (HrefPlaceholderType) val;
		}
		set	{ ViewState["HrefPlaceholderOnAnchorTags"] = value; }
	}

	/// <summary>
	/// Replaced with our own base property because SelectedItem is set to null on a postback
	/// even if the control is not enabled.
	/// <summary>
	[Bindable(true), Category("Behavior"), DefaultValue(""), Description("Selected Item.")]
	public override ListItem SelectedItem	{
		// Resolution order: the posted value under ClientID (matched against item Values), then
		// the posted text under ClientID + "_text" (matched against item Texts), then the first
		// item whose Selected flag is set, then Items[0]. The posted fields are skipped once a
		// setter has set ignoreRequestForm. A match from the form clears every other item's
		// Selected flag, so this getter changes state. With no items it returns null.
		get {
			if (Items == null || Items.Count == 0) {
				return null;
			} else {
				// Use the form values from the request
				string formSelectedValue = DesignerUtils.CurrentRequestFormGet(this.ClientID);
				if (formSelectedValue != null && formSelectedValue.Length>0 && !ignoreRequestForm) {
					foreach (ListItem item in Items) {
						if (item.Value == formSelectedValue) {
							foreach (ListItem itemClear in Items) itemClear.Selected = false;
							item.Selected = true;
							return item;
						}
					}
				}
				// It may also have text in the format passed back to it
				formSelectedValue = DesignerUtils.CurrentRequestFormGet(this.ClientID + "_text");
				if (formSelectedValue != null && formSelectedValue.Length>0 && !ignoreRequestForm) {
					foreach (ListItem item in Items) {
						if (item.Text == formSelectedValue) {
							foreach (ListItem itemClear in Items) itemClear.Selected = false;
							item.Selected = true;
							return item;
						}
					}
				}
				// Return the currently selected item from the OnLoad loop
				foreach (ListItem item in Items) {
					if (item.Selected) return item;
				}
				// Return the items at the first index if none are selected
				return Items[0];
			}
		}
	}
	/// <summary>
	/// Replaced with our own base property because Text is set to null on a postback
	/// even if the control is disabled. It also defaults to the first value if none have been set 
	/// or if Text is "".
	/// <summary>
	[Bindable(true), Category("Behavior"), DefaultValue(""), Description("Text Entry.")]
	public override string Text	{
		get {
			ListItem item = SelectedItem;
			if (item == null)
			{
				return string.Empty;
			}
			else
			{
				if (item.Text != null && item.Text.Length>0) return item.Text; else return string.Empty;
			}
		}
		set	{
			if (Items != null && Items.Count > 0) {
				foreach (ListItem item in Items) {
					// Every matching item is visited, so with duplicate texts the last match stays
					// selected. When nothing matches, no flag changes, ignoreRequestForm stays as
					// it was, and posted values still win.
					if (item.Text == value) {
						foreach (ListItem itemClear in Items) itemClear.Selected = false;
						item.Selected = true;
						ignoreRequestForm = true;
					}
				}
			}
		}
	}

	/// <summary>
	/// Replaced with our own base property because SelectedValue is set to null on a postback
	/// even if the control is disabled. 
	/// <summary>
	[Bindable(true), Category("Behavior"), DefaultValue(""), Description("Selected Value.")]
	public override string SelectedValue	{
		get {
			ListItem item = SelectedItem;
			if (item == null)
			{
				return string.Empty;
			}
			else
			{
				// An item with an empty Value reports its Text instead. For example, Value "" and
				// Text "Red" yields "Red".
				if (item.Value != null && item.Value.Length>0) return item.Value; else
				if (item.Text  != null && item.Text.Length >0) return item.Text;  else return string.Empty;
			}
		}
		set	{
			if (Items != null && Items.Count > 0) {
				foreach (ListItem item in Items) {
					// As with Text, the last item with a matching Value is selected, and no match
					// leaves everything unchanged.
					if (item.Value == value) {
						foreach (ListItem itemClear in Items) itemClear.Selected = false;
						item.Selected = true;
						ignoreRequestForm = true;
					}
				}
			}
		}
	}
	/// <summary>
	/// The index of the component of the dropdown list.
	/// <summary>
	[Bindable(true), Category("Behavior"), DefaultValue(""), Description("Selected Value.")]
	public override int SelectedIndex 
	{
		get 
		{
			ListItem item = SelectedItem;
			if (item == null) 
			{
				return 0;
			} 
			else 
			{
				int index = 0;
				foreach (ListItem listItem in Items) 
				{
					if (listItem == item) 
					{
						return index;
					}
					index++;
				}
				return 0;
			}
		}
		set 
		{
			// Values at or beyond Items.Count are ignored. A negative value matches no position,
			// so every item is deselected and SelectedItem falls back to Items[0].
			if ((Items != null) 
				&&(Items.Count > 0) 
				&& (value < Items.Count))
			{
				int index = 0;
				foreach (ListItem item in Items) 
				{
					if (index == value)
						item.Selected = true;
					else
						item.Selected = false;
					index++;
				}
				ignoreRequestForm = true;
			}
		}	
	}
	
	[Bindable(true), Category("Behavior"), DefaultValue(false), Description("Whether to post back on selection change. {false, true}.")]
	public override bool AutoPostBack	{
		get {
			object val = ViewState["DropDownAutoPostBack"];
			return (val == null) ? false : (bool) val;
		}
		set	{ ViewState["DropDownAutoPostBack"] = value; }
	}

	[Bindable(true), Category("Behavior"), DefaultValue(""), Description("Validation Group.")]
	public override string ValidationGroup	{
		get	{
			string s = (string) ViewState["DropDownValidationGroup"];
			return (s == null) ? "" : s;
		}
		set	{ ViewState["DropDownValidationGroup"] = value; }
	}

	[Bindable(true), Category("Behavior"), DefaultValue(true), Description("Whether clicking the Widget causes Validation of the Page. {true, false} Default True.")]
	public override bool CausesValidation	{
		get	{
			object val = ViewState["DropDownCausesValidation"];
			return (val == null) ? true : (bool) val;
		}
		set	{ ViewState["DropDownCausesValidation"] = value; }
	}

	[Bindable(true), Category("Navigation"), DefaultValue(""), Description("The PostBackUrl is the URL destination for a cross page postback.")]
	public virtual string PostBackUrl	{
		get	{
			string s = (string) ViewState["DropDownPostBackUrl"];
			return (s == null) ? string.Empty : s;
		}
		set	{ ViewState["DropDownPostBackUrl"] = value; }
	}
	
	[Bindable(true), Category("Behavior"), DefaultValue(false), Description("Do not enable or disable when the container is enabled or disabled. {true, false}. Default is False.")]
	public virtual bool ExcludeFromContainerEnableDisable	{
		get	{
			object val = ViewState["ExcludeFromContainerEnableDisable"];
			return (val == null) ? false : (bool) val;
		}
		set	{ ViewState["ExcludeFromContainerEnableDisable"] = value; }
	}

	[Bindable(true), Category("Behavior"), DefaultValue(""), Description("The rights string passed to the rightsGranted function on the Page.")]
	public string RightsString	{
		get	{
			string s = (string) ViewState["RightsString"];
			return (s == null) ? string.Empty : s;
		}
		set	{ ViewState["RightsString"] = value; }
	}
	
	[Bindable(true), Category("Behavior"), DefaultValue(RightsBehaviorType.Disable), Description("The method of disabling the control when rights are not granted. {Disable, Remove, Hide, Ask}")]
	public RightsBehaviorType RightsBehavior	{
		get	{
			object val = ViewState["RightsBehavior"];
			// When unset this returns Ask, so the effective behavior comes from the page's
			// preference through GetRightsBehavior.
			return (val == null) ? RightsBehaviorType.Ask : (RightsBehaviorType) val;
		}
		set	{ ViewState["RightsBehavior"] = value; }
	}
  public bool RightsOverrideSkip   {
    get {
      object val = ViewState["RightsOverrideSkip"];
      return (val == null) ? false : (bool)val;
    }
    set { ViewState["RightsOverrideSkip"] = value; }
  }

	[Bindable(true), Category("Behavior"), DefaultValue(""), Description("The visibility string passed to the visibilityGranted function on the Page.")]
	public string VisibilityString {
		get	{
			string s = (string) ViewState["VisibilityString"];
			return (s == null) ? string.Empty : s;
		}
		set	{ ViewState["VisibilityString"] = value; }
	}
	
	[Bindable(true), Category("Behavior"), DefaultValue(VisibilityBehaviorType.Remove), Description("The method of hiding the control when visibility is not granted. {Remove, Hide}")]
	public VisibilityBehaviorType VisibilityBehavior	{
		get	{
			object val = ViewState["VisibilityBehavior"];
			return (val == null) ? VisibilityBehaviorType.Remove : (VisibilityBehaviorType) val;
		}
		set	{ ViewState["VisibilityBehavior"] = value; }
	}
  public bool VisibilityOverrideSkip {
    get {
      object val = ViewState["VisibilityOverrideSkip"];
      return (val == null) ? false : (bool)val;
    }
    set { ViewState["VisibilityOverrideSkip"] = value; }
  }

	[Bindable(true), Category("Behavior"), DefaultValue(true), Description("Are rights Granted {True, False}")]
	internal virtual bool GetRightsGranted	{
		// An empty RightsString means granted without asking the page. A page that does not
		// implement IRightsInfo grants everything. The first answer is cached in _RightsGranted
		// and reused on later reads.
		get	{
			if (RightsString == null || RightsString.Length==0) {
				return true;
			} else {
        if (_RightsGranted != null)  {
          return (bool)_RightsGranted;
        } else {
          // Check if there is a RightsGranted funtion on the page
          _RightsGranted = true;
          IRightsInfo pageInterface = this.Page as IRightsInfo;
          if (pageInterface != null) {
            if (!RightsOverrideSkip) ReadRightsOverride();
            // ReadRightsOverride may have replaced RightsString, possibly with an empty string,
            // which then counts as granted.
            if ((RightsString == null || RightsString.Length==0)) _RightsGranted = true; else _RightsGranted = pageInterface.rightsGranted(RightsString, this);
          }
  				return (bool)_RightsGranted;
        }
			}
		}
	}
  private System.Nullable<bool> _RightsGranted = null;

	internal virtual RightsBehaviorType GetRightsBehavior	{
		get	{
      // Ask doubles as "not yet resolved". A resolved Remove, Hide or Disable is cached for the
      // life of this instance. If the page's preference itself returns Ask, Disable is used
      // instead.
      if (_GetRightsBehavior != RightsBehaviorType.Ask) return _GetRightsBehavior;

      if (RightsBehavior != RightsBehaviorType.Ask)
      {
        _GetRightsBehavior = RightsBehavior;
      }
      else
      {
        // This is the result when the page does not implement IRightsAskInfo.
        _GetRightsBehavior = RightsBehaviorType.Disable;
        IRightsAskInfo pageInterface = this.Page as IRightsAskInfo;
        if (pageInterface != null) {
          _GetRightsBehavior = WidgetWithSkin.RightsBehaviorFromPreference(pageInterface.rightsBehaviorPreference(this));
        }
      }
      return _GetRightsBehavior;
		}
	}
  private RightsBehaviorType _GetRightsBehavior = RightsBehaviorType.Ask;

	[Bindable(true), Category("Behavior"), DefaultValue(true), Description("Is visibility Granted {True, False}")]
	internal virtual bool GetVisibilityGranted	{
		// Same pattern as GetRightsGranted: an empty string or a page without IVisibilityInfo
		// means granted, and the first answer is cached.
		get	{
			if (VisibilityString == null || VisibilityString.Length==0) {
				return true;
			} else {
        if (_VisibilityGranted != null)  {
          return (bool)_VisibilityGranted;
        } else {
          // Check if there is a VisibilityGranted funtion on the page
          _VisibilityGranted = true;
          IVisibilityInfo pageInterface = this.Page as IVisibilityInfo;
          if (pageInterface != null) {
            if (!VisibilityOverrideSkip) ReadVisibilityOverride();
            if ((VisibilityString == null || VisibilityString.Length==0)) _VisibilityGranted = true; else _VisibilityGranted = pageInterface.visibilityGranted(VisibilityString, this);
          }
  				return (bool)_VisibilityGranted;
        }
			}
		}
	}
  private System.Nullable<bool> _VisibilityGranted = null;

	[Bindable(true), Category("Behavior"), DefaultValue(true), Description("Rendered on the Page {false, true}.")]
	public override bool Visible	{
		get	{
			// Remove/Hide/Disable due to Rights
			bool areRightsGranted = true;
			if (RightsString != null && RightsString.Length > 0 && GetRightsBehavior == RightsBehaviorType.Remove) areRightsGranted = GetRightsGranted;
			// Remove/Hide/Disable due to Visibility
			bool isVisibilityGranted = true;
			if (VisibilityString != null && VisibilityString.Length > 0 && VisibilityBehavior == VisibilityBehaviorType.Remove) isVisibilityGranted = GetVisibilityGranted;

			object val = ViewState["DropDownVisible"];	// Just on control's own visible property
			return base.Visible & areRightsGranted & isVisibilityGranted && (val == null ? true : (bool) val);
		}
		set	{
			ViewState["DropDownVisible"] = value; 
			base.Visible = value;
		}
	}


	[Bindable(true), Category("Behavior"), DefaultValue(true), Description("Enabled or Disabled. {true, false}. Default is True.")]
	public override bool Enabled	{
		// The stored value is ANDed with the rights result when the rights behavior resolves to
		// Disable, so setting Enabled to true cannot override denied rights. When unset, the
		// control is enabled unless rights are denied.
		get	{
			// Grey-out when disabled when Rights are not granted
			bool areRightsGranted = true;
			if (RightsString != null && RightsString.Length > 0 && GetRightsBehavior == RightsBehaviorType.Disable) areRightsGranted = GetRightsGranted;

			object val = ViewState["DropDownEnabled"];
			return ((val == null) ? areRightsGranted : (bool) val) & areRightsGranted;
		}
		set	{ 
			// Setting this after OnInit stops OnLoad from replacing the value with the posted
			// "_enabled" field.
			ViewState["DropDownEnabled"] = value;
			if (!beforeInit) useEnabledFormValue = false;
		}
	}
	
	[Bindable(true), Category("Behavior"), DefaultValue(false), Description("Hidden or Shown on Page. {false, true}.")]
	public virtual bool Hidden		{ 
		// True if rights are denied under Hide behavior, visibility is denied under Hide behavior,
		// or the control's own flag is set. Unlike Visible, the control is still rendered, with
		// display:none.
		get	{
			// Remove/Hide/Disable due to Rights
			bool areRightsGranted = true;
			if (RightsString != null && RightsString.Length > 0 && GetRightsBehavior == RightsBehaviorType.Hide) areRightsGranted = GetRightsGranted;
			// Remove/Hide/Disable due to Visibility
			bool isVisibilityGranted = true;
			if (VisibilityString != null && VisibilityString.Length > 0 && VisibilityBehavior == VisibilityBehaviorType.Hide) isVisibilityGranted = GetVisibilityGranted;

      object val = ViewState["Hidden"];	// Just on control's own Hidden property
			return (!areRightsGranted || !isVisibilityGranted || (val != null && (bool) val));
		}
		set	{ 
			ViewState["Hidden"] = value;
			if (!beforeInit) useHiddenFormValue = false;
		}
	}


	[Bindable(true), Category("Appearance"), DefaultValue("0px"), Description("Minimum Width. 0=Use Default.")]
	public override Unit Width	{
		get	{
			object val = ViewState["DropDownWidth"];
			// Stored as a string and parsed back into a Unit on each read.
			return (val == null) ? Unit.Empty : new Unit((string) val);
		}
		set	{ ViewState["DropDownWidth"] = value.ToString(); }
	}
	
	[Bindable(true), Category("Behavior"), DefaultValue(WidthEnforceType.Off), Description("Whether the Width is enforced or not. {Off, On, MaxOnly}. Default is Off.")]
	public virtual WidthEnforceType WidthEnforce	{
		get	{
			object val = ViewState["WidthEnforce"];
			// Enforcement is Off whenever Width is empty, whatever value is stored.
			return (val != null && !Width.IsEmpty) ? (WidthEnforceType) val : WidthEnforceType.Off;
		}
		set	{ ViewState["WidthEnforce"] = value; }
	}

	// Tabbing
	[Bindable(true), Category("Behavior"), DefaultValue(0), Description("Indicates the sequence of the element in the tabbing order. If this value is set to a number other than 0, then the button is also made tab selectable.")]
	public override short TabIndex	{
		get	{
			object val = ViewState["DropDownTabIndex"];
			if (val == null) return 0;
			// Values below 1 count as 0, and 0 renders no tabindex attribute.
			if ((short) val < 1) return 0;
			return (short) val;
		}
		set	{ ViewState["DropDownTabIndex"] = value; }
	}

	[Bindable(true), Category("Behavior"), DefaultValue(false), Description("Set the tooltip to be the same as the Text value. This is used when the window is narrow and the values are long. Default is True.")]
	public virtual bool SetToolTipFromText	{
		get	{
			object val = ViewState["SetToolTipFromText"];
			// When unset this returns true.
			return (val == null) ? true : (bool) val;
		}
		set	{ ViewState["SetToolTipFromText"] = value; }
	}

	[Bindable(true), Category("Behavior"), DefaultValue(false), Description("Show the tooltips on the drop down items. Default is False.")]
	public virtual bool SetToolTipOnDropDownItems	{
		get	{
			object val = ViewState["SetToolTipOnDropDownItems"];
			return (val != null) && (bool) val;
		}
		set	{ ViewState["SetToolTipOnDropDownItems"] = value; }
	}


	[Bindable(true), Category("Javascript"), DefaultValue(""), Description("JavaScript Text run after validation, before postback on any selected index change. \nThe variables 'text' and 'value' can be used in the JavaScript to read the text and the value of the item selected.")]
	public virtual string OnSelectedIndexChangedJavaScript {
		get	{
			string s = (string) ViewState["OnSelectedIndexChangedJavaScript"];
			return (s == null) ? string.Empty : s;
		}
		// Line breaks become spaces because the text is copied into generated script.
		set	{ ViewState["OnSelectedIndexChangedJavaScript"] = value.Replace("\n"," ").Replace("\r"," "); }
	}

	[Bindable(true), Category("Javascript"), DefaultValue(""), Description("JavaScript Text to run when the menu is opened.")]
	public virtual string onOpenJavaScript {
		get	{
			string s = (string) ViewState["onOpenJavaScript"];
			return (s == null) ? string.Empty : s;
		}
		set	{ ViewState["onOpenJavaScript"] = value.Replace("\n"," ").Replace("\r"," "); }
	}

	[Bindable(true), Category("Javascript"), DefaultValue(""), Description("JavaScript Text to run when the menu is closed.")]
	public virtual string onCloseJavaScript {
		get	{
			string s = (string) ViewState["onCloseJavaScript"];
			return (s == null) ? string.Empty : s;
		}
		set	{ ViewState["onCloseJavaScript"] = value.Replace("\n"," ").Replace("\r"," "); }
	}
	#endregion


	// ------------------------------
	// Properties that are not in use
	// ------------------------------
	#region "Methods overridden so that they are not used"	
	private System.Drawing.Color BackColor		{ get {NA(); return System.Drawing.Color.Empty;} set {NA();} }
	private System.Drawing.Color ForeColor		{ get {NA(); return System.Drawing.Color.Empty;} set {NA();} }
	private System.Drawing.Color BorderColor	{ get {NA(); return System.Drawing.Color.Empty;} set {NA();} }

	private BorderStyle BorderStyle				{ get {NA(); return BorderStyle.None;} set {NA();} }
	private Unit BorderWidth					{ get {NA(); return Unit.Empty;} set {NA();} }

	private Unit Height							{ get {NA(); return Unit.Empty;} set {NA();} }
	
	private FontInfo Font						{ get {NA(); return null;} set {NA();} }
	private string CssClass						{ get {NA(); return null;} set {NA();} }
	private string SkinID						{ get {NA(); return null;} set {NA();} }
	private bool   EnableTheming				{ get {NA(); return false;} set {NA();} }
	
	/// <summary>
	/// Always throws; each unsupported member in this region calls it.
	/// </summary>
	private static void NA() {throw new ApplicationException("Currently not supported for GardetraWidgets:StyledDropDownList. If this is crucial for your application, either request a new feature or use the ASP:DropDownList instead.");}

	#endregion
 
	// ------------------------------
	// Client JavaScript
	// ------------------------------
	#region "IWidgetEnableByJavaScript Implementation (plus Enabled)"
	public virtual string JavaScript_setEnabled()	{ if (Visible) return "DropDownButton.Act('" + this.ClientID + "_button',null,'enable');"; else return string.Empty; }
	/// <summary>
	/// When not Visible there is no button element, so these return an empty script.
	/// JavaScript_getEnabled returns "false" instead, so callers still get a valid expression.
	/// </summary>
	public virtual string JavaScript_setDisabled()	{ if (Visible) return "DropDownButton.Act('" + this.ClientID + "_button',null,'disable');"; else return string.Empty; }
	public virtual string JavaScript_getEnabled()	{ if (Visible) {return "KIsEnabled('" + this.ClientID + "')";} else return "false";}
	#endregion

	#region "IWidgetHideByJavaScript Implementation (plus Hidden)"
	public virtual string JavaScript_setHide()		{ if (Visible) return "DropDownButton.Act('" + this.ClientID + "_button',null,'hide');"; else return string.Empty; }
	public virtual string JavaScript_setShow()		{ if (Visible) return "DropDownButton.Act('" + this.ClientID + "_button',null,'show');"; else return string.Empty; }
	#endregion

	#region "DropDownList Extensions"
	/// <summary>
	/// Calling function to return the value or text of the selected drop down item
	/// <summary>
	public virtual string JavaScript_getSelectedValue()	{ if (Visible) return "KGetVal('" + this.ClientID + "')";      else return string.Empty; }
	/// <summary>
	/// Reads the hidden text field rather than the value field.
	/// </summary>
	public virtual string JavaScript_getSelectedText()	{ if (Visible) return "KGetVal('" + this.ClientID + "_text')"; else return string.Empty; }
	#endregion

	#region "Read Rights Override"
	protected void ReadRightsOverride() {
		if (this is IWidgetRightsAware) {
			IRightsOverrideInfo pageInterface = this.Page as IRightsOverrideInfo;
			// The page is asked only once per instance. A null reply keeps the current string,
			// while an empty reply clears it and makes the rights check pass.
			if (pageInterface != null && !_rightsOverridden) {
				string optionalRightsStringOverride = pageInterface.rightsStringOverride(this);
				if (optionalRightsStringOverride != null) {
					((IWidgetRightsAware) this).RightsString = optionalRightsStringOverride;
				}
				_rightsOverridden = true;
			}
		}
	}
	private bool _rightsOverridden = false;
	#endregion

	#region "Read Visibility Override"
	protected void ReadVisibilityOverride() {
		if (this is IWidgetVisibilityAware) {
			IVisibilityOverrideInfo pageInterface = this.Page as IVisibilityOverrideInfo;
			if (pageInterface != null && !_visibilityOverridden) {
				string optionalVisibilityStringOverride = pageInterface.visibilityStringOverride(this);
				if (optionalVisibilityStringOverride != null) {
					((IWidgetVisibilityAware) this).VisibilityString = optionalVisibilityStringOverride;
				}
				_visibilityOverridden = true;
			}
		}
	}
	private bool _visibilityOverridden = false;
	#endregion

  /// <summary>
	/// The before init value is checked in the Enabled property.
  /// <summary>
  protected bool beforeInit = true;
  /// <summary>
  /// Declarative attributes are applied before OnInit. While beforeInit is true, the Enabled and
  /// Hidden setters leave the form-value flags on, so the posted hidden fields still win in OnLoad.
  /// Once it is false, a value set in code turns the flag off and is kept. It is cleared before
  /// base.OnInit, so Init handlers already see it false.
  /// </summary>
  protected override void OnInit(System.EventArgs e) {
		beforeInit = false;
		base.OnInit(e);
	}

	#region "Read Form Values From Hidden Fields and Chach in ViewState"
	protected override void OnLoad(System.EventArgs e)
	{
		// Standard OnLoad functionality
		base.OnLoad(e);
		// Registered on every load, postbacks included.
		WidgetWithSkin.RegisterScripts(this); // Any child classes do not need to register the scripts

		// If the page has been postback, then read back from the form the hidden field values that reflect any UI changes
		if (Page.IsPostBack) {
			// Hidden property from its hidden field
			if (this != null && useHiddenFormValue) {
				// Only the literal strings "true" and "false" change ViewState. Any other non-null
				// value leaves ViewState untouched but still stops later reads. A missing field
				// (null) changes nothing.
				string s = DesignerUtils.CurrentRequestFormGet(this.ClientID + "_hidden");
				// Store this into the view state
				if (s != null) {
					if      (s == "true")  ViewState["Hidden"] = true; 
					else if (s == "false") ViewState["Hidden"] = false; 
					if (!beforeInit) useHiddenFormValue = false;
				}
			}
			// Enabled property from its hidden field
			if (this != null && useEnabledFormValue) {
				// Same rule as the hidden field above, applied to the enabled state.
				string s = DesignerUtils.CurrentRequestFormGet(this.ClientID + "_enabled");
				// Store this into the view state
				if (s != null) {
					if      (s == "true")  ViewState["DropDownEnabled"] = true; 
					else if (s == "false") ViewState["DropDownEnabled"] = false; 
					if (!beforeInit) useEnabledFormValue = false;
				}
			}			
		}
	}
	protected bool useEnabledFormValue = true;
	protected bool useHiddenFormValue = true;
	#endregion


	#region "postback reference with validation"
	/// <summary>
	/// When registering javascript the parameter may need to be fixed so it can be put into a JavaScript string 
	/// <summary>
	private void AddPostBackString(StringBuilder output) {
		
		// The client JavaScript used to postback
		if (this.Page != null) {
			// Client validation is only tried when the page has validators and CausesValidation is
			// on. Without AutoPostBack, only OnSelectedIndexChangedJavaScript is emitted and the
			// try block stays empty.
			if (this.Page.Validators.Count > 0 && CausesValidation) {
				output.Append("if (typeof(Page_ClientValidate) != 'function' ||  Page_ClientValidate('");
				if (ValidationGroup != null && ValidationGroup.Length>0) output.Append(ValidationGroup);
				output.Append("')){");
				if (OnSelectedIndexChangedJavaScript != null && OnSelectedIndexChangedJavaScript.Length>0) {
					output.Append(OnSelectedIndexChangedJavaScript);
				}
				output.Append("try {");
				if (PostBackUrl.Length>0) {
					// Any setTimeout wrapper in the generated reference is stripped so the
					// postback call runs inside the try block, where a failure reaches
					// StopPageWait.
					if (AutoPostBack) output.Append(this.Page.ClientScript.GetPostBackEventReference(new PostBackOptions(this, string.Empty, PathUtils.GetTildaPath(PostBackUrl), true, false, false, true, true, ValidationGroup)).Replace("setTimeout('","").Replace("', 0)","").Replace("\"", "'"));
				}
				else {
					if (AutoPostBack) output.Append(this.Page.ClientScript.GetPostBackEventReference(this, String.Empty)); 
				}
				output.Append("} catch(e) {StopPageWait();}");
				output.Append("}");
				output.Append(" else if (typeof(Page_ClientValidate) == 'function') {");
				output.Append("try {");
				if (PostBackUrl.Length>0) {
					if (AutoPostBack) output.Append(this.Page.ClientScript.GetPostBackEventReference(new PostBackOptions(this, string.Empty, PathUtils.GetTildaPath(PostBackUrl), true, false, false, true, true, ValidationGroup)).Replace("setTimeout('","").Replace("', 0)","").Replace("\"", "'"));
				}
				else {
					if (AutoPostBack) output.Append(this.Page.ClientScript.GetPostBackEventReference(this, String.Empty)); 
				}
				output.Append("} catch(e) {StopPageWait();}");
				output.Append("}");
			}
			else {
				if (OnSelectedIndexChangedJavaScript != null && OnSelectedIndexChangedJavaScript.Length>0) {
					output.Append(OnSelectedIndexChangedJavaScript);
				}
				output.Append("try {");
				if (PostBackUrl.Length>0) {
					if (AutoPostBack) output.Append(this.Page.ClientScript.GetPostBackEventReference(new PostBackOptions(this, string.Empty, PathUtils.GetTildaPath(PostBackUrl), true, false, false, true, true, ValidationGroup)).Replace("setTimeout('","").Replace("', 0)","").Replace("\"", "'"));
				}
				else {
					if (AutoPostBack) output.Append(this.Page.ClientScript.GetPostBackEventReference(this, String.Empty)); 
				}
				output.Append("} catch(e) {StopPageWait();}");
			}
		}
	}
	#endregion

	// ------------------------------------------
	// Other non-Client Functions and properties
	// ------------------------------------------
	#region "PageGUID"
	/// <summary>
	/// A GUID that does not change during an AJAX postback but is updated if a page refreshes.
	/// This is useful to find things that control the javascript on the server side where a page 
	/// refresh has occured. On the client side the JS variable PageGUID will also access this 
	/// value.
	/// <summary>
	[Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	internal virtual string PageGUID {
		get{
			string pageGUID = null;
			// The stored GUID is reused only during an async postback. On any other request each
			// read creates and stores a new GUID, so two reads in one full request differ.
			if (AjaxChecks.IsInAsyncPostBack(this.Page)) {
				pageGUID = (string) ViewState["PageGUID"];
			}
			if (pageGUID == null) 
			{
				pageGUID = System.Guid.NewGuid().ToString();
				ViewState["PageGUID"] = pageGUID;
			}
			return pageGUID;
		}
	}
	#endregion

	#region "Event Handlers"
	/// <summary>
	/// Apply any rights or visibility overrides before rendering
	/// <summary>
	protected override void OnPreRender(System.EventArgs e)
	{
		// The override readers guard with their own flags. If GetRightsGranted already ran them,
		// these calls do nothing more.
		base.OnPreRender(e);

		// Read any Rights or Visibility Overrides But Only Once
		ReadRightsOverride();
		ReadVisibilityOverride();
	}
	#endregion

	#region "Render the Control"
	/// <summary>
	/// Render the Control, but always cast it to an instance with the header replaced so
	/// that the TR TD HEAD META is removed.
	/// <summary>
	protected override void Render(HtmlTextWriter expandedwriter) {
		// Nothing is written when not Visible, not even the hidden inputs, so a removed control
		// posts no selection back.
		if (Visible) {
			// An existing CustomCompressionWriter is reused so the output is not wrapped twice.
			CustomCompressionWriter writer = (expandedwriter is CustomCompressionWriter) ? (CustomCompressionWriter) expandedwriter : new CustomCompressionWriter(expandedwriter);
			// Loop back the selected values
			LoopBackValues();
			// Normal Functionality
			RenderDropDownButton(writer);
			RenderMenus(writer, AjaxChecks.IsInUpdatePanelOrAsyncPostBack(this));	// Render the menu items only - inUpdatePanelOrAsyncPostBack?
			RenderHiddenInputFields(writer);
		}
	}

	/// <summary>
	/// Loop back the selected values
	/// <summary>
	private void LoopBackValues() {
		// Makes the Selected flags agree with SelectedItem, which may have come from the posted
		// fields. The button text, the highlighted menu item and the hidden inputs then all show
		// the same item.
		ListItem item = SelectedItem;
		if (item != null) {
			foreach (ListItem itemOther in Items) {
				if (item == itemOther) itemOther.Selected = true; else itemOther.Selected = false;
			}
		}
	}
	#endregion

	#region "Field Identifiers"
	private void RenderHiddenInputFields(HtmlTextWriter writer)
	{
		//<input name="29c999f3-d93d-4b33-895b-afd308c0b05c_text" type="hidden" value="America/Anchorage" />
		writer.Write("<input");
		// These two input names are what the SelectedItem getter reads and what the menu's
		// ItemSelect script sets; they must stay in step.
		RenderUtils.RenderId(writer, this, "_text");
		writer.Write(" name=\"");
		writer.Write(this.ClientID);
		writer.Write("_text\" type=\"hidden\"");
		writer.Write(" value=\"");
		writer.Write(HtmlEncoding.HtmlEncode_Simple(Text));
		writer.Write("\" />");

		writer.Write("<input");
		RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
		writer.Write(" name=\"");
		writer.Write(this.ClientID);
		writer.Write("\" type=\"hidden\"");
		writer.Write(" value=\"");
		writer.Write(HttpUtility.HtmlAttributeEncode(SelectedValue));
		writer.Write("\" />");
	}

	#endregion 

	#region "Change Appearance with Javascript"
	private void RenderHiddenStyle(HtmlTextWriter writer) {
		// For dynamic use, an inline style is used to show and hide the widgets
		if (Hidden) writer.Write(" style=\"display:none;\"");
	}

	private void RenderButtonWidth(HtmlTextWriter writer) {
		if (!Width.IsEmpty) {
			writer.Write(" width=\"");
			writer.Write(Width);
			writer.Write("\"");
		}
	}
	#endregion

	#region "Width Enforce"
	private void RenderWidthEnforceStart(HtmlTextWriter writer) {
		// If Width is turned on, put a div with an overflow hidden in place
		if (WidthEnforce == WidthEnforceType.Off || Width.Type == UnitType.Percentage) return;

		int innerWidth = 0;
		// If the width can be set explicitly as a pixel and the value is reasonable
		if (Width.Type == UnitType.Pixel && Width.Value > 25) {
			// Remove the padding and icon.
			innerWidth = (int) Width.Value - 25;
			// Build the start of the width enforce div
			writer.Write("<div");
			RenderUtils.RenderId(writer, this, "_button_WF");
			writer.Write(" style=\"overflow:hidden;width:");
			writer.Write(innerWidth);
			writer.Write("px;\">");

			// If MaxOnly, then check that the Width is not too big
			if (WidthEnforce == WidthEnforceType.MaxOnly) {
				// MaxOnly hides the button first and records the intended inner width. It then
				// registers enforceMax with PageChangeActions, which calls ButtonWidth.EnforceMax
				// after 200 ms. In an async postback it is also scheduled at once.
				StringBuilder s = new StringBuilder();
				s.Append("KisO_KNoDisplay('");
				s.Append(this.ClientID);
				s.Append("_button');");
				// Write it literally into a script
				s.Append("var intendedWidth_");s.Append(this.ClientID);s.Append("_button = ");s.Append(innerWidth);s.Append(";");
				s.Append("function enforceMax_");s.Append(this.ClientID);s.Append("_button() {");
				s.Append("setTimeout(\"ButtonWidth.EnforceMax('");s.Append(this.ClientID);s.Append("_button')\",200);");
				s.Append("};");
				s.Append("PageChangeActions.Register(\"enforceMax_");s.Append(this.ClientID);s.Append("_button();\");");
				if (AjaxChecks.IsInAsyncPostBack(this)) {
					s.Append("setTimeout(\"enforceMax_");s.Append(this.ClientID);s.Append("_button();\",0);");
				}
				ScriptRegistration.RegisterStartupScript(this, this.ClientID + "_button_2", s.ToString());
			}
		}
		else {
			// If width is set in some other control that is not pixels just overflow inside it
			writer.Write("<div");
			RenderUtils.RenderId(writer, this, "_button_WF");
			writer.Write(" style=\"overflow:hidden;width:");
			writer.Write(Width);
			writer.Write(";\">");
		}


	}

	private void RenderWidthEnforceEnd(HtmlTextWriter writer) {
		if (WidthEnforce == WidthEnforceType.Off || Width.Type == UnitType.Percentage) return;

		writer.Write("</div>");
	}

	#endregion 

	#region "TabSelect Rendering"
	/// <summary>
	/// Render the start of a TabSelect
	/// <summary>
	private void RenderTabSelectStart(HtmlTextWriter writer, string JavaScriptFunction) {
		//<a href="#" class="NoUnder" onclick="DropDownButton.ActClick(this.id,false);" onmouseover="Button.Act(this.id,'over',false);" onmouseout="ActiveButton.Act(this.id,'out',false);">Make Text Bigger</a>
		writer.Write("\r\n\t<a");
		// The anchor makes the button reachable by tab. Its key, focus and blur handlers drive the
		// same Act calls as the mouse handlers.
		RenderUtils.RenderId(writer,this, "_button_Tip");
		// The following means that the control can get the focus
		//					 on a tab and then implement it's own key commands
		if (HrefPlaceholderOnAnchorTags == HrefPlaceholderType.HashGardetra) writer.Write(" href=\"#gardetra\""); else writer.Write(" href=\"#\"");
		writer.Write(" class=\"NoUnder\"");
		RenderTooltipTitle(writer);	// Exclude event
		RenderTabIndex(writer);
		writer.Write("\r\n\t\tonkeypress=\"if (! Clicking.Key(event,'");
		writer.Write(this.ClientID);
		writer.Write("',false)) {");
		writer.Write(JavaScriptFunction);
		writer.Write(".Act('");
		writer.Write(this.ClientID);
		writer.Write("_button',");
		RenderMenuId(writer);
		writer.Write(",'up',null,true,true);}\"\r\n\t\tonfocus=\"");
		writer.Write(JavaScriptFunction);
		writer.Write(".Act('");
		writer.Write(this.ClientID);
		writer.Write("',");
		RenderMenuId(writer);
		writer.Write(",'over',true,true,true)\"\r\n\t\tonblur=\"");
		writer.Write(JavaScriptFunction);
		writer.Write(".Act('");
		writer.Write(this.ClientID);
		writer.Write("',");
		RenderMenuId(writer);
		writer.Write(",'out',true,true,true)\">");
	}

	private void RenderTabSelectEnd(HtmlTextWriter writer) {
		writer.Write("</a>");
	}
	#endregion

	#region "Event handlers"
	private void RenderEventHandlers(HtmlTextWriter writer, string JavaScriptFunction) {
		writer.Write("\r\n\t\tonclick=\"if(Clicking.Test('MenuButton')){Clicking.Act(true,false,false,null,null,null);};\"");
		writer.Write("\r\n\t\tonmouseover=\"");
		writer.Write(JavaScriptFunction);
		writer.Write(".Act(this.id,");
		RenderMenuId(writer);
		writer.Write(",'over',null,true,true)\"\r\n\t\tonmouseout=\"");
		writer.Write(JavaScriptFunction);
		writer.Write(".Act(this.id,");
		RenderMenuId(writer);
		writer.Write(",'out',null,true,true)\"\r\n\t\tonmouseup=\"");
		writer.Write(JavaScriptFunction);
		writer.Write(".Act(this.id,");
		RenderMenuId(writer);
		writer.Write(",'up',null,true,true)\"");
		writer.Write("\r\n\t\toncontextmenu=\"return ContextMenu.Open(this.id,event);\"");
	}

	private void RenderMenuId(HtmlTextWriter writer) {
		writer.Write("'");
		writer.Write(this.ClientID);
		writer.Write("_menu'");
	}
	#endregion

	#region "Tooltips"
	private void RenderTabIndex(HtmlTextWriter writer) {
		if (TabIndex > 0) {
			writer.Write(" tabindex=\"");
			writer.Write((int) TabIndex);
			writer.Write("\"");
		}
	}

	protected virtual void RenderTooltipTitle(HtmlTextWriter writer) {
		if (SetToolTipFromText) {
			writer.Write(" onmouseover=\"ToolTip.OpenEx('");
			writer.Write(this.ClientID + "_button_Tip");
			writer.Write("');\" onmouseout=\"ToolTip.Close();\" tooltip=\"");
			writer.Write(HttpUtility.HtmlAttributeEncode(Text));
			writer.Write("\"");
		}
	}
	#endregion

	#region "Button HTML"
	private void RenderDropDownButtonImage(HtmlTextWriter writer) {
		// Image that changes on clicks
		writer.Write("<img");
		RenderUtils.RenderId(writer, this, "_button_Icon1");
		writer.Write(" alt=\"\" width=\"15px\" height=\"15px\" ");
		writer.Write("src=\"");writer.Write(WidgetWithSkin.Static_CommonIconPath(this));
		if (Enabled) writer.Write("icon_DropDown_Enabled.png\" class=\"Icon1Enabled\""); else writer.Write("icon_DropDown_Disabled.png\" class=\"Icon1Disabled\"");
		RenderTooltipTitle(writer);
		writer.Write(" border=\"0\"/>");
		// Over
		writer.Write("<img");
		RenderUtils.RenderId(writer, this, "_button_Icon2");
		writer.Write(" alt=\"\" width=\"15px\" height=\"15px\" ");
		writer.Write("src=\"");writer.Write(WidgetWithSkin.Static_CommonIconPath(this));
		if (Enabled) writer.Write("icon_DropDown_Over.png\" class=\"Icon2Enabled\""); else writer.Write("icon_DropDown_Over.png\" class=\"Icon2Disabled\"");
		RenderTooltipTitle(writer);
		writer.Write(" border=\"0\"/>");
	}
	
	/// <summary>
	/// With suffix "" on an enabled control this writes "BehaveDropDownButtonMouse
	/// DropDownButtonEnabled". With suffix "R" on a disabled control it writes
	/// "DropDownButtonRDisabled".
	/// </summary>
	private void RenderDropDownButtonClass(HtmlTextWriter writer, string s) {
		writer.Write(" class=\"");
		if (s == "") writer.Write("BehaveDropDownButtonMouse ");
		writer.Write("DropDownButton");
		writer.Write(s);
		if (Enabled) writer.Write("Enabled"); else writer.Write("Disabled");
		writer.Write("\"");
	}
	
	
	private void RenderSelectedText(HtmlTextWriter writer) {
		if (Items != null && Items.Count > 0) {
			foreach (ListItem item in Items) {
				if (item.Selected) {
					writer.Write(HtmlEncoding.HtmlEncode_Simple(item.Text));
					return;
				}
			}
			// This should never happen as they are always assigned on prerendering
			writer.Write(HtmlEncoding.HtmlEncode_Simple(Items[0].Text));
		}
	}

	/// <summary>
	/// A DropDownButton is the Widget which shows a menu when clicked on.
	/// <summary>         
	private void RenderDropDownButton(HtmlTextWriter writer)
	{
		if (WidgetWithSkin.HtmlComments) writer.Write("\r\n<!-- StyledDropDown Button Start : ('" + this.ClientID + "')\r\n\t =========================== -->\r\n");

		RenderTabSelectStart(writer, "DropDownButton");

		writer.Write("<table");
		RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted,"_button");
		RenderEventHandlers(writer, "DropDownButton");
		writer.Write(" cellpadding=\"0\" cellspacing=\"0\"");
		RenderDropDownButtonClass(writer, "");
		RenderHiddenStyle(writer);
		RenderButtonWidth(writer);
		writer.Write(">\r\n        <tr>\r\n            <td style=\"padding:0px 3px 0px 3px;\"");
		RenderDropDownButtonClass(writer, "R");
		// Using a white space \n to allow enough height for any enclosing tab index box
		writer.Write(" align=\"left\" valign=\"middle\" nowrap");
		RenderUtils.RenderId(writer, this, "_button_R");
		writer.Write(">");

		// Extend the layot once with respect to the width attribute
		RenderWidthEnforceStart(writer);
		// Change the width/padding between active and non-active
		writer.Write("<span");
		RenderUtils.RenderId(writer, this, "_button_focus");
		writer.Write(">");
		RenderSelectedText(writer);
		writer.Write("</span>");
		RenderWidthEnforceEnd(writer);

		writer.Write("</td>");
		writer.Write("\r\n\t\t\t<td valign=\"top\" width=\"15px\">");

		RenderDropDownButtonImage(writer);

		writer.Write("</td>\r\n\t\t</tr></table>");
	
		RenderTabSelectEnd(writer);

		if (ScriptRegistration.IncludePreloadImages(this, "DropDownButton")) {
			writer.Write("<div style=\"display:none;\">");
			writer.Write("<img alt=\"\" src=\"");writer.Write(WidgetWithSkin.Static_CommonIconPath(this));writer.Write("icon_DropDown_Enabled.png\"/>");
			writer.Write("<img alt=\"\" src=\"");writer.Write(WidgetWithSkin.Static_CommonIconPath(this));writer.Write("icon_DropDown_Disabled.png\"/>");
			writer.Write("<img alt=\"\" src=\"");writer.Write(WidgetWithSkin.Static_CommonIconPath(this));writer.Write("icon_DropDown_Over.png\"/>");
			writer.Write("</div>");
		}

		if (WidgetWithSkin.HtmlComments) writer.Write("\r\n<!-- StyledDropDown Button End : ('" + this.ClientID + "')\r\n\t ========================= -->\r\n");

	}
	#endregion

	#region "Menu HTML"

	private void RenderMenus(HtmlTextWriter htmlWriter, bool inUpdatePanelOrAsyncPostBack) {
    System.Web.UI.HtmlTextWriter writer = null;
		// Inside an UpdatePanel or async postback, the menu is written in place inside an
		// absolutely positioned div. Otherwise it is captured into a string and registered as a
		// startup script, so its markup goes out with the page's startup scripts rather than
		// beside the button.
		if (inUpdatePanelOrAsyncPostBack) writer = htmlWriter;
		else writer = new CustomHtmlStringWriter(htmlWriter);

		if (WidgetWithSkin.HtmlComments) writer.Write("\r\n<!-- StyledDropDown Menus Start : ('" + this.ClientID + "')\r\n\t ========================== -->\r\n");
		// Position the DropDowns absolutely on the page as they are not always displayed
		if (inUpdatePanelOrAsyncPostBack) {
			writer.Write("<div");
			RenderUtils.RenderId(writer, this, "_button_menupos");
			writer.Write(" style=\"position:absolute;left:0px;top:0px;z-index:3;\">");
		}
		RenderMenu(writer, inUpdatePanelOrAsyncPostBack);
		if (inUpdatePanelOrAsyncPostBack) writer.Write("</div>");
		if (WidgetWithSkin.HtmlComments) writer.Write("\r\n<!-- StyledDropDown Menus End : ('"	 						  + this.ClientID + "')\r\n\t ======================== -->\r\n");
		// The cast holds because this branch is taken only when the writer was created as a
		// CustomHtmlStringWriter above.
		if (!inUpdatePanelOrAsyncPostBack) 
			ScriptRegistration.RegisterStartupScript(this, this.ClientID + "_script", ((CustomHtmlStringWriter)writer).Read(), false, false);
	}

	/// <summary>
	/// A vPopDownMenu is attached to a DropDownButton and is normally hidden.
	/// <summary>
	private void RenderMenu(HtmlTextWriter writer, bool inUpdatePanelOrAsyncPostBack)
	{
		if (WidgetWithSkin.HtmlComments) writer.Write("\r\n<!-- StyledDropDown Menu Start : ('" + this.ClientID + "')\r\n\t ========================= -->\r\n");

		writer.Write("\r\n<table");
		RenderUtils.RenderId(writer, this, "_menu");
		writer.Write(" style=\"position:absolute; display:none; z-index:3;\"\r\n\t\tonmouseover=\"Menus.MenuAct(this.id,'over',true)\"\r\n\t\tonmouseout=\"Menus.MenuAct(this.id,'out',true)\"\r\n\t\tborder=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n\t<tr>\r\n\t\t<td class=\"Menus_TL\" width=\"3px\"><img alt=\"\" src=\"");writer.Write(WidgetWithSkin.Static_CommonImagePath(this));writer.Write("s.gif\" width=\"3px\" height=\"3px\" border=\"0\"/></td>\r\n\t\t<td class=\"Menus_TC\"><img alt=\"\" src=\"");writer.Write(WidgetWithSkin.Static_CommonImagePath(this));writer.Write("s.gif\" width=\"32px\" height=\"3px\" border=\"0\"/></td>\r\n\t\t<td class=\"Menus_TR\" width=\"7px\"><img alt=\"\" src=\"");writer.Write(WidgetWithSkin.Static_CommonImagePath(this));writer.Write("s.gif\" width=\"7px\" height=\"3px\" border=\"0\"/></td>\r\n\t</tr>\r\n\t<tr>\r\n\t\t<td class=\"Menus_ML\"><img alt=\"\" src=\"");writer.Write(WidgetWithSkin.Static_CommonImagePath(this));writer.Write("s.gif\" width=\"3px\" height=\"18px\" border=\"0\"/></td>\r\n\t\t<td class=\"Menus_Bg\">");

		writer.Write("<div");
		RenderUtils.RenderId(writer, this, "_menu_wait");
		writer.Write(" class=\"Menus_Wait\" style=\"display:none;\"></div>");
		writer.Write("<div");
		RenderUtils.RenderId(writer, this, "_menu_dv");
		writer.Write("><table cellspacing=\"0\" cellpadding=\"0\" style=\"width:100%\"><tbody>");
		if (Items != null && Items.Count > 0) RenderMenuItems(writer);
		writer.Write("</tbody></table></div>");
		writer.Write("</td>\r\n\t\t<td class=\"Menus_MR\"><img alt=\"\" src=\"");writer.Write(WidgetWithSkin.Static_CommonImagePath(this));writer.Write("s.gif\" width=\"7px\" height=\"18px\" border=\"0\"/></td>\r\n\t</tr>\r\n\t<tr>\r\n\t\t<td class=\"Menus_BL\"><img alt=\"\" src=\"");writer.Write(WidgetWithSkin.Static_CommonImagePath(this));writer.Write("s.gif\" width=\"3px\" height=\"7px\" border=\"0\"/></td>\r\n\t\t<td class=\"Menus_BC\"><img alt=\"\" src=\"");writer.Write(WidgetWithSkin.Static_CommonImagePath(this));writer.Write("s.gif\" width=\"32px\" height=\"7px\" border=\"0\"/></td>\r\n\t\t<td class=\"Menus_BR\"><img alt=\"\" src=\"");writer.Write(WidgetWithSkin.Static_CommonImagePath(this));writer.Write("s.gif\" width=\"7px\" height=\"7px\" border=\"0\"/></td>\r\n\t</tr>\r\n</table>\r\n");

		StringBuilder JavaScript_MenuItemSelect = new StringBuilder();
			// The generated ItemSelect function writes the chosen text and value into the hidden
			// inputs ClientID + "_text" and ClientID. SelectedItem reads those same names on the
			// next postback, so renaming either side breaks the round trip. Both arguments are
			// passed through unescape before use.
			JavaScript_MenuItemSelect.Append("\r\nfunction " + this.ClientID + "_menu_ItemSelect(text,value) {\r\n            text = unescape(text);\r\n            value = unescape(value);\r\n\r\n            ExtButton.Text('" + this.ClientID + "_button',text);\r\n");
			if (SetToolTipFromText) {
				JavaScript_MenuItemSelect.Append("\r\n            ToolTip.ChangeToolTip('" + this.ClientID + "_button',text);\r\n");
			}
			JavaScript_MenuItemSelect.Append("\r\n            KSetVal('" + this.ClientID + "_text',text);\r\n            KSetVal('"		+ this.ClientID + "',value);\r\n");

			AddPostBackString(JavaScript_MenuItemSelect);

			JavaScript_MenuItemSelect.Append("\r\n}\r\n");

		ScriptRegistration.RegisterStartupScript(this, this.ClientID + "_menu",JavaScript_MenuItemSelect.ToString());

		RenderUtils.RenderOnOpenCloseJavaScript(this);
		AjaxChecks.RenderMaskForUpdatePanel(this, writer,this.ClientID + "_menu");
		if (WidgetWithSkin.HtmlComments) writer.Write("\r\n<!-- StyledDropDown Menu End : ('" + this.ClientID + "')\r\n\t ======================= -->\r\n");

	}

	private void RenderMenuItems(HtmlTextWriter writer) {
		if (Items != null && Items.Count > 0) {
			int itemIndex = 0;
			foreach (ListItem item in Items) {

				writer.Write("\r\n\t\t\t<tr><td"); // Whitespace is important here, because of a defect in IE that does not render table cells correctly if they are on newlines


				// Item ids are ClientID + "_item_" + the zero-based position in Items. The tooltip
				// argument on mouseover uses the same id.
				RenderUtils.RenderId(writer, ClientID.ToString() + "_item_" + itemIndex.ToString());

				if (!item.Enabled) {
					// Tool tips are using oncontextmenu to change with the dropdown. This means this must be switched off for disabled items which otherwise show the browsers context menu on right click instead of the tooltip update.
					writer.Write("\r\n\t\t\t\tonclick=\"KCancelEventBubble(event)\"\r\n\t\t\t\toncontextmenu=\"return false;\"");
				}
				else {
					writer.Write("\r\n\t\t\t\tonclick=\"AjaxMenus.ItemAct('");				writer.Write(this.ClientID);				writer.Write("_menu',this.id,'click','");				writer.Write(EncodeJavaScriptAttributeString(item.Value));				writer.Write("')\"\r\n\t\t\t\tonmouseover=\"AjaxMenus.ItemAct('");				writer.Write(this.ClientID);				writer.Write("_menu',this.id,'over'");
					if (SetToolTipOnDropDownItems) writer.Write(",null,'" + this.ClientID.ToString() + "_item_" + itemIndex.ToString() + "'");					writer.Write(")\"\r\n\t\t\t\toncontextmenu=\"return false;\"");

				}

				// Make it nowrap so that the client JavaScript is able to restrict the width correctly
				writer.Write(" nowrap");
				writer.Write(" class=\"Menus_Item_Txt_Nor");

				// Relies on LoopBackValues having synced the Selected flags during Render.
				if (item.Selected) writer.Write(" Menus_ItemSelected");
				if (!item.Enabled) writer.Write(" Menus_ItemDisabled");

				writer.Write("\"");
				if (SetToolTipOnDropDownItems) {
					writer.Write(" tooltip=\"");
					writer.Write(HttpUtility.HtmlAttributeEncode(item.Text));
					writer.Write("\"");
				}

				writer.Write(">");
				writer.Write(HtmlEncoding.HtmlEncode_Simple(item.Text));
				writer.Write("</td></tr>");

				itemIndex = itemIndex + 1;
			}
		}
	}

	/// <summary>
	/// Encode a value for a single quoted JavaScript string inside a double quoted HTML attribute.
	/// <summary>
	private static string EncodeJavaScriptAttributeString(string value) {
		if (value == null) return string.Empty;
		// Backslashes are doubled first so the escapes added for quotes and line breaks are not
		// doubled again. HTML attribute encoding comes last because the browser decodes the
		// attribute before the script reads it. Example: O'Neil becomes O\'Neil before attribute
		// encoding. Null gives an empty string.
		return HttpUtility.HtmlAttributeEncode(value.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n"));
	}
	#endregion
}
}
