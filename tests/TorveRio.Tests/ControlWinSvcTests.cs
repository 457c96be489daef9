using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Obrefen.Scheduler.Tests
{
    public class ControlWinSvcTests
    {
        [Fact]
        public void Restart_OffWindows_IsRefusedByThePlatformCheckAndLogged()
        {
            string exe = typeof(ControlWinSvc).Assembly.Location;
            string logDir = Path.Combine(Path.GetTempPath(), "torverio-" + Guid.NewGuid().ToString("N"));
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            psi.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + logDir;
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(30000));
                Assert.Equal(0, p.ExitCode);
                Assert.DoesNotContain("restarting", output);
            }
            string entry = File.ReadAllText(Directory.GetFiles(Path.Combine(logDir, "Application"))[0]);
            Assert.Contains("Source: Obrefen CentreWare Web", entry);
            Assert.Contains("TorveRio.exe exception: System.PlatformNotSupportedException", entry);
            Directory.Delete(logDir, true);
        }
    }
}
