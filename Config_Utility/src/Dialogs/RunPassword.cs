/*
 * Sets a new password on the run account that is already configured, stopping the services for the
 * change and restarting IIS and the services afterwards. The constructor shows that account's user
 * name, and onOK reuses its domain and user name for changeUser. onOK fills a LogEntry description
 * and, only on success, a detail list, and the finally block turns them into a single audit
 * record. After a failure, restarting depends on restart.IsStopped rather than on a local flag.
 */
using System;
using Config_Utility.DataAccess;
using Config_Utility.Validation;
using System.ServiceProcess;
using System.Windows.Forms;
using Obrefen.GARDETRA.WinFormsControls;
using Config_Utility.Dialogs;
using System.Collections.Generic;

namespace Config_Utility.Dialogs
{
    /// <summary>
    /// Sets a new password for the current run account without changing its user name. Every
    /// attempt writes an audit entry.
    /// </summary>
    public class RunPassword : BaseDialog
    {
        private Validator m_validator;
        private CWWAccount account;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grp_title;
        private System.Windows.Forms.TextBox txt_New_Password;
        private System.Windows.Forms.Label lbl_New_Password;
        private System.Windows.Forms.Label lbl_Name_of_User;
        private System.Windows.Forms.Label lbl_UserName;
        private System.Windows.Forms.Label lbl_msg;

        public RunPassword()
        {
			//
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            m_validator = new Validator();
            account = CWWAccount.getInstance();

            grp_title.Text = BaseAppContext.GetString("SDE_UPDATE_RUN_ACCOUNT");
            lbl_UserName.Text = BaseAppContext.GetString("SDE_USER_NAME");
            // Shows the account's own name instead of a resource string, so the user sees whose
            // password will change.
            lbl_Name_of_User.Text = account.UserName;
            lbl_New_Password.Text = BaseAppContext.GetString("SDE_PASSWORD");
            lbl_msg.Text = BaseAppContext.GetString("SDE_PLEASE_ENTER_PASSWORD");         
            
        }

