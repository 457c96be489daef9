/*
 * Replaces the password of the default local account and makes that account the run account while
 * the services are stopped. onOK validates both password boxes, stops the services, creates the
 * default account if it is missing, sets its password and switches the run account to it, then
 * resets IIS and starts the services. The local flag stopped marks the stretch in which the
 * services are down and no restart has begun, so the catch block knows when to bring them back.
 */
using System;
using System.ServiceProcess;
using System.Windows.Forms;
using Config_Utility.DataAccess;
using Config_Utility.Validation;
using Obrefen.GARDETRA.WinFormsControls;
using Config_Utility.Dialogs;

namespace Config_Utility.Dialogs
{
    /// <summary>
    /// Sets the password of the default local account, makes that account the run account, then
    /// restarts the services and web server.
    /// </summary>
    public class LocalRunPassword : BaseDialog
    {
        private Validator m_validator;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grp_title;
        private System.Windows.Forms.Label lbl_New_Password;
        private System.Windows.Forms.Label lbl_Name_of_User;
        private System.Windows.Forms.Label lbl_UserName;
        private System.Windows.Forms.TextBox txt_Confirm_Password;
        private System.Windows.Forms.Label lbl_Confirm_Password;
        private System.Windows.Forms.TextBox txt_New_Password;
        /// <summary>
        /// Shared instance from CWWAccount.getInstance(), read once when the dialog is built and
        /// used on every OK click.
        /// </summary>
        private CWWAccount account = CWWAccount.getInstance();

        public LocalRunPassword(string title)
        {
		    //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            m_validator = new Validator();
            grp_title.Text = BaseAppContext.GetString(title);
            lbl_UserName.Text = BaseAppContext.GetString("SDE_USER_NAME");
            lbl_Name_of_User.Text = BaseAppContext.GetString("SDE_CENTREWARE_WEB");
            lbl_New_Password.Text = BaseAppContext.GetString("SDE_NEW_PASSWORD");
            lbl_Confirm_Password.Text = BaseAppContext.GetString("SDE_CONFIRM_PASSWORD");
        }

