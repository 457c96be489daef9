using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.ComponentModel;
using System.Text;

namespace Obrefen.Gardetra.WidgetsServerControls
{


	/// <summary>
	/// Provides Dynamic Loading capability to the Blue Bar Tab and  Blue Bar Sub Tabs.
	/// </summary>
	[
    ToolboxData("<{0}:TabNav_DynamicLoader runat=server></{0}:TabNav_DynamicLoader>"),
	    ToolboxBitmap(typeof(IconFinder), IconFinder.RootPath + "TabNav_DynamicLoader.bmp"),
    ParseChildren(false),
	DefaultProperty("Type")]
	public class TabNav_DynamicLoader:WidgetWithSkin
	{
		/// <summary>
		/// Created in CreateChildControls. Each ID is this control's ClientID plus a suffix, so a
		/// ClientID of "x_dl" gives "x_dl_wait", "x_dl_busy", "x_dl_phantomButton" and
		/// "x_dl_phantomPanel".
		/// </summary>
		private StyledLabel _busyText;
		private ActivityIndicator _busyIndicator;
		private StyledButton _phantomButton;
		private Panel _phantomPanel;
        /// <summary>
        /// Set to false only after the declared children have been moved and the helper controls
        /// added. If that fails it stays true, and Render retries.
        /// </summary>
        private bool addChildenPending = true;


        /// <summary>
        /// Construtor - for getting properties set before control is sited. (This is Required for Designer Visibilility.)
        /// </summary>
        public TabNav_DynamicLoader()
            :base()        
        {
        }

		/// <summary>
		/// Construtor
		/// </summary>
		public TabNav_DynamicLoader(DynamicLoaderType Type)
			:base()
		{
			this.Type = Type;
        }
        


        ///<summary>
        ///  Type of Dynamic Loader Behavior.  {None, LoadOnDemand, LazyLoad,  LoadEveryTime}
        ///</summary> 
        [Category("Behavior"), 
            Description(@"Type of Dynamic Loader Behavior. {None, LoadOnDemand, LazyLoad, LoadEveryTime}"),
            DefaultValue(DynamicLoaderType.LoadOnDemand),
             
            Bindable(true)]
        public virtual DynamicLoaderType Type
        {
            get
            {
                // When unset, the type falls back to LoadOnDemand, matching DefaultValue.
                object o = this.ViewState["Type"];
                return (o == null) ? DynamicLoaderType.LoadOnDemand : (DynamicLoaderType)o;
            }

            set
            {
                this.ViewState["Type"] = value;
            }
        }


        ///<summary>
        ///  Whether validation is required before loading the Dynamic Tab. Default false.
        ///</summary> 
        [Category("Behavior"), 
            Description(@"Whether validation is required before loading the Dynamic Tab. Default false."),
            DefaultValue(false),
             
            Bindable(true)]
        public virtual bool CausesValidation
        {
            get
            {
                object o = this.ViewState["CausesValidation"];
                return  (o == null) ? false:   (bool)o;
            }

            set
            {
                this.ViewState["CausesValidation"] = value;
            }
        }


        ///<summary>
        ///  Whether the content remains visible after a postback .  Setting to true will slow the page load after a postback.   Default Set by Web.Config.
        ///</summary> 
        [Category("Behavior"), 
        Description(@"Whether the content remains visible after a postback . Setting to true will slow the page load after a postback. Default Set by Web.Config."),
            DefaultValue(true),
             
            Bindable(true)]
        public virtual bool RemainVisibleAfterPostback
        {
            get
            {
                object o = this.ViewState["RemainVisibleAfterPostback"];
                // When unset, the value comes from
                // WidgetWithSkin.Internal_RemainVisibleAfterPostback rather than a fixed constant.
                return (o == null) ? WidgetWithSkin.Internal_RemainVisibleAfterPostback : (bool)o;
            }

            set
            {
                this.ViewState["RemainVisibleAfterPostback"] = value;
            }
        }



      



