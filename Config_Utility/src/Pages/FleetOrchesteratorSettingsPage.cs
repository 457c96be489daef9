using Config_Utility.DataAccess;
using System;
using System.IO;
using System.Windows.Forms;
using Obrefen.GARDETRA.WinFormsControls;
using MessageBox = System.Windows.Forms.MessageBox;

namespace Config_Utility.Pages
{
    /// <summary>
    /// Settings page for the fleet-management certificates. Both certificate files are copied into
    /// the application's bin folder, and their names and encrypted passwords are stored through
    /// FleetSettings.
    /// </summary>
    public class FleetOrchesteratorSettingsPage : BasePage
    {
        #region generated data
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox grpFleetOrchesteratorSettings;
        private System.Windows.Forms.Label lblSSL;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Label lblSSLPassword;
        private System.Windows.Forms.Label lblRoot;
        private System.Windows.Forms.TextBox txtSSLPassword;
        private Button btnUploadRoot;
        private Label lblRootPassword;
        private TextBox txtRootPassword;
        private System.Windows.Forms.Button btnSave;
        private Label lblNote;
        private OpenFileDialog openFileDialogSSL;
        private OpenFileDialog openFileDialogRoot;
        private Label label1;
        private PictureBox pBSSL;
        private PictureBox pBRoot;
        private Label lblRootCertPath;
        private Label lblSSLCertPath;
        #endregion generated data

        ///<summary>
        ///constructor, handle the Tab name for our display
        ///</summary>
        public FleetOrchesteratorSettingsPage() : base("SDE_FLEET_ORCHESTRATOR_SETTINGS", false)
        {
            // Controls must exist before RefreshData assigns their text and images.
            InitializeComponent();
            this.RefreshData();
        }

        /// <summary>
        /// Sets the localized captions and resets both password boxes to masked, so it also undoes
        /// any reveal left over from the eye icons.
        /// </summary>
        public override void RefreshData()
        {
            grpFleetOrchesteratorSettings.Text = BaseAppContext.GetString("SDE_FLEET_ORCHESTRATOR_SETTINGS");
            lblSSL.Text = BaseAppContext.GetString("SDE_SSL") + " " + BaseAppContext.GetString("SDE_CERTIFICATE");
            lblRoot.Text = BaseAppContext.GetString("SDE_ROOT_CERTIFICATE");
            btnSave.Text = BaseAppContext.GetString("SDE_SAVE");
            btnUpload.Text = BaseAppContext.GetString("SDE_UPLOAD_FILE");
            btnUploadRoot.Text = BaseAppContext.GetString("SDE_UPLOAD_FILE");
            lblRootPassword.Text = BaseAppContext.GetString("SDE_CERTIFICATE_PASSWORD");
            lblSSLPassword.Text = BaseAppContext.GetString("SDE_CERTIFICATE_PASSWORD");
            lblNote.Text = BaseAppContext.GetString("SDE_NOTE1") + BaseAppContext.GetString("SDE_SSL_CERTIFICATE_SHALL");
            txtSSLPassword.PasswordChar = '*';
            txtRootPassword.PasswordChar = '*';
            pBSSL.Image = Config_Utility.Properties.Resources.BlueEye;
            pBRoot.Image = Config_Utility.Properties.Resources.BlueEye;


            // A result above zero counts as enabled. Only then are the stored destination paths
            // shown; otherwise both path labels are cleared. Without database access the page
            // opens empty, like the rest of the main form, and the failure is logged.
            int fleetEnabled = 0;
            try
            {
                fleetEnabled = FleetSettings.IsFleetEnabled();
            }
            catch (System.Data.SqlClient.SqlException exception)
            {
                TalriraEventLog.WriteEntry("Obrefen Configuration Utility", exception.Message);
            }
            if (fleetEnabled > 0)
            {
                string DestinationRootCertPath, DestinationSslCertPath, sslCertPath, rootCertPath;
                FleetSettings.GetCertificates(out DestinationSslCertPath, out sslCertPath, out DestinationRootCertPath, out rootCertPath);
                lblSSLCertPath.Text = DestinationSslCertPath;
                lblRootCertPath.Text = DestinationRootCertPath;
            }
            else
            {
                lblSSLCertPath.Text = string.Empty;
                lblRootCertPath.Text = string.Empty;
            }
        }

