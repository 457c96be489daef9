/*
 * Lets an external service register or remove a subscriber endpoint. Every operation first calls
 * MessageInterceptor.ValidateExternalService, and the Subscribe overloads then tag the
 * subscription with the calling application read from ServiceContext.Current.
 */
using System;
using System.ServiceModel;
using Obrefen.DeviceManagement.Services.Interfaces;
using Obrefen.DeviceManagement.Entities;
using Obrefen.DeviceManagement.Business.ExternalServices;

namespace Obrefen.DeviceManagement.Services
{
    public class MessageService:IMessageService
    {
        public void Subscribe(Guid subscriberID, String endpoint)
        {
            MessageInterceptor.ValidateExternalService();
            // The source application header text must parse as a Guid, or the Guid constructor
            // throws a FormatException and no subscription is made.
            Guid sourceApp = new Guid(ServiceContext.Current.SourceApplication);
            ExternalServiceSubscriberManager.Subscribe(subscriberID, sourceApp, endpoint);
        }

        public void Subscribe(Guid subscriberID, String endpoint,string dnsName)
        {
            MessageInterceptor.ValidateExternalService();
            Guid sourceApp = new Guid(ServiceContext.Current.SourceApplication);
            ExternalServiceSubscriberManager.Subscribe(subscriberID, sourceApp, endpoint, dnsName);
        }

        public void UnSubscribe(Guid subscriberID)
        {
            MessageInterceptor.ValidateExternalService();
            // Only the subscriber ID is needed to unsubscribe, so no source application header is
            // read here.
            ExternalServiceSubscriberManager.UnSubscribe(subscriberID);
        }
    }
}