        ///<summary>
        ///  Sets the initial visibility of the container.  Default False. (Deprecated - Obsolete)
        ///</summary> 
        [Category("Behavior"), 
        Description(@"Sets the initial visibility of the container. Default False. (Deprecated - Obsolete)"),
            DefaultValue(true),
             
            Bindable(true) ]
        [Obsolete("No Longer Needed")]
        public virtual bool InitialVisibility
        {
            get
            {
                object o = this.ViewState["InitialVisibility"];
                return (o == null) ? false: (bool)o;

            }
            set
            {
                this.ViewState["InitialVisibility"] = value;
            }
        }




        #region Overrides

        /// <summary>
        /// Moves every declared child into _phantomPanel, then appends the wait text, indicator,
        /// phantom button and panel. Declared content therefore renders only through RenderChidren.
        /// </summary>
        private void AddChildren()
        {
            if (addChildenPending)
            {
                try
                {
                    // Always taking index 0 until none remain keeps the children in their declared
                    // order.
                    while (this.HasControls())
                    {
                        System.Web.UI.Control ctl = this.Controls[0];
                         this.Controls.Remove(ctl);
                         _phantomPanel.Controls.Add(ctl);
                    }
                    this.Controls.Add(_busyText);
                    this.Controls.Add(_busyIndicator);
                    this.Controls.Add(_phantomButton);
                    this.Controls.Add(_phantomPanel);
                    addChildenPending = false;
                }
                catch { addChildenPending = true; }
            }
        }


        /// <summary>
        /// Creates the wait text, busy indicator, phantom button and content panel.
        /// </summary>
        protected override void CreateChildControls()
        {
            // The tab is looked up three parents up: content container, then update panel, then
            // tab. That chain must already exist here, because this runs from OnInit and
            // CheckParentsAndChildren only runs at render.
            base.CreateChildControls();

          
			if (Parent.Parent.Parent is TabNav_Tab   &&  ((TabNav_Tab) Parent.Parent.Parent).WaitText.Length>0)
			{ _busyText = new StyledLabel(TranslateText.getPleaseWaitTranslation(Parent.Parent.Parent,((TabNav_Tab) Parent.Parent.Parent).WaitText));  }

			else if (Parent.Parent.Parent is TabNav_SubTab   &&  ((TabNav_SubTab) Parent.Parent.Parent).WaitText.Length>0)
			{ _busyText = new StyledLabel(TranslateText.getPleaseWaitTranslation(Parent.Parent.Parent,((TabNav_SubTab) Parent.Parent.Parent).WaitText));  }

			else
			{ _busyText = new StyledLabel(Static_TextForPleaseWait);  }


			_busyText.ID= this.ClientID + "_wait";


			_busyText.Type=LabelType.bodyBold ;
			
			_busyIndicator = new ActivityIndicator();
			_busyIndicator.ID = this.ClientID + "_busy";

			switch (WaitIndicatorType.ClockFade )
			{
				case WaitIndicatorType.Bar:
					_busyIndicator.Type = BusyIndicatorType.Standard;
					break;
				case WaitIndicatorType.ClockFade:
					_busyIndicator.Type=BusyIndicatorType.ClockFadeLarge;
					break;
				case WaitIndicatorType.Gears:
					_busyIndicator.Type=BusyIndicatorType.GearLargeDouble;
					break;
				case WaitIndicatorType.Vista:
					_busyIndicator.Type=BusyIndicatorType.VistaLarge;
					break;
				default:
					_busyIndicator.Type=BusyIndicatorType.ClockFadeLarge;
					break;
			}

			_phantomButton = new StyledButton();
			_phantomButton.ID = this.ClientID + "_phantomButton";
			
			_phantomButton.Type=ButtonType.Phantom;
			_phantomButton.Action=ButtonAction.Event;
			_phantomButton.CausesValidation=false;

			_phantomButton.WaitTimeInMilliseconds=0;
			_phantomButton.WaitBehavior= WaitMethod.NoDisable;

            // Only a LoadEveryTime loader whose tab is already loaded waits for the returned page.
            // First loads and the other types do not.
            if (Type == DynamicLoaderType.LoadEveryTime && tabLoaded)
            {
                _phantomButton.WaitForReturnPage = WaitType.On;
            }
            else
            {
                _phantomButton.WaitForReturnPage = WaitType.Off; 
            }

			_phantomPanel=new Panel();
			
			_phantomPanel.ID = this.ClientID + "_phantomPanel";
			
			// The panel starts hidden until the owning tab reports it is loaded.
			_phantomPanel.Visible  = tabLoaded;

			AddChildren();
		}

