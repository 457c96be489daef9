using System;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    public class PortMonitorRequest : BasicRequest
    {
        /// <summary>
        /// GET request whose path embeds the install instance id in Guid's default form.
        /// </summary>
        public PortMonitorRequest(Guid deviceInstallInstanceId) : base("GET", string.Format("deviceinstall/portmonitor/{0}", deviceInstallInstanceId), false, new JsonSerializer())
        {
        }
    }
}
