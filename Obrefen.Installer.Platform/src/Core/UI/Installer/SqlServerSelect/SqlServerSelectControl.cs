using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.UI.Installer.Base;
using Obrefen.Installer.Platform.Core.UI.Installer.SqlServerDatabase;
using Obrefen.Installer.Platform.Core.UI.Installer.Wizard;
namespace Obrefen.Installer.Platform.Core.UI.Installer.SqlServerSelect
{
    public class SqlServerSelectControl : WizardPageBase
    {

        private bool Activated;
        private bool _SqlIsAzureService = false;
        private SqlServerInfo _SqlServerInfo = null;
        public string Sql_Server;
        public bool FrameWorkRequired = false;
        public UpgradeableDBs UpgradeDBs;
        public string SqlScript;
        public string DbVersionInstaller;    //This is the database version installed with the installer.
        public bool ValidateSqlServer = false;
        private SQLAuthenticationTypes AuthenticationType = SQLAuthenticationTypes.NT;
        /// <summary>
        /// These are comma-separated version lists passed to SqlServerTests.TestServer. The Azure
        /// list is used instead when the server reports Azure hosting.
        /// </summary>
        public string SqlVersionsSupported = "2008,2008R2,2012,2014";
        public string SqlVersionsSupportedAzureService = "2014,2016";
        private string _SqlServerVersion = string.Empty;
        public string SQLUserName = null;
        public string SQLUserPassword = null;
        public bool SQLAuthenticationChosen = false;
        public bool SqlSameDomain = true;

        //Custom sql test
        public string SqlStatementForAdmin = null;
        public object SqlObjectComparison = null;
        public bool UseCustomSqlForAdmin = false;

        //To indicate during installation that the SP version 
        //will not be checked during decision making--AdminUtility
        public bool BypassSpVersionInMessageBox = false;

        public bool SqlIsAzureService { get { return _SqlIsAzureService; } }
        public SqlServerInfo SqlInfoObject { get { return _SqlServerInfo; } }
        public string SqlServerVersion { get { return _SqlServerVersion; } }

        // For SQLAuthenticationType
        public enum SQLAuthenticationTypes
        {
            NT = 0,
            SQL = 1,
            MixedMode = 2
        }

        /// <summary>
        /// This constructor gives Windows sign-in with the designer layout unchanged.
        /// </summary>
        public SqlServerSelectControl()
        {
            InitializeComponent();
            this.PageTitle = "SDE_DATABASE_SERVER";
            this.PageSubTitle = "SDE_PLEASE_SPECIFY_DATABASE2";
            OnMoveForward += SetNextForm;
        }

        public SqlServerSelectControl(SQLAuthenticationTypes SqlAuthType)
        {
            InitializeComponent();
            this.PageTitle = "SDE_DATABASE_SERVER";
            this.PageSubTitle = "SDE_PLEASE_SPECIFY_DATABASE2";
            OnMoveForward += SetNextForm;
            this.AuthenticationType = SqlAuthType;
            // SQL mode forces SQL sign-in with no choice, so credentials are always tested. Mixed
            // mode lets the user pick, and NT mode keeps the designer layout with Windows sign-in.
            if (SqlAuthType == SQLAuthenticationTypes.SQL)
            {
                this.SQLAuthenticationChosen = true;
                SetFormForSqlAuthentication();
            }
            else
            {
                if (this.AuthenticationType == SQLAuthenticationTypes.MixedMode)
                {
                    SetFormForMixedModeAuthentication();
                }
            }

        }

        public override void OnSetActive()
        {
            // Only the first activation seeds the box; when the user comes back to this page,
            // whatever they typed is kept.
            if (!Activated)
            {
                // InitializeComponent sets the box text to "value", and its TextChanged handler
                // copies that into Sql_Server, so "value" here means no caller supplied a server
                // and it is treated like an empty name.
                if (string.IsNullOrEmpty(this.Sql_Server) || this.Sql_Server == "value")
                {
                    this.Sql_Server = Environment.MachineName;
                }
                tbDatabaseServer.Text = this.Sql_Server;
                Activated = true;
            }
        }

        /// <summary>
        /// Reading this property runs the full connection and version test each time, so it can
        /// block on the network.
        /// </summary>
        public override bool CanMoveForward
        {
            get
            {
                return TestSql();
            }
        }

