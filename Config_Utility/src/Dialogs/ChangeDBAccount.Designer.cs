namespace Config_Utility.Dialogs
{
    partial class ChangeDBAccount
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
            this.grp_title = new System.Windows.Forms.GroupBox();
            this.lbl_New_Acount_Expl = new System.Windows.Forms.Label();
            this.rbtn_New_Account = new System.Windows.Forms.RadioButton();
            this.lbl_Existing_Expl = new System.Windows.Forms.Label();
            this.rbtn_Existing_Account = new System.Windows.Forms.RadioButton();
            this.grp_title.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp_title
            // 
            this.grp_title.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grp_title.Controls.Add(this.lbl_New_Acount_Expl);
            this.grp_title.Controls.Add(this.rbtn_New_Account);
            this.grp_title.Controls.Add(this.lbl_Existing_Expl);
            this.grp_title.Controls.Add(this.rbtn_Existing_Account);
            this.grp_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_title.Location = new System.Drawing.Point(12, 12);
            this.grp_title.Name = "grp_title";
            this.grp_title.Size = new System.Drawing.Size(420, 215);
            this.grp_title.TabIndex = 0;
            this.grp_title.TabStop = false;
            this.grp_title.Text = "grp_title";
            // 
            // lbl_New_Acount_Expl
            // 
            this.lbl_New_Acount_Expl.AutoSize = true;
            this.lbl_New_Acount_Expl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_New_Acount_Expl.Location = new System.Drawing.Point(6, 131);
            this.lbl_New_Acount_Expl.Name = "lbl_New_Acount_Expl";
            this.lbl_New_Acount_Expl.Size = new System.Drawing.Size(308, 63);
            this.lbl_New_Acount_Expl.TabIndex = 7;
            this.lbl_New_Acount_Expl.Text = "If you specify an account with administrative rights on other servers, "
                    + "then this application will be able to access and administer both the local comput" +
                    "er and remote computers.";
            this.lbl_New_Acount_Expl.MaximumSize = new System.Drawing.Size(308, 0);
            // 
            // rbtn_New_Account
            // 
            this.rbtn_New_Account.AutoSize = true;
            this.rbtn_New_Account.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn_New_Account.Location = new System.Drawing.Point(6, 108);
            this.rbtn_New_Account.Name = "rbtn_New_Account";
            this.rbtn_New_Account.Size = new System.Drawing.Size(98, 17);
            this.rbtn_New_Account.TabIndex = 2;
            this.rbtn_New_Account.TabStop = true;
            this.rbtn_New_Account.Text = "rbtn_Existing";
            this.rbtn_New_Account.UseVisualStyleBackColor = true;
            // 
            // lbl_Existing_Expl
            // 
            this.lbl_Existing_Expl.AutoSize = true;
            this.lbl_Existing_Expl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Existing_Expl.Location = new System.Drawing.Point(6, 42);
            this.lbl_Existing_Expl.Name = "lbl_Existing_Expl";
            this.lbl_Existing_Expl.Size = new System.Drawing.Size(308, 60);
            this.lbl_Existing_Expl.TabIndex = 7;
            this.lbl_Existing_Expl.Text = "An account will be created on this server with administrative privileges. T"
                    + "his application will only be able to access and administer the local computer";
            this.lbl_Existing_Expl.MaximumSize = new System.Drawing.Size(308, 0);
            // 
            // rbtn_Existing_Account
            // 
            this.rbtn_Existing_Account.AutoSize = true;
            this.rbtn_Existing_Account.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn_Existing_Account.Location = new System.Drawing.Point(6, 19);
            this.rbtn_Existing_Account.Name = "rbtn_Existing_Account";
            this.rbtn_Existing_Account.Size = new System.Drawing.Size(139, 17);
            this.rbtn_Existing_Account.TabIndex = 0;
            this.rbtn_Existing_Account.TabStop = true;
            this.rbtn_Existing_Account.Text = "rbtn_Local_Account";
            this.rbtn_Existing_Account.UseVisualStyleBackColor = true;
            // 
            // ChangeDBAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(444, 268);
            this.Controls.Add(this.grp_title);
            this.Name = "ChangeDBAccount";
            this.grp_title.ResumeLayout(false);
            this.grp_title.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grp_title;
        private System.Windows.Forms.RadioButton rbtn_Existing_Account;
        private System.Windows.Forms.RadioButton rbtn_New_Account;
        private System.Windows.Forms.Label lbl_Existing_Expl;
        private System.Windows.Forms.Label lbl_New_Acount_Expl;
    }
}
