using System;
using System.Windows.Forms;
using Obrefen.GARDETRA.WinFormsControls;
using Config_Utility.Support;
using Config_Utility.DataAccess;

namespace Config_Utility.Pages
{
	/// <summary>
	/// The device database and its size, with the backup and restore dialogs.
	/// </summary>
	public class DatabasesPage : BasePage
	{
		private System.ComponentModel.IContainer components;

		#region Form Fields
		private System.Windows.Forms.GroupBox grp_Databases;
		private System.Windows.Forms.Label lbl_Database;
		private System.Windows.Forms.Label lbl_Database_Name;
		private System.Windows.Forms.Label lbl_Size;
		private System.Windows.Forms.Label lbl_Database_Size;
		private System.Windows.Forms.Button btn_Backup;
		private System.Windows.Forms.Button btn_Restore;
		#endregion Form Fields

		private SQLAccount account = SQLAccount.getInstance();

		/// <summary>
		/// Constructor, handle the Tab name for our display
		/// </summary>
		public DatabasesPage() : base("SDE_DATABASES", false)
		{
			InitializeComponent();
			RefreshData();
		}

		/// <summary>
		/// getSize asks SQL Server for the size and falls back to "Unknown MB".
		/// </summary>
		public override void RefreshData()
		{
			grp_Databases.Text = BaseAppContext.GetString("SDE_DATABASES");
			lbl_Database.Text = BaseAppContext.GetString("SDE_DATABASE_NAME");
			lbl_Size.Text = BaseAppContext.GetString("SDE_DATABASE_SIZE");
			btn_Backup.Text = BaseAppContext.GetString("SDE_BACKUP");
			btn_Restore.Text = BaseAppContext.GetString("SDE_RESTORE_DATABASE");
			lbl_Database_Name.Text = account.DeviceDB;
			lbl_Database_Size.Text = account.getSize();
		}

		public void btn_Backup_Click(object sender, EventArgs e)
		{
			Dialogs.ExportDatabases dlg = new Dialogs.ExportDatabases();
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				RefreshData();
			}
		}

		public void btn_Restore_Click(object sender, EventArgs e)
		{
			Dialogs.ImportDatabases dlg = new Dialogs.ImportDatabases();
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
			this.grp_Databases = new System.Windows.Forms.GroupBox();
			this.lbl_Database = new System.Windows.Forms.Label();
			this.lbl_Database_Name = new System.Windows.Forms.Label();
			this.lbl_Size = new System.Windows.Forms.Label();
			this.lbl_Database_Size = new System.Windows.Forms.Label();
			this.btn_Backup = new System.Windows.Forms.Button();
			this.btn_Restore = new System.Windows.Forms.Button();
			this.grp_Databases.SuspendLayout();
			this.SuspendLayout();
			PageLayout.Group(this.grp_Databases, "grp_Databases", 130);
			PageLayout.Row(this.grp_Databases, this.lbl_Database, "lbl_Database", this.lbl_Database_Name, "lbl_Database_Name", 0);
			PageLayout.Row(this.grp_Databases, this.lbl_Size, "lbl_Size", this.lbl_Database_Size, "lbl_Database_Size", 1);
			PageLayout.Button(this.grp_Databases, this.btn_Backup, "btn_Backup", 0, new System.EventHandler(this.btn_Backup_Click));
			PageLayout.Button(this.grp_Databases, this.btn_Restore, "btn_Restore", 1, new System.EventHandler(this.btn_Restore_Click));
			this.Controls.Add(this.grp_Databases);
			this.Name = "DatabasesPage";
			this.Size = new System.Drawing.Size(360, 369);
			this.grp_Databases.ResumeLayout(false);
			this.grp_Databases.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion Windows Form Designer generated code
	}
}
