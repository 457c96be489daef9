namespace Obrefen.Installer.Platform.Core.UI.Templates
{
    partial class ObrefenTopBannerForm_Dialog_Small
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObrefenTopBannerForm_Dialog_Small));
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // topBannerPanel
            // 
            this.topBannerPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("topBannerPanel.BackgroundImage")));
            this.topBannerPanel.Size = new System.Drawing.Size(432, 49);
            // 
            // buttonPanel
            // 
            this.buttonPanel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 206);
            this.buttonPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(432, 49);
            this.buttonPanel.TabIndex = 2;
            // 
            // ObrefenTopBannerForm_Dialog_Small
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(432, 255);
            this.Controls.Add(this.buttonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ObrefenTopBannerForm_Dialog_Small";
            this.Text = "ObrefenTopBannerForm_Dialog_Small";
            this.Controls.SetChildIndex(this.topBannerPanel, 0);
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel buttonPanel;
    }
}
