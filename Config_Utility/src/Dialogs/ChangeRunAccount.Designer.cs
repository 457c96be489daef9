namespace Config_Utility.Dialogs
{
    partial class ChangeRunAccount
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
            this.txt_Specify_Expl = new System.Windows.Forms.TextBox();
            this.rbtn_Existing = new System.Windows.Forms.RadioButton();
            this.txt_Local_Expl = new System.Windows.Forms.TextBox();
            this.rbtn_Local_Account = new System.Windows.Forms.RadioButton();
            this.grp_title.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(169, 233);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(250, 233);
            // 
            // grp_title
            // 
            this.grp_title.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grp_title.Controls.Add(this.txt_Specify_Expl);
            this.grp_title.Controls.Add(this.rbtn_Existing);
            this.grp_title.Controls.Add(this.txt_Local_Expl);
            this.grp_title.Controls.Add(this.rbtn_Local_Account);
            this.grp_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_title.Location = new System.Drawing.Point(12, 12);
            this.grp_title.Name = "grp_title";
            this.grp_title.Size = new System.Drawing.Size(320, 215);
            this.grp_title.TabIndex = 0;
            this.grp_title.TabStop = false;
            this.grp_title.Text = "grp_title";
            // 
            // txt_Specify_Expl
            // 
            this.txt_Specify_Expl.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Specify_Expl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Specify_Expl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Specify_Expl.Location = new System.Drawing.Point(6, 131);
            this.txt_Specify_Expl.Multiline = true;
            this.txt_Specify_Expl.Name = "txt_Specify_Expl";
            this.txt_Specify_Expl.ReadOnly = true;
            this.txt_Specify_Expl.Size = new System.Drawing.Size(308, 63);
            this.txt_Specify_Expl.TabIndex = 3;
            this.txt_Specify_Expl.TabStop = false;
            this.txt_Specify_Expl.Text = "If you specify an account with administrative rights on other servers, then this " +
    "application will be able to access and administer both the local computer and " +
    "remote computers.";
            // 
            // rbtn_Existing
            // 
            this.rbtn_Existing.AutoSize = true;
            this.rbtn_Existing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn_Existing.Location = new System.Drawing.Point(6, 108);
            this.rbtn_Existing.Name = "rbtn_Existing";
            this.rbtn_Existing.Size = new System.Drawing.Size(98, 17);
            this.rbtn_Existing.TabIndex = 2;
            this.rbtn_Existing.TabStop = true;
            this.rbtn_Existing.Text = "rbtn_Existing";
            this.rbtn_Existing.UseVisualStyleBackColor = true;
            // 
            // txt_Local_Expl
            // 
            this.txt_Local_Expl.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Local_Expl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Local_Expl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Local_Expl.Location = new System.Drawing.Point(6, 42);
            this.txt_Local_Expl.Multiline = true;
            this.txt_Local_Expl.Name = "txt_Local_Expl";
            this.txt_Local_Expl.ReadOnly = true;
            this.txt_Local_Expl.Size = new System.Drawing.Size(308, 60);
            this.txt_Local_Expl.TabIndex = 1;
            this.txt_Local_Expl.TabStop = false;
            this.txt_Local_Expl.Text = "An account will be created on this server with administrative privileges. This ap" +
    "plication will only be able to access and administer the local computer";
            // 
            // rbtn_Local_Account
            // 
            this.rbtn_Local_Account.AutoSize = true;
            this.rbtn_Local_Account.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn_Local_Account.Location = new System.Drawing.Point(6, 19);
            this.rbtn_Local_Account.Name = "rbtn_Local_Account";
            this.rbtn_Local_Account.Size = new System.Drawing.Size(139, 17);
            this.rbtn_Local_Account.TabIndex = 0;
            this.rbtn_Local_Account.TabStop = true;
            this.rbtn_Local_Account.Text = "rbtn_Local_Account";
            this.rbtn_Local_Account.UseVisualStyleBackColor = true;
            // 
            // ChangeRunAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(344, 268);
            this.Controls.Add(this.grp_title);
            this.Name = "ChangeRunAccount";
            this.Controls.SetChildIndex(this.btn_Cancel, 0);
            this.Controls.SetChildIndex(this.btn_OK, 0);
            this.Controls.SetChildIndex(this.grp_title, 0);
            this.grp_title.ResumeLayout(false);
            this.grp_title.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grp_title;
        private System.Windows.Forms.RadioButton rbtn_Local_Account;
        private System.Windows.Forms.TextBox txt_Local_Expl;
        private System.Windows.Forms.RadioButton rbtn_Existing;
        private System.Windows.Forms.TextBox txt_Specify_Expl;
    }
}
