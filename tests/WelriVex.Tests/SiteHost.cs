using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web;
using System.Web.Hosting;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;

namespace WelriVex.Tests
{
    /// <summary>A request as a web server hands it to the ASP.NET runtime: verb, query, cookie and form body, keeping the response status and headers.</summary>
    public class SiteRequest : SimpleWorkerRequest
    {
        private readonly string verb;
        private readonly string cookie;
        private readonly byte[] body;
        private readonly string folderPage;
        public readonly Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public readonly List<string> SetCookies = new List<string>();
        public int Status = 200;

        public SiteRequest(string page, string query, string verb, string cookie, string form, TextWriter output)
            : base(page, query ?? string.Empty, output)
        {
            this.verb = verb;
            this.cookie = cookie;
            this.body = form == null ? new byte[0] : Encoding.UTF8.GetBytes(form);
            // A page in a sub-folder (the base class takes all after the first '/' as path info).
            if (page.IndexOf('/') > 0 && File.Exists(Path.Combine(HttpRuntime.AppDomainAppPath, page))) folderPage = "/" + page;
        }

        public override string GetUriPath() { return folderPage ?? base.GetUriPath(); }
        public override string GetFilePath() { return folderPage ?? base.GetFilePath(); }
        public override string GetPathInfo() { return folderPage != null ? string.Empty : base.GetPathInfo(); }
        public override string GetFilePathTranslated() { return folderPage != null ? Path.Combine(HttpRuntime.AppDomainAppPath, folderPage.Substring(1)) : base.GetFilePathTranslated(); }

        public override string GetHttpVerbName() { return verb; }

        public override string GetKnownRequestHeader(int index)
        {
            if (index == HeaderCookie) return cookie;
            if (index == HeaderContentType && body.Length > 0) return "application/x-www-form-urlencoded";
            if (index == HeaderContentLength) return body.Length.ToString();
            return base.GetKnownRequestHeader(index);
        }

        public override byte[] GetPreloadedEntityBody() { return body; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            Status = statusCode;
            base.SendStatus(statusCode, statusDescription);
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            string name = GetKnownResponseHeaderName(index);
            if (name.Equals("Set-Cookie", StringComparison.OrdinalIgnoreCase)) SetCookies.Add(value);
            Headers[name] = value;
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            if (name.Equals("Set-Cookie", StringComparison.OrdinalIgnoreCase)) SetCookies.Add(value);
            Headers[name] = value;
        }
    }

    [Serializable]
    public class SiteResponse
    {
        public int Status;
        public string Body;
        public Dictionary<string, string> Headers;
        public List<string> SetCookies;
    }

    /// <summary>Runs in the web application's domain and passes requests to the ASP.NET runtime.</summary>
    public class SiteHost : MarshalByRefObject
    {
        public SiteResponse Send(string page, string query, string verb = "GET", string cookie = null, string form = null)
        {
            StringWriter output = new StringWriter();
            SiteRequest request = new SiteRequest(page, query, verb, cookie, form, output);
            HttpRuntime.ProcessRequest(request);
            return new SiteResponse { Status = request.Status, Body = output.ToString(), Headers = request.Headers, SetCookies = request.SetCookies };
        }

        public override object InitializeLifetimeService() { return null; }

        /// <summary>The application's routes, registered in the site's domain as its start does (without the start's SQL Server reads).</summary>
        public void RegisterRoutes()
        {
            XDMCWW_App.RouteConfig.RegisterRoutes(System.Web.Routing.RouteTable.Routes);
        }

        /// <summary>
        /// A copy of the site (WelriVex's Web.config, pages, the application's bin and the
        /// test pages) started by the ASP.NET hosting runtime; withStart adds the application's
        /// Global.asax, so that its start runs.
        /// </summary>
        public static SiteHost Start(string site, bool withStart = false)
        {
            string testBin = AppDomain.CurrentDomain.BaseDirectory;
            DirectoryInfo dir = new DirectoryInfo(testBin);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "WelriVex"))) dir = dir.Parent;
            string app = Path.Combine(dir.FullName, "WelriVex");

            Directory.CreateDirectory(Path.Combine(site, "bin"));
            File.Copy(Path.Combine(app, "Web.config"), Path.Combine(site, "Web.config"));
            foreach (string file in Directory.GetFiles(Path.Combine(app, "bin"), "*.dll")) File.Copy(file, Path.Combine(site, "bin", Path.GetFileName(file)));
            foreach (string file in Directory.GetFiles(Path.Combine(app, "bin"), "*.dll.config")) File.Copy(file, Path.Combine(site, "bin", Path.GetFileName(file)));
            foreach (string pattern in new[] { "*.aspx", "*.ascx", "*.master" })
                foreach (string file in Directory.GetFiles(app, pattern)) File.Copy(file, Path.Combine(site, Path.GetFileName(file)));
            // Pages kept in the folders their own links name (Devices/CustomerView/...).
            if (Directory.Exists(Path.Combine(app, "Devices")))
                foreach (string file in Directory.GetFiles(Path.Combine(app, "Devices"), "*", SearchOption.AllDirectories))
                {
                    string copy = Path.Combine(site, file.Substring(app.Length + 1));
                    Directory.CreateDirectory(Path.GetDirectoryName(copy));
                    File.Copy(file, copy);
                }
            if (withStart) File.Copy(Path.Combine(app, "Global.asax"), Path.Combine(site, "Global.asax"));
            foreach (string file in Directory.GetFiles(Path.Combine(testBin, "site"))) File.Copy(file, Path.Combine(site, Path.GetFileName(file)));
            File.Copy(typeof(SiteHost).Assembly.Location, Path.Combine(site, "bin", Path.GetFileName(typeof(SiteHost).Assembly.Location)), true);
            return (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", site);
        }
    }

    /// <summary>
    /// The service API host (MimeZo.Services.WebAPI.Controllers.Shared) on a free port of 127.0.0.1: it answers the
    /// site's registry reads from a private registry (MONO_REGISTRY_PATH) whose newCwwDSN points at
    /// SQL Server on this machine, which does not run. The application's API client finds it through
    /// XDM.API.config.json in the working folder, which is put back as it was when this is disposed.
    /// </summary>
    public sealed class ServiceApi : IDisposable
    {
        private readonly string folder;
        private readonly Process serviceApi;
        private readonly string config = Path.Combine(Directory.GetCurrentDirectory(), "XDM.API.config.json");
        private readonly string original;

        public ServiceApi(string folder, string dsn = "server=127.0.0.1;database=TalriraDBCWW;Integrated Security=SSPI;Connect Timeout=1")
        {
            this.folder = folder;
            // One registry folder for every test: Mono takes its registry's folder once per domain.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "welrivex-registry"));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Obrefen\CentreWare Web"))
            {
                key.SetValue("newCwwDSN", dsn);
                // Written to the registry's files now, for the service API host's process.
                key.Flush();
            }
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            original = File.ReadAllText(config);
            JObject json = JObject.Parse(original);
            json["xdm.api"]["httpPort"] = port.ToString();
            json["xdm.logger.logfilepath"] = Path.Combine(folder, "api.log");
            File.WriteAllText(config, json.ToString());
            serviceApi = ServiceApiHost.Start(port);
        }

        public void Dispose()
        {
            File.WriteAllText(config, original);
            serviceApi.Kill();
            serviceApi.WaitForExit();
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }
    }
}
