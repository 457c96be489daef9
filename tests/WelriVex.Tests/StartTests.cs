using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace WelriVex.Tests
{
    /// <summary>The site with its Global.asax: the application's own start and its start-failure handling.</summary>
    public class StartTests : IDisposable
    {
        private readonly string site = Path.Combine(Path.GetTempPath(), "welrivex-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(site, true); } catch (IOException) { }
        }

        [Fact]
        public void StartRunsOnToTheLanguageDictionarysSqlServerReadAndEveryRequestThenShowsTheApplicationErrorPage()
        {
            // "SQL Server" here is a listener that closes each connection it is given.
            TcpListener sql = new TcpListener(IPAddress.Loopback, 0);
            sql.Start();
            string dsn = "server=127.0.0.1," + ((IPEndPoint)sql.LocalEndpoint).Port + ";database=TalriraDBCWW;User ID=sa;Password=pw;Connect Timeout=2";
            try
            {
                using (new ServiceApi(site + "-api", dsn))
                {
                    SiteHost host = SiteHost.Start(site, true);

                    // The start registers the Web API and MVC routes (their controller scans load every
                    // assembly of bin), then the language dictionary reads the product setting from the
                    // database named by the DSN: the SQL error is kept as the application error, and each
                    // request, the device check-in included, is transferred to the application error page.
                    var connection = sql.AcceptTcpClientAsync();
                    SiteResponse checkIn = host.Send("api/v2/XDM/ObrefenDeviceCheckIn", null, "PUT", null,
                        "<DeviceRequest><ipAddress>127.0.0.1</ipAddress><serialNumber>SN-1</serialNumber></DeviceRequest>");
                    Assert.True(connection.Wait(5000), "the start never opened the database connection");
                    connection.Result.Close();
                    Assert.Equal(200, checkIn.Status);
                    Assert.Contains("<title>Application Error</title>", checkIn.Body);
                    Assert.Contains("An application error occurred while processing your request.", checkIn.Body);
                    Assert.DoesNotContain("LogCheckIn", checkIn.Body);
                }
            }
            finally
            {
                sql.Stop();
            }
        }
    }
}
