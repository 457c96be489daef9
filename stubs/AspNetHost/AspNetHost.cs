// Stand-in for Mono's ASP.NET host (xsp4), whose Debian build stops at start-up under this Mono
// (a type-load error in Mono.Security). It serves one ASP.NET application folder on 127.0.0.1
// through the framework's own hosting runtime (System.Web.Hosting.ApplicationHost and HttpRuntime).
// Usage: AspNetHost.exe <port> <application folder>   (serves until Enter or the process ends)
// As IIS on Windows does, a request path finds its file whatever the case of its letters.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace AspNetHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: AspNetHost.exe <port> <application folder>");
                return 2;
            }
            SiteHost host = SiteHost.Start(int.Parse(args[0]), args[1]);
            Console.WriteLine("serving {0} on http://127.0.0.1:{1}/", Path.GetFullPath(args[1]), args[0]);
            if (Console.In.ReadLine() == null)
                Thread.Sleep(Timeout.Infinite);
            host.Stop();
            return 0;
        }
    }

    /// <summary>Lives in the application's domain: takes requests from an HttpListener and runs them through HttpRuntime.</summary>
    public class SiteHost : MarshalByRefObject
    {
        private HttpListener listener;

        /// <summary>Creates the application's domain (its bin folder must hold this assembly, so it is copied there) and starts listening.</summary>
        public static SiteHost Start(int port, string appFolder)
        {
            string dir = Path.GetFullPath(appFolder);
            string bin = Path.Combine(dir, "bin");
            Directory.CreateDirectory(bin);
            string self = typeof(SiteHost).Assembly.Location;
            File.Copy(self, Path.Combine(bin, Path.GetFileName(self)), true);
            SiteHost host = (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", dir);
            host.Listen(port);
            return host;
        }

        public override object InitializeLifetimeService() { return null; }

        public void Listen(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (HttpListenerException) { return; }
                    catch (ObjectDisposedException) { return; }
                    ThreadPool.QueueUserWorkItem(_ => Serve(context));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
            HttpRuntime.Close();
        }

        private static void Serve(HttpListenerContext context)
        {
            try
            {
                ListenerWorkerRequest request = new ListenerWorkerRequest(context);
                HttpRuntime.ProcessRequest(request);
                request.Done.WaitOne(TimeSpan.FromMinutes(2));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { context.Response.StatusCode = 500; context.Response.Close(); } catch (Exception) { }
            }
        }
    }

    /// <summary>One HttpListener request as the ASP.NET runtime asks for it.</summary>
    public class ListenerWorkerRequest : HttpWorkerRequest
    {
        private readonly HttpListenerContext context;
        private readonly HttpListenerRequest request;
        private readonly HttpListenerResponse response;
        private readonly MemoryStream output = new MemoryStream();
        private readonly string uriPath;
        public readonly ManualResetEvent Done = new ManualResetEvent(false);

        public ListenerWorkerRequest(HttpListenerContext context)
        {
            this.context = context;
            request = context.Request;
            response = context.Response;
            uriPath = FileCase(request.Url.AbsolutePath);
        }

        /// <summary>The path with each folder and file named as on disk, where the case of letters alone differs.</summary>
        private static string FileCase(string path)
        {
            string dir = HttpRuntime.AppDomainAppPath;
            string[] parts = path.Split('/');
            for (int i = 1; i < parts.Length && Directory.Exists(dir); i++)
            {
                string exact = Path.Combine(dir, parts[i]);
                if (!File.Exists(exact) && !Directory.Exists(exact))
                    foreach (string entry in Directory.GetFileSystemEntries(dir))
                        if (string.Equals(Path.GetFileName(entry), parts[i], StringComparison.OrdinalIgnoreCase))
                            parts[i] = Path.GetFileName(entry);
                dir = Path.Combine(dir, parts[i]);
            }
            return string.Join("/", parts);
        }

        public override string GetUriPath() { return uriPath; }
        public override string GetQueryString() { string q = request.Url.Query; return q.Length > 0 ? q.Substring(1) : string.Empty; }
        public override string GetRawUrl() { return request.RawUrl; }
        public override string GetHttpVerbName() { return request.HttpMethod; }
        public override string GetHttpVersion() { return "HTTP/" + request.ProtocolVersion; }
        public override string GetRemoteAddress() { return request.RemoteEndPoint.Address.ToString(); }
        public override int GetRemotePort() { return request.RemoteEndPoint.Port; }
        public override string GetLocalAddress() { return request.LocalEndPoint.Address.ToString(); }
        public override int GetLocalPort() { return request.LocalEndPoint.Port; }
        public override string GetServerName() { return request.Url.Host; }
        public override string GetAppPath() { return HttpRuntime.AppDomainAppVirtualPath; }
        public override string GetAppPathTranslated() { return HttpRuntime.AppDomainAppPath; }
        public override string GetFilePath() { return GetUriPath(); }
        public override string GetFilePathTranslated() { return MapPath(GetFilePath()); }
        public override string GetPathInfo() { return string.Empty; }
        public override string MapPath(string virtualPath)
        {
            string relative = virtualPath.StartsWith(GetAppPath()) ? virtualPath.Substring(GetAppPath().Length) : virtualPath;
            return Path.Combine(GetAppPathTranslated(), relative.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
        }
        public override bool IsSecure() { return request.IsSecureConnection; }

        public override string GetKnownRequestHeader(int index) { return request.Headers[GetKnownRequestHeaderName(index)]; }
        public override string GetUnknownRequestHeader(string name) { return request.Headers[name]; }
        public override string[][] GetUnknownRequestHeaders()
        {
            List<string[]> headers = new List<string[]>();
            foreach (string name in request.Headers.AllKeys)
                if (GetKnownRequestHeaderIndex(name) < 0)
                    headers.Add(new[] { name, request.Headers[name] });
            return headers.ToArray();
        }

        public override byte[] GetPreloadedEntityBody() { return null; }
        public override bool IsEntireEntityBodyIsPreloaded() { return false; }
        public override int ReadEntityBody(byte[] buffer, int size) { return request.HasEntityBody ? request.InputStream.Read(buffer, 0, size) : 0; }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            response.StatusCode = statusCode;
            response.StatusDescription = statusDescription;
        }
        public override void SendKnownResponseHeader(int index, string value) { SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value); }
        public override void SendUnknownResponseHeader(string name, string value)
        {
            if (string.Equals(name, "Content-Length", StringComparison.OrdinalIgnoreCase)) return;
            if (string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase)) response.ContentType = value;
            else if (string.Equals(name, "Location", StringComparison.OrdinalIgnoreCase)) response.RedirectLocation = value;
            else response.AddHeader(name, value);
        }
        public override void SendResponseFromMemory(byte[] data, int length) { output.Write(data, 0, length); }
        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (FileStream f = File.OpenRead(filename)) SendResponseFromFile(f.SafeFileHandle.DangerousGetHandle(), offset, length);
        }
        public override void SendResponseFromFile(IntPtr handle, long offset, long length)
        {
            using (FileStream f = new FileStream(new Microsoft.Win32.SafeHandles.SafeFileHandle(handle, false), FileAccess.Read))
            {
                f.Seek(offset, SeekOrigin.Begin);
                byte[] buffer = new byte[length];
                int read = f.Read(buffer, 0, buffer.Length);
                output.Write(buffer, 0, read);
            }
        }
        public override void FlushResponse(bool finalFlush)
        {
            if (!finalFlush) return;
            response.ContentLength64 = output.Length;
            output.WriteTo(response.OutputStream);
            output.SetLength(0);
        }
        public override void EndOfRequest()
        {
            try { response.Close(); } catch (Exception) { }
            Done.Set();
        }
        public override void CloseConnection() { }
    }
}
