namespace Obrefen.CWW 
{
    using System;
    using System.Web;
    using Obrefen.CWW.CWWLib;
    using Obrefen.Gardetra.WidgetsServerControls;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Outer page frame: builds the browser title, shows traffic switch warnings, and stores cookie
    /// and URL data in session.
    /// </summary>
    public class MasterPageMainFrame : CWWBaseControl
    {
        protected HtmlLink _CWWCSS;
        protected HtmlForm form;
        protected PageLayout ctrlLayout;
        protected CustomValidator messageValidator;
        protected PlaceHolder phBodyContentNavBar;
        protected HtmlInputHidden hdnPlsWait;

        private CWWLib.TrafficSwitchEnum[] m_trafficSwitches;
        private string m_selectedButton;
        protected string metaContent;
        private bool hideLeftContent;
        private bool hideNavBar;

        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PlaceHolder Content
        {
            get { return phBodyContentNavBar; }
        }
        public bool DisableSmartNav
        {
            set
            {
                ctrlLayout.SmartNav = !value;
            }
        }
        public string MetaContent
        {
            set
            {
                metaContent = value;
            }
        }
        public bool HideNavBar
        {
            get { return hideNavBar; }
            set
            {
                hideNavBar = value;
            }
        }
        public bool HideLeftContent
        {
            get { return hideLeftContent; }
            set
            {
                hideLeftContent = value;
            }
        }
        public string SelectedButton
        {
            get { return m_selectedButton; }
            set { m_selectedButton = value; }
        }
        public string ClientPath
        {
            get { return this.ID; }
        }
        public Unit Width
        {

            set
            {
                ctrlLayout.Width = value;
            }
        }

        /// <summary>
        /// Takes a comma-separated list of TrafficSwitchEnum names, for example
        /// "DISCOVERY,HISTORY". Null or empty leaves any earlier value in place; an unknown name
        /// makes Enum.Parse throw.
        /// </summary>
        public string TrafficSwitches
        {
            set
            {
                if (value != null && value.Length > 0)
                {
                    string[] switchArray = value.Split(',');
                    m_trafficSwitches = new CWWLib.TrafficSwitchEnum[switchArray.Length];
                    for (int i = 0; i < switchArray.Length; i++)
                    {
                        m_trafficSwitches[i] = (CWWLib.TrafficSwitchEnum)Enum.Parse(typeof(CWWLib.TrafficSwitchEnum), switchArray[i]);
                    }
                }
            }
        }
        protected string m_title = "";
        public string Title
        {
            set { m_title = value; }
            get { return m_title; }
        }

        protected string PageTitle
        {
            get
            {
                string webTitle = "";
                // The product name used as the title prefix depends on CWWPro; a non-empty Title
                // is treated as a resource key and appended after ": ".
                if (CWWPro)
                {
                    webTitle = getString("SDE_OBREFEN_DEVICE_MANAGER2");
                } 
                else
                {
                	webTitle = getString("SDE_CENTREWARE_WEB");
                }
                
                if (this.Title != "")
                    webTitle = webTitle + ": " + getString(this.Title);
                return webTitle;
            }
        }
                
        #region Web Form Designer generated code
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Runs before the try block, so failures here are not caught by the logging below.
            this.ProcessTrafficSwitches();
            try
            {
                System.Web.Configuration.HttpCookiesSection cookiesSection = System.Configuration.ConfigurationManager.GetSection("system.web/httpCookies") as System.Web.Configuration.HttpCookiesSection;

                if (cookiesSection != null)
                {
                    Session["HttpCookieSSL"] = CWWLib.SecurityCommon.SaveToSessionContainer(cookiesSection.RequireSSL);
                }

                this.hdnPlsWait.Value = MimeZo.SecurityProvider.SecurityCommon.DecodeHTML(MimeZo.SecurityProvider.SecurityCommon.Escape(this.getString("SDE_TO_CANCEL_REQUEST3")));

                //if this is a secure master page such as a wizard, save raw URL in session so it can be checked before processing sensitive logic
                string url = this.Request.RawUrl;

                //secure check
                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(url, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.URL))
                {
                    Session["RawURL"] = CWWLib.SecurityCommon.SaveToSessionContainer(url);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }

        }


