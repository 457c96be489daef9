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
	/// Title setter for the workplace-app editor, driven by EIPWebletEditMode rather than the
	/// uploaded-app parameter.
	/// </summary>
	public class Devices_ConfigSets_Asset_EIPWebletsEdit : Obrefen.CWW.CWWBasePage
	{
		protected MasterPageDevices MasterPage1;
		protected System.Web.UI.ScriptManager scrmgr;
		protected System.Web.UI.WebControls.Table EditDocManTable;
		protected Devices_ConfigSets_Asset_EipWebletsCtrl EipWebletsCtrl1;

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			MasterPage1.ValidationSummaryVisible = false;

			if ((Request.QueryString["EIPWebletEditMode"]) != null)
			{
				// A mode that is not an integer throws from int.Parse; an unknown number falls
				// through to the default case and leaves the title as it was.
				int nMode = int.Parse(Request.QueryString["EIPWebletEditMode"].ToString());	

				switch (nMode)
				{
					case 1: //delete
					{
						MasterPage1.Title = ("SDE_DELETE_WORKPLACE_APPS");				
						break;
					}
					case 2: // edit
					{
						// Edit mode fills %NAME% from the control, so EipWebletsCtrl1 must already
						// have its name available during OnInit.
						string strString = getString("SDE_NEWEDIT_EIP_WEBLETS");
						MasterPage1.Title = strString.Replace("%NAME%", EipWebletsCtrl1.EIPWebletsName);
						break;
					}
					case 3: // new
					{
						// New mode assigns the raw key, so any %NAME% placeholder in the title is
						// not substituted.
						MasterPage1.Title = ("SDE_NEWEDIT_EIP_WEBLETS");					
						break;
					}
					default:
					{
						break;
					}
				}
			}
		}
	}
}
