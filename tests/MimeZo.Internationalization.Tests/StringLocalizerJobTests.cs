using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using AspNetHost;
using Xunit;

namespace MimeZo.Internationalization.Tests
{
    public sealed class StringLocalizerJobTests : IDisposable
    {
        private readonly string site = Path.Combine(Path.GetTempPath(), "stringlocalizer-" + Guid.NewGuid().ToString("N"));
        private readonly SiteHost host;
        private readonly string url;

        /// <summary>
        /// A site offering four languages (its web.config's lang_str), with a handler that answers
        /// the language StringLocalizer picks for the request, as the site's pages ask for it.
        /// </summary>
        public StringLocalizerJobTests()
        {
            string bin = Path.Combine(site, "bin");
            Directory.CreateDirectory(bin);
            foreach (string dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                File.Copy(dll, Path.Combine(bin, Path.GetFileName(dll)));
            File.WriteAllText(Path.Combine(site, "Web.config"),
                "<?xml version=\"1.0\"?><configuration><appSettings>" +
                "<add key=\"lang_str\" value=\"en-US,fr-FR,de-DE,ja-JP\"/><add key=\"lang_id\" value=\"1,2,3,4\"/>" +
                "</appSettings></configuration>");
            File.WriteAllText(Path.Combine(site, "lang.ashx"),
                "<%@ WebHandler Language=\"C#\" Class=\"Lang\" %>\n" +
                "public class Lang : System.Web.IHttpHandler {\n" +
                "  public bool IsReusable { get { return false; } }\n" +
                "  public void ProcessRequest(System.Web.HttpContext context) {\n" +
                "    context.Response.Write(MimeZo.Internationalization.StringLocalizer.getLanguageID()); } }\n");
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            host = SiteHost.Start(port, site);
            url = "http://127.0.0.1:" + port + "/lang.ashx";
        }

        public void Dispose()
        {
            host.Stop();
            try { Directory.Delete(site, true); } catch (IOException) { }
        }

        /// <summary>
        /// Pages and controllers pick the string table by StringLocalizer.getLanguageID(): the
        /// first of the browser's languages the site offers, else "en".
        /// </summary>
        [Theory]
        [InlineData("fr-BE,fr;q=0.9,en;q=0.8", "fr")]
        [InlineData("es-ES,de;q=0.7", "de")]
        [InlineData("es-ES,pt;q=0.5", "en")]
        [InlineData(null, "en")]
        public void GetLanguageID_TakesTheFirstOfTheBrowsersLanguagesTheSiteOffers(string acceptLanguage, string expected)
        {
            using (WebClient client = new WebClient())
            {
                if (acceptLanguage != null)
                    client.Headers[HttpRequestHeader.AcceptLanguage] = acceptLanguage;
                Assert.Equal(expected, client.DownloadString(url));
            }
        }
    }
}
