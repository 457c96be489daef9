using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Xunit;
using static Obrefen.Installer.Platform.Core.Parameters;

namespace DBCreateNTUIWIX.Tests
{
    /// <summary>
    /// DBCreateNT's database step as the installer runs it: the installer leaves its values in the
    /// registry ("xdmdatabase"), then the program's exit code is RunWix()'s result. No SQL Server
    /// runs here, so the run ends at the connection step with its connection-failure code.
    /// </summary>
    public class RunWixTests : IDisposable
    {
        private const string RuntimeKey = @"SOFTWARE\Obrefen\InstallRuntimeParams\";
        private readonly string log = Path.Combine(Path.GetTempPath(), "dbcreate-" + Guid.NewGuid().ToString("N") + ".html");

        private void LeaveParameters(string sqlVersion)
        {
            var p = new IDBCreateNT
            {
                SQLServerName = "127.0.0.1,1",
                DatabaseName = "MimeZo",
                CreateDB = true,
                DBDeltaVersion = "7.0",
                ProductLanguage = "1033",
                ProductVersion = "7.0.0.0",
                InstallDir = Path.Combine(Path.GetTempPath(), "odm") + Path.DirectorySeparatorChar
            };
            p.NameValueList.Add(new IDBCreateNT.NameValue("LOG", log));
            p.NameValueList.Add(new IDBCreateNT.NameValue("ProductName", "Obrefen Device Manager"));
            p.NameValueList.Add(new IDBCreateNT.NameValue("UseSqlAuthentication", "false"));
            if (sqlVersion != null) p.NameValueList.Add(new IDBCreateNT.NameValue("SQLVERSION", sqlVersion));
            p.Write("", "xdmdatabase");
            // Mono keeps registry changes in memory for a moment; the program reads them from disk.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RuntimeKey, true))
                key.Flush();
        }

        private static int RunWix()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DBCreateNT.UI.WIX.exe");
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                p.StandardOutput.ReadToEnd();
                if (!p.WaitForExit(90000)) { p.Kill(); throw new TimeoutException("DBCreateNT did not finish"); }
                return p.ExitCode;
            }
        }

        private string LogText()
        {
            return File.Exists(log) ? Regex.Replace(File.ReadAllText(log), "<[^>]*>", " ") : string.Empty;
        }

        [Fact]
        public void RunWix_ReadsTheInstallerValues_AndStopsAtTheConnectionWithCode3()
        {
            LeaveParameters("2019");

            int exitCode = RunWix();

            Assert.Equal(3, exitCode);
            string text = LogText();
            Assert.Contains("DBCreateNT InitializeLogger complete", text);
            Assert.Contains("SqlException", text);
        }

        [Fact]
        public void RunWix_WithoutInstallerValues_FailsSetupWithCode1()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RuntimeKey))
            {
                key.DeleteValue("xdmdatabase", false);
                key.Flush();
            }

            Assert.Equal(1, RunWix());
        }

        [Theory]
        [InlineData("", false, false, "Server=db01;language=English;Database=master;integrated security=sspi;")]
        [InlineData("2019", true, false, "Server=db01;language=English;Database=master;User ID=sa;Password=p{1}w;")]
        [InlineData("2019", false, true, "Server=db01;Database=MimeZo;UID=sa;Pwd=p{1}w;Trusted_Connection=False;Encrypt=True;")]
        [InlineData("12", true, false, "")]
        public void ConnectionString_FollowsTheChosenLogin(string sqlVersion, bool sqlLogin, bool azure, string expected)
        {
            var program = new DBCreateNT.Business.WIX.Program();
            program.InstallParameters.SqlServerName = "db01";
            program.InstallParameters.DatabaseName = "MimeZo";
            program.InstallParameters.SqlServerVersion = sqlVersion;
            program.InstallParameters.UseSqlAuthentication = sqlLogin;
            program.InstallParameters.SqlOnAzure = azure;
            program.InstallParameters.SqlUser = "sa";
            program.InstallParameters.SqlCodeWord = "p{1}w";

            Assert.Equal(expected, program.getConnectionString(new IDBCreateNT()));
        }

        public void Dispose()
        {
            if (File.Exists(log)) File.Delete(log);
        }
    }
}
