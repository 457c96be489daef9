using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using AspNetHost;
using Xunit;

namespace JobLimitsAppDevice.Tests
{
    /// <summary>
    /// The job-based accounting validation web service (JBAValidationService) served on 127.0.0.1
    /// by the ASP.NET host from a site folder made for the test, and asked over SOAP as a device asks it.
    /// </summary>
    public class JBAValidationServiceTests : IDisposable
    {
        private const string Ns = "http://www.obrefen.com/webservices/office/validation/1/";
        private readonly string site = Path.Combine(Path.GetTempPath(), "jbavalidation-" + Guid.NewGuid().ToString("N"));
        private readonly SiteHost host;
        private readonly string url;

        public JBAValidationServiceTests()
        {
            string bin = Path.Combine(site, "bin");
            Directory.CreateDirectory(bin);
            foreach (string dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                File.Copy(dll, Path.Combine(bin, Path.GetFileName(dll)));
            File.WriteAllText(Path.Combine(site, "JBAValidation.asmx"), "<%@ WebService Language=\"C#\" Class=\"JBAValidationService\" %>");
            File.WriteAllText(Path.Combine(site, "Web.config"), "<?xml version=\"1.0\"?><configuration><system.web><webServices><protocols><add name=\"HttpSoap\"/></protocols></webServices></system.web></configuration>");
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            host = SiteHost.Start(port, site);
            url = "http://127.0.0.1:" + port + "/JBAValidation.asmx";
        }

        public void Dispose()
        {
            host.Stop();
            try { Directory.Delete(site, true); } catch (IOException) { }
        }

        private XmlDocument Call(string body)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers["Content-Type"] = "text/xml; charset=utf-8";
                client.Headers["SOAPAction"] = "\"\"";
                string reply;
                try
                {
                    reply = client.UploadString(url, "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
                }
                catch (WebException ex)
                {
                    using (StreamReader r = new StreamReader(ex.Response.GetResponseStream())) reply = r.ReadToEnd();
                    throw new Exception(reply, ex);
                }
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(reply);
                return doc;
            }
        }

        private static string Text(XmlDocument doc, string name)
        {
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("v", Ns);
            XmlNode node = doc.SelectSingleNode("//v:" + name, ns);
            return node == null ? null : node.InnerText;
        }

        [Fact]
        public void GetInterfaceVersionAnswersOnePointOnePointOne()
        {
            XmlDocument reply = Call("<GetInterfaceVersionRequest xmlns=\"" + Ns + "\"/>");

            Assert.Equal("1", Text(reply, "InterfaceVersion/v:MajorVersion"));
            Assert.Equal("1", Text(reply, "InterfaceVersion/v:MinorVersion"));
            Assert.Equal("1", Text(reply, "InterfaceVersion/v:Revision"));
        }

        [Fact]
        public void ValidationWithoutUserAndAccountIsRefusedWithPjlError14()
        {
            XmlDocument reply = Call("<XrxValidationRequest xmlns=\"" + Ns + "\"><parameters>" +
                "<ValidationField><name>XRX_USERID</name><value></value></ValidationField>" +
                "<ValidationField><name>XRX_ACCTID</name><value></value></ValidationField>" +
                "</parameters></XrxValidationRequest>");

            Assert.Equal("0", Text(reply, "XrxValidationResponse/v:Authorization"));
            Assert.Equal("Error(14)", Text(reply, "XrxValidationResponse/v:ErrorDescription"));
            XmlNamespaceManager ns = new XmlNamespaceManager(reply.NameTable);
            ns.AddNamespace("v", Ns);
            XmlNodeList fields = reply.SelectNodes("//v:ValidationFieldResponse", ns);
            Assert.Equal(2, fields.Count);
            Assert.Equal("XRX_USERID", fields[0]["name"].InnerText);
            Assert.Equal("false", fields[0]["validated"].InnerText);
            Assert.Equal("XRX_ACCTID", fields[1]["name"].InnerText);
            Assert.Equal("false", fields[1]["validated"].InnerText);
        }
    }
}
