/*
 * Renders the title bar for device and queue pages. Page_Load fills the two title literals from
 * the queue record when a queueID is in the query string, and otherwise from the device record
 * through UpdateFromDatabase. Both paths record a printer name, which PageTitle later joins with
 * the localised title set through Title. Database text is passed through SecurityCommon.Escape
 * before it goes into the literals.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using Common = Obrefen.CWW.CWWLib.Common;

namespace Obrefen.CWW
{
	/// <summary>
	///		Summary description for displayDeviceTitle.
	/// </summary>
	public class displayDeviceTitle : CWWBaseControl
	{
        protected Table Table1;
        protected TableCell Tablecell3;
        protected Obrefen.Gardetra.WidgetsServerControls.TransLiteral transliteralTitle;
        protected TableCell Tablecell6;
        protected Literal pageTitle1;
        protected TableCell Tablecell7;
        protected TableCell Tablecell8;
        protected Literal pageTitle2;

        // title and subtitle for dynamic title bar
        private string printerName = "";

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Queue mode: the queue name becomes the main title and the subtitle is cleared.
            if (Request.QueryString["queueID"] != null)
            {
                int queueID = Int32.Parse(Request.QueryString["queueID"]);
                QueueDB qDB = new QueueDB(GS.Dsn);
                using (IDataReader reader = qDB.getByQueueID(queueID))
                {
                    if (reader.Read())
                    {
                        pageTitle1.Text = SecurityCommon.Escape(getDBString(reader, "q_queueName"));
                        // Copies the already escaped title, so printerName also holds the escaped
                        // form.
                        printerName = pageTitle1.Text;
                        pageTitle2.Text = "";
                    }
                }
            }
            else
            {
                UpdateFromDatabase();
            }
        }

        /// <summary>
        /// Public, so a page can refill the title for the current PrinterID; if no device row
        /// matches, the literals keep their previous text.
        /// </summary>
        public void UpdateFromDatabase()
        {
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            using (IDataReader reader = deviceDB.getDeviceByPrinterID(PrinterID))
            {
                if (reader.Read())
                {
                    bool showDeviceIcon = true;
                    // The device icon is left out on pages whose URL contains displayqueues.aspx,
                    // compared in lower case.
                    if (Request.Url.ToString().ToLower().IndexOf("displayqueues.aspx") >= 0)
                        showDeviceIcon = false;
                    pageTitle1.Text = SecurityCommon.Escape(Device.getPrinterDisplayName(reader, showDeviceIcon, LangObject, LangID));
                    if (showDeviceIcon)
                    {
                        // The icon markup is appended after escaping, following a non-breaking
                        // space, so it renders as an image rather than as text.
                        string iconPath = "~/images/" + Common.getDBStringEmpty(reader, "p_icon").Trim() + ".gif";
                        pageTitle1.Text += "&nbsp;<img src=\"" + Page.ResolveUrl(iconPath) + "\" width=\"16\" height\"16\">";
                    }
                    // printerName is built again without the icon, so PageTitle never carries the
                    // image markup.
                    printerName = SecurityCommon.Escape(Device.getPrinterDisplayName(reader, false, LangObject, LangID));
                    pageTitle2.Text = SecurityCommon.Escape(getDBString(reader, "p_model"));
                }
            }
        }

        public string Title
        {
            set
            {
                transliteralTitle.Text = value;
            }
        }

        public string PageTitle
        {
            get
            {
                // Joins the localised title with the name and backslash-escapes single quotes; a
                // title resolving to "Status" and the name Lab's give "Status: Lab\'s".
                return getString(transliteralTitle.Text) + ": " + printerName.Replace("'", "\\'");
            }
        }

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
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
	}
}
