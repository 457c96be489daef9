using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Win32;

namespace Config_Utility.Tests
{
    /// <summary>
    /// Stand-in for the product's service API (the XDM API service) on 127.0.0.1, for the two routes
    /// the core library uses while 007 starts: the registry read (Common.getDSN reads the DSN
    /// through UtilsServiceClient.GetRegistryKeyValue, since the service layer may not read the
    /// registry itself) answered from this machine's registry, and the logger, which appends the
    /// message to a file. It writes the client's XDM.API.config.json (read from the working
    /// directory) to point at its port; nothing listens on the https port given, so the client
    /// falls back to http as it does when the service has no certificate.
    /// </summary>
    internal sealed class XdmApiStandIn
    {
        private readonly HttpListener m_listener = new HttpListener();
        private readonly string m_logFile;

        internal XdmApiStandIn(string logFile)
        {
            m_logFile = logFile;
            int port = FreePort();
            m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            m_listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();

            string path = Path.Combine(Directory.GetCurrentDirectory(), "XDM.API.config.json");
            var config = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(path));
            config["xdm.api"]["httpsPort"] = FreePort().ToString();
            config["xdm.api"]["httpPort"] = port.ToString();
            config["xdm.api"]["getRegistryKeyValue"] = "Utils/GetRegistryKeyValue?regKey={0}&subKey={1}&writable={2}&propertyName={3}&defaultValue={4}";
            File.WriteAllText(path, config.ToString());
        }

        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = m_listener.GetContext(); } catch (Exception) { continue; }
                string answer = "";
                string route = ctx.Request.Url.AbsolutePath.Trim('/');
                if (route.Equals("Utils/GetRegistryKeyValue", StringComparison.OrdinalIgnoreCase))
                {
                    string subKey = Arg(ctx, "subKey").Replace('/', '\\');
                    answer = Arg(ctx, "defaultValue");
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(subKey, false))
                    {
                        object value = key == null ? null : key.GetValue(Arg(ctx, "propertyName"));
                        if (value != null)
                            answer = Convert.ToString(value);
                    }
                }
                else if (route.Equals("Logger/LogMessage", StringComparison.OrdinalIgnoreCase))
                {
                    using (StreamReader reader = new StreamReader(ctx.Request.InputStream))
                        File.AppendAllText(m_logFile, reader.ReadToEnd() + Environment.NewLine);
                }
                else
                {
                    ctx.Response.StatusCode = 404;
                }
                byte[] body = Encoding.UTF8.GetBytes(answer);
                ctx.Response.ContentType = "text/plain";
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
        }

        /// <summary>
        /// The client puts the values in the query unescaped; a value runs up to the next '&amp;'.
        /// </summary>
        private static string Arg(HttpListenerContext ctx, string name)
        {
            string query = ctx.Request.Url.Query.TrimStart('?');
            foreach (string pair in query.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0 && Uri.UnescapeDataString(pair.Substring(0, eq)) == name)
                    return Uri.UnescapeDataString(pair.Substring(eq + 1));
            }
            return "";
        }
    }
}
