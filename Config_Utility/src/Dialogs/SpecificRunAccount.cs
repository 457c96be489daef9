using System;
using System.Collections.Generic;
using Config_Utility.DataAccess;
using Config_Utility.Domain;
using Config_Utility.Validation;
using System.ServiceProcess;
using System.Security.Principal;
using System.Windows.Forms;
using Obrefen.GARDETRA.WinFormsControls;
using Config_Utility.Dialogs;

namespace Config_Utility.Dialogs
{
    /// <summary>
    /// Switches the run account to an existing user in a chosen domain or workgroup. Restarts
    /// services and writes an audit entry listing what changed.
    /// </summary>
    public class SpecificRunAccount : BaseDialog
    {
        private Validator m_validator;
        private DomainList dl;
        private IList<string> domainList;
        private CWWAccount account;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grp_title;
        private System.Windows.Forms.ComboBox cb_Domain_WorkGroup;
        private System.Windows.Forms.Label lbl_Domain_Workgroup;
        private System.Windows.Forms.TextBox txt_Password;
        private System.Windows.Forms.Label lbl_Password;
        private System.Windows.Forms.TextBox txt_UserName;
        private System.Windows.Forms.Label lbl_UserName;
        private System.Windows.Forms.Label lbl_Domains;

        public SpecificRunAccount()
        {
		    m_validator = new Validator();
            dl = new DomainList();
            account = CWWAccount.getInstance();
            //
            // Required for Windows Form Designer supporrt
            //
            InitializeComponent();

            // Localized text and the domain lookup run only when DesignMode is false.
            if (!DesignMode)
            {
                grp_title.Text = BaseAppContext.GetString("SDE_SPECIFY_EXISTING_RUN");
                lbl_UserName.Text = BaseAppContext.GetString("SDE_USER_NAME");
                lbl_Password.Text = BaseAppContext.GetString("SDE_PASSWORD");
                lbl_Domain_Workgroup.Text = BaseAppContext.GetString("SDE_DOMAIN_WORKGROUP");
                lbl_Domains.Text = BaseAppContext.GetString("SDE_ONLY_DOMAINS_WORKGROUPS");

                domainList = dl.Domains;
                foreach (string domain in domainList)
                {
                    cb_Domain_WorkGroup.Items.Add(domain);
                }
                // Requires dl.Domains to return at least one entry. With an empty list,
                // SelectedIndex = 0 throws ArgumentOutOfRangeException.
                cb_Domain_WorkGroup.SelectedIndex = 0;
            }
            
        }

