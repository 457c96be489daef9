/*
 * Holds the per-call settings that the clients read: target address, headers, cookies, posted
 * values, timeout and retry count.
 */
using System.Collections.Generic;

namespace Obrefen.Net.Protocol.Http
{
    public class HttpRequest
    {
        public string HttpAddress { get; set; }
        public string UserName { get; set; }
        public string CodeWord { get; set; }
        public List<KeyValuePair<string, string>> PostValues { get; set; }
        public List<KeyValuePair<string, string>> Cookies { get; set; }
        public List<KeyValuePair<string, string>> Headers { get; set; }
        /// <summary>
        /// Attempts made before giving up; a value of 1 or less still makes exactly one attempt.
        /// </summary>
        public int RetryCount { get; set; }
        public int TimeOutInSeconds { get; set; }
    }
}
