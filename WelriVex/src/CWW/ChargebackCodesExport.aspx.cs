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
	/// Allows the user to select which Chargeback Code to download to a file.
	/// </summary>
	public class Administration_JobTracking_ChargebackCodesExport : CWWBasePage
	{
		#region UI Controls

		protected MasterPageAdmin MasterPage;
		protected CustomValidator validator;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1 ;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead ;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1 ;
		protected RadioButton SelectedCCRadioButton;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel SelectedCCLabel;
		protected RadioButton AllCCRadioButton;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel AllCCLabel;
		protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnDownload;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnCancel;
		#endregion

		#region Page Events

		protected void Page_Load(object sender, EventArgs args)
		{
			// Setup Events
			SelectedCCRadioButton.CheckedChanged += DownloadRadioButton_CheckedChanged;
			AllCCRadioButton.CheckedChanged += DownloadRadioButton_CheckedChanged;

			if (!Page.IsPostBack) {
				// With no selection, the "selected" option is disabled and "all" is preselected,
				// so the link always exports something.
				var showSelectedUsers = SelectedChargebackCodesCount > 0;
				SelectedCCRadioButton.Checked = showSelectedUsers;
				SelectedCCRadioButton.Enabled = showSelectedUsers;
				SelectedCCLabel.Enabled = showSelectedUsers;

				AllCCRadioButton.Checked = !showSelectedUsers;
				SetAllQueryStringVariable(!showSelectedUsers);
			}
		}
		protected void btnCancel_Click(object sender, EventArgs args)
		{
			// The selection is cleared on cancel so a stale list is not exported later.
			Session.Contents.Remove("ChargebackCodes_SelectedItemsSessionKey");
			Response.Redirect(Page.ResolveUrl(MasterPage.ReturnURL));
		}

		#endregion

		#region Private Methods
		// This computed property provides the number of selected chargeback codes from the session
		protected int SelectedChargebackCodesCount
		{
			get
			{
				string strSelectedChargebackCodesIDList = GetFromSession<string>("ChargebackCodes_SelectedItemsSessionKey", false);
				if (string.IsNullOrEmpty(strSelectedChargebackCodesIDList)) {
					return 0;
				}
				// Counts non-empty entries. For example, "a,b," gives 2.
				return strSelectedChargebackCodesIDList.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Length;
			}
		}
		#endregion

		protected void DownloadRadioButton_CheckedChanged(object sender, EventArgs args)
		{
			RadioButton radioButton = sender as RadioButton;
			if (radioButton != null) {
				SetAllQueryStringVariable(radioButton == AllCCRadioButton);
			}
		}
		//Passing all=true/false to Chargeback codes export download page as query string parameter
		protected void SetAllQueryStringVariable(bool allChargebackCodes)
		{
			// For example, this produces "…/ChargebackCodesExportDownload.aspx?all=True". The
			// download page parses this with Boolean.TryParse, which ignores case.
			btnDownload.NavigateUrl = string.Format("{0}?all={1}", Page.ResolveUrl("ChargebackCodesExportDownload.aspx"), allChargebackCodes.ToString());
		}
	}
}
