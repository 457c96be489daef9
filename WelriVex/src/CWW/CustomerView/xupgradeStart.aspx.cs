/*
 * Code-behind for the firmware upgrade start page. Each load sets the title, gives the task
 * table's selected rows to the actions control, turns on sorting, hides the preferences button and
 * records the wizards tab in session. OK goes to the device display page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW.CustomerView
{
	public class xupgradeStart : CustomerViewCwwBasePage
	{

		protected MasterPage  MasterPage;
		protected uc_actions_generic upgradeActions;
		protected TableControl taskList;
		protected StyledButton btn_OK;




		public xupgradeStart()
		{
			// Hooks Page_Init to Init from the constructor; Page_Init only calls the empty
			// InitializeComponent.
			Page.Init += new System.EventHandler(Page_Init);
		}


		protected void Page_Load(object sender, System.EventArgs e)
		{
			this.MasterPage.Title = this.getString("SDE_UPGRADE_PRINTERS");
			// The actions control works on the same selection the task table holds.
			upgradeActions.SelectedItems = taskList.SelectedItems;
			taskList.SortOption = true;
			Session["tab"] = SecurityCommon.SaveToSessionContainer("wizards");

			taskList.PreferencesButtonVisible = false;
		}


		protected void Page_Init(object sender, System.EventArgs e)
		{
			InitializeComponent();
		}

		protected void btnOK_Click(object sender, EventArgs e)
		{
			Response.Redirect("~/Devices/CustomerView/DisplayDevice.aspx");
		}

		#region Web Form Designer generated code
		private void InitializeComponent()
		{
		}
		#endregion
	}
}
