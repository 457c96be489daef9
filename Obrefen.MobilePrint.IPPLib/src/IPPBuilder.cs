using System;
using System.IO;
using System.Net.Http;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using Obrefen.MobilePrint.IPPLib.IPP;

namespace Obrefen.MobilePrint.IPPLib
{
    public class IPPBuilder
    {
        /// <summary>
        /// Wraps the two StringBuilders given to the constructor; every method appends to them, and
        /// the caller reads them after the call.
        /// </summary>
        readonly IPPLogger Logger;
        string printerIPName { get; set; }
        public int port { get; set; }
        string printerPage { get; set; }
        string printerUri { get; set; }

        public IPPBuilder(string _printerIP, StringBuilder infoLog, StringBuilder errorLog, int _port = 631, string _printerPage = "/ipp")
        {
            Logger = new IPPLogger(infoLog, errorLog);
            Logger.Log("Instantiating IPPBuilder...");
            // A null or empty host is rejected before any other field is set, so a constructed
            // IPPBuilder always has a host name.
            if (!String.IsNullOrEmpty(_printerIP))
            {
                printerIPName = _printerIP;
            }
            else
            {
                Logger.Log("  ***ERROR:::Printer IP is NULL or EMPTY.");
                Logger.Log(LoggingCategory.Error, "Printer IP address is required." );
                throw new Exception(string.Format("Printer IP address:{0} invalid", _printerIP));
            }
            // port and printerPage are not validated. port is publicly settable, but printerUri is
            // computed only here, so a later change to port affects the socket and the Host header
            // but not the URI in the IPP attributes.
            port = _port;
            printerPage = _printerPage;
            Logger.Log("  IP: {0}, port: {1}, printerPage: {2}", _printerIP, _port, _printerPage);
            printerUri = string.Format("ipp://{0}:{1}{2}", printerIPName, port, printerPage);
            Logger.Log("  Printer Uri: {0}", printerUri);
        }
        static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return true;
        }
        /// <summary>
        /// Lays out the whole wire message in order: HTTP header, IPP attribute block, document
        /// bytes. With null or empty ippHeaders, IPPRequest generates a fresh Print-Job block.
        /// Otherwise the supplied block is parsed and its printer-uri and requesting-user-name are
        /// set to this builder's values.
        /// </summary>
        private byte[] GetAllBytes(string jobUserName, string jobName, byte[] dataBytes, byte[] ippHeaders = null)
        {
            Logger.Log("  Creating IppRequest with username: {0}, printerUri: {1}, jobName: {2}", jobUserName, printerUri, jobName);
            IPPRequest ippRequest = new IPPRequest(jobUserName, printerUri, jobName, Operation.PrintJob);
            Logger.Log("  Building Ipp Attributes from IppRequest created.");
            ippHeaders = ippRequest.BuildIppAttributes(ippHeaders);
            // Content-Length counts the IPP block and the document but not the HTTP header. For
            // example, a 200-byte block and a 10,000-byte document give 10200.
            int resulContentLength = ippHeaders.Length + dataBytes.Length;

            byte[] http_headers = IPPUtils.ConstructHttpHeader(printerPage, resulContentLength, printerIPName, port);

            // The three parts are copied back to back into one array so that a single Write sends
            // the complete request.
            byte[] result = new byte[http_headers.Length + ippHeaders.Length + dataBytes.Length];
            Buffer.BlockCopy(http_headers, 0, result, 0, http_headers.Length);
            Buffer.BlockCopy(ippHeaders, 0, result, http_headers.Length, ippHeaders.Length);
            Buffer.BlockCopy(dataBytes, 0, result, http_headers.Length + ippHeaders.Length, dataBytes.Length);
          
            return result;
        }

        /// <summary>
        /// Reads the code and reason from the first "HTTP/version code reason\r\n" line using lazy
        /// groups. For "HTTP/1.1 200 OK\r\n" this gives 200 and "OK". If nothing matches or the
        /// code is not numeric, TryParse leaves statusCode at 0 and the result is false.
        /// </summary>
        private bool isStatus200(string responseText, out int statusCode, out string statusText)
        {
            Regex regex = new Regex(@"HTTP/(?<Version>.*?)\s(?<StatusCode>.*?)\s(?<Status>.*?)\r\n", RegexOptions.Singleline);

            Match mt = regex.Match(responseText);

            GroupCollection group = regex.Match(responseText).Groups;
            string[] names = regex.GetGroupNames();

            int.TryParse(group["StatusCode"].Value, out statusCode);
            statusText = group["Status"].Value;

            return statusCode == 200;
        }

