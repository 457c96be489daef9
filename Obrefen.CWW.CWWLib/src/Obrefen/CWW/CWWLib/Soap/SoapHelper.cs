using System.IO;
using System.Net;
using System.Text;
using Obrefen.CWW.CWWLib.Interfaces;

namespace Obrefen.CWW.CWWLib.Soap
{
    /// <summary>
    /// Builds and sends a SOAP request over HTTP from an ISoapMessage and returns the response body;
    /// used by EIP.DeviceInformation to query a device's web service.
    /// </summary>
    public class SoapHelper
    {
        /// <summary>A request to the message's Uri with its method, content type, SOAPAction and credentials.</summary>
        public WebRequest CreateRequest(ISoapMessage soapMsg)
        {
            WebRequest request = WebRequest.Create(soapMsg.Uri);
            request.Method = soapMsg.Method;
            request.ContentType = soapMsg.ContentType;
            request.Headers.Add("SOAPAction", soapMsg.SoapAction);
            if (soapMsg.Credentials != null)
                request.Credentials = soapMsg.Credentials;
            return request;
        }

        /// <summary>Sends the message's XML (UTF-8) as the request body and returns the response text.</summary>
        public string InvokeSoapRequest(WebRequest webRequest, ISoapMessage soapMsg)
        {
            byte[] body = Encoding.UTF8.GetBytes(soapMsg.ContentXml);
            webRequest.ContentLength = body.Length;
            using (Stream requestStream = webRequest.GetRequestStream())
                requestStream.Write(body, 0, body.Length);
            using (WebResponse response = webRequest.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd();
        }
    }
}
