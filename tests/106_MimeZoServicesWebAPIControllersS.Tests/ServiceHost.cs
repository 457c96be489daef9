using System.IO;
using System.Net;
using System.Net.Sockets;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using MimeZo.SecurityProvider;
using MimeZo.SecurityProvider.Interfaces;
using MimeZo.Services.WebAPI.Controllers.Shared.SecurityProvider;
using MimeZo.Services.WebAPI.Model;

namespace MimeZo.Services.WebAPI.Controllers.Shared.Tests
{
    /// <summary>
    /// Hosts the shared controllers on 127.0.0.1 at a free port and writes the client's
    /// XDM.API.config.json (read from the working directory) to point at it.
    /// </summary>
    public sealed class ServiceHost : System.IDisposable
    {
        private readonly IWebHost host;
        public int Port { get; }

        public ServiceHost()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();

            host = new WebHostBuilder()
                .UseKestrel().ConfigureLogging(lb => { lb.SetMinimumLevel(LogLevel.Trace); lb.AddProvider(new FileLoggerProvider()); })
                .UseUrls("http://127.0.0.1:" + Port)
                .ConfigureServices(services =>
                {
                    services.AddSingleton<ISecurityCommon, SecurityCommon>();
                    services.Configure<AppSettings>(s => { });
                    services.AddMvc().AddApplicationPart(typeof(SecurityCommonController).Assembly);
                })
                .Configure(app => app.UseMvc())
                .Build();
            host.Start();

            string config = File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "XDM.API.config.json"));
            config = config.Replace("\"httpsPort\": \"5443\"", "\"httpsPort\": \"" + Port + "\"").Replace("\"httpPort\": \"5080\"", "\"httpPort\": \"" + Port + "\"");
            File.WriteAllText(Path.Combine(Directory.GetCurrentDirectory(), "XDM.API.config.json"), config);
        }

        public void Dispose()
        {
            host.Dispose();
        }
    }
}

namespace MimeZo.Services.WebAPI.Controllers.Shared.Tests {
public class FileLoggerProvider : ILoggerProvider, ILogger {
 public ILogger CreateLogger(string c) => this; public void Dispose() {}
 public System.IDisposable BeginScope<T>(T s) => null; public bool IsEnabled(LogLevel l) => l >= LogLevel.Trace;
 public void Log<T>(LogLevel l, EventId id, T st, System.Exception e, System.Func<T, System.Exception, string> f) { System.IO.File.AppendAllText("/tmp/kestrel.log", l + " " + f(st, e) + " " + e + "\n"); } } }
