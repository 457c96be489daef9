using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace MimeZo.Services.WebAPI.Controllers.Shared.Tests
{
    /// <summary>
    /// The service API host (MimeZo.Services.WebAPI.Controllers.Shared's Program) on 127.0.0.1 at a free port, with the client's
    /// XDM.API.config.json (read from the working directory) pointed at it and its text log in a
    /// temporary folder, and Mono's registry in that folder too.
    /// </summary>
    public sealed class ServiceHost : IDisposable
    {
        private readonly Program host;
        public int Port { get; }
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "serviceapi-tests-" + Guid.NewGuid().ToString("N"));

        public ServiceHost()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Folder, "registry"));
            Port = FreePort();
            host = Program.Start(Port);

            string path = Path.Combine(Directory.GetCurrentDirectory(), "XDM.API.config.json");
            var config = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(path));
            // The client tries https first and falls back to http when nothing listens there.
            config["xdm.api"]["httpsPort"] = FreePort().ToString();
            config["xdm.api"]["httpPort"] = Port.ToString();
            config["xdm.logger.logfilepath"] = Path.Combine(Folder, "api.log");
            File.WriteAllText(path, config.ToString());
        }

        internal static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            host.Dispose();
        }
    }
}
