using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace ChargebackMgr.Tests
{
    /// <summary>
    /// Test stand-in for the XDM server's JobAccounting web service on 127.0.0.1: answers the SOAP
    /// (RPC) call GetChargebackCodesWithTranslations with the chargeback list its table holds for
    /// the domain and user named in the request, and counts the calls.
    /// </summary>
    public sealed class JobAccountingStandIn : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, string> chargebackXmlByUser;
        private readonly Thread thread;
        public int Calls;

        public JobAccountingStandIn(Dictionary<string, string> chargebackXmlByUser)
        {
            this.chargebackXmlByUser = chargebackXmlByUser;
            int port = FreePort();
            Url = "http://127.0.0.1:" + port + "/JobAccounting.asmx";
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public string Url { get; private set; }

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
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Interlocked.Increment(ref Calls);
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                XmlDocument request = new XmlDocument();
                request.LoadXml(body);
                string domain = request.SelectSingleNode("//*[local-name()='domainName']").InnerText;
                string user = request.SelectSingleNode("//*[local-name()='userName']").InnerText;
                string result;
                chargebackXmlByUser.TryGetValue(domain + "/" + user, out result);
                string response =
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                    "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:soapenc=\"http://schemas.xmlsoap.org/soap/encoding/\" " +
                    "xmlns:tns=\"http://tempuri.org/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">" +
                    "<soap:Body soap:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\">" +
                    "<tns:GetChargebackCodesWithTranslationsResponse>" +
                    "<GetChargebackCodesWithTranslationsResult xsi:type=\"xsd:string\">" + SecurityElement.Escape(result ?? string.Empty) + "</GetChargebackCodesWithTranslationsResult>" +
                    "</tns:GetChargebackCodesWithTranslationsResponse></soap:Body></soap:Envelope>";
                byte[] bytes = Encoding.UTF8.GetBytes(response);
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
