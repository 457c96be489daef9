using Obrefen.Installer.Platform.Core.UI.Installer.Base;
using Obrefen.Installer.Platform.Core.UI.Installer.SqlExpressDestination;
using Obrefen.Installer.Platform.Core.UI.Installer.SqlServerSelect;
using Obrefen.Installer.Platform.Core.UI.Installer.Wizard;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Obrefen.Installer.Platform.InfoLogging;
using Obrefen.Installer.Platform;
using Obrefen.Installer.Platform.Core.UI.Controls;
using Microsoft.Win32;

namespace Obrefen.Installer.Platform.Core.UI.Installer.SqlServerType
{

    /// <summary>
    /// Wizard page choosing between installing SQL Server Express and using an existing server. The
    /// radio handlers set SqlType to "EXPRESS" or "SQL", and moving forward routes to the matching
    /// next page.
    /// </summary>
    public class SqlServerTypeControl : WizardPageBase
    {
        public string SqlType;
        public string NewDbName;
        public string SqlVersionsSupported = "2012,2014";
        public string DefaultSQLInstanceName;
        private bool Activated = false;
        private string _SqlNameInstance = String.Empty;

        #region Declarations
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        public RadioButton rbInstallSqlExpress;
        public Label labelInstallExpress;
        public RadioButton rbUseExistingSql;
        public Label labelSseExisting;
        #endregion

        public SqlServerTypeControl()
        {
            this.InitializeComponent();

            PageTitle = "SDE_SQL_SERVER_SELECTION";
            PageSubTitle = "SDE_SELECT_SQL_SERVER";

            //Add Action to the MoveForward
            OnMoveForward += this.SetNextForm;
        }

        public override void OnSetActive()
        {
            //Init
            if (!Activated)
            {
                Activated = true;

                bool bPreviousOldMSDEDetected = false;
                //If the default instance is found, set options to the previously installed value
                try
                {
                    // For instance name "ABC" this reads SOFTWARE\Microsoft\Microsoft SQL
                    // Server\ABC\MSSQLServer\CurrentVersion. A missing key or value makes the
                    // chained call throw, which leaves bPreviousOldMSDEDetected false.
                    string sKey = String.Format(@"SOFTWARE\Microsoft\Microsoft SQL Server\{0}\MSSQLServer\CurrentVersion", DefaultSQLInstanceName);

                    logger.Output("sKey: " + sKey);
                    string sKeyHasValue = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sKey).GetValue("CurrentVersion").ToString();

                    logger.Output("SQL MSDE Detected major version: " + sKeyHasValue);

                    bPreviousOldMSDEDetected = true;
                }
                catch (Exception ex)
                {
                    logger.OutputWarning("SQLServerType[Exception]:" + ex.Message);
                }


                try
                {
                   // Replace leaves the text unchanged when it contains no "2008".
                   rbInstallSqlExpress.Text         = rbInstallSqlExpress.Text.Replace("2008", "2014");
                    labelInstallExpress.Text         = labelInstallExpress.Text.Replace("2008", "2014");
                }
                catch (Exception ex)
                {
                    logger.OutputWarning("Reset Text on labels[Exception]:" + ex.Message);
                }

                // A detected instance forces the existing-server option and disables the Express
                // option.
                if (bPreviousOldMSDEDetected)
                {
                    logger.Output("Disable SQL Express Install Option");

                    rbInstallSqlExpress.Checked = false;
                    rbUseExistingSql.Checked    = true;
                    rbInstallSqlExpress.Enabled = false;
                    labelInstallExpress.Enabled = false;

                    logger.Output("SqlNameInstance: " + SqlNameInstance);

                    // With an empty DefaultSQLInstanceName the derived name ends in a backslash,
                    // and the select page is left untouched.
                    if (!SqlNameInstance.EndsWith("\\"))
                    {
                        // The next line needs a parent wizard holding at least one
                        // SqlServerSelectControl page.
                        logger.Output("Setting SqlServerSelectControl.Sql_Server to this instancee name");
                        ((WizardUtilities.GetParentWizard(this).GetPagesOfType<Installer.SqlServerSelect.SqlServerSelectControl>())[0]).Sql_Server = SqlNameInstance;
                    }
                }
                else
                {
                    // Checking this raises CheckedChanged, which sets SqlType to "EXPRESS".
                    rbInstallSqlExpress.Checked         = true;
                }
            }
        }

        /// <summary>
        /// Runs on OnMoveForward. It sends the wizard to the first matching page after this one. If
        /// none exists, NextPage is left as it was.
        /// </summary>
        private void SetNextForm()
        {
            if (WizardUtilities.GetParentWizard(this) != null)
            {
                WizardPageBase controlOfType = null;
                if (this.rbInstallSqlExpress.Checked)
                {
                    controlOfType = WizardUtilities.GetNextPageOfType<Installer.SqlExpressDestination.SqlExpressDestinationControl>(WizardUtilities.GetParentWizard(this));
                }
                else if (this.rbUseExistingSql.Checked)
                {
                    controlOfType = WizardUtilities.GetNextPageOfType<Installer.SqlServerSelect.SqlServerSelectControl>(WizardUtilities.GetParentWizard(this));
                }

                if (controlOfType != null)
                {
                    WizardUtilities.GetParentWizard(this).NextPage = controlOfType;
                }
            }
        }

