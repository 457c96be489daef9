using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Obrefen.GARDETRA.WinFormsControls;
using Config_Utility;
using Config_Utility.Validation;
using Config_Utility.DataAccess;

namespace Config_Utility.Dialogs
{
	/// <summary>
	/// Summary description for CreateDBAccount.
	/// </summary>
	public partial class CreateDBAccount : BaseDialog
	{
		#region Private Members
		private Validator m_validator;
		private SQLAccount account;
		#endregion
		#region Constructor
		public CreateDBAccount()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_validator = new Validator();
			account = SQLAccount.getInstance();

			grp_title.Text = AppContext.GetString("SDE_CREATE_NEW_DATABASE1");
			grp_Auth_Account.Text = AppContext.GetString("SDE_AUTHORIZED_ADIMINISTRATOR_ACCOUNT");
			lbl_SQL_Auth.Text = AppContext.GetString("SDE_SERVER_MUST_HAVE");
			lbl_Server.Text = AppContext.GetString("SDE_SERVER");
			lbl_Server_Location.Text = account.Server;
			lbl_UserName.Text = AppContext.GetString("SDE_USER_NAME");
			lbl_Password.Text = AppContext.GetString("SDE_PASSWORD");
			grp_NewDB_User.Text = AppContext.GetString("SDE_NEW_DATABASE_USER");
			lbl_privilege.Text = AppContext.GetString("SDE_ACCOUNT_WILL_HAVE");			
			lbl_DB_UserName.Text = AppContext.GetString("SDE_USER_NAME");
			lbl_DB_Password.Text = AppContext.GetString("SDE_PASSWORD");
			lbl_Confirm_Password.Text = AppContext.GetString("SDE_CONFIRM_PASSWORD");
			// This overrides the button positions set by the designer.
			btn_Cancel.Location = new System.Drawing.Point(404, 236);
			btn_OK.Location = new System.Drawing.Point(323, 236);
		}
		#endregion Constructor

		public override void onOK(object sender, System.EventArgs e)
		{
			// Controls are added to the validator on every OK press and nothing here removes them,
			// so repeated attempts add the same controls again.
			m_validator.add(txt_UserName, txt_Password);
			m_validator.add(txt_DB_UserName, txt_DB_Password, txt_DB_Confirm_Password);

			try
			{
				m_validator.validate();

				// Only the confirm password is passed as the new password. Validation is expected
				// to reject a mismatch before this call, and the result is OK only when
				// createAccount returns true.
				if (account.createAccount(txt_UserName.Text, txt_Password.Text,
										  txt_DB_UserName.Text, txt_DB_Confirm_Password.Text, rbtn_SqlAuth.Checked, cb_Azure.Checked))
				{
					DialogResult = DialogResult.OK;
				}
			}
			catch(Exception ex)
			{
				AppContext.error(ex);
				// The user names are kept while all three password boxes are cleared, so a retry
				// starts with fresh passwords.
				txt_UserName.Text = txt_UserName.Text;
				txt_Password.Text="";
				txt_DB_UserName.Text = txt_DB_UserName.Text;
				txt_DB_Password.Text = "";
				txt_DB_Confirm_Password.Text = "";
				txt_UserName.Focus();
			}
		}

	}//class CreateDBAccount
}
