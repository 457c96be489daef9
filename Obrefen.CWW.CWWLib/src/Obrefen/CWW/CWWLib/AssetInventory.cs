using System;
using System.Security.Cryptography;
using System.Xml;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;

namespace Obrefen.CWW.CWWLib
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MaintainabilityRules", "CA1506:AvoidExcessiveClassCoupling")]
    public class CapturingEndpointBehavior : IEndpointBehavior
    {
        public InspectedSOAPMessages SoapMessages { get; set; }

        public CapturingEndpointBehavior(InspectedSOAPMessages soapMessages)
        {
            this.SoapMessages = soapMessages;
        }

        public void AddBindingParameters(
            ServiceEndpoint endpoint,
            BindingParameterCollection bindingParameters)
        {
        }

        /// <summary>
        /// Every client call on this endpoint gets the capturing inspector, which also adds the
        /// WS-Security header.
        /// </summary>
        public void ApplyClientBehavior(
            ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(
                new CapturingMessageInspector(SoapMessages));
        }

        public void ApplyDispatchBehavior(
            ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {

        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MaintainabilityRules", "CA1506:AvoidExcessiveClassCoupling")]
    public class CapturingMessageInspector : IClientMessageInspector
    {
        public InspectedSOAPMessages SoapMessages { get; set; }

        public CapturingMessageInspector(InspectedSOAPMessages soapMessages)
        {
            this.SoapMessages = soapMessages;
        }

        public void AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
            SoapMessages.Response = reply.ToString();
        }

        public object BeforeSendRequest(ref System.ServiceModel.Channels.Message request, IClientChannel channel)
        {
            //Insert the WS-Security Header
            string injected = InjectWsseHeader(request.ToString());

            //Convert the results into a message 
            MemoryStream ms = new MemoryStream();
            // The stream must be flushed and rewound before the reader is created, or the reader
            // sees an empty or partly written message.
            StreamWriter sw = new StreamWriter(ms);
            sw.Write(injected);
            sw.Flush();
            ms.Position = 0;
            XmlReader xr = XmlReader.Create(ms);
            // Rebuilding the message is needed because a WCF Message cannot be edited in place,
            // and the original is consumed by ToString.
            request = Message.CreateMessage(xr, int.MaxValue, request.Version);

            //Save request for future inspection
            SoapMessages.Request = injected;

            return null;
        }

        public string InjectWsseHeader(string request)
        {
            SchedMetering schedMtrs = new SchedMetering();
            
            string username = schedMtrs.GetRegisteredMACAddress();
            string pw = schedMtrs.getPW(username);

            XmlDocument xmlRequest = new XmlDocument();
            xmlRequest.LoadXml(request);
            XmlNode nRoot = xmlRequest.DocumentElement;

            //Create our Security Headers  to be inserted in the SOAP ReSquest
            string sWssNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
            // The header follows the OASIS WSS 1.0 UsernameToken layout: Username, Password, Nonce
            // and Created, in that order.
            XmlElement securityElement = xmlRequest.CreateElement("wsse", "Security", sWssNamespace);
            XmlElement usernameTokenElement = xmlRequest.CreateElement("wsse", "UsernameToken", sWssNamespace);
            XmlElement usernameElement = xmlRequest.CreateElement("wsse", "Username", sWssNamespace);
            usernameElement.InnerText = username;
            XmlElement passwordElement = xmlRequest.CreateElement("wsse", "Password", sWssNamespace);
            passwordElement.InnerText = pw;
            RandomNumberGenerator rng = new RNGCryptoServiceProvider();
            byte[] nonce = new byte[20];
            // The 20 random nonce bytes make each token unique so the service can reject replays;
            // Created is in UTC with a Z suffix.
            rng.GetNonZeroBytes(nonce);
            string sNonce = Convert.ToBase64String(nonce);
            XmlElement nonceElement = xmlRequest.CreateElement("wsse", "Nonce", sWssNamespace);
            nonceElement.InnerText = Convert.ToBase64String(nonce);
            string created = System.Xml.XmlConvert.ToString(DateTime.Now.ToUniversalTime(), "yyyy-MM-ddTHH:mm:ssZ");
            XmlElement createdElement = xmlRequest.CreateElement("wsse", "Created", sWssNamespace);
            createdElement.InnerText = created;
            usernameTokenElement.AppendChild(usernameElement);
            usernameTokenElement.AppendChild(passwordElement);
            usernameTokenElement.AppendChild(nonceElement);
            usernameTokenElement.AppendChild(createdElement);
            securityElement.AppendChild(usernameTokenElement);

            //Add our insert our WS-Security element as a sibling of the SOAP Body element
            nRoot.FirstChild.AppendChild(securityElement);

            using (StringWriter sw = new StringWriter())
            {
                using (XmlWriter xw = XmlWriter.Create(sw))
                {
                    xmlRequest.WriteTo(xw);
                    xw.Flush();
                    string requestWithHeaders = sw.GetStringBuilder().ToString();
                    // A hack to fix a bug - which specifies encoding="utf-16" in the request, but encodes with utf-8.
                    // This is a patch for a CSF update... that left this in place.
                    requestWithHeaders = requestWithHeaders.Replace("utf-16","utf-8");
                    return requestWithHeaders;
                }
            }
        } 

    }

    public class InspectedSOAPMessages
    {
        public String Request {get; set;}

        public String Response { get; set; }
    }
}
