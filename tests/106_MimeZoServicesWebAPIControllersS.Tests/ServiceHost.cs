using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.DependencyInjection;
using MimeZo.SecurityProvider;
using MimeZo.SecurityProvider.Interfaces;
using MimeZo.Services.WebAPI.Controllers.Shared.SecurityProvider;
using MimeZo.Services.WebAPI.Model;

namespace MimeZo.Services.WebAPI.Controllers.Shared.Tests
{
    /// <summary>
    /// Hosts the shared controllers (ASP.NET Core MVC) on 127.0.0.1 at a free port and writes the
    /// client's XDM.API.config.json (read from the working directory) to point at it.
    /// Kestrel's socket transport drops every connection under Mono, so an HttpListener on the
    /// port hands each request to the ASP.NET Core pipeline and sends back its answer.
    /// </summary>
    public sealed class ServiceHost : System.IDisposable
    {
        private readonly TestServer server;
        private readonly HttpClient pipeline;
        private readonly HttpListener listener = new HttpListener();
        public int Port { get; }

        public ServiceHost()
        {
            Port = FreePort();
            // The client tries https first and falls back to http when that fails: nothing listens
            // on the https port given to it.
            int closedHttpsPort = FreePort();

            server = new TestServer(new WebHostBuilder()
                .ConfigureServices(services =>
                {
                    services.AddSingleton<ISecurityCommon, SecurityCommon>();
                    services.AddSingleton<Obrefen.DotNetServiced.IPing, Obrefen.DotNetServiced.Ping>();
                    services.AddSingleton<Obrefen.DotNetServiced.ICWWUtil, Obrefen.DotNetServiced.CWWUtil>();
                    services.AddSingleton<Obrefen.DotNetServiced.ICWWServices, Obrefen.DotNetServiced.CWWServices>();
                    services.Configure<AppSettings>(s => { });
                    services.AddMvc().AddApplicationPart(typeof(SecurityCommonController).Assembly);
                })
                .Configure(app => app.UseMvc()));
            pipeline = server.CreateClient();

            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();

            string path = Path.Combine(Directory.GetCurrentDirectory(), "XDM.API.config.json");
            var config = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(path));
            config["xdm.api"]["httpsPort"] = closedHttpsPort.ToString();
            config["xdm.api"]["httpPort"] = Port.ToString();
            File.WriteAllText(path, config.ToString());
        }

        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch (System.Exception) { continue; }
                ThreadPool.QueueUserWorkItem(_ => Relay(ctx));
            }
        }

        private void Relay(HttpListenerContext ctx)
        {
            var request = new HttpRequestMessage(new HttpMethod(ctx.Request.HttpMethod), ctx.Request.Url.PathAndQuery);
            if (ctx.Request.HasEntityBody)
            {
                var body = new MemoryStream();
                ctx.Request.InputStream.CopyTo(body);
                request.Content = new ByteArrayContent(body.ToArray());
                if (ctx.Request.ContentType != null)
                    request.Content.Headers.TryAddWithoutValidation("Content-Type", ctx.Request.ContentType);
            }
            HttpResponseMessage response = pipeline.SendAsync(request).Result;
            byte[] bytes = response.Content.ReadAsByteArrayAsync().Result;
            ctx.Response.StatusCode = (int)response.StatusCode;
            if (response.Content.Headers.ContentType != null)
                ctx.Response.ContentType = response.Content.Headers.ContentType.ToString();
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
            pipeline.Dispose();
            server.Dispose();
        }
    }
}
