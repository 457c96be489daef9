using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW
{
	public partial class UpgradeAndroidSelectPrinters : CWWBasePage
	{

		private string tabName = "";

		public UpgradeAndroidSelectPrinters()
		{
			this.Page.Init += new System.EventHandler(this.Page_Init);
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
            if (!IsPostBack)
            {
                if (GS.gs_IsAndroidEnabled == false)
                {
                    Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
                }
            }

            // set up the control style
            GroupDB objectGroup = new GroupDB(Dsn);
            tabName = Request.Params["tab"];
            string fileId = Request.Params["fileId"];

            this.MasterPage.Title = LangObject.getString(LangID, "SDE_UPGRADE_ANDROID_TABLETS5").Replace("{0}", objectGroup.getGroupNameByID(int.Parse(Request.Params["groupId"])));
            // Limits the list to printers that report an attached tablet; the text is added to the
            // list's SQL as a condition.
            ScheduleAndroidEnabledPrinterList.AdditionalSql = " printer2.p2_IsAndroidDeviceConnected = 1 ";
            // Passes the file and group ids along so pages opened from the list can come back here
            // with the same selection.
            ScheduleAndroidEnabledPrinterList.ReturnURL = this.Page.ResolveUrl("~/Wizards/UpgradeAndroid/UpgradeAndroidSelectPrinters.aspx?fileId=" + fileId + "&groupId=" + GroupID);
            // keep track of where we are
            if (Request.QueryString["Tab"] != null)
            {
                ScheduleAndroidEnabledPrinterList.ReturnURL += "&Tab=" + Request.QueryString["Tab"];
            }
            ScheduleAndroidEnabledPrinterList.SubPageURLQueryString = "Tab=wizards";
		}

		protected void btnAddDelete_Click(object sender, EventArgs e)
		{
			Response.Redirect("~/Wizards/Upgrade/xupgradeAddDelete.aspx"
                                + "?returnURL=~/Wizards/Upgrade/xupgradeSelectFile.aspx"
                                + "&tab=" + Request.Params["tab"]);
		}

		protected void btnContinue_Click(object sender, EventArgs e)
		{
            // Redirect to UpgradeAndroidAddTask.aspx
            if (ScheduleAndroidEnabledPrinterList.SelectedItems.Length > 0)
            {
                // The selected ids go into session rather than the query string; the add-task page
                // reads them under this key.
                SaveToSession("AndroidPrinterIDList", ScheduleAndroidEnabledPrinterList.SelectedItems);

                Response.Redirect("~/Wizards/UpgradeAndroid/UpgradeAndroidAddTask.aspx?fileId=" + Request.Params["fileId"]
                                                        + "&groupId=" + Request.Params["groupId"]
                                                        + "&tab=" + Request.Params["tab"]);
            }
            else
            {
                noSelection.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_DEVICE_SELECTED"));
                noSelection.IsValid = false;
            }
		}
		protected void btnCancel_Click(object sender, EventArgs e)
		{
            // retrieve the group id and return url to figure out where we need to go back to
            string tab = Request.Params["tab"];
            string returnURL = Request.Params["returnUrl"];
            if (tab == null)
            {
                tab = "wizards";
            }
            if (!IsLocalUrl(returnURL))
            {
                returnURL = "~/Wizards/UpgradeAndroid/UpgradeAndroidStart.aspx";
            }

            if (tab == "devices")
            {
                Response.Redirect(returnURL + "?groupId=" + this.GroupID + "&tab=" + tab);
            }
            else
            {
                Response.Redirect(returnURL + "?tab=" + tab);
            }
		}

		/// <summary>
		/// Same rules as in the add-task page: only app-relative or root-relative local paths, with
		/// "//" and "/\" rejected.
		/// </summary>
		private static bool IsLocalUrl(string url)
		{
			if (string.IsNullOrEmpty(url))
			{
				return false;
			}
			string path = url.StartsWith("~/") ? url.Substring(1) : url;
			return path.StartsWith("/") && !path.StartsWith("//") && !path.StartsWith("/\\");
		}

		protected void Page_Init(object sender, System.EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
            InitializeComponent();
		}
		#region Web Form Designer generated code

		private void InitializeComponent()
		{    
		}

		#endregion
	}
}
