/*
 * Lets a user turn job tracking on or off for one or more print queues. The queue IDs come from
 * the session list QueueIDList. The current setting is read from and written back to the session
 * key queueAccounting, so the radio buttons show the last choice. Saving updates each queue in the
 * database, logs one action per queue, and returns to the caller's returnURL, which is followed
 * only when it is a local path.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	public class editAccounting : CWWBasePage
	{
		protected MasterPageTitleMainFrame MasterPage;
		protected Spacer Spacer1;
		protected BoundBox boxProgress;
		protected BoundBox_Head boxHeadProgress;
		protected BoundBox_Body Boundbox_body1;
		protected System.Web.UI.WebControls.Table Table1;
		protected System.Web.UI.WebControls.Image Image1;
		protected ProgressIndicator progressIndicator;
		protected BoundBox boxRadio;
		protected System.Web.UI.WebControls.Table Table2;
		protected System.Web.UI.WebControls.RadioButton enable_accounting_radio;
		protected System.Web.UI.WebControls.RadioButton disable_accounting_radio;
		protected Spacer Spacer2;
		protected ButtonContainer buttonContainer;
		protected StyledButton btnSave;
		protected System.Web.UI.WebControls.CustomValidator deleteError;
		protected StyledButton Styledbutton2;

		private string strQueueIDs;
		private string agentServerName;

		protected int curPercent;

		private Obrefen.CWW.CWWLib.PrintAgentProperties.InstallType agentInstalled = PrintAgentProperties.InstallType.NONE;

		public editAccounting()
		{
			this.Page.Init += new System.EventHandler(Page_Init);
		}

		/// <summary>
		/// Every entry of the list must parse as an integer, since int.Parse throws otherwise; e.g.
		/// "4,9" updates queues 4 and 9 and writes two log entries.
		/// </summary>
		protected void btnSave_Click(object sender, System.EventArgs e)
		{
			string[] multipleQueueIDs = strQueueIDs.Split(',');

			this.Session["queueAccounting"] = this.enable_accounting_radio.Checked;

			// Resets the session progress keys so no earlier task's state remains.
			this.Session["asyncTaskInfo"] = null;
			this.Session["percentComplete"] = null;
			this.Session["error"] = null;

			QueueDB qDB = new QueueDB(this.GS.Dsn);

			// See if this editing action happened from the queue page (showStatus = true)
			string showStatus = Request.QueryString.Get("showStatus");

			for (int i = 0; i < multipleQueueIDs.Length; i++)
			{
				qDB.updateAccountingByQueueID(int.Parse(multipleQueueIDs[i]), this.enable_accounting_radio.Checked);

				ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_QUEUES",
					   "SDE_JOB_TRACKING_SETTINGS", this.getRemoteUserID(), DateTime.Now, this.getRemoteUserAddress());
			}
			returnCaller();
		}

		protected void btnCancel_Click(object sender, System.EventArgs e)
		{
			returnCaller();

		}

		private void returnCaller()
		{
			// When returnURL is missing or not local, nothing happens and the current page simply
			// renders again.
			string returnUrl = Request.QueryString["returnURL"];
			if (IsLocalUrl(returnUrl))
			{
				Response.Redirect(returnUrl);
			}
		}

		/// <summary>
		/// Accepts only relative paths. "~/" is turned into "/". Control characters,
		/// protocol-relative "//" and backslash forms are refused, and so is anything that parses
		/// as an absolute URI. E.g. "~/displayServer.aspx" becomes "/displayServer.aspx" and
		/// passes.
		/// </summary>
		private static bool IsLocalUrl(string url)
		{
			if (string.IsNullOrEmpty(url) || url.Any(char.IsControl))
				return false;
			string path = url.StartsWith("~/") ? url.Substring(1) : url;
			if (path.StartsWith("//") || path.StartsWith("/\\") || path.StartsWith("\\"))
				return false;
			Uri absolute;
			return !Uri.TryCreate(path, UriKind.Absolute, out absolute);
		}

		private void Setup_PageTitle()
		{
			boxProgress.Visible = false;

			// action=multiple titles the page with the server name, otherwise with the single
			// queue's name.
			if (Request.QueryString["action"].ToString().Equals("multiple"))
			{
				this.MasterPage.Title = LangObject.getString(this.LangID, "SDE_MODIFY_JOB_TRACKING") + ": " +
					 this.ServerName;
			}
			else
			{
				this.MasterPage.Title = LangObject.getString(this.LangID, "SDE_MODIFY_JOB_TRACKING") + ": " +
					 Request.QueryString["queueName"];
			}
			// Expects queueAccounting in the session to hold a bool; the cast throws if it is
			// missing.
			if ((bool)this.Session["queueAccounting"])
			{
				enable_accounting_radio.Checked = true;
			}
			else
			{
				disable_accounting_radio.Checked = true;
			}
		}



		private bool isValid()
		{
			// Either serverID or queueID in the query string is enough.
			if (Request.QueryString["serverID"] == null && Request.QueryString["queueID"] == null)
			{
				return false;
			}
			return true;
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			strQueueIDs = SecurityCommon.GetFromSessionContainer<string>(this.Session["QueueIDList"]);
			agentServerName = Request.QueryString["serverName"];

			// Get agent configuration
			PrintAgentProperties pap = (new Computers(this.GS)).getComputerAgentProperties(int.Parse(ServerID));
			if (null != pap)
			{
				this.agentInstalled = pap.AgentInstalled;
			}

			// Invalid requests are sent back to the caller before the title and radios are set up.
			if (!Page.IsPostBack)
			{
				if (isValid())
				{
					Setup_PageTitle();
				}
				else
				{
					returnCaller();
				}
			}
			Page.DataBind();
		}

		#region Web Form Designer generated code
		protected void Page_Init(object sender, EventArgs e)
		{
			InitializeComponent();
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
