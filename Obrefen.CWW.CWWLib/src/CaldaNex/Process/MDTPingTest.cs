using System.Configuration;
using System.ServiceModel.Configuration;
using Obrefen.CWW.CWWLib;
using Obrefen.Net.Mdt.MdtClient;
using Obrefen.Net.Mdt.MdtClientInterfaces;

namespace CaldaNex.Process
{
    /// <summary>
    /// Creates the MDT ping test that the DDFF/ADFF exporters and the DM migration command run
    /// before they send data.
    /// </summary>
    public static class MDTPingTestFactory
    {
        public static IMDTPingTest CreateMDTPingTestLib()
        {
            return new MDTPingTest();
        }
    }

    /// <summary>
    /// Pings the MDT upload service at the client endpoint that the "MdtDefaultEndPoint" app
    /// setting names (the endpoint the MDT client library uses).
    /// </summary>
    public class MDTPingTest : IMDTPingTest
    {
        /// <summary>
        /// True when the service answered the ping; false when no endpoint is configured or the
        /// ping failed.
        /// </summary>
        public bool TestPing()
        {
            ChannelEndpointElement endPoint = GetMDTEndPointElement();
            if (endPoint == null)
            {
                return false;
            }
            IMdtPingRequest request = new MdtPingRequest();
            request.Initialize(endPoint.Name, GlobalSettings.getInstance().gs_siteGUID.ToString(), new Obrefen.CWW.CWWLib.Proxy().GetWebProxy(endPoint.Address.AbsoluteUri));
            IMdtRequestManager requestManager = new MdtRequestManager();
            requestManager.Initialize(request);
            return requestManager.Execute().Status == MdtClientStatus.Running;
        }

        /// <summary>
        /// The system.serviceModel client endpoint named by "MdtDefaultEndPoint"; null when either is missing.
        /// </summary>
        public ChannelEndpointElement GetMDTEndPointElement()
        {
            string endPointName = ConfigurationManager.AppSettings["MdtDefaultEndPoint"];
            ServiceModelSectionGroup serviceModel = ServiceModelSectionGroup.GetSectionGroup(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None));
            if (string.IsNullOrEmpty(endPointName) || serviceModel == null)
            {
                return null;
            }
            foreach (ChannelEndpointElement endPoint in serviceModel.Client.Endpoints)
            {
                if (endPoint.Name == endPointName)
                {
                    return endPoint;
                }
            }
            return null;
        }
    }
}
