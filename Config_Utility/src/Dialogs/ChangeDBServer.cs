using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Config_Utility.Validation;
using System.ServiceProcess;
using Config_Utility.DataAccess;
using System.Xml;
using Obrefen.GARDETRA.WinFormsControls;

namespace Config_Utility.Dialogs
{
    /// <summary>
    /// Summary description for ChangeDBServer.
    /// </summary>
    public class ChangeDBServer : BaseDialog
    {
        private Validator m_validator;
        private SQLAccount account;

        /// <summary>
        /// Container for all components on this form
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grp_title;
        private System.Windows.Forms.TextBox txt_SQL_Server;
        private System.Windows.Forms.Label lbl_SQL_Server;
        private System.Windows.Forms.Label lbl_SupportedServers;
        private System.Windows.Forms.Label lbl_Format;
        private System.Windows.Forms.TextBox textBoxDatabaseName;
        private System.Windows.Forms.Label labelDatabaseName;
        private System.Windows.Forms.GroupBox gb_SqlAuth;
        private System.Windows.Forms.RadioButton rbtn_SqlAuth;
        private System.Windows.Forms.RadioButton rbtn_WinNT;
        private System.Windows.Forms.CheckBox cb_Azure;
        private System.Windows.Forms.RadioButton rbtn_DefaultPort;
        private System.Windows.Forms.RadioButton rbtn_SpecifiedPort;
        private System.Windows.Forms.TextBox txt_Port;
        private System.Windows.Forms.Label lbl_Port;
        private System.Windows.Forms.TextBox txt_SqlPwd;
        private System.Windows.Forms.Label lbl_SqlPwd;
        private System.Windows.Forms.TextBox txt_SqlUser;
        private System.Windows.Forms.Label lbl_SqlUser;
        public ChangeDBServer() :
            base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Get default values for the control
            //
            m_validator = new Validator();
            // The account is read before any change, so onOK can capture the old server, database
            // and port for the audit entry.
            account = SQLAccount.getInstance();
            // Strings from language file

            grp_title.Text = BaseAppContext.GetString("SDE_CHANGE_DATABASE_SERVER");
            lbl_SQL_Server.Text = BaseAppContext.GetString("SDE_SQL_SERVER");
            labelDatabaseName.Text = BaseAppContext.GetString("SDE_DATABASE_NAME");
            lbl_Port.Text = BaseAppContext.GetString("SDE_PORT");
            this.txt_Port.Text = "1433";
            String supportedSQLServers = BaseAppContext.GetString("SDE_PLEASE_REFER_DOCUMENTATION");
            // A missing language string becomes empty so the Contains check below cannot throw.
            if (supportedSQLServers == null)
            {
                supportedSQLServers = string.Empty;
            }
            // Label text treats '&' as a mnemonic prefix, so each one is doubled to show as a
            // literal ampersand.
            if (supportedSQLServers.Contains("&"))
            {
                supportedSQLServers = supportedSQLServers.Replace("&", "&&");
            }
            lbl_SupportedServers.Text = supportedSQLServers;
            lbl_Format.Text = Obrefen.GARDETRA.WinFormsControls.BaseAppContext.GetString("SDE_FORMAT_IS_SERVERINSTANCE");
            this.rbtn_DefaultPort.Text = BaseAppContext.GetString("SDE_DEFAULT_PORT");
            this.rbtn_SpecifiedPort.Text = BaseAppContext.GetString("SDE_SPECIFIED_PORT");

            this.lbl_SqlUser.Text = BaseAppContext.GetString("SDE_SQL_USER_NAME");
            this.lbl_SqlPwd.Text = BaseAppContext.GetString("SDE_SQL_USER_PASSWORD");
            this.cb_Azure.Text = BaseAppContext.GetString("SDE_IS_DATABASE_LOCATED");
            this.rbtn_SqlAuth.Text = BaseAppContext.GetString("SDE_SQL_SERVER_AUTHENTICATION");
            this.rbtn_WinNT.Text = BaseAppContext.GetString("SDE_WINDOWS_NT");

