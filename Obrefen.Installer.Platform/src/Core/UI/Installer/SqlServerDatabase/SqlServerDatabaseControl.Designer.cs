namespace Obrefen.Installer.Platform.Core.UI.Installer.SqlServerDatabase {
    partial class SqlServerDatabaseControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.labelSqlServerName = new System.Windows.Forms.Label();
            this.flowLayoutPanelSqlServer = new System.Windows.Forms.FlowLayoutPanel();
            this.labelSqlServerValue = new System.Windows.Forms.Label();
            this.labelNewDbName = new System.Windows.Forms.Label();
            this.tBNewDatabaseName = new System.Windows.Forms.TextBox();
            this.labelDatabaseExample = new System.Windows.Forms.Label();
            this.rbCreateNewDatabase = new System.Windows.Forms.RadioButton();
            this.rbUseExistingDatabase = new System.Windows.Forms.RadioButton();
            this.labelSelectDatabase = new System.Windows.Forms.Label();
            this.comboBoxSelectedDBs = new System.Windows.Forms.ComboBox();
            this.labelRecommendBackup = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanelSqlServer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelSqlServerName
            // 
            this.labelSqlServerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSqlServerName.AutoSize = true;
            this.labelSqlServerName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSqlServerName.Location = new System.Drawing.Point(0, 0);
            this.labelSqlServerName.Margin = new System.Windows.Forms.Padding(0);
            this.labelSqlServerName.Name = "labelSqlServerName";
            this.labelSqlServerName.Size = new System.Drawing.Size(161, 15);
            this.labelSqlServerName.TabIndex = 0;
            this.labelSqlServerName.Text = "SDE_DATABASE_SERVER3";
            // 
            // flowLayoutPanelSqlServer
            // 
            this.flowLayoutPanelSqlServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanelSqlServer.Controls.Add(this.labelSqlServerName);
            this.flowLayoutPanelSqlServer.Controls.Add(this.labelSqlServerValue);
            this.flowLayoutPanelSqlServer.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelSqlServer.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelSqlServer.Name = "flowLayoutPanelSqlServer";
            this.flowLayoutPanelSqlServer.Size = new System.Drawing.Size(460, 30);
            this.flowLayoutPanelSqlServer.TabIndex = 1;
            // 
            // labelSqlServerValue
            // 
            this.labelSqlServerValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSqlServerValue.AutoSize = true;
            this.labelSqlServerValue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSqlServerValue.Location = new System.Drawing.Point(164, 0);
            this.labelSqlServerValue.Name = "labelSqlServerValue";
            this.labelSqlServerValue.Size = new System.Drawing.Size(44, 15);
            this.labelSqlServerValue.TabIndex = 1;
            this.labelSqlServerValue.Text = "VALUE";
            // 
            // labelNewDbName
            // 
            this.labelNewDbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelNewDbName.AutoSize = true;
            this.labelNewDbName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNewDbName.Location = new System.Drawing.Point(0, 60);
            this.labelNewDbName.Margin = new System.Windows.Forms.Padding(0);
            this.labelNewDbName.Name = "labelNewDbName";
            this.labelNewDbName.Padding = new System.Windows.Forms.Padding(19, 0, 19, 3);
            this.labelNewDbName.Size = new System.Drawing.Size(460, 18);
            this.labelNewDbName.TabIndex = 1;
            this.labelNewDbName.Text = "SDE_DATABASE_NAME4";
            // 
            // tBNewDatabaseName
            // 
            this.tBNewDatabaseName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBNewDatabaseName.Location = new System.Drawing.Point(22, 81);
            this.tBNewDatabaseName.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
            this.tBNewDatabaseName.Name = "tBNewDatabaseName";
            this.tBNewDatabaseName.Size = new System.Drawing.Size(300, 20);
            this.tBNewDatabaseName.TabIndex = 2;
            // 
            // labelDatabaseExample
            // 
            this.labelDatabaseExample.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDatabaseExample.AutoSize = true;
            this.labelDatabaseExample.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatabaseExample.Location = new System.Drawing.Point(19, 108);
            this.labelDatabaseExample.Margin = new System.Windows.Forms.Padding(19, 4, 19, 17);
            this.labelDatabaseExample.Name = "labelDatabaseExample";
            this.labelDatabaseExample.Size = new System.Drawing.Size(422, 15);
            this.labelDatabaseExample.TabIndex = 3;
            this.labelDatabaseExample.Text = "SDE_DATABASE_NAME_SHOULD2";
            // 
            // rbCreateNewDatabase
            // 
            this.rbCreateNewDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rbCreateNewDatabase.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCreateNewDatabase.Location = new System.Drawing.Point(3, 33);
            this.rbCreateNewDatabase.Name = "rbCreateNewDatabase";
            this.rbCreateNewDatabase.Size = new System.Drawing.Size(454, 24);
            this.rbCreateNewDatabase.TabIndex = 0;
            this.rbCreateNewDatabase.TabStop = true;
            this.rbCreateNewDatabase.Text = "SDE_CREATE_NEW_DATABASE2";
            this.rbCreateNewDatabase.UseVisualStyleBackColor = true;
            this.rbCreateNewDatabase.CheckedChanged += new System.EventHandler(this.rbCreateNewDatabase_CheckedChanged);
            // 
            // rbUseExistingDatabase
            // 
            this.rbUseExistingDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rbUseExistingDatabase.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUseExistingDatabase.Location = new System.Drawing.Point(3, 143);
            this.rbUseExistingDatabase.Name = "rbUseExistingDatabase";
            this.rbUseExistingDatabase.Size = new System.Drawing.Size(454, 24);
            this.rbUseExistingDatabase.TabIndex = 4;
            this.rbUseExistingDatabase.TabStop = true;
            this.rbUseExistingDatabase.Text = "SDE_USE_EXISTING_DATABASE2";
            this.rbUseExistingDatabase.UseVisualStyleBackColor = true;
            this.rbUseExistingDatabase.CheckedChanged += new System.EventHandler(this.rbUseExistingDatabase_CheckedChanged);
            // 
            // labelSelectDatabase
            // 
            this.labelSelectDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSelectDatabase.AutoSize = true;
            this.labelSelectDatabase.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectDatabase.Location = new System.Drawing.Point(19, 170);
            this.labelSelectDatabase.Margin = new System.Windows.Forms.Padding(19, 0, 19, 0);
            this.labelSelectDatabase.Name = "labelSelectDatabase";
            this.labelSelectDatabase.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.labelSelectDatabase.Size = new System.Drawing.Size(422, 18);
            this.labelSelectDatabase.TabIndex = 5;
            this.labelSelectDatabase.Text = "SDE_SELECT_DATABASE";
            // 
            // comboBoxSelectedDBs
            // 
            this.comboBoxSelectedDBs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectedDBs.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxSelectedDBs.FormattingEnabled = true;
            this.comboBoxSelectedDBs.Location = new System.Drawing.Point(22, 191);
            this.comboBoxSelectedDBs.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
            this.comboBoxSelectedDBs.Name = "comboBoxSelectedDBs";
            this.comboBoxSelectedDBs.Size = new System.Drawing.Size(300, 22);
            this.comboBoxSelectedDBs.TabIndex = 6;
            this.comboBoxSelectedDBs.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectedDBs_SelectedIndexChanged);
            // 
            // labelRecommendBackup
            // 
            this.labelRecommendBackup.AutoSize = true;
            this.labelRecommendBackup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRecommendBackup.Location = new System.Drawing.Point(19, 220);
            this.labelRecommendBackup.Margin = new System.Windows.Forms.Padding(19, 4, 19, 0);
            this.labelRecommendBackup.Name = "labelRecommendBackup";
            this.labelRecommendBackup.Size = new System.Drawing.Size(215, 15);
            this.labelRecommendBackup.TabIndex = 7;
            this.labelRecommendBackup.Text = "SDE_IT_RECOMMENDED_BACKUP1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelNewDbName, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanelSqlServer, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelSelectDatabase, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.rbCreateNewDatabase, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tBNewDatabaseName, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelRecommendBackup, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelDatabaseExample, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.rbUseExistingDatabase, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxSelectedDBs, 0, 7);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(460, 460);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // SqlServerDatabaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SqlServerDatabaseControl";
            this.Size = new System.Drawing.Size(460, 460);
            this.flowLayoutPanelSqlServer.ResumeLayout(false);
            this.flowLayoutPanelSqlServer.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelSqlServerName;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSqlServer;
        private System.Windows.Forms.Label labelSqlServerValue;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public System.Windows.Forms.RadioButton rbCreateNewDatabase;
        public System.Windows.Forms.TextBox tBNewDatabaseName;
        public System.Windows.Forms.RadioButton rbUseExistingDatabase;
        public System.Windows.Forms.ComboBox comboBoxSelectedDBs;
        public System.Windows.Forms.Label labelNewDbName;
        public System.Windows.Forms.Label labelDatabaseExample;
        public System.Windows.Forms.Label labelSelectDatabase;
        public System.Windows.Forms.Label labelRecommendBackup;
    }
}
