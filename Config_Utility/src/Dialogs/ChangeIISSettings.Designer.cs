namespace Config_Utility.Dialogs
{
    partial class ChangeIISSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grp_title = new System.Windows.Forms.GroupBox();
            this.txt_redirect_expl = new System.Windows.Forms.TextBox();

            this.cxb_redirect = new System.Windows.Forms.CheckBox();
            this.txt_Virtual_Directory = new System.Windows.Forms.TextBox();
            this.lbl_Virtual_Directory = new System.Windows.Forms.Label();
            this.grp_title.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(169, 234);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(250, 234);
            // 
            // grp_title
            // 
            this.grp_title.Controls.Add(this.txt_redirect_expl);
            this.grp_title.Controls.Add(this.cxb_redirect);
            this.grp_title.Controls.Add(this.txt_Virtual_Directory);
            this.grp_title.Controls.Add(this.lbl_Virtual_Directory);
            this.grp_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_title.Location = new System.Drawing.Point(13, 13);
            this.grp_title.Name = "grp_title";
            this.grp_title.Size = new System.Drawing.Size(320, 215);
            this.grp_title.TabIndex = 0;
            this.grp_title.TabStop = false;
            this.grp_title.Text = "grp_title";
            // 
            // txt_redirect_expl
            // 
            this.txt_redirect_expl.BackColor = System.Drawing.SystemColors.Control;
            this.txt_redirect_expl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_redirect_expl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_redirect_expl.Location = new System.Drawing.Point(10, 105);
            this.txt_redirect_expl.Multiline = true;
            this.txt_redirect_expl.Name = "txt_redirect_expl";
            this.txt_redirect_expl.Size = new System.Drawing.Size(304, 104);
            this.txt_redirect_expl.TabIndex = 3;
            // 
            // cxb_redirect
            // 
            this.cxb_redirect.AutoSize = true;
            this.cxb_redirect.Checked = true;
            this.cxb_redirect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cxb_redirect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cxb_redirect.Location = new System.Drawing.Point(10, 81);
            this.cxb_redirect.Name = "cxb_redirect";
            this.cxb_redirect.Size = new System.Drawing.Size(96, 17);
            this.cxb_redirect.TabIndex = 2;
            this.cxb_redirect.Text = "cxb_redirect";
            this.cxb_redirect.UseVisualStyleBackColor = true;
            // 
            // txt_Virtual_Directory
            // 
            this.txt_Virtual_Directory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Virtual_Directory.Location = new System.Drawing.Point(10, 40);
            this.txt_Virtual_Directory.Name = "txt_Virtual_Directory";
            this.txt_Virtual_Directory.Size = new System.Drawing.Size(200, 20);
            this.txt_Virtual_Directory.TabIndex = 1;
            // 
            // lbl_Virtual_Directory
            // 
            this.lbl_Virtual_Directory.AutoSize = true;
            this.lbl_Virtual_Directory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Virtual_Directory.Location = new System.Drawing.Point(7, 23);
            this.lbl_Virtual_Directory.Name = "lbl_Virtual_Directory";
            this.lbl_Virtual_Directory.Size = new System.Drawing.Size(121, 13);
            this.lbl_Virtual_Directory.TabIndex = 0;
            this.lbl_Virtual_Directory.Text = "lbl_Virtual_Directory";
            // 
            // ChangeIISSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 266);
            this.Controls.Add(this.grp_title);
            this.Name = "ChangeIISSettings";
            this.Controls.SetChildIndex(this.btn_Cancel, 0);
            this.Controls.SetChildIndex(this.btn_OK, 0);
            this.Controls.SetChildIndex(this.grp_title, 0);
            this.grp_title.ResumeLayout(false);
            this.grp_title.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grp_title;
        private System.Windows.Forms.TextBox txt_Virtual_Directory;
        private System.Windows.Forms.Label lbl_Virtual_Directory;
        private System.Windows.Forms.TextBox txt_redirect_expl;
        private System.Windows.Forms.CheckBox cxb_redirect;
    }
}
