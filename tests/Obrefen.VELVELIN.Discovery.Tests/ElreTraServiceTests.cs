using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Obrefen.CWW.Discovery;
using Obrefen.VELVELIN.Discovery;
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
        // its start delay and publishes it, with the discovery engine, on the TCP channel of its config (127.0.0.1),
        // where a client in this process reaches both; stopping the service (SIGTERM) runs OnStop, which shuts the
        // interface down. The service runs from a folder beside the build's, whose config names a free port.
        [Fact]
        public void ServiceStartsInterfaceAndStops()
        {
            string dir = Path.Combine(Path.GetTempPath(), "elretra-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(Bin))
                if (!file.EndsWith(".exe.config"))
                    Process.Start("ln", "-s \"" + file + "\" \"" + dir + "\"").WaitForExit();
            int port = FreePort();
            string config = File.ReadAllText(Path.Combine(Bin, "Obrefen.VELVELIN.Discovery.exe.config")).Replace("\"8086\"", "\"" + port + "\"");
            File.WriteAllText(Path.Combine(dir, "Obrefen.VELVELIN.Discovery.exe.config"), config);
            string lockFile = Path.Combine(dir, "elretra.lock");
            var psi = new ProcessStartInfo("mono-service", "--debug -l:\"" + lockFile + "\" \"" + Path.Combine(dir, "Obrefen.VELVELIN.Discovery.exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = dir,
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

                    string url = "tcp://127.0.0.1:" + port + "/";
                    var serviceInterface = (CelreTraInterface)Activator.GetObject(typeof(CelreTraInterface), url + "CelreTraInterface.rem");
                    Assert.True(serviceInterface.AreYouThere());
                    var engine = (IDiscovery)Activator.GetObject(typeof(IDiscovery), url + CxrxDiscovery.SERVICE_URI);
                    Assert.False(engine.IsDiscRunning());

                    int pid = int.Parse(File.ReadAllText(lockFile).Trim());
                    Process.Start("kill", "-TERM " + pid).WaitForExit();
                    Assert.True(host.WaitForExit(15000));
                    host.WaitForExit();
                    Assert.Contains("Discovery service interface shut down", Text(output));
                }
                finally
                {
                    if (!host.HasExited) host.Kill();
                    Directory.Delete(dir, true);
                }
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string Text(StringBuilder sb)
        {
            lock (sb) return sb.ToString();
        }
    }
}
