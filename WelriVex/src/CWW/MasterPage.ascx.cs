using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Reflection;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using System.Web.Configuration;

namespace Obrefen.CWW
{
    public partial class MasterPage : CWWBaseControl
    {
        /// <summary>
        /// Property defines title text
        /// </summary>
        protected string _strTitle = "";

        /// <summary>
        /// Gets and sets whether or not the head can be collapsed
        /// </summary>
        public bool AllowHeadCollapse
        {
            // Any head type other than NonCollapsible counts as collapsible.
            get
            {
                bool allow = true;
                if (ctrlLayoutHead.Type == CollapseType.NonCollapsible)
                {
                    allow = false;
                }
                return allow;
            }
            // Setting true always picks DefaultOpen, replacing any other collapsible type the head
            // had before.
            set
            {
                if (value == true)
                {
                    ctrlLayoutHead.Type = CollapseType.DefaultOpen;
                }
                else
                {
                    ctrlLayoutHead.Type = CollapseType.NonCollapsible;
                }
            }
        }


        /// <summary>
        /// Gets the NavBar control
        /// </summary>
        public Obrefen.Gardetra.WidgetsServerControls.PageLayout_NavBar NavBar
        {
            get
            {
                return ctrlLayoutNavBar;
            }
        }

        /// <summary>
        /// Gets the left content control
        /// </summary>
        [
        PersistenceMode(System.Web.UI.PersistenceMode.InnerDefaultProperty),
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)
        ]
        public Obrefen.Gardetra.WidgetsServerControls.PageLayout_Left LeftContent
        {
            get
            {
                return ctrlLayoutLeft;
            }
        }

