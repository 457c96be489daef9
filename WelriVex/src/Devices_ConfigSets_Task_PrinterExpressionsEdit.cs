using System;
using System.Data;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;namespace Obrefen.CWW
{


	/// <summary>
	/// Page for adding or editing a printer expression.
	/// </summary>
	public class Devices_ConfigSets_Task_PrinterExpressionsEdit : CWWBasePage
	{

		/// <summary>
		/// This control instance receives the shared session table before the page's own lifecycle
		/// uses it.
		/// </summary>
		protected Devices_ConfigSets_Task_PrinterExpressionsManagementCtrl PrinterExpressionsManagementCtrl1;
		protected MasterPageTitleMainFrame MasterPageTitleMainFrame1;

		protected override void OnInit(EventArgs e)
		{
			base.OnInit (e);
			// This key must match cstrGROUPFILTERTMP_TABLE in the list control. The value is null
			// if the session has lapsed.
			PrinterExpressionsManagementCtrl1.groupFilterTmpTable = (DataTable)Session["groupFilterTmpTable2"];
			// Any EditType other than ADD, including a missing one, gets the edit title.
			if (Request.QueryString["EditType"] == ((int)EditType.ADD).ToString())
			{
				MasterPageTitleMainFrame1.Title = this.getString("SDE_NEW_EXPRESSION");
			}
			else
				MasterPageTitleMainFrame1.Title = this.getString("SDE_EDIT_EXPRESSION");
			
		}
	} // end of PRINTER EXPRESSIONS EDIT PAGE
} // end of Namespace
