// The service API host: serves the controllers on 127.0.0.1 at the http port of XDM.API.config.json,
// read from the working directory as the clients (MimeZo.Services.API.Client) read it, with ASP.NET Core MVC.
// Kestrel's socket transport drops every connection under Mono, so an HttpListener on the port hands
// each request to the ASP.NET Core pipeline (an in-memory server) and sends back its answer.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.DependencyInjection;
using MimeZo.SecurityProvider;
using MimeZo.SecurityProvider.Interfaces;
using MimeZo.Services.WebAPI.Model;
using Newtonsoft.Json.Linq;

namespace MimeZo.Services.WebAPI.Controllers.Shared
{
    public sealed class Program : IDisposable
    {
        private readonly TestServer server;
        private readonly HttpClient pipeline;
        private readonly HttpListener listener = new HttpListener();

        public static void Main()
        {
            JObject config = JObject.Parse(File.ReadAllText("XDM.API.config.json"));
            int port = int.Parse(config["xdm.api"]["httpPort"].ToString().Split(';')[0]);
            Start(port);
            Console.WriteLine("Service API: http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public static Program Start(int port)
        {
            return new Program(port);
        }

        private Program(int port)
        {
            server = new TestServer(new WebHostBuilder()
                .ConfigureServices(services =>
                {
                    services.AddSingleton<ISecurityCommon, SecurityCommon>();
                    services.AddSingleton<ISecurityCommonDb, SecurityCommonDb>();
                    services.AddSingleton<Obrefen.DotNetServiced.IPing, Obrefen.DotNetServiced.Ping>();
                    services.AddSingleton<Obrefen.DotNetServiced.ICWWUtil, Obrefen.DotNetServiced.CWWUtil>();
                    services.AddSingleton<Obrefen.DotNetServiced.ICWWServices, Obrefen.DotNetServiced.CWWServices>();
                    services.Configure<AppSettings>(s => { });
                    services.AddMvc().AddApplicationPart(typeof(Program).Assembly);
                })
                .Configure(app => app.UseMvc()));
            pipeline = server.CreateClient();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch (Exception) { continue; }
                ThreadPool.QueueUserWorkItem(_ => Relay(ctx));
            }
        }

        private void Relay(HttpListenerContext ctx)
        {
            byte[] bytes;
            try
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
                bytes = response.Content.ReadAsByteArrayAsync().Result;
                ctx.Response.StatusCode = (int)response.StatusCode;
                if (response.Content.Headers.ContentType != null)
                    ctx.Response.ContentType = response.Content.Headers.ContentType.ToString();
            }
            catch (Exception ex)
            {
                // An action's unhandled exception: the answer is a server error, as under Kestrel.
                Console.Error.WriteLine(ex);
                bytes = new byte[0];
                ctx.Response.StatusCode = 500;
            }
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
