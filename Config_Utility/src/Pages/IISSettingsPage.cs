using System;
using System.Windows.Forms;
using Obrefen.GARDETRA.WinFormsControls;
using Config_Utility.DataAccess;

namespace Config_Utility.Pages
{
	/// <summary>
	/// Read-only page showing the web server's virtual directory and HTTP port from the shared
	/// SQLAccount instance.
	/// </summary>
	public class IISSettingsPage : BasePage
	{
		private System.ComponentModel.IContainer components;

		#region Form Fields
		private System.Windows.Forms.GroupBox grp_IISSettings;
		private System.Windows.Forms.Button btn_Change_Settings;
		private System.Windows.Forms.Label lbl_Directory_Name;
		private System.Windows.Forms.Label lbl_Virtual_Directory;
		private System.Windows.Forms.Label lbl_Port_Number;
		private System.Windows.Forms.Label lbl_portnum;

		#endregion Form Fields
		/// <summary>
		/// All pages share the same account object through getInstance, so values changed elsewhere
		/// appear on the next RefreshData.
		/// </summary>
		private SQLAccount account = SQLAccount.getInstance();

		/// <summary>
		/// Constructor, handle the Tab name for our display
		/// </summary>
		public IISSettingsPage() : base("SDE_IIS_SETTINGS", false)
		{
			InitializeComponent();
			RefreshData();
		}

		/// <summary>
		/// Reloads the labels only when the dialog returns OK, so a cancelled dialog leaves the
		/// display unchanged. The designer creates this button hidden and disabled.
		/// </summary>
		private void btn_Change_Settings_Click(object sender, EventArgs e)
		{
			Dialogs.ChangeIISSettings dlg = new Dialogs.ChangeIISSettings();
			DialogResult result = dlg.ShowDialog();

			if(result == DialogResult.OK)
			{
				this.RefreshData();
			}
		}


		/// <summary>
		/// The port is shown as the stored string, with no parsing or range check.
		/// </summary>
		public override void RefreshData()
		{
            grp_IISSettings.Text = BaseAppContext.GetString("SDE_IIS_SETTINGS");
			lbl_Virtual_Directory.Text = BaseAppContext.GetString("SDE_VIRTUAL_DIRECTORY");
			lbl_Directory_Name.Text = account.VirtualDirectory;
			lbl_portnum.Text = BaseAppContext.GetString("SDE_HTTP_PORT");
			lbl_Port_Number.Text = account.IISPortNumber;
			btn_Change_Settings.Text = BaseAppContext.GetString("SDE_CHANGE_SETTINGS");
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.grp_IISSettings = new System.Windows.Forms.GroupBox();
            this.btn_Change_Settings = new System.Windows.Forms.Button();
            this.lbl_Directory_Name = new System.Windows.Forms.Label();
            this.lbl_Virtual_Directory = new System.Windows.Forms.Label();
            this.lbl_portnum = new System.Windows.Forms.Label();
            this.lbl_Port_Number = new System.Windows.Forms.Label();
            this.grp_IISSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp_IISSettings
            // 
            this.grp_IISSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grp_IISSettings.Controls.Add(this.lbl_Port_Number);
            this.grp_IISSettings.Controls.Add(this.lbl_portnum);
            this.grp_IISSettings.Controls.Add(this.btn_Change_Settings);
            this.grp_IISSettings.Controls.Add(this.lbl_Directory_Name);
            this.grp_IISSettings.Controls.Add(this.lbl_Virtual_Directory);
            this.grp_IISSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_IISSettings.Location = new System.Drawing.Point(3, 3);
            this.grp_IISSettings.Name = "grp_IISSettings";
            this.grp_IISSettings.Size = new System.Drawing.Size(354, 159);
            this.grp_IISSettings.TabIndex = 0;
            this.grp_IISSettings.TabStop = false;
            this.grp_IISSettings.Text = "grp_IISSettings";
            // 
            // btn_Change_Settings
            // 
            this.btn_Change_Settings.Enabled = false;
            this.btn_Change_Settings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Change_Settings.Location = new System.Drawing.Point(9, 120);
            this.btn_Change_Settings.Name = "btn_Change_Settings";
            this.btn_Change_Settings.Size = new System.Drawing.Size(121, 23);
            this.btn_Change_Settings.TabIndex = 4;
            this.btn_Change_Settings.Text = "btn_Change_Settings";
            this.btn_Change_Settings.UseVisualStyleBackColor = true;
            this.btn_Change_Settings.Visible = false;
            this.btn_Change_Settings.Click += new System.EventHandler(this.btn_Change_Settings_Click);
            // 
            // lbl_Directory_Name
            // 
            this.lbl_Directory_Name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None)));
            this.lbl_Directory_Name.AutoSize = true;
            this.lbl_Directory_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Directory_Name.Location = new System.Drawing.Point(177, 25);
            this.lbl_Directory_Name.Name = "lbl_Directory_Name";
            this.lbl_Directory_Name.Size = new System.Drawing.Size(99, 13);
            this.lbl_Directory_Name.TabIndex = 1;
            this.lbl_Directory_Name.Text = "lbl_Directory_Name";
            // 
            // lbl_Virtual_Directory
            // 
            this.lbl_Virtual_Directory.AutoSize = true;
            this.lbl_Virtual_Directory.Location = new System.Drawing.Point(6, 25);
            this.lbl_Virtual_Directory.Name = "lbl_Virtual_Directory";
            this.lbl_Virtual_Directory.Size = new System.Drawing.Size(121, 13);
            this.lbl_Virtual_Directory.TabIndex = 0;
            this.lbl_Virtual_Directory.Text = "lbl_Virtual_Directory";
            // 
            // lbl_portnum
            // 
            this.lbl_portnum.AutoSize = true;
            this.lbl_portnum.Location = new System.Drawing.Point(6, 70);
            this.lbl_portnum.Name = "lbl_portnum";
            this.lbl_portnum.Size = new System.Drawing.Size(72, 13);
            this.lbl_portnum.TabIndex = 5;
            this.lbl_portnum.Text = "lbl_portnum";
            // 
            // lbl_Port_Number
            // 
            this.lbl_Port_Number.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None)));
            this.lbl_Port_Number.AutoSize = true;
            this.lbl_Port_Number.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Port_Number.Location = new System.Drawing.Point(177, 70);
            this.lbl_Port_Number.Name = "lbl_Port_Number";
            this.lbl_Port_Number.Size = new System.Drawing.Size(85, 13);
            this.lbl_Port_Number.TabIndex = 6;
            this.lbl_Port_Number.Text = "lbl_Port_Number";
            // 
            // IISSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grp_IISSettings);
            this.Name = "IISSettingsPage";
            this.Size = new System.Drawing.Size(360, 369);
            this.grp_IISSettings.ResumeLayout(false);
            this.grp_IISSettings.PerformLayout();
            this.ResumeLayout(false);

		}
        #endregion Windows Form Designer generated code
    }
}