    #endregion

        #region Events

        private static readonly object EventLoadedDynamically = new object();
		/// <summary>
		/// Occurs  when the Dynamic Tab is loaded.
		/// </summary>
		[Category("Action"), Description(@"Fires when the panel is loaded. Only applies to LoadedDynamically Event.")] 
		public event System.EventHandler LoadedDynamically
		{ add{Events.AddHandler(EventLoadedDynamically, value); } remove{ Events.RemoveHandler(EventLoadedDynamically, value);}}

		/// <summary>
		/// Raises the LoadedDynamically event.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnLoadedDynamically(EventArgs e)
		{
			System.EventHandler h = (System.EventHandler)Events[EventLoadedDynamically];
			if (h!=null)
				h(this,e) ;
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            EnsureChildControls();
        }

        /// <summary>
        /// End of Page Load Initializations.
        /// </summary>
        /// <param name="e"> </param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            EnsureChildControls();

            // The handler is attached on every request so a postback from the phantom button
            // reaches _phantomButton_Click.
            _phantomButton.Click += new EventHandler(_phantomButton_Click);

            _phantomPanel.Visible = tabLoaded;
        }

        /// <summary>
        /// Raises the LoadedDynamically event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void _phantomButton_Click(object sender, EventArgs e)
        {
            // OnPreRender runs after this handler and sets Visible back to the tab's tabLoaded
            // value.
            _phantomPanel.Visible = true;
            this.OnLoadedDynamically(EventArgs.Empty );
        }

        

        

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            EnsureChildControls();