        /// <summary>
        /// Returns true only when the name is valid and, for SQL sign-in, the user name and
        /// password are valid too. The server must also pass SqlServerTests.TestServer with the
        /// version list that matches its hosting.
        /// </summary>
        private bool TestSql()
        {
            // The cheap name and credential checks run before the wait cursor is shown and before
            // any connection is attempted. A blank server or login fails here without contacting
            // the server.
            if (!SqlServerTests.TestServerName(this.Sql_Server, false))
                return false;
            if (SQLAuthenticationChosen)
            {
                if (!SqlServerTests.TestSqlUserName(SQLUserName, false ))
                    return false;
                if (!SqlServerTests.TestSqlUserPassword(SQLUserPassword, false))
                    return false;
            }

            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // The custom admin query is used only when the flag and both the statement and the
            // comparison object are set. Otherwise the plain connection info is built, with a
            // login only for SQL sign-in.
            if ( UseCustomSqlForAdmin && SqlStatementForAdmin != null && SqlObjectComparison != null )
                _SqlServerInfo = new SqlServerInfo(Sql_Server, SqlStatementForAdmin, SqlObjectComparison, SQLUserName, SQLUserPassword);
            else
                _SqlServerInfo = (SQLAuthenticationChosen) ? new SqlServerInfo(Sql_Server, SQLUserName, SQLUserPassword ) : new SqlServerInfo(Sql_Server);

            // These are captured before the server test, so SqlIsAzureService and SqlServerVersion
            // reflect the last server tried even when the test fails.
            _SqlIsAzureService = _SqlServerInfo.AzureSqlService;
            _SqlServerVersion = _SqlServerInfo.XrxSqlServerVersion;


            #region We can suppress the message about SqlServerPack before testing it, for instance in the HotFixAdmin

            // The flag is static on SqlServerTests, so once set it stays set for every later test
            // in the process. This page only ever sets it and never clears it.
            if (BypassSpVersionInMessageBox )
            {
                SqlServerTests.BypassSqlServicePackMessageInMessageBox = BypassSpVersionInMessageBox;
            }

            #endregion

            // Azure-hosted servers are checked against their own version list. The same-domain
            // check applies only to Windows sign-in, and only when SqlSameDomain is left true.
            if (!SqlServerTests.TestServer(_SqlServerInfo, 
                _SqlServerInfo.AzureSqlService ? this.SqlVersionsSupportedAzureService : this.SqlVersionsSupported, 
                this.FrameWorkRequired, !SQLAuthenticationChosen && this.SqlSameDomain, true, false))
            {
                // ValidateSqlServer records the outcome of the last attempt, and the saved cursor
                // is restored on both the failure and success paths.
                this.ValidateSqlServer = false;
                Cursor.Current = current;
                return false;
            }
            this.ValidateSqlServer = true;
            Cursor.Current = current;
            return true;
        }

        /// <summary>
        /// This passes the server name to the next SqlServerDatabaseControl page and makes it the
        /// next page. If no such page follows, the wizard's NextPage is left unchanged.
        /// </summary>
        private void SetNextForm()
        {
            IWizard wizard = WizardUtilities.GetParentWizard(this);
            if (wizard != null)
            {
                WizardPageBase nextPageOfType = null;
                nextPageOfType = WizardUtilities.GetNextPageOfType<SqlServerDatabaseControl>(wizard);
                if (nextPageOfType != null)
                {
                    ((SqlServerDatabaseControl)nextPageOfType).SetSqlServerName(this.Sql_Server);
                    wizard.NextPage = nextPageOfType;
                }
            }
        }

