using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

namespace ElreTraTests
{
    public class ElreTraServiceTests
    {
        private static readonly string Bin = Path.GetDirectoryName(new Uri(typeof(ElreTraServiceTests).Assembly.CodeBase).LocalPath);

        // The job: ElreTra's Main hands the service to ServiceBase.Run; mono-service (kept in the foreground) hosts it as the
        // service control manager would. OnStart's worker registers the discovery interface after
        // its start delay; stopping the service (SIGTERM) runs OnStop, which shuts the interface down.
        [Fact]
        public void ServiceStartsInterfaceAndStops()
        {
            string lockFile = Path.Combine(Path.GetTempPath(), "elretra-" + Guid.NewGuid().ToString("N") + ".lock");
            var psi = new ProcessStartInfo("mono-service", "--debug -l:\"" + lockFile + "\" \"" + Path.Combine(Bin, "Obrefen.VELVELIN.Discovery.exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = Bin,
            };
            psi.EnvironmentVariables["MONO_TRACE_LISTENER"] = "Console.Out";
            var output = new StringBuilder();
            using (Process host = Process.Start(psi))
            {
                host.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                host.BeginOutputReadLine();
                try
                {
                    DateTime until = DateTime.Now.AddSeconds(30);
                    while (!Text(output).Contains("interface ready") && DateTime.Now < until && !host.HasExited)
                        Thread.Sleep(200);
                    Assert.Contains("Discovery service interface ready", Text(output));

                    int pid = int.Parse(File.ReadAllText(lockFile).Trim());
                    Process.Start("kill", "-TERM " + pid).WaitForExit();
                    Assert.True(host.WaitForExit(15000));
                    host.WaitForExit();
                    Assert.Contains("Discovery service interface shut down", Text(output));
                }
                finally
                {
                    if (!host.HasExited) host.Kill();
                    File.Delete(lockFile);
                }
            }
        }

        private static string Text(StringBuilder sb)
        {
            lock (sb) return sb.ToString();
        }
    }
}