        /// <summary>
        /// Perform IPP requests
        /// </summary>
        /// <param name="jobUserName">The user requesting the print job</param>
        /// <param name="jobName">The name assigned to the new print job</param>
        /// <param name="receiveTimeout">Timeout of printer network activity</param>
        /// <param name="dataBytes">The array of bytes to be printed</param>
        public bool ippPrint(string jobUserName, string jobName, int receiveTimeout, byte[] dataBytes, byte[] ippAttributes = null)
        {
            // Both start null so the finally block closes only what was actually opened, even when
            // the constructor or GetStream throws.
            TcpClient tcpClient = null;
            NetworkStream ns = null;
            try
            {
                Logger.Log("Initiating ipp print...");

                Logger.Log("  PrinterUri: {0}", printerUri);
                Logger.Log("  UserName: {0}", jobUserName);
                Logger.Log("  JobName: {0}", jobName);
                Logger.Log("  Timeout: {0}", receiveTimeout);

                // The connection is opened before the message is built. ReceiveTimeout, in
                // milliseconds, bounds each blocking Read below.
                tcpClient = new TcpClient(printerIPName, port);
                tcpClient.ReceiveTimeout = receiveTimeout;

                Logger.Log("Streaming content...");
                byte[] httpWithBodyContent = GetAllBytes(jobUserName, jobName, dataBytes, ippAttributes);

                ns = tcpClient.GetStream();
                ns.Write(httpWithBodyContent, 0, httpWithBodyContent.Length);

                // The buffer size only caps each Read. The reply is accumulated without a size
                // limit, both as ASCII text for the status check and as raw bytes.
                byte[] resultBytes = new byte[25556];
                string responseText = string.Empty;
                int bytes = 1;
                List<byte> totalBytesRead = new List<byte>();
                
                // Reads at least once, then keeps reading only while bytes are already waiting on
                // the socket. It stops as soon as the socket is momentarily empty, which is why a
                // second pass follows.
                do
                {
                    bytes = ns.Read(resultBytes, 0, resultBytes.Length);
                    responseText += Encoding.ASCII.GetString(resultBytes, 0, bytes);
                    byte[] data1 = new byte[bytes];

                    Array.Copy(resultBytes, 0, data1, 0, bytes);
                    totalBytesRead.AddRange(data1);

                } while (ns.DataAvailable);

                // After a 100 ms pause, a second pass picks up data that arrived late. If nothing
                // is waiting, the reply read so far is used as is.
                Thread.Sleep(100);
                if (ns.DataAvailable)
                {
                    Logger.Log("  Slow data response from the printer, reading additional data now");
                    do
                    {
                        bytes = ns.Read(resultBytes, 0, resultBytes.Length);
                        responseText += Encoding.ASCII.GetString(resultBytes, 0, bytes);
                        byte[] data1 = new byte[bytes];

                        Array.Copy(resultBytes, 0, data1, 0, bytes);
                        totalBytesRead.AddRange(data1);
                    } while (ns.DataAvailable);
                }

                int statusCode;
                string statusText;

                // The return value is ignored and statusCode is tested directly. Only HTTP 200
                // counts as success, whatever IPP status the body carries.
                isStatus200(responseText, out statusCode, out statusText);

                if (statusCode == 200)
                {
                    Logger.Log("  Ipp print successfull with status code: {0}", statusCode);
                    return true;
                }
                else
                {
                    Logger.Log("  Ipp print failed with status code: {0}. See ErrorLog for more details.", statusCode);
                    ExtraIppDiagnostics(port, responseText, totalBytesRead);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Message and stack trace go to the logs and the exception is rethrown, so a
                // caller gets true, false or the exception.
                Logger.Log("***ERROR::{0}", e.Message);
                Logger.Log(LoggingCategory.Error, "Error while doing ipp print:{0}", e.Message);
                Logger.Log(LoggingCategory.Error, "StackTrace:{0}", e.StackTrace);
                throw e;
            }
            finally
            {
                // The stream is closed before the client, on every path, including after a return
                // inside try.
                if (ns != null)
                    ns.Close();
                if (tcpClient != null)
                    tcpClient.Close();
            }
            
        }
        /// <summary>
        /// Perform IPPS(Encrypted) requests
        /// </summary>
        /// <param name="jobUserName">The user requesting the print job</param>
        /// <param name="jobName">The name assigned to the new print job</param>
        /// <param name="receiveTimeout">Timeout of printer network activity</param>
        /// <param name="dataBytes">The array of bytes to be printed</param>
        public bool ippsPrint(string jobUserName, string jobName, int receiveTimeout, byte[] dataBytes, byte[] ippAttributes = null)
        {
            // Same flow as ippPrint, except the request is written through an SslStream layered on
            // the TCP stream. The reply is read until Read returns 0 rather than until the socket
            // is idle.
            TcpClient tcpClient = null;
            SslStream ns = null;
            try
            {
                Logger.Log("Initiating ipps print..."); ;

                Logger.Log("  PrinterUri: {0}", printerUri);
                Logger.Log("  UserName: {0}", jobUserName);
                Logger.Log("  JobName: {0}", jobName);
                Logger.Log("  Timeout: {0}", receiveTimeout);

                tcpClient = new TcpClient(printerIPName, port);
                tcpClient.ReceiveTimeout = receiveTimeout;

                Logger.Log("Streaming content...");
                byte[] httpWithBodyContent = GetAllBytes(jobUserName, jobName, dataBytes, ippAttributes);

                //Start TLS Connection
                ns = new SslStream(tcpClient.GetStream(), false, new RemoteCertificateValidationCallback(ValidateServerCertificate),
                    null, EncryptionPolicy.RequireEncryption);

                // Offers TLS 1.0, 1.1 and 1.2 with printerIPName as the target host. An
                // AuthenticationException with an inner exception is rethrown to the outer catch.
                // One without an inner exception is swallowed, and execution continues to the
                // Write below.
                try
                {
                    ns.AuthenticateAsClient(printerIPName, null, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
                }                
                catch (AuthenticationException ex)
                {
                    if (ex.InnerException != null)
                    {
                        throw ex;
                    }

                }


                // The write happens after the handshake, so both the HTTP header and the IPP body
                // travel encrypted.
                ns.Write(httpWithBodyContent, 0, httpWithBodyContent.Length);

                byte[] resultBytes = new byte[25556];
                string result = String.Empty;
                int bytes = 1;
                List<byte> totalBytesRead = new List<byte>();
                
                // Each Read blocks until data arrives, the peer closes the connection (Read
                // returns 0), or ReceiveTimeout expires and an IOException reaches the outer
                // catch.
                do
                {
                        bytes = ns.Read(resultBytes, 0, resultBytes.Length);
                        byte[] data1 = new byte[bytes];
                        Array.Copy(resultBytes, 0, data1, 0, bytes);
                        totalBytesRead.AddRange(data1);

                        result += Encoding.ASCII.GetString(resultBytes, 0, bytes);
                } while (bytes != 0);

                Thread.Sleep(100);
                Logger.Log("  Waiting for slow data response from the printer, reading additional data now");
                do
                {
                    bytes = ns.Read(resultBytes, 0, resultBytes.Length);
                    result += Encoding.ASCII.GetString(resultBytes, 0, bytes);
                    byte[] data1 = new byte[bytes];
                    Array.Copy(resultBytes, 0, data1, 0, bytes);
                    totalBytesRead.AddRange(data1);
                } while (bytes != 0);

                int statusCode;
                string statusText;

                // As in ippPrint, only the HTTP status line decides success; on failure the full
                // response text also goes to the error log.
                isStatus200(result, out statusCode, out statusText);

                if (statusCode == 200)
                {
                    Logger.Log("  Ipps print successfull with status code:{0} totalBytesRead.Count={1}", statusCode, totalBytesRead.Count);
                    return true;
                }
                else
                {
                    Logger.Log("  Ipps print failed with status code:{0}. See ErrorLog for more details. totalBytesRead.Count={1}", statusCode, totalBytesRead.Count);
                    Logger.Log(LoggingCategory.Error, "Printer Response: {0}", result);
                    ExtraIppDiagnostics(port, result, totalBytesRead);
                    return false;
                }

            }
            catch (Exception e)
            {
                Logger.Log(LoggingCategory.Error, "*** ERROR while doing ipps print ***");
                Logger.Log(LoggingCategory.Error, "Message: {0}", e.Message );
                Logger.Log(LoggingCategory.Error, "StackTrace:");
                Logger.Log(LoggingCategory.Error, "{0}", e.StackTrace );
                throw e;
            }
            finally
            {
                if (ns != null)
                    ns.Close();
                if (tcpClient != null)
                    tcpClient.Close();
            }
        }

        /// <summary>
        /// Perform IPPS(Encrypted) requests
        /// </summary>
        /// <param name="jobUserName">The user requesting the print job</param>
        /// <param name="jobName">The name assigned to the new print job</param>
        /// <param name="receiveTimeout">Timeout of printer network activity</param>
        /// <param name="stream">The stream of bytes to be printed</param>
        public bool ippsPrint(string jobUserName, string jobName, int receiveTimeout, Stream stream)
        {
            // The stream is copied from its current position to its end, and the resulting array
            // is sent with no preset IPP attributes.
            MemoryStream ms = new MemoryStream();
            stream.CopyTo(ms);
            return ippsPrint(jobUserName, jobName, receiveTimeout, ms.ToArray(), null);
        }

        /// <summary>
        /// Perform IPPS(Encrypted) requests
        /// </summary>
        /// <param name="jobUserName">The user requesting the print job</param>
        /// <param name="jobName">The name assigned to the new print job</param>
        /// <param name="receiveTimeout">Timeout of printer network activity</param>
        /// <param name="stream">The stream of bytes to be printed</param>
        /// <param name="ippAttributes">The byte array of ipp attributes have been prepared</param>
        public bool ippsPrint(string jobUserName, string jobName, int receiveTimeout, Stream stream, byte[] ippAttributes)
        {
            // Same copy as above, but the caller's prepared attribute block is passed on to be
            // patched with this builder's URI and user.
            MemoryStream ms = new MemoryStream();
            stream.CopyTo(ms);
            return ippsPrint(jobUserName, jobName, receiveTimeout, ms.ToArray(), ippAttributes);
        }

        /// <summary>
        /// Perform IPP requests
        /// </summary>
        /// <param name="jobUserName">The user requesting the print job</param>
        /// <param name="jobName">The name assigned to the new print job</param>
        /// <param name="receiveTimeout">Timeout of printer network activity</param>
        /// <param name="stream">The stream of bytes to be printed</param>
        public bool ippPrint(string jobUserName, string jobName, int receiveTimeout, Stream stream)
        {
            // Copies the stream from its current position and sends it in the clear with a freshly
            // generated attribute block.
            MemoryStream ms = new MemoryStream();
            stream.CopyTo(ms);
            return ippPrint(jobUserName, jobName, receiveTimeout, ms.ToArray(), null);
        }

        /// <summary>
        /// Perform IPP requests
        /// </summary>
        /// <param name="jobUserName">The user requesting the print job</param>
        /// <param name="jobName">The name assigned to the new print job</param>
        /// <param name="receiveTimeout">Timeout of printer network activity</param>
        /// <param name="stream">The stream of bytes to be printed</param>
        /// <param name="ippAttributes">The byte array of ipp attributes have been prepared</param>
        public bool ippPrint(string jobUserName, string jobName, int receiveTimeout, Stream stream, byte[] ippAttributes)
        {
            // Copies the stream and sends it in the clear using the caller's prepared attribute
            // block.
            MemoryStream ms = new MemoryStream();
            stream.CopyTo(ms);
            return ippPrint(jobUserName, jobName, receiveTimeout, ms.ToArray(), ippAttributes);
        }

        private void ExtraIppDiagnostics(int port, string responseText, List<byte> totalBytesRead)
        {
        }

    }
}
