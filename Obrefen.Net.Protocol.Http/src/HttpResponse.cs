/*
 * Carries back a call's status code and, when the client read it, the body text.
 */
using System.Net;

namespace Obrefen.Net.Protocol.Http
{
    public class HttpResponse
    {
        public string ResponseString { get; set; }
        public HttpStatusCode StatusCode { get; set; }
    }
}
