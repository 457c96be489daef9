using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	/**
	 * Confirms and deletes a print queue.
	 */
	public class deleteQueue : CWWBasePage
	{
		protected MasterPageTitleMainFrame MasterPage;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel delQueueLabel;
		protected System.Web.UI.WebControls.CustomValidator deleteError;

		public deleteQueue()
		{
			this.Page.Init += new System.EventHandler(Page_Init);
		}

		/**
		 * Confirmed the queue delete - delete it from the DB
		 **/
		protected void btnConfirm_Click(Object sender, System.EventArgs e)
		{
			Obrefen.CWW.CWWLib.Queue q = new Obrefen.CWW.CWWLib.Queue ( GS );

			// Get the QueueID and the server name (ie HostAddress) for this queue.
			int queueID = Int32.Parse(Request.QueryString["queueID"]);
			string hostAddress = null;
			int serverID = 0;
			
			QueueDB qdb = new QueueDB ( GS.Dsn );
			ComputersDB compDB = new ComputersDB( GS.Dsn );
		
			using( IDataReader rdr = qdb.getQueueAndComputerInfoByQueueID(queueID))
			{
				if(rdr.Read())
				{
					string queueName = rdr.GetString(rdr.GetOrdinal("q_queueName"));
					hostAddress = rdr.GetString(rdr.GetOrdinal("c_Name"));
					serverID = compDB.getComputerIDByName(hostAddress);
				}
			}
			// delete the queue
			int returnVal = q.deleteQueue(queueID);

			// If there were no errors, return to the device display page
			if( returnVal == 0 && serverID != 0 )
			{
				Response.Redirect(returnURL());
			} 
			else 
			{
				// What went bad?
				deleteError.IsValid = false;
				// The error code is mapped to a string key, with SDE_QUEUE_COULD_NOT as the
				// fallback.
				deleteError.ErrorMessage = genErrorText(LangObject.getString( LangID, Common.getStringEnumFromErrorCode(returnVal, "SDE_QUEUE_COULD_NOT")), IconType.Error);
			}
		}

		/**
		 * No, user chose to cancel the queue delete
		 */
		protected void btnCancel_Click(Object sender, System.EventArgs e)
		{
            Response.Redirect(returnURL());
        }

        /**
         * Return the URL for the page
         */
        private string returnURL()
        {
            string returnURL = "~/Devices/DisplayDevice/displaydevice.aspx?printerID=" + Request.QueryString["printerID"];
            string RURL = Request.QueryString["returnURL"];
            // A caller's returnURL is used only when it is a relative URL. Otherwise the URL is
            // built from the device context.
            if (RURL != null && IsLocalUrl(RURL))
            {
                return RURL;
            }

            if (ServerID != null && ServerID.Length != 0)
            {
                returnURL = returnURL + "&serverID=" + ServerID;
            }
            else if (DirectoryID != null && DirectoryID.Length != 0)
            {
                returnURL = returnURL + "&directoryID=" + DirectoryID;
            }
            else if (GroupID != null && GroupID.Length != 0)
            {
                returnURL = returnURL + "&groupID=" + GroupID;
            }
            else
            {
                // When no server, directory or group context is given, the display falls back to
                // group 3.
                returnURL += "&groupID=3";
            }
            return this.Page.ResolveUrl(returnURL);
        }

        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url) || char.IsWhiteSpace(url[0]) || url[0] == '\\')
                return false;
            foreach (char c in url)
            {
                if (char.IsControl(c))
                    return false;
            }
            if (url.Length > 1 && url[0] == '/' && (url[1] == '/' || url[1] == '\\'))
                return false;
            Uri parsed;
            return !Uri.TryCreate(url, UriKind.Absolute, out parsed);
        }

        /**
         * Setup the page title based on which queue we're talking about
         **/
        private void Setup_PageTitle()
        {
            QueueDB qdb = new QueueDB(GS.Dsn);

            string confirmText = LangObject.getString(LangID, "SDE_CONFIRM_DELETE_QUEUE1");
            string hostAddress = "";

            using( IDataReader rdr = qdb.getQueueAndComputerInfoByQueueID(Int32.Parse(Request.QueryString["queueID"])))
            {
                // Only get the first record because for deleting a queue
                // we don't need to see print services, yet.
                if(rdr.Read())
                {
                    MasterPage.Title = LangObject.getString(LangID, "SDE_DELETE_QUEUE") + ": " + rdr.GetString(rdr.GetOrdinal("q_queueName"));

                    hostAddress = rdr.GetString(rdr.GetOrdinal("c_Name"));
                }
            }

            // The localized text holds a %s placeholder for the host name. The placeholder is left
            // empty when the queue is not found.
            confirmText =  confirmText.Replace("%s", hostAddress);
            ((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)delQueueLabel).Text = confirmText;	
        }

        private bool isValid()
        {
            if(Request.QueryString["printerID"] == null || Request.QueryString["queueID"] == null)
            {
                return false;
            }
            return true;
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // When printerID or queueID is missing, the page leaves at once instead of showing
                // a confirmation it cannot fill.
                if (isValid())
                {
                    Setup_PageTitle();
                }
                else
                {
                    Response.Redirect(returnURL());
                }
            }
        }
        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }
        #region

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor
        ///	</summary>
        ///	
        private void InitializeComponent()
        {			
        }

        #endregion

    }
}
