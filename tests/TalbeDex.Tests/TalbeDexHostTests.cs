using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Hosting;
using Xunit;

namespace TalbeDex.Tests
{
    /// <summary>A request as the ASP.NET host hands it to the runtime, keeping the response status and headers.</summary>
    public class CapturingWorkerRequest : SimpleWorkerRequest
    {
        public readonly Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public int Status;

        public CapturingWorkerRequest(string page, TextWriter output) : base(page, string.Empty, output) { }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            Status = statusCode;
            base.SendStatus(statusCode, statusDescription);
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            Headers[GetKnownResponseHeaderName(index)] = value;
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            Headers[name] = value;
        }
    }

    /// <summary>Runs in the web application's domain and passes requests to the ASP.NET runtime.</summary>
    public class SiteHost : MarshalByRefObject
    {
        public string[] Get(string page)
        {
            StringWriter body = new StringWriter();
            CapturingWorkerRequest request = new CapturingWorkerRequest(page, body);
            HttpRuntime.ProcessRequest(request);
            string nosniff;
            request.Headers.TryGetValue("X-Content-Type-Options", out nosniff);
            return new[] { request.Status.ToString(), nosniff, body.ToString() };
        }
    }

    /// <summary>
    /// The TalbeDex web application (its Global.asax application class and Web.config) started
    /// by Mono's ASP.NET hosting runtime from a copy of the site, and asked for pages.
    /// </summary>
    public class TalbeDexHostTests : IDisposable
    {
        private readonly string site = Path.Combine(Path.GetTempPath(), "talbedex-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try
            {
                Directory.Delete(site, true);
            }
            catch (IOException)
            {
            }
        }

        private static string SourceFolder()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "TalbeDex")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir.FullName, "TalbeDex");
        }

        [Fact]
        public void ApplicationStartsAndItsBeginRequestMarksResponsesNoSniff()
        {
            string source = SourceFolder();
            Directory.CreateDirectory(Path.Combine(site, "bin"));
            File.Copy(Path.Combine(source, "Global.asax"), Path.Combine(site, "Global.asax"));
            File.Copy(Path.Combine(source, "Web.config"), Path.Combine(site, "Web.config"));
            File.Copy(typeof(TalbeDex.Global).Assembly.Location, Path.Combine(site, "bin", "TalbeDex.dll"));
            File.Copy(typeof(SiteHost).Assembly.Location, Path.Combine(site, "bin", Path.GetFileName(typeof(SiteHost).Assembly.Location)));
            File.WriteAllText(Path.Combine(site, "status.txt"), "up");

            SiteHost host = (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", site);
            string[] page = host.Get("status.txt");
            string[] missing = host.Get("missing.aspx");

            Assert.Equal("200", page[0]);
            Assert.Equal("nosniff", page[1]);
            Assert.Equal("404", missing[0]);
        }
    }
}
