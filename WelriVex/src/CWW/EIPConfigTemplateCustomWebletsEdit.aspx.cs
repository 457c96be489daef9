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
	/// Title setter for the workplace-app config template editor; the mode comes from the query
	/// string.
	/// </summary>
	public class Devices_ConfigSets_Asset_EIPConfigTemplateCustomWebletsEdit : Obrefen.CWW.CWWBasePage
	{
		protected MasterPageDevices MasterPage1;
		protected System.Web.UI.ScriptManager scrmgr;
		protected System.Web.UI.WebControls.Table EditDocManTable;
		protected Devices_ConfigSets_Asset_EipWebletConfigTemplateCtrl EipWebletConfigTemplateCtrl;

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			MasterPage1.ValidationSummaryVisible = false;

			// An absent mode leaves the default title. A present but non-numeric value makes
			// int.Parse throw, and any other number leaves the title unchanged.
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