            // This is re-read here because postback events may have changed which tab is selected
            // or loaded.
            _phantomPanel.Visible = tabLoaded;  // InCase the tabSelction Was Changed
        }
		#endregion

		#region Public Methods

       
		/// <summary>
		/// Returns the JavaScript call that fires the event.  This could be used by tabs that are not automatically handled by the Tabs javascript.
		/// </summary>
		/// <returns></returns>
		public virtual string JavaScript_loadContent() 
		{ if (this.Visible )
			{ 
			    EnsureChildControls();
				// Returns a braced script block that clicks the phantom button and then calls
				// StopPageWait(). It returns an empty string when the control is hidden.
				return "{" + _phantomButton.JavaScript_doClick () +"StopPageWait(); }";
			}
			else
				return string.Empty ;
		}

		#endregion

		/// <summary>
        /// Renders the contents of the widget.
        /// </summary>
        /// <param name="expandedwriter"/>
        protected override void Render(HtmlTextWriter expandedwriter )
        {
            // A hidden loader writes nothing, no trigger script either.
            if (!Visible) return;

            CustomCompressionWriter writer = (expandedwriter is CustomCompressionWriter)? (CustomCompressionWriter) expandedwriter:  new CustomCompressionWriter(expandedwriter);


            // Validation of the parent chain happens only at render time and throws
            // ApplicationException with the IDs involved.
            CheckParentsAndChildren();
            EnsureChildControls();
            // AddChildren runs again here in case the move in CreateChildControls failed.
            AddChildren();

            if (HtmlComments ) writer.Write("\r\n\r\n<!-- TabNav_DynamicLoader Start :\t " + this.ClientID + "\r\n\t ========================== -->");

            RenderContent(writer);

            if (HtmlComments ) writer.Write("\r\n<!-- TabNav_DynamicLoader End :  " + this.ClientID + "\r\n\t ======================== -->\r\n");
    
		}

        /// <summary>
		/// Checks that the control sits in an Update Panel inside a TabNav_Tab or TabNav_SubTab.
		/// </summary>
		private void CheckParentsAndChildren()
		{
			// This is an exact type comparison, so a subclass of the update panel type is
			// rejected.
			if (this.Parent.Parent.GetType() != AjaxChecks.ajaxNet_UpdatePanel)
                throw new ApplicationException ("The TabNav_DynamicLoader (" + this.ClientID + ") must be inside an Update Panel. Currently the parent is " + Parent.GetType() + " (" + Parent.ClientID + ").");

            if ((!( Parent.Parent.Parent is TabNav_Tab )) &&  (!( Parent.Parent.Parent is TabNav_SubTab )) )
                throw new ApplicationException ("The Update Panel containing the TabNav_DynamicLoader (" + this.ClientID + ") must be inside a  TabNav_Tab or TabNav_SubTab . Currently this is inside " + Parent.Parent.GetType() + " (" + Parent.ClientID + ").");
	    }

        private  bool tabSelected
        { get {	return ((Parent.Parent.Parent is  TabNav_Tab   )    &&   (((TabNav_Tab)Parent.Parent.Parent).Selected)) ||  ((Parent.Parent.Parent is  TabNav_SubTab   )    &&   (((TabNav_SubTab)Parent.Parent.Parent).Selected)) ; }	}

        private bool tabLoaded
        { get {	return ((Parent.Parent.Parent is  TabNav_Tab   )    &&   (((TabNav_Tab)Parent.Parent.Parent).TabLoaded)) ||   ((Parent.Parent.Parent is  TabNav_SubTab   )    &&   (((TabNav_SubTab)Parent.Parent.Parent).TabLoaded)) ; }	}


        /// <summary>
        /// Depth-first search. It returns true on the first scrollable control, this one included,
        /// whose non-empty width or height is a percentage.
        /// </summary>
        private bool ContainsDynamicRegion(System.Web.UI.Control ctl)
        {
            if (ctl is IWidgetScrollable && ((IWidgetScrollable)ctl).Scrollable!= ScrollType.Off
             && ((!((IWidgetScrollable)ctl).Width.IsEmpty && ((IWidgetScrollable)ctl).Width.Type == UnitType.Percentage)
                || (!((IWidgetScrollable)ctl).Height.IsEmpty && ((IWidgetScrollable)ctl).Height.Type == UnitType.Percentage)))
                return true;


            if (ctl.HasControls() )
            {
            for (int i =0; i< ctl.Controls.Count; i++ )
            {
                if  (ContainsDynamicRegion(ctl.Controls[i]))
                    return true;
            }
            return false;
            }
            
            return false;
        }
                

        private  void RenderBusyIndicator(HtmlTextWriter writer)
		{
			// The wait text and indicator show only when the tab is neither loaded nor selected,
			// and never for None.
			if (Type != DynamicLoaderType.None && (! tabLoaded) && (! tabSelected) )
			{
				writer.Write("<table cellpadding=\"3\"><tr><td  style=\"white-space:nowrap;\">");
				_busyText.RenderControl(writer);
				writer.Write("</td></tr><tr><td align=\"center\">");
				_busyIndicator.RenderControl(writer);
				writer.Write("</td></tr></table>");
			}
            else if ((Type == DynamicLoaderType.LoadOnDemand || Type == DynamicLoaderType.LoadEveryTime) && tabLoaded  &&  ContainsDynamicRegion(this)  )
            {
                // to Get The Dynamic Content To Repaint
                ScriptRegistration.RegisterStartupScript(this, "TabRepaint", "PageChangeRun(true);");
			}
		}

        private void RenderPhantomButton(HtmlTextWriter writer)
		{ _phantomButton.RenderControl(writer);
		}

        private void RenderChidren(HtmlTextWriter writer)
		{
            // Content renders when the tab is loaded or selected. For None it always renders,
            // since nothing is deferred.
            if (tabLoaded || tabSelected || (Type == DynamicLoaderType.None))
			{
				for (int i = 0; i < _phantomPanel.Controls.Count ; i++)
					_phantomPanel.Controls[i].RenderControl(writer); 
			}
		}


        private string LoadedId
        {
            get
            {
               // The loaded-flag key is the tab's ClientID plus "_tabLoaded", so tab "t1" gives
               // "t1_tabLoaded". Both the client getter and setter use this key.
               if ((Parent.Parent.Parent is TabNav_Tab ))
                    return ((TabNav_Tab)Parent.Parent.Parent).ClientID + "_tabLoaded" ;
                else if ((Parent.Parent.Parent is TabNav_SubTab))
                    return ((TabNav_SubTab)Parent.Parent.Parent).ClientID + "_tabLoaded";
                else
                    return string.Empty;
            }
        }

        private void RenderContent(HtmlTextWriter writer)
		{
			// Type None emits no trigger script, busy indicator or phantom button, only the
			// content.
			if ( (Type != DynamicLoaderType.None))
			{
                StringBuilder sb = new StringBuilder();

                // The function is named after the tab, so tab "t1" gets "t1_trigger()". There is
                // one per tab.
                sb.Append( "\r\n\r\nfunction " + Parent.Parent.Parent.ClientID + "_trigger() {\r\n" );

                if (Type == DynamicLoaderType.LoadEveryTime)
				{
                    // When client validation fails, the script posts back to this control with an
                    // empty argument and returns false, so loading does not proceed.
                    if (CausesValidation) {sb.Append ( "\r\n    if ((typeof(Page_ClientValidate) == 'function') &&  (! Page_ClientValidate())) {\r\n        " + Page.ClientScript.GetPostBackEventReference(this, string.Empty ) + " // Clear Flag\r\n        return(false);\r\n    }") ;}

                    // LoadEveryTime sets the flag and clicks the phantom button on every call,
                    // whatever the flag held.
                    sb.Append("\r\n\t\tKSetVal('" + LoadedId + "','true');\r\n    " + _phantomButton.JavaScript_doClick());
				}
				else
				{
                    // The other types load only while the flag reads 'false'. After that the call
                    // just runs LazyLoadActions.Go().
                    sb.Append("\r\n    if (KGetVal('" + LoadedId + "') == 'false') {");
                    if (CausesValidation) { sb.Append("\r\n        if ((typeof(Page_ClientValidate) == 'function') &&  (! Page_ClientValidate())) {\r\n            " + Page.ClientScript.GetPostBackEventReference(this, string.Empty) + " // Clear Flag\r\n            return(false);\r\n        }"); }
                    sb.Append("Tabs.AddBusyLoadingTab('" + _busyText.ClientID + "');\r\n       KSetVal('" + LoadedId + "','true');\r\n    " + _phantomButton.JavaScript_doClick());
                    sb.Append("\r\n    }\r\n    else {\r\n        LazyLoadActions.Go();\r\n    }");
				}

                sb.Append("\r\n    return(true);\r\n}");

                ScriptRegistration.RegisterStartupScript(this, this.ClientID + "trigger", sb.ToString() );

                // LazyLoad queues the trigger only on a full page load, not during an async
                // postback.
                if (Type == DynamicLoaderType.LazyLoad && ! AjaxChecks.IsInAsyncPostBack(this))
                {  ScriptRegistration.RegisterStartupScript(this, this.ClientID + "lazy", "\r\nLazyLoadActions.Register('" + Parent.Parent.Parent.ClientID + "_trigger();');\r\n"); }

                RenderBusyIndicator(writer);
				RenderPhantomButton(writer);
			}
			RenderChidren(writer);
		}

	}
}