        /// <summary>
        /// Gets the body content control
        /// </summary>
        [
        PersistenceMode(System.Web.UI.PersistenceMode.InnerDefaultProperty),
        System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)
        ]
        public Obrefen.Gardetra.WidgetsServerControls.PageLayout_Body Content
        {
            get
            {
                return ctrlLayoutBody;
            }
        }

        /// <summary>
        /// This is used to turn off SmartNav.
        /// </summary>
        public bool DisableSmartNav
        {
            // Write-only and inverted: true turns the layout's SmartNav off.
            set
            {
                ctrlLayout.SmartNav = !value;
            }
        }

        /// <summary>
        /// Gets the client path.  Do not use this as a path to this user control!
        /// </summary>
        public string ClientPath
        {
            // Returns the server-side ID, not ClientID, so it lacks any naming-container prefix.
            get
            {
                return this.ID;
            }
        }


        /// <summary>
        /// Member variable representing meta content
        /// </summary>
        protected string metaContent;

        /// <summary>
        /// Property representing meta content
        /// </summary>
        public string MetaContent
        {
            set
            {
                metaContent = value;
            }
        }


        /// <summary>
        /// Used to make the Content of the left control's visiblity true or false.
        /// </summary>
        public bool HideLeftContent
        {
            get
            {
                // Both Hide properties just invert the sub-control's Visible flag, so hiding also
                // stops that part from rendering.
                return !ctrlLayoutLeft.Visible;
            }
            set
            {
                ctrlLayoutLeft.Visible = !value;
                return;
            }
        }

        /// <summary>
        /// Used to make the NavBar of the main frame's visiblity true or false.
        /// </summary>
        public bool HideNavBar
        {
            get
            {
                return !ctrlLayoutNavBar.Visible;
            }
            set
            {
                ctrlLayoutNavBar.Visible = !value;
                return;
            }
        }

        /// <summary>
        /// Width of layout
        /// </summary>
        public System.Web.UI.WebControls.Unit Width
        {
            set
            {
                ctrlLayout.Width = value;
            }
        }

        /// <summary>
        /// Gets the page title.
        /// </summary>
        protected string PageTitle
        {
            // The product name is chosen by CWWPro. Title is treated as a resource key and passed
            // through getString before it is appended. For example, Title "X" gives the product
            // name, ": ", then the localized text for "X". With an empty Title, only the product
            // name is shown.
            get
            {
                string PageTitle = "";
                // show Obrefen Device Manager in the title bar
                if (CWWPro)
                {
                    PageTitle = getString("SDE_OBREFEN_DEVICE_MANAGER2");
                }
                else
                {
                    PageTitle = getString("SDE_CENTREWARE_WEB");
                }
                if (Title != "")
                {
                    PageTitle = PageTitle + ": " + getString(Title);
                }
                return PageTitle;
            }
        }

        /// <summary>
        /// Gets or sets the title
        /// </summary>
        public string Title
        {
            set
            {
                _strTitle = value;
            }
            get
            {
                return _strTitle;
            }
        }

        /// <summary>
        /// Gets or sets the onload client event
        /// </summary>
        public string onload
        {
            // These values go straight into the body tag's attributes, so they must be client
            // script text.
            set
            {
                body.Attributes.Add("onload", value);
            }
            get
            {
                return body.Attributes["onload"];
            }
        }

        /// <summary>
        /// Gets or sets the onresize client event
        /// </summary>
        public string onresize
        {
            set
            {
                body.Attributes.Add("onresize", value);
            }
            get
            {
                return body.Attributes["onresize"];
            }
        }


        /// <summary>
        /// Clientside ID that allows direct access from other frames/windows
        /// </summary>
        public string HeadClientID
        {
            get
            {
                // The ClientID properties give the rendered element ids, so script in other frames
                // or windows can find these parts of the layout.
                return ctrlLayoutHead.ClientID;
            }
        }

        /// <summary>
        /// Clientside ID that allows direct access from other frames/windows
        /// </summary>
        public string NavClientID
        {
            get
            {
                return ctrlLayoutNavBar.ClientID;
            }
        }

        /// <summary>
        /// Clientside ID that allows direct access from other frames/windows
        /// </summary>
        public string FootClientID
        {
            get
            {
                return ctrlLayoutFoot.ClientID;
            }
        }

        /// <summary>
        /// Clientside ID that allows direct access from other frames/windows
        /// </summary>
        public string LeftClientID
        {
            get
            {
                return ctrlLayoutLeft.ClientID;
            }
        }
        /// <summary>
        /// Sets the foot copyright url
        /// </summary>
        private void SetCopyrightUrl()
        {
            ctrlLayoutFoot.NavigateUrl = "//www.vendor.example";
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // When the httpCookies section is present, its RequireSSL flag is stored in session
            // under HttpCookieSSL on every load. When the section is missing, any earlier session
            // value is left as it is.
            HttpCookiesSection httpCookiesSec = ConfigurationManager.GetSection("system.web/httpCookies") as HttpCookiesSection;
            if (httpCookiesSec != null){
                Session["HttpCookieSSL"] = CWWLib.SecurityCommon.SaveToSessionContainer(httpCookiesSec.RequireSSL);
            }

            if (GS.CWWPro)
            {
                ctrlLayoutFoot.Text = String.Format(getString("SDE_COPYRIGHT_OBREFEN"), GetCreationYear());
            }
            else
            {
                this.ctrlLayoutFoot.Text = string.Format(this.getString("SDE_COPYRIGHT_FMTSTR_OBREFEN"), "2001" + "-" + GetCreationYear());
            }
            SetCopyrightUrl();
            // show version
            string strVer = GS.gs_version.Trim();
            string suiteVersion;
            if (GS.CWWPro)
            {
                suiteVersion = GS.gs_suiteVersion.Trim();
            }
            else
            {

                // Keeps the first two dot-separated parts, for example "5.2.1" gives "5.2". This
                // expects the version to contain at least one dot.
                string[] verNums = strVer.Split('.');
                suiteVersion = string.Format("{0}.{1}", verNums[0], verNums[1]);
            }
            ctrlFootVersion.Text = getString("SDE_VERSION") + " " + strVer;

            if (CWWPro)
            {
                ctrlManager.Text = getString("SDE_OBREFEN_DEVICE_MANAGER2");
                // In CWWPro mode a separator is appended to the version label because the contact
                // label follows it. In standard mode the contact label is hidden instead.
                ctrlFootVersion.Text = ctrlFootVersion.Text + " - ";
            }
            else
            {
                // label is OBREFEN CentreWare Web by default
                ctrlManager.Text = getString("SDE_OBREFEN_CENTREWARE_WEB4");
                cntrlFootContact.Visible = false;
            }
        }

        /// <summary>
        /// Get creation year of this application.
        /// </summary>
        /// <returns>
        /// Returns creation year.
        /// </returns>
        private string GetCreationYear()
        {
            // The year comes from the creation time of the running assembly's file on disk, in
            // local time, so it follows when that file was written on the server.
            FileInfo fileInfo = new FileInfo(Assembly.GetExecutingAssembly().Location);

            return fileInfo.CreationTime.Year.ToString();
        }

        protected override void OnInit(EventArgs e)
        {
            // The stylesheet href is resolved before base initialisation so the link is set before
            // the rest of the control's lifecycle runs.
            _CWWCSS.Href = Page.ResolveUrl("~/css/cww.css");

            InitializeComponent();
            base.OnInit(e);
        }

        #region Web Form Designer generated code

        /// <summary>
        /// Component Initialisation
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion
    }
}
