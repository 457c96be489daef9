using System; //exceptions. 

using System.Web; // HttpBrowserCapabilities, customErrors

using System.Web.UI; //graphic control
using System.Web.UI.WebControls; //wc

using System.Drawing; //bitmap
using System.ComponentModel; // desinger properties
using System.Text; //string builder
using System.Collections.Specialized; //for NameValueCollection


using System.Web.UI.HtmlControls;


namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// <para>See <see href="WidgetsServerControlsOverview.html#SliderContinuous">Overview of SliderContinuous Head.ascx</see></para>
	/// </summary>
	/// 
	///<example>
	///<div ><i>Example Code.</i></div> 
	///<pre class="all">
	///  <font color="#838183" size="1px">
	///Code runs on System: Input Output Feature</font>
	///
	///<![CDATA[<Code>]]>
	///<font color="#838183" size="1px">
	/// Brightness Slider Widget
	///</font><br/><widgets:SliderContinuous runat="server" 
	///		MinimumLabel="Dark" MaximumLabel="Light" MaximumValue="5"  
	///		Width="100px" ID="brightness_scp" />  
	///</pre>
	///<![CDATA[</Code>]]>
	/// </example>
	[DefaultProperty("Text")]
	[ParseChildren(false)]
	[ToolboxData ("<{0}:SliderContinuous runat=server></{0}:SliderContinuous>")]
	[ToolboxBitmap(typeof(Obrefen.Gardetra.WidgetsServerControls.IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.SliderContinuous.bmp")]
	public class SliderContinuous : WidgetWithSkin_TextButton, INamingContainer, IWidgetEnableByJavaScript, IWidgetHideByJavaScript
	{
	

		bool enabledSlider_Set = false; // Is the enabled state explicitly set programmer could override it.
		int sliderValueInHtml = 0; // Initial Html.
		bool sliderValue_Set = false; // Is the sliderValue explicitly set programmer could override it.
		int sliderValue; // Value of the Slider.
		bool enabledSlider; // Is the slider enabled? Use the Property to access this feild.
		

		#region Hierarchy Control Declarations
		private HtmlInputHidden _enabledSliderTextBox;
		private HtmlInputHidden _sliderValueTextBox;
		bool addChildenPending = true; // Delay creation of children until EnabledSlider is accessed.
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public SliderContinuous() : base() {}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="text">Displayed Text for the active display component.</param>
		public SliderContinuous(string text) { Text = text; }
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="text">Displayed Text for the active display component.</param>
		/// <param name="navigateUrl">The URL to Navigate To.</param>
		public SliderContinuous(string text, string navigateUrl) 
		{ 
			// Giving a URL switches the action to URL navigation.
			Text = text; 
			Action = ButtonAction.URL;
			NavigateUrl = navigateUrl;
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="text">Displayed Text for the active display component.</param>
		/// <param name="navigateUrl">The URL to Navigate To.</param>
		/// <param name="target">The Target to open in, "Parent, Top, Popup etc."</param>
		public SliderContinuous(string text, string navigateUrl, string target) 
		{ 
			Text = text; 
			Action = ButtonAction.URL;
			NavigateUrl = navigateUrl;
			Target = target;
		}		
		#endregion


		#region Public Properties
	
		/// <summary>
		/// Enabled or Disabled. {true, false}
		/// </summary>
		[Bindable(true), Category("Behavior"), DefaultValue(true)]
		[Description("Enabled or Disabled. {true, false}")] 
		public override bool Enabled
		{
			get
			{
				// Rights only narrow the result: when a RightsString is given the returned state
				// is ANDed with GetRightsGranted, while the stored enabledSlider keeps the
				// unmasked value.
				bool rightsGranted = true;
				
				if( (this.RightsString != null) && (this.RightsString.Length > 0) )
					rightsGranted = this.GetRightsGranted;

				EnsureChildControls();
				// Once set from code, the state wins over anything posted back by the client for
				// the rest of the request.
				if (enabledSlider_Set) return (enabledSlider & rightsGranted);

				// Otherwise the posted hidden field decides, and then the field's own value.
				// Anything but the exact text "false", an empty field included, counts as enabled.
				string fv = DesignerUtils.CurrentRequestFormGet(_enabledSliderTextBox.Name);
				if ( (fv == null) || (fv.Length < 1) ) enabledSlider = (_enabledSliderTextBox.Value == "false"? false : true);
				else enabledSlider = (fv == "false"? false : true);
				return (enabledSlider & rightsGranted);
			}
			set
			{
				// Child controls must exist before the hidden field can take the new state.
				EnsureChildControls();

				enabledSlider = value;
				// The hidden field carries the state to client script and back on the next post.
				_enabledSliderTextBox.Value = enabledSlider? "true" : "false";
				enabledSlider_Set = true;

				base.Enabled = value;
			}
		}

		/// <summary>
		/// Width. 100=Minimum Width.
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue("100px")]
        [Description("Width. 100=Minimum Width.")]
		public virtual Unit Width
		{
			// Values under 100 are raised to 100 on read, so "60px" reads back as 100px; with
			// nothing stored the width is 100px.
			get {object o = ViewState["Width"]; if(o==null) return new Unit(100) ; else if(new Unit((string) o).Value < 100) return new Unit(100); else return new Unit((string) o) ;}
            set 
			{
				ViewState["Width"] = value.ToString();
				// The check runs after storing and reads back through the getter, so it sees the
				// value after the 100 minimum is applied.
				if(this.Width.Type != UnitType.Pixel) throw new System.ApplicationException("Width of SliderContinuous (" + ClientID + ") must be in Pixels.");
			}
		}

		/// <summary>
		/// The Padding to the Left of the Widget.
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue("0px")]
		[Description("The Padding to the Left of the Widget.")]
		public virtual Unit PaddingLeft
		{
			get {object o = ViewState["PaddingLeft"]; return (o== null) ? Unit.Empty : new Unit( (string) o) ;}
            set {ViewState["PaddingLeft"] = value.ToString();}
		}

		/// <summary>
		/// The Type of the text displayed in the Widget Header. e.g. bodyBold...
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue(LabelType.bodyBold)]
		[Description("The Type of the text displayed in the Widget Header. e.g. bodyBold...")]
		public virtual LabelType TextType
		{
			get {object o = ViewState["TextType"]; return (o== null) ? LabelType.bodyBold : (LabelType) o ;}
            set {ViewState["TextType"] = value;}
		}

		/// <summary>
		/// Show Running Count as slider is dragged. {true, false}
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue(true)]
		[Description("Show Running Count as slider is dragged. {true, false}")] 
		public virtual bool ActiveDisplayEnabled
		{
            set {ViewState["ActiveDisplayEnabled"] = value;}
			get {object o = ViewState["ActiveDisplayEnabled"]; return (o== null) ? true : (bool) o;}
		}

		/// <summary>
		/// The Type of the text displayed on the Active Display. e.g. bodyReg...
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue(LabelType.smallReg)]
		[Description("The Type of the text displayed on the Active Display. e.g. bodyReg...")]
		public virtual LabelType ActiveDisplayType
		{
			get {object o = ViewState["ActiveDisplayType"]; return (o== null) ? LabelType.smallReg : (LabelType) o ;}
            set {ViewState["ActiveDisplayType"] = value;}
		}

		/// <summary>
		/// Show MidPoint Tick. {true, false}
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue(false)]
		[Description("Show MidPoint Tick. {true, false}")] 
		public virtual bool MidTickEnabled
		{
            set {ViewState["MidTickEnabled"] = value;}
			get {object o = ViewState["MidTickEnabled"]; return (o== null) ? false : (bool) o;}
		}

		/// <summary>
		/// Label Associated with the MidPoint Value.
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue("")]
		[Description("Label Associated with the MidPoint Value.")]
		public virtual string MidLabel
		{
			get {string s = (string)ViewState["MidLabel"]; return s==null? String.Empty : s; }
            set {ViewState["MidLabel"] = value;}
		}


		/// <summary>
		/// Minimum Value. Default 0
		/// </summary>
		[Bindable(true), Category("Behavior"), DefaultValue(0)]
		[Description("Minimum Value. Default 0")] 
		public virtual int MinimumValue
		{
			get {object o = ViewState["MinimumValue"]; if(o==null) return 0 ; else return (int) o ;}
            set {ViewState["MinimumValue"] = value;} 
		}

		/// <summary>
		/// Label Associated with the Minimum Value.
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue("0")]
		[Description("Label Associated with the Minimum Value.")]
		public virtual string MinimumLabel
		{
			get {string s = (string)ViewState["MinimumLabel"]; return s==null? "0" : s; }
            set {ViewState["MinimumLabel"] = value;} 
		}

		/// <summary>
		/// Maximum Value. Default 100
		/// </summary>
		[Bindable(true), Category("Behavior"), DefaultValue(0)]
		[Description("Maximum Value. Default 100")] 
		public virtual int MaximumValue
		{
			get {object o = ViewState["MaximumValue"]; if(o==null) return 100 ; else return (int) o ;}
            set {ViewState["MaximumValue"] = value;} 
		}

		/// <summary>
		/// Label Associated with the Maximum Value.
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue("100")]
		[Description("Label Associated with the Maximum Value.")]
		public virtual string MaximumLabel
		{
			get {string s = (string)ViewState["MaximumLabel"]; return s==null? "100" : s; }
            set {ViewState["MaximumLabel"] = value;} 
		}

		/// <summary>
		/// Value of Slider.
		/// </summary>
		[Bindable(true), Category("Behavior"), DefaultValue("")]
		[Description("Value of Slider.")]
		public virtual int Value
		{
			get 
			{
				EnsureChildControls();
				// A value set from code in this request wins over the posted one.
				if (sliderValue_Set) return Convert.ToInt32(sliderValue);
				
				string fv = DesignerUtils.CurrentRequestFormGet(_sliderValueTextBox.Name);
				// The posted hidden field takes priority over the initial value. Convert.ToInt32
				// throws on text that is not a whole number.
				if ( (fv != null) && (fv.Length > 0) ) sliderValue = Convert.ToInt32(fv);
				else sliderValue = sliderValueInHtml;
				return sliderValue;
			}		
			set
			{
				// Without a Page the value is only kept as the initial value. sliderValue_Set
				// stays false, so a later post from the client still overrides it.
				if (this.Page == null)
				{
					this.sliderValueInHtml = value;
				}
				else
				{
					EnsureChildControls();

					sliderValue = value;
					// The hidden field sends the value to client script; the getter now ignores
					// posted values.
					_sliderValueTextBox.Value = sliderValue.ToString();
					sliderValue_Set = true;
				}
			}
		}
		#endregion

		#region Protected & Attached Properties
		/// <summary>
		/// Action to Perform. {None, Event, URL, JavaScript, FileDownload, Refresh, PopupLaunch, PopupCloseOk, PopupNoCloseApply, PopupCloseCancel}. The default is None.
		/// </summary>
		[Bindable(true), Category("Behavior"), DefaultValue(ButtonAction.None)]
		[Description("Action to Perform. {None, Event, URL, JavaScript, FileDownload, Refresh, PopupLaunch, PopupCloseOk, PopupNoCloseApply, PopupCloseCancel}. The default is None.")]
		public override ButtonAction Action
		{
			// With nothing stored the slider performs no action.
			get {object o = ViewState["Action"]; return (o == null) ? ButtonAction.None : (ButtonAction) o;}
            set {ViewState["Action"] = value;}
		}
		#endregion

		#region Specialized Properties
		/// <summary>
		/// Type of item alignment. {Left, Center, Right}
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue(SliderItemAlign.Left)]
		[Description("Type of item alignment. {Left, Center, Right}")] 
		public virtual SliderItemAlign Align
		{
			get {object o = ViewState["Align"]; return (o == null) ? SliderItemAlign.Left : (SliderItemAlign)o ;}
            set {ViewState["Align"] = value;}
		}
		#endregion

		#region Specialized Creation
		private void AddChildren()
		{
			// The flag keeps the hidden fields from being added twice. On failure it stays pending
			// so the next call retries.
			if (addChildenPending)
			{
				try
				{
					Controls.Add(_enabledSliderTextBox);
					Controls.Add(_sliderValueTextBox);

					addChildenPending = false;
				}
				catch
				{
					addChildenPending = true;
				}
			}		
		}

		/// <summary>
		/// Create the Children
		/// </summary>
		protected override void CreateChildControls()
		{
			base.CreateChildControls();
			// Hidden field IDs are built from this control's ClientID, so each slider on a page
			// gets its own posted field names; the getters read the form by those names.
			_enabledSliderTextBox  = new HtmlInputHidden();
			_enabledSliderTextBox.ID = ClientID + "_enabled";

			_sliderValueTextBox  = new HtmlInputHidden();
			_sliderValueTextBox.ID = ClientID + "_value";

			AddChildren();
		}
		#endregion

		#region Initialisation Scripting
		/// <summary>
		/// Java Script to set Enabled.
		/// </summary>
		/// <returns>Java Script to set Enabled.</returns>
		public virtual string JavaScript_setEnabled()
		{
			// Each script hook passes the control, both hidden field IDs and the alignment,
			// because the client script finds its elements by these IDs.
			if ( Visible == false ) return string.Empty; 
			EnsureChildControls();
			return "CSlider.Set('" + ClientID + "','" + _enabledSliderTextBox.ClientID + "','" + _sliderValueTextBox.ClientID + "','" + Align.ToString() + "','enable');";
		}

		/// <summary>
		/// Java Script to set disabled.
		/// </summary>
		/// <returns>Java Script to set disabled.</returns>
		public virtual string JavaScript_setDisabled()
		{
			if ( Visible == false ) return string.Empty; 
			EnsureChildControls();
			return "CSlider.Set('" + ClientID + "','" + _enabledSliderTextBox.ClientID + "','" + _sliderValueTextBox.ClientID + "','" + Align.ToString() + "','disable');";
		}

		/// <summary>
		/// Java Script to get Enabled.
		/// </summary>
		/// <returns>Java Script to get Enabled.</returns>
		public virtual string JavaScript_getEnabled()
		{
			// Returned as a script expression, so a hidden control answers "false" rather than an
			// empty string.
			if ( Visible == false ) return "false";
			EnsureChildControls();
			return "CSlider.GetEnabled('" + _enabledSliderTextBox.ClientID + "')";
		}

		/// <summary>
		/// Java Script to hide.
		/// </summary>
		/// <returns>Java Script to hide.</returns>
		public virtual string JavaScript_setHide()
		{
			if ( Visible == false ) return string.Empty; 
			EnsureChildControls();
			return "CSlider.Set('" + ClientID + "','" + _enabledSliderTextBox.ClientID + "','" + _sliderValueTextBox.ClientID + "','" + Align.ToString() + "','hide');";
		}

		/// <summary>
		/// Java Script to show.
		/// </summary>
		/// <returns>Java Script to show.</returns>
		public virtual string JavaScript_setShow()
		{
			if ( Visible == false ) return string.Empty; 
			EnsureChildControls();
			return "CSlider.Set('" + ClientID + "','" + _enabledSliderTextBox.ClientID + "','" + _sliderValueTextBox.ClientID + "','" + Align.ToString() + "','show');";
		}

		/// <summary>
		/// Java Script to set Slider Position.
		/// </summary>
		/// <returns>Java Script to set Slider Position.</returns>
		public virtual string JavaScript_setValue(int positionVal)
		{
			if ( Visible == false ) return string.Empty; 
			EnsureChildControls();
			return "CSlider.Set('" + ClientID + "','" + _enabledSliderTextBox.ClientID + "','" + _sliderValueTextBox.ClientID + "','" + Align.ToString() + "','position'," + positionVal + ");";
		}

		/// <summary>
		/// Java Script to get Slider Position.
		/// </summary>
		/// <returns>Java Script to get Slider Position.</returns>
		public virtual string JavaScript_getValue()
		{
			if ( Visible == false ) return string.Empty; 
			EnsureChildControls();
			return "CSlider.GetValue('" + _sliderValueTextBox.ClientID + "')";
		}
		#endregion

		#region Event Overrides
		/// <summary>
		/// Load event, used to restore the hidden state posted back from the client.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// On postback the client's hide state arrives in "<ClientID>_hidden". Only "true" and
			// "false" change ViewState; any other posted text leaves it as it was.
			if (Page.IsPostBack == true )
			{
				if(this != null && (useHiddenFormValue))
				{
					string h = DesignerUtils.CurrentRequestFormGet(this.ClientID + "_hidden");
					if(h != null ) 
					{
						if(h == "true") ViewState["Hidden"]=true;
						else if (h == "false") ViewState["Hidden"]=false;
						// After the first use the posted hide state is not read again, unless
						// beforeInit is set.
						if (!beforeInit) useHiddenFormValue = false;
					}
				}
			}	
		}

		/// <summary>
		/// Render this control to the output parameter specified.
		/// </summary>
		/// <param name="expandedwriter"> The HTML writer to write out to </param>
		protected override void Render(HtmlTextWriter expandedwriter)
		{
			if (Visible == false ) return;
			
			// An existing CustomCompressionWriter is reused; any other writer is wrapped.
			CustomCompressionWriter writer = (expandedwriter is CustomCompressionWriter) ? (CustomCompressionWriter)expandedwriter : new CustomCompressionWriter(expandedwriter);
			
            CheckParentsAndChildren();
			EnsureChildControls();
			// Called again after EnsureChildControls so the hidden fields are added if the earlier
			// attempt failed.
			AddChildren();

			// to set up JavaScript on Client. 
			// Callers of this Widget can Ask for these values as soon as the object is created. 
			// i.e. none visual events.
			int v = this.Value;
			this.Value = v;
			bool b = this.Enabled;
			this.Enabled = b;

			if( WidgetWithSkin.HtmlComments )
			{
				writer.Write("\r\n\r\n<!-- Slider Continuous Start :\t");
				writer.Write(this.ClientID);
				writer.Write("\r\n\t ======================= -->");
			}

			RenderSliderContinuous(writer);
			RenderOptionalPreload(writer);

			if( WidgetWithSkin.HtmlComments )
			{
				writer.Write("\r\n<!-- Slider Continuous End :  ");
				writer.Write(this.ClientID);
				writer.Write("\r\n\t ===================== -->\r\n");
			}
		}


		private void CheckParentsAndChildren()
		{
			// Only the two hidden fields and literal text are allowed as children;
			// ParseChildren(false) turns markup inside the tag into child controls, so anything
			// else throws.
			if ( HasControls() ) 
			{
				int count = Controls.Count;
				for(int i = 0; i < count; i++)
				{
					if ( Controls[i].ClientID != null)
					{
                        if ( !(Controls[i] is HtmlInputHidden) && !(Controls[i] is LiteralControl) ) throw new System.ApplicationException("SliderDiscreet (" + this.ClientID + ") must not have child controls. Currently has " + Controls[i].GetType() + " (" + Controls[i].ClientID  + ").");
					}
				}
			}
		}		

		/// <summary>
		/// Renders the Optional PreLoading of images.
		/// </summary>
		/// <param name="writer"> The HTML writer to write out to </param>
		private void RenderOptionalPreload(HtmlTextWriter writer)
		{
			// The pressed and disabled indicator images are written in a div hidden from view
			// unless Internal_DisplayPreloadedImages is set.
			if(ScriptRegistration.IncludePreloadImages(this, "SliderPreload"))
			{
				if (Internal_DisplayPreloadedImages) writer.Write("<div>");
				else writer.Write("<div style=\"display:none;\">");

				writer.Write("<img alt=\"\" src=\"");
				writer.Write(this.Internal_ImagePath);
				writer.Write("Slider_Indicator_Pressed.png\"/>");
			
				writer.Write("<img alt=\"\" src=\"");
				writer.Write(this.Internal_ImagePath);
				writer.Write("Slider_Indicator_Disabled.png\"/>");

				writer.Write("</div>");
			}
		}	


	

		/// <summary>
		/// Renders the Optional Translate Labels.
		/// </summary>
		/// <param name="writer"> The HTML writer to write out to </param>
		/// <param name="Label"> Text to display </param>
		private void RenderLabel(HtmlTextWriter writer, string Label)
		{
			string inTxt = TranslateText.getEncodedTranslation(this, Label);
			writer.Write(inTxt);
		}

		private void RenderAlignment(HtmlTextWriter writer)
		{
			// Only the three listed alignments write an attribute; any other value writes none.
			switch(this.Align)
			{
				case SliderItemAlign.Center : writer.Write(" align=\"center\""); break;
				case SliderItemAlign.Left   : writer.Write(" align=\"left\"");   break;
				case SliderItemAlign.Right  : writer.Write(" align=\"right\"");  break;
			}
		}

		/// <summary>
		/// Renders the SliderContinuous.
		/// </summary>
		/// <param name="writer"> The HTML writer to write out to </param>
		private void RenderSliderContinuous(HtmlTextWriter writer)
		{
			// This wrapper table adds a left spacer cell and is closed under the same condition at
			// the end; the two blocks must stay paired.
			if (!this.PaddingLeft.IsEmpty)
			{
				writer.Write("<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\"><tr>\r\n<td width=\"");
				writer.Write(this.PaddingLeft);
				writer.Write("\"><img alt=\"\" src=\"");
				writer.Write(this.Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"");
				writer.Write(this.PaddingLeft);
				writer.Write("\" height=\"1px\"/></td>\r\n" + "<td>");
			}

			// The title row is written only when Text is non-empty, and follows the hide state
			// like the bar.
			if ( (Text != null) && (Text.Length > 0) )
			{
				writer.Write("<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n<tr><td");
				RenderUtils.RenderId(writer, this, "_title");
				if(Hidden) writer.Write(" style=\"display:none;\"");
                
				writer.Write(" class=\"");
				writer.Write(TextType.ToString());
				if(this.InternalSettings_RegionDark) writer.Write(" BgDark");
                
				writer.Write("\">");
				RenderText(writer);
                
				writer.Write("</td></tr>\r\n<tr><td><img alt=\"\" src=\"" + Internal_CommonImagePath + "s.gif\" width=\"1px\" height=\"3px\"/></td></tr>\r\n</table>");	
			}
			writer.Write("<table");
			RenderUtils.RenderId(writer, this, "_outer");
			writer.Write(" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n\t<tr>\r\n\t\t<td valign=\"top\">\r\n\r\n\t\t<div"); RenderUtils.RenderId(writer, this, "_bar");
            if( (this.Hidden)) writer.Write(" style=\"display:none;\"");
			writer.Write("\r\n\t\t\t onmousedown=\"CSlider.Activate(event,'"); writer.Write(this.ClientID); 
			writer.Write("','"); writer.Write(_enabledSliderTextBox.ClientID); 
            writer.Write("','"); writer.Write(_sliderValueTextBox.ClientID); writer.Write("');\"\r\n");
			writer.Write("\t\t\t onmouseover=\"ToolTip.Act('over',"); RenderTooltip(writer); writer.Write(")\"\r\n");
			writer.Write("\t\t\t onmouseout=\"ToolTip.Act('out')\">");

			// The indicator is absolutely positioned above the bar and starts hidden; client
			// script places and shows it.
			writer.Write("<div"); RenderUtils.RenderId(writer, this, "_indicator");
			writer.Write(" style=\"position:absolute; z-index:2; display:none;\">");
			writer.Write("<img alt=\"\""); RenderUtils.RenderId(writer, this, "_image");
			writer.Write(" src=\"" + Internal_ImagePath + "Slider_Indicator_Selectable.png\" width=\"15px\" height=\"16px\"/>");
			writer.Write("</div>");

			writer.Write("<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
			writer.Write("\t\t\t<tr>\r\n");
			writer.Write("\t\t\t\t<td width=\"33px\"><img alt=\"\" src=\"" + this.Internal_CommonImagePath + "s.gif\"\t width=\"33px\"  height=\"1px\"/></td>\r\n");
			// The middle spacer is Width minus 34 pixels, so the default width of 100 gives a 66px
			// cell between the two fixed 33px cells. The 100 minimum on Width keeps this positive.
			writer.Write("\t\t\t\t<td width=\""); writer.Write(Width.Value - 34); writer.Write("\"><img alt=\"\" src=\"" + this.Internal_CommonImagePath + "s.gif\" width=\""); writer.Write(Width.Value - 34); writer.Write("\" height=\"1px\"/></td> <!-- Subtract 34 -->\r\n");
			writer.Write("\t\t\t\t<td width=\"33px\"><img alt=\"\" src=\"" + this.Internal_CommonImagePath + "s.gif\"\t width=\"33px\"  height=\"1px\"/></td>\r\n");
			writer.Write("\t\t\t</tr>\r\n");

			// Every bar, tick and label row is written hidden in both an enabled and a disabled
			// form; client script picks which set to show, using the IDs passed in the register
			// call.
			writer.Write("\t\t\t<tr"); RenderUtils.RenderId(writer, this, "_bar_enabled");
			writer.Write(" style=\"display:none;\">\r\n");
			writer.Write("\t\t\t\t<td class=\"SliderBarL"); writer.Write(Align.ToString()); writer.Write("\"><img alt=\"\" src=\"" + this.Internal_CommonImagePath + "s.gif\" width=\"15px\" height=\"16px\"/></td>\r\n");
			writer.Write("\t\t\t\t<td class=\"SliderBarC\"><img alt=\"\" src=\"" + this.Internal_CommonImagePath + "s.gif\" width=\"5px\"\t height=\"16px\"/></td>\r\n");
			writer.Write("\t\t\t\t<td class=\"SliderBarR"); writer.Write(Align.ToString()); writer.Write("\"><img alt=\"\" src=\"" + this.Internal_CommonImagePath + "s.gif\" width=\"15px\" height=\"16px\"/></td>\r\n");
			writer.Write("\t\t\t</tr>\r\n");

			writer.Write("\t\t\t<tr"); RenderUtils.RenderId(writer, this, "_bar_disabled");
			writer.Write(" style=\"display:none;\">\r\n");
			writer.Write("\t\t\t\t<td class=\"SliderBarLDisabled"); writer.Write(Align.ToString()); writer.Write("\"><img alt=\"\" src=\"" + this.Internal_CommonImagePath + "s.gif\" width=\"15px\" height=\"16px\"/></td>\r\n");
			writer.Write("\t\t\t\t<td class=\"SliderBarCDisabled\"><img alt=\"\" src=\"" + this.Internal_CommonImagePath + "s.gif\" width=\"5px\"\t height=\"16px\"/></td>\r\n");
			writer.Write("\t\t\t\t<td class=\"SliderBarRDisabled"); writer.Write(Align.ToString()); writer.Write("\"><img alt=\"\" src=\"" + this.Internal_CommonImagePath + "s.gif\" width=\"15px\" height=\"16px\"/></td>\r\n");
			writer.Write("\t\t\t</tr>\r\n");

			writer.Write("\t\t\t<tr"); RenderUtils.RenderId(writer, this, "_ticks_enabled"); 
			writer.Write(" style=\"display:none;\">\r\n");
			writer.Write("\t\t\t\t<td class=\"SliderTick2"); writer.Write(Align.ToString()); writer.Write("\"><img alt=\"\" src=\"" + this.Internal_CommonImagePath + "s.gif\" width=\"5px\" height=\"14px\"/></td>\r\n");
			// The middle cell is always written to keep three columns; it only gets the tick class
			// when MidTickEnabled is true.
			writer.Write("\t\t\t\t<td"); if(this.MidTickEnabled) { writer.Write(" class=\"SliderTick3"); writer.Write(Align.ToString()); writer.Write("\""); } writer.Write("><img alt=\"\" src=\"" + this.Internal_CommonImagePath + "s.gif\" width=\"5px\" height=\"14px\"/></td>\r\n");
			writer.Write("\t\t\t\t<td class=\"SliderTick2"); writer.Write(Align.ToString()); writer.Write("\"><img alt=\"\" src=\"" + this.Internal_CommonImagePath + "s.gif\" width=\"5px\" height=\"14px\"/></td>\r\n");
			writer.Write("\t\t\t</tr>\r\n");

			writer.Write("\t\t\t<tr"); RenderUtils.RenderId(writer, this, "_ticks_disabled"); 
			writer.Write(" style=\"display:none;\">\r\n");
			writer.Write("\t\t\t\t<td class=\"SliderTick2Disabled"); writer.Write(Align.ToString()); writer.Write("\"><img alt=\"\" src=\"" + this.Internal_CommonImagePath + "s.gif\" width=\"5px\" height=\"14px\"/></td>\r\n");
			writer.Write("\t\t\t\t<td"); if(this.MidTickEnabled) { writer.Write(" class=\"SliderTick3Disabled"); writer.Write(Align.ToString()); writer.Write("\""); } writer.Write("><img alt=\"\" src=\"" + this.Internal_CommonImagePath + "s.gif\" width=\"5px\" height=\"14px\"/></td>\r\n");
			writer.Write("\t\t\t\t<td class=\"SliderTick2Disabled"); writer.Write(Align.ToString()); writer.Write("\"><img alt=\"\" src=\"" + this.Internal_CommonImagePath + "s.gif\" width=\"5px\" height=\"14px\"/></td>\r\n");
			writer.Write("\t\t\t</tr>\r\n");

			writer.Write("\t\t\t<tr"); RenderUtils.RenderId(writer, this, "_labels_enabled");
			writer.Write(" style=\"display:none;\">\r\n");
			// Labels go through TranslateText, which returns the encoded translation, so the text
			// is not written raw.
			writer.Write("\t\t\t\t<td"); RenderAlignment(writer); writer.Write(" valign=\"top\" class=\"smallReg"); if(this.InternalSettings_RegionDark) writer.Write(" BgDark"); writer.Write("\" nowrap"); RenderUtils.RenderId(writer, this, "_min_label"); writer.Write(">"); RenderLabel(writer, MinimumLabel); writer.Write("</td>\r\n");
			writer.Write("\t\t\t\t<td"); RenderAlignment(writer); writer.Write(" valign=\"top\" class=\"smallReg"); if(this.InternalSettings_RegionDark) writer.Write(" BgDark"); writer.Write("\" nowrap"); RenderUtils.RenderId(writer, this, "_mid_label"); writer.Write(">"); RenderLabel(writer, MidLabel); writer.Write("</td>\r\n");
			writer.Write("\t\t\t\t<td"); RenderAlignment(writer); writer.Write(" valign=\"top\" class=\"smallReg"); if(this.InternalSettings_RegionDark) writer.Write(" BgDark"); writer.Write("\" nowrap"); RenderUtils.RenderId(writer, this, "_max_label"); writer.Write(">"); RenderLabel(writer, MaximumLabel); writer.Write("</td>\r\n");
			writer.Write("\t\t\t</tr>\r\n");

			writer.Write("\t\t\t<tr"); RenderUtils.RenderId(writer, this, "_labels_disabled");
			writer.Write(" style=\"display:none;\">\r\n");
			writer.Write("\t\t\t\t<td"); RenderAlignment(writer); writer.Write(" valign=\"top\" class=\"smallReg StyledLabelDisabled\" nowrap"); RenderUtils.RenderId(writer, this, "_min_label_disabled"); writer.Write(">"); RenderLabel(writer, MinimumLabel); writer.Write("</td>\r\n");
			writer.Write("\t\t\t\t<td"); RenderAlignment(writer); writer.Write(" valign=\"top\" class=\"smallReg StyledLabelDisabled\" nowrap"); RenderUtils.RenderId(writer, this, "_mid_label_disabled"); writer.Write(">"); RenderLabel(writer, MidLabel); writer.Write("</td>\r\n");
			writer.Write("\t\t\t\t<td"); RenderAlignment(writer); writer.Write(" valign=\"top\" class=\"smallReg StyledLabelDisabled\" nowrap"); RenderUtils.RenderId(writer, this, "_max_label_disabled"); writer.Write(">"); RenderLabel(writer, MaximumLabel); writer.Write("</td>\r\n");
			writer.Write("\t\t\t</tr>\r\n"); 

			writer.Write("\t\t</table>\r\n\r\n\t\t</div>\r\n\r\n\t\t</td>");

			// The readout cell is written empty; client script fills it while dragging when
			// _runcount is true.
			if (this.ActiveDisplayEnabled)
			{
				writer.Write("\r\n\t\t<td valign=\"top\" width=\"5px\"><img alt=\"\" src=\"" + this.Internal_CommonImagePath + "s.gif\" width=\"5px\" height=\"1px\"/></td>");
				writer.Write("\r\n\t\t<td nowrap"); RenderUtils.RenderId(writer, this, "_display"); writer.Write(" valign=\"top\" class=\"");
				writer.Write(ActiveDisplayType.ToString());
				if(this.InternalSettings_RegionDark) writer.Write(" BgDark");
				writer.Write("\"></td>");
			}

			writer.Write("\r\n\t</tr>\r\n</table>\r\n\r\n");

			if (!this.PaddingLeft.IsEmpty)
			{
				writer.Write("\r\n</td></tr></table>");
			}

			// The hidden fields are rendered by hand here, after the slider markup, since Render
			// does not render child controls itself.
			_enabledSliderTextBox.RenderControl(writer);
			_sliderValueTextBox.RenderControl(writer);

			if( WidgetWithSkin.HtmlComments ) writer.Write("\r\n\r\n<!-- Set State of Slider -->\r\n<!-- =================== -->");

			StringBuilder rsb = new StringBuilder();

			// Per-control globals are named from ClientID, e.g. "brightness_scp_min"; client
			// script reads the range, readout flag and action from them.
			rsb.Append("\r\nvar ");
			rsb.Append(ClientID);
			rsb.Append("_min\t  = ");
			rsb.Append(MinimumValue);
			rsb.Append(";\r\nvar ");
			rsb.Append(ClientID);
			rsb.Append("_max\t  = ");
			rsb.Append(MaximumValue);
			rsb.Append(";\r\nvar ");
			rsb.Append(ClientID);
			rsb.Append("_runcount = ");
			rsb.Append(ActiveDisplayEnabled? "true" : "false");
			rsb.Append(";\r\nvar ");
			rsb.Append(ClientID);
			rsb.Append("_action = \"");

			// The action script is written only when both rights and visibility are granted;
			// otherwise _action is an empty string.
			if ( (this.GetRightsGranted) && (this.GetVisibilityGranted == true) )
			this.RenderAction(rsb, false);
			rsb.Append("\";");

			rsb.Append("\r\nCSlider.Set('");
			rsb.Append(ClientID);
			rsb.Append("','");
			rsb.Append(_enabledSliderTextBox.ClientID);
			rsb.Append("','");
			rsb.Append(_sliderValueTextBox.ClientID);
			rsb.Append("','");
            rsb.Append(Align.ToString());
			rsb.Append("','register');\r\n");

			// The startup script is registered under this control's ClientID, so each slider gets
			// one registration.
			ScriptRegistration.RegisterStartupScript(this, ClientID, rsb.ToString());
		}
		#endregion

	}
}