        public override void onOK(Object sender, EventArgs e)
        {
            RestartServices restart = new RestartServices();
	        var logger = new TalriraEventLog();
	        var logEntry = new LogEntry
	                           {
	                               LogEntrySubCategoryLocalized = BaseAppContext.GetString("SDE_RUN_AS_ACCOUNT"),
	                               LogEntrySubSubCategoryLocalized =
	                                   BaseAppContext.GetString("SDE_ACCOUNT")
	                           };
	        // The old user and domain are read before changeUser so the log can compare the before
	        // and after values.
	        account = CWWAccount.getInstance();
	        var oldUsername = account.UserName;
	        var oldDomain = account.Domain;
            var list = new List<LogEntryDetailChange>();

	        logEntry.EventID = 2800;

            m_validator.add(txt_UserName, txt_Password);

            try
            {
                m_validator.validate();

                if( restart.stop())
                {
                    if(account.changeUser(cb_Domain_WorkGroup.Text +  "\\" + txt_UserName.Text, txt_Password.Text ))
                    {
                        // Only start() runs here. Unlike the other dialogs, there is no IIS reset.
                        if(restart.start())
                        {
				            DialogResult = DialogResult.OK;                            
                        }
                        // string.Equals is ordinal and case-sensitive, so "CORP" against "corp" is
                        // logged as a domain change. The same applies to the user name below.
                        if (!oldDomain.Equals(cb_Domain_WorkGroup.Text))
                        {
                            list.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues
                                         ("SDE_DOMAIN", oldDomain, cb_Domain_WorkGroup.Text));
                        }
                        if (!oldUsername.Equals(txt_UserName.Text))
                        {
                            list.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues
                                         ("SDE_USER_NAME", oldUsername, txt_UserName.Text));
                        }
                        // The password detail is always added with empty values, so its contents
                        // never reach the log.
                        list.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues
                                     ("SDE_PASSWORD", string.Empty, string.Empty));
                        logEntry.DescriptionLocalized = BaseAppContext.GetString("SDE_RUN_ACCOUNT_UPDATED");
                    }
                    else
                    {
                        // Stop succeeded but changeUser failed, so the services are started again.
                        if (restart.IsStopped)
                        {
                            restart.start();
                        }
                        logEntry.DescriptionLocalized = BaseAppContext.GetString("SDE_RUN_ACCOUNT_UPDATE");   
                    }
                }
                else
                {
                    txt_UserName.Text = txt_UserName.Text;
                    txt_Password.Text = "";
                    txt_UserName.Focus();
                    logEntry.DescriptionLocalized = BaseAppContext.GetString("SDE_RUN_ACCOUNT_UPDATE");
                }
            }
            catch (Exception error)
            {
                logEntry.DescriptionLocalized = BaseAppContext.GetString("SDE_RUN_ACCOUNT_UPDATE");
                AppContext.error(error);

                if (restart.IsStopped)
                {
                    restart.start();
                }

                txt_UserName.Text = txt_UserName.Text;
                txt_Password.Text = "";
                txt_UserName.Focus();
            }
            finally
            {
                // Logging errors are reported on their own. The entry is written on every path
                // with whatever details were gathered, e.g. an empty list after a failed change.
                try
                {
                    var doc = logger.GetXML(list, logEntry);
                    logger.TraceData(doc, logEntry.EventID);
                }

                catch (Exception e1)
                {
                    AppContext.error(e1);
                }
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
      {
      
      }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.grp_title = new System.Windows.Forms.GroupBox();
            this.lbl_Domains = new System.Windows.Forms.Label();
            this.cb_Domain_WorkGroup = new System.Windows.Forms.ComboBox();
            this.lbl_Domain_Workgroup = new System.Windows.Forms.Label();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.lbl_Password = new System.Windows.Forms.Label();
            this.txt_UserName = new System.Windows.Forms.TextBox();
            this.lbl_UserName = new System.Windows.Forms.Label();
            this.grp_title.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(176, 233);
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(257, 233);
            // 
            // grp_title
            // 
            this.grp_title.Controls.Add(this.lbl_Domains);
            this.grp_title.Controls.Add(this.cb_Domain_WorkGroup);
            this.grp_title.Controls.Add(this.lbl_Domain_Workgroup);
            this.grp_title.Controls.Add(this.txt_Password);
            this.grp_title.Controls.Add(this.lbl_Password);
            this.grp_title.Controls.Add(this.txt_UserName);
            this.grp_title.Controls.Add(this.lbl_UserName);
            this.grp_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_title.Location = new System.Drawing.Point(12, 12);
            this.grp_title.Name = "grp_title";
            this.grp_title.Size = new System.Drawing.Size(320, 215);
            this.grp_title.TabIndex = 0;
            this.grp_title.TabStop = false;
            this.grp_title.Text = "grp_title";
            // 
            // lbl_Domains
            // 
            this.lbl_Domains.AutoSize = true;
            this.lbl_Domains.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Domains.Location = new System.Drawing.Point(9, 166);
            this.lbl_Domains.MaximumSize = new System.Drawing.Size(250, 0);
            this.lbl_Domains.Name = "lbl_Domains";
            this.lbl_Domains.Size = new System.Drawing.Size(64, 13);
            this.lbl_Domains.TabIndex = 6;
            this.lbl_Domains.Text = "lbl_Domains";
            // 
            // cb_Domain_WorkGroup
            // 
            this.cb_Domain_WorkGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Domain_WorkGroup.FormattingEnabled = true;
            this.cb_Domain_WorkGroup.Location = new System.Drawing.Point(9, 139);
            this.cb_Domain_WorkGroup.Name = "cb_Domain_WorkGroup";
            this.cb_Domain_WorkGroup.Size = new System.Drawing.Size(200, 21);
            this.cb_Domain_WorkGroup.TabIndex = 5;
            // 
            // lbl_Domain_Workgroup
            // 
            this.lbl_Domain_Workgroup.AutoSize = true;
            this.lbl_Domain_Workgroup.Location = new System.Drawing.Point(6, 122);
            this.lbl_Domain_Workgroup.Name = "lbl_Domain_Workgroup";
            this.lbl_Domain_Workgroup.Size = new System.Drawing.Size(138, 13);
            this.lbl_Domain_Workgroup.TabIndex = 4;
            this.lbl_Domain_Workgroup.Text = "lbl_Domain_Workgroup";
            // 
            // txt_Password
            // 
            this.txt_Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Password.Location = new System.Drawing.Point(9, 83);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.PasswordChar = '*';
            this.txt_Password.Size = new System.Drawing.Size(200, 20);
            this.txt_Password.TabIndex = 3;
            this.txt_Password.UseSystemPasswordChar = true;
            // 
            // lbl_Password
            // 
            this.lbl_Password.AutoSize = true;
            this.lbl_Password.Location = new System.Drawing.Point(6, 67);
            this.lbl_Password.Name = "lbl_Password";
            this.lbl_Password.Size = new System.Drawing.Size(81, 13);
            this.lbl_Password.TabIndex = 2;
            this.lbl_Password.Text = "lbl_Password";
            // 
            // txt_UserName
            // 
            this.txt_UserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_UserName.Location = new System.Drawing.Point(10, 32);
            this.txt_UserName.Name = "txt_UserName";
            this.txt_UserName.Size = new System.Drawing.Size(200, 20);
            this.txt_UserName.TabIndex = 1;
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
            // SpecificRunAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 266);
            this.Controls.Add(this.grp_title);
            this.Name = "SpecificRunAccount";
            this.Controls.SetChildIndex(this.btn_OK, 0);
            this.Controls.SetChildIndex(this.btn_Cancel, 0);
            this.Controls.SetChildIndex(this.grp_title, 0);
            this.grp_title.ResumeLayout(false);
            this.grp_title.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
