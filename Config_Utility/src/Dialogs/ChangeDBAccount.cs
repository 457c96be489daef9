using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using Obrefen.GARDETRA.WinFormsControls;

namespace Config_Utility.Dialogs
{
	/// <summary>
	/// Summary description for ChangeDBAccount.
	/// </summary>
	public partial class ChangeDBAccount : Config_Utility.Dialogs.BaseDialog
	{
		#region Constructor

		public ChangeDBAccount()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Captions come from localized resources at run time and replace the placeholder text
			// set by the designer.
			grp_title.Text = AppContext.GetString("SDE_CHANGE_DATABASE_USER");
			rbtn_Existing_Account.Text = AppContext.GetString("SDE_USE_EXISTING_ACCOUNT");
			lbl_Existing_Expl.Text = AppContext.GetString("SDE_EXISTING_ACCOUNT_WILL");
			rbtn_New_Account.Text = AppContext.GetString("SDE_CREATE_NEW_ACCOUNT");
			lbl_New_Acount_Expl.Text = AppContext.GetString("SDE_NEW_ACCOUNT_WILL");
	
		}
		#endregion Constructor
		/// <summary>
		/// Opens the follow-up dialog for the selected option and closes this one with OK only when
		/// that dialog returns OK. If neither option is checked, it closes without setting a
		/// result.
		/// </summary>
		public override void onOK(object sender, System.EventArgs e)
		{
			if (rbtn_Existing_Account.Checked == true)
			{
				ExistingDBUser dlg = new ExistingDBUser();
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					// The result is set before Close so the caller reads OK from ShowDialog.
					DialogResult = DialogResult.OK;
					Close();
				}
			}
			else if (rbtn_New_Account.Checked == true)
			{
				CreateDBAccount dlg = new CreateDBAccount();
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					DialogResult = DialogResult.OK;
					Close();
				}
			}
			else
				Close();
		}
	}
}
