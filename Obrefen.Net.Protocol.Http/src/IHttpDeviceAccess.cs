/*
 * Common contract of the plain and SOAP clients, so callers can use either instance returned by
 * GetInstance.
 */
namespace Obrefen.Net.Protocol.Http
{
    public interface IHttpDeviceAccess
    {
        HttpResponse GetWebPage(HttpRequest requestParams);
        HttpResponse PostWebpage(HttpRequest requestParams);
        HttpResponse PingWebPage(HttpRequest requestParams);
    }
}
