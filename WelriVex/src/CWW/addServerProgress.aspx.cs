using System;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// Discovery page announcing that async discovery is underway
	/// </summary>
	public class addServerProgress : CWWBasePage
	{
		protected MasterPageDevices MasterPage;
		protected AsyncProgress asyncProgress;

		// Instance variables
		private int m_taskID;



		public addServerProgress()
		{
			Page.Init += new EventHandler( Page_Init );
		}

		private void Setup_Page()
		{
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			// taskID is required here. A missing or non-numeric value throws.
			m_taskID = int.Parse( Request.QueryString["taskID"] );
			if( !Page.IsPostBack )
				Setup_Page();

			AsyncTaskInfo taskInfo = GS.asyncWorkerObject.GetTaskInfo( m_taskID );
			if (taskInfo.TaskComplete)
			{	// This thread is all done return back indicating error or not
				StringBuilder returnURL = new StringBuilder( Page.ResolveUrl("~/Devices/Queues/addServer.aspx?reloadLeft=true&serverID=0") );

				string error = taskInfo.TaskResults.ToString();
				if (error.Length > 0)
				{
					returnURL.AppendFormat("&err={0}", error);
				}
				else
				{
					returnURL.Append("&succeed=1");
				}

                string domainName = Request.QueryString["D"];
                if (domainName != null && domainName.Length > 0)
                {
                    returnURL.AppendFormat("&D={0}", domainName);
                }
				string platform = Request.QueryString["C"];
				if (platform != null && platform.Length > 0)
				{
					returnURL.AppendFormat("&C={0}", platform);
				}
				// The action is logged whenever the task completes, including when it reports an
				// error.
				ActionLog.addActionLog( GS, "SDE_DEVICES", "SDE_QUEUES", "SDE_SERVERS_ADDED", getRemoteUserID(), DateTime.Now, getRemoteUserAddress() );
				Response.Redirect( returnURL.ToString() );
			}
			else
			{	// Pulse the task info
				taskInfo.PercentComplete += 5;
			}
			this.Page.PreRender += new System.EventHandler(Page_PreRender);
			
			// Bound on every poll so the progress control refreshes its values.
			this.Page.DataBind();
		}

		protected void Page_Init(object sender, EventArgs e)
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{

		}

		protected void Page_PreRender(object sender, System.EventArgs e)
		{
			// Pass the table tags down
			this.MasterPage.MetaContent = asyncProgress.MetaContent;
		}
	}
}