        public override void onOK(Object sender, EventArgs e)
        {
            RestartServices restart = new RestartServices();
            m_validator.add(lbl_UserName, txt_New_Password, txt_Confirm_Password);
            bool stopped = false;
            try
            {
                // An exception here comes before stop(), so stopped is still false and the catch
                // block reports it without touching the services.
                m_validator.validate();

                // If stop() returns false, no account change is tried and DialogResult is left
                // unset.
                if (restart.stop())
                {
                    // Any exception between here and the restart calls would leave the services
                    // down; this flag tells the catch block to restart them.
                    stopped = true;
                    //check and create default account, if one doesn't exist
                    if (!account.defaultExists)
                    {
                        // The new account gets the typed password at creation, and changePassword
                        // below receives the same text again.
                        account.createDefaultAccount(txt_New_Password.Text);
                    }

                    // changeUser runs only when changePassword returns true (short-circuit &&).
                    // The account is qualified with the machine name, e.g. "HOST\\" plus the
                    // default user name.
                    if (account.changePassword(Environment.MachineName, AppContext.DefaultCWWUserName, txt_New_Password.Text)
                        && account.changeUser(Environment.MachineName + "\\" + AppContext.DefaultCWWUserName, txt_New_Password.Text))
				    {
                        // OK is set only when both the IIS reset and the service start succeed.
                        // Otherwise DialogResult stays unchanged.
                        stopped = false;
                        // The non-short-circuit & calls start() even when resetIIS() returns
                        // false.
                        if(restart.resetIIS() & restart.start())
                        {
				            DialogResult = DialogResult.OK;
                        }
                    }
                    else
                    {
                        // Cleared before restarting, so a throw from resetIIS() or start() does
                        // not make the catch block restart a second time.
                        stopped = false;
                        restart.resetIIS();
                        restart.start();
                    }
                }
            }
            catch (Exception error)
            {
                // Only the confirmation is cleared. The new password is kept and focused so it can
                // be corrected and confirmed again.
                AppContext.error(error);

                txt_Confirm_Password.Clear();
                txt_New_Password.Text = txt_New_Password.Text;
                txt_New_Password.Focus();

                // True only when the exception came after stop() succeeded and before either
                // restart path began.
                if (stopped)
                {
                    try
                    {
                        restart.resetIIS();
                        restart.start();
                    }
                    catch (Exception restartError)
                    {
                        AppContext.error(restartError);
                    }
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // InitializeComponent never assigns components, so this check skips a null
                // container.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btn_OK and btn_Cancel come from BaseDialog and are only moved here. The three
        /// SetChildIndex(..., 0) calls run in order, leaving grp_title at index 0, in front of both
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            grp_title = new System.Windows.Forms.GroupBox();
            txt_Confirm_Password = new System.Windows.Forms.TextBox();
            lbl_Confirm_Password = new System.Windows.Forms.Label();
            txt_New_Password = new System.Windows.Forms.TextBox();
            lbl_New_Password = new System.Windows.Forms.Label();
            lbl_Name_of_User = new System.Windows.Forms.Label();
            lbl_UserName = new System.Windows.Forms.Label();
            grp_title.SuspendLayout();
            SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(147, 234);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(228, 234);
            // 
            // grp_title
            // 
            this.grp_title.Controls.Add(this.txt_Confirm_Password);
            this.grp_title.Controls.Add(this.lbl_Confirm_Password);
            this.grp_title.Controls.Add(this.txt_New_Password);
            this.grp_title.Controls.Add(this.lbl_New_Password);
            this.grp_title.Controls.Add(this.lbl_Name_of_User);
            this.grp_title.Controls.Add(this.lbl_UserName);
            this.grp_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold,
                                                          System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.grp_title.Location = new System.Drawing.Point(13, 13);
            this.grp_title.Name = "grp_title";
            this.grp_title.Size = new System.Drawing.Size(320, 215);
            this.grp_title.TabIndex = 0;
            this.grp_title.TabStop = false;
            this.grp_title.Text = "grp_title";
            // 
            // txt_Confirm_Password
            // 
            this.txt_Confirm_Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                                                                     System.Drawing.FontStyle.Regular,
                                                                     System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.txt_Confirm_Password.Location = new System.Drawing.Point(9, 138);
            this.txt_Confirm_Password.Name = "txt_Confirm_Password";
            this.txt_Confirm_Password.PasswordChar = '*';
            this.txt_Confirm_Password.Size = new System.Drawing.Size(200, 20);
            this.txt_Confirm_Password.TabIndex = 5;
            this.txt_Confirm_Password.UseSystemPasswordChar = true;
            // 
            // lbl_Confirm_Password
            // 
            this.lbl_Confirm_Password.AutoSize = true;
            this.lbl_Confirm_Password.Location = new System.Drawing.Point(6, 122);
            this.lbl_Confirm_Password.Name = "lbl_Confirm_Password";
            this.lbl_Confirm_Password.Size = new System.Drawing.Size(130, 13);
            this.lbl_Confirm_Password.TabIndex = 4;
            this.lbl_Confirm_Password.Text = "lbl_Confirm_Password";
            // 
            // txt_New_Password
            // 
            this.txt_New_Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                                                                 System.Drawing.FontStyle.Regular,
                                                                 System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.txt_New_Password.Location = new System.Drawing.Point(9, 76);
            this.txt_New_Password.Name = "txt_New_Password";
            this.txt_New_Password.PasswordChar = '*';
            this.txt_New_Password.Size = new System.Drawing.Size(200, 20);
            this.txt_New_Password.TabIndex = 3;
            this.txt_New_Password.UseSystemPasswordChar = true;
            // 
            // lbl_New_Password
            // 
            this.lbl_New_Password.AutoSize = true;
            this.lbl_New_Password.Location = new System.Drawing.Point(6, 60);
            this.lbl_New_Password.Name = "lbl_New_Password";
            this.lbl_New_Password.Size = new System.Drawing.Size(113, 13);
            this.lbl_New_Password.TabIndex = 2;
            this.lbl_New_Password.Text = "lbl_New_Password";
            // 
            // lbl_Name_of_User
            // 
            this.lbl_Name_of_User.AutoSize = true;
            this.lbl_Name_of_User.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                                                                 System.Drawing.FontStyle.Regular,
                                                                 System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbl_Name_of_User.Location = new System.Drawing.Point(6, 29);
            this.lbl_Name_of_User.Name = "lbl_Name_of_User";
            this.lbl_Name_of_User.Size = new System.Drawing.Size(94, 13);
            this.lbl_Name_of_User.TabIndex = 1;
            this.lbl_Name_of_User.Text = "lbl_Name_of_User";
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.AutoSize = true;
            this.lbl_UserName.Location = new System.Drawing.Point(6, 16);
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Size = new System.Drawing.Size(85, 13);
            this.lbl_UserName.TabIndex = 0;
            this.lbl_UserName.Text = "lbl_UserName";
            // 
            // LocalRunPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 266);
            this.Controls.Add(this.grp_title);
            this.Name = "LocalRunPassword";
            this.Controls.SetChildIndex(this.btn_Cancel, 0);
            this.Controls.SetChildIndex(this.btn_OK, 0);
            this.Controls.SetChildIndex(this.grp_title, 0);
            grp_title.ResumeLayout(false);
            grp_title.PerformLayout();
            ResumeLayout(false);
        }
    }
}
