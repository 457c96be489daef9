using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Obrefen.GARDETRA.WinFormsControls;
using MessageBox = System.Windows.Forms.MessageBox;
using Config_Utility.DataAccess;

namespace Config_Utility.Dialogs
{
    /// <summary>
    /// Backs up the device database to a folder. The product's services are stopped first and
    /// restarted afterwards.
    /// </summary>
    public class ExportDatabases : BaseDialog
    {
        private Config_Utility.DataAccess.PersistentData export;
        private Config_Utility.Validation.Validator m_validator;
        private Config_Utility.DataAccess.SQLAccount account;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grp_title;
        private System.Windows.Forms.Button btn_Browse;
        private System.Windows.Forms.TextBox txt_Export_Path;
        private System.Windows.Forms.Label lbl_Export_Expl;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// One RestartServices per dialog, so the catch in onOK can use IsStopped to tell whether
        /// exportData stopped the services before the failure.
        /// </summary>
        private RestartServices service = new RestartServices();

        public ExportDatabases()
        {
            this.InitializeComponent();
            this.m_validator = new Config_Utility.Validation.Validator();
            this.account = Config_Utility.DataAccess.SQLAccount.getInstance();
            this.grp_title.Text = Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_BACKUP_DATABASE");
            this.lbl_Export_Expl.Text = Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_BACKUP_DATABASE_PATH");
            // Browse is hidden, so the folder is either typed or prefilled by the Load handler.
            this.btn_Browse.Visible = false;
            this.btn_OK.Text = "TEST";
            this.btn_OK.Text = Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_BACKUP");
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txt_Export_Path.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        public override void onOK(object sender, EventArgs e)
        {
            try
            {
                m_validator.validate();
                // export is created in the Load handler, so BackupPath here is the stored path
                // from before this backup. When the typed folder fails validation against it, the
                // user must confirm. Cancel returns focus to the field and backs nothing up.
                if (!(m_validator.validateBackUpPath(export.BackupPath, txt_Export_Path.Text)))
                {
                    if (MessageBox.Show(Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_IF_CHANGE_BACKUP"), Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_BACKUP"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                        exportData();
                    else
                        txt_Export_Path.Focus();
                }
                else
                    exportData();
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                AppContext.error(ex);
                txt_Export_Path.Text = txt_Export_Path.Text;
                txt_Export_Path.Focus();
                if (service.IsStopped)
                    service.start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_Export_Path.Focus();
                // Services are restarted only if this dialog stopped them. The dialog closes only
                // when that restart succeeds.
                if (service.IsStopped && service.start())
                    Close();
            }
        }

        /// <summary>
        /// If the services fail to stop, no backup is attempted. The dialog closes only when the
        /// backup and the restart both return true.
        /// </summary>
        private void exportData()
        {
            if (service.stop())
            {
                // The file is named after the device database inside the chosen folder. For
                // example, folder D:\Backups with DeviceDB "Devices" gives D:\Backups\Devices.bak.
                export = new Export(account, txt_Export_Path.Text + "\\" + account.DeviceDB + ".bak", AppContext.DatabaseType.Device);
                bool exported = export.start();
                if (service.start() && exported)
                    Close();
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {

        }

        private void btn_OK_Click(object sender, EventArgs e)
        {

        }

        private void ExportDatabases_Load(object sender, EventArgs e)
        {
            // This instance is created only to read the stored BackupPath. The text box is still
            // empty here, so the path argument has no effect on that value.
            export = new Export(account, txt_Export_Path.Text, AppContext.DatabaseType.Device);
            try
            {
                // A null path leaves the field empty. A read failure is written to the Windows
                // event log and reported, and the dialog stays open.
                if (export.BackupPath != null)
                    txt_Export_Path.Text = export.BackupPath;
            }
            catch (Exception ex)
            {
                TalriraEventLog.WriteEntry("Obrefen Configuration Utility", ex.Message, System.Diagnostics.EventLogEntryType.Error);
                AppContext.error(ex);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grp_title = new System.Windows.Forms.GroupBox();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.txt_Export_Path = new System.Windows.Forms.TextBox();
            this.lbl_Export_Expl = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.grp_title.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(171, 234);
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(252, 234);
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // grp_title
            // 
            this.grp_title.Controls.Add(this.btn_Browse);
            this.grp_title.Controls.Add(this.txt_Export_Path);
            this.grp_title.Controls.Add(this.lbl_Export_Expl);
            this.grp_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Bold)),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_title.Location = new System.Drawing.Point(13, 13);
            this.grp_title.Name = "grp_title";
            this.grp_title.Size = new System.Drawing.Size(320, 215);
            this.grp_title.TabIndex = 0;
            this.grp_title.TabStop = false;
            this.grp_title.Text = "grp_title";
            // 
            // btn_Browse
            // 
            this.btn_Browse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Regular)),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Browse.Location = new System.Drawing.Point(204, 138);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(98, 23);
            this.btn_Browse.TabIndex = 2;
            this.btn_Browse.Text = "btn_Browse";
            this.btn_Browse.UseVisualStyleBackColor = true;
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            // 
            // txt_Export_Path
            // 
            this.txt_Export_Path.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Regular)),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Export_Path.Location = new System.Drawing.Point(10, 58);
            this.txt_Export_Path.Name = "txt_Export_Path";
            this.txt_Export_Path.Size = new System.Drawing.Size(292, 20);
            this.txt_Export_Path.TabIndex = 1;
            // 
            // lbl_Export_Expl
            // 
            this.lbl_Export_Expl.AutoSize = true;
            this.lbl_Export_Expl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Regular)),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Export_Expl.Location = new System.Drawing.Point(7, 20);
            this.lbl_Export_Expl.Name = "lbl_Export_Expl";
            this.lbl_Export_Expl.Size = new System.Drawing.Size(79, 13);
            this.lbl_Export_Expl.TabIndex = 0;
            this.lbl_Export_Expl.Text = "lbl_Export_Expl";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "dts";
            this.saveFileDialog1.FileName = "*.dts";
            this.saveFileDialog1.Filter = "DB Files|*.dts";
            this.saveFileDialog1.RestoreDirectory = true;
            // 
            // ExportDatabases
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 266);
            this.Controls.Add(this.grp_title);
            this.Name = "ExportDatabases";
            this.Load += new System.EventHandler(this.ExportDatabases_Load);
            this.Controls.SetChildIndex(this.btn_OK, 0);
            this.Controls.SetChildIndex(this.btn_Cancel, 0);
            this.Controls.SetChildIndex(this.grp_title, 0);
            this.grp_title.ResumeLayout(false);
            this.grp_title.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
