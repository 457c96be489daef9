using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Config_Utility.DataAccess;

namespace Config_Utility.Dialogs
{
    /// <summary>
    /// Dialog for switching the database login on the server shown in lbl_Server_Location. The
    /// server itself cannot be edited here.
    /// </summary>
    public class ExistingDBUser : BaseDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grp_title;
        private System.Windows.Forms.Label lbl_Server_Location;
        private System.Windows.Forms.Label lbl_Server;
        private System.Windows.Forms.Label lbl_Privilege;
        private System.Windows.Forms.TextBox txt_Password;
        private System.Windows.Forms.Label lbl_Password;
        private System.Windows.Forms.TextBox txt_UserName;
        private System.Windows.Forms.Label lbl_Username;
        private Config_Utility.Validation.Validator m_validator;
        private Config_Utility.DataAccess.SQLAccount account;
        private System.Windows.Forms.RadioButton rbtn_SqlAuth;
        private System.Windows.Forms.RadioButton rbtn_WinNT;
        private System.Windows.Forms.CheckBox cb_Azure;

        public ExistingDBUser()
        {
            this.InitializeComponent();
            this.m_validator = new Config_Utility.Validation.Validator();
            this.account = Config_Utility.DataAccess.SQLAccount.getInstance();
            this.grp_title.Text = Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_USE_EXISTING_DATABASE");
            this.lbl_Privilege.Text = Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_ACCOUNT_REQUIRES_DATABASEOWNER");
            this.lbl_Server.Text = Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_SERVER");
            // The server comes from the shared SQLAccount instance, so the label shows whichever
            // server that account holds when the dialog is built.
            this.lbl_Server_Location.Text = this.account.Server;
            this.lbl_Username.Text = Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_USER_NAME");
            this.lbl_Password.Text = Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_PASSWORD");
            this.cb_Azure.Text = Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_IS_DATABASE_LOCATED");
            this.rbtn_SqlAuth.Text = Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_SQL_SERVER_AUTHENTICATION");
            this.rbtn_WinNT.Text = Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_WINDOWS_NT");
        }