        #region data validation
        /// <summary>
        /// Saving needs a non-empty SSL password and both files picked. The root password may be
        /// empty and is still encrypted and saved.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            FleetSettings fleetSettings = new FleetSettings();
            // Until a dialog returns OK, its FileName is the empty string, so the empty check
            // below catches a file that was never picked.
            string SSLCertFullName = openFileDialogSSL.FileName;
            string SSLCertName = openFileDialogSSL.SafeFileName;
            string RootCertFullName = openFileDialogRoot.FileName;
            string RootCertName = openFileDialogRoot.SafeFileName;
            try
            {
                if (txtSSLPassword.Text != string.Empty)
                {
                    if (SSLCertFullName != string.Empty && RootCertFullName != string.Empty)
                    {

                        // The destination is the base path with "bin" appended, then the file
                        // name. For example, a base path of "C:\App\" and "site.pfx" give
                        // "C:\App\bin\site.pfx".
                        string DestinationSSLCertFullName = Path.Combine(fleetSettings.baseApplicationPath + "bin", SSLCertName);
                        // File.Copy without overwrite throws if the target exists, so a file of
                        // the same name is removed first.
                        if (!string.Equals(Path.GetFullPath(SSLCertFullName), Path.GetFullPath(DestinationSSLCertFullName), StringComparison.OrdinalIgnoreCase))
                        {
                            if (File.Exists(DestinationSSLCertFullName))
                            {
                                File.Delete(DestinationSSLCertFullName); //deleting the existing file which has same name
                            }
                            File.Copy(SSLCertFullName, DestinationSSLCertFullName);
                        }

                        // Destination path of Root Certificate

                        string DestinationRootCertFullName = Path.Combine(fleetSettings.baseApplicationPath + "bin", RootCertName);
                        if (!string.Equals(Path.GetFullPath(RootCertFullName), Path.GetFullPath(DestinationRootCertFullName), StringComparison.OrdinalIgnoreCase))
                        {
                            if (File.Exists(DestinationRootCertFullName))
                            {
                                File.Delete(DestinationRootCertFullName); //deleting the existing file which has same name
                            }
                            // Both files are copied before the settings are saved. If either copy
                            // throws, nothing is saved, but the SSL file may already have been
                            // replaced.
                            File.Copy(RootCertFullName, DestinationRootCertFullName);
                        }
                        // Only the file names are stored, not the full destination paths. The
                        // passwords are encrypted with Crypt before storage.
                        FleetSettings.SaveFleetSettings(SSLCertName, Crypt.encryptString(txtSSLPassword.Text),
                            RootCertName, Crypt.encryptString(txtRootPassword.Text));
                        MessageBox.Show(BaseAppContext.GetString("SDE_SETTINGS_VALIDATED_SAVED"), BaseAppContext.GetString("SDE_FLEET_ORCHESTRATOR_SETTINGS"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(BaseAppContext.GetString("SDE_FILE_FORMAT_SHOULD1"));
                    }
                }
                else
                {
                    MessageBox.Show(BaseAppContext.GetString("SDE_PLEASE_ENTER_SSL"));
                }

            }
            catch (Exception exception)
            {
                // Failures are written to the event log only, and the user gets no message box.
                TalriraEventLog.WriteEntry("Obrefen Configuration Utility", $"{exception.Message}", System.Diagnostics.EventLogEntryType.Error);
            }
        }
        #endregion
        /// <summary>
        /// Lets the user pick the SSL certificate, limited to .pfx files. The file is only
        /// remembered in the dialog here and is copied on Save.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            //SSL certificate
            openFileDialogSSL.InitialDirectory = "C:";
            openFileDialogSSL.Title = "Select certificate to be upload.";
            openFileDialogSSL.Filter = ".pfx files(*.pfx)|*.pfx;*.PFX";
            openFileDialogSSL.FilterIndex = 1;

            try
            {
                // Cancelling the dialog also shows the file-format message.
                if (openFileDialogSSL.ShowDialog() == DialogResult.OK)
                {
                    //Get the path of specified file
                    if (openFileDialogSSL.CheckFileExists)
                    {
                        string SSLCertFullName = Path.GetFullPath(openFileDialogSSL.FileName);
                        string SSLCertName = openFileDialogSSL.SafeFileName;
                        // The label shows just the file name, while Save later shows the full
                        // destination after a refresh.
                        lblSSLCertPath.Text = SSLCertName;
                    }
                }
                else
                {
                    MessageBox.Show(BaseAppContext.GetString("SDE_FILE_FORMAT_SHOULD1"));
                }
            }
            catch (Exception exception)
            {
                TalriraEventLog.WriteEntry("Obrefen Configuration Utility", $"{exception.Message}", System.Diagnostics.EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Same as the SSL picker, but for .cer or .crt root certificates.
        /// </summary>
        private void btnUploadRoot_Click(object sender, EventArgs e)
        {
            //Root certificate
            openFileDialogRoot.InitialDirectory = "C:";
            openFileDialogRoot.Title = "Select certificate to be upload.";
            openFileDialogRoot.Filter = "cer files (*.cer)|*.cer;*.CER;*.Cer|crt files (*.crt)|*.crt;*.CRT;*.Crt";
            openFileDialogRoot.FilterIndex = 1;
            // Clearing FileName means a cancelled dialog leaves no earlier root file, so Save will
            // then ask for both files again.
            openFileDialogRoot.FileName = "";

            try
            {
                if (openFileDialogRoot.ShowDialog() == DialogResult.OK)
                {
                    //Get the path of specified file
                    if (openFileDialogRoot.CheckFileExists)
                    {
                        string RootCertFullName = Path.GetFullPath(openFileDialogRoot.FileName);
                        string RootCertName = openFileDialogRoot.SafeFileName;

                        lblRootCertPath.Text = RootCertName;
                    }
                }
                else
                {
                    MessageBox.Show(BaseAppContext.GetString("SDE_FILE_FORMAT_SHOULD1"));
                }
            }
            catch (Exception exception)
            {
                TalriraEventLog.WriteEntry("Obrefen Configuration Utility", $"{exception.Message}", System.Diagnostics.EventLogEntryType.Error);
            }
        }
        /// <summary>
        /// Hovering over the eye icon shows the SSL password as plain text, because '\0' turns
        /// masking off.
        /// </summary>
        private void pBSSL_MouseHover(object sender, EventArgs e)
        {
            pBSSL.Image = Config_Utility.Properties.Resources.Eye;
            txtSSLPassword.PasswordChar = '\0';
        }

        /// <summary>
        /// Leaving the icon masks the SSL password again.
        /// </summary>
        private void pBSSL_MouseLeave(object sender, EventArgs e)
        {
            pBSSL.Image = Config_Utility.Properties.Resources.BlueEye;
            txtSSLPassword.PasswordChar = '*';
        }

        /// <summary>
        /// Hovering over the eye icon shows the root password as plain text.
        /// </summary>
        private void pBRoot_MouseHover(object sender, EventArgs e)
        {
            pBRoot.Image = Config_Utility.Properties.Resources.Eye;
            txtRootPassword.PasswordChar = '\0';
        }

        /// <summary>
        /// Leaving the icon masks the root password again.
        /// </summary>
        private void pBRoot_MouseLeave(object sender, EventArgs e)
        {
            pBRoot.Image = Config_Utility.Properties.Resources.BlueEye;
            txtRootPassword.PasswordChar = '*';
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpFleetOrchesteratorSettings = new System.Windows.Forms.GroupBox();
            this.lblRootCertPath = new System.Windows.Forms.Label();
            this.lblSSLCertPath = new System.Windows.Forms.Label();
            this.pBRoot = new System.Windows.Forms.PictureBox();
            this.pBSSL = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtRootPassword = new System.Windows.Forms.TextBox();
            this.lblRootPassword = new System.Windows.Forms.Label();
            this.btnUploadRoot = new System.Windows.Forms.Button();
            this.lblRoot = new System.Windows.Forms.Label();
            this.txtSSLPassword = new System.Windows.Forms.TextBox();
            this.lblSSLPassword = new System.Windows.Forms.Label();
            this.btnUpload = new System.Windows.Forms.Button();
            this.lblSSL = new System.Windows.Forms.Label();
            this.openFileDialogSSL = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialogRoot = new System.Windows.Forms.OpenFileDialog();
            this.grpFleetOrchesteratorSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBSSL)).BeginInit();
            this.SuspendLayout();
            // 
            // grpFleetOrchesteratorSettings
            // 
            this.grpFleetOrchesteratorSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFleetOrchesteratorSettings.Controls.Add(this.lblRootCertPath);
            this.grpFleetOrchesteratorSettings.Controls.Add(this.lblSSLCertPath);
            this.grpFleetOrchesteratorSettings.Controls.Add(this.pBRoot);
            this.grpFleetOrchesteratorSettings.Controls.Add(this.pBSSL);
            this.grpFleetOrchesteratorSettings.Controls.Add(this.label1);
            this.grpFleetOrchesteratorSettings.Controls.Add(this.lblNote);
            this.grpFleetOrchesteratorSettings.Controls.Add(this.btnSave);
            this.grpFleetOrchesteratorSettings.Controls.Add(this.txtRootPassword);
            this.grpFleetOrchesteratorSettings.Controls.Add(this.lblRootPassword);
            this.grpFleetOrchesteratorSettings.Controls.Add(this.btnUploadRoot);
            this.grpFleetOrchesteratorSettings.Controls.Add(this.lblRoot);
            this.grpFleetOrchesteratorSettings.Controls.Add(this.txtSSLPassword);
            this.grpFleetOrchesteratorSettings.Controls.Add(this.lblSSLPassword);
            this.grpFleetOrchesteratorSettings.Controls.Add(this.btnUpload);
            this.grpFleetOrchesteratorSettings.Controls.Add(this.lblSSL);
            this.grpFleetOrchesteratorSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpFleetOrchesteratorSettings.Location = new System.Drawing.Point(4, 5);
            this.grpFleetOrchesteratorSettings.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.grpFleetOrchesteratorSettings.Name = "grpFleetOrchesteratorSettings";
            this.grpFleetOrchesteratorSettings.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.grpFleetOrchesteratorSettings.Size = new System.Drawing.Size(910, 332);
            this.grpFleetOrchesteratorSettings.TabIndex = 0;
            this.grpFleetOrchesteratorSettings.TabStop = false;
            this.grpFleetOrchesteratorSettings.Text = "Fleet Orchesterator Settings";
            // 
            // lblRootCertPath
            // 
            this.lblRootCertPath.AutoSize = true;
            this.lblRootCertPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRootCertPath.Location = new System.Drawing.Point(178, 195);
            this.lblRootCertPath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRootCertPath.Name = "lblRootCertPath";
            this.lblRootCertPath.Size = new System.Drawing.Size(159, 20);
            this.lblRootCertPath.TabIndex = 20;
            this.lblRootCertPath.Text = "lblRootCertPathText";
            // 
            // lblSSLCertPath
            // 
            this.lblSSLCertPath.AutoSize = true;
            this.lblSSLCertPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSSLCertPath.Location = new System.Drawing.Point(178, 115);
            this.lblSSLCertPath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSSLCertPath.Name = "lblSSLCertPath";
            this.lblSSLCertPath.Size = new System.Drawing.Size(156, 20);
            this.lblSSLCertPath.TabIndex = 19;
            this.lblSSLCertPath.Text = "lblSSLCertPathText";
            // 
            // pBRoot
            // 
            this.pBRoot.Location = new System.Drawing.Point(853, 159);
            this.pBRoot.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pBRoot.Name = "pBRoot";
            this.pBRoot.Size = new System.Drawing.Size(26, 25);
            this.pBRoot.TabIndex = 18;
            this.pBRoot.TabStop = false;
            this.pBRoot.MouseLeave += new System.EventHandler(pBRoot_MouseLeave);
            this.pBRoot.MouseHover += new System.EventHandler(pBRoot_MouseHover);
            // 
            // pBSSL
            // 
            this.pBSSL.Location = new System.Drawing.Point(853, 71);
            this.pBSSL.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pBSSL.Name = "pBSSL";
            this.pBSSL.Size = new System.Drawing.Size(26, 25);
            this.pBSSL.TabIndex = 17;
            this.pBSSL.TabStop = false;
            this.pBSSL.MouseLeave += new System.EventHandler(this.pBSSL_MouseLeave);
            this.pBSSL.MouseHover += new System.EventHandler(this.pBSSL_MouseHover);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(548, 71);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 20);
            this.label1.TabIndex = 11;
            this.label1.Text = "*";
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNote.Location = new System.Drawing.Point(27, 231);
            this.lblNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(61, 20);
            this.lblNote.TabIndex = 9;
            this.lblNote.Text = "lblNote";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(369, 268);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(112, 35);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtRootPassword
            // 
            this.txtRootPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRootPassword.Location = new System.Drawing.Point(567, 157);
            this.txtRootPassword.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtRootPassword.MaxLength = 75;
            this.txtRootPassword.Name = "txtRootPassword";
            this.txtRootPassword.Size = new System.Drawing.Size(313, 26);
            this.txtRootPassword.TabIndex = 8;
            // 
            // lblRootPassword
            // 
            this.lblRootPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRootPassword.Location = new System.Drawing.Point(338, 158);
            this.lblRootPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRootPassword.Name = "lblRootPassword";
            this.lblRootPassword.Size = new System.Drawing.Size(168, 20);
            this.lblRootPassword.TabIndex = 7;
            this.lblRootPassword.Text = "lblRootPassword";
            // 
            // btnUploadRoot
            // 
            this.btnUploadRoot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUploadRoot.Location = new System.Drawing.Point(174, 146);
            this.btnUploadRoot.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnUploadRoot.Name = "btnUploadRoot";
            this.btnUploadRoot.Size = new System.Drawing.Size(134, 35);
            this.btnUploadRoot.TabIndex = 6;
            this.btnUploadRoot.Text = "btnUploadRoot";
            this.btnUploadRoot.UseVisualStyleBackColor = true;
            this.btnUploadRoot.Click += new System.EventHandler(this.btnUploadRoot_Click);
            // 
            // lblRoot
            // 
            this.lblRoot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRoot.Location = new System.Drawing.Point(27, 154);
            this.lblRoot.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRoot.Name = "lblRoot";
            this.lblRoot.Size = new System.Drawing.Size(140, 20);
            this.lblRoot.TabIndex = 5;
            this.lblRoot.Text = "lblRoot";
            // 
            // txtSSLPassword
            // 
            this.txtSSLPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSSLPassword.Location = new System.Drawing.Point(567, 69);
            this.txtSSLPassword.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSSLPassword.MaxLength = 75;
            this.txtSSLPassword.Name = "txtSSLPassword";
            this.txtSSLPassword.Size = new System.Drawing.Size(313, 26);
            this.txtSSLPassword.TabIndex = 4;
            // 
            // lblSSLPassword
            // 
            this.lblSSLPassword.AutoSize = true;
            this.lblSSLPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSSLPassword.Location = new System.Drawing.Point(338, 74);
            this.lblSSLPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSSLPassword.Name = "lblSSLPassword";
            this.lblSSLPassword.Size = new System.Drawing.Size(132, 20);
            this.lblSSLPassword.TabIndex = 3;
            this.lblSSLPassword.Text = "lblSSLPassword";
            // 
            // btnUpload
            // 
            this.btnUpload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpload.Location = new System.Drawing.Point(174, 66);
            this.btnUpload.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(134, 35);
            this.btnUpload.TabIndex = 2;
            this.btnUpload.Text = "btnUploadSSL";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // lblSSL
            // 
            this.lblSSL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSSL.Location = new System.Drawing.Point(27, 75);
            this.lblSSL.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSSL.Name = "lblSSL";
            this.lblSSL.Size = new System.Drawing.Size(138, 20);
            this.lblSSL.TabIndex = 1;
            this.lblSSL.Text = "lblSSL";
            // 
            // FleetOrchesteratorSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpFleetOrchesteratorSettings);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FleetOrchesteratorSettingsPage";
            this.Size = new System.Drawing.Size(920, 340);
            this.grpFleetOrchesteratorSettings.ResumeLayout(false);
            this.grpFleetOrchesteratorSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBSSL)).EndInit();
            this.ResumeLayout(false);

        }
    }


}
