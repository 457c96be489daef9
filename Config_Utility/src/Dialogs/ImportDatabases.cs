/*
 * Restores the device database from a backup file whose path sits in a text box. The Load handler
 * builds an Import only to read the stored BackupPath and prefill the path. onOK then validates,
 * stops the services through RestartServices, runs Import.start on the typed path, and restarts
 * the services and resets IIS. A failed or throwing restore still restarts the services and resets
 * IIS in a finally block, but the dialog stays open. Exceptions are reported through
 * AppContext.error.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Config_Utility.DataAccess;
using Obrefen.GARDETRA.WinFormsControls;
using MessageBox = System.Windows.Forms.MessageBox;

namespace Config_Utility.Dialogs
{
    /// <summary>
    /// Restores the device database from a backup file. Services are stopped, the restore runs,
    /// then services are restarted and IIS is reset.
    /// </summary>
    public class ImportDatabases : BaseDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grp_title;
        private System.Windows.Forms.Button btn_Dev_Browse;
        private System.Windows.Forms.TextBox txt_Device_DB_Path;
        private System.Windows.Forms.Label lbl_Device_DB_Path;
        private System.Windows.Forms.Label lbl_Import_Expl;
        private System.Windows.Forms.Label lbl_Warning;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Config_Utility.Validation.Validator m_validator;
        private Config_Utility.DataAccess.SQLAccount m_account;
        /// <summary>
        /// Set by the Load handler and replaced on each restore attempt by an Import for the
        /// current text-box path.
        /// </summary>
        private Config_Utility.DataAccess.PersistentData m_import;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

        public ImportDatabases()
        {
            this.InitializeComponent();
            this.m_validator = new Config_Utility.Validation.Validator();
            this.m_account = Config_Utility.DataAccess.SQLAccount.getInstance();
            this.grp_title.Text = Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_RESTORE_DATABASE");
            this.lbl_Import_Expl.Text = Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_RESTORE_DATABASE_FROM");
            this.lbl_Device_DB_Path.Text = Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_DEVICE_DATABASE");
            this.lbl_Warning.Text = Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_WARNING_IMPORT_WILL2");
            // Browse is hidden, so the path is prefilled by the Load handler and can be edited by
            // hand.
            this.btn_Dev_Browse.Visible = false;
            this.btn_OK.Text = Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_RESTORE2");
        }

        /// <summary>
        /// The title joins two localized strings with a space. The path changes only when the file
        /// dialog returns OK.
        /// </summary>
        private void btn_Dev_Browse_Click(object sender, EventArgs e)
        {
            openFileDialog1.Title = Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_OPEN") + " " + Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_DEVICE_DATABASE");
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                txt_Device_DB_Path.Text = openFileDialog1.FileName;
        }

        /// <summary>
        /// Each step runs only if the previous one returned true. The dialog closes only after
        /// stop, restore, restart and IIS reset all succeed. A false at any step leaves it open
        /// with no message from this method.
        /// </summary>
        public override void onOK(object sender, EventArgs e)
        {
            // A new instance is made for each click, so no stopped state carries over from an
            // earlier attempt.
            RestartServices service = new RestartServices();
            try
            {
                // Only an empty string is rejected here. Whitespace or a path to a missing file
                // goes on to the validator and Import.
                if (txt_Device_DB_Path.Text != "")
                {
                    // If validate throws, control jumps to the catch before any service is
                    // stopped.
                    m_validator.validate();
                    if (service.stop())
                    {
                        // Starts false so that an exception from the Import constructor or from
                        // start still counts as a failed restore in the finally block.
                        bool restored = false;
                        try
                        {
                            m_import = new Import(m_account, txt_Device_DB_Path.Text, AppContext.DatabaseType.Device);
                            restored = m_import.start();
                        }
                        finally
                        {
                            // On a false result or an exception, the services are started and IIS
                            // is reset here, and both results are ignored. Any exception still
                            // reaches the outer catch after this runs.
                            if (!restored)
                            {
                                service.start();
                                service.resetIIS();
                            }
                        }
                            
                        // On success, the restart and reset happen here instead, and their results
                        // decide whether the dialog closes. For example, if start returns true but
                        // resetIIS returns false, the dialog stays open.
                        if (restored)
                        {
                            if (service.start())
                            {
                                if (service.resetIIS())
                                    Close();
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_FILE_DOES_NOT"));
                    // Validation still runs after the message, so validator errors are reported
                    // through the catch as well.
                    m_validator.validate();
                }
            }
            catch (Exception ex)
            {
                // The dialog stays open. For a failed restore, the services were already restarted
                // by the finally block above.
                AppContext.error(ex);
                txt_Device_DB_Path.Text = txt_Device_DB_Path.Text;
                txt_Device_DB_Path.Focus();
            }
        }

        private void ImportDatabases_Load(object sender, EventArgs e)
        {
            // This instance only supplies the stored BackupPath. The path argument is whatever the
            // text box holds before it is filled.
            m_import = new Import(m_account, txt_Device_DB_Path.Text, AppContext.DatabaseType.Device);
            // The default mirrors the name the backup dialog writes. For example, BackupPath
            // D:\Backups and DeviceDB "Devices" give D:\Backups\Devices.bak. A null BackupPath
            // concatenates as empty, giving \Devices.bak.
            txt_Device_DB_Path.Text = m_import.BackupPath + "\\" + m_account.DeviceDB + ".bak";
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDatabases));
            this.grp_title = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbl_Warning = new System.Windows.Forms.Label();
            this.btn_Dev_Browse = new System.Windows.Forms.Button();
            this.txt_Device_DB_Path = new System.Windows.Forms.TextBox();
            this.lbl_Device_DB_Path = new System.Windows.Forms.Label();
            this.lbl_Import_Expl = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.grp_title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(175, 234);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(256, 234);
            // 
            // grp_title
            // 
            this.grp_title.Controls.Add(this.pictureBox1);
            this.grp_title.Controls.Add(this.lbl_Warning);
            this.grp_title.Controls.Add(this.btn_Dev_Browse);
            this.grp_title.Controls.Add(this.txt_Device_DB_Path);
            this.grp_title.Controls.Add(this.lbl_Device_DB_Path);
            this.grp_title.Controls.Add(this.lbl_Import_Expl);
            this.grp_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Bold)),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_title.Location = new System.Drawing.Point(13, 13);
            this.grp_title.Name = "grp_title";
            this.grp_title.Size = new System.Drawing.Size(320, 215);
            this.grp_title.TabIndex = 0;
            this.grp_title.TabStop = false;
            this.grp_title.Text = "grp_title";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(9, 142);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // lbl_Warning
            // 
            this.lbl_Warning.AutoSize = true;
            this.lbl_Warning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Regular)),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Warning.Location = new System.Drawing.Point(47, 142);
            this.lbl_Warning.MaximumSize = new System.Drawing.Size(267, 0);
            this.lbl_Warning.Name = "lbl_Warning";
            this.lbl_Warning.Size = new System.Drawing.Size(63, 13);
            this.lbl_Warning.TabIndex = 7;
            this.lbl_Warning.Text = "lbl_Warning";
            // 
            // btn_Dev_Browse
            // 
            this.btn_Dev_Browse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Regular)),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Dev_Browse.Location = new System.Drawing.Point(50, 173);
            this.btn_Dev_Browse.Name = "btn_Dev_Browse";
            this.btn_Dev_Browse.Size = new System.Drawing.Size(98, 23);
            this.btn_Dev_Browse.TabIndex = 3;
            this.btn_Dev_Browse.Text = "btn_Dev_Browse";
            this.btn_Dev_Browse.UseVisualStyleBackColor = true;
            this.btn_Dev_Browse.Click += new System.EventHandler(this.btn_Dev_Browse_Click);
            // 
            // txt_Device_DB_Path
            // 
            this.txt_Device_DB_Path.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Regular)),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Device_DB_Path.Location = new System.Drawing.Point(9, 63);
            this.txt_Device_DB_Path.Name = "txt_Device_DB_Path";
            this.txt_Device_DB_Path.Size = new System.Drawing.Size(305, 20);
            this.txt_Device_DB_Path.TabIndex = 2;
            // 
            // lbl_Device_DB_Path
            // 
            this.lbl_Device_DB_Path.AutoSize = true;
            this.lbl_Device_DB_Path.Location = new System.Drawing.Point(6, 46);
            this.lbl_Device_DB_Path.Name = "lbl_Device_DB_Path";
            this.lbl_Device_DB_Path.Size = new System.Drawing.Size(124, 13);
            this.lbl_Device_DB_Path.TabIndex = 1;
            this.lbl_Device_DB_Path.Text = "lbl_Device_DB_Path";
            // 
            // lbl_Import_Expl
            // 
            this.lbl_Import_Expl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Regular)),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Import_Expl.Location = new System.Drawing.Point(6, 16);
            this.lbl_Import_Expl.Name = "lbl_Import_Expl";
            this.lbl_Import_Expl.Size = new System.Drawing.Size(310, 26);
            this.lbl_Import_Expl.TabIndex = 0;
            this.lbl_Import_Expl.Text = "lbl_Import_Expl";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Microsoft Office Access (*.mdb)|*.mdb|All Files (*.*)|*.*";
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // ImportDatabases
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 266);
            this.Controls.Add(this.grp_title);
            this.Name = "ImportDatabases";
            this.Load += new System.EventHandler(this.ImportDatabases_Load);
            this.Controls.SetChildIndex(this.btn_Cancel, 0);
            this.Controls.SetChildIndex(this.btn_OK, 0);
            this.Controls.SetChildIndex(this.grp_title, 0);
            this.grp_title.ResumeLayout(false);
            this.grp_title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
