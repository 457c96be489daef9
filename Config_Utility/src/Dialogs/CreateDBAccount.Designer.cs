namespace Config_Utility.Dialogs
{
    partial class CreateDBAccount
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grp_title = new System.Windows.Forms.GroupBox();
            this.gbSqlInfo = new System.Windows.Forms.GroupBox();
            this.rbtn_SqlAuth = new System.Windows.Forms.RadioButton();
            this.rbtn_WinNT = new System.Windows.Forms.RadioButton();
            this.cb_Azure = new System.Windows.Forms.CheckBox();
            this.grp_NewDB_User = new System.Windows.Forms.GroupBox();
            this.lbl_privilege = new System.Windows.Forms.Label();
            this.txt_DB_Confirm_Password = new System.Windows.Forms.TextBox();
            this.lbl_Confirm_Password = new System.Windows.Forms.Label();
            this.txt_DB_Password = new System.Windows.Forms.TextBox();
            this.lbl_DB_Password = new System.Windows.Forms.Label();
            this.txt_DB_UserName = new System.Windows.Forms.TextBox();
            this.lbl_DB_UserName = new System.Windows.Forms.Label();
            this.grp_Auth_Account = new System.Windows.Forms.GroupBox();
            this.lbl_SQL_Auth = new System.Windows.Forms.Label();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.lbl_Password = new System.Windows.Forms.Label();
            this.txt_UserName = new System.Windows.Forms.TextBox();
            this.lbl_UserName = new System.Windows.Forms.Label();
            this.lbl_Server_Location = new System.Windows.Forms.Label();
            this.lbl_Server = new System.Windows.Forms.Label();
            this.grp_title.SuspendLayout();
            this.gbSqlInfo.SuspendLayout();
            this.grp_NewDB_User.SuspendLayout();
            this.grp_Auth_Account.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(168, 294);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(249, 294);
            // 
            // grp_title
            // 
            this.grp_title.Controls.Add(this.gbSqlInfo);
            this.grp_title.Controls.Add(this.grp_NewDB_User);
            this.grp_title.Controls.Add(this.grp_Auth_Account);
            this.grp_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_title.Location = new System.Drawing.Point(12, 5);
            this.grp_title.Name = "grp_title";
            this.grp_title.Size = new System.Drawing.Size(467, 285);
            this.grp_title.TabIndex = 0;
            this.grp_title.TabStop = false;
            this.grp_title.Text = "grp_title";
            // 
            // gbSqlInfo
            // 
            this.gbSqlInfo.Controls.Add(this.rbtn_SqlAuth);
            this.gbSqlInfo.Controls.Add(this.rbtn_WinNT);
            this.gbSqlInfo.Controls.Add(this.cb_Azure);
            this.gbSqlInfo.Location = new System.Drawing.Point(7, 225);
            this.gbSqlInfo.Name = "gbSqlInfo";
            this.gbSqlInfo.Size = new System.Drawing.Size(454, 54);
            this.gbSqlInfo.TabIndex = 2;
            this.gbSqlInfo.TabStop = false;
            // 
            // rbtn_SqlAuth
            // 
            this.rbtn_SqlAuth.AutoSize = true;
            this.rbtn_SqlAuth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn_SqlAuth.Location = new System.Drawing.Point(9, 10);
            this.rbtn_SqlAuth.Name = "rbtn_SqlAuth";
            this.rbtn_SqlAuth.Size = new System.Drawing.Size(86, 17);
            this.rbtn_SqlAuth.TabIndex = 43;
            this.rbtn_SqlAuth.Text = "rbtn_SqlAuth";
            this.rbtn_SqlAuth.UseVisualStyleBackColor = true;
            // 
            // rbtn_WinNT
            // 
            this.rbtn_WinNT.AutoSize = true;
            this.rbtn_WinNT.Checked = true;
            this.rbtn_WinNT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn_WinNT.Location = new System.Drawing.Point(239, 10);
            this.rbtn_WinNT.Name = "rbtn_WinNT";
            this.rbtn_WinNT.Size = new System.Drawing.Size(83, 17);
            this.rbtn_WinNT.TabIndex = 42;
            this.rbtn_WinNT.TabStop = true;
            this.rbtn_WinNT.Text = "rbtn_WinNT";
            this.rbtn_WinNT.UseVisualStyleBackColor = true;
            // 
            // cb_Azure
            // 
            this.cb_Azure.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cb_Azure.Enabled = false;
            this.cb_Azure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Azure.Location = new System.Drawing.Point(21, 31);
            this.cb_Azure.Name = "cb_Azure";
            this.cb_Azure.Size = new System.Drawing.Size(427, 20);
            this.cb_Azure.TabIndex = 41;
            this.cb_Azure.Text = "cb_Azure";
            this.cb_Azure.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cb_Azure.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.cb_Azure.UseVisualStyleBackColor = true;
            // 
            // grp_NewDB_User
            // 
            this.grp_NewDB_User.Controls.Add(this.lbl_privilege);
            this.grp_NewDB_User.Controls.Add(this.txt_DB_Confirm_Password);
            this.grp_NewDB_User.Controls.Add(this.lbl_Confirm_Password);
            this.grp_NewDB_User.Controls.Add(this.txt_DB_Password);
            this.grp_NewDB_User.Controls.Add(this.lbl_DB_Password);
            this.grp_NewDB_User.Controls.Add(this.txt_DB_UserName);
            this.grp_NewDB_User.Controls.Add(this.lbl_DB_UserName);
            this.grp_NewDB_User.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_NewDB_User.Location = new System.Drawing.Point(237, 19);
            this.grp_NewDB_User.Name = "grp_NewDB_User";
            this.grp_NewDB_User.Size = new System.Drawing.Size(224, 200);
            this.grp_NewDB_User.TabIndex = 1;
            this.grp_NewDB_User.TabStop = false;
            this.grp_NewDB_User.Text = "grp_NewDB_User";
            // 
            // lbl_privilege
            // 
            this.lbl_privilege.AutoSize = true;
            this.lbl_privilege.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_privilege.Location = new System.Drawing.Point(9, 33);
            this.lbl_privilege.MaximumSize = new System.Drawing.Size(209, 0);
            this.lbl_privilege.Name = "lbl_privilege";
            this.lbl_privilege.Size = new System.Drawing.Size(62, 13);
            this.lbl_privilege.TabIndex = 7;
            this.lbl_privilege.Text = "lbl_privilege";
            // 
            // txt_DB_Confirm_Password
            // 
            this.txt_DB_Confirm_Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_DB_Confirm_Password.Location = new System.Drawing.Point(9, 173);
            this.txt_DB_Confirm_Password.Name = "txt_DB_Confirm_Password";
            this.txt_DB_Confirm_Password.PasswordChar = '*';
            this.txt_DB_Confirm_Password.Size = new System.Drawing.Size(200, 20);
            this.txt_DB_Confirm_Password.TabIndex = 6;
            this.txt_DB_Confirm_Password.UseSystemPasswordChar = true;
            // 
            // lbl_Confirm_Password
            // 
            this.lbl_Confirm_Password.AutoSize = true;
            this.lbl_Confirm_Password.Location = new System.Drawing.Point(6, 157);
            this.lbl_Confirm_Password.Name = "lbl_Confirm_Password";
            this.lbl_Confirm_Password.Size = new System.Drawing.Size(130, 13);
            this.lbl_Confirm_Password.TabIndex = 5;
            this.lbl_Confirm_Password.Text = "lbl_Confirm_Password";
            // 
            // txt_DB_Password
            // 
            this.txt_DB_Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_DB_Password.Location = new System.Drawing.Point(9, 130);
            this.txt_DB_Password.Name = "txt_DB_Password";
            this.txt_DB_Password.PasswordChar = '*';
            this.txt_DB_Password.Size = new System.Drawing.Size(200, 20);
            this.txt_DB_Password.TabIndex = 4;
            this.txt_DB_Password.UseSystemPasswordChar = true;
            // 
            // lbl_DB_Password
            // 
            this.lbl_DB_Password.AutoSize = true;
            this.lbl_DB_Password.Location = new System.Drawing.Point(6, 113);
            this.lbl_DB_Password.Name = "lbl_DB_Password";
            this.lbl_DB_Password.Size = new System.Drawing.Size(105, 13);
            this.lbl_DB_Password.TabIndex = 3;
            this.lbl_DB_Password.Text = "lbl_DB_Password";
            // 
            // txt_DB_UserName
            // 
            this.txt_DB_UserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_DB_UserName.Location = new System.Drawing.Point(9, 86);
            this.txt_DB_UserName.Name = "txt_DB_UserName";
            this.txt_DB_UserName.Size = new System.Drawing.Size(200, 20);
            this.txt_DB_UserName.TabIndex = 2;
            // 
            // lbl_DB_UserName
            // 
            this.lbl_DB_UserName.AutoSize = true;
            this.lbl_DB_UserName.Location = new System.Drawing.Point(6, 70);
            this.lbl_DB_UserName.Name = "lbl_DB_UserName";
            this.lbl_DB_UserName.Size = new System.Drawing.Size(109, 13);
            this.lbl_DB_UserName.TabIndex = 1;
            this.lbl_DB_UserName.Text = "lbl_DB_UserName";
            // 
            // grp_Auth_Account
            // 
            this.grp_Auth_Account.Controls.Add(this.lbl_SQL_Auth);
            this.grp_Auth_Account.Controls.Add(this.txt_Password);
            this.grp_Auth_Account.Controls.Add(this.lbl_Password);
            this.grp_Auth_Account.Controls.Add(this.txt_UserName);
            this.grp_Auth_Account.Controls.Add(this.lbl_UserName);
            this.grp_Auth_Account.Controls.Add(this.lbl_Server_Location);
            this.grp_Auth_Account.Controls.Add(this.lbl_Server);
            this.grp_Auth_Account.Location = new System.Drawing.Point(7, 19);
            this.grp_Auth_Account.Name = "grp_Auth_Account";
            this.grp_Auth_Account.Size = new System.Drawing.Size(224, 200);
            this.grp_Auth_Account.TabIndex = 0;
            this.grp_Auth_Account.TabStop = false;
            this.grp_Auth_Account.Text = "grp_Auth_Account";
            // 
            // lbl_SQL_Auth
            // 
            this.lbl_SQL_Auth.AutoSize = true;
            this.lbl_SQL_Auth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SQL_Auth.Location = new System.Drawing.Point(7, 33);
            this.lbl_SQL_Auth.MaximumSize = new System.Drawing.Size(211, 0);
            this.lbl_SQL_Auth.Name = "lbl_SQL_Auth";
            this.lbl_SQL_Auth.Size = new System.Drawing.Size(72, 13);
            this.lbl_SQL_Auth.TabIndex = 7;
            this.lbl_SQL_Auth.Text = "lbl_SQL_Auth";
            // 
            // txt_Password
            // 
            this.txt_Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Password.Location = new System.Drawing.Point(9, 172);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.PasswordChar = '*';
            this.txt_Password.Size = new System.Drawing.Size(200, 20);
            this.txt_Password.TabIndex = 6;
            this.txt_Password.UseSystemPasswordChar = true;
            // 
            // lbl_Password
            // 
            this.lbl_Password.AutoSize = true;
            this.lbl_Password.Location = new System.Drawing.Point(9, 155);
            this.lbl_Password.Name = "lbl_Password";
            this.lbl_Password.Size = new System.Drawing.Size(81, 13);
            this.lbl_Password.TabIndex = 5;
            this.lbl_Password.Text = "lbl_Password";
            // 
            // txt_UserName
            // 
            this.txt_UserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_UserName.Location = new System.Drawing.Point(9, 128);
            this.txt_UserName.Name = "txt_UserName";
            this.txt_UserName.Size = new System.Drawing.Size(200, 20);
            this.txt_UserName.TabIndex = 4;
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.AutoSize = true;
            this.lbl_UserName.Location = new System.Drawing.Point(6, 111);
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Size = new System.Drawing.Size(85, 13);
            this.lbl_UserName.TabIndex = 3;
            this.lbl_UserName.Text = "lbl_UserName";
            // 
            // lbl_Server_Location
            // 
            this.lbl_Server_Location.AutoSize = true;
            this.lbl_Server_Location.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Server_Location.Location = new System.Drawing.Point(6, 85);
            this.lbl_Server_Location.Name = "lbl_Server_Location";
            this.lbl_Server_Location.Size = new System.Drawing.Size(101, 13);
            this.lbl_Server_Location.TabIndex = 2;
            this.lbl_Server_Location.Text = "lbl_Server_Location";
            // 
            // lbl_Server
            // 
            this.lbl_Server.AutoSize = true;
            this.lbl_Server.Location = new System.Drawing.Point(6, 72);
            this.lbl_Server.Name = "lbl_Server";
            this.lbl_Server.Size = new System.Drawing.Size(64, 13);
            this.lbl_Server.TabIndex = 1;
            this.lbl_Server.Text = "lbl_Server";
            // 
            // CreateDBAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 325);
            this.Controls.Add(this.grp_title);
            this.Name = "CreateDBAccount";
            this.Controls.SetChildIndex(this.grp_title, 0);
            this.Controls.SetChildIndex(this.btn_OK, 0);
            this.Controls.SetChildIndex(this.btn_Cancel, 0);
            this.grp_title.ResumeLayout(false);
            this.gbSqlInfo.ResumeLayout(false);
            this.gbSqlInfo.PerformLayout();
            this.grp_NewDB_User.ResumeLayout(false);
            this.grp_NewDB_User.PerformLayout();
            this.grp_Auth_Account.ResumeLayout(false);
            this.grp_Auth_Account.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox grp_title;
        private System.Windows.Forms.GroupBox grp_NewDB_User;
        private System.Windows.Forms.GroupBox grp_Auth_Account;
        private System.Windows.Forms.TextBox txt_Password;
        private System.Windows.Forms.Label lbl_Password;
        private System.Windows.Forms.TextBox txt_UserName;
        private System.Windows.Forms.Label lbl_UserName;
        private System.Windows.Forms.Label lbl_Server_Location;
        private System.Windows.Forms.Label lbl_Server;
        private System.Windows.Forms.TextBox txt_DB_Confirm_Password;
        private System.Windows.Forms.Label lbl_Confirm_Password;
        private System.Windows.Forms.TextBox txt_DB_Password;
        private System.Windows.Forms.Label lbl_DB_Password;
        private System.Windows.Forms.TextBox txt_DB_UserName;
        private System.Windows.Forms.Label lbl_DB_UserName;
        private System.Windows.Forms.Label lbl_privilege;
        private System.Windows.Forms.Label lbl_SQL_Auth;
        private System.Windows.Forms.GroupBox gbSqlInfo;
        private System.Windows.Forms.RadioButton rbtn_SqlAuth;
        private System.Windows.Forms.RadioButton rbtn_WinNT;    
  
        private System.Windows.Forms.CheckBox cb_Azure;
    }
}
