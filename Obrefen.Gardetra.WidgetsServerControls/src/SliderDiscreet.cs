using System;
using System.Xml.Serialization; 
using System.Drawing;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Text;
using System.Security;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	///	<b>SliderDiscreet</b> puts the S2 DiscreetSlider control on the Web Form.
	/// </summary>
	[DefaultProperty("Text"),
	ToolboxData("<{0}:SliderDiscreet runat=server></{0}:SliderDiscreet>"),
	ToolboxBitmap(typeof(Obrefen.Gardetra.WidgetsServerControls.IconFinder),"Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.SliderDiscreet.bmp"),
	ParseChildren(false)]
	public class SliderDiscreet : WidgetWithSkin_Text, INamingContainer, 
		IWidgetEnableByJavaScript, IWidgetHideByJavaScript, IWidgetRightsAware, IWidgetVisibilityAware 
	{
		private bool enabledSlider;
		private bool enabledSlider_Set = false;
		
		[Bindable(true),
		Category("Behavior"),
		DefaultValue(""),
		Description("The rights string passed to the rightsGranted function on the Page.")]
		public string RightsString
		{
			get
			{
				string s = (string) ViewState["RightsString"];
				return (s == null) ? String.Empty : s;
			}
			set
			{
				ViewState["RightsString"] = value;
			}
		}

		private bool? _RightsGranted = null;
		private RightsBehaviorType _GetRightsBehavior = RightsBehaviorType.Ask;

		[Bindable(true),
		Category("Behavior"),
		DefaultValue(RightsBehaviorType.Disable),
		Description("The method of disabling the control when rights are not granted. {Disable, Remove, Hide, Ask}")]
		public RightsBehaviorType RightsBehavior
		{
			get
			{
				object o = ViewState["RightsBehavior"];
				return (o == null) ? RightsBehaviorType.Ask : (RightsBehaviorType) o;
			}
			set
			{
				ViewState["RightsBehavior"] = value;
			}
		}

		public bool RightsOverrideSkip
		{
			get
			{
				object b = ViewState["RightsOverrideSkip"];
				return (b != null && (bool) b);
			}
			set
			{
				ViewState["RightsOverrideSkip"] = value;
			}
		}

		[Bindable(true),
		Category("Behavior"),
		DefaultValue(""),
		Description("The visibility string passed to the visibilityGranted function on the Page.")]
		public string VisibilityString
		{
			get
			{
				string s = (string) ViewState["VisibilityString"];
				return (s == null) ? String.Empty : s;
			}
			set
			{
				ViewState["VisibilityString"] = value;
			}
		}

		private bool? _VisibilityGranted = null;

		[Bindable(true),
		Category("Behavior"),
		DefaultValue(VisibilityBehaviorType.Remove),
		Description("The method of hiding the control when visibility is not granted. {Remove, Hide}")]
		public VisibilityBehaviorType VisibilityBehavior
		{
			get
			{
				object o = ViewState["VisibilityBehavior"];
				return (o == null) ? VisibilityBehaviorType.Remove : (VisibilityBehaviorType) o;
			}
			set
			{
				ViewState["VisibilityBehavior"] = value;
			}
		}

		public bool VisibilityOverrideSkip
		{
			get
			{
				object b = ViewState["VisibilityOverrideSkip"];
				return (b != null && (bool) b);
			}
			set
			{
				ViewState["VisibilityOverrideSkip"] = value;
			}
		}

		[Bindable(true),
		Category("Behavior"),
		DefaultValue(true),
		Description("Are rights Granted {True, False}")]
		internal virtual bool GetRightsGranted
		{
			get
			{
				// An empty RightsString means granted, without consulting the page.
				if ((RightsString == null) || (RightsString.Length == 0) )
				{
					return true;
				}
				if (_RightsGranted != null)
				{
					return (bool) _RightsGranted;
				}
				// Defaults to granted before asking, so a page that does not implement IRightsInfo
				// grants everything. The result is cached in _RightsGranted for the life of this
				// instance.
				_RightsGranted = true;
				IRightsInfo info = Page as IRightsInfo;
				if (info != null)
				{
					if (!RightsOverrideSkip)
					{
						ReadRightsOverride();
					}
					// Re-tested after the override is read, so an empty string at this point still
					// means granted without asking the page.
					if ( (RightsString == null) || (RightsString.Length == 0) )
					{
						_RightsGranted = true;
					}
					else
					{
						_RightsGranted = info.rightsGranted(RightsString, this);
					}
				}
				return (bool) _RightsGranted;
			}
		}

		internal virtual RightsBehaviorType GetRightsBehavior
		{
			get
			{
				// Resolved once and cached: an explicit RightsBehavior wins; otherwise the page's
				// preference applies; otherwise Disable.
				if (_GetRightsBehavior != RightsBehaviorType.Ask)
				{
				}
				else if (RightsBehavior != RightsBehaviorType.Ask)
				{
					_GetRightsBehavior = RightsBehavior;
				}
				else
				{
					_GetRightsBehavior = RightsBehaviorType.Disable;
					IRightsAskInfo info = Page as IRightsAskInfo;
					if (info != null)
					{
						_GetRightsBehavior = RightsBehaviorFromPreference(info.rightsBehaviorPreference(this));
					}
				}
				return _GetRightsBehavior;
			}
		}

		[Bindable(true),
		Category("Behavior"),
		DefaultValue(true),
		Description("Is visibility Granted {True, False}")]
		internal virtual bool GetVisibilityGranted
		{
			get
			{
				// Same rules as GetRightsGranted: empty means granted, a page that is not
				// IVisibilityInfo grants, and the result is cached per instance.
				if ((VisibilityString == null) || (VisibilityString.Length == 0) )
				{
					return true;
				}
				if (_VisibilityGranted != null)
				{
					return (bool) _VisibilityGranted;
				}
				_VisibilityGranted = true;
				IVisibilityInfo info = Page as IVisibilityInfo;
				if (info != null)
				{
					if (!VisibilityOverrideSkip)
					{
						ReadVisibilityOverride();
					}
					if ((VisibilityString == null) || (VisibilityString.Length == 0) )
					{
						_VisibilityGranted = true;
					}
					else
					{
						_VisibilityGranted = info.visibilityGranted(VisibilityString, this);
					}
				}
				return (bool) _VisibilityGranted;
			}
		}

		[Bindable(true),
		Category("Behavior"),
		DefaultValue(true),
		Description("Rendered on the Page {false, true}.")]
		public override bool Visible
		{
			get
			{
				// Rights can remove the control only when the behavior resolves to Remove, and
				// visibility only under VisibilityBehavior Remove. Both combine with base.Visible
				// and the stored flag.
				bool rights = true;
				if ((RightsString != null) && (RightsString.Length > 0) && (GetRightsBehavior == RightsBehaviorType.Remove) )
				{
					rights = GetRightsGranted;
				}

				bool visibility = true;
				if ((VisibilityString != null) && (VisibilityString.Length > 0) && (VisibilityBehavior == VisibilityBehaviorType.Remove) )
				{
					visibility = GetVisibilityGranted;
				}

				object b = ViewState["Visible"];
				return (base.Visible && rights && visibility && ((b == null) || ((bool) b)));
			}
			set
			{
				ViewState["Visible"] = value;
				base.Visible = value;
			}
		}

		[Bindable(true),
		Category("Behavior"),
		DefaultValue(true),
		Description("Enabled or Disabled. {true, false}")]
		public virtual bool Enabled
		{
			get
			{
				// Rights affect Enabled only when the behavior resolves to Disable.
				bool rights = true;
				if ((RightsString != null) && (RightsString.Length > 0) && (GetRightsBehavior == RightsBehaviorType.Disable) )
				{
					rights = GetRightsGranted;
				}

				EnsureChildControls();
				// Once set in code, the stored value wins and the posted form value is ignored.
				if (enabledSlider_Set)
				{
					return enabledSlider && rights;
				}
				// A non-empty posted value of the enabled input wins over the input's own Value.
				// Anything but the exact string "false" counts as enabled, so a missing value
				// means enabled.
				string currentvalue = DesignerUtils.CurrentRequestFormGet(_enabledSliderTextBox.Name);
				if ((currentvalue == null) || (currentvalue.Length < 1) )
				{
					enabledSlider = (_enabledSliderTextBox.Value == "false")? false : true;
				}
				else
				{
					enabledSlider = (currentvalue == "false")? false : true;
				}
				return enabledSlider && rights;
			}
			set
			{
				EnsureChildControls();
				enabledSlider = value;
				_enabledSliderTextBox.Value = enabledSlider? "true" : "false";
				enabledSlider_Set = true;
			}
		}

		[Bindable(true),
		Category("Behavior"),
		DefaultValue(false),
		Description("Hidden or Shown on Page. {false, true}.")]
		public virtual bool Hidden
		{
			get
			{
				bool rights = true;
				// True when rights are denied under Hide, when visibility is denied under Hide, or
				// when the stored Hidden flag is true.
				if ((RightsString != null) && (RightsString.Length > 0) && (GetRightsBehavior == RightsBehaviorType.Hide) )
				{
					rights = GetRightsGranted;
				}

				bool visibility = true;
				if ((VisibilityString != null) && (VisibilityString.Length > 0) && (VisibilityBehavior == VisibilityBehaviorType.Hide) )
				{
					visibility = GetVisibilityGranted;
				}

				object b = ViewState["Hidden"];
				return ( !(rights && (visibility == true)) || ((b != null) && ((bool) b)) );
			}
			set
			{
				ViewState["Hidden"] = value;
				// After init, an explicit set stops OnLoad from overwriting Hidden with the posted
				// "_hidden" value.
				if (!beforeInit)
				{
					useHiddenFormValue = false;
				}
			}
		}

		[Bindable(true),
		Category("Behavior"),
		DefaultValue(false),
		Description("Do not enable or disable when the container is enabled or disabled. {true, false}. Default is False.")]
		public virtual bool ExcludeFromContainerEnableDisable
		{
			get
			{
				object b = ViewState["ExcludeFromContainerEnableDisable"];
				return (b != null && (bool) b);
			}
			set
			{
				ViewState["ExcludeFromContainerEnableDisable"] = value;
			}
		}

		[Bindable(true),
		Category("Appearance"),
		DefaultValue("0px"),
		Description("Width. 0=Minimum Width.")]
		public virtual Unit Width
		{
			get
			{
				object width = ViewState["Width"];
				return (width == null)? Unit.Empty : new Unit((string) width);
			}
			set
			{
				ViewState["Width"] = value.ToString();
				// Only pixel widths are accepted, since RenderWidths uses the numeric value as
				// pixels.
				if (Width.Type == UnitType.Pixel == false)
				{
					throw new ApplicationException("Width of SliderDiscreet (" + ClientID + ") must be in Pixels.");
				}
			}
		}

		[Bindable(true),
		Category("Appearance"),
		DefaultValue(0),
		Description("The Padding to the Left of the Widget.")]
		public virtual int PaddingLeft
		{
			get
			{
				object i = ViewState["PaddingLeft"];
				// Negative padding reads as 0.
				if (i == null)
					return 0;
				else if ((int)i < 0)
					return 0;
				else
					return (int)i;
			}
			set
			{
				ViewState["PaddingLeft"] = value;
			}
		}

		[Bindable(true),
		Category("Appearance"),
		DefaultValue(LabelType.bodyBold),
		Description("The Type of the text displayed in the Widget Header. e.g. bodyBold...")]
		public virtual LabelType TextType
		{
			get
			{
				object b = ViewState["TextType"];
				return (b == null) ? LabelType.bodyBold : (LabelType) b;
			}
			set
			{
				ViewState["TextType"] = value;
			}
		}

		[Bindable(true),
		Category("Appearance"),
		DefaultValue(true),
		Description("Show Labels on the Items {true, false}")]
		public virtual bool DisplayItemTextLabels
		{
			get
			{
				object b = ViewState["DisplayItemTextLabels"];
				return (b == null || (bool) b);
			}
			set
			{
				ViewState["DisplayItemTextLabels"] = value;
			}
		}

		[Bindable(true),
		Category("Appearance"),
		DefaultValue(true),
		Description("Show Running Count as slider is dragged. {true, false}")]
		public virtual bool ActiveDisplayEnabled
		{
			get
			{
				object b = ViewState["ActiveDisplayEnabled"];
				return (b == null || (bool) b);
			}
			set
			{
				ViewState["ActiveDisplayEnabled"] = value;
			}
		}

		[Bindable(true),
		Category("Appearance"),
		DefaultValue(LabelType.smallReg),
		Description("The Type of the text displayed on the Active Display. e.g. bodyReg...")]
		public virtual LabelType ActiveDisplayType
		{
			get
			{
				object b = ViewState["ActiveDisplayType"];
				return (b == null) ? LabelType.smallReg : (LabelType) b;
			}
			set
			{
				ViewState["ActiveDisplayType"] = value;
			}
		}

		[Bindable(true),
		Category("Behavior"),
		DefaultValue(SliderDragBehavior.RubberBand),
		Description("Type of slider behavior. {RubberBand, Notched, Snappy, Analog}")]
		public virtual SliderDragBehavior DragBehavior
		{
			get
			{
				object b = ViewState["DragBehavior"];
				return (b == null) ? SliderDragBehavior.RubberBand : (SliderDragBehavior) b;
			}
			set
			{
				ViewState["DragBehavior"] = value;
			}
		}
		
		protected bool useHiddenFormValue = true;
		private string idSelectedInHtml = "";
		private string selectedItemId = "";
		private bool selectedItemId_Set = false;

		[Bindable(true),
		Category("Behavior"),
		DefaultValue(""),
		Description("ID of the Selected Item.")]
		public virtual string SelectedItemId
		{
			get
			{
				EnsureChildControls();
				if (selectedItemId_Set)
				{
					return selectedItemId;
				}
				// Resolution order: posted value, then the id recorded while Page was null, then
				// the stored value, which is empty by default.
				string currentvalue = DesignerUtils.CurrentRequestFormGet(_selectedItemTextBox.Name);
				if ((currentvalue != null) && (currentvalue.Length > 0) )
				{
					selectedItemId = currentvalue;
				}
				else if (idSelectedInHtml != "")
				{
					selectedItemId = idSelectedInHtml;
				}
				return selectedItemId;
			}
			set
			{
				// Without a Page, the children cannot be searched yet, so the id is only recorded
				// and checked on a later set.
				if (Page == null)
				{
					idSelectedInHtml = value;
				}
				else
				{
					EnsureChildControls();
					Control SelectedItem = null;
					if ((value != null) && (value.Length > 0) && HasControls() )
					{
						for (int idx = 0; idx < Controls.Count; idx++)
						{
							// Matches a direct child by ClientID or ID; the stored value is always
							// the ClientID, so the client script sees one form.
							if ((Controls[idx].ClientID == value) || (Controls[idx].ID == value) )
							{
								SelectedItem = Controls[idx];
								break;
							}
						}
					}
					if (SelectedItem == null)
					{
						// A non-empty id that matches no child throws; null or empty clears the
						// selection.
						if ((value != null) && (value.Length> 0) )
						{
							throw new ApplicationException("SliderDiscreet (" + ClientID + ") the SelectedItemId attribute must be passed the id of an existing SliderDiscreet_Item control. Currently passed: " + value );
						}
						selectedItemId = value;
					}
					else
					{
						if (!(SelectedItem is SliderDiscreet_Item) )
						{
							throw new ApplicationException("SliderDiscreet (" + ClientID + ") the SelectedItemId attribute must be passed the id of a SliderDiscreet_Item control. Currently has " + SelectedItem.GetType() + " (" + SelectedItem.ClientID + ")." );
						}
						selectedItemId = SelectedItem.ClientID;
					}
					_selectedItemTextBox.Value = selectedItemId;
					selectedItemId_Set = true;
				}
			}
		}

		[Bindable(true),
		Category("Appearance"),
		DefaultValue(SliderItemAlign.Left),
		Description("Type of item alignment. {Left, Center, Right}")]
		public virtual SliderItemAlign Align
		{
			get
			{
				object b = ViewState["Align"];
				return (b == null) ? SliderItemAlign.Left : (SliderItemAlign) b;
			}
			set
			{
				ViewState["Align"] = value;
			}
		}

		private bool labelsEnabled = true;

		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		internal virtual bool Internal_LabelsEnabled  
		{
			get
			{
				return labelsEnabled;
			}
			set
			{
				labelsEnabled = value;
			}
		}

		private bool addChildenPending = true;

		private void AddChildren()
		{
			// Runs at most once. If Controls.Add throws, the flag stays pending so the call in
			// Render tries again.
			if (addChildenPending)
			{
				try
				{
					Controls.Add(_enabledSliderTextBox);
					Controls.Add(_selectedItemTextBox);
					addChildenPending = false;
				}
				catch
				{
					addChildenPending = true;
				}
			}
		}

		
		/// <summary>Declares the hidden TextBoxes.
		/// </summary>
		private HtmlInputHidden _enabledSliderTextBox;
		private HtmlInputHidden _selectedItemTextBox;
		/// <summary>Include Child Controls.
		/// </summary>
		protected override void CreateChildControls()
		{
			base.CreateChildControls();

			// Set up the _enabledSliderTextBox textbox.
			_enabledSliderTextBox = new HtmlInputHidden();
			// The ids derive from ClientID; the JavaScript_* methods and the startup script
			// address the inputs by these ClientIDs.
			_enabledSliderTextBox.ID = ClientID + "_enabled";

			// Set up the _selectedItemTextBox textbox.
			_selectedItemTextBox = new HtmlInputHidden();
			_selectedItemTextBox.ID = ClientID + "_selected";

			AddChildren();
		}

		public virtual string JavaScript_setEnabled()
		{
			// A control that is not Visible yields no script, so callers can splice the result
			// unconditionally.
			if (Visible)
			{
				EnsureChildControls();
				return "DSlider.Set('" + ClientID + "','" + _enabledSliderTextBox.ClientID + "','" + _selectedItemTextBox.ClientID + "','" + Align + "','enable');";
			}
			// else
			return string.Empty;
		}

		public virtual string JavaScript_setDisabled()
		{
			if (Visible)
			{
				EnsureChildControls();
				return "DSlider.Set('" + ClientID + "','" + _enabledSliderTextBox.ClientID + "','" + _selectedItemTextBox.ClientID + "','" + Align + "','disable');";
			}
			// else
			return string.Empty;
		}

		public virtual string JavaScript_getEnabled()
		{
			if (Visible)
			{
				EnsureChildControls();
				// Returns the literal "false" when not visible, so the result is still a valid
				// JavaScript expression.
				return "DSlider.GetEnabled('" + _enabledSliderTextBox.ClientID + "')";
			}
			// else
			return "false";
		}

		public virtual string JavaScript_setHide()
		{
			if (Visible)
			{
				EnsureChildControls();
				return "DSlider.Set('" + ClientID + "','" + _enabledSliderTextBox.ClientID + "','" + _selectedItemTextBox.ClientID + "','" + Align + "','hide');";
			}
			// else
			return string.Empty;
		}

		public virtual string JavaScript_setShow()
		{
			if (Visible)
			{
				EnsureChildControls();
				return "DSlider.Set('" + ClientID + "','" + _enabledSliderTextBox.ClientID + "','" + _selectedItemTextBox.ClientID + "','" + Align + "','show');";
			}
			// else
			return string.Empty;
		}

		public virtual string JavaScript_setSelectedItemId(string positionId)
		{
			if (Visible)
			{
				EnsureChildControls();
				return "DSlider.Set('" + ClientID + "','" + _enabledSliderTextBox.ClientID + "','" + _selectedItemTextBox.ClientID + "','" + Align + "','position','" + positionId + "');";
			}
			// else
			return string.Empty;
		}

		public virtual string JavaScript_getSelectedItemId()
		{
			if (Visible)
			{
				EnsureChildControls();
				return "DSlider.GetSelected('" + _selectedItemTextBox.ClientID + "')";
			}
			// else
			return string.Empty;
		}

		/// <summary>Handles the <see cref="Control.Load"/> event.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			if (Page.IsPostBack)
			{
				if ((this != null) && useHiddenFormValue)
				{
					// Only the exact strings "true" and "false" change Hidden; any other posted
					// value leaves it as it is.
					string currentvalue = DesignerUtils.CurrentRequestFormGet(ClientID + "_hidden");
					if (currentvalue != null)
					{
						if (currentvalue == "true")
						{
							ViewState["Hidden"] = true;
						}
						else if (currentvalue == "false")
						{
							ViewState["Hidden"] = false;
						}
						// After the first posted value read outside init, later loads stop
						// consulting the form.
						if (!beforeInit)
						{
							useHiddenFormValue = false;
						}
					}
				}
			}
		}

		/// <summary>Render this control to the output parameter specified.
		/// </summary>
		/// <param name="expandedwriter"> The HTML writer to write out to </param>
		protected override void Render(HtmlTextWriter expandedwriter)
		{
			// A control that is not Visible (including one removed by rights or visibility) writes
			// nothing at all, not even its hidden inputs or script.
			if (!Visible)
			{
				return;
			}

			// Reuses the writer if it is already a CustomCompressionWriter; otherwise wraps it.
			CustomCompressionWriter writer = (expandedwriter is CustomCompressionWriter) ? (CustomCompressionWriter) expandedwriter : new CustomCompressionWriter(expandedwriter);

			// Must run before any render helper: it fills numberOfItems, which RenderWidths
			// divides by and which the id list and default ticks rely on.
			CheckParentsAndChildren();

			EnsureChildControls();
			AddChildren();
			// Reading each property and writing it straight back is deliberate. The getters pick
			// up the posted or declared value, and the setters push that value into the hidden
			// inputs and set the _Set flags, so the rendered inputs carry the current state.
			// Enabled writes back the rights-adjusted value, so a slider whose rights are denied
			// under Disable renders "false" in its input.
			string currentvalue = SelectedItemId;
			// A posted id that no longer names an item is dropped.
			bool currentFound = false;
			foreach (Control c in Controls) if ((c is SliderDiscreet_Item) && ((c.ClientID == currentvalue) || (c.ID == currentvalue))) currentFound = true;
			if (!currentFound) currentvalue = "";
			SelectedItemId = currentvalue;
			bool b = Enabled;
			Enabled = b;

			if (HtmlComments)
			{
				writer.Write("\r\n\r\n<!-- Slider Discreet Start :  ");
				writer.Write(ClientID);
				writer.Write("\r\n\t ===================== -->");
			}

			RenderSliderDiscreet(writer);

			RenderOptionalPreload(writer); 

			if (HtmlComments)
			{
				writer.Write("\r\n<!-- Slider Discreet End :\t");
				writer.Write(ClientID);
				writer.Write("\r\n\t =================== -->\r\n");
			}
		}

		private int firstItemIndex = 0;
		private int lastItemIndex = 0;
		private int numberOfItems = 0;
		
		private void CheckParentsAndChildren()
		{
			if (HasControls() )
			{
				for (int c = Controls.Count, i = 0; i < c; i++)
				{
					if (Controls[i].ClientID != null)
					{
						// The hidden state inputs and literal whitespace from markup are allowed
						// beside items; any other child control throws.
						if ( (Controls[i] is SliderDiscreet_Item == false) && 
							(Controls[i] is HtmlInputHidden == false) &&
							(Controls[i] is LiteralControl == false)
							)
						{
							throw new ApplicationException("SliderDiscreet (" + ClientID + ") must have SliderDiscreet_Item as child. Currently has " + Controls[i].GetType() + " (" + Controls[i].ClientID + ")." );
						}
						if ((Controls[i] is SliderDiscreet_Item) && Controls[i].Visible)
						{
							if (firstItemIndex == 0)
							{
								firstItemIndex = i;
							}
							lastItemIndex = i;
							numberOfItems++;
						}
					}
				}
			}
			// Only visible SliderDiscreet_Item children count. With fewer than two, the slider has
			// no range, and this guarantees numberOfItems is never zero in RenderWidths.
			if (numberOfItems < 2)
			{
				throw new ApplicationException("SliderDiscreet (" + ClientID + ") must have have at least 2 SliderDiscreet_Item as children. Currently has " + numberOfItems + "." );
			}
		}

		private void RenderOptionalPreload(HtmlTextWriter writer)
		{
			// The preload images are written only when ScriptRegistration.IncludePreloadImages
			// returns true for the "SliderPreload" key.
			if (ScriptRegistration.IncludePreloadImages(this, "SliderPreload"))
			{
				if (Internal_DisplayPreloadedImages)
					writer.Write("<div>");
				else
					writer.Write("<div style=\"display:none;\">");

				writer.Write("<img alt=\"\" src=\"");
				writer.Write(Internal_ImagePath);
				writer.Write("Slider_Indicator_Pressed.png\"/>");

				writer.Write("<img alt=\"\" src=\"");
				writer.Write(Internal_ImagePath);
				writer.Write("Slider_Indicator_Disabled.png\"/>");

				writer.Write("</div>");
			}
		}

		private void RenderWidths(HtmlTextWriter writer)
		{
			// The column width is (Width + 16) / items, clamped to 15..200. For example, 300px
			// with 4 items gives 316 / 4 = 79. An unset Width (value 0) with 2 items gives 8,
			// which is raised to 15.
			int width = (((int)Width.Value + 16) / numberOfItems);
			if (width < 15)
			{
				width = 15;
			}
			if (width > 200)
			{
				width = 200;
			}

			// Emits one spacer column per item; the bar and tick rows below each emit the same
			// number of cells, so the table columns line up.
			for (int itemCounter = 0; itemCounter < numberOfItems; itemCounter++)
			{
				writer.Write("\r\n\t\t<td width=\"");
				writer.Write(width);
				writer.Write("\"><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"");
				writer.Write(width);
				writer.Write("\" height=\"1px\"/></td>");
			}
		}

		private void RenderBarSelectable(HtmlTextWriter writer)
		{
			switch (Align)
			{
				case SliderItemAlign.Center:
					writer.Write("\r\n\t\t<td class=\"SliderBarLCenter\"><img alt=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"15px\" height=\"16px\"/></td>");
					break;

				case SliderItemAlign.Left:
					writer.Write("\r\n\t\t<td class=\"SliderBarLLeft\"><img alt=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"15px\" height=\"16px\"/></td>");
					break;

				case SliderItemAlign.Right:
					writer.Write("\r\n\t\t<td class=\"SliderBarLRight\"><img alt=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"15px\" height=\"16px\"/></td>");
					break;
			}

			// The left cap, numberOfItems - 2 middle cells and the right cap give one cell per
			// item. With exactly 2 items, only the two caps are written.
			if (numberOfItems >= 3)
			{
				for (int itemCounter = 1; itemCounter < numberOfItems - 1; itemCounter++)
				{
					writer.Write("\r\n\t\t<td class=\"SliderBarC\"><img alt=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"15px\" height=\"16px\"/></td>");
				}
			}

			switch (Align)
			{
				case SliderItemAlign.Center:
					writer.Write("\r\n\t\t<td class=\"SliderBarRCenter\"><img alt=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"15px\" height=\"16px\"/></td>");
					break;

				case SliderItemAlign.Left:
					writer.Write("\r\n\t\t<td class=\"SliderBarRLeft\"><img alt=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"15px\" height=\"16px\"/></td>");
					break;

				case SliderItemAlign.Right:
					writer.Write("\r\n\t\t<td class=\"SliderBarRRight\"><img alt=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"15px\" height=\"16px\"/></td>");
					break;
			}
		}

		private void RenderBarUnselectable(HtmlTextWriter writer)
		{
			switch (Align)
			{
				case SliderItemAlign.Center:
					writer.Write("\r\n\t\t<td class=\"SliderBarLDisabledCenter\"><img alt=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"15px\" height=\"16px\"/></td>");
					break;

				case SliderItemAlign.Left:
					writer.Write("\r\n\t\t<td class=\"SliderBarLDisabledLeft\"><img alt=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"15px\" height=\"16px\"/></td>");
					break;

				case SliderItemAlign.Right:
					writer.Write("\r\n\t\t<td class=\"SliderBarLDisabledRight\"><img alt=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"15px\" height=\"16px\"/></td>");
					break;
			}

			if (numberOfItems >= 3)
			{
				for (int itemCounter = 1; itemCounter < numberOfItems - 1; itemCounter++)
				{
					writer.Write("\r\n\t\t<td class=\"SliderBarCDisabled\"><img alt=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"15px\" height=\"16px\"/></td>");
				}
			}

			switch (Align)
			{
				case SliderItemAlign.Center:
					writer.Write("\r\n\t\t<td class=\"SliderBarRDisabledCenter\"><img alt=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"15px\" height=\"16px\"/></td>");
					break;

				case SliderItemAlign.Left:
					writer.Write("\r\n\t\t<td class=\"SliderBarRDisabledLeft\"><img alt=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"15px\" height=\"16px\"/></td>");
					break;

				case SliderItemAlign.Right:
					writer.Write("\r\n\t\t<td class=\"SliderBarRDisabledRight\"><img alt=\"\" src=\"");
					writer.Write(Internal_CommonImagePath);
					writer.Write("s.gif\" width=\"15px\" height=\"16px\"/></td>");
					break;
			}
		}

		private void RenderTicksSelectable(HtmlTextWriter writer)
		{
			int itemCounter = 0;
			if (HasControls() )
			{
				for (int c = Controls.Count, i = 0; i < c; i++)
				{
					if ( (Controls[i] is SliderDiscreet_Item) && Controls[i].Visible)
					{
						itemCounter++;
						writer.Write("\r\n\t\t<td class=\"");
						switch ( ((SliderDiscreet_Item) Controls[i]).TickSize)
						{
							case SliderTickSize.TickSize1:
								writer.Write("SliderTick1");
								break;

							case SliderTickSize.TickSize2:
								writer.Write("SliderTick2");
								break;

							case SliderTickSize.TickSize3:
								writer.Write("SliderTick3");
								break;

							// With no TickSize set, the first and last ticks get size 2 and inner
							// ticks size 1. The class is suffixed with Align, e.g.
							// "SliderTick1Left".
							default:
								if ((itemCounter == 1) || (itemCounter == numberOfItems) )
								{
									writer.Write("SliderTick2");
								}
								else
								{
									writer.Write("SliderTick1");
								}
								break;
						}

						writer.Write(Align);
						writer.Write("\"><img alt=\"\" src=\"");
						writer.Write(Internal_CommonImagePath);
						writer.Write("s.gif\" width=\"5px\" height=\"14px\"/></td>");
					}
				}
			}
		}

		private void RenderTicksUnselectable(HtmlTextWriter writer)
		{
			int itemCounter = 0;
			if (HasControls() )
			{
				for (int c = Controls.Count, i = 0; i < c; i++)
				{
					if ( (Controls[i] is SliderDiscreet_Item) && Controls[i].Visible)
					{
						itemCounter++;
						writer.Write("\r\n\t\t<td class=\"");
						switch ( ((SliderDiscreet_Item) Controls[i]).TickSize)
						{
							case SliderTickSize.TickSize1:
								writer.Write("SliderTick1Disabled");
								break;

							case SliderTickSize.TickSize2:
								writer.Write("SliderTick2Disabled");
								break;

							case SliderTickSize.TickSize3:
								writer.Write("SliderTick3Disabled");
								break;

							default:
								if ((itemCounter == 1) || (itemCounter == numberOfItems) )
								{
									writer.Write("SliderTick2Disabled");
								}
								else
								{
									writer.Write("SliderTick1Disabled");
								}
								break;
						}	

						writer.Write(Align);
						writer.Write("\"><img alt=\"\" src=\"");
						writer.Write(Internal_CommonImagePath);
						writer.Write("s.gif\" width=\"5px\" height=\"14px\"/></td>");
					}
				}
			}
		}

		private void RenderItemLabels(HtmlTextWriter writer, bool enabled)
		{
			// Items read Internal_LabelsEnabled while rendering, so the flag must be set before
			// they render. The labels are rendered twice, once for the enabled row and once for
			// the disabled row.
			Internal_LabelsEnabled = enabled;
			if (HasControls() )
			{
				for (int c = Controls.Count, i = 0; i < c; i++)
				{
					if ( (Controls[i] is SliderDiscreet_Item) && Controls[i].Visible)
					{
						Controls[i].RenderControl(writer);
					}
				}
			}
		}

		private void RenderDragMode(StringBuilder output)
		{
			// Drag behavior goes to the client as a number from 1 to 4; an unrecognised value
			// falls back to 1, the same as RubberBand.
			switch (DragBehavior)
			{
				case SliderDragBehavior.RubberBand:
					output.Append("1");
					break;

				case SliderDragBehavior.Notched:
					output.Append("2");
					break;

				case SliderDragBehavior.Snappy:
					output.Append("3");
					break;

				case SliderDragBehavior.Analog:
					output.Append("4");
					break;

				default:
					output.Append("1");
					break;
			}
		}

		private void RenderIdList(StringBuilder output)
		{
			int itemCounter = 0;
			if (HasControls() )
			{
				for (int c = Controls.Count, i = 0; i < c; i++)
				{
					if ( (Controls[i] is SliderDiscreet_Item) && Controls[i].Visible)
					{
						itemCounter++;
						output.Append(Controls[i].ClientID);
						// Builds a comma-separated list of item ClientIDs with no trailing comma.
						// This depends on numberOfItems equalling the count of visible items found
						// here.
						if (itemCounter != numberOfItems)
						{
							output.Append(",");
						}
					}
				}
			}
		}

		private void RenderItemActions(StringBuilder output)
		{
			if (HasControls() )
			{
				for (int c = Controls.Count, i = 0; i < c; i++)
				{
					if ( (Controls[i] is SliderDiscreet_Item) && Controls[i].Visible)
					{
						((SliderDiscreet_Item) Controls[i]).RenderSliderAction(output); ;
					}
				}
			}
		}
		
		private void RenderSliderDiscreet(HtmlTextWriter writer)
		{
			// A positive PaddingLeft wraps everything in an outer table with a spacer cell; that
			// table is closed further down under the same test.
			if (PaddingLeft > 0)
			{
				writer.Write("<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\"><tr>\r\n");
				writer.Write("<td width=\"");
				writer.Write(PaddingLeft);
				writer.Write("\"><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"");
				writer.Write(PaddingLeft);
				writer.Write("\" height=\"1px\"/></td>\r\n");
				writer.Write("<td>");
			}

			writer.Write("<table");
			RenderUtils.RenderId(writer, this, "_outer");
			writer.Write(" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n\t<tr>\r\n\t\t<td valign=\"top\">\r\n");

			writer.Write("\r\n\t\t<div");
			RenderUtils.RenderId(writer, this, "_bar");
			// Hidden only hides the bar div. The control is still rendered and its script still
			// registered, unlike Visible == false, which renders nothing.
			if (Hidden)
			{
				writer.Write(" style=\"display:none;\"");
			}
			writer.Write("\r\n\t onmousedown=\"DSlider.Activate(event,'");
			writer.Write(ClientID);
			writer.Write("','");
			writer.Write(_enabledSliderTextBox.ClientID);
			writer.Write("','");
			writer.Write(_selectedItemTextBox.ClientID);
			writer.Write("','");
			writer.Write(Align);
			writer.Write("');\"\r\n\t onmouseover=\"ToolTip.Act('over',");
			RenderTooltip(writer);
			writer.Write(")\"\r\n\t onmouseout=\"ToolTip.Act('out')\">");

			if ((Text != null) && (Text.Length > 0) )
			{
				writer.Write("\r\n<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
				writer.Write("<tr><td");
				RenderUtils.RenderId(writer, this, "_title");
				writer.Write(" class=\"");
				writer.Write(TextType);
				if (InternalSettings_RegionDark)
				{
					writer.Write(" BgDark");
				}
				writer.Write("\">");
				RenderText(writer);	
				writer.Write("</td></tr>\r\n<tr><td><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"1px\" height=\"3px\"/></td></tr>\r\n</table>");
			}

			writer.Write("<div");
			RenderUtils.RenderId(writer, this, "_indicator");
			writer.Write(" style=\"position:absolute; z-index:2; display:none;\">");
			writer.Write("<img alt=\"\"");
			RenderUtils.RenderId(writer, this, "_image");
			writer.Write(" src=\"");
			writer.Write(Internal_ImagePath);
			writer.Write("Slider_Indicator_Selectable.png\" width=\"15px\" height=\"16px\"/>");
			writer.Write("</div>");

			writer.Write("<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n\t<tr>");
			RenderWidths(writer);
			writer.Write("\r\n\t</tr>\r\n\t<tr");
			// Enabled and disabled versions of the bar, ticks and labels are all emitted with
			// display:none; this markup itself shows none of them.
			RenderUtils.RenderId(writer, this, "_bar_enabled");
			writer.Write(" style=\"display:none;\">");
			RenderBarSelectable(writer);
			writer.Write("\r\n\t\t\t</tr>\r\n\t<tr");
			RenderUtils.RenderId(writer, this, "_bar_disabled");
			writer.Write(" style=\"display:none;\">");
			RenderBarUnselectable(writer);
			writer.Write("\r\n\t</tr>\r\n\t<tr");
			RenderUtils.RenderId(writer, this, "_ticks_enabled");
			writer.Write(" style=\"display:none;\">");
			RenderTicksSelectable(writer);
			writer.Write("\r\n\t</tr>\r\n\t<tr");
			RenderUtils.RenderId(writer, this, "_ticks_disabled");
			writer.Write(" style=\"display:none;\">");
			RenderTicksUnselectable(writer);
			writer.Write("\r\n\t</tr>\r\n\t<tr");
			RenderUtils.RenderId(writer, this, "_labels_enabled");
			writer.Write(" style=\"display:none;\">");
			RenderItemLabels(writer, true);
			writer.Write("\r\n\t</tr>\r\n\t<tr");
			RenderUtils.RenderId(writer, this, "_labels_disabled");
			writer.Write(" style=\"display:none;\">");
			RenderItemLabels(writer, false);
			writer.Write("\r\n\t</tr>\r\n</table>\r\n</div>\r\n\r\n</td>");

			if (ActiveDisplayEnabled)
			{
				writer.Write("\r\n\t\t<td valign=\"top\" width=\"5px\"><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>");
				writer.Write("\r\n\t\t<td nowrap");
				RenderUtils.RenderId(writer, this, "_display");
				writer.Write(" valign=\"top\" class=\"");
				writer.Write(ActiveDisplayType);
				if (InternalSettings_RegionDark)
				{
					writer.Write(" BgDark");
				}
				writer.Write("\"></td>");
			}

			writer.Write("\r\n\t</tr>\r\n</table>\r\n\r\n");
			if (PaddingLeft > 0)
			{
				writer.Write("\r\n</td></tr></table>");
			}
			_enabledSliderTextBox.RenderControl(writer);		
			_selectedItemTextBox.RenderControl(writer);		

			if (HtmlComments)
			{
				writer.Write("\r\n\r\n<!-- Set State of Slider -->\r\n<!-- =================== -->");	
			}			
			StringBuilder function_js = new StringBuilder();
			function_js.Append("\r\nvar ");
			function_js.Append(ClientID);
			function_js.Append("_mode  = ");
			RenderDragMode(function_js);
			function_js.Append(";\r\nvar ");
			function_js.Append(ClientID);
			function_js.Append("_items = \"");
			RenderIdList(function_js);
			function_js.Append("\";");
			RenderItemActions(function_js);
			function_js.Append("\r\nDSlider.Set('");
			function_js.Append(ClientID);
			function_js.Append("','");
			function_js.Append(_enabledSliderTextBox.ClientID);
			function_js.Append("','");
			function_js.Append(_selectedItemTextBox.ClientID);
			function_js.Append("','");
			function_js.Append(Align);
			function_js.Append("','register');\r\n");
			// The startup script is keyed by ClientID, so each slider registers its own block.
			ScriptRegistration.RegisterStartupScript(this, ClientID, function_js.ToString());
		}
	}
}
