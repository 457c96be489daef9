namespace Obrefen.Installer.Platform.Core.UI.Installer.InstallationResult
{
    partial class InstallationResultControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.installationResultLabel = new System.Windows.Forms.Label();
			this.clickFinishLabel = new System.Windows.Forms.Label();
			this.postActionCheckbox = new System.Windows.Forms.CheckBox();
			this.controlTablePanel = new System.Windows.Forms.TableLayoutPanel();
			this.restartValidationLabel = new Obrefen.Installer.Platform.Core.UI.Controls.ValidationLabel();
			this.controlTablePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// installationResultLabel
			// 
			this.installationResultLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.installationResultLabel.AutoSize = true;
			this.installationResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.installationResultLabel.Location = new System.Drawing.Point(0, 0);
			this.installationResultLabel.Margin = new System.Windows.Forms.Padding(0);
			this.installationResultLabel.Name = "installationResultLabel";
			this.installationResultLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 14);
			this.installationResultLabel.Size = new System.Drawing.Size(388, 29);
			this.installationResultLabel.TabIndex = 0;
			this.installationResultLabel.Text = "RESULT_TEXT";
			// 
			// clickFinishLabel
			// 
			this.clickFinishLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.clickFinishLabel.AutoSize = true;
			this.clickFinishLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.clickFinishLabel.Location = new System.Drawing.Point(0, 66);
			this.clickFinishLabel.Margin = new System.Windows.Forms.Padding(0);
			this.clickFinishLabel.Name = "clickFinishLabel";
			this.clickFinishLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
			this.clickFinishLabel.Size = new System.Drawing.Size(388, 25);
			this.clickFinishLabel.TabIndex = 1;
			this.clickFinishLabel.Text = "SDE_CLICK_FINISH_EXIT";
			// 
			// postActionCheckbox
			// 
			this.postActionCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.postActionCheckbox.AutoSize = true;
			this.postActionCheckbox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.postActionCheckbox.Location = new System.Drawing.Point(3, 94);
			this.postActionCheckbox.Name = "postActionCheckbox";
			this.postActionCheckbox.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
			this.postActionCheckbox.Size = new System.Drawing.Size(382, 39);
			this.postActionCheckbox.TabIndex = 2;
			this.postActionCheckbox.Text = "SDE_LAUNCH_PRODUCTNAME_NOW";
			this.postActionCheckbox.UseVisualStyleBackColor = true;
			// 
			// controlTablePanel
			// 
			this.controlTablePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.controlTablePanel.ColumnCount = 1;
			this.controlTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.controlTablePanel.Controls.Add(this.installationResultLabel, 0, 0);
			this.controlTablePanel.Controls.Add(this.postActionCheckbox, 0, 3);
			this.controlTablePanel.Controls.Add(this.clickFinishLabel, 0, 2);
			this.controlTablePanel.Controls.Add(this.restartValidationLabel, 0, 1);
			this.controlTablePanel.Location = new System.Drawing.Point(0, 0);
			this.controlTablePanel.Margin = new System.Windows.Forms.Padding(0);
			this.controlTablePanel.Name = "controlTablePanel";
			this.controlTablePanel.RowCount = 4;
			this.controlTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.controlTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.controlTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.controlTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.controlTablePanel.Size = new System.Drawing.Size(388, 379);
			this.controlTablePanel.TabIndex = 3;
			// 
			// restartValidationLabel
			// 
			this.restartValidationLabel.AutoSize = true;
			this.restartValidationLabel.BackColor = System.Drawing.SystemColors.Control;
			this.restartValidationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.restartValidationLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.restartValidationLabel.Location = new System.Drawing.Point(0, 29);
			this.restartValidationLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 14);
			this.restartValidationLabel.Name = "restartValidationLabel";
			this.restartValidationLabel.Size = new System.Drawing.Size(388, 23);
			this.restartValidationLabel.TabIndex = 3;
			this.restartValidationLabel.TabStop = false;
			// 
			// InstallationResultControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.controlTablePanel);
			this.Name = "InstallationResultControl";
			this.Size = new System.Drawing.Size(388, 379);
			this.controlTablePanel.ResumeLayout(false);
			this.controlTablePanel.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label installationResultLabel;
        private System.Windows.Forms.Label clickFinishLabel;
        public System.Windows.Forms.CheckBox postActionCheckbox;
        private System.Windows.Forms.TableLayoutPanel controlTablePanel;
        private Obrefen.Installer.Platform.Core.UI.Controls.ValidationLabel restartValidationLabel;
    }
}
