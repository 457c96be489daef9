using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.CWWLib.DynamicSqlGenerator;
using Obrefen.CWW.CWWLib.Data;
using Obrefen.CWW.CWWLib.Objects.Accounting;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Data accessor layer for the 'deviceAccoutingConf' table in
    /// the database.
    /// </summary>
    class DeviceAccountingConfDB : SQLObjectSerializer, IDeviceAccountingConfDB
    {
        /// <summary>
        ///Constructor 
        ///</summary>
        ///<param name="Dsn">
        ///Data source name from the Data source settings file.
        ///</param>
		public DeviceAccountingConfDB(string Dsn)
			: base(Dsn)
		{
		}

		#region IDeviceAccountingConfDB Members

		public System.Collections.Generic.List<int> GetDbaConfiguredDeviceIDs()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public System.Collections.Hashtable GetallDocuSPDevices()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public Hashtable getallEFIDevices()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public Hashtable getallCREODevices()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public Obrefen.CWW.CWWLib.Objects.Accounting.DeviceAccountingConf GetDeviceAccountingConfByPrinterID(int printerID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool IsXDMPerformingOffBoxValiation()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void SetDeviceAccountingConfByPrinterID(Obrefen.CWW.CWWLib.Objects.Accounting.DeviceAccountingConf deviceACConf)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion
	}
}
