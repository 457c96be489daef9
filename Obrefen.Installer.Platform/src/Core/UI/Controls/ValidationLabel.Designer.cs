namespace Obrefen.Installer.Platform.Core.UI.Controls
{
    partial class ValidationLabel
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
			this.sizePanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// sizePanel
			// 
			this.sizePanel.BackColor = System.Drawing.SystemColors.Control;
			this.sizePanel.Location = new System.Drawing.Point(0, 0);
			this.sizePanel.Margin = new System.Windows.Forms.Padding(0);
			this.sizePanel.MaximumSize = new System.Drawing.Size(1, 1000);
			this.sizePanel.MinimumSize = new System.Drawing.Size(1, 0);
			this.sizePanel.Name = "sizePanel";
			this.sizePanel.Size = new System.Drawing.Size(1, 20);
			this.sizePanel.TabIndex = 2;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.sizePanel);
			this.DoubleBuffered = true;
			this.Name = "ValidationLabel";
			this.Size = new System.Drawing.Size(408, 20);
            this.ResumeLayout(false);

        }

        #endregion

		private System.Windows.Forms.Panel sizePanel;
	}
}
