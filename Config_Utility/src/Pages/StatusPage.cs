using System;
using System.Windows.Forms;
using Obrefen.GARDETRA.WinFormsControls;
using Config_Utility.Support;
using Config_Utility.DataAccess;

namespace Config_Utility.Pages
{
	/// <summary>
	/// First page: the account the product's services run as, with the dialogs that change that
	/// account or its password.
	/// </summary>
	public class StatusPage : BasePage
	{
		private System.ComponentModel.IContainer components;

		#region Form Fields
		private System.Windows.Forms.GroupBox grp_RunAccount;
		private System.Windows.Forms.Label lbl_UserName;
		private System.Windows.Forms.Label lbl_User;
		private System.Windows.Forms.Label lbl_Domain;
		private System.Windows.Forms.Label lbl_Domain_Name;
		private System.Windows.Forms.Button btn_Change_Account;
		private System.Windows.Forms.Button btn_Change_Password;
		#endregion Form Fields

		/// <summary>
		/// Constructor, handle the Tab name for our display
		/// </summary>
		public StatusPage() : base("SDE_STATUS", false)
		{
			InitializeComponent();
			RefreshData();
		}

		/// <summary>
		/// The account is read from the COM+ application named by ComComponentName.
		/// </summary>
		public override void RefreshData()
		{
			grp_RunAccount.Text = BaseAppContext.GetString("SDE_RUN_AS_ACCOUNT");
			lbl_User.Text = BaseAppContext.GetString("SDE_USER_NAME");
			lbl_Domain.Text = BaseAppContext.GetString("SDE_DOMAIN");
			btn_Change_Account.Text = BaseAppContext.GetString("SDE_CHANGE_RUN_ACCOUNT");
			btn_Change_Password.Text = BaseAppContext.GetString("SDE_CHANGE_PASSWORD");
			CWWAccount account = CWWAccount.getInstance();
			lbl_UserName.Text = account.UserName;
			lbl_Domain_Name.Text = account.Domain;
		}

		public void btn_Change_Account_Click(object sender, EventArgs e)
		{
			Dialogs.ChangeRunAccount dlg = new Dialogs.ChangeRunAccount();
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				RefreshData();
			}
		}

		public void btn_Change_Password_Click(object sender, EventArgs e)
		{
			Dialogs.RunPassword dlg = new Dialogs.RunPassword();
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				RefreshData();
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.grp_RunAccount = new System.Windows.Forms.GroupBox();
			this.lbl_User = new System.Windows.Forms.Label();
			this.lbl_UserName = new System.Windows.Forms.Label();
			this.lbl_Domain = new System.Windows.Forms.Label();
			this.lbl_Domain_Name = new System.Windows.Forms.Label();
			this.btn_Change_Account = new System.Windows.Forms.Button();
			this.btn_Change_Password = new System.Windows.Forms.Button();
			this.grp_RunAccount.SuspendLayout();
			this.SuspendLayout();
			PageLayout.Group(this.grp_RunAccount, "grp_RunAccount", 159);
			PageLayout.Row(this.grp_RunAccount, this.lbl_User, "lbl_User", this.lbl_UserName, "lbl_UserName", 0);
			PageLayout.Row(this.grp_RunAccount, this.lbl_Domain, "lbl_Domain", this.lbl_Domain_Name, "lbl_Domain_Name", 1);
			PageLayout.Button(this.grp_RunAccount, this.btn_Change_Account, "btn_Change_Account", 0, new System.EventHandler(this.btn_Change_Account_Click));
			PageLayout.Button(this.grp_RunAccount, this.btn_Change_Password, "btn_Change_Password", 1, new System.EventHandler(this.btn_Change_Password_Click));
			this.Controls.Add(this.grp_RunAccount);
			this.Name = "StatusPage";
			this.Size = new System.Drawing.Size(360, 369);
			this.grp_RunAccount.ResumeLayout(false);
			this.grp_RunAccount.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion Windows Form Designer generated code
	}
}
