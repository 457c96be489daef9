using System.Collections.Generic;
using System.ServiceModel;

using Obrefen.DeviceManagement.Entities.Devices;
using Obrefen.DeviceManagement.Services.CWWLibService;
using Obrefen.DeviceManagement.Services.ErrorHandling;

namespace Obrefen.DeviceManagement.Services.Interfaces
{
    using Device = Obrefen.DeviceManagement.Entities.Devices.Device;
    /// <summary>
    /// WCF contract for device lookups; each operation may report failures to clients as a
    /// CustomFaultException fault.
    /// </summary>
    [ServiceContract]
    public interface IDeviceService
    {
        /// <summary>
        /// The forceGet flag is passed through to the service, which decides how it affects the
        /// lookup.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CustomFaultException))]
        Device GetDeviceByIPAddress(string ipaddress, bool forceGet);

        [OperationContract]
        [FaultContract(typeof(CustomFaultException))]

        Device GetDeviceByMACAddress(string macAddress, bool forceGet);

        [OperationContract]
        [FaultContract(typeof(CustomFaultException))]

        Device GetDeviceByAliasName(string aliasName);

        /// <summary>
        /// The parameter is named aliasName, but the operation looks a device up by its id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CustomFaultException))]

        Device GetDeviceById(string aliasName);

        # region IP Address Base operations
        
        [OperationContract]
        [FaultContract(typeof(CustomFaultException))]
        TrayInfo GetTrayInfoByIP(string ipaddress);
        #endregion

        /// <summary>
        /// Returns a list rather than a single device, so callers should expect it may be empty.
        /// </summary>
        [OperationContract]
		[FaultContract(typeof(CustomFaultException))]

		List<Device> GetEnabledDevicesWithAlias();

    }
}
