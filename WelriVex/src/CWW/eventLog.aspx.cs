namespace Obrefen.CWW
{
	#region
	
	using System;
	using Obrefen.CWW.CWWLib;
	
	#endregion
	
	public partial class clearActionLog : CWWBasePage
	{
		
		public clearActionLog()
		{
			this.Page.Init += Page_Init;
		}
		
		#region "Control eventhandlers"
		
		protected void btnCancel_Click(object sender, EventArgs e)
		{
			// Cancel clears nothing.
			Response.Redirect("eventLog.aspx");
		}

		protected void btnConfirm_Click(object sender, EventArgs e)
		{
			
			ActionLogDB db = new ActionLogDB(GS.Dsn);
			// All action-log rows are deleted before the record below is written, so the log is
			// never left empty after a clear.
			db.deleteAllLogs(Dsn);
			
			// Records who cleared the log, and from which address, as the first entry of the new
			// log.
			ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_ACTION_LOG", "SDE_CLEARED_ACTION_LOG", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());

			Response.Redirect("eventLog.aspx");
		}
		#endregion
		
		#region "Page init, load,..."
		private void Setup_Page()
		{
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// This page is only available when CWWPro is set; otherwise the user goes home.
			if (CWWPro == false)
			{
				Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
			}

			if (!Page.IsPostBack)
			{
				Setup_Page();
				Page.DataBind();

			}
		}

		protected void Page_Init(object sender, EventArgs e)
		{
			InitializeComponent();
		}

		/// <summary>
		/// InitializeComponent runs here and again in Page_Init; it is empty, so the double call
		/// has no effect.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
		}

		#endregion
	}
}
