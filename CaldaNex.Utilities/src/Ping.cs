using System;
using System.EnterpriseServices;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace CaldaNex.Utilities
{
    /// <summary>
    /// Class Ping provides a managed code wrapper for Windows ICMP ping utility services.
    /// </summary>
    public class Ping : ServicedComponent  // Need to inherit for server listener to detect this class
    {
        #region HTTP M.E.T.H.O.D.S
        
        /// <summary>
        /// Port numbers handed to pingPort by the three wrappers below.
        /// </summary>
        public const int HTTP_PORT = 80;
        public const int SMTP_PORT = 25;
        public const int HTTPS_PORT = 443;
        
        /// <summary>
        /// Pings the webserver.
        /// </summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <param name="msTimeout">The timeout.</param>
        /// <returns></returns>
        public int pingWebserver(string ipAddress, int msTimeout)
        {
            // Returns one of the PING_ERR_ codes. Only a TCP connect to port 80 is tried, no ICMP
            // echo is sent.
            return pingPort(ipAddress, msTimeout, HTTP_PORT);
        }

        /// <summary>
        /// Pings the SSL webserver.
        /// </summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <param name="msTimeout">The ms timeout.</param>
        /// <returns></returns>
        public int pingSSLWebserver(string ipAddress, int msTimeout)
        {
            return pingPort(ipAddress, msTimeout, HTTPS_PORT);
        }

        /// <summary>
        /// Pings the stmp server.
        /// </summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <param name="msTimeout">The timeout.</param>
        /// <returns></returns>
        public int pingSMTPServer(string ipAddress, int msTimeout)
        {
            return pingPort(ipAddress, msTimeout, SMTP_PORT);
        }

        /// <summary>
        /// Pings the port.
        /// </summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <param name="msTimeout">The ms timeout.</param>
        /// <param name="portNum">The port num.</param>
        /// <returns></returns>
        public int pingPort(string ipAddress, int msTimeout, int portNum)
        {
            IPAddress ipa = null;
            IPEndPoint ipe = null;

            try 
            {
				// Only a literal address is accepted here, because IPAddress.Parse does no DNS
				// lookup, so a host name gives PING_ERR_IP_ADDRESS.
				ipa = IPAddress.Parse(ipAddress);            
				ipe = new IPEndPoint(ipa, portNum);
            }
            catch (ArgumentException)
            {
                return PING_ERR_IP_ADDRESS;
            }
            catch (FormatException)
            {
                return PING_ERR_IP_ADDRESS;
            }
 
            // Connect to the server.
            Socket s = new Socket(AddressFamily.InterNetwork,SocketType.Stream,ProtocolType.IP);
            // The socket is passed as the async state so that ConnectedMethod can reach it.
            IAsyncResult iar = s.BeginConnect(ipe, new AsyncCallback(ConnectedMethod), s);
            // WaitOne alone is not enough, because the handle is also signalled when the connect
            // fails; s.Connected tells a refused connection from a made one.
            if (iar.AsyncWaitHandle.WaitOne(msTimeout, false) && s.Connected)
            {
                s.Close();
                return PING_ERR_OKAY;
            }
            else
            {
                // Closing here also ends a connect still pending after the timeout.
                s.Close();
                return PING_ERR_NO_RESPONSE;
            }
        }

        /// <summary>
        /// Connecteds the method.
        /// </summary>
        /// <param name="iar">The iar.</param>
        private void ConnectedMethod(IAsyncResult iar)
        {
            // The callback returns without doing anything for anything other than a Socket state.
            if (iar != null && iar.AsyncState != null && iar.AsyncState is Socket)
            {
                Socket s = (Socket)iar.AsyncState;
                if (s != null && !iar.IsCompleted)
                {
                    s.EndConnect(iar);
                }
            }
        }

        /// <summary>
        /// One's-complement 16-bit sum of the words. For example, 0xFFFF + 0x0002 = 0x10001,
        /// folding gives 0x0002, and the result is ~0x0002 = 0xFFFD.
        /// </summary>
        public ushort checksum (ushort[] bBuf)
        {
            int cksum = 0;
            
            for (int i = bBuf.Length, j=0 ; j< i ;  j++)
            {
                cksum += Convert.ToInt32(bBuf[j]);
            }

            // Folds the carries above bit 15 back into the low 16 bits. The second fold catches a
            // carry made by the first.
            cksum = (cksum >> 16) + (cksum & 0xffff);
            cksum = cksum + (cksum >> 16);
            return (ushort) (~cksum);
        }

        /// <summary>
        /// Status codes returned by pingPort. Callers compare against these values, so they must
        /// stay the same.
        /// </summary>
        public const int PING_ERR_OKAY = 3600;
        public const int PING_ERR_IP_ADDRESS = 3610;
        public const int PING_ERR_TIMEOUT = 3615;
        public const int PING_ERR_NO_RESPONSE = 3640;
        public const int PING_ERR_DNS_LOOKUP = 3650;
        #endregion
        #region HTTP M.E.T.H.O.D.S
        #region HTTP SEND WEBPAGE METHODS
        /// <summary>
        /// Return whether the method was successfull at pinging the web page...
        /// x.x.x.x/resource for GET method....
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="resource"></param>
        /// <param name="proxy"></param>
        /// <returns></returns>
        public bool PingWebPage(string serverName, string resource, params string[] proxy)
        {
            WebProxy proxyWeb = null;
            // Only the first proxy string is used. A null, empty or missing one means no proxy.
            if (null != proxy && 
                        proxy.Length > 0 && 
                        null != proxy[0] &&
                        proxy[0].Length > 0)
            {
                // The second argument makes local addresses bypass the proxy.
                proxyWeb = new WebProxy(proxy[0], true);
            }

            string junkResponseString;
            return PingWebPage(serverName, resource, proxyWeb, out junkResponseString);
        }

        /// <summary>
        /// Return whether the method was successfull at pinging the web page...
        /// x.x.x.x/resource for GET method....
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="resource"></param>
        /// <param name="proxy"></param>
        /// <returns></returns>
        public bool PingWebPage(string serverName, string resource, WebProxy proxy, out string _response)
        {
            bool retValue = false;
            _response = ""; // for now
            try
            {
                string name = serverName; //"127.0.0.1";
                string resourceStr = resource; // "default.aspx";
                string scheme = "http";
                HttpWebRequest hwReq = (HttpWebRequest)WebRequest.Create(scheme + "://" + name + "/" + resourceStr);

                hwReq.Credentials = CredentialCache.DefaultCredentials;
                // Five second limit on getting the response.
                hwReq.Timeout = 5000;
                hwReq.Proxy = proxy;

                HttpWebResponse hwRes = (HttpWebResponse)hwReq.GetResponse();
                // The body is only read for status 200. Otherwise the result is false and
                // _response stays empty.
                if (hwRes.StatusCode == HttpStatusCode.OK)
                {
                    retValue = true;
                    _response = GetFileContent(new System.IO.StreamReader(hwRes.GetResponseStream()));
                }
                hwRes.Close();
            }
            // http://msdn2.microsoft.com/en-us/library/system.web.httpwebrequest.getresponse.aspx
            catch (InvalidOperationException err)
            {
                string message = err.Message;
                // A 4xx or 5xx answer comes as a WebException carrying the response.
                if (err is WebException webErr && webErr.Response != null)
                    webErr.Response.Close();
            }
            catch (NotSupportedException err1)
            {
                string message = err1.Message;
            }
            catch (OutOfMemoryException err2)
            {
                string message = err2.Message;
            }
            catch (System.IO.IOException err3)
            {
                string message = err3.Message;
            }
            catch (System.Security.SecurityException err4)
            {
                string message = err4.Message;
            }
            catch (System.UriFormatException err5)
            {
                string message = err5.Message;
            }
            return retValue;
        }
        /// <summary>
        /// Reassemble the file content from result
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private static string GetFileContent(System.IO.TextReader reader)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            char[] myReadBuff = null;

            // Continue reading content from stream while more content is available
            while (true)
            {
                // Read chunks are 1000 characters. A short read is trimmed so that unused zero
                // characters are not appended.
                myReadBuff = new char[1000];
                int nBytes = reader.Read(myReadBuff, 0, myReadBuff.Length);
                if (nBytes == 0)
                    break;
                if (nBytes < 1000)
                    Array.Resize<char>(ref myReadBuff, nBytes);
                sb.Append(myReadBuff);
            }
            return sb.ToString();
        }

        #endregion
        #endregion
    }
}
