namespace Config_Utility.Dialogs
{
    partial class ChangeDBUserPassword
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
            this.rbtn_SqlAuth = new System.Windows.Forms.RadioButton();
            this.rbtn_WinNT = new System.Windows.Forms.RadioButton();
            this.cb_Azure = new System.Windows.Forms.CheckBox();
            this.txt_Confirm_Password = new System.Windows.Forms.TextBox();
            this.lbl_Confirm_Password = new System.Windows.Forms.Label();
            this.txt_New_Password = new System.Windows.Forms.TextBox();
            this.lbl_New_Password = new System.Windows.Forms.Label();
            this.txt_Old_Password = new System.Windows.Forms.TextBox();
            this.lbl_Old_Password = new System.Windows.Forms.Label();
            this.lbl_Name_of_User = new System.Windows.Forms.Label();
            this.lbl_UserName = new System.Windows.Forms.Label();
            this.lbl_Server_Location = new System.Windows.Forms.Label();
            this.lbl_Server = new System.Windows.Forms.Label();
            this.grp_title.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp_title
            // 
            this.grp_title.Controls.Add(this.rbtn_SqlAuth);
            this.grp_title.Controls.Add(this.rbtn_WinNT);
            this.grp_title.Controls.Add(this.cb_Azure);
            this.grp_title.Controls.Add(this.txt_Confirm_Password);
            this.grp_title.Controls.Add(this.lbl_Confirm_Password);
            this.grp_title.Controls.Add(this.txt_New_Password);
            this.grp_title.Controls.Add(this.lbl_New_Password);
            this.grp_title.Controls.Add(this.txt_Old_Password);
            this.grp_title.Controls.Add(this.lbl_Old_Password);
            this.grp_title.Controls.Add(this.lbl_Name_of_User);
            this.grp_title.Controls.Add(this.lbl_UserName);
            this.grp_title.Controls.Add(this.lbl_Server_Location);
            this.grp_title.Controls.Add(this.lbl_Server);
            this.grp_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_title.Location = new System.Drawing.Point(13, 13);
            this.grp_title.Name = "grp_title";
            this.grp_title.Size = new System.Drawing.Size(420, 215);
            this.grp_title.TabIndex = 0;
            this.grp_title.TabStop = false;
            this.grp_title.Text = "grp_title";
            // 
            // rbtn_SqlAuth
            // 
            this.rbtn_SqlAuth.AutoSize = true;
            this.rbtn_SqlAuth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn_SqlAuth.Location = new System.Drawing.Point(225, 124);
            this.rbtn_SqlAuth.Name = "rbtn_SqlAuth";
            this.rbtn_SqlAuth.Size = new System.Drawing.Size(86, 17);
            this.rbtn_SqlAuth.TabIndex = 40;
            this.rbtn_SqlAuth.Text = "rbtn_SqlAuth";
            this.rbtn_SqlAuth.UseVisualStyleBackColor = true;
            // 
            // rbtn_WinNT
            // 
            this.rbtn_WinNT.AutoSize = true;
            this.rbtn_WinNT.Checked = true;
            this.rbtn_WinNT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn_WinNT.Location = new System.Drawing.Point(225, 103);
            this.rbtn_WinNT.Name = "rbtn_WinNT";
            this.rbtn_WinNT.Size = new System.Drawing.Size(83, 17);
            this.rbtn_WinNT.TabIndex = 39;
            this.rbtn_WinNT.TabStop = true;
            this.rbtn_WinNT.Text = "rbtn_WinNT";
            this.rbtn_WinNT.UseVisualStyleBackColor = true;
            // 
            // cb_Azure
            // 
            this.cb_Azure.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cb_Azure.Enabled = false;
            this.cb_Azure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Azure.Location = new System.Drawing.Point(234, 147);
            this.cb_Azure.Name = "cb_Azure";
            this.cb_Azure.Size = new System.Drawing.Size(180, 58);
            this.cb_Azure.TabIndex = 38;
            this.cb_Azure.Text = "cb_Azure";
            this.cb_Azure.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cb_Azure.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.cb_Azure.UseVisualStyleBackColor = true;
            // 
            // txt_Confirm_Password
            // 
            this.txt_Confirm_Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Confirm_Password.Location = new System.Drawing.Point(9, 185);
            this.txt_Confirm_Password.Name = "txt_Confirm_Password";
            this.txt_Confirm_Password.PasswordChar = '*';
            this.txt_Confirm_Password.Size = new System.Drawing.Size(200, 20);
            this.txt_Confirm_Password.TabIndex = 9;
            this.txt_Confirm_Password.UseSystemPasswordChar = true;
            // 
            // lbl_Confirm_Password
            // 
            this.lbl_Confirm_Password.AutoSize = true;
            this.lbl_Confirm_Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Confirm_Password.Location = new System.Drawing.Point(7, 169);
            this.lbl_Confirm_Password.Name = "lbl_Confirm_Password";
            this.lbl_Confirm_Password.Size = new System.Drawing.Size(130, 13);
            this.lbl_Confirm_Password.TabIndex = 8;
            this.lbl_Confirm_Password.Text = "lbl_Confirm_Password";
            // 
            // txt_New_Password
            // 
            this.txt_New_Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_New_Password.Location = new System.Drawing.Point(9, 145);
            this.txt_New_Password.Name = "txt_New_Password";
            this.txt_New_Password.PasswordChar = '*';
            this.txt_New_Password.Size = new System.Drawing.Size(200, 20);
            this.txt_New_Password.TabIndex = 7;
            this.txt_New_Password.UseSystemPasswordChar = true;
            // 
            // lbl_New_Password
            // 
            this.lbl_New_Password.AutoSize = true;
            this.lbl_New_Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_New_Password.Location = new System.Drawing.Point(7, 128);
            this.lbl_New_Password.Name = "lbl_New_Password";
            this.lbl_New_Password.Size = new System.Drawing.Size(113, 13);
            this.lbl_New_Password.TabIndex = 6;
            this.lbl_New_Password.Text = "lbl_New_Password";
            // 
            // txt_Old_Password
            // 
            this.txt_Old_Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Old_Password.Location = new System.Drawing.Point(9, 104);
            this.txt_Old_Password.Name = "txt_Old_Password";
            this.txt_Old_Password.PasswordChar = '*';
            this.txt_Old_Password.Size = new System.Drawing.Size(200, 20);
            this.txt_Old_Password.TabIndex = 5;
            this.txt_Old_Password.UseSystemPasswordChar = true;
            // 
            // lbl_Old_Password
            // 
            this.lbl_Old_Password.AutoSize = true;
            this.lbl_Old_Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Old_Password.Location = new System.Drawing.Point(6, 87);
            this.lbl_Old_Password.Name = "lbl_Old_Password";
            this.lbl_Old_Password.Size = new System.Drawing.Size(107, 13);
            this.lbl_Old_Password.TabIndex = 4;
            this.lbl_Old_Password.Text = "lbl_Old_Password";
            // 
            // lbl_Name_of_User
            // 
            this.lbl_Name_of_User.AutoSize = true;
            this.lbl_Name_of_User.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Name_of_User.Location = new System.Drawing.Point(6, 64);
            this.lbl_Name_of_User.Name = "lbl_Name_of_User";
            this.lbl_Name_of_User.Size = new System.Drawing.Size(94, 13);
            this.lbl_Name_of_User.TabIndex = 3;
            this.lbl_Name_of_User.Text = "lbl_Name_of_User";
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.AutoSize = true;
            this.lbl_UserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_UserName.Location = new System.Drawing.Point(6, 51);
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Size = new System.Drawing.Size(85, 13);
            this.lbl_UserName.TabIndex = 2;
            this.lbl_UserName.Text = "lbl_UserName";
            // 
            // lbl_Server_Location
            // 
            this.lbl_Server_Location.AutoSize = true;
            this.lbl_Server_Location.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Server_Location.Location = new System.Drawing.Point(6, 29);
            this.lbl_Server_Location.Name = "lbl_Server_Location";
            this.lbl_Server_Location.Size = new System.Drawing.Size(101, 13);
            this.lbl_Server_Location.TabIndex = 1;
            this.lbl_Server_Location.Text = "lbl_Server_Location";
            // 
            // lbl_Server
            // 
            this.lbl_Server.AutoSize = true;
            this.lbl_Server.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Server.Location = new System.Drawing.Point(6, 16);
            this.lbl_Server.Name = "lbl_Server";
            this.lbl_Server.Size = new System.Drawing.Size(64, 13);
            this.lbl_Server.TabIndex = 0;
            this.lbl_Server.Text = "lbl_Server";
            // 
            // ChangeDBUserPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 266);
            this.Controls.Add(this.grp_title);
            this.Name = "ChangeDBUserPassword";
            this.Controls.SetChildIndex(this.grp_title, 0);
            this.Controls.SetChildIndex(this.btn_OK, 0);
            this.Controls.SetChildIndex(this.btn_Cancel, 0);
            this.grp_title.ResumeLayout(false);
            this.grp_title.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grp_title;
        private System.Windows.Forms.Label lbl_UserName;
        private System.Windows.Forms.Label lbl_Server_Location;
        private System.Windows.Forms.Label lbl_Server;
        private System.Windows.Forms.Label lbl_Name_of_User;
        private System.Windows.Forms.Label lbl_Confirm_Password;
        private System.Windows.Forms.TextBox txt_New_Password;
        private System.Windows.Forms.Label lbl_New_Password;
        private System.Windows.Forms.TextBox txt_Old_Password;
        private System.Windows.Forms.Label lbl_Old_Password;
        private System.Windows.Forms.TextBox txt_Confirm_Password;
        private System.Windows.Forms.RadioButton rbtn_SqlAuth;
        private System.Windows.Forms.RadioButton rbtn_WinNT;
        private System.Windows.Forms.CheckBox cb_Azure;
    }
}
