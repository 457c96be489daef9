using System;
using System.Text;
using System.Net;
using System.IO;
using System.Web;
using System.Text.RegularExpressions;
using MimeZo.SecurityProvider;
using Obrefen.CWW.CWWLib;



namespace Obrefen.CWW.CWWLib.EIP.CYRIROSearch
{
    public class Proxy
    {
        private const int MAXCHARLIMIT = 1000;
        protected string remoteServerUrl = "http://test.support.example/";
        private string proxyHandlerPage = "Default.aspx?redirectUrl=";
        private string proxyUrlApplication = "/EIPSearchProxyWeb/";

        private Regex rewritingLinksRule = new Regex("(((href|src|action|value|location)\\s*=)|(verifyChoice\\())\\s*(?:(\"|')(?<1>[^\"]*)(\"|')|(?<1>\\S+))", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private Regex rewritingCSSLinksRule = new Regex("url\\((?<1>\\S+)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private Regex rewritingJSLinksRule = new Regex("(src|url|QUERYSUGGESTION_WS_PATH)\\s*=\\s*(?:(\"|')(?<1>[^\"]*)(\"|'))", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        public Proxy()
        {

        }

        public Proxy(string rootUrlApplication)
        {
            proxyUrlApplication = rootUrlApplication;
            remoteServerUrl = Utils.GetRemoteSupportUrl();
        }


        public string ProxyUrlApplication
        {
            get
            {
                return proxyUrlApplication;
            }
        }

        protected virtual string RemoteServerUrl
        {
            get
            {
                return remoteServerUrl;
            }
        }

        public bool IsAvailable()
        {
            Uri url = new Uri(RemoteServerUrl);
            WebResponse response = null;

            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Proxy = Utils.GetProxy();
                request.Timeout = 5000;
                response = request.GetResponse();
                response.Close();
            }
            catch (WebException)
            {
                return false;
            }

            return true;
        }



        private Stream StringToStream(string StreamContent)
        {
            SecurityCommon.WebUtilityHtmlEncode(StreamContent);

            //convert string to stream
            MemoryStream strm = new System.IO.MemoryStream();
            StreamWriter writer = new StreamWriter(strm);
            writer.Write(StreamContent);
            writer.Flush();
            strm.Position = 0;
            return strm;

        }
        public void Get(Request request, HttpResponse response, bool forceText)
        {
            string url = request.RelativeUrl.ToLower().Replace((proxyUrlApplication + proxyHandlerPage).ToLower(), "");

            WebRequest webRequest = null;

            if (url.StartsWith("http"))
            {
                if (!IsRemoteServerUrl(url))
                {
                    throw new InvalidRequestException();
                }
                webRequest = WebRequest.Create(url + (!string.IsNullOrEmpty(request.QueryString) ? "?" + request.QueryString : ""));
            }
            else
            {
                webRequest = WebRequest.Create(RemoteServerUrl + url + (!string.IsNullOrEmpty(request.QueryString) ? "?" + request.QueryString : ""));
            }

            webRequest.Proxy = Utils.GetProxy();

            CopyHeadersToWebRequest(request, webRequest);

            if (request.Method.Equals("POST"))
            {
                Stream newStream;
                webRequest.Method = request.Method;

           


                string fcontent = "";

                System.Text.Encoding enc = System.Text.Encoding.UTF8;

                using (StreamReader loReader = new StreamReader(request.InputStream, enc))
                {

                    fcontent = SecurityCommonDb.GetFileContent(loReader);
                }

                 newStream = StringToStream(fcontent);

                byte[] buffer = new byte[2048];
                int bytesRead = 0;

                while ((bytesRead = newStream.Read(buffer, 0, 2048)) > 0)
                {
                    webRequest.GetRequestStream().Write(buffer, 0, bytesRead);
                }

                webRequest.GetRequestStream().Flush();
                webRequest.GetRequestStream().Close();
            }

            try
            {

                System.Net.WebResponse remoteResponse = webRequest.GetResponse();

                if ((forceText == true) || remoteResponse.ContentType.StartsWith("text") || url.EndsWith(".js"))  
                {
                    StreamReader reader = new StreamReader(remoteResponse.GetResponseStream());
                    int rewriteMode = 0;

                    if (url.EndsWith(".css"))
                    {
                        rewriteMode = 1;
                    }
                    else if (url.EndsWith(".js"))
                    {
                        rewriteMode = 2;
                    }

                    while (!reader.EndOfStream)
                    {
                        string line = SecurityCommon.GetFileContentLineByLine(reader, MAXCHARLIMIT);
                        if (line == null) line = "";
                        response.Write(RewriteUrl(line, rewriteMode) + "\r\n");
                    }
                }
                else
                {

                   
                    CopyBinaryStreamToResponse(remoteResponse, response);
                }

                response.ContentType = remoteResponse.ContentType;
                remoteResponse.Close();
                



            }
            catch (WebException)
            {
                throw new InvalidRequestException();
            }
        }

        private bool IsRemoteServerUrl(string absoluteUrl)
        {
            Uri target;
            Uri remote;
            if (!Uri.TryCreate(absoluteUrl, UriKind.Absolute, out target) || !Uri.TryCreate(RemoteServerUrl, UriKind.Absolute, out remote))
            {
                return false;
            }
            if (target.Scheme != Uri.UriSchemeHttp && target.Scheme != Uri.UriSchemeHttps)
            {
                return false;
            }
            return string.Equals(target.Host, remote.Host, StringComparison.OrdinalIgnoreCase);
        }

        private void CopyHeadersToWebRequest(Request requestSource, WebRequest requestDestination)
        {
            //copy headers
            foreach (string key in requestSource.Headers.Keys)
            {
                try
                {
                    if (key.ToLower() != "connection" && !key.ToLower().Contains("accept"))
                    {

                        if (key.ToLower() == "host")
                        {
                            requestDestination.Headers.Set(key, remoteServerUrl);
                        }
                        else if (key.ToLower() == "content-length")
                        {
                            try
                            {
                                long size = long.Parse(requestSource.Headers[key]);
                                requestDestination.ContentLength = size;

                            }
                            catch (FormatException e)
                            {
                                ErrorLog.getInstance().logInfo(e.Message);
                            }

                        }
                        else if (key.ToLower() == "content-type")
                        {
                            requestDestination.ContentType = requestSource.Headers[key];
                        }
                        else
                        {
                            requestDestination.Headers.Set(key, requestSource.Headers[key]);
                        }
                    }
                }
                catch (ArgumentException exc)
                {
                    exc.ToString();
                }
                catch (NotImplementedException nie)
                {
                    nie.ToString();
                }
            }
        }


        private void CopyBinaryStreamToResponse(WebResponse remoteResponse, HttpResponse clientResponse)
        {

            
            Stream strm = remoteResponse.GetResponseStream();

            byte[] buffer = new byte[2048];
            int bytesRead = 0;

            while ((bytesRead = strm.Read(buffer, 0, 2048)) > 0)
            {
                clientResponse.OutputStream.Write(buffer, 0, bytesRead);
            }
        }

        private string RewriteUrl(string remoteHtmlCode, int mode)
        {
            string remoteLine = remoteHtmlCode;
            if (mode == 0)
            {
                for (Match match = rewritingLinksRule.Match(remoteHtmlCode); match.Success; match = match.NextMatch())
                {
                    string matchValue = match.Value;
                    

                    string groupValue = match.Groups[1].Value;
                    

                    if (groupValue.StartsWith("/") || groupValue.Contains("monitor"))
                    {  
                        groupValue = proxyUrlApplication + proxyHandlerPage + groupValue;
                        
                    }

                    if (!string.IsNullOrEmpty(match.Groups[1].Value))
                    {
                        string replacedValue = matchValue.Replace(match.Groups[1].Value, groupValue);
                        remoteLine = remoteLine.Replace(match.Value, replacedValue);
                    }
                }
            }
            else if (mode == 1)
            {
                for (Match match = rewritingCSSLinksRule.Match(remoteHtmlCode); match.Success; match = match.NextMatch())
                {
                    string matchValue = match.Value;
                   

                    string groupValue = match.Groups[1].Value;
                    

                    if (groupValue.StartsWith("/"))
                    {  
                        groupValue = proxyUrlApplication + proxyHandlerPage + groupValue;
                    }

                    if (!string.IsNullOrEmpty(match.Groups[1].Value))
                    {
                        string replacedValue = matchValue.Replace(match.Groups[1].Value, groupValue);
                        remoteLine = remoteLine.Replace(match.Value, replacedValue);
                    }
                }
            }
            else if (mode == 2)
            {
               
                for (Match match = rewritingJSLinksRule.Match(remoteHtmlCode); match.Success; match = match.NextMatch())
                {
                    string matchValue = match.Value;
                    

                    string groupValue = match.Groups[1].Value;
                  

                    if ( groupValue.StartsWith("/"))
                    {
                         groupValue = proxyUrlApplication + proxyHandlerPage + groupValue;
                    }

                    if (!string.IsNullOrEmpty(match.Groups[1].Value))
                    {
                        string replacedValue = matchValue.Replace(match.Groups[1].Value, groupValue);
                        remoteLine = remoteLine.Replace(match.Value, replacedValue);
                    }
                }
            }
            return remoteLine;
        }
    }
}
