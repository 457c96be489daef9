namespace Obrefen.CWW.CustomerView
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	using Obrefen.CWW.CWWLib;
	using Obrefen.Gardetra.WidgetsServerControls;


	public class RemoveFromGroup : CustomerViewCwwBasePage
	{
        protected MasterPage m;
        protected BoundBox boxWarning;

		protected StyledButton btnConfirm;
		protected StyledButton btnCancel;

		public RemoveFromGroup()
		{
			this.Page.Init += new System.EventHandler(Page_Init);
		}

        protected void btnCancel_Click(object sender, System.EventArgs e)
		{
			RedirectToDisplayGroupPage(GroupID);
		}

		//Get the devices to delete
		protected string GetPrinterIDs()
		{
			string committedIDs = string.Empty;

			// Throws for a non-numeric group ID before the session is read.
			Convert.ToInt32(this.GroupID);

			//Retrieve possibly modified list, which has not been saved to database yet
            if (ExistsInSession("PrinterIDList"))
            {
                committedIDs = GetFromSession<string>("PrinterIDList", false);
            }

			if (committedIDs == null || committedIDs.Length == 0)
			{
				RedirectToDisplayGroupPage(GroupID);
			}
			return committedIDs;
		}

		protected void btnConfirm_Click(object sender, System.EventArgs e)
		{
			int iGroupID = Convert.ToInt32(this.GroupID);
			string committedIDs = GetPrinterIDs();

			string[] printerIDs = new string[0];
			if (!string.IsNullOrEmpty(committedIDs))
			{
				printerIDs = committedIDs.Split(',');
			}

			//Delete group's devices
			GroupDB db = new GroupDB(GS.Dsn);
			for (int i = 0; i < printerIDs.Length; i++)
			{
				db.deleteGroupDevice(iGroupID, Convert.ToInt32(printerIDs[i]));
			}

			// Group 12 membership also drives full AMR enablement, so removed printers are taken
			// out of it too.
			if (12 == iGroupID)
			{
				// if full amr registration is enabled, 
				// then also remove the printer from full amr enablement
				Metering metering = new Metering(GS);
				bool full = true;
				string user = this.getRemoteUserAddress();
				string userid = this.getRemoteUserID();
				metering.RemovePrnFromAMRGroup(committedIDs, full, user, userid);
			}

			// Cleared after deleting so a repeat post finds no list and redirects.
			Session.Contents.Remove("PrinterIDList");

			ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", "SDE_REMOVE_FROM_GROUP2", getRemoteUserID(), System.DateTime.Now, getRemoteUserAddress());

			RedirectToDisplayGroupPage(GroupID);
		}

		private void Setup_Page()
		{
			m.Title = LangObject.getString(LangID, "SDE_REMOVE_FROM_GROUP") + ": " + Server.HtmlEncode(this.CompleteGroupName);
		}  //end Setup_Page() method

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// only allow managed printers
			this.IsCustomerViewableAndNotSpecialGroup();

			// check whether printers are managed
			this.IsManagedPrinter(GetPrinterIDs(), ',');

			if (!this.Page.IsPostBack)
			{
				Setup_Page();
				this.Page.DataBind();
			}
		} // end Page_Load(void) method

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