        public override void onOK(Object sender, EventArgs e)
        {
            var restart = new RestartServices();
            // Stays empty on every failure path, so failed attempts are logged with a description
            // and no detail rows.
            var list = new List<LogEntryDetailChange>();
	        // Event ID 2800 is also used by SpecificRunAccount. Both record run-as account
	        // changes.
	        var logEntry = new LogEntry
	        {
	            LogEntrySubCategoryLocalized = BaseAppContext.GetString("SDE_RUN_AS_ACCOUNT"),
	            LogEntrySubSubCategoryLocalized = BaseAppContext.GetString("SDE_ACCOUNT"),
                EventID = 2800
	        };
	        m_validator.add(txt_New_Password.Text, lbl_New_Password);
            try
            {
                // A throw here skips stop() and goes straight to the catch block, which marks the
                // entry failed.
                m_validator.validate();

                // If stop() returns false, no change is tried and DescriptionLocalized stays
                // unset. The entry is still written in finally.
                if (restart.stop())
                {
                    // The name is Domain, a backslash and UserName, e.g. "CORP" and "svc" give
                    // "CORP\svc".
                    if (account.changeUser(account.Domain + "\\" + account.UserName, txt_New_Password.Text))
                    {
                        // The non-short-circuit & runs start() even if resetIIS() returns false;
                        // the dialog then stays open, but the entry is still marked updated
                        // because changeUser succeeded.
                        if(restart.resetIIS() & restart.start())
                        {
                            // Close() does not return early. The detail below is still added and
                            // finally still writes the entry.
                            Close();
                        }
                        // The old and new values are empty, so the log records that the password
                        // changed but never its contents.
                        list.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues
                                     ("SDE_PASSWORD", string.Empty, string.Empty));
                        logEntry.DescriptionLocalized = BaseAppContext.GetString("SDE_PASSWORD_UPDATED");
                    }
                    else
                    {
                        txt_New_Password.Text = "";
                        txt_New_Password.Focus();
                        // Restarts the services if they are still stopped, so a failed change does
                        // not leave them down.
                        if (restart.IsStopped)
                        {
                            restart.start();
                        }
                        logEntry.DescriptionLocalized = BaseAppContext.GetString("SDE_PASSWORD_UPDATE_FAILED");
                    }
                }
            }
            catch (Exception error)
            {
                logEntry.DescriptionLocalized = BaseAppContext.GetString("SDE_PASSWORD_UPDATE_FAILED");
                AppContext.error(error);

                // Checked here because the exception may come before stop(), between stop() and
                // start(), or from the restart calls themselves.
                if (restart.IsStopped)
                {
                    restart.start();
                }

                txt_New_Password.Text = "";
                txt_New_Password.Focus();
            }
            finally
            {
                // Logging errors are caught on their own so they never escape onOK. The entry is
                // written on every path, including validation failures.
                try
                {
                    // GetXML combines the detail list and the entry into one document, which
                    // TraceData writes under the entry's EventID.
                    var logger = new TalriraEventLog();
                    var doc = logger.GetXML(list, logEntry);
                    logger.TraceData(doc, logEntry.EventID);
                }
                catch (Exception e1)
                {
                    AppContext.error(e1);
                }
            }
           
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // InitializeComponent never assigns components, so this check skips a null container.
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// lbl_msg is AutoSize with a MaximumSize of width 305 and height 0, so long text wraps at
        /// 305 pixels and the label grows downward.
        /// </summary>
        private void InitializeComponent()
        {
            this.grp_title = new System.Windows.Forms.GroupBox();
            this.lbl_msg = new System.Windows.Forms.Label();
            this.txt_New_Password = new System.Windows.Forms.TextBox();
            this.lbl_New_Password = new System.Windows.Forms.Label();
            this.lbl_Name_of_User = new System.Windows.Forms.Label();
            this.lbl_UserName = new System.Windows.Forms.Label();
            this.grp_title.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(173, 233);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(254, 233);
            // 
            // grp_title
            // 
            this.grp_title.Controls.Add(this.lbl_msg);
            this.grp_title.Controls.Add(this.txt_New_Password);
            this.grp_title.Controls.Add(this.lbl_New_Password);
            this.grp_title.Controls.Add(this.lbl_Name_of_User);
            this.grp_title.Controls.Add(this.lbl_UserName);
            this.grp_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_title.Location = new System.Drawing.Point(12, 12);
            this.grp_title.Name = "grp_title";
            this.grp_title.Size = new System.Drawing.Size(320, 215);
            this.grp_title.TabIndex = 0;
            this.grp_title.TabStop = false;
            this.grp_title.Text = "grp_title";
            // 
            // lbl_msg
            // 
            this.lbl_msg.AutoSize = true;
            this.lbl_msg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_msg.Location = new System.Drawing.Point(9, 108);
            this.lbl_msg.MaximumSize = new System.Drawing.Size(305, 0);
            this.lbl_msg.Name = "lbl_msg";
            this.lbl_msg.Size = new System.Drawing.Size(42, 13);
            this.lbl_msg.TabIndex = 7;
            this.lbl_msg.Text = "lbl_msg";
            // 
            // txt_New_Password
            // 
            this.txt_New_Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_New_Password.Location = new System.Drawing.Point(9, 81);
            this.txt_New_Password.Name = "txt_New_Password";
            this.txt_New_Password.PasswordChar = '*';
            this.txt_New_Password.Size = new System.Drawing.Size(200, 20);
            this.txt_New_Password.TabIndex = 6;
            this.txt_New_Password.UseSystemPasswordChar = true;
            // 
            // lbl_New_Password
            // 
            this.lbl_New_Password.AutoSize = true;
            this.lbl_New_Password.Location = new System.Drawing.Point(6, 62);
            this.lbl_New_Password.Name = "lbl_New_Password";
            this.lbl_New_Password.Size = new System.Drawing.Size(113, 13);
            this.lbl_New_Password.TabIndex = 3;
            this.lbl_New_Password.Text = "lbl_New_Password";
            // 
            // lbl_Name_of_User
            // 
            this.lbl_Name_of_User.AutoSize = true;
            this.lbl_Name_of_User.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Name_of_User.Location = new System.Drawing.Point(6, 33);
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
            // RunPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 266);
            this.Controls.Add(this.grp_title);
            this.Name = "RunPassword";
            this.Controls.SetChildIndex(this.btn_Cancel, 0);
            this.Controls.SetChildIndex(this.btn_OK, 0);
            this.Controls.SetChildIndex(this.grp_title, 0);
            this.grp_title.ResumeLayout(false);
            this.grp_title.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
