namespace Obrefen.CWW.CustomerView
{
	using System;
	using System.Web.UI.WebControls;

	using Obrefen.CWW.CWWLib;


	public class ManageDevice : CustomerViewCwwBasePage
	{
		protected MasterPage m;
		protected Table noWebServer;

		public ManageDevice()
		{
			this.Page.Init += new System.EventHandler(Page_Init);
		}

		/// <summary>
		/// Empty result when no printerID is given or the printer has no URL.
		/// </summary>
		private string webServer()
		{
			string strWebServer = "";

			if ((Request.QueryString["printerID"] != null)
				&& Request.QueryString["printerID"].ToString().Length != 0)
			{
				int iPrinterID = Convert.ToInt32(Request.QueryString["printerID"].ToString());
				CWWLib.DisplayDevice dd = new CWWLib.DisplayDevice(GS);
				strWebServer = dd.getPrinterURL(iPrinterID);
			}

			return strWebServer;
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// only allow managed printers in cv
			if (!GS.gs_CustomerViewDisplayUnmanaged)
			{
				IsManagedPrinter(Request.QueryString["printerID"]);
			}

			if (!this.Page.IsPostBack)
			{
				this.Page.DataBind();
				string strWebServer = webServer();

				// redirect to printer's web page
				if (strWebServer.Length > 0)
				{
					noWebServer.Visible = false;
					Response.Redirect(strWebServer);
				}
				else
				{
					noWebServer.Visible = true;
				}
			}
		}  // end Page_Load(void) method

		#region Web Form Designer generated code
		protected void Page_Init(System.Object sender, System.EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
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
