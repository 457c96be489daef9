// Stand-in for the product's service API host (the XDM API service that the clients in
// 105_MimeZoServicesAPIClient call), which is not among the files. It serves, on 127.0.0.1 over http,
// the routes the programs take as they start, in the forms of 105's XDM.API.config.json: the registry
// reads (Utils/GetRegistryKeyValue, Utils/GetRegistryKeyValues), answered from this machine's
// registry (Mono's), and the logger (Logger/LogMessage), which appends each message to a file.
// Usage: XdmServiceApi.exe [httpPort] [log file]   (port default 5080, the config's httpPort; log file
// default XdmServiceApi.log in the temp folder; serves until the process ends)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace XdmServiceApi
{
    public static class Program
    {
        private static readonly object s_logLock = new object();

        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            string logFile = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "XdmServiceApi.log");
            Start(port, logFile);
            Console.WriteLine("XdmServiceApi: http://127.0.0.1:" + port + "/, log " + logFile);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// Starts serving on 127.0.0.1 at the port on a background thread.
        /// </summary>
        public static HttpListener Start(int port, string logFile)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() => Serve(listener, logFile)) { IsBackground = true }.Start();
            return listener;
        }

        private static void Serve(HttpListener listener, string logFile)
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch (Exception) { continue; }
                try
                {
                    Answer(ctx, logFile);
                }
                catch (Exception ex)
                {
                    ctx.Response.StatusCode = 500;
                    Write(ctx, "text/plain", ex.Message);
                }
            }
        }

        private static void Answer(HttpListenerContext ctx, string logFile)
        {
            string route = ctx.Request.Url.AbsolutePath.Trim('/');
            if (route.Equals("Utils/GetRegistryKeyValue", StringComparison.OrdinalIgnoreCase))
            {
                string answer = Arg(ctx, "defaultValue");
                using (RegistryKey key = OpenKey(ctx))
                {
                    object value = key == null ? null : key.GetValue(Arg(ctx, "propertyName"));
                    if (value != null)
                        answer = Convert.ToString(value);
                }
                Write(ctx, "text/plain", answer);
            }
            else if (route.Equals("Utils/GetRegistryKeyValues", StringComparison.OrdinalIgnoreCase))
            {
                Dictionary<string, object> values = new Dictionary<string, object>();
                using (RegistryKey key = OpenKey(ctx))
                {
                    if (key != null)
                        foreach (string name in key.GetValueNames())
                            values[name] = key.GetValue(name);
                }
                Write(ctx, "application/json", JsonConvert.SerializeObject(values));
            }
            else if (route.Equals("Logger/LogMessage", StringComparison.OrdinalIgnoreCase))
            {
                string message;
                using (StreamReader reader = new StreamReader(ctx.Request.InputStream))
                    message = reader.ReadToEnd();
                // The clients post the message as a JSON string.
                if (message.StartsWith("\""))
                    message = JsonConvert.DeserializeObject<string>(message);
                lock (s_logLock)
                    File.AppendAllText(logFile, DateTime.Now.ToString("s") + " " + Arg(ctx, "level") + " " + Arg(ctx, "source") + ": " + message + Environment.NewLine);
                Write(ctx, "text/plain", "");
            }
            else
            {
                Console.WriteLine("XdmServiceApi: no route " + ctx.Request.Url.PathAndQuery);
                ctx.Response.StatusCode = 404;
                Write(ctx, "text/plain", "");
            }
        }

        /// <summary>
        /// The key named by regKey (a hive's name, as RegistryKey.Name gives it) and subKey.
        /// </summary>
        private static RegistryKey OpenKey(HttpListenerContext ctx)
        {
            RegistryKey hive;
            switch (Arg(ctx, "regKey").ToUpperInvariant())
            {
                case "HKEY_LOCAL_MACHINE": hive = Registry.LocalMachine; break;
                case "HKEY_CURRENT_USER": hive = Registry.CurrentUser; break;
                case "HKEY_CLASSES_ROOT": hive = Registry.ClassesRoot; break;
                case "HKEY_USERS": hive = Registry.Users; break;
                case "HKEY_CURRENT_CONFIG": hive = Registry.CurrentConfig; break;
                default: throw new ArgumentException("unknown registry hive " + Arg(ctx, "regKey"));
            }
            // The client's Uri turns the key path's backslashes into slashes.
            string subKey = Arg(ctx, "subKey").Replace('/', '\\').Trim('\\');
            return hive.OpenSubKey(subKey, Arg(ctx, "writable").Equals("True", StringComparison.OrdinalIgnoreCase));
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

        private static void Write(HttpListenerContext ctx, string contentType, string text)
        {
            byte[] body = Encoding.UTF8.GetBytes(text);
            ctx.Response.ContentType = contentType;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }
    }
}
