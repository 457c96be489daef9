using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Globalization;
using Xunit;

namespace MimeZo.Controllers.Tests
{
    /// <summary>The controllers served by stubs/AspNetHost from a site folder holding the test's Global.asax, Web.config and the built assemblies.</summary>
    public sealed class HostedSite : IDisposable
    {
        private readonly AspNetHost.SiteHost host;
        public readonly HttpClient Client = new HttpClient();

        public HostedSite()
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string dir = Path.Combine(Path.GetTempPath(), "mvc13site-" + Guid.NewGuid().ToString("N"));
            string bin = Path.Combine(dir, "bin");
            Directory.CreateDirectory(bin);
            foreach (string file in Directory.GetFiles(Path.Combine(baseDir, "site")))
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            foreach (string file in Directory.GetFiles(baseDir, "*.dll"))
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            host = AspNetHost.SiteHost.Start(port, dir);
            Client.BaseAddress = new Uri("http://127.0.0.1:" + port + "/");
            Client.Timeout = TimeSpan.FromSeconds(60);
        }

        public void Dispose()
        {
            host.Stop();
        }
    }

    public class HostedSiteTests : IClassFixture<HostedSite>
    {
        private readonly HostedSite site;

        public HostedSiteTests(HostedSite site)
        {
            this.site = site;
        }

        // The schedule dialog asks the server whether a chosen start lies within ten years.
        [Fact]
        public void ScheduleTimeCheckIsAnsweredThroughTheRoute()
        {
            string tomorrow = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

            HttpResponseMessage response = site.Client.GetAsync("Common/ValidateScheduleTimeInLimit?ScheduleTime=" + tomorrow + "&Format=yyyy-MM-dd").Result;

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("True", response.Content.ReadAsStringAsync().Result);
        }
    }
}
