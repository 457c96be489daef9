namespace Obrefen.Net.Mdt.MdtClient
{
    using System;
    using System.IO;
    using System.Security.Cryptography.X509Certificates;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using MdtServiceProxyInterfaces;
    using MdtUtilities;
    using Unity;

    /// <summary>
    /// Used to get the IMdtServiceProxy instance from the IocContainer.
    /// </summary>
    internal static class GetServiceProxy
    {
        /// <summary>
        /// Gets the IMdtServiceProxy instance.
        /// </summary>
        /// <param name="endpointName"> Server session endpoint name. </param>
        /// <param name="userName"> User name of who started the process. </param>
        /// <param name="serviceProxy"> Mdt service proxy object to use. </param>
        /// <returns> An IMdtServiceProxy instance. </returns>
        public static IMdtServiceProxy Get(string endpointName, string userName, IMdtServiceProxy serviceProxy)
        {
            return CreateServiceProxy(endpointName, null, userName, serviceProxy, null);
        }

        /// <summary>
        /// Gets the IMdtServiceProxy instance.
        /// </summary>
        /// <param name="endpointName"> Server session endpoint name. </param>
        /// <param name="sessionServerUrl"> The service session server URL. </param>
        /// <param name="userName"> User name of who started the process. </param>
        /// <param name="serviceProxy"> Mdt service proxy object to use. </param>
        /// <returns> An IMdtServiceProxy instance. </returns>
        public static IMdtServiceProxy Get(string endpointName, Uri sessionServerUrl, string userName, IMdtServiceProxy serviceProxy)
        {
            return CreateServiceProxy(endpointName, sessionServerUrl, userName, serviceProxy, null);
        }

        /// <summary>
        /// Gets the IMdtServiceProxy instance.
        /// </summary>
        /// <param name="endpointName"> Server session endpoint name. </param>
        /// <param name="sessionServerUrl"> The service session server URL. </param>
        /// <param name="userName"> User name of who started the process. </param>
        /// <param name="serviceProxy"> Mdt service proxy object to use. </param>
        /// <param name="certificate"> Non-default X509Certificate2 to use. </param>
        /// <returns> An IMdtServiceProxy instance. </returns>
        public static IMdtServiceProxy Get(string endpointName, Uri sessionServerUrl, string userName, IMdtServiceProxy serviceProxy, X509Certificate2 certificate)
        {
            return CreateServiceProxy(endpointName, sessionServerUrl, userName, serviceProxy, certificate);
        }

        private static IMdtServiceProxy CreateServiceProxy(string endpointName, Uri sessionServerUrl, string userName, IMdtServiceProxy serviceProxy, X509Certificate2 certificate)
        {
            // With no proxy supplied, one is resolved from the Unity container.
            if (serviceProxy == null)
            {
                serviceProxy = IocContainer.MdtContainer.Resolve<IMdtServiceProxy>();
            }

            // With no certificate supplied, it is loaded from the file named in the app settings.
            if (certificate == null)
            {
                certificate = GetCertificate();
            }

            // initialize the service proxy
            serviceProxy.Initialize(GetBinding(sessionServerUrl, endpointName), GetEndPointAddress(sessionServerUrl, endpointName), certificate, userName, MdtPassword.GetPassword(userName));
            // A supplied proxy is initialized in place and returned, so it is the same instance
            // the caller passed in.
            return serviceProxy;
        }

        private static Binding GetBinding(Uri serverSessionUrl, string endPointName)
        {
            // The binding depends only on the endpoint name; the URL is used only in the error
            // message.
            var binding = MdtBindingFactory.CreateSupportedBinding(endPointName);

            if (binding == null)
            {
                // This message reads serverSessionUrl.Scheme, so a null URL, as passed by the
                // two-argument Get, throws NullReferenceException here instead.
                throw new NotSupportedException("Server Session Uri Scheme is not supported. Server Session Uri = " + serverSessionUrl.Scheme);
            }

            return binding;
        }

        private static EndpointAddress GetEndPointAddress(Uri serverSessionUrl, string endpointName)
        {
            // throw NotSupportedException if the endpoint name can't be found
            var address = MdtEndPointAddressFactory.CreateEndpointAddress(serverSessionUrl, endpointName);
            if (address == null)
            {
                throw new NotSupportedException("Endpoint Name was not found in the configuration file. Endpoint Name: " + endpointName);
            }

            return address;
        }

        private static X509Certificate2 GetCertificate()
        {
            // The certificate is read from disk on each call that supplies none; a missing file or
            // wrong password throws a cryptographic exception.
            return new X509Certificate2(Path.Combine(AppSettings.FilePath(), AppSettings.MdtCertificateFileName), AppSettings.MdtCertificatePassword);
        }
    }
}
