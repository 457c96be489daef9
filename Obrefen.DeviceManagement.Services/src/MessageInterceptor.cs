using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Obrefen.DeviceManagement.ExternalServices;

namespace Obrefen.DeviceManagement.Services
{
    /// <summary>
    /// The endpoint behavior the services' configuration adds (CustomBehaviorExtensionElement), and
    /// the check every external call goes through: the calling application named in the request's
    /// ServiceContext header must be a registered, enabled external service.
    /// </summary>
    public class MessageInterceptor : IEndpointBehavior
    {
        /// <summary>
        /// Throws InvalidOperationException unless the request names an enabled external service.
        /// </summary>
        public static void ValidateExternalService()
        {
            Guid serviceId;
            string source = ServiceContext.Current.SourceApplication;
            if (!Guid.TryParse(source, out serviceId) || !ExternalServiceManager.IsValidServiceID(serviceId))
            {
                throw new InvalidOperationException("The calling application is not a registered external service: " + source);
            }
        }

        /// <summary>The name of the external service the request comes from.</summary>
        public static string GetExternalSourceName()
        {
            ExternalService service = ExternalServiceManager.GetByExternalServiceID(new Guid(ServiceContext.Current.SourceApplication));
            return service == null ? null : service.Name;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }

        public void Validate(ServiceEndpoint endpoint) { }
    }
}
