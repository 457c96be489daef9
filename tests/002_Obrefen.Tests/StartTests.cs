using System;
using System.IO;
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
        public void StartThatCannotReadItsSettingsSendsEveryRequestToTheApplicationErrorPage()
        {
            SiteHost host = SiteHost.Start(site, true);

            // The start registers the routes, then loads the language dictionary, which reads the
            // product setting through the settings' data layer (no service here): the failure is kept
            // as the application error, and each request, the device check-in included, is
            // transferred to the application error page with its general message.
            SiteResponse checkIn = host.Send("api/v2/XDM/ObrefenDeviceCheckIn", null, "PUT", null,
                "<DeviceRequest><ipAddress>127.0.0.1</ipAddress><serialNumber>SN-1</serialNumber></DeviceRequest>");
            Assert.Equal(200, checkIn.Status);
            Assert.Contains("<title>Application Error</title>", checkIn.Body);
            Assert.Contains("An application error occurred while processing your request.", checkIn.Body);
            Assert.DoesNotContain("LogCheckIn", checkIn.Body);
        }
    }
}
