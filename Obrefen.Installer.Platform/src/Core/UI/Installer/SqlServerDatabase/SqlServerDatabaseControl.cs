using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.UI.Installer;
using Obrefen.Installer.Platform.Core.UI.Installer.Base;
using Obrefen.Installer.Platform.Core.UI.Installer.SqlExpressDestination;
using Obrefen.Installer.Platform.Core.UI.Installer.Wizard;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core.UI.Installer.SqlServerDatabase {
    public partial class SqlServerDatabaseControl : WizardPageBase {
        public bool Activated = false;
        public UpgradeableDBs UpgradeableDBs;
        [Obsolete("No longer needs to be set, this is now handled in UpgradeableDBs")]
        public string DBDeltaVersion;
        public string NewDatabaseName;
        public string SelectedDatabaseName;
        public string SelectedDatabaseVersion;
        private int PreviousDatabaseIndex = -1;
        public bool UsePreviousDBValues = false;
        public string PreviousDatabaseName;
        public SqlServerInfo SqlServerInfo;

        public enum SqlServerDatabaseSelectType {
            CreateOnly,
            SelectOnly,
            CreateOrSelect
        }

        public SqlServerDatabaseSelectType SelectType = SqlServerDatabaseSelectType.CreateOrSelect;

        public SqlServerDatabaseControl()
        {
            InitializeComponent();

            PageTitle = "SDE_SQL_DATABASE_CREATION";
            PageSubTitle = "SDE_SELECT_SQL_DATABASE";

            this.OnMoveForward += SetNextForm;
            this.tBNewDatabaseName.TextChanged += TBNewDatabaseName_TextChanged;
        }

        private void TBNewDatabaseName_TextChanged(object sender, EventArgs e) {
            this.NewDatabaseName = tBNewDatabaseName.Text;
        }

        public bool ShowUpgradeWarning = true;

        public override void OnSetActive()
        {
            // Radio defaults below are applied only on the first activation, so returning to this
            // page keeps whatever the user last chose.
            var onFirstTime = !this.Activated;
            this.Activated = true;

            // An empty name is never written back, so the box keeps its text when nothing was
            // typed yet.
            if (!string.IsNullOrEmpty(NewDatabaseName)) {
                tBNewDatabaseName.Text = NewDatabaseName;
            }

            // The page can be activated many times; without clearing, every visit would append the
            // list again.
            comboBoxSelectedDBs.Items.Clear();

            if (this.UpgradeableDBs != null && this.UpgradeableDBs.Count > 0)
            {
                // Work on a copy: the display strings replace the entries, while the selection
                // handler still indexes the unformatted ValidDatabaseNames.
                var names = new string[this.UpgradeableDBs.ValidDatabaseNames.Length];
                Array.Copy(this.UpgradeableDBs.ValidDatabaseNames, names, this.UpgradeableDBs.ValidDatabaseNames.Length);

                try {
                    // The search runs when either the flag is set or a previous name exists. The
                    // first entry comparing equal wins. The index is reset first, so a value
                    // from an earlier list is not reused; it stays -1 when no match is found.
                    this.PreviousDatabaseIndex = -1;
                    if (UsePreviousDBValues || !string.IsNullOrWhiteSpace(PreviousDatabaseName)) {
                        logger.OutputImportant("Attempting to find previous database name in list: " + PreviousDatabaseName, verbosity: 3);
                        for (int i = 0; i < this.UpgradeableDBs.ValidDatabaseNames.Length; i++) {
                            if (this.UpgradeableDBs.ValidDatabaseNames[i].CompareTo(PreviousDatabaseName) == 0) {
                                this.PreviousDatabaseIndex = i;
                                logger.OutputImportant("Found db, settingPreviousDatabaseIndex to: " + i, verbosity: 3);
                                break;
                            }
                        }
                    }
                    else {
                        logger.Output("UsePreviousDBValues i");
                    }
                }
                catch (Exception exception) {
                    logger.OutputError("Find DB Exception: " + exception.Message, verbosity: 3); 
                }

                // ValidDatabaseVersions is read in parallel with the names, so it needs at least
                // as many entries. With the default formatter, "Sales" at version "5.2" shows as
                // "Sales (5.2)".
                for (var i = 0; i < names.Length; i++) {
                    names[i] = DBDropDownNameFunction(names[i], this.UpgradeableDBs.ValidDatabaseVersions[i]);
                }

                // Items must be added before SelectedIndex is set. Setting it raises
                // SelectedIndexChanged, which fills SelectedDatabaseName and
                // SelectedDatabaseVersion even if the user never opens the list.
                this.comboBoxSelectedDBs.Items.AddRange(names);

                if (PreviousDatabaseIndex == -1) {
                    logger.OutputImportant("BAU: Set SelectedIndex=0", verbosity: 3);
                    this.comboBoxSelectedDBs.SelectedIndex = 0;
                }
                else {
                    logger.OutputImportant("Setting SelectedIndex to: " + PreviousDatabaseIndex, verbosity: 3);
                    this.comboBoxSelectedDBs.SelectedIndex = PreviousDatabaseIndex;
                }

                this.rbUseExistingDatabase.Enabled = true;
                this.labelSelectDatabase.Enabled = true;
                this.labelRecommendBackup.Enabled = true;
                
                // When upgradeable databases exist, the first visit defaults to using one of them.
                if (onFirstTime) {
                    this.rbUseExistingDatabase.Checked = true;
                }
            }
            else
            {
                this.comboBoxSelectedDBs.Enabled = false;
                this.rbUseExistingDatabase.Enabled = false;

                this.labelRecommendBackup.Enabled = false;
                this.labelSelectDatabase.Enabled = false;
            }

            // This runs after the block above, so CreateOnly overrides the existing-database
            // default. The radios share a container, so checking one unchecks the other.
            if (SelectType == SqlServerDatabaseSelectType.CreateOnly)
            {
                this.rbUseExistingDatabase.Visible = false;
                this.rbCreateNewDatabase.Visible = false;
                this.labelSelectDatabase.Visible = false;
                this.comboBoxSelectedDBs.Visible = false;
                this.labelRecommendBackup.Visible = false;
                
                if (onFirstTime) {
                    this.rbCreateNewDatabase.Checked = true;
                }
            }
            else if (SelectType == SqlServerDatabaseSelectType.SelectOnly)
            {
                this.rbUseExistingDatabase.Visible = false;
                this.rbCreateNewDatabase.Visible = false;
                this.labelNewDbName.Visible = false;
                this.tBNewDatabaseName.Visible = false;
                this.labelDatabaseExample.Visible = false;

                if (onFirstTime) {
                    this.rbUseExistingDatabase.Checked = true;
                }
            }
            else if (SelectType != SqlServerDatabaseSelectType.CreateOrSelect) {
                throw new Exception("Invalid select type!");
            }

            // Enabled states are derived again here because assigning an unchanged Checked value
            // raises no CheckedChanged, so the handlers would not run.
            if (this.rbCreateNewDatabase.Checked) {
                this.labelNewDbName.Enabled = true;
                this.tBNewDatabaseName.Enabled = true;
                this.labelDatabaseExample.Enabled = true;
            } else {
                this.labelNewDbName.Enabled = false;
                this.tBNewDatabaseName.Enabled = false;
                this.labelDatabaseExample.Enabled = false;
            }

            if (this.rbUseExistingDatabase.Checked) {
                this.labelSelectDatabase.Enabled = true;
                this.comboBoxSelectedDBs.Enabled = true;
                this.labelRecommendBackup.Enabled = true;
                this.comboBoxSelectedDBs.Select();
            } else {
                this.labelSelectDatabase.Enabled = false;
                this.comboBoxSelectedDBs.Enabled = false;
                this.labelRecommendBackup.Enabled = false;
            }
        }
        public bool CreateNewDatabase
        {
            get { return this.rbCreateNewDatabase.Checked; }
        }

        public void SetSqlServerName(string sqlServerName)
        {
            this.labelSqlServerValue.Text = sqlServerName;
        }

        /// <summary>
        /// Only the displayed text depends on this. NoVersionDBDropDownName can be assigned to show
        /// bare names; lookups still use the original arrays by index.
        /// </summary>
        public System.Func<string, string, string> DBDropDownNameFunction = DefaultDBDropDownName;
        protected static string DefaultDBDropDownName(string name, string version) {
            return name + " (" + version + ")";
        }


        public string NoVersionDBDropDownName(string name, string version) {
            return name;
        }

        /// <summary>
        /// This event is called when the radio button changes
        /// </summary>
        private void rbCreateNewDatabase_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbCreateNewDatabase.Checked)
            {
                this.labelNewDbName.Enabled = true;
                this.labelDatabaseExample.Enabled = true;
                this.tBNewDatabaseName.Enabled = true;
            }
            else
            {
                this.labelNewDbName.Enabled =false;
                this.labelDatabaseExample.Enabled = false;
                this.tBNewDatabaseName.Enabled = false;
            }

        }

        private void rbUseExistingDatabase_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbUseExistingDatabase.Checked)
            {
                this.labelSelectDatabase.Enabled = true;
                this.labelRecommendBackup.Enabled = true;
                this.comboBoxSelectedDBs.Enabled = true;
            }
            else
            {
                this.labelSelectDatabase.Enabled = false;
                this.labelRecommendBackup.Enabled = false;
                this.comboBoxSelectedDBs.Enabled = false;
            }
        }

        /// <summary>
        /// Relies on the combo items being in the same order as ValidDatabaseNames and
        /// ValidDatabaseVersions.
        /// </summary>
        private void comboBoxSelectedDBs_SelectedIndexChanged(object sender, EventArgs e)
        {
            logger.Output("Selected index changing");
            // set the preference to be what is selected
            this.SelectedDatabaseName = this.UpgradeableDBs.ValidDatabaseNames[this.comboBoxSelectedDBs.SelectedIndex];
            this.SelectedDatabaseVersion = this.UpgradeableDBs.ValidDatabaseVersions[this.comboBoxSelectedDBs.SelectedIndex];

            // Remembered so the next activation reselects this database.
            PreviousDatabaseName = SelectedDatabaseName;
        }


        /// <summary>
        /// Sets the wizard's next page to what
        /// GetNextPageNotOfType&lt;SqlExpressDestinationControl&gt; returns. On null, the wizard's
        /// existing next page stays.
        /// </summary>
        void SetNextForm() {
            var wiz = WizardUtilities.GetParentWizard(this);
            if (wiz != null) {
                WizardPageBase wizardPage = null;

                wizardPage = WizardUtilities.GetNextPageNotOfType<SqlExpressDestinationControl>(wiz);
                if (wizardPage != null) {
                    wiz.NextPage = wizardPage;
                }
            }
        }

        /// <summary>
        /// Evaluated each time it is read, and it may show dialogs and contact the server.
        /// </summary>
        public override bool CanMoveForward
        {
            get
            {
                // get the database name to test
                return TestDb();
            }
        }

        private bool TestDb() {
            String dbName = "";
            var selectOnly = false;
            var upgradeType = SelectedDatabase.UpgradeType.na;

            if (SelectType == SqlServerDatabaseSelectType.CreateOrSelect) {
                dbName = rbUseExistingDatabase.Checked
                    ? this.
                    SelectedDatabaseName
                    : NewDatabaseName;

                selectOnly = rbUseExistingDatabase.Checked;

                // For an existing database, the upgrade type comes from its version compared with
                // DbDeltaVersionNumber.
                upgradeType = rbUseExistingDatabase.Checked
                    ? SelectedDatabase.DetermineUpgradeType(this.SelectedDatabaseVersion, this.UpgradeableDBs.DbDeltaVersionNumber.ToString())
                    : SelectedDatabase.UpgradeType.na;
            }
            else if (SelectType == SqlServerDatabaseSelectType.CreateOnly) {
                dbName = NewDatabaseName;
                selectOnly = false;
                upgradeType = SelectedDatabase.UpgradeType.na;
            }
            else if (SelectType == SqlServerDatabaseSelectType.SelectOnly) {
                dbName = SelectedDatabaseName;

                selectOnly = true;
                upgradeType = this.UpgradeableDBs == null
                    ? SelectedDatabase.UpgradeType.na
                    : SelectedDatabase.DetermineUpgradeType(this.SelectedDatabaseVersion, this.UpgradeableDBs.DbDeltaVersionNumber.ToString());
            }
            else {
                throw new Exception("Invalid select type!");
            }

            // A blank or whitespace-only name is rejected with a dialog before any server call.
            if (string.IsNullOrWhiteSpace(dbName)) {
                Dialogs.DialogError("SDE_MUSTENTER_SELECT_DATABASE");
                return false;
            }

            // Without server info the page cannot move on; this is only logged, so no dialog is
            // shown.
            if (this.SqlServerInfo == null) {
                logger.OutputError("SqlServerInfo was never populated");
                return false;
            }
         
            return SqlServerTests.TestDatabaseSelection(
                dbName,
                selectOnly,
                false,
                false,
                this.SqlServerInfo,
                upgradeType,
                ShowUpgradeWarning);
        }
    }
}
