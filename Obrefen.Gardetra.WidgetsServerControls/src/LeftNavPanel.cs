namespace Obrefen.Gardetra.WidgetsServerControls
{
    using System;
    using System.Drawing;
    using System.Text;
    using System.Configuration;
    using System.ComponentModel;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    /// <summary>
    /// Left navigation panel with a head, sub head, body and foot, holding items, sub items and sub-sub items.
    /// </summary>
    [DefaultProperty("Text"),
    ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.LeftNavPanel.bmp"),
    ToolboxData("<{0}:LeftNavPanel runat=server></{0}:LeftNavPanel>"),
    ParseChildren(false)]
    public class LeftNavPanel : WidgetWithSkin, IWidgetVisibilityAware,
                                                IWidgetBottomSpacer,
                                                IWidgetOpenBoxByJavaScript,
                                                IWidgetScrollable,
                                                IWidgetEnableByJavaScript,
                                                IWidgetHideByJavaScript,
                                                IWidgetDeselectAllByJavaScript,
                                                IWidgetRightsAware,
                                                IWidgetReportItemSwitch
    {
        #region Private Methods
        /// <summary>
        /// Looks up by ClientID or ID under each LeftNavPanel_Body, three levels down. Only Items
        /// are descended into at the first level and only SubItems at the second. Visibility is
        /// ignored. Other controls at those levels can still match by id. Then FindControl is
        /// tried, then the underscore-stripping retry.
        /// </summary>
        private Control FindItem(string id)
        {
            Control ctl = null;
            // An empty id skips the walk over the body.
            if (id != null && id.Length > 0 && HasControls()) // there are children
            {
                for (int i=0; i<this.Controls.Count; i++)
                {
                    if (this.Controls[i] is LeftNavPanel_Body)
                    {
                        if (this.Controls[i].HasControls()) // there are children
                        {
                            for (int j=0; j<this.Controls[i].Controls.Count; j++)
                            {
                                if (this.Controls[i].Controls[j].ClientID == id || this.Controls[i].Controls[j].ID == id)
                                {
                                    ctl = this.Controls[i].Controls[j];
                                    // This break leaves only the loop it sits in, and so do the
                                    // breaks in the deeper levels. The outer loops keep scanning,
                                    // so when several controls match, the one reached last
                                    // replaces the earlier one.
                                    break;
                                }
                                else if (this.Controls[i].Controls[j] is LeftNavPanel_Item) // looking in first level of items
                                {
                                    if (this.Controls[i].Controls[j].HasControls()) // there are children
                                    {
                                        for (int k=0; k<this.Controls[i].Controls[j].Controls.Count; k++)
                                        {
                                            if (this.Controls[i].Controls[j].Controls[k].ClientID == id || this.Controls[i].Controls[j].Controls[k].ID == id)
                                            {
                                                ctl = this.Controls[i].Controls[j].Controls[k];
                                                break;
                                            }
                                            else if (this.Controls[i].Controls[j].Controls[k] is LeftNavPanel_SubItem) // looking in second level of items
                                            {
                                                if (this.Controls[i].Controls[j].Controls[k].HasControls()) // there are children
                                                {
                                                    for (int m=0; m<this.Controls[i].Controls[j].Controls[k].Controls.Count; m++)
                                                    {
                                                        if (this.Controls[i].Controls[j].Controls[k].Controls[m].ClientID == id || this.Controls[i].Controls[j].Controls[k].Controls[m].ID == id)
                                                        {
                                                            ctl = this.Controls[i].Controls[j].Controls[k].Controls[m];
                                                            break;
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
            // Falls back to FindControl for matches the body walk does not reach, such as the
            // head, the foot or the hidden fields.
            if (ctl == null && id != null) ctl = this.FindControl(id); // found in skipped non-BoundBox controls
			// When nothing matched, the part up to and including the first underscore is dropped
			// and the whole search runs again, so a prefixed client id still finds an item by its
			// shorter ID. Example: "ctl00_Main_Item1" is tried, then "Main_Item1", then "Item1".
			// Once no underscore is left the result is null. Each round works on a shorter string,
			// so the recursion always ends.
			if (ctl == null && id != null && id.IndexOf("_") != -1)
			{
				return FindItem(id.Substring(id.IndexOf("_") + 1));
			}
			return ctl;
        }
        #endregion Private  Methods
        ///////////////////////////////////////////////////////////////////////////////
        #region Rights Aware Properties
        ///////////////////////////////////////////////////////////////////////////////


        /// <summary>
        /// String that defines permissions that are checked on the parent Page, if page implements IRightsAware.  Provide a string that is recognized by the page, such as "view self" or "edit".
        /// </summary>
        [Bindable(true),
        Category("Behavior"),
        DefaultValue(""),
        Description("The rights string passed to the rightsGranted function on the Page.")]
        public string RightsString
        {
            get
            {
				string s = (string) ViewState["RightsString"];
				return ((s == null) ? string.Empty : s);
            }
            set
            {
                ViewState["RightsString"] = value;
            }
        }
        /// <summary>
        /// Determines if the control should be hidden (not rendered), disabled, or prompt the IRightsAskInfo interface method rightsBehaviorPreference when permissions are not granted.
        /// </summary>
        [Bindable(true),
        Category("Behavior"),
        DefaultValue(RightsBehaviorType.Disable),
        Description("The method of disabling the control when rights are not granted. {Disable, Remove, Hide, Ask}")]
        public RightsBehaviorType RightsBehavior
        {
            get
            {
                object o = ViewState["RightsBehavior"];
                // With nothing stored this returns Ask, which GetRightsBehavior resolves through
                // the page or to Disable.
                return ((o == null) ? RightsBehaviorType.Ask : (RightsBehaviorType) o);
            }
            set
            {
                ViewState["RightsBehavior"] = value;
            }
        }
        /// <summary>
        /// Determines if the rendering of this control should be suppressed. (True=No Effect, False (Default)=Call the rightsGranted function on the Page.
        /// </summary>
        public bool RightsOverrideSkip
        {
            get
            {
				object o = ViewState["RightsOverrideSkip"];
				return (o != null && (bool) o);
            }
            set
            {
                ViewState["RightsOverrideSkip"] = value;
            }
        }
        #endregion Rights Aware Properties
        #region Rights Aware Methods
        private bool? _RightsGranted = null;
        [Bindable(true),
        Category("Behavior"),
        DefaultValue(true),
        Description("Are rights Granted {True, False}")]
        internal virtual bool GetRightsGranted 
        {
            // An empty RightsString grants without caching, so a rights string set later is still
            // checked. Otherwise the answer is worked out once per instance and reused for every
            // later read in this request, by Visible, Enabled, Hidden and the render identity. A
            // Page that does not implement IRightsInfo always grants.
            get
            {
                if (RightsString == null || RightsString.Length == 0)
                {
                    return true;
                }
                if (_RightsGranted.HasValue)
                {
                    return _RightsGranted.Value;
                }
                // The grant is cached as true before the page is asked. A nested read of
                // GetRightsGranted made while rightsGranted runs therefore returns true instead of
                // calling the page again.
                _RightsGranted = true;
                IRightsInfo p = Page as IRightsInfo;
                if (p != null)
                {
                    // ReadRightsOverride runs unless RightsOverrideSkip is set. RightsString is
                    // then read again, and an empty value at that point grants.
                    if (!RightsOverrideSkip)    ReadRightsOverride();
                    if (RightsString == null || RightsString.Length == 0)
                        _RightsGranted = true;
                    else
                        _RightsGranted = p.rightsGranted(RightsString, this);
                }
                return _RightsGranted.Value;
            }
        }
        private RightsBehaviorType _GetRightsBehavior = RightsBehaviorType.Ask;
		internal virtual RightsBehaviorType GetRightsBehavior
		{
			get
			{
				// Ask serves as the "not yet resolved" marker. An explicit RightsBehavior other
				// than Ask wins. Otherwise the page's IRightsAskInfo preference is used, or
				// Disable when the page does not implement it. If the page answers Ask, Disable is
				// used instead.
				if (_GetRightsBehavior != RightsBehaviorType.Ask)
				{
					// already done
				}
				else if (RightsBehavior != RightsBehaviorType.Ask)
				{
					_GetRightsBehavior = RightsBehavior;
				}
				else
				{
					_GetRightsBehavior = RightsBehaviorType.Disable;
					IRightsAskInfo p = Page as IRightsAskInfo;
					if (p != null)
					{
						_GetRightsBehavior = RightsBehaviorFromPreference(p.rightsBehaviorPreference(this));
					}
				}
				// Temporarily keep a private value for this instance.
				return _GetRightsBehavior;
			}
		}
        #endregion Rights Aware Methods
        ///////////////////////////////////////////////////////////////////////////////
        #region Visibility Aware Properties
        ///////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// String that defines conditions that are checked on the parent Page, if page implements IVisibilityAware.  Provide a string that is recognized by the page, such as "Online Registration".
        /// </summary>
        [Bindable(true),
        Category("Behavior"),
        DefaultValue(""),
        Description("The visibility string passed to the visibilityGranted function on the Page.")]
        public string VisibilityString
        {
            get
            {
				string s = (string) ViewState["VisibilityString"];
				return ((s == null) ? string.Empty : s);
            }
            set
            {
                ViewState["VisibilityString"] = value;
            }
        }
        /// <summary>
        /// Determines if the control should be hidden (not rendered) when the visibilitystring is passed to VisibilityGranted and returns false.
        /// </summary>
        [Bindable(true),
        Category("Behavior"),
        DefaultValue(VisibilityBehaviorType.Remove),
        Description("The method of hiding the control when visibility is not granted. {Remove, Hide}")]
        public VisibilityBehaviorType VisibilityBehavior
        {
            get
            {
                object o = ViewState["VisibilityBehavior"];
                return ((o == null) ? VisibilityBehaviorType.Remove : (VisibilityBehaviorType) o);
            }
            set
            {
                ViewState["VisibilityBehavior"] = value;
            }
        }
        /// <summary>
        /// Determines if the rendering of this control should be suppressed. (True=No Effect, False (Default)=Call the visibilityGranted function on the Page.
        /// </summary>
        public bool VisibilityOverrideSkip
        {
            get
            {
				object o = ViewState["VisibilityOverrideSkip"];
				return (o != null && (bool) o);
            }
            set
            {
                ViewState["VisibilityOverrideSkip"] = value;
            }
        }
        #endregion Visibility Aware Properties
        #region Visibility Aware Methods
        private bool? _VisibilityGranted = null;
        [Bindable(true),
        Category("Behavior"),
        DefaultValue(true),
        Description("Is visibility Granted {True, False}")]
        internal virtual bool GetVisibilityGranted 
        {
            // An empty VisibilityString grants without caching. Otherwise the result is computed
            // once per instance and reused. A Page that does not implement IVisibilityInfo grants.
            get
            {
                if (VisibilityString == null || VisibilityString.Length == 0)
                {
                    return true;
                }
                if (_VisibilityGranted.HasValue)
                {
                    return _VisibilityGranted.Value;
                }
                // Cached as true before the page is asked, so a nested read during
                // visibilityGranted returns true.
                _VisibilityGranted = true;
                IVisibilityInfo p = Page as IVisibilityInfo;
                if (p != null)
                {
                    // ReadVisibilityOverride runs unless VisibilityOverrideSkip is set.
                    // VisibilityString is then read again, and an empty value at that point
                    // grants.
                    if (!VisibilityOverrideSkip)    ReadVisibilityOverride();
                    if (VisibilityString == null || VisibilityString.Length == 0)
                        _VisibilityGranted = true;
                    else
                        _VisibilityGranted = p.visibilityGranted(VisibilityString, this);
                }
                return _VisibilityGranted.Value;
            }
        }
        #endregion Visibility Aware Methods
        ///////////////////////////////////////////////////////////////////////////////
        #region ASP Properties
        ///////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Whether Panel is shown on the Page. (False=Not Shown)
		/// </summary>
		[Bindable(true),
		Category("Behavior"),
		DefaultValue(true),
		Description("Rendered on the Page {false, true}.")]
		public override bool Visible
		{
			// Rights remove the panel only under the Remove behavior, and visibility rules only
			// under Remove. Denials under Hide or Disable are applied by Hidden and Enabled
			// instead. The panel renders only when base.Visible, the stored Visible and both
			// grants all hold.
			get
			{
				bool rightsGranted = true;
				if (RightsString != null && RightsString.Length > 0)
				{
					if (GetRightsBehavior == RightsBehaviorType.Remove)
					{
						rightsGranted = GetRightsGranted;
					}
				}
				bool visibilityGranted = true;
				if (VisibilityString != null && VisibilityString.Length > 0)
				{
					if (VisibilityBehavior == VisibilityBehaviorType.Remove)
					{
						visibilityGranted = GetVisibilityGranted;
					}
				}
				object o = ViewState["Visible"];
				return ((base.Visible && rightsGranted && visibilityGranted) && (o == null || (bool) o));
			}
			set
			{
				// Written to both ViewState and the base property, so the stored value and
				// base.Visible agree when the getter combines them.
				ViewState["Visible"] = value;
				base.Visible = value;
			}
		}
		/// <summary>
		/// Whether Panel is Enabled on the Page. (False=Disabled, Default=Parent Setting.)
		/// </summary>
		[Bindable(true),
		Category("Behavior"),
		DefaultValue(true),
		Description("Enabled or Disabled. {true, false}")]
		public virtual bool Enabled
		{
			get
			{
				bool rightsGranted = true;
				if (RightsString != null && RightsString.Length > 0)
				{
					if (GetRightsBehavior == RightsBehaviorType.Disable)
					{
						rightsGranted = GetRightsGranted;
					}
				}
				object o = ViewState["Enabled"];
				// A stored false disables even when rights are granted. A stored true cannot
				// override rights denied under the Disable behavior. With nothing stored, the
				// rights result alone decides.
				return (((o==null) ? rightsGranted : (bool) o) && rightsGranted);
			}
			set
			{
				ViewState["Enabled"] = value;
				// After init, a value set in code stops OnLoad from replacing it with the posted
				// "_enabled" field.
				if (!beforeInit)  useEnabledFormValue = false;
			}
		}
		/// <summary>
		/// Collapsed state of this Panel.
		/// </summary>
		[Bindable(true),
		Category("Behavior"),
		DefaultValue(false),
		Description("Hidden or Shown on Page. {false, true}.")]
		public virtual bool Hidden
		{
			get
			{
				bool rightsGranted = true;
				if (RightsString != null && RightsString.Length > 0)
				{
					if (GetRightsBehavior == RightsBehaviorType.Hide)
					{
						rightsGranted = GetRightsGranted;
					}
				}
				bool visibilityGranted = true;
				if (VisibilityString != null && VisibilityString.Length > 0)
				{
					if (VisibilityBehavior == VisibilityBehaviorType.Hide)
					{
						visibilityGranted = GetVisibilityGranted;
					}
				}
				object o = ViewState["Hidden"];
			    // Rights denied under Hide, or visibility denied under Hide, collapse the panel
			    // whatever is stored. Otherwise the stored value decides, and the default is
			    // shown.
			    return ( !(rightsGranted && visibilityGranted) || (o!=null && (bool) o) );
			}
			set
			{
				ViewState["Hidden"] = value;
				// After init, a value set in code stops OnLoad from replacing it with the posted
				// "_hidden" field.
				if (!beforeInit)  useHiddenFormValue = false;
			}
		}
        /// <summary>
        /// Whether to exclude this object from container enabling and disabling.
        /// </summary>
        [Bindable(true),
        Category("Behavior"),
        DefaultValue(false),
        Description("Do not enable or disable when the container is enabled or disabled. {true, false}. Default is False.")]
        public virtual bool ExcludeFromContainerEnableDisable
        {
            get
            {
				object o = ViewState["ExcludeFromContainerEnableDisable"];
                return (o!=null && (bool) o);
            }
            set
            {
                ViewState["ExcludeFromContainerEnableDisable"] = value;
            }
        }


        [
        Category("Appearance"),
        DefaultValue(CollapseType.DefaultOpen),
        Description("Type of box. {NonCollapsible, DefaultOpen, DefaultClose, ForceOpen, ForceClose}")]
        public virtual CollapseType Type
        {
            get
            {
                object o = ViewState["Type"];
                return ((o == null) ? CollapseType.DefaultOpen : (CollapseType) o);
            }
            set
            {
                ViewState["Type"] = value;
            }
        }

        /// <summary>
        /// Controls the surrounding border of the box.
        /// </summary>
        [
        Category("Appearance"),
        DefaultValue(BoxSurroundType.AllBoxed),
        Description("Type of box. {AllBoxed, AllBoxedForGrid, AllBoxedNoShadow, AllBoxedForGridNoShadow, UnderlineOnly, UnderlineOnlyForGrid, UnderlineOnly_NoBg, UnderlineOnly_NoBg_MonoHead, NoUnderline, NoUnderlineForGrid, NoUnderline_NoBg, NoUnderline_NoBg_MonoHead, SimpleFloat, SimpleStretch, NoBox} ContentBoxed and ShadedHeader are obsolete.")]
        public virtual BoxSurroundType BoxType
        {
            get
            {
                object o = ViewState["BoxType"];
                BoxSurroundType n = ((o == null) ? Internal_DefaultBoxType : (BoxSurroundType) o);
                // Obsolete types map to their replacements only on read. The setter keeps the raw
                // value in ViewState.
                if (n == BoxSurroundType.ContentBoxed) n = BoxSurroundType.AllBoxed;
                if (n == BoxSurroundType.ShadedHeader) n = BoxSurroundType.AllBoxedNoShadow;
                return n;
            }
            set
            {
                ViewState["BoxType"] = value;
            }
        }

        /// <summary>
        /// Become Boxed and show scrolling is required upon resize.
        /// </summary>
        [Bindable(true),
        Category("Behavior"),
        DefaultValue(ScrollType.Off),
        Description("Causes content to scroll. {Auto, On, Off, Off_withClientEnable} Default Off.")]
        public virtual ScrollType Scrollable
        {
            get
            {
                object o = ViewState["Scrollable"];
                return ((o == null) ? ScrollType.Off : (ScrollType) o);
            }
            set
            {
                ViewState["Scrollable"] = value;
            }
        }


        /// <summary>
        /// Should the unused items collapse to save vertical space.
        /// </summary>
        [Bindable(true),
        Category("Behavior"),
        DefaultValue(CollapseItemsType.Auto),
        Description("Causes items to collapse when not used to save vertical space. {Off, OnItemOpen, OnItemSelect, Auto} Default Auto.")]
        public virtual CollapseItemsType CollapseUnusedItems
        {
            get
            {
                object o = ViewState["CollapseUnusedItems"];
                // When nothing is stored, Internal_LeftNavCollapseUnusedItems supplies the
                // default.
                return ((o == null) ? Internal_LeftNavCollapseUnusedItems : (CollapseItemsType) o);
            }
            set
            {
                ViewState["CollapseUnusedItems"] = value;
            }
        }


        /// <summary>
        /// Width of the panel. If left blank then the panel will try to be as wide as possible. - e.g. assumes contents will wrap in an attempt to shrink the width
        /// </summary>
        [Bindable(true),
        Category("Appearance"),
        DefaultValue(""),
        Description("Minimum Width. 0=Variable Width.")]
        public virtual Unit Width
        {
            get
            {
                object o = ViewState["Width"];
                // Kept in ViewState as text and parsed back. Example: 200px is stored as "200px"
                // and read as a pixel Unit of 200.
                return ((o == null) ? Unit.Empty : new Unit((string) o));
            }
            set
            {
                ViewState["Width"] = value.ToString();
            }
        }


        /// <summary>
        /// Height of the panel.
        /// </summary>
        [Bindable(true),
        Category("Appearance"),
        DefaultValue(0),
        Description("Minimum Height. 0=No Height.")]
        public virtual Unit Height
        {
            get
            {
                object o = ViewState["Height"];
                // Stored as text like Width. A percentage here changes BottomSpacer and
                // RenderPercentHeight.
                return ((o == null) ? Unit.Empty : new Unit((string) o));
            }
            set
            {
                ViewState["Height"] = value.ToString();
            }
        }

        /// <summary>
        /// ID of the Selected Item.
        /// </summary>
        [Bindable(true),
        Category("Behavior"),
        DefaultValue(""),
        Description("ID of the Selected Item.")]
        public virtual string SelectedItemId
        {
            // The selection is resolved in this order: an id already held, then the hidden field,
            // then the posted form field, then an id set before the Page existed, then an item
            // marked selected in markup. The first non-empty one is kept for the rest of the
            // request. With none, the result is an empty string.
            get
            {
                EnsureChildControls();
                if (idSelectedLater != null && idSelectedLater.Length > 0)
                {
                    // Already granted, just return it.
                }
                else if (_selectedItemTextBox.Value != null && _selectedItemTextBox.Value.Length > 0)
                {
                    // Remember the reply value for postbacks (when using Remove behavior);
                    idSelectedLater = _selectedItemTextBox.Value;
                }
                else
                {
                    // If the control on postback, gets the Form Values here
                    string id = DesignerUtils.CurrentRequestFormGet(_selectedItemTextBox.Name);
                    if (id != null && id.Length > 0)
                        idSelectedLater = id;
					else if (idSelectedInHtml != "")
						idSelectedLater = idSelectedInHtml;
					else if (idSelectedInHtmlByChild != "")
						idSelectedLater = idSelectedInHtmlByChild;
					
                }
                return idSelectedLater;
            }
            set
            {
                // Without a Page no item lookup is attempted. The id is parked in idSelectedInHtml
                // and used by the getter later.
                if (Page == null)
                {
                    // After a redisplay and the AfterBody of the Page is loading, I really can't look up the a control, 
                    // wait util IsPostBack.
                    idSelectedInHtml = value;
                }
                else
                {
                    EnsureChildControls();
					Control ctl = FindItem(value);
                    // An unknown non-empty id throws. An empty id clears the selection.
                    if (ctl == null)
                    {
                        if (value != null && value.Length > 0)
                        {
                            throw new System.ApplicationException("LeftNavPanel (" + ClientID + ") the SelectedItemId attribute must be passed the id of an existing LeftNavPanel_Item, LeftNavPanel_SubItem or LeftNavPanel_SubSubItem control. Currently passed: " + value);
                        }
                        idSelectedLater = value;
                    }
                    else
                    if (!(ctl is LeftNavPanel_Item) && !(ctl is LeftNavPanel_SubItem) && !(ctl is LeftNavPanel_SubSubItem))
                    {
                        throw new System.ApplicationException("LeftNavPanel (" + ClientID + ") the SelectedItemId attribute must be passed the id of a LeftNavPanel_Item, LeftNavPanel_SubItem or LeftNavPanel_SubSubItem control. Currently has " + ctl.GetType() + " (" + ctl.ClientID + ").");
                    }
                    else
                    {
                        // The ClientID is stored rather than the id passed in, so a short ID and
                        // its full client id select the same item.
                        idSelectedLater = ctl.ClientID;
                    }
                    // After a redisplay and the AfterBody of the Page is loading, I really can't look up the a control, 
                    // wait util IsPostBack.
                    _selectedItemTextBox.Value = idSelectedLater;
                }
            }

        }
        /// <summary>
		/// ClientID of the containing div.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal virtual string Internal_SelectedItemID
        {
            get
            {
                EnsureChildControls();
                // The client id of the hidden field holding the selection. Client script reads and
                // clears the selection through it. It is empty only when the field was never
                // created.
                if (_selectedItemTextBox == null)
                    return "";
                else
                    return _selectedItemTextBox.ClientID;
            }
		}


        /// <summary>
        /// Adds a bottom space after the content.
        /// </summary>
        [Bindable(true),
        Category("Appearance"),
        DefaultValue("10px"),
        Description("Space at bottom of Widget. (Default 10px)")]
		public virtual Unit BottomSpacer
		{
			get
			{
				object o = ViewState["BottomSpacer"];
                // An explicitly set spacer always wins, even for NoBox or a percentage height.
                if (o != null)
                    return new Unit((string) o);
                {
					// A percentage height or NoBox gets no default spacer.
					if (Height.Type == UnitType.Percentage || BoxType == BoxSurroundType.NoBox)
						return Unit.Empty;
					else if (gotBottomSpacer)
                    {
                        return varBottomSpacer;
                    }
                    else
                    {
                        // The app setting is read once per instance and cached. It is a whole
                        // number of pixels: "8" gives 8px. A negative number is ignored and leaves
                        // varBottomSpacer as it was. A non-numeric value makes Convert.ToInt32
                        // throw.
                        string cfg = ConfigurationManager.AppSettings["Obrefen.Gardetra.WidgetsServerControls.BottomSpacer"];
                        if (cfg != null && cfg.Length > 0)
                        {
                            Int32 heightSize = Convert.ToInt32(cfg);
                            if (heightSize >= 0)
                                varBottomSpacer = new Unit(heightSize);
                        }
                        gotBottomSpacer = true;
                        return varBottomSpacer;
                    }
                }
			}
			set
			{
				ViewState["BottomSpacer"] = value.ToString();
			}
		}

        /// <summary>
        /// Padding on the left, right and bottom of the contents.
        /// </summary>
        [Bindable(true),
        Category("Appearance"),
        DefaultValue(true),
        Description("Whether Padding is enabled.")]
        public virtual bool PaddingEnabled
        {
            get
            {
                object o = ViewState["PaddingEnabled"];
                // Grid, no-background and NoBox types never get padding, even when PaddingEnabled
                // is stored as true.
                if (BoxType == BoxSurroundType.AllBoxedForGrid ||
                    BoxType == BoxSurroundType.AllBoxedForGridNoShadow ||
                    BoxType == BoxSurroundType.UnderlineOnlyForGrid ||
                    BoxType == BoxSurroundType.NoUnderlineForGrid ||
                    BoxType == BoxSurroundType.NoBox ||
                    BoxType == BoxSurroundType.UnderlineOnly_NoBg ||
                    BoxType == BoxSurroundType.UnderlineOnly_NoBg_MonoHead ||
                    BoxType == BoxSurroundType.NoUnderline_NoBg ||
                    BoxType == BoxSurroundType.NoUnderline_NoBg_MonoHead)
                    return false;
                return ((o == null) ? true : (bool) o);
            }
            set
            {
                ViewState["PaddingEnabled"] = value;
            }
        }

        #endregion ASP Properties
        ///////////////////////////////////////////////////////////////////////////////
        #region ASP Property DesignerSerialized
        ///////////////////////////////////////////////////////////////////////////////

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal virtual bool Internal_CurrentlyMaximized
        {
            get
            {
                // ForceOpen and ForceClose ignore the cookie. NonCollapsible reports not
                // maximized, but RenderMaximizedDisplay and RenderPercentHeight test
                // NonCollapsible first, so its rows are never hidden.
                if (Type == CollapseType.ForceOpen)
                {
                    return true;
                }
                else if (Type == CollapseType.ForceClose || Type == CollapseType.NonCollapsible)
                {
                    return false;
                }
                else
                {
                    // The cookie is read only while nothing non-empty has been cached. An empty
                    // read is retried on the next call.
                    if (currentCookie.Length == 0)  currentCookie = CookieAccess.ReadCookieSetting(ClientID);
                    if (currentCookie.Length == 0)
                    {
                        // With no cookie, only DefaultClose starts closed. DefaultOpen and any
                        // other type start open.
                        if (Type == CollapseType.DefaultClose)
                            return false;
                        else
                            return true;
                    }
                    else
                    {
                        // Only "F" means closed. Any other non-empty cookie value means open.
                        if (currentCookie == "F")
                            return false;
                        else
                            return true;
                    }
                }
            }
        }

        private String currentCookie = "";

        private bool gotInternal_ContainerID = false;
        private int lenInternal_ContainerID = 0;

        /// <summary>
        /// Builds the quoted key that client script uses for an item's open state. The prefix is
        /// cut at the length of this panel's UniqueID up to and including its last colon. That
        /// length is worked out once per instance.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal string Internal_CookieID(string ItemID)
        {
            if (!gotInternal_ContainerID)
            {
                gotInternal_ContainerID = true;
                int pos = UniqueID.LastIndexOf(":");
                if (pos == -1)
                    lenInternal_ContainerID = 0;
                else
                    lenInternal_ContainerID = pos+1;
            }
            // Example: UniqueID "Main:Nav" gives a length of 5, so ItemID "Main_Nav_Item1" becomes
            // 'Nav_Item1', quotes included. With no colon in UniqueID the whole ItemID is kept.
            // ItemID must be at least that long or Substring throws.
            return "'" + ItemID.Substring(lenInternal_ContainerID) + "'";

        }


        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal virtual bool Internal_TitleBarShown
        {
            get
            {
                // Depends on foundHead, so CheckParentsAndChildren runs first. A title bar shows
                // only with a visible head and a boxed or MonoHead type.
                CheckParentsAndChildren();
                return ( foundHead &&
                        (
                         (BoxType == BoxSurroundType.AllBoxed) ||
                         (BoxType == BoxSurroundType.AllBoxedForGrid) ||
                         (BoxType == BoxSurroundType.AllBoxedNoShadow) ||
                         (BoxType == BoxSurroundType.AllBoxedForGridNoShadow) ||
                         (BoxType == BoxSurroundType.UnderlineOnly_NoBg_MonoHead) ||
                         (BoxType == BoxSurroundType.NoUnderline_NoBg_MonoHead) 
                       )
                       );
            }
        }


        #endregion ASP Property DesignerSerialized
        ///////////////////////////////////////////////////////////////////////////////
        #region Client Side Properties - Properties on Server to set the Client Side

        /// <summary>
        /// Client Script called when the start of a resize occurs. Typically used for hiding scrollable regions.
        /// </summary>
        [
        Bindable(true),
        Category("Javascript"),
        DefaultValue(""),
        Description("JavaScript Text run at the start of the Resize Operation.\nThis is typically used to hide dynamically resized scrollable regions.")
        ]
        public virtual string onResizeStart
        {
            get
            {
				string s = (string) ViewState["onResizeStart"];
				return ((s == null) ? string.Empty : s);
            }
            set
            {
                // Line breaks become spaces, so the stored script holds none when it is written
                // out.
                ViewState["onResizeStart"] = value.Replace("\n", " ").Replace("\r", " ");
            }
        }


        /// <summary>
        /// Client Script called when the end of a resize is occured. Typically used for recalculating heights of scrolling regions.
        /// </summary>
        [
        Bindable(true),
        Category("Javascript"),
        DefaultValue(""),
        Description("JavaScript Text run at the end of the Resize Operation.\nThis is typically used to set the size of and show dynamically resized scrollable regions.")
        ]
        public virtual string onResizeEnd
        {
            get
            {
				string s = (string) ViewState["onResizeEnd"];
				return ((s == null) ? string.Empty : s);
            }
            set
            {
                // Line breaks become spaces, as for onResizeStart.
                ViewState["onResizeEnd"] = value.Replace("\n", " ").Replace("\r", " ");
            }
        }


        /// <summary>
        /// On Item change the function is called with 4 arguments (item id, widget id, widget type, source window)
        /// </summary>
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
				string s = (string) ViewState["JavaScriptFunctionNameCalledOnItemChange"];
				return ((s == null) ? string.Empty : s);
            }
            set
            {
                ViewState["JavaScriptFunctionNameCalledOnItemChange"] = value;
            }
        }


        private string _smartNavX = null;
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private int Internal_smartNavX
        {
            get
            {
                EnsureChildControls();
                // A posted value wins over the hidden field. The field holds what the last render
                // or setter put there. Empty or non-numeric text gives 0.
                string rt = DesignerUtils.CurrentRequestFormGet(_textBoxSmartNavX.Name);
                // Not been passed a posted value, must have been passed value by our prior Render
                if (rt == null || rt.Length < 1)    _smartNavX = _textBoxSmartNavX.Value; else _smartNavX = rt;
                if (_smartNavX == null || _smartNavX.Length < 1) return 0;
                try 
				{
					return Convert.ToInt32(_smartNavX);
				}
				catch
				{
					return 0;
				}
            }
            set
            {
                EnsureChildControls();
                // Kept in the hidden field so the value renders and posts back.
                _smartNavX = value.ToString();
                // store the value in the hidden variable for Remove behavior postback
                _textBoxSmartNavX.Value = _smartNavX;
            }
        }

        private string _smartNavY = null;

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private int Internal_smartNavY
        {
            get
            {
                EnsureChildControls();
                // Same order as for X: posted value first, then the hidden field. Empty or
                // non-numeric gives 0.
                string rt = DesignerUtils.CurrentRequestFormGet(_textBoxSmartNavY.Name);
                // Not been passed a posted value, must have been passed value by our prior Render
                if (rt == null || rt.Length < 1)    _smartNavY = _textBoxSmartNavY.Value; else _smartNavY = rt;
                if (_smartNavY == null || _smartNavY.Length < 1) return 0;
                try 
				{
					return Convert.ToInt32(_smartNavY);
				}
				catch
				{
					return 0;
				}
            }
            set
            {
                EnsureChildControls();
                _smartNavY = value.ToString();
                // store the value in the hidden variable for Remove behavior postback
                _textBoxSmartNavY.Value = _smartNavY;
            }
        }


        #endregion Client Side Properties - Properties on Server to set the Client Side
        ///////////////////////////////////////////////////////////////////////////////
        #region Client Side Script Functions - Use on Server to set the Client Side


		public virtual string JavaScript_openBox()
		{
			// Each script builder returns empty when the panel is not rendered. Callers can still
			// append the result to other script and no missing element is referenced.
			if (Visible)
				return "BoundBox.Act('"+ClientID+"','open',null," + DynamicResizing.ArgumentIdOfScrollableParent(this) + ");";
			else
				return string.Empty;
		}
		public virtual string JavaScript_closeBox() 
		{
			if (Visible)
				return "BoundBox.Act('"+ClientID+"','close',null," + DynamicResizing.ArgumentIdOfScrollableParent(this) + ");";
			else
				return string.Empty;
		}
        public virtual string JavaScript_toggleBox() 
        {
			if (Visible)
				return "BoundBox.Act('"+ClientID+"','toggle',null," + DynamicResizing.ArgumentIdOfScrollableParent(this) + ");";
			else
				return string.Empty;
		}
        public virtual string JavaScript_getMaximized()
		{
			// Returns "false" rather than empty because the result is used as an expression.
			if (Visible)
				return "BoundBox.GetMaximized('"+ClientID+"')";
			else
				return "false";
		}
		public virtual string JavaScript_setHide() 
		{
			if (Visible)
				return "BoundBox.Act('"+ClientID+"','hide',null," + DynamicResizing.ArgumentIdOfScrollableParent(this) + ");";
			else
				return string.Empty;
		}
		public virtual string JavaScript_setShow() 
		{
			if (Visible)
				return "BoundBox.Act('"+ClientID+"','show',null," + DynamicResizing.ArgumentIdOfScrollableParent(this) + ");";
			else
				return string.Empty;
		}
        public virtual string JavaScript_deselectAll()
        {
			if (Visible)
			{
				EnsureChildControls();
				// The hidden field id is passed so the client clears the stored selection as well.
				return "LeftNavPanel.DeselectAll('"+ClientID+"','"+Internal_SelectedItemID+"');";
			}
			else
				return string.Empty;
        }
        public virtual string JavaScript_getSelectedItem()
        {
			if (Visible)
			{
				EnsureChildControls();
				return "LeftNavPanel.GetSelected('"+Internal_SelectedItemID+"')";
			}
			else
				return string.Empty;
        }
        public virtual string JavaScript_clickItemById(string id)
        {
			if (Visible)
			{
				// Only visible items produce script. An unknown or hidden id gives an empty
				// string.
				Control ctl = FindItem(id);
				if (ctl != null && ctl.Visible && ctl is LeftNavPanel_Item)
				{
					return ((LeftNavPanel_Item) ctl).JavaScript_doClick();
				}
				else
				if (ctl != null && ctl.Visible && ctl is LeftNavPanel_SubItem)
				{
					return ((LeftNavPanel_SubItem) ctl).JavaScript_doClick();
				}
				else
				if (ctl != null && ctl.Visible && ctl is LeftNavPanel_SubSubItem)
				{
					return ((LeftNavPanel_SubSubItem) ctl).JavaScript_doClick();
				}
				else
					return string.Empty;
			}
			else
				return string.Empty;
        }
        public virtual string JavaScript_selectItemById(string id)
        {
			if (Visible)
			{
				// Only visible items can be selected from script. An unknown or hidden id gives an
				// empty string.
				Control ctl = FindItem(id);
				if (ctl != null && ctl.Visible && ctl is LeftNavPanel_Item)
				{
					return ((LeftNavPanel_Item) ctl).JavaScript_setSelected();
				}
				else
				if (ctl != null && ctl.Visible && ctl is LeftNavPanel_SubItem)
				{
					return ((LeftNavPanel_SubItem) ctl).JavaScript_setSelected();
				}
				else
				if (ctl != null && ctl.Visible && ctl is LeftNavPanel_SubSubItem)
				{
					return ((LeftNavPanel_SubSubItem) ctl).JavaScript_setSelected();
				}
				else
					return string.Empty;
			}
			else
				return string.Empty;
        }

        public virtual string JavaScript_setEnabled()
        {
			if (Visible)
			{
				StringBuilder ret = new StringBuilder();
				if (HasControls()) // there are children
				{
					// The head gets an enable action once for each visible Head child. Normally
					// there is exactly one.
					for (int i=0, iLimit=Controls.Count; i<iLimit; i++)
					{
						if (Controls[i] is LeftNavPanel_Head && Controls[i].Visible)
						{
							ret.Append("BoundBox.Act('");
							ret.Append(ClientID);
                            ret.Append("','enable');");
						}
					}
				}
				// Child enables are bracketed by the bypass on and off calls, so the client's
				// post-back memory is bypassed only for this batch.
				ret.Append("PostBackRemember.EnabledBypass(true);");
				if (HasControls()) // there are children
				{
					// Parts are visited in child order. Invisible parts are skipped.
					for (int i=0, iLimit=Controls.Count; i<iLimit; i++)
					{
						if (Controls[i] is LeftNavPanel_Body && Controls[i].Visible)
						{
							ret.Append(EnableControlAndChildren(Controls[i]));
						}
						else
						if (Controls[i] is LeftNavPanel_SubHead && Controls[i].Visible)
						{
							ret.Append(EnableControlAndChildren(Controls[i]));
						}
						else
						if (Controls[i] is LeftNavPanel_Tree && Controls[i].Visible)
						{
							ret.Append(EnableControlAndChildren(Controls[i]));
						}
						else
						if (Controls[i] is LeftNavPanel_Foot && Controls[i].Visible)
						{
							ret.Append(EnableControlAndChildren(Controls[i]));
						}
					}
				}
				ret.Append("PostBackRemember.EnabledBypass(false);");
				return ret.ToString();
			}
			else
				return string.Empty;
        }

        private string EnableControlAndChildren(Control ctl)
        {
            StringBuilder ret = new StringBuilder();
            // A widget that enables itself by script handles its own children, unless it asked to
            // be excluded from container enabling.
            if (ctl is IWidgetEnableByJavaScript && !((IWidgetEnableByJavaScript) ctl).ExcludeFromContainerEnableDisable)
            {
                ret.Append(((IWidgetEnableByJavaScript) ctl).JavaScript_setEnabled());
			}
			else
            if (ctl is IValidator)
			{
				// Validators are re-enabled with their valid flag reset and display refreshed.
				// This is guarded by KisO, so a validator missing from the page is skipped.
				ret.Append("if (KisO('");
                ret.Append(ctl.ClientID);
				ret.Append("')) {");
                ret.Append("getO('");
                ret.Append(ctl.ClientID);
				ret.Append("').enabled=true;");
				ret.Append("getO('");
                ret.Append(ctl.ClientID);
				ret.Append("').isvalid=true;");
				ret.Append("ValidatorUpdateDisplay(getO('");
                ret.Append(ctl.ClientID);
				ret.Append("'));");
				ret.Append("};");
			}
			else
            if ((ctl is HtmlControl && !(ctl is HtmlInputHidden || 
                 ctl is HtmlTable || ctl is HtmlTableRow || ctl is HtmlTableCell)) || 
                (ctl is WebControl && 
                 !(ctl is System.Web.UI.WebControls.HiddenField || 
                 ctl is Table || ctl is TableRow || ctl is TableCell)))
                    {
                        // Plain HTML and web controls are enabled directly. Hidden fields and
                        // table structure are passed over, but their children are still walked.
                        ret.Append("KisO_KEnable('");
                        ret.Append(ctl.ClientID);
                        ret.Append("');");
                    }
            {
                // These braces form a plain block, not an else branch, so children are walked
                // after whichever branch above ran, including after the KisO_KEnable call.
                // Children of a widget that enables itself by script are left to that widget.
                // LeftNavPanel is the exception and is always descended. Invisible children are
                // skipped.
                if (ctl.HasControls() && 
                    (!(ctl is IWidgetEnableByJavaScript) || ctl is LeftNavPanel)) // looking in first level of items
                {
                    for (int i = 0, iLimit = ctl.Controls.Count; i < iLimit; i++)
                    {
                        if (ctl.Controls[i].Visible)
                            ret.Append(EnableControlAndChildren(ctl.Controls[i]));
                    }
                }
            }
            return ret.ToString();
        }

        public virtual string JavaScript_setDisabled()
        {
			if (Visible)
			{
				StringBuilder ret = new StringBuilder();
				if (HasControls()) // there are children
				{
					for (int i=0, iLimit=Controls.Count; i<iLimit; i++)
					{
						if (Controls[i] is LeftNavPanel_Head && Controls[i].Visible)
						{
							ret.Append("BoundBox.Act('");
							ret.Append(ClientID);
                            ret.Append("','disable');");
						}
					}
				}
				// The same bracketing as in JavaScript_setEnabled, with disable actions.
				ret.Append("PostBackRemember.EnabledBypass(true);");
				if (HasControls()) // there are children
				{
					for (int i=0, iLimit=Controls.Count; i<iLimit; i++)
					{
						if (Controls[i] is LeftNavPanel_Body && Controls[i].Visible)
						{
							ret.Append(DisableControlAndChildren(Controls[i]));
						}
						else
						if (Controls[i] is LeftNavPanel_SubHead && Controls[i].Visible)
						{
							ret.Append(DisableControlAndChildren(Controls[i]));
						}
						else
						if (Controls[i] is LeftNavPanel_Tree && Controls[i].Visible)
						{
							ret.Append(DisableControlAndChildren(Controls[i]));
						}
						else
						if (Controls[i] is LeftNavPanel_Foot && Controls[i].Visible)
						{
							ret.Append(DisableControlAndChildren(Controls[i]));
						}
					}
				}
				ret.Append("PostBackRemember.EnabledBypass(false);");
				return ret.ToString();
			}
			else
				return string.Empty;
        }

        private string DisableControlAndChildren(Control ctl)
        {
            StringBuilder ret = new StringBuilder();
			if (ctl is IWidgetEnableByJavaScript && !((IWidgetEnableByJavaScript) ctl).ExcludeFromContainerEnableDisable)
			{
				ret.Append(((IWidgetEnableByJavaScript) ctl).JavaScript_setDisabled());
			}
			else
			if (ctl is IValidator)
			{
				// A disabled validator is also marked valid, so no error message stays on screen
				// while it is disabled.
				ret.Append("if (KisO('");
				ret.Append(ctl.ClientID);
				ret.Append("')) {");
				ret.Append("getO('");
				ret.Append(ctl.ClientID);
				ret.Append("').enabled=false;");
				ret.Append("getO('");
				ret.Append(ctl.ClientID);
				ret.Append("').isvalid=true;");
				ret.Append("ValidatorUpdateDisplay(getO('");
				ret.Append(ctl.ClientID);
				ret.Append("'));");
				ret.Append("};");
			}
			else
			if ((ctl is HtmlControl && !(ctl is HtmlInputHidden ||
				ctl is HtmlTable || ctl is HtmlTableRow || ctl is HtmlTableCell)) || 
				(ctl is WebControl && 
				!(ctl is System.Web.UI.WebControls.HiddenField ||
				ctl is Table || ctl is TableRow || ctl is TableCell)))
            {
                // Hidden fields and table structure are not disabled themselves, but their
                // children are still walked.
                ret.Append("KisO_KDisable('");
                ret.Append(ctl.ClientID);
                ret.Append("');");
            }
            {
                // A plain block as in EnableControlAndChildren: children are walked after any
                // branch above. Widgets that disable themselves are not descended, except a nested
                // LeftNavPanel.
                if (ctl.HasControls() && 
                    (!(ctl is IWidgetEnableByJavaScript) || ctl is LeftNavPanel)) // looking in first level of items
                {
                    for (int i = 0, iLimit = ctl.Controls.Count; i < iLimit; i++)
                    {
                        if (ctl.Controls[i].Visible)
                            ret.Append(DisableControlAndChildren(ctl.Controls[i]));
                    }
                }
            }
            return ret.ToString();
        }
        public virtual string JavaScript_getEnabled()
        {
			if (Visible)
			{
				// Returns "false" when not rendered, since this is an expression.
				return "KIsEnabled('"+ClientID+"')";
			}
			else
				return "false";
        }
        public virtual string JavaScript_setScrollAuto()
        {
			if (Visible)
				return "ScrollablePanel.Set('"+ClientID+"','Auto');";
			else
				return string.Empty;
        }
        public virtual string JavaScript_setScrollOn()
        {
			if (Visible)
				return "ScrollablePanel.Set('"+ClientID+"','On');";
			else
				return string.Empty;
        }
        public virtual string JavaScript_setScrollOff()
        {
			if (Visible)
				return "ScrollablePanel.Set('"+ClientID+"','Off');";
			else
				return string.Empty;
        }

        #endregion Client Side Script Functions - Use on Server to set the Client Side - Javascript Functions
        ///////////////////////////////////////////////////////////////////////////////
        #region ASP Override Events

        protected override void OnLoad(EventArgs e)
        {
			base.OnLoad(e);
            if (Page.IsPostBack)
            {
                // On postback the client's collapsed and enabled state is read back from the
                // "_hidden" and "_enabled" form fields. Only "true" and "false" change ViewState.
                // Any other posted value leaves it as it was but still ends the form lookup.
                if (this != null && useHiddenFormValue)
                {
                    string state = DesignerUtils.CurrentRequestFormGet(ClientID + "_hidden");
                    if (state != null)
                    {
                        if (state == "true")    ViewState["Hidden"] = true;
                        else
                        if (state == "false")   ViewState["Hidden"] = false;
                        // After init the posted value is applied only once. A later set in code
                        // then takes precedence.
                        if (!beforeInit)  useHiddenFormValue = false;
                    }
                }
                if (this != null && useEnabledFormValue)
                {
                    string state = DesignerUtils.CurrentRequestFormGet(ClientID + "_enabled");
                    if (state != null)
                    {
                        if (state == "true")    ViewState["Enabled"] = true;
                        else
                        if (state == "false")   ViewState["Enabled"] = false;
                        if (!beforeInit)  useEnabledFormValue = false;
                    }
                }
            }
        }

        protected bool useEnabledFormValue = true;
        protected bool useHiddenFormValue = true;

        private bool addChildenPending = true;
        /// <summary>
        /// Adds the three hidden fields at most once. If Controls.Add throws, the flag stays
        /// pending and Render tries again.
        /// </summary>
        private void AddChildren()
        {
            if (addChildenPending)
            {
                try
                {
                    // The fields are appended after the markup children, so the indexes recorded
                    // by CheckParentsAndChildren for Head, Body and Foot are not shifted.
                    Controls.Add(_selectedItemTextBox);
                    Controls.Add(_textBoxSmartNavX);
                    Controls.Add(_textBoxSmartNavY);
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
            // Hidden field IDs are derived from ClientID plus a suffix. Their Names are the keys
            // used to read the posted selection and scroll offsets.
            _selectedItemTextBox = new HtmlInputHidden();
            _selectedItemTextBox.ID = ClientID+"_selItem";
            _textBoxSmartNavX = new HtmlInputHidden();
            _textBoxSmartNavX.ID = ClientID + "_navX";
            _textBoxSmartNavY = new HtmlInputHidden();
            _textBoxSmartNavY.ID = ClientID + "_navY";
            AddChildren();
        }

        #endregion ASP Override Events
        ///////////////////////////////////////////////////////////////////////////////
        #region Members
        ///////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// member variable for textbox to retain reply selectedItemTextBox.
        /// </summary>
        private HtmlInputHidden _selectedItemTextBox;
        private string idSelectedLater = "";
        private string idSelectedInHtml = "";

        private HtmlInputHidden _textBoxSmartNavX;
        private HtmlInputHidden _textBoxSmartNavY;

        #endregion Members
        ///////////////////////////////////////////////////////////////////////////////
        #region Render-Generated   calls from  body  Render
        ///////////////////////////////////////////////////////////////////////////////

        protected override void Render(HtmlTextWriter expandedwriter)
        {
            // Nothing renders when not Visible, not even the hidden fields. The JavaScript_
            // methods return empty or "false" in the same case.
            if (!Visible) return;
            // An existing CustomCompressionWriter is reused. Any other writer is wrapped.
            CustomCompressionWriter writer = (expandedwriter is CustomCompressionWriter) ? (CustomCompressionWriter) expandedwriter : new CustomCompressionWriter(expandedwriter);
            CheckParentsAndChildren();
            EnsureChildControls();
            // Retries adding the hidden fields in case the attempt in CreateChildControls threw.
            AddChildren();
            // store the selection in the hidden variable for postback
            string selectedId = SelectedItemId;
            // A posted id that no longer names an item in the tree is dropped.
            Control selectedCtl = FindItem(selectedId);
            if (!(selectedCtl is LeftNavPanel_Item) && !(selectedCtl is LeftNavPanel_SubItem) && !(selectedCtl is LeftNavPanel_SubSubItem))
                selectedId = "";
            SelectedItemId = selectedId;
            if (Scrollable != ScrollType.Off)
            {
                // Posted scroll offsets are written back to their hidden fields, so the scroll
                // position survives the next postback. This only happens when scrolling is on.
                int navX = Internal_smartNavX;
                Internal_smartNavX = navX;
                int navY = Internal_smartNavY;
                Internal_smartNavY = navY;
            }
            if (HtmlComments)
            {
                writer.Write("\r\n\r\n<!-- LeftNavPanel Start :  ");
                writer.Write(ClientID);
                writer.Write("\r\n\t ================== -->");
            }
            _selectedItemTextBox.RenderControl(writer);
            if (Scrollable != ScrollType.Off)
            {
                _textBoxSmartNavX.RenderControl(writer);
                _textBoxSmartNavY.RenderControl(writer);
                DynamicResizing.RenderScrollRegistration(this, _textBoxSmartNavX, _textBoxSmartNavY, writer);
            }
            // Unlisted or future BoxType values fall to the simple renderer. The obsolete types
            // never reach here because BoxType maps them on read.
            switch (BoxType)
            {
                case BoxSurroundType.AllBoxed:
                case BoxSurroundType.AllBoxedForGrid:
                case BoxSurroundType.AllBoxedNoShadow:
                case BoxSurroundType.AllBoxedForGridNoShadow:
                    RenderAllBoxed(writer);
                    break;
                case BoxSurroundType.UnderlineOnly:
                case BoxSurroundType.NoUnderline:
                    RenderUnderlineOnly(writer);
                    break;
                case BoxSurroundType.UnderlineOnlyForGrid:
                case BoxSurroundType.NoUnderlineForGrid:
                    RenderUnderlineForGrid(writer);
                    break;
                case BoxSurroundType.UnderlineOnly_NoBg:
                case BoxSurroundType.UnderlineOnly_NoBg_MonoHead:
                case BoxSurroundType.NoUnderline_NoBg:
                case BoxSurroundType.NoUnderline_NoBg_MonoHead:
                case BoxSurroundType.SimpleFloat:
                case BoxSurroundType.SimpleStretch:
                case BoxSurroundType.NoBox:
                default:
                    RenderSimpleOrNone(writer);
                    break;
            }
            RenderDisplayStatements(writer);
            // A disabled panel still renders enabled markup. The disable is applied by a startup
            // script, keyed per panel so each panel registers its own.
            if (!Enabled) ScriptRegistration.RegisterStartupScript(this, ClientID + "_1", JavaScript_setDisabled());
            RenderFunctionUsedOnItemChange(writer);
            if (HtmlComments)
            {
                writer.Write("\r\n<!-- LeftNavPanel End :\t ");
                writer.Write(ClientID);
                writer.Write("\r\n\t ================ -->\r\n");
            }
        }

        private bool runCheck = false;

        private bool foundHead = false;
        private bool foundSubHead = false;
        private bool foundBody = false;
        private bool foundFoot = false;
        private int indexHead = 0;
        private int indexSubHead = 0;
        private int indexBody = 0;
		private int indexFoot = 0;

		private string idSelectedInHtmlByChild = "";

        /// <summary>
        /// Runs once per instance, since runCheck stays set. Children added after the first call
        /// are not seen. Only Head, SubHead, Body and Foot are allowed, plus hidden fields, which
        /// AddChildren adds, and literal text, which markup parsing produces. Anything else throws.
        /// </summary>
        private void CheckParentsAndChildren()
        {
			if (runCheck)
				return;
			             else
                runCheck = true;
            if (HasControls()) // there are children
            {
                // Children whose ClientID is null are neither validated nor recorded.
                for (int i=0, iLimit=Controls.Count; i<iLimit; i++) if (Controls[i].ClientID != null)
                {
                    if (!(Controls[i] is LeftNavPanel_Head) &&
                        !(Controls[i] is LeftNavPanel_SubHead) &&
                        !(Controls[i] is LeftNavPanel_Body) &&
                        !(Controls[i] is LeftNavPanel_Foot) &&
                        !(Controls[i] is HtmlInputHidden) &&
                        !(Controls[i] is LiteralControl)
                       ) throw new System.ApplicationException("LeftNavPanel (" + ClientID + ") must have LeftNavPanel_Head or LeftNavPanel_Body or LeftNavPanel_Foot as children. Currently has " + Controls[i].GetType() + " (" + Controls[i].ClientID + ").");
                    // Only visible parts are recorded. When more than one child of a kind is
                    // visible, the last one's index is kept and only that one is rendered.
                    if (Controls[i] is LeftNavPanel_Head && Controls[i].Visible)        { foundHead = true; indexHead=i; }
                    if (Controls[i] is LeftNavPanel_SubHead && Controls[i].Visible)     { foundSubHead = true; indexSubHead=i; }
                    if ((Controls[i] is LeftNavPanel_Body) && (Controls[i].Visible))
                    {
                        foundBody = true; indexBody=i;
                        if (Controls[i].HasControls()) // there are grandchildren
                        {
                            // The selection from markup is the first visible Item with
                            // Internal_SelectedInHtml. Failing that, it is a visible SubItem or
                            // SubSubItem below it. Each break leaves only its own loop. Once a
                            // SubItem or SubSubItem is found, later items at that level or above
                            // are still scanned and can overwrite idSelectedInHtmlByChild. Hidden
                            // children are never considered.
                            for (int j=0; j<Controls[i].Controls.Count; j++) if ((Controls[i].Controls[j] is LeftNavPanel_Item)&&(Controls[i].Controls[j].Visible))
							{
                                if (((LeftNavPanel_Item)(Controls[i].Controls[j])).Internal_SelectedInHtml)
                                {
                                    idSelectedInHtmlByChild = Controls[i].Controls[j].ClientID;
                                    break;
                                }
								if (Controls[i].Controls[j].HasControls()) // there are great-grandchildren
								{
									for (int k=0; k<Controls[i].Controls[j].Controls.Count; k++) if ((Controls[i].Controls[j].Controls[k] is LeftNavPanel_SubItem)&&(Controls[i].Controls[j].Controls[k].Visible))
									{
										if (((LeftNavPanel_SubItem)(Controls[i].Controls[j].Controls[k])).Internal_SelectedInHtml)
										{
											idSelectedInHtmlByChild = Controls[i].Controls[j].Controls[k].ClientID;
											break;
										}
										if (Controls[i].Controls[j].Controls[k].HasControls()) // there are great-grand-children
										{
											for (int l=0; l<Controls[i].Controls[j].Controls[k].Controls.Count; l++) if ((Controls[i].Controls[j].Controls[k].Controls[l] is LeftNavPanel_SubSubItem)&&(Controls[i].Controls[j].Controls[k].Controls[l].Visible))
											{
												if (((LeftNavPanel_SubSubItem)(Controls[i].Controls[j].Controls[k].Controls[l])).Internal_SelectedInHtml)
												{
													idSelectedInHtmlByChild = Controls[i].Controls[j].Controls[k].Controls[l].ClientID;
													break;
												}
											}
										}
									}
								}
							}
                        }
                    }
                    if ((Controls[i] is LeftNavPanel_Foot) && (Controls[i].Visible))    { foundFoot = true; indexFoot=i; }
                }
            }
        }

        #region RenderFunctionUsedOnItemChange

        /// <summary>
        /// Each hook is wrapped in a per-panel function named from ClientID. The typeof test makes
        /// a name with no function behind it do nothing. The item hook receives the item, the
        /// control, 'LeftNavPanel' and the calling window.
        /// </summary>
        private void RenderFunctionUsedOnItemChange(HtmlTextWriter writer)
        {
            StringBuilder scriptLines = new StringBuilder();
            if (JavaScriptFunctionNameCalledOnItemChange.Length > 0)
            {
                scriptLines.Append("\r\n\tfunction OnItemSelect_");
                scriptLines.Append(ClientID);
                scriptLines.Append("(item,control){ if (typeof ");
                scriptLines.Append(JavaScriptFunctionNameCalledOnItemChange);
                scriptLines.Append("=='function') ");
                scriptLines.Append(JavaScriptFunctionNameCalledOnItemChange);
                scriptLines.Append("(item,control,'LeftNavPanel',self);}");
            }
            if (Internal_GlobalJavaScriptFunctionNameCalledOnItemChange.Length > 0)
            {
                scriptLines.Append("\r\n\tfunction gOnItemSelect_");
                scriptLines.Append(ClientID);
                scriptLines.Append("(item,control){ if (typeof ");
                scriptLines.Append(Internal_GlobalJavaScriptFunctionNameCalledOnItemChange);
                scriptLines.Append("=='function') ");
                scriptLines.Append(Internal_GlobalJavaScriptFunctionNameCalledOnItemChange);
                scriptLines.Append("(item,control,'LeftNavPanel',self);}");
            }
            if (Internal_GlobalJavaScriptFunctionNameCalledOnSubItemChange.Length > 0)
            {
                // The sub-item hook takes no item arguments and passes empty strings in their
                // place.
                scriptLines.Append("\r\n\tfunction gOnItemSelect_sub_");
                scriptLines.Append(ClientID);
                scriptLines.Append("(){ if (typeof ");
                scriptLines.Append(Internal_GlobalJavaScriptFunctionNameCalledOnSubItemChange);
                scriptLines.Append("=='function') ");
                scriptLines.Append(Internal_GlobalJavaScriptFunctionNameCalledOnSubItemChange);
                scriptLines.Append("('','','LeftNavPanel',self);}");
            }
            
            // Registered only when at least one hook name is set.
            if (JavaScriptFunctionNameCalledOnItemChange.Length > 0 || Internal_GlobalJavaScriptFunctionNameCalledOnItemChange.Length > 0 || Internal_GlobalJavaScriptFunctionNameCalledOnSubItemChange.Length > 0)
            {
                ScriptRegistration.RegisterStartupScript(this, ClientID + "_2", scriptLines.ToString());
            }
        }
        #endregion RenderFunctionUsedForSubItemChange

        #region RenderBottomSpacer

        private void RenderBottomSpacer(HtmlTextWriter writer)
        {
            // Only a non-empty, positive spacer adds a row. Zero or empty writes at most an HTML
            // comment.
            if (!BottomSpacer.IsEmpty && BottomSpacer.Value > 0)
            {
                if (HtmlComments)
                {
                    writer.Write("\r\n<!-- Bottom Spacer -->");
                }

                // Boxed types span three cells. The other types use a single cell. The image
                // height equals the spacer, for example "10px".
                if (BoxType == BoxSurroundType.AllBoxed ||
                    BoxType == BoxSurroundType.AllBoxedForGrid ||
                    BoxType == BoxSurroundType.AllBoxedNoShadow ||
                    BoxType == BoxSurroundType.AllBoxedForGridNoShadow )
                {
                    writer.Write("\r\n    <tr>\r\n        <td colspan=\"3\" style=\"height:");
                    writer.Write(BottomSpacer);
                    writer.Write(";\"><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"1px\" height=\"");
                    writer.Write(BottomSpacer);
                    writer.Write("\"/></td>\r\n    </tr>");
                }
                else
                {
                    writer.Write("\r\n    <tr>\r\n        <td style=\"height:");
                    writer.Write(BottomSpacer);
                    writer.Write(";\"><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"1px\" height=\"");
                    writer.Write(BottomSpacer);
                    writer.Write("\"/></td>\r\n    </tr>");
                }
            }
            else
            {
                if (HtmlComments)
                {
                    writer.Write("\r\n<!-- No Bottom Spacer -->\r\n");
                }
            }
        }
        #endregion RenderBottomSpacer

        #region RenderChildren

        private void RenderHeadChild(HtmlTextWriter writer)
        {
            // Writes nothing when no visible part of that kind was found.
            if (foundHead) Controls[indexHead].RenderControl(writer);
        }
        private void RenderSubHeadChild(HtmlTextWriter writer)
        {
            if (foundSubHead) Controls[indexSubHead].RenderControl(writer);
        }
        private void RenderBodyChild(HtmlTextWriter writer)
        {
            if (foundBody) Controls[indexBody].RenderControl(writer);
        }
        private void RenderFootChild(HtmlTextWriter writer)
        {
            if (foundFoot) Controls[indexFoot].RenderControl(writer);
        }

        #endregion RenderData

        #region RenderDisplayStatements

        /// <summary>
        /// First pass emits a 'display' call for every visible item that has visible sub-items. A
        /// sub-item's call for its visible sub-sub-items comes before its parent item's call. The
        /// second pass emits selected, disable and hide calls.
        /// </summary>
        private void RenderDisplayStatements(HtmlTextWriter writer)
        {
            string ScrollID = DynamicResizing.ArgumentIdOfScrollableParent(this);

            if (HtmlComments)
                writer.Write("\r\n<!-- Display Collapsed Nodes and State -->\r\n<!-- ================================= -->");

            StringBuilder scriptLines = new StringBuilder();
            // indexBody is set by CheckParentsAndChildren, which Render runs first.
            if (Controls[indexBody].HasControls()) // there are children
            {
                for (int i=0, iLimit2=Controls[indexBody].Controls.Count; i<iLimit2; i++) if ((Controls[indexBody].Controls[i] is LeftNavPanel_Item)&&(Controls[indexBody].Controls[i].Visible))
                {
                    bool hasSubItems = false;
                    if (Controls[indexBody].Controls[i].HasControls()) // there are grandchildren
                    {
                        for (int j=0, jLimit3=Controls[indexBody].Controls[i].Controls.Count; j<jLimit3; j++)
						{
							if ((Controls[indexBody].Controls[i].Controls[j] is LeftNavPanel_SubItem))
							{
								if ((Controls[indexBody].Controls[i].Controls[j].Visible))
								{
									hasSubItems = true;
									bool hasSubSubItems = false;
									if (Controls[indexBody].Controls[i].Controls[j].HasControls()) // there are grand-children
									{
										for (int k=0, kLimit3=Controls[indexBody].Controls[i].Controls[j].Controls.Count; k<kLimit3; k++)
										{
											if ((Controls[indexBody].Controls[i].Controls[j].Controls[k] is LeftNavPanel_SubSubItem))
											{
												if ((Controls[indexBody].Controls[i].Controls[j].Controls[k].Visible))
												{
													hasSubSubItems = true;
													break;
												}
											}
										}
									}
									if (hasSubSubItems)
									{
										scriptLines.Append("\r\n\tLeftNavPanel.Act(null,");
										// A sub-item's open state is keyed by the sub-item's own
										// client id.
										scriptLines.Append(Internal_CookieID(Controls[indexBody].Controls[i].Controls[j].ClientID));
										scriptLines.Append(",'");
										scriptLines.Append(Controls[indexBody].Controls[i].ClientID);
										scriptLines.Append("','");
										scriptLines.Append(Controls[indexBody].Controls[i].Controls[j].ClientID);
										scriptLines.Append("','display');");
									}
								}
							}
                        }
                    }
                    if (hasSubItems)
                    {
                        scriptLines.Append("\r\n\tLeftNavPanel.Act(null,");
                        scriptLines.Append(Internal_CookieID(Controls[indexBody].Controls[i].ClientID));
                        scriptLines.Append(",'");
                        scriptLines.Append(Controls[indexBody].Controls[i].ClientID);
                        scriptLines.Append("',null,'display');");
                    }

                }
            }
            {
                if (Controls[indexBody].HasControls()) // there are children
                {
                    // Both bypasses are switched on around the state calls and off at the end, so
                    // the client applies these initial states without treating them as user
                    // changes.
                    scriptLines.Append("PostBackRemember.EnabledBypass(true);");
                    scriptLines.Append("PostBackRemember.HiddenBypass(true);");
                    for (int i = 0, iLimit = Controls[indexBody].Controls.Count; i < iLimit; i++)
                    {
                        if ((Controls[indexBody].Controls[i] is LeftNavPanel_Item) && (Controls[indexBody].Controls[i].Visible))
                        {
                            // Selected takes priority over disabled, so a selected item never gets
                            // a disable call. Hide is checked on its own and can follow either.
                            if (((LeftNavPanel_Item)(Controls[indexBody].Controls[i])).Selected)
                            {
                                scriptLines.Append("\r\n\tLeftNavPanel.Set('");
                                scriptLines.Append(ClientID);
                                scriptLines.Append("',");
                                scriptLines.Append(Internal_CookieID(Controls[indexBody].Controls[i].ClientID));
                                scriptLines.Append(",'");
                                scriptLines.Append(Controls[indexBody].Controls[i].ClientID);
                                scriptLines.Append("',null,null,'");
                                // The call takes, in order: the panel, the cookie key, the item,
                                // the sub-item, the sub-sub-item, the selection field, the action
                                // and the scroll parent. Unused positions are null.
                                scriptLines.Append(Internal_SelectedItemID);
                                scriptLines.Append("','selected',");
                                scriptLines.Append(ScrollID);
                                scriptLines.Append(");");
                            }
                            else
                                if (((LeftNavPanel_Item)(Controls[indexBody].Controls[i])).Enabled == false)
                            {
                                scriptLines.Append("\r\n\tLeftNavPanel.Set('");
                                scriptLines.Append(ClientID);
                                scriptLines.Append("',");
                                scriptLines.Append(Internal_CookieID(Controls[indexBody].Controls[i].ClientID));
                                scriptLines.Append(",'");
                                scriptLines.Append(Controls[indexBody].Controls[i].ClientID);
                                scriptLines.Append("',null,null,null,'disable',");
                                scriptLines.Append(ScrollID);
                                scriptLines.Append(");");
                            }
                            if (((LeftNavPanel_Item)(Controls[indexBody].Controls[i])).Hidden)
                            {
                                scriptLines.Append("\r\n\tLeftNavPanel.Set('");
                                scriptLines.Append(ClientID);
                                scriptLines.Append("',");
                                scriptLines.Append(Internal_CookieID(Controls[indexBody].Controls[i].ClientID));
                                scriptLines.Append(",'");
                                scriptLines.Append(Controls[indexBody].Controls[i].ClientID);
                                scriptLines.Append("',null,null,null,'hide',");
                                scriptLines.Append(ScrollID);
                                scriptLines.Append(");");
                            }
                            if (Controls[indexBody].Controls[i].HasControls()) // there are grandchildren
                            {
                                for (int j = 0, jLimit = Controls[indexBody].Controls[i].Controls.Count; j < jLimit; j++)
                                {
                                    if ((Controls[indexBody].Controls[i].Controls[j] is LeftNavPanel_SubItem) && (Controls[indexBody].Controls[i].Controls[j].Visible))
                                    {
                                        if (((LeftNavPanel_SubItem)(Controls[indexBody].Controls[i].Controls[j])).Selected)
                                        {
                                            scriptLines.Append("\r\n\tLeftNavPanel.Set('");
                                            scriptLines.Append(ClientID);
                                            scriptLines.Append("',");
                                            // Sub-item calls use the parent item's cookie key.
                                            scriptLines.Append(Internal_CookieID(Controls[indexBody].Controls[i].ClientID));
                                            scriptLines.Append(",'");
                                            scriptLines.Append(Controls[indexBody].Controls[i].ClientID);
                                            scriptLines.Append("','");
                                            scriptLines.Append(Controls[indexBody].Controls[i].Controls[j].ClientID);
                                            scriptLines.Append("',null,'");
                                            scriptLines.Append(Internal_SelectedItemID);
                                            scriptLines.Append("','selected',");
                                            scriptLines.Append(ScrollID);
                                            scriptLines.Append(");");
                                        }
                                        else
                                            if (((LeftNavPanel_SubItem)(Controls[indexBody].Controls[i].Controls[j])).Enabled == false)
                                        {
                                            scriptLines.Append("\r\n\tLeftNavPanel.Set('");
                                            scriptLines.Append(ClientID);
                                            scriptLines.Append("',");
                                            scriptLines.Append(Internal_CookieID(Controls[indexBody].Controls[i].ClientID));
                                            scriptLines.Append(",'");
                                            scriptLines.Append(Controls[indexBody].Controls[i].ClientID);
                                            scriptLines.Append("','");
                                            scriptLines.Append(Controls[indexBody].Controls[i].Controls[j].ClientID);
                                            scriptLines.Append("',null,null,'disable',");
                                            scriptLines.Append(ScrollID);
                                            scriptLines.Append(");");
                                        }
                                        if (((LeftNavPanel_SubItem)(Controls[indexBody].Controls[i].Controls[j])).Hidden)
                                        {
                                            scriptLines.Append("\r\n\tLeftNavPanel.Set('");
                                            scriptLines.Append(ClientID);
                                            scriptLines.Append("',");
                                            scriptLines.Append(Internal_CookieID(Controls[indexBody].Controls[i].ClientID));
                                            scriptLines.Append(",'");
                                            scriptLines.Append(Controls[indexBody].Controls[i].ClientID);
                                            scriptLines.Append("','");
                                            scriptLines.Append(Controls[indexBody].Controls[i].Controls[j].ClientID);
                                            scriptLines.Append("',null,null,'hide',");
                                            scriptLines.Append(ScrollID);
                                            scriptLines.Append(");");
                                        }
                                        if (Controls[indexBody].Controls[i].Controls[j].HasControls()) // there are grand-children
                                        {
                                            for (int k = 0, kLimit = Controls[indexBody].Controls[i].Controls[j].Controls.Count; k < kLimit; k++)
                                            {
                                                if ((Controls[indexBody].Controls[i].Controls[j].Controls[k] is LeftNavPanel_SubSubItem) && (Controls[indexBody].Controls[i].Controls[j].Controls[k].Visible))
                                                {
                                                    if (((LeftNavPanel_SubSubItem)(Controls[indexBody].Controls[i].Controls[j].Controls[k])).Selected)
                                                    {
                                                        scriptLines.Append("\r\n\tLeftNavPanel.Set('");
                                                        scriptLines.Append(ClientID);
                                                        scriptLines.Append("',");
                                                        // Sub-sub-item calls use the parent sub-item's
                                                        // cookie key.
                                                        scriptLines.Append(Internal_CookieID(Controls[indexBody].Controls[i].Controls[j].ClientID));
                                                        scriptLines.Append(",'");
                                                        scriptLines.Append(Controls[indexBody].Controls[i].ClientID);
                                                        scriptLines.Append("','");
                                                        scriptLines.Append(Controls[indexBody].Controls[i].Controls[j].ClientID);
                                                        scriptLines.Append("','");
                                                        scriptLines.Append(Controls[indexBody].Controls[i].Controls[j].Controls[k].ClientID);
                                                        scriptLines.Append("','");
                                                        scriptLines.Append(Internal_SelectedItemID);
                                                        scriptLines.Append("','selected',");
                                                        scriptLines.Append(ScrollID);
                                                        scriptLines.Append(");");
                                                    }
                                                    else
                                                        if (((LeftNavPanel_SubSubItem)(Controls[indexBody].Controls[i].Controls[j].Controls[k])).Enabled == false)
                                                    {
                                                        scriptLines.Append("\r\n\tLeftNavPanel.Set('");
                                                        scriptLines.Append(ClientID);
                                                        scriptLines.Append("',");
                                                        scriptLines.Append(Internal_CookieID(Controls[indexBody].Controls[i].Controls[j].ClientID));
                                                        scriptLines.Append(",'");
                                                        scriptLines.Append(Controls[indexBody].Controls[i].ClientID);
                                                        scriptLines.Append("','");
                                                        scriptLines.Append(Controls[indexBody].Controls[i].Controls[j].ClientID);
                                                        scriptLines.Append("','");
                                                        scriptLines.Append(Controls[indexBody].Controls[i].Controls[j].Controls[k].ClientID);
                                                        scriptLines.Append("',null,'disable',");
                                                        scriptLines.Append(ScrollID);
                                                        scriptLines.Append(");");
                                                    }
                                                    if (((LeftNavPanel_SubSubItem)(Controls[indexBody].Controls[i].Controls[j].Controls[k])).Hidden)
                                                    {
                                                        scriptLines.Append("\r\n\tLeftNavPanel.Set('");
                                                        scriptLines.Append(ClientID);
                                                        scriptLines.Append("',");
                                                        scriptLines.Append(Internal_CookieID(Controls[indexBody].Controls[i].Controls[j].ClientID));
                                                        scriptLines.Append(",'");
                                                        scriptLines.Append(Controls[indexBody].Controls[i].ClientID);
                                                        scriptLines.Append("','");
                                                        scriptLines.Append(Controls[indexBody].Controls[i].Controls[j].ClientID);
                                                        scriptLines.Append("','");
                                                        scriptLines.Append(Controls[indexBody].Controls[i].Controls[j].Controls[k].ClientID);
                                                        scriptLines.Append("',null,'hide',");
                                                        scriptLines.Append(ScrollID);
                                                        scriptLines.Append(");");
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    scriptLines.Append("PostBackRemember.EnabledBypass(false);");
                    scriptLines.Append("PostBackRemember.HiddenBypass(false);");
                }
            }


			// The mode is written as the enum name, for example 'Auto'. Off additionally calls
			// CollapseNavPanel on the client.
			scriptLines.Append("LeftNavPanel.CollapseUnusedItems = '");
			scriptLines.Append(CollapseUnusedItems.ToString());
			scriptLines.Append("';");

			if (CollapseUnusedItems == CollapseItemsType.Off)
				scriptLines.Append("LeftNavPanel.CollapseNavPanel();");

            ScriptRegistration.RegisterStartupScript(this, ClientID + "_3", scriptLines.ToString()); 
        }
        #endregion RenderDisplayStatements

        #region Render Attributes

        /// <summary>
        /// Set the width as a defined value or dynamic value. Left blank=Dynamic
        /// </summary>
        /// <param name="writer"></param>
        private void RenderWidth(HtmlTextWriter writer)
        {
            if (!this.Width.IsEmpty)
            {
                writer.Write(" width=\"");
                writer.Write(this.Width);
                writer.Write("\"");
            }
        }

        private void RenderHeight(HtmlTextWriter writer)
        {
            if (!this.Height.IsEmpty)
            {
                writer.Write(" height=\"");
                writer.Write(this.Height);
                writer.Write("\"");
            }
        }
		/// <summary>
		/// A percentage height is written as height only while the body shows: non-collapsible,
		/// headless or open. A collapsible panel with a head also gets KHeight. Example: 50% on a
		/// closed DefaultClose panel writes only KHeight="50%". Fixed heights are not written here.
		/// </summary>
		private void RenderPercentHeight(HtmlTextWriter writer)
		{
			if (!this.Height.IsEmpty)
			{
				if (this.Height.Type == UnitType.Percentage)
				{
					if (Type==CollapseType.NonCollapsible || !foundHead || Internal_CurrentlyMaximized)
					{
						writer.Write(" height=\"");
						writer.Write(this.Height);
						writer.Write("\"");
					}
					if (Type!=CollapseType.NonCollapsible && foundHead)
					{
						writer.Write(" KHeight=\"");
						writer.Write(this.Height);
						writer.Write("\"");
					}
				}
			}
		}

		private void RenderHidden(HtmlTextWriter writer)
		{
			if (Hidden)
			{
				writer.Write(" style=\"display:none;\"");
			}
		}

        private void RenderScrollStart(HtmlTextWriter writer, string BoxCSSClass, string PaddingStyle)
        {
            DynamicResizing.RenderScrollStart(this, ClientID, writer, BoxCSSClass, PaddingStyle, false);
        }

        private void RenderScrollEnd(HtmlTextWriter writer)
        {
            DynamicResizing.RenderScrollEnd(this, writer);
        }

        private void RenderScrollAdjustmentJavascript(HtmlTextWriter writer)
        {
            DynamicResizing.RenderScrollAdjustmentJavascript(this, ClientID, writer);
        }

        private void RenderShadowAdjustmentJavascript(HtmlTextWriter writer)
        {
            if (InternalSettings_BoundBoxShadow && foundHead)
            {
                DynamicResizing.RenderShadowAdjustmentJavascript(this, ClientID, writer);
            }
        }

        /// <summary>
        /// Rows are hidden at load only for a collapsible panel with a visible head that is
        /// currently closed. Without a head they always show.
        /// </summary>
        public void RenderMaximizedDisplay(HtmlTextWriter writer)
        {
            if (Type != CollapseType.NonCollapsible && foundHead && Internal_CurrentlyMaximized==false)
            {
                writer.Write(" style=\"display:none;\"");
            }
        }
        #endregion RenderAttributes

        #region AllBoxed Types

        /// <summary>
        /// The head rows sit in an inner table that both branches must close before the body row.
        /// The body's top padding is 0 when the shadow row is present and 5px otherwise.
        /// </summary>
        private void RenderAllBoxed(HtmlTextWriter writer)
        {
            bool adjustShadow = false;

            writer.Write("\r\n\t<table");
            RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
            RenderHidden(writer);
            RenderWidth(writer);
            RenderPercentHeight(writer);
            writer.Write(" cellspacing=\"0\" cellpadding=\"0\">");
			writer.Write("<tr><td style=\"width:100%;\"><table cellspacing=\"0\" cellpadding=\"0\" style=\"width:100%;\">"); // inner table for minimum width results based on bottom
            if (foundHead)
            {
                writer.Write("\r\n\t<tr>\r\n\t\t<td class=\"BB_Head_TL\"><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Head_TC\"><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Head_TR\"><img alt");
                writer.Write("=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>");
                writer.Write("\r\n\t<tr>\r\n\t\t<td class=\"BB_Head_ML\"><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Head_Bg\">\r\n");
                RenderHeadChild(writer);
                writer.Write("\r\n\t\t</td>\r\n\t\t<td class=\"BB_Head_MR\"><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>\r\n");
                if (foundSubHead)
                {
					// With MinimizeSubHead the sub-head row gets the "_SUB" id and closes with the
					// body. Otherwise it stays visible when the panel is closed.
					if (((LeftNavPanel_SubHead) Controls[indexSubHead]).MinimizeSubHead)
					{
						writer.Write("\r\n\t<tr");
						RenderUtils.RenderId(writer, this, "_SUB");
						RenderMaximizedDisplay(writer);
						writer.Write(">");
					}
					else
					{
						writer.Write("\r\n\t<tr>");
					}
                    writer.Write("\r\n\t\t<td class=\"BB_Head_ML\"><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
                    // The sub-head is indented 17px on collapsible panels and 3px on
                    // non-collapsible ones.
                    if (Type != CollapseType.NonCollapsible)
                        writer.Write("\r\n\t\t<td class=\"BB_Head_Bg\" style=\"padding-left:17px;\">");
                    else
                        writer.Write("\r\n\t\t<td class=\"BB_Head_Bg\" style=\"padding-left:3px;\">");
                    RenderSubHeadChild(writer);
                    writer.Write("</td>\r\n\t\t<td class=\"BB_Head_MR\"><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>\r\n");
                }
                writer.Write("\r\n\t<tr>\r\n\t\t<td class=\"BB_Head_BL\"><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Head_BC\"><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Head_BR\"><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>");
				writer.Write("</table></td></tr>"); // inner table for minimum width results based on bottom
                // The shadow row is written only with a head, with the shadow setting on, and for
                // the two shadowed types. Its image starts hidden and is shown by the shadow
                // adjustment script.
                if (InternalSettings_BoundBoxShadow && (BoxType == BoxSurroundType.AllBoxed || BoxType == BoxSurroundType.AllBoxedForGrid))
                {
                    writer.Write("\r\n\t<tr");
                    RenderUtils.RenderId(writer, this, "_T");
                    RenderMaximizedDisplay(writer);
                    writer.Write(">\r\n\t\t<td class=\"BB_Body_Slice\"");
                    RenderUtils.RenderId(writer, this, "_shadow_td");
                    writer.Write("><img");
                    RenderUtils.RenderId(writer, this, "_shadow");
                    writer.Write(" alt=\"\" src=\"");
                    writer.Write(Internal_ImagePath);
                    if (BoxType == BoxSurroundType.AllBoxed)
                        writer.Write("BoundBox_Shadow.png\"");
                    else
                        writer.Write("BoundBox_Shadow_Grid.png\"");
                    writer.Write(" width=\"5px\" height=\"10px\" style=\"visibility:hidden;\"/></td>\r\n\t</tr>");
                    adjustShadow = true;
                }
			}
			else
			{
				if (BoxType == BoxSurroundType.AllBoxed || BoxType == BoxSurroundType.AllBoxedNoShadow)
				{
					writer.Write("\r\n\t<tr");
					RenderUtils.RenderId(writer, this, "_T");
					RenderMaximizedDisplay(writer);
					writer.Write(">\r\n\t\t<td class=\"BB_BodyNoHead_TL\"><img alt=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_BodyNoHead_TC\"");
					writer.Write("><img alt=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_BodyNoHead_TR\"><img alt");
					writer.Write("=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>");
				}
				else
				{
					writer.Write("\r\n\t<tr");
					RenderUtils.RenderId(writer, this, "_T");
					RenderMaximizedDisplay(writer);
					writer.Write(">\r\n\t\t<td class=\"BB_GridBodyNoHead_TL\"><img alt=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_GridBodyNoHead_TC\"");
					writer.Write("><img alt=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_GridBodyNoHead_TR\"><img alt");
					writer.Write("=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>");
				}
				// Closes the inner table in the headless branch, matching the close in the head
				// branch.
				writer.Write("</table></td></tr>");
			}
            writer.Write("\r\n\t<tr");
            RenderUtils.RenderId(writer, this, "_M");
            RenderMaximizedDisplay(writer);
            writer.Write(">\r\n");
			if (adjustShadow)
				RenderScrollStart(writer, ((BoxType==BoxSurroundType.AllBoxed || BoxType==BoxSurroundType.AllBoxedNoShadow) ? "BB_Body" : "BB_Grid_Body"), (PaddingEnabled?"padding:0px 10px 5px 10px;":"padding:0 0 0 0;"));
			else
				RenderScrollStart(writer, ((BoxType==BoxSurroundType.AllBoxed || BoxType==BoxSurroundType.AllBoxedNoShadow) ? "BB_Body" : "BB_Grid_Body"), (PaddingEnabled?"padding:5px 10px 5px 10px;":"padding:0 0 0 0;"));
            RenderBodyChild(writer);
            RenderScrollEnd(writer);
            writer.Write("\r\n\t</tr>");
            RenderFootChild(writer);
            RenderBottomSpacer(writer);
            writer.Write("\r\n\t</table>\r\n");
			// The shadow images are written only when IncludePreloadImages returns true for the
			// "BoundBoxShadow" key. They stay hidden unless Internal_DisplayPreloadedImages is
			// set.
			if (InternalSettings_BoundBoxShadow && (BoxType == BoxSurroundType.AllBoxed || BoxType == BoxSurroundType.AllBoxedForGrid) && ScriptRegistration.IncludePreloadImages(this, "BoundBoxShadow")) // register preload shadow images
            {
				if (Internal_DisplayPreloadedImages)
					writer.Write("<div>");
				else
					writer.Write("<div style=\"display:none;\">");
                writer.Write("<img alt=\"\" src=\"");
                writer.Write(Internal_ImagePath);
                writer.Write("BoundBox_Shadow.png\"/>");
                writer.Write("<img alt=\"\" src=\"");
                writer.Write(Internal_ImagePath);
                writer.Write("BoundBox_Shadow_Grid.png\"/>");
                writer.Write("</div>");
            }

            RenderScrollAdjustmentJavascript(writer);
            // The shadow script is limited to the types that can have the shadow row.
            if (BoxType == BoxSurroundType.AllBoxed || BoxType == BoxSurroundType.AllBoxedForGrid)
            {
                RenderShadowAdjustmentJavascript(writer);
            }
        }
        #endregion AllBoxed Types

        #region UnderlineOnly Types

        /// <summary>
        /// Unlike the boxed types there is no inner table. Body and bottom rows each carry three
        /// cells of their own.
        /// </summary>
        private void RenderUnderlineOnly(HtmlTextWriter writer)
        {
            writer.Write("\r\n\t<table");
            RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
            RenderHidden(writer);
            RenderWidth(writer);
            RenderPercentHeight(writer);
            writer.Write(" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">");
            if (foundHead)
            {
                writer.Write("\r\n\t<tr>\r\n\t\t<td class=\"BB_Under_TL\"><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Under_TC\"><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Under_TR\"><img alt");
                writer.Write("=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>");
                writer.Write("\r\n\t<tr>\r\n\t\t<td class=\"BB_Under_ML\"><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Under_Bg\" nowrap>\r\n");
                RenderHeadChild(writer);
                writer.Write("\r\n\t\t</td>\r\n\t\t<td class=\"BB_Under_MR\"><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>\r\n");
                if (foundSubHead)
                {
					if (((LeftNavPanel_SubHead) Controls[indexSubHead]).MinimizeSubHead)
					{
						writer.Write("\r\n\t<tr");
						RenderUtils.RenderId(writer, this, "_SUB");
						RenderMaximizedDisplay(writer);
						writer.Write(">");
					}
					else
					{
						writer.Write("\r\n\t<tr>");
					}
                    writer.Write("\r\n\t\t<td class=\"BB_Under_ML\"><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
                    if (Type != CollapseType.NonCollapsible)
                        writer.Write("\r\n\t\t<td class=\"BB_Under_Bg\" style=\"padding-left:17px;\">");
                    else
                        writer.Write("\r\n\t\t<td class=\"BB_Under_Bg\" style=\"padding-left:4px;\">");
                    RenderSubHeadChild(writer);
                    writer.Write("</td>\r\n\t\t<td class=\"BB_Under_MR\"><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>\r\n");
                }
                if (BoxType == BoxSurroundType.UnderlineOnly)
                {
                    writer.Write("\r\n\t<tr");
                    // The underline row collapses with the body only when the hide-underline
                    // setting is on. Otherwise it has no id and stays visible.
                    if (InternalSettings_BoundBoxHideUnderlineOnClose)
                    {
                        RenderUtils.RenderId(writer, this, "_HB");
                        RenderMaximizedDisplay(writer);
                    }
                    writer.Write(">\r\n\t\t<td class=\"BB_Under_ML\"><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t\t<td class=\"BB_Under_Line\" style=\"padding:0 0 0 5px;\"><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"1px\" height=\"1px\"/></td>\r\n\t\t<td class=\"BB_Under_MR\"><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t</tr>");
                }
                else
                {
                    // NoUnderline gets a 1px background row in place of the line, so both types
                    // have the same row layout.
                    writer.Write("\r\n\t<tr>\r\n\t\t<td class=\"BB_Under_ML\"><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t\t<td class=\"BB_Under_Bg\"><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"1px\" height=\"1px\"/></td>\r\n\t\t<td class=\"BB_Under_MR\"><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t</tr>");
                }
                writer.Write("\r\n\t<tr");
                RenderUtils.RenderId(writer, this, "_T");
                RenderMaximizedDisplay(writer);
                writer.Write(">\r\n\t\t<td class=\"BB_Under_ML\"><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Under_Bg\"><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Under_MR\"><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>");
            }
            else
            {
                writer.Write("\r\n\t<tr");
                RenderUtils.RenderId(writer, this, "_T");
                RenderMaximizedDisplay(writer);
                writer.Write(">\r\n\t\t<td class=\"BB_Under_TL\"><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Under_TC\"><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Under_TR\"><img alt");
                writer.Write("=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>");
            }
            writer.Write("\r\n\t<tr");
            RenderUtils.RenderId(writer, this, "_M");
            RenderMaximizedDisplay(writer);
            writer.Write(">\r\n\t\t<td class=\"BB_Under_ML\"><img alt=\"\" src=\"");
            writer.Write(Internal_CommonImagePath);
            writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
            RenderScrollStart(writer, "BB_Under_Bg", (PaddingEnabled?"padding:0 5px 0 5px;":"padding:0 0 0 0;"));
            RenderBodyChild(writer);
            RenderScrollEnd(writer);
            writer.Write("\r\n\t\t<td class=\"BB_Under_MR\"><img alt=\"\" src=\"");
            writer.Write(Internal_CommonImagePath);
            writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>");
            writer.Write("\r\n\t<tr");
            RenderUtils.RenderId(writer, this, "_B");
            RenderMaximizedDisplay(writer);
            writer.Write(">\r\n\t\t<td class=\"BB_Under_BL\"><img alt=\"\" src=\"");
            writer.Write(Internal_CommonImagePath);
            writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Under_BC\"><img alt=\"\" src=\"");
            writer.Write(Internal_CommonImagePath);
            writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_Under_BR\"><img alt");
            writer.Write("=\"\" src=\"");
            writer.Write(Internal_CommonImagePath);
            writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>\r\n");
            RenderFootChild(writer);
            RenderBottomSpacer(writer);
            writer.Write("\r\n\t</table>\r\n");
            RenderScrollAdjustmentJavascript(writer);
        }


        #endregion UnderlineOnly Types

        #region UnderlineForGrid Types

        /// <summary>
        /// The head rows sit in an inner table that is closed after either branch, before the body
        /// row.
        /// </summary>
        private void RenderUnderlineForGrid(HtmlTextWriter writer)
        {
            writer.Write("\r\n\t<table");
            RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
            RenderHidden(writer);
            RenderWidth(writer);
            RenderPercentHeight(writer);
            writer.Write(" cellspacing=\"0\" cellpadding=\"0\">");
			writer.Write("<tr><td style=\"width:100%;\"><table cellspacing=\"0\" cellpadding=\"0\" style=\"width:100%;\">"); // inner table for minimum width results based on bottom
            if (foundHead)
            {
                writer.Write("\r\n\t<tr>\r\n\t\t<td class=\"BB_UnderGrid_Head_TL\"><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_UnderGrid_Head_TC\"><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_UnderGrid_Head_TR\"><img alt");
                writer.Write("=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>");
                writer.Write("\r\n\t<tr>\r\n\t\t<td class=\"BB_UnderGrid_Head_ML\"><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_UnderGrid_Head_Bg\">\r\n");
                RenderHeadChild(writer);
                writer.Write("\r\n\t\t</td>\r\n\t\t<td class=\"BB_UnderGrid_Head_MR\"><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>\r\n");
                if (foundSubHead)
                {
					if (((LeftNavPanel_SubHead) Controls[indexSubHead]).MinimizeSubHead)
					{
						writer.Write("\r\n\t<tr");
						RenderUtils.RenderId(writer, this, "_SUB");
						RenderMaximizedDisplay(writer);
						writer.Write(">");
					}
					else
					{
						writer.Write("\r\n\t<tr>");
					}
                    writer.Write("\r\n\t\t<td class=\"BB_UnderGrid_Head_ML\"><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
                    if (Type != CollapseType.NonCollapsible)
                        writer.Write("\r\n\t\t<td class=\"BB_UnderGrid_Head_Bg\" style=\"padding-left:17px;\">");
                    else
                        writer.Write("\r\n\t\t<td class=\"BB_UnderGrid_Head_Bg\" style=\"padding-left:4px;\">");
                    RenderSubHeadChild(writer);
                    writer.Write("</td>\r\n\t\t<td class=\"BB_UnderGrid_Head_MR\"><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>\r\n");
                }
                // The underline collapses with the body only under the hide-underline setting, as
                // in RenderUnderlineOnly.
                if (BoxType == BoxSurroundType.UnderlineOnlyForGrid)
                {
                    writer.Write("\r\n\t<tr");
                    if (InternalSettings_BoundBoxHideUnderlineOnClose)
                    {
                        RenderUtils.RenderId(writer, this, "_HB");
                        RenderMaximizedDisplay(writer);
                    }
                    writer.Write(">\r\n\t\t<td class=\"BB_UnderGrid_Head_ML\"><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t\t<td class=\"BB_UnderGrid_Line\" style=\"padding:0 0 0 5px;\"><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"1px\" height=\"1px\"/></td>\r\n\t\t<td class=\"BB_UnderGrid_Head_MR\"><img alt");
                    writer.Write("=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t</tr>");
                }
                else
                {
                    writer.Write("\r\n\t<tr>\r\n\t\t<td class=\"BB_UnderGrid_Head_ML\"><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t\t<td class=\"BB_UnderGrid_Head_Bg\"><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"1px\" height=\"1px\"/></td>\r\n\t\t<td class=\"BB_UnderGrid_Head_MR\"><img alt");
                    writer.Write("=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t</tr>");
                }
            }
            else
            {
                writer.Write("\r\n\t<tr");
                RenderUtils.RenderId(writer, this, "_T");
                RenderMaximizedDisplay(writer);
                writer.Write(">\r\n\t\t<td class=\"BB_GridBodyNoHead_TL\"><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_GridBodyNoHead_TC\"");
                writer.Write("><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t\t<td class=\"BB_GridBodyNoHead_TR\"><img alt");
                writer.Write("=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n\t</tr>");
            }
			writer.Write("</table></td></tr>"); // inner table for minimum width results based on bottom
            writer.Write("\r\n\t<tr");
            RenderUtils.RenderId(writer, this, "_M");
            RenderMaximizedDisplay(writer);
            writer.Write(">\r\n");
            RenderScrollStart(writer, "BB_Grid_Body", (PaddingEnabled?"padding:0px 10px 5px 10px;":"padding:0 0 0 0;"));
            RenderBodyChild(writer);
            RenderScrollEnd(writer);
            writer.Write("\r\n\t</tr>");
            RenderFootChild(writer);
            RenderBottomSpacer(writer);
            writer.Write("\r\n\t</table>\r\n");

            RenderScrollAdjustmentJavascript(writer);
        }


        #endregion UnderlineOnly Types

        #region Render SimpleFloat

        /// <summary>
        /// Writes a class only for SimpleFloat and SimpleStretch, prefixed with the type name.
        /// Every other type gets no class attribute.
        /// </summary>
        private void RenderSimpleBoxClass(HtmlTextWriter writer, string s)
        {
            if (BoxType == BoxSurroundType.SimpleFloat || BoxType == BoxSurroundType.SimpleStretch)
            {
                writer.Write(" class=\"");
                if (BoxType == BoxSurroundType.SimpleFloat)
                    writer.Write("BB_SimpleFloat_");
                else if (BoxType == BoxSurroundType.SimpleStretch)
                    writer.Write("BB_SimpleStretch_");
                writer.Write(s);
                writer.Write("\"");
            }
        }


        /// <summary>
        /// Handles the no-background types, SimpleFloat, SimpleStretch, NoBox and any unlisted
        /// BoxType. NoBox writes no bottom row and no bottom spacer.
        /// </summary>
        private void RenderSimpleOrNone(HtmlTextWriter writer)
        {
            writer.Write("\r\n\t<table");
            RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
            RenderHidden(writer);
            RenderWidth(writer);
            RenderPercentHeight(writer);
            writer.Write(" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">");
            if (foundHead)
            {
                writer.Write("\r\n\t<tr>\r\n\t\t<td"); RenderSimpleBoxClass(writer, "Head_T"); RenderWidth(writer); writer.Write("><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t</tr>");
                writer.Write("\r\n\t<tr>\r\n\t\t<td"); RenderSimpleBoxClass(writer, "Head_M"); writer.Write(" nowrap>\r\n");
                RenderHeadChild(writer);
                writer.Write("\r\n\t\t</td>\r\n\t</tr>\r\n");
                if (foundSubHead)
                {
					if (((LeftNavPanel_SubHead) Controls[indexSubHead]).MinimizeSubHead)
					{
						writer.Write("\r\n\t<tr");
						RenderUtils.RenderId(writer, this, "_SUB");
						RenderMaximizedDisplay(writer);
						writer.Write(">");
					}
					else
					{
						writer.Write("\r\n\t<tr>");
					}
                    // Sub-head indent: 22px or 9px for the simple types, 14px or none for the
                    // others, depending on whether the panel is collapsible.
                    if (BoxType == BoxSurroundType.SimpleFloat || BoxType == BoxSurroundType.SimpleStretch)
                    {
                        if (Type != CollapseType.NonCollapsible)
                        {
                            writer.Write("\r\n\t\t<td"); RenderSimpleBoxClass(writer, "Head_SM"); writer.Write(" style=\"padding-left:22px;\">");
                        }
                        else
                        {
                            writer.Write("\r\n\t\t<td"); RenderSimpleBoxClass(writer, "Head_SM"); writer.Write(" style=\"padding-left:9px;\">");
                        }
                    }
                    else
                    {
                        if (Type != CollapseType.NonCollapsible)
                        {
                            writer.Write("\r\n\t\t<td"); RenderSimpleBoxClass(writer, "Head_SM"); writer.Write(" style=\"padding-left:14px;\">");
                        }
                        else
                        {
                            writer.Write("\r\n\t\t<td"); RenderSimpleBoxClass(writer, "Head_SM"); writer.Write(">");
                        }
                    }
                    RenderSubHeadChild(writer);
                    writer.Write("</td>\r\n\t</tr>\r\n");
                }
                if (BoxType == BoxSurroundType.SimpleFloat || BoxType == BoxSurroundType.SimpleStretch)
                {
                    writer.Write("\r\n\t<tr>\r\n\t\t<td"); RenderSimpleBoxClass(writer, "Head_B"); writer.Write("><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t</tr>");
                    writer.Write("\r\n\t<tr");
                    RenderUtils.RenderId(writer, this, "_T");
                    RenderMaximizedDisplay(writer);
                    writer.Write(">\r\n\t\t<td"); RenderSimpleBoxClass(writer, "Body_T"); writer.Write("><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t</tr>");
                }
                else
                    if (BoxType == BoxSurroundType.UnderlineOnly_NoBg || BoxType == BoxSurroundType.UnderlineOnly_NoBg_MonoHead)
                {
                    writer.Write("\r\n\t<tr");
                    writer.Write(">\r\n\t\t<td class=\"BB_Under_Line\"><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"1px\" height=\"1px\"/></td>\r\n\t</tr>");
                }
            }
            else
            {
                if (BoxType == BoxSurroundType.SimpleFloat || BoxType == BoxSurroundType.SimpleStretch)
                {
                    writer.Write("\r\n\t<tr");
                    RenderUtils.RenderId(writer, this, "_T");
                    RenderMaximizedDisplay(writer);
                    writer.Write(">\r\n\t\t<td"); RenderSimpleBoxClass(writer, "Body_TO"); writer.Write("><img alt=\"\" src=\"");
                    writer.Write(Internal_CommonImagePath);
                    writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t</tr>");
                }
            }
            writer.Write("\r\n\t<tr");
            RenderUtils.RenderId(writer, this, "_M");
            RenderMaximizedDisplay(writer);
            writer.Write(">\r\n");
			// No-background types and NoBox get no body class. SimpleFloat gets its own class.
			// SimpleStretch and any other value get the SimpleStretch class.
			if (BoxType == BoxSurroundType.NoBox || BoxType == BoxSurroundType.UnderlineOnly_NoBg || BoxType == BoxSurroundType.UnderlineOnly_NoBg_MonoHead || BoxType == BoxSurroundType.NoUnderline_NoBg || BoxType == BoxSurroundType.NoUnderline_NoBg_MonoHead)
			    RenderScrollStart(writer, "", (PaddingEnabled?"padding:5px 10px 5px 10px;":"padding:0 0 0 0;"));
			else if (BoxType == BoxSurroundType.SimpleFloat)
				RenderScrollStart(writer, "BB_SimpleFloat_Body_M", (PaddingEnabled?"padding:5px 10px 5px 10px;":"padding:0 0 0 0;"));
			else
				RenderScrollStart(writer, "BB_SimpleStretch_Body_M", (PaddingEnabled?"padding:5px 10px 5px 10px;":"padding:0 0 0 0;"));
            RenderBodyChild(writer);
            RenderScrollEnd(writer);
            writer.Write("\r\n\t</tr>");
            if (BoxType != BoxSurroundType.NoBox)
            {
                writer.Write("\r\n\t<tr");
                RenderUtils.RenderId(writer, this, "_B");
                RenderMaximizedDisplay(writer);
                writer.Write(">\r\n\t\t<td"); RenderSimpleBoxClass(writer, "Body_B"); writer.Write("><img alt=\"\" src=\"");
                writer.Write(Internal_CommonImagePath);
                writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n\t</tr>\r\n");
            }
            RenderFootChild(writer);
            if (BoxType != BoxSurroundType.NoBox) RenderBottomSpacer(writer);
            writer.Write("\r\n\t</table>\r\n");
            RenderScrollAdjustmentJavascript(writer);
        }
        #endregion Render SimpleFloat

    }
    #endregion Render-Generated   calls from  body  Render
}
