using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;

namespace Obrefen.Net.Mdt.MdtClient
{
    /// <summary>
    /// This class is Mdt client endpoint address factory.
    /// </summary>
    internal static class MdtEndPointAddressFactory
    {
        #region Factory methods

        /// <summary>
        /// Creates the endpoint address.
        /// </summary>
        /// <param name="serverSessionUri">The server session uri.</param>
        /// <param name="endPointName">The endpoint name.</param>
        /// <returns>The endpoint address.</returns>
        public static EndpointAddress CreateEndpointAddress(Uri serverSessionUri, string endPointName)
        {
            EndpointAddress retVal = null;

            ChannelEndpointElement endPointElement = GetServiceEndPointElement(endPointName);
            if (endPointElement == null)
            {
                throw new ConfigurationErrorsException("Unable to find endpoint name in configuration file.");
            }

            // A null uri uses the configured address as it is, and an absolute uri replaces it
            // entirely.
            if (serverSessionUri == null) //GetContentUploadRequest will return absolute address on session.
            {
                retVal = new EndpointAddress(endPointElement.Address, new AddressHeader[0]);
            }
            else if (serverSessionUri.IsAbsoluteUri) //should only happen for GetContentUploadRequest
            {
                retVal = new EndpointAddress(serverSessionUri.ToString());
            }
            else //this is normal for requests that utilize an existing server session
            {
                // A relative uri replaces the configured path, and does not append to it.
                retVal = CreateServiceEndPoint(endPointElement.Address.ToString(), serverSessionUri.ToString());
            }
            return retVal;
        }

        /// <summary>
        /// This factory method gets the service end point elements based on an endpoint name.
        /// </summary>
        /// <param name="endPointName">Client endpoint name.</param>
        /// <returns>Service endpoint element.</returns>
        public static ChannelEndpointElement GetServiceEndPointElement(string endPointName)
        {
            var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            ServiceModelSectionGroup serviceModel = ServiceModelSectionGroup.GetSectionGroup(configuration);

            ChannelEndpointElement resultServiceEndpointElement = null;

            if (serviceModel != null)
            {
                // If names repeat, the last match wins; a missing serviceModel group or an
                // unmatched name returns null.
                foreach (ChannelEndpointElement serviceEndpointElement in serviceModel.Client.Endpoints)
                {
                    if (serviceEndpointElement.Name == endPointName)
                    {
                        resultServiceEndpointElement = serviceEndpointElement;
                    }
                }
            }

            return resultServiceEndpointElement;
        }

        /// <summary>
        /// This factory method creates a new endpoint by appending  the relative Uri path to the absolute endpoint
        /// </summary>
        /// <param name="configEndPoint">Configuration end point.</param>
        /// <param name="relativeUri">Relative Uri.</param>
        /// <returns>EndPoint Address.</returns>
        private static EndpointAddress CreateServiceEndPoint(string configEndPoint, string relativeUri)
        {
            // Slashes are trimmed from the ends, so "/a/b/" becomes path "a/b" on the configured
            // scheme, host and port.
            string UploadMimeMessage = relativeUri.Trim('/');

            UriBuilder builder = new UriBuilder(configEndPoint)
            {
                Path = UploadMimeMessage
            };

            return new EndpointAddress(builder.ToString());
        }

        #endregion Factory methods
    }
}
