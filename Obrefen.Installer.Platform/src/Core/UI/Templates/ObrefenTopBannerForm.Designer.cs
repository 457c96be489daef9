namespace Obrefen.Installer.Platform.Core.UI.Templates
{
    partial class ObrefenTopBannerForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObrefenTopBannerForm));
            this.topBannerPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // topBannerPanel
            // 
            this.topBannerPanel.BackColor = System.Drawing.Color.Transparent;
            this.topBannerPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.topBannerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topBannerPanel.Location = new System.Drawing.Point(0, 0);
            this.topBannerPanel.Margin = new System.Windows.Forms.Padding(0);
            this.topBannerPanel.Name = "topBannerPanel";
            this.topBannerPanel.Size = new System.Drawing.Size(597, 66);
            this.topBannerPanel.TabIndex = 1;
            // 
            // ObrefenTopBannerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 436);
            this.Controls.Add(this.topBannerPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ObrefenTopBannerForm";
            this.Text = "ObrefenTopBannerForm";
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel topBannerPanel;
    }
}
