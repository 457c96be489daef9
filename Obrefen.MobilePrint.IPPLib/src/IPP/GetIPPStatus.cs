/*
 * Sends one Get-Printer-Attributes request to a printer and appends either a readable rendering of
 * the reply or diagnostics to the caller's StringBuilder. Port 443 selects an https URI with a
 * custom certificate callback. Every other port selects plain http, and both use the /ipp path.
 * The same request object serializes the outgoing bytes and later decodes the reply, so it is
 * captured by the success lambda. ProtectedApiCallHelper posts the bytes as application/ipp and
 * calls either the body handler or the failure handler, which logs and throws.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Authentication;
using System.Text;
using System.Web;

namespace Obrefen.MobilePrint.IPPLib.IPP
{
    public class GetIPPStatus
    {
        public static void GetStatus(string ipAddress, int port, StringBuilder sbLogger)
        {
            string printerUri;
            HttpClientHandler handler = new HttpClientHandler();
            if (port == 443)
            {
                printerUri = @"https://" + ipAddress + ":" + port.ToString() + @"/ipp";
                handler.ServerCertificateCustomValidationCallback = (sender, cert, chain, sslPolicyErrors) =>
                {
                    return true;
                };
            }
            else
            {
                printerUri = @"http://" + ipAddress + ":" + port.ToString() + @"/ipp";
            }
            // A new GUID string is passed as the second constructor argument on every call.
            var request = new GetPrinterAttributes(printerUri, System.Guid.NewGuid().ToString());
            byte[] ippRequestBytes = request.Build();

            HttpClient postClient = new HttpClient(handler);
            ProtectedApiCallHelper apiCaller = new ProtectedApiCallHelper(postClient);
            string requestType = request.GetType().Name;
            apiCaller.PostWebApiAndProcessResult(request.PrinterUrl, "", ippRequestBytes, response =>
            {

                byte[] bits = new byte[] { 0x3c, 0x21, 0x44, 0x4f, 0x43, 0x54, 0x59, 0x50, 0x45, 0x20, 0x68, 0x74, 0x6d, 0x6c, 0x3e, 0x0a };

                // Only a reply strictly longer than this fixed prefix and starting with it is
                // rejected and merely logged. Anything else, including an empty reply, goes to the
                // IPP decoder.
                if (response.Length > bits.Length && response.Take(bits.Length).ToArray().SequenceEqual(bits))
                {
                    sbLogger.AppendLine("Invalid IPP response <!DOCTYPE html>");
                }
                else
                {
                    var msg = new Message(response);
                    request.DeserializeResponse(response);
                    sbLogger.AppendLine( request.GetReadableResponse(response));
                }

            }, response =>
            {
                string txtResponse = System.Text.Encoding.UTF8.GetString(response);
                // The failure lambda prefers the HTTP status code held by the helper's Response.
                // Only without one does it log up to the first 30 characters of the body decoded
                // as UTF-8. In both cases it then throws.
                if (apiCaller.Response != null)
                {
                    sbLogger.AppendLine("requestType=" + requestType + " HttpStatusCode=" + apiCaller.Response.StatusCode.ToString());
                }
                else if (txtResponse != null)
                {
                    sbLogger.AppendLine("requestType=" + requestType + " ippResponse=" + txtResponse.Substring(0, Math.Min(30, txtResponse.Length)));
                }
                throw new Exception("Invalid IPP response");
            }, "application/ipp");
        }
    }
}
