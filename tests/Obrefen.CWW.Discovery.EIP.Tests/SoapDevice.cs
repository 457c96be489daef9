using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Obrefen.EIP.Tests
{
    /// <summary>
    /// Test helper: a device's EIP web service on 127.0.0.1 at a free port. It records each
    /// request (path, content type, body) and answers with the SOAP 1.2 body the test gives it,
    /// as a normal response or as a fault (HTTP 500).
    /// </summary>
    public sealed class SoapDevice : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Thread thread;

        public SoapDevice()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public int Port { get; private set; }

        /// <summary>What goes inside the answer's soap:Body.</summary>
        public string ResponseBody { get; set; }

        public bool AnswerAsFault { get; set; }

        public string LastPath { get; private set; }
        public string LastContentType { get; private set; }
        public string LastRequest { get; private set; }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                {
                    LastRequest = reader.ReadToEnd();
                }
                LastPath = ctx.Request.Url.AbsolutePath;
                LastContentType = ctx.Request.ContentType;
                string envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                    + "<soap:Envelope xmlns:soap=\"http://www.w3.org/2003/05/soap-envelope\"><soap:Body>"
                    + ResponseBody + "</soap:Body></soap:Envelope>";
                byte[] bytes = Encoding.UTF8.GetBytes(envelope);
                ctx.Response.StatusCode = AnswerAsFault ? 500 : 200;
                ctx.Response.ContentType = "application/soap+xml; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
