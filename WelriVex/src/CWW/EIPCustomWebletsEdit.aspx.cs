using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;


namespace Obrefen.CWW
{
	/// <summary>
	/// Title setter for the uploaded workplace-app editor; it uses the same mode parameter and
	/// values as the config template page.
	/// </summary>
	public class Devices_ConfigSets_Asset_EIPCustomWebletsEdit : Obrefen.CWW.CWWBasePage
	{
		protected MasterPageDevices MasterPage1;
		protected System.Web.UI.ScriptManager scrmgr;
		protected System.Web.UI.WebControls.Table EditDocManTable;
		protected Devices_ConfigSets_Asset_EipWebletUploadCtrl EipWebletUploadCtrl;

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			MasterPage1.ValidationSummaryVisible = false;

			// With no mode the title is left alone. A non-integer value throws from int.Parse, and
			// numbers other than 1 or 2 change nothing.
			if ((Request.QueryString["EIPUploadedWebletEditMode"]) != null)
			{
				int nMode = int.Parse(Request.QueryString["EIPUploadedWebletEditMode"].ToString());	

				if (nMode == 1) //delete
				{
					MasterPage1.Title = ("SDE_DELETE_WORKPLACE_APPS");				
				}
				else if (nMode == 2) // upload
				{
					MasterPage1.Title = ("SDE_UPLOAD_WORKPLACE_APPS");				
				}
			}
		}
	}
}
