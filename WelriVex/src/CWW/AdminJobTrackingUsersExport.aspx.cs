using System;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// Lets the admin choose between exporting the selected users or all users, and points the
	/// download button at the export page with the matching all flag.
	/// </summary>
	public class AdminJobTrackingUsersExport : CWWBasePage
	{        
		#region Controls

		protected MasterPageAdmin MasterPage;
		protected System.Web.UI.WebControls.CustomValidator validator;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;

		protected System.Web.UI.WebControls.RadioButton SelectedUsersRadioButton;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel SelectedUsersLabel;
		protected System.Web.UI.WebControls.RadioButton AllUsersRadioButton;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel AllUsersLabel;
		protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnDownload;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnCancel;

		#endregion
    
		#region Event Handlers

		protected void Page_Load(object sender, System.EventArgs args)
		{
			SelectedUsersRadioButton.CheckedChanged += new EventHandler(DownloadRadioButton_CheckedChanged);
			AllUsersRadioButton.CheckedChanged += new EventHandler(DownloadRadioButton_CheckedChanged);

			if (!Page.IsPostBack)
			{
				// With no selection the selected option is disabled and All is forced, so the
				// download URL never asks for an empty selection.
				if (0 == SelectedUsersCount)
				{
                    SelectedUsersRadioButton.Enabled = false;
					SelectedUsersLabel.Enabled = false;

                    AllUsersRadioButton.Checked = true;
					SetAllQueryStringVariable(true);
				}
				else
				{
					SelectedUsersRadioButton.Enabled = true;
					SelectedUsersLabel.Enabled = true;

					SelectedUsersRadioButton.Checked = true;
					SetAllQueryStringVariable(false);
				}
			}

			// Set on every request so the label count follows the current session list, e.g.
			// "a,b,,c" shows 3.
			SelectedUsersLabel.TextFormatArgs = "SDE_SELECTED_CUSTOMERS," + SelectedUsersCount.ToString();
		}

		protected void btnCancel_Click(object sender, System.EventArgs args)
		{
            // Clearing the list on cancel keeps a stale selection from reappearing on the next
            // export or delete.
            Session.Contents.Remove("SelectedUserIDList");
			Server.Transfer(MasterPage.ReturnURL);
		}
		
		#endregion

		#region Protected Methods

        /// <summary>
        /// Gets the number of selected users in the list
        /// </summary>
		protected int SelectedUsersCount
        {
			get
			{
                string selectedUserListCSV = string.Empty;
                if (Session["SelectedUserIDList"] != null)
                {
                    selectedUserListCSV = SecurityCommon.GetFromSessionContainer<string>(Session["SelectedUserIDList"]);
                }

				if (string.IsNullOrEmpty(selectedUserListCSV))
				{
					return 0;
				}

				return selectedUserListCSV.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Length;
			}
		}

		protected void DownloadRadioButton_CheckedChanged(object sender, System.EventArgs args)
		{
			RadioButton radioButton = sender as RadioButton;
			if (null != radioButton)
			{
				// Only the All button yields true; any other RadioButton sender means selected
				// users.
				SetAllQueryStringVariable(radioButton == AllUsersRadioButton);
			}
		}
		
		protected void SetAllQueryStringVariable(bool allUsers)
		{
			btnDownload.NavigateUrl = String.Format("{0}?all={1}", Page.ResolveUrl("usersExportDownload.aspx"), allUsers.ToString());
		}
		
		#endregion
	}
}
