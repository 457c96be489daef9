using System;
using System.IO;
using System.Windows.Forms;
using Config_Utility.Dialogs;
using Config_Utility.Pages;
using Microsoft.Win32;
using Obrefen.GARDETRA.WinFormsControls;
using Xunit;

namespace Config_Utility.Tests
{
    public class ConfigUtilityJobTests
    {
        public ConfigUtilityJobTests()
        {
            TestHost.Init();
        }

        [Fact]
        public void MainWindow_OpensWithItsPagesWithoutTheDatabase()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Application.DoEvents();

                Assert.False(string.IsNullOrEmpty(form.Text));
                Assert.NotNull(form.StatusPage);
                Assert.NotNull(form.DatabaseServerPage);
                Assert.NotNull(form.DatabasesPage);
                Assert.NotNull(form.IISSettingsPage); // install type 2
                Assert.NotNull(form.FleetOrchesteratorSettingsPage);
                Assert.Equal("9.9.0", TestHost.Find<Label>(form.AboutPage, "lbl_Version_Number").Text);
                // The run account comes from the product's COM+ application.
                Assert.Equal("cwwrun", TestHost.Find<Label>(form.StatusPage, "lbl_UserName").Text);
                Assert.Equal("TESTDOM", TestHost.Find<Label>(form.StatusPage, "lbl_Domain_Name").Text);
                // The DSN's server and port, as parsed by SQLAccount.
                Assert.Equal("127.0.0.1", TestHost.Find<Label>(form.DatabaseServerPage, "lbl_Server_Name").Text);
                Assert.Equal("TalriraDBCWW", TestHost.Find<Label>(form.DatabasesPage, "lbl_Database_Name").Text);
                form.Close();
            }
        }

        [Theory]
        [InlineData("StatusPage", "btn_Change_Account_Click", typeof(ChangeRunAccount))]
        [InlineData("StatusPage", "btn_Change_Password_Click", typeof(RunPassword))]
        [InlineData("DatabaseServerPage", "btn_Change_Server_Click", typeof(ChangeDBServer))]
        [InlineData("DatabaseServerPage", "btn_Change_Account_Click", typeof(ChangeDBAccount))]
        [InlineData("DatabaseServerPage", "btn_Change_Password_Click", typeof(ChangeDBUserPassword))]
        [InlineData("IISSettingsPage", "btn_Change_Settings_Click", typeof(ChangeIISSettings))]
        public void EachDialog_OpensFromItsPage(string page, string handler, Type dialog)
        {
            using (MainForm form = new MainForm())
            using (ModalWatcher watcher = new ModalWatcher())
            {
                form.Show();
                object target = typeof(MainForm).GetProperty(page).GetValue(form, null);
                target.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(target, new object[] { null, EventArgs.Empty });

                Form opened = watcher.Seen.Find(f => f.GetType() == dialog);
                Assert.NotNull(opened);
                // Its caption box carries the localized title, not the designer's placeholder.
                Control[] title = opened.Controls.Find("grp_title", true);
                if (title.Length == 1)
                    Assert.NotEqual("grp_title", title[0].Text);
                form.Close();
            }
        }

        [Theory]
        [InlineData(typeof(ChangeRunAccount), "rbtn_Local_Account", typeof(LocalRunPassword))]
        [InlineData(typeof(ChangeRunAccount), "rbtn_Existing", typeof(SpecificRunAccount))]
        [InlineData(typeof(ChangeDBAccount), "rbtn_Existing_Account", typeof(ExistingDBUser))]
        [InlineData(typeof(ChangeDBAccount), "rbtn_New_Account", typeof(CreateDBAccount))]
        public void TheAccountDialogs_OpenTheDialogOfTheChosenOption(Type first, string option, Type second)
        {
            using (BaseDialog dialog = (BaseDialog)Activator.CreateInstance(first))
            using (ModalWatcher watcher = new ModalWatcher())
            {
                dialog.Show();
                TestHost.Find<RadioButton>(dialog, option).Checked = true;

                dialog.onOK(null, EventArgs.Empty);

                Assert.Contains(watcher.Seen, f => f.GetType() == second);
                // The follow-up dialog was cancelled, so the first one does not report OK.
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                dialog.Close();
            }
        }

        /// <summary>
        /// The backup and restore dialogs read the server's backup folder through SMO when they
        /// load; SMO's SQL client is Windows-only, so here they are built as the page's handlers
        /// build them and checked before that load.
        /// </summary>
        [Theory]
        [InlineData(typeof(ExportDatabases), "SDE_BACKUP_DATABASE")]
        [InlineData(typeof(ImportDatabases), "SDE_RESTORE_DATABASE")]
        public void BackupAndRestoreDialogs_AreBuiltWithTheirCaptions(Type dialog, string titleKey)
        {
            using (Form form = (Form)Activator.CreateInstance(dialog))
            {
                Assert.Equal(BaseAppContext.GetString(titleKey), TestHost.Find<GroupBox>(form, "grp_title").Text);
            }
        }

        [Fact]
        public void DatabaseDsn_IsSavedEncryptedInTheRegistryAndReadBack()
        {
            string before = AppContext.DeviceDBDSN;
            Assert.Equal(TestHost.Dsn, before);
            string changed = "Data Source=dbhost,1500;Initial Catalog=TalriraDBCWW;User ID=cww;Password=secret";
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(TestHost.KeyPathCww, true))
                key.SetValue("Encryption_Enabled", "1");
            try
            {
                AppContext.DeviceDBDSN = changed;

                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(TestHost.KeyPathCww))
                {
                    string stored = (string)key.GetValue("newCwwDSN");
                    Assert.NotEqual(changed, stored);
                    Assert.DoesNotContain("secret", stored);
                }
                Assert.Equal(changed, AppContext.DeviceDBDSN);
            }
            finally
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(TestHost.KeyPathCww, true))
                    key.DeleteValue("Encryption_Enabled");
                AppContext.DeviceDBDSN = before;
            }
            Assert.Equal(before, AppContext.DeviceDBDSN);
        }

        [Fact]
        public void ChangeIISSettings_RefusesAnEmptyVirtualDirectory()
        {
            using (ChangeIISSettings dialog = new ChangeIISSettings())
            using (ModalWatcher watcher = new ModalWatcher())
            {
                dialog.Show();
                TestHost.Find<TextBox>(dialog, "txt_Virtual_Directory").Text = "  ";

                dialog.onOK(null, EventArgs.Empty);

                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                Assert.Contains(BaseAppContext.GetString("SDE_VIRTUAL_DIRECTORY_CANNOT"), watcher.Texts);
                dialog.Close();
            }
        }
    }
}
