using System.Net;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using Xunit;

namespace WelriVex.Tests
{
    /// <summary>The device check-in controller reached through the application's own Web API routes.</summary>
    public class CheckInTests
    {
        [Fact]
        public void CheckInRouteReachesTheControllerWhichLogsTheCheckInFirst()
        {
            HttpConfiguration config = new HttpConfiguration();
            XDMCWW_App.RouteConfig.WebApiConfig.Register(config);
            config.IncludeErrorDetailPolicy = IncludeErrorDetailPolicy.Always;
            config.EnsureInitialized();

            using (HttpClient client = new HttpClient(new HttpServer(config)))
            {
                string xml = "<DeviceRequest><ipAddress>127.0.0.1</ipAddress><serialNumber>SN-1</serialNumber></DeviceRequest>";
                HttpResponseMessage response = client.PutAsync("http://127.0.0.1/api/v2/XDM/ObrefenDeviceCheckIn",
                    new StringContent(xml, Encoding.UTF8, "application/xml")).Result;
                string body = response.Content.ReadAsStringAsync().Result;

                // PUT on the touchless route runs Device(), which logs the check-in to the audit log
                // before discovery; the audit log asks the settings' data layer, not reachable here.
                Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
                Assert.Contains("ObrefenDeviceCheckInController.LogCheckIn", body);

                // A verb the controller has no action for is refused by the route.
                HttpResponseMessage get = client.GetAsync("http://127.0.0.1/api/v2/XDM/ObrefenDeviceCheckIn").Result;
                Assert.Equal(HttpStatusCode.MethodNotAllowed, get.StatusCode);
            }
        }
    }
}
