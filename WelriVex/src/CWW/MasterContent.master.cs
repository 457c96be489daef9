/*
 * Works out which top tab, left-frame page and left-tree selection the layout shows, from
 * properties set by the content page or, failing those, from the query string. Before rendering,
 * OnPreRender fills in only the values still empty: first SelectedTopButton, then the left-frame
 * URL for that tab, then SelectedLeftItem and the tree node key. Content pages set these
 * properties during their own load or pre-render. Those run before this master's OnPreRender, so
 * what a content page sets takes precedence over the query-string defaults. Page_Load registers
 * the session-timeout scripts, but only when the CWWPro setting is on, and always queues the
 * collapseload call.
 */
using System;
using System.Web;
using System.Web.Helpers;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;

namespace Obrefen.CWW
{
    /// <summary>
    /// MasterPages_MasterContent
    /// </summary>
    public partial class MasterPages_MasterContent : System.Web.UI.MasterPage
    {
        #region Fields
        /// <summary> 
        /// contains Selected Left Item
        /// </summary>
        protected string m_selectedLeftItem = "";

        /// <summary>
        /// m_selectedLeftNodeData
        /// </summary>
        protected string m_selectedLeftNodeData = "";

        /// <summary>
        /// m_leftFrameSrc
        /// </summary>
        protected string m_leftFrameSrc = "~/Devices/treeControlF.aspx";
        #endregion

        #region Prop

        /// <summary>
        /// Gets or sets selected Left Item
        /// check <see cref="MasterPages_MasterContent.m_selectedLeftItem"/>
        /// </summary>
        public string SelectedLeftItem
        {
            // The value is lowercased on read, so a caller may set "Printer" and the checks
            // against "printer" in OnPreRender still match.
            get { return this.m_selectedLeftItem.ToLower(); }
            set { this.m_selectedLeftItem = value; }
        }

        /// <summary>
        /// Gets or sets SelectedLeftNodeData
        /// check  <see cref="MasterPages_MasterContent.m_selectedLeftNodeData"/>
        /// </summary>
        public string SelectedLeftNodeData
        {
            get { return this.m_selectedLeftNodeData; }
            set { this.m_selectedLeftNodeData = value; }
        }

        /// <summary>
        /// Gets left frame source
        /// </summary>
        public string LeftFrameSrc { get { return this.m_leftFrameSrc; } }

