using System;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	/// <summary>
	/// List page for chargeback codes. Actions either redirect to other pages or hand the selected
	/// IDs to them through the session.
	/// </summary>
	public class ChargebackCodes : CWWBasePage
	{
       
		#region UI Controls

		protected MasterPageAdmin MasterPage;
		protected System.Web.UI.WebControls.Table actionsTable;
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox usersActionBox;
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Head ActionBox_Head1 ;
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body ActionBox_Body1 ;
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body_Column ActionBox_Body_Column1 ;
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actNewCC ;
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actDeleteCC ;
		protected CustomValidator actDeleteCCValidator;
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actDeleteAll ;
		protected CustomValidator actDeleteallCCValidator;
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body_Column ActionBox_Body_Column2 ;
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actImportCC ;
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action actExportCC ;
		protected CustomValidator actExportCCValidator;
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Foot ActionBox1_Foot ;
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Foot_Note ActionBox1_FootNote1 ;
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Foot_Note ActionBox_Foot_Note1 ;
		protected Label selectedPrinterList;

		// Code Editors
		protected Obrefen.CWW.TableControl chargebackCodesTable;

		protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton backButton;
		protected System.Web.UI.HtmlControls.HtmlInputHidden saveValue;
		#endregion

		#region Page Events
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!Page.IsPostBack) {
				SetupPage();
			}

			//This variable is used to find if the selected rows is set for datagrid (QA bug. keep user selection)
			if (GetFromSession<String>("UserGridMode", false) == null) {
				// Seeds the grid client ID used by the shared selection logic, but only if no grid
				// mode is stored yet.
				SaveToSession("UserGridMode", "MasterPage_m_mFr_chargebackCodesTable_dataGridChargebackCodes");
			}
		}
		private void SetupPage()
		{
			bool gs_SynchCustomersAndChargebackCodesWithXSM = GS.gs_SynchCustomersAndChargebackCodesWithXSM;  
			// Connected Mode only Setup
			actionsTable.Visible = !gs_SynchCustomersAndChargebackCodesWithXSM;
			actDeleteAll.Visible = !gs_SynchCustomersAndChargebackCodesWithXSM;	
			chargebackCodesTable.EditOption = !gs_SynchCustomersAndChargebackCodesWithXSM;
			chargebackCodesTable.CheckBoxOption = !gs_SynchCustomersAndChargebackCodesWithXSM;	
			chargebackCodesTable.DetailsOption = gs_SynchCustomersAndChargebackCodesWithXSM;
		}
		#endregion

		#region Action Events
		protected void OnNewClick(object sender, EventArgs e)
		{
			string url = Page.ResolveUrl("~/Administration/JobTracking/ChargebackCodeAddEdit.aspx");
			Response.Redirect(url);
		}
		protected void DeleteallClick(object sender, EventArgs e)
		{
			if (CustomerChargebackCodeManager.getInstance().ExistsAny()) {
				// A "value1" marker tells the confirm page to delete everything. DeleteClick
				// stores "value2" for a delete of the selection.
				SaveToSession("field1", "value1");
				string url = Page.ResolveUrl("~/Administration/JobTracking/ChargebackCodesConfirmDelete.aspx");
				Response.Redirect(url);
			}
			else {
				actDeleteallCCValidator.ErrorMessage = genErrorText(getString("SDE_NO_CHARGEBACK_CODES5"), IconType.Error);
				actDeleteallCCValidator.IsValid = false;
			}
		}
		protected void DeleteClick(object sender, EventArgs e)
		{
			SaveToSession("field1", "value2");

			bool isSelectAllOnAllPagesChecked = false;
			// When "select all on all pages" is checked, the ID list comes from the session
			// instead of the current grid page. Only the current page's selection is visible to
			// SelectedItems.
			if (GetFromSession<String>("IsSelectAllOnAllPagesChecked", false) != null && GetFromSession<String>("IsSelectAllOnAllPagesChecked", false) == "true")
			{
				isSelectAllOnAllPagesChecked = true;
			}
			// Are any chargeback codes selected?
			if (!isSelectAllOnAllPagesChecked)
			{
				if (!CheckForSelectedItems()) {
					actDeleteCCValidator.ErrorMessage = genErrorText(getString("SDE_NO_CHARGEBACK_CODES1"), IconType.Error);
					actDeleteCCValidator.IsValid = false;
					return;
				}

				// Store the selected chargeback code list then go to Confirm Delete
				StoreSelectedCCList();
			}
			else
			{
				//QAbug fix
				if (GetFromSession<String>("DataGridIdColumnList", false) != null)
				{
					String strSelectedItems = GetFromSession<String>("DataGridIdColumnList", false);

					// if no codes selected, return an error
					if (strSelectedItems.Length == 0)
					{
						actDeleteCCValidator.ErrorMessage = genErrorText(getString("SDE_NO_CHARGEBACK_CODES1"), IconType.Error);
						actDeleteCCValidator.IsValid = false;
						return;
					}

					SaveToSession("ChargebackCodes_SelectedItemsSessionKey", strSelectedItems);
				}

			}
			

			string url = Page.ResolveUrl("~/Administration/JobTracking/ChargebackCodesConfirmDelete.aspx");
			Response.Redirect(url);
		}

		protected void ImportClick(object sender, EventArgs e)
		{
			StoreSelectedCCList();

			string url = Page.ResolveUrl("~/Administration/JobTracking/ChargebackCodesImport.aspx");
			Response.Redirect(url);
		}
		protected void ExportClick(object sender, EventArgs e)
		{
			StoreSelectedCCList();

			string url = Page.ResolveUrl("~/Administration/JobTracking/ChargebackCodesExport.aspx");
			Response.Redirect(url);
		}
		protected void BackButtonClick(object sender, EventArgs e)
		{
			string strPageIndex = Request.QueryString["page"];
			//QAbug fix
			string url = Page.ResolveUrl("~/Administration/toolAdmin.aspx?fromDetail=true&page=" + strPageIndex);
			Response.Redirect(url);
		}

		#endregion

		#region Private Methods
		// These two methods are used to track selected items
		protected void StoreSelectedCCList()
		{
			// Comma-separated list of IDs. The import, export and confirm-delete pages all read
			// this key.
			SaveToSession("ChargebackCodes_SelectedItemsSessionKey", chargebackCodesTable.SelectedItems);
		}
		protected bool CheckForSelectedItems()
		{ 
			return ((chargebackCodesTable.SelectedItems.Trim().Length)!=0);
		}
		#endregion
    }
}
