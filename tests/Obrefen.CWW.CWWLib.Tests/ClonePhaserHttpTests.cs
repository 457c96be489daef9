using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace Obrefen.CWW.CWWLib.Tests
{
    /// <summary>
    /// Cloning a device's settings: ClonePhaserHttp posts the settings form to the target device.
    /// </summary>
    public class ClonePhaserHttpTests
    {
        /// <summary>
        /// Job: the clone's settings form is posted to the target device, here a local listener
        /// standing in for it, which answers 200. The device's own certificate is trusted for that
        /// request alone: the process-wide certificate policy, which every other connection of the
        /// process shares, is the one it was before the post.
        /// </summary>
        [Fact]
        public void SettingsArePostedToTheDeviceWithoutChangingTheProcessCertificatePolicy()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            using (HttpListener device = new HttpListener())
            {
                device.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
                device.Start();
                string received = null;
                Task serve = Task.Run(() =>
                {
                    HttpListenerContext context = device.GetContext();
                    using (StreamReader reader = new StreamReader(context.Request.InputStream))
                    {
                        received = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + reader.ReadToEnd();
                    }
                    context.Response.StatusCode = 200;
                    context.Response.Close();
                });

#pragma warning disable 618
                ICertificatePolicy before = ServicePointManager.CertificatePolicy;
                HttpStatusCode status;
                new ClonePhaserHttp().sendData("name=value", "/f_all.htm", "127.0.0.1:" + port, false, "admin", "secret", out status);
                Assert.Same(before, ServicePointManager.CertificatePolicy);
#pragma warning restore 618

                Assert.True(serve.Wait(5000));
                Assert.Equal(HttpStatusCode.OK, status);
                Assert.Equal("POST /f_all.htm name=value", received);
            }
        }
    }
}
