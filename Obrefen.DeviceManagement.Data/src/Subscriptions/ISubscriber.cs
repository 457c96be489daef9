using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.Subscriptions
{
    /// <summary>
    /// Interface of Subscriber
    /// </summary>
    public interface ISubscriber
    {
        /// <summary>
        /// IsNew property
        /// </summary>
        [DataMember()]
        bool IsNew { get; set; }
		
        /// <summary>
        /// SubscriberID property.
        /// </summary>
		[DataMember()]
        Guid SubscriberID { get; set; }
        /// <summary>
        /// Data property.
        /// </summary>
		[DataMember()]
        string Data { get; set; }
    }
}
