using System;
using System.IO;
using Xunit;

namespace WelriVex.Tests
{
    /// <summary>The application's pages (markup beside WelriVex's code) served by Mono's ASP.NET runtime.</summary>
    public class PageTests : IDisposable
    {
        private readonly string site = Path.Combine(Path.GetTempPath(), "welrivex-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(site, true); } catch (IOException) { }
        }

        [Fact]
        public void RootIsRoutedToTheFramesPage()
        {
            SiteHost host = SiteHost.Start(site);
            host.RegisterRoutes();

            // The route for '/' names ~/default.aspx, the frames page (CWWDefault): its init starts with
            // the master page control of its markup, whose first setting read (ADR) asks the settings'
            // data layer, which has no service to ask here.
            SiteResponse root = host.Send("", null);
            Assert.Equal(500, root.Status);
            Assert.Contains("at Obrefen.CWW.MasterPage.OnInit", root.Body);
            Assert.Contains("at Obrefen.CWW.CWWLib.GlobalSettings.get_ADR", root.Body);
        }

        [Fact]
        public void SessionTimeoutPageEndsTheSessionAndOffersTheWayHome()
        {
            SiteHost host = SiteHost.Start(site);

            // The logout post-back: the session is ended and the page comes back with its go-home link.
            SiteResponse postBack = host.Send("SessionTimeout.aspx", null, "POST", null, "__EVENTTARGET=&__EVENTARGUMENT=");
            Assert.Equal(200, postBack.Status);
            Assert.Contains("<a id=\"lnkGoHome\" href=\"javascript:__doPostBack(", postBack.Body);

            // The first visit titles the page from the product setting (CWWPro), read through the
            // settings' data layer, which has no database service to ask here.
            SiteResponse first = host.Send("SessionTimeout.aspx", null);
            Assert.Equal(500, first.Status);
            Assert.Contains("WelriVex.SessionTimeout.get_PageTitle", first.Body);
            Assert.Contains("Obrefen.CWW.CWWLib.GlobalSettings.get_CWWPro", first.Body);
        }

        [Fact]
        public void StartPageChecksTheLicenceBeforeAnythingElse()
        {
            SiteHost host = SiteHost.Start(site);

            // The start page's base page checks the licence on init, before the page's own load;
            // the licence reads the product setting through the settings' data layer, which has no
            // service to ask here, so the page ends in the runtime's error page.
            SiteResponse home = host.Send("home.aspx", null);
            Assert.Equal(500, home.Status);
            Assert.Contains("Obrefen.CWW.CWWBasePage.checkIfValidLicense", home.Body);
            Assert.Contains("Obrefen.CWW.CWWLib.License..ctor", home.Body);
            Assert.DoesNotContain("Obrefen.CWW.home.Page_Load", home.Body);
        }

        [Fact]
        public void DevicePageForADeviceReadsTheSettingsBeforeLookingUpTheDevice()
        {
            SiteHost host = SiteHost.Start(site);

            // The device details page for printer 1 is compiled with its frame, title and tabs; the
            // title control's init (before the page's own load) reads the ADR setting, whose
            // database name comes from the settings' data layer (no registry service here), so the
            // printer is never looked up.
            SiteResponse device = host.Send("Devices/DisplayDevice/displayDevice.aspx", "printerID=1");
            Assert.Equal(500, device.Status);
            Assert.Contains("Obrefen.CWW.displayDeviceTitle.OnInit", device.Body);
            Assert.Contains("Obrefen.CWW.CWWLib.GlobalSettings.get_ADR", device.Body);
            Assert.Contains("Obrefen.CWW.CWWLib.Common.getDSN", device.Body);
            Assert.DoesNotContain("Obrefen.CWW.Devices_DisplayDevice.Page_Load", device.Body);
        }

        [Fact]
        public void CustomerViewDevicePageReadsItsDsnFromTheServiceApiThenStopsAtTheSettingsTable()
        {
            using (new ServiceApi(site + "-api"))
            {
                SiteHost host = SiteHost.Start(site);

                // The customer view's device page (compiled with its markup and its page frame) would
                // poll printer 1 in its load, at the address in the printer's database row. Before that
                // the frame's init reads the ADR setting: the DSN now comes from the registry through the
                // service API, and the setting's read opens the connection to SQL Server, which is
                // refused (none runs here; no setting is cached or has a fallback), so neither the
                // page's licence check nor its device read is reached.
                SiteResponse device = host.Send("Devices/CustomerView/DisplayDevice.aspx", "printerID=1&groupID=3");
                Assert.Equal(500, device.Status);
                Assert.Contains("System.Data.SqlClient.SqlException", device.Body);
                Assert.Contains("at System.Data.SqlClient.SqlConnection.Open", device.Body);
                Assert.Contains("at Obrefen.CWW.CWWLib.Sql.GlobalSettingsDB.GetValueByName", device.Body);
                Assert.Contains("at Obrefen.CWW.CWWLib.GlobalSettings.get_ADR", device.Body);
                Assert.Contains("at Obrefen.CWW.CustomerView.MasterPage.OnInit", device.Body);
                Assert.DoesNotContain("Obrefen.CWW.CWWLib.Common.getDSN", device.Body);
                Assert.DoesNotContain("Obrefen.CWW.CWWLib.License", device.Body);
                Assert.DoesNotContain("Obrefen.CWW.CustomerView.DisplayDevice.Page_Load", device.Body);
            }
        }
    }
}
