using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Globalization;
using System.Web;
using Microsoft.Win32;
using Xunit;

namespace MimeZo.Controllers.Tests
{
    /// <summary>
    /// The controllers served by stubs/AspNetHost from a site folder holding the test's Global.asax,
    /// the controllers' views with their Web.config (MimeZo.Controllers/Views) and the built
    /// assemblies with their settings (Obrefen.CWW.CWWLib.Common.dll.config);
    /// the repository's DSN comes through the service API host (MimeZo.Services.WebAPI.Controllers.Shared) from the
    /// installer's registry value, here pointing at SQL Server on this machine, which does not run.
    /// </summary>
    public sealed class HostedSite : IDisposable
    {
        private readonly AspNetHost.SiteHost host;
        private readonly Process serviceApi;
        public readonly HttpClient Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        public readonly string Folder;

        public HostedSite()
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string dir = Folder = Path.Combine(Path.GetTempPath(), "mvc13site-" + Guid.NewGuid().ToString("N"));
            string bin = Path.Combine(dir, "bin");
            Directory.CreateDirectory(bin);
            CopyTree(Path.Combine(baseDir, "site"), dir);
            foreach (string pattern in new[] { "*.dll", "*.dll.config" })
                foreach (string file in Directory.GetFiles(baseDir, pattern))
                    File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));

            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(dir, "registry"));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Obrefen\CentreWare Web"))
            {
                key.SetValue("newCwwDSN", "server=127.0.0.1;database=TalriraDBCWW;Integrated Security=SSPI;Connect Timeout=1");
                // Written to the registry's files now, for the service API host's process.
                key.Flush();
            }
            int apiPort = FreePort();
            // The client reads XDM.API.config.json from the working directory.
            string config = Path.Combine(Directory.GetCurrentDirectory(), "XDM.API.config.json");
            var json = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(config));
            json["xdm.api"]["httpPort"] = apiPort.ToString();
            json["xdm.logger.logfilepath"] = Path.Combine(dir, "api.log");
            File.WriteAllText(config, json.ToString());
            serviceApi = ServiceApiHost.Start(apiPort);

            int port = FreePort();
            host = AspNetHost.SiteHost.Start(port, dir);
            Client.BaseAddress = new Uri("http://127.0.0.1:" + port + "/");
            Client.Timeout = TimeSpan.FromSeconds(60);
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static void CopyTree(string from, string to)
        {
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(to, file.Substring(from.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
        }

        /// <summary>
        /// An ASP.NET domain on a copy of the site's folder (Mono keeps a domain's compiled views
        /// by folder path, so two domains must not share one).
        /// </summary>
        public ActionRenderer Renderer()
        {
            CopyTree(Folder, Folder + "-render");
            return (ActionRenderer)System.Web.Hosting.ApplicationHost.CreateApplicationHost(typeof(ActionRenderer), "/", Folder + "-render");
        }

        public void Dispose()
        {
            host.Stop();
            serviceApi.Kill();
            serviceApi.WaitForExit();
            foreach (string dir in new[] { Folder, Folder + "-render" })
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
        }
    }

    /// <summary>The test classes that use the site share one (its settings file and registry are per process).</summary>
    [CollectionDefinition("HostedSite")]
    public class HostedSiteCollection : ICollectionFixture<HostedSite>
    {
    }

    [Collection("HostedSite")]
    public class HostedSiteTests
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

        // Each controller is reached through the route and answers from its own pipeline: its
        // [Authorize] sends an anonymous caller to sign in, its licence filter's check fails on the
        // settings table (no SQL Server here), its own code (constructor or action) fails reading
        // the database, or it has no such action (PasswordAssessment has none of its own). A route
        // miss would be a plain 404. (Common: the test above; Identity: the licence test below.)
        [Theory]
        [InlineData("Asset/Index", "licence")]
        [InlineData("CertificateAuthority/Index", "sign-in")]
        [InlineData("ConfigurationSet/Index", "licence")]
        [InlineData("Dashboard/DeviceHealth", "sign-in")]
        [InlineData("DeploymentTask/Index", "licence")]
        [InlineData("FileRepository/Index", "sign-in")]
        [InlineData("FirmwarePolicy/Index", "sign-in")]
        [InlineData("FirmwareTask/Index", "sign-in")]
        [InlineData("Footer/Index", "licence")]
        [InlineData("Header/Index", "sign-in")]
        [InlineData("Home/Index", "sign-in")]
        [InlineData("Menu/GetMenu", "database")]
        [InlineData("NewConfigurationSet/NewConfigSet", "licence")]
        [InlineData("NewFileRepository/NewFile", "sign-in")]
        [InlineData("NewFirmwarePolicy/NewPolicy", "sign-in")]
        [InlineData("NewPasswordPolicy/NewPasswordPolicy", "sign-in")]
        [InlineData("POST NewPasswordPolicy/PrinterPassword_Update", "sign-in")]
        [InlineData("NewPolicy/NewPolicy", "database")]
        [InlineData("PasswordAssessment/Index", "no action")]
        [InlineData("POST PolicyAssign/GetGroups", "sign-in")]
        [InlineData("PolicyDetailedView/Result", "sign-in")]
        [InlineData("PolicyIdentity/SelectFiles", "sign-in")]
        [InlineData("POST PolicySchedule/GetNoOfRetriesData", "sign-in")]
        [InlineData("PrinterInfo/Index", "licence")]
        [InlineData("TaskResults/Index", "sign-in")]
        public void EachControllerIsReachedByItsRoute(string request, string answer)
        {
            bool post = request.StartsWith("POST ");
            string path = post ? request.Substring(5) : request;

            HttpResponseMessage response = post ? site.Client.PostAsync(path, new StringContent("")).Result : site.Client.GetAsync(path).Result;
            string body = response.Content.ReadAsStringAsync().Result;

            string controller = "MimeZo.Controllers." + path.Split('/')[0] + "Controller";
            if (answer == "no action")
                Assert.Contains("was not found on controller &#39;" + controller + "&#39;", body);
            else
                Assert.NotEqual(HttpStatusCode.NotFound, response.StatusCode);
            if (answer == "sign-in")
                Assert.Equal("/login.aspx?ReturnUrl=" + HttpUtility.UrlEncode("/" + path), response.Headers.Location.OriginalString);
            else if (answer == "licence")
                Assert.Contains("MimeZo.Controllers.Filters.LicenseRequiredFilterAttribute.OnActionExecuting", body);
            else if (answer == "database")
                Assert.Contains("at " + controller, body);
        }

        // The licence filter stays in force: the identity page (no role check, nothing in its
        // constructor) is refused before its action runs, because the licence check cannot read
        // the edition's setting (no SQL Server here) - no licence is assumed.
        [Fact]
        public void LicenceFilterRefusesTheActionWhenTheLicenceCannotBeChecked()
        {
            HttpResponseMessage response = site.Client.GetAsync("Identity/Index").Result;
            string body = response.Content.ReadAsStringAsync().Result;

            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            Assert.Contains("at Obrefen.CWW.CWWLib.License..ctor", body);
            Assert.Contains("at MimeZo.Controllers.Filters.LicenseRequiredFilterAttribute.OnActionExecuting", body);
            Assert.DoesNotContain("IdentityController.Index", body);
        }
    }
}
