using System;
using Obrefen.DeviceManagement.Data.ExternalServices;

namespace Obrefen.DeviceManagement.Business.ExternalServices
{
    /// <summary>
    /// The endpoints external services subscribe for notifications with: one subscription per
    /// subscriber id, naming the subscribing service, its endpoint and optionally its DNS name.
    /// </summary>
    public static class ExternalServiceSubscriberManager
    {
        public static void Subscribe(Guid subscriberID, Guid externalServiceID, string endpoint)
        {
            Subscribe(subscriberID, externalServiceID, endpoint, null);
        }

        /// <summary>Adds the subscription, or updates the one with that subscriber id.</summary>
        public static void Subscribe(Guid subscriberID, Guid externalServiceID, string endpoint, string dnsName)
        {
            ExternalServiceSubscriber subscriber = ExternalServiceSubscriber.GetByExternalServiceSubscriberID(subscriberID);
            if (subscriber == null)
            {
                subscriber = new ExternalServiceSubscriber();
            }
            subscriber.ExternalServiceSubscriberID = subscriberID;
            subscriber.ExternalServiceID = externalServiceID;
            subscriber.EndPoint = endpoint;
            if (dnsName != null)
            {
                subscriber.DnsName = dnsName;
            }
            subscriber.Retry = 0;
            subscriber.LastUpdated = DateTime.UtcNow;
            subscriber.Save();
        }

        public static void UnSubscribe(Guid subscriberID)
        {
            ExternalServiceSubscriber.DeleteByExternalServiceSubscriberID(subscriberID);
        }
    }
}
