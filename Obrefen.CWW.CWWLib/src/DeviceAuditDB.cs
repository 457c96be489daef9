using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.SqlCe;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Summary description for the DeviceAuditDB class
    /// </summary>
    public class DeviceAuditDB : CWWLib.BaseDB, CWWLib.IDeviceAuditDB
    {
        /// <summary>
        /// Backend picked in the constructor; the SqlCe using directive does not affect which store
        /// is used.
        /// </summary>
        private CWWLib.IDeviceAuditDB deviceAuditDB;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Dsn"></param>
        public DeviceAuditDB(string Dsn)
            : base(Dsn)
        {
            // The "as" cast yields null if the type lacks IDeviceAuditDB, and calls then throw
            // NullReferenceException.
            this.deviceAuditDB = CreateDatabaseObject(typeof(Sql.DeviceAuditDB), typeof(SqlCe.DeviceAuditDB), null) as CWWLib.IDeviceAuditDB;
        }

        #region IDeviceAuditDB Members

        /// <summary>
        /// Get a list of critical device activites that have been logged for a device
        /// </summary>
        /// <param name="printerID">the device guid</param>
        /// <returns></returns>
        public List<Obrefen.GALDELOR.RemoteDeviceManagement.DeviceAuditLog> Get(int printerID)
        {
            return this.deviceAuditDB.Get(printerID);
        }

        /// <summary>
        /// Get a list of critical device activites that have been logged for a device
        /// </summary>
        /// <param name="printerUUID">the device guid</param>
        /// <returns></returns>
        public List<Obrefen.GALDELOR.RemoteDeviceManagement.DeviceAuditLog> Get(Guid printerUUID)
        {
            return this.deviceAuditDB.Get(printerUUID);
        }

        /// <summary>
        /// Get a Critical device activity record by device and action type
        /// </summary>
        /// <param name="printerUUID">the device guid</param>
        /// <param name="actionType">the action type to be performed on the device</param>
        /// <returns></returns>
        public Obrefen.GALDELOR.RemoteDeviceManagement.DeviceAuditLog Get(Guid printerUUID, Obrefen.GALDELOR.RemoteDeviceManagement.AuditActionTypes actionType)
        {
            return this.deviceAuditDB.Get(printerUUID, actionType);
        }

        /// <summary>
        /// Save a device critical action
        /// </summary>
        /// <param name="entry"></param>
        public void Save(Obrefen.GALDELOR.RemoteDeviceManagement.DeviceAuditLog entry)
        {
            this.deviceAuditDB.Save(entry);
        }
       
        #endregion
    }
}