        /// <summary>
        /// Validation runs before changeUser, so invalid input goes to the catch without touching
        /// the account. DialogResult is set only when changeUser returns true. A false return
        /// leaves the dialog open, and this method shows no message.
        /// </summary>
        public override void onOK(object sender, EventArgs e)
        {
            m_validator.add(txt_UserName, txt_Password);
            try
            {
                m_validator.validate();
                // Windows authentication is the designer default. cb_Azure starts disabled and
                // unchecked, so it passes false unless something enables it.
                if (account.changeUser(txt_UserName.Text, txt_Password.Text, rbtn_SqlAuth.Checked, cb_Azure.Checked))
                    DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                AppContext.error(ex);
                txt_UserName.Text = txt_UserName.Text;
                // After any failure the password is cleared and focus returns to the user name, so
                // the next attempt needs the password typed again.
                txt_Password.Text = "";
                txt_UserName.Focus();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.lbl_Password = new System.Windows.Forms.Label();
            this.txt_UserName = new System.Windows.Forms.TextBox();
            this.lbl_Username = new System.Windows.Forms.Label();
            this.lbl_Server_Location = new System.Windows.Forms.Label();
            this.lbl_Server = new System.Windows.Forms.Label();
            this.lbl_Privilege = new System.Windows.Forms.Label();
            this.rbtn_SqlAuth = new System.Windows.Forms.RadioButton();
            this.rbtn_WinNT = new System.Windows.Forms.RadioButton();
            this.cb_Azure = new System.Windows.Forms.CheckBox();
            this.grp_title.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(174, 234);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(255, 234);
            // 
            // grp_title
            // 
            this.grp_title.Controls.Add(this.rbtn_SqlAuth);
            this.grp_title.Controls.Add(this.rbtn_WinNT);
            this.grp_title.Controls.Add(this.cb_Azure);
            this.grp_title.Controls.Add(this.txt_Password);
            this.grp_title.Controls.Add(this.lbl_Password);
            this.grp_title.Controls.Add(this.txt_UserName);
            this.grp_title.Controls.Add(this.lbl_Username);
            this.grp_title.Controls.Add(this.lbl_Server_Location);
            this.grp_title.Controls.Add(this.lbl_Server);
            this.grp_title.Controls.Add(this.lbl_Privilege);
            this.grp_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Bold)),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_title.Location = new System.Drawing.Point(13, 13);
            this.grp_title.Name = "grp_title";
            this.grp_title.Size = new System.Drawing.Size(320, 215);
            this.grp_title.TabIndex = 0;
            this.grp_title.TabStop = false;
            this.grp_title.Text = "grp_title";
            // 
            // txt_Password
            // 
            this.txt_Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Regular)),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Password.Location = new System.Drawing.Point(9, 141);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.PasswordChar = '*';
            this.txt_Password.Size = new System.Drawing.Size(200, 20);
            this.txt_Password.TabIndex = 6;
            this.txt_Password.UseSystemPasswordChar = true;
            // 
            // lbl_Password
            // 
            this.lbl_Password.AutoSize = true;
            this.lbl_Password.Location = new System.Drawing.Point(6, 124);
            this.lbl_Password.Name = "lbl_Password";
            this.lbl_Password.Size = new System.Drawing.Size(81, 13);
            this.lbl_Password.TabIndex = 5;
            this.lbl_Password.Text = "lbl_Password";
            // 
            // txt_UserName
            // 
            this.txt_UserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Regular)),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_UserName.Location = new System.Drawing.Point(8, 101);
            this.txt_UserName.Name = "txt_UserName";
            this.txt_UserName.Size = new System.Drawing.Size(200, 20);
            this.txt_UserName.TabIndex = 4;
            // 
            // lbl_Username
            // 
            this.lbl_Username.AutoSize = true;
            this.lbl_Username.Location = new System.Drawing.Point(5, 84);
            this.lbl_Username.Name = "lbl_Username";
            this.lbl_Username.Size = new System.Drawing.Size(83, 13);
            this.lbl_Username.TabIndex = 3;
            this.lbl_Username.Text = "lbl_Username";
            // 
            // lbl_Server_Location
            // 
            this.lbl_Server_Location.AutoSize = true;
            this.lbl_Server_Location.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Regular)),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Server_Location.Location = new System.Drawing.Point(6, 61);
            this.lbl_Server_Location.Name = "lbl_Server_Location";
            this.lbl_Server_Location.Size = new System.Drawing.Size(101, 13);
            this.lbl_Server_Location.TabIndex = 2;
            this.lbl_Server_Location.Text = "lbl_Server_Location";
            // 
            // lbl_Server
            // 
            this.lbl_Server.AutoSize = true;
            this.lbl_Server.Location = new System.Drawing.Point(6, 48);
            this.lbl_Server.Name = "lbl_Server";
            this.lbl_Server.Size = new System.Drawing.Size(64, 13);
            this.lbl_Server.TabIndex = 1;
            this.lbl_Server.Text = "lbl_Server";
            // 
            // lbl_Privilege
            // 
            this.lbl_Privilege.AutoSize = true;
            this.lbl_Privilege.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Regular)),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Privilege.Location = new System.Drawing.Point(6, 16);
            this.lbl_Privilege.Name = "lbl_Privilege";
            this.lbl_Privilege.Size = new System.Drawing.Size(63, 13);
            this.lbl_Privilege.TabIndex = 0;
            this.lbl_Privilege.Text = "lbl_Privilege";
            // 
            // rbtn_SqlAuth
            // 
            this.rbtn_SqlAuth.AutoSize = true;
            this.rbtn_SqlAuth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Regular)),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn_SqlAuth.Location = new System.Drawing.Point(161, 166);
            this.rbtn_SqlAuth.Name = "rbtn_SqlAuth";
            this.rbtn_SqlAuth.Size = new System.Drawing.Size(86, 17);
            this.rbtn_SqlAuth.TabIndex = 37;
            this.rbtn_SqlAuth.Text = "rbtn_SqlAuth";
            this.rbtn_SqlAuth.UseVisualStyleBackColor = true;
            // 
            // rbtn_WinNT
            // 
            this.rbtn_WinNT.AutoSize = true;
            this.rbtn_WinNT.Checked = true;
            this.rbtn_WinNT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Regular)),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn_WinNT.Location = new System.Drawing.Point(9, 166);
            this.rbtn_WinNT.Name = "rbtn_WinNT";
            this.rbtn_WinNT.Size = new System.Drawing.Size(83, 17);
            this.rbtn_WinNT.TabIndex = 36;
            this.rbtn_WinNT.TabStop = true;
            this.rbtn_WinNT.Text = "rbtn_WinNT";
            this.rbtn_WinNT.UseVisualStyleBackColor = true;
            // 
            // cb_Azure
            // 
            this.cb_Azure.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cb_Azure.Enabled = false;
            this.cb_Azure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Regular)),
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Azure.Location = new System.Drawing.Point(14, 189);
            this.cb_Azure.Name = "cb_Azure";
            this.cb_Azure.Size = new System.Drawing.Size(295, 20);
            this.cb_Azure.TabIndex = 35;
            this.cb_Azure.Text = "cb_Azure";
            this.cb_Azure.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cb_Azure.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.cb_Azure.UseVisualStyleBackColor = true;
            // 
            // ExistingDBUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 266);
            this.Controls.Add(this.grp_title);
            this.Name = "ExistingDBUser";
            this.Controls.SetChildIndex(this.btn_OK, 0);
            this.Controls.SetChildIndex(this.btn_Cancel, 0);
            this.Controls.SetChildIndex(this.grp_title, 0);
            this.grp_title.ResumeLayout(false);
            this.grp_title.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
