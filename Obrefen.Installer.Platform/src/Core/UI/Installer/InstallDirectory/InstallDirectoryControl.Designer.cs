
namespace Obrefen.Installer.Platform.Core.UI.Installer.InstallDirectory
{
    partial class InstallDirectoryControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label installProductNameToLabel;
        public System.Windows.Forms.Label spaceRequiredLabel;
        public System.Windows.Forms.Label spaceAvailableLabel;
        public System.Windows.Forms.Button changeInstalldirButton;
        public System.Windows.Forms.TextBox installdirTextbox;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public Controls.ValidationLabel installdirValidation;
        private System.Windows.Forms.PictureBox folderPictureBox;
        private System.Windows.Forms.TableLayoutPanel descriptorTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel browseTableLayoutPanel;
        /// <summary>
        /// Layout Panel for the Space required, space free and validation boxes
        /// </summary>
        protected System.Windows.Forms.TableLayoutPanel spaceTableLayoutPanel;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.changeInstalldirButton = new System.Windows.Forms.Button();
            this.installProductNameToLabel = new System.Windows.Forms.Label();
            this.descriptorTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.folderPictureBox = new System.Windows.Forms.PictureBox();
            this.browseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.installdirTextbox = new System.Windows.Forms.TextBox();
            this.spaceRequiredLabel = new System.Windows.Forms.Label();
            this.spaceAvailableLabel = new System.Windows.Forms.Label();
            this.installdirValidation = new Obrefen.Installer.Platform.Core.UI.Controls.ValidationLabel();
            this.spaceTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.descriptorTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.folderPictureBox)).BeginInit();
            this.browseTableLayoutPanel.SuspendLayout();
            this.spaceTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // changeInstalldirButton
            // 
            this.changeInstalldirButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.changeInstalldirButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.changeInstalldirButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.changeInstalldirButton.Location = new System.Drawing.Point(398, 2);
            this.changeInstalldirButton.Margin = new System.Windows.Forms.Padding(6, 2, 6, 3);
            this.changeInstalldirButton.Name = "changeInstalldirButton";
            this.changeInstalldirButton.Size = new System.Drawing.Size(108, 25);
            this.changeInstalldirButton.TabIndex = 1;
            this.changeInstalldirButton.Text = "SDE_CHANGE2";
            this.changeInstalldirButton.UseVisualStyleBackColor = true;
            // 
            // installProductNameToLabel
            // 
            this.installProductNameToLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.installProductNameToLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.installProductNameToLabel.Location = new System.Drawing.Point(56, 0);
            this.installProductNameToLabel.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.installProductNameToLabel.Name = "installProductNameToLabel";
            this.installProductNameToLabel.Size = new System.Drawing.Size(456, 50);
            this.installProductNameToLabel.TabIndex = 0;
            this.installProductNameToLabel.Text = "SDE_INSTALL_PRODUCTNAME_TO";
            this.installProductNameToLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descriptorTableLayoutPanel
            // 
            this.descriptorTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptorTableLayoutPanel.ColumnCount = 2;
            this.descriptorTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.descriptorTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.descriptorTableLayoutPanel.Controls.Add(this.folderPictureBox, 0, 0);
            this.descriptorTableLayoutPanel.Controls.Add(this.installProductNameToLabel, 1, 0);
            this.descriptorTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.descriptorTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.descriptorTableLayoutPanel.Name = "descriptorTableLayoutPanel";
            this.descriptorTableLayoutPanel.RowCount = 1;
            this.descriptorTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.descriptorTableLayoutPanel.Size = new System.Drawing.Size(512, 60);
            this.descriptorTableLayoutPanel.TabIndex = 0;
            // 
            // folderPictureBox
            // 
            this.folderPictureBox.Image = global::Obrefen.Installer.Platform.Core.Properties.Resources.Obrefen_Installdir_Open_Folder_Grey;
            this.folderPictureBox.Location = new System.Drawing.Point(0, 0);
            this.folderPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.folderPictureBox.Name = "folderPictureBox";
            this.folderPictureBox.Size = new System.Drawing.Size(50, 50);
            this.folderPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.folderPictureBox.TabIndex = 0;
            this.folderPictureBox.TabStop = false;
            // 
            // browseTableLayoutPanel
            // 
            this.browseTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.browseTableLayoutPanel.ColumnCount = 2;
            this.browseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.browseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.browseTableLayoutPanel.Controls.Add(this.changeInstalldirButton, 1, 0);
            this.browseTableLayoutPanel.Controls.Add(this.installdirTextbox, 0, 0);
            this.browseTableLayoutPanel.Location = new System.Drawing.Point(0, 63);
            this.browseTableLayoutPanel.Name = "browseTableLayoutPanel";
            this.browseTableLayoutPanel.RowCount = 1;
            this.browseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.browseTableLayoutPanel.Size = new System.Drawing.Size(512, 32);
            this.browseTableLayoutPanel.TabIndex = 1;
            // 
            // installdirTextbox
            // 
            this.installdirTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.installdirTextbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.installdirTextbox.Location = new System.Drawing.Point(3, 4);
            this.installdirTextbox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.installdirTextbox.Name = "installdirTextbox";
            this.installdirTextbox.Size = new System.Drawing.Size(386, 21);
            this.installdirTextbox.TabIndex = 0;
            // 
            // spaceRequiredLabel
            // 
            this.spaceRequiredLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spaceRequiredLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spaceRequiredLabel.Location = new System.Drawing.Point(0, 0);
            this.spaceRequiredLabel.Margin = new System.Windows.Forms.Padding(0);
            this.spaceRequiredLabel.Name = "spaceRequiredLabel";
            this.spaceRequiredLabel.Size = new System.Drawing.Size(512, 20);
            this.spaceRequiredLabel.TabIndex = 2;
            this.spaceRequiredLabel.Text = "SDE_SPACE_REQUIRED_FMTSTR";
            // 
            // spaceAvailableLabel
            // 
            this.spaceAvailableLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spaceAvailableLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spaceAvailableLabel.Location = new System.Drawing.Point(0, 20);
            this.spaceAvailableLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 14);
            this.spaceAvailableLabel.Name = "spaceAvailableLabel";
            this.spaceAvailableLabel.Size = new System.Drawing.Size(512, 20);
            this.spaceAvailableLabel.TabIndex = 3;
            this.spaceAvailableLabel.Text = "SDE_SPACE_AVAILABLE_FMTSTR";
            // 
            // installdirValidation
            // 
            this.installdirValidation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.installdirValidation.BackColor = System.Drawing.SystemColors.Control;
            this.installdirValidation.Location = new System.Drawing.Point(3, 57);
            this.installdirValidation.Name = "installdirValidation";
            this.installdirValidation.Size = new System.Drawing.Size(506, 82);
            this.installdirValidation.TabIndex = 4;
            this.installdirValidation.TabStop = false;
            //
            // spaceTableLayoutPanel
            //
            this.spaceTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.spaceTableLayoutPanel.ColumnCount = 1;
            this.spaceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.spaceTableLayoutPanel.Controls.Add(this.spaceRequiredLabel, 0, 0);
            this.spaceTableLayoutPanel.Controls.Add(this.installdirValidation, 0, 2);
            this.spaceTableLayoutPanel.Controls.Add(this.spaceAvailableLabel, 0, 1);
            this.spaceTableLayoutPanel.Location = new System.Drawing.Point(0, 110);
            this.spaceTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.spaceTableLayoutPanel.Name = "spaceTableLayoutPanel";
            this.spaceTableLayoutPanel.RowCount = 3;
            this.spaceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.spaceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.spaceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.spaceTableLayoutPanel.Size = new System.Drawing.Size(512, 146);
            this.spaceTableLayoutPanel.TabIndex = 5;
            //
            // InstallDirectoryControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spaceTableLayoutPanel);
            this.Controls.Add(this.browseTableLayoutPanel);
            this.Controls.Add(this.descriptorTableLayoutPanel);
            this.Name = "InstallDirectoryControl";
            this.Size = new System.Drawing.Size(512, 466);
            this.descriptorTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.folderPictureBox)).EndInit();
            this.browseTableLayoutPanel.ResumeLayout(false);
            this.browseTableLayoutPanel.PerformLayout();
            this.spaceTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
