using System;
using System.Data.SqlClient;
using Obrefen.DeviceManagement.Data.ExternalServices;

namespace Obrefen.DeviceManagement.Entities.ExternalServices
{
    #region ExternalServices Namespace Classes

    /// <summary>
    /// Subscriber to an external service; Retry and Status are stored as plain integers.
    /// </summary>
    public class ExternalServiceSubscriber : IExternalServiceSubscriber
    {
        #region IExternalService Members
        public bool IsNew
        {
            get;
            set;
        }

        public Guid ExternalServiceSubscriberID { get; set; }
        public Guid ExternalServiceID { get; set; }
        public string EndPoint { get; set; }
        public int Status { get; set; }
        public DateTime LastUpdated { get; set; }
        public int Retry { get; set; }
        public string DnsName { get; set; }
        #endregion
    }

    #endregion
}
