/*
 * Holds the parts of one incoming request: URLs, query string, client IP, method and body stream,
 * each kept as set with no parsing or checks. Headers and Params start empty with each instance
 * and cannot be replaced, only filled in place.
 */
using System.Collections.Generic;
using System.IO;

namespace Obrefen.CWW.CWWLib.EIP.CYRIROSearch
{
    public class Request
    {
        private string relativeUrl;
        private string url;
        private string queryString;
        private string clientIP;
        private string method;
        private Stream inputStream;

        public string Method
        {
            get { return method; }
            set { method = value; }
        }
        public Stream InputStream
        {
            get { return inputStream; }
            set { inputStream = value; }
        }

        public string ClientIP
        {
            get { return clientIP; }
            set { clientIP = value; }
        }
        public string QueryString
        {
            get { return queryString; }
            set { queryString = value; }
        }

        /// <summary>
        /// Keys are compared case-sensitively by the default comparer; Add throws on a duplicate
        /// key, while the indexer overwrites it.
        /// </summary>
        private Dictionary<string, string> headers = new Dictionary<string, string>();
        public Dictionary<string, string> Headers
        {
            get { return headers; }
        }

        public string RelativeUrl
        {
            get { return relativeUrl; }
            set { relativeUrl = value; }
        }

        private Dictionary<string, string> pars = new Dictionary<string, string>();

        /// <summary>
        /// Get-only, so every caller shares this one dictionary per request.
        /// </summary>
        public Dictionary<string, string> Params
        {
            get { return pars; }
        }

        public string Url
        {
            get { return url; }
            set { url = value; }
        }
    }
}