        /// <summary>
        /// Marks messageValidator invalid and adds one alert for each listed switch whose bit is
        /// clear in GS.gs_trafficSwitches. For example, with DISCOVERY listed and its bit at 0, the
        /// discovery message is shown.
        /// </summary>
        private void ProcessTrafficSwitches()
        {
            // Dont do any processing if you dont have to!
            if (m_trafficSwitches == null || m_trafficSwitches.Length == 0)
                return;

            // Start out with no message and as Valid
            this.messageValidator.ErrorMessage = "";

            for (int i = 0; i < m_trafficSwitches.Length; i++)
            {
                // See if the matching flag is OFF
                if ((this.GS.gs_trafficSwitches & (int)m_trafficSwitches[i]) == 0)
                {
                    // make it all be "invalid"
                    this.messageValidator.IsValid = false;

                    // look up the message matching the switch setting
                    string helpText = "";
                    switch (m_trafficSwitches[i])
                    {
                        case CWWLib.TrafficSwitchEnum.ALL_EMAIL_ALERTS:
                            helpText = "SDE_ALL_EMAIL_ALERTS";
                            break;
                        // Polling and ALL_TRAFFIC still make the validator invalid, but they get
                        // an empty message key.
                        case CWWLib.TrafficSwitchEnum.Polling:
                            helpText = "";
                            break;
                        case CWWLib.TrafficSwitchEnum.ALL_SCHEDULED:
                            helpText = "SDE_XAM_SCHEDULED_COMMUNICATION";
                            break;
                        case CWWLib.TrafficSwitchEnum.ALL_TRAFFIC:
                            helpText = "";
                            break;
                        case CWWLib.TrafficSwitchEnum.DISCOVERY:
                            helpText = "SDE_DISCOVERY_CURRENTLY_DISABLED";
                            break;
                        case CWWLib.TrafficSwitchEnum.HISTORY:
                            helpText = "SDE_HISTORY_RETRIEVAL_CURRENTLY";
                            break;
                        case CWWLib.TrafficSwitchEnum.SYNCHRONIZATION:
                            helpText = "SDE_DATA_SYNCHRONIZATION_CURRENTLY";
                            break;
                        case CWWLib.TrafficSwitchEnum.TREE_MODEL_STATUS:
                            helpText = "SDE_STATUS_RETRIEVAL_CURRENTLY";
                            // On the network traffic page itself, a different message is used for
                            // status retrieval.
                            if (this.Page is networkTraffic) 
                            {
                                helpText = "SDE_STATUS_RETRIEVAL_CURRENTLY1";
                            }
                            break;
                        case CWWLib.TrafficSwitchEnum.EXTENDED_SECURITY_INFO:
                            helpText = "SDE_EXTENDED_SECURITY_RETRIEVAL1";
                            break;
                        case CWWLib.TrafficSwitchEnum.EXTENDED_MODEL_INFO:
                            helpText = "SDE_EXTENDED_DATA_RETRIEVAL2";
                            break;
                    }


                    // Add that error message to the validator control's message
                    this.messageValidator.ErrorMessage += this.genErrorText((this.getString(helpText).Replace("%s", "<a rel=\"noopener noreferrer\" href=\"" + this.Page.ResolveUrl("~/Administration/Network/networkTraffic.aspx") + "\">" + this.getString("SDE_NETWORK_TRAFFIC_DEFAULTS") + "</a>")), CWWLib.IconType.Alert);

                }
            }
        }

        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //

            _CWWCSS.Href = this.Page.ResolveUrl("~/css/cww.css");
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

    }
}
