using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	/// <summary>
	/// Allows the user to confirm deletion of multiple Codes and selected Codes.
	/// </summary>
	public class Administration_JobTracking_ChargebackCodesConfirmDelete : CWWBasePage
	{
		#region UI Controls

		protected MasterPageAdmin MasterPage;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1 ;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead ;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1 ;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden selectedListCSV;

		#endregion

		#region Page Events
		protected void Page_Load(object sender, EventArgs e)
		{
			// If this is delete all, let the user know in the text
			if ( GetFromSession<string>("field1", false)  == "value1" ) {
				MasterPage.Title = "SDE_DELETE_ALL_CHARGEBACK1";
				boxHead.Text = "SDE_DELETE_ALL_CHARGEBACK1";
				StyledLabel1.Text = "SDE_CONFIRM_DELETE_ALL14";
			}

			// Get selected items from the session
			if (!Page.IsPostBack) {
				// The list is copied into a hidden field and then removed from the session. The
				// postback that confirms the delete reads the hidden field, and a later visit does
				// not reuse a stale list.
				selectedListCSV.Value = GetFromSession<string>("ChargebackCodes_SelectedItemsSessionKey", false);

				// Remove the item from the session since we have copied it
				Session.Contents.Remove("ChargebackCodes_SelectedItemsSessionKey");

				if (MasterPage?.SaveButton != null) {
					MasterPage.SaveButton.Text = getString("SDE_CONFIRM");
				}
			}

			// Subscribed on every load so the confirm postback reaches the handler.
			MasterPage.SaveClick += MasterPage_SaveClick;
		}
		private void MasterPage_SaveClick(object sender, EventArgs e)
		{
			if ( GetFromSession<string>("field1", false)   == "value1") {
				// The marker is cleared before deleting, so a repeated confirm does not run
				// delete-all again.
				SaveToSession("field1", string.Empty);

				CustomerChargebackCodeManager.getInstance().Deleteall();

                    
				// Update Action Log - Start
				ActionLog.addActionLog(this.GS, "SDE_ADMINISTRATION", "SDE_DEVICE_BASED_ACCOUNTING", 
					"SDE_DELETE_ALL_CHARGEBACK",
					getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
				// Update Action Log - End

				Response.Redirect(Page.ResolveUrl(MasterPage.ReturnURL));
				return;
			}
			else {
				// delete the selected items
				foreach (string strChargebackCodeID in selectedListCSV.Value.Split(",".ToCharArray(),StringSplitOptions.RemoveEmptyEntries)) 
				{
					try {
						// Get the chargeBackCode here
						Guid customerChargebackCodeID = new Guid(strChargebackCodeID);

						// Codes still assigned to customers are left in place, as the method name
						// states. A bad ID only skips that one entry.
						CustomerChargebackCodeManager.getInstance().DeleteUnAssignedToCustomers(customerChargebackCodeID);
					}
					catch (Exception) {
						// couldn't convert string to guid -- bad id
						ErrorLog.getInstance().logError("Administration_JobTracking_ChargebackCodesConfirmDelete: Invalid CustomerChargebackCodeID found during delete. Could not be converted to Guid.");
					}
				}
		
				// Update Action Log - Start
				ActionLog.addActionLog(this.GS, "SDE_ADMINISTRATION", "SDE_DEVICE_BASED_ACCOUNTING", 
					"SDE_DELETE_CHARGEBACK_CODES",
					getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
				// Update Action Log - End
			}
		
			Response.Redirect(Page.ResolveUrl(MasterPage.ReturnURL));
		}

		#endregion
	}
}
