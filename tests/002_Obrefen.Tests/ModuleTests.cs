using System;
using System.IO;
using System.Linq;
using Xunit;

namespace WelriVex.Tests
{
    public class ModuleTests : IDisposable
    {
        private readonly string site = Path.Combine(Path.GetTempPath(), "welrivex-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(site, true); } catch (IOException) { }
        }

        [Fact]
        public void Probe()
        {
            SiteHost host = SiteHost.Start(site);
            SiteResponse r = host.Send("echo.aspx", "a=1");
            File.WriteAllText("/tmp/probe1.txt", r.Status + "\n" + string.Join("\n", r.Headers.Select(h => h.Key + ": " + h.Value)) + "\n" + r.Body);
            string encrypted = EncodeQueryStringModule.Encrypt("http://127.0.0.1/echo.aspx?id=5&name=printer");
            r = host.Send("echo.aspx", encrypted.Substring(encrypted.IndexOf('?') + 1));
            File.WriteAllText("/tmp/probe2.txt", encrypted + "\n" + r.Status + "\n" + r.Body);
            r = host.Send("token.aspx", null);
            File.WriteAllText("/tmp/probe3.txt", r.Status + "\n" + string.Join("\n", r.SetCookies) + "\n" + r.Body);
            r = host.Send("echo.aspx", "q=%3Cscript%3Ealert(1)");
            File.WriteAllText("/tmp/probe4.txt", r.Status + "\n" + r.Body.Substring(0, Math.Min(600, r.Body.Length)));
            r = host.Send("box.aspx", null);
            File.WriteAllText("/tmp/probe6.txt", r.Status + "\n" + r.Body);
            r = host.Send("ApplicationError.aspx", null);
            File.WriteAllText("/tmp/probe5.txt", r.Status + "\n" + string.Join("\n", r.Headers.Select(h => h.Key + ": " + h.Value)) + "\n" + r.Body);
        }
    }
}
