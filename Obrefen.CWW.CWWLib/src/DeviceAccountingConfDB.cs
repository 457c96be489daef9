using System.Collections.Generic;
using System.Collections;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

using Obrefen.CWW.CWWLib.Objects.Accounting;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Used to set up device accounting configuration data in Sql and MSSqlCE.
	/// </summary>
	public class DeviceAccountingConfDB : Obrefen.CWW.CWWLib.DynamicSqlGenerator.SQLObjectSerializer, CWWLib.IDeviceAccountingConfDB
	{
        /// <summary>
        /// Backend picked in the constructor from the SQL Server or SQL Server Compact
        /// implementation.
        /// </summary>
        private CWWLib.IDeviceAccountingConfDB deviceAccountingConfigDB;

        public DeviceAccountingConfDB(string Dsn): base(Dsn)
        {
            // The "as" cast leaves this null if the created object lacks IDeviceAccountingConfDB,
            // and each call then throws.
            deviceAccountingConfigDB = CreateDatabaseObject(typeof(Sql.DeviceAccountingConfDB), typeof(SqlCe.DeviceAccountingConfDB), null) as IDeviceAccountingConfDB;
        }

        #region IDeviceAccountingConfDB Members

        public List<int> GetDbaConfiguredDeviceIDs()
        {
            return deviceAccountingConfigDB.GetDbaConfiguredDeviceIDs();
        }

        /// <summary>
        /// Each of these three methods returns a Hashtable whose key and value types the backend
        /// decides.
        /// </summary>
        public Hashtable GetallDocuSPDevices()
        {
            return deviceAccountingConfigDB.GetallDocuSPDevices();
        }

        public Hashtable getallEFIDevices()
        {
            return deviceAccountingConfigDB.getallEFIDevices();
        }

        public Hashtable getallCREODevices()
        {
            return deviceAccountingConfigDB.getallCREODevices();
        }

        /// <summary>
        /// The result for an unknown printer ID is decided by the backend.
        /// </summary>
        public DeviceAccountingConf GetDeviceAccountingConfByPrinterID(int printerID)
        {
            return deviceAccountingConfigDB.GetDeviceAccountingConfByPrinterID(printerID);
        }

        /// <summary>
        /// Reports whether XDM checks accounting data itself instead of the device doing it.
        /// </summary>
        public bool IsXDMPerformingOffBoxValiation()
        {
            return deviceAccountingConfigDB.IsXDMPerformingOffBoxValiation();
        }

        public void SetDeviceAccountingConfByPrinterID(DeviceAccountingConf deviceACConf)
        {
            deviceAccountingConfigDB.SetDeviceAccountingConfByPrinterID(deviceACConf);
        }

        #endregion
    }
}