        private void SetFormForMixedModeAuthentication()
        {
            // The designer's lbNtAuthentication is dropped and the row styles are rebuilt with one
            // auto-sized row per remaining control. With 3 controls left in rows 0 to 2, the new
            // controls added at row Controls.Count land in rows 3, 4, then 5 (rbSqlAuthentication,
            // set explicitly), 6, 7, 8, 9 and 10.
            controlTablePanel.RowStyles.Clear();
            foreach (Control control in controlTablePanel.Controls)
            {
                if (control.Name == this.lbNtAuthentication.Name)
                {
                    controlTablePanel.Controls.Remove(control);
                }
            }
            foreach (Control control in controlTablePanel.Controls)
            {
                controlTablePanel.RowStyles.Add(new RowStyle());
            }

            #region NT auth option

            this.rbNTAuthentication = new System.Windows.Forms.RadioButton();

            this.rbNTAuthentication.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.rbNTAuthentication.Font = labelDatabaseServer.Font;
            this.rbNTAuthentication.Margin = new Padding(0);
            this.rbNTAuthentication.Size = new System.Drawing.Size(305, 20);
            this.rbNTAuthentication.TabStop = true;
            this.rbNTAuthentication.TabIndex = 1;
            this.rbNTAuthentication.Text = "SDE_NT_AUTHENTICATION";
            this.rbNTAuthentication.UseVisualStyleBackColor = true;
            // Checked is set before the handler is attached on the next line, so the handler does
            // not run while rbSqlAuthentication is still unassigned.
            this.rbNTAuthentication.Checked = true;
            this.rbNTAuthentication.CheckedChanged += new System.EventHandler(this.rbNTAuthentication_CheckedChanged);

            this.controlTablePanel.Controls.Add(rbNTAuthentication, 0, controlTablePanel.Controls.Count);
            this.rbNTAuthentication.Visible = true;
            // Fixed 20-pixel rows hold the radio buttons. The final absolute row after the
            // password box mirrors the trailing 20-pixel row in the designer layout.
            controlTablePanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));

