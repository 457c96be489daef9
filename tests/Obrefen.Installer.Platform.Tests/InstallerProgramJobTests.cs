using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Obrefen.Installer.Platform.Parameters.SerializableTypes;
using Xunit;

namespace ObrefenInstallerPlatformCore.Tests
{
    /// <summary>
    /// The installer program started with its command line, as the bootstrapper starts it. Needs
    /// an X display (the suite runs under xvfb-run). The Windows Installer, IIS and user32 calls go
    /// to the stand-ins in stubs/.
    /// </summary>
    public class InstallerProgramJobTests : IDisposable
    {
        private const string InstallerTeamKey = @"SOFTWARE\Obrefen\InstallerTeam";
        private const string PrereqBypassValue = "7733FCEAE6F5414992EDEA9DAD8333A1";
        private readonly string products = Path.Combine(Path.GetTempPath(), "odm-products-" + Guid.NewGuid().ToString("N") + ".xml");

        private static string LogFile
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "Obrefen", "InstallLogs", "Obrefen_ODM_7.0.0.0.html");
            }
        }

        // The earlier run's inputs, where the installer looks for them (ProgramData\Obrefen\Installer\<product>\<upgrade code>.prp).
        private static string PropertiesFile
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "Obrefen", "Installer", "Obrefen Device Manager", "{9EA45A3F-9341-4D1B-8A40-A1CAB3AF68C5}.prp");
            }
        }

        private static void SetPrereqBypass(bool on)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(InstallerTeamKey))
            {
                if (on) key.SetValue(PrereqBypassValue, "true");
                else key.DeleteValue(PrereqBypassValue, false);
                // Mono keeps registry changes in memory for a moment; the program reads them from disk.
                key.Flush();
            }
        }

        private Process Start(string arguments)
        {
            if (File.Exists(LogFile)) File.Delete(LogFile);
            if (File.Exists(Path.ChangeExtension(LogFile, ".ldhtml"))) File.Delete(Path.ChangeExtension(LogFile, ".ldhtml"));
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Obrefen.Installer.Platform.exe");
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            };
            psi.EnvironmentVariables["LANG"] = "en_US.UTF-8";
            // The installer builds its properties-file path with Windows separators, as the README runs it.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["DTF_STANDIN_PRODUCTS"] = products;
            Process p = Process.Start(psi);
            p.OutputDataReceived += (s, e) => { };
            p.ErrorDataReceived += (s, e) => { };
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            return p;
        }

        private static string LogText()
        {
            return Regex.Replace(File.ReadAllText(LogFile), "<[^>]*>", " ");
        }

        // Silent (/S) so that a refused prerequisite is logged instead of shown in a dialog.
        [Theory]
        [InlineData(false, 1603, "Prerequisites failed, exiting installation")]
        [InlineData(true, 0, "Prereqs are bypassed")]
        public void PrereqCheck_RefusesAMachineWithoutTheRequiredComponents(bool bypass, int exitCode, string logged)
        {
            SetPrereqBypass(bypass);

            using (Process p = Start("/prereqcheck /S"))
            {
                bool exited = p.WaitForExit(60000);
                if (!exited) p.Kill();
                Assert.True(exited);
                Assert.Equal(exitCode & 0xFF, p.ExitCode & 0xFF);
            }

            Assert.Contains(logged, LogText());
        }

        [Fact]
        public void NormalRun_ReadsTheEarlierPropertiesFileAndShowsTheWizard()
        {
            SetPrereqBypass(true);
            var earlier = new XmlParametersDictionary();
            earlier.SetParameter("DatabaseName", "EarlierDB");
            Assert.True(Obrefen.Installer.Platform.Core.DictionaryToFile.Write(PropertiesFile, earlier, true));

            using (Process p = Start(""))
            {
                // The wizard is modal for the whole run: it is still up after the start-up work.
                Assert.False(p.WaitForExit(8000), "the installer ended instead of showing its wizard");
                p.Kill();
                p.WaitForExit(10000);
            }

            // The entries wait in the side dump file until the run ends; the run was stopped in the wizard.
            string log = File.ReadAllText(Path.ChangeExtension(LogFile, ".ldhtml"));
            Assert.Contains("Interactive used installation", log);
            Assert.DoesNotContain("[Get]exception", log);
            // Kept as read for the rollback of "Putting down UI inputs"; nothing is written before the wizard ends.
            Assert.Equal("EarlierDB", Obrefen.Installer.Platform.Core.DictionaryToFile.Get(PropertiesFile, true).GetParameter("DatabaseName"));
        }

        [Fact]
        public void SilentRun_RefusesAMissingExistingAccount()
        {
            SetPrereqBypass(true);

            using (Process p = Start("/S BYPASS_COM=true NEWCOMUSER=false"))
            {
                bool exited = p.WaitForExit(90000);
                if (!exited) p.Kill();
                Assert.True(exited);
                Assert.Equal(1602 & 0xFF, p.ExitCode & 0xFF);
            }

            string log = LogText();
            Assert.Contains("'EXISTINGUSER' was not provided", log);
            Assert.Contains("Silent validations failed, exiting with error code 1602", log);
        }

        [Fact]
        public void SilentRun_ReportsFailureWhenAnArgumentCannotBeRead()
        {
            using (Process p = Start("/S verboselogging=maybe"))
            {
                bool exited = p.WaitForExit(60000);
                if (!exited) p.Kill();
                Assert.True(exited);
                Assert.Equal(1603 & 0xFF, p.ExitCode & 0xFF);
            }

            Assert.Contains("[Program.cs] ERROR", LogText());
        }

        // The web site's connection string pointed at the chosen server, where the database is
        // named like the server it came from.
        [Fact]
        public void WebConfig_GetsTheNewServerAndKeepsTheDatabaseName()
        {
            string webConfig = Path.Combine(Path.GetTempPath(), "odm-web-" + Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(webConfig, "<configuration><connectionStrings><add name=\"ODM\" connectionString=\"Data Source=ODM;Initial Catalog=ODM;Integrated Security=True\" /></connectionStrings></configuration>");
            try
            {
                Obrefen.Installer.Platform.Core.WebConfigFile.ProcessInitCatDataSource(webConfig, "ODM", @"db01\SQL", "ODM");

                Assert.Equal(@"Data Source=db01\SQL;Initial Catalog=ODM;Integrated Security=True",
                    Obrefen.Installer.Platform.Core.WebConfigFile.GetSingleNodeAttributeValue(webConfig, "/configuration/connectionStrings/add[@name='ODM']", "connectionString"));
            }
            finally
            {
                File.Delete(webConfig);
            }
        }

        public void Dispose()
        {
            SetPrereqBypass(false);
            if (File.Exists(products)) File.Delete(products);
            if (File.Exists(PropertiesFile)) File.Delete(PropertiesFile);
        }
    }
}
