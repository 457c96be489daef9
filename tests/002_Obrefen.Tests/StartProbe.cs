using System;
using System.IO;
using Xunit;
namespace WelriVex.Tests
{
    public class StartProbe
    {
        [Fact]
        public void Probe()
        {
            string site = Path.Combine(Path.GetTempPath(), "welrivex-" + Guid.NewGuid().ToString("N"));
            SiteHost host = SiteHost.Start(site, true);
            SiteResponse r = host.Send("api/v2/XDM/ObrefenDeviceCheckIn", null, "PUT", null, "<DeviceRequest><ipAddress>127.0.0.1</ipAddress><serialNumber>SN-1</serialNumber></DeviceRequest>");
            File.WriteAllText("/tmp/web12b-start.txt", r.Status + "\n" + r.Body);
            SiteResponse r2 = host.Send("home.aspx", null);
            File.WriteAllText("/tmp/web12b-start2.txt", r2.Status + "\n" + r2.Body);
        }
    }
}