        /// <summary>
        /// Gets a value indicating whether reload left frame.
        /// </summary>
        public bool ReloadLeftFrame
        {
            get
            {
                // Only the key's presence counts: "?reloadLeft=" or any value gives true.
                if (this.Page.Request.QueryString["reloadLeft"] != null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Stays 0 unless GroupID is in the query string, so a printer selection with no GroupID
        /// yields the node key "group0".
        /// </summary>
        private int _GroupID;

        /// <summary>
        /// Gets or sets SelectedTopButton
        /// </summary>
        public string SelectedTopButton { get; set; }

        /// <summary>
        /// Gets AntiForgeryGetHtml.
        /// </summary>
        public HtmlString AntiForgeryGetHtml
        {
            get
            {
                // Gives the hidden form field markup that AntiForgery checks against its cookie
                // when the form is posted.
                return AntiForgery.GetHtml();
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Register Session Timeout script for modal.
        /// </summary>
        private void RegisterSessionScript()
        {
            // The session-timeout page is resolved against the application path so the client
            // script gets an absolute URL to redirect to.
            string path = HttpContext.Current.Request.ApplicationPath + "/SessionTimeout.aspx";
            string url = Page.ResolveUrl(path);

            StringBuilder sessionTimeoutJS = new StringBuilder();
            sessionTimeoutJS.Append("<script language='JavaScript' type='text/javascript'>\n");
            sessionTimeoutJS.Append(" function reportStatus(value) {}\n");

            // Initialize the Session check for this page
            sessionTimeoutJS.Append("  function initSession() {\n");
            // The resolved URL is written inside a JavaScript string literal that the generated
            // initSession function assigns to the checker.
            sessionTimeoutJS.Append("AsyncSessionChecker.timeoutUrl = \"" + url + "\";");
            sessionTimeoutJS.Append("\n");
            sessionTimeoutJS.Append(" AsyncSessionChecker.init(AsyncSessionChecker.aspSessionKey, reportStatus); }\n");
            // initSession is hooked to load through whichever event API the browser has:
            // addEventListener on window, then on document, then attachEvent.
            sessionTimeoutJS.Append(" if (window.addEventListener) {\n");
            sessionTimeoutJS.Append(" window.addEventListener(\"load\", initSession, false); }\n");

            sessionTimeoutJS.Append("else if (document.addEventListener) {\n");
            sessionTimeoutJS.Append(" document.addEventListener(\"load\", initSession, false); }\n");

            sessionTimeoutJS.Append(" else if (window.attachEvent) {\n");
            sessionTimeoutJS.Append(" window.attachEvent(\"onload\", initSession); }\n");

            sessionTimeoutJS.Append("</script>\n\n");

            // The library include is registered before the block that calls AsyncSessionChecker,
            // so it is emitted first. The distinct keys keep each script to a single copy per
            // page.
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "SessionScriptFunctionJS",
                "<script src=\"" + Page.ResolveUrl("~/Javascript/TALRIRASession.js") + "\"></script>");

            this.Page.ClientScript.RegisterStartupScript(
                    this.GetType(), "SessionScriptFunction", sessionTimeoutJS.ToString());
        }

        /// <summary>
        /// Render the page.
        /// </summary>
        /// <param name="e">The argument of the event.</param>
        protected override void OnPreRender(System.EventArgs e)
        {
            // The base handler runs first so that control pre-render handlers attached to this
            // master fire before the selections are resolved.
            base.OnPreRender(e);

            this._CWWCSS.Href = Page.ResolveUrl("~/css/cww.css");

            // The query string is only consulted when the content page left the tab unset. GroupID
            // is read here too, since the printer node key later needs it.
            if (this.SelectedTopButton == null || this.SelectedTopButton.Length == 0)
            {
                string Tab = "";

                if (Request.QueryString["GroupID"] != null)
                {
                    _GroupID = int.Parse(Request.QueryString["GroupID"]);
                }

                if (Request.QueryString["Tab"] != null)
                {
                    Tab = Request.QueryString["Tab"];
                }

                // The match is case-sensitive: "Wizards" or "Administration" in the query string
                // falls through to Devices.
                if (Tab.Equals("wizards"))
                {
                    this.SelectedTopButton = "Wizards";
                }
                else if (Tab.Equals("administration"))
                {
                    this.SelectedTopButton = "Admin";
                }
                else
                {
                    // default and anything unrecognized:
                    this.SelectedTopButton = "Devices";
                }
            }

            // "Reports" never comes from the query-string mapping above. It is reached only when a
            // content page sets SelectedTopButton itself.
            switch (this.SelectedTopButton)
            {
                case "Reports":
                    this.m_leftFrameSrc = Page.ResolveUrl("~/AccessControl/Reports/ReportUser/reportsLeftMenuF.aspx");
                    break;
                case "Wizards":
                    this.m_leftFrameSrc = Page.ResolveUrl("~/Wizards/wizardsLeftMenuF.aspx");
                    break;
                case "Admin":
                    this.m_leftFrameSrc = Page.ResolveUrl("~/Administration/adminLeftMenuF.aspx");
                    break;
                default:
                    this.m_leftFrameSrc = Page.ResolveUrl("~/Devices/treeControlF.aspx");
                    break;
            }

            // On Wizards the item may come from the action parameter. On Devices only printer,
            // queue, computer, configsets and configsettasks survive; anything else is cleared so
            // that no tree item is selected.
            if (this.SelectedTopButton == "Wizards")
            {
                // An action is used only when no item was set and its lowercased text does not
                // contain "script".
                if ((Request.QueryString["action"] != null)
                    && (this.SelectedLeftItem.Length == 0)
                    && (!Request.QueryString["action"].ToLower().Contains("script")))
                {
                    // use the action to set the selected left item
                    this.SelectedLeftItem = Request.QueryString["action"];
                }
            }
            else if (this.SelectedTopButton == "Devices")
            {
                // show these selections in the TreeControler
                if (this.SelectedLeftItem != "printer"
                    && this.SelectedLeftItem != "queue"
                    && this.SelectedLeftItem != "computer"
                    && this.SelectedLeftItem != "configsets"
                    && this.SelectedLeftItem != "configsettasks"
                    )
                {
                    // anything else indicates nothing selected
                    this.SelectedLeftItem = "";
                }
            }

            // A node key supplied by the content page is kept. Otherwise one is built from the
            // item and the query string.
            if (this.SelectedLeftNodeData == null || this.SelectedLeftNodeData.Length == 0)
            {
                if (this.SelectedLeftItem == "printer")
                {
                    // For example, GroupID=7 with item "printer" gives "group7".
                    this.SelectedLeftNodeData = "group" + _GroupID;
                }
                else if ((this.SelectedLeftItem == "queue") && (Request.QueryString["ServerID"] != null))
                {
                    // When both ServerID and DirectoryID are present, ServerID wins: ServerID=3
                    // gives "server3".
                    this.SelectedLeftNodeData = "server" + Request.QueryString["ServerID"].ToString();
                }
                else if ((this.SelectedLeftItem == "queue") && (Request.QueryString["DirectoryID"] != null))
                {
                    this.SelectedLeftNodeData = "directory" + Request.QueryString["DirectoryID"].ToString();
                }
            }
        }

        /// <summary>
        /// Page on load.
        /// </summary>
        /// <param name="sender">the event caller.</param>
        /// <param name="e">Argument data of the event.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A new settings object is created on each load to read the CWWPro flag.
            if (new Obrefen.CWW.CWWLib.GlobalSettings().CWWPro)
            {
                this.RegisterSessionScript();
            }

            // Registered on every load, independent of the session script, so collapseload runs on
            // each page that uses this master.
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "AddOnLoad", " <script type=\"text/javascript\" language=\"javascript\">collapseload();</script>");
        }
        #endregion

    }
}
