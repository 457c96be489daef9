using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Web.Services;
using System.Web.Services.Protocols;
using Xunit;

namespace TalbeDex.Tests
{
    /// <summary>The print agent's view of the JobAccounting web service: an RPC SOAP client, as the agent's proxy is.</summary>
    [WebServiceBinding(Name = "JobAccountingSoap", Namespace = "http://tempuri.org/")]
    public class JobAccountingClient : SoapHttpClientProtocol
    {
        [SoapRpcMethod("http://tempuri.org/IsAlive", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public int IsAlive(string machineName, string strGUID)
        {
            return (int)Invoke("IsAlive", new object[] { machineName, strGUID })[0];
        }
    }

    /// <summary>
    /// The JobAccounting web service (Spectre) served from a copy of the TalbeDex site by the ASP.NET
    /// host on 127.0.0.1 and called over SOAP as a print agent calls it.
    /// </summary>
    public class JobAccountingServiceTests : IDisposable
    {
        private readonly string site = Path.Combine(Path.GetTempPath(), "jobaccounting-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(site, true); } catch (IOException) { }
        }

        private static string SourceFolder()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "TalbeDex")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "TalbeDex");
        }

        [Fact]
        public void AgentHeartbeatIsAnsweredWithStatusOk()
        {
            string source = SourceFolder();
            string bin = Path.Combine(site, "bin");
            Directory.CreateDirectory(bin);
            foreach (string name in new[] { "Global.asax", "Web.config", "JobAccounting.asmx" })
                File.Copy(Path.Combine(source, name), Path.Combine(site, name));
            foreach (string dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                File.Copy(dll, Path.Combine(bin, Path.GetFileName(dll)));
            // The core library's own settings file, which it looks for beside itself.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Obrefen.CWW.CWWLib.Common.dll.config"), Path.Combine(bin, "Obrefen.CWW.CWWLib.Common.dll.config"));
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            AspNetHost.SiteHost host = AspNetHost.SiteHost.Start(port, site);
            try
            {
                JobAccountingClient agent = new JobAccountingClient { Url = "http://127.0.0.1:" + port + "/JobAccounting.asmx" };

                Assert.Equal(0, agent.IsAlive("PC-1", "7A315B4E-C93E-4A6F-B456-DD29071DBA87"));
            }
            finally
            {
                host.Stop();
            }
        }
    }
}
