namespace MimeZo.Discovery.CommunicationProtocol.Http
{
    using System;
    using Obrefen.Net.Protocol.Http;
    using Entities;

    /// <summary>
    /// HTTP Access Object Factory
    /// </summary>
    public static class HttpAccessObjectFactory
    {
        /// <summary>
        /// Creates the specified mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public static IHttpDeviceAccess Create(HTTPAccessMode mode)
        {
            // Stays null for any mode other than WebClient and SOAPWebClient, so callers get null
            // rather than an exception for an unsupported mode.
            IHttpDeviceAccess httpDeviceAccess = null;

            switch (mode)
            {
                case HTTPAccessMode.WebClient:
                    httpDeviceAccess = HttpWebClient.GetInstance();
                    break;

                case HTTPAccessMode.SOAPWebClient:
                    httpDeviceAccess = HttpSOAPWebClient.GetInstance();
                    break;
            }
           
            return httpDeviceAccess;
        }
    }
}
