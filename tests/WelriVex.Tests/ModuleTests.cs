using System;
using System.IO;
using System.Linq;
using Xunit;

namespace WelriVex.Tests
{
    /// <summary>
    /// The web application's HTTP modules and request validator (registered in WelriVex's
    /// Web.config) acting on requests that Mono's ASP.NET runtime serves from a copy of the site.
    /// </summary>
    public class ModuleTests : IDisposable
    {
        private readonly string site = Path.Combine(Path.GetTempPath(), "welrivex-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(site, true); } catch (IOException) { }
        }

        [Fact]
        public void ModulesDecodeTheQueryStringValidateRequestsAndReissueTheAntiForgeryCookie()
        {
            SiteHost host = SiteHost.Start(site);

            // Query-string encoding: a link made by Encrypt reaches the page with its own query.
            string link = EncodeQueryStringModule.Encrypt("http://127.0.0.1/echo.aspx?id=5&name=printer");
            Assert.DoesNotContain("id=5", link);
            SiteResponse page = host.Send("echo.aspx", link.Substring(link.IndexOf('?') + 1));
            Assert.True(page.Status == 200, page.Body);
            Assert.Contains("q:id=5;q:name=printer;", page.Body);

            // Request validation: the application's validator refuses a spreadsheet formula.
            SiteResponse formula = host.Send("echo.aspx", "cell=%3DSUM(A1)");
            Assert.Equal(500, formula.Status);
            Assert.Contains("HttpRequestValidationException", formula.Body);

            // Anti-CSRF: a POST whose form token matches its cookie token gets the cookie back
            // (escaped, HttpOnly); one with a foreign form token does not.
            string[] tokens = Tokens(host);
            string cookie = "__RequestVerificationToken_Lw__=" + tokens[0];
            SiteResponse valid = host.Send("echo.aspx", null, "POST", cookie, "__RequestVerificationToken=" + tokens[1] + "&x=1");
            Assert.True(valid.Status == 200, valid.Body);
            Assert.Contains("f:x=1;", valid.Body);
            Assert.Contains(valid.SetCookies, c => c.StartsWith("__RequestVerificationToken_Lw__=" + Uri.EscapeDataString(tokens[0])) && c.Contains("HttpOnly"));

            string[] otherTokens = Tokens(host);
            SiteResponse forged = host.Send("echo.aspx", null, "POST", cookie, "__RequestVerificationToken=" + otherTokens[1] + "&x=1");
            Assert.DoesNotContain(forged.SetCookies, c => c.StartsWith("__RequestVerificationToken_Lw__="));
        }

        /// <summary>
        /// A cookie and form token pair from the site. The application's validator refuses any value that
        /// begins with '-' and is no number, and about one token in 64 does; such a pair is drawn again.
        /// </summary>
        private static string[] Tokens(SiteHost host)
        {
            string[] tokens;
            do tokens = host.Send("token.aspx", null).Body.Trim().Split('|');
            while (tokens[0].StartsWith("-") || tokens[1].StartsWith("-"));
            return tokens;
        }
    }
}
