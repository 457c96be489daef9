using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Objects;
using Obrefen.GALDELOR.RemoteDeviceManagement;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Public contract for device audit logs; a device can be looked up either by its printer ID or
    /// by its UUID.
    /// </summary>
    public interface IDeviceAuditDB
    {
        /// <summary>
        /// Returns the audit logs for a specific device based on
        /// the printerID.
        /// </summary>
        /// <param name="printerID">The device to retrieve the audit logs for.</param>
        List<DeviceAuditLog> Get(int printerID);

        /// <summary>
        /// Returns the audit logs for a specific deviec based on 
        /// the device's UUID.
        /// </summary>
        /// <param name="printerUUID">The device to retrieve the audit logs for.</param>
        List<DeviceAuditLog> Get(Guid printerUUID);

        /// <summary>
        /// Returns a device audit log entry based on the device's
        /// global unique ID and the action type.
        /// </summary>
        DeviceAuditLog Get(Guid printerUUID, AuditActionTypes actionType);

        /// <summary>
        /// Saves a device audit log.
        /// </summary>
        void Save(DeviceAuditLog entry);
    }
}
