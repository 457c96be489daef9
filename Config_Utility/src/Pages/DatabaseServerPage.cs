using System;
using System.Windows.Forms;
using Obrefen.GARDETRA.WinFormsControls;
using Config_Utility.Support;
using Config_Utility.DataAccess;

namespace Config_Utility.Pages
{
	/// <summary>
	/// The SQL Server the device database lives on, as parsed from the stored DSN by the shared
	/// SQLAccount, with the dialogs that change the server, the database account or its password.
	/// </summary>
	public class DatabaseServerPage : BasePage
	{
		private System.ComponentModel.IContainer components;

		#region Form Fields
		private System.Windows.Forms.GroupBox grp_DatabaseServer;
		private System.Windows.Forms.Label lbl_Server;
		private System.Windows.Forms.Label lbl_Server_Name;
		private System.Windows.Forms.Label lbl_Port;
		private System.Windows.Forms.Label lbl_Port_Number;
		private System.Windows.Forms.Label lbl_Type;
		private System.Windows.Forms.Label lbl_Server_Type;
		private System.Windows.Forms.Label lbl_Database;
		private System.Windows.Forms.Label lbl_Database_Name;
		private System.Windows.Forms.Label lbl_User;
		private System.Windows.Forms.Label lbl_UserName;
		private System.Windows.Forms.Button btn_Change_Server;
		private System.Windows.Forms.Button btn_Change_Account;
		private System.Windows.Forms.Button btn_Change_Password;
		#endregion Form Fields

		private SQLAccount account = SQLAccount.getInstance();

		/// <summary>
		/// Constructor, handle the Tab name for our display
		/// </summary>
		public DatabaseServerPage() : base("SDE_DATABASE_SERVER", false)
		{
			InitializeComponent();
			RefreshData();
		}

		public override void RefreshData()
		{
			grp_DatabaseServer.Text = BaseAppContext.GetString("SDE_DATABASE_SERVER");
			lbl_Server.Text = BaseAppContext.GetString("SDE_SERVER_NAME");
			lbl_Port.Text = BaseAppContext.GetString("SDE_SERVER_PORT");
			lbl_Type.Text = BaseAppContext.GetString("SDE_SERVER_TYPE");
			lbl_Database.Text = BaseAppContext.GetString("SDE_DATABASE_NAME");
			lbl_User.Text = BaseAppContext.GetString("SDE_USER_NAME");
			btn_Change_Server.Text = BaseAppContext.GetString("SDE_CHANGE_SERVER");
			btn_Change_Account.Text = BaseAppContext.GetString("SDE_CHANGE_DATABASE_USER");
			btn_Change_Password.Text = BaseAppContext.GetString("SDE_CHANGE_PASSWORD");
			lbl_Server_Name.Text = account.Server;
			lbl_Port_Number.Text = account.Port;
			lbl_Server_Type.Text = account.ServerType;
			lbl_Database_Name.Text = account.DeviceDB;
			lbl_UserName.Text = account.UserName;
		}

		public void btn_Change_Server_Click(object sender, EventArgs e)
		{
			Dialogs.ChangeDBServer dlg = new Dialogs.ChangeDBServer();
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				RefreshData();
			}
		}

		public void btn_Change_Account_Click(object sender, EventArgs e)
		{
			Dialogs.ChangeDBAccount dlg = new Dialogs.ChangeDBAccount();
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				RefreshData();
			}
		}

		public void btn_Change_Password_Click(object sender, EventArgs e)
		{
			Dialogs.ChangeDBUserPassword dlg = new Dialogs.ChangeDBUserPassword();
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
			this.grp_DatabaseServer = new System.Windows.Forms.GroupBox();
			this.lbl_Server = new System.Windows.Forms.Label();
			this.lbl_Server_Name = new System.Windows.Forms.Label();
			this.lbl_Port = new System.Windows.Forms.Label();
			this.lbl_Port_Number = new System.Windows.Forms.Label();
			this.lbl_Type = new System.Windows.Forms.Label();
			this.lbl_Server_Type = new System.Windows.Forms.Label();
			this.lbl_Database = new System.Windows.Forms.Label();
			this.lbl_Database_Name = new System.Windows.Forms.Label();
			this.lbl_User = new System.Windows.Forms.Label();
			this.lbl_UserName = new System.Windows.Forms.Label();
			this.btn_Change_Server = new System.Windows.Forms.Button();
			this.btn_Change_Account = new System.Windows.Forms.Button();
			this.btn_Change_Password = new System.Windows.Forms.Button();
			this.grp_DatabaseServer.SuspendLayout();
			this.SuspendLayout();
			PageLayout.Group(this.grp_DatabaseServer, "grp_DatabaseServer", 210);
			PageLayout.Row(this.grp_DatabaseServer, this.lbl_Server, "lbl_Server", this.lbl_Server_Name, "lbl_Server_Name", 0);
			PageLayout.Row(this.grp_DatabaseServer, this.lbl_Port, "lbl_Port", this.lbl_Port_Number, "lbl_Port_Number", 1);
			PageLayout.Row(this.grp_DatabaseServer, this.lbl_Type, "lbl_Type", this.lbl_Server_Type, "lbl_Server_Type", 2);
			PageLayout.Row(this.grp_DatabaseServer, this.lbl_Database, "lbl_Database", this.lbl_Database_Name, "lbl_Database_Name", 3);
			PageLayout.Row(this.grp_DatabaseServer, this.lbl_User, "lbl_User", this.lbl_UserName, "lbl_UserName", 4);
			PageLayout.Button(this.grp_DatabaseServer, this.btn_Change_Server, "btn_Change_Server", 0, new System.EventHandler(this.btn_Change_Server_Click));
			PageLayout.Button(this.grp_DatabaseServer, this.btn_Change_Account, "btn_Change_Account", 1, new System.EventHandler(this.btn_Change_Account_Click));
			PageLayout.Button(this.grp_DatabaseServer, this.btn_Change_Password, "btn_Change_Password", 2, new System.EventHandler(this.btn_Change_Password_Click));
			this.Controls.Add(this.grp_DatabaseServer);
			this.Name = "DatabaseServerPage";
			this.Size = new System.Drawing.Size(360, 369);
			this.grp_DatabaseServer.ResumeLayout(false);
			this.grp_DatabaseServer.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion Windows Form Designer generated code
	}
}
