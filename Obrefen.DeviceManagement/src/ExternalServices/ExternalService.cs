/*
 * Business-layer copy of an external service record, exposing the IExternalService properties as
 * data members; ExternalServiceList fills it from the data-layer record.
 */
using System.Runtime.Serialization;
using Obrefen.DeviceManagement.Data.ExternalServices;

namespace Obrefen.DeviceManagement.ExternalServices
{
    /// <summary>
    /// This class implements Obrefen.DeviceManagement.Data.ExternalServices.IExternalService
    /// </summary>
    public class ExternalService : IExternalService
    {
        [DataMember]
        public bool IsNew { get; set; }

        [DataMember]
        public System.Guid ExternalServiceID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool IsEnabled { get; set; }

    }
}
