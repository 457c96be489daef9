using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Obrefen.Installer.Platform.Parameters;
using Obrefen.Installer.Platform.Parameters.SerializableTypes;
using Xunit;

namespace AlveLin.Tests
{
    /// <summary>
    /// AlveLin's post-install run as the installer starts it: parameters left in the registry
    /// under the product's upgrade code, then the program. ADSI (WinNT://) and IIS are not on this
    /// host, so the task that needs them fails and the run asks for rollback (exit code 1).
    /// </summary>
    public class PostInstallRunTests : IDisposable
    {
        private const string XdmUpgradeCode = "{6C94B4B0-D286-495E-AE99-15EC13AC3F23}";
        private const string CwwKey = @"SOFTWARE\Obrefen\CentreWare Web";
        private readonly string log = Path.Combine(Path.GetTempPath(), "alvelin-" + Guid.NewGuid().ToString("N") + ".html");

        private void LeaveParameters()
        {
            var d = new XmlParametersDictionary();
            d.SetParameter("XDM", "true");
            d.SetParameter("SQLSERVER", "127.0.0.1");
            d.SetParameter("INSTALLDIR", Path.Combine(Path.GetTempPath(), "odm"));
            d.SetParameter("ProductVersion", "7.0.0.0");
            d.SetParameter("LOG", log);
            d.SetParameter("PortNumber", "8080");
            d.SetParameter("ThrowException", "false");
            d.SetParameter("DisplayException", "false");
            d.SetParameter("OperationType", "Install");
            Assert.True(InstallRegistry.SetXmlParametersDictionary(XdmUpgradeCode, "xdminstall", d));
            // Mono keeps registry changes in memory for a moment; the program reads them from disk.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Obrefen\InstallParameters\" + XdmUpgradeCode, true))
                key.Flush();
        }

        private static void SetInstallType(string value)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(CwwKey))
            {
                if (value == null) key.DeleteValue("InstallType", false);
                else key.SetValue("InstallType", value);
                key.Flush();
            }
        }

        private static int Run()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AlveLin.exe");
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                p.StandardOutput.ReadToEnd();
                if (!p.WaitForExit(60000)) { p.Kill(); throw new TimeoutException("AlveLin did not finish"); }
                return p.ExitCode;
            }
        }

        private string LogText()
        {
            return File.Exists(log) ? Regex.Replace(File.ReadAllText(log), "<[^>]*>", " ") : string.Empty;
        }

        [Theory]
        [InlineData(null, "AlveLin.GroupUsers")]
        [InlineData("1", "AlveLin.SetRegistryPermission")]
        public void PostInstall_FirstTaskFails_AndRollbackIsRequested(string installType, string firstTask)
        {
            SetInstallType(installType);
            LeaveParameters();

            int exitCode = Run();

            Assert.Equal(1, exitCode);
            string text = LogText();
            Assert.Contains("AlveLin Post Install Started.", text);
            Assert.Contains("Performing task " + firstTask, text);
            Assert.DoesNotContain("Finished Successfully", text);
        }

        [Fact]
        public void Parameters_AreTakenOnce_SoASecondRunHasNone()
        {
            SetInstallType("1");
            LeaveParameters();
            Run();
            File.Delete(log);

            int exitCode = Run();

            Assert.Equal(1, exitCode);
            Assert.False(File.Exists(log));
        }

        [Theory]
        [InlineData("2", Program.InstallType.WebOnly)]
        [InlineData("4", Program.InstallType.JTAOnly)]
        [InlineData("web", Program.InstallType.MMC_AND_CWW)]
        [InlineData(null, Program.InstallType.MMC_AND_CWW)]
        public void InstallType_IsReadFromTheRegistry_WithMmcAndCwwAsDefault(string value, Program.InstallType expected)
        {
            SetInstallType(value);

            Assert.Equal(expected, new Program().GetInstallType());
        }

        public void Dispose()
        {
            SetInstallType(null);
            InstallRegistry.RemoveXmlParametersDictionary(XdmUpgradeCode, "xdminstall");
            if (File.Exists(log)) File.Delete(log);
        }
    }
}