            rbtn_DefaultPort.Checked = true;
            //Fix for 613180: Application Config Utility is not launched from desktop shortcut
            this.txt_SQL_Server.Focus();
        }
        /// <summary>
        /// Validates the input, stops the services, applies the new connection, resets the web
        /// server and restarts the services, then writes an audit entry. Services left stopped by a
        /// failure are restarted in the finally block.
        /// </summary>
        public override void onOK(object sender, System.EventArgs e)
        {
            RestartServices restartServices = new RestartServices();

            m_validator.add(txt_SQL_Server, BaseAppContext.GetString("SDE_SQL_SERVER_CANNOT"));
            m_validator.add(textBoxDatabaseName, BaseAppContext.GetString("SDE_DATABASE_NAME_CANNOT"));

            TalriraEventLog eventLog = new TalriraEventLog();
            LogEntry entry = new LogEntry();
            entry.LogEntrySubCategoryLocalized = BaseAppContext.GetString("SDE_DATABASE_SERVER");
            entry.LogEntrySubSubCategoryLocalized = BaseAppContext.GetString("SDE_DATABASE_SERVER");
            entry.EventID = 2900;
            List<LogEntryDetailChange> changes = new List<LogEntryDetailChange>();
            // These old values are taken before changeServer runs, so the audit can compare them
            // with the new ones.
            string oldServer = account.Server;
            string oldDatabase = account.DeviceDB;
            string oldPort = account.Port;


            // The port is required only when a specified port is chosen. The default port ignores
            // the text box.
            if (rbtn_SpecifiedPort.Checked)
            {
                m_validator.add(txt_Port, BaseAppContext.GetString("SDE_PORT_CANNOT_BE"));
            }

            try
            {
                // Use Validator class to provide error handling routines
                m_validator.validate();
                string portValue = string.Empty;
                string newPortValue = string.Empty;
                // With the default port, changeServer gets an empty port, but the audit records
                // "1433". For example, an old port of "1433" and the default choice log no port
                // change.
                if (rbtn_DefaultPort.Checked)
                {
                    // the default port overrides any value entered by the user
                    portValue = "";
                    newPortValue = "1433";
                }
                else
                {
                    portValue = txt_Port.Text;
                    newPortValue = txt_Port.Text;
                }

                // Stop all services
                if (restartServices.stop())
                {
                    // Validation has already passed and the services are stopped here, so a failed
                    // change leaves them stopped until the finally block runs.
                    if (account.changeServer(txt_SQL_Server.Text, textBoxDatabaseName.Text, portValue, rbtn_SqlAuth.Checked, cb_Azure.Checked, txt_SqlUser.Text, txt_SqlPwd.Text))
                    {
                        entry.DescriptionLocalized = BaseAppContext.GetString("SDE_DATABASE_SERVER_UPDATED");

                        // Server and database names compare case-insensitively, so "SRV\Inst" to
                        // "srv\inst" logs nothing. The port compares exactly.
                        if (!oldServer.ToLower().Equals(txt_SQL_Server.Text.ToLower()))
                        {
                            changes.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SQL_SERVERINSTANCE", oldServer, txt_SQL_Server.Text));
                        }
                        if (!oldDatabase.ToLower().Equals(textBoxDatabaseName.Text.ToLower()))
                        {
                            changes.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DATABASE_NAME", oldDatabase, textBoxDatabaseName.Text));
                        }
                        if (!oldPort.Equals(newPortValue))
                        {
                            changes.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_PORT", oldPort, newPortValue));
                        }

                        // DialogResult is set to OK only when the web server reset succeeds. On a
                        // modally shown form, setting it also closes the dialog.
                        if (restartServices.resetIIS())
                        {
                            this.DialogResult = DialogResult.OK;
                        }

                        // Close is reached only if the services start again. Otherwise IsStopped
                        // stays set and the finally block tries once more.
                        if (restartServices.start())
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        // A failed change still writes an audit entry, with the failure
                        // description and an empty change list.
                        entry.DescriptionLocalized = BaseAppContext.GetString("SDE_DATABASE_SERVER_UPDATE");

                        txt_SQL_Server.Text = txt_SQL_Server.Text;
                        txt_SQL_Server.Focus();
                    }
                }

                // This runs for success, failure, and also when stopping the services failed. In
                // that last case the entry has no description and no changes.
                XmlDocument sdeLogData = eventLog.GetXML(changes, entry);

                eventLog.TraceData(sdeLogData, entry.EventID);
            }
            // Error(s) during Validation phase
            catch (Exception exception)
            {
                AppContext.error(exception);
                txt_SQL_Server.Focus();
            }
            // For exceptions, restart the services
            finally
            {
                // Services are started again on every exit path, including after an exception, so
                // a failed change does not leave them down.
                if (restartServices != null && restartServices.IsStopped)
                {
                    restartServices.start();
                }
            }
        }

