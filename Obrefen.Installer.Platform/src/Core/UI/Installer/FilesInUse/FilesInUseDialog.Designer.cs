namespace Obrefen.Installer.Platform.Core.UI.Installer.FilesInUse
{
    partial class FilesInUseDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilesInUseDialog));
            this.filesInUseDescriptionLabel = new System.Windows.Forms.Label();
            this.applicationsListBox = new System.Windows.Forms.ListBox();
            this.buttonsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.retryButton = new System.Windows.Forms.Button();
            this.controlTablePanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonsFlowLayoutPanel.SuspendLayout();
            this.controlTablePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topBannerPanel
            // 
            this.topBannerPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("topBannerPanel.BackgroundImage")));
            this.topBannerPanel.Size = new System.Drawing.Size(494, 50);
            this.topBannerPanel.TabIndex = 0;
            // 
            // filesInUseDescriptionLabel
            // 
            this.filesInUseDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.filesInUseDescriptionLabel.AutoSize = true;
            this.filesInUseDescriptionLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filesInUseDescriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.filesInUseDescriptionLabel.Margin = new System.Windows.Forms.Padding(0);
            this.filesInUseDescriptionLabel.Name = "filesInUseDescriptionLabel";
            this.filesInUseDescriptionLabel.Padding = new System.Windows.Forms.Padding(11, 0, 11, 8);
            this.filesInUseDescriptionLabel.Size = new System.Drawing.Size(494, 23);
            this.filesInUseDescriptionLabel.TabIndex = 0;
            this.filesInUseDescriptionLabel.Text = "SDE_FOLLOWING_APPLICATIONS_USING1";
            // 
            // applicationsListBox
            // 
            this.applicationsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.applicationsListBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.applicationsListBox.FormattingEnabled = true;
            this.applicationsListBox.ItemHeight = 15;
            this.applicationsListBox.Location = new System.Drawing.Point(12, 29);
            this.applicationsListBox.Margin = new System.Windows.Forms.Padding(12, 6, 12, 1);
            this.applicationsListBox.Name = "applicationsListBox";
            this.applicationsListBox.Size = new System.Drawing.Size(470, 124);
            this.applicationsListBox.TabIndex = 1;
            // 
            // buttonsFlowLayoutPanel
            // 
            this.buttonsFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonsFlowLayoutPanel.Controls.Add(this.cancelButton);
            this.buttonsFlowLayoutPanel.Controls.Add(this.retryButton);
            this.buttonsFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.buttonsFlowLayoutPanel.Location = new System.Drawing.Point(0, 154);
            this.buttonsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonsFlowLayoutPanel.Name = "buttonsFlowLayoutPanel";
            this.buttonsFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(11, 11, 0, 0);
            this.buttonsFlowLayoutPanel.Size = new System.Drawing.Size(494, 48);
            this.buttonsFlowLayoutPanel.TabIndex = 2;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(378, 11);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(0);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(105, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "SDE_CANCEL";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // retryButton
            // 
            this.retryButton.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.retryButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.retryButton.Location = new System.Drawing.Point(263, 11);
            this.retryButton.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.retryButton.Name = "retryButton";
            this.retryButton.Size = new System.Drawing.Size(105, 23);
            this.retryButton.TabIndex = 0;
            this.retryButton.Text = "SDE_RETRY";
            this.retryButton.UseVisualStyleBackColor = true;
            this.retryButton.Click += new System.EventHandler(this.retryButton_Click);
            // 
            // controlTablePanel
            // 
            this.controlTablePanel.AutoSize = true;
            this.controlTablePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlTablePanel.ColumnCount = 1;
            this.controlTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.controlTablePanel.Controls.Add(this.filesInUseDescriptionLabel, 0, 0);
            this.controlTablePanel.Controls.Add(this.applicationsListBox, 0, 1);
            this.controlTablePanel.Controls.Add(this.buttonsFlowLayoutPanel, 0, 2);
            this.controlTablePanel.Location = new System.Drawing.Point(0, 64);
            this.controlTablePanel.Margin = new System.Windows.Forms.Padding(0);
            this.controlTablePanel.MaximumSize = new System.Drawing.Size(494, 0);
            this.controlTablePanel.Name = "controlTablePanel";
            this.controlTablePanel.RowCount = 3;
            this.controlTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.controlTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.controlTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.controlTablePanel.Size = new System.Drawing.Size(494, 202);
            this.controlTablePanel.TabIndex = 6;
            // 
            // FilesInUseDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(494, 263);
            this.ControlBox = false;
            this.Controls.Add(this.controlTablePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FilesInUseDialog";
            this.Text = "Obrefen® Setup Wizard";
            this.Controls.SetChildIndex(this.topBannerPanel, 0);
            this.Controls.SetChildIndex(this.controlTablePanel, 0);
            this.buttonsFlowLayoutPanel.ResumeLayout(false);
            this.controlTablePanel.ResumeLayout(false);
            this.controlTablePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label filesInUseDescriptionLabel;
        private System.Windows.Forms.ListBox applicationsListBox;
        private System.Windows.Forms.FlowLayoutPanel buttonsFlowLayoutPanel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button retryButton;
        private System.Windows.Forms.TableLayoutPanel controlTablePanel;
    }
}
