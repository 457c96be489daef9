using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace WelriVex.Tests
{
    /// <summary>The libraries' own settings files (beside them in the web application's bin) read by pages of the site.</summary>
    public class LibrarySettingsTests : IDisposable
    {
        private readonly string site = Path.Combine(Path.GetTempPath(), "welrivex-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(site, true); } catch (IOException) { }
        }

        [Fact]
        public void PingOutsideComPlusAnswersOkForAnOpenPortAndNoResponseForAClosedOne()
        {
            SiteHost host = SiteHost.Start(site);
            TcpListener open = new TcpListener(IPAddress.Loopback, 0);
            open.Start();
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int closedPort = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            try
            {
                // Obrefen.DotNetServiced.dll.config sets RunInComPlus to false: the in-process ping.
                SiteResponse okay = host.Send("ping.aspx", "port=" + ((IPEndPoint)open.LocalEndpoint).Port);
                Assert.True(okay.Status == 200, okay.Body);
                Assert.Equal("3600", okay.Body.Trim());
                Assert.Equal("3640", host.Send("ping.aspx", "port=" + closedPort).Body.Trim());
            }
            finally
            {
                open.Stop();
            }
        }

        [Fact]
        public void XdmConnectionReadsTheProxySettingsThenTheProxyServerSettingFromSqlServer()
        {
            using (new ServiceApi(site + "-api"))
            {
                SiteHost host = SiteHost.Start(site);

                // The connection's proxy reads its test URL, local bypass and timeout from the core
                // library's settings file, then the proxy server from the settings table (no SQL Server).
                SiteResponse page = host.Send("xss.aspx", null);
                Assert.Equal(500, page.Status);
                Assert.Contains("at System.Data.SqlClient.SqlConnection.Open", page.Body);
                Assert.Contains("at Obrefen.CWW.CWWLib.GlobalSettings.get_gs_proxyServerHttp", page.Body);
                Assert.Contains("at Obrefen.CWW.CWWLib.Proxy.LoadFromGlobalSettings", page.Body);
                Assert.Contains("at XSMController.XDMConnection.CreateConnection", page.Body);
            }
        }
    }
}
