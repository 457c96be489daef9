namespace Obrefen.Installer.Platform.Core.UI.DownloadProgress
{
    partial class DownloadProgressForm_Basic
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadProgressForm_Basic));
            this.downloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.downloadStatusLabel = new System.Windows.Forms.Label();
            this.downloadPicture = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.buttonFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.downloadPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.buttonFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.buttonFlowLayoutPanel);
            // 
            // topBannerPanel
            // 
            this.topBannerPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("topBannerPanel.BackgroundImage")));
            this.topBannerPanel.TabIndex = 0;
            // 
            // downloadProgressBar
            // 
            this.tableLayoutPanel.SetColumnSpan(this.downloadProgressBar, 2);
            this.downloadProgressBar.Location = new System.Drawing.Point(12, 73);
            this.downloadProgressBar.Margin = new System.Windows.Forms.Padding(12, 3, 12, 3);
            this.downloadProgressBar.Name = "downloadProgressBar";
            this.downloadProgressBar.Size = new System.Drawing.Size(408, 12);
            this.downloadProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.downloadProgressBar.TabIndex = 1;
            // 
            // downloadStatusLabel
            // 
            this.downloadStatusLabel.AutoSize = true;
            this.downloadStatusLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.downloadStatusLabel.Location = new System.Drawing.Point(43, 30);
            this.downloadStatusLabel.Margin = new System.Windows.Forms.Padding(3, 30, 3, 0);
            this.downloadStatusLabel.Name = "downloadStatusLabel";
            this.downloadStatusLabel.Size = new System.Drawing.Size(130, 15);
            this.downloadStatusLabel.TabIndex = 0;
            this.downloadStatusLabel.Text = "SDE_DOWNLOADING";
            // 
            // downloadPicture
            // 
            this.downloadPicture.Image = ((System.Drawing.Image)(resources.GetObject("downloadPicture.Image")));
            this.downloadPicture.Location = new System.Drawing.Point(12, 24);
            this.downloadPicture.Margin = new System.Windows.Forms.Padding(12, 24, 3, 3);
            this.downloadPicture.Name = "downloadPicture";
            this.downloadPicture.Size = new System.Drawing.Size(25, 25);
            this.downloadPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.downloadPicture.TabIndex = 1;
            this.downloadPicture.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(597, 66);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.downloadStatusLabel, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.downloadProgressBar, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.downloadPicture, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 49);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(432, 157);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // cancelButton
            // 
            this.cancelButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(301, 12);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(120, 23);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "SDE_CANCEL";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // buttonFlowLayoutPanel
            // 
            this.buttonFlowLayoutPanel.Controls.Add(this.cancelButton);
            this.buttonFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.buttonFlowLayoutPanel.Location = new System.Drawing.Point(0, 1);
            this.buttonFlowLayoutPanel.Name = "buttonFlowLayoutPanel";
            this.buttonFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(8, 9, 0, 0);
            this.buttonFlowLayoutPanel.Size = new System.Drawing.Size(432, 48);
            this.buttonFlowLayoutPanel.TabIndex = 0;
            // 
            // DownloadProgressForm_Basic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 255);
            this.Controls.Add(this.tableLayoutPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "DownloadProgressForm_Basic";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SDE_OBREFEN_SETUP_WIZARD";
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.topBannerPanel, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel, 0);
            this.buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.downloadPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.buttonFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Label downloadStatusLabel;
        public System.Windows.Forms.PictureBox downloadPicture;
        public System.Windows.Forms.ProgressBar downloadProgressBar;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.FlowLayoutPanel buttonFlowLayoutPanel;
    }
}