            this.labelNTAuthDescription = new System.Windows.Forms.Label();
            this.labelNTAuthDescription.Anchor =(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.labelNTAuthDescription.AutoSize = true;
            this.labelNTAuthDescription.Font = labelDatabaseServer.Font;
            this.labelNTAuthDescription.Margin = new Padding(0);
            this.labelNTAuthDescription.Padding = new Padding(16, 3, 0, 20);
            this.labelNTAuthDescription.Size = new System.Drawing.Size(305, 38);
            this.labelNTAuthDescription.Text = "SDE_APPLICATION_DATABASE_SERVERS";
            this.controlTablePanel.Controls.Add(labelNTAuthDescription, 0, controlTablePanel.Controls.Count);
            this.labelNTAuthDescription.Visible = true;
            controlTablePanel.RowStyles.Add(new RowStyle());

            #endregion

            #region SQL auth option

            this.rbSqlAuthentication = new System.Windows.Forms.RadioButton();
            this.rbSqlAuthentication.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.rbSqlAuthentication.Font = labelDatabaseServer.Font;
            this.rbSqlAuthentication.Margin = new Padding(0);
            this.rbSqlAuthentication.Size = new System.Drawing.Size(305, 20);
            this.rbSqlAuthentication.TabStop = true;
            this.rbSqlAuthentication.TabIndex = 2;
            this.rbSqlAuthentication.Text = "SDE_SQL_SERVER_AUTHENTICATION";
            this.rbSqlAuthentication.UseVisualStyleBackColor = true;

            controlTablePanel.Controls.Add(rbSqlAuthentication, 0, 5);

            controlTablePanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));
            this.rbSqlAuthentication.CheckedChanged += new System.EventHandler(this.rbSqlAuthentication_CheckedChanged);

            this.rbSqlAuthentication.Visible = true;
            this.rbSqlAuthentication.Checked = false;

            this.labelSQLAuthDescription = new System.Windows.Forms.Label();

            this.labelSQLAuthDescription.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.labelSQLAuthDescription.AutoSize = true;
            this.labelSQLAuthDescription.Font = labelDatabaseServer.Font;
            this.labelSQLAuthDescription.Margin = new Padding(0);
            this.labelSQLAuthDescription.Padding = new Padding(16, 3, 0, 20);
            this.labelSQLAuthDescription.Size = new System.Drawing.Size(305, 38);
            this.labelSQLAuthDescription.Text = "SDE_PROVIDE_ADMINISTRATIVE_SQL";
            this.controlTablePanel.Controls.Add(this.labelSQLAuthDescription, 0, controlTablePanel.Controls.Count);
            this.labelSQLAuthDescription.Visible = true;
            controlTablePanel.RowStyles.Add(new RowStyle());

            #endregion

            this.labelSqlAuthUserName = new System.Windows.Forms.Label();
            this.labelNTAuthDescription.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.labelSqlAuthUserName.AutoSize = true;
            this.labelSqlAuthUserName.Font = labelDatabaseServer.Font;
            this.labelSqlAuthUserName.Margin = new Padding(0);
            this.labelSqlAuthUserName.Padding = new Padding(16, 3, 0, 0);
            this.labelSqlAuthUserName.Size = new System.Drawing.Size(305, 38);
            this.labelSqlAuthUserName.Text = "SDE_SQL_USER_NAME";
            this.controlTablePanel.Controls.Add(this.labelSqlAuthUserName, 0, controlTablePanel.Controls.Count);
            this.labelSqlAuthUserName.Visible = true;
            controlTablePanel.RowStyles.Add(new RowStyle());

            this.tbSqlUserName = new System.Windows.Forms.TextBox();
            this.tbSqlUserName.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            this.tbSqlUserName.Font = tbDatabaseServer.Font;
            this.tbSqlUserName.Margin = new Padding(16, 0, 3, 3);
            this.tbSqlUserName.Size = new System.Drawing.Size(250, 20);
            this.tbSqlUserName.TabStop = true;
            this.tbSqlUserName.TabIndex = 3;
            this.tbSqlUserName.Text = string.Empty;
            this.tbSqlUserName.TextChanged += new System.EventHandler(this.tbSQLUserName_TextChanged);
            this.controlTablePanel.Controls.Add(this.tbSqlUserName, 0, controlTablePanel.Controls.Count);
            controlTablePanel.RowStyles.Add(new RowStyle());


            this.labelSqlPassword = new System.Windows.Forms.Label();
            this.labelSqlPassword.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.labelSqlPassword.AutoSize = true;
            this.labelSqlPassword.Font = labelDatabaseServer.Font;
            this.labelSqlPassword.Margin = new Padding(0);
            this.labelSqlPassword.Padding = new Padding(16, 3, 0, 3);
            this.labelSqlPassword.Size = new System.Drawing.Size(305, 38);
            this.labelSqlPassword.Text = "SDE_SQL_USER_PASSWORD";
            this.controlTablePanel.Controls.Add(this.labelSqlPassword, 0, controlTablePanel.Controls.Count);
            this.labelSqlPassword.Visible = true;
            controlTablePanel.RowStyles.Add(new RowStyle());

            this.tbSqlPassword = new System.Windows.Forms.TextBox();
            this.tbSqlPassword.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            this.tbSqlPassword.Font = tbDatabaseServer.Font;
            this.tbSqlPassword.Margin = new Padding(16, 0, 3, 3);
            this.tbSqlPassword.Size = new System.Drawing.Size(250, 20);
            this.tbSqlPassword.TabStop = true;
            this.tbSqlPassword.TabIndex = 4;
            this.tbSqlPassword.Text = string.Empty;
            this.tbSqlPassword.PasswordChar = '*';
            this.tbSqlPassword.TextChanged += new System.EventHandler(this.tbSQLPassword_TextChanged);
            this.controlTablePanel.Controls.Add(this.tbSqlPassword, 0, controlTablePanel.Controls.Count);

            controlTablePanel.RowStyles.Add(new RowStyle());
            controlTablePanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));
            
            // The SQL login fields start disabled because NT sign-in is checked by default.
            // rbSqlAuthentication_CheckedChanged enables them.
            this.tbSqlUserName.Enabled = false;
            this.tbSqlPassword.Enabled = false;
            this.labelSqlAuthUserName.Enabled = false;
            this.labelSqlPassword.Enabled = false;
            this.labelSQLAuthDescription.Enabled = false;



        }

        /// <summary>
        /// This keeps the existing designer rows and appends the login fields below them. Only
        /// lbNtAuthentication is reused, with new text and a bottom margin.
        /// </summary>
        private void SetFormForSqlAuthentication()
        {
            this.lbNtAuthentication.Margin = new Padding(0 , 0 , 0 , 15);
            this.lbNtAuthentication.Text = "SDE_MUST_ALLOW_SQL";
            this.labelSqlUserName = new System.Windows.Forms.Label();
            this.labelSqlUserName.Text = "SDE_SQL_USER_NAME";
            this.labelSqlUserName.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.labelSqlUserName.AutoSize = true;
            this.labelSqlUserName.Font = labelDatabaseServer.Font;
            this.labelSqlUserName.Margin = new Padding(0);
            this.labelSqlUserName.Size = this.labelDatabaseServer.Size;
            this.labelSqlUserName.Padding = this.labelDatabaseServer.Padding;
            this.controlTablePanel.Controls.Add(this.labelSqlUserName);
            this.labelSqlUserName.Visible = true;

            this.tbSqlUserName = new System.Windows.Forms.TextBox();
            this.tbSqlUserName.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            this.tbSqlUserName.Font = tbDatabaseServer.Font;
            this.tbSqlUserName.Margin = new Padding(0, 0 , 0 , 15);
            this.tbSqlUserName.Size = new System.Drawing.Size(250, 20);
            this.tbSqlUserName.Text = string.Empty;
            this.tbSqlUserName.TextChanged += new System.EventHandler(this.tbSQLUserName_TextChanged);
            // In this layout the user name label, password label and password box are added
            // without a cell, so the panel places each in the next free cell. That gives rows 4, 6
            // and 7 around this box at row 5.
            this.controlTablePanel.Controls.Add(this.tbSqlUserName, 0, 5);
            this.tbSqlUserName.Visible = true;

            this.labelSqlPassword = new System.Windows.Forms.Label();
            this.labelSqlPassword.Text = "SDE_SQL_USER_PASSWORD";
            this.labelSqlPassword.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.labelSqlPassword.AutoSize = true;
            this.labelSqlPassword.Font = labelDatabaseServer.Font;
            this.labelSqlPassword.Margin = new Padding(0);
            this.labelSqlPassword.Size = this.labelDatabaseServer.Size;
            this.labelSqlPassword.Padding = this.labelDatabaseServer.Padding;
            this.controlTablePanel.Controls.Add(this.labelSqlPassword);
            this.labelSqlPassword.Visible = true;

            this.tbSqlPassword = new System.Windows.Forms.TextBox();
            this.tbSqlUserName.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            this.tbSqlPassword.Font = tbDatabaseServer.Font;
            this.tbSqlPassword.Margin = new Padding(0, 0, 0, 15);
            this.tbSqlPassword.Size = new System.Drawing.Size(250, 20);
            this.tbSqlPassword.Text = string.Empty;
            this.tbSqlPassword.PasswordChar = '*';
            this.tbSqlPassword.TextChanged += new System.EventHandler(this.tbSQLPassword_TextChanged);
            this.controlTablePanel.Controls.Add(this.tbSqlPassword);
            this.tbSqlPassword.Visible = true;

        }

        #region Event Handling Methods

        /// <summary>
        /// The text boxes copy their values into the public fields on every change, and TestSql
        /// reads the fields rather than the boxes.
        /// </summary>
        private void tbDatabaseServer_TextChanged(object sender, EventArgs e)
        {
            this.Sql_Server = tbDatabaseServer.Text;
        }

        private void tbSQLPassword_TextChanged(object sender, EventArgs e)
        {
            this.SQLUserPassword = tbSqlPassword.Text;
        }

        private void tbSQLUserName_TextChanged(object sender, EventArgs e)
        {
            this.SQLUserName = tbSqlUserName.Text;
        }

        private void rbNTAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons sit in the same panel, so checking one unchecks the other and
            // both CheckedChanged events fire. This handler alone keeps SQLAuthenticationChosen in
            // step with the choice, and TestSql reads that flag to decide whether credentials are
            // checked and used.
            this.SQLAuthenticationChosen = this.rbSqlAuthentication.Checked;
            this.labelNTAuthDescription.Enabled = this.rbNTAuthentication.Checked;
        }

        private void rbSqlAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            this.tbSqlUserName.Enabled = this.rbSqlAuthentication.Checked;
            this.tbSqlPassword.Enabled = this.rbSqlAuthentication.Checked;
            this.labelSqlAuthUserName.Enabled = this.rbSqlAuthentication.Checked;
            this.labelSqlPassword.Enabled = this.rbSqlAuthentication.Checked;
            this.labelSQLAuthDescription.Enabled = this.rbSqlAuthentication.Checked;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelDatabaseServer = new System.Windows.Forms.Label();
            this.tbDatabaseServer = new System.Windows.Forms.TextBox();
            this.lbNtAuthentication = new System.Windows.Forms.Label();
            this.lbServerExample = new System.Windows.Forms.Label();
            this.controlTablePanel = new System.Windows.Forms.TableLayoutPanel();
            this.controlTablePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDatabaseServer
            // 
            this.labelDatabaseServer.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.labelDatabaseServer.AutoSize = true;
            this.labelDatabaseServer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatabaseServer.Location = new System.Drawing.Point(0, 0);
            this.labelDatabaseServer.Margin = new Padding(0);
            this.labelDatabaseServer.Name = "labelDatabaseServer";
            this.labelDatabaseServer.Padding = new System.Windows.Forms.Padding(0 , 0 , 0 , 3);
            this.labelDatabaseServer.Size = new System.Drawing.Size(460, 18);
            this.labelDatabaseServer.TabIndex = 0;
            this.labelDatabaseServer.Text = "SDE_DATABASE_SERVER3";
            // 
            // tbDatabaseServer
            // 
            this.tbDatabaseServer.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.tbDatabaseServer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDatabaseServer.Location = new System.Drawing.Point(3, 18);
            this.tbDatabaseServer.Margin = new System.Windows.Forms.Padding(3 , 0 , 3 , 3);
            this.tbDatabaseServer.Name = "tbDatabaseServer";
            this.tbDatabaseServer.Size = new System.Drawing.Size(454, 21);
            this.tbDatabaseServer.TabIndex = 0;
            this.tbDatabaseServer.Text = "value";
            this.tbDatabaseServer.TextChanged += new System.EventHandler(this.tbDatabaseServer_TextChanged);
            // 
            // lbNtAuthentication
            // 
            this.lbNtAuthentication.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lbNtAuthentication.AutoSize = true;
            this.lbNtAuthentication.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNtAuthentication.Location = new System.Drawing.Point(0, 68);
            this.lbNtAuthentication.Margin = new Padding(0);
            this.lbNtAuthentication.Name = "lbNtAuthentication";
            this.lbNtAuthentication.Size = new System.Drawing.Size(460, 15);
            this.lbNtAuthentication.TabIndex = 3;
            this.lbNtAuthentication.Text = "SDE_MUST_ALLOW_NT";
            // 
            // lbServerExample
            // 
            this.lbServerExample.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.lbServerExample.AutoSize = true;
            this.lbServerExample.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbServerExample.Location = new System.Drawing.Point(0, 42);
            this.lbServerExample.Margin = new Padding(0);
            this.lbServerExample.Name = "lbServerExample";
            this.lbServerExample.Padding = new System.Windows.Forms.Padding(0 , 0 , 0 , 12);
            this.lbServerExample.Size = new System.Drawing.Size(460, 26);
            this.lbServerExample.TabIndex = 2;
            this.lbServerExample.Text = "SDE_EXAMPLE_SERVER_NAMEINSTANCE";
            // 
            // controlTablePanel
            // 
            this.controlTablePanel.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right);
            this.controlTablePanel.ColumnCount = 1;
            this.controlTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.controlTablePanel.Controls.Add(this.tbDatabaseServer, 0, 1);
            this.controlTablePanel.Controls.Add(this.lbServerExample, 0, 2);
            this.controlTablePanel.Controls.Add(this.labelDatabaseServer, 0, 0);
            this.controlTablePanel.Controls.Add(this.lbNtAuthentication, 0, 3);
            this.controlTablePanel.Location = new System.Drawing.Point(0, 0);
            this.controlTablePanel.Margin = new Padding(0);
            this.controlTablePanel.Name = "controlTablePanel";
            this.controlTablePanel.RowCount = 4;
            this.controlTablePanel.RowStyles.Add(new RowStyle());
            this.controlTablePanel.RowStyles.Add(new RowStyle());
            this.controlTablePanel.RowStyles.Add(new RowStyle());
            this.controlTablePanel.RowStyles.Add(new RowStyle());
            this.controlTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.controlTablePanel.Size = new System.Drawing.Size(460, 460);
            this.controlTablePanel.TabIndex = 5;
            // 
            // SqlServerSelectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Controls.Add(this.controlTablePanel);
            this.Name = "SqlServerSelectControl";
            this.Size = new System.Drawing.Size(460, 460);
            this.controlTablePanel.ResumeLayout(false);
            this.controlTablePanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #region Controls

        private IContainer components;
        public Label labelDatabaseServer;
        public TextBox tbDatabaseServer;
        public Label lbNtAuthentication;
        public Label lbServerExample;
        public Label labelSqlUserName;
        public TextBox tbSqlUserName;
        public Label labelSqlPassword;
        public TextBox tbSqlPassword;
        public RadioButton rbNTAuthentication;
        public Label labelNTAuthDescription;
        public RadioButton rbSqlAuthentication;
        public Label labelSqlAuthUserName;
        public Label labelSqlAuthPassword;
        public Label labelSQLAuthDescription;
        protected TableLayoutPanel controlTablePanel;

        #endregion
    }
}