        private void rbtn_DefaultPort_CheckedChanged(object sender, EventArgs e)
        {
            // Only the newly checked button acts. Unchecking the other button raises its own
            // handler, which does nothing when unchecked.
            if (rbtn_DefaultPort.Checked)
            {
                txt_Port.Enabled = false;
                rbtn_SpecifiedPort.Checked = false;
                // the default port overrides any value entered by the user
                this.txt_Port.Text = "1433";
            }
        }

        private void rbtn_SpecifiedPort_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtn_SpecifiedPort.Checked)
            {
                txt_Port.Enabled = true;
                rbtn_DefaultPort.Checked = false;
            }
        }
        private void rbtn_WinNT_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtn_WinNT.Checked)
            {
                SqlAuthDisabled();
            }
        }

        private void rbtn_SqlAuth_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtn_SqlAuth.Checked)
            {
                SqlAuthEnabled();
            }
        }

        /// <summary>
        /// Switches the form to SQL sign-in, which enables the user, password and cloud-database
        /// fields.
        /// </summary>
        private void SqlAuthEnabled()
        {
            rbtn_SqlAuth.Checked = true;
            rbtn_WinNT.Checked = false;
            txt_SqlUser.Enabled = true;
            txt_SqlPwd.Enabled = true;
            cb_Azure.Enabled = true;
            // The password is masked only once SQL sign-in is chosen.
            txt_SqlPwd.UseSystemPasswordChar = true;
        }

        /// <summary>
        /// Switches the form to Windows sign-in. The cloud option is unchecked as well as disabled,
        /// so it never reaches changeServer with Windows sign-in.
        /// </summary>
        private void SqlAuthDisabled()
        {
            rbtn_SqlAuth.Checked = false;
            rbtn_WinNT.Checked = true;
            txt_SqlUser.Enabled = false;
            txt_SqlPwd.Enabled = false;
            cb_Azure.Checked = false;
            cb_Azure.Enabled = false;
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Needed by Visual Designer, do not change it.
        /// </summary>
        private void InitializeComponent()
        {
            this.grp_title = new System.Windows.Forms.GroupBox();
            this.rbtn_SqlAuth = new System.Windows.Forms.RadioButton();
            this.rbtn_WinNT = new System.Windows.Forms.RadioButton();
            this.cb_Azure = new System.Windows.Forms.CheckBox();
            this.gb_SqlAuth = new System.Windows.Forms.GroupBox();
            this.rbtn_DefaultPort = new System.Windows.Forms.RadioButton();
            this.rbtn_SpecifiedPort = new System.Windows.Forms.RadioButton();
            this.txt_Port = new System.Windows.Forms.TextBox();
            this.lbl_Port = new System.Windows.Forms.Label();
            this.txt_SqlPwd = new System.Windows.Forms.TextBox();
            this.lbl_SqlPwd = new System.Windows.Forms.Label();
            this.txt_SqlUser = new System.Windows.Forms.TextBox();
            this.lbl_SqlUser = new System.Windows.Forms.Label();
            this.textBoxDatabaseName = new System.Windows.Forms.TextBox();
            this.labelDatabaseName = new System.Windows.Forms.Label();
            this.lbl_Format = new System.Windows.Forms.Label();
            this.lbl_SupportedServers = new System.Windows.Forms.Label();
            this.txt_SQL_Server = new System.Windows.Forms.TextBox();
            this.lbl_SQL_Server = new System.Windows.Forms.Label();
            this.grp_title.SuspendLayout();
            this.gb_SqlAuth.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(176, 330);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(257, 330);
            // 
            // grp_title
            // 
            this.grp_title.Controls.Add(this.rbtn_SqlAuth);
            this.grp_title.Controls.Add(this.rbtn_WinNT);
            this.grp_title.Controls.Add(this.cb_Azure);
            this.grp_title.Controls.Add(this.gb_SqlAuth);
            this.grp_title.Controls.Add(this.txt_SqlPwd);
            this.grp_title.Controls.Add(this.lbl_SqlPwd);
            this.grp_title.Controls.Add(this.txt_SqlUser);
            this.grp_title.Controls.Add(this.lbl_SqlUser);
            this.grp_title.Controls.Add(this.textBoxDatabaseName);
            this.grp_title.Controls.Add(this.labelDatabaseName);
            this.grp_title.Controls.Add(this.lbl_Format);
            this.grp_title.Controls.Add(this.lbl_SupportedServers);
            this.grp_title.Controls.Add(this.txt_SQL_Server);
            this.grp_title.Controls.Add(this.lbl_SQL_Server);
            this.grp_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_title.Location = new System.Drawing.Point(13, 13);
            this.grp_title.Name = "grp_title";
            this.grp_title.Size = new System.Drawing.Size(320, 311);
            this.grp_title.TabIndex = 0;
            this.grp_title.TabStop = false;
            this.grp_title.Text = "grp_title";
            // 
            // rbtn_SqlAuth
            // 
            this.rbtn_SqlAuth.AutoSize = true;
            this.rbtn_SqlAuth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn_SqlAuth.Location = new System.Drawing.Point(162, 155);
            this.rbtn_SqlAuth.Name = "rbtn_SqlAuth";
            this.rbtn_SqlAuth.Size = new System.Drawing.Size(86, 17);
            this.rbtn_SqlAuth.TabIndex = 34;
            this.rbtn_SqlAuth.Text = "rbtn_SqlAuth";
            this.rbtn_SqlAuth.UseVisualStyleBackColor = true;
            this.rbtn_SqlAuth.CheckedChanged += new System.EventHandler(this.rbtn_SqlAuth_CheckedChanged);
            // 
            // rbtn_WinNT
            // 
            this.rbtn_WinNT.AutoSize = true;
            this.rbtn_WinNT.Checked = true;
            this.rbtn_WinNT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn_WinNT.Location = new System.Drawing.Point(6, 155);
            this.rbtn_WinNT.Name = "rbtn_WinNT";
            this.rbtn_WinNT.Size = new System.Drawing.Size(83, 17);
            this.rbtn_WinNT.TabIndex = 33;
            this.rbtn_WinNT.TabStop = true;
            this.rbtn_WinNT.Text = "rbtn_WinNT";
            this.rbtn_WinNT.UseVisualStyleBackColor = true;
            this.rbtn_WinNT.CheckedChanged += new System.EventHandler(this.rbtn_WinNT_CheckedChanged);
            // 
            // cb_Azure
            // 
            this.cb_Azure.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cb_Azure.Enabled = false;
            this.cb_Azure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Azure.Location = new System.Drawing.Point(9, 178);
            this.cb_Azure.Name = "cb_Azure";
            this.cb_Azure.Size = new System.Drawing.Size(295, 20);
            this.cb_Azure.TabIndex = 32;
            this.cb_Azure.Text = "cb_Azure";
            this.cb_Azure.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cb_Azure.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.cb_Azure.UseVisualStyleBackColor = true;
            // 
            // gb_SqlAuth
            // 
            this.gb_SqlAuth.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gb_SqlAuth.Controls.Add(this.rbtn_DefaultPort);
            this.gb_SqlAuth.Controls.Add(this.rbtn_SpecifiedPort);
            this.gb_SqlAuth.Controls.Add(this.txt_Port);
            this.gb_SqlAuth.Controls.Add(this.lbl_Port);
            this.gb_SqlAuth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gb_SqlAuth.Location = new System.Drawing.Point(0, 241);
            this.gb_SqlAuth.Name = "gb_SqlAuth";
            this.gb_SqlAuth.Size = new System.Drawing.Size(320, 70);
            this.gb_SqlAuth.TabIndex = 21;
            this.gb_SqlAuth.TabStop = false;
            // 
            // rbtn_DefaultPort
            // 
            this.rbtn_DefaultPort.AutoSize = true;
            this.rbtn_DefaultPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn_DefaultPort.Location = new System.Drawing.Point(6, 26);
            this.rbtn_DefaultPort.Name = "rbtn_DefaultPort";
            this.rbtn_DefaultPort.Size = new System.Drawing.Size(102, 17);
            this.rbtn_DefaultPort.TabIndex = 12;
            this.rbtn_DefaultPort.TabStop = true;
            this.rbtn_DefaultPort.Text = "rbtn_DefaultPort";
            this.rbtn_DefaultPort.UseVisualStyleBackColor = true;
            this.rbtn_DefaultPort.CheckedChanged += new System.EventHandler(this.rbtn_DefaultPort_CheckedChanged);
            // 
            // rbtn_SpecifiedPort
            // 
            this.rbtn_SpecifiedPort.AutoSize = true;
            this.rbtn_SpecifiedPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn_SpecifiedPort.Location = new System.Drawing.Point(6, 49);
            this.rbtn_SpecifiedPort.Name = "rbtn_SpecifiedPort";
            this.rbtn_SpecifiedPort.Size = new System.Drawing.Size(112, 17);
            this.rbtn_SpecifiedPort.TabIndex = 11;
            this.rbtn_SpecifiedPort.TabStop = true;
            this.rbtn_SpecifiedPort.Text = "rbtn_SpecifiedPort";
            this.rbtn_SpecifiedPort.UseVisualStyleBackColor = true;
            this.rbtn_SpecifiedPort.CheckedChanged += new System.EventHandler(this.rbtn_SpecifiedPort_CheckedChanged);
            // 
            // txt_Port
            // 
            this.txt_Port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Port.Location = new System.Drawing.Point(162, 44);
            this.txt_Port.Name = "txt_Port";
            this.txt_Port.Size = new System.Drawing.Size(90, 20);
            this.txt_Port.TabIndex = 10;
            // 
            // lbl_Port
            // 
            this.lbl_Port.AutoSize = true;
            this.lbl_Port.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Port.Location = new System.Drawing.Point(3, 10);
            this.lbl_Port.Name = "lbl_Port";
            this.lbl_Port.Size = new System.Drawing.Size(50, 13);
            this.lbl_Port.TabIndex = 9;
            this.lbl_Port.Text = "lbl_Port";
            // 
            // txt_SqlPwd
            // 
            this.txt_SqlPwd.Enabled = false;
            this.txt_SqlPwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_SqlPwd.Location = new System.Drawing.Point(162, 215);
            this.txt_SqlPwd.Name = "txt_SqlPwd";
            this.txt_SqlPwd.Size = new System.Drawing.Size(150, 20);
            this.txt_SqlPwd.TabIndex = 31;
            // 
            // lbl_SqlPwd
            // 
            this.lbl_SqlPwd.AutoSize = true;
            this.lbl_SqlPwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SqlPwd.Location = new System.Drawing.Point(160, 202);
            this.lbl_SqlPwd.Name = "lbl_SqlPwd";
            this.lbl_SqlPwd.Size = new System.Drawing.Size(69, 13);
            this.lbl_SqlPwd.TabIndex = 30;
            this.lbl_SqlPwd.Text = "lbl_SqlPwd";
            // 
            // txt_SqlUser
            // 
            this.txt_SqlUser.Enabled = false;
            this.txt_SqlUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_SqlUser.Location = new System.Drawing.Point(6, 215);
            this.txt_SqlUser.Name = "txt_SqlUser";
            this.txt_SqlUser.Size = new System.Drawing.Size(150, 20);
            this.txt_SqlUser.TabIndex = 28;
            // 
            // lbl_SqlUser
            // 
            this.lbl_SqlUser.AutoSize = true;
            this.lbl_SqlUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SqlUser.Location = new System.Drawing.Point(3, 202);
            this.lbl_SqlUser.Name = "lbl_SqlUser";
            this.lbl_SqlUser.Size = new System.Drawing.Size(71, 13);
            this.lbl_SqlUser.TabIndex = 29;
            this.lbl_SqlUser.Text = "lbl_SqlUser";
            // 
            // textBoxDatabaseName
            // 
            this.textBoxDatabaseName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDatabaseName.Location = new System.Drawing.Point(6, 127);
            this.textBoxDatabaseName.Name = "textBoxDatabaseName";
            this.textBoxDatabaseName.Size = new System.Drawing.Size(223, 20);
            this.textBoxDatabaseName.TabIndex = 1;
            // 
            // labelDatabaseName
            // 
            this.labelDatabaseName.AutoSize = true;
            this.labelDatabaseName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatabaseName.Location = new System.Drawing.Point(6, 111);
            this.labelDatabaseName.Name = "labelDatabaseName";
            this.labelDatabaseName.Size = new System.Drawing.Size(120, 13);
            this.labelDatabaseName.TabIndex = 12;
            this.labelDatabaseName.Text = "labelDatabaseName";
            // 
            // lbl_Format
            // 
            this.lbl_Format.AutoSize = true;
            this.lbl_Format.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Format.Location = new System.Drawing.Point(6, 91);
            this.lbl_Format.Name = "lbl_Format";
            this.lbl_Format.Size = new System.Drawing.Size(55, 13);
            this.lbl_Format.TabIndex = 11;
            this.lbl_Format.Text = "lbl_Format";
            // 
            // lbl_SupportedServers
            // 
            this.lbl_SupportedServers.AutoSize = true;
            this.lbl_SupportedServers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SupportedServers.Location = new System.Drawing.Point(6, 15);
            this.lbl_SupportedServers.MaximumSize = new System.Drawing.Size(308, 0);
            this.lbl_SupportedServers.Name = "lbl_SupportedServers";
            this.lbl_SupportedServers.Size = new System.Drawing.Size(108, 13);
            this.lbl_SupportedServers.TabIndex = 9;
            this.lbl_SupportedServers.Text = "lbl_SupportedServers";
            // 
            // txt_SQL_Server
            // 
            this.txt_SQL_Server.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_SQL_Server.Location = new System.Drawing.Point(6, 67);
            this.txt_SQL_Server.Name = "txt_SQL_Server";
            this.txt_SQL_Server.Size = new System.Drawing.Size(223, 20);
            this.txt_SQL_Server.TabIndex = 0;
            // 
            // lbl_SQL_Server
            // 
            this.lbl_SQL_Server.AutoSize = true;
            this.lbl_SQL_Server.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SQL_Server.Location = new System.Drawing.Point(3, 51);
            this.lbl_SQL_Server.Name = "lbl_SQL_Server";
            this.lbl_SQL_Server.Size = new System.Drawing.Size(95, 13);
            this.lbl_SQL_Server.TabIndex = 0;
            this.lbl_SQL_Server.Text = "lbl_SQL_Server";
            // 
            // ChangeDBServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 361);
            this.Controls.Add(this.grp_title);
            this.Name = "ChangeDBServer";
            this.Controls.SetChildIndex(this.grp_title, 0);
            this.Controls.SetChildIndex(this.btn_Cancel, 0);
            this.Controls.SetChildIndex(this.btn_OK, 0);
            this.grp_title.ResumeLayout(false);
            this.grp_title.PerformLayout();
            this.gb_SqlAuth.ResumeLayout(false);
            this.gb_SqlAuth.PerformLayout();
            this.ResumeLayout(false);

        }
    }	// End of class


}	// End of namespace
