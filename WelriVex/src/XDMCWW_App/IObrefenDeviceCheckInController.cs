/*
 * Web API contract that turns a device check-in request from the body into an HTTP response.
 */
using System.Net.Http;
using System.Web;
using System.Web.Configuration;
using System.Web.Http;

namespace XDMCWW_App
{
    public interface IObrefenDeviceCheckInController
    {
        HttpResponseMessage Device([FromBody]Obrefen.CWW.CWWLib.DeviceRequest request);
    }
}
