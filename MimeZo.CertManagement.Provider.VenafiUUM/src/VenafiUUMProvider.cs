/// <summary>
/// Venafi Provider Implementation -Using UUM
/// </summary>
using System;
using System.Net;
using System.Net.Http;
using System.IO;
using System.Threading;
using System.Web.Script.Serialization;
using MimeZo.CertManagement.Provider.Interface;
using MimeZo.CertManagement.Entity;
using MimeZo.Logging;
using MimeZo.SecurityProvider;
using System.Web;
using System.Configuration;
using System.Text;

namespace MimeZo.CertManagement.Provider.VenafiUUM
{
    /// <summary> 
    /// VenafiProvider implementation.
    /// </summary>
    public sealed class VenafiUUMProvider : IProvider
    {
        /// <summary>
        /// The single shared instance. It is created lazily on first access to Instance and reused
        /// for the life of the process.
        /// </summary>
        private static VenafiUUMProvider instance = null;
        private static readonly object padlock = new object();
        /// <summary>
        /// The cached access token is static, so every caller of the provider shares it. It stays
        /// empty until the first successful Authenticate call, and ValidateToken sends it to the
        /// OAuth service for checking.
        /// </summary>
        private static string AuthToken = string.Empty;

        /// <summary>
        /// Instance
        /// </summary>
        public static VenafiUUMProvider Instance
        {
            get
            {
                // Taking the lock around both the null check and the creation ensures that
                // concurrent first callers construct only one provider.
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new VenafiUUMProvider();
                    }

                    return instance;
                }
            }
        }

        /// <summary>
        /// Validate the cached token
        /// </summary>
        /// <param name="authRequest"></param>
        /// <returns></returns>
        public bool ValidateToken(IAuthRequest authRequest)
        {
            string responseFromServer = string.Empty;
            try
            {
                HttpWebRequest webRequest = null;
                // When the URL fails the check, webRequest stays null. The next condition then
                // returns false without any network call.
                if (SecurityCommon.ValidateRequestData(authRequest.url, SecurityCommon.ObjectDataType.URL))
                {
                    webRequest = (HttpWebRequest)WebRequest.Create(authRequest.url);
                }
                // The cached token has to pass the same plain-text check as the client
                // credentials. An empty or rejected token therefore counts as invalid, and
                // Authenticate fetches a new one.
                if (webRequest != null && authRequest != null && SecurityCommon.ValidateRequestData(authRequest.clientScret, SecurityCommon.ObjectDataType.PlainText) && SecurityCommon.ValidateRequestData(authRequest.clientId, SecurityCommon.ObjectDataType.PlainText) && SecurityCommon.ValidateRequestData(AuthToken, SecurityCommon.ObjectDataType.PlainText))
                {
                    // This form body asks the service to validate the bearer token. The token,
                    // client id and secret are form-encoded.
                    string grantType = "grant_type=urn:pingidentity.com:oauth2:grant_type:validate_bearer";
                    grantType += "&token=" + HttpUtility.UrlEncode(AuthToken);
                    grantType += "&client_id=" + HttpUtility.UrlEncode(authRequest.clientId);
                    grantType += "&client_secret=" + HttpUtility.UrlEncode(authRequest.clientScret);

                    if (SecurityCommon.ValidateRequestData(grantType, SecurityCommon.ObjectDataType.PlainText))
                    {
                        // The body is encoded as ASCII, and ContentLength is taken from the byte
                        // count. That length has to be set before the request stream is opened.
                        byte[] requestBytes = System.Text.Encoding.ASCII.GetBytes(grantType);
                        webRequest.Method = "POST";
                        webRequest.ContentType = "application/x-www-form-urlencoded";
                        webRequest.ContentLength = requestBytes.Length;
                        // Disposing the stream completes the request body, which has to happen
                        // before GetResponse is called.
                        using (Stream stream = webRequest.GetRequestStream())
                        {
                            stream.Write(requestBytes, 0, requestBytes.Length);
                        }
                        responseFromServer = GetFileContent(new StreamReader(((HttpWebResponse)webRequest.GetResponse()).GetResponseStream()));
                        JavaScriptSerializer js = new JavaScriptSerializer();
                        AuthenticationToken result = js.Deserialize<AuthenticationToken>(responseFromServer);
                        // The token counts as still usable only if the service reports more than
                        // 1000 remaining in expires_in. A value of exactly 1000 returns false and
                        // forces a fresh token.
                        if (result.expires_in > 1000)
                            return true;
                        else
                            return false;

                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (WebException ex)
            {
                ErrorLog.getInstance().logError("Token validation failed", ex);
            }
            catch (NotSupportedException ex)
            {
                ErrorLog.getInstance().logError("Token validation failed", ex);
            }
            catch (ArgumentException ex)
            {
                ErrorLog.getInstance().logError("Token validation failed", ex);
            }
            catch (System.Security.SecurityException ex)
            {
                ErrorLog.getInstance().logError("Token validation failed", ex);
            }
            catch (UriFormatException ex)
            {
                ErrorLog.getInstance().logError("Token validation failed", ex);
            }

            catch (ProtocolViolationException ex)
            {
                ErrorLog.getInstance().logError("Token validation failed", ex);
            }



            catch (InvalidOperationException ex)
            {
                ErrorLog.getInstance().logError("Token validation failed", ex);
            }
            catch (InvalidCastException ex)
            {
                ErrorLog.getInstance().logError("Token validation failed", ex);
            }
            catch (OutOfMemoryException ex)
            {
                ErrorLog.getInstance().logError("Token validation failed", ex);
            }
            catch (IOException ex)
            {
                ErrorLog.getInstance().logError("Token validation failed", ex);
            }
            catch (OverflowException ex)
            {
                ErrorLog.getInstance().logError("Token validation failed", ex);
            }
            catch (ConfigurationErrorsException ex)
            {
                ErrorLog.getInstance().logError("Token validation failed", ex);
            }
            catch (HttpRequestException ex)
            {
                ErrorLog.getInstance().logError("Token validation failed", ex);
            }
            catch (HttpException ex)
            {
                ErrorLog.getInstance().logError("Token validation failed", ex);
            }
            // This point is reached only after one of the caught exceptions has been logged. Any
            // such failure is treated as an invalid token.
            return false;
        }

        /// <summary>
        /// Auth method for getting the OAuht cred
        /// </summary>
        /// <param name="authRequest"></param>
        /// <returns></returns>
        public VenafiUUMAuthResponse Authenticate(IAuthRequest authRequest)
        {
            VenafiUUMAuthResponse objResponse = new VenafiUUMAuthResponse();
            // The cached token is reused only when it is non-empty and the service confirms it.
            // Otherwise execution falls through and requests a new token with the configured grant
            // type.
            if (AuthToken != null && AuthToken!=string.Empty && ValidateToken(authRequest))
            {
                objResponse.AuthToken = AuthToken;
                objResponse.AuthResponseStatus = responsestatus.Success;
                return objResponse;
            }
            string responseFromServer= string.Empty;
            try
            {
                HttpWebRequest webRequest = null;

                // When the URL is rejected, no request is sent. In that case the response comes
                // back with its status never assigned here.
                if (SecurityCommon.ValidateRequestData(authRequest.url, SecurityCommon.ObjectDataType.URL))
                {
                    webRequest = (HttpWebRequest)WebRequest.Create(authRequest.url);
                }
                // If any input fails its check, the method returns the response without setting a
                // status and without logging anything.
                if (webRequest != null && authRequest != null && SecurityCommon.ValidateRequestData(authRequest.clientId, SecurityCommon.ObjectDataType.PlainText) && SecurityCommon.ValidateRequestData(authRequest.grantType, SecurityCommon.ObjectDataType.PlainText) && SecurityCommon.ValidateRequestData(authRequest.clientScret, SecurityCommon.ObjectDataType.PlainText))
                {
                    // This form body asks for a new token using the grant type, client id and
                    // secret from the request.
                    string grantType = "grant_type=" + HttpUtility.UrlEncode(authRequest.grantType);
                    grantType += "&client_id=" + HttpUtility.UrlEncode(authRequest.clientId);
                    grantType += "&client_secret=" + HttpUtility.UrlEncode(authRequest.clientScret);

                    if (SecurityCommon.ValidateRequestData(grantType, SecurityCommon.ObjectDataType.PlainText))
                    {
                        byte[] requestBytes = System.Text.Encoding.ASCII.GetBytes(grantType);
                        webRequest.Method = "POST";
                        webRequest.ContentType = "application/x-www-form-urlencoded";
                        webRequest.ContentLength = requestBytes.Length;
                        using (Stream stream = webRequest.GetRequestStream())
                        {
                            stream.Write(requestBytes, 0, requestBytes.Length);
                        }
                        // The whole response body is read into a string before it is deserialized
                        // into the token shape.
                        responseFromServer = GetFileContent(new StreamReader(((HttpWebResponse)webRequest.GetResponse()).GetResponseStream()));
                        JavaScriptSerializer js = new JavaScriptSerializer();
                        AuthenticationToken result = js.Deserialize<AuthenticationToken>(responseFromServer);
                        objResponse.AuthToken = result.access_token;
                        objResponse.AuthResponseStatus = responsestatus.Success;
                        // Storing the new token in the static cache lets later Authenticate calls
                        // validate and reuse it instead of asking for another.
                        AuthToken = result.access_token;
                    }
                }
            }
            catch (WebException ex)
            {
                // Every caught failure marks the response as an error and logs it. The method
                // itself never throws these exception types to the caller.
                objResponse.AuthResponseStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Authentication failed", ex);
            }
            catch (NotSupportedException ex)
            {
                objResponse.AuthResponseStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Authentication failed", ex);
            }
            catch (ArgumentException ex)
            {
                objResponse.AuthResponseStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Authentication failed", ex);
            }
            catch (System.Security.SecurityException ex)
            {
                objResponse.AuthResponseStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Authentication failed", ex);
            }
            catch (UriFormatException ex)
            {
                objResponse.AuthResponseStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Authentication failed", ex);
            }

            catch (ProtocolViolationException ex)
            {
                objResponse.AuthResponseStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Authentication failed", ex);
            }



            catch (InvalidOperationException ex)
            {
                objResponse.AuthResponseStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Authentication failed", ex);
            }
            catch (InvalidCastException ex)
            {
                objResponse.AuthResponseStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Authentication failed", ex);
            }
            catch (OutOfMemoryException ex)
            {
                objResponse.AuthResponseStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Authentication failed", ex);
            }
            catch (IOException ex)
            {
                objResponse.AuthResponseStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Authentication failed", ex);
            }
            catch (OverflowException ex)
            {
                objResponse.AuthResponseStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Authentication failed", ex);
            }
            catch (ConfigurationErrorsException ex)
            {
                objResponse.AuthResponseStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Authentication failed", ex);
            }
            catch (HttpRequestException ex)
            {
                objResponse.AuthResponseStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Authentication failed", ex);
            }
            catch (HttpException ex)
            {
                objResponse.AuthResponseStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Authentication failed", ex);
            }
            return objResponse;
        }

        /// <summary>
        /// Method to sign certificate against the certficate request
        /// </summary>
        /// <param name="objRequest"></param>
        /// <returns></returns>
        public ISignResponse RequestCertificate(ISignRequest objRequest)
        {
            VenafiUUMSignResponse objResponse = new VenafiUUMSignResponse();
            string responseFromServer =string.Empty;
            try
            {
                // The service URL is the request URL plus '/' plus the requestCertUrlExt app
                // setting. If the setting is absent, the URL ends in a bare '/'.
                string serviceUrlExt = ((VenafiUUMSignRequest)objRequest).URL + '/' + ConfigurationManager.AppSettings["requestCertUrlExt"];
                HttpWebRequest webRequest = null;
                if (SecurityCommon.ValidateRequestData(serviceUrlExt, SecurityCommon.ObjectDataType.URL))
                {
                    webRequest = (HttpWebRequest)WebRequest.Create(serviceUrlExt);
                }
               

                if (webRequest != null) 
                {
                    webRequest.ContentType = "application/json";
                    webRequest.Method = "POST";
                 

                    // Only the certRequest part of the request is serialized and posted as JSON.
                    string jsonData = new JavaScriptSerializer().Serialize(((VenafiUUMSignRequest)objRequest).Request.certRequest);
                    webRequest.ContentLength = Encoding.UTF8.GetByteCount(jsonData);
                    using (StreamWriter streamWriter = new StreamWriter(webRequest.GetRequestStream()))
                    {
                        streamWriter.Write(jsonData);
                    }
                    responseFromServer = GetFileContent(new StreamReader(((HttpWebResponse)webRequest.GetResponse()).GetResponseStream()));
                    JavaScriptSerializer js = new JavaScriptSerializer();

                    // The response is passed back as deserialized, and success here means only
                    // that the call completed. The body is not inspected at this point.
                    VenafiRequestResponse result = js.Deserialize<VenafiRequestResponse>(responseFromServer);
                    objResponse.Response = result;
                    objResponse.RequestStatus = responsestatus.Success;
                }
            }
            catch (WebException ex)
            {
                objResponse.RequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Request certificate failed", ex);
            }
            catch (NotSupportedException ex)
            {
                objResponse.RequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Request certificate failed", ex);
            }
            catch (ArgumentException ex)
            {
                objResponse.RequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Request certificate failed", ex);
            }
            catch (System.Security.SecurityException ex)
            {
                objResponse.RequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Request certificate failed", ex);
            }
            catch (UriFormatException ex)
            {
                objResponse.RequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Request certificate failed", ex);
            }

            catch (ProtocolViolationException ex)
            {
                objResponse.RequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Request certificate failed", ex);
            }



            catch (InvalidOperationException ex)
            {
                objResponse.RequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Request certificate failed", ex);
            }
            catch (InvalidCastException ex)
            {
                objResponse.RequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Request certificate failed", ex);
                // Returning here gives the same result as falling through to the final return.
                return objResponse;
            }
            catch (OutOfMemoryException ex)
            {
                objResponse.RequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Request certificate failed", ex);
            }
            catch (IOException ex)
            {
                objResponse.RequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Request certificate failed", ex);
            }
            catch (OverflowException ex)
            {
                objResponse.RequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Request certificate failed", ex);
            }
            catch (ConfigurationErrorsException ex)
            {
                objResponse.RequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Request certificate failed", ex);
            }
            catch (HttpRequestException ex)
            {
                objResponse.RequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Request certificate failed", ex);
            }
            catch (HttpException ex)
            {
                objResponse.RequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Request certificate failed", ex);
            }
           

            return objResponse;
        }

        /// <summary>
        /// Polls the service until the certificate can be retrieved.
        /// </summary>
        /// <param name="objDownloadRequest"></param>
        /// <returns></returns>
        public IDownloadResponse DownloadCertificate(IDownloadRequest objDownloadRequest)
        {
            VenafiUUMDownloadResponse objResponse = new VenafiUUMDownloadResponse();
            VenafiDownloadResponse result = new VenafiDownloadResponse();
            // The retrieval URL is built once, from the request URL and the retrieveCertUrlExt app
            // setting, and every poll reuses it.
            string serviceUrlExt = ((VenafiUUMDownloadRequest)objDownloadRequest).URL + '/' + ConfigurationManager.AppSettings["retrieveCertUrlExt"];
            string responseFromServer = string.Empty;
            string responseCode = string.Empty;
            string message = string.Empty;
            string data = string.Empty ;
            try
            {
                // Polling continues while the last response code is "202" or while no response has
                // arrived yet. The empty starting value guarantees at least one request. Any other
                // code ends the loop, and the last result is reported with success status.
                while (responseCode.Trim() == "202" || responseCode == String.Empty)
                {
                    // The 10-second wait comes before every attempt, including the first. A
                    // download therefore takes at least 10 seconds, and each 202 reply adds
                    // another 10. For example, two 202 replies followed by a final answer take
                    // about 30 seconds.
                    Thread.Sleep(10000);
                    retrieveCert postData = new retrieveCert();
                    // The same retrieveCert payload from the request is re-sent on every poll.
                    postData = ((VenafiUUMDownloadRequest)objDownloadRequest).Request.retrieveCert;

                    HttpWebRequest webRequest = null;
                    if (SecurityCommon.ValidateRequestData(serviceUrlExt, SecurityCommon.ObjectDataType.URL))
                    {
                        webRequest = (HttpWebRequest)WebRequest.Create(serviceUrlExt);
                    }
                    if (webRequest != null)
                    {
                        webRequest.ContentType = "application/json";
                        webRequest.Method = "POST";
                        

                        string jsonData = new JavaScriptSerializer().Serialize(postData);
                        webRequest.ContentLength = Encoding.UTF8.GetByteCount(jsonData);
                        using (StreamWriter streamWriter = new StreamWriter(webRequest.GetRequestStream()))
                        {
                            streamWriter.Write(jsonData);
                        }
                        responseFromServer = GetFileContent(new StreamReader(((HttpWebResponse)webRequest.GetResponse()).GetResponseStream()));
                        JavaScriptSerializer js = new JavaScriptSerializer();

                        result = js.Deserialize<VenafiDownloadResponse>(responseFromServer);
                        // The code is compared as a string by the loop condition, so it is
                        // converted here after each poll.
                        responseCode = result.responseCode.ToString();
                        message = result.responseMessage;
                        data = Convert.ToString(result.wsAttributes[0].values);
                    }
                    else
                    {
                        // A rejected retrieval URL would never get an answer; stop polling.
                        objResponse.DownloadRequestStatus = responsestatus.Failed;
                        return objResponse;
                    }
                }
                // The result stored here comes from the last poll, the one whose code ended the
                // loop.
                objResponse.Response = result;
                objResponse.DownloadRequestStatus = responsestatus.Success;
            }
            catch (WebException ex)
            {
                objResponse.DownloadRequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Download certificate failed", ex);
            }
            catch (NotSupportedException ex)
            {
                objResponse.DownloadRequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Download certificate failed", ex);
            }
            catch (ArgumentException ex)
            {
                objResponse.DownloadRequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Download certificate failed", ex);
            }
            catch (System.Security.SecurityException ex)
            {
                objResponse.DownloadRequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Download certificate failed", ex);
                // Returning here gives the same result as falling through to the final return.
                return objResponse;
            }
            catch (UriFormatException ex)
            {
                objResponse.DownloadRequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Download certificate failed", ex);
            }

            catch (ProtocolViolationException ex)
            {
                objResponse.DownloadRequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Download certificate failed", ex);
            }



            catch (InvalidOperationException ex)
            {
                objResponse.DownloadRequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Download certificate failed", ex);
            }
            catch (InvalidCastException ex)
            {
                objResponse.DownloadRequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Download certificate failed", ex);
            }
            catch (OutOfMemoryException ex)
            {
                objResponse.DownloadRequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Download certificate failed", ex);
            }
            catch (IOException ex)
            {
                objResponse.DownloadRequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Download certificate failed", ex);
            }
            catch (OverflowException ex)
            {
                objResponse.DownloadRequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Download certificate failed", ex);
            }
            catch (ConfigurationErrorsException ex)
            {
                objResponse.DownloadRequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Download certificate failed", ex);
            }
            catch (HttpRequestException ex)
            {
                objResponse.DownloadRequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Download certificate failed", ex);
            }
            catch (HttpException ex)
            {
                objResponse.DownloadRequestStatus = responsestatus.Failed;
                ErrorLog.getInstance().logError("Download certificate failed", ex);
            }
           


            return objResponse;
        }

        /// <summary>
        /// Reads the whole content of the reader into a string
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private static string GetFileContent(TextReader reader)
        {
            // The method reads the reader to its end and returns the text. An empty reader gives
            // an empty string.
            StringBuilder sb = new StringBuilder();
            char[] read = null;
            // A read returning 0 means the end of the content, which ends the loop.
            while (true)
            {
                // Text is read in chunks of up to 45000 characters. A fresh buffer is used for
                // each chunk.
                read = new char[45000];
                int size = reader.Read(read, 0, read.Length);
                if (size == 0)
                    break;
                // A short read is trimmed to its real size, so that unused trailing buffer slots
                // are not appended. For example, a read of 1200 characters becomes a 1200-element
                // array.
                if (size < 45000)
                {
                    Array.Resize(ref read, size);
                }
                sb.Append(read);
            }
            // Closing the reader closes the response stream and frees its connection for the next call.
            reader.Dispose();
            return sb.ToString();
        }
    }
}