        /// <summary>
        /// Name of the newly installed instance (if one is being installed)
        /// </summary>
        public string SqlNameInstance
        {
            get
            {
                // Derived only while the field is null or empty, then kept. For machine "SRV1" and
                // instance "DB", the value is "SRV1\DB". Later changes to DefaultSQLInstanceName
                // do not affect it once read. Setting null or empty makes it derive the value
                // again.
                if (String.IsNullOrEmpty(_SqlNameInstance))
                {
                    _SqlNameInstance = Environment.MachineName + "\\" + DefaultSQLInstanceName;
                }
                return _SqlNameInstance;
            }
            set
            {
                _SqlNameInstance = value;
            }
        }

        private void rbInstallSqlExpress_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when a button is unchecked, so only the button being
            // checked writes SqlType.
            if (rbInstallSqlExpress.Checked)
            {
                this.SqlType = "EXPRESS";
            }
        }

        private void rbUseExistingSql_CheckedChanged(object sender, EventArgs e)
        {
            if (rbUseExistingSql.Checked)
            {
                this.SqlType = "SQL";
            }
        }
        #region Designer Code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }



		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.rbInstallSqlExpress = new System.Windows.Forms.RadioButton();
			this.labelInstallExpress = new System.Windows.Forms.Label();
			this.rbUseExistingSql = new System.Windows.Forms.RadioButton();
			this.labelSseExisting = new System.Windows.Forms.Label();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// rbInstallSqlExpress
			// 
			this.rbInstallSqlExpress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.rbInstallSqlExpress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbInstallSqlExpress.Location = new System.Drawing.Point(0, 0);
			this.rbInstallSqlExpress.Margin = new System.Windows.Forms.Padding(0);
			this.rbInstallSqlExpress.Name = "rbInstallSqlExpress";
			this.rbInstallSqlExpress.Size = new System.Drawing.Size(305, 20);
			this.rbInstallSqlExpress.TabIndex = 0;
			this.rbInstallSqlExpress.TabStop = true;
			this.rbInstallSqlExpress.Text = "SDE_INSTALL_SQL_SERVER1";
			this.rbInstallSqlExpress.UseVisualStyleBackColor = true;
			this.rbInstallSqlExpress.CheckedChanged += new System.EventHandler(this.rbInstallSqlExpress_CheckedChanged);
			// 
			// labelInstallExpress
			// 
			this.labelInstallExpress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelInstallExpress.AutoSize = true;
			this.labelInstallExpress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInstallExpress.Location = new System.Drawing.Point(0, 20);
			this.labelInstallExpress.Margin = new System.Windows.Forms.Padding(0);
			this.labelInstallExpress.Name = "labelInstallExpress";
			this.labelInstallExpress.Padding = new System.Windows.Forms.Padding(16, 3, 0, 20);
			this.labelInstallExpress.Size = new System.Drawing.Size(305, 38);
			this.labelInstallExpress.TabIndex = 1;
			this.labelInstallExpress.Text = "SDE_SQL_SERVER_2008";
			// 
			// rbUseExistingSql
			// 
			this.rbUseExistingSql.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.rbUseExistingSql.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbUseExistingSql.Location = new System.Drawing.Point(0, 58);
			this.rbUseExistingSql.Margin = new System.Windows.Forms.Padding(0);
			this.rbUseExistingSql.Name = "rbUseExistingSql";
			this.rbUseExistingSql.Size = new System.Drawing.Size(305, 20);
			this.rbUseExistingSql.TabIndex = 2;
			this.rbUseExistingSql.TabStop = true;
			this.rbUseExistingSql.Text = "SDE_USE_EXISTING_DATABASE3";
			this.rbUseExistingSql.UseVisualStyleBackColor = true;
			this.rbUseExistingSql.CheckedChanged += new System.EventHandler(this.rbUseExistingSql_CheckedChanged);
			// 
			// labelSseExisting
			// 
			this.labelSseExisting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelSseExisting.AutoSize = true;
			this.labelSseExisting.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSseExisting.Location = new System.Drawing.Point(0, 78);
			this.labelSseExisting.Margin = new System.Windows.Forms.Padding(0);
			this.labelSseExisting.Name = "labelSseExisting";
			this.labelSseExisting.Padding = new System.Windows.Forms.Padding(16, 3, 0, 0);
			this.labelSseExisting.Size = new System.Drawing.Size(305, 18);
			this.labelSseExisting.TabIndex = 3;
			this.labelSseExisting.Text = "SDE_SELECT_OPTION_IF2";
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.rbInstallSqlExpress, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.labelSseExisting, 0, 3);
			this.tableLayoutPanel.Controls.Add(this.labelInstallExpress, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.rbUseExistingSql, 0, 2);
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 4;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.Size = new System.Drawing.Size(305, 295);
			this.tableLayoutPanel.TabIndex = 6;
			// 
			// SqlServerTypeControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = "SqlServerTypeControl";
			this.Size = new System.Drawing.Size(305, 295);
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion Designer Code
    }
}
