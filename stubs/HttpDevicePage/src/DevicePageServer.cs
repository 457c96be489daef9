// Stand-in for a network printer's embedded web server, as read by HTTP discovery: listens on
// 127.0.0.1 at a given port and serves its configuration page built from its own table of
// properties; a form post to the page changes the table.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace HttpDevicePage
{
    public class DevicePageServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly object sync = new object();

        /// <summary>The device's properties: name -> value. Booleans are "true"/"false".</summary>
        public Dictionary<string, string> Properties { get; private set; }
        public int Port { get; private set; }
        public const string ConfigurationPage = "properties/configuration.html";

        public DevicePageServer(int port, IDictionary<string, string> properties)
        {
            Properties = new Dictionary<string, string>(properties);
            if (port == 0)
            {
                var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
                l.Start();
                port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
            }
            Port = port;
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); } catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            try { listener.Close(); } catch (ObjectDisposedException) { }
        }

        private void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath.Trim('/');
            int status = 200;
            string body;
            if (path == ConfigurationPage || path == "")
            {
                if (ctx.Request.HttpMethod == "POST")
                {
                    using (var r = new StreamReader(ctx.Request.InputStream)) Apply(r.ReadToEnd());
                }
                body = Page();
            }
            else
            {
                status = 404;
                body = "<html><body>Not found</body></html>";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/html; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        private void Apply(string form)
        {
            lock (sync)
            {
                foreach (string pair in form.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int eq = pair.IndexOf('=');
                    if (eq <= 0) continue;
                    string name = Uri.UnescapeDataString(pair.Substring(0, eq).Replace('+', ' '));
                    if (Properties.ContainsKey(name))
                        Properties[name] = Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
                }
            }
        }

        // Text values as text inputs, "true"/"false" values as check boxes, and a status line
        // "Name: value" for each property.
        private string Page()
        {
            var sb = new StringBuilder("<html><head><title>Device Configuration</title></head><body>\n<form method=\"post\" action=\"/" + ConfigurationPage + "\">\n");
            lock (sync)
            {
                foreach (var kv in Properties)
                {
                    string v = WebUtility.HtmlEncode(kv.Value);
                    string n = WebUtility.HtmlEncode(kv.Key);
                    if (kv.Value == "true" || kv.Value == "false")
                        sb.AppendFormat("<input type=\"checkbox\" id=\"{0}\" name=\"{0}\" value=\"true\"{1}>\n", n, kv.Value == "true" ? " checked" : "");
                    else
                        sb.AppendFormat("<input type=\"text\" id=\"{0}\" name=\"{0}\" value=\"{1}\">\n", n, v);
                }
                sb.Append("</form>\n<table>\n");
                foreach (var kv in Properties)
                    sb.AppendFormat("<tr><td>{0}:</td><td>{1}</td></tr>\n", WebUtility.HtmlEncode(kv.Key), WebUtility.HtmlEncode(kv.Value));
            }
            sb.Append("</table></body></html>");
            return sb.ToString();
        }
    }
}
