using System;
using System.ServiceModel;

namespace Obrefen.DeviceManagement.Services.Interfaces
{
    [ServiceContract]
    public interface IMessageService
    {
        /// <summary>
        /// WCF does not allow two operations with the same name, so this overload is exposed as
        /// SubscribeWithoutDns.
        /// </summary>
        [OperationContract(Name = "SubscribeWithoutDns")]
        void Subscribe(Guid subscriberID, string endpoint);

         [OperationContract]
        void Subscribe(Guid subscriberID, string endpoint, string dnsName);
        
        /// <summary>
        /// Uses only the subscriber id, so it works however the subscription was made.
        /// </summary>
        [OperationContract]
        void UnSubscribe(Guid subscriberID);
    }
}
